namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// Describes one target variable.
    /// </summary>
    public interface IVariableDescriptor
    {
        string DisplayName { get; set; }

        string ElementPath { get; set; }

        IDataTypeDescriptor DataType { get; set; }
    }
}
