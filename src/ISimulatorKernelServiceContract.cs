using torneTec.Veos.Common.Libraries.VeosTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace torneTec.Veos.Common.Libraries.WcfTypes
{
    #region The definition of the interface ISimulatorKernelService


    /// <summary>
    /// The interface <c>ISimulatorKernelService</c> is the WCF service contract. the 
    /// use of the CallbackContract assures that the remoting is two-way and that the
    /// client can communicate with the server without interrupting communication sessions.
    /// The defines only Attribute the Service contracts
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        CallbackContract = typeof(ISimulatorKernelServiceCallback))]
    public interface ISimulatorKernelService
    {
        #region Service management

        /// <summary>
        /// After that the client gets the proxie object of the server, the method <c>Connect</c>
        /// will called by the client to registrate his adress to whom the server should call. this is 
        /// effectuated to get the proxie object of the client and get to knows the state of the Simulator. 
        /// So the error Handling and simulator state exchange process is beginnt. 
        /// </summary>
        /// <param name="clientInfo">The information about the client (his unique id and automation interface name</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(ClientInfo))]
        void Connect( IClientInfo clientInfo);

        /// <summary>
        /// This method is used to disconnect the client from the
        /// simulator kernel service. Normaly this method is used by the client
        /// when he will be closed. It will be overgived to the simulator.
        /// </summary>
        /// <param name="forceShutdown">When this parameter is true, the simulator container force shuts down even though a client is still connected to the container</param>
        [FaultContract(typeof(OffSimFault))]
        [OperationContract(IsTerminating=true)]
        void Disconnect(bool forceShutdown);

        #endregion

        #region Access management

        /// <summary>
        /// This method is used to change the access level to the simulator kernel service for the connected client.
        /// 
        /// The client can set AccessRestricted and can reset to Admin (companied by the valuse true). After the client
        /// has set AccessRestricted, only the admin can reset AccessRestricted to Admin.
        /// </summary>
        /// <param name="accessLevel">The new access level</param>
        /// <returns>Returns TRUE if the current client has access</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        bool RestrictAccess(AccessLevel accessLevel);

        /// <summary>
        /// Gets the current access level of the client.
        /// </summary>
        /// <returns>The current access level of the client</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        AccessLevel GetAccessLevel();

        #endregion

        #region General configuration

       
        /// <summary>
        /// Gets the general simulation properties like simulator state, simulation start or stop time of the simulation container.
        /// </summary>
        [OperationContract]
        [ServiceKnownType(typeof(SimulationProperties))]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(SimulatorState))]
        ISimulationProperties GetSimulationProperties();

        /// <summary>
        /// Sets a simulation-specific setting like start or stop time of the simulation container.
        /// </summary>
        /// <param name="simulationSetting">The setting to be changed</param>
        /// <param name="value">the value to be set</param>
        [ServiceKnownType(typeof(SimulatorState))]
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void SetSimulationSetting(SimulationSetting simulationSetting, object value);

        /// <summary>
        /// Gets all static informations about the system under test (indexed over the VPU ids).
        /// </summary>
        /// <returns>The information about the Simulator (like the simulation step size)</returns>
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(SimulationSystemProperties))]
        [OperationContract]
        ISimulationSystemProperties GetSimulationSystemProperties();

        /// <summary>
        /// Returns the properties of every VPU. VpuProperties must stay listed as a known type
        /// because the list is declared over the interface.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(VpuProperties))]
        IList<IVpuProperties> GetVpuProperties();

        /// <summary>
        /// Changes the configuration of a single VPU (aka virtual control unit) like its time offset of the virtual "camshaft" or its drift factor. 
        /// </summary>
        /// <param name="vpuId">The unique id of the vpu for binding the setting</param>
        /// <param name="vpuSetting">The setting to be changed</param>
        /// <param name="value">the value to be set</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void SetVpuSetting(Guid vpuId, VpuSetting vpuSetting, object value);

        /// <summary>
        /// Synchronizes the passed list of Serial Communication Port ids (SerialComPortIds) with a list of valid serial communication port ids provided by the OS.
        /// </summary>
        /// <param name="osaFile">The complete path the downloaded osa file</param>
        /// <param name="comPorts">The list contains a pair of Vpu Id (key) and the com port id (value) the Simulator container has to use for the appropriate VPU</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Initialize(string osaFile, IEnumerable<KeyValuePair<Guid, uint>> comPorts);

        #endregion

        #region Simulation state machine

        /// <summary>
        /// Resets a simulation from completed state or from stop.
        /// </summary>
        [FaultContract(typeof(OffSimFault))]
        [OperationContract]
        void Reset();

        /// <summary>
        /// Starts a simulation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Start(bool withDebugger);

        /// <summary>
        /// Pauses a running simulation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Pause();

        /// <summary>
        /// Advances the simulation for one simulation step while running.
        /// </summary>
        /// <param name="withDebugger">If true, the step will be executed while the debugger is attached</param>
        [FaultContract(typeof(OffSimFault))]
        [OperationContract]
        void Step(bool withDebugger);

        /// <summary>
        /// Stops a simulation.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        void Stop();

        /// <summary>
        /// Checks the .osa file for availability.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        bool IsOsaFileInitialized(string osaFile);

        #endregion

        #region ASM functions


        /// <summary>
        /// Determine the address of a given symbol name and fills the dataType of the variable descriptor if a variable descriptor is passed.
        /// </summary>
        /// <param name="vpuId">The unique id of the VPU which contains the variable to be resolved</param>
        /// <param name="symbolName">The symbol name of the variable to be resolved</param>
        /// <param name="variable">The variable descriptor to fill the target data type into</param>
        /// <returns>The requested target memory address</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(VariableDescriptor))]
        [ServiceKnownType(typeof(DataTypeDescriptor))]
        uint DetermineTargetAddress(Guid vpuId, string symbolName, IVariableDescriptor variable);

        /// <summary>
        /// Reads the content of a numberOfElements long target (memory) array of an element with the given base type starting at the specified target address.
        /// </summary>
        /// <param name="vpuId">The unique id of the VPU where to read the memory</param>
        /// <param name="baseType">The basic data type of the elements to be read</param>
        /// <param name="address">The array target start address</param>
        /// <param name="numberOfElements">The number of elements to be read</param>
        /// <returns>An array containing the read data</returns>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        byte[] ReadTargetArray(Guid vpuId, BaseType baseType, uint address, uint numberOfElements);

        /// <summary>
        /// Writes the the data to a numberOfElements long target (memory) array of an element with the given base type starting at the specified target address.
        /// </summary>
        /// <param name="vpuId">The unique id of the VPU where to write the memory</param>
        /// <param name="baseType">The basic data type of the element to be written</param>
        /// <param name="address">The array target start address</param>
        /// <param name="numberOfElements">The number of elements to be written</param>
        /// <param name="values">The data to be written</param>
        [FaultContract(typeof(OffSimFault))]
        [OperationContract]
        void WriteTargetArray(Guid vpuId, BaseType baseType, uint address, uint numberOfElements, byte[] values);
        #endregion

        #region Stimulation

        /// <summary>
        /// Sets a new, or modifies an existing Stimulus variable.
        /// </summary>
        /// <param name="vpuId">The unique id of the simulated vpu</param>
        /// <param name="stimulusVariable">The stimulus variable and the signal generator with the signal shape data</param>
        [OperationContract]
        [FaultContract(typeof(OffSimFault))]
        [ServiceKnownType(typeof(StimulusVariable))]
        [ServiceKnownType(typeof(SignalGenerator))]
        void SetStimulusVariable(Guid vpuId, IStimulusVariable stimulusVariable);


        #endregion
    }

    #endregion

    #region The definition of the interface ISimulatorKernelServiceCallback

    /// <summary>
    /// The interface <c>ISimulatorKernelServiceCallback</c> is the WCF Callback service contract. 
    /// It defines all callback methods which will be called by the service on the client.
    /// </summary>
    public interface ISimulatorKernelServiceCallback
    {
        /// <summary>
        /// One-way callbacks do not block the service; the client gets no reply and no fault is
        /// sent back.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [ServiceKnownType(typeof(OffSimRawMessage))]
        [ServiceKnownType(typeof(OffSimMessageParameter))]
        [ServiceKnownType(typeof(OffSimParameterListItem))]
        void MessageOccurred(IOffSimRawMessage message, OffSimMessageType messageType);

        /// <summary>
        /// The service sends the system properties together with the per-VPU list once the
        /// simulation has been downloaded.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [ServiceKnownType(typeof(VpuProperties))]
        [ServiceKnownType(typeof(SimulationSystemProperties))]
        [ServiceKnownType(typeof(SimulatorState))]
        void SimulationDownloaded(ISimulationSystemProperties simulationSystemProperties, IList<IVpuProperties> vpuInformations);

        /// <summary>
        /// This callback is not one-way, so the service waits for the client to return. A client
        /// that calls back into the service from this handler can deadlock, depending on its
        /// concurrency setting.
        /// </summary>
        [OperationContract]
        void SimulationStarted();

        /// <summary>
        /// One-way, so the service does not wait for the client to handle it.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SimulationPaused();

        /// <summary>
        /// Two-way like SimulationStarted, so the service blocks until the client handler finishes.
        /// </summary>
        [OperationContract]
        void SimulationResumedFromPause();

        [OperationContract(IsOneWay = true)]
        void SimulationReseted();

        [OperationContract(IsOneWay = true)]
        void SimulationCompleted(SimulationCompletionReason completionReason);

        /// <summary>
        /// Value is an untyped object, so its runtime type must be known to the serializer;
        /// SimulatorState is declared here as for SetSimulationSetting.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        [ServiceKnownType(typeof(SimulatorState))]
        void SimulationSettingChanged(SimulationSetting changedSetting, object value);

        [OperationContract(IsOneWay = true)]
        void VpuSettingChanged(Guid vpuId, VpuSetting vpuSetting, object value);

        /// <summary>
        /// Reports the current simulation time. Being one-way, these updates do not hold up the
        /// simulation while the client processes them.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SimulationTime(double simulationTime);
    }

    #endregion
}
