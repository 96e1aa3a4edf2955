namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Why a simulation has completed.
    /// </summary>
    public enum SimulationCompletionReason
    {
        StopTimeReached,
        Stopped,
        Error
    }
}
