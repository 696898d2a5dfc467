/*
 * Drives the experiment opened in the shared Inca object through measuring, recording, online
 * control and RCI2 batch reads, and through the fallbacks after closing. Each test fetches the
 * experiment anew through Experiment(). Measure values come back as scalar, array or matrix items
 * according to the signal's shape. On a type mismatch, the typed physical-value reads throw
 * ErrorResultException for scalars and return null for arrays and matrices. Recording tests check
 * GetRecordingState after each command, so every start, pause and stop is confirmed by the next
 * read.
 */
using System;
using System.Linq;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Measuring, RCI2 fast access, the recorder and online experiment
    /// control on the opened experiment of the stand-in, and the local rules they rest on.
    /// </summary>
    public class MeasuringAndRecordingTests : IClassFixture<ToolFixture>
    {
        /// <summary>
        /// xUnit shares the fixture across the class, so every test works on the same opened
        /// experiment.
        /// </summary>
        private readonly Inca inca;

        public MeasuringAndRecordingTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
        }

        /// <summary>
        /// Assert.IsType both fails the test when no online experiment is opened and returns the
        /// value already cast.
        /// </summary>
        private IncaOnlineExperiment Experiment()
        {
            return Assert.IsType<IncaOnlineExperiment>(inca.GetOpenedExperiment());
        }

        [Fact]
        public void MeasuresScalarsArraysAndMatricesByLabel()
        {
            IncaOnlineExperiment x = Experiment();
            ExperimentDevice dev = x.GetDevice("EmuProbe:1");
            // Measurement is started first, and the running flag confirms it before any value is
            // read.
            Assert.True(x.StartMeasurement());
            Assert.True(x.IsMeasurementRunning());

            // GetMeasureValue returns the base type, and IsType narrows it to the scalar item.
            var speed = Assert.IsType<MeasureScalarData>(x.GetMeasureValue("nEngine"));
            Assert.Equal(850.0, speed.GetDoublePhysValue());
            // Traced: the implementation value 3400 times 0.25 gives the physical 850.
            Assert.Equal(3400.0, speed.GetImplValue());   // factor 0.25
            Assert.Equal(8000.0, speed.GetMeasureRangeMax());
            // The acquisition rate is set and read back as the same string, "100ms".
            Assert.True(speed.SetCurrentAcquisitionRate("100ms"));
            Assert.Equal("100ms", speed.GetCurrentAcquisitionRate());
            var coolant = Assert.IsType<MeasureScalarData>(x.GetMeasureValueInDevice("tCoolant", dev));
            // The long read works for tCoolant, whose value is integral. For nEngine the same read
            // fails (see ScalarReadsFollowTheSignalType…).
            Assert.Equal(85L, coolant.GetLongPhysValue());
            // An unknown label gives null rather than throwing.
            Assert.Null(x.GetMeasureValue("noSuchSignal"));

            // aKnock holds four values, and GetSize reports that count.
            var knock = Assert.IsType<MeasureArrayData>(x.GetMeasureValueWithAcquisitionRate("aKnock", "10ms"));
            Assert.Equal(new[] { 0.1, 0.2, 0.15, 0.05 }, knock.GetDoublePhysValue());
            Assert.Equal(4, knock.GetSize());
            // mLambda is 2 by 2. The outer array holds the rows, and GetXSize and GetYSize are
            // both 2.
            var lambda = Assert.IsType<MeasureMatrixData>(x.GetMeasureValueWithAcquisitionRateInDevice("mLambda", "100ms", dev));
            Assert.Equal(new[] { new[] { 1.0, 0.98 }, new[] { 1.02, 1.0 } }, lambda.GetDoublePhysValue());
            Assert.Equal(2, lambda.GetXSize());
            Assert.Equal(2, lambda.GetYSize());
            // Going through the measure element and then a rate gives the same shape as a direct
            // read.
            Assert.IsType<MeasureArrayData>(x.GetMeasureElement("aKnock").GetValueForAcquisitionRate("10ms"));

            Assert.True(x.StopMeasurement());
            Assert.False(x.IsMeasurementRunning());
        }

        [Fact]
        public void RecordsWithTheFileHeaderAndTriggerSettings()
        {
            IncaOnlineExperiment x = Experiment();
            Assert.Contains("MDF4", x.GetRecordingFileFormats());
            // The final true is the autoincrement flag, read back two lines below. The format is
            // stored exactly as given, "MDF".
            Assert.True(x.SetRecordingFileAttributes("j16_run", "/tmp/j16", "MDF", true));
            Assert.Equal("j16_run", x.GetRecordingFileName());
            Assert.Equal("/tmp/j16", x.GetRecordingPathName());
            Assert.Equal("MDF", x.GetRecordingFileFormat());
            Assert.True(x.GetRecordingFileAutoincrementFlag());
            // The arguments are positional: the user is the second and the vehicle the fifth, as
            // the reads that follow show.
            Assert.True(x.SetRecordingHeader("bench run", "tester", "lab", "j16", "car 2"));
            Assert.Equal("tester", x.GetRecordingHeaderUser());
            Assert.Equal("car 2", x.GetRecordingHeaderVehicle());

            // The formula check accepts known signal names joined by && and rejects a formula that
            // names an unknown signal.
            Assert.True(x.CheckRecordingTriggerFormula("nEngine > 1000 && tCoolant < 90"));
            Assert.False(x.CheckRecordingTriggerFormula("noSuchSignal > 1000"));
            MeasureDataItem speed = x.GetMeasureValue("nEngine");
            MeasureDataItem coolant = x.GetMeasureValue("tCoolant");
            // SetRecordingStateOf and SetStateFor with "REC" lead to the same state, REC, for
            // their items.
            Assert.True(x.SetRecordingStateOf(speed));
            Assert.True(x.SetStateFor("REC", coolant));
            Assert.Equal("REC", x.GetStateOf(coolant));
            Assert.Equal("REC", x.GetStateOf(speed));

            // A timed recording reports the recording state as active until it is stopped and
            // saved.
            Assert.True(x.RecordWithDuration(2.5));
            Assert.True(x.GetRecordingState());
            Assert.True(x.WriteEventComment("j16 marker", true));
            Assert.True(x.StopRecordingAndSaveAs("j16_run.mf4"));
            Assert.False(x.GetRecordingState());
            // The file saved just before is converted by name to the format "ASCII".
            Assert.True(x.ConvertMdfFile("j16_run.mf4", "ASCII"));
        }

        [Fact]
        public void ControlsWorkingDataScenariosNamesSolversAndTheLock()
        {
            IncaOnlineExperiment x = Experiment();
            ExperimentDevice dev = x.GetDevice("EmuProbe:1");
            Assert.True(x.ChangeWorkingData("Engine_DS_Ref"));
            // An unknown data set is refused with false.
            Assert.False(x.ChangeWorkingData("NoSuchDataSet"));
            Assert.True(x.SwitchCalibrationAccessOff());
            Assert.True(x.SwitchCalibrationAccessOn());
            Assert.True(x.InitializeHardwareWithECUReset());
            // The experiment offers only the scenario Default, so any other name is refused.
            Assert.Equal(new[] { "Default" }, x.GetScenarioNames());
            Assert.True(x.ActivateScenario("Default"));
            Assert.False(x.ActivateScenario("NoSuchScenario"));
            Assert.True(x.EnableFULIAccess("nEngine", dev));

            // Display identifiers are translated per device into ASAP2 labels. An unknown
            // identifier gives null.
            Assert.Equal("nEngine", x.GetAsap2NameForDisplayIdentifier("EngineSpeed", dev));
            Assert.Equal("tCoolant", x.GetAsap2NameForDisplayIdentifier("CoolantTemp", dev));
            Assert.Null(x.GetAsap2NameForDisplayIdentifier("NoSuchDisplay", dev));
            Assert.Equal("Experiment loaded", x.GetLastTSMessageStringBuffered(false));
            Assert.Equal(new[] { "KC_IdleSpeed", "KL_Limit" }, x.GetAllActiveCalibrationLabels());

            Assert.Equal(new[] { "PlantModel", "Controller" }, x.GetAllExperimentSolverBlockLabels());
            Assert.Contains("Heun", x.GetAllSolverIntegratorLabels());
            // The second numeric argument of SetIntegratorHeunForSolver is read back as parameter
            // "h", traced: 0.002.
            Assert.True(x.SetIntegratorHeunForSolver("Controller", 0.02, 0.002));
            // The single-parameter setter names the parameter first, then the solver, then the
            // value.
            Assert.True(x.SetIntegratorParameterForSolver("dt", "PlantModel", 0.05));
            Assert.Equal("Heun", x.GetIntegratorNameForSolver("Controller"));
            Assert.Equal(0.002, x.GetIntegratorParameterForSolver("h", "Controller"));
            Assert.Equal(0.05, x.GetIntegratorParameterForSolver("dt", "PlantModel"));
            // An unknown solver is refused by the setter and gives null from the name getter.
            Assert.False(x.SetIntegratorEulerForSolver("NoSuchSolver", 0.01, 0.001));
            Assert.Null(x.GetIntegratorNameForSolver("NoSuchSolver"));
            // An unknown parameter gives -1 rather than null or an exception.
            Assert.Equal(-1, x.GetIntegratorParameterForSolver("noSuchParameter", "PlantModel"));

            // The lock flag follows Lock and Unlock directly.
            Assert.True(x.LockExperiment());
            Assert.True(x.IsExperimentLocked());
            Assert.True(x.UnlockExperiment());
            Assert.False(x.IsExperimentLocked());
        }

        [Fact]
        public void MendedFourArgumentTriggerSelectorStartsTheRecording()
        {
            IncaOnlineExperiment x = Experiment();
            // Stopping and discarding first returns true here and clears any recording left on the
            // shared experiment, so the state checked three lines below comes from this call
            // alone.
            Assert.True(x.StopAndDiscardRecording());
            // The argument order is start formula, pre-time, stop formula, post-time. No tool
            // error follows, and recording starts.
            Assert.True(x.RecordWithStartTriggerPreTimeStopTriggerPostTime("nEngine > 1000", 0.5, "nEngine < 900", 1.5));
            Assert.False(x.IsToolErrorAvailable());
            Assert.True(x.GetRecordingState());
            Assert.True(x.StopAndDiscardRecording());

            // The stop formula travels in the stopTrigger: slot: an unknown signal there is refused.
            Assert.False(x.RecordWithStartTriggerPreTimeStopTriggerPostTime("nEngine > 1000", 0.5, "noSuchSignal < 900", 1.5));
            // After the refused stop formula, no recording is running.
            Assert.False(x.GetRecordingState());

            // The unmended form (three colons, four arguments) is refused, not taken as some other call.
            var slip = new InstanceMethodCall(x, "recordWithStartTrigger:stopTrigger:preTime:postTime", x);
            slip.appendParameter("nEngine > 1000");
            slip.appendParameter("nEngine < 900");
            slip.appendParameter(0.5);
            slip.appendParameter(1.5);
            x.call(slip);
            // The refused call leaves a tool error, and reading its boolean result throws instead
            // of yielding false.
            Assert.True(x.IsToolErrorAvailable());
            Assert.Throws<ErrorResultException>(() => slip.ResultBoolean);
            Assert.False(x.GetRecordingState());
        }

        [Fact]
        public void RecordingCommandsSwitchTheRecordingState()
        {
            IncaOnlineExperiment x = Experiment();
            Assert.True(x.StartRecording());   // reads an object answer
            Assert.True(x.GetRecordingState());
            // Pausing counts as not recording in GetRecordingState.
            Assert.True(x.PauseRecording());
            Assert.False(x.GetRecordingState());
            Assert.True(x.RecordWithManuelStop());   // alias of RecordWithManualStop
            Assert.True(x.GetRecordingState());
            // The manual stop trigger ends the recording started with a manual stop.
            Assert.True(x.SendManualStopTrigger());
            Assert.False(x.GetRecordingState());
            // An incomplete start formula is refused, and no recording begins.
            Assert.False(x.RecordWithStartTriggerPreTimeManualStop("nEngine >", 1.0));
            Assert.False(x.GetRecordingState());
            Assert.True(x.RecordWithManualStartPreTimeStopTriggerPostTime(1.0, "tCoolant > 95", 2.0));
            Assert.True(x.GetRecordingState());
            // Stopping with a file name and a format ends the recording that the manual start
            // begun.
            Assert.True(x.StopRecording("j16_manual.mf4", "MDF4"));
            Assert.False(x.GetRecordingState());
        }

        [Fact]
        public void ScalarReadsFollowTheSignalTypeAndThrowOnAMismatch()
        {
            IncaOnlineExperiment x = Experiment();
            var fan = (MeasureScalarData)x.GetMeasureValue("bFanOn");
            // bFanOn is a boolean signal, so the double read throws ErrorResultException instead
            // of converting.
            Assert.True(fan.GetBooleanPhysValue());
            Assert.Throws<ErrorResultException>(() => fan.GetDoublePhysValue());
            var gear = (MeasureScalarData)x.GetMeasureValue("sGearText");
            // sGearText is read as text through the char read, and the integer read throws.
            Assert.Equal("First", gear.GetCharPhysValue());
            Assert.Throws<ErrorResultException>(() => gear.GetIntegerPhysValue());

            var speed = (MeasureScalarData)x.GetMeasureValue("nEngine");
            // The float read accepts the double value 850.
            Assert.Equal(850f, speed.GetFloatPhysValue());
            // a double is no long: the long read falls back to the int read, which fails too
            var e = Assert.Throws<ErrorResultException>(() => speed.GetLongPhysValue());
            // The message names the integer read, which shows that the long read fell back to it.
            Assert.Contains("GetIntegerPhysValue", e.Message);
            var coolant = (MeasureScalarData)x.GetMeasureValue("tCoolant");
            // An integer signal reads both as int 85 and widened to double 85.0.
            Assert.Equal(85, coolant.GetIntegerPhysValue());
            Assert.Equal(85.0, coolant.GetDoublePhysValue());
        }

        [Fact]
        public void ArrayAndMatrixReadsWidenIntegersAndGiveNullOnAMismatch()
        {
            IncaOnlineExperiment x = Experiment();
            var temps = (MeasureArrayData)x.GetMeasureValue("aCylTemp");
            // An integer array reads widened to long and to double with the same four values.
            Assert.Equal(new long[] { 410, 415, 408, 412 }, temps.GetLongPhysValue());
            Assert.Equal(new[] { 410.0, 415, 408, 412 }, temps.GetDoublePhysValue());
            // The maximum size 6 differs from the four current entries.
            Assert.Equal(6, temps.GetMaxSize());
            // A boolean read on a numeric array gives null, not an exception.
            Assert.Null(temps.GetBooleanPhysValue());

            var knock = (MeasureArrayData)x.GetMeasureValue("aKnock");
            // A double array gives null for the integer and long reads, but can be read as float.
            Assert.Null(knock.GetIntegerPhysValue());
            Assert.Null(knock.GetLongPhysValue());
            Assert.Equal(new[] { 0.1f, 0.2f, 0.15f, 0.05f }, knock.GetFloatPhysValue());

            var lambda = (MeasureMatrixData)x.GetMeasureValue("mLambda");
            Assert.Null(lambda.GetIntegerPhysValue());
            Assert.Null(lambda.GetLongPhysValue());
            Assert.Null(lambda.GetBooleanPhysValue());
            // The implementation value equals the physical one here, so mLambda has no conversion
            // factor.
            Assert.Equal(new[] { new[] { 1.0, 0.98 }, new[] { 1.02, 1.0 } }, lambda.GetImplValue());
        }

        [Fact]
        public void MeasureFactoryAsksTheMeasureGateBeforeTheShape()
        {
            IncaOnlineExperiment x = Experiment();
            // A calibration item fails the measure check and gives null before its shape is looked
            // at. Measure items are sorted by shape, even when already typed.
            Assert.Null(MeasureDataItem.factory(x, x.GetCalibrationValue("KC_IdleSpeed")));
            Assert.IsType<MeasureArrayData>(MeasureDataItem.factory(x, x.GetMeasureValue("aKnock")));
            Assert.IsType<MeasureMatrixData>(MeasureDataItem.factory(x, x.GetMeasureValue("mLambda")));
            Assert.IsType<MeasureScalarData>(MeasureDataItem.factory(x, x.GetMeasureValue("bFanOn")));
        }

        [Fact]
        public void Rci2BatchReadKeepsOneEntryPerLabelWithItsHandles()
        {
            IncaOnlineExperiment x = Experiment();
            // The three arrays run in parallel: index i of each gives the device, rate and label
            // of one request.
            MeasureDataItem[] items = x.GetMeasurementsWithRCI2(
                new[] { "EmuProbe:1", "EmuProbe:1", "EmuProbe:1" },
                new[] { "10ms", "10ms", "100ms" },
                new[] { "nEngine", "noSuchSignal", "tCoolant" });
            // The result keeps one slot per request. The unknown label leaves null at its own
            // index, so the later entries do not shift.
            Assert.Equal(3, items.Length);
            Assert.Null(items[1]);
            var speed = Assert.IsType<MeasureScalarData>(items[0]);
            var coolant = Assert.IsType<MeasureScalarData>(items[2]);
            Assert.Equal(850.0, speed.GetDoublePhysValue());
            Assert.Equal(85, coolant.GetIntegerPhysValue());
            // Every signal handle is 16 bytes long. Different labels get different handles.
            Assert.Equal(16, speed.GetRCI2SignalHandle().Length);
            Assert.Equal(1, speed.GetRCI2GrpHandle()[0]);     // 10ms is the device's first rate
            Assert.Equal(2, coolant.GetRCI2GrpHandle()[0]);   // 100ms its second
            Assert.NotEqual(speed.GetRCI2SignalHandle(), coolant.GetRCI2SignalHandle());

            // Activation returns a 16-byte reference. Deactivating succeeds on a newly fetched
            // item for the same label.
            sbyte[] reference = x.GetMeasureValue("aKnock").ActivateRci2();
            Assert.Equal(16, reference.Length);
            Assert.True(x.GetMeasureValue("aKnock").DeActivateRci2());
        }

        [Fact]
        public void WithoutConnectionTheCallsGiveTheirFallbacks()
        {
            IncaOnlineExperiment x = Experiment();
            MeasureDataItem speed = x.GetMeasureValue("nEngine");
            var lambda = (MeasureMatrixData)x.GetMeasureValue("mLambda");
            // The experiment and both items are closed before any call, so every assertion below
            // shows a fallback without a connection.
            x.close();
            speed.close();
            lambda.close();

            // The fallbacks differ per call: some throw ErrorResultException, reads give null,
            // commands give false, the recording time gives 0 and the integrator parameter gives
            // -1.
            Assert.Throws<ErrorResultException>(() => x.GetLastTSMessageCategoryBuffered(true));
            Assert.Null(x.GetLastTSMessageStringBuffered(true));
            Assert.Throws<ErrorResultException>(() => speed.GetMeasureRangeMin());
            Assert.Throws<ErrorResultException>(() => ((MeasureScalarData)speed).GetDoublePhysValue());
            Assert.Null(speed.ActivateRci2());
            Assert.Null(lambda.GetDoublePhysValue());
            Assert.Null(x.GetMeasurementsWithRCI2(new[] { "EmuProbe:1" }, new[] { "10ms" }, new[] { "nEngine" }));
            Assert.Null(x.GetMeasureValue("nEngine"));
            Assert.False(x.SwitchCalibrationAccessOn());
            Assert.False(x.StartRecording());
            Assert.False(x.GetRecordingState());
            Assert.Equal(0, x.GetActualRecordingTimeMs());
            Assert.Equal(-1, x.GetIntegratorParameterForSolver("dt", "PlantModel"));
        }
    }
}
