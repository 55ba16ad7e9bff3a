/*
 * Lists the files stored for the document given by idDoc in the query string, and sends the
 * selected one as a download; a back button returns to the favorites page when pagina is present,
 * else to the search page.
 */
using System;
using System.Data;
using System.Web.UI;
using Caltavan.SCGDE.BL;

public partial class Catalogacion_Archivos_Form : Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuarioAcceso("Archivos_Form.aspx");
        // The list is bound only on first load, so the user's selection survives postbacks; a
        // missing idDoc converts to 0.
        if (!IsPostBack)
        {
            lbx_Archivos.DataTextField = "NombreArchivo";
            lbx_Archivos.DataValueField = "Id";
            lbx_Archivos.DataSource = new ArchivosBL().ListarArchivos(Convert.ToInt32(Request.QueryString["idDoc"]));
            lbx_Archivos.DataBind();
        }
    }

    protected void btn_Descargar_Click(object sender, EventArgs e)
    {
        if (lbx_Archivos.SelectedIndex < 0)
            return;
        DataRow archivo = new ArchivosBL().TraerArchivo(Convert.ToInt32(lbx_Archivos.SelectedValue)).Rows[0];
        Response.ContentType = "application/octet-stream";
        Response.AddHeader("Content-Disposition", "attachment; filename=\"" + archivo["NombreArchivo"] + "\"");
        Response.BinaryWrite((byte[])archivo["Contenido"]);
        // Ending the response here keeps page markup out of the downloaded bytes.
        Response.End();
    }

    protected void btn_Regresar_Click(object sender, EventArgs e)
    {
        Response.Redirect(Request.QueryString["pagina"] != null ? "../AReportes/Favoritos_Form.aspx" : "../AReportes/Busqueda_Form.aspx");
    }
}
