/*
 * Runs end-to-end xUnit tests of the client area over HTTP against a running site with fixed data.
 * xUnit creates a new class instance for each test, so each test starts with its own Sitio, whose
 * cookies carry the session opened by a successful ajaxlogin post. A new Sitio acts as a separate
 * browser with no session, which is how the password tests check what is stored.
 */
using System.Net;
using System.Net.Http;
using Xunit;

namespace Pruebas
{
    public class MiCarteraPruebas
    {
        private readonly Sitio sitio = new Sitio();

        [Fact]
        public void Acceso_ConLaClaveDelCliente_MuestraSusCuentasValoradas()
        {
            // A codigo_error of "0" means the login succeeded and this Sitio now holds a session
            // for that NIF.
            Assert.Contains("\"codigo_error\":\"0\"", sitio.Post("/Home/ajaxlogin", "012345678Z", "ana2026"));

            string cartera = sitio.Pagina("/Cartera/mi_cartera");

            Assert.Contains("Mi cartera: Ana García López", cartera);
            // 250 participaciones de X-1001 a 11,2302; el cliente 1002 no tiene cuentas en y ni en equity.
            Assert.Contains("<td>x</td><td>250</td><td>11,2302</td><td>2.807,55</td>", cartera);
            // 55,25 × 52,1003 = 2.878,54 on the income row; figures use a comma for decimals and a
            // dot for thousands.
            Assert.Contains("<td>income</td><td>55,25</td><td>52,1003</td><td>2.878,54</td>", cartera);
            // The equity account, held in codigo_cuenta_bruselas, links to the cequity page.
            Assert.Contains("href=\"/Cartera/zona_clientes_cequity/E-1001\"", cartera);
            Assert.DoesNotContain("Y-1003", cartera);
        }

        /// <summary>
        /// Empty or missing usuario or clave give 10, a wrong clave gives 12, the NIF without its
        /// leading zero gives 13, and maestroweb with the master key gives 15.
        /// </summary>
        [Theory]
        [InlineData("/Home/ajaxlogin", "012345678Z", "otra", "12")]
        [InlineData("/Home/ajaxlogin", "012345678Z", "", "10")]
        [InlineData("/En/ajaxlogin", "", "ana2026", "10")]
        [InlineData("/En/ajaxlogin", null, "ana2026", "10")]
        [InlineData("/En/ajaxlogin", "012345678Z", "otra--clave", "12")]
        [InlineData("/Home/ajaxlogin", "12345678Z", "ana2026", "13")]
        [InlineData("/En/ajaxlogin", "maestroweb", "Maestra2026", "15")]
        public void Acceso_Rechazado(string ruta, string usuario, string clave, string codigo)
        {
            Assert.Contains("\"codigo_error\":\"" + codigo + "\"", sitio.Post(ruta, usuario, clave));
            // The redirect shows that the rejected attempt did not store a NIF in the session.
            Assert.Equal(HttpStatusCode.Redirect, sitio.Get("/Cartera/mi_cartera").StatusCode);
        }

        [Fact]
        public void Acceso_ConLaClaveMaestraYElNifDeUnCliente_EntraComoUsuarioMaestro()
        {
            Assert.Contains("\"codigo_error\":\"0\"", sitio.Post("/En/ajaxlogin", "087654321X", "Maestra2026"));

            string cartera = sitio.Pagina("/EnCartera/mi_cartera");

            // The master key shows the name USUARIO MAESTRO but still lists that NIF's accounts.
            Assert.Contains("My portfolio: USUARIO MAESTRO", cartera);
            Assert.Contains("href=\"/EnCartera/zona_clientes_cy/Y-1001\"", cartera);
        }

        [Fact]
        public void CambioDeClave_ElClienteEntraDespuesConLaNueva()
        {
            sitio.Post("/Home/ajaxlogin", "011111111H", "carmen2026");
            // The password form is pre-filled with the session's NIF.
            Assert.Contains("name=\"usuario\" value=\"011111111H\"", sitio.Pagina("/Cartera/password"));

            Assert.Contains("\"codigo_error\":\"0\"", sitio.Post("/Home/ajaxpassword", "011111111H", "nueva--2026"));

            // Fresh Sitio instances have no session, so these logins test only the stored
            // password: the new one is accepted and the old one gives 12.
            Assert.Contains("\"codigo_error\":\"0\"", new Sitio().Post("/Home/ajaxlogin", "011111111H", "nueva--2026"));
            Assert.Contains("\"codigo_error\":\"12\"", new Sitio().Post("/Home/ajaxlogin", "011111111H", "carmen2026"));
        }

