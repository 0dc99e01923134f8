/*
 * Read-only view of an operation's outcome: success flag and message.
 */
namespace Consumer.CommonObjects.Responses
{
    public interface IExecutionResponse
    {
        bool Success { get; }
        string Message { get; }
    }
}
