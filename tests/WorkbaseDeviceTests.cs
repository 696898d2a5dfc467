using System;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Against the stand-in tool: memory pages, workbase, flashing, memory access
    /// and quick-start of a WorkbaseDevice of the opened experiment; then the local rules of these
    /// calls. The device "EcuPages:1" of the seed holds its first data range as ints.
    /// </summary>
    public class WorkbaseDeviceTests : IClassFixture<ToolFixture>
    {
        readonly Inca inca;

        public WorkbaseDeviceTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
        }

        WorkbaseDevice Device(string name)
        {
            return (WorkbaseDevice)inca.GetOpenedExperiment().GetDevice(name);
        }

        [Fact]
        public void PagesWorkbaseFlashingMemoryAndQuickStartOfAWorkbaseDevice()
        {
            IncaOnlineExperiment exp = (IncaOnlineExperiment)inca.GetOpenedExperiment();
            Assert.Null(exp.GetDevice("NoSuchDevice:1"));
            WorkbaseDevice dev = (WorkbaseDevice)exp.GetDevice("EcuPages:1");

            // pages: switching, checks
            Assert.Equal(new[] { "RP_Base", "WP_Tuning" }, dev.GetAllPageNames());
            Assert.True(dev.CanSwitchMemoryPage());
            Assert.True(dev.SwitchToWorkingPage());
            Assert.True(dev.IsTargetOnWorkPage());
            Assert.True(dev.SwitchToReferencePage());
            Assert.False(dev.IsTargetOnWorkPage());
            Assert.All(new[] { dev.CheckCodePageConform(), dev.CheckDataPagesConform(), dev.DoChecksumCalculation(),
                dev.IsCalibrationPossible() }, Assert.True);
            Assert.All(new[] { dev.IsCurrentPageWriteProtected(), dev.IsTargetEcuOff() }, Assert.False);
            Assert.Equal(1, dev.GetCodeCheckStatus());

            // workbase, downloads, uploads with page names, flashing and files
            Assert.Equal(new[] { "FlashPort0", "FlashPort1" }, dev.GetSupportedFlashPortNames());
            Assert.All(new[] {
                dev.SetOrCreateWorkBase(@"C:\StandIn\Files\j18.hex", true), dev.CopyReferencePageToWorkingPage(),
                dev.DownloadPage("WP_Tuning"), dev.DownloadReferencePage(), dev.DownloadReferencePageAndCode(),
                dev.DownloadWorkPage(), dev.DownloadWorkPageAndCode(), dev.DownloadWorkbase(), dev.DownloadDifferences(),
                dev.UploadWorkbase(), dev.UploadWorkbaseUsePageNames("RP_J18", "WP_J18"),
                dev.UploadWorkbaseUsePageNamesConditional("RP_J18", "WP_J18", 1, 2),
                dev.CopyReferencePageToFlash(true), dev.CopyWorkingPageToFlash(false),
                dev.CopyReferencePageToETKFlash(), dev.CopyWorkingPageToETKFlash(),
                dev.CreateHexFileForReferencePageAndCode(@"C:\StandIn\Files\j18_rp.hex"),
                dev.CreateHexFileForWorkPageAndCode(@"C:\StandIn\Files\j18_wp.hex"),
                dev.CopyBinaryToFile(@"C:\StandIn\Files\j18.bin"),
                dev.ReadBinaryFromFile(@"C:\StandIn\Files\j18.hex", false, true),
                dev.ReadAllCalibrationsFromFile(@"C:\StandIn\Files\j18.dcm"),
                dev.FlashHexFileWithControlFlow(@"C:\StandIn\Files\j18.hex", "CF_Full"),
                dev.FlashHexFileWithControlFlowOnFlashPort(@"C:\StandIn\Files\j18.hex", "CF_Full", "FlashPort1"),
                dev.SetStoreBit(), dev.RemoveStoreBit(),
                dev.InCircuit2ExperimentPreparation(new[] { "KC_IdleSpeed", "KL_Limit" }, "CF_IC2") }, Assert.True);
            Assert.Equal(@"C:\StandIn\Files\ecupages.hex", dev.GetBinaryFileName());
            Assert.Equal(@"C:\StandIn\Files\engine.a2l", dev.GetDescriptionFileName());

            // the data page starts with the seeded bytes; what is written is read back
            Assert.True(dev.WriteToDataPage(0x1002, 4, new sbyte[] { 1, -2, 3, 4 }));
            Assert.Equal(new sbyte[] { 0x12, 0x34, 1, -2, 3, 4, -1 }, dev.ReadFromDataPage(0x1000, 7));
            Assert.Null(dev.ReadFromDataPage(0x10FE, 4));   // past the end of the range
            Assert.True(dev.WriteToExRAM(0xC0000010L, 2, new sbyte[] { 7, 8 }));
            Assert.Equal(new sbyte[] { -1, 7, 8 }, dev.ReadFromExRAM(0xC000000FL, 3));

            // EPK strings and data sets
            Assert.Equal(new[] { "ECUPAGES V2.0", "ECUPAGES V2.0", "ECUPAGES V1.9" },
                new[] { dev.GetEPKfromASAP2(), dev.GetEPKfromDS(), dev.GetEPKfromECU() });
            Assert.Equal(@"\Projects\Engine\Engine_DS_Ref", dev.GetReferenceDataSetDataBasePath());
            Assert.Equal(@"\Projects\Engine\Engine_DS", dev.GetWorkingDataSetDataBasePath());
            Asap2Project project = (Asap2Project)inca.GetCurrentDataBase().GetItemInFolder("Engine", "Projects");
            Assert.True(dev.SetWorkingDataSet(project.DataSetForName("Engine_DS_Ref")));
            Assert.Equal(@"\Projects\Engine\Engine_DS_Ref", dev.GetWorkingDataSetDataBasePath());

            // quick start in the ECU
            Assert.All(new[] { dev.QuickStart_IsFeatureInstalled(), dev.QuickStart_IsQuickStartModeConfiguredInHWC(),
                dev.QuickStart_Enable(), dev.QuickStart_StoreMeasurementConfigurationInECU(),
                dev.QuickStart_DeleteMeasurementConfigurationInECU() }, Assert.True);
            Assert.False(dev.IsToolErrorAvailable());
        }

        [Fact]
        public void AddressRangesComeAsLongsOrWidenedIntsAndAsStringsOrIntsWrittenInHex()
        {
            // held as longs and as strings: read as they are
            WorkbaseDevice probe = Device("EmuProbe:1");
            Assert.Equal(new[] { new[] { 0x80000000L, 0x80010000L } }, probe.GetDataAddressRanges());
            Assert.Equal(new[] { new[] { "0x80000000", "0x80010000" } }, probe.GetDataAddressRangesAsHexString());
            Assert.Equal(new[] { new[] { 0xC0000000L, 0xC0001000L } }, probe.GetExRAMAddressRanges());

            // a range held as ints: the long reader widens it; the string reader gives null for it, so
            // the int reader's values are written in hex (without prefix)
            WorkbaseDevice pages = Device("EcuPages:1");
            Assert.Equal(new[] { new[] { 0x1000L, 0x1100L }, new[] { 0x80000000L, 0x80000100L } }, pages.GetDataAddressRanges());
            Assert.Equal(new[] { new[] { "1000", "1100" }, new[] { "0x80000000", "0x80000100" } }, pages.GetDataAddressRangesAsHexString());
            Assert.Equal(new[] { new[] { 0x2000L, 0x2040L }, new[] { 0xC0000000L, 0xC0000040L } }, pages.GetExRAMAddressRanges());
            Assert.False(pages.IsToolErrorAvailable());

            // no ranges: empty, not null
            WorkbaseDevice kwp = Device("KWP2000:1");
            Assert.Empty(kwp.GetDataAddressRanges());
            Assert.Empty(kwp.GetDataAddressRangesAsHexString());
            Assert.Empty(kwp.GetExRAMAddressRanges());
        }

        [Fact]
        public void FailedRequestsGiveEachMethodsOwnDefault()
        {
            WorkbaseDevice closed = Device("EcuPages:1");
            closed.close();
            Assert.Null(closed.GetDataAddressRanges());
            Assert.Null(closed.GetDataAddressRangesAsHexString());
            Assert.Null(closed.GetExRAMAddressRanges());
            Assert.Null(closed.GetAllPageNames());
            Assert.Null(closed.ReadFromDataPage(0x1000, 2));
            Assert.Equal("not available", closed.GetEPKfromECU());
            Assert.Equal(-1, closed.GetCodeCheckStatus());
            // these two answer true on failure, the other checks false
            Assert.True(closed.IsTargetOnWorkPage());
            Assert.True(closed.IsCurrentPageWriteProtected());
            Assert.False(closed.IsCalibrationPossible());
            Assert.False(closed.SwitchToWorkingPage());
        }

        [Fact]
        public void WritesCheckTheLengthBeforeAnyRequestAndBothExRAMReadsSendTheSameRequest()
        {
            WorkbaseDevice dev = Device("EcuPages:1");
            // an error answer stays until the next request; a write refused locally sends none
            Assert.Null(dev.ReadFromExRAM(0x3000, 1));
            Assert.True(dev.IsToolErrorAvailable());
            Assert.False(dev.WriteToDataPage(0x1080, 3, new sbyte[] { 5, 6 }));
            Assert.False(dev.WriteToExRAM(0x2020, 3, new sbyte[] { 5, 6 }));
            Assert.True(dev.IsToolErrorAvailable());

            // a longer array passes and only length bytes are written
            Assert.True(dev.WriteToDataPage(0x1080, 2, new sbyte[] { 5, 6, 7 }));
            Assert.False(dev.IsToolErrorAvailable());
            Assert.Equal(new sbyte[] { 5, 6, -1 }, dev.ReadFromDataPage(0x1080, 3));

            Assert.True(dev.WriteToExRAM(0xC0000020L, 3, new sbyte[] { 9, 10, 11 }));
            sbyte[] expected = { 9, 10, 11, -1 };
            Assert.Equal(expected, dev.ReadFromExRAM(0xC0000020L, 4));
            Assert.Equal(expected, dev.ReadFromExRAM32(0xC0000020u, 4u));

            // through the dispatch interface an int address keeps its sign, a uint does not
            WorkbaseDevice_Dispatch com = dev;
            Assert.Same(DBNull.Value, com.ReadFromExRAM(unchecked((int)0xC0000020u), 4));
            Assert.Equal(new object[] { (sbyte)9, (sbyte)10, (sbyte)11, (sbyte)-1 }, (object[])com.ReadFromExRAM32(0xC0000020u, 4u));
        }

        [Fact]
        public void QuickStartActionsRunOnlyAfterTheInstalledAndConfiguredChecks()
        {
            // feature not installed: every action stops at the first check
            WorkbaseDevice without = Device("EmuProbe:1");
            Assert.All(new[] { without.QuickStart_IsFeatureInstalled(), without.QuickStart_IsQuickStartModeConfiguredInHWC(),
                without.QuickStart_Enable(), without.QuickStart_Disable(), without.QuickStart_StoreMeasurementConfigurationInECU(),
                without.QuickStart_DeleteMeasurementConfigurationInECU() }, Assert.False);
            Assert.False(without.IsToolErrorAvailable());

            // installed and configured: besides the silent store of the job, the verbose one inside
            WorkbaseDevice with = Device("EcuPages:1");
            Assert.True(with.QuickStart_StoreMeasurementConfigurationInECU(false));
            Assert.False(with.IsToolErrorAvailable());
        }

        [Fact]
        public void EnableAndDisableOfDownloadDifferencesSendOneSelectorWithTrueOrFalse()
        {
            WorkbaseDevice dev = Device("EcuPages:1");
            Assert.True(dev.DisableDownloadDifferencesAfterIgnitionOffOn());
            Assert.False(dev.isXXX("DownloadDifferencesAfterIgnitionOffOnEnabled"));
            Assert.True(dev.EnableDownloadDifferencesAfterIgnitionOffOn());
            Assert.True(dev.isXXX("DownloadDifferencesAfterIgnitionOffOnEnabled"));
        }
    }
}
