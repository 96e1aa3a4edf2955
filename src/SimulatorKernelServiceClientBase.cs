/*
 * Wraps a duplex named-pipe connection to the simulator kernel service. Connect opens a client
 * with this object as the callback target and registers with the kernel. The request methods then
 * forward each call through one static client, and the callback methods turn kernel notifications
 * into .NET events. Every request passes through CheckException, which refuses to run unless
 * connected and rethrows failures as OffSimBaseException through the overridable ConvertException.
 * Connection state lives in IsConnected plus the static client field; Disconnect and an unexpected
 * channel close both clear them, but only the unexpected close raises Disconnected.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    /// <summary>
    /// With ConcurrencyMode.Multiple and no synchronization context, kernel callbacks can arrive
    /// concurrently on worker threads rather than a UI thread, so event handlers must do their own
    /// marshalling and locking.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)] 
    public class SimulatorKernelServiceClientBase : ISimulatorKernelService, ISimulatorKernelServiceCallback
    {
        #region Fields

        /// <summary>
        /// Static, so every instance of this class shares one client. It is null before Connect and
        /// after Disconnect or a channel close, and it can still hold an aborted client after
        /// Connect gives up.
        /// </summary>
        private static WcfClient<ISimulatorKernelService> simulatorKernelService;

        #endregion


        #region ISimulatorKernelService events

            /// <summary>
            /// Raised only by the matching callback methods below, which the kernel reaches because
            /// Connect passes this object to the client as its callback instance.
            /// </summary>
            public event Action<IOffSimRawMessage, OffSimMessageType> MessageOccurredEvent;
            public event Action<ISimulationSystemProperties, IList<IVpuProperties>> SimulationDownloadedEvent;
            public event Action SimulationResetEvent;
            public event Action SimulationStartedEvent;
            public event Action<SimulationCompletionReason> SimulationCompletedEvent;
            public event Action SimulationPausedEvent;
            public event Action SimulationResumedFromPauseEvent;
            public event Action<SimulationSetting, object> SimulationSettingChangedEvent;
            public event Action<Guid, VpuSetting, object> VpuSettingChangedEvent;
            public event Action<double> SimulationTimeEvent;

        #endregion


        #region Properties
            /// <summary>
            /// Set only after the remote Connect succeeds and the close handler is attached;
            /// cleared by Disconnect and by OnChannelClosed.
            /// </summary>
            public bool IsConnected { get; private set; }
        #endregion


        #region ISimulatorKernelService methods

        public void Connect(IClientInfo clientInfo)
        {
            // A second Connect while connected is a no-op, so it does not open a second client or
            // register the same clientInfo again.
            if (IsConnected)
            {
                return;
            }
                // Each failed attempt is followed by a 500 ms pause, so 20 failures wait about 10
                // seconds in total, and then Connect returns without throwing; callers must check
                // IsConnected to know whether it worked.
                int attempts = 20;

                while (attempts > 0)
                {
                    attempts--;
                    try
                    {
                        // A fresh client is built on each attempt, with this object as the target
                        // for kernel callbacks.
                        simulatorKernelService = new WcfClient<ISimulatorKernelService>(SimulatorKernelServiceConstants.Address, this);
                        simulatorKernelService.Open(SimulatorKernelServiceConstants.Binding);
                        simulatorKernelService.ServiceInstance.Connect(clientInfo);
                        // The close handler is attached only after the kernel accepted the
                        // connection, so a failed attempt never leaves a handler behind.
                        simulatorKernelService.ChannelClosed += OnChannelClosed;
                        IsConnected = true;
                        // Leaving here skips the pause below, which therefore runs only after a
                        // failure.
                        break;
                    }
                    catch (Exception)
                    {
                        // The failed attempt's channel is released before the next one replaces it.
                        simulatorKernelService.Abort();
                    }
                    System.Threading.Thread.Sleep(500);
                }
        }

        /// <summary>
        /// Safe to call when never connected or already dropped, because the null client returns at
        /// once.
        /// </summary>
        public void Disconnect(bool forceShutdown)
        {
            if (simulatorKernelService == null)
            {
                return;
            }
         
            try
            {
                // IsConnected is cleared before the remote call, so a channel close triggered by
                // this disconnect makes OnChannelClosed return early and Disconnected is not
                // raised for a deliberate disconnect.
                IsConnected = false;
                simulatorKernelService.ServiceInstance.Disconnect(forceShutdown);

            }
            catch (Exception) { }
            finally
            {
                // The finally block runs even when the kernel's Disconnect failed, whose exception
                // was swallowed above; the handler is removed before Close so that closing does
                // not reach OnChannelClosed.
                simulatorKernelService.ChannelClosed -= OnChannelClosed;
                simulatorKernelService.Close();
                simulatorKernelService = null;
            }
        }

        /// <summary>
        /// Every request below goes through CheckException: it throws "Not connected" unless a live
        /// client exists, runs the remote call, and turns any failure into OffSimBaseException; the
        /// generic overload passes the remote result back.
        /// </summary>
        public bool RestrictAccess(AccessLevel accessLevel)
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.RestrictAccess(accessLevel));
        }

        public AccessLevel GetAccessLevel()
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.GetAccessLevel());
        }

        public ISimulationProperties GetSimulationProperties()
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.GetSimulationProperties());
        }

        public void SetSimulationSetting(SimulationSetting simulationSetting, object value)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.SetSimulationSetting(simulationSetting, value));
        }

        public ISimulationSystemProperties GetSimulationSystemProperties()
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.GetSimulationSystemProperties());
        }

        public IList<IVpuProperties> GetVpuProperties()
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.GetVpuProperties());
        }

        public void SetVpuSetting(Guid vpuId, VpuSetting vpuSetting, object value)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.SetVpuSetting(vpuId, vpuSetting, value));
        }

        public void Initialize(string osaFile, IEnumerable<KeyValuePair<Guid, uint>> comPorts)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.Initialize(osaFile, comPorts));
        }

        public void Reset()
        {
            CheckException(() => simulatorKernelService.ServiceInstance.Reset());
        }

        public void Start(bool withDebugger)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.Start(withDebugger));
        }

        public void Pause()
        {
            CheckException(() => simulatorKernelService.ServiceInstance.Pause());
        }

        public void Step(bool withDebugger)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.Step(withDebugger));
        }

        public void Stop()
        {
            CheckException(() => simulatorKernelService.ServiceInstance.Stop());
        }

        public bool IsOsaFileInitialized(string osaFile)
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.IsOsaFileInitialized(osaFile));
        }

        public uint DetermineTargetAddress(Guid vpuId, string symbolName, IVariableDescriptor variable)
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.DetermineTargetAddress(vpuId, symbolName, variable));
        }

        /// <summary>
        /// The returned bytes arrive in a single reply, so a read whose reply exceeds the binding's
        /// 200 MB message limit fails and surfaces as OffSimBaseException.
        /// </summary>
        public byte[] ReadTargetArray(Guid vpuId, BaseType baseType, uint address, uint numberOfElements)
        {
            return CheckException(() => simulatorKernelService.ServiceInstance.ReadTargetArray(vpuId, baseType, address, numberOfElements));
        }

        public void WriteTargetArray(Guid vpuId, BaseType baseType, uint address, uint numberOfElements, byte[] values)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.WriteTargetArray(vpuId, baseType, address, numberOfElements, values));
        }

        public void SetStimulusVariable(Guid vpuId, IStimulusVariable stimulusVariable)
        {
            CheckException(() => simulatorKernelService.ServiceInstance.SetStimulusVariable(vpuId, stimulusVariable));
        }

        #endregion


        #region ISimulatorKernelServiceCallback methods

        /// <summary>
        /// Each callback reads the event field once into a local, so a handler removed on another
        /// thread between the check and the call cannot make it null.
        /// </summary>
        public void MessageOccurred(IOffSimRawMessage message, OffSimMessageType messageType)
        {
            var handler = MessageOccurredEvent;
            if (handler != null)
            {
                handler(message, messageType);
            }
        }
        
        public void SimulationDownloaded(ISimulationSystemProperties simulationSystemProperties, IList<IVpuProperties> vpuPropertiesList)
        {
            var handler = SimulationDownloadedEvent;
            if (handler != null)
            {
                handler(simulationSystemProperties, vpuPropertiesList);
            }
        }
        
        public void SimulationReseted()
        {
            var handler = SimulationResetEvent;
            if (handler != null)
            {
                handler();
            }
        }

        public void SimulationStarted()
        {
            var handler = SimulationStartedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        public void SimulationCompleted(SimulationCompletionReason completionReason)
        {
            var handler = SimulationCompletedEvent;
            if (handler != null)
            {
                handler(completionReason);
            }
        }
        
        public void SimulationPaused()
        {
            var handler = SimulationPausedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        public void SimulationResumedFromPause()
        {
            var handler = SimulationResumedFromPauseEvent;
            if (handler != null)
            {
                handler();
            }
        }

        public void SimulationSettingChanged(SimulationSetting changedSetting, object value)
        {
            var handler = SimulationSettingChangedEvent;
            if (handler != null)
            {
                handler(changedSetting, value);
            }
        }

        public void VpuSettingChanged(Guid vpuId, VpuSetting vpuSetting, object value)
        {
            var handler = VpuSettingChangedEvent;
            if (handler != null)
            {
                handler(vpuId, vpuSetting, value);
            }
        }

        public void SimulationTime(double simulationTime)
        {
            var handler = SimulationTimeEvent;
            if (handler != null)
            {
                handler(simulationTime);
            }
        }

        #endregion


        #region Protected methods

            /// <summary>
            /// Always throws. A fault carrying AccessRestricted maps to a fixed message, any other
            /// kernel fault keeps the kernel's message, and a timeout (after the 3 minute send
            /// limit) becomes "Timeout".
            /// </summary>
            protected virtual void ConvertException(Exception exception)
        {
            // Fault details are checked before the TimeoutException case, and a fault with any
            // type other than AccessRestricted keeps the kernel's message.
            if (exception is FaultException<OffSimFault> faultException)
            {
                if (faultException.Detail.Type == OffSimFaultType.AccessRestricted)
                {
                    throw new OffSimBaseException("AccessRestriction failed");
                    
                }
                throw new OffSimBaseException(faultException.Detail.Message);
            }
            if (exception is TimeoutException)
            {
                throw new OffSimBaseException("Timeout");
            }
            // Every remaining exception type is wrapped with its own message, so in this class
            // each failure out of CheckException reaches callers as OffSimBaseException.
            throw new OffSimBaseException(exception.Message);
        }

        #endregion

        #region Private methods

            #region RaiseEvents

        /// <summary>
        /// Called only from OnChannelClosed, so Disconnected fires for an unexpected close and
        /// never for an explicit Disconnect.
        /// </summary>
        private void OnDisconnected()
        {
            var handler = Disconnected;
            if (handler != null)
            {
                handler();
            }
        }
            # endregion

            private void OnChannelClosed()
            {
                // The guard makes a close after Disconnect, or a repeated close, raise
                // Disconnected at most once per connection.
                if (!IsConnected)
                {
                    return;
                }
                IsConnected = false;
                // Dropping the client makes later requests fail in CheckConnected with "Not
                // connected" instead of using a closed channel.
                simulatorKernelService = null;
                OnDisconnected();
            }
            
            #region Checks
            private void CheckException(Action action)
            {
                // The connection check sits outside the try, so "Not connected" is thrown as it is
                // rather than passed through ConvertException.
                CheckConnected();
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    ConvertException(exception);
                }
            }

            private T CheckException<T>(Func<T> action)
            {
                CheckConnected();
                try
                {
                   return action();
                }
                catch (Exception exception)
                {
                    ConvertException(exception);
                    // Reached only if an override of ConvertException returns instead of throwing;
                    // the caller then receives the default value, such as null or zero.
                    return default(T);
                }
            }

            private void CheckConnected()
            {
                // Both values are tested because Disconnect clears IsConnected before it releases
                // the client, and a failed Connect can leave an aborted client in the field while
                // IsConnected stays false.
                if (!IsConnected || simulatorKernelService == null)
                {
                    throw new OffSimBaseException("Not connected");
                }
            }

            #endregion

        #endregion

        #region ISimulatorKernelServiceCallbackEvents

        /// <summary>
        /// Raised through OnDisconnected when the channel closes while still marked connected.
        /// </summary>
        public event Action Disconnected;

        #endregion

    }
}
