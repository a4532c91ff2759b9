public class PaginasTests
{
    [Fact]
    public async Task MensajeErrorMuestraElTextoDeLaUrl()
    {
        var html = await new Sitio().Texto("_Includes/MensajeError.aspx?TextoMensaje=Fecha%20no%20v%C3%A1lida");
        Assert.Contains("Fecha no v&#225;lida", html);
    }

    [Fact]
    public async Task ExcelReportSinDatosNoTieneFilas()
    {
        var respuesta = await new Sitio().Get("ExcelReport.aspx");
        Assert.Equal("application/vnd.ms-excel", respuesta.Content.Headers.ContentType?.MediaType);
        Assert.DoesNotContain("<tr", await respuesta.Content.ReadAsStringAsync());
    }
}
