/*
 * Fixed receipt widths: minimum 40 and default 74.
 */
namespace Consumer.Impressao
{
    public static class CupomInfos
    {
        public static int LarguraMinima { get { return 40; } }
        public static int LarguraPadrao { get { return 74; } }
    }
}
