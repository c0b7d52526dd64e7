using JalvonexLibreria.Models;
using JalvonexLibreria.Persistance.Crud;
using JalvonexLibreria.Persistance.Crud.Entidad;
using System.Linq;

namespace JalvonexLibreria
{
    /// <summary>
    /// Usuarios web de Mi Cartera y la clave maestra de la configuración.
    /// </summary>
    public static class GestionUsuariosMiCartera
    {
        public static Configuracion GetClaveMaestra()
        {
            return Consulta.Lista<Configuracion>("SELECT clave, valor FROM configuracion WHERE clave = @p0", "clave_maestra").FirstOrDefault();
        }

        /// <summary>
        /// El usuario de ese NIF y esa clave, o null si no lo hay.
        /// </summary>
        public static UsuarioMiCartera GetUsuarioMicartera(string usuario, string clave)
        {
            return Consulta.Lista<UsuarioMiCartera>("SELECT nif, nombre, clave FROM usuarios_web WHERE nif = @p0 AND clave = @p1", usuario, clave).FirstOrDefault();
        }

        public static string GetNombreUsuarioMicartera(string usuario)
        {
            return (string)Consulta.Valor("SELECT nombre FROM usuarios_web WHERE nif = @p0", usuario);
        }

        /// <summary>
        /// Cambia la clave del NIF; false si no hay tal usuario.
        /// </summary>
        public static bool cambiaPassword(string usuario, string clave)
        {
            return Consulta.Ejecuta("UPDATE usuarios_web SET clave = @p1 WHERE nif = @p0", usuario, clave) > 0;
        }
    }
}
