/*
 * Contract for sending an email message and awaiting its send result.
 */
using System.Threading.Tasks;

namespace Tekla.Messaging.Email
{
    public interface IEmailFacade
    {
        Task<EmailSendResult> SendEmail(EmailMessage emailMessage);
    }
}
