/*
 * Turns receipt content into output: a print preview, a file of text lines, or a job on an
 * installed printer. The overloads that take a GerenciadorConteudo first call Preparar, which
 * picks text or graphic content from param.SomenteTexto, runs the manager and copies the title.
 * The IConteudo overloads then do the work. Every path runs inside Responder, so an exception
 * becomes a failed ExecutionResponse with its message. CriarDocumento supplies the PrintPage
 * handler shared by preview and graphic printing.
 */
using Consumer.CommonObjects.Responses;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Consumer.Impressao
{
    public class GerenciadorImpressao : IGerenciadorImpressao
    {
        /// <summary>
        /// Prepara a visualização de impressão
        /// </summary>
        public IExecutionResponse Visualizar(ImpressaoParam param, IConteudo conteudo)
        {
            // ShowDialog blocks until the preview is closed; the document and the dialog are
            // disposed afterwards.
            return Responder(() =>
            {
                using (var documento = CriarDocumento(param, conteudo))
                using (var dialogo = new PrintPreviewDialog { Document = documento })
                {
                    dialogo.ShowDialog();
                }
            });
        }

        /// <summary>
        /// Prepara a visualização de impressão
        /// </summary>
        public IExecutionResponse Visualizar(ImpressaoParam param, GerenciadorConteudo gerenciador)
        {
            return this.Visualizar(param, Preparar(param, gerenciador));
        }

        /// <summary>
        /// Imprimir ou salva no caminho
        /// </summary>
        public IExecutionResponse Imprimir(ImpressaoParam param, IConteudo conteudo)
        {
            return Responder(() =>
            {
                Action impressao;
                var texto = conteudo as ConteudoTexto;
                if (texto != null)
                {
                    // Text content does not go to a printer: its lines are written to the path in
                    // param.Impressora, replacing the file and repeated once per copy. For
                    // example, 3 lines and 2 copies give 6 lines.
                    impressao = () => File.WriteAllLines(param.Impressora, Enumerable.Repeat(texto.Linhas, param.NumeroCopias).SelectMany(l => l));
                }
                else
                {
                    // Checked before anything is queued, so an unknown name fails synchronously
                    // even in background mode, and the message contains the name.
                    if (!PrinterSettings.InstalledPrinters.Cast<string>().Contains(param.Impressora))
                        throw new InvalidOperationException("A impressora " + param.Impressora + " não está instalada.");

                    // The document is created here but disposed only inside the action, after
                    // Print.
                    var documento = CriarDocumento(param, conteudo);
                    documento.PrinterSettings.PrinterName = param.Impressora;
                    documento.PrinterSettings.Copies = param.NumeroCopias;
                    impressao = () =>
                    {
                        using (documento)
                        {
                            documento.Print();
                        }
                    };
                }

                // In background mode Task.Run returns at once, so Success means only that the job
                // was started; exceptions raised inside the task do not reach the response.
                if (param.Forma == FormasImpressao.SegundoPlano)
                    Task.Run(impressao);
                else
                    impressao();
            });
        }

        /// <summary>
        /// Imprimir ou salva no caminho
        /// </summary>
        public IExecutionResponse Imprimir(ImpressaoParam param, GerenciadorConteudo gerenciador)
        {
            return this.Imprimir(param, Preparar(param, gerenciador));
        }

        /// <summary>
        /// Monta o conteúdo na forma pedida pelo parâmetro: texto ou gráfico
        /// </summary>
        private static IConteudo Preparar(ImpressaoParam param, GerenciadorConteudo gerenciador)
        {
            // Reuses content already set on the manager, such as a ConteudoGrafico that carries a
            // Logo, and creates one only when it is missing.
            if (param.SomenteTexto)
                gerenciador.ConteudoTexto = gerenciador.ConteudoTexto ?? new ConteudoTexto();
            else
                gerenciador.ConteudoGrafico = gerenciador.ConteudoGrafico ?? new ConteudoGrafico();

            gerenciador.Executar();
            // The title is copied after Executar and later becomes the document name.
            var conteudo = (IConteudo)(param.SomenteTexto ? gerenciador.ConteudoTexto : gerenciador.ConteudoGrafico);
            conteudo.Titulo = gerenciador.Cupom.Titulo;
            return conteudo;
        }

        private static PrintDocument CriarDocumento(ImpressaoParam param, IConteudo conteudo)
        {
            var documento = new PrintDocument { DocumentName = conteudo.Titulo };
            // The handler never sets HasMorePages, so the whole receipt goes on one page. Any
            // content that is not ConteudoTexto is cast to ConteudoGrafico when the page is
            // painted.
            documento.PrintPage += (sender, e) =>
            {
                var texto = conteudo as ConteudoTexto;
                if (texto == null)
                {
                    ((ConteudoGrafico)conteudo).Desenhar(e.Graphics, e.MarginBounds);
                    return;
                }

                // One text line per row, spaced by the font's line height and starting at the top
                // margin.
                var altura = param.FontText.GetHeight(e.Graphics);
                for (var i = 0; i < texto.Linhas.Count; i++)
                    e.Graphics.DrawString(texto.Linhas[i], param.FontText, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + i * altura);
            };
            return documento;
        }

        /// <summary>
        /// Catches every exception and returns its message, so callers check Success instead of
        /// catching.
        /// </summary>
        private static IExecutionResponse Responder(Action acao)
        {
            try
            {
                acao();
                return new ExecutionResponse { Success = true };
            }
            catch (Exception ex)
            {
                return new ExecutionResponse { Success = false, Message = ex.Message };
            }
        }
    }
}
