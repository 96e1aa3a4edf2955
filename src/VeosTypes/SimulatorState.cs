namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The states of the simulation state machine.
    /// </summary>
    public enum SimulatorState
    {
        Stopped,
        Running,
        Paused,
        Completed
    }
}
