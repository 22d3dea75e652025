/*
 * Checks an email message and sends it through the inherited messaging base, turning send failures
 * into a result object. A null message or a blank required field throws before any send, because
 * the check runs outside the try block. Only errors raised during the send itself become a failed
 * result.
 */
using System;
using System.Threading.Tasks;
using Tekla.Technology.Messaging;

namespace Tekla.Messaging.Email
{
    public class EmailFacade : FeatureFacadeBase, IEmailFacade
    {
        public EmailFacade()
        {
            ApplicationId = EmailConstants.EmailApplicationId;
            Name = "EmailService";
            Version = new Version(3, 8, 5, 6);
        }

        public async Task<EmailSendResult> SendEmail(EmailMessage emailMessage)
        {
            // Invalid input throws here instead of giving a failed result, so callers must handle
            // it as an exception.
            if (!ValidateEmail(emailMessage))
            {
                throw new InvalidOperationException("[EmailFacade] Email-message is not valid. ToAddress, FromAddress, Subject and Body have to be set before sending.");
            }

            try
            {
                // Waits up to 120 s for the service reply; any failure, including a timeout, is
                // caught below and returned as Success false.
                return await SendAsync<EmailSendResult>(emailMessage, 120).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The failed result carries the exception's log text in ErrorMessage.
                return new EmailSendResult(ex);
            }
        }

        /// <summary>
        /// Returns false at the first blank or whitespace-only field. For example, a Subject of "
        /// " fails even when the other three fields are set.
        /// </summary>
        private bool ValidateEmail(IEmailMessage emailMessage)
        {
            if (emailMessage == null)
            {
                throw new ArgumentNullException("emailMessage");
            }

            if (string.IsNullOrWhiteSpace(emailMessage.ToAddress))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(emailMessage.FromAddress))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(emailMessage.Subject))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(emailMessage.Body))
            {
                return false;
            }

            return true;
        }
    }
}
