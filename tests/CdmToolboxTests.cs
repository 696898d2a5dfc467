using System;
using System.IO;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The calibration data manager against the stand-in, whose toolbox keeps its source,
    /// destinations, label list and result settings and counts a run from them; then the local rules
    /// it rests on: failure defaults, the COM label lists, DorsavelPackage's COM name helpers.
    /// </summary>
    public class CdmToolboxTests : IClassFixture<ToolFixture>
    {
        const string Source = @"\Projects\Engine\Engine_DS", Reference = @"\Projects\Engine\Engine_DS_Ref";

        readonly Inca inca;

        public CdmToolboxTests(ToolFixture fixture) { inca = fixture.Inca; }

        /// <summary> Differences, new labels, missing labels, warnings, errors of the last run. </summary>
        static int[] Counters(DorsavelCDMToolbox t) =>
            new[] { t.GetNumberOfDiffLabels(), t.GetNumberOfNewLabels(), t.GetNumberOfMissingLabels(), t.GetNumberOfWarnings(), t.GetNumberOfErrors() };

        [Fact]
        public void CdmToolboxComparesCopiesAndListsItsLabelList()
        {
            DorsavelCDMToolbox t = inca.GetCDMToolbox();
            Assert.True(t.RemoveAllLabelsFromList());
            Assert.True(t.RemoveAllDestinations());
            Assert.True(t.SetSourceDataSet(Source));
            Assert.True(t.SetDestinationDataSet(Reference));
            Assert.True(t.AddDestinationFile(@"C:\j22\copy.dcm"));
            Assert.True(t.AddDestinationDataSet(Source));   // the source itself: not counted
            Assert.True(t.AddLabelsToList(new[] { "KC_IdleSpeed", "KL_Limit", "J22_NoSuchLabel" }));
            Assert.True(t.SetResultFilePath(@"C:\j22\results"));
            Assert.True(t.SetResultFilePrefix("j22_"));
            Assert.True(t.SetOutputFormat("DCM"));

            // two labels found: both differ in the other data set and are new in the file; one is missing
            Assert.True(t.Compare());
            Assert.Equal(new[] { 2, 2, 1, 0, 0 }, Counters(t));
            Assert.Equal(@"C:\j22\results\j22_result.dcm", t.GetOutputFileName());
            Assert.Equal(@"C:\j22\results\j22_differences.dcm", t.GetDifferenceFileName());
            Assert.Equal(@"C:\j22\results\j22_new.dcm", t.GetNewLabelFileName());
            Assert.Equal(@"C:\j22\results\j22_missing.dcm", t.GetMissingLabelFileName());
            Assert.Equal(@"C:\j22\results\j22_warnings.dcm", t.GetWarningFileName());
            Assert.Equal(@"C:\j22\results\j22_errors.dcm", t.GetErrorFileName());
            Assert.True(t.Copy());
            Assert.True(t.Compare());   // the data set and the file now hold their values
            Assert.Equal(new[] { 0, 0, 1, 0, 0 }, Counters(t));
            Assert.True(t.ActivateDestination(@"C:\j22\copy.dcm", false));
            Assert.False(t.ActivateDestination(@"C:\j22\unknown.dcm", true));
            Assert.True(t.Compare());
            Assert.Equal(new[] { 0, 0, 1, 1, 0 }, Counters(t));
            Assert.True(t.List());
            Assert.Equal(new[] { 0, 0, 1, 0, 0 }, Counters(t));

            // label list by names, masks and functions; a listing into a DCM file holds the found labels
            Assert.True(t.RemoveLabelsFromList(new[] { "KL_Limit" }));
            Assert.True(t.RemoveLabelsFromListUsingMask("J22_*"));
            Assert.True(t.ListInDCMFormatToFile(@"C:\j22\idle.dcm"));
            Assert.Equal(@"C:\j22\idle.dcm", t.GetOutputFileName());
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Counters(t));
            Assert.True(t.SaveLabelListToFile(@"C:\j22\idle.lab"));
            Assert.True(t.RemoveAllLabelsFromList());
            Assert.True(t.AddFunctionsToListUsingMask("IdleCon*"));
            Assert.True(t.AddLabelsToListUsingMask("KL_Lim*"));
            Assert.True(t.RemoveAllDestinations());
            Assert.True(t.AddDestinationFile(@"C:\j22\two.dcm"));
            Assert.True(t.Copy());
            Assert.Equal(new[] { 0, 2, 0, 0, 0 }, Counters(t));
            Assert.True(t.AddAllLabelsToList());
            Assert.True(t.Compare());
            Assert.True(t.GetNumberOfNewLabels() >= 1);   // the project's other characteristics
            Assert.Equal(0, t.GetNumberOfDiffLabels());   // the copied values are the same

            // configuration and label list files
            Assert.True(t.SaveCDMConfigurationToFile(@"C:\j22\setup.cdm"));
            Assert.True(t.LoadLabelListFromFile(@"C:\j22\idle.lab"));
            Assert.True(t.AddLabelsFromFileToList(@"C:\j22\idle.dcm"));
            Assert.False(t.LoadLabelListFromFile(@"C:\j22\none.lab"));
            Assert.True(t.Compare());
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Counters(t));
            Assert.True(t.LoadCDMConfigurationFromFile(@"C:\j22\setup.cdm"));
            Assert.True(t.Compare());
            Assert.Equal(0, t.GetNumberOfDiffLabels());

            // exchange, copy from a DCM file, source from a file, no source
            Assert.True(t.AddDestinationDataSet(Reference));
            Assert.True(t.ExchangeSourceWithDestination(Reference));
            Assert.False(t.ExchangeSourceWithDestination(@"\Projects\Engine\NotADestination"));
            Assert.True(t.ReadLabelListFromFile(@"C:\j22\idle.dcm"));   // KC_IdleSpeed into two.dcm and Engine_DS
            Assert.Equal(new[] { 0, 0, 0, 0, 0 }, Counters(t));
            Assert.True(t.SetSourceFile(@"C:\j22\idle.dcm"));
            Assert.True(t.RemoveSource());
            Assert.False(t.RemoveSource());
            Assert.True(t.Compare());
            Assert.Equal(1, t.GetNumberOfErrors());
        }

        [Fact]
        public void FailedCallsGiveEachMethodsOwnDefault()
        {
            // a call the tool refuses: false, and the tool's error is kept until the next call succeeds
            DorsavelCDMToolbox t = inca.GetCDMToolbox();
            Assert.False(t.SetSourceDataSet(@"\Projects\Engine\NoSuchSet"));
            Assert.True(t.IsToolErrorAvailable());
            Assert.Contains("NoSuchSet", t.GetToolErrorMessage());
            Assert.False(t.ReadLabelListFromFile(@"C:\j22\never-written.dcm"));
            Assert.True(t.GetNumberOfErrors() >= 0);
            Assert.False(t.IsToolErrorAvailable());

            // no connection: commands false, counters -1, file names null
            DorsavelCDMToolbox closed = inca.GetCDMToolbox();
            closed.close();
            Assert.All(new[] { closed.ActivateDestination(Source, true), closed.ExchangeSourceWithDestination(Source), closed.RemoveSource(),
                closed.AddAllLabelsToList(), closed.Compare(), closed.Copy(), closed.List(), closed.SetOutputFormat("DCM") }, Assert.False);
            Assert.Equal(new[] { -1, -1, -1, -1, -1 }, Counters(closed));
            Assert.All(new[] { closed.GetOutputFileName(), closed.GetDifferenceFileName(), closed.GetErrorFileName(),
                closed.GetMissingLabelFileName(), closed.GetNewLabelFileName(), closed.GetWarningFileName() }, Assert.Null);
        }

        [Fact]
        public void ComLabelListsAreConvertedBeforeTheCallAndOutsideItsErrorHandling()
        {
            DorsavelCDMToolbox t = inca.GetCDMToolbox();
            DorsavelCDMToolbox_Dispatch com = t;
            Assert.True(t.SetSourceDataSet(Source));
            Assert.True(t.RemoveAllDestinations());
            Assert.True(t.RemoveAllLabelsFromList());
            Assert.True(com.AddLabelsToList(new object[] { "KC_IdleSpeed", "KF_Ignition", "J22_Unknown1", "J22_Unknown2" }));
            Assert.True(com.RemoveLabelsFromList(new object[] { "KF_Ignition", "J22_Unknown2" }));
            Assert.True(t.List());
            Assert.Equal(1, t.GetNumberOfMissingLabels());

            // a variant that is no array, or holds no strings, throws to the caller instead of giving false
            Assert.Throws<ArgumentException>(() => com.AddLabelsToList("KC_IdleSpeed"));
            Assert.Throws<InvalidCastException>(() => com.RemoveLabelsFromList(new object[] { "KC_IdleSpeed", 7 }));
        }

        [Fact]
        public void ComNameHelpersNameTheToolboxClass()
        {
            DorsavelCDMToolbox t = inca.GetCDMToolbox();
            string folder = Path.GetTempPath();
            Assert.Equal("DorsavelCDMToolbox", t.getClassName());
            var progId = (ProgIdAttribute)Attribute.GetCustomAttribute(typeof(DorsavelCDMToolbox), typeof(ProgIdAttribute));
            Assert.Equal(progId.Value, t.getCOMClassName("Inca"));

            // a folder names the library through the tool name, which is unknown until set
            Assert.False(t.Initialized);
            Assert.Null(t.getToolName(folder));
            Assert.Null(t.getToolName("Inca"));   // the registry lookup's result is not used
            Assert.Null(t.getCOMLibName(folder));
            Assert.Equal(".DorsavelCDMToolbox", t.getCOMClassName(folder));
            t.toolName = "Inca";
            Assert.True(t.Initialized);
            Assert.Equal("Inca", t.getToolName("Other"));
            Assert.Equal("Inca", t.getCOMLibName("."));   // relative to the current folder
            Assert.Equal("Other", t.getCOMLibName("Other"));
            Assert.Equal("Inca.DorsavelCDMToolbox", t.getCOMClassName(folder));
        }
    }
}
