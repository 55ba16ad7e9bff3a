using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Caltavan.Comun.BE;
using Caltavan.Comun.BL;

public class Util
{
    // Vuelve al inicio de sesion si el usuario de la sesion no tiene acceso a la pagina
    public static void ValidarUsuarioAcceso(string pagina)
    {
        Usuarios usuario = HttpContext.Current.Session["User"] as Usuarios;
        if (usuario == null || !new UsuariosBL().TieneAcceso(usuario.IdUsuario, pagina))
            HttpContext.Current.Response.Redirect("~/Login.aspx");
    }

    public static void AgregarSeleccione(DropDownList ddl)
    {
        ddl.Items.Insert(0, new ListItem("Seleccione", String.Empty));
    }

    // La tabla como texto separado por tabuladores que abre Excel
    public static string SerializeDT(DataTable dt)
    {
        StringBuilder sb = new StringBuilder();
        string[] columnas = new string[dt.Columns.Count];
        for (int i = 0; i < columnas.Length; i++)
            columnas[i] = dt.Columns[i].ColumnName;
        sb.AppendLine(String.Join("\t", columnas));
        foreach (DataRow dr in dt.Rows)
            sb.AppendLine(String.Join("\t", dr.ItemArray));
        return sb.ToString();
    }
}
