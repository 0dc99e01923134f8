/*
 * Records each receipt element as a deferred drawing step and replays the steps top to bottom when
 * a page is painted. Each Add method appends a function that draws into the remaining area and
 * returns the height it used. Desenhar runs the steps in order and moves the top of the area down
 * by each height. Inicializar sets the settings and discards earlier steps, and it must run before
 * Largura is read.
 */
using Consumer.Impressao.Itens;
using QRCoder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Consumer.Impressao
{
    /// <summary>
    /// O cupom desenhado com System.Drawing, para impressoras com driver
    /// </summary>
    public class ConteudoGrafico : IConteudoImpressao, IConteudo
    {
        /// <summary>
        /// Each step gets the Graphics and the remaining area and returns the height it consumed,
        /// in that Graphics' units.
        /// </summary>
        private List<Func<Graphics, RectangleF, float>> desenhos = new List<Func<Graphics, RectangleF, float>>();

        public string Titulo { get; set; }
        public CupomSettings Settings { get; private set; }
        public int Largura { get { return this.Settings.Largura; } }

        /// <summary>
        /// O logo impresso no lugar de AddLogo; sem logo, nada é impresso
        /// </summary>
        public Image Logo { get; set; }

        public void Inicializar(CupomSettings settings)
        {
            this.Settings = settings;
            this.desenhos = new List<Func<Graphics, RectangleF, float>>();
        }

        public void AddItem(TextoImpressao impressao)
        {
            this.desenhos.Add((g, area) => DesenharTexto(g, impressao, area));
        }

        /// <summary>
        /// As colunas lado a lado, em larguras iguais
        /// </summary>
        public void AddItems(IList<TextoImpressao> impressoes)
        {
            // Column width is computed at draw time from the area: a 200-wide area with 3 columns
            // gives columns about 66.7 wide. The row advances by its tallest column, and
            // DefaultIfEmpty makes an empty list return 0 instead of throwing.
            this.desenhos.Add((g, area) =>
            {
                var coluna = area.Width / impressoes.Count;
                return impressoes.Select((t, i) => DesenharTexto(g, t, new RectangleF(area.X + i * coluna, area.Y, coluna, area.Height))).DefaultIfEmpty().Max();
            });
        }

        public void AddLinhaPontilhada()
        {
            this.desenhos.Add((g, area) =>
            {
                using (var caneta = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
                {
                    g.DrawLine(caneta, area.Left, area.Top + 2, area.Right, area.Top + 2);
                }
                // Fixed advance of 5; the line itself is drawn 2 units below the top.
                return 5;
            });
        }

        public void AddLogo()
        {
            // Logo is read when the step is drawn, not when it is added, so it can be set after
            // AddLogo. A null logo draws nothing and takes no height.
            this.desenhos.Add((g, area) => DesenharImagem(g, this.Logo, area));
        }

        public void AddImagem(ImagemImpressao img)
        {
            this.desenhos.Add((g, area) => DesenharImagem(g, img.Imagem, area));
        }

        public void AddQrCode(QrCodeImpressao qr)
        {
            // The QR bitmap is built once, at add time, with error-correction level M and 3 pixels
            // per module.
            var dados = new QRCodeGenerator().CreateQrCode(qr.Texto, QRCodeGenerator.ECCLevel.M);
            var imagem = new QRCode(dados).GetGraphic(3);
            this.desenhos.Add((g, area) => DesenharImagem(g, imagem, area));
        }

        /// <summary>
        /// Desenha o cupom de cima para baixo dentro da área (as margens da página)
        /// </summary>
        public void Desenhar(Graphics g, RectangleF area)
        {
            foreach (var desenho in this.desenhos)
            {
                // Each step starts where the previous one ended.
                var altura = desenho(g, area);
                area = new RectangleF(area.X, area.Y + altura, area.Width, area.Height - altura);
            }
        }

        private static float DesenharTexto(Graphics g, TextoImpressao texto, RectangleF area)
        {
            var formato = new StringFormat { Alignment = texto.Alinhamento };
            // Measures the wrapped height at the area width, so long text spans several lines and
            // the next element starts below it. DrawString gets exactly that height.
            var altura = g.MeasureString(texto.Texto, texto.Fonte, (int)area.Width, formato).Height;
            g.DrawString(texto.Texto, texto.Fonte, Brushes.Black, new RectangleF(area.X, area.Y, area.Width, altura), formato);
            return altura;
        }

        private static float DesenharImagem(Graphics g, Image imagem, RectangleF area)
        {
            if (imagem == null)
                return 0;

            // Drawn at its own size, centered horizontally: a 100-wide image in a 200-wide area
            // starts 50 in.
            g.DrawImage(imagem, area.X + (area.Width - imagem.Width) / 2, area.Y, imagem.Width, imagem.Height);
            return imagem.Height;
        }
    }
}
