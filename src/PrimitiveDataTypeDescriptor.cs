/*
 * Describes a primitive data type by pairing the inherited name and array width with a single base
 * type.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [Serializable]
    [DataContract]
    public class PrimitiveDataTypeDescriptor : DataTypeDescriptor, IPrimitiveDataTypeDescriptor
    {
        #region The implementation of the interface IPrimitiveDataTypeDescriptor

        /// <summary>
        /// This is the same enum that ReadTargetArray and WriteTargetArray take as their element
        /// type.
        /// </summary>
        [DataMember]
        public BaseType BaseType
        {
            get;
            set;
        }


        #endregion

    }


}
