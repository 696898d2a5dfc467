/*
 * Runs KWP2000 services and CARB/OBD modes on the devices of the opened experiment, where every
 * answer is a short array that KWP2000Response and CarbResponse decode. Two recorder subclasses
 * override the send methods: each stores the request it is given and then forwards it to the base,
 * so a test gets both the real answer and the exact request that a service built. Checking those
 * recorded requests shows the byte layout that the Misc helpers produce, and the short-array path
 * is seen to end in the byte-array send. H writes expected values as hex text, and the devices are
 * looked up again through the experiment view each time they are needed.
 */
using System;
using System.Linq;
using de.dorsavel.cebra.toolAPI.Common;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary>
    /// KWP2000 services and CARB/OBD modes against the stand-in, whose ECUs answer
    /// SID + 0x40, the request's identifier and the seeded data, or 7F SID 11/31; then the local rules
    /// these rest on: request bytes, local refusals, response decoding, mode 8 padding.
    /// </summary>
    public class DiagnosticDeviceTests : IClassFixture<ToolFixture>
    {
        readonly Inca inca;

        public DiagnosticDeviceTests(ToolFixture fixture) { inca = fixture.Inca; }

        /// <summary>
        /// Turns space-separated hex text such as "50 81" into a short array that can be compared
        /// with a service's answer.
        /// </summary>
        static short[] H(string hex) => Misc.hexStringAsShortArray(hex);

        /// <summary>
        /// Each call goes from the opened experiment view to its experiment, so no device is kept
        /// between tests.
        /// </summary>
        Experiment Experiment() => inca.GetOpenedExperimentView().GetExperiment();

        /// <summary>
        /// Assert.IsType checks the kind of the device and casts it in one step; the test fails if
        /// "KWP2000:1" is some other device.
        /// </summary>
        KWP2000Device Kwp() => Assert.IsType<KWP2000Device>(Experiment().GetDevice("KWP2000:1"));

        CarbDevice Carb() => Assert.IsType<CarbDevice>(Experiment().GetDevice("CARB:1"));

        /// <summary> Records the requests a KWP2000 service builds, as shorts and as the bytes sent. </summary>
        class KwpRecorder : KWP2000Device
        {
            /// <summary>
            /// The last request built by a service, in the shorts given to
            /// SendMessageWithShortArray.
            /// </summary>
            public short[] Request;
            /// <summary>
            /// The last signed bytes given to SendMessageWithByteArray; a short request also ends
            /// up here, as the test below shows.
            /// </summary>
            public sbyte[] Sent;
            /// <summary>
            /// Wraps the device returned by Kwp(), passing it for both constructor arguments.
            /// </summary>
            public KwpRecorder(KWP2000Device d) : base(d, d) { }
            /// <summary>
            /// The request is stored before it is forwarded, so the service's answer is unchanged.
            /// </summary>
            public override short[] SendMessageWithShortArray(short[] data) { Request = data; return base.SendMessageWithShortArray(data); }
            public override sbyte[] SendMessageWithByteArray(sbyte[] data) { Sent = data; return base.SendMessageWithByteArray(data); }
        }

        /// <summary> Records the requests the CARB mode services build. </summary>
        class CarbRecorder : CarbDevice
        {
            public short[] Request;
            public CarbRecorder(CarbDevice d) : base(d, d) { }
            /// <summary>
            /// Stores the request and still returns the ECUs' answers.
            /// </summary>
            public override CarbResponse SendCarbMessageShort(short[] data) { Request = data; return base.SendCarbMessageShort(data); }
        }

        [Fact]
        public void Kwp2000DeviceRunsItsServicesAgainstTheEcu()
        {
            // An unknown device name gives null rather than throwing.
            Assert.Null(Experiment().GetDevice("KWP2000:9"));
            var k = Kwp();
            // Direct access is opened before the services and closed at the end with
            // FinishDirectDiagnosticAccess.
            Assert.True(k.InitDirectDiagnosticAccess());

            // Sessions: each baud variant answers 50 and the mode; a mode the ECU lacks is refused.
            Assert.Equal(H("50 81"), k.StartDiagnosticSession9600Baud(0x81));
            Assert.Equal(H("50 81"), k.StartDiagnosticSession19200Baud(0x81));
            Assert.Equal(H("50 81"), k.StartDiagnosticSession38400Baud(0x81));
            Assert.Equal(H("50 85"), k.StartDiagnosticSession57600Baud(0x85));
            Assert.Equal(H("50 85"), k.StartDiagnosticSession115200Baud(0x85));
            Assert.Equal(H("50 81"), k.StartDiagnosticSession(0x81, 3));
            Assert.Equal(H("50 85"), k.StartDiagnosticSessionUserDefinedBaud(0x85, 10400));
            // Mode 0x86 is not supported, so the ECU answers with a negative response: 7F, the
            // service 10 and code 31.
            Assert.Equal(H("7F 10 31"), k.StartDiagnosticSession(0x86, 1));
            Assert.Equal(H("60"), k.StopDiagnosticSession());

            // Communication setup: what is set is read back; the defaults come back after a reset.
            Assert.True(k.SetCommParas(20, 1, 4000, 2, 9000, 3));
            // Selector 0 reads back the values of SetCommParas; selector 1 reads back those of
            // SetDiagnosticIfTiming.
            Assert.Equal(new[] { 20, 1, 4000, 2, 9000, 3 }, k.GetCommParas(0));
            Assert.True(k.SetDiagnosticIfTiming(15, 0, 50, 55, 5000, 5));
            Assert.Equal(new[] { 15, 0, 50, 55, 5000, 5 }, k.GetCommParas(1));
            Assert.True(k.SetDefaultCommParas());
            // The values from before the reset are gone, and the defaults are reported instead.
            Assert.Equal(new[] { 10, 0, 5000, 0, 100000, 0 }, k.GetCommParas(0));
            Assert.True(k.SetDiagnosticIfAnalogOutput(12000));
            Assert.True(k.SetDiagnosticIfBaudrate(10400));
            Assert.True(k.SetDiagnosticIfRepeatCounter(3));
            Assert.True(k.SetDiagnosticIfSpecialCond(1));
            Assert.True(k.SetCyclicDiagnosticMessageWithByteArray(1, 2000, new sbyte[] { 0x3E }));
            Assert.True(k.SetCyclicDiagnosticMessageWithShortArray(0, 0, H("3E 01")));
            // 0xC1 is the positive answer to service 0x81, which is 0x81 + 0x40.
            Assert.Equal(H("C1 EF 8F"), k.StartDiagnosticCommunication(1, new[] { 0, 50, 55, 5000, 5 }, 1, 300, 20, 20, 5, 20, 300, 25, 25, 1, 2, 0x33, 0xF1));

            // Identification.
            Assert.Equal(H("56 49 4E 31 32 33"), k.GetEcuIdent(0x90));
            Assert.Equal(H("5A 80 45 4E 47 31"), k.IdentifyEcu(1));
            // Option 2 gives an empty array, not null.
            Assert.Empty(k.IdentifyEcu(2));
            Assert.Equal(H("5A 90 56 49 4E 31 32 33"), k.ReadECUIdentification(0x90));
            Assert.Equal(H("7F 1A 31"), k.ReadECUIdentification(0x92));

            // Data by identifier and by address.
            Assert.Equal(H("61 01 12 34"), k.ReadDataByLocalIdentifier(1));
            // 0xF190 is larger than short.MaxValue, so it is cast with unchecked.
            Assert.Equal(H("62 F1 90 56 49 4E"), k.ReadDataByCommonIdentifier(unchecked((short)0xF190)));
            Assert.Equal(H("7B 01"), k.WriteDataByLocalIdentifier(1, H("AA BB")));
            Assert.Equal(H("6E F1 90"), k.WriteDataByCommonIdentifier(unchecked((short)0xF190), H("AA")));
            Assert.Equal(H("6C F0"), k.DynamicallyDefineLocalIdentifier(H("F0 01 02")));
            // The positive answer echoes the three address bytes 80 00 00, followed by the four
            // data bytes that were read.
            Assert.Equal(H("63 80 00 00 00 01 02 03"), k.ReadMemoryByAddress(0x800000, 4));
            Assert.Equal(H("7D 80 00 00"), k.WriteMemoryByAddress(0x800000, H("01 02")));

            // Trouble codes and freeze frames.
            Assert.Equal(H("58 00 FF 00 00"), k.ReadDiasgnosticTroubleCodesByStatus(0, unchecked((short)0xFF00)));
            Assert.Equal(H("57 FF 00 00"), k.ReadStatusOfDiasgnosticTroubleCodes(unchecked((short)0xFF00)));
            Assert.Equal(H("54 FF 00"), k.ClearDiagnosticInformation(unchecked((short)0xFF00)));
            Assert.Equal(H("52 00 01 00 0C 0F A0"), k.ReadFreezeFrameData(0, 1, 0x0C));

            // I/O control and routines.
            Assert.Equal(H("70 01 01"), k.InputOutputControlByLocalIdentifier(1, H("01")));
            Assert.Equal(H("6F F1 90 07"), k.InputOutputControlByCommonIdentifier(unchecked((short)0xF190), H("07")));
            Assert.Equal(H("71 01"), k.StartRoutineByLocalIdentifier(1, new short[0]));
            Assert.Equal(H("72 01"), k.StopRoutineByLocalIdentifier(1, new short[0]));
            Assert.Equal(H("73 01 00"), k.RequestRoutineResutsByLocalIdentifier(1));
            Assert.Equal(H("78 00 10 00"), k.StartRoutineByAddress(0x1000, H("01")));
            Assert.Equal(H("79 00 10 00"), k.StopRoutineByAddress(0x1000, H("01")));
            Assert.Equal(H("7A 00 10 00 00"), k.RequestRoutineResutsByAddress(0x1000));

            // Download, upload and transfer.
            Assert.Equal(H("74 80 00 00 80"), k.RequestDownload(0x800000, 0, 0x100));
            Assert.Equal(H("75 80 00 00 80"), k.RequestUpload(0x800000, 0, 0x100));
            Assert.Equal(H("76"), k.TransferData(H("01 02 03")));
            Assert.Equal(H("77"), k.RequestTransferExit(new short[0]));

            // Security, tester present, reset, escape code, raw frames and messages.
            Assert.Equal(H("67 01 12 34"), k.SecurityAccessAllowed(1));
            Assert.Equal(H("67 02"), k.SecurityAccessAllowedUsingKey(2, H("12 34")));
            Assert.Equal(H("7E"), k.TesterPresent());
            Assert.Equal(H("51 01"), k.EcuReset(1));
            Assert.Equal(H("7F 11 31"), k.EcuReset(2));
            Assert.Equal(H("C0 01 42"), k.EscapeCode(1, H("02")));
            Assert.Equal(new sbyte[] { 0x7E }, k.SendFrameWithByteArray(new sbyte[] { 0x3E }));
            // Identifier 1 now holds AA BB, written by WriteDataByLocalIdentifier further up,
            // where it first read 12 34.
            Assert.Equal(H("61 01 AA BB"), k.SendFrameWithShortArray(H("21 01")));   // as written above
            // Service 0x3C is not supported, so the answer is 7F 3C 11.
            Assert.Equal(new sbyte[] { 0x7F, 0x3C, 0x11 }, k.SendMessageWithByteArray(new sbyte[] { 0x3C }));
            Assert.Equal(H("5A 91 45 4E 47 31"), k.SendMessageWithShortArray(H("1A 91")));

            // An answer decoded by KWP2000Response.
            var answer = new KWP2000Response(k.ReadDataByLocalIdentifier(1));
            // The service id is the first byte minus 0x40: 0x61 − 0x40 = 0x21.
            Assert.Equal(0x21, answer.ServiceId());
            Assert.Equal(H("01 AA BB"), answer.Data());
            // Identifier 9 is refused with code 31, which decodes to this text.
            Assert.Equal("request out of range", new KWP2000Response(k.ReadDataByLocalIdentifier(9)).ErrorText());
            Assert.True(k.FinishDirectDiagnosticAccess());
        }

        [Fact]
        public void CarbDeviceAnswersEachModeOncePerEcu()
        {
            var c = Carb();
            Assert.True(c.initDirectDiagnosticAccess());

            var r = c.SendMode1Service(0x0C);
            Assert.False(r.IsError());
            // Two ECUs answer the request, and EcuIds lists them in the order 0x7E8, 0x7E9.
            Assert.Equal(2, r.NumberOfResponses());
            Assert.Equal(new short[] { 0x7E8, 0x7E9 }, r.EcuIds());
            foreach (short id in r.EcuIds())
            {
                // The mode 1 answer decodes to service id 1, that is 0x41 − 0x40.
                Assert.Equal(1, r.GetResponseForEcuId(id).ServiceId());
                Assert.Equal(H("0C 0F A0"), r.GetResponseForEcuId(id).Data());
            }
            // Takes the data of the second ECU only; the checks below use it for every mode.
            Func<CarbResponse, short[]> data = x => x.GetResponseForEcuId(0x7E9).Data();
            Assert.Equal(H("0C 00 0F A0"), data(c.SendMode2Service(0x0C, 0)));
            Assert.Equal(H("01 01 00 00"), data(c.SendMode3Service()));
            // Only the service id of mode 4 is checked, not its data.
            Assert.Equal(4, c.SendMode4Service().GetResponseForEcuId(0x7E8).ServiceId());
            Assert.Equal(H("01 01 5A"), data(c.SendMode5Service(1, 1)));
            Assert.Equal(H("01 11 00 64"), data(c.SendMode6Service(1)));
            Assert.Equal(H("01 33 00 00"), data(c.SendMode7Service()));
            Assert.Equal(H("01 01 02 00 00 00"), data(c.SendMode8Service(1, H("01 02"))));
            // The array form and the form with separate arguments give the same answer.
            Assert.Equal(H("01 01 02 00 00 00"), data(c.SendMode8Service(1, 1, 2, 0, 0, 0)));
            Assert.Equal(H("02 01 56 49 4E"), data(c.SendMode9Service(2)));
            // The bytes 1 and 0 form a mode 1 request for PID 0.
            Assert.Equal(H("00 BE 1F A8 13"), data(c.SendCarbMessage(new sbyte[] { 1, 0 })));
            Assert.Equal(H("0D 32"), data(c.SendCarbMessageByte(new sbyte[] { 1, 0x0D })));
            Assert.Equal(H("0D 32"), data(c.SendCarbMessageShort(H("01 0D"))));

            // A PID the ECUs lack: every ECU refuses; an ECU that did not answer has no response.
            var refused = c.SendMode1Service(0x55);
            // Refusals from every ECU still do not mark the whole response as an error.
            Assert.False(refused.IsError());
            Assert.All(refused.EcuIds(), id => Assert.Equal("request out of range", refused.GetResponseForEcuId(id).ErrorText()));
            // 0x7E0 is not among the answering ECUs, yet asking for it gives a response with this
            // text instead of null.
            Assert.Equal("no response returned", refused.GetResponseForEcuId(0x7E0).ErrorText());
            Assert.True(c.finishDirectDiagnosticAccess());
        }

        [Fact]
        public void RequestBytesOfEachServiceFamily()
        {
            // The value is split into a high and a low byte, each as a signed byte: 0xF1 = 241
            // becomes −15 and 0x90 = 144 becomes −112.
            Assert.Equal(new short[] { 0x12, 0x34 }, Misc.shortAsArray(0x1234));
            Assert.Equal(new short[] { -15, -112 }, Misc.shortAsArray(0xF190));
            // Only the low three bytes are kept, so the 0x7F byte of 0x7F123456 is dropped.
            Assert.Equal(new short[] { 0x12, 0x34, 0x56 }, Misc.threeByteAddress(0x7F123456));
            // Each short's low byte is kept as a signed byte: 200 becomes −56 and 0x1FF becomes
            // −1.
            Assert.Equal(new sbyte[] { 0x12, -56, -1 }, Misc.asUByte(new short[] { 0x12, 200, 0x1FF }));
            // The reverse reads each byte as unsigned, 0 to 255: −56 becomes 200 and −1 becomes
            // 255.
            Assert.Equal(new short[] { 0x12, 200, 255 }, Misc.asShort(new sbyte[] { 0x12, -56, -1 }));

            var k = new KwpRecorder(Kwp());
            // Identifier in one element, common identifiers and groups in two (shortAsArray).
            k.ReadDataByLocalIdentifier(0x91);
            Assert.Equal(new short[] { 0x21, 0x91 }, k.Request);
            k.ReadDataByCommonIdentifier(unchecked((short)0xF190));
            Assert.Equal(new short[] { 0x22, -15, -112 }, k.Request);
            // The same request reaches SendMessageWithByteArray as signed bytes.
            Assert.Equal(new sbyte[] { 0x22, unchecked((sbyte)0xF1), unchecked((sbyte)0x90) }, k.Sent);
            k.ReadDiasgnosticTroubleCodesByStatus(2, 0x0102);
            // Service 0x18, the status 2, then the group 0x0102 split into 1 and 2.
            Assert.Equal(new short[] { 0x18, 2, 1, 2 }, k.Request);
            k.ReadFreezeFrameData(3, 4, 0x0506);
            Assert.Equal(new short[] { 0x12, 3, 4, 5, 6 }, k.Request);
            k.InputOutputControlByCommonIdentifier(0x0102, H("03 04"));
            Assert.Equal(new short[] { 0x2F, 1, 2, 3, 4 }, k.Request);
            // Addresses and sizes in three bytes (threeByteAddress).
            k.ReadMemoryByAddress(0x123456, 8);
            Assert.Equal(new short[] { 0x23, 0x12, 0x34, 0x56, 8 }, k.Request);
            k.RequestUpload(0x010203, 0x11, 0x040506);
            // Service 0x35, then three address bytes, the format 0x11 in one element and the size
            // 0x040506 in three bytes.
            Assert.Equal(new short[] { 0x35, 1, 2, 3, 0x11, 4, 5, 6 }, k.Request);
            k.StopRoutineByAddress(0x0A0B0C, H("0D"));
            Assert.Equal(new short[] { 0x39, 0x0A, 0x0B, 0x0C, 0x0D }, k.Request);
            k.StartDiagnosticSessionUserDefinedBaud(0x81, 10000);
            // The user-defined baud uses index 6, followed by the rate in three bytes: 10000 =
            // 0x002710 gives 00 27 10.
            Assert.Equal(new short[] { 0x10, 0x81, 6, 0x00, 0x27, 0x10 }, k.Request);
            k.StartDiagnosticSession115200Baud(0x81);
            // The 115200 variant sends index 5 and no rate bytes.
            Assert.Equal(new short[] { 0x10, 0x81, 5 }, k.Request);
            // Shorts go on the wire as their low byte (asUByte).
            k.SendMessageWithShortArray(new short[] { 0x3E, 0x1FF });
            // 0x1FF keeps only its low byte 0xFF, which as a signed byte is −1.
            Assert.Equal(new sbyte[] { 0x3E, -1 }, k.Sent);

            // A null array is refused before anything is sent.
            k.Request = null;
            k.Sent = null;
            Assert.Null(k.WriteDataByLocalIdentifier(1, null));
            Assert.Null(k.SecurityAccessAllowedUsingKey(2, null));
            Assert.Null(k.TransferData(null));
            Assert.Null(k.SendFrameWithShortArray(null));
            Assert.Null(k.SendMessageWithByteArray(null));
            Assert.Null(k.Request);
            Assert.Null(k.Sent);
        }

        [Fact]
        public void NegativeCommunicationValuesAreRefusedLocally()
        {
            var k = Kwp();
            // A valid set comes first, so the check after the loop shows that the refused calls
            // left these values in place.
            Assert.True(k.SetCommParas(11, 12, 13, 14, 15, 16));
            // In each round one position is −1 and the others are 1; both setters refuse each of
            // the six cases.
            for (int i = 0; i < 6; i++)
            {
                int[] p = { 1, 1, 1, 1, 1, 1 };
                p[i] = -1;
                Assert.False(k.SetCommParas(p[0], p[1], p[2], p[3], p[4], p[5]));
                Assert.False(k.SetDiagnosticIfTiming(p[0], p[1], p[2], p[3], p[4], p[5]));
            }
            Assert.Equal(new[] { 11, 12, 13, 14, 15, 16 }, k.GetCommParas(0));

            Assert.False(k.SetDiagnosticIfAnalogOutput(-1));
            Assert.False(k.SetDiagnosticIfBaudrate(-1));
            Assert.False(k.SetDiagnosticIfRepeatCounter(-1));
            // Zero is accepted, so only values below zero are refused.
            Assert.True(k.SetDiagnosticIfAnalogOutput(0));
            Assert.True(k.SetDiagnosticIfBaudrate(0));
            Assert.True(k.SetDiagnosticIfRepeatCounter(0));
            Assert.True(k.SetDiagnosticIfSpecialCond(-1));   // not checked

            // The interval, the time and the message are each checked in turn; a null message is
            // refused too.
            Assert.False(k.SetCyclicDiagnosticMessageWithByteArray(-1, 0, new sbyte[] { 0x3E }));
            Assert.False(k.SetCyclicDiagnosticMessageWithByteArray(0, -1, new sbyte[] { 0x3E }));
            Assert.False(k.SetCyclicDiagnosticMessageWithByteArray(0, 0, null));
            Assert.False(k.SetCyclicDiagnosticMessageWithShortArray(-1, 0, H("3E")));
            Assert.False(k.SetCyclicDiagnosticMessageWithShortArray(0, -1, H("3E")));
            Assert.False(k.SetCyclicDiagnosticMessageWithShortArray(0, 0, null));
        }

        [Fact]
        public void Kwp2000ResponseDecodesPositiveNegativeShortAndNullAnswers()
        {
            // A positive answer decodes to service 0x21 and to the bytes after its first byte.
            var positive = new KWP2000Response(H("61 01 12 34"));
            Assert.False(positive.IsError());
            Assert.Equal(0x21, positive.ServiceId());
            Assert.Equal(H("01 12 34"), positive.Data());
            Assert.Equal("correct response", positive.ErrorText());
            var bare = new KWP2000Response(H("7E"));
            Assert.Equal(0x3E, bare.ServiceId());
            // A single-byte answer gives null data, while the error answers below give an empty
            // array.
            Assert.Null(bare.Data());

            // A negative answer is 7F, the service and a code; code 21 counts as busy.
            var busy = new KWP2000Response(H("7F 21 21"));
            Assert.True(busy.IsError());
            Assert.True(busy.IsBusy());
            Assert.Empty(busy.Data());
            Assert.Equal("busy - repeat request", busy.ErrorText());
            // Code 22 is also a negative answer, but it does not count as busy.
            Assert.False(new KWP2000Response(H("7F 21 22")).IsBusy());

            var corrupt = new KWP2000Response(H("7F 21"));
            // A negative answer without a code gives service id −1; a null answer gives −2.
            Assert.Equal(-1, corrupt.ServiceId());
            Assert.Equal("corupted ECU response", corrupt.ErrorText());
            var none = new KWP2000Response(null);
            Assert.True(none.IsError());
            Assert.Equal(-2, none.ServiceId());
            Assert.Empty(none.Data());
            Assert.Equal("no response returned", none.ErrorText());

            // Builds a negative answer to service 10 with the given code and returns its decoded
            // text.
            Func<string, string> text = code => new KWP2000Response(H("7F 10 " + code)).ErrorText();
            Assert.Equal("service not supported", text("11"));
            Assert.Equal("download not accepted", text("40"));
            // Codes are shown in decimal: 0x85 = 133, 0x95 = 149, 0xFB = 251, 0xFF = 255 and 0x13
            // = 19.
            Assert.Equal("unknown error [133] (reserved by document)", text("85"));
            Assert.Equal("vehicle manufacturer specific error [149]", text("95"));
            Assert.Equal("unknown error [251] (reserved by document)", text("FB"));
            Assert.Equal("unknown error [255] (reserved by document)", text("FF"));
            // Code 19 gets neither the reserved note nor the manufacturer note.
            Assert.Equal("unknown error [19]", text("13"));

            var empty = new CarbResponse();
            // A response with no ECU answers is an error, and any ECU lookup in it decodes like a
            // null KWP2000 answer, with service id −2.
            Assert.True(empty.IsError());
            Assert.Equal(0, empty.NumberOfResponses());
            Assert.Equal(-2, empty.GetResponseForEcuId(0x7E8).ServiceId());
        }

        [Fact]
        public void CarbModeRequestsAndTheZeroPaddingOfMode8()
        {
            var c = new CarbRecorder(Carb());
            c.SendMode1Service(0x0C);
            // Each request is the mode byte followed by its arguments in the order they are
            // passed.
            Assert.Equal(H("01 0C"), c.Request);
            c.SendMode2Service(0x0C, 1);
            Assert.Equal(H("02 0C 01"), c.Request);
            c.SendMode5Service(1, 2);
            Assert.Equal(H("05 01 02"), c.Request);
            c.SendMode7Service();
            Assert.Equal(H("07"), c.Request);

            // Mode 8 pads its data with zeros to five values; longer data is sent whole.
            var padded = c.SendMode8Service(1, H("01 02"));
            Assert.Equal(H("08 01 01 02 00 00 00"), c.Request);
            // The ECU accepts the padded request.
            Assert.False(padded.GetResponseForEcuId(0x7E8).IsError());
            c.SendMode8Service(1, new short[0]);
            // Empty data becomes five zeros after the mode and the test id.
            Assert.Equal(H("08 01 00 00 00 00 00"), c.Request);
            c.SendMode8Service(1, H("01 02 03 04 05 06"));
            // Six values are more than five, so they are sent without padding or truncation.
            Assert.Equal(H("08 01 01 02 03 04 05 06"), c.Request);
            // Unpadded, the same test is not the one the ECUs hold.
            var raw = c.SendCarbMessageShort(H("08 01 01 02"));
            Assert.Equal("request out of range", raw.GetResponseForEcuId(0x7E8).ErrorText());

            // No message: an empty response, nothing sent.
            var none = c.SendCarbMessageShort(null);
            // A null message gives an error response that has no ECU ids.
            Assert.True(none.IsError());
            Assert.Empty(none.EcuIds());
        }
    }
}
