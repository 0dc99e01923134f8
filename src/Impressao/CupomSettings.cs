/*
 * Per-receipt settings. MaxColunasTabela caps the items per row in CupomBaseV2.AddItems, and
 * ImpressaoLocal feeds the item creator.
 */
using Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels;

namespace Consumer.Impressao
{
    public class CupomSettings
    {
        public string MaquinaID { get; set; }
        public bool ResumirTotal { get; set; }
        public int MaxColunasTabela { get; set; }
        public int Largura { get; set; }
        public ImpressaoLocalConfig ImpressaoLocal { get; set; }
    }
}
