using Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels;
using System.Collections.Generic;
using System.Drawing;
using Consumer.Impressao.Itens;

namespace Consumer.Impressao
{
    /// <summary>
    /// Builds print items and elements. Every text item gets its own Font, built from the config
    /// held here.
    /// </summary>
    public class ItemImpressaoCreator
    {
        private readonly ImpressaoLocalConfig config;

        public ItemImpressaoCreator(ImpressaoLocalConfig config)
        {
            this.config = config;
        }

        private Font RetornarFonte(EstilosFonte estilo)
        {
            Font fonte = null;
            // A new CupomFonte is made on each call, so items never share a Font instance.
            var fontes = new CupomFonte(config);

            switch (estilo)
            {
                // Negrito still gives a regular font unless UsarNovoCupom is set.
                case EstilosFonte.Negrito:
                    fonte = fontes.FontBold;
                    break;

                case EstilosFonte.Riscado:
                    fonte = fontes.FontStrikeout;
                    break;

                // Normal and any undefined value end up here.
                default:
                    fonte = fontes.FontNormal;
                    break;
            }

            return fonte;
        }

        /// <summary>
        /// Cria um item de texto normal
        /// </summary>
        /// <param name="texto">O texto do item</param>
        public TextoImpressao CriarTexto(string texto)
        {
            // Alinhamento keeps its default, StringAlignment.Near.
            return new TextoImpressao(texto) { Fonte = RetornarFonte(EstilosFonte.Normal) };
        }

        /// <summary>
        /// Cria um item de texto normal
        /// </summary>
        /// <param name="texto">O texto do item</param>
        /// <param name="alinhamento">O alinhamento do texto</param>
        public TextoImpressao CriarTexto(string texto, StringAlignment alinhamento)
        {
            return new TextoImpressao(texto, alinhamento) { Fonte = RetornarFonte(EstilosFonte.Normal) };
        }

        /// <summary>
        /// Cria um item de texto com o estilo informado
        /// </summary>
        /// <param name="texto">O texto do item</param>
        /// <param name="alinhamento">O alinhamento do texto</param>
        /// <param name="estilo">O estilo da fonte</param>
        public TextoImpressao CriarTexto(string texto, StringAlignment alinhamento, EstilosFonte estilo)
        {
            return new TextoImpressao(texto, alinhamento) { Fonte = RetornarFonte(estilo) };
        }

        /// <summary>
        /// Cria um item de texto com o estilo informado
        /// </summary>
        /// <param name="texto">O texto do item</param>
        /// <param name="estilo">O estilo da fonte</param>
        public TextoImpressao CriarTexto(string texto, EstilosFonte estilo)
        {
            return new TextoImpressao(texto) { Fonte = RetornarFonte(estilo) };
        }

        /// <summary>
        /// A null array throws on enumeration; an empty one yields an empty list. One item and one
        /// Font are made per string.
        /// </summary>
        public IEnumerable<TextoImpressao> CriarTextos(string[] textos)
        {
            var impressoes = new List<TextoImpressao>();

            foreach (var texto in textos)
            {
                var imp = new TextoImpressao(texto);
                imp.Fonte = RetornarFonte(EstilosFonte.Normal);
                impressoes.Add(imp);
            }

            return impressoes;
        }

        /// <summary>
        /// Returns List&lt;TextoImpressao&gt; typed as IItemImpressao through covariance, so it can
        /// go straight into CriarElemento(IEnumerable).
        /// </summary>
        public IEnumerable<IItemImpressao> CriarTextos(string[] textos, StringAlignment alinhamento)
        {
            var impressoes = new List<TextoImpressao>();

            foreach (var texto in textos)
            {
                var imp = new TextoImpressao(texto, alinhamento);
                imp.Fonte = RetornarFonte(EstilosFonte.Normal);
                impressoes.Add(imp);
            }

            return impressoes;
        }

        public IEnumerable<IItemImpressao> CriarTextos(string[] textos, EstilosFonte estilo)
        {
            var impressoes = new List<TextoImpressao>();

            foreach (var texto in textos)
            {
                var imp = new TextoImpressao(texto);
                imp.Fonte = RetornarFonte(estilo);
                impressoes.Add(imp);
            }

            return impressoes;
        }

        /// <summary>
        /// The alignment and the style apply alike to every string in textos.
        /// </summary>
        public IEnumerable<IItemImpressao> CriarTextos(string[] textos, StringAlignment alinhamento, EstilosFonte estilo)
        {
            var impressoes = new List<TextoImpressao>();

            foreach (var texto in textos)
            {
                var imp = new TextoImpressao(texto, alinhamento);
                imp.Fonte = RetornarFonte(estilo);
                impressoes.Add(imp);
            }

            return impressoes;
        }

        /// <summary>
        /// Cria um item de linha pontilhada
        /// </summary>
        public LinhaPontilhadaImpressao CriarLinha()
        {
            return new LinhaPontilhadaImpressao();
        }

        /// <summary>
        /// Cria um item de logo
        /// </summary>
        public LogoImpressao CriarLogo()
        {
            return new LogoImpressao();
        }

        /// <summary>
        /// Cria um item de imagem
        /// </summary>
        /// <param name="img">A imagem para impressão</param>
        public ImagemImpressao CriarImagem(Image img)
        {
            return new ImagemImpressao { Imagem = img };
        }

        /// <summary>
        /// Cria um item de texto para qr code
        /// </summary>
        /// <param name="texto">O texto para o qr code</param>
        public QrCodeImpressao CriarTextoQrCode(string texto)
        {
            return new QrCodeImpressao { Texto = texto };
        }

        public ElementoImpressao CriarElemento()
        {
            // An empty element reaches the content objects as an AddItems call with no items.
            return new ElementoImpressao();
        }

        public ElementoImpressao CriarElemento(IItemImpressao item)
        {
            // The collection initializer adds to the list ElementoImpressao already creates; it
            // does not make a new one.
            return new ElementoImpressao { Itens = { item } };
        }

        public ElementoImpressao CriarElemento(IEnumerable<IItemImpressao> itens)
        {
            var elemento = new ElementoImpressao();
            // AddRange throws on a null itens and enumerates it once, at call time.
            elemento.Itens.AddRange(itens);
            return elemento;
        }
    }
}
