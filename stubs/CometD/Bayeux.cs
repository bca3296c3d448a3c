// Stand-in for CometD.NET's Bayeux types (not the maker's code): a message is the decoded JSON object of one
// Bayeux message; a channel hands the messages published on it to its listeners.
using System;
using System.Collections.Generic;

namespace CometD.Bayeux
{
    public interface IMessage : IDictionary<string, object>
    {
        string Channel { get; }
        string ClientId { get; }
        string Id { get; }
        object Data { get; }
        IDictionary<string, object> DataAsDictionary { get; }
        bool Successful { get; }
        bool Meta { get; }
    }

    public class Message : Dictionary<string, object>, IMessage
    {
        public Message() { }
        public Message(IDictionary<string, object> fields) : base(fields) { }

        object Get(string key) { object v; return TryGetValue(key, out v) ? v : null; }
        public string Channel { get { return Get("channel") as string; } }
        public string ClientId { get { return Get("clientId") as string; } }
        public string Id { get { return Convert.ToString(Get("id")); } }
        public object Data { get { return Get("data"); } }
        public IDictionary<string, object> DataAsDictionary { get { return Data as IDictionary<string, object>; } }
        public bool Successful { get { return Get("successful") is bool && (bool)Get("successful"); } }
        public bool Meta { get { return Channel != null && Channel.StartsWith("/meta/", StringComparison.Ordinal); } }
    }
}

namespace CometD.Bayeux.Client
{
    using CometD.Bayeux;

    public interface IMessageListener
    {
        void OnMessage(IClientSessionChannel channel, IMessage message);
    }

    /// <summary>
    /// Unlike the channel in CometD.NET, this channel offers only subscribing and unsubscribing:
    /// there is no Publish and there are no channel listeners.
    /// </summary>
    public interface IClientSessionChannel
    {
        string Id { get; }
        void Subscribe(IMessageListener listener);
        void Unsubscribe(IMessageListener listener);
        void Unsubscribe();
    }

    /// <summary>A listener that calls a delegate with the channel, the message and a state object.</summary>
    public class CallbackMessageListener<T> : IMessageListener
    {
        readonly Action<IClientSessionChannel, IMessage, T> _callback;
        readonly T _state;

        public CallbackMessageListener(Action<IClientSessionChannel, IMessage, T> callback, T state)
        {
            if (callback == null) throw new ArgumentNullException("callback");
            _callback = callback;
            _state = state;
        }

        public void OnMessage(IClientSessionChannel channel, IMessage message)
        {
            _callback(channel, message, _state);
        }
    }
}
