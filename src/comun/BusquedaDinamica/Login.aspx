<%@ Page Language="C#" CodeFile="Login.aspx.cs" Inherits="Login" %>
<html>
<body>
    <form id="form1" runat="server">
        Usuario <asp:TextBox ID="txt_Usuario" runat="server" />
        Clave <asp:TextBox ID="txt_Clave" runat="server" TextMode="Password" />
        <asp:Button ID="btn_Ingresar" runat="server" Text="Ingresar" OnClick="btn_Ingresar_Click" />
    </form>
</body>
</html>
