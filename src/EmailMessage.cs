/*
 * Settable email fields that meet the read-only IEmailMessage contract and can be sent as a
 * Message.
 */
using Tekla.Technology.Messaging;

namespace Tekla.Messaging.Email
{
    public class EmailMessage : Message, IEmailMessage
    {
        public string ToAddress { get; set; }

        public string FromAddress { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }
    }
}
