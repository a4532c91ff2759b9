using System.Net;
using System.Text.RegularExpressions;

// The site that `make test` serves, seen as one browser with its session cookie; redirects are left to the test.
// Postbacks carry the hidden fields of the last Reserva.aspx that came back.
public class Sitio
{
    /// <summary>
    /// The cookie container keeps one ASP.NET session per Sitio. Automatic redirects stay off so
    /// tests can assert 302s and their Location.
    /// </summary>
    readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };
    Dictionary<string, string> ocultos = new Dictionary<string, string>();

    public Task<HttpResponseMessage> Get(string url) => cliente.GetAsync(url);

    public async Task<string> Texto(string url) => await (await Get(url)).Content.ReadAsStringAsync();

    // Posts Reserva.aspx back as a browser does when the control is clicked: an image button sends its click point, a link its __EVENTTARGET.
    public async Task<HttpResponseMessage> PostBack(string control, string fecha = "")
    {
        // The first postback needs the view state of a freshly loaded page.
        if (ocultos.Count == 0)
            Leer(await Get("Reserva.aspx"));
        var campos = new Dictionary<string, string>(ocultos) { ["dtpFecha$fecha"] = fecha };
        if (control.Contains("$btn"))
        {
            // An image button reports its click only through name.x and name.y.
            campos[control + ".x"] = "1";
            campos[control + ".y"] = "1";
        }
        else
            campos["__EVENTTARGET"] = control;
        var respuesta = await cliente.PostAsync("Reserva.aspx", new FormUrlEncodedContent(campos));
        // Redirects carry no form, so the last page's fields are kept.
        if (respuesta.StatusCode == HttpStatusCode.OK)
            Leer(respuesta);
        return respuesta;
    }

    public async Task<string> PostBackTexto(string control, string fecha = "") => Leer(await PostBack(control, fecha));

    string Leer(HttpResponseMessage respuesta)
    {
        var html = respuesta.Content.ReadAsStringAsync().Result;
        var campos = Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\"[^>]*value=\"([^\"]*)\"");
        // Pages with no hidden inputs leave the stored fields untouched.
        if (campos.Count > 0)
            ocultos = campos.ToDictionary(c => c.Groups[1].Value, c => WebUtility.HtmlDecode(c.Groups[2].Value));
        return html;
    }
}
