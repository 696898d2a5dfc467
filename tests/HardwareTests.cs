/*
 * Exercises the hardware configuration API through the Inca object that the ToolFixture hands to
 * the class. The first test browses the description catalogue, then builds, renames, assigns and
 * removes systems, devices and sub-devices. The second test checks which wrapper kind each add and
 * lookup returns. The third checks how wrappers for unknown names behave. Each test works on its
 * own copy of the active configuration, made by CopyOfActive under a distinct name, and asserts
 * against the seeded content that the copy carries.
 */
using System.Linq;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The hardware configuration (descriptions, systems, devices, sub-devices, project
    /// assignment) through the public API against the stand-in, and the local rules it rests on.
    /// </summary>
    public class HardwareTests : IClassFixture<ToolFixture>
    {
        /// <summary>
        /// xUnit creates the fixture once for the class and passes it to every test instance, so
        /// all tests here talk to the same Inca object.
        /// </summary>
        readonly Inca inca;

        public HardwareTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
        }

        /// <summary>
        /// These overloads reduce a listing to its names. Assert.Equal on arrays compares length
        /// and order, so every listing checked with them is expected in one fixed order.
        /// </summary>
        static string[] Names(HWSystemDescription[] a) => a.Select(x => x.GetName()).ToArray();
        static string[] Names(HWDeviceDescription[] a) => a.Select(x => x.GetName()).ToArray();
        static string[] Names(HWSystem[] a) => a.Select(x => x.GetName()).ToArray();
        static string[] Names(HWDevice[] a) => a.Select(x => x.GetName()).ToArray();
        static string[] Names(HWSubDevice[] a) => a.Select(x => x.GetName()).ToArray();

        /// <summary>A copy of the active configuration (one system with two devices and a sub-system), for this test alone.</summary>
        HardwareConfiguration CopyOfActive(string name) =>
            (HardwareConfiguration)inca.GetCurrentDataBase().GetActiveHardwareConfiguration().Copy(name);

        [Fact]
        public void BrowseDescriptionsBuildAssignAndRemoveHardware()
        {
            // the catalogue of descriptions
            Assert.Equal(new[] { "ModuleRack", "Diagnostics" }, Names(inca.GetAllSystemDescriptions()));
            // A system description offers both device descriptions and nested system descriptions.
            // SlotCard is the nested one, and its parent link leads back to the rack.
            HWSystemDescription rack = inca.GetSystemDescription("ModuleRack");
            Assert.Equal(new[] { "EmuProbe", "CAN-IO" }, Names(rack.GetAllDeviceDescriptions()));
            Assert.Equal(new[] { "SlotCard" }, Names(rack.GetAllSystemDescriptions()));
            Assert.Equal("ModuleRack", rack.GetSystemDescription("SlotCard").GetParentSystemDescription().GetName());
            HWDeviceDescription probeDesc = rack.GetDeviceDescription("EmuProbe"), canDesc = rack.GetDeviceDescription("CAN-IO");
            Assert.Equal("ModuleRack", probeDesc.GetParentSystemDescription().GetName());
            // Sub-device description names are qualified with their device's name, as in
            // EmuProbe:Page.
            Assert.Equal(new[] { "EmuProbe:Page" }, probeDesc.GetAllSubDeviceDescriptions().Select(d => d.GetName()));
            HWSubDeviceDescription pageDesc = probeDesc.GetSubDeviceDescription("EmuProbe:Page");
            Assert.Equal("EmuProbe", pageDesc.GetParentDeviceDescription().GetName());
            // K-Line comes from the second catalogue entry and is later added as a project device
            // at the configuration root.
            HWDeviceDescription lineDesc = inca.GetSystemDescription("Diagnostics").GetDeviceDescription("K-Line");

            // systems and devices of an own configuration
            HardwareConfiguration hwc = CopyOfActive("HWC_J10");
            // The copy starts with the one seeded system, whose devices EmuProbe:1 and CAN-IO:1
            // and sub-system SlotCard:1 are checked below.
            Assert.Equal(new[] { "ModuleRack:1" }, Names(hwc.GetAllSystems()));
            HWSystem sys = hwc.GetSystem("ModuleRack:1");
            Assert.Equal("ModuleRack", sys.GetSystemDescription().GetName());
            Assert.Equal(new[] { "SlotCard:1" }, Names(sys.GetAllSystems()));
            Assert.Equal("ModuleRack:1", sys.GetSystem("SlotCard:1").GetParentSystem().GetName());
            // AddDeviceToSystem appends to the system. After the rename, the new device is listed
            // last, behind the two seeded devices.
            HWDevice can = hwc.AddDeviceToSystem(canDesc, sys);
            Assert.True(can.SetName("CAN_J10"));
            Assert.Equal(new[] { "EmuProbe:1", "CAN-IO:1", "CAN_J10" }, Names(sys.GetAllDevices()));
            // Lookup goes by the new name, while the description stays CAN-IO.
            Assert.Equal("CAN-IO", sys.GetDevice("CAN_J10").GetDeviceDescription().GetName());
            // The parent still reports ModuleRack:1 because the system is renamed only afterwards.
            Assert.Equal("ModuleRack:1", can.GetParentSystem().GetName());
            // An unknown device name yields null here, whereas HardwareConfiguration.GetSystem
            // with an unknown name still returns a wrapper (see the third test).
            Assert.Null(sys.GetDevice("NoSuchDevice"));
            Assert.True(sys.SetName("Rack_J10"));
            // The system rename shows at once in the configuration's listing.
            Assert.Equal(new[] { "Rack_J10" }, Names(hwc.GetAllSystems()));

            // sub-devices
            var probe = (HWWorkbaseDevice)hwc.AddDevice(probeDesc);
            // The probe was added at the configuration root by AddDevice, not to the system, and
            // the page is attached to that root probe.
            HWSubDevice page = hwc.AddSubDeviceToDevice(pageDesc, probe);
            Assert.True(page.SetName("Page_J10"));
            Assert.Equal(new[] { "Page_J10" }, Names(probe.GetAllSubDevices()));
            Assert.Equal("EmuProbe:Page", probe.GetSubDevice("Page_J10").GetSubDeviceDescription().GetName());
            // The root-level probe is named EmuProbe, unlike the seeded EmuProbe:1 inside the
            // system.
            Assert.Equal("EmuProbe", page.GetParentDevice().GetName());

            // project, data set, workbase and ODX assignment; quick-start
            var folder = inca.GetCurrentDataBase().GetIncaFolder("Projects");
            var engine = (Asap2Project)folder.GetComponent("Engine");
            var seeded = (HWWorkbaseDevice)sys.GetDevice("EmuProbe:1");
            // The usability check is true for the seeded device and false for the fresh probe. Yet
            // SetProject on the fresh probe succeeds at the next line, so the check is not a
            // precondition of assignment.
            Assert.True(seeded.CanBeUsedWithProject(engine));
            Assert.False(probe.CanBeUsedWithProject(engine));
            Assert.True(probe.SetProject(engine));
            // The data set and workbase are passed by name together with the project. SetWorkbase
            // then changes the workbase alone.
            Assert.True(probe.SetProjectAndDataSet(engine, "Engine_DS"));
            Assert.True(probe.SetProjectAndWorkbase(engine, "Engine_WB"));
            Assert.True(probe.SetWorkbase("Engine_WB"));
            Assert.True(sys.SetProject(engine));
            // The cast relies on AddDevice returning the project kind for K-Line, as the second
            // test asserts.
            Assert.True(((HWProjectDevice)hwc.AddDevice(lineDesc)).SetProject(engine));
            Assert.True(probe.SetODXProject(folder.ReadODXProject(new[] { "diag_J10.odx" })));
            // Without ODX support on the seeded device, and without ODX flashing on the probe, the
            // ODX project assignment above still succeeds.
            Assert.False(seeded.IsOdxSupport());
            Assert.False(probe.IsConfiguredForOdxFlashing());
            Assert.True(probe.QuickStart_Enable());
            Assert.True(probe.QuickStart_Disable());

            // experiment environment and hardware initialisation
            HardwareConfiguration fresh = folder.AddHardwareConfiguration("HWC_J10_new");
            // A freshly added configuration gives the baseline: no environment assigned.
            Assert.False(fresh.HasAssignedExperimentEnvironment());
            var env = folder.AddExperimentEnvironment("Env_J10");
            // The assignment is made from both sides, and each side reads back the other's name.
            Assert.True(hwc.SetExperimentEnvironment(env));
            Assert.True(hwc.HasAssignedExperimentEnvironment());
            Assert.Equal("Env_J10", hwc.GetAssignedExperimentEnvironment().GetName());
            Assert.True(env.SetHardwareConfiguration(hwc));
            Assert.Equal("HWC_J10", env.GetHardwareConfiguration().GetName());
            Assert.True(hwc.InitializeHardware());

            // removal shows in the next listing
            Assert.True(hwc.RemoveSubDevice(page));
            Assert.Empty(probe.GetAllSubDevices());
            Assert.True(hwc.RemoveDevice(can));
            Assert.Equal(new[] { "EmuProbe:1", "CAN-IO:1" }, Names(sys.GetAllDevices()));
            Assert.True(hwc.RemoveSystem(sys));
            // Removing the renamed system leaves the copy with no systems, since it had only one.
            Assert.Empty(hwc.GetAllSystems());
        }

        /// <summary>
        /// The wrapper kind follows the description: EmuProbe gives a workbase device, K-Line a
        /// project device, and CAN-IO a plain device.
        /// </summary>
        [Fact]
        public void IdentifyDeviceTakesTheFirstMatchingKindElseNull()
        {
            HardwareConfiguration hwc = CopyOfActive("HWC_J10_kinds");
            HWSystemDescription rack = inca.GetSystemDescription("ModuleRack");
            // HardwareConfiguration.identifyDevice: workbase before project before plain device
            Assert.IsType<HWWorkbaseDevice>(hwc.AddDevice(rack.GetDeviceDescription("EmuProbe")));
            Assert.IsType<HWProjectDevice>(hwc.AddDevice(inca.GetSystemDescription("Diagnostics").GetDeviceDescription("K-Line")));
            Assert.IsType<HWDevice>(hwc.AddDevice(rack.GetDeviceDescription("CAN-IO")));
            // HWSystem.identifyDevice, in a listing and for one device
            HWSystem sys = hwc.GetSystem("ModuleRack:1");
            // Listing the seeded system gives the same kinds per device. SlotCard:1 is a system,
            // so it does not appear among the devices.
            Assert.Equal(new[] { typeof(HWWorkbaseDevice), typeof(HWDevice) }, sys.GetAllDevices().Select(d => d.GetType()));
            Assert.IsType<HWWorkbaseDevice>(sys.GetDevice("EmuProbe:1"));

            // AddSubDevice* wrap the result as HWSubDevice without kind tests; HWSubDevice.identifyDevice
            // gives the parent's kind, and null for a parent that is no device (a system, the configuration)
            HWSubDeviceDescription pageDesc = rack.GetDeviceDescription("EmuProbe").GetSubDeviceDescription("EmuProbe:Page");
            // The same page description is added three times, under a device, under a system and
            // at the root. Each result is a plain HWSubDevice.
            HWSubDevice onDevice = hwc.AddSubDeviceToDevice(pageDesc, sys.GetDevice("EmuProbe:1"));
            HWSubDevice onSystem = hwc.AddSubDeviceToSystem(pageDesc, sys);
            HWSubDevice atRoot = hwc.AddSubDevice(pageDesc);
            Assert.All(new[] { onDevice, onSystem, atRoot }, s => Assert.IsType<HWSubDevice>(s));
            Assert.IsType<HWWorkbaseDevice>(onDevice.GetParentDevice());
            // A sub-device under a system or at the root has no device parent, so GetParentDevice
            // gives null.
            Assert.Null(onSystem.GetParentDevice());
            Assert.Null(atRoot.GetParentDevice());
        }

        [Fact]
        public void UnknownNamesGiveWrappersWithoutHandleWhoseCallsFail()
        {
            HardwareConfiguration hwc = CopyOfActive("HWC_J10_unknown");
            // the tool answers nothing; the wrapper is made all the same, and its calls fail before
            // anything is sent: null for getters and listings, false for commands
            HWSystem none = hwc.GetSystem("NoSuchSystem");
            Assert.NotNull(none);
            Assert.Null(none.GetName());
            Assert.Null(none.GetAllDevices());
            Assert.False(none.SetName("Renamed_J10"));
            // An unknown system description yields a wrapper whose device lookup gives null.
            Assert.Null(inca.GetSystemDescription("NoSuchDescription").GetDeviceDescription("EmuProbe"));
            // as a parameter it goes out as the null handle, which the tool does not find
            Assert.False(hwc.RemoveSystem(none));
            Assert.Equal(new[] { "ModuleRack:1" }, Names(hwc.GetAllSystems()));
        }
    }
}
