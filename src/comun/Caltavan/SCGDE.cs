/*
 * Entities and queries for indexed documents, per-user favorites and stored files; each BL method
 * builds one SQL statement with positional parameters and runs it through Datos.
 */
using System;
using System.Data;
using Caltavan.Comun;
using Caltavan.SCGDE.BE;

namespace Caltavan.SCGDE.BE
{
    public class Indices
    {
        public int IdDocumento { get; set; }
        public int IdTipo { get; set; }
        public int IdArea { get; set; }
        public string Numero { get; set; }
        public string Emisor { get; set; }
        public string Destinatario { get; set; }
        public string PalabrasClave { get; set; }
        public string Titulo { get; set; }
        public DateTime Fecha { get; set; }
    }

    public class Favoritos
    {
        public int IdDocumento { get; set; }
        public int IdUsuario { get; set; }
        public DateTime Fecha { get; set; }
        public bool Estado { get; set; }
    }
}

namespace Caltavan.SCGDE.BL
{
    public class IndicesBL
    {
        public DataTable Listar(string fecIni, string fecFin, Indices indice, int tema, int gerencia)
        {
            // Dates are parsed in the current culture and rewritten as yyyy-MM-dd text for an
            // inclusive BETWEEN; an empty fecIni or fecFin throws a FormatException.
            return Datos.Ejecutar(
                "SELECT i.IdDocumento, i.Numero, i.Titulo, i.Fecha FROM Indices i JOIN Areas a ON a.IdArea = i.IdArea " +
                "WHERE i.Fecha BETWEEN @p0 AND @p1 AND @p2 IN (0, i.IdTipo) AND @p3 IN (0, i.IdArea) AND @p4 IN (0, a.IdGerencia) AND @p5 IN (0, i.IdTema) " +
                "AND i.Numero LIKE @p6 AND i.Emisor LIKE @p7 AND i.Destinatario LIKE @p8 AND i.PalabrasClave LIKE @p9 AND i.Titulo LIKE @p10 " +
                "ORDER BY i.Fecha, i.IdDocumento",
                Convert.ToDateTime(fecIni).ToString("yyyy-MM-dd"), Convert.ToDateTime(fecFin).ToString("yyyy-MM-dd"),
                indice.IdTipo, indice.IdArea, gerencia, tema, "%" + indice.Numero + "%", "%" + indice.Emisor + "%",
                "%" + indice.Destinatario + "%", "%" + indice.PalabrasClave + "%", "%" + indice.Titulo + "%");
        }

        public Indices TraerIndices(int idDocumento)
        {
            // SELECT * must supply a column for every Indices property, since Traer maps each one;
            // an unknown id gives null.
            return Datos.Traer<Indices>("SELECT * FROM Indices WHERE IdDocumento = @p0", idDocumento);
        }
    }

    public class FavoritosBL
    {
        public void InsertarFavoritos(Favoritos favorito)
        {
            // Without a column list, values follow the table's column order: NULL first, then
            // document, user, the date as text, and the state.
            Datos.Ejecutar("INSERT INTO Favoritos VALUES (NULL, @p0, @p1, @p2, @p3)",
                favorito.IdDocumento, favorito.IdUsuario, favorito.Fecha.ToString("yyyy-MM-dd HH:mm:ss"), favorito.Estado);
        }

        public DataTable ListarFavoritos(int idUsuario)
        {
            return Datos.Ejecutar(
                "SELECT f.IdFavorito, f.IdDocumento, i.Titulo FROM Favoritos f " +
                "JOIN Indices i ON i.IdDocumento = f.IdDocumento WHERE f.IdUsuario = @p0 AND f.Estado = 1 ORDER BY f.IdFavorito", idUsuario);
        }

        public void EliminarFavoritos(int idFavorito)
        {
            // Only clears Estado, so the row stays but drops out of ListarFavoritos, which keeps
            // Estado = 1.
            Datos.Ejecutar("UPDATE Favoritos SET Estado = 0 WHERE IdFavorito = @p0", idFavorito);
        }
    }

    public class ArchivosBL
    {
        public DataTable ListarArchivos(int idDocumento)
        {
            // Returns names without Contenido; TraerArchivo fetches the bytes for one chosen id.
            return Datos.Ejecutar("SELECT Id, NombreArchivo FROM Archivos WHERE IdDocumento = @p0 ORDER BY Id", idDocumento);
        }

        public DataTable TraerArchivo(int id)
        {
            return Datos.Ejecutar("SELECT NombreArchivo, Contenido FROM Archivos WHERE Id = @p0", id);
        }
    }
}
