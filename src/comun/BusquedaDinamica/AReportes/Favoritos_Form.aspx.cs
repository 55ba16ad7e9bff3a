/*
 * Lists the logged-in user's favorite documents in a paged grid, reloading them on first load, on
 * paging and after each removal. Each reload also stores the list in Session["adt"], which the
 * download button checks before opening download_form.aspx. Row commands remove a favorite, or
 * redirect with pagina=fav, which the detail page uses to return here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Caltavan.SCGDE.BE;
using Caltavan.SCGDE.BL;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;
using ControlesWeb;


public partial class Reportes_Favoritos_Form : System.Web.UI.Page
{
    #region PROPERTIES
    public MasterPages_Logon Master
    {
        get { return (MasterPages_Logon)base.Master; }
    }

    /// <summary>
    /// The page mode is kept in view state. With nothing stored it reads as Consulta, and a stored
    /// value is turned back into the enum by parsing its name.
    /// </summary>
    public Modo modoForm
    {
        get
        {
            if (ViewState["_modoForm_"] == null)
                return Modo.Consulta;

            return (Modo)(Enum.Parse(typeof(Modo), ViewState["_modoForm_"].ToString()));
        }
        set { ViewState["_modoForm_"] = value; }
    }
    #endregion

    #region MIEMBROS
    FavoritosBL objFavoritosBL = new FavoritosBL();
    #endregion

    #region EVENTOS
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuarioAcceso("Favoritos_Form.aspx");
        Master.SetMapPath(" Consultas y Reporte > Favoritos");
        if (!IsPostBack)
        {
            CargarData();
        }
    }
    #endregion

    #region EVENTOS GRID
    public void gvw_Datos_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvw_Datos.PageIndex = e.NewPageIndex;
        CargarData();
    }
    #endregion

    #region METODOS DATOS
    private void CargarData()
    {
        // With no user in Session["User"], this line throws a NullReferenceException.
        int idUsuario  = ((Usuarios)Session["User"]).IdUsuario ;

        Session["adt"] = objFavoritosBL.ListarFavoritos(idUsuario);

        gvw_Datos.DataSource = objFavoritosBL.ListarFavoritos(idUsuario);
        gvw_Datos.DataBind();
    }
    #endregion

    protected void btn_Nuevo_Click(object sender, EventArgs e)
    {
        Response.Redirect("Busqueda_Form.aspx");
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Pager clicks also raise RowCommand, with a page argument instead of a row index, so they
        // are skipped before the row lookup.
        if (e.CommandName == "Page")
            return;
        // Column 1 holds the document id and column 0 the favorite's own id; removal uses the
        // latter and the redirects use the former.
        String idIndice = gvw_Datos.Rows[Convert.ToInt32(e.CommandArgument)].Cells[1].Text;
        String idFavorito = gvw_Datos.Rows[Convert.ToInt32(e.CommandArgument)].Cells[0].Text;
        switch (e.CommandName)
        {
            //eliminar
            case "Select":
                new FavoritosBL().EliminarFavoritos(Convert.ToInt32(idFavorito));
                // Reloading after a removal refreshes both the grid and the session copy used for
                // download.
                CargarData();
                Mensaje.MessageBox(Constantes.TraerMensajeEliminacion(), this);
                break;

            //ver
            case "Delete":
                Response.Redirect(String.Format("IndiceDetalle_Form.aspx?pagina=fav&IdIndice={0}", idIndice));
                break;

            //tomar archivo
            case "Edit":
                Response.Redirect(String.Format("../Catalogacion/Archivos_Form.aspx?pagina=fav&from=descargar&idDoc={0}", idIndice));
                break;

        }
    }

    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
	
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void gvw_Datos_PageIndexChanging1(object sender, GridViewPageEventArgs e)
    {
        gvw_Datos.PageIndex = e.NewPageIndex;
        CargarData();
    }
    protected void btn_Descargar_Click(object sender, EventArgs e)
    {
        if (Session["adt"] == null)
        {
            Mensaje.MessageBox("No se tiene registros", this);
            return;
        }

        Anthem.Manager.RegisterClientScriptBlock(this.GetType(), "_msg_", "window.open('download_form.aspx');", true); 
    }
}
