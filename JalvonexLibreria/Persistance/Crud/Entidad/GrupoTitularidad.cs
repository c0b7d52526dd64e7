namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Fila de grupos_titularidad: un NIF titular de un cliente.
    /// </summary>
    public class GrupoTitularidad
    {
        public string nif { get; set; }
        public long? codigo_cliente { get; set; }
    }
}
