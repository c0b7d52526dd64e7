using JalvonexLibreria.Persistance.Crud;
using System;

namespace JalvonexLibreria
{
    /// <summary>
    /// Cifras del banner de la portada: rentabilidad en el año y último valor liquidativo de cada
    /// fondo, con la fecha del último valor liquidativo y su año.
    /// </summary>
    public static class GestionBannerModel
    {
        public static double? RentabilidadX() { return Rentabilidad("x"); }
        public static double? RentabilidadY() { return Rentabilidad("y"); }
        public static double? RentabilidadEquity() { return Rentabilidad("equity"); }
        public static double? RentabilidadIncome() { return Rentabilidad("income"); }

        public static double? liquidativoX() { return Liquidativo("x"); }
        public static double? liquidativoY() { return Liquidativo("y"); }
        public static double? liquidativoEquity() { return Liquidativo("equity"); }
        public static double? liquidativoIncome() { return Liquidativo("income"); }

        public static int? year()
        {
            return fecha()?.Year;
        }

        public static DateTime? fecha()
        {
            return (DateTime?)Consulta.Valor("SELECT max(fecha) FROM valores_liquidativos");
        }

        /// <summary>
        /// Del último valor liquidativo del año anterior al último del fondo, en %.
        /// </summary>
        private static double? Rentabilidad(string fondo)
        {
            return (double?)Consulta.Valor(
                "SELECT (u.valor_liquidativo / a.valor_liquidativo - 1) * 100 FROM " +
                "(SELECT fecha, valor_liquidativo FROM valores_liquidativos WHERE fondo = @p0 ORDER BY fecha DESC LIMIT 1) u, " +
                "LATERAL (SELECT valor_liquidativo FROM valores_liquidativos WHERE fondo = @p0 AND fecha < date_trunc('year', u.fecha) ORDER BY fecha DESC LIMIT 1) a",
                fondo);
        }

        private static double? Liquidativo(string fondo)
        {
            return (double?)Consulta.Valor("SELECT valor_liquidativo FROM valores_liquidativos WHERE fondo = @p0 ORDER BY fecha DESC LIMIT 1", fondo);
        }
    }
}
