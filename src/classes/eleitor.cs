using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A range of voter numbers of a table (MESA/ELEITORES).
    /// </summary>
    public class eleitor
    {
        public string id { get; set; } = "";
        public string inicio { get; set; } = "";
        public string fim { get; set; } = "";
        public bool alterado { get; set; }
    }

    public class eleitores : List<eleitor>
    {
    }
}
