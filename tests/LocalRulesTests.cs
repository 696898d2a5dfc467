/*
 * Pins down the rules of Adapter, Misc and ExeAPI by feeding them small literal arrays, numbers
 * and commands and comparing the results element by element. Each assertion records one rule: how
 * values are rounded, narrowed, split or reordered, and which inputs give null, DBNull, -1 or an
 * exception. The ExeAPI tests start real processes through /bin/sh and sleep, so they need a
 * Unix-like host.
 */
using System;
using System.IO;
using de.dorsavel.cebra.toolAPI;
using de.dorsavel.cebra.toolAPI.Inca;
using Xunit;

namespace Tests
{
    /// <summary> Local rules of Adapter's array conversions, Misc's byte helpers and ExeAPI. </summary>
    public class LocalRulesTests
    {
        [Fact]
        public void AdapterReadsComArraysIntoTypedArrays()
        {
            Assert.Equal(new[] { 1, 2, 3 }, Adapter.ToArray1Object<int>(new object[] { 1, 2, 3 }));
            // ToArray1Object unboxes each element as it stands, so a boxed short does not widen to
            // int. ToArray1Number converts instead, rounding 2.7 to 3 and parsing "5" to 5.
            Assert.Throws<InvalidCastException>(() => Adapter.ToArray1Object<int>(new object[] { (short)1 }));
            Assert.Equal(new[] { 1, 3, 5 }, Adapter.ToArray1Number<int>(new object[] { (short)1, 2.7, "5" }));

            // ToArray2 converts the same way and keeps each row and column position: 2.7 becomes
            // 3, and the short 3 and the long 4 become ints.
            int[,] two = Adapter.ToArray2<int>(new object[,] { { 1, 2.7 }, { (short)3, 4L } });
            Assert.Equal(new[,] { { 1, 3 }, { 3, 4 } }, two);
            Assert.Empty(Adapter.ToArray2<int>(new object[0, 2]));

            // Each first-index slice of the rectangular input becomes its own inner array, so the
            // 3 by 2 input gives three rows of two. Below, the double 4.0 becomes the int 4.
            double[][] jagged2 = Adapter.ToArray2Jagged<double>(new object[,] { { 1, 2 }, { 3, 4 }, { 5, 6 } });
            Assert.Equal(new[] { new[] { 1.0, 2 }, new[] { 3.0, 4 }, new[] { 5.0, 6 } }, jagged2);
            int[][][] jagged3 = Adapter.ToArray3Jagged<int>(new object[,,] { { { 1, 2 } }, { { 3, 4.0 } } });
            Assert.Equal(new[] { new[] { new[] { 1, 2 } }, new[] { new[] { 3, 4 } } }, jagged3);
            long[][][][] jagged4 = Adapter.ToArray4Jagged<long>(new object[,,,] { { { { 7, 8, 9 } } } });
            Assert.Equal(new long[] { 7, 8, 9 }, jagged4[0][0][0]);

            // Anything but an object array of the matching rank is rejected, null included.
            Assert.Throws<ArgumentException>(() => Adapter.ToArray1Object<int>(new int[] { 1 }));
            Assert.Throws<ArgumentException>(() => Adapter.ToArray1Number<int>(null));
            Assert.Throws<ArgumentException>(() => Adapter.ToArray2<int>(new object[] { 1 }));
            Assert.Throws<ArgumentException>(() => Adapter.ToArray2Jagged<int>(new int[,] { { 1 } }));
            Assert.Throws<ArgumentException>(() => Adapter.ToArray3Jagged<int>(new object[1, 1]));
            Assert.Throws<ArgumentException>(() => Adapter.ToArray4Jagged<int>("1"));
        }

        [Fact]
        public void AdapterToObjectBoxesTypedArraysAndGivesDBNullForNull()
        {
            Assert.Equal(new object[] { "a", "b" }, (object[])Adapter.ToObject(new[] { "a", "b" }));
            Assert.Equal(new object[,] { { 1.5, 2.5 } }, (object[,])Adapter.ToObject(new[,] { { 1.5, 2.5 } }));
            // A jagged array becomes a rectangular object array, outer index first: {{1,2},{3,4}}
            // gives [0,1] = 2 and [1,0] = 3. Three and four levels work the same way.
            Assert.Equal(new object[,] { { 1, 2 }, { 3, 4 } }, (object[,])Adapter.ToObject(new[] { new[] { 1, 2 }, new[] { 3, 4 } }));
            object[,,] three = (object[,,])Adapter.ToObject(new[] { new[] { new[] { 'x', 'y' } } });
            Assert.Equal(new object[,,] { { { 'x', 'y' } } }, three);
            object[,,,] four = (object[,,,])Adapter.ToObject(new[] { new[] { new[] { new[] { 9L } } } });
            Assert.Equal(9L, four[0, 0, 0, 0]);

            // A null array of any shape gives the DBNull.Value instance, not null.
            Assert.Same(DBNull.Value, Adapter.ToObject((string[])null));
            Assert.Same(DBNull.Value, Adapter.ToObject((int[,])null));
            Assert.Same(DBNull.Value, Adapter.ToObject((int[][])null));
            Assert.Same(DBNull.Value, Adapter.ToObject((int[][][])null));
            Assert.Same(DBNull.Value, Adapter.ToObject((int[][][][])null));
        }

