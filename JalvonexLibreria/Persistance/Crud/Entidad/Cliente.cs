namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Fila de clientes: sus cuentas en cada fondo (bruselas es la de equity); null si no la tiene.
    /// </summary>
    public class Cliente
    {
        public long? codigo_cliente { get; set; }
        public string codigo_cuenta_y { get; set; }
        public string codigo_cuenta_x { get; set; }
        public string codigo_cuenta_bruselas { get; set; }
        public string codigo_cuenta_income { get; set; }
    }
}
