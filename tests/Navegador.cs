/*
 * Test helpers: Sitio runs a copy of the site on port 18380 and seeds sample rows, while Navegador
 * acts as a browser that replays the page's hidden, text and password fields so WebForms postbacks
 * and clicks work.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

// El sitio con start.sh en una copia, con filas de prueba
public class Sitio : IDisposable
{
    Process proceso;

    public Sitio()
    {
        string raiz = Path.GetFullPath("../../../..", AppContext.BaseDirectory), copia = Directory.CreateTempSubdirectory().FullName;
        proceso = Process.Start(new ProcessStartInfo("bash", ["-c", $"cp -r {raiz}/src/comun/BusquedaDinamica/. {copia}; rm -f {copia}/App_Data/scgde.db; exec {raiz}/start.sh {copia}"]) { Environment = { ["PORT"] = "18380" } });
        // Polls Login.aspx once a second, up to 60 tries, until the server answers; Ir returns
        // null while connections are refused.
        for (int i = 0; i < 60 && new Navegador().Ir("Login.aspx") == null; i++)
            Thread.Sleep(1000);
        // Document i (1 to 12) gets type and area 2 when odd and 1 when even, a third id of 1 up
        // to i = 6 and 2 after, and date 2024-01-i; user 3 gets eleven favorites whose ids equal
        // their document ids.
        Process.Start("sqlite3", [copia + "/App_Data/scgde.db", @"INSERT INTO Gerencia VALUES (1, 'G1'), (2, 'G2');
INSERT INTO Areas VALUES (1, 'A1', 1), (2, 'A2', 2);
INSERT INTO TipoDocumento VALUES (1, 'T1'), (2, 'T2');
INSERT INTO Temas VALUES (1, 'Te1'), (2, 'Te2');
INSERT INTO Usuarios VALUES (3, 'luis', 'admin');
INSERT INTO Accesos VALUES (3, 'Favoritos_Form.aspx');
WITH RECURSIVE n(i) AS (SELECT 1 UNION SELECT i + 1 FROM n WHERE i < 12)
INSERT INTO Indices SELECT i, 1 + i % 2, 1 + i % 2, 1 + (i > 6), 'N' || i, 'E' || i, 'D', 'P', 'Titulo ' || i, date('2024-01-01', (i - 1) || ' days') FROM n;
INSERT INTO Archivos VALUES (1, 5, 'a.txt', X'00'), (2, 5, 'b.pdf', X'25FF00');
INSERT INTO Favoritos SELECT IdDocumento, IdDocumento, 3, '', 1 FROM Indices LIMIT 11;"]).WaitForExit();
    }

    public void Dispose() => proceso.Kill(true);
}

public class Navegador
{
    HttpClient http = new() { BaseAddress = new("http://127.0.0.1:18380/") };
    public HttpResponseMessage Respuesta;
    public string Html;
    /// <summary>
    /// The path and query of the last response's request, which is the final page after any
    /// followed redirect.
    /// </summary>
    public string Url => Respuesta.RequestMessage.RequestUri.PathAndQuery;

    public string Ir(string ruta, HttpContent datos = null)
    {
        try { Respuesta = http.Send(new(datos == null ? HttpMethod.Get : HttpMethod.Post, ruta) { Content = datos }); }
        catch (HttpRequestException) { return null; }
        return Html = Respuesta.Content.ReadAsStringAsync().Result;
    }

    public string Post(params string[] campos)
    {
        Dictionary<string, string> datos = [];
        // Only inputs whose tag starts with a hidden, text or password type are carried, with
        // values HTML-decoded; list selections must be passed in campos.
        foreach (Match m in Regex.Matches(Html, "<input type=\"(hidden|text|password)\"[^>]*"))
            datos[Regex.Match(m.Value, "name=\"([^\"]*)").Groups[1].Value] = WebUtility.HtmlDecode(Regex.Match(m.Value, "value=\"([^\"]*)").Groups[1].Value);
        for (int i = 0; i < campos.Length; i += 2)
            datos[campos[i].StartsWith("__") || Html.Contains($"\"{campos[i]}\"") ? campos[i] : "ctl00$ContentPlaceHolder1$" + campos[i]] = campos[i + 1];
        return Ir(Url, new FormUrlEncodedContent(datos));
    }

    /// <summary>
    /// Sets the fields a __doPostBack call would send, such as ("GridView1", "Page$2") for a grid
    /// page change.
    /// </summary>
    public string Comando(string control, string argumento) => Post("__EVENTTARGET", "ctl00$ContentPlaceHolder1$" + control, "__EVENTARGUMENT", argumento);

    public static Navegador Ingresar(string usuario, string clave = "admin")
    {
        var n = new Navegador();
        n.Ir("Login.aspx");
        n.Post("txt_Usuario", usuario, "txt_Clave", clave, "btn_Ingresar", "");
        return n;
    }
}