        [Fact]
        public void AdapterToObjectNarrowsInt64ToInt32()
        {
            Assert.Equal(new object[] { 1, -2 }, (object[])Adapter.ToObject(new long[] { 1, -2 }));
            Assert.Equal(new object[,] { { 3, 4 } }, (object[,])Adapter.ToObject(new long[,] { { 3, 4 } }));
            object[,] jagged = (object[,])Adapter.ToObject(new[] { new long[] { 5, int.MaxValue }, new long[] { int.MinValue, 6 } });
            Assert.Equal(new object[,] { { 5, int.MaxValue }, { int.MinValue, 6 } }, jagged);
            Assert.IsType<int>(jagged[0, 0]);

            // int.MaxValue + 1L is the first long above the int range, and -tooLarge - 1 is
            // int.MinValue - 1, the first below it. Each throws OverflowException instead of
            // wrapping.
            long tooLarge = int.MaxValue + 1L;
            Assert.Throws<OverflowException>(() => Adapter.ToObject(new[] { tooLarge }));
            Assert.Throws<OverflowException>(() => Adapter.ToObject(new[,] { { 0, tooLarge } }));
            Assert.Throws<OverflowException>(() => Adapter.ToObject(new[] { new[] { 0L }, new[] { -tooLarge - 1 } }));
        }

        [Fact]
        public void MiscSplitsAndJoinsBytesAndShorts()
        {
            // shortAsArray gives the high and then the low byte of the low 16 bits as signed
            // values. 0x5FF80 keeps 0xFF80, so 0xFF reads as -1 and 0x80 as -128.
            Assert.Equal(new short[] { 0x12, 0x34 }, Misc.shortAsArray(0x1234));
            Assert.Equal(new short[] { -1, -128 }, Misc.shortAsArray(0x5FF80));
            // threeByteAddress drops the top byte 0x7F. intAsArray keeps all four bytes, so 0x88
            // reads as -0x78, that is 136 - 256.
            Assert.Equal(new short[] { 0x12, 0x34, 0x56 }, Misc.threeByteAddress(0x7F123456));
            Assert.Equal(new short[] { 0x12, 0x34, 0x56, -0x78 }, Misc.intAsArray(0x12345688));

            // asUByte keeps the low byte, signed: 200 - 256 = -56, 0x1234 gives 0x34 and 256 gives
            // 0. asShort reads -1 back as 255.
            Assert.Equal(-56, Misc.asUByte((short)200));
            Assert.Equal(new sbyte[] { 0x34, -1, 0 }, Misc.asUByte(new short[] { 0x1234, 255, 256 }));
            Assert.Equal(new short[] { 255, 5 }, Misc.asShort(new sbyte[] { -1, 5 }));
            Assert.Null(Misc.asUByte((short[])null));
            Assert.Null(Misc.asShort((sbyte[])null));

            // getShort puts the first value in the high byte: 0xFF with 0x1FF makes 0xFFFF, which
            // as a short is -1.
            Assert.Equal(0x1234, Misc.getShort((sbyte)0x12, (sbyte)0x34));
            Assert.Equal(-1, Misc.getShort((short)0xFF, (short)0x1FF));
            // getInteger joins four bytes from high to low and reads each as unsigned. So -1, 0,
            // 0, -1 gives 0xFF0000FF, with no sign spread into the zero bytes.
            Assert.Equal(0x12345678, Misc.getInteger((sbyte)0x12, (sbyte)0x34, (sbyte)0x56, (sbyte)0x78));
            Assert.Equal(unchecked((int)0xFF0000FF), Misc.getInteger((sbyte)-1, (sbyte)0, (sbyte)0, (sbyte)-1));

            Assert.Equal(new short[] { 1, 2, 3 }, Misc.concatenate(new short[] { 1 }, new short[] { 2, 3 }));
            Assert.Equal(new short[] { 1, 2, 3 }, Misc.concatenate(new short[] { 1, 2 }, (short)3));
            Assert.Equal(new short[] { 1, 2, 3 }, Misc.concatenate((short)1, new short[] { 2, 3 }));
            Assert.Null(Misc.concatenate(new short[] { 1 }, (short[])null));
            Assert.Null(Misc.concatenate((short[])null, new short[] { 1 }));
        }

