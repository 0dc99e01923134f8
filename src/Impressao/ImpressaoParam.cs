/*
 * Options for a print or preview call: mode, printer name, copy count defaulting to 1, text-only
 * flag, text font and an app data folder. The bool constructor sets only SomenteTexto.
 */
using System.Drawing;

namespace Consumer.Impressao
{
    public class ImpressaoParam
    {
        public FormasImpressao Forma { get; set; }
        public string Impressora { get; set; }
        public short NumeroCopias { get; set; } = 1;
        public bool SomenteTexto { get; set; }
        public Font FontText { get; set; }
        public string AppDataFolder { get; set; }
        public ImpressaoParam() { }
        public ImpressaoParam(bool somenteTexto)
        {
            this.SomenteTexto = somenteTexto;
        }
    }
}
