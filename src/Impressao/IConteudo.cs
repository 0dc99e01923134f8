/*
 * Contract for printable content that exposes only a title.
 */
namespace Consumer.Impressao
{
    public interface IConteudo
    {
        string Titulo { get; set; }
    }
}
