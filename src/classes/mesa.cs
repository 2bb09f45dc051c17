using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A polling table (DD/CC/FF/MESA). mesaCC0/mesaFF0 link it to an old parish (FREG0). Text
    /// fields start empty and the lists start with no items, as for a table added in the window.
    /// </summary>
    public class mesa
    {
        public string mesaId { get; set; } = "";
        public string mesaNome { get; set; } = "";
        public string mesaDesc { get; set; } = "";
        public string mesaLocalizacao { get; set; } = "";
        public string mesaInscritos { get; set; } = "";
        public string mesaNotas { get; set; } = "";
        public bool alterado { get; set; }
        public bool apagado { get; set; }
        public string mesaCC0 { get; set; } = "";
        public string mesaFF0 { get; set; } = "";
        public eleitores mesaEleitores { get; set; } = new eleitores();
        public membros mesaMembros { get; set; } = new membros();
    }

    public class mesas : List<mesa>
    {
    }
}
