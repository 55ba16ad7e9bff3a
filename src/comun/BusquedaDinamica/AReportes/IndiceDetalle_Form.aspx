<%@ Page Language="C#" MasterPageFile="~/MasterPages/Logon.master" CodeFile="IndiceDetalle_Form.aspx.cs" Inherits="Reportes_IndiceDetalle_Form" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    Código <asp:TextBox ID="txt_Codigo" runat="server" ReadOnly="true" />
    Tipo <anthem:DropDownList ID="ddl_TipoDoc" runat="server" />
    Área <anthem:DropDownList ID="ddl_Area" runat="server" />
    Título <asp:TextBox ID="txt_Titulo" runat="server" />
    Fecha <asp:TextBox ID="txt_Fecha" runat="server" />
    Palabras clave <asp:TextBox ID="txt_PalabrasClave" runat="server" />
    Destinatario <asp:TextBox ID="txt_Destinatario" runat="server" />
    Emisor <asp:TextBox ID="txt_Emisor" runat="server" />
    Número <asp:TextBox ID="txt_Numero" runat="server" />
    Archivos <asp:ListBox ID="lbx_Archivos" runat="server" />
    <asp:Button ID="btn_Aceptar" runat="server" Text="Aceptar" OnClick="btn_Aceptar_Click" />
</asp:Content>
