using System;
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
            DataTable dt = Datos.Listar("SELECT IdUsuario FROM Usuarios WHERE Login = @p0 AND Clave = @p1", login, clave);
            if (dt.Rows.Count == 0)
                return null;

            Usuarios usuario = new Usuarios();
            usuario.IdUsuario = Convert.ToInt32(dt.Rows[0]["IdUsuario"]);
            return usuario;
        }

        public bool TieneAcceso(int idUsuario, string pagina)
        {
            return Datos.Listar("SELECT 1 FROM Accesos WHERE IdUsuario = @p0 AND Pagina = @p1", idUsuario, pagina).Rows.Count > 0;
        }
    }

    public class AreasBL
    {
        public DataTable ListarAreas()
        {
            return Datos.Listar("SELECT IdArea, Descripcion FROM Areas ORDER BY Descripcion");
        }
    }

    public class TipoDocumentoBL
    {
        public DataTable ListarTipoDocumento2()
        {
            return Datos.Listar("SELECT IdTipo, Descripcion FROM TipoDocumento ORDER BY Descripcion");
        }
    }

    public class GerenciaBL
    {
        public DataTable ListarGerencia()
        {
            return Datos.Listar("SELECT IdGerencia, Descripcion FROM Gerencia ORDER BY Descripcion");
        }
    }
}