        [Theory]
        [InlineData("/Home/ajaxpassword", false, "robada")]
        [InlineData("/En/ajaxpassword", false, "robada--2026")]
        [InlineData("/Home/ajaxpassword", true, null)]
        [InlineData("/Home/ajaxpassword", true, "")]
        [InlineData("/En/ajaxpassword", true, null)]
        public void CambioDeClave_SinAccesoOSinClaveNueva_NoCambiaLaClave(string ruta, bool conAcceso, string clave)
        {
            // Rows without access try the change before any login; rows with access log in first
            // but send the new password as null (the field is omitted) or empty.
            if (conAcceso) sitio.Post("/Home/ajaxlogin", "087654321X", "luis2026");

            Assert.Contains("\"codigo_error\":\"12\"", sitio.Post(ruta, "087654321X", clave));

            // The original password must still work afterwards.
            Assert.Contains("\"codigo_error\":\"0\"", new Sitio().Post("/Home/ajaxlogin", "087654321X", "luis2026"));
        }

        [Theory]
        [InlineData("/Cartera/mi_cartera", "/Home/login_micartera")]
        [InlineData("/EnCartera/zona_clientes_cx/X-1001", "/En/login_micartera")]
        public void PaginaDeCliente_SinAcceso_VaAlAcceso(string ruta, string acceso)
        {
            HttpResponseMessage respuesta = sitio.Get(ruta);

            Assert.Equal(HttpStatusCode.Redirect, respuesta.StatusCode);
            // Pages under EnCartera send the user to the English login page.
            Assert.Equal(acceso, respuesta.Headers.Location.OriginalString);
        }

        [Theory]
        [InlineData("/Cartera/zona_clientes_cequity/E-1001", "Titulares: Ana García López, Luis Pérez Martín", "<td>E-1001</td><td>03/03/2025</td>")]
        [InlineData("/EnCartera/zona_clientes_cincome/I-1002", "Holders: Ana García López<", "<td>I-1002</td><td>02/02/2026</td>")]
        public void PaginaDeFondo_MuestraLosTitularesDeSuCuentaYLosMovimientos(string ruta, string titulares, string movimiento)
        {
            sitio.Post("/Home/ajaxlogin", "012345678Z", "ana2026");

            string pagina = sitio.Pagina(ruta);

            // In the English row, the trailing "<" checks that the holders list ends after one
            // name.
            Assert.Contains(titulares, pagina);
            Assert.Contains(movimiento, pagina);
        }

        [Theory]
        [InlineData("/Cartera/_imprimir_mi_cartera")]
        [InlineData("/EnCartera/_imprimir_mi_cartera_x/X-1001")]
        public void Pdf_RespondeUnPdf(string ruta)
        {
            sitio.Post("/Home/ajaxlogin", "012345678Z", "ana2026");

            HttpResponseMessage respuesta = sitio.Get(ruta);

            Assert.Equal("application/pdf", respuesta.Content.Headers.ContentType.MediaType);
            // A PDF begins with the bytes "%PDF".
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(respuesta.Content.ReadAsByteArrayAsync().Result, 0, 4));
        }

        [Fact]
        public void Salida_LasPaginasDeClienteVuelvenAlAcceso()
        {
            sitio.Post("/Home/ajaxlogin", "012345678Z", "ana2026");
            Assert.Equal(HttpStatusCode.OK, sitio.Get("/EnCartera/mi_cartera").StatusCode);

            sitio.Get("/EnCartera/logout");

            // After logout the session has no NIF, so the page redirects again.
            Assert.Equal("/En/login_micartera", sitio.Get("/EnCartera/mi_cartera").Headers.Location.OriginalString);
        }
    }
}
