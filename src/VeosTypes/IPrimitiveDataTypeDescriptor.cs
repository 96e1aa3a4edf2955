namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A primitive type.
    /// </summary>
    public interface IPrimitiveDataTypeDescriptor : IDataTypeDescriptor
    {
        BaseType BaseType { get; set; }
    }
}
