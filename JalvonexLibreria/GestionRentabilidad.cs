using JalvonexLibreria.Persistance.Crud;
using JalvonexLibreria.Persistance.Crud.Entidad;
using System.Collections.Generic;

namespace JalvonexLibreria
{
    /// <summary>
    /// Rentabilidades publicadas de los cuatro fondos, por periodo.
    /// </summary>
    public static class GestionRentabilidad
    {
        public static List<Indicador> GetRentabilidad()
        {
            return Indicadores("rentabilidad");
        }

        /// <summary>
        /// Las filas de indicadores de un indicador (rentabilidad, sharpe o volatilidad), en su orden.
        /// </summary>
        internal static List<Indicador> Indicadores(string indicador)
        {
            return Consulta.Lista<Indicador>("SELECT fondo, indicador, periodo, valor FROM indicadores WHERE indicador = @p0 ORDER BY id", indicador);
        }
    }
}
