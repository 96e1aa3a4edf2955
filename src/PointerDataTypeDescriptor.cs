/*
 * Describes a pointer type by adding a pointer size and the descriptor of the type it points to;
 * the name and array width come from the base class.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [Serializable]
    [DataContract]
    public class PointerDataTypeDescriptor : DataTypeDescriptor, IPointerDataTypeDescriptor
    {
        #region The implementation of the interface IPointerDataTypeDescriptor


        [DataMember]
        public PointerBaseType PointerSize
        {
            get;
            set;
        }
        /// <summary>
        /// Typed as the interface, so the serializer resolves the runtime type through the
        /// KnownType list on the base class, which also covers a pointer to another pointer.
        /// </summary>
        [DataMember]
        public IDataTypeDescriptor DestinationDataType
        {
            get;
            set;
        }

        #endregion
    }
}
