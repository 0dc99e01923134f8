/*
 * Checks that CriarParam copies the printer and the text-only flag, defaults to 1 copy and the
 * Normal form, and maps size G to a 9-point font that is not bold.
 */
using Xunit;

namespace Consumer.Impressao.Tests
{
    public class ImpressaoFactoryTests
    {
        [Fact]
        public void CriarParamLeAsConfiguracoes()
        {
            var config = Cupons.Config("G");
            config.SomenteTexto = true;

            var param = ImpressaoFactory.CriarParam(config);

            Assert.Equal("Cupom", param.Impressora);
            Assert.True(param.SomenteTexto);
            Assert.Equal(1, param.NumeroCopias);
            Assert.Equal(FormasImpressao.Normal, param.Forma);
            Assert.Equal(9F, param.FontText.Size);
            Assert.False(param.FontText.Bold);
        }
    }
}
