using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Holds a duplex channel of the contract T to the service at the given address, with the
    /// callback instance that receives the service's callbacks.
    /// </summary>
    public class WcfClient<T> where T : class
    {
        #region Fields

        private readonly string address;
        private readonly object callbackInstance;
        private DuplexChannelFactory<T> channelFactory;

        #endregion

        public WcfClient(string address, object callbackInstance)
        {
            this.address = address;
            this.callbackInstance = callbackInstance;
        }

        public T ServiceInstance { get; private set; }

        /// <summary>
        /// Raised when the channel closes or faults.
        /// </summary>
        public event Action ChannelClosed;

        public void Open(Binding binding)
        {
            channelFactory = new DuplexChannelFactory<T>(new InstanceContext(callbackInstance), binding, new EndpointAddress(address));
            ServiceInstance = channelFactory.CreateChannel();
            var channel = (ICommunicationObject)ServiceInstance;
            channel.Closed += (sender, e) => OnChannelClosed();
            channel.Faulted += (sender, e) => OnChannelClosed();
            channel.Open();
        }

        /// <summary>
        /// Closes the channel and the factory; a faulted one is aborted.
        /// </summary>
        public void Close()
        {
            Close((ICommunicationObject)ServiceInstance);
            Close(channelFactory);
        }

        /// <summary>
        /// Aborts the channel and the factory, for a client whose open or first call failed.
        /// </summary>
        public void Abort()
        {
            if (ServiceInstance != null)
            {
                ((ICommunicationObject)ServiceInstance).Abort();
            }
            if (channelFactory != null)
            {
                channelFactory.Abort();
            }
        }

        private static void Close(ICommunicationObject communicationObject)
        {
            if (communicationObject == null)
            {
                return;
            }
            if (communicationObject.State == CommunicationState.Faulted)
            {
                communicationObject.Abort();
            }
            else
            {
                communicationObject.Close();
            }
        }

        private void OnChannelClosed()
        {
            var handler = ChannelClosed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
