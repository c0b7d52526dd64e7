/*
 * Tests the public pages over HTTP against the running site's fixed data, in both the Spanish and
 * the English routes. They cover the home banner's yearly return and latest value per fund, each
 * fund page's indicators and chart, the date filter of the chart partial, the legal and glossary
 * pages, and the blog listings.
 */
using Xunit;

namespace Pruebas
{
    public class PaginasPublicasPruebas
    {
        private readonly Sitio sitio = new Sitio();

        [Theory]
        [InlineData("/")]
        [InlineData("/En/Index")]
        public void Portada_MuestraLaRentabilidadDelAnoYElUltimoValorLiquidativoDeLosCuatroFondos(string ruta)
        {
            string pagina = sitio.Pagina(ruta);

            // Del último valor de 2025 al de 30/11/2026: x 10,7362 -> 11,2302; y 25,9216 -> 26,5253;
            // equity 111,1233 -> 117,7045; income 51,2216 -> 52,1003.
            Assert.Contains(" 2026</th>", pagina);
            Assert.Contains("30/11/2026", pagina);
            // (11,2302 / 10,7362 − 1) × 100 = 4,60, the return from the previous year's last value
            // to the latest one.
            Assert.Contains("<td>4,60 %</td><td>11,2302</td>", pagina);
            Assert.Contains("<td>2,33 %</td><td>26,5253</td>", pagina);
            Assert.Contains("<td>5,92 %</td><td>117,7045</td>", pagina);
            Assert.Contains("<td>1,72 %</td><td>52,1003</td>", pagina);
        }

        [Theory]
        [InlineData("/Home/fondo_sellalia_equity", "13,38", "7,41")]
        [InlineData("/En/fondo_sellalia_x", "7,41", "13,38")]
        public void PaginaDeFondo_MuestraSusIndicadoresYSuGrafica(string ruta, string suyo, string ajeno)
        {
            string pagina = sitio.Pagina(ruta);

            Assert.Contains("<td>" + suyo + "</td>", pagina);
            // Each fund page shows its own indicator value and not the other fund's, so the same
            // pair of values swaps roles between the two rows.
            Assert.DoesNotContain("<td>" + ajeno + "</td>", pagina);
            // JavaScript's Date.UTC takes a zero-based month, so 11 is December; the first point
            // of the series is always 0.
            Assert.Contains("data: [[Date.UTC(2024,11,31),0],", pagina);
            Assert.Contains("<script src=\"/node_modules/highcharts/highcharts.js\">", pagina);
            // The page's chart script must also be served by the site.
            Assert.Equal(System.Net.HttpStatusCode.OK, sitio.Get("/node_modules/highcharts/highcharts.js").StatusCode);
        }

        [Fact]
        public void Grafica_DaSoloLosPuntosDelIntervaloEnPorcentajeSobreElPrimero()
        {
            // Points are percentages over the first one in the range: (10,7493 / 10,6406 − 1) ×
            // 100 = 1,0216 and (10,9908 / 10,6406 − 1) × 100 = 3,2912, written with a dot in the
            // script.
            string grafica = sitio.Pagina("/Graficos/_grafica_sellalia_x?fechaIni=2026-01-01&fechaFin=2026-03-31");

            // 10,6406, 10,7493 y 10,9908 el último día de enero, febrero y marzo de 2026.
            Assert.Contains("data: [[Date.UTC(2026,0,31),0],[Date.UTC(2026,1,28),1.0216],[Date.UTC(2026,2,31),3.2912]] }", grafica);
            // The first point's date is also shown in day/month/year form.
            Assert.Contains("31/01/2026", grafica);
        }

        [Theory]
        [InlineData("/Graficos/_grafica_sellalia_income?fechaIni=2030-01-01&fechaFin=")]
        [InlineData("/Graficos/_grafica_sellalia_y?fechaIni=2026-13-45")]
        public void Grafica_SinDatosEnElIntervalo_DibujaUnaSerieVacia(string ruta)
        {
            // A start bound past the data with an empty end, or a date with month 13, must still
            // answer 200 with an empty series.
            Assert.Contains("data: [] }", sitio.Pagina(ruta));
        }

        [Theory]
        [InlineData("/Home/legal", "<h1>Aviso legal</h1>")]
        [InlineData("/Home/glosario", "<dt>Ratio de Sharpe</dt>")]
        [InlineData("/En/legal", "<h1>Legal notice</h1>")]
        [InlineData("/En/glosario", "<dt>Sharpe ratio (ratio de Sharpe)</dt>")]
        public void PaginasLegalYGlosario_Responden(string ruta, string contenido)
        {
            Assert.Contains(contenido, sitio.Pagina(ruta));
        }

        [Theory]
        [InlineData("Blog", "Entrada 30")]
        [InlineData("EnBlog", "Article 30")]
        public void Blog_ElListadoEnlazaSusArticulosYElArticuloResponde(string blog, string titulo)
        {
            string listado = sitio.Pagina("/" + blog + "/Index2");

            // The listing must link entries 34 down to 25 and not 35.
            for (int i = 34; i >= 25; i--)
                Assert.Contains("href=\"/" + blog + "/Entrada" + i + "\"", listado);
            Assert.DoesNotContain("/Entrada35\"", listado);
            Assert.Contains("<h1>" + titulo + "</h1>", sitio.Pagina("/" + blog + "/Entrada30"));
        }
    }
}
