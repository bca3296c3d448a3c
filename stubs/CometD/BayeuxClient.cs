// Stand-in for CometD.NET's client (not the maker's code): a Bayeux client over the long-polling transport.
// Handshake gets a client id, a background loop keeps one /meta/connect open and hands each delivered message
// to the listeners of its channel, and channels subscribe and unsubscribe through /meta/subscribe.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using CometD.Bayeux;
using CometD.Bayeux.Client;
using CometD.Client.Transport;

namespace CometD.Client.Transport
{
    public abstract class ClientTransport
    {
        protected ClientTransport(string name, IDictionary<string, object> options)
        {
            Name = name;
            Options = options ?? new Dictionary<string, object>();
        }

        public string Name { get; private set; }
        public IDictionary<string, object> Options { get; private set; }

        /// <summary>Sends a batch of messages and returns the messages of the reply.</summary>
        public abstract IList<IMessage> Send(string url, IList<IDictionary<string, object>> messages, int timeoutMs);
        public abstract void Abort();
    }

    public class LongPollingTransport : ClientTransport
    {
        readonly NameValueCollection _headers = new NameValueCollection();
        readonly JavaScriptSerializer _json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
        readonly List<HttpWebRequest> _open = new List<HttpWebRequest>();

        public LongPollingTransport(IDictionary<string, object> options) : base("long-polling", options) { }

        public void AddHeaders(NameValueCollection headers) { lock (_headers) _headers.Add(headers); }
        public void AddHeader(string name, string value) { lock (_headers) _headers[name] = value; }

        public override IList<IMessage> Send(string url, IList<IDictionary<string, object>> messages, int timeoutMs)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json;charset=UTF-8";
            request.Timeout = request.ReadWriteTimeout = timeoutMs;
            lock (_headers) request.Headers.Add(_headers);
            byte[] body = Encoding.UTF8.GetBytes(_json.Serialize(messages));
            lock (_open) _open.Add(request);
            try
            {
                using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    object parsed = _json.DeserializeObject(reader.ReadToEnd());
                    object[] list = parsed as object[] ?? new[] { parsed };
                    return list.OfType<IDictionary<string, object>>().Select(d => (IMessage)new Message(d)).ToList();
                }
            }
            finally { lock (_open) _open.Remove(request); }
        }

        public override void Abort()
        {
            lock (_open) foreach (HttpWebRequest r in _open.ToArray()) r.Abort();
        }
    }
}

namespace CometD.Client
{
    public class BayeuxClient
    {
        /// <summary>
        /// These are fewer states than CometD.NET has. Its client also has CONNECTING and
        /// REHANDSHAKING.
        /// </summary>
        public enum State { UNCONNECTED, HANDSHAKING, CONNECTED, DISCONNECTING, DISCONNECTED }

        readonly string _url;
        readonly ClientTransport _transport;
        readonly Dictionary<string, Channel> _channels = new Dictionary<string, Channel>();
        readonly object _lock = new object();
        State _state = State.UNCONNECTED;
        int _timeout = 110000;
        int _nextId;
        Thread _poller;

        public BayeuxClient(string url, IList<ClientTransport> transports)
        {
            if (transports == null || transports.Count == 0) throw new ArgumentException("No transport", "transports");
            _url = url;
            // Only the first transport is ever used. CometD.NET instead negotiates among the given
            // transports, using the connection types the server reports.
            _transport = transports[0];
        }

        public string Id { get; private set; }
        public State CurrentState { get { lock (_lock) return _state; } }
        public bool IsHandshook { get { State s = CurrentState; return s == State.CONNECTED; } }
        public bool IsConnected { get { return CurrentState == State.CONNECTED; } }
        public bool IsDisconnected { get { State s = CurrentState; return s == State.DISCONNECTED || s == State.UNCONNECTED; } }

        void SetState(State state)
        {
            lock (_lock) { _state = state; Monitor.PulseAll(_lock); }
        }

        Dictionary<string, object> NewMessage(string channel)
        {
            Dictionary<string, object> m = new Dictionary<string, object>();
            m["channel"] = channel;
            m["id"] = Interlocked.Increment(ref _nextId).ToString();
            if (Id != null) m["clientId"] = Id;
            return m;
        }

        IMessage Call(Dictionary<string, object> message, int timeoutMs, out IList<IMessage> others)
        {
            IList<IMessage> reply = _transport.Send(_url, new List<IDictionary<string, object>> { message }, timeoutMs);
            IMessage answer = reply.FirstOrDefault(r => r.Channel == (string)message["channel"]);
            others = reply.Where(r => r != answer).ToList();
            return answer;
        }

        public void Handshake() { Handshake(null); }

        /// <summary>Sends /meta/handshake; on success the connect loop starts in the background.</summary>
        public void Handshake(IDictionary<string, object> template)
        {
            // In CometD.NET the handshake call returns at once and its outcome arrives later. This
            // call instead blocks on the handshake reply for up to 30 s and returns with the state
            // already set. A failed handshake leaves the client UNCONNECTED and is not retried,
            // whereas CometD.NET retries it.
            SetState(State.HANDSHAKING);
            Id = null;
            Dictionary<string, object> m = NewMessage("/meta/handshake");
            m["version"] = "1.0";
            m["minimumVersion"] = "1.0";
            m["supportedConnectionTypes"] = new[] { _transport.Name };
            if (template != null) foreach (KeyValuePair<string, object> kv in template) m[kv.Key] = kv.Value;
            IList<IMessage> others;
            IMessage reply;
            try { reply = Call(m, 30000, out others); }
            catch (WebException) { SetState(State.UNCONNECTED); return; }
            if (reply == null || !reply.Successful) { SetState(State.UNCONNECTED); return; }
            Id = reply.ClientId;
            ReadAdvice(reply);
            lock (_channels) foreach (Channel c in _channels.Values) if (c.HasListeners) c.SendSubscribe();
            _poller = new Thread(ConnectLoop) { IsBackground = true, Name = "Bayeux long poll" };
            _poller.Start();
        }

