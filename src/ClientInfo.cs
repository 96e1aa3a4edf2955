using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// The information about the client that Connect passes to the kernel.
    /// </summary>
    [DataContract]
    public class ClientInfo : IClientInfo
    {
        #region The implementation of the interface IClientInfo

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string AutomationInterfaceName { get; set; }

        #endregion
    }
}
