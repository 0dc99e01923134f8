/*
 * Builds System.Drawing fonts from the local print configuration by mapping a size code to a point
 * size and pairing it with a style. Every property read creates a new Font instance. The size
 * codes map as G to 9, M to 8.25, PQ to 6.75 and EG to 12, and any other value, null included,
 * gives 9.75.
 */
using System.Drawing;
using Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels;

namespace Consumer.Impressao
{
    public class CupomFonte
    {
        private ImpressaoLocalConfig configimpressao;

        public CupomFonte(ImpressaoLocalConfig config)
        {
            configimpressao = config;
        }

        public Font FontNormal
        {
            get { return new Font(configimpressao.Fonte, GetFsize(), FontStyle.Regular); }
        }

        public Font FontBold
        {
            get
            {
                // Bold only when UsarNovoCupom is set; otherwise FontBold returns a regular font.
                if (configimpressao.UsarNovoCupom)
                    return new Font(configimpressao.Fonte, GetFsize(), FontStyle.Bold);
                else
                    return new Font(configimpressao.Fonte, GetFsize(), FontStyle.Regular);
            }
        }

        public Font FontStrikeout
        {
            get { return new Font(configimpressao.Fonte, GetFsize(), FontStyle.Strikeout); }
        }

        /// <summary>
        /// Same mapping as the public overload, fed from the config's TamanhoFonte. The comparison
        /// is case-sensitive, so "g" falls back to 9.75.
        /// </summary>
        private float GetFsize()
        {
            float fsize = 9.75F;
            if (configimpressao.TamanhoFonte == "G")
                fsize = 9;
            else if (configimpressao.TamanhoFonte == "M")
                fsize = 8.25F;
            else if (configimpressao.TamanhoFonte == "PQ")
                fsize = 6.75F;
            else if (configimpressao.TamanhoFonte == "EG")
                fsize = 12;

            return fsize;
        }

        public float GetFsize(string tamanho)
        {
            float fsize = 9.75F;
            if (tamanho == "G")
                fsize = 9;
            else if (tamanho == "M")
                fsize = 8.25F;
            else if (tamanho == "PQ")
                fsize = 6.75F;
            else if (tamanho == "EG")
                fsize = 12;

            return fsize;
        }

        /// <summary>
        /// Uses the given face and size code instead of the stored configuration.
        /// </summary>
        public Font ObterFonte(string tamanho, string fonte)
        {
            return new Font(fonte, GetFsize(tamanho), FontStyle.Regular);
        }

        public Font ObterFonte(string tamanho, string fonte, FontStyle style)
        {
            return new Font(fonte, GetFsize(tamanho), style);
        }
    }
}
