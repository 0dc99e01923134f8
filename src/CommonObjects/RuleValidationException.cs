/*
 * Exception carrying a rule message, such as too many receipt columns.
 */
using System;

namespace Consumer.CommonObjects
{
    public class RuleValidationException : Exception
    {
        public RuleValidationException(string message) : base(message)
        {
        }
    }
}
