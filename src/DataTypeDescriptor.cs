/*
 * Base data-contract description of a data type, holding a name and an array width that travel
 * over WCF together with the object.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// The KnownType list lets a pointer, record or primitive descriptor be sent wherever this base
    /// type or its interface is declared.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(PointerDataTypeDescriptor))]
    [KnownType(typeof(RecordDataTypeDescriptor))]
    [KnownType(typeof(PrimitiveDataTypeDescriptor))]
    public class DataTypeDescriptor : IDataTypeDescriptor
    {
        #region The implementation of the interface IDataTypeDescriptor

        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember]
        public uint ArrayWidth
        {
            get;
            set;
        }
        #endregion
    }
}
