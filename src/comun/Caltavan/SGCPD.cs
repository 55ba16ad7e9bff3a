using System.Data;
using Caltavan.Comun;

namespace Caltavan.SGCPD.BL
{
    public class TemasBL
    {
        public DataTable ListarTemas()
        {
            return Datos.Listar("SELECT IdTema, Descripcion FROM Temas ORDER BY Descripcion");
        }
    }
}
