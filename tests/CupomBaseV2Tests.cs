/*
 * Checks that CupomBaseV2 records one element per Add call, in call order, with the expected item
 * types, fonts and alignment. It also checks that a row with more columns than MaxColunasTabela
 * throws and adds nothing, whether given as strings or as prepared items.
 */
using System.Drawing;
using System.Linq;
using Consumer.CommonObjects;
using Consumer.Impressao.Itens;
using Xunit;

namespace Consumer.Impressao.Tests
{
    public class CupomBaseV2Tests
    {
        [Fact]
        public void ComposeOsElementosNaOrdem()
        {
            var cupom = Cupons.Novo();
            var imagem = new Bitmap(4, 4);

            cupom.AddItem("Loja");
            cupom.AddItem("TOTAL", StringAlignment.Center, EstilosFonte.Negrito);
            cupom.AddItems(new[] { "Qtd", "Item", "Valor" });
            cupom.AddLinhaPontilhada();
            cupom.AddLogo();
            cupom.AddImagem(imagem);
            cupom.AddQrCode("chave");

            var itens = cupom.Elementos.Select(e => e.Itens).ToList();
            // Seven Add calls give seven elements. Each element holds a single item, except the
            // column row.
            Assert.Equal(7, itens.Count);
            var loja = Assert.IsType<TextoImpressao>(Assert.Single(itens[0]));
            Assert.Equal("Loja", loja.Texto);
            // Without a style the font is not bold. The bold TOTAL uses 8.25, the size for code M,
            // which Cupons.Config uses by default.
            Assert.False(loja.Fonte.Bold);
            var total = Assert.IsType<TextoImpressao>(Assert.Single(itens[1]));
            Assert.Equal(StringAlignment.Center, total.Alinhamento);
            Assert.True(total.Fonte.Bold);
            Assert.Equal(8.25F, total.Fonte.Size);
            Assert.Equal(new[] { "Qtd", "Item", "Valor" }, itens[2].Cast<TextoImpressao>().Select(t => t.Texto));
            Assert.IsType<LinhaPontilhadaImpressao>(Assert.Single(itens[3]));
            Assert.IsType<LogoImpressao>(Assert.Single(itens[4]));
            // The image is kept by reference, not copied.
            Assert.Same(imagem, Assert.IsType<ImagemImpressao>(Assert.Single(itens[5])).Imagem);
            Assert.Equal("chave", Assert.IsType<QrCodeImpressao>(Assert.Single(itens[6])).Texto);
        }

        [Fact]
        public void ColunasAlemDoMaximoLancamENaoAdicionam()
        {
            var cupom = Cupons.Novo();
            // Items are built up front so the overload that takes prepared items is checked
            // against the limit too.
            var criados = cupom.ImpressaoCreator.CriarTextos(new[] { "a", "b", "c", "d" }).ToList();

            var erro = Assert.Throws<RuleValidationException>(() => cupom.AddItems(new[] { "a", "b", "c", "d" }));
            Assert.Throws<RuleValidationException>(() => cupom.AddItems(criados));

            Assert.Equal("Quantidade de colunas excede a configuração.", erro.Message);
            // The failed calls leave the element list empty.
            Assert.Empty(cupom.Elementos);
        }
    }
}
