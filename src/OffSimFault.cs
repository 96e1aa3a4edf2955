using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// The detail of a FaultException that the kernel sends; ConvertException reads it.
    /// </summary>
    [DataContract]
    public class OffSimFault
    {
        [DataMember]
        public OffSimFaultType Type { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
