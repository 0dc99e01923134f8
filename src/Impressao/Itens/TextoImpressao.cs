/*
 * Text item with an alignment and a font. The one-argument constructor leaves Alinhamento at
 * StringAlignment.Near. Fonte stays null until it is set, which ItemImpressaoCreator does.
 */
using System.Drawing;

namespace Consumer.Impressao.Itens
{
    public class TextoImpressao : IItemImpressao
    {
        public string Texto { get; set; }
        public StringAlignment Alinhamento { get; set; }
        public Font Fonte { get; set; }

        public TextoImpressao(string texto)
        {
            this.Texto = texto;
        }

        public TextoImpressao(string texto, StringAlignment alinhamento)
        {
            this.Texto = texto;
            this.Alinhamento = alinhamento;
        }
    }
}
