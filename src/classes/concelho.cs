using System.Collections.Generic;

namespace GestaoMesas.classes
{
    /// <summary>
    /// A municipality (DD/CC) with its parishes.
    /// </summary>
    public class concelho
    {
        public string concelhoId { get; set; }
        public string concelhoNome { get; set; }
        public freguesias freguesias { get; set; }
    }

    public class concelhos : List<concelho>
    {
    }
}
