/*
 * Runs SQL against PostgreSQL, opening a new connection from Conexion.Abrir on every call and
 * closing it when the call ends. Comando binds the values in order as p0, p1 and so on. Lista maps
 * each row onto a new T by reflection. Valor returns the first column of the first row, and
 * Ejecuta returns the number of affected rows.
 */
using JalvonexLibreria.Persistance.Broker;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace JalvonexLibreria.Persistance.Crud
{
    /// <summary>
    /// Ejecuta SQL con los valores como parámetros @p0, @p1... Lista vuelca cada fila en un T cuyas
    /// propiedades se llaman como las columnas. Un string[] va como (object) para ser un solo parámetro.
    /// </summary>
    public static class Consulta
    {
        public static List<T> Lista<T>(string sql, params object[] parametros) where T : new()
        {
            List<T> lista = new List<T>();
            using (NpgsqlConnection conexion = Conexion.Abrir())
            using (NpgsqlDataReader lector = Comando(conexion, sql, parametros).ExecuteReader())
            {
                while (lector.Read())
                {
                    T fila = new T();
                    for (int i = 0; i < lector.FieldCount; i++)
                    {
                        // Every selected column needs a public property of exactly that name on T,
                        // so computed columns need an alias such as "AS valor".
                        PropertyInfo propiedad = typeof(T).GetProperty(lector.GetName(i));
                        // SQL NULL leaves the property at its default; any other value is
                        // converted to the property's underlying type, so a numeric column can
                        // fill a double?.
                        if (!lector.IsDBNull(i))
                            propiedad.SetValue(fila, Convert.ChangeType(lector.GetValue(i), Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType));
                    }
                    lista.Add(fila);
                }
            }
            return lista;
        }

        public static object Valor(string sql, params object[] parametros)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                object valor = Comando(conexion, sql, parametros).ExecuteScalar();
                // ExecuteScalar gives DBNull for a NULL result and null when there are no rows;
                // both come back as null, so callers' casts such as (double?) succeed.
                return valor == DBNull.Value ? null : valor;
            }
        }

        public static int Ejecuta(string sql, params object[] parametros)
        {
            using (NpgsqlConnection conexion = Conexion.Abrir())
            {
                return Comando(conexion, sql, parametros).ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand Comando(NpgsqlConnection conexion, string sql, object[] parametros)
        {
            NpgsqlCommand comando = new NpgsqlCommand(sql, conexion);
            for (int i = 0; i < parametros.Length; i++)
                comando.Parameters.AddWithValue("p" + i, parametros[i] ?? DBNull.Value);
            return comando;
        }
    }
}
