using JalvonexLibreria.Persistance.Crud.Entidad;
using System.Collections.Generic;

namespace JalvonexLibreria
{
    /// <summary>
    /// Ratios de Sharpe publicados de los cuatro fondos, por periodo.
    /// </summary>
    public static class GestionSharpe
    {
        public static List<Indicador> GetSharpe()
        {
            return GestionRentabilidad.Indicadores("sharpe");
        }
    }
}
