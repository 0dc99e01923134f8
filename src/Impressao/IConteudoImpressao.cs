/*
 * Output target fed by GerenciadorConteudo. Inicializar receives the cupom settings first, then
 * the Add methods receive items in element order. Multi-column rows arrive through AddItems.
 */
using Consumer.Impressao.Itens;
using System.Collections.Generic;

namespace Consumer.Impressao
{
    public interface IConteudoImpressao
    {
        int Largura { get; }
        CupomSettings Settings { get; }
        void Inicializar(CupomSettings settings);
        void AddItem(TextoImpressao impressao);
        void AddItems(IList<TextoImpressao> impressoes);
        void AddLinhaPontilhada();
        void AddLogo();
        void AddImagem(ImagemImpressao img);
        void AddQrCode(QrCodeImpressao qr);
    }
}
