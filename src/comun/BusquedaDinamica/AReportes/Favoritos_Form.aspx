<%@ Page Language="C#" MasterPageFile="~/MasterPages/Logon.master" CodeFile="Favoritos_Form.aspx.cs" Inherits="Reportes_Favoritos_Form" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="btn_Nuevo" runat="server" Text="Nuevo" OnClick="btn_Nuevo_Click" />
    <asp:Button ID="btn_Descargar" runat="server" Text="Exportar" OnClick="btn_Descargar_Click" />
    <asp:GridView ID="gvw_Datos" runat="server" AutoGenerateColumns="false" AllowPaging="true"
        OnRowCommand="GridView1_RowCommand" OnRowDeleting="GridView1_RowDeleting"
        OnSelectedIndexChanged="GridView1_SelectedIndexChanged" OnPageIndexChanging="gvw_Datos_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="IdFavorito" />
            <asp:BoundField DataField="IdDocumento" />
            <asp:BoundField DataField="Titulo" />
            <asp:ButtonField CommandName="Select" Text="Quitar" />
            <asp:ButtonField CommandName="Delete" Text="Ver" />
            <asp:ButtonField CommandName="Edit" Text="Archivo" />
        </Columns>
    </asp:GridView>
</asp:Content>
