/*
 * Local printing settings used by ImpressaoFactory.CriarParam and CupomFonte; TamanhoFonte holds a
 * size code such as M or G.
 */
namespace Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels
{
    public class ImpressaoLocalConfig
    {
        public string Impressora { get; set; }
        public bool SomenteTexto { get; set; }
        public string Fonte { get; set; }
        public string TamanhoFonte { get; set; }
        public bool UsarNovoCupom { get; set; }
    }
}
