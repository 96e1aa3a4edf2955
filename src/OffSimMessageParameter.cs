using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// A known type of the MessageOccurred callback.
    /// </summary>
    [DataContract]
    public class OffSimMessageParameter
    {
    }
}
