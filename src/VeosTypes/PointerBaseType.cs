namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The width of a target pointer.
    /// </summary>
    public enum PointerBaseType
    {
        Pointer16,
        Pointer32,
        Pointer64
    }
}
