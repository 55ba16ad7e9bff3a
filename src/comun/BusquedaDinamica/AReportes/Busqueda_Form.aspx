<%@ Page Language="C#" MasterPageFile="~/MasterPages/Logon.master" CodeFile="Busqueda_Form.aspx.cs" Inherits="Reportes_Busqueda_Form" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    Desde <anthem:TextBox ID="txt_FecIni" runat="server" />
    <asp:ImageButton ID="ImageButton2" runat="server" AlternateText="Calendario" OnClick="ImageButton2_Click" />
    <asp:Calendar ID="cal_FecIni" runat="server" Visible="false" OnSelectionChanged="Calendar1_SelectionChanged" />
    Hasta <anthem:TextBox ID="txt_FecFin" runat="server" />
    <asp:ImageButton ID="ImageButton4" runat="server" AlternateText="Calendario" OnClick="ImageButton4_Click" />
    <asp:Calendar ID="cal_FecFin" runat="server" Visible="false" OnSelectionChanged="Calendar2_SelectionChanged" />
    Tipo <asp:DropDownList ID="ddl_TipoDocumento" runat="server" />
    Área <asp:DropDownList ID="ddl_Area" runat="server" />
    Gerencia <asp:DropDownList ID="ddlGerencia" runat="server" />
    Tema <asp:DropDownList ID="ddl_tema" runat="server" />
    Número <asp:TextBox ID="txt_Numero" runat="server" />
    Emisor <asp:TextBox ID="txt_emisor" runat="server" />
    Destinatario <asp:TextBox ID="txt_destinatario" runat="server" />
    Palabras clave <asp:TextBox ID="txt_palabras" runat="server" />
    Título <asp:TextBox ID="txt_titulo" runat="server" />
    <asp:Button ID="btn_Buscar" runat="server" Text="Buscar" OnClick="btn_Buscar_Click" />
    <asp:Button ID="btn_Descargar" runat="server" Text="Exportar" OnClick="btn_Descargar_Click" />
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
        OnRowCommand="GridView1_RowCommand" OnRowDeleting="GridView1_RowDeleting" OnRowEditing="GridView1_RowEditing"
        OnSelectedIndexChanged="GridView1_SelectedIndexChanged" OnPageIndexChanging="GridView1_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="IdDocumento" />
            <asp:BoundField DataField="Numero" />
            <asp:BoundField DataField="Titulo" />
            <asp:BoundField DataField="Fecha" />
            <asp:ButtonField CommandName="Select" Text="Favorito" />
            <asp:ButtonField CommandName="Delete" Text="Ver" />
            <asp:ButtonField CommandName="Edit" Text="Archivo" />
        </Columns>
    </asp:GridView>
</asp:Content>
