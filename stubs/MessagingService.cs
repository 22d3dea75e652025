// Stand-in for the messaging service and the email service behind it: writes each email as an .eml file.
using System;
using System.Net.Mail;
using Tekla.Messaging.Email;

namespace Tekla.Technology.Messaging
{
    public static class MessagingService
    {
        public static object Send(IMessage message)
        {
            var email = (IEmailMessage)message;
            using (var client = new SmtpClient())
            using (var mail = new MailMessage(email.FromAddress, email.ToAddress, email.Subject, email.Body))
            {
                client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                client.PickupDirectoryLocation = Environment.GetEnvironmentVariable("EMAIL_PICKUP_DIRECTORY");
                client.Send(mail);
            }

            return new EmailSendResult { Destination = email.ToAddress };
        }
    }
}
