namespace JalvonexLibreria.Persistance.Crud.Entidad
{
    /// <summary>
    /// Fila de indicadores: rentabilidad, sharpe o volatilidad publicada de un fondo en un periodo.
    /// </summary>
    public class Indicador
    {
        public string fondo { get; set; }
        public string indicador { get; set; }
        public string periodo { get; set; }
        public double? valor { get; set; }
    }
}
