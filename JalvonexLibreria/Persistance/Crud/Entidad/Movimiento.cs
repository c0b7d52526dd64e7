using System;

namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Fila de movimientos de una cuenta.
    /// </summary>
    public class Movimiento
    {
        public string codigo_cuenta { get; set; }
        public DateTime? fecha { get; set; }
        public string operacion { get; set; }
        public double? participaciones { get; set; }
        public double? importe { get; set; }
    }
}
