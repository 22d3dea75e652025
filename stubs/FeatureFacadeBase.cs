// Stand-in for the messaging library's feature facade: sends through the stand-in MessagingService.
using System;
using System.Threading.Tasks;

namespace Tekla.Technology.Messaging
{
    public abstract class FeatureFacadeBase
    {
        public Guid ApplicationId { get; set; }

        public string Name { get; set; }

        public Version Version { get; set; }

        protected Task<T> SendAsync<T>(IMessage message, int timeoutSeconds)
        {
            return Task.Run(() => (T)MessagingService.Send(message)).WaitAsync(TimeSpan.FromSeconds(timeoutSeconds));
        }
    }
}
