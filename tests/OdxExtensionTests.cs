using System;
using System.Runtime.InteropServices;
using de.dorsavel.cebra.toolAPI.Inca;
using Dorsavel.Base.ComSupport.IncaComAPI.ClientProcess;
using Dorsavel.Base.ComSupport.IncaComAPI.ServerProcess;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The two socket calls of the ODX extensions against the stand-in, whose
    /// experiment holds the two strings of getOpenLogicalLinks; then the engineering key refusal and
    /// the COM-only entry points, which run here without Windows COM and so end in their own error
    /// answers. No test makes an engineering key.
    /// </summary>
    public class OdxExtensionTests : IClassFixture<ToolFixture>
    {
        readonly Inca inca;

        public OdxExtensionTests(ToolFixture fixture)
        {
            inca = fixture.Inca;
        }

        IncaOnlineExperiment Experiment()
        {
            return (IncaOnlineExperiment)inca.GetOpenedExperiment();
        }

        [Fact]
        public void OpenLogicalLinksAndOdxSnapshotOfTheOpenedExperiment()
        {
            IncaOnlineExperiment exp = Experiment();

            // the tool answers the server's ProgID and ServerIF argument; reaching the server needs
            // Windows COM, so the failure is logged and the answer is null, without a tool error
            Assert.Null(exp.GetOpenLogicalLinks());
            Assert.False(exp.IsToolErrorAvailable());
            Assert.True(exp.PerformODXSnapshot());
            Assert.False(exp.IsToolErrorAvailable());

            // the COM side: no ODX project can be confirmed, so no diagnostic extensions
            Assert.False(exp.IsOdxProjectLoaded());
            Assert.Null(exp.GetDiagnosticExtensionsForLoadedODXProject());

            // mistakes: a wrapper without a tool object sends nothing and gives null and false;
            // one around an object the tool has released gets an error answer, which
            // GetOpenLogicalLinks hands back as it is
            var none = new IncaOnlineExperiment(exp.Sender, null);
            Assert.Null(none.GetOpenLogicalLinks());
            Assert.False(none.PerformODXSnapshot());
            Assert.False(none.IsToolErrorAvailable());
            var released = exp.setOrderedCollectionFromValues(new de.dorsavel.types.Identifiable[0]);
            exp.removeObject(released);
            var gone = new IncaOnlineExperiment(exp.Sender, released);
            object[] error = gone.GetOpenLogicalLinks();
            Assert.Equal(999, Assert.IsType<de.dorsavel.cebra.socket.ErrorHandle>(Assert.Single(error)).errcode);
            Assert.True(gone.IsToolErrorAvailable());
            Assert.False(gone.PerformODXSnapshot());
            Assert.True(gone.IsToolErrorAvailable());
        }

        [Fact]
        public void TheMcd3ExtensionsRefuseAWrongKeyBeforeAnythingElse()
        {
            IncaOnlineExperiment exp = Experiment();
            foreach (string key in new[] { "wrong key", "" })
            {
                Exception e = Assert.Throws<Exception>(() => exp.GetMCD3Extensions(key));
                Assert.Equal("Wrong AccessControlModifier Key Passed - No Access to this component", e.Message);
            }
            // Equals is called on the key itself
            Assert.Throws<NullReferenceException>(() => exp.GetMCD3Extensions(null));
            Assert.False(exp.IsToolErrorAvailable());
        }

        [Fact]
        public void TheDiagnosticAccessSingletonStaysUnconnectedAndAnswersEmptyOrFalse()
        {
            DServerDiagnosticExperimentAccess first = DServerDiagnosticExperimentAccess.GetSingletonConnectedInstance();
            Assert.Same(first, DServerDiagnosticExperimentAccess.GetSingletonConnectedInstance());
            Assert.False(first.ConnectInstanceToODXHostetInINCAProcess());
            Assert.False(first.IsODXProjectLoaded());

            // never null: an empty array, also through the dispatch interface
            Assert.Empty(first.GetAvailableDiagnosticActions());
            DServerDiagnosticExperimentAccess_Dispatch com = first;
            Assert.Equal(new object[0], (object[])com.GetAvailableDiagnosticActions());

            // firing an action goes through the singleton, which swallows the failure
            var actions = new[] { new DriveRecorderAction("A1", "Snapshot", "Takes a snapshot", "ODX", true),
                new DriveRecorderAction("A2", "Freeze", "Reads the freeze frame", "ODX", false) };
            foreach (DriveRecorderAction_Dispatch a in actions)
                a.BeginFireNonBlockingAction(a.GetDefaultValueIsResultLoggingEnabled(), "/tmp/j21_");
            DServerDiagnosticExperimentAccess.BeginFireNonBlockingActionProxy("A9", false, null);
        }

        [ComVisible(true), Guid("6A1B2C3D-0000-4000-8000-000000000014")]
        public interface ITunnelProbe { int Twice(int x); }

        [ComVisible(true), Guid("6A1B2C3D-0000-4000-8000-000000000015"), ComDefaultInterface(typeof(ITunnelProbe))]
        public class TunnelProbe : ITunnelProbe { public int Twice(int x) { return 2 * x; } }

        [Fact]
        public void TheLocalServerLoaderAndRegistrationCheckTheirInputAndThenNeedWindowsCom()
        {
            // the loader rethrows what the activation raises: here the missing ole32
            Assert.Throws<DllNotFoundException>(() => DotNetAsLocalServerLoader.LoadLocalServerDotNETComponent_ForDispatch(new Guid("3893F332-6E76-4651-A8AA-2D0A17708283")));
            Assert.Throws<DllNotFoundException>(() => DotNetAsLocalServerLoader.LoadLocalServerDotNETComponent_ForDispatch(typeof(TunnelProbe)));

            // the type checks come first, each with its message
            Assert.Equal("InterfaceCOMServerFleshType wrong type - an interface type is required", Assert.Throws<ArgumentException>(
                () => DotNetAsLocalServerRegistration.RegisterServerImplForTunnel(typeof(TunnelProbe), typeof(TunnelProbe))).Message);
            Assert.Equal("InterfaceCOMServerFleshType requires exactly one GuidAttribute", Assert.Throws<ArgumentException>(
                () => DotNetAsLocalServerRegistration.RegisterServerImplForTunnel(typeof(DriveRecorderAction_Dispatch), typeof(DriveRecorderAction))).Message);
            Assert.Equal("ClassCOMServerFleshType not assignable to InterfaceCOMServerFleshType", Assert.Throws<ArgumentException>(
                () => DotNetAsLocalServerRegistration.RegisterServerImplForTunnel(typeof(ITunnelProbe), typeof(DriveRecorderAction))).Message);
            Assert.Equal("ClassCOMServerFleshType requires exactly one ComDefaultInterfaceAttribute", Assert.Throws<ArgumentException>(
                () => DotNetAsLocalServerRegistration.RegisterServerImplForTunnel(typeof(DriveRecorderAction))).Message);

            // a well-formed class reaches the registration services, which Mono does not implement
            Assert.Throws<NotImplementedException>(() => DotNetAsLocalServerRegistration.RegisterServerImplForTunnel(typeof(TunnelProbe)));
            Assert.Throws<NotImplementedException>(() => DotNetAsLocalServerRegistration.RegisterServerImplForTunnel(typeof(ITunnelProbe), typeof(TunnelProbe)));
        }
    }
}
