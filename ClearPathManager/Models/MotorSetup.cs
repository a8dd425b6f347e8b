namespace ClearPathManager.Models
{
    using global::sFndCLIWrapper;

    /// <summary>
    /// Immutable units and limits applied by ClearPathService.SetupMotor; units are applied before
    /// the limits.
    /// </summary>
    public class MotorSetup
    {
        /// <summary>
        /// Motor acceleration units
        /// </summary>
        public cliINode._accUnits AccelerationUnits { get; }

        /// <summary>
        /// Motor velocity units
        /// </summary>
        public cliINode._velUnits VelocityUnits { get; }

        /// <summary>
        /// Torque units
        /// </summary>
        public cliINode._trqUnits TorqueUnits { get; }

        /// <summary>
        /// Acceleration limit
        /// </summary>
        public double Acceleration { get; }

        /// <summary>
        /// Velocity Limits
        /// </summary>
        public double Velocity { get; }

        /// <summary>
        /// Torque Limits
        /// </summary>
        public double Torque { get; }

        /// <summary>
        /// Defaults are count units and 100 % of maximum torque; torque outside 0-100 is
        /// rejected when applied.
        /// </summary>
        public MotorSetup(double accel, double vel, double torque = 100,
            cliINode._accUnits accUnits = cliINode._accUnits.COUNTS_PER_SEC2, 
            cliINode._velUnits velUnits = cliINode._velUnits.COUNTS_PER_SEC, 
            cliINode._trqUnits trqUnits = cliINode._trqUnits.PCT_MAX)
        {
            Acceleration = accel;
            Velocity = vel;
            Torque = torque;
            AccelerationUnits = accUnits;
            VelocityUnits = velUnits;
            TorqueUnits = trqUnits;
        }
    }
}
