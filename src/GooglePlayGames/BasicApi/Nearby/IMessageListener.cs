/*
 * Listener for incoming byte messages, which carry a reliability flag, and for remote disconnects
 * by endpoint id.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
	public interface IMessageListener
	{
		void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

		void OnRemoteEndpointDisconnected(string remoteEndpointId);
	}
}
