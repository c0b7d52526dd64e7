using JalvonexLibreria.Persistance.Crud.Entidad;
using System;
using System.Collections.Generic;

namespace JalvonexLibreria.Models
{
    /// <summary>
    /// Datos de las páginas de Mi Cartera del NIF que ha iniciado sesión.
    /// </summary>
    public class MiCarteraModels
    {
        public List<GrupoTitularidad> gruposTitularidad { get; set; }
        public List<Cliente> getDatosClientes { get; set; }
        public List<Cuenta> getDatosCuenta { get; set; }
        public List<Movimiento> getDatosCuentaTipo3 { get; set; }
        public DateTime? fecha { get; set; }
        public string ID { get; set; }
        public List<UsuarioMiCartera> getNombres { get; set; }
    }
}
