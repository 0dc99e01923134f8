/*
 * Test fixtures. Config fills printer "Cupom", font DejaVu Sans and size M. Novo builds a receipt
 * with a 3-column limit, already started with Iniciar so tests can add elements right away.
 */
using Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels;

namespace Consumer.Impressao.Tests
{
    /// <summary>
    /// Monta as configurações e o cupom como o programa de vendas os monta.
    /// </summary>
    internal static class Cupons
    {
        public static ImpressaoLocalConfig Config(string tamanho = "M", bool novoCupom = true)
        {
            return new ImpressaoLocalConfig { Impressora = "Cupom", Fonte = "DejaVu Sans", TamanhoFonte = tamanho, UsarNovoCupom = novoCupom };
        }

        public static CupomBaseV2 Novo(int largura = 40)
        {
            // Largura is a character count for text content, so Novo(10) gives 10-character lines.
            var settings = new CupomSettings { MaxColunasTabela = 3, Largura = largura, ImpressaoLocal = Config() };
            var cupom = new CupomBaseV2(null, settings) { Titulo = "Venda 1" };
            cupom.Iniciar();
            return cupom;
        }
    }
}
