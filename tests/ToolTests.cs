/*
 * Runs the Inca calls for version, seed, options and states, modes, locks, paths, monitor, menu
 * buttons, message boxes, views and licences against one tool instance that ToolFixture starts
 * once for the class and closes afterwards. All tests of the class share that instance through the
 * inca field, so an option or other setting made in one test can still be in place in another.
 * Unconnected builds a second Inca whose connection is then closed, to check the value each call
 * returns when its request cannot be sent. ToolExitTests stays outside the fixture and starts its
 * own tool process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using de.dorsavel.cebra;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Version, seed, walkback control; settings, modes, locks, paths; monitor, menu buttons,
    /// message boxes, views; and licences against the stand-in tool.
    /// </summary>
    public class ToolTests : IClassFixture<ToolFixture>
    {
        /// <summary>
        /// Comes from the fixture, so every test of this class talks to the same connection and
        /// tool state.
        /// </summary>
        readonly Inca inca;

        public ToolTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
        }

        /// <summary> An Inca bound to the tool whose own connection is then dropped: its calls fail. </summary>
        static Inca Unconnected()
        {
            // false keeps the constructor from starting a tool; it binds to the one the fixture
            // already runs, so no error may be recorded before close drops the connection.
            Inca other = new Inca(false);
            Assert.False(other.IsToolErrorAvailable());
            other.close();
            return other;
        }

        [Fact]
        public void VersionSeedAndWalkbackControl()
        {
            // The exact version and seed are fixed answers of the tool in the test folder, not
            // values derived here.
            Assert.Equal("7.3.0", inca.GetCurrentVersion());
            Assert.Equal(48271, inca.CreateSeed());
            // These calls return nothing, so the test can only check that no tool error was
            // recorded after each.
            inca.SwitchCatchWalkbackOn();
            Assert.False(inca.IsToolErrorAvailable());
            inca.SwitchCatchWalkbackOff();
            Assert.False(inca.IsToolErrorAvailable());
        }

        [Fact]
        public void OptionsModesLocksAndPaths()
        {
            Assert.True(inca.SetOption("ConfirmDialogs: On"));
            Assert.Equal("On", inca.GetOption("ConfirmDialogs"));
            Assert.True(inca.SetOption("MeasureAndCalibrate: DAQModeStandard"));
            Assert.Equal("DAQModeStandard", inca.GetOption("MeasureAndCalibrate"));
            // A value outside the listed choices and a read-only state are both refused with
            // false, and the earlier value On stays in place.
            Assert.False(inca.SetOption("ConfirmDialogs: Maybe"));
            Assert.False(inca.SetOption("HardwareState: Disconnected"));
            Assert.Equal("On", inca.GetOption("ConfirmDialogs"));
            Assert.Equal("Show confirmation dialogs: On | Off", inca.GetOptionInformation("ConfirmDialogs"));
            Assert.Equal("Connected", inca.GetState("HardwareState"));
            Assert.Equal("State of the hardware connection (read only)", inca.GetStateInformation("HardwareState"));
            // Unknown selectors give null rather than an error result.
            Assert.Null(inca.GetOption("NoSuchOption"));
            Assert.Null(inca.GetStateInformation("NoSuchState"));

            Assert.Equal(0, inca.GetCurrentASAMMCD3Mode());
            Assert.Equal(0.1, inca.GetPollingCycleTimeTS());
            Assert.False(inca.GetDriveRecorderMode());
            Assert.True(inca.IsIndexAlignmentLeft());

            Assert.True(inca.SwitchToWorkbase());
            Assert.True(inca.IsWorkbaseActive());
            // Switching to the data set clears the workbase flag, so the two switches exclude each
            // other.
            Assert.True(inca.SwitchToDataSet());
            Assert.False(inca.IsWorkbaseActive());
            Assert.True(inca.SwitchToUserNamed("jobs6 user"));

            // a lock shows until it is undone, each on its own
            Assert.True(inca.LockTool());
            Assert.True(inca.LockDatabase());
            Assert.True(inca.IsToolLocked());
            Assert.True(inca.IsDatabaseLocked());
            Assert.True(inca.UnlockTool());
            Assert.False(inca.IsToolLocked());
            Assert.True(inca.IsDatabaseLocked());
            Assert.True(inca.UnlockDatabase());
            Assert.False(inca.IsDatabaseLocked());

            Assert.True(inca.RegisterASAP3ProcId(7));
            Assert.True(inca.SendASAP3Status(3));
            Assert.Equal(new[] { "CalibrationDataManager", "Viewer" }, inca.GetAllToolboxNames());

            // the stand-in answers its paths from its own folder, which is the tests' folder
            string dir = Path.GetDirectoryName(typeof(ToolTests).Assembly.Location) + Path.DirectorySeparatorChar;
            // sep ends each subfolder path, so every expected path carries a trailing separator
            // like dir.
            string sep = Path.DirectorySeparatorChar.ToString();
            Assert.Equal(dir, inca.GetApplicationProgramPath());
            Assert.Equal(dir + "AppData" + sep, inca.GetApplicationDataPath());
            Assert.Equal(dir + "Shared" + sep, inca.GetApplicationSharedPath());
            Assert.Equal(dir + "Log" + sep, inca.GetDORSAVELLogFilePath());
            Assert.Equal(dir + "Manual" + sep, inca.GetDORSAVELManualPath());
            // Only the temp path comes from the system rather than from the program folder.
            Assert.Equal(Path.GetTempPath(), inca.GetDORSAVELTempPath());
            Assert.Equal("en", inca.GetApplicationLanguage());
        }

        [Fact]
        public void MonitorMenuButtonsMessageBoxesAndViews()
        {
            // A GUID-named folder for each run keeps files from an earlier run from passing the
            // asserts; finally deletes it recursively.
            string folder = Path.Combine(Path.GetTempPath(), "jobs6-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                Assert.True(inca.ClearMonitor());
                Assert.True(inca.WriteToMonitor("first line"));
                Assert.True(inca.WriteToMonitor("second line"));
                // WriteReadyToMonitor adds the line Ready., which appears last in the written log.
                Assert.True(inca.WriteReadyToMonitor());
                // Without a file name the log is written as Monitor.log in the given folder.
                Assert.True(inca.WriteMonitorLogFileToPath(folder));
                Assert.Equal(new[] { "first line", "second line", "Ready." }, File.ReadAllLines(Path.Combine(folder, "Monitor.log")));

                // the file holds the lines written since the last clear
                Assert.True(inca.ClearMonitor());
                Assert.True(inca.WriteToMonitor("after clear"));
                Assert.True(inca.WriteMonitorLogFileToPathUsingFileName(folder, "jobs6.txt"));
                Assert.Equal(new[] { "after clear" }, File.ReadAllLines(Path.Combine(folder, "jobs6.txt")));
                // A folder that does not exist makes the write return false rather than throw.
                Assert.False(inca.WriteMonitorLogFileToPath(Path.Combine(folder, "no such folder")));

                Assert.True(inca.AddMenuButton("Run", "Jobs6", "Workspace_Exp"));
                Assert.True(inca.AddMenuButton("Stop", "Jobs6", "Workspace_Exp"));
                Assert.True(inca.SuppressMessageBoxes());
                Assert.True(inca.PermitMessageBoxes());

                // The MessageBox from WaitMessage reports itself as a dialog, and the view from
                // GetOpenedExperimentView as a view; both close with true while connected.
                MessageBox box = inca.WaitMessage("Jobs6: please wait");
                Assert.True(box.IsDialog());
                Assert.False(box.IsView());
                Assert.True(box.Close());

                View view = inca.GetOpenedExperimentView();
                Assert.True(view.IsView());
                Assert.False(view.IsDialog());
                Assert.True(view.BringToFront());
                Assert.True(view.Close());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LicenceManagerListsAndMakesFeaturesButGrantsNone()
        {
            DorsavelLicenseManager manager = inca.GetLicenseManager();
            // The version text is major.minor: 3 and 1 give 3.1, and 1 and 0 give 1.0.
            DorsavelLicenseFeature mine = manager.CreateUserDefinedFeature("Jobs6Licence", "Jobs6Feature", 3, 1);
            DorsavelLicenseFeature other = manager.CreateUserDefinedFeature("Jobs6Other", "Jobs6OtherFeature", 1, 0);
            Assert.Equal("Jobs6Licence", mine.Name());
            Assert.Equal("3.1", mine.Version());
            Assert.False(mine.IsSystemDefined());
            Assert.Equal("1.0", other.Version());

            DorsavelLicenseFeature[] all = manager.GetAllAvailableFeatures();
            // The list holds the two features the tool defines first, then the two created above
            // in creation order.
            Assert.Equal(new[] { "MCE_Calibration", "Flashing", "Jobs6Licence", "Jobs6Other" }, all.Select(f => f.Name()));
            DorsavelLicenseFeature flashing = manager.GetFeatureNamed("Flashing");
            Assert.Equal("2.1", flashing.Version());
            Assert.True(flashing.IsSystemDefined());
            Assert.Equal("Jobs6Other", manager.GetFeatureNamed("Jobs6Other").Name());

            // no licence is granted, to a system-defined feature or a user-defined one
            foreach (DorsavelLicenseFeature feature in new[] { flashing, mine })
            {
                Assert.False(feature.CheckOut());
                Assert.False(feature.IsCheckOut());
                Assert.False(feature.CheckIn());
            }
            // Heartbeat and IsActive are false here, yet writing to the licence log succeeds.
            Assert.False(manager.Heartbeat());
            Assert.False(manager.IsActive());
            Assert.True(manager.WriteToLogFile("jobs6: licence check"));
            Assert.False(inca.ExistsValidMCELicense());

            // an unknown name is wrapped without a check; the empty wrapper answers neutral values
            DorsavelLicenseFeature unknown = manager.GetFeatureNamed("NoSuchFeature");
            Assert.NotNull(unknown);
            Assert.Equal("", unknown.Name());
            Assert.False(unknown.CheckOut());
        }

        [Fact]
        public void StatesAndOptionsShareTheirSelectors()
        {
            // An option set through SetOption is read back through GetState, and the information
            // texts and HardwareState agree whichever getter is used.
            Assert.True(inca.SetOption("ConfirmDialogs: Off"));
            Assert.Equal("Off", inca.GetState("ConfirmDialogs"));
            Assert.Equal(inca.GetOptionInformation("ConfirmDialogs"), inca.GetStateInformation("ConfirmDialogs"));
            Assert.Equal(inca.GetState("HardwareState"), inca.GetOption("HardwareState"));
        }

        [Fact]
        public void CallsWithoutConnectionGiveNeutralValues()
        {
            Inca none = Unconnected();
            Assert.Null(none.GetCurrentVersion());
            Assert.Equal(0, none.CreateSeed());
            // Returns nothing and is expected not to throw without a connection.
            none.SwitchCatchWalkbackOn();

            // The neutral value differs per call: null for strings and arrays, false for actions,
            // 0 for the seed and -1 for the MCD3 mode, while GetPollingCycleTimeTS throws
            // ErrorResultException instead.
            Assert.Equal(-1, none.GetCurrentASAMMCD3Mode());
            Assert.Throws<ErrorResultException>(() => none.GetPollingCycleTimeTS());
            Assert.Null(none.GetOption("ConfirmDialogs"));
            Assert.False(none.SetOption("ConfirmDialogs: On"));
            Assert.False(none.SwitchToWorkbase());
            Assert.False(none.SwitchToUserNamed("jobs6 user"));
            Assert.False(none.LockTool());
            Assert.False(none.RegisterASAP3ProcId(7));
            Assert.False(none.SendASAP3Status(3));
            Assert.Null(none.GetAllToolboxNames());
            Assert.Null(none.GetApplicationProgramPath());
            Assert.Null(none.GetDORSAVELTempPath());

            Assert.False(none.WriteToMonitor("lost"));
            Assert.False(none.WriteReadyToMonitor());
            Assert.False(none.ClearMonitor());
            Assert.False(none.WriteMonitorLogFileToPath(Path.GetTempPath()));
            Assert.False(none.AddMenuButton("Run", "Jobs6", "Workspace_Exp"));
            Assert.False(none.SuppressMessageBoxes());
            Assert.Null(none.WaitMessage("lost"));
            Assert.Null(none.GetLicenseManager());
            Assert.False(none.ExistsValidMCELicense());

            // a message box and a view whose connection is gone close to false
            MessageBox box = inca.WaitMessage("Jobs6: closed box");
            // close on the wrapper drops only the wrapper's own connection; inca stays usable for
            // the next step.
            box.close();
            Assert.False(box.Close());
            // The experiment is reached through the Projects folder of the database and opened to
            // get a view; the cast expects Workspace_Exp to be an ExperimentEnvironment.
            View view = ((ExperimentEnvironment)inca.GetCurrentDataBase().GetItemInFolder("Workspace_Exp", "Projects")).OpenExperiment();
            view.close();
            Assert.False(view.BringToFront());
        }

        [Fact]
        public void LicenceWrappersWithoutToolObjectFailToNeutralValues()
        {
            // made as COM makes it: no connection and no tool object
            DorsavelLicenseFeature bare = new DorsavelLicenseFeature();
            // Name and Version give the empty string, not null, when no tool object stands behind
            // the wrapper.
            Assert.Equal("", bare.Name());
            Assert.Equal("", bare.Version());
            Assert.False(bare.CheckOut());
            Assert.False(bare.CheckIn());
            Assert.False(bare.IsCheckOut());
            Assert.False(bare.IsSystemDefined());

            DorsavelLicenseManager manager = inca.GetLicenseManager();
            // After close the manager returns null for lookups and creation and false for the
            // rest, unlike the empty wrapper an unknown name gives.
            manager.close();
            Assert.Null(manager.GetAllAvailableFeatures());
            Assert.Null(manager.GetFeatureNamed("Flashing"));
            Assert.Null(manager.CreateUserDefinedFeature("Jobs6Lost", "Lost", 1, 0));
            Assert.False(manager.Heartbeat());
            Assert.False(manager.IsActive());
            Assert.False(manager.WriteToLogFile("lost"));
        }

        [Fact]
        public void ShutDownTimeOutReadsJavaTimeOutWithAFloorOf250()
        {
            // The path is relative to the working directory; the original text is kept so finally
            // restores the file even when an assert fails.
            string ini = Path.Combine("Cebra", "cebra.ini"), original = File.ReadAllText(ini);
            try
            {
                // With no [java] section present the value is the floor of 250.
                Assert.Equal(250, Cebra.ShutDownTimeOut);
                // Each pair is the TimeOut text and the expected result: 1000 passes through, 100
                // is raised to 250, and the unparsable soon also gives 250.
                foreach (var setting in new[] { Tuple.Create("1000", 1000L), Tuple.Create("100", 250L), Tuple.Create("soon", 250L) })
                {
                    // Each round appends to original, so only one TimeOut is present at a time;
                    // the changing results show ShutDownTimeOut is read again on each access.
                    File.WriteAllText(ini, original + "\n[java]\nTimeOut=" + setting.Item1 + "\n");
                    Assert.Equal(setting.Item2, Cebra.ShutDownTimeOut);
                }
            }
            finally
            {
                File.WriteAllText(ini, original);
            }
        }
    }

    /// <summary>
    /// Cebra.exit ends every registered tool and then the process, unless the tool's start counted
    /// as made here; it runs only where that rule keeps the test run alive, with a stand-in of its own.
    /// </summary>
    public class ToolExitTests
    {
        [Fact]
        public void CebraExitShutsDownTheToolAndKeepsTheProcessThatStartedIt()
        {
            // Waits for any earlier tool to end, so the process started next is the one that
            // answers on the port.
            Assert.True(StartTests.WaitFor(() => !StartTests.Listening()));
            Process tool = Process.Start(new ProcessStartInfo("mono", "Inca.exe") { UseShellExecute = false });
            // Mono shares no named mutex between processes: this one stands for the tool's, so the
            // automatic start finds the tool running and counts as made here.
            Mutex toolMutex = new Mutex(false, "INCA Mutex");
            try
            {
                Assert.True(StartTests.WaitFor(StartTests.Listening));
                Inca inca = new Inca();
                Assert.Equal("7.3.0", inca.GetCurrentVersion());
                // automaticStart is private and static, so it is read through reflection.
                bool startedHere = (bool)typeof(Cebra).GetField("automaticStart", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.True(startedHere);   // else exit would end the test run

                Cebra.exit();
                Assert.True(tool.WaitForExit(5000));
                Assert.True(inca.CloseTool());   // drops the dead connection, so a later start sets up anew
            }
            finally
            {
                // Releasing the mutex and killing a tool that is still running happen even when an
                // assert fails, so later tests find the port free.
                toolMutex.Dispose();
                if (!tool.HasExited)
                    tool.Kill();
            }
        }
    }
}
