/*
 * Shows one document index chosen by the IdIndice query value. The area and type dropdowns are
 * filled first so that the stored ids can be selected. The fields and the file list are loaded
 * after that. Accept returns to the favorites page when the pagina query value is present, and to
 * the search page otherwise.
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

public partial class Reportes_IndiceDetalle_Form : System.Web.UI.Page
{
    #region PROPERTIES
    public MasterPages_Logon Master
    {
        get { return (MasterPages_Logon)base.Master; }
    }
    #endregion

    #region METODOS
    private void CargarCombos() {
        ddl_Area.DataTextField = "Descripcion";
        ddl_Area.DataValueField = "IdArea";
        ddl_Area.DataSource = new Caltavan.Comun.BL.AreasBL().ListarAreas();
        ddl_Area.DataBind();
        Util.AgregarSeleccione(ddl_Area);

        ddl_TipoDoc.DataTextField = "Descripcion";
        ddl_TipoDoc.DataValueField = "IdTipo";
        ddl_TipoDoc.DataSource = new Caltavan.Comun.BL.TipoDocumentoBL().ListarTipoDocumento2();
        ddl_TipoDoc.DataBind();
        Util.AgregarSeleccione(ddl_TipoDoc);
    }

    /// <summary>
    /// Clears any selection, then marks the item whose value matches. If none matches, no item is
    /// marked, for example for value 0 when the list has no "0" item.
    /// </summary>
    private void SeleccionarCombo(Anthem.DropDownList ddl, Int32 value)
    {
        ddl.SelectedIndex = -1;
        if (ddl.Items.FindByValue(value.ToString()) != null)
        {
            ddl.Items.FindByValue(value.ToString()).Selected = true;
        }
    }

    private void CargarData() {
        // A missing IdIndice gives 0 here, since Convert.ToInt32 maps null to 0; a non-numeric
        // value throws.
        Int32 idIndice = Convert.ToInt32(this.Page.Request["IdIndice"]);
        Indices indice = new IndicesBL().TraerIndices(idIndice);
        txt_Codigo.Text = indice.IdDocumento.ToString();
        SeleccionarCombo(ddl_TipoDoc, indice.IdTipo);
        SeleccionarCombo(ddl_Area, indice.IdArea);
        txt_Titulo.Text = indice.Titulo;
        txt_Fecha.Text = indice.Fecha.ToShortDateString();
        txt_PalabrasClave.Text = indice.PalabrasClave;
        txt_Destinatario.Text = indice.Destinatario;
        txt_Emisor.Text = indice.Emisor;
        txt_Numero.Text = indice.Numero;

        // Must run after txt_Codigo is set, because the file list is queried by the id read back
        // from that box.
        CargarArchivos();
    }

    private void CargarArchivos() {
        lbx_Archivos.DataTextField = "NombreArchivo";
        lbx_Archivos.DataValueField = "Id";
        lbx_Archivos.DataSource = new ArchivosBL().ListarArchivos(Convert.ToInt32(txt_Codigo.Text));
        lbx_Archivos.DataBind();
    }
    #endregion

    #region EVENTOS
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Master.SetMapPath("Reporte > Detalle Indices");
            CargarCombos();
            CargarData(); 
        }
    }

    #endregion

    #region EVENTOS DE BOTONES
    protected void btn_Aceptar_Click(object sender, EventArgs e)
    {
        // Only the presence of pagina is checked, not its value.
        if (this.Page.Request.QueryString["pagina"] != null)
        {
            Response.Redirect("Favoritos_Form.aspx");
            return;
        }

        Response.Redirect ("Busqueda_Form.aspx");
    }
    #endregion
}
