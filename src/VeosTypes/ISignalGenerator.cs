/*
 * Describes the signal that drives a stimulus variable: its code and parameters, start and stop
 * times, once-or-repeat type, sample interval, enabled flags and xy points.
 */
namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The signal shape data of a stimulus variable.
    /// </summary>
    public interface ISignalGenerator
    {
        string SignalCode { get; set; }

        object[] SignalParameters { get; set; }

        double StartTime { get; set; }

        double StopTime { get; set; }

        SignalType SignalType { get; set; }

        double SampleTimeInterval { get; set; }

        bool Enabled { get; set; }

        bool SignalCodeUpdated { get; set; }

        double[][] XyValues { get; set; }
    }
}
