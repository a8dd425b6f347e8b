/*
 * Opens the simulated hub through the wrapper for one test and closes it on Dispose. The
 * constructor points the simulator at one serial port and two motors through environment
 * variables. It then checks that port discovery reports exactly that port, opens the port, and
 * waits up to five seconds for it to come online. Nodes handed out by Node or Ready are recorded
 * so that Dispose can release them before the ports close. WaitFor is the polling helper the tests
 * use for asynchronous results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using sFndCLIWrapper;
using Xunit;

namespace ClearPath.Tests.Wrapper
{
    /// <summary>Opens the simulated hub through the wrapper (port 0) and closes it again.</summary>
    sealed class WrapperHub : IDisposable
    {
        /// <summary>Node 0: 6400 counts/rev with a homing setup; node 1: 800 counts/rev, no homing setup.</summary>
        public const string Motors = "CPM-SCSK-2321S-EQNA+home,CPM-SCSK-2321S-RQNA";

        public readonly cliSysMgr Mgr = new cliSysMgr();
        public readonly cliIPort Port;
        /// <summary>
        /// Holds each node handed out by Node, including those returned through Ready, so that
        /// Dispose releases them.
        /// </summary>
        readonly List<cliINode> nodes = new List<cliINode>();

        public WrapperHub()
        {
            // Set before discovery. The assertion below requires the scan to find exactly this one
            // port.
            Environment.SetEnvironmentVariable("CLEARPATH_SIM_PORT", "/dev/ttyS0");
            Environment.SetEnvironmentVariable("CLEARPATH_SIM_MOTORS", Motors);
            var found = new List<string>();
            Mgr.FindComHubPorts(found);
            Assert.Equal(new[] { "/dev/ttyS0" }, found);
            Mgr.ComPortHub(0, found[0], cliSysMgr._netRates.NET_RATE_115200);
            // Opens only the port set up at index 0.
            Mgr.PortsOpen(1);
            Port = Mgr.Ports(0);
            Assert.True(Port.WaitForOnline(5000));
        }

        public cliINode Node(int index)
        {
            // Indices outside 0 to NodeCount - 1 throw ArgumentOutOfRangeException.
            cliINode node = Port.Nodes(index);
            nodes.Add(node);
            return node;
        }

        /// <summary>The node enabled and ready, with limits that make moves finish in milliseconds.</summary>
        public cliINode Ready(int index)
        {
            cliINode node = Node(index);
            // High limits make test moves finish within milliseconds.
            node.Motion.AccLimit.Value(1000000.0);
            node.Motion.VelLimit.Value(100000.0);
            node.EnableReq(true);
            // Enabling takes effect asynchronously, so this polls until the node is ready to move.
            WaitFor(() => node.Motion.IsReady());
            return node;
        }

        public static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                // Fails the test once 5000 ms have passed. The 2 ms sleep keeps the loop from
                // spinning.
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out waiting");
                Thread.Sleep(2);
            }
        }

        public void Dispose()
        {
            // Nodes are released first, then the ports are closed, then the port and manager
            // wrappers are disposed.
            foreach (cliINode node in nodes) node.Dispose();
            Mgr.PortsClose();
            Port.Dispose();
            Mgr.Dispose();
        }
    }
}
