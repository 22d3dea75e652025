// Stand-in for the messaging library's message interface.
namespace Tekla.Technology.Messaging
{
    public interface IMessage
    {
    }
}
