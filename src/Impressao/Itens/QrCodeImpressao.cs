/*
 * Item carrying the text to be encoded as a QR code.
 */
namespace Consumer.Impressao.Itens
{
    public class QrCodeImpressao : IItemImpressao
    {
        public string Texto { get; set; }
    }
}
