/*
 * Describes the serial port of a ClearPath hub, and ClearPathService connects to
 * Connection.COMPort only when Enabled is set; the connection constructor tags it as
 * ClearpathMCM3024.
 */
namespace ClearPathManager.Settings
{
    public class ClearPathMotorDescriptor : IDEA.Hardware.Descriptors.Rs232DeviceDescriptor
    {
        public ClearPathMotorDescriptor(IDEA.CommonModels.Interfaces.IHardwareSerializableDescriptor devDesc) : base(devDesc)
        {
        }

        public ClearPathMotorDescriptor(IDEA.CommonModels.Connection.Rs232ConnectionDescriptor connection)
            : base(connection, IDEA.CommonModels.HardwareDeviceType.ClearpathMCM3024)
        {
        }
    }
}
