using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// A stimulus variable and the signal generator that drives it.
    /// </summary>
    public interface IStimulusVariable
    {
        Guid Id { get; }

        string Name { get; set; }

        ISignalGenerator SignalGenerator { get; set; }

        BaseType DataType { get; set; }

        uint Address { get; set; }
    }
}
