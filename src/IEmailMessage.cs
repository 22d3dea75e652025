/*
 * Read-only view of an email's addresses, subject and body.
 */
namespace Tekla.Messaging.Email
{
    public interface IEmailMessage
    {
        string ToAddress { get; }

        string FromAddress { get; }

        string Subject { get; }

        string Body { get; }
    }
}
