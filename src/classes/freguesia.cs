using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A parish (DD/CC/FF) with its tables.
    /// </summary>
    public class freguesia
    {
        public string freguesiaId { get; set; }
        public string freguesiaNome { get; set; }
        public mesas mesas { get; set; }
    }

    public class freguesias : List<freguesia>
    {
    }
}
