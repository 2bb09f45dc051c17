namespace GestaoMesas.classes
{
    /// <summary>
    /// The district being edited (/DADOS/DD) with its municipalities.
    /// </summary>
    public class distrito
    {
        public string distritoId { get; set; }
        public string distritoNome { get; set; }
        public concelhos concelhos { get; set; }
    }
}
