using System;
using System.Data;
using System.Web.UI;
using Caltavan.SCGDE.BL;

public partial class Catalogacion_Archivos_Form : Page
{
    #region PROPERTIES
    public MasterPages_Logon Master
    {
        get { return (MasterPages_Logon)base.Master; }
    }
    #endregion

    #region EVENTOS
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Master.SetMapPath("Catalogacion > Archivos");
            lbx_Archivos.DataTextField = "NombreArchivo";
            lbx_Archivos.DataValueField = "Id";
            lbx_Archivos.DataSource = new ArchivosBL().ListarArchivos(Convert.ToInt32(Request.QueryString["idDoc"]));
            lbx_Archivos.DataBind();
        }
    }
    #endregion

    #region EVENTOS DE BOTONES
    protected void btn_Descargar_Click(object sender, EventArgs e)
    {
        DataRow archivo = new ArchivosBL().TraerArchivo(Convert.ToInt32(lbx_Archivos.SelectedValue)).Rows[0];
        Response.ContentType = "application/octet-stream";
        Response.AddHeader("Content-Disposition", "attachment; filename=\"" + archivo["NombreArchivo"] + "\"");
        Response.BinaryWrite((byte[])archivo["Contenido"]);
        Response.End();
    }

    protected void btn_Regresar_Click(object sender, EventArgs e)
    {
        if (Request.QueryString["pagina"] != null)
        {
            Response.Redirect("../AReportes/Favoritos_Form.aspx");
            return;
        }

        Response.Redirect("../AReportes/Busqueda_Form.aspx");
    }
    #endregion
}
