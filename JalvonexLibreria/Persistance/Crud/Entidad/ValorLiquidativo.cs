using System;

namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Fila de valores_liquidativos: valor liquidativo de un fondo en una fecha.
    /// </summary>
    public class ValorLiquidativo
    {
        public string fondo { get; set; }
        public DateTime? fecha { get; set; }
        public double? valor_liquidativo { get; set; }
    }
}
