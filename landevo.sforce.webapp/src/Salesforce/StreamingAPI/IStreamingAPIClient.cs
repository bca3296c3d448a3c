/*
 * Contract for a streaming client that refreshes its OAuth header, handshakes, subscribes
 * listeners to named topics and disconnects; the timed forms return a bool.
 */
using CometD.Bayeux.Client;

namespace Salesforce.StreamingAPI
{
    public interface IStreamingAPIClient
    {
        string Id
        {
            get;
        }

        void RefreshOAuthHeader();

        bool Handshake(int timeout);
        void Handshake();
        void SubscribeTopic(string topicName, IMessageListener listener);
        bool UnsubscribeTopic(string topicName, IMessageListener listener = null);
        bool Disconnect(int timeout);
        void Disconnect();
    }
}
