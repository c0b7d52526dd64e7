namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Fila de configuracion: clave y valor.
    /// </summary>
    public class Configuracion
    {
        public string clave { get; set; }
        public string valor { get; set; }
    }
}
