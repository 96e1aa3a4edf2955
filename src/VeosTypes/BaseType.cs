namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The basic data type of a target variable.
    /// </summary>
    public enum BaseType
    {
        Int8,
        UInt8,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Float32,
        Float64
    }
}
