using Consumer.Impressao.Itens;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Consumer.Impressao
{
    /// <summary>
    /// O cupom em linhas de texto puro, para impressoras somente texto
    /// </summary>
    public class ConteudoTexto : IConteudoImpressao, IConteudo
    {
        public string Titulo { get; set; }
        public CupomSettings Settings { get; private set; }
        public int Largura { get { return this.Settings.Largura; } }
        /// <summary>
        /// One string per printed line. AddItems lines are shorter than Largura when it doesn't
        /// divide evenly, e.g. 10 / 3 gives 9 characters.
        /// </summary>
        public List<string> Linhas { get; private set; } = new List<string>();

        public void Inicializar(CupomSettings settings)
        {
            this.Settings = settings;
            this.Linhas = new List<string>();
        }

        /// <summary>
        /// Alinha o texto na largura; o texto mais longo continua nas linhas seguintes
        /// </summary>
        public void AddItem(TextoImpressao impressao)
        {
            var inicio = 0;
            do
            {
                // Width 10, "0123456789AB" gives "0123456789" and then "AB" padded. An empty text
                // still adds one blank line, since the loop body runs once.
                var parte = impressao.Texto.Substring(inicio, Math.Min(this.Largura, impressao.Texto.Length - inicio));
                this.Linhas.Add(Alinhar(parte, this.Largura, impressao.Alinhamento));
                inicio += this.Largura;
            }
            while (inicio < impressao.Texto.Length);
        }

        /// <summary>
        /// Uma linha, com a largura repartida igualmente entre as colunas
        /// </summary>
        public void AddItems(IList<TextoImpressao> impressoes)
        {
            // An empty row adds no line and never reaches the division by zero below.
            if (impressoes.Count == 0)
                return;

            // Integer division: width 10 with 2 columns gives 5 each. Longer texts are cut, so
            // "abcdefg" becomes "abcde".
            var coluna = this.Largura / impressoes.Count;
            var textos = impressoes.Select(i => Alinhar(i.Texto.Length > coluna ? i.Texto.Substring(0, coluna) : i.Texto, coluna, i.Alinhamento));
            this.Linhas.Add(string.Concat(textos));
        }

        public void AddLinhaPontilhada()
        {
            this.Linhas.Add(new string('-', this.Largura));
        }

        /// <summary>
        /// A impressora de texto não imprime imagens
        /// </summary>
        public void AddLogo()
        {
        }

        /// <summary>
        /// A impressora de texto não imprime imagens
        /// </summary>
        public void AddImagem(ImagemImpressao img)
        {
        }

        /// <summary>
        /// A impressora de texto não desenha o código: imprime o seu texto centralizado
        /// </summary>
        public void AddQrCode(QrCodeImpressao qr)
        {
            this.AddItem(new TextoImpressao(qr.Texto, StringAlignment.Center));
        }

        private static string Alinhar(string texto, int largura, StringAlignment alinhamento)
        {
            if (alinhamento == StringAlignment.Far)
                return texto.PadLeft(largura);
            if (alinhamento == StringAlignment.Center)
                return texto.PadLeft((largura + texto.Length) / 2).PadRight(largura);
            return texto.PadRight(largura);
        }
    }
}
