namespace JalvonexLibreria.Models
{
    /// <summary>
    /// Usuario web de Mi Cartera.
    /// </summary>
    public class UsuarioMiCartera
    {
        public string nif { get; set; }
        public string nombre { get; set; }
        public string clave { get; set; }
    }
}
