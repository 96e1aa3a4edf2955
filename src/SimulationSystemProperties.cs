/*
 * Describes a downloaded simulation system, with its identity, authorship, file location and build
 * time, as a WCF data contract whose six read/write [DataMember] properties serialize as they are,
 * with no checks or defaults.
 */
using System;
using System.Runtime.Serialization;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [DataContract]
    public class SimulationSystemProperties : ISimulationSystemProperties
    {
        #region ISimulationSystemProperties Members

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Author { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string FilePath { get; set; }

        [DataMember]
        public DateTime BuildTime { get; set; }

        #endregion
    }
}
