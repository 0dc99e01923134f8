/*
 * Empty interface; it declares no members.
 */
namespace Consumer.ServiceAbstractions.Services
{
    public interface IServiceFactory
    {
    }
}
