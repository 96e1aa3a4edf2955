/*
 * Describes one virtual control unit: identity and build data, XCP ports, capability flags, serial
 * settings and its timing. GetVpuProperties returns one entry per unit, and SimulationDownloaded
 * passes the same list.
 */
using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The static description of one virtual control unit.
    /// </summary>
    public interface IVpuProperties
    {
        Guid Id { get; set; }

        uint ApplicationId { get; set; }

        string Hash { get; set; }

        string Name { get; set; }

        string Author { get; set; }

        string Description { get; set; }

        DateTime BuildTime { get; set; }

        ushort XcpPort1 { get; set; }

        ushort XcpPort2 { get; set; }

        bool HasXcp { get; set; }

        bool HasDsDaq { get; set; }

        uint BaudRate { get; set; }

        bool HasMotionService { get; set; }

        bool HasRtt { get; set; }

        uint SerialComPortId { get; set; }

        /// <summary>
        /// Drift and Offset are the two values that VpuSetting names, so a VpuSettingChanged
        /// callback can report a change to either of them.
        /// </summary>
        double Drift { get; set; }

        double Offset { get; set; }
    }
}
