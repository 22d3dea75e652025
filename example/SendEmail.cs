/*
 * Sends a fixed example email to each command-line address in turn, printing the destination on
 * success or the error message otherwise.
 */
#:project ../src/Messaging.Email.csproj

using Tekla.Messaging.Email;

foreach (var address in args)
{
    var message = new EmailMessage { ToAddress = address, FromAddress = "example@example.com", Subject = "Example", Body = "Sent by the example." };
    var result = await new EmailFacade().SendEmail(message).ConfigureAwait(false);
    Console.WriteLine(result.Success ? "Sent to " + result.Destination : result.ErrorMessage);
}
