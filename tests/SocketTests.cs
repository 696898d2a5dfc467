/*
 * Exercises the socket layer against the library's own callback server, which the static
 * constructor starts once inside the test process. connect opens a named tool connection over
 * loopback. callRemote builds a class-method call, appends typed parameters, sends it and hands
 * back the call, so a test can read typed results or the error they carry. The wire tests need no
 * server: a CebraMessage is encoded with asByteStream, and a ToolClient decodes it from a memory
 * stream or a loopback socket. Each connecting test shuts its tool down by name when done.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using de.dorsavel.cebra;
using de.dorsavel.cebra.socket;
using de.dorsavel.cebra.toolAPI;
using de.dorsavel.types;
using Xunit;

namespace Tests
{
    /// <summary> Methods that the callback server runs for the socket tests. </summary>
    public static class Remote
    {
        public static int Twice(int x) { return 2 * x; }
        public static string Greet(string name) { return "hello " + name; }
        public static double Half(double d) { return d / 2; }
        public static bool Not(bool b) { return !b; }
        public static object Make() { return new System.Collections.ArrayList(); }
        /// <summary>
        /// Slow holds its answer for three seconds, long enough for the shutdown test to close the
        /// connection while the call is still open.
        /// </summary>
        public static int Slow() { Thread.Sleep(3000); return 1; }
    }

    /// <summary> Calls over loopback between a ToolClient and the library's own callback server. </summary>
    public class SocketTests
    {
        /// <summary>
        /// A static constructor runs once, before the class is first used, so all tests share one
        /// server. The alias is added before the server starts, so calls naming Remote reach this
        /// class.
        /// </summary>
        static SocketTests()
        {
            Cebra.addClassNameAlias("Remote", typeof(Remote));
            Cebra.startServer();
        }

        private static SmalltalkToolAPI connect(string toolName)
        {
            SmalltalkToolAPI api = new SmalltalkToolAPI();
            api.init(ToolClient.initToolSocket(toolName, new ToolEntry("127.0.0.1", Cebra.DefaultServerPort)));
            Assert.NotNull(api.Sender);
            return api;
        }

        /// <summary>
        /// The appendParameter overload is picked by the runtime type of each argument. Anything
        /// not int, double or bool is cast to string, which throws InvalidCastException for other
        /// types. The call is sent before returning, so the results can be read from the returned
        /// object.
        /// </summary>
        private static ClassMethodCall callRemote(SmalltalkToolAPI api, string selector, params object[] args)
        {
            ClassMethodCall mc = api.createClassMethodCall("Remote", selector);
            foreach (object a in args)
            {
                if (a is int) mc.appendParameter((int)a);
                else if (a is double) mc.appendParameter((double)a);
                else if (a is bool) mc.appendParameter((bool)a);
                else mc.appendParameter((string)a);
            }
            api.call(mc);
            return mc;
        }

        [Fact]
        public void ACallGetsItsResultsAndAnUnknownMethodAnError()
        {
            SmalltalkToolAPI api = connect("CallTool");
            try
            {
                Assert.Equal(42, callRemote(api, "Twice", 21).ResultInteger);
                Assert.Equal("hello tool", callRemote(api, "Greet", "tool").ResultString);
                Assert.Equal(1.25, callRemote(api, "Half", 2.5).ResultDouble);
                Assert.True(callRemote(api, "Not", false).ResultBoolean);
                Identifiable made = callRemote(api, "Make").ResultRemoteObject;
                Assert.False(made.nullHandle());
                Assert.False(api.IsToolErrorAvailable());

                // A method that Remote lacks does not fail at the call. The error shows when the
                // result is read, and the API then reports error code 888.
                ClassMethodCall missing = callRemote(api, "NoSuchMethod", 1);
                Assert.Throws<ErrorResultException>(() => missing.ResultInteger);
                Assert.Equal(888, api.GetToolErrorCode());
                Assert.Throws<WrongResultTypeException>(() => callRemote(api, "Twice", 1).ResultString);

                // A class that is not registered cannot be called by its full name.
                ClassMethodCall unregistered = api.createClassMethodCall("System.Environment", "GetEnvironmentVariable");
                unregistered.appendParameter("PATH");
                api.call(unregistered);
                Assert.Throws<ErrorResultException>(() => unregistered.ResultString);
            }
            finally
            {
                ToolClient.shutDownToolClient("CallTool", 1000);
            }
        }

        [Fact]
        public void TheCallbackServerAnswersAliveClassAndQuit()
        {
            SmalltalkToolAPI api = connect("ControlTool");
            try
            {
                ControlMessageCall alive = api.createControlMessageCall("alive");
                api.call(alive);
                Assert.True(alive.Result.ControlMessage);
                Assert.Equal("alive", alive.Result.readItem(1).oHandle);

                ControlMessageCall cls = api.createControlMessageCall("class");
                cls.appendParameter("text");
                api.call(cls);
                Assert.Equal("System.String", cls.ResultString);

                // A control word this server does not handle leaves error code 102 on the API.
                ControlMessageCall other = api.createControlMessageCall("switchCatchWalkbackOff");
                api.call(other);
                Assert.Equal(102, api.GetToolErrorCode());

                // The quit answer ends the receiver, which releases the order with an empty answer.
                ControlMessageCall quit = new ControlMessageCall(api);
                api.call(quit);
                Assert.True(quit.Result.EmptyMessage);
            }
            finally
            {
                ToolClient.shutDownToolClient("ControlTool", 1000);
            }
        }

        [Fact]
        public void EveryItemKindComesBackEqualAfterTheWire()
        {
            // The message holds one item of each kind, in the order the types string below checks.
            // It ends with a remote handle to a local identifier and then that identifier itself.
            Identifier local = new Identifier();
            local.setIdentifier(9000);
            CebraMessage sent = new CebraMessage();
            sent.setIdentifier(77);
            sent.catItem("text");
            sent.catItem(new ClassName("Some.Class"));
            sent.catItem(new ErrorHandle(7, "err"));
            sent.catItem(new ControlSequence('A'));
            sent.catItem('x');
            sent.catItem(true);
            sent.catItem();
            sent.catItem(2.5);
            sent.catItem(double.PositiveInfinity);
            sent.catItem((short)-2);
            sent.catItem(1L << 40);
            sent.catItem(1.5f);
            sent.catItem((sbyte)-1);
            sent.catItem(42);
            sent.catItem(new sbyte[] { 1, 2, 3 });
            sent.catItem((Identifiable)new RemoteHandle(local));
            sent.catItem((Identifiable)local);

            // The reader is a bare ToolClient with only a log file and a response stream set,
            // which is enough for receiveCebraMessage to decode a frame without any server.
            ToolClient reader = new ToolClient();
            reader.lf = new de.dorsavel.util.LogFile(Path.Combine(Path.GetTempPath(), "wire-test.log"));
            Func<CebraMessage, CebraMessage> overTheWire = m =>
            {
                reader.responseStream = new MemoryStream(SupportClass.ToByteArray(m.asByteStream()));
                return reader.receiveCebraMessage();
            };
            CebraMessage got = overTheWire(sent);

            Assert.Equal(77, got.getIdentifier());
            // Each letter is the type tag expected at the same index: the text at 0 is Z, the void
            // item at 6 is V and the integer 42 at 13 is I.
            string types = "ZCEXATVDOSLFBIYOR";
            for (int i = 0; i < types.Length; i++)
                Assert.Equal(types[i], got.readItem(i).type);
            Assert.Null(got.readItem(types.Length));
            Assert.Equal("text", got.readItem(0).oHandle);
            Assert.Equal("Some.Class", got.readItem(1).ClassName);
            ErrorHandle e = (ErrorHandle)got.readItem(2).oHandle;
            Assert.Equal(7, e.errcode);
            Assert.Equal("err", e.errmsg);
            Assert.Equal('A', ((ControlSequence)got.readItem(3).oHandle).controlCharacter);
            object[] values = { 'x', true, null, 2.5, double.PositiveInfinity, (short)-2, 1L << 40, 1.5f, (sbyte)-1, 42 };
            for (int i = 0; i < values.Length; i++)
                Assert.Equal(values[i], got.readItem(4 + i).oHandle);
            // The sbyte array comes back as a byte array with the same values. The remote handle
            // resolves to the very same local object, while the plain identifier arrives as an
            // Identifiable with id 9000.
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])got.readItem(14).oHandle);
            Assert.Same(local, got.readItem(15).oHandle);
            Assert.Equal(9000, ((Identifiable)got.readItem(16).oHandle).getIdentifier());

            // All items at once, the void included; a copy item by item keeps the byte array.
            object[] all = got.readObjectAll();
            Assert.Equal(types.Length, all.Length);
            Assert.Null(all[6]);
            Assert.Equal(42, all[13]);
            CebraMessage copy = new CebraMessage();
            copy.catItem(got.readItem(14));
            copy.catItem(got.readItem(13));
            CebraMessage copied = overTheWire(copy);
            Assert.Equal('Y', copied.readItem(0).type);
            Assert.Equal(42, copied.readItem(1).oHandle);

            // Text that is longer in UTF-8 than in chars leaves the items after it in place.
            CebraMessage wide = new CebraMessage();
            // Größe and Grüße are 5 chars but 7 UTF-8 bytes, and Maß is 3 chars but 4. A length
            // counted in chars would cut each text short and shift the int 5 after it.
            wide.catItem(new ErrorHandle(8, "Größe"));
            wide.catItem(new ClassName("Maß"));
            wide.catItem("Grüße");
            wide.catItem(5);
            got = overTheWire(wide);
            Assert.Equal("Größe", ((ErrorHandle)got.readItem(0).oHandle).errmsg);
            Assert.Equal("Maß", got.readItem(1).ClassName);
            Assert.Equal("Grüße", got.readItem(2).oHandle);
            Assert.Equal(5, got.readItem(3).oHandle);

            // A message that arrives a byte at a time is read whole.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TcpClient near = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            TcpClient far = listener.AcceptTcpClient();
            far.NoDelay = true;
            byte[] frame = SupportClass.ToByteArray(wide.asByteStream());
            new Thread(() => { foreach (byte b in frame) { far.GetStream().WriteByte(b); Thread.Sleep(2); } }).Start();
            reader.responseStream = near.GetStream();
            got = reader.receiveCebraMessage();
            Assert.Equal("Größe", ((ErrorHandle)got.readItem(0).oHandle).errmsg);
            Assert.Equal(5, got.readItem(3).oHandle);
            near.Close();
            far.Close();
            listener.Stop();
        }

        [Fact]
        public void NumberArraysRefuseARunOfAnotherType()
        {
            // A short followed by a string is not one numeric run, so each read-all method refuses
            // it.
            CebraMessage mixed = new CebraMessage();
            mixed.catItem((short)3);
            mixed.catItem("7");
            mixed.asByteStream();
            Assert.Throws<WrongResultTypeException>(() => mixed.readShortAll());
            Assert.Throws<WrongResultTypeException>(() => mixed.readIntegerAll());
            Assert.Throws<WrongResultTypeException>(() => mixed.readLongAll());
            Assert.Throws<WrongResultTypeException>(() => mixed.readDoubleAll());
        }

        [Fact]
        public void ARegisteredToolWithADefaultHostKeepsItsPort()
        {
            // A registered entry with a null host still connects by tool name alone, using a
            // default host and the port given here.
            Assert.True(ToolClient.registerTool("PortOnlyTool", new ToolEntry(null, Cebra.DefaultServerPort)));
            SmalltalkToolAPI api = new SmalltalkToolAPI();
            api.init(ToolClient.initToolSocket("PortOnlyTool"));
            try
            {
                Assert.Equal(6, callRemote(api, "Twice", 3).ResultInteger);
            }
            finally
            {
                ToolClient.shutDownToolClient("PortOnlyTool", 1000);
            }
        }

        [Fact]
        public void ShutDownClosesTheConnectionAndReleasesOpenOrders()
        {
            // The caller thread starts Slow, which answers only after three seconds. After 300 ms
            // the main thread shuts everything down.
            SmalltalkToolAPI api = connect("SlowTool");
            Exception failure = null;
            Thread caller = new Thread(() =>
            {
                ClassMethodCall slow = api.createClassMethodCall("Remote", "Slow");
                api.call(slow);
                failure = Record.Exception(() => slow.ResultInteger);
            });
            caller.Start();
            Thread.Sleep(300);
            Cebra.shutDown();
            // Joining within two seconds shows that the shutdown released the open order, not
            // Slow's answer, and that the release comes out as ErrorResultException.
            Assert.True(caller.Join(2000));
            Assert.IsType<ErrorResultException>(failure);
            // Shutdown also forgets the tool, so a second shutDownToolClient finds nothing and
            // returns false.
            Assert.Null(ToolClient.getEntryForTool("SlowTool"));
            Assert.False(ToolClient.shutDownToolClient("SlowTool", 100));

            // A new connection afterwards still gets answers, and shutting down a live tool
            // returns true.
            SmalltalkToolAPI again = connect("CallTool");
            Assert.Equal(6, callRemote(again, "Twice", 3).ResultInteger);
            Assert.True(ToolClient.shutDownToolClient("CallTool", 1000));
        }
    }
}
