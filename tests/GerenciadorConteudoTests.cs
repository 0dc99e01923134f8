/*
 * Runs the content manager over a receipt and checks both renderings: the exact padded lines of
 * ConteudoTexto, and regions of dark pixels drawn by ConteudoGrafico.
 */
using System.Drawing;
using System.Linq;
using Xunit;

namespace Consumer.Impressao.Tests
{
    public class GerenciadorConteudoTests
    {
        [Fact]
        public void ConteudoTextoAlinhaCortaEQuebraAsLinhas()
        {
            var cupom = Cupons.Novo(10);
            cupom.AddItem("esq");
            cupom.AddItem("meio", StringAlignment.Center);
            cupom.AddItem("dir", StringAlignment.Far);
            cupom.AddItem("0123456789AB");
            cupom.AddItems(new[] { "abcdefg", "xy" });
            cupom.AddItems(new string[0]);
            cupom.AddLinhaPontilhada();
            cupom.AddLogo();
            cupom.AddImagem(new Bitmap(4, 4));
            cupom.AddQrCode("qr");
            var texto = new ConteudoTexto();

            new GerenciadorConteudo(cupom) { ConteudoTexto = texto }.Executar();

            // With width 10, "meio" is padded left to (10+4)/2 = 7 characters and then right to
            // 10. "0123456789AB" splits into two lines. Two 5-wide columns cut "abcdefg" to
            // "abcde" and pad "xy". The empty row, the logo and the image add no lines, and the QR
            // code prints as centered text.
            Assert.Equal(new[]
            {
                "esq       ",
                "   meio   ",
                "       dir",
                "0123456789",
                "AB        ",
                "abcdexy   ",
                "----------",
                "    qr    ",
            }, texto.Linhas);
        }

        [Fact]
        public void ConteudoGraficoDesenhaTextoLinhaEQrCode()
        {
            var cupom = Cupons.Novo();
            cupom.AddItem("TOTAL");
            cupom.AddLinhaPontilhada();
            cupom.AddQrCode("https://exemplo/nfce");
            var grafico = new ConteudoGrafico();
            new GerenciadorConteudo(cupom) { ConteudoGrafico = grafico }.Executar();
            var pagina = new Bitmap(200, 300);

            using (var g = Graphics.FromImage(pagina))
            {
                g.Clear(Color.White);
                grafico.Desenhar(g, new RectangleF(0, 0, 200, 300));
            }

            // The text at the top darkens pixels within the first 12 rows.
            Assert.True(Escuros(pagina, 0, 0, 100, 12) > 10);
            // The dotted line is the first row that is dark at both the left and the right edges.
            var linha = Enumerable.Range(0, 300).First(y => Escuros(pagina, 0, y, 10, 1) > 0 && Escuros(pagina, 190, y, 10, 1) > 0);
            Assert.True(Escuros(pagina, 0, linha, 200, 1) > 50);
            // The QR code starts just below the line's 5-unit step and is centered, so the middle
            // region is dark and the left 50 columns stay blank.
            Assert.True(Escuros(pagina, 60, linha + 4, 80, 80) > 1000);
            Assert.Equal(0, Escuros(pagina, 0, linha + 4, 50, 200));
        }

        private static int Escuros(Bitmap pagina, int x, int y, int largura, int altura)
        {
            // Counts the pixels with brightness below 0.5 in the rectangle.
            return Enumerable.Range(x, largura).Sum(i => Enumerable.Range(y, altura).Count(j => pagina.GetPixel(i, j).GetBrightness() < 0.5));
        }
    }
}
