/*
 * Exercises the kernel client without a running kernel. The tests cover commands before and after
 * a failed Connect, and the mapping of faults and exceptions into OffSimBaseException messages.
 * They also check that each callback method raises its matching event. Callbacks are driven by
 * calling the client through its callback interface, so no channel is needed.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;
using Xunit;

namespace WcfTypes.Tests
{
    /// <summary>
    /// The client's channel is static, so the tests that touch it share this one class and run
    /// one after the other.
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// A subclass that makes ConvertException callable from the tests.
        /// </summary>
        private class ConvertingClient : SimulatorKernelServiceClientBase
        {
            public string Convert(Exception exception)
            {
                // ConvertException throws the converted exception rather than returning it, so
                // Assert.Throws captures it and only its message is returned for comparison.
                return Assert.Throws<OffSimBaseException>(() => ConvertException(exception)).Message;
            }
        }

        [Fact]
        public void BeforeConnectCommandsThrowNotConnectedAndDisconnectReturns()
        {
            var client = new SimulatorKernelServiceClientBase();

            // Calling a command before Connect throws "Not connected" instead of touching a
            // channel.
            var exception = Assert.Throws<OffSimBaseException>(() => client.Start(false));
            Assert.Equal("Not connected", exception.Message);
            // Disconnect on a client that never connected must return without throwing, since the
            // test would otherwise fail here.
            client.Disconnect(false);
        }

        [Fact]
        public void ConnectWithoutKernelGivesUpAndCommandsStayNotConnected()
        {
            var client = new SimulatorKernelServiceClientBase();

            // Nothing is listening, so Connect gives up without throwing and leaves the client
            // unconnected.
            client.Connect(new ClientInfo { Id = Guid.NewGuid(), AutomationInterfaceName = "Tests" });

            Assert.False(client.IsConnected);
            // Commands still fail with "Not connected" after the failed attempt, so it leaves
            // nothing half-open behind.
            Assert.Equal("Not connected", Assert.Throws<OffSimBaseException>(() => client.Reset()).Message);
            client.Disconnect(false);
        }

        [Fact]
        public void ConvertExceptionMapsFaultsTimeoutsAndOtherExceptions()
        {
            var client = new ConvertingClient();

            // An AccessRestricted fault gets fixed text; the fault's own message "denied" is
            // dropped.
            Assert.Equal("AccessRestriction failed", client.Convert(new FaultException<OffSimFault>(
                new OffSimFault { Type = OffSimFaultType.AccessRestricted, Message = "denied" })));
            // An InternalError fault passes its own message through unchanged.
            Assert.Equal("kernel failed", client.Convert(new FaultException<OffSimFault>(
                new OffSimFault { Type = OffSimFaultType.InternalError, Message = "kernel failed" })));
            // A timeout becomes "Timeout" whatever its own message says.
            Assert.Equal("Timeout", client.Convert(new TimeoutException("late")));
            // Any other exception keeps its own message.
            Assert.Equal("broken pipe", client.Convert(new CommunicationException("broken pipe")));
        }

        [Fact]
        public void EveryCallbackRaisesItsEventWithItsArguments()
        {
            var client = new SimulatorKernelServiceClientBase();
            var raised = new List<object[]>();
            client.MessageOccurredEvent += (rawMessage, type) => raised.Add(new object[] { rawMessage, type });
            client.SimulationDownloadedEvent += (systemProperties, vpuList) => raised.Add(new object[] { systemProperties, vpuList });
            client.SimulationStartedEvent += () => raised.Add(new object[] { "started" });
            client.SimulationPausedEvent += () => raised.Add(new object[] { "paused" });
            client.SimulationResumedFromPauseEvent += () => raised.Add(new object[] { "resumed" });
            client.SimulationResetEvent += () => raised.Add(new object[] { "reset" });
            client.SimulationCompletedEvent += reason => raised.Add(new object[] { reason });
            client.SimulationSettingChangedEvent += (setting, value) => raised.Add(new object[] { setting, value });
            client.VpuSettingChangedEvent += (id, setting, value) => raised.Add(new object[] { id, setting, value });
            client.SimulationTimeEvent += time => raised.Add(new object[] { time });
            var message = new OffSimRawMessage();
            var system = new SimulationSystemProperties();
            var vpus = new List<IVpuProperties> { new VpuProperties() };
            var vpuId = Guid.NewGuid();

            // Calling through the interface stands in for the kernel's callbacks, with no channel.
            ISimulatorKernelServiceCallback callback = client;
            callback.MessageOccurred(message, OffSimMessageType.Warning);
            callback.SimulationDownloaded(system, vpus);
            callback.SimulationStarted();
            callback.SimulationPaused();
            callback.SimulationResumedFromPause();
            // The callback is spelled SimulationReseted, but it raises SimulationResetEvent.
            callback.SimulationReseted();
            callback.SimulationCompleted(SimulationCompletionReason.StopTimeReached);
            callback.SimulationSettingChanged(SimulationSetting.State, SimulatorState.Running);
            callback.VpuSettingChanged(vpuId, VpuSetting.Drift, 1.5);
            callback.SimulationTime(2.5);

            // The lists are compared element by element, so each callback must raise exactly one
            // event, in call order, with the same argument objects.
            Assert.Equal(new[]
            {
                new object[] { message, OffSimMessageType.Warning },
                new object[] { system, vpus },
                new object[] { "started" },
                new object[] { "paused" },
                new object[] { "resumed" },
                new object[] { "reset" },
                new object[] { SimulationCompletionReason.StopTimeReached },
                new object[] { SimulationSetting.State, SimulatorState.Running },
                new object[] { vpuId, VpuSetting.Drift, 1.5 },
                new object[] { 2.5 }
            }, raised);
        }
    }
}
