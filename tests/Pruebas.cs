/*
 * xUnit tests that drive the running site through Navegador against the seeded rows: login and
 * access, search filters, paging and export, adding and removing favorites, document details and
 * file download.
 */
using System.Text.RegularExpressions;
using Xunit;

public class Pruebas : IClassFixture<Sitio>
{
    /// <summary>
    /// Collects the numbers in plain &lt;td&gt;n&lt;/td&gt; cells in page order, such as "11 12"
    /// for the second results page.
    /// </summary>
    static string Codigos(Navegador n) => string.Join(" ", Regex.Matches(n.Html, "<td>(\\d+)</td>").Select(m => m.Groups[1].Value));

    static Navegador Buscar(params string[] filtros)
    {
        var n = Navegador.Ingresar("admin");
        n.Post([.. filtros, "btn_Buscar", ""]);
        return n;
    }

    [Fact]
    public void IngresoYAcceso()
    {
        var n = Navegador.Ingresar("admin", "mala");
        Assert.Contains("alert('Usuario o clave incorrectos')", n.Html);
        n.Ir("Catalogacion/Archivos_Form.aspx");
        Assert.EndsWith("/Login.aspx", n.Url);
        // Seeded user 3, whose only Accesos row is Favoritos_Form.aspx, signs in yet ends on
        // Login.aspx.
        Assert.EndsWith("/Login.aspx", Navegador.Ingresar("luis").Url);
    }

    [Fact]
    public void BusquedaCalendarioYExportar()
    {
        var n = Navegador.Ingresar("admin");
        n.Post("btn_Descargar", "");
        Assert.Contains("alert('Pulse buscar')", n.Html);
        n.Post("ImageButton2.x", "1", "ImageButton2.y", "1");
        string dia = Regex.Match(n.Html, "cal_FecIni','(\\d+)").Groups[1].Value;
        n.Comando("cal_FecIni", dia);
        // Calendar day arguments count days from 2000-01-01, so the picked day shows in txt_FecIni
        // as d/MM/yyyy.
        Assert.Contains($"\"{new DateTime(2000, 1, 1).AddDays(int.Parse(dia)):d/MM/yyyy}\" name=\"ctl00$ContentPlaceHolder1$txt_FecIni", n.Html);
        n.Post("txt_FecIni", "", "btn_Buscar", "");
        Assert.Equal("1 2 3 4 5 6 7 8 9 10", Codigos(n));
        n.Comando("GridView1", "Page$2");
        Assert.Equal("11 12", Codigos(n));
        // Documents 3 to 8 fall in the range and the even ones have type 1, leaving 4, 6 and 8.
        Assert.Equal("4 6 8", Codigos(Buscar("txt_FecIni", "3/01/2024", "txt_FecFin", "8/01/2024", "ddl_TipoDocumento", "1")));
        // Area 2 (odd documents) belongs to Gerencia 2, documents above 6 have third id 2, and of
        // 7, 9 and 11 only Titulo 11 contains 1.
        n = Buscar("ddlGerencia", "2", "ddl_tema", "2", "txt_titulo", "1");
        Assert.Equal("11", Codigos(n));
        n.Post("btn_Descargar", "");
        Assert.Contains("window.open('download_form.aspx')", n.Html);
        Assert.Equal("IdDocumento\tNumero\tTitulo\tFecha\n11\tN11\tTitulo 11\t2024-01-11\n", n.Ir("AReportes/download_form.aspx"));
    }

    [Fact]
    public void Favoritos()
    {
        var n = Buscar();
        n.Comando("GridView1", "Select$0");
        Assert.Contains("alert('Se registró correctamente')", n.Html);
        n.Comando("GridView1", "Select$1");
        n.Ir("AReportes/Favoritos_Form.aspx");
        // The two new favorites get ids 12 and 13 after the eleven seeded ones; cells pair
        // favorite id with document id.
        Assert.Equal("12 1 13 2", Codigos(n));
        n.Comando("gvw_Datos", "Select$0");
        Assert.Contains("alert('Se eliminó correctamente')", n.Html);
        n.Comando("gvw_Datos", "Delete$0");
        // With favorite 12 removed, row 0 is favorite 13, whose document 2 shows read-only.
        Assert.Contains("value=\"2\" readonly", n.Html);
        n.Post("btn_Aceptar", "");
        n.Post("btn_Descargar", "");
        Assert.Equal("IdFavorito\tIdDocumento\tTitulo\n13\t2\tTitulo 2\n", n.Ir("AReportes/download_form.aspx"));
        n = Navegador.Ingresar("luis");
        n.Ir("AReportes/Favoritos_Form.aspx");
        n.Comando("gvw_Datos", "Page$2");
        // User 3's eleven favorites fill ten rows on page 1, leaving favorite 11 with document 11
        // on page 2.
        Assert.Equal("11 11", Codigos(n));
        n.Comando("gvw_Datos", "Page$1");
        Assert.StartsWith("1 1 2", Codigos(n));
    }

    [Fact]
    public void DetalleDelDocumento()
    {
        var n = Buscar();
        n.Comando("GridView1", "Delete$4");
        // Row 4 is document 5: odd, so type 2 and area 2, dated 5 January 2024, with file b.pdf.
        Assert.Matches("(?s)selected\" value=\"2\">T2.*selected\" value=\"2\">A2.*\"Titulo 5\".*\"5/01/2024\".*\"2\">b.pdf", n.Html);
        n.Post("btn_Aceptar", "");
        Assert.EndsWith("/Busqueda_Form.aspx", n.Url);
    }

    [Fact]
    public void TomarArchivo()
    {
        var n = Buscar();
        n.Comando("GridView1", "Edit$4");
        n.Post("btn_Descargar", "");
        Assert.Contains("\"2\">b.pdf", n.Html);
        n.Post("lbx_Archivos", "2", "btn_Descargar", "");
        // The exact stored bytes come back, with the stored name as the attachment file name.
        Assert.Equal([0x25, 0xFF, 0], n.Respuesta.Content.ReadAsByteArrayAsync().Result);
        Assert.Equal("b.pdf", n.Respuesta.Content.Headers.ContentDisposition.FileName);
    }
}
