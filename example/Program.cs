/*
 * Connects a client to the simulator kernel and prints what it reports: console handlers go on
 * four of its events before Connect, so any event raised from then on is printed. After
 * connecting, the program reads the simulation and VPU properties and runs Start, Step and Stop.
 * Any OffSimBaseException from these calls is printed instead of ending the program. Disconnect
 * follows either way, unless Connect left the client unconnected.
 */
using System;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;

namespace Example
{
    /// <summary>
    /// Connects to the simulator kernel service, reads its properties, runs a simulation step
    /// and disconnects.
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            var client = new SimulatorKernelServiceClientBase();
            client.SimulationStartedEvent += () => Console.WriteLine("Simulation started");
            client.SimulationTimeEvent += time => Console.WriteLine("Simulation time: " + time);
            client.SimulationCompletedEvent += reason => Console.WriteLine("Simulation completed: " + reason);
            client.Disconnected += () => Console.WriteLine("Disconnected by the kernel");

            Console.WriteLine("Connecting to the simulator kernel service ...");
            client.Connect(new ClientInfo { Id = Guid.NewGuid(), AutomationInterfaceName = "Example" });
            // Connect does not throw when no kernel answers, so IsConnected is the only sign of
            // failure; this path returns without calling Disconnect.
            if (!client.IsConnected)
            {
                Console.WriteLine("Not connected: no simulator kernel service answered.");
                return;
            }
            try
            {
                var properties = client.GetSimulationProperties();
                Console.WriteLine("Simulation " + properties.SimulationName + ", state " + properties.State + ", step time " + properties.StepTime);
                foreach (var vpu in client.GetVpuProperties())
                {
                    Console.WriteLine("VPU " + vpu.Name + " (" + vpu.Id + "), offset " + vpu.Offset + ", drift " + vpu.Drift);
                }
                // The three commands run in this order inside one try, so the first one that
                // throws skips the rest.
                client.Start(false);
                client.Step(false);
                client.Stop();
            }
            catch (OffSimBaseException exception)
            {
                Console.WriteLine("Failed: " + exception.Message);
            }
            // Runs after both success and a caught OffSimBaseException; any other exception type
            // propagates and skips it.
            client.Disconnect(false);
            Console.WriteLine("Disconnected");
        }
    }
}
