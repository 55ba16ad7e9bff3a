/*
 * Checks the typed login and password; on a match it stores the user under Session["User"], the
 * key Util.ValidarUsuarioAcceso reads, and goes to the search page.
 */
using System;
using System.Web.UI;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;
using ControlesWeb;

public partial class Login : Page
{
    protected void btn_Ingresar_Click(object sender, EventArgs e)
    {
        Usuarios usuario = new UsuariosBL().ValidarUsuario(txt_Usuario.Text, txt_Clave.Text);
        if (usuario == null)
        {
            Mensaje.MessageBox("Usuario o clave incorrectos", this);
            return;
        }

        Session["User"] = usuario;
        Response.Redirect("AReportes/Busqueda_Form.aspx");
    }
}
