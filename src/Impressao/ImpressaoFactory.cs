/*
 * Builds print parameters from the local configuration, taking the printer and text-only flag from
 * it. It fixes one copy and Normal mode, and sets the configured normal font, created fresh on
 * each call.
 */
using Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels;

namespace Consumer.Impressao
{
    public static class ImpressaoFactory
    {
        public static ImpressaoParam CriarParam(ImpressaoLocalConfig config)
        {
            return new ImpressaoParam
            {
                Forma = FormasImpressao.Normal,
                Impressora = config.Impressora,
                SomenteTexto = config.SomenteTexto,
                NumeroCopias = 1,
                FontText = new CupomFonte(config).FontNormal,
            };
        }
    }
}
