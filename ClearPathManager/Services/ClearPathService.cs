namespace ClearPathManager.Services
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using System.Threading.Tasks;
    using ClearPathManager.Enums;
    using ClearPathManager.Models;
    using ClearPathManager.Motion;
    using ClearPathManager.Settings;
    using global::sFndCLIWrapper;
    using IDEA.Hardware.Devices;
    using IDEA.CommonModels;
    using IDEA.Hardware.Services;
    using Serilog;

    public class ClearPathService : DeviceService<ClearPathHubController, ClearPathMotorDescriptor>
    {
        #region Constants

        /// <summary>
        /// Allowed position error after a move, in counts: 200 of 800 counts is a quarter turn for
        /// basic-resolution motors.
        /// </summary>
        public const uint BasicMotorAllowedCountsError = 200;
        public const uint BasicMotorRevolutionCount = 800;
        /// <summary>
        /// 1600 of 6400 counts is also a quarter turn, so both resolutions allow the same angular
        /// error.
        /// </summary>
        public const uint EnhancedMotorAllowedCountsError = 1600;
        public const uint EnhancedMotorRevolutionCount = 6400;

        #endregion

        #region Public Properties

        public override HardwareDeviceType DeviceType => HardwareDeviceType.ClearpathMCM3024;

        #endregion

        public override event EventHandler OnDeviceConnected;

        /// <summary>
        /// Subscriptions are silently dropped, so handlers attached here are never called.
        /// </summary>
        public override event EventHandler OnDeviceDisconnected
        {
            add { }
            remove { }
        }

        public override event EventHandler OnDeviceOpenError;

        public override event EventHandler OnDeviceCloseError;

        /// <summary>
        /// Only the first controller in the collection is ever used; null when no device has been
        /// opened.
        /// </summary>
        private ClearPathHubController HubController => DevCollection.Count > 0 ? DevCollection[0] : null;

        /// <summary>
        /// Errors are logged and raised as OnDeviceCloseError instead of thrown, so a failed
        /// disconnect does not stop shutdown.
        /// </summary>
        protected override void KillDevice(ClearPathHubController device)
        {
            try
            {
                device.Disconnect();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Cannot kill ClearPath devices");
                OnDeviceCloseError?.Invoke(this, new DeviceErrorEventArgs("ClearPath kill device error", ex, null));
            }
        }

        /// <summary>
        /// A controller is always returned, even when disabled or when connecting failed; callers
        /// must check IsConnected rather than null.
        /// </summary>
        protected override ClearPathHubController OpenDevice(ClearPathMotorDescriptor devDesc)
        {
            var controller = new ClearPathHubController
            {
                Name = devDesc.Name ?? string.Empty
            };

            try
            {
                // A disabled descriptor yields an unconnected controller and raises no event.
                if (devDesc.Enabled)
                {
                    controller.Connect(devDesc.Connection.COMPort);
                    OnDeviceConnected?.Invoke(this, new DeviceOpenedEventArgs(controller));
                    Log.Information("ClearPath[{LastIndex}] connected", LastIndex);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex, "ClearPath Open device error");
                OnDeviceOpenError?.Invoke(this, new DeviceErrorEventArgs("ClearPath Open device error", ex, null));
            }

            return controller;
        }

        /// <summary>
        /// This method would disable all the motors connected to our platte.
        /// </summary>
        public void DisableAllMotors()
        {
            SetEnableStateAllMotors(false);
        }

        /// <summary>
        /// This method would enable all the motors connected to our platte.
        /// </summary>
        public void EnableAllMotors()
        {
            SetEnableStateAllMotors(true);
        }

        /// <summary>
        /// This method would change the state on all the currently connected motors.
        /// </summary>
        /// <param name="state">True to set the state to enable, false otherwise.</param>
        private void SetEnableStateAllMotors(bool state)
        {
            if (HubController == null)
            {
                throw new InvalidOperationException("No Hub Controllers found");
            }

            // Enabling waits up to 2000 ms per motor and throws TimeoutException if one does not
            // report ready; disabling returns without waiting.
            if (state)
            {
                HubController.EnableAllMotors();
                HubController.WaitForAllMotorEnable(2000);
                return;
            }

            HubController.DisableAllMotors();
        }

        /// <summary>
        /// This methods would set the acceleration and velocity limits for the motor.
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="motorIndex"></param>
        public void SetupMotor(MotorSetup setup, int motorIndex)
        {
            if (setup == null)
            {
                throw new ArgumentNullException(nameof(setup));
            }

            if (HubController == null)
            {
                throw new InvalidOperationException("No Hub Controllers found");
            }

            // Units are set before limits so the limit values are read in the units chosen here.
            HubController.SetAccelerationUnits(setup.AccelerationUnits, motorIndex);
            HubController.SetVelocityUnits(setup.VelocityUnits, motorIndex);
            HubController.SetTorqueUnits(setup.TorqueUnits, motorIndex);

            HubController.SetAccelerationLimit(setup.Acceleration, motorIndex);
            HubController.SetVelocityLimit(setup.Velocity, motorIndex);
            // Throws ArgumentOutOfRangeException for torque outside 0-100, after units,
            // acceleration and velocity are already applied.
            HubController.SetGlobalTorque(setup.Torque, motorIndex);
        }

        /// <summary>
        /// Blocks the calling thread until homing ends and returns an already completed task; no
        /// timeout, so a homing that never ends never returns. HubController is not null-checked
        /// here.
        /// </summary>
        public Task<bool> Home(int motorIndex)
        {
            if (!HubController.HasHomingSetup(motorIndex))
            {
                throw new InvalidOperationException(
                    $"Motor {motorIndex} does not have a Home Setup");
            }

            HubController.Home(motorIndex);

            // Polled every 50 ms.
            while (HubController.IsHoming(motorIndex))
            {
                Thread.Sleep(50);
            }

            return Task.FromResult(HubController.WasHomed(motorIndex));
        }

        /// <summary>
        ///     This method would make the motor spin indefinitely until change has been
        ///     requested.
        ///     Use <see cref="SetupMotor"/> before hand to define
        ///     max acceleration and max velocity of motor.
        /// </summary>
        /// <param name="targetVelocity">
        ///     Value must be greater than 0.
        ///     Use the direction to reverse the motor.
        /// </param>
        /// <param name="direction">Motor orientation.</param>
        /// <param name="motorIndex">Index of the device</param>
        /// <returns>Task created</returns>
        public Task JogStart(double targetVelocity, MotorDirection direction, int motorIndex)
        {
            HubControllerValidation(motorIndex);

            // Stale alerts are cleared first so a previous stop or fault does not block the jog.
            ClearAlerts(motorIndex);

            HubController.Jog(targetVelocity, direction, motorIndex);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Shortcut for STOP when jog motor.
        /// </summary>
        /// <param name="motorIndex"></param>
        public void JogStop(int motorIndex)
        {
            Stop(motorIndex);
        }

        /// <summary>
        ///     This method would start a moving action on the given motor index.
        ///     The motor is given its estimated move time plus 500 ms to arrive.
        ///     If at the end counts(error) are not where they are supposed to be. This method
        ///     will throw an <see cref="InvalidOperationException"/>.
        ///     Use <see cref="SetupMotor"/> to define acceleration and maximum velocity of motor.
        /// </summary>
        /// <param name="targetCounts">
        ///     This is the target in counts you want the moto to move to.
        ///     <remarks>
        ///         This would assume that your motor is in counts presets, 
        ///         probably 800 or 6400 is recommended to send in this field.
        ///     </remarks>
        /// </param>
        /// <param name="targetIsAbsolute">This defined where to move, whether you want to move relative or absolute.</param>
        /// <param name="motorIndex">Index of the device</param>
        /// <exception cref="InvalidOperationException">Whenever something goes wrong with the moving action, it would throw Invalid Operation.</exception>
        /// <exception cref="TimeoutException">Thrown when the motor does not arrive in time.</exception>
        /// <returns>result whether it was a successful action.</returns>
        public Task Move(int targetCounts, bool targetIsAbsolute, int motorIndex)
        {
            //1. Check anything is wrong with hub controller.
            //2. Call a move command.
            //3. Wait to move to be done or wait up to the estimated move time. 
            try
            {
                //Validations
                HubControllerValidation(motorIndex);

                // Alerts are cleared before the estimate and move, since a move on a motor left in
                // alert after a stop would not start.
                ClearAlerts(motorIndex);

                //Calculate ETA time.
                double motorETAms = HubController.GetEstimatedMoveTime(targetCounts, targetIsAbsolute, motorIndex);

                //commands to move motor
                HubController.Move(targetCounts, targetIsAbsolute, motorIndex);

                //Wait to motor arrival or time out after the estimated move time.
                WaitForMotorArrival(motorETAms + 500, motorIndex);

                var currentError = HubController.GetPositionError(motorIndex);

                //Validate error.
                var maxPositionError = HubController.GetMotorResolution(motorIndex) switch
                {
                    MotorResolution.OneRev6400Counts => EnhancedMotorAllowedCountsError,
                    MotorResolution.OneRev800Counts => BasicMotorAllowedCountsError,
                    _ => throw new InvalidOperationException("Invalid motor resolution")
                };

                // Only exceeding the tolerance fails; an error equal to it passes.
                if (Math.Abs(currentError) > maxPositionError)
                {
                    throw new InvalidOperationException(
                        $"Position Error. Current: {Math.Round(HubController.GetMeasuredPosition(motorIndex), 4)}, " + 
                        $"Exp: {Math.Round(HubController.GetCommandedPosition(motorIndex), 4)}, Diff: {currentError}");
                }
            }
            finally
            {
                // Runs on success, timeout or validation failure alike, so the done flag is
                // re-armed for the next move.
                HubController.MoveIsDoneClear(motorIndex);
            }

            return Task.CompletedTask;
        }


        /// <summary>
        /// This method would stop instantly the device on the given index
        /// </summary>
        /// <param name="motorIndex">Index of the device</param>
        public void Stop(int motorIndex)
        {
            if (HubController == null)
            {
                throw new InvalidOperationException("No Hub Controllers found");
            }

            // Uses the emergency-stop code; ClearAlerts clears the resulting stop lock before the
            // next jog or move.
            HubController.MoveStop(cliNodeStopCodes.ESTOP_MOVE, motorIndex);
        }

        /// <summary>
        ///     This method wait until the point to point move its done, usually this
        ///     time its given by the <see cref="ClearPathHubController.GetEstimatedMoveTime"/>
        /// </summary>
        /// <remarks>
        ///     * This method was abstracted from the Move actions, it can also be reused.
        ///     But it will need to verify the motor enable status before.
        /// </remarks>
        /// <param name="motorETAms">
        ///     ETA of a Point To Point move before it erases the acknowledge flag. 
        ///     see <see cref="ClearPathHubController.GetEstimatedMoveTime"/> baseline for this ETA.
        /// </param>
        /// <param name="motorIndex">Index of the device</param>
        /// <exception cref="TimeoutException">
        ///     Throw an exception with the index of the motor and the waited time of arrival.
        /// </exception>
        private void WaitForMotorArrival(double motorETAms, int motorIndex)
        {
            // Polls every 50 ms; the wait can exceed the limit by up to one poll interval plus the
            // MoveIsDone call time.
            var sw = Stopwatch.StartNew();

            while (true)
            {
                if (HubController.MoveIsDone(motorIndex))
                {
                    break;
                }

                if (sw.Elapsed.TotalMilliseconds > motorETAms)
                {
                    throw new TimeoutException(
                        $"Timed out waiting for motor[{motorIndex}] arrival");
                }

                Thread.Sleep(50);
            }
        }

        /// <summary>
        ///     This method would change the enable state to true or false.
        ///     This method would wait until the motor is ready to move though.
        /// </summary>
        /// <remarks>
        ///     WARNING!!! - This method may change your home position.
        /// </remarks>
        /// <param name="state">
        ///     True to enable the motor, false to disable the motor.
        /// </param>
        /// <param name="motorIndex">
        ///     Index of the motor, used when you are using more than one devices connected.
        /// </param>
        /// <param name="timeoutWaitingForMotor">
        ///     Default is 2000 ms, this time is used as a timeout when you try Enable a device.
        ///     Its the waiting time for the device to change its state.
        /// </param>
        /// <exception cref="InvalidOperationException">
        ///     Thrown when there is no device in our collection.
        /// </exception>
        public void SetMotorEnabledState(bool state, int motorIndex, int timeoutWaitingForMotor = 2000)
        {
            if (HubController == null)
            {
                throw new InvalidOperationException("No Hub Controllers found");
            }

            // The enable request is sent first; only enabling waits for the motor to report ready, up
            // to timeoutWaitingForMotor ms.
            HubController.SetEnable(state, motorIndex);

            if (!state)
            {
                return;
            }

            HubController.WaitForMotorEnable(motorIndex, timeoutWaitingForMotor);
        }

        /// <summary>
        ///     This method would clear any alert found on the motor.
        ///     After STOP command was given this method must be called after any other command.
        /// 
        /// </summary>
        /// <remarks>
        ///     WARNING!!! *** If you didn't set a blocking alert, after "STOP" command was given
        ///     the alert would remain forever if it was set by any other process
        ///     or any external environment, you would need to assign this method after any other operation.
        /// </remarks>
        /// <param name="motorIndex"></param>
        /// <exception cref="InvalidOperationException"></exception>
        public void ClearAlerts(int motorIndex)
        {
            if (HubController == null)
            {
                throw new InvalidOperationException("No Hub Controllers found");
            }

            // HasAlert refreshes the status registers, so the description logged next reads
            // current values.
            if (HubController.HasAlert(motorIndex))
            {
                Log.Warning("Motor[{Index}] has alerts: {Alert}", motorIndex, HubController.GetAlertDescription(motorIndex));
                //Try to clear before sending the alert.
                if (HubController.ClearAlerts(motorIndex))
                {
                    var alert = HubController.GetAlertDescription(motorIndex);
                    Log.Error("Motor[{Index}] could not clear alerts: {Alert}", motorIndex, alert);
                    throw new InvalidOperationException($"Could not clear alerts. {alert}");
                }
            }
        }

        /// <summary>
        ///     Validate hub controller was found and the motor index given is enabled.
        /// </summary>
        /// <param name="motorIndex"></param>
        /// <exception cref="InvalidOperationException"></exception>
        private void HubControllerValidation(int motorIndex)
        {
            if (HubController == null)
            {
                throw new InvalidOperationException("No Hub Controllers found");
            }

            // Checks the enable request, not whether the motor has finished enabling.
            if (!HubController.GetEnable(motorIndex))
            {
                throw new InvalidOperationException($"Enable Motor '{motorIndex}' to be able to perform a move action.");
            }
        }
    }
}