        [Fact]
        public void MiscWritesAndReadsHexStrings()
        {
            // Each element prints as two uppercase hex digits plus a space, the last one included.
            // A short shows only its low byte.
            Assert.Equal("FF 05 ", Misc.asHexString(new sbyte[] { -1, 5 }));
            Assert.Equal("34 0A ", Misc.asHexString(new short[] { 0x1234, 10 }));
            Assert.Equal("", Misc.asHexString((sbyte[])null));
            Assert.Equal("", Misc.asHexString((short[])null));

            // Parsing splits on runs of spaces and tabs, ignores leading blanks, and accepts
            // either case and any digit count: 1234 becomes 0x1234 and FFFF wraps to -1.
            Assert.Equal(new short[] { 10, 255, 0x1234 }, Misc.hexStringAsShortArray("0A  ff\t1234"));
            Assert.Equal(new short[] { 0x1A, -1 }, Misc.hexStringAsShortArray(" 1A  FFFF"));
            Assert.Null(Misc.hexStringAsShortArray("0A zz"));
            Assert.Null(Misc.hexStringAsShortArray(null));
            Assert.Equal(new short[] { 255, 5 }, Misc.hexStringAsShortArray(Misc.asHexString(new short[] { 255, 5 })));
            Assert.Equal(new short[] { 1, 2 }, Misc.hexStringAsShortArray("1 2"));
        }

        [Fact]
        public void MiscSubArraysTakeAnInclusiveRangeInsideTheArray()
        {
            sbyte[] bytes = { 10, 11, 12, 13 };
            // Start and end are both included, so (1, 2) gives two elements and (3, 3) gives one.
            Assert.Equal(new sbyte[] { 11, 12 }, Misc.getSubArrayOfBytes(bytes, 1, 2));
            Assert.Equal(new sbyte[] { 13 }, Misc.getSubArrayOfBytes(bytes, 3, 3));
            // An end at the length, a start of 0, an end before the start or a null array gives
            // null, not an exception.
            Assert.Null(Misc.getSubArrayOfBytes(bytes, 1, bytes.Length));
            Assert.Null(Misc.getSubArrayOfBytes(bytes, 0, 2));
            Assert.Null(Misc.getSubArrayOfBytes(bytes, 3, 2));
            Assert.Null(Misc.getSubArrayOfBytes(null, 1, 2));

            Assert.Equal(new[] { 2, 3 }, Misc.getSubArrayOfInts(new[] { 1, 2, 3 }, 1, 2));
            Assert.Null(Misc.getSubArrayOfInts(new[] { 1, 2, 3 }, 1, 3));
            Assert.Equal(new short[] { 2, 3 }, Misc.getSubArrayOfShorts(new short[] { 1, 2, 3 }, 1, 2));
            Assert.Null(Misc.getSubArrayOfShorts(new short[] { 1, 2, 3 }, 1, 3));
        }

        [Fact]
        public void ExeAPIRunsAProgramInItsFolderAndGivesTheExitCode()
        {
            // The argument text is one command line, so the quoted exit 3 reaches sh as a single
            // -c script. waitFor gives the exit code only once the process has ended.
            ExeAPI exit = new ExeAPI("/bin/sh", "-c \"exit 3\"");
            exit.execute();
            Assert.Equal(3, exit.waitFor());

            string folder = Path.Combine(Path.GetTempPath(), "exeapi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                ExeAPI pwd = new ExeAPI("/bin/sh", "-c \"pwd > out.txt\"", folder);
                pwd.execute();
                Assert.Equal(0, pwd.waitFor());
                Assert.Equal(folder, File.ReadAllText(Path.Combine(folder, "out.txt")).Trim());
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ExeAPIEndsARunningProgram()
        {
            // end stops sleep long before its 30 seconds. The 20-second bound allows for a slow
            // host yet fails if the process ran to the end.
            ExeAPI sleep = new ExeAPI("sleep", "30");
            sleep.execute();
            DateTime started = DateTime.Now;
            sleep.end();
            sleep.waitFor();
            Assert.True(DateTime.Now - started < TimeSpan.FromSeconds(20));

            // Without a started program, end and waitFor only log, and waitFor gives -1.
            ExeAPI never = new ExeAPI("sleep", "30");
            never.end();
            Assert.Equal(-1, never.waitFor());
        }
    }
}
