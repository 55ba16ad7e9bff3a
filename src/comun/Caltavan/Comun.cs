/*
 * Holds a user entity and query classes over shared tables, all run through Datos: a login check,
 * a per-page access check, and whole-table listings of areas, document types and Gerencia.
 */
using System.Data;
using Caltavan.Comun.BE;

namespace Caltavan.Comun.BE
{
    public class Usuarios
    {
        public int IdUsuario { get; set; }
    }
}

namespace Caltavan.Comun.BL
{
    public class UsuariosBL
    {
        public Usuarios ValidarUsuario(string login, string clave)
        {
            // Both columns must match exactly; no row gives null, and Traer fills IdUsuario from
            // the column of that name.
            return Datos.Traer<Usuarios>("SELECT IdUsuario FROM Usuarios WHERE Login = @p0 AND Clave = @p1", login, clave);
        }

        public bool TieneAcceso(int idUsuario, string pagina)
        {
            return Datos.Ejecutar("SELECT 1 FROM Accesos WHERE IdUsuario = @p0 AND Pagina = @p1", idUsuario, pagina).Rows.Count > 0;
        }
    }

    public class AreasBL
    {
        public DataTable ListarAreas()
        {
            return Datos.Ejecutar("SELECT * FROM Areas");
        }
    }

    public class TipoDocumentoBL
    {
        public DataTable ListarTipoDocumento2()
        {
            return Datos.Ejecutar("SELECT * FROM TipoDocumento");
        }
    }

    public class GerenciaBL
    {
        public DataTable ListarGerencia()
        {
            return Datos.Ejecutar("SELECT * FROM Gerencia");
        }
    }
}
