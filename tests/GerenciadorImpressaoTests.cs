/*
 * Runs GerenciadorImpressao end to end. It covers text written to a file once per copy, background
 * writing on another task, graphic printing to an installed queue, failure for an unknown printer,
 * and a preview dialog that a timer closes.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using Xunit;

namespace Consumer.Impressao.Tests
{
    /// <summary>
    /// Precisa da fila Cupom do CUPS (stubs/impressora.sh) e de um display (xvfb-run).
    /// </summary>
    public class GerenciadorImpressaoTests
    {
        private static GerenciadorConteudo Gerenciador()
        {
            // A width of 10 keeps the lines short; "MINHA LOJA" fills it exactly.
            var cupom = Cupons.Novo(10);
            cupom.AddItem("MINHA LOJA");
            cupom.AddLinhaPontilhada();
            cupom.AddQrCode("nfce");
            return new GerenciadorConteudo(cupom);
        }

        [Fact]
        public void SomenteTextoGravaAsLinhasUmaVezPorCopia()
        {
            var caminho = Path.GetTempFileName();
            // The file path goes in Impressora because text content is written to that path.
            var param = new ImpressaoParam(true) { Impressora = caminho, NumeroCopias = 2 };

            var resposta = new GerenciadorImpressao().Imprimir(param, Gerenciador());

            Assert.True(resposta.Success, resposta.Message);
            var copia = new[] { "MINHA LOJA", "----------", "   nfce   " };
            // Two copies repeat the three lines in order.
            Assert.Equal(copia.Concat(copia), File.ReadAllLines(caminho));
        }

        [Fact]
        public void SegundoPlanoImprimeEmOutraTarefa()
        {
            var caminho = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            var param = new ImpressaoParam(true) { Impressora = caminho, Forma = FormasImpressao.SegundoPlano };

            var resposta = new GerenciadorImpressao().Imprimir(param, Gerenciador());

            Assert.True(resposta.Success, resposta.Message);
            // Imprimir may return before the file is written, so this polls for up to 5 seconds
            // until it has 3 lines.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(caminho) && File.ReadAllLines(caminho).Length == 3, 5000));
        }

        [Fact]
        public void GraficoImprimeNaImpressoraCupom()
        {
            var resposta = new GerenciadorImpressao().Imprimir(new ImpressaoParam { Impressora = "Cupom" }, Gerenciador());

            Assert.True(resposta.Success, resposta.Message);
        }

        [Fact]
        public void ImpressoraInexistenteNaoEhSucesso()
        {
            // The installed-printer check fails and the message names the printer.
            var resposta = new GerenciadorImpressao().Imprimir(new ImpressaoParam { Impressora = "Nenhuma" }, Gerenciador());

            Assert.False(resposta.Success);
            Assert.Contains("Nenhuma", resposta.Message);
        }

        [Fact]
        public void VisualizarMostraAPreviaAteSerFechada()
        {
            var aberta = false;
            // ShowDialog blocks this thread. The WinForms timer ticks on the dialog's message
            // loop, notes that the preview was open and closes it.
            var timer = new Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                var previa = Application.OpenForms.OfType<PrintPreviewDialog>().FirstOrDefault();
                aberta |= previa != null;
                previa?.Close();
            };
            timer.Start();

            var resposta = new GerenciadorImpressao().Visualizar(new ImpressaoParam(), Gerenciador());

            timer.Stop();
            Assert.True(resposta.Success, resposta.Message);
            Assert.True(aberta);
        }
    }
}
