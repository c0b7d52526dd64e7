using JalvonexLibreria.Persistance.Crud.Entidad;
using System.Collections.Generic;

namespace JalvonexLibreria.Models
{
    /// <summary>
    /// Indicadores publicados de los cuatro fondos; cada página de fondo muestra los suyos.
    /// </summary>
    public class VolatilidadShapeRentabilidadModel
    {
        public List<Indicador> Rentabilidad { get; set; }
        public List<Indicador> Sharpe { get; set; }
        public List<Indicador> Volatilidad { get; set; }
    }
}
