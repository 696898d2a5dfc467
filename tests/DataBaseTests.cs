/*
 * Runs the database API of the tool reached through the shared ToolFixture: opening, saving and
 * exporting a database, building folders and items, importing description files, editing formulas,
 * and the wrapper type chosen for each item. xUnit builds a new class instance for each test, so
 * each test gets its own temporary directory from the constructor, and Dispose deletes it. The
 * Write helper puts input files there for the import calls. The database itself is the fixture's
 * current one and is shared by all tests, which is why every test prefixes its item names (J05_,
 * J06_, JCM_, J07_, J23_, JID_, JNA_, JRM_) to keep them apart. Names turns returned items into
 * names, so most assertions check both the order and the membership of what the tool returns.
 */
using System;
using System.IO;
using System.Linq;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;
using de.dorsavel.types;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Against the stand-in tool: databases, folders and items, imports of
    /// description files, formulas. Every test makes its own folders and files.
    /// </summary>
    public class DataBaseTests : IClassFixture<ToolFixture>, IDisposable
    {
        /// <summary>
        /// One Inca instance per test class, since IClassFixture shares the fixture across the
        /// tests.
        /// </summary>
        readonly Inca inca;
        /// <summary>
        /// The tool's current database, reused by every test, so items added by one test remain
        /// visible to the later ones.
        /// </summary>
        readonly IncaDataBase db;
        /// <summary>
        /// The "N" format writes the GUID as 32 hex digits without hyphens, which makes the
        /// directory name unique for each test instance.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "jobs7-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Only the directory is new per test; inca and db come from the shared fixture.
        /// </summary>
        public DataBaseTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
            db = inca.GetCurrentDataBase();
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// Deletes the directory recursively with every file written or exported into it; the items
        /// a test added to the database are not touched here.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// File.WriteAllText overwrites an existing file, and the full path is returned so it can
        /// go straight into an import call.
        /// </summary>
        string Write(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Keeps the order in which the tool returned the items, so Assert.Equal on the result also
        /// checks that order.
        /// </summary>
        static string[] Names(DataBaseItem[] items)
        {
            return items.Select(i => i.GetName()).ToArray();
        }

        [Fact]
        public void OpenSaveExportRemoveAndImportADataBase()
        {
            // The database path is a full path, and db.GetName returns that same path rather than
            // a short name.
            string location = inca.GetDataBasePath();
            Assert.Equal(@"C:\StandIn\Databases\Demo", location);
            Assert.Equal(location, db.GetName());
            // Opening the already open location gives a second wrapper with the same name; this
            // wrapper is closed at the end of the test.
            IncaDataBase opened = inca.OpenDataBase(location);
            Assert.Equal(location, opened.GetName());
            Assert.Equal("Workspace_HWC", opened.GetActiveHardwareConfiguration().GetName());
            Assert.True(db.Save());
            // Auto-commit is switched off and back on only to show that neither call leaves a tool
            // error.
            db.DisableAutoCommit();
            db.EnableAutoCommit();
            Assert.False(db.IsToolErrorAvailable());

            IncaFolder folder = db.AddIncaFolder("J05_Folder");
            folder.AddHardwareConfiguration("J05_HWC");
            folder.AddExperimentEnvironment("J05_Env");
            string file = Path.Combine(dir, "j05.exp");
            // Exports the folder with its two components; the file gets three lines, matching the
            // three items imported back below.
            Assert.True(db.ExportToFile(new DataBaseItem[] { folder }, file, false, true));
            Assert.Equal(3, File.ReadAllLines(file).Length);

            // The second argument true removes the folder together with its contents, so the top
            // folder lookup then gives null.
            Assert.True(db.Remove(folder, true));
            Assert.Null(db.GetIncaFolder("J05_Folder"));
            // The created items come back in the file's order, with the folder before its hardware
            // configuration and environment.
            DataBaseItem[] imported = db.ImportItemsFromFile(file, false, false);
            Assert.Equal(new[] { "J05_Folder", "J05_HWC", "J05_Env" }, Names(imported));
            // The item is wrapped by its kind, so the lookup gives a HardwareConfiguration rather
            // than a plain item.
            Assert.IsType<HardwareConfiguration>(db.GetItemInFolder("J05_HWC", "J05_Folder"));
            // With the second argument true, existing items are overwritten, so importing over the
            // restored items still succeeds.
            Assert.True(db.ImportFromFile(file, true, false));
            // A missing file gives false here; ImportItemsFromFile gives null for the same case
            // further down.
            Assert.False(db.ImportFromFile(Path.Combine(dir, "missing.exp"), true, false));
            Assert.True(opened.Close());
        }

        [Fact]
        public void BrowseAndManageTheItemsOfAFolder()
        {
            IncaFolder top = db.AddIncaFolder("J06_Top");
            IncaFolder subA = top.AddIncaSubFolder("J06_SubA");
            Folder subB = top.AddSubFolder("J06_SubB");
            HardwareConfiguration hwc = top.AddHardwareConfiguration("J06_HWC");
            ExperimentEnvironment env = top.AddExperimentEnvironment("J06_Env");

            // GetAllIncaFolders lists the top folders of the whole shared database, so the check
            // uses Contains rather than equality.
            Assert.Contains("J06_Top", Names(db.GetAllIncaFolders()));
            Assert.Equal("J06_Top", db.GetFolder("J06_Top").GetName());
            Assert.Null(db.GetIncaFolder("J06_SubA"));   // not a top folder
            Assert.Equal(new[] { "J06_SubA", "J06_SubB" }, Names(top.GetAllIncaSubFolders()));
            // All items of the folder, sub-folders and components together, in the order they were
            // added.
            Assert.Equal(new[] { "J06_SubA", "J06_SubB", "J06_HWC", "J06_Env" }, Names(top.GetAllDataBaseItems()));
            Assert.Equal(new[] { "J06_HWC", "J06_Env" }, Names(top.GetAllComponents()));
            // The mask is matched against sub-folder names, so "*B" selects only J06_SubB.
            Assert.Equal(new[] { "J06_SubB" }, Names(top.BrowseIncaSubFolder("*B")));
            // The whole database matches five J06_ items: the top folder plus its four children.
            Assert.Equal(5, db.BrowseItem("J06_*").Length);
            // Inside J06_Top the folder itself is not counted, which leaves four.
            Assert.Equal(4, db.BrowseItemInFolder("J06_*", "J06_Top").Length);
            // The item exists, but in J06_Top and not in J06_SubA, so the lookup by folder gives
            // null.
            Assert.Null(db.GetItemInFolder("J06_HWC", "J06_SubA"));
            Assert.Equal("J06_HWC", db.GetItemForOID(hwc.GetOID()).GetName());
            // The path starts with a backslash and separates each folder level with one.
            Assert.Equal(@"\J06_Top\J06_HWC", hwc.GetNameWithPath());
            Assert.Equal("HardwareConfiguration", hwc.GetComponentType());
            Assert.Equal("J06_Top", hwc.GetParentFolder().GetName());

            Assert.True(hwc.SetComment("checked"));
            Assert.Equal("checked", hwc.GetComment());
            Assert.True(hwc.SetAccessRightExecute(true));
            Assert.True(hwc.GetAccessRightExecute());
            Assert.True(hwc.SetDisallowImport(true));
            Assert.True(hwc.GetDisallowImport());
            Assert.False(hwc.IsReparsingRequired());
            // Reparse succeeds even though IsReparsingRequired has just reported false.
            Assert.True(hwc.Reparse());

            // Copy keeps the copy in the same folder, while CopyToFolder takes a target folder and
            // returns the copy under its new name.
            Assert.IsType<HardwareConfiguration>(hwc.Copy("J06_HWC_Copy"));
            Assert.Equal("J06_HWC_In", hwc.CopyToFolder("J06_HWC_In", subA).GetName());
            Assert.True(env.Move(subA));
            Assert.True(env.SetName("J06_Env2"));
            // J06_SubA now holds the copied configuration and the moved environment under its new
            // name.
            Assert.Equal(new[] { "J06_HWC_In", "J06_Env2" }, Names(subA.GetAllDataBaseItems()));
            Assert.True(env.SetHardwareConfiguration(hwc));
            // Setting the hardware configuration is what makes it appear among the environment's
            // referenced items.
            Assert.Equal(new[] { "J06_HWC" }, Names(env.GetAllReferecedDataBaseItems()));
            Assert.True(hwc.ExportToFile(Path.Combine(dir, "hwc.exp"), false, false));

            // GetComponent's result needs a cast to Component before it can be passed to
            // RemoveComponent.
            Assert.True(top.RemoveComponent((Component)top.GetComponent("J06_HWC_Copy")));
            // J06_SubB is empty, so a non-recursive removal succeeds; J06_SubA holds two items and
            // needs true.
            Assert.True(top.RemoveFolder(subB, false));
            Assert.True(top.RemoveFolder(subA, true));
            Assert.Equal(new[] { "J06_HWC" }, Names(top.GetAllDataBaseItems()));
        }

        [Fact]
        public void ComponentVersionsConfigurationsAndTextSegments()
        {
            IncaFolder top = db.AddIncaFolder("JCM_Top");
            HardwareConfiguration hwc = top.AddHardwareConfiguration("JCM_HWC");
            ExperimentEnvironment env = top.AddExperimentEnvironment("JCM_Env");

            Assert.True(hwc.SetVersion("2.1"));
            Assert.True(env.SetConfiguration("Bench"));
            Assert.Equal("2.1", hwc.GetVersion());
            Assert.Equal("Bench", env.GetConfiguration());
            // SetEdition takes no argument and marks only hwc; env is not changed by it.
            Assert.True(hwc.SetEdition());
            Assert.True(hwc.IsEdition());
            Assert.False(env.IsEdition());

            Assert.True(hwc.AddTextSegment("Notes", new[] { "Main", "Detail" }));
            // A segment may be added with an empty array.
            Assert.True(hwc.AddTextSegment("Todo", new string[0]));
            Assert.True(hwc.SetNoteForTextSegment("check the probe", "Notes"));
            Assert.Equal("check the probe", hwc.GetNoteForTextSegment("Notes"));
            // Only the segment names given first are listed; "Main" and "Detail" do not appear.
            Assert.Equal(new[] { "Notes", "Todo" }, hwc.GetTextSegments());
            Assert.True(hwc.RemoveTextSegment("Todo"));
            Assert.Equal(new[] { "Notes" }, hwc.GetTextSegments());
            // Removing a segment that does not exist gives false.
            Assert.False(hwc.RemoveTextSegment("NoSuchSegment"));
            Assert.NotNull(hwc.Edit());
            // None of the calls above left a tool error behind.
            Assert.False(hwc.IsToolErrorAvailable());
        }

        [Fact]
        public void ImportDescriptionFilesAndManageAnAutosarFolder()
        {
            IncaFolder folder = db.AddIncaFolder("J07_Imports");
            string a2l = Write("j07engine.a2l", "/begin PROJECT J07 /end PROJECT");
            // The new component is named after the file name without its extension.
            Assert.Equal("j07engine", folder.ReadASAP2File(a2l).GetName());
            // Importing the same ASAP2 file again with a hex file adds a second component with the
            // same name, which is why "j07engine" appears twice in the final listing.
            Assert.Equal("j07engine", folder.ReadASAP2FileAndHexFile(a2l, Write("j07engine.hex", ":00000001FF")).GetName());
            Assert.Equal("j07can", folder.ReadCanDBFile(Write("j07can.dbc", "VERSION \"\"")).GetName());
            Assert.Equal("j07fibex", folder.ReadFibexFile(Write("j07fibex.xml", "<FIBEX/>")).GetName());
            Assert.Equal("j07truck", folder.ReadJ1939File(Write("j07truck.dbc", "VERSION \"\"")).GetName());
            Assert.Equal("j07lin", folder.ReadLdfFile(Write("j07lin.ldf", "LIN_description_file;")).GetName());
            // The ODX project takes its name from the first of the two files.
            Assert.Equal("j07diag", folder.ReadODXProject(new[] { Write("j07diag.odx", "<ODX/>"), Write("j07more.odx", "<ODX/>") }).GetName());
            // A missing file gives null instead of a component.
            Assert.Null(folder.ReadASAP2File(Path.Combine(dir, "missing.a2l")));

            // The schema version read back later, "4-2-2", is the middle of the xsd file name in
            // schemaLocation.
            string schema = "<AUTOSAR xsi:schemaLocation=\"http://autosar.org/schema/r4.0 AUTOSAR_4-2-2.xsd\"/>";
            // The extra newline makes the second file one character longer than the first, so the
            // two sizes below differ.
            string ecu = Write("j07ecu.arxml", schema), sys = Write("j07sys.arxml", schema + "\n");
            AutosarFolder autosar = folder.ReadAutosarFiles(new[] { ecu, sys });
            AutosarFileDescription[] files = autosar.GetAutosarFileDescriptions();
            Assert.Equal(new[] { "j07ecu.arxml", "j07sys.arxml" }, files.Select(f => f.GetLabel()).ToArray());
            // GetFileSize reports the file length in bytes; the text is ASCII, so bytes and
            // characters count the same.
            Assert.Equal(new[] { (int)new FileInfo(ecu).Length, (int)new FileInfo(sys).Length }, files.Select(f => f.GetFileSize()).ToArray());
            // The modification date comes back as text in the format yyyy-MM-dd HH:mm:ss.
            Assert.Equal(File.GetLastWriteTime(ecu).ToString("yyyy-MM-dd HH:mm:ss"), files[0].GetDateModified());
            Assert.Equal("4-2-2", files[0].GetSchemaVersion());
            Assert.NotNull(files[0].GetExtractVersion());
            // The AUTOSAR folder holds one ASAP2 project, named after the first arxml file.
            Assert.Equal(new[] { "j07ecu" }, Names(autosar.GetAsap2Projects()));
            Assert.NotNull(autosar.GetAsap2Project("j07ecu"));

            string more = Write("j07more.arxml", schema);
            Assert.NotNull(autosar.AddAutosarFileDescription(more));
            Assert.NotNull(autosar.RemoveAutosarFileDescriptions(new[] { sys }));
            File.WriteAllText(ecu, schema + schema);
            Assert.NotNull(autosar.ReplaceAutosarFile(ecu));
            files = autosar.GetAutosarFileDescriptions();
            // Starting from ecu and sys: adding gives ecu, sys, more; removing sys gives ecu,
            // more; replacing ecu moves it to the end, giving more, ecu.
            Assert.Equal(new[] { "j07more.arxml", "j07ecu.arxml" }, files.Select(f => f.GetLabel()).ToArray());
            // The replaced file was rewritten with two copies of the schema text, and the
            // description reports the new size.
            Assert.Equal(2 * schema.Length, files[1].GetFileSize());
            Assert.Null(autosar.RemoveAutosarFileDescription("j07sys.arxml"));   // no longer held
            // The AUTOSAR folder is listed among the components under the name of its first file.
            Assert.Equal(new[] { "j07engine", "j07engine", "j07can", "j07fibex", "j07truck", "j07lin", "j07diag", "j07ecu" },
                Names(folder.GetAllComponents()));
        }

        [Fact]
        public void FormulaTypesNamesAndCoefficients()
        {
            // The Formulas folder and F_Linear already exist in the fixture's database and are not
            // created here.
            IncaFolder formulas = db.GetIncaFolder("Formulas");
            Formula seeded = Assert.IsType<Formula>(formulas.GetDataBaseItem("F_Linear"));
            Assert.Equal(new[] { "F_Linear" }, Names(formulas.BrowseDataBaseItem("F_*")));
            Assert.Equal(new[] { "Linear", "Moebius", "5Parameters", "Identity" }, seeded.AvailableFormulaTypes());
            Assert.Equal("Linear", seeded.GetFormulaType());
            Assert.Equal(new[] { 1.0, 0.0 }, seeded.GetFormulaParameters());
            Assert.Equal("%8.3", seeded.GetFormat());

            // The test works on copies, so the seeded formula keeps its values for the other
            // tests.
            Formula linear = Assert.IsType<Formula>(seeded.CopyToFolder("J23_A", formulas));
            Formula other = Assert.IsType<Formula>(seeded.CopyToFolder("J23_B", formulas));
            Assert.True(linear.SetName("J23_Linear"));
            Assert.True(linear.SetUnit("rpm"));
            Assert.True(linear.SetComment("idle speed"));
            // The two values are read back in the order they were passed.
            Assert.True(linear.SetLinearParameters(2.0, 0.5));
            Assert.Equal("J23_Linear", linear.GetName());
            Assert.Equal("rpm", linear.GetUnit());
            Assert.Equal("idle speed", linear.GetComment());
            Assert.Equal(new[] { 2.0, 0.5 }, linear.GetFormulaParameters());
            Assert.True(linear.IsLinear());

            Assert.True(other.SetMoebiusParameters(1, 2, 3, 4));
            Assert.True(other.IsMoebius());
            // Setting five parameters replaces the Moebius type, so after this call only
            // Is5Parameters holds.
            Assert.True(other.Set5ParameterParameters(1, 2, 3, 4, 5));
            Assert.Equal("5Parameters", other.GetFormulaType());
            Assert.True(other.Is5Parameters());
            Assert.False(other.IsMoebius());
            Assert.False(other.IsIdentity());
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5 }, other.GetFormulaParameters());
            Assert.NotNull(other.GetContents());

            // A formula with no item behind it gives null from its getters and false from its
            // setters.
            Formula gone = new Formula(formulas, null);
            Assert.Null(gone.GetName());
            Assert.Null(gone.AvailableFormulaTypes());
            Assert.False(gone.SetUnit("V"));
        }

        [Fact]
        public void IdentifyComponentDecidesTheWrapperAndDropsUnknownKinds()
        {
            IncaFolder folder = db.AddIncaFolder("JID_Kinds");
            folder.AddIncaSubFolder("JID_Sub");
            folder.AddHardwareConfiguration("JID_HWC");
            folder.AddExperimentEnvironment("JID_Env");
            Asap2Project project = folder.ReadASAP2File(Write("jid.a2l", "A2L"));
            folder.ReadODXProject(new[] { Write("jid_odx.odx", "ODX") });
            folder.ReadAutosarFile(Write("jid_ar.arxml", "ARXML"));
            Assert.IsType<Formula>(db.GetIncaFolder("Formulas").GetDataBaseItem("F_Linear").CopyToFolder("JID_Formula", folder));
            // Each item is wrapped by its own kind, in the order the items were created.
            Type[] kinds = folder.GetAllDataBaseItems().Select(i => i.GetType()).ToArray();
            Assert.Equal(new[] { typeof(IncaFolder), typeof(HardwareConfiguration), typeof(ExperimentEnvironment), typeof(Asap2Project),
                typeof(ODXProject), typeof(AutosarFolder), typeof(Formula) }, kinds);
            // Seven items, but only five of them count as components.
            Assert.Equal(5, folder.GetAllComponents().Length);   // the sub-folder is no component
            // An arxml file can be found by its file name across the whole database and is wrapped
            // as its description.
            Assert.IsType<AutosarFileDescription>(db.GetItem("jid_ar.arxml"));
            Assert.IsType<IncaFolder>(folder.GetSubFolder("JID_Sub"));

            // A plain DataBase and its Folders know only folders.
            DataBase plain = new DataBase(inca);
            // The plain DataBase takes its identifier from db, so it sees the same items but wraps
            // them only as folders.
            plain.setIdentifier(db);
            Folder plainFolder = plain.GetFolder("JID_Kinds");
            Assert.Equal(typeof(Folder), plainFolder.GetType());
            Assert.Equal(new[] { "JID_Sub" }, Names(plainFolder.GetAllDataBaseItems()));
            Assert.Empty(plainFolder.GetAllComponents());
            Assert.Null(plain.GetItem("JID_HWC"));

            // A project's folders hold sub-folders and data sets.
            Asap2ProjectFolder variants = project.AddTopFolder("JID_Variants");
            Assert.IsType<Asap2ProjectFolder>(variants.AddSubFolder("JID_Variant1"));
            Assert.NotNull(project.ReadHexFile(Write("jid.hex", "HEX"), variants, "JID_DS"));
            // A hex file read into a project folder becomes a DataSet, listed after the
            // sub-folder.
            Assert.Equal(new[] { typeof(Asap2ProjectFolder), typeof(DataSet) }, variants.GetAllDataBaseItems().Select(i => i.GetType()).ToArray());

            // Imported into the plain DataBase, only the folders come back.
            string file = Path.Combine(dir, "jid.exp");
            Assert.True(db.ExportToFile(new DataBaseItem[] { folder }, file, false, false));
            // Overwrite is true, so every folder in the file is returned, including the folders of
            // the ASAP2 project.
            DataBaseItem[] imported = plain.ImportItemsFromFile(file, true, false);
            Assert.Equal(new[] { "JID_Kinds", "JID_Sub", "JID_Variants", "JID_Variant1" }, Names(imported));
            Assert.All(imported, i => Assert.Equal(typeof(Folder), i.GetType()));
            // The file holds more entries than the folders returned, so the components were read
            // but not returned by the plain DataBase.
            Assert.True(File.ReadAllLines(file).Length > imported.Length);
        }

        [Fact]
        public void NullOrInvalidArgumentsAreRefusedBeforeAnyCall()
        {
            IncaFolder folder = db.AddIncaFolder("JNA_Folder");
            HardwareConfiguration hwc = folder.AddHardwareConfiguration("JNA_HWC");
            // Wrappers built with a null handle or item; the methods below refuse them.
            IncaFolder noHandle = new IncaFolder(db, null);
            HardwareConfiguration noItem = new HardwareConfiguration(db, null);

            // A null array, a null element and an item with no handle each make the export fail.
            Assert.False(db.ExportToFile(null, Path.Combine(dir, "x.exp"), false, false));
            Assert.False(db.ExportToFile(new DataBaseItem[] { hwc, null }, Path.Combine(dir, "x.exp"), false, false));
            Assert.False(db.ExportToFile(new DataBaseItem[] { hwc, noItem }, Path.Combine(dir, "x.exp"), false, false));
            // A refused export does not create the file.
            Assert.False(File.Exists(Path.Combine(dir, "x.exp")));
            Assert.False(db.Remove(null, true));
            Assert.False(db.Remove(noHandle, true));
            Assert.False(folder.RemoveComponent(null));
            Assert.False(folder.RemoveComponent(noItem));
            Assert.False(folder.RemoveFolder(noHandle, true));
            Assert.False(hwc.Move(null));
            Assert.False(hwc.Move(noHandle));
            Assert.Null(hwc.CopyToFolder("JNA_Copy", noHandle));
            Assert.Null(folder.AddHardwareConfiguration(null));
            Assert.Null(folder.AddExperimentEnvironment(null));
            // None of the refused adds, moves or copies changed the folder's contents.
            Assert.Equal(new[] { "JNA_HWC" }, Names(folder.GetAllDataBaseItems()));
            // The refusals leave no tool error.
            Assert.False(db.IsToolErrorAvailable());
        }

        [Fact]
        public void RemoveChoosesTheRecursiveSelectorAndImportKeepsOrOverwrites()
        {
            IncaFolder top = db.AddIncaFolder("JRM_Top");
            IncaFolder sub = top.AddIncaSubFolder("JRM_Sub");
            sub.AddHardwareConfiguration("JRM_HWC");
            Assert.False(top.RemoveFolder(sub, false));   // not empty
            // A non-recursive Remove on the database also refuses a folder that is not empty.
            Assert.False(db.Remove(top, false));
            string file = Path.Combine(dir, "jrm.exp");
            // The export is made before the removal, so it still holds the sub-folder and its
            // configuration.
            Assert.True(db.ExportToFile(new DataBaseItem[] { top }, file, false, false));
            Assert.True(top.RemoveFolder(sub, true));
            Assert.Empty(top.GetAllSubFolders());

            // Items still there are kept without overwrite; the missing ones come back.
            Assert.Equal(new[] { "JRM_Sub", "JRM_HWC" }, Names(db.ImportItemsFromFile(file, false, false)));
            // A second import without overwrite finds every item already present and returns an
            // empty array.
            Assert.Empty(db.ImportItemsFromFile(file, false, false));
            // With overwrite, all three items in the file are returned again.
            Assert.Equal(3, db.ImportItemsFromFile(file, true, false).Length);
            // A missing file gives null here, not an empty array.
            Assert.Null(db.ImportItemsFromFile(Path.Combine(dir, "missing.exp"), true, false));
            Assert.True(db.Remove(db.GetIncaFolder("JRM_Top"), true));
            Assert.Null(db.GetFolder("JRM_Top"));

            // A file size needs the tool's answer: an unusable description throws.
            AutosarFileDescription noFile = new AutosarFileDescription(db, null);
            Assert.Null(noFile.GetLabel());
            // GetLabel gives null for a missing description, but GetFileSize throws
            // ErrorResultException instead of returning a value.
            Assert.Throws<ErrorResultException>(() => noFile.GetFileSize());
        }
    }
}
