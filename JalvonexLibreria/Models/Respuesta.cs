namespace JalvonexLibreria.Models
{
    /// <summary>
    /// Respuesta JSON de ajaxlogin y ajaxpassword: codigo_error "0" si todo fue bien.
    /// </summary>
    public class Respuesta
    {
        public string codigo_error { get; set; }
        public string mensaje { get; set; }
    }
}
