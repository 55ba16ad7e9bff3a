<%@ Page Language="C#" MasterPageFile="~/MasterPages/Logon.master" CodeFile="Archivos_Form.aspx.cs" Inherits="Catalogacion_Archivos_Form" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ListBox ID="lbx_Archivos" runat="server" />
    <asp:Button ID="btn_Descargar" runat="server" Text="Descargar" OnClick="btn_Descargar_Click" />
    <asp:Button ID="btn_Regresar" runat="server" Text="Regresar" OnClick="btn_Regresar_Click" />
</asp:Content>
