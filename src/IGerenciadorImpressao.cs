using Consumer.CommonObjects.Responses;

namespace Consumer.Impressao
{
    /// <summary>
    /// Each operation takes either a plain IConteudo or a GerenciadorConteudo that builds the text
    /// and graphic output from a cupom.
    /// </summary>
    public interface IGerenciadorImpressao
    {
        /// <summary>
        /// Prepara a visualização de impressão
        /// </summary>
        IExecutionResponse Visualizar(ImpressaoParam param, IConteudo conteudo);

        /// <summary>
        /// Prepara a visualização de impressão
        /// </summary>
        IExecutionResponse Visualizar(ImpressaoParam param, GerenciadorConteudo gerenciador);

        /// <summary>
        /// Imprimir ou salva no caminho
        /// </summary>
        IExecutionResponse Imprimir(ImpressaoParam param, IConteudo conteudo);

        /// <summary>
        /// Imprimir ou salva no caminho
        /// </summary>
        IExecutionResponse Imprimir(ImpressaoParam param, GerenciadorConteudo gerenciador);
    }
}
