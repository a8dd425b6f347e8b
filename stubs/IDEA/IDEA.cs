// Stand-in for the host framework (IDEA.*): the types the manager derives from or calls, plus the host's own
// way to open a descriptor through a device service and close it again.
namespace IDEA.CommonModels
{
    public enum HardwareDeviceType
    {
        ClearpathMCM3024,
    }
}

namespace IDEA.CommonModels.Interfaces
{
    using IDEA.CommonModels;

    public interface IHardwareSerializableDescriptor
    {
        string Name { get; }

        bool Enabled { get; }

        HardwareDeviceType DeviceType { get; }
    }
}

namespace IDEA.CommonModels.Connection
{
    public class Rs232ConnectionDescriptor
    {
        public string COMPort { get; set; }
    }
}

namespace IDEA.Hardware.Descriptors
{
    using IDEA.CommonModels;
    using IDEA.CommonModels.Connection;
    using IDEA.CommonModels.Interfaces;

    public class Rs232DeviceDescriptor : IHardwareSerializableDescriptor
    {
        /// <summary>
        /// Copies a stored descriptor; its connection is taken when it is an RS-232 one.
        /// </summary>
        public Rs232DeviceDescriptor(IHardwareSerializableDescriptor devDesc)
        {
            Name = devDesc.Name;
            Enabled = devDesc.Enabled;
            DeviceType = devDesc.DeviceType;
            Connection = (devDesc as Rs232DeviceDescriptor)?.Connection;
        }

        public Rs232DeviceDescriptor(Rs232ConnectionDescriptor connection, HardwareDeviceType deviceType)
        {
            Connection = connection;
            DeviceType = deviceType;
        }

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public HardwareDeviceType DeviceType { get; set; }

        public Rs232ConnectionDescriptor Connection { get; set; }
    }
}

namespace IDEA.Hardware.Devices
{
    using System;
    using IDEA.CommonModels;

    public abstract class Device
    {
        public abstract uint NumDevices { get; }

        public abstract HardwareDeviceType DeviceType { get; }

        public string Name { get; set; }

        public bool IsConnected { get; protected set; }
    }

    public class DeviceOpenedEventArgs : EventArgs
    {
        public DeviceOpenedEventArgs(Device device)
        {
            Device = device;
        }

        public Device Device { get; }
    }

    public class DeviceErrorEventArgs : EventArgs
    {
        public DeviceErrorEventArgs(string message, Exception exception, object data)
        {
            Message = message;
            Exception = exception;
            Data = data;
        }

        public string Message { get; }

        public Exception Exception { get; }

        public object Data { get; }
    }
}

namespace IDEA.Hardware.Services
{
    using System;
    using System.Collections.Generic;
    using IDEA.CommonModels;
    using IDEA.Hardware.Devices;

    public abstract class DeviceService<TDevice, TDescriptor> where TDevice : Device
    {
        public abstract HardwareDeviceType DeviceType { get; }

        public abstract event EventHandler OnDeviceConnected;

        public abstract event EventHandler OnDeviceDisconnected;

        public abstract event EventHandler OnDeviceOpenError;

        public abstract event EventHandler OnDeviceCloseError;

        public List<TDevice> DevCollection { get; } = new List<TDevice>();

        /// <summary>
        /// Index in DevCollection of the device last opened (set before OpenDevice runs, so the service
        /// sees the index its device gets); -1 when none is open.
        /// </summary>
        public int LastIndex { get; private set; } = -1;

        protected abstract TDevice OpenDevice(TDescriptor devDesc);

        protected abstract void KillDevice(TDevice device);

        /// <summary>
        /// The host's open: the service opens the descriptor and its device joins DevCollection.
        /// </summary>
        public TDevice Open(TDescriptor devDesc)
        {
            LastIndex = DevCollection.Count;
            var device = OpenDevice(devDesc);
            DevCollection.Add(device);
            return device;
        }

        /// <summary>
        /// The host's close: every device is killed, then DevCollection is emptied.
        /// </summary>
        public void Close()
        {
            foreach (var device in DevCollection)
            {
                KillDevice(device);
            }

            DevCollection.Clear();
            LastIndex = -1;
        }
    }
}

namespace IDEA.Utilities
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// True when min &lt;= v &lt;= max.
        /// </summary>
        public static bool IsInRange(this double v, double min, double max)
        {
            return v >= min && v <= max;
        }
    }
}
