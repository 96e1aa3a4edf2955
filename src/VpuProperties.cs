/*
 * Bundles the properties of one VPU that the service returns to clients: identity (id, application
 * id, hash), project file details (name, author, description, build time), and its XCP ports,
 * feature flags, baud rate, serial port, drift and offset.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [DataContract]
    public class VpuProperties : IVpuProperties
    {
        #region Implement the interface IVpu

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public uint ApplicationId { get; set; }

        [DataMember]
        public string Hash { get; set; }

        #endregion

        #region Implement the interface IProjectFileInformation

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public System.DateTime BuildTime { get; set; }

        #endregion

        #region The implementation of IVpuProperties

        [DataMember]
        public ushort XcpPort1 { get; set; }

        [DataMember]
        public ushort XcpPort2 { get; set; }

        [DataMember]
        public bool HasXcp { get; set; }

        [DataMember]
        public bool HasDsDaq { get; set; }

        [DataMember]
        public uint BaudRate { get; set; }

        [DataMember]
        public bool HasMotionService { get; set; }

        [DataMember]
        public bool HasRtt { get; set; }

        /// <summary>
        /// Initialize takes pairs of a VPU id and a serial port id, and its contract refers to this
        /// property by name.
        /// </summary>
        [DataMember]
        public uint SerialComPortId { get; set; }

        /// <summary>
        /// Drift and Offset match the drift factor and time offset that SetVpuSetting changes for a
        /// single VPU; VpuSettingChanged reports such changes.
        /// </summary>
        [DataMember]
        public double Drift { get; set; }

        [DataMember]
        public double Offset { get; set; }

        #endregion
    }
}
