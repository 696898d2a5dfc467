/*
 * Checks how an Inca object starts, reaches and ends the external tool process, using a TCP probe
 * on the port from Cebra/cebra.ini to tell whether the tool is listening. Listening and WaitFor
 * are also used by the other test classes to wait until an earlier tool has stopped. Each test
 * first waits for the port to close, so no earlier instance answers in its place.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The start of the library against the stand-in tool, as the README runs it: from the folder
    /// that holds Inca.exe and Cebra/cebra.ini (the test runner's folder).
    /// </summary>
    public class StartTests
    {
        /// <summary> The tool's port, from the Cebra/cebra.ini beside the tests. </summary>
        internal static readonly int Port = int.Parse(new de.dorsavel.util.IniFile("Cebra/cebra.ini").IniReadValue("port", "INCA"));

        /// <summary>
        /// Opens a TCP connection to the loopback address on Port and disposes it at once; a
        /// refused connection raises SocketException, which counts as not listening.
        /// </summary>
        internal static bool Listening()
        {
            try
            {
                using (new TcpClient("127.0.0.1", Port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Polls up to 100 times with 50 ms sleeps, so it waits about five seconds at most; the
        /// final call decides the result.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(50);
            return condition();
        }

        [Fact]
        public void NewIncaStartsTheToolAndCloseToolEndsIt()
        {
            Assert.True(WaitFor(() => !Listening()));
            Inca inca = new Inca();
            Assert.False(inca.IsToolErrorAvailable());
            Assert.False(string.IsNullOrEmpty(inca.GetCurrentVersion()));
            Assert.True(inca.CloseTool());
            Assert.True(WaitFor(() => !Listening()));

            // With false nothing is started, so after CloseTool the object records error 920 and
            // queries give null.
            Inca none = new Inca(false);
            Assert.True(none.IsToolErrorAvailable());
            Assert.Equal(920, none.GetToolErrorCode());
            Assert.Equal("No connection", none.GetToolErrorMessage());
            Assert.Null(none.GetCurrentVersion());
        }

        [Fact]
        public void DisconnectFromToolLeavesTheToolRunning()
        {
            Assert.True(WaitFor(() => !Listening()));
            Process tool = Process.Start(new ProcessStartInfo("mono", "Inca.exe") { UseShellExecute = false });
            try
            {
                Assert.True(WaitFor(Listening));
                Inca first = new Inca(false);
                Assert.False(first.IsToolErrorAvailable());
                Assert.True(first.DisconnectFromTool());
                Assert.False(tool.WaitForExit(500));

                Inca second = new Inca(false);
                Assert.False(string.IsNullOrEmpty(second.GetCurrentVersion()));
                Assert.True(second.CloseTool());
                Assert.True(tool.WaitForExit(5000));
            }
            finally
            {
                if (!tool.HasExited)
                    tool.Kill();
            }
        }
    }
}
