/*
 * Text for a progress label, with a flag for when it is a waiting message.
 */
namespace Messaging.Messages
{
    public class UpdateProgressLabel
    {
        public string Text { get; set; }
        public bool IsWaitingMessage { get; set; }
    }
}
