namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The severity of a message that the kernel sends to the client.
    /// </summary>
    public enum OffSimMessageType
    {
        Info,
        Warning,
        Error
    }
}
