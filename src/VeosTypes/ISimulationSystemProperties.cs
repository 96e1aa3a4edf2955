using System;

namespace torneTec.Veos.Common.Libraries.VeosTypes
{
    /// <summary>
    /// The static description of the loaded simulation.
    /// </summary>
    public interface ISimulationSystemProperties
    {
        Guid Id { get; set; }

        string Name { get; set; }

        string Author { get; set; }

        string Description { get; set; }

        string FilePath { get; set; }

        DateTime BuildTime { get; set; }
    }
}
