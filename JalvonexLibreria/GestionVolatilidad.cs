using JalvonexLibreria.Persistance.Crud.Entidad;
using System.Collections.Generic;

namespace JalvonexLibreria
{
    /// <summary>
    /// Volatilidades publicadas de los cuatro fondos, por periodo.
    /// </summary>
    public static class GestionVolatilidad
    {
        public static List<Indicador> GetVolatilidad()
        {
            return GestionRentabilidad.Indicadores("volatilidad");
        }
    }
}
