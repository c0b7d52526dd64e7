using Npgsql;
using System.Configuration;

namespace JalvonexLibreria.Persistance.Broker
{
    /// <summary>
    /// Conexión a PostgreSQL con la cadena "DradaVia" del Web.config.
    /// </summary>
    public static class Conexion
    {
        public static NpgsqlConnection Abrir()
        {
            NpgsqlConnection conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["DradaVia"].ConnectionString);
            conexion.Open();
            return conexion;
        }
    }
}
