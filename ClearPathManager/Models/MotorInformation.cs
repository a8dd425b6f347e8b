/*
 * Holds a read-only snapshot of one motor's identity data, which the hub controller's
 * GetMotorInformation builds from the node's Info values at the moment of the call. The values are
 * set once in the constructor and never refreshed, and ToString renders them as labelled lines for
 * logging.
 */
namespace ClearPathManager.Models
{
    using System.Text;
    using global::sFndCLIWrapper;

    public class MotorInformation
    {
        /// <summary>
        /// Position of the motor on the hub port as passed to GetMotorInformation, the same index
        /// the controller methods take.
        /// </summary>
        public int Index { get; }

        public string SerialNumber { get; }

        public string UserID { get; }

        public string FirmwareVersion { get; }

        public uint FirmwareVersionCode { get; }

        public string HardwareVersion { get; }

        public string Model { get; }

        /// <summary>
        /// Read from the node's positioning resolution, while GetMotorResolution derives counts per
        /// revolution from the model string instead.
        /// </summary>
        public uint PositioningResolution { get; }

        public cliIInfo._nodeTypes MotorType { get; }

        public MotorInformation(int index, cliIInfo._nodeTypes motorType, string serialNumber, 
            string userId, string fwVersion, uint fwVersionCode, string hwVersion, string model, uint posResolution)
        {
            Index = index;
            MotorType = motorType;
            SerialNumber = serialNumber;
            UserID = userId;
            FirmwareVersion = fwVersion;
            FirmwareVersionCode = fwVersionCode;
            HardwareVersion = hwVersion;
            Model = model;
            PositioningResolution = posResolution;
        }

        /// <summary>
        /// Each field is written with AppendLine, so the result ends with a newline.
        /// </summary>
        public override string ToString()
        {
            StringBuilder motorInfo = new StringBuilder();

            motorInfo.AppendLine($"Motor Idx: {Index}");
            motorInfo.AppendLine($"Motor Type: {MotorType}");
            motorInfo.AppendLine("SN: " + SerialNumber);
            motorInfo.AppendLine("UserID: " + UserID);
            motorInfo.AppendLine("FW Version: " + FirmwareVersion);
            motorInfo.AppendLine($"FW Version Code: {FirmwareVersionCode}");
            motorInfo.AppendLine("HW Version: " + HardwareVersion);
            motorInfo.AppendLine("Model: " + Model);
            motorInfo.AppendLine($"Pos Resolution: {PositioningResolution}");

            return motorInfo.ToString();
        }
    }
}
