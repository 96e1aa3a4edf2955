namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A message that the kernel sends with the MessageOccurred callback.
    /// </summary>
    public interface IOffSimRawMessage
    {
    }
}
