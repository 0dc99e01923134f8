/*
 * Mutable outcome of an operation: success flag and, on failure, its message.
 */
namespace Consumer.CommonObjects.Responses
{
    public class ExecutionResponse : IExecutionResponse
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
