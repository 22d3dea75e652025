// Stand-in for the messaging library's message base class.
namespace Tekla.Technology.Messaging
{
    public class Message : IMessage
    {
    }
}
