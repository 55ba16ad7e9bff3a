/*
 * Page helpers: a session and permission gate, a Seleccione placeholder item for drop-down lists,
 * and tab-separated text export of a DataTable.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;

public class Util
{
    public static void ValidarUsuarioAcceso(string pagina)
    {
        Usuarios usuario = HttpContext.Current.Session["User"] as Usuarios;
        // Without a session user or an Accesos row for pagina, Response.Redirect ends the request
        // here.
        if (usuario == null || !new UsuariosBL().TieneAcceso(usuario.IdUsuario, pagina))
            HttpContext.Current.Response.Redirect("~/Login.aspx");
    }

    public static void AgregarSeleccione(DropDownList ddl)
    {
        ddl.Items.Insert(0, new ListItem("Seleccione", ""));
    }

    public static string SerializeDT(DataTable dt)
    {
        StringBuilder sb = new StringBuilder();
        // Writes a header line of column names, then one tab-joined line per row; columns Id,
        // Nombre with row (1, a) give Id\tNombre then 1\ta, each line ending in a line break.
        foreach (DataColumn dc in dt.Columns)
            sb.Append(dc.Ordinal == 0 ? "" : "\t").Append(dc.ColumnName);
        foreach (DataRow dr in dt.Rows)
            sb.AppendLine().Append(String.Join("\t", dr.ItemArray));
        return sb.AppendLine().ToString();
    }
}
