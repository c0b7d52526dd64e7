/*
 * Acts as a browser for the tests. Each instance wraps one HttpClient whose handler keeps cookies,
 * so one Sitio holds one session. All calls block on .Result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace Pruebas
{
    /// <summary>
    /// Un navegador contra el sitio que arranca scripts/sitio.sh probar, con sus cookies de sesión.
    /// </summary>
    public class Sitio
    {
        /// <summary>
        /// Redirects are not followed, so tests can see the 302 and its Location header.
        /// </summary>
        private readonly HttpClient cliente = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false })
        {
            BaseAddress = new System.Uri("http://127.0.0.1:8080/")
        };

        public HttpResponseMessage Get(string ruta)
        {
            return cliente.GetAsync(ruta).Result;
        }

        public string Pagina(string ruta)
        {
            HttpResponseMessage respuesta = Get(ruta);
            Xunit.Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
            // Decoding HTML entities lets assertions use plain text, such as accented names.
            return WebUtility.HtmlDecode(respuesta.Content.ReadAsStringAsync().Result);
        }

        public string Post(string ruta, string usuario, string clave)
        {
            var campos = new Dictionary<string, string> { { "usuario", usuario }, { "clave", clave } };
            // Null values are left out of the form, so a null argument sends a missing field
            // rather than an empty one.
            return cliente.PostAsync(ruta, new FormUrlEncodedContent(campos.Where(campo => campo.Value != null))).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
