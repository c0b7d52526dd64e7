using JalvonexLibreria.Persistance.Crud;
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
            return Consulta.Lista<Indicador>("SELECT fondo, indicador, periodo, valor FROM indicadores WHERE indicador = @p0 ORDER BY id", "sharpe");
        }
    }
}
