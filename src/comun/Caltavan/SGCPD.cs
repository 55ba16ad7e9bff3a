/*
 * Lists every row of the Temas table through Datos.
 */
using System.Data;
using Caltavan.Comun;

namespace Caltavan.SGCPD.BL
{
    public class TemasBL
    {
        public DataTable ListarTemas()
        {
            return Datos.Ejecutar("SELECT * FROM Temas");
        }
    }
}
