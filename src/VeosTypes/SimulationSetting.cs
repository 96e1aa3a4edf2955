namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The simulation setting that SetSimulationSetting changes.
    /// </summary>
    public enum SimulationSetting
    {
        StopTime,
        PauseTime,
        StepTime,
        EnableLogging,
        EnableBusLogging,
        EnableRealTimeSimulation,
        RealTimeAccelerationFactor,
        State
    }
}
