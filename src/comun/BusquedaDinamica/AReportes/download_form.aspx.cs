/*
 * Writes the DataTable from Session["adt"] to the response as an Excel file. If the cast or
 * serialization throws, the body is sent empty.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Reportes_download_form : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string excel = String.Empty;

        try
        {
            DataTable t = (DataTable)Session["adt"];
            excel = Util.SerializeDT(t);
        }
        catch (Exception)
        {

        }

        Response.ContentType = "application/vnd.ms-excel";
        Response.Charset = "";
        Response.Write(excel);
        Response.Flush();
        Response.End();
    }
}
