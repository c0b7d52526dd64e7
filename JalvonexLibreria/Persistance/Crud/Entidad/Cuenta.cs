namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Cuenta de un fondo con sus participaciones, valoradas al último valor liquidativo del fondo.
    /// </summary>
    public class Cuenta
    {
        public string codigo_cuenta { get; set; }
        public string fondo { get; set; }
        public double? participaciones { get; set; }
        public double? valor_liquidativo { get; set; }
        public double? valor { get; set; }
    }
}
