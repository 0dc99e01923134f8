/*
 * Data-less marker item; GerenciadorConteudo forwards it as AddLogo.
 */
namespace Consumer.Impressao.Itens
{
    public class LogoImpressao : IItemImpressao
    {
    }
}
