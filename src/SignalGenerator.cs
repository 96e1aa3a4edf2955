/*
 * Carries the signal shape of a stimulus: signal code with its parameters, start and stop time,
 * sample interval, signal type, an enabled flag and optional XY value pairs. Assigning SignalCode
 * also sets SignalCodeUpdated, so the flag marks new code until something sets it back to false.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    [DataContract]
    public class SignalGenerator : ISignalGenerator
    {
        #region Private members

        private string signalCode;

        #endregion

        /// <summary>
        /// Defaults are empty code, zero start and stop time, no parameters, the Repeat type,
        /// enabled, and a sample interval of 1; XyValues stays null.
        /// </summary>
        public SignalGenerator()
        {
            this.signalCode = string.Empty;
            this.StartTime = 0;
            this.StopTime = 0;
            // Set to true even though the code is empty, so a new generator counts as updated from
            // the start.
            this.SignalCodeUpdated = true;
            this.SignalParameters = new object[] { };
            this.SignalType = SignalType.Repeat;
            this.Enabled = true;
            this.SampleTimeInterval = 1;
        }

        #region The implementation of the interface ISignalGenerator

        [DataMember]
        public string SignalCode
        {
            get
            {
                return this.signalCode;
            }
            set
            {
                this.signalCode = value;
                // Every assignment sets the flag, including one that stores the same string again.
                this.SignalCodeUpdated = true;
            }
        }

        [DataMember]
        public object[] SignalParameters { get; set; }

        [DataMember]
        public double StartTime { get; set; }

        [DataMember]
        public double StopTime { get; set; }

        [DataMember]
        public SignalType SignalType { get; set; }

        [DataMember]
        public double SampleTimeInterval { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public bool SignalCodeUpdated { get; set; }

        [DataMember]
        public double[][] XyValues { get; set; }

        #endregion
    }
}
