using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A table member (MESA/MEMBROS), or one person of the names file (/NOMES/NOME). cargo holds
    /// the position's id.
    /// </summary>
    public class membro
    {
        public string id { get; set; } = "";
        public string cargo { get; set; } = "";
        public string nome { get; set; } = "";
        public string eleitorN { get; set; } = "";
        public string cpostal { get; set; } = "";
        public string morada { get; set; } = "";
        public string localidade { get; set; } = "";
        public string telefone { get; set; } = "";
        public string contribuinteN { get; set; } = "";
        public string nib { get; set; } = "";
        public bool alterado { get; set; }
        public bool apagado { get; set; }
    }

    public class membros : List<membro>
    {
    }
}
