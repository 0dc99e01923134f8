/*
 * Font styles for text items: normal, bold or struck through.
 */
namespace Consumer.Impressao
{
    public enum EstilosFonte
    {
        Normal = 0,
        Negrito,
        Riscado
    }
}
