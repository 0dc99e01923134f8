/*
 * Replays a cupom's elements into up to two output targets, one for text and one for graphics,
 * skipping a target that is null. Executar first initializes both targets with the cupom's
 * settings, then walks the elements in order. An element with one item is sent by its concrete
 * type, and an element with several items is sent as a row of texts. Both targets receive the same
 * items in the same order.
 */
using Consumer.Impressao.Itens;
using System.Collections.Generic;
using System.Linq;

namespace Consumer.Impressao
{
    public class GerenciadorConteudo
    {
        public IConteudoImpressao ConteudoTexto { get; set; }
        public IConteudoImpressao ConteudoGrafico { get; set; }
        public ICupom Cupom { get; private set; }

        public GerenciadorConteudo(ICupom cupom)
        {
            this.Cupom = cupom;
        }

        /// <summary>
        /// Each target gets the cupom's settings before any item is added to it.
        /// </summary>
        private void IniciarInternal()
        {
            if (ConteudoTexto != null)
            {
                this.ConteudoTexto.Inicializar(Cupom.Settings);
            }

            if (ConteudoGrafico != null)
            {
                this.ConteudoGrafico.Inicializar(Cupom.Settings);
            }
        }

        public void Executar()
        {
            IniciarInternal();

            foreach (var elemento in Cupom.Elementos)
            {
                // An element with exactly one item is dispatched by its concrete type, and an item
                // of any other type is dropped without notice. An element with zero items falls to
                // the else branch and sends an empty list.
                if (elemento.Itens.Count() == 1)
                {
                    var it = elemento.Itens.First();
                    if (it is TextoImpressao texto)
                    {
                        ConteudoTexto?.AddItem(texto);
                        ConteudoGrafico?.AddItem(texto);
                    }
                    else if (it is QrCodeImpressao qr)
                    {
                        ConteudoTexto?.AddQrCode(qr);
                        ConteudoGrafico?.AddQrCode(qr);
                    }
                    else if (it is ImagemImpressao img)
                    {
                        ConteudoTexto?.AddImagem(img);
                        ConteudoGrafico?.AddImagem(img);
                    }
                    else if (it is LinhaPontilhadaImpressao)
                    {
                        ConteudoTexto?.AddLinhaPontilhada();
                        ConteudoGrafico?.AddLinhaPontilhada();
                    }
                    else if (it is LogoImpressao)
                    {
                        ConteudoTexto?.AddLogo();
                        ConteudoGrafico?.AddLogo();
                    }
                }
                else
                {
                    // Multi-item elements are treated as table rows, and only TextoImpressao items
                    // are kept, in order. For example, a row of [texto, qr, texto] forwards two
                    // texts and drops the QR code.
                    var itens = new List<TextoImpressao>();

                    foreach (var item in elemento.Itens)
                    {
                        if (item is TextoImpressao texto)
                        {
                            itens.Add(texto);
                        }
                    }

                    this.ConteudoTexto?.AddItems(itens);
                    this.ConteudoGrafico?.AddItems(itens);
                }
            }
        }
    }
}
