using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A new parish (FREGUESIAS/FREG9), matched to a DD/CC/FF parish by CC9 and FF9, with the old
    /// parishes it joins.
    /// </summary>
    public class freg_nova
    {
        public string Id9 { get; set; }
        public string Nome9 { get; set; }
        public string DD9 { get; set; }
        public string CC9 { get; set; }
        public string FF9 { get; set; }
        public fregs_antigas fregs_antigas { get; set; }
    }

    public class fregs_novas : List<freg_nova>
    {
    }
}
