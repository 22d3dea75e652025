/*
 * Tests SendEmail through a pickup folder named in EMAIL_PICKUP_DIRECTORY: valid input gives
 * success and one .eml file, invalid input throws and writes nothing, and a missing folder gives a
 * failed result.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Tekla.Messaging.Email.Tests
{
    public class EmailFacadeTests
    {
        /// <summary>
        /// Points the process-wide variable at a new, Guid-named folder under the temp path; with
        /// create false that folder does not exist, so delivery fails.
        /// </summary>
        private static string UsePickupDirectory(bool create)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            if (create)
            {
                Directory.CreateDirectory(folder);
            }

            Environment.SetEnvironmentVariable("EMAIL_PICKUP_DIRECTORY", folder);
            return folder;
        }

        private static EmailMessage NewMessage()
        {
            return new EmailMessage { ToAddress = "to@example.com", FromAddress = "from@example.com", Subject = "Hello", Body = "Body text" };
        }

        [Fact]
        public async Task SendEmailWritesOneEmlAndReturnsSuccess()
        {
            var folder = UsePickupDirectory(true);

            var result = await new EmailFacade().SendEmail(NewMessage());

            Assert.True(result.Success);
            Assert.Equal("to@example.com", result.Destination);
            var eml = File.ReadAllText(Assert.Single(Directory.GetFiles(folder, "*.eml")));
            Assert.Contains("Subject: Hello", eml);
            Assert.Contains("Body text", eml);
        }

        /// <summary>
        /// Each row blanks one field with null, empty or whitespace text; the row with a null field
        /// instead passes a null message.
        /// </summary>
        [Theory]
        [InlineData("ToAddress", null)]
        [InlineData("FromAddress", "")]
        [InlineData("Subject", " ")]
        [InlineData("Body", "\t")]
        [InlineData(null, null)]
        public async Task SendEmailThrowsForInvalidMessageAndSendsNothing(string field, string value)
        {
            var folder = UsePickupDirectory(true);
            var message = NewMessage();

            if (field == null)
            {
                await Assert.ThrowsAsync<ArgumentNullException>(() => new EmailFacade().SendEmail(null));
            }
            else
            {
                // Reflection sets the property the row names, for example Subject to a single
                // space.
                typeof(EmailMessage).GetProperty(field).SetValue(message, value);
                await Assert.ThrowsAsync<InvalidOperationException>(() => new EmailFacade().SendEmail(message));
            }

            // An empty folder shows that the failed check left no file behind.
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public async Task SendEmailReturnsFailedResultWhenSendFails()
        {
            UsePickupDirectory(false);

            var result = await new EmailFacade().SendEmail(NewMessage());

            Assert.False(result.Success);
            // The failure comes back as result text naming the exception type, since the await
            // itself does not throw.
            Assert.Contains("DirectoryNotFoundException", result.ErrorMessage);
        }
    }
}
