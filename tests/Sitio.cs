using System.Net;

// The site that `make test` serves, seen as one browser with its session cookie.
public class Sitio
{
    readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/")
    };

    public Task<HttpResponseMessage> Get(string url) => cliente.GetAsync(url);

    public async Task<string> Texto(string url) => await (await Get(url)).Content.ReadAsStringAsync();
}
