/*
 * Holds the endpoint and binding the kernel client uses: a local named-pipe address and one shared
 * NetNamedPipeBinding with a 3 minute send timeout, a 100 hour receive timeout and a message size
 * limit.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    internal class SimulatorKernelServiceConstants
    {
        public const string Address = "net.pipe://localhost/OffSimSimulatorKernel";
        internal static readonly System.TimeSpan SendTimeOut = new System.TimeSpan(0, 3, 0);
        internal static readonly System.TimeSpan ReceiveTimeOut = new System.TimeSpan(100, 0, 0);
        /// <summary>
        /// 200 * 1024 * 1024 = 209,715,200 bytes, used for both buffer and message size, as
        /// buffered transfer requires.
        /// </summary>
        internal static readonly int MaxBufferSize = 200 * 1024 * 1024;
        internal static readonly Binding Binding = new NetNamedPipeBinding()
            {
                SendTimeout = SendTimeOut,
                ReceiveTimeout = ReceiveTimeOut,
                MaxBufferSize = MaxBufferSize,
                MaxReceivedMessageSize = MaxBufferSize
            };
    }
}
