using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// An old parish (FREG9/FREG0). cb_freg_antiga binds Nome0 and DDCCFF0 ("DD_CC0_FF0") by name.
    /// </summary>
    public class freg_antiga
    {
        public string Id0 { get; set; }
        public string Nome0 { get; set; }
        public string DD0 { get; set; }
        public string CC0 { get; set; }
        public string FF0 { get; set; }
        public string DDCCFF0 { get; set; }
    }

    public class fregs_antigas : List<freg_antiga>
    {
    }
}
