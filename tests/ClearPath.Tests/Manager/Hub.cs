namespace ClearPath.Tests.Manager
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using ClearPathManager.Models;
    using ClearPathManager.Motion;
    using ClearPathManager.Services;
    using ClearPathManager.Settings;
    using global::sFndCLIWrapper;
    using IDEA.CommonModels.Connection;
    using Xunit;

    /// <summary>
    /// The simulated hub opened through the service (as the host does) or through the controller alone;
    /// Dispose closes it so the next test starts clean.
    /// </summary>
    internal sealed class Hub : IDisposable
    {
        public const string Port = "/dev/ttyS0";
        public const string Enhanced = "CPM-SCSK-2321S-EQNA";
        public const string Basic = "CPM-SCSK-2321S-RQNA";

        /// <summary>Moves finish in a fraction of a second with these limits (counts units).</summary>
        public static readonly MotorSetup Fast = new MotorSetup(1_000_000, 100_000);

        public ClearPathService Service { get; }

        public ClearPathHubController Controller { get; }

        private Hub(ClearPathService service, ClearPathHubController controller)
        {
            Service = service;
            Controller = controller;
        }

        public static void Configure(string motors, string hubPort = Port)
        {
            Environment.SetEnvironmentVariable("CLEARPATH_SIM_PORT", hubPort);
            Environment.SetEnvironmentVariable("CLEARPATH_SIM_MOTORS", motors);
        }

        public static ClearPathMotorDescriptor Descriptor(string comPort = Port) =>
            new ClearPathMotorDescriptor(new Rs232ConnectionDescriptor { COMPort = comPort }) { Enabled = true };

        /// <summary>Opens the hub through the service; Controller is the device the service opened.</summary>
        public static Hub Open(string motors, ClearPathService service = null)
        {
            Configure(motors);
            service ??= new ClearPathService();
            return new Hub(service, service.Open(Descriptor()));
        }

        /// <summary>Opens the hub through the service with every motor enabled and set up for fast moves.</summary>
        public static Hub OpenEnabled(string motors)
        {
            var hub = Open(motors);
            hub.Service.EnableAllMotors();
            for (var i = 0; i < hub.Controller.NumDevices; i++)
            {
                hub.Service.SetupMotor(Fast, i);
            }

            return hub;
        }

        /// <summary>Connects a controller alone.</summary>
        public static Hub Connect(string motors)
        {
            Configure(motors);
            var controller = new ClearPathHubController();
            controller.Connect(Port);
            return new Hub(null, controller);
        }

        /// <summary>The wrapper's node for a motor, for state the manager does not expose.</summary>
        public static cliINode Node(int index) => new cliSysMgr().Ports(0).Nodes(index);

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 5000)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "Timed out waiting for the motor.");
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            if (Service != null)
            {
                Service.Close();
            }
            else
            {
                Controller.Disconnect();
            }
        }
    }
}
