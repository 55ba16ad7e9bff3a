/*
 * Runs a document search page. Page_Load checks access and fills the four filter dropdowns once.
 * Buscar then turns the text boxes and dropdown choices into a filter, queries the index list,
 * binds it to the grid and stores it in Session["adt"] for download_form.aspx. Paging re-runs
 * Buscar with the current control values, and row commands either add a favorite or redirect by
 * document id. The download button opens the export window only once the session holds a result.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ControlesWeb;
using Caltavan.SCGDE.BE;
using Caltavan.SCGDE.BL;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;
using Caltavan.SGCPD.BL;

public partial class Reportes_Busqueda_Form : System.Web.UI.Page
{
    #region PROPERTIES
    /// <summary>
    /// Gives typed access to the master page so that SetMapPath can be called; the cast throws if
    /// the page is hosted by a different master.
    /// </summary>
    public MasterPages_Logon Master
    {
        get { return (MasterPages_Logon)base.Master; }
    }
    #endregion

    #region EVENTOS
    protected void Page_Load(object sender, EventArgs e)
    {
        Util.ValidarUsuarioAcceso("Busqueda_Form.aspx");
        Master.SetMapPath(" Consultas y Reporte > Catalogacion");

        // Dropdowns are filled only on the first load, so view state keeps the user's selections
        // across postbacks.
        if (!IsPostBack)
        {
            CargarCombo();
        }
    }

    private void Buscar() {
        Indices indice = new Indices();

        // Empty date boxes are replaced by defaults: a fixed early start date, and for the end,
        // one year after today. The listing call therefore never receives an empty date string.
        String fecIni = (txt_FecIni.Text.Equals(string.Empty) ? "01/01/1990" : txt_FecIni.Text);
        String fecFin = (txt_FecFin.Text.Equals(string.Empty) ? DateTime.Now.AddYears(1).ToShortDateString() : txt_FecFin.Text);

        // An empty selected value becomes "0" before conversion, so "" gives 0 and "7" gives 7; a
        // non-numeric value would throw a FormatException.
        indice.IdTipo = Convert.ToInt32(ddl_TipoDocumento.SelectedValue.Equals(string.Empty) ? "0" : ddl_TipoDocumento.SelectedValue);
        indice.IdArea = Convert.ToInt32(ddl_Area.SelectedValue.Equals(string.Empty) ? "0" : ddl_Area.SelectedValue);
        int gerencia = Convert.ToInt32(ddlGerencia.SelectedValue.Equals(string.Empty) ? "0" : ddlGerencia.SelectedValue);
        int tema = Convert.ToInt32(ddl_tema.SelectedValue.Equals(string.Empty) ? "0" : ddl_tema.SelectedValue);

        indice.Numero = txt_Numero.Text;
        indice.Emisor = txt_emisor.Text;
        indice.Destinatario = txt_destinatario.Text;
        indice.PalabrasClave = txt_palabras.Text;
        indice.Titulo = txt_titulo.Text;

        // The result is kept in the session so the export page can write out the same search; the
        // grid is bound from a second call with the same arguments.
        Session["adt"] = new IndicesBL().Listar(fecIni, fecFin, indice, tema, gerencia);

        GridView1.DataSource = new IndicesBL().Listar(fecIni, fecFin, indice, tema, gerencia);
        GridView1.DataBind(); 
    }

    #endregion

    #region EVENTOS DE BOTONES
    public void btn_Buscar_Click(object sender, EventArgs e)
    {
        Buscar();       
    }
    #endregion

    #region METODOS
    private void CargarCombo() {

        ddlGerencia.DataSource = new GerenciaBL().ListarGerencia();
        ddlGerencia.DataTextField = "Descripcion";
        ddlGerencia.DataValueField = "IdGerencia";
        ddlGerencia.DataBind();
        Util.AgregarSeleccione(ddlGerencia);

        ddl_Area.DataTextField = "Descripcion";
        ddl_Area.DataValueField = "IdArea";
        ddl_Area.DataSource = new Caltavan.Comun.BL.AreasBL().ListarAreas();
        ddl_Area.DataBind();
        Util.AgregarSeleccione(ddl_Area);

        ddl_tema.DataTextField = "descripcion";
        ddl_tema.DataValueField = "IdTema";
        ddl_tema.DataSource = new TemasBL().ListarTemas();
        ddl_tema.DataBind();
        Util.AgregarSeleccione(ddl_tema);

        ddl_TipoDocumento.DataTextField = "descripcion";
        ddl_TipoDocumento.DataValueField = "IdTIpo";
        ddl_TipoDocumento.DataSource = new Caltavan.Comun.BL.TipoDocumentoBL().ListarTipoDocumento2();
        ddl_TipoDocumento.DataBind();
        Util.AgregarSeleccione(ddl_TipoDocumento);
    }
    #endregion
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Toggles the end-date calendar; ImageButton2_Click does the same for the start date.
    /// </summary>
    protected void ImageButton4_Click(object sender, ImageClickEventArgs e)
    {
        if (cal_FecFin.Visible)
            cal_FecFin.Visible = false;
        else
            cal_FecFin.Visible = true;
    }
    protected void ImageButton2_Click(object sender, ImageClickEventArgs e)
    {
        if (cal_FecIni.Visible)
            cal_FecIni.Visible = false;
        else
            cal_FecIni.Visible = true;
    }
    protected void Calendar1_SelectionChanged(object sender, EventArgs e)
    {
        // Copies the picked date into the start box and hides the calendar; UpdateAfterCallBack
        // makes the box re-render after the callback so the date shows.
        txt_FecIni.Text = cal_FecIni.SelectedDate.ToShortDateString();
        txt_FecIni.UpdateAfterCallBack = true;
        cal_FecIni.Visible = false              ;
    }
    protected void Calendar2_SelectionChanged(object sender, EventArgs e)
    {
        txt_FecFin.Text = cal_FecFin.SelectedDate.ToShortDateString();
        txt_FecFin.UpdateAfterCallBack = true;
        cal_FecFin.Visible = false;
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        string idIndice = String.Empty;

        try
        {
            // CommandArgument is read as the row index and column 0 as the document id. If the
            // argument is not a number or the row is out of range, the id falls back to "0".
            idIndice = GridView1.Rows[Convert.ToInt32(e.CommandArgument)].Cells[0].Text;
        }
        catch (Exception)
        {
            idIndice = "0";
          
        }

        switch (e.CommandName)
        {
            // Select stores a favorite for the user in Session["User"], Delete opens the detail
            // page and Edit opens the file page, each passing the id in the query string.
            case "Select":
                //agregar a favoritos
                Favoritos preFavorito; 
                preFavorito = new Favoritos();
                        preFavorito.Estado = true;
                        preFavorito.Fecha = DateTime.Now;
                        preFavorito.IdDocumento = Convert.ToInt32(idIndice);
                        preFavorito.IdUsuario = ((Usuarios)Session["User"]).IdUsuario;

                        new FavoritosBL().InsertarFavoritos(preFavorito);

                Mensaje.MessageBox (Constantes.TraerMensajeInsercion(), this);
                break;
            case "Delete":
                //ver
                Response.Redirect(String.Format("IndiceDetalle_Form.aspx?IdIndice={0}", idIndice));
                break;
            case "Edit":
                Response.Redirect(String.Format("../Catalogacion/Archivos_Form.aspx?from=descargar&idDoc={0}", idIndice));
                break;

        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

    }
    protected void GridView1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {

    }

    protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Paging re-runs the whole search with whatever the filter controls hold now, so a filter
        // changed before paging changes the rows shown.
        GridView1.PageIndex = e.NewPageIndex;
        Buscar();
    }
    protected void btn_Descargar_Click(object sender, EventArgs e)
    {
        // Session["adt"] is set by a search here or by the favorites page; without it a prompt is
        // shown instead of the download window.
        if (Session["adt"] == null)
        {
            Mensaje.MessageBox("Pulse buscar", this);
            return;
        }

        Anthem.Manager.RegisterClientScriptBlock(this.GetType(), "_msg_", "window.open('download_form.aspx');", true); 
    }
    
  
    protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
    {

    }
}
