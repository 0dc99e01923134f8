/*
 * Data-less marker item; GerenciadorConteudo forwards it as AddLinhaPontilhada.
 */
namespace Consumer.Impressao.Itens
{
    public class LinhaPontilhadaImpressao : IItemImpressao
    {
    }
}
