namespace GestaoMesas.classes
{
    /// <summary>
    /// The election (/DADOS/ELEICAO) whose name heads the window and the documents.
    /// </summary>
    public class eleicao
    {
        public string id { get; set; }
        public string nome { get; set; }
    }
}
