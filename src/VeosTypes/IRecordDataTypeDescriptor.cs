using System.Collections.Generic;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A record type and its elements.
    /// </summary>
    public interface IRecordDataTypeDescriptor : IDataTypeDescriptor
    {
        IList<IDataTypeDescriptor> RecordElements { get; }
    }
}
