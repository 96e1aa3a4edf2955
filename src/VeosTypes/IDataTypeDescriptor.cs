namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A target data type, the base of the descriptor hierarchy.
    /// </summary>
    public interface IDataTypeDescriptor
    {
        string Name { get; set; }

        uint ArrayWidth { get; set; }
    }
}
