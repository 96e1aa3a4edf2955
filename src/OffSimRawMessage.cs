using torneTec.Veos.Common.Libraries.VeosTypes;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// A message sent with the MessageOccurred callback.
    /// </summary>
    [DataContract]
    public class OffSimRawMessage : IOffSimRawMessage
    {
    }
}
