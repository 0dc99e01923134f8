/*
 * Builds a sample receipt from the command-line arguments, then previews or prints it and returns
 * the outcome as the exit code. Main fills an ImpressaoLocalConfig, composes a CupomBaseV2 with
 * text, columns, a dotted line, an image and a QR code, and wraps it in a GerenciadorConteudo
 * whose graphic content carries the logo. It passes that, with the parameter from
 * ImpressaoFactory, to GerenciadorImpressao. Figura draws the placeholder bitmaps used for the
 * image and the logo.
 */
using Consumer.Impressao;
using Consumer.ServiceAbstractions.Services.Configuracoes.ConfiguracaoModels;
using System;
using System.Drawing;

namespace Exemplo
{
    /// <summary>
    /// Compõe um cupom e o imprime ou o visualiza, como faz o programa de vendas.
    /// Uso: Exemplo.exe imprimir|visualizar [impressora ou caminho] [texto]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The second argument names the printer and defaults to "Cupom". Text-only mode is
            // chosen only when the third argument is exactly "texto".
            var config = new ImpressaoLocalConfig
            {
                Impressora = args.Length > 1 ? args[1] : "Cupom",
                SomenteTexto = args.Length > 2 && args[2] == "texto",
                Fonte = "DejaVu Sans",
                TamanhoFonte = "M",
                UsarNovoCupom = true,
            };
            var settings = new CupomSettings { Largura = CupomInfos.LarguraMinima, MaxColunasTabela = 3, ImpressaoLocal = config };
            // Iniciar runs before any Add call, in the same order the test helper Cupons.Novo
            // uses.
            var cupom = new CupomBaseV2(null, settings) { Titulo = "Venda 1" };
            cupom.Iniciar();
            cupom.AddLogo();
            cupom.AddItem("MINHA LOJA", StringAlignment.Center, EstilosFonte.Negrito);
            // Three columns fits MaxColunasTabela = 3; the tests show that a fourth column throws
            // RuleValidationException.
            cupom.AddItems(new[] { "1 x", "Café", "4,50" });
            cupom.AddLinhaPontilhada();
            cupom.AddImagem(Figura("IMAGEM", 100, 40));
            cupom.AddQrCode("https://exemplo/nfce");

            // The logo is set on the ConteudoGrafico, not on the receipt. Preparar keeps a graphic
            // content that is already set, so this logo is the one drawn where AddLogo was called.
            // Text-only mode ignores it.
            var gerenciador = new GerenciadorConteudo(cupom) { ConteudoGrafico = new ConteudoGrafico { Logo = Figura("LOGO", 160, 40) } };
            var param = ImpressaoFactory.CriarParam(config);
            var impressao = new GerenciadorImpressao();
            // Any first argument other than "visualizar", or no argument at all, prints.
            var resposta = args.Length > 0 && args[0] == "visualizar" ? impressao.Visualizar(param, gerenciador) : impressao.Imprimir(param, gerenciador);

            Console.WriteLine("Success: " + resposta.Success);
            Console.WriteLine("Message: " + resposta.Message);
            // Exit code 0 on success, 1 on failure.
            return resposta.Success ? 0 : 1;
        }

        /// <summary>
        /// Returns a new bitmap that the caller owns; the Graphics and the Font are disposed before
        /// it returns. The border uses width-1 and height-1 so it stays inside the bitmap: for
        /// 100x40 the right edge is column 99.
        /// </summary>
        private static Bitmap Figura(string texto, int largura, int altura)
        {
            var figura = new Bitmap(largura, altura);
            using (var g = Graphics.FromImage(figura))
            using (var fonte = new Font("DejaVu Sans", 12, FontStyle.Bold))
            {
                g.Clear(Color.LightGray);
                g.DrawRectangle(Pens.Black, 0, 0, largura - 1, altura - 1);
                g.DrawString(texto, fonte, Brushes.Black, 8, 10);
            }
            return figura;
        }
    }
}
