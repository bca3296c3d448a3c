// Stand-in for the StreamingAPIClient class of the Salesforce Streaming API sample for CometD.NET (not served):
// the project's IStreamingAPIClient over the CometD stand-in (stubs/CometD), logging in through SFService.
using System;
using System.Collections.Generic;
using CometD.Bayeux.Client;
using CometD.Client;
using CometD.Client.Transport;
using landevo.sforce.webapp.code.sforce;

namespace Salesforce.StreamingAPI
{
    /// <summary>
    /// The Streaming API client of one Salesforce user: logs in through the partner API (SFService),
    /// then speaks Bayeux to the organisation's /cometd/{API version} endpoint with the session as
    /// the OAuth header, and hands the messages of the subscribed PushTopics to their listeners.
    /// </summary>
    public class StreamingAPIClient : IStreamingAPIClient, IDisposable
    {
        private readonly string _userName;
        private readonly string _password;
        private LongPollingTransport _transport;
        private BayeuxClient _client;

        public StreamingAPIClient(string userName, string password)
        {
            _userName = userName;
            _password = password;
        }

        public string Id
        {
            get { return _client != null ? _client.Id : null; }
        }

        /// <summary>
        /// Logs in again and gives the transport the new session; the first call also makes the client.
        /// </summary>
        public void RefreshOAuthHeader()
        {
            SFService service = SFService.GetServiceByLogin(_userName, _password);
            if (service == null)
                throw new InvalidOperationException("Salesforce login failed for the Streaming API.");

            Uri serverUrl = new Uri(service.Service.Url);
            string[] segments = serverUrl.AbsolutePath.Split('/');
            // .../services/Soap/u/{version}/{orgId}: the endpoint uses the same API version.
            string version = segments.Length > 4 ? segments[4] : "51.0";

            if (_client == null)
            {
                _transport = new LongPollingTransport(new Dictionary<string, object>());
                _client = new BayeuxClient(serverUrl.GetLeftPart(UriPartial.Authority) + "/cometd/" + version, new List<ClientTransport> { _transport });
            }
            _transport.AddHeader("Authorization", "OAuth " + service.Service.SessionHeaderValue.sessionId);
        }

        public bool Handshake(int timeout)
        {
            Handshake();
            return _client.WaitFor(timeout, new[] { BayeuxClient.State.CONNECTED }) == BayeuxClient.State.CONNECTED;
        }

        public void Handshake()
        {
            RefreshOAuthHeader();
            _client.Handshake();
        }

        public void SubscribeTopic(string topicName, IMessageListener listener)
        {
            _client.GetChannel("/topic/" + topicName).Subscribe(listener);
        }

        public bool UnsubscribeTopic(string topicName, IMessageListener listener = null)
        {
            if (_client == null)
                return false;
            IClientSessionChannel channel = _client.GetChannel("/topic/" + topicName);
            if (listener != null)
                channel.Unsubscribe(listener);
            else
                channel.Unsubscribe();
            return true;
        }

        public bool Disconnect(int timeout)
        {
            return _client == null || _client.Disconnect(timeout);
        }

        public void Disconnect()
        {
            if (_client != null)
                _client.Disconnect();
        }

        public void Dispose()
        {
            if (_client != null && !_client.IsDisconnected)
                _client.Disconnect();
        }
    }
}
