/*
 * Reply type for a send, which defaults to success. The exception constructor marks it failed and
 * stores the exception's log text.
 */
using System;
using Tekla.Technology.Messaging;

namespace Tekla.Messaging.Email
{
    public class EmailSendResult : Message
    {
        public bool Success { get; set; }

        public string Destination { get; set; }

        public string ErrorMessage { get; set; }

        public EmailSendResult()
        {
            Success = true;
        }

        public EmailSendResult(Exception exception)
        {
            ErrorMessage = exception.ConvertToLogString();
            Success = false;
        }
    }
}
