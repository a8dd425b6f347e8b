namespace ClearPathManager.Motion
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using ClearPathManager.Enums;
    using global::sFndCLIWrapper;
    using IDEA.Hardware.Devices;
    using IDEA.CommonModels;
    using IDEA.Utilities;
    using static global::sFndCLIWrapper.cliINode;

    /// <summary>
    /// Wraps one sFoundation system manager that drives a single hub on port 0; all motor access
    /// goes by node index on that port.
    /// </summary>
    public class ClearPathHubController : Device, IDisposable
    {
        #region Private Fields

        private readonly cliSysMgr _systemMgr;

        #endregion

        /// <summary>
        /// Always port 0; Connect opens exactly one port.
        /// </summary>
        private cliIPort HubPort => _systemMgr.Ports(0);

        public override uint NumDevices => HubPort.NodeCount();

        public override HardwareDeviceType DeviceType => HardwareDeviceType.ClearpathMCM3024;

        public ClearPathHubController()
        {
            // A failed manager load is logged and leaves the controller unconnected with " -
            // ERROR" appended to its name, instead of throwing.
            try
            {
                _systemMgr = new cliSysMgr();
                IsConnected = false;
            }
            catch (Exception ex)
            {
                Serilog.Log.Error(ex, "Unable to load clear path hub controller");
                IsConnected = false;
                Name = $"{Name} - ERROR";
            }
        }

        /// <summary>
        ///     This method would connect the hub controller and the clear path motors.
        /// </summary>
        /// <param name="comPort">
        ///     Port should've been verified first for existence.
        /// </param>
        /// <param name="timeoutMs">
        ///     Max time to wait until all motors are connected.
        /// </param>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        public void Connect(string comPort, int timeoutMs = 3000)
        {
            // The port must exist on the PC and also be one the library reports as a hub port;
            // comparisons are case-sensitive.
            if (!SerialPort.GetPortNames().Any(x => x.Equals(comPort)))
            {
                throw new ArgumentException($@"COM Port: {comPort} does not exists.");
            }
            List<string> comHubPorts = new List<string>();

            _systemMgr.FindComHubPorts(comHubPorts);

            if (comHubPorts.Count < 1)
            {
                throw new InvalidOperationException(
                    "Could not find any SC Hub connected to the PC");
            }

            var validCom = comHubPorts.FirstOrDefault(x => x.Equals(comPort));

            if (string.IsNullOrEmpty(validCom))
            {
                throw new InvalidOperationException(
                    $"Given port '{comPort}' its in incorrect format");
            }

            // Port 0 is bound to the hub at 115200 baud before opening one port.
            _systemMgr.ComPortHub(0, validCom, cliSysMgr._netRates.NET_RATE_115200);
            _systemMgr.PortsOpen(1);

            if (!HubPort.WaitForOnline(timeoutMs))
            {
                _systemMgr.PortsClose();
                throw new InvalidOperationException(
                    "Could not connect to ClearPath-SC Hub");
            }

            IsConnected = true;

            // After connecting, alerts are cleared and every motor disabled, so nothing moves
            // until it is enabled explicitly.
            ClearAllMotorAlerts();

            DisableAllMotors();
        }

        public void Disconnect()
        {
            // Motors are disabled before the nodes, port and manager are disposed.
            DisableAllMotors();

            Dispose();

            IsConnected = false;
        }

        /// <summary>
        /// Disposes every node, then the port, then closes and disposes the manager; the controller
        /// cannot be reconnected afterwards.
        /// </summary>
        public void Dispose()
        {
            //Kill all nodes.
            for (var motorIndex = 0; motorIndex < NumDevices; motorIndex++)
            {
                GetMotor(motorIndex).Dispose();
            }

            //Kill the port.
            HubPort.Dispose();

            //Kill the sys manager.
            _systemMgr.PortsClose();
            _systemMgr.Dispose();
        }

        /// <summary>
        ///     This method would get a motor given an index.
        ///     It validates that given index its in bounds given the max count
        ///     found for the motors.
        /// </summary>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <returns>Motor found in the known index.</returns>
        private cliINode GetMotor(int motorIndex)
        {
            // Only the upper bound is checked; a negative index goes to the library as is.
            if (motorIndex >= NumDevices)
            {
                throw new ArgumentOutOfRangeException(nameof(motorIndex),
                    $"Motor index is out of range. Idx: {motorIndex}, count: {NumDevices}");
            }

            return HubPort.Nodes(motorIndex);
        }

        /// <summary>
        ///     Clears all existing alerts on all motors.
        /// </summary>
        public void ClearAllMotorAlerts()
        {
            for (int i = 0; i < NumDevices; i++)
            {
                // ClearAlerts returns true when an alert remains; failures are only logged so the
                // loop reaches every motor.
                if (ClearAlerts(i))
                {
                    Serilog.Log.Error("Error clearing alerts for motor {Node}", i);
                }
            }
        }

        public void DisableAllMotors()
        {
            for (var motorIndex = 0; motorIndex < NumDevices; motorIndex++)
            {
                SetEnable(false, motorIndex);
            }
        }

        public void EnableAllMotors()
        {
            for (var motorIndex = 0; motorIndex < NumDevices; motorIndex++)
            {
                SetEnable(true, motorIndex);
            }
        }

        public void WaitForAllMotorEnable(int timeoutWaitingForMotorMs = 2000)
        {
            for (var motorIndex = 0; motorIndex < NumDevices; motorIndex++)
            {
                WaitForMotorEnable(motorIndex, timeoutWaitingForMotorMs);
            }
        }

        public void WaitForMotorEnable(int motorIndex, int timeoutWaitingForMotorMs = 2000)
        {
            var sw = Stopwatch.StartNew();
            // Polls the motor's ready status every 50 ms until it is ready or the timeout passes,
            // then throws TimeoutException.
            while (true)
            {
                if (IsReady(motorIndex))
                {
                    break;
                }

                if (sw.Elapsed.TotalMilliseconds > timeoutWaitingForMotorMs)
                {
                    throw new TimeoutException(
                        $"Timed out waiting for motor[{motorIndex}] to be ready");
                }

                Thread.Sleep(50);
            }
        }

        public void RestartMotors()
        {
            HubPort.RestartCold();
        }

        /// <summary>
        ///     Sets acceleration units
        /// </summary>
        /// <param name="accUnits">
        ///   <list type="bullet">
        ///         <listheader>
        ///             <term>ACC_UNITS_USER</term>
        ///             <description>motor-specific acceleration units</description>
        ///         </listheader>
        ///         <item>
        ///             <term>ACC_UNITS_USTEP</term>
        ///             <description>microsteps per second per second</description>
        ///         </item>
        ///         <item>
        ///             <term>ACC_UNITS_RPM_PER_SEC</term>
        ///             <description>revolutions per minute per second</description>
        ///         </item>
        ///         <item>
        ///             <term>ACC_UNITS_RPS_PER_SEC</term>
        ///             <description>revolutions per second per second</description>
        ///         </item>
        ///   </list>
        ///  </param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SetAccelerationUnits(_accUnits accUnits, int motorIndex)
        {
            GetMotor(motorIndex).AccUnit(accUnits);
        }

        public _accUnits GetAccelerationUnits(int motorIndex)
        {
            return GetMotor(motorIndex).AccUnit();
        }

        public void SetEnable(bool state, int motorIndex)
        {
            GetMotor(motorIndex).EnableReq(state);
        }

        public bool GetEnable(int motorIndex)
        {
            return GetMotor(motorIndex).EnableReq();
        }

        /// <summary>
        ///     Sets torque units
        /// </summary>
        /// <param name="torqueUnits">
        ///   <list type="bullet">
        ///         <listheader>
        ///             <term>TRQ_UNITS_USER</term>
        ///             <description>motor-specific torque units</description>
        ///         </listheader>
        ///         <item>
        ///             <term>TRQ_UNITS_PERCENT_REL2CONT</term>
        ///             <description>percent relative to motor rated "continuous" torque (see motor spec)</description>
        ///         </item>
        ///         <item>
        ///             <term>TRQ_UNITS_NM</term>
        ///             <description>Newton meters</description>
        ///         </item>
        ///         <item>
        ///             <term>TRQ_UNITS_CNT</term>
        ///             <description>Q-current counts</description>
        ///         </item>
        ///   </list>
        ///  </param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SetTorqueUnits(_trqUnits torqueUnits, int motorIndex)
        {
            GetMotor(motorIndex).TrqUnit(torqueUnits);
        }

        public _trqUnits GetTorqueUnits(int motorIndex)
        {
            return GetMotor(motorIndex).TrqUnit();
        }

        /// <summary>
        ///     Sets velocity units
        /// </summary>
        /// <param name="velocityUnits">
        ///   <list type="bullet">
        ///         <listheader>
        ///             <term>VEL_UNITS_USER</term>
        ///             <description>motor-specific velocity units</description>
        ///         </listheader>
        ///         <item>
        ///             <term>VEL_UNITS_STEP_PER_SEC</term>
        ///             <description>microsteps per second</description>
        ///         </item>
        ///         <item>
        ///             <term>VEL_UNITS_RPM</term>
        ///             <description>revolutions per minute</description>
        ///         </item>
        ///         <item>
        ///             <term>VEL_UNITS_RPS</term>
        ///             <description>revolutions per second</description>
        ///         </item>
        ///   </list>
        ///  </param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SetVelocityUnits(_velUnits velocityUnits, int motorIndex)
        {
            GetMotor(motorIndex).VelUnit(velocityUnits);
        }

        public _velUnits GetVelocityUnits(int motorIndex)
        {
            return GetMotor(motorIndex).VelUnit();
        }

        /// <summary>
        ///     Check to see if the access level is full.
        ///     AccessLevel_Full - full settings privlidges
        ///     AccessLevel_BasicTuner - limited to Basic Tuner settings privelidges
        /// </summary>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public bool HasFullAccess(int motorIndex)
        {
            return GetMotor(motorIndex).Setup.AccessLevelIsFull();
        }

        /// <summary>
        /// Loads an Active Profile Configuration from a file.
        /// </summary>
        /// <remarks>
        ///     This is a Synchronous method, it will not continue execution until the config file is transferred to the motor.
        ///     resetAfterLoad - true to also copy the Active Profile to Single Preset 0, and to have the Enable and Save
        ///     Configuration motor settings override Preset 0; This will cause the file's Preset 0 settings to take affect
        ///     upon the next power cycle or reset START_UP ESTOP.
        /// </remarks>
        /// <param name="filename">Full path name to load file from. No default extension added</param>
        /// <param name="resetAfterLoad">Reset after load true/false</param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <exception cref="FileNotFoundException"></exception>
        public void LoadConfiguration(string filename, bool resetAfterLoad, int motorIndex)
        {
            // A null or empty filename skips the existence check and is passed to the library as
            // is.
            if (!string.IsNullOrEmpty(filename) && !File.Exists(filename))
            {
                throw new FileNotFoundException("File " + filename + " does not exist.");
            }

            GetMotor(motorIndex).Setup.ConfigLoad(filename, resetAfterLoad);
        }

        /// <summary>
        ///     Save an Active Profile Configuration to a file.
        ///     WARNING !!! This is a Synchronous method, it will not continue execution until the config file is transferred from the motor.
        /// </summary>
        /// <remarks>
        ///     Note: The file will appear that the Enable and Save Configuration are Enable and Save (i.e. Preset 0)
        /// </remarks>
        /// <param name="fileToSave">Full path name to save file. No default extension added.</param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SaveConfiguration(string fileToSave, int motorIndex)
        {
            GetMotor(motorIndex).Setup.ConfigSave(fileToSave);
        }

        /// <summary>
        ///     Sets Delay after disable
        ///
        ///     This setting indicates the number of milliseconds that the ClearPath SC will wait
        ///     after releasing the motor before placing the motor in BLDC current mode.
        ///
        ///     This setting applies only to Closed-Loop motors.
        /// </summary>
        /// <param name="delayMs">Delay in ms (0-2000)</param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SetDelayAfterDisable(int delayMs, int motorIndex)
        {
            GetMotor(motorIndex).Setup.DelayToDisableMsecs.Value(delayMs);
        }

        /// <summary>
        ///     Gets the information of a motor from a given index.
        /// </summary>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <returns>
        ///     Motor info model maped from the motor node info.
        /// </returns>
        public Models.MotorInformation GetMotorInformation(int motorIndex)
        {
            var info = GetMotor(motorIndex).Info;
            return new Models.MotorInformation(
                motorIndex, info.NodeType(), info.SerialNumber.Value().ToString(), info.UserID.Value(),
                info.FirmwareVersion.Value(), info.FirmwareVersionCode.Value(), info.HardwareVersion.Value(),
                info.Model.Value(), info.PositioningResolution.Value());
        }

        /// <summary>
        ///     Regex search for feacs resolution on the model name.
        ///     Informative regex has been added on this method.
        /// </summary>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <returns>
        ///     EnhancedResolution - Rev 6400 counts
        ///     BasicResolution - Rev 800 counts
        /// </returns>
        /// <exception cref="InvalidOperationException"></exception>
        public MotorResolution GetMotorResolution(int motorIndex)
        {
            string motorModel = GetMotor(motorIndex).Info.Model.Value();
            // Takes the letter after the third hyphen-separated part of a CPM model name: E means
            // 6400 counts per rev, R means 800.
            Match matchModel = Regex.Match(motorModel, @"(?:CPM-[A-Z]+-[A-Z0-9]+-)([A-Z])",
                RegexOptions.IgnoreCase);
            // A failed match still has two groups, with an empty second one, so no match ends in
            // the default case below.
            if (matchModel.Groups.Count != 2)
            {
                throw new InvalidOperationException("Could not get a valid info to retrieve motor resolution. Info: " + motorModel);
            }

            string option = matchModel.Groups[1].Value.ToUpper();

            switch (option)
            {
                case "E":
                    return MotorResolution.OneRev6400Counts;
                case "R":
                    return MotorResolution.OneRev800Counts;
                default:
                    throw new InvalidOperationException("Invalid option received for motor resolution. Option: " + option);
            }
        }

        /// <summary>
        ///     Sets the tracking error alert threshold (PosnTracking) in counts.
        /// </summary>
        /// <param name="newValue">The new position limit specified in counts.</param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SetPosnTrackingLimit(uint newValue, int motorIndex)
        {
            GetMotor(motorIndex).Limits.PosnTrackingLimit.Value(newValue);
        }

        /// <summary>
        ///     Getst the tracking error alert threshold (PosnTracking) in counts.
        /// </summary>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <returns>The position Tracking Limit specified in counts</returns>
        public uint GetPosnTrackingLimit(int motorIndex)
        {
            return GetMotor(motorIndex).Limits.PosnTrackingLimit.Value();
        }

        /// <summary>
        ///     Sets the global torque, expressed in percentage.
        /// </summary>
        /// <param name="newTorque">Value must be between 0-100 %.</param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public void SetGlobalTorque(double newTorque, int motorIndex)
        {
            // Range check happens before any call to the motor, so a bad value changes nothing.
            if (!newTorque.IsInRange(0d, 100d))
            {
                throw new ArgumentOutOfRangeException(nameof(newTorque),
                    $"Torque must be between 0% - 100%, value: {newTorque}");
            }

            GetMotor(motorIndex).Limits.TrqGlobal.Value(newTorque);
        }

        /// <summary>
        ///     Gets the global torque, expressed in percentage.
        /// </summary>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        /// <returns>Max Torque Percentage.</returns>
        public double GetGlobalTorque(int motorIndex)
        {
            return GetMotor(motorIndex).Limits.TrqGlobal.Value();
        }

        /// <summary>
        ///     Sets max motor speed limit for closed-loop motors. Output is in RPMs.
        /// </summary>
        /// <param name="speedLimit">Max motor speed limit in RPMs.</param>
        /// <param name="motorIndex">
        ///     Default index is zero, used when you are using more than one devices connected.
        /// </param>
        public void SetMotorSpeedLimit(double speedLimit, int motorIndex)
        {
            GetMotor(motorIndex).Limits.MotorSpeedLimit.Value(speedLimit);
        }

        public double GetMotorSpeedLimit(int motorIndex)
        {
            return GetMotor(motorIndex).Limits.MotorSpeedLimit.Value();
        }

        public bool HasAlert(int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            // Both the real-time and alert registers are refreshed so the check reflects the
            // current state.
            motor.Status.RT.Refresh();
            motor.Status.Alerts.Refresh();

            // Either the real-time alert bit or the alert register counts as an alert.
            return motor.Status.RT.Value().cpm.AlertPresent != 0 || motor.Status.Alerts.Value().isInAlert();
        }

        public string GetAlertDescription(int motorIndex)
        {
            var motor = GetMotor(motorIndex);

            // Reads the alert register without refreshing it, so call after HasAlert to get a
            // current description.
            if (motor.Status.Alerts.Value().isInAlert())
            {
                return @"Alerts: " + motor.Status.Alerts.Value().StateStr();
            }

            return string.Empty;
        }

        /// <summary>
        /// Clears alerts and the stop lock, then returns true if an alert is still present, so true
        /// means the clear failed.
        /// </summary>
        public bool ClearAlerts(int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            motor.Status.AlertsClear();
            motor.Motion.NodeStopClear();
            return HasAlert(motorIndex);
        }

        public bool IsReady(int motorIndex)
        {
            return GetMotor(motorIndex).Status.IsReady();
        }

        public bool HadTorqueSaturation(int motorIndex)
        {
            return GetMotor(motorIndex).Status.HadTorqueSaturation();
        }

        /// <summary>
        ///     Status of inputs of the Host/Peripheral.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="motorIndex"></param>
        /// <returns>
        ///     True = state high,
        ///     false = state low.
        /// </returns>
        public bool GetInputState(Enums.ClearPathInput input, int motorIndex)
        {
            var motor = GetMotor(motorIndex);

            // Reads the real-time register without refreshing it first.
            return input switch
            {
                Enums.ClearPathInput.InputA => motor.Status.RT.Value().cpm.InA != 0,
                Enums.ClearPathInput.InputB => motor.Status.RT.Value().cpm.InB != 0,
                _ => throw new InvalidOperationException("Invalid input requested.")
            };
        }

        /// <summary>
        ///     Sets acceleration limit.
        /// </summary>
        /// <remarks>
        ///     This limit can be clamped by an alert limit, hardware or software, of
        ///     the known safe motor operating range.
        ///     If the limit is clamped motor_Acc_Limited alert bit will be set in Status.Alert register.
        ///     Clearing the status alert won't affect ths value if it was changed due to alert limit.
        /// </remarks>
        public void SetAccelerationLimit(double newValue, int motorIndex)
        {
            GetMotor(motorIndex).Motion.AccLimit.Value(newValue);
        }

        /// <summary>
        ///     Gets acceleration limit.
        /// </summary>
        public double GetAccelerationLimit(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.AccLimit.Value();
        }

        /// <summary>
        ///     Sets velocity limit.
        /// </summary>
        /// <remarks>
        ///     This limit can be clamped by an alert limit, hardware or software, of
        ///     the known safe motor oerating range.
        ///     if the limit IS clamped, motor_Vel_Limited alert bit will be set in Status.Alert register.
        /// </remarks>
        public void SetVelocityLimit(double newValue, int motorIndex)
        {
            GetMotor(motorIndex).Motion.VelLimit.Value(newValue);
        }

        /// <summary>
        ///     Gets velocity limit.
        /// </summary>
        public double GetVelocityLimit(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.VelLimit.Value();
        }

        public double GetMeasuredPosition(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.PosnMeasured.Value();
        }

        public double GetCommandedPosition(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.PosnCommanded.Value();
        }

        public double GetPositionError(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.PosnTracking.Value();
        }

        public double GetMeasuredVelocity(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.VelMeasured.Value();
        }

        public double GetCommandedVelocity(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.VelCommanded.Value();
        }

        public double GetMeasuredTorque(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.TrqMeasured.Value();
        }

        public double GetCommandedTorque(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.TrqCommanded.Value();
        }

        /// <summary>
        ///     Sets post moving dwell time. Use Default method to get time to move,
        ///     this would be the max time to log position error.
        /// </summary>
        /// <param name="dwellMs">Given a default time to wait after a completed move in ms.</param>
        /// <param name="motorIndex"></param>
        public void SetPostDwellTime(uint dwellMs, int motorIndex)
        {
            GetMotor(motorIndex).Motion.DwellMs.Value(dwellMs);
        }

        public uint GetPostDwellTime(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.DwellMs.Value();
        }

        /// <summary>
        ///     After this method is called the motor(s) will ramp to a stop with the
        ///     fastest stop time. If the emergency stop has not bean cleared then
        ///     the motor will be disabled when the foot of the ramp is reached.
        /// </summary>
        /// <param name="stopCode">cliNodeStopCodes enumeration code</param>
        public void StopAllMotors(cliNodeStopCodes stopCode)
        {
            // Stops the group through node 0, so it throws ArgumentOutOfRangeException when no
            // motors are found.
            GetMotor(0).Motion.GroupNodeStop(stopCode);
        }

        /// <summary>
        ///     Returns the status of motion controller. This will show false when the
        ///     motor is not ready for a move - for instance the motor is moving or
        ///     is disabled.
        /// </summary>
        /// <returns></returns>
        public bool IsMotionReady(int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            motor.Status.RT.Refresh();
            return motor.Motion.IsReady();
        }

        public double GetEstimatedMoveTime(int countsToMove, bool targetIsAbsolute, int motorIndex)
        {
            return GetMotor(motorIndex).Motion.Adv.MovePosnDurationMsec(countsToMove, targetIsAbsolute);
        }

        /// <summary>
        /// Initiate a point to point move to a positional target.
        /// </summary>
        /// <param name="countsToMove">
        /// If absolute then this value would be the new position to move to.
        /// Inf relative then this amount would be added for the new target.
        /// </param>
        /// <param name="targetIsAbsolute"></param>
        /// <param name="motorIndex"></param>
        /// <param name="postMoveDwell"></param>
        /// <returns></returns>
        public uint Move(int countsToMove, bool targetIsAbsolute, int motorIndex, uint postMoveDwell = 0)
        {
            var motor = GetMotor(motorIndex);
            // Re-arms the done flag before starting, so MoveIsDone reflects only this move.
            motor.Motion.MoveWentDone();

            // A dwell of 0 leaves the stored dwell time untouched and starts the move without
            // dwell.
            if (postMoveDwell != 0)
            {
                SetPostDwellTime(postMoveDwell, motorIndex);
            }

            return (uint)motor.Motion.MovePosnStart(countsToMove, targetIsAbsolute, postMoveDwell != 0);
        }

        /// <summary>
        /// Verifies if move is done
        /// </summary>
        /// <param name="motorIndex"></param>
        /// <returns>
        ///     <list type="buttlet">
        ///         <listheader>
        ///             <description>Return values</description>
        ///         </listheader>
        ///         <item>
        ///             <description>true - if a move has completed</description>
        ///         </item>
        ///         <item>
        ///             <description>false - if new move has been initiated</description>
        ///         </item>
        ///     </list>
        /// </returns>
        public bool MoveIsDone(int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            motor.Status.RT.Refresh();
            return motor.Motion.MoveIsDone();
        }

        /// <summary>
        ///     Re-arms the motor move action. This should be done prior to initiating 
        ///     a point to point move if testing for "move is done" using MoveIsDone()
        /// </summary>
        /// <param name="motorIndex"></param>
        /// <returns>
        ///     <list type="bullets">
        ///         <listheader>
        ///             <description>Return values</description>
        ///         </listheader>
        ///         <item>
        ///             <description>true - indicates that a "move is done" has been seen</description>
        ///         </item>
        ///         <item>
        ///             <description>false - indicates that a move is still1 being performed</description>
        ///         </item>
        ///     </list>
        /// </returns>
        public bool MoveIsDoneClear(int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            motor.Status.Rise.Refresh();
            return motor.Motion.MoveWentDone();
        }

        public void MoveStop(cliNodeStopCodes stopCode, int motorIndex)
        {
            GetMotor(motorIndex).Motion.NodeStop(stopCode);
        }

        public void Jog(double targetVelocity, MotorDirection direction, int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            // Only a positive speed is accepted; the sign is set from the direction.
            if (targetVelocity <= 0)
            {
                throw new ArgumentException("Target velocity cannot be less or equal to zero.");
            }

            // Clockwise is sent as a negative velocity, counter-clockwise as positive.
            var velocity = direction switch
            {
                MotorDirection.Clockwise => targetVelocity * -1,
                MotorDirection.CounterClockwise => targetVelocity,
                _ => throw new InvalidOperationException($"Invalid motor direction {direction}"),
            };

            motor.Motion.MoveVelStart(velocity);
        }

        /// <summary>
        ///     This method clears the motion lock on the motor, motion lock is set after a STOP command is given.
        ///     This method must be set after a stop to make sure the next MOVE command would work.
        /// </summary>
        /// <param name="motorIndex"></param>
        public void ClearMotionLock(int motorIndex)
        {
            GetMotor(motorIndex).Motion.NodeStopClear();
        }

        /// <summary>
        ///     Defines if the motor has a home setup.
        ///     Call THIS after calling <see cref="ClearAlerts"/>.
        /// </summary>
        public bool HasHomingSetup(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.Homing.HomingValid();
        }

        /// <summary>
        ///     This method would start Homing the motor.
        /// </summary>
        public void Home(int motorIndex)
        {
            GetMotor(motorIndex).Motion.Homing.Initiate();
        }

        /// <summary>
        ///     Checks if a homing is already in progressed.
        /// </summary>
        public bool IsHoming(int motorIndex)
        {
            return GetMotor(motorIndex).Motion.Homing.IsHoming();
        }

        /// <summary>
        ///     Tells if the motor was homed.
        /// </summary>
        public bool WasHomed(int motorIndex)
        {
            var motor = GetMotor(motorIndex);
            motor.Status.RT.Refresh();
            return motor.Motion.Homing.WasHomed();
        }
    }
}