        void ReadAdvice(IMessage reply)
        {
            object advice;
            if (reply.TryGetValue("advice", out advice) && advice is IDictionary<string, object>)
            {
                object t;
                if (((IDictionary<string, object>)advice).TryGetValue("timeout", out t)) _timeout = Convert.ToInt32(t);
            }
        }

        void ConnectLoop()
        {
            while (true)
            {
                State s = CurrentState;
                if (s == State.DISCONNECTING || s == State.DISCONNECTED || s == State.UNCONNECTED) return;
                Dictionary<string, object> m = NewMessage("/meta/connect");
                m["connectionType"] = _transport.Name;
                try
                {
                    IList<IMessage> others;
                    IMessage reply = Call(m, _timeout + 30000, out others);
                    foreach (IMessage message in others) Deliver(message);
                    if (reply != null && reply.Successful) { ReadAdvice(reply); if (CurrentState == State.HANDSHAKING) SetState(State.CONNECTED); }
                    else if (CurrentState != State.DISCONNECTING) { Handshake(); return; }
                }
                catch (WebException)
                {
                    if (CurrentState == State.DISCONNECTING || CurrentState == State.DISCONNECTED) return;
                    // This retries after a fixed second, where CometD.NET waits a growing back-off
                    // interval between attempts.
                    Thread.Sleep(1000);
                }
            }
        }

        void Deliver(IMessage message)
        {
            Channel channel;
            lock (_channels) _channels.TryGetValue(message.Channel ?? "", out channel);
            if (channel != null) channel.Notify(message);
        }

        /// <summary>Waits until the client is in one of the states, and returns the state it is in.</summary>
        public State WaitFor(int waitMs, IEnumerable<State> states)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(waitMs);
            lock (_lock)
            {
                while (!states.Contains(_state))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0 || !Monitor.Wait(_lock, left)) break;
                }
                return _state;
            }
        }

        public IClientSessionChannel GetChannel(string channelId)
        {
            lock (_channels)
            {
                Channel c;
                if (!_channels.TryGetValue(channelId, out c)) _channels[channelId] = c = new Channel(this, channelId);
                return c;
            }
        }

        public void Disconnect()
        {
            if (Id != null && IsConnected || CurrentState == State.HANDSHAKING)
            {
                SetState(State.DISCONNECTING);
                try { IList<IMessage> others; Call(NewMessage("/meta/disconnect"), 10000, out others); }
                catch (WebException) { }
            }
            _transport.Abort();
            SetState(State.DISCONNECTED);
        }

        public bool Disconnect(int waitMs)
        {
            Disconnect();
            return WaitFor(waitMs, new[] { State.DISCONNECTED }) == State.DISCONNECTED;
        }

        class Channel : IClientSessionChannel
        {
            readonly BayeuxClient _client;
            readonly List<IMessageListener> _listeners = new List<IMessageListener>();

            public Channel(BayeuxClient client, string id) { _client = client; Id = id; }

            public string Id { get; private set; }
            public bool HasListeners { get { lock (_listeners) return _listeners.Count > 0; } }

            public void Subscribe(IMessageListener listener)
            {
                bool first;
                lock (_listeners) { first = _listeners.Count == 0; _listeners.Add(listener); }
                if (first && _client.Id != null) SendSubscribe();
            }

            internal void SendSubscribe() { Send("/meta/subscribe"); }

            void Send(string meta)
            {
                Dictionary<string, object> m = _client.NewMessage(meta);
                m["subscription"] = Id;
                IList<IMessage> others;
                // Subscribing and unsubscribing wait here for the reply and throw when it fails.
                // In CometD.NET these messages are sent asynchronously, and a failure is only
                // reported to listeners of the /meta/subscribe or /meta/unsubscribe channel.
                IMessage reply = _client.Call(m, 30000, out others);
                foreach (IMessage message in others) _client.Deliver(message);
                if (reply == null || !reply.Successful)
                    throw new InvalidOperationException(meta + " " + Id + " failed: " + (reply == null ? "no reply" : Convert.ToString(reply.ContainsKey("error") ? reply["error"] : "")));
            }

            public void Unsubscribe(IMessageListener listener)
            {
                bool last;
                lock (_listeners) { _listeners.Remove(listener); last = _listeners.Count == 0; }
                if (last && _client.IsConnected) Send("/meta/unsubscribe");
            }

            public void Unsubscribe()
            {
                lock (_listeners) _listeners.Clear();
                if (_client.IsConnected) Send("/meta/unsubscribe");
            }

            internal void Notify(IMessage message)
            {
                IMessageListener[] listeners;
                lock (_listeners) listeners = _listeners.ToArray();
                foreach (IMessageListener l in listeners) l.OnMessage(this, message);
            }
        }
    }
}
