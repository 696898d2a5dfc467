/*
 * Exercises the ASAP2 project and module wrappers against the tool reached through a shared
 * ToolFixture. Each test starts from the item "Engine" in the current database's "Projects"
 * folder. From there it walks data sets, folders, key-variable lists, labels, functions, groups
 * and compu methods, checking names, values, the wrapper classes chosen and how failures are
 * answered. IClassFixture gives every test in the class the same fixture instance, so objects one
 * test creates stay in the tool for the others. Created names carry J08 or J09 prefixes, and
 * seeded state that a test changes, such as the compu method of "gear", is put back before the
 * test ends.
 */
using System.Collections.Generic;
using System.Linq;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The ASAP2 project (data sets, folders, workbases, key-variable lists) and the ASAP2 module
    /// (labels, functions, groups, compu methods) against the stand-in tool.
    /// </summary>
    public class Asap2Tests : IClassFixture<ToolFixture>
    {
        /// <summary>
        /// The tool handle taken from the shared fixture; the helpers and every test reach the tool
        /// only through it.
        /// </summary>
        private readonly Inca inca;

        public Asap2Tests(ToolFixture fixture)
        {
            inca = fixture.Inca;
        }

        /// <summary>
        /// Assert.IsType fails the test unless the database item comes back wrapped as an
        /// Asap2Project, so every caller also checks that wrapping.
        /// </summary>
        private Asap2Project Project()
        {
            return Assert.IsType<Asap2Project>(inca.GetCurrentDataBase().GetIncaFolder("Projects").GetDataBaseItem("Engine"));
        }

        /// <summary>
        /// Turns wrappers into their names so results can be compared with Assert.Equal, which
        /// compares arrays element by element and so also checks order.
        /// </summary>
        private static string[] Names(IEnumerable<Asap2Element> elements)
        {
            return elements.Select(e => e.GetName()).ToArray();
        }

        /// <summary>
        /// Covers the project's own answers, copying and deleting data sets, top folders, and
        /// key-variable lists, in an order where each step uses the result of the one before.
        /// </summary>
        [Fact]
        public void ProjectDataSetsFoldersAndKeyVariableLists()
        {
            Asap2Project prj = Project();
            Assert.Equal("Engine_Module", prj.Asap2Module().GetName());
            Assert.Equal(new[] { "Engine_WB" }, prj.GetAllWorkbases());
            Assert.Equal(new[] { "EMU", "XCP" }, prj.GetSupportedIfdataList());
            Assert.True(prj.IsTypeEcuDescription());
            Assert.False(prj.IsTypeCanMonitoring() || prj.IsTypeFlexRayMonitoring() || prj.IsTypeLinMonitoring() || prj.IsTypeJ1939Monitoring());

            Assert.Equal("Engine_DS", prj.GetMasterDataSet());
            DataSet master = prj.MasterDataSet();
            Assert.True(master.IsMasterData());
            Assert.Equal(@"C:\StandIn\Files\engine.hex", master.GetBinaryFileName());

            // a copy of the read-only data set, then a duplicate of the copy
            string copy = prj.CopyDataSetNamed("Engine_DS_Ref");
            // A copy is named after its source with "_copy" appended; copying a data set that does
            // not exist answers null rather than throwing.
            Assert.Equal("Engine_DS_Ref_copy", copy);
            Assert.Null(prj.CopyDataSetNamed("J08_NoSuchDataSet"));
            Assert.Contains(copy, prj.GetAllDataSets());
            // GetAllDataSets answers bare names, while GetAllDataSetNames answers paths from below
            // the database, here \Projects\Engine\Engine_DS_Ref_copy.
            Assert.Contains(@"\Projects\Engine\" + copy, prj.GetAllDataSetNames());
            // The copy keeps the read-only flag of Engine_DS_Ref, while the master Engine_DS is
            // not in the read-only list.
            Assert.Contains(copy, prj.GetAllReadOnlyDataSets());
            Assert.DoesNotContain("Engine_DS", prj.GetAllReadOnlyDataSets());
            DataSet ds = prj.DataSetForName(copy);
            Assert.True(ds.IsReadOnly());
            Assert.False(ds.IsMasterData());
            // ClearReadOnly and SetReadOnly answer true on success, and GetAllReadOnlyDataSets
            // reflects the change at once.
            Assert.True(ds.ClearReadOnly());
            Assert.False(ds.IsReadOnly());
            Assert.DoesNotContain(copy, prj.GetAllReadOnlyDataSets());
            Assert.True(ds.SetReadOnly());
            Assert.True(ds.IsReadOnly());
            Assert.Equal("Engine", ds.GetProject().GetName());
            Assert.Equal("Engine_Module", prj.Asap2ModuleForDataSet(ds).GetName());
            Assert.True(ds.CreateHexFile(@"C:\J08\copy.hex"));
            // Duplicate appends "_copy" once more, giving Engine_DS_Ref_copy_copy.
            DataSet dup = ds.Duplicate();
            Assert.Equal(copy + "_copy", dup.GetName());
            // Name list and wrapper list must hold the same data sets in the same order.
            Assert.Equal(prj.GetAllDataSets(), prj.AllDataSets().Select(d => d.GetName()));
            Assert.True(dup.Delete());
            // A second delete of the same name answers false, and a lookup afterwards yields a
            // wrapper with nullHandle() true instead of null.
            Assert.True(prj.DeleteDataSetNamed(copy));
            Assert.False(prj.DeleteDataSetNamed(copy));
            Assert.DoesNotContain(copy, prj.GetAllDataSets());
            Assert.True(prj.DataSetForName(copy).nullHandle());

            // project folders, and a hex file read into one of them
            prj.AddTopFolder("J08_Variants");
            // AddTopFolder answers the wrapper of the new folder, so its name can be read straight
            // back.
            Assert.Equal("J08_Spare", prj.AddTopFolder("J08_Spare").GetName());
            string[] folders = prj.GetAllTopFolders().Select(f => f.GetName()).ToArray();
            Assert.Contains("J08_Variants", folders);
            Assert.Contains("J08_Spare", folders);
            // ReadHexFile creates the data set under the name given as third argument, inside the
            // folder given as second.
            DataSet fromHex = prj.ReadHexFile(@"C:\J08\variant.hex", prj.GetTopFolderNamed("J08_Variants"), "J08_Variant");
            Assert.Equal("J08_Variant", fromHex.GetName());
            Assert.Equal("J08_Variants", fromHex.GetParentFolder().GetName());
            // Removing a folder twice answers true then false, and looking it up afterwards gives
            // a null-handle wrapper.
            Assert.True(prj.RemoveTopFolder("J08_Spare"));
            Assert.False(prj.RemoveTopFolder("J08_Spare"));
            Assert.True(prj.GetTopFolderNamed("J08_Spare").nullHandle());

            // key-variable lists
            Assert.True(prj.CreateKeyVariablesList("J08_KVL1", @"C:\J08\one.lab"));
            Assert.True(prj.CreateKeyVariablesList("J08_KVL2", @"C:\J08\two.lab"));
            // The list is compared exactly: KVL_Default first, then the new lists in creation
            // order; a key-variable list added by any other test in this class would break this.
            Assert.Equal(new[] { "KVL_Default", "J08_KVL1", "J08_KVL2" }, prj.GetAvailableKeyVariablesListNames());
            Assert.True(prj.ImportLabFileToKeyVariablesList("J08_KVL2", @"C:\J08\more.lab"));
            Assert.True(prj.SetStatusOfKeyVariablesListNamed("J08_KVL1", "SW_ON"));
            Assert.True(prj.SetStatusOfKeyVariablesListNamed("J08_KVL2", "SW_OFF"));
            Assert.Equal("SW_ON", prj.GetStatusOfKeyVariablesListNamed("J08_KVL1"));
            Assert.Equal("SW_OFF", prj.GetStatusOfKeyVariablesListNamed("J08_KVL2"));
            // An unknown list name makes the setter answer false and the getter null.
            Assert.False(prj.SetStatusOfKeyVariablesListNamed("J08_NoSuchList", "SW_ON"));
            Assert.Null(prj.GetStatusOfKeyVariablesListNamed("J08_NoSuchList"));

            Assert.True(prj.WriteAsap2ToFile(@"C:\J08\engine_out.a2l"));
            // ReplaceFile answers the project wrapper, here still named "Engine".
            Assert.Equal("Engine", prj.ReplaceFile(@"C:\J08\engine_v2.a2l").GetName());
        }

        /// <summary>
        /// Reads the module's labels, their addresses, bounds and shapes, the one function and
        /// group, and compu methods, then creates, changes and removes compu methods.
        /// </summary>
        [Fact]
        public void ModuleLabelsFunctionsGroupsAndCompuMethods()
        {
            Asap2Module mod = Project().Asap2Module();
            // The device "EmuProbe:1" of the opened experiment reports the same module as the
            // project.
            Assert.Equal("Engine_Module", inca.GetOpenedExperiment().GetDevice("EmuProbe:1").GetASAP2Module().GetName());
            Assert.Equal(@"C:\StandIn\Files\engine.a2l", mod.GetDescriptionFileName());
            Assert.Equal(new[] { "KC_IdleSpeed", "KL_Limit", "KF_Ignition", "KA_Speed" }, Names(mod.GetAllCharacteristics()));
            Assert.Equal(new[] { "nEngine", "gear" }, Names(mod.GetAllMeasurements()));
            Assert.Equal(new[] { "nEngine", "gear" }, mod.GetAllElementNamesOfType("Asap2Measurement"));
            // KC_IdleSpeed, the characteristic that the function IdleControl defines, is the only
            // one left out of the unreferenced list.
            Assert.Equal(new[] { "KL_Limit", "KF_Ignition", "KA_Speed" }, Names(mod.GetAllUnreferencedCharacteristics()));

            Asap2Characteristic idle = mod.GetCharacteristicNamed("KC_IdleSpeed");
            // 0x80001000 is 2147487744, above int.MaxValue (2147483647), so the address is
            // compared as a long.
            Assert.Equal(0x80001000L, idle.GetAddress());
            Assert.Equal("0x80001000", idle.GetAddressAsHexString());
            Assert.Equal("UWORD", idle.GetDataType());
            Assert.Equal(0.0, idle.GetLowerBound());
            Assert.Equal(3000.0, idle.GetUpperBound());
            // The shape tests exclude each other: a scalar answers false to every other shape.
            Assert.True(idle.IsScalar());
            Assert.False(idle.IsArray() || idle.IsMatrix() || idle.IsCurve() || idle.IsMap() || idle.IsAxisPoints());
            Asap2Characteristic curve = mod.GetCharacteristicNamed("KL_Limit");
            Assert.True(curve.IsCurve());
            // Assert.Single fails unless the curve has exactly one axis description.
            Asap2AxisDescription axis = Assert.Single(curve.GetAxisDescriptions());
            Assert.Equal("KL_Limit_X", axis.GetName());
            Assert.Equal(4, axis.MaxAxisPoints());
            Assert.Equal("CM_RPM", axis.GetCompuMethod().GetName());
            Asap2Characteristic map = mod.GetCharacteristicNamed("KF_Ignition");
            Assert.True(map.IsMap());
            // The map's X and Y sizes are 3 and 2; Z answers 0 for this two-axis map.
            Assert.Equal(new[] { 3, 2, 0 }, new[] { map.GetXSize(), map.GetYSize(), map.GetZSize() });
            Assert.True(mod.GetAxisPointNamed("KA_Speed").IsAxisPoints());
            Asap2Measurement speed = mod.GetMeasurementNamed("nEngine");
            Assert.Equal(0.5, speed.GetAccuracy());
            // Resolution is compared as a long (1L), and the scalar measurement nEngine reports
            // sizes 1 by 1.
            Assert.Equal(1L, speed.GetResolution());
            Assert.Equal(new[] { 1, 1 }, new[] { speed.GetXSize(), speed.GetYSize() });
            // A missing measurement yields a null-handle wrapper, not null.
            Assert.True(mod.GetMeasurementNamed("J09_NoSuchLabel").nullHandle());

            // IdleControl is the only root function and also the only function of the module.
            Asap2Function fn = Assert.Single(mod.GetAllRootFunctions());
            Assert.Equal(new[] { "IdleControl" }, Names(mod.GetAllFunctions()));
            Assert.Equal("1.2", fn.GetFunctionVersion());
            Assert.True(fn.IsRoot());
            Assert.Equal(new[] { "nEngine" }, Names(fn.GetAllInputMeasurements()));
            // Concat checks output and local measurements for emptiness in a single assert.
            Assert.Empty(fn.GetAllOutputMeasurements().Concat(fn.GetAllLocalMeasurements()));
            Assert.Empty(fn.GetAllSubFunctions());
            Assert.Equal(new[] { "KC_IdleSpeed" }, Names(fn.GetAllDefinedCharacteristics()));
            Asap2Group grp = Assert.Single(mod.GetAllRootGroups());
            Assert.Equal(new[] { "Engine_Group" }, Names(mod.GetAllGroups()));
            Assert.Equal(new[] { "KC_IdleSpeed", "KL_Limit", "KF_Ignition" }, Names(grp.GetAllReferencedCharacteristics()));
            // For this group, all characteristics and referenced characteristics are the same
            // list, and likewise for measurements.
            Assert.Equal(Names(grp.GetAllReferencedCharacteristics()), Names(grp.GetAllCharacteristics()));
            Assert.Equal(new[] { "nEngine" }, Names(grp.GetAllReferencedMeasurements()));
            Assert.Equal(new[] { "nEngine" }, Names(grp.GetAllMeasurements()));
            Assert.Empty(grp.GetAllSubGroups());
            Assert.Empty(grp.GetAllSubFunctions());

            // two compu methods made here, set, assigned, commented, renamed and removed
            Assert.Equal(new[] { "RAT_FUNC", "TAB_INTP", "TAB_NOINTP", "TAB_VERB" }, mod.GetAllAvailableCompuMethodTypes());
            // CreateCompuMethod picks the wrapper class by type name: RAT_FUNC gives a rational
            // method, TAB_NOINTP a table method.
            var kmh = Assert.IsType<Asap2RationalCompuMethod>(mod.CreateCompuMethod("RAT_FUNC", "J09_Kmh"));
            var level = Assert.IsType<Asap2TableCompuMethod>(mod.CreateCompuMethod("TAB_NOINTP", "J09_Level"));
            Assert.Equal("RAT_FUNC", kmh.GetFormualType());
            Assert.True(level.IsNotInterpolatedTable());
            Assert.False(level.IsInterpolatedTable() || level.IsVerbalTable());
            // && stops early, so SetC1 runs only if SetC0 answered true.
            Assert.True(kmh.SetC0(0.5) && kmh.SetC1(2.0));
            Assert.Equal(new[] { 0.5, 2.0 }, new[] { kmh.GetC0(), kmh.GetC1() });
            Assert.True(kmh.SetUnit("km/h"));
            Assert.Equal("km/h", kmh.GetUnit());
            Assert.True(kmh.SetComment("J09 speed"));
            Assert.Equal("J09 speed", kmh.GetComment());
            Assert.Contains("J09_Kmh", Names(mod.GetAllCompuMethods()));
            Asap2Measurement gear = mod.GetMeasurementNamed("gear");
            Asap2CompuMethod verbal = gear.GetCompuMethod();
            Assert.Equal("CM_Gear", verbal.GetName());
            // The verbal method of "gear" is saved, replaced and then put back, because the
            // fixture is shared and later asserts expect CM_Gear, a table method, on "gear".
            Assert.True(gear.SetCompuMethod(kmh));
            Assert.Equal("J09_Kmh", gear.GetCompuMethod().GetName());
            Assert.True(gear.SetCompuMethod(verbal));
            // After Rename the method is found under the new name; after Remove, GetCompuMethod
            // answers null rather than a null-handle wrapper.
            Assert.True(level.Rename("J09_Level2"));
            Assert.Equal("J09_Level2", mod.GetCompuMethod("J09_Level2").GetName());
            Assert.True(level.Remove());
            Assert.Null(mod.GetCompuMethod("J09_Level2"));

            var rpm = Assert.IsType<Asap2RationalCompuMethod>(mod.GetCompuMethod("CM_RPM"));
            Assert.True(rpm.IsLinear() && rpm.IsIdentity());
            Assert.Equal(new[] { "RAT_FUNC", "RAT_FUNC", "%6.1", "rpm" }, new[] { rpm.GetConversionType(), rpm.GetFormualType(), rpm.GetFormat(), rpm.GetUnit() });
            // With ASAP2 rational coefficients a..f, internal = (a·phys² + b·phys + c) / (d·phys²
            // + e·phys + f); 0,1,0,0,0,1 reduces to phys/1, hence IsIdentity.
            Assert.Equal(new[] { 0.0, 1.0, 0.0, 0.0, 0.0, 1.0 }, rpm.GetParameterValues());
        }

        /// <summary>
        /// identifyComponent wraps a data set as DataSet and a project folder as
        /// Asap2ProjectFolder; the module and null give null.
        /// </summary>
        [Fact]
        public void ProjectWrapsDataSetsAndFoldersByTheToolsTypeTests()
        {
            Asap2Project prj = Project();
            Asap2ProjectFolder variants = prj.GetTopFolderNamed("Variants");
            Assert.IsType<DataSet>(prj.identifyComponent(prj.MasterDataSet()));
            Assert.IsType<Asap2ProjectFolder>(prj.identifyComponent(variants));
            Assert.Null(prj.identifyComponent(prj.Asap2Module()));
            Assert.Null(prj.identifyComponent(null));
            Assert.All(prj.GetAllTopFolders(), f => Assert.True(f.IsAsap2ProjectFolder()));

            // the folder goes to the tool as an object: the data set is made in it
            DataSet spare = prj.ReadHexFile(@"C:\J08\spare.hex", variants, "J08_Spare");
            // The folder wrapper is passed through to the tool, so the new data set is created
            // inside Variants.
            Assert.Equal("Variants", spare.GetParentFolder().GetName());
            // replaceFile: answered with something that is no project gives null
            Assert.Null(new Asap2Project(inca.GetCurrentDataBase(), spare).ReplaceFile(@"C:\J08\other.a2l"));
            Assert.Equal("Engine", prj.ReplaceFile(@"C:\J08\other.a2l").GetName());
        }

        /// <summary>
        /// Checks that copy and move accept only real project folders, and that a null-handle data
        /// set answers false or null instead of throwing.
        /// </summary>
        [Fact]
        public void DataSetCopiesAndMovesOnlyIntoProjectFoldersAndFailsSoftlyWithoutObject()
        {
            Asap2Project prj = Project();
            DataSet ds = prj.ReadHexFile(@"C:\J08\mover.hex", prj.GetTopFolderNamed("Variants"), "J08_Mover");
            IncaFolder plain = inca.GetCurrentDataBase().GetIncaFolder("Formulas");
            Asap2ProjectFolder target = prj.AddTopFolder("J08_Target");
            // Null, a plain IncaFolder, or a project folder wrapping null all make CopyToFolder
            // answer null and Move answer false.
            Assert.Null(ds.CopyToFolder("J08_C1", null));
            Assert.Null(ds.CopyToFolder("J08_C2", plain));
            Assert.Null(ds.CopyToFolder("J08_C3", new Asap2ProjectFolder(prj, null)));
            Assert.False(ds.Move(null));
            Assert.False(ds.Move(plain));
            // The refused copies and moves must have created nothing in the plain "Formulas"
            // folder.
            Assert.DoesNotContain(plain.GetAllDataBaseItems(), i => i.GetName().StartsWith("J08"));

            // Into a real project folder the copy succeeds and comes back wrapped as a DataSet
            // under the requested name.
            DataBaseItem copy = ds.CopyToFolder("J08_Copy", target);
            Assert.IsType<DataSet>(copy);
            Assert.Equal("J08_Copy", copy.GetName());
            Assert.True(ds.Move(target));
            Assert.Equal("J08_Target", ds.GetParentFolder().GetName());

            // Every boolean answers false and every object getter null on a wrapper whose handle
            // is null.
            DataSet none = prj.DataSetForName("J08_NoSuchDataSet");
            Assert.True(none.nullHandle());
            Assert.False(none.IsReadOnly() || none.IsMasterData() || none.SetReadOnly() || none.ClearReadOnly());
            Assert.False(none.Delete() || none.CreateHexFile(@"C:\J08\none.hex"));
            Assert.Null(none.Duplicate());
            Assert.Null(none.GetProject());
            Assert.Null(none.GetBinaryFileName());
        }

        /// <summary>
        /// The label and compu-method factories choose the wrapper by the tool's type tests and
        /// answer null for an object of the other family.
        /// </summary>
        [Fact]
        public void LabelAndCompuMethodFactoriesFollowTheToolsTypeTests()
        {
            Asap2Module mod = Project().Asap2Module();
            Asap2Measurement speed = mod.GetMeasurementNamed("nEngine");
            Asap2Characteristic idle = mod.GetCharacteristicNamed("KC_IdleSpeed");
            Asap2CompuMethod rpm = mod.GetCompuMethod("CM_RPM");
            Asap2CompuMethod gear = mod.GetCompuMethod("CM_Gear");

            Assert.IsType<Asap2Measurement>(Asap2Label.factory(mod, speed));
            Assert.IsType<Asap2Characteristic>(Asap2Label.factory(mod, idle));
            // Casting the module to SmalltalkToolAPI selects the other factory overload, with the
            // same result.
            Assert.IsType<Asap2Characteristic>(Asap2Label.factory((SmalltalkToolAPI)mod, idle));
            Assert.Null(Asap2Label.factory(mod, rpm));
            Assert.IsType<Asap2RationalCompuMethod>(Asap2CompuMethod.factory(mod, rpm));
            Assert.IsType<Asap2TableCompuMethod>(Asap2CompuMethod.factory(mod, gear));
            Assert.Null(Asap2CompuMethod.factory(mod, idle));

            // GetAllLabels wraps each label in its own class; the expected order is the defined
            // characteristic, then the input measurement.
            Asap2Function fn = Assert.Single(mod.GetAllFunctions());
            Assert.Equal(new[] { "Asap2Characteristic KC_IdleSpeed", "Asap2Measurement nEngine" },
                fn.GetAllLabels().Select(l => l.GetType().Name + " " + l.GetName()));
            Assert.IsType<Asap2TableCompuMethod>(mod.GetMeasurementNamed("gear").GetCompuMethod());

            // GetDataItem: only a characteristic has a data item
            Assert.IsType<CalibrationScalarData>(idle.GetDataItem());
            // Only a characteristic has a data item; a measurement and an axis description answer
            // null.
            Assert.Null(speed.GetDataItem());
            Assert.Null(Assert.Single(mod.GetCharacteristicNamed("KL_Limit").GetAxisDescriptions()).GetDataItem());
        }

        /// <summary>
        /// Getters returning long, double or int cannot signal failure with a value, so on a null
        /// handle they throw ErrorResultException.
        /// </summary>
        [Fact]
        public void FailedGettersThrowWhereNoValueCanStandForAFailure()
        {
            Asap2Module mod = Project().Asap2Module();
            Asap2Characteristic none = mod.GetCharacteristicNamed("J09_NoSuchLabel");
            Asap2Measurement noMeasurement = mod.GetMeasurementNamed("J09_NoSuchLabel");
            Assert.Throws<ErrorResultException>(() => none.GetAddress());
            Assert.Throws<ErrorResultException>(() => none.GetAddressAsHexString());
            Assert.Throws<ErrorResultException>(() => none.GetLowerBound());
            Assert.Throws<ErrorResultException>(() => none.GetUpperBound());
            Assert.Throws<ErrorResultException>(() => noMeasurement.GetAccuracy());
            Assert.Throws<ErrorResultException>(() => noMeasurement.GetResolution());
            Assert.Throws<ErrorResultException>(() => new Asap2AxisDescription(mod, null).MaxAxisPoints());
            Assert.Throws<ErrorResultException>(() => new Asap2Function(mod, null).GetFunctionVersion());
            Assert.Throws<ErrorResultException>(() => new Asap2RationalCompuMethod(mod, null).GetC0());
            Assert.Throws<ErrorResultException>(() => new Asap2RationalCompuMethod(mod, null).GetC1());

            // the other getters answer null, 0 or false
            Assert.Null(none.GetName());
            // The other getters answer null, 0 or false; GetAxisDescriptions answers null rather
            // than an empty list.
            Assert.Null(none.GetDataType());
            Assert.Null(none.GetCompuMethod());
            Assert.Null(none.GetAxisDescriptions());
            // The sum is 0 only because both sizes are 0, since sizes are not negative.
            Assert.Equal(0, none.GetXSize() + noMeasurement.GetYSize());
            Assert.False(none.IsArray() || none.IsCurve() || none.Rename("J09_Renamed") || none.SetComment("J09"));
            Assert.Null(mod.GetCompuMethod("J09_NoSuchMethod"));
        }

        /// <summary>
        /// Table and coefficient values pass to and from the tool as arrays.
        /// </summary>
        [Fact]
        public void CompuMethodTablesAndCoefficientsTravelAsArrays()
        {
            Asap2Module mod = Project().Asap2Module();
            var table = (Asap2TableCompuMethod)mod.CreateCompuMethod("TAB_INTP", "J09_Table");
            Assert.True(table.SetHexTabAndPhysTab(new long[] { 0, 0x7FFF, 0xFFFF }, new[] { -1.5, 0.0, 1.5 }));
            Assert.Equal(new[] { 0, 0x7FFF, 0xFFFF }, table.GetHexTab());
            // The double view holds the same raw values: 0x7FFF is 32767.0 and 0xFFFF is 65535.0.
            Assert.Equal(new[] { 0.0, 32767.0, 65535.0 }, table.GetHexTabDouble());
            Assert.Equal(new[] { -1.5, 0.0, 1.5 }, table.GetPhysTab());
            Assert.True(table.IsInterpolatedTable());

            // the ranges come as a collection of collections of integers, read as long
            var verbal = (Asap2TableCompuMethod)mod.GetCompuMethod("CM_Gear");
            // Each range is a low/high pair; each gear maps to a single-value range (0..0, 1..1,
            // 2..2), matching the verbal entries in order.
            Assert.Equal(new[] { new long[] { 0, 0 }, new long[] { 1, 1 }, new long[] { 2, 2 } }, verbal.GetHexTabRanges());
            Assert.Equal(new[] { new[] { 0.0, 0.0 }, new[] { 1.0, 1.0 }, new[] { 2.0, 2.0 } }, verbal.GetHexTabRangesDouble());
            Assert.Equal(new[] { "Neutral", "First", "Second" }, verbal.GetVerbalTab());
            Assert.True(verbal.IsVerbalTable());

            var rational = (Asap2RationalCompuMethod)mod.CreateCompuMethod("RAT_FUNC", "J09_Rational");
            // As a..f: internal = (100·phys − 5) / 2, so phys 1 gives 95 / 2 = 47.5.
            double[] coeffs = { 0.0, 100.0, -5.0, 0.0, 0.0, 2.0 };
            Assert.True(rational.SetFormulaCoefficients(coeffs));
            Assert.Equal(coeffs, rational.GetFormulaCoefficients());
            // FormulaCoefficients answers the same values as GetFormulaCoefficients.
            Assert.Equal(coeffs, rational.FormulaCoefficients());
        }
    }
}
