/*
 * Builds the data for a fund's value chart. Each public getter fixes a fund key and passes the
 * date range to Grafica. Grafica adds to the SQL only the bounds that were given and asks Consulta
 * for the rows in date order. Dia turns each bound into a parameter value.
 */
using JalvonexLibreria.Persistance.Crud;
using JalvonexLibreria.Persistance.Crud.Entidad;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace JalvonexLibreria
{
    /// <summary>
    /// Series de valor liquidativo de las gráficas. Las fechas vienen como yyyy-MM-dd; una vacía
    /// deja abierto ese extremo.
    /// </summary>
    public static class GestionGraficas
    {
        public static List<ValorLiquidativo> GetGraficaCartesi_X(string fechaIni, string fechaFin) { return Grafica("x", fechaIni, fechaFin); }
        public static List<ValorLiquidativo> GetGraficaCartesi_Y(string fechaIni, string fechaFin) { return Grafica("y", fechaIni, fechaFin); }
        public static List<ValorLiquidativo> GetGraficaCartesi_equity(string fechaIni, string fechaFin) { return Grafica("equity", fechaIni, fechaFin); }
        public static List<ValorLiquidativo> GetGraficaCartesi_income(string fechaIni, string fechaFin) { return Grafica("income", fechaIni, fechaFin); }

        private static List<ValorLiquidativo> Grafica(string fondo, string fechaIni, string fechaFin)
        {
            // An empty or null bound drops its condition, but its parameter is still sent as null
            // by Dia, so @p1 and @p2 keep their positions; fechaIni "2026-01-01" with fechaFin ""
            // gives "fondo = @p0 AND fecha >= @p1" and an unused null @p2.
            string sql = "SELECT fondo, fecha, valor_liquidativo FROM valores_liquidativos WHERE fondo = @p0"
                + (string.IsNullOrEmpty(fechaIni) ? "" : " AND fecha >= @p1")
                + (string.IsNullOrEmpty(fechaFin) ? "" : " AND fecha <= @p2");
            return Consulta.Lista<ValorLiquidativo>(sql + " ORDER BY fecha", fondo, Dia(fechaIni), Dia(fechaFin));
        }

        private static DateTime? Dia(string fecha)
        {
            // ParseExact throws FormatException for text not in yyyy-MM-dd form or for an
            // impossible date such as "2026-13-45".
            return string.IsNullOrEmpty(fecha) ? (DateTime?)null : DateTime.ParseExact(fecha, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
