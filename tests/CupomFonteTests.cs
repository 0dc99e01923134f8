/*
 * Checks how CupomFonte maps size codes to point sizes and when its bold font is actually bold.
 */
using System.Drawing;
using Xunit;

namespace Consumer.Impressao.Tests
{
    public class CupomFonteTests
    {
        [Theory]
        [InlineData("PQ", 6.75F)]
        [InlineData("M", 8.25F)]
        [InlineData("G", 9F)]
        [InlineData("EG", 12F)]
        [InlineData("X", 9.75F)]
        public void TamanhoPeloCodigo(string codigo, float tamanho)
        {
            var fonte = new CupomFonte(Cupons.Config(codigo));

            Assert.Equal(tamanho, fonte.FontNormal.Size);
            Assert.Equal(tamanho, fonte.ObterFonte(codigo, "DejaVu Sans", FontStyle.Italic).Size);
        }

        [Fact]
        public void NegritoSomenteComNovoCupom()
        {
            // Bold only when UsarNovoCupom is true; the strikeout font strikes out with the
            // default config.
            Assert.True(new CupomFonte(Cupons.Config(novoCupom: true)).FontBold.Bold);
            Assert.False(new CupomFonte(Cupons.Config(novoCupom: false)).FontBold.Bold);
            Assert.True(new CupomFonte(Cupons.Config()).FontStrikeout.Strikeout);
        }
    }
}
