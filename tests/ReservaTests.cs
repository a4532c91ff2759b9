/*
 * Drives the running site over HTTP through Sitio, one session per instance. The tests post
 * toolbar clicks as both image buttons and links, then check the rendered HTML, redirects, the
 * help page, the progress indicator and the Excel export. Expectations such as day-before-month
 * dates depend on the session culture that PageBase applies.
 */
using System.Net;

public class ReservaTests
{
    const string PrimeroDeFebrero = "<td>01/02/2026</td>";

    [Theory]
    [InlineData("010226")]
    [InlineData("1/2/26")]
    [InlineData("01/02/26")]
    [InlineData("01/02/2026")]
    public async Task GuardarLeeLaFechaEnEspanol(string entrada)
    {
        // Each short or long form must be read day-first and shown in the grid as the same full
        // date.
        var html = await new Sitio().PostBackTexto("Toolbar1$btnGuardar", entrada);
        Assert.Contains(PrimeroDeFebrero, html);
    }

    [Theory]
    [InlineData("")]
    [InlineData("31/02/2026")]
    [InlineData("12345")]
    public async Task GuardarSinFechaValidaLlevaAlMensajeDeError(string entrada)
    {
        var sitio = new Sitio();
        // A 302 Found is expected because the page redirects without following, and Sitio does not
        // follow redirects.
        var respuesta = await sitio.PostBack("Toolbar1$lnkGuardar", entrada);
        Assert.Equal(HttpStatusCode.Found, respuesta.StatusCode);
        // The error page must show both the query-string title and the session description.
        var html = await sitio.Texto(respuesta.Headers.Location!.ToString());
        Assert.Contains("No se ha guardado la reserva", html);
        Assert.Contains("La fecha de la reserva está vacía o no es válida.", html);
    }

    [Theory]
    [InlineData("Toolbar1$btnNuevo", "Nuevo")]
    [InlineData("Toolbar1$lnkNuevo", "Nuevo")]
    [InlineData("Toolbar1$btnBuscar", "Buscar")]
    [InlineData("Toolbar1$lnkBuscar", "Buscar")]
    [InlineData("Toolbar1$btnGuardar", "Guardar")]
    [InlineData("Toolbar1$lnkGuardar", "Guardar")]
    [InlineData("Toolbar1$btnEliminar", "Eliminar")]
    [InlineData("Toolbar1$lnkEliminar", "Eliminar")]
    [InlineData("Toolbar1$btnImprimir", "Imprimir")]
    [InlineData("Toolbar1$lnkImprimir", "Imprimir")]
    [InlineData("Toolbar1$btnSalir", "Salir")]
    [InlineData("Toolbar1$lnkSalir", "Salir")]
    public async Task CadaBotonDeLaBarraLanzaSuEvento(string control, string accion)
    {
        // Guardar also receives a valid date here, so it binds normally instead of redirecting.
        var html = await new Sitio().PostBackTexto(control, "01/02/2026");
        Assert.Contains($"<span id=\"lblEstado\">{accion}</span>", html);
    }

    [Theory]
    [InlineData("01/02/2026")]
    [InlineData("1/2")]
    public async Task NuevoVaciaLaFecha(string entrada)
    {
        var html = await new Sitio().PostBackTexto("Toolbar1$btnNuevo", entrada);
        // The assertion runs straight from id to onkeydown, so the text box must render without a
        // value attribute once Nuevo clears it.
        Assert.Contains("<input type=\"text\" maxlength=\"10\" name=\"dtpFecha$fecha\" id=\"dtpFecha_fecha\" onkeydown=", html);
    }

    [Fact]
    public async Task LaBarraConfirmaEliminarYAbreLaAyuda()
    {
        var sitio = new Sitio();
        var html = await sitio.Texto("");
        // Both the image button and the link must ask for confirmation before posting Eliminar.
        Assert.Contains("id=\"Toolbar1_btnEliminar\" onclick=\"return confirm(&#39;¿Está seguro de que desea eliminar el registro?&#39;)", html);
        Assert.Contains("id=\"Toolbar1_lnkEliminar\" onclick=\"return confirm(&#39;¿Está seguro de que desea eliminar el registro?&#39;)", html);
        Assert.Contains("window.open(&#39;ayuda/es-ES/Reserva.htm&#39;", html);
        Assert.Contains("<h1>Reserva</h1>", await sitio.Texto("ayuda/es-ES/Reserva.htm"));
    }

    [Theory]
    [InlineData("Toolbar1$btnNuevaReserva")]
    [InlineData("Toolbar1$lnkNuevaReserva")]
    public async Task NuevaReservaAbreReserva(string control)
    {
        var respuesta = await new Sitio().PostBack(control);
        Assert.Equal("/Reserva.aspx", respuesta.Headers.Location?.ToString());
    }

    [Fact]
    public async Task LaBarraDeProcesoSigueAlPanel()
    {
        var html = await new Sitio().Texto("Reserva.aspx");
        // The progress indicator must be tied to the updReserva panel with a 300 ms delay.
        Assert.Contains("{\"associatedUpdatePanelId\":\"updReserva\",\"displayAfter\":300,", html);
        Assert.Contains("$get(\"BarraProceso1_UpdateProgress1\")", html);
    }

    [Fact]
    public async Task ExcelExportaLasFechasUnaVez()
    {
        var sitio = new Sitio();
        // The same Sitio keeps one session cookie, so both saves accumulate in that session's
        // table.
        await sitio.PostBack("Toolbar1$btnGuardar", "01/02/2026");
        await sitio.PostBack("Toolbar1$btnGuardar", "15/03/2026");
        foreach (var excel in new[] { "Toolbar1$lnkExcel", "Toolbar1$btnExcel" })
        {
            Assert.Equal("/ExcelReport.aspx", (await sitio.PostBack(excel)).Headers.Location?.ToString());
            var hoja = await sitio.Get("ExcelReport.aspx");
            Assert.Equal("application/vnd.ms-excel", hoja.Content.Headers.ContentType?.MediaType);
            var tabla = await hoja.Content.ReadAsStringAsync();
            // Each export must contain both saved rows with the time part. This also shows that
            // exporting leaves the session table intact for the second loop pass.
            Assert.Contains("<td>01/02/2026 0:00:00</td>", tabla);
            Assert.Contains("<td>15/03/2026 0:00:00</td>", tabla);
            // A second request for the export page must return no rows, so each export is produced
            // only once.
            Assert.DoesNotContain("<tr", await sitio.Texto("ExcelReport.aspx"));
        }
    }
}
