/*
 * Print modes; ImpressaoFactory.CriarParam always selects Normal.
 */
namespace Consumer.Impressao
{
    public enum FormasImpressao
    {
        Normal,
        SegundoPlano
    }
}
