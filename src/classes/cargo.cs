using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A position on a table (CARGOS/CARGODESC). cb_cargos binds id and nome by name.
    /// </summary>
    public class cargo
    {
        public string id { get; set; }
        public string nome { get; set; }
    }

    public class cargos : List<cargo>
    {
    }
}
