/*
 * Carries a simulation's run settings and current status as a WCF data contract; all eleven
 * properties are plain read/write [DataMember] auto-properties, so each one is serialized and none
 * of them holds logic or validation.
 */
using System;
using System.Runtime.Serialization;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [DataContract]
    public class SimulationProperties : ISimulationProperties
    {
        #region ISimulationProperties Members

        /// <summary>
        /// CurrentTime, PauseTime, StepTime and StopTime are doubles with no unit or range enforced
        /// here.
        /// </summary>
        [DataMember]
        public double CurrentTime { get; set; }

        [DataMember]
        public bool EnableBusLogging { get; set; }

        [DataMember]
        public bool EnableLogging { get; set; }

        [DataMember]
        public bool EnableRealTimeSimulation { get; set; }

        [DataMember]
        public double PauseTime { get; set; }

        [DataMember]
        public double RealTimeAccelerationFactor { get; set; }

        [DataMember]
        public Guid SimulationId { get; set; }

        [DataMember]
        public string SimulationName { get; set; }

        [DataMember]
        public SimulatorState State { get; set; }

        [DataMember]
        public double StepTime { get; set; }

        [DataMember]
        public double StopTime { get; set; }

        #endregion
    }
}
