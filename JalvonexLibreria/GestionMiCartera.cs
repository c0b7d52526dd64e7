using JalvonexLibreria.Models;
using JalvonexLibreria.Persistance.Crud;
using JalvonexLibreria.Persistance.Crud.Entidad;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalvonexLibreria
{
    /// <summary>
    /// Datos de Mi Cartera: grupos de titularidad del NIF, sus clientes, sus cuentas y movimientos.
    /// Las listas de códigos pueden traer null (un cliente sin cuenta en algún fondo): no casan.
    /// </summary>
    public static class GestionMiCartera
    {
        public static List<GrupoTitularidad> getGruposTitularidad(string nif)
        {
            return Consulta.Lista<GrupoTitularidad>("SELECT nif, codigo_cliente FROM grupos_titularidad WHERE nif = @p0 ORDER BY codigo_cliente", nif);
        }

        public static List<Cliente> getCuentasClientes(List<long?> codigos)
        {
            return Consulta.Lista<Cliente>("SELECT codigo_cliente, codigo_cuenta_y, codigo_cuenta_x, codigo_cuenta_bruselas, codigo_cuenta_income FROM clientes WHERE codigo_cliente = ANY(@p0) ORDER BY codigo_cliente", codigos.Where(codigo => codigo.HasValue).Select(codigo => codigo.Value).ToArray());
        }

        /// <summary>
        /// Las cuentas con sus participaciones valoradas al último valor liquidativo de su fondo.
        /// </summary>
        public static List<Cuenta> getDatosCuentas(List<string> cuentas)
        {
            return Consulta.Lista<Cuenta>(
                "SELECT c.codigo_cuenta, c.fondo, c.participaciones, v.valor_liquidativo, c.participaciones * v.valor_liquidativo AS valor FROM cuentas c " +
                "LEFT JOIN LATERAL (SELECT valor_liquidativo FROM valores_liquidativos WHERE fondo = c.fondo ORDER BY fecha DESC LIMIT 1) v ON true " +
                "WHERE c.codigo_cuenta = ANY(@p0) ORDER BY c.codigo_cuenta",
                (object)cuentas.ToArray());
        }

        public static List<Movimiento> getDatosCuentasTipo3(List<string> cuentas)
        {
            return Consulta.Lista<Movimiento>("SELECT codigo_cuenta, fecha, operacion, participaciones, importe FROM movimientos WHERE codigo_cuenta = ANY(@p0) ORDER BY codigo_cuenta, fecha", (object)cuentas.ToArray());
        }

        public static DateTime? fecha()
        {
            return GestionBannerModel.fecha();
        }

        public static List<UsuarioMiCartera> NombresX(string Id) { return Nombres("codigo_cuenta_x", Id); }
        public static List<UsuarioMiCartera> NombresY(string Id) { return Nombres("codigo_cuenta_y", Id); }
        public static List<UsuarioMiCartera> NombresEquity(string Id) { return Nombres("codigo_cuenta_bruselas", Id); }
        public static List<UsuarioMiCartera> NombresIncome(string Id) { return Nombres("codigo_cuenta_income", Id); }

        /// <summary>
        /// Los titulares del cliente cuya cuenta de la columna dada es Id.
        /// </summary>
        private static List<UsuarioMiCartera> Nombres(string columna, string Id)
        {
            return Consulta.Lista<UsuarioMiCartera>(
                "SELECT u.nif, u.nombre FROM clientes c JOIN grupos_titularidad g ON g.codigo_cliente = c.codigo_cliente " +
                "JOIN usuarios_web u ON u.nif = g.nif WHERE c." + columna + " = @p0 ORDER BY u.nombre",
                Id);
        }
    }
}
