using System.ServiceModel;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// Describes the different faults which may occur during remoting (FaultExceptions on client side)
    /// </summary>
    public enum OffSimFaultType
    {
        /// <summary>
        /// The client sees these values as FaultExceptions. AccessRestricted is the one tied to the
        /// rules of RestrictAccess.
        /// </summary>
        AccessRestricted,
        ClientNotFound,
        InternalError,
        TimeOut
    }

}
