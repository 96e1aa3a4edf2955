namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Whether a signal generator runs its signal once or repeats it.
    /// </summary>
    public enum SignalType
    {
        Once,
        Repeat
    }
}
