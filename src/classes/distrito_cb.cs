using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// One entry of the district list (dd0.xml, /DADOS/DD). cmbDistrito binds both members by name.
    /// </summary>
    public class distrito_cb
    {
        public string distritoId { get; set; }
        public string distritoNome { get; set; }
    }

    public class distritos : List<distrito_cb>
    {
    }
}
