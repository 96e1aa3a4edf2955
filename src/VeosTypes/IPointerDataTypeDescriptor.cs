namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A pointer type and the type that it points to.
    /// </summary>
    public interface IPointerDataTypeDescriptor : IDataTypeDescriptor
    {
        PointerBaseType PointerSize { get; set; }

        IDataTypeDescriptor DestinationDataType { get; set; }
    }
}
