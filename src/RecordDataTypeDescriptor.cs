/*
 * Describes a record type as a list of element descriptors on top of the inherited name and array
 * width.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [Serializable]
    [DataContract]
    public class RecordDataTypeDescriptor : DataTypeDescriptor, IRecordDataTypeDescriptor
    {
        public RecordDataTypeDescriptor()
        {
            // The list is created here so a newly built record starts empty rather than null;
            // callers add to it, since the setter is private.
            this.RecordElements = new List<IDataTypeDescriptor>();
        }

        #region The implementation of the interface IRecordDataTypeDescriptor

        /// <summary>
        /// The data contract serializer does not run the constructor, but it still fills this
        /// property through the private setter.
        /// </summary>
        [DataMember]
        public IList<IDataTypeDescriptor> RecordElements
        {
            get;
            private set;
        }

        #endregion
    }
}
