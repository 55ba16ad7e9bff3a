/*
 * Shows a text in a browser alert by registering a startup script on the given page.
 */
using System.Web.UI;

namespace ControlesWeb
{
    public class Mensaje
    {
        public static void MessageBox(string mensaje, Page page)
        {
            page.ClientScript.RegisterStartupScript(typeof(Mensaje), "_msg_", "alert('" + mensaje + "');", true);
        }
    }
}
