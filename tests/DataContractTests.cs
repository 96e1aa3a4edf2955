/*
 * Checks that the data contracts survive a DataContractSerializer round trip. Each serializer is
 * built for the declared type, with the known types that the matching contract operation lists. A
 * nested variable descriptor, a stimulus variable with its signal generator, and a boxed simulator
 * state each come back with their concrete types and values intact.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Common.Libraries.WcfTypes;
using Xunit;

namespace WcfTypes.Tests
{
    public class DataContractTests
    {
        /// <summary>
        /// Sends the value through a DataContractSerializer of the declared type, with the known
        /// types that the contract's operation declares, as WCF does.
        /// </summary>
        private static T RoundTrip<T>(Type contract, string operation, T value)
        {
            // Reads the ServiceKnownType attributes on the named operation. A concrete type
            // missing there could not be written through the declared interface or object type,
            // and the round trip would fail.
            var knownTypes = contract.GetMethod(operation)
                .GetCustomAttributes(typeof(ServiceKnownTypeAttribute), false)
                .Cast<ServiceKnownTypeAttribute>()
                .Select(attribute => attribute.Type);
            var serializer = new DataContractSerializer(typeof(T), knownTypes);
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream must be rewound, or ReadObject would start at the end of the written
                // data.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void DataContractsComeBackWholeWithTheirOperationsKnownTypes()
        {
            // The data type nests three levels, record to pointer to primitive, so every level
            // needs to be a known type of the operation.
            var record = new RecordDataTypeDescriptor { Name = "Record", ArrayWidth = 2 };
            record.RecordElements.Add(new PointerDataTypeDescriptor
            {
                Name = "Pointer",
                PointerSize = PointerBaseType.Pointer32,
                DestinationDataType = new PrimitiveDataTypeDescriptor { Name = "Value", BaseType = BaseType.Float64 }
            });
            IVariableDescriptor variable = new VariableDescriptor { DisplayName = "Speed", ElementPath = "a.b", DataType = record };

            // The value is declared as IVariableDescriptor, so T is the interface and the concrete
            // types travel only through the known types.
            var variableBack = RoundTrip(typeof(ISimulatorKernelService), "DetermineTargetAddress", variable);

            Assert.Equal("Speed", variableBack.DisplayName);
            Assert.Equal("a.b", variableBack.ElementPath);
            // IsType requires the exact concrete type, not just a compatible one, to come back.
            var recordBack = Assert.IsType<RecordDataTypeDescriptor>(variableBack.DataType);
            Assert.Equal("Record", recordBack.Name);
            Assert.Equal(2u, recordBack.ArrayWidth);
            var pointerBack = Assert.IsType<PointerDataTypeDescriptor>(Assert.Single(recordBack.RecordElements));
            Assert.Equal(PointerBaseType.Pointer32, pointerBack.PointerSize);
            var primitiveBack = Assert.IsType<PrimitiveDataTypeDescriptor>(pointerBack.DestinationDataType);
            Assert.Equal("Value", primitiveBack.Name);
            Assert.Equal(BaseType.Float64, primitiveBack.BaseType);

            IStimulusVariable stimulus = new StimulusVariable
            {
                Name = "Throttle",
                DataType = BaseType.UInt16,
                Address = 0x1000,
                SignalGenerator = new SignalGenerator
                {
                    SignalCode = "ramp",
                    SignalType = SignalType.Once,
                    StopTime = 5,
                    XyValues = new[] { new[] { 0.0, 1.0 }, new[] { 5.0, 2.0 } }
                }
            };

            var stimulusBack = RoundTrip(typeof(ISimulatorKernelService), "SetStimulusVariable", stimulus);

            // Id has only a getter on the interface, but it must still come back equal, so the
            // concrete class has to carry it through serialization.
            Assert.Equal(stimulus.Id, stimulusBack.Id);
            Assert.Equal("Throttle", stimulusBack.Name);
            Assert.Equal(BaseType.UInt16, stimulusBack.DataType);
            Assert.Equal(0x1000u, stimulusBack.Address);
            var signalBack = Assert.IsType<SignalGenerator>(stimulusBack.SignalGenerator);
            Assert.Equal("ramp", signalBack.SignalCode);
            Assert.Equal(SignalType.Once, signalBack.SignalType);
            Assert.Equal(5.0, signalBack.StopTime);
            // xUnit compares the jagged arrays element by element, so both pairs must come back in
            // the same order.
            Assert.Equal(stimulus.SignalGenerator.XyValues, signalBack.XyValues);

            // Boxed as object, so the enum deserializes only if SimulationSettingChanged lists
            // SimulatorState as a known type.
            object state = SimulatorState.Paused;
            Assert.Equal(state, RoundTrip(typeof(ISimulatorKernelServiceCallback), "SimulationSettingChanged", state));
        }
    }
}
