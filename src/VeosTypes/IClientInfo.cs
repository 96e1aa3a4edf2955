using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The unique id and the automation interface name of a client, passed to Connect.
    /// </summary>
    public interface IClientInfo
    {
        Guid Id { get; set; }

        string AutomationInterfaceName { get; set; }
    }
}
