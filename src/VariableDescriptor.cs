/*
 * Describes a variable by display name, element path and data type descriptor;
 * DetermineTargetAddress fills in the DataType of an instance passed to it.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [Serializable]
    [DataContract]
    public class VariableDescriptor : IVariableDescriptor
    {
        #region The implementation of the interface IVariableDescriptor

        [DataMember]
        public string DisplayName
        {
            get;
            set;
        }

        [DataMember]
        public string ElementPath
        {
            get;
            set;
        }

        /// <summary>
        /// Declared as the interface, so any descriptor subclass may be stored; the service
        /// contract lists DataTypeDescriptor as a known type for this call.
        /// </summary>
        [DataMember]
        public IDataTypeDescriptor DataType
        {
            get;
            set;
        }

        #endregion
    }
}
