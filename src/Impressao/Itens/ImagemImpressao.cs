/*
 * Image item whose Imagem can only be set inside this assembly.
 */
using System.Drawing;

namespace Consumer.Impressao.Itens
{
    public class ImagemImpressao : IItemImpressao
    {
        public Image Imagem { get; internal set; }
    }
}
