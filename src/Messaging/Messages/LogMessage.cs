/*
 * One line of text, which Program's receiver passes to the logger.
 */
namespace Messaging.Messages
{
    public class LogMessage
    {
        public string Text { get; set; }
    }
}
