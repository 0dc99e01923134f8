/*
 * Empty marker interface; it declares no members.
 */
namespace Consumer.Impressao
{
    public interface IItemImpressao
    {
    }
}
