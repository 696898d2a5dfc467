/*
 * xUnit tests that drive an opened experiment through the tool API and check that every read
 * returns exactly what an earlier write put there. Each test runs on a fresh class instance, but
 * all instances share one ToolFixture. The constructor pulls the Inca handle and the opened
 * experiment from that fixture, so every test starts from the same experiment object. Tests touch
 * separate labels, so the order in which xUnit runs them does not change the results. Failed calls
 * are checked as false or null returns, or as the one thrown ErrorResultException.
 */
using System;
using System.IO;
using System.Linq;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary> Experiments, their elements and devices, and calibration values against the stand-in; each test has its own items. </summary>
    public class ExperimentTests : IClassFixture<ToolFixture>
    {
        /// <summary>
        /// Filled once per test instance from the shared fixture; no test reassigns them.
        /// </summary>
        readonly Inca inca;
        readonly Experiment exp;

        /// <summary>
        /// xUnit injects the single ToolFixture created for this class. The experiment is fetched
        /// here, so a failure to get it fails every test at construction.
        /// </summary>
        public ExperimentTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
            exp = inca.GetOpenedExperiment();
        }

        /// <summary>
        /// Assert.IsType demands the exact runtime type, not a subclass. The lookup therefore both
        /// checks which wrapper came back and returns it already typed, and a null result fails the
        /// assertion.
        /// </summary>
        T Value<T>(string label) where T : class => Assert.IsType<T>(exp.GetCalibrationValue(label));

        [Fact]
        public void OpenExperimentUseItsViewAndWriteADcmFile()
        {
            // The environment is looked up by item name and folder in the current database;
            // opening it yields the view the rest of the test works on.
            var env = Assert.IsType<ExperimentEnvironment>(inca.GetCurrentDataBase().GetItemInFolder("Workspace_Exp", "Projects"));
            IncaExperimentView view = env.OpenExperiment();
            Assert.Equal("\\Projects\\Workspace_Exp", view.GetExperimentEnvironmentPathName());
            Assert.Equal("\\Projects\\Workspace_HWC", view.GetHardwareConfigurationPathName());
            Assert.IsType<IncaOnlineExperiment>(view.GetExperiment());
            Assert.IsType<IncaOnlineExperiment>(inca.GetOpenedExperimentView().GetExperiment());

            // Grouping is switched on and then off again, and the check after it shows that this
            // toggle does not mark the experiment as changed.
            Assert.True(view.SetGroupedDevices(1));
            Assert.True(view.IsGroupedDevices());
            Assert.True(view.SetGroupedDevices(0));
            Assert.False(view.IsGroupedDevices());
            Assert.False(view.IsExperimentChanged());

            // One calibration element and one measure element are mixed in a single array, because
            // the view accepts the common ExperimentElement base type.
            ExperimentElement[] elements = { exp.GetCalibrationElement("KM_Matrix"), exp.GetMeasureElement("nEngine") };
            Assert.True(view.OpenViewsForExperimentElements(elements));
            Assert.True(view.UpdateViewForExperimentElement(elements[0]));
            // The cast works only because index 1 holds the measure element "nEngine"; 4 is the
            // label limit for the opened view.
            Assert.True(view.OpenViewForMeasureElementWithMaxLabels((MeasureElement)elements[1], 4));
            ExperimentDataItem[] items = { exp.GetCalibrationValue("KD_RpmAxis"), exp.GetCalibrationValue("KL_Limit"), exp.GetCalibrationValue("KM_Matrix") };
            Assert.True(view.OpenViewsForExperimentDataItems(items));
            // The measure element's value is cast to MeasureDataItem and opened with a limit of
            // two labels.
            Assert.True(view.OpenViewsForMeasureDataItemsWithMaxLabels(new[] { (MeasureDataItem)elements[1].GetValue() }, 2));

            // A Guid in the name gives each run its own temp file, so runs cannot collide, and the
            // finally block removes the file even when an assertion fails.
            string file = Path.Combine(Path.GetTempPath(), "jobs10-" + Guid.NewGuid() + ".dcm");
            try
            {
                // The three items are written in order, and each expected block below is matched
                // as a substring with "\n" line ends and three-space indents.
                Assert.True(view.WriteCalibrationElementsToDCMFile(items, file));
                string dcm = File.ReadAllText(file);
                Assert.Contains("FESTWERTEBLOCK KD_RpmAxis 4\n   WERT 800 1500 3000 6000\nEND", dcm);
                Assert.Contains("KENNLINIE KL_Limit 4\n   ST/X 800 1500 3000 6000\n   WERT 10 20 30 40\nEND", dcm);
                // The matrix is written as a 2 @ 2 block with one WERT line per row: 1 2, then 3
                // 4.
                Assert.Contains("FESTWERTEBLOCK KM_Matrix 2 @ 2\n   WERT 1 2\n   WERT 3 4\nEND", dcm);
            }
            finally { File.Delete(file); }
            // A target folder that does not exist makes the write return false rather than throw,
            // so nothing is left to delete.
            Assert.False(view.WriteCalibrationElementsToDCMFile(items, Path.Combine(Path.GetTempPath(), "no-such-folder-10", "x.dcm")));

            // Calibration views and measure views are closed separately before all views, and the
            // experiment is saved last.
            Assert.True(view.CloseAllAPICalibrationViews());
            Assert.True(view.CloseAllAPIMeasureViews());
            Assert.True(view.CloseAllViews());
            Assert.True(view.SaveExperiment());
        }

        [Fact]
        public void BrowseElementsAndDevices()
        {
            // The device name carries an instance suffix after the colon; an unknown name returns
            // null rather than throwing.
            ExperimentDevice dev = exp.GetDevice("EmuProbe:1");
            Assert.IsType<WorkbaseDevice>(dev);
            Assert.Null(exp.GetDevice("NoSuchDevice"));
            ExperimentDevice[] all = exp.GetAllDevices();
            // GetAllDevices keeps a fixed order, which the index-based checks below rely on:
            // all[1] is the KWP2000 device and all[2] the CARB device.
            Assert.Equal(new[] { "EmuProbe:1", "KWP2000:1", "CARB:1", "EcuPages:1" }, all.Select(d => d.GetName()));
            Assert.IsType<CarbDevice>(all[2]);

            // "*" matches any suffix and the plain browse is case-sensitive, so "kc_*" finds
            // nothing. The case-insensitive browse scoped to the device finds the same three
            // labels.
            Assert.Equal(new[] { "KC_IdleSpeed", "KC_Text", "KC_Count" }, exp.BrowseCalibrationElement("KC_*").Select(e => e.GetName()));
            Assert.Empty(exp.BrowseCalibrationElement("kc_*"));
            Assert.Equal(3, exp.BrowseCaseInsensitiveCalibrationElementInDevice("kc_*", dev).Length);
            Assert.Equal(new[] { "nEngine" }, exp.BrowseCaseInsensitiveMeasureElementInDevice("N*", dev).Select(e => e.GetName()));
            // "?" matches exactly one character, so "t?oolant" matches only "tCoolant".
            Assert.Equal("tCoolant", Assert.Single(exp.BrowseExperimentElement("t?oolant")).GetName());
            Assert.Equal("KC_IdleSpeed", Assert.IsType<Asap2Characteristic>(exp.GetCalibrationElement("KC_IdleSpeed").GetAsap2Label()).GetName());
            Assert.IsType<TwoDTableCalibrationElement>(exp.GetExperimentElementForCaseInsensitiveLabel("kf_map"));
            Assert.IsType<MatrixMeasureElement>(exp.GetMeasureElementInDevice("mLambda", dev));
            Assert.Null(exp.GetCalibrationElement("mLambda"));
            Assert.Equal("10ms", exp.GetDefaultRasterForMeasureElementInDevice("nEngine", dev));
            // The consumers of a shared axis come back in a fixed order: the curve first, then the
            // map.
            Assert.Equal(new[] { "KL_Shared", "KF_Shared" }, exp.GetDependentCommonAxisConsumers("KA_Shared"));
            // The flat hardware list for the active configuration holds a single workbase device,
            // even though the experiment lists four devices.
            HWDevice[] flat = exp.GetHWDevicesFlat(inca.GetCurrentDataBase().GetActiveHardwareConfiguration());
            Assert.Equal("EmuProbe:1", Assert.IsType<HWWorkbaseDevice>(Assert.Single(flat)).GetName());

            Assert.Equal("EmuProbe", dev.GetDeviceType());
            Assert.Equal("Engine_Module", dev.GetASAP2Module().GetName());
            Assert.Equal("\\Projects\\Engine", dev.GetProjectDataBasePath());
            // The rates come back in a fixed order; that position is what the RCI2 group number
            // below is derived from.
            Assert.Equal(new[] { "10ms", "100ms", "1000ms" }, dev.GetAllAcquisitionRates());
            Assert.True(dev.IsAcquisitionRateAvailable("100ms"));
            Assert.False(dev.IsAcquisitionRateAvailable("5ms"));
            // The sample rate is given in seconds, so "10ms" yields 0.01.
            Assert.Equal(0.01, dev.GetSampleRateFor("10ms"));
            Assert.True(dev.IsActive());
            Assert.False(dev.IsKwp2000Device());
            Assert.True(all[1].IsKwp2000Device());
            Assert.True(dev.StartTargetOS());
            // RCI2 reference: device id, then the group number (position in the rate list)
            sbyte[] rci2 = dev.ActivateRci2ForAcquisitionRate("100ms");
            // The cast through Array reinterprets the sbyte[] as byte[] without copying. ToInt64
            // at offset 8 reads the second 8-byte field. "100ms" is at zero-based index 1 in the
            // rate list, so its one-based group is 2.
            Assert.Equal(2L, BitConverter.ToInt64((byte[])(Array)rci2, 8));
            Assert.True(dev.DeActivateRci2ForAcquisitionRate("100ms"));
        }

        [Fact]
        public void ScalarValuesAreReadBackInTheTypeWritten()
        {
            // The setters return true on success, and each getter is checked straight after to
            // confirm the round trip.
            var idle = Value<CalibrationScalarData>("KC_IdleSpeed");
            Assert.True(idle.SetDoublePhysValue(812.5));
            Assert.Equal(812.5, idle.GetDoublePhysValue());
            // With factor 0.5 the impl value is phys / 0.5, so 812.5 becomes 1625.
            Assert.Equal(1625.0, idle.GetImplValue()); // factor 0.5
            Assert.True(idle.SetFloatPhysValue(900.25f));
            Assert.Equal(900.25f, idle.GetFloatPhysValue());
            Assert.True(idle.SetImplValue(1000));
            // Going the other way, impl 1000 times 0.5 gives phys 500, while the integer and long
            // impl views still read 1000.
            Assert.Equal(500.0, idle.GetDoublePhysValue());
            Assert.Equal(1000, idle.GetIntegerImplValue());
            Assert.Equal(1000L, idle.GetLongImplValue());
            Assert.Equal("uint16", idle.GetImplType());
            Assert.Equal("double", idle.GetPhysType());
            Assert.Equal("0x80001000", idle.GetAddressAsHexString());
            Assert.Equal(1.0, idle.GetCalibrationImplMinIncrement());
            Assert.False(idle.IsWriteProtected());

            // This fetch is scoped to a device; the wrapper is the same scalar type as the
            // unscoped lookup returns.
            var count = Assert.IsType<CalibrationScalarData>(exp.GetCalibrationValueInDevice("KC_Count", exp.GetDevice("EmuProbe:1")));
            Assert.True(count.SetIntegerPhysValue(42));
            Assert.Equal(42, count.GetIntegerPhysValue());
            Assert.True(count.SetLongPhysValue(-7));
            Assert.Equal(-7L, count.GetLongPhysValue());
            Assert.True(count.SetIntegerImplValue(9));
            Assert.Equal(9, count.GetIntegerImplValue());
            Assert.True(count.SetLongImplValue(11));
            Assert.Equal(11L, count.GetLongImplValue());
            // The weak maximum starts at 50. Copying the hard bounds then gives ±100, and the impl
            // weak maximum is also 100, which shows this label converts one to one.
            Assert.Equal(50.0, count.GetCalibrationWeakBoundMax());
            Assert.True(count.SetWeakBoundtoHardBound());
            Assert.Equal(100.0, count.GetCalibrationWeakBoundMax());
            Assert.Equal(-100.0, count.GetCalibrationWeakBoundMin());
            Assert.Equal(100.0, count.GetCalibrationImplWeakBoundMax());

            // The scalar wrapper can also be reached through its element: GetValue is cast down
            // after the element type is checked.
            var text = (CalibrationScalarData)Assert.IsType<ScalarCalibrationElement>(exp.GetCalibrationElement("KC_Text")).GetValue();
            Assert.True(text.SetCharPhysValue("run"));
            Assert.Equal("run", text.GetCharPhysValue());
            var enable = Value<CalibrationScalarData>("B_Enable");
            Assert.True(enable.SetBooleanPhysValue(false));
            Assert.False(enable.GetBooleanPhysValue());
            Assert.True(enable.SetBooleanImplValue(true));
            Assert.True(enable.GetBooleanImplValue());

            // An unknown label returns null, whereas a typed getter that does not fit the value's
            // type throws.
            Assert.Null(exp.GetCalibrationValue("NoSuchLabel"));
            // typed getters throw, not answer a sentinel
            Assert.Throws<ErrorResultException>(() => text.GetIntegerPhysValue());
        }

        [Fact]
        public void AMapAndItsAxesAreReadBackElementByElement()
        {
            // The map is 3 wide (X) by 2 high (Y). Its phys array is indexed [y][x], so there are
            // two rows of three values.
            var map = Value<CalibrationTwoDTableData>("KF_Map");
            CalibrationMatrixData values = map.GetValue();
            Assert.Equal(3, values.GetXSize());
            Assert.Equal(2, values.GetYSize());
            double[][] written = { new[] { 1.5, 2.5, 3.5 }, new[] { 4.5, 5.5, 6.5 } };
            Assert.True(values.SetDoublePhysValue(written));
            Assert.Equal(written, map.GetValue().GetDoublePhysValue());
            // Range arguments are xStart, yStart, xEnd, yEnd, all inclusive. (1,1,2,1) covers row
            // 1, columns 1 to 2, so 5.5 and 6.5 become 9 and 8.
            Assert.True(values.SetDoublePhysValuesRange(new[] { new[] { 9.0, 8.0 } }, 1, 1, 2, 1));
            Assert.Equal(new[] { new[] { 1.5, 2.5, 3.5 }, new[] { 4.5, 9.0, 8.0 } }, values.GetDoublePhysValue());
            // (1,0,1,1) takes column 1 from rows 0 and 1, so each row of the result holds one
            // value: 2.5, then 9.0.
            Assert.Equal(new[] { new[] { 2.5 }, new[] { 9.0 } }, values.GetDoublePhysValuesRange(1, 0, 1, 1));
            // Row 0, columns 0 to 1, holds phys 1.5 and 2.5; dividing by 0.5 gives impl 3 and 5.
            Assert.Equal(new[] { new[] { 3, 5 } }, values.GetIntegerImplValuesRange(0, 0, 1, 0)); // factor 0.5
            // A single cell written as impl 20 reads back as phys 10.
            Assert.True(values.SetIntegerImplValuesRange(new[] { new[] { 20 } }, 0, 0, 0, 0));
            Assert.Equal(10.0, values.GetDoublePhysValue()[0][0]);

            CalibrationDistributionData x = map.GetXDistribution();
            Assert.True(x.SetDoublePhysValue(new[] { 110.0, 220.0, 330.0 }));
            Assert.Equal(new[] { 110.0, 220.0, 330.0 }, map.GetXDistribution().GetDoublePhysValue());
            Assert.Equal(new[] { 0.0, 1.0 }, map.GetYDistribution().GetDoublePhysValue());
            // The edited matrix is then set back onto the map; the same values object is resized
            // and tested below.
            Assert.True(map.SetValue(values));

            // Growing X to 4 pads every row with 0.0, and the edits made earlier are kept.
            Assert.True(values.SetXSize(4));
            Assert.Equal(new[] { 4.5, 9.0, 8.0, 0.0 }, values.GetDoublePhysValue()[1]);
            Assert.False(values.SetXSize(5)); // beyond the maximum size
            Assert.False(values.SetDoublePhysValue(new[] { new[] { 1.0, 2.0 } })); // wrong size
            // With X now 4, valid x indices run from 0 to 3, so an end of 4 is out of range and
            // yields null.
            Assert.Null(values.GetDoublePhysValuesRange(0, 0, 4, 0));
            Assert.False(map.SetValue(null));
        }

        [Fact]
        public void CalibrationValuesGetTheWrapperOfTheirKind()
        {
            // Each entry is a label and a kind separated by one space.
            string[] kinds =
            {
                "KC_IdleSpeed Scalar", "KA_Offsets Array", "KD_RpmAxis Distribution", "KD_Rescaled RescaleDistribution",
                "KL_Limit OneDTable", "KL_Rescaled RescaleOneDTable", "KF_Ignition TwoDTable", "KF_Rescaled RescaleTwoDTable",
                "KM_Matrix Matrix", "KC3_Cube Cube3", "KC4_Cube Cube4", "KT_Cube ThreeDTable", "KQ_Cube FourDTable",
                "KL_Shared CurveAxisOneDTable", "KF_Shared CurveAxisTwoDTable", "KA_Shared CurveAxis",
            };
            // Split gives [label, kind], and the runtime class name of each value must be
            // "Calibration" + kind + "Data".
            foreach (string[] k in kinds.Select(k => k.Split(' ')))
                Assert.Equal("Calibration" + k[1] + "Data", exp.GetCalibrationValue(k[0]).GetType().Name);
            // A measure label exists in the experiment, yet the calibration lookup returns null
            // for it.
            Assert.Null(exp.GetCalibrationValue("nEngine")); // a measure item fails the calibration gate
            Assert.IsType<CalibrationCurveAxisOneDTableData>(exp.GetCalibrationElement("KL_Shared").GetValue());
            Assert.IsType<CalibrationRescaleTwoDTableData>(exp.GetCalibrationElement("KF_Rescaled").GetValue());
            Assert.IsType<CalibrationRescaleDistributionData>(exp.GetCalibrationElement("KD_Rescaled").GetValue());
            // The bulk list yields element wrappers of the matching cube types, found by name.
            CalibrationElement[] all = exp.GetAllCalibrationElements();
            Assert.IsType<Cube3CalibrationElement>(all.Single(e => e.GetName() == "KC3_Cube"));
            Assert.IsType<Cube4CalibrationElement>(all.Single(e => e.GetName() == "KC4_Cube"));
        }

        [Fact]
        public void ArraysAndCubesAreReadBackElementByElement()
        {
            var array = Value<CalibrationArrayData>("KA_Offsets");
            // Array ranges are start and end, inclusive: (3, 4) overwrites the last two of five
            // values.
            Assert.True(array.SetDoublePhysValuesRange(new[] { 7.0, 8.0 }, 3, 4));
            Assert.Equal(new[] { 1.0, 2.0, 3.0, 7.0, 8.0 }, array.GetDoublePhysValue());
            Assert.True(array.SetIntegerImplValuesRange(new[] { 6 }, 0, 0));
            // The 6 written as impl reads back as phys 6.0 further down, so this array converts
            // one to one.
            Assert.Equal(new[] { 6L, 2L }, array.GetLongImplValuesRange(0, 1));
            Assert.Equal(new[] { 3f, 7f }, array.GetFloatPhysValuesRange(2, 3));
            // Index 5 lies past the last valid index, 4, so the range returns null rather than a
            // shorter array.
            Assert.Null(array.GetDoublePhysValuesRange(4, 5)); // past the end
            // Shrinking drops the tail. Growing is allowed only up to GetMaxSize, which is 5 here,
            // so 6 is refused.
            Assert.True(array.SetSize(3));
            Assert.Equal(new[] { 6.0, 2.0, 3.0 }, array.GetDoublePhysValue());
            Assert.False(array.SetSize(6)); // above GetMaxSize
            Assert.Equal(5, array.GetMaxSize());

            // A write-protected array refuses the write with false and keeps its stored values.
            var locked = Value<CalibrationArrayData>("KA_Locked");
            Assert.True(locked.IsWriteProtected());
            Assert.False(locked.SetBooleanPhysValue(new[] { false, false, false }));
            Assert.Equal(new[] { true, false, true }, locked.GetBooleanPhysValue());

            var cube3 = Assert.IsType<CalibrationCube3Data>(exp.GetCalibrationElement("KC3_Cube").GetValue());
            double[][][] c3 = { new[] { new[] { 1.5, 2.5 } }, new[] { new[] { 3.5, 4.5 } } };
            Assert.True(cube3.SetDoublePhysValue(c3));
            Assert.Equal(c3, cube3.GetDoublePhysValue());
            // Six arguments give the start of x, y, z and then the end of each. (1,0,1, 1,0,1)
            // picks one cell, and reading the same range returns just that 9.0.
            Assert.True(cube3.SetDoublePhysValuesRange(new[] { new[] { new[] { 9.0 } } }, 1, 0, 1, 1, 0, 1));
            Assert.Equal(new[] { new[] { new[] { 9.0 } } }, cube3.GetDoublePhysValuesRange(1, 0, 1, 1, 0, 1));
            Assert.Equal(new[] { 2, 1, 2 }, new[] { cube3.GetXSize(), cube3.GetYSize(), cube3.GetZSize() });
            // Growing Y from 1 to 2 adds a row of zeros after the existing one.
            Assert.True(cube3.SetYSize(2));
            Assert.Equal(new[] { new[] { 1.5, 2.5 }, new[] { 0.0, 0.0 } }, cube3.GetDoublePhysValue()[0]);

            var cube4 = Assert.IsType<CalibrationCube4Data>(exp.GetCalibrationElement("KC4_Cube").GetValue());
            // The X and Z2 sizes are set to 2 before writing, so that the dimensions of c4 match
            // the cube's sizes.
            Assert.True(cube4.SetXSize(2));
            Assert.True(cube4.SetZ2Size(2));
            double[][][][] c4 = { new[] { new[] { new[] { 1.0, 2.0 } } }, new[] { new[] { new[] { 3.0, 4.0 } } } };
            Assert.True(cube4.SetDoublePhysValue(c4));
            Assert.Equal(c4, cube4.GetDoublePhysValue());
            Assert.Equal(new[] { 2, 1, 1, 2 }, new[] { cube4.GetXSize(), cube4.GetYSize(), cube4.GetZSize(), cube4.GetZ2Size() });
            // The eight range arguments give four starts and then four ends, selecting the single
            // cell that holds the last written value, 4.0.
            Assert.Equal(4.0, cube4.GetDoubleImplValuesRange(1, 0, 0, 1, 1, 0, 0, 1)[0][0][0][0]);
        }

        [Fact]
        public void AxesOfTablesAndTheirLimits()
        {
            // A four-dimensional table exposes one getter per axis, for X, Y, Z and Z2; each group
            // below packs the same quantity across the axes.
            var q = Value<CalibrationFourDTableData>("KQ_Limits");
            Assert.Equal(new[] { "nEngine", "tCoolant", "aKnock", "mLambda" }, new[] { q.GetCalibrationXAxisSourceLabel(), q.GetCalibrationYAxisSourceLabel(), q.GetCalibrationZAxisSourceLabel(), q.GetCalibrationZ2AxisSourceLabel() });
            Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 }, new[] { q.GetCalibrationXAxisMinIncrement(), q.GetCalibrationYAxisMinIncrement(), q.GetCalibrationZAxisMinIncrement(), q.GetCalibrationZ2AxisMinIncrement() });
            Assert.Equal(new[] { 10.0, 20.0, 30.0, 40.0 }, new[] { q.GetCalibrationImplXAxisMinIncrement(), q.GetCalibrationImplYAxisMinIncrement(), q.GetCalibrationImplZAxisMinIncrement(), q.GetCalibrationImplZ2AxisMinIncrement() });
            Assert.Equal(new[] { 500.0, 6000.0, -40.0, 1.0 }, new[] { q.GetCalibrationXAxisWeakBoundMin(), q.GetCalibrationXAxisWeakBoundMax(), q.GetCalibrationYAxisWeakBoundMin(), q.GetCalibrationZAxisWeakBoundMax() });
            Assert.Equal(new[] { 600.0, 12.0, 12.0 }, new[] { q.GetCalibrationImplXAxisWeakBoundMax(), q.GetCalibrationImplYAxisWeakBoundMax(), q.GetCalibrationImplZ2AxisWeakBoundMax() });
            // Copying the hard bound onto the weak bound raises the X weak maximum from 6000 to
            // 8000.
            Assert.True(q.SetXAxisWeakBoundtoHardBound());
            Assert.Equal(8000.0, q.GetCalibrationXAxisWeakBoundMax());
            Assert.True(q.SetZ2AxisWeakBoundtoHardBound()); // set4AxisWeakBoundtoHardBound
            Assert.Equal(new[] { 0.5, 1.5 }, new[] { q.GetCalibrationZ2AxisWeakBoundMin(), q.GetCalibrationZ2AxisWeakBoundMax() });
            Assert.Equal(new[] { 0.9, 1.1 }, q.GetZ2Distribution().GetDoublePhysValue());
            // The value is indexed four levels deep, down to a single stored 8.0.
            Assert.Equal(8.0, q.GetValue().GetDoublePhysValue()[1][0][1][1]);
            // Null is refused for both the distribution setter and the value setter, which return
            // false.
            Assert.False(q.SetZ2Distribution(null));
            Assert.False(q.SetValue(null));

            // curve axes: the calculated distribution is the curve axis's values
            var curve = Value<CalibrationCurveAxisOneDTableData>("KL_Shared");
            // Writing the curve axis's own value changes what the table reports as its calculated
            // distribution.
            Assert.True(curve.GetCurveAxis().GetValue().SetDoublePhysValue(new[] { 11.0, 21.0, 31.0 }));
            Assert.Equal(new[] { 11.0, 21.0, 31.0 }, curve.GetCalculatedDistribution().GetDoublePhysValue());
            var shared = Value<CalibrationCurveAxisTwoDTableData>("KF_Shared");
            // This map uses the same shared axis for X, so it shows the values just written to the
            // curve; its Y axis comes from its own curve axis.
            Assert.Equal(new[] { 11.0, 21.0, 31.0 }, shared.GetCalculatedXDistribution().GetDoublePhysValue());
            Assert.Equal(new[] { -1.0, 1.0 }, shared.GetCalculatedYDistribution().GetDoublePhysValue());
            Assert.Equal(new[] { -1.0, 1.0 }, shared.GetYCurveAxis().GetValue().GetDoublePhysValue());
            Assert.False(shared.SetValue(null));

            var rescaled = Value<CalibrationRescaleTwoDTableData>("KF_Rescaled");
            // A rescaled table reports the calculated axes: 0 to 100 on X and 0 to 10 on Y.
            Assert.Equal(new[] { 0.0, 100.0 }, rescaled.GetCalculatedXDistribution().GetDoublePhysValue());
            Assert.Equal(new[] { 0.0, 10.0 }, rescaled.GetCalculatedYDistribution().GetDoublePhysValue());
            Assert.Equal(new[] { 0.0, 50.0, 100.0 }, Value<CalibrationRescaleOneDTableData>("KL_Rescaled").GetCalculatedDistribution().GetDoublePhysValue());
            var scales = Value<CalibrationRescaleDistributionData>("KD_Rescaled");
            // The scales round-trip unchanged, including the uneven spacing of 0.25.
            Assert.True(scales.SetDoublePhysScales(new[] { 0.0, 0.25, 1.0 }));
            Assert.Equal(new[] { 0.0, 0.25, 1.0 }, scales.GetDoublePhysScales());
        }

        [Fact]
        public void AWrittenDistributionIsSetOnItsTableByReferenceToTheAxisName()
        {
            // "x" from a literal is the same string as the X constant: the table's X axis is set
            var map = Value<CalibrationTwoDTableData>("KF_Ignition");
            // The distribution obtained from the map writes straight through to the map's X axis.
            CalibrationDistributionData x = map.GetXDistribution();
            Assert.True(x.SetDoublePhysValue(new[] { 1100.0, 2100.0, 3100.0 }));
            Assert.Equal(new[] { 1100.0, 2100.0, 3100.0 }, map.GetXDistribution().GetDoublePhysValue());
            Assert.Equal(new[] { 10.0, 90.0 }, map.GetYDistribution().GetDoublePhysValue());
            // an equal "x" made at run time is another string: a two-D table takes it as its Y axis
            var other = new CalibrationDistributionData(map, new string('x', 1), x);
            Assert.True(other.SetDoublePhysValue(new[] { 1200.0, 2200.0, 3200.0 }));
            Assert.Equal(new[] { 1200.0, 2200.0, 3200.0 }, map.GetYDistribution().GetDoublePhysValue());

            // a four-D table takes Z2 by the constant; a three-D table ignores it
            var four = Value<CalibrationFourDTableData>("KQ_Cube");
            // Using the Z2 constant itself makes the four-dimensional table route the write to its
            // Z2 axis.
            var z2 = new CalibrationDistributionData(four, CalibrationDistributionData.Z2, four.GetXDistribution());
            Assert.True(z2.SetDoublePhysValue(new[] { 5.0, 6.0 }));
            Assert.Equal(new[] { 5.0, 6.0 }, four.GetZ2Distribution().GetDoublePhysValue());
            var three = Value<CalibrationThreeDTableData>("KT_Cube");
            var ignored = new CalibrationDistributionData(three, CalibrationDistributionData.Z2, three.GetXDistribution());
            // The write still reports true, but the three-dimensional table has no Z2 axis, so its
            // Z axis keeps 0 and 1.
            Assert.True(ignored.SetDoublePhysValue(new[] { 7.0, 8.0 }));
            Assert.Equal(new[] { 0.0, 1.0 }, three.GetZDistribution().GetDoublePhysValue());
        }
    }
}
