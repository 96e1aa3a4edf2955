/*
 * Names a stimulated variable by id, name, base data type and target address, and links it to the
 * signal generator that drives it.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [DataContract]
    public class StimulusVariable : IStimulusVariable
    {
        /// <summary>
        /// The parameterless constructor gives each new instance a fresh random id; the other one
        /// keeps a given id, which lets a caller reuse an existing one.
        /// </summary>
        public StimulusVariable() : this(Guid.NewGuid())
        {

        }

        public StimulusVariable(Guid id)
        {
            this.Id = id;
        }

        #region The implementation of the interface IStimulusVariable

        /// <summary>
        /// The private setter fixes the id after construction, yet the serializer still restores
        /// it.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public ISignalGenerator SignalGenerator { get; set; }

        [DataMember]
        public BaseType DataType { get; set; }

        [DataMember]
        public uint Address { get; set; }
        #endregion
    }
}
