/*
 * Gives the simulation's current settings and state, as GetSimulationProperties returns them. Most
 * of these fields match a SimulationSetting member that SetSimulationSetting changes and
 * SimulationSettingChanged reports.
 */
using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The general properties of the simulation container.
    /// </summary>
    public interface ISimulationProperties
    {
        double CurrentTime { get; set; }

        bool EnableBusLogging { get; set; }

        bool EnableLogging { get; set; }

        bool EnableRealTimeSimulation { get; set; }

        double PauseTime { get; set; }

        double RealTimeAccelerationFactor { get; set; }

        Guid SimulationId { get; set; }

        string SimulationName { get; set; }

        /// <summary>
        /// One of Stopped, Running, Paused or Completed.
        /// </summary>
        SimulatorState State { get; set; }

        double StepTime { get; set; }

        double StopTime { get; set; }
    }
}
