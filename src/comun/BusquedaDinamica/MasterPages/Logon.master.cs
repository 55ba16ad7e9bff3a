/*
 * Lets content pages set the path text shown in the master's label.
 */
using System.Web.UI;

public partial class MasterPages_Logon : MasterPage
{
    public void SetMapPath(string ruta)
    {
        lbl_MapPath.Text = ruta;
    }
}
