/*
 * Static helpers convert between signed bytes, shorts holding byte values, and ints. They also
 * build and slice arrays and format or parse hex text. Shorts stand for unsigned bytes, so
 * conversions mask with 0xFF to undo sign extension. The array helpers return null on null input
 * or bad bounds instead of throwing, and callers such as KWP2000Response must cope with a null
 * result. No state is shared, so the methods can be called in any order.
 */
using System;
using System.Collections;

namespace de.dorsavel.cebra.toolAPI.Inca
{
	
	internal class Misc
	{
		
		/// <summary>
		/// Each element becomes two uppercase hex digits followed by a space, padded with a leading
		/// 0 below 0x10. The result keeps a trailing space: {0x0A, -1} gives "0A FF ". Null gives
		/// an empty string.
		/// </summary>
		public static System.String asHexString(sbyte[] byteArray)
		{
			if (byteArray == null)
			{
				return "";
			}
			System.String str = "";
			for (int i = 0; i < byteArray.Length; i++)
			{
				int value = byteArray[i] & 0xFF;
				if (value < 0x10)
				{
					str += "0";
				}
				str += System.Convert.ToString(value, 16) + " ";
			}
			return str.ToUpper();
		}
		
		/// <summary>
		/// Only the low byte of each short is printed, so 0x1FF prints as "FF".
		/// </summary>
		public static System.String asHexString(short[] shortArray)
		{
			if (shortArray == null)
			{
				return "";
			}
			System.String str = "";
			for (int i = 0; i < shortArray.Length; i++)
			{
				int value = shortArray[i] & 0xFF;
				if (value < 0x10)
				{
					str += "0";
				}
				str += System.Convert.ToString(value, 16) + " ";
			}
			return str.ToUpper();
		}
		
		public static short[] asShort(sbyte[] byteArray)
		{
			if (byteArray == null)
			{
				return null;
			}
			short[] tmpArray = new short[byteArray.Length];
			for (int i = 0; i < byteArray.Length; i++)
			{
				tmpArray[i] = asShort(byteArray[i]);
			}
			return tmpArray;
		}
		
		/// <summary>
		/// The mask reads the signed byte as unsigned: sbyte -1 becomes 255.
		/// </summary>
		public static short asShort(sbyte value)
		{
			return (short) (value & 0xFF);
		}
		
		public static sbyte[] asUByte(short[] shortArray)
		{
			if (shortArray == null)
			{
				return null;
			}
			sbyte[] tmpArray = new sbyte[shortArray.Length];
			for (int i = 0; i < tmpArray.Length; i++)
			{
				tmpArray[i] = asUByte(shortArray[i]);
			}
			return tmpArray;
		}
		
		/// <summary>
		/// The inverse of asShort. 255 keeps the bit pattern 0xFF and becomes sbyte -1, and bits
		/// above the low byte are dropped.
		/// </summary>
		public static sbyte asUByte(short value)
		{
			return (sbyte) (value & 0xFF);
		}
		
		/// <summary>
		/// If either array is null the result is null; an empty array still concatenates normally.
		/// After the first loop, i points at the first free slot for the second array.
		/// </summary>
		public static short[] concatenate(short[] shortArray1, short[] shortArray2)
		{
			if (shortArray1 == null)
			{
				return null;
			}
			if (shortArray2 == null)
			{
				return null;
			}
			short[] tmpArrayOfShorts = new short[shortArray1.Length + shortArray2.Length];
			int i = 0;
			for (; i < shortArray1.Length; i++)
			{
				tmpArrayOfShorts[i] = shortArray1[i];
			}
			for (int j = 0; j < shortArray2.Length; j++)
			{
				tmpArrayOfShorts[i] = shortArray2[j];
				i++;
			}
			return tmpArrayOfShorts;
		}
		
		public static short[] concatenate(short[] shortArray, short value)
		{
			if (shortArray == null)
			{
				return null;
			}
			short[] tmpArrayOfShorts = new short[shortArray.Length + 1];
			int i = 0;
			for (; i < shortArray.Length; i++)
			{
				tmpArrayOfShorts[i] = shortArray[i];
			}
			tmpArrayOfShorts[i] = value;
			return tmpArrayOfShorts;
		}
		
		/// <summary>
		/// i walks the result from slot 1 while j walks the source from 0, so the copy is shifted
		/// one place right of the prepended value.
		/// </summary>
		public static short[] concatenate(short value, short[] shortArray)
		{
			if (shortArray == null)
			{
				return null;
			}
			short[] tmpArrayOfShorts = new short[1 + shortArray.Length];
			int i = 1;
			tmpArrayOfShorts[0] = value;
			for (int j = 0; i < tmpArrayOfShorts.Length; i++, j++)
			{
				tmpArrayOfShorts[i] = shortArray[j];
			}
			return tmpArrayOfShorts;
		}
		
		public static sbyte getByte0(int value)
		{
			return (sbyte) (value & 0xFF);
		}
		public static sbyte getByte0(short value)
		{
			return (sbyte) (value & 0xFF);
		}
		
		/// <summary>
		/// A short is promoted to int with sign extension before the shift. The mask then keeps
		/// bits 8 to 15, so the short -1 gives 0xFF, which is sbyte -1.
		/// </summary>
		public static sbyte getByte1(int value)
		{
			return (sbyte) (value >> 8 & 0xFF);
		}
		public static sbyte getByte1(short value)
		{
			return (sbyte) (value >> 8 & 0xFF);
		}
		
		public static sbyte getByte2(int value)
		{
			return (sbyte) (value >> 16 & 0xFF);
		}
		
		public static sbyte getByte3(int value)
		{
			return (sbyte) (value >> 24 & 0xFF);
		}
		
		/// <summary>
		/// The cast to short sign-extends each byte, and the masks in the short overload remove
		/// that extension again.
		/// </summary>
		public static int getInteger(sbyte highByte, sbyte highMiddleByte, sbyte lowMiddleByte, sbyte lowByte)
		{
			return getInteger((short) highByte, (short) highMiddleByte, (short) lowMiddleByte, (short) lowByte);
		}
		
		public static int getInteger(short highByte, short highMiddleByte, short lowMiddleByte, short lowByte)
		{
			// Bytes are assembled with the high one first: 0x12, 0x34, 0x56, 0x78 gives
			// 0x12345678. A high byte of 0x80 or more gives a negative int.
			return (highByte & 0xFF) << 24 | (highMiddleByte & 0xFF) << 16 | (lowMiddleByte & 0xFF) << 8 | lowByte & 0xFF;
		}
		
		public static short getShort(sbyte highByte, sbyte lowByte)
		{
			return getShort((short) highByte, (short) lowByte);
		}
		public static short getShort(short highByte, short lowByte)
		{
			// Bytes are assembled with the high one first: 0x12, 0x34 gives 0x1234. A high byte of
			// 0x80 or more gives a negative short, so 0xFF, 0xFF gives -1.
			return (short) ((highByte & 0xFF) << 8 | lowByte & 0xFF);
		}
		
		/// <summary>
		/// end is inclusive. start must be at least 1 and no greater than end, and end must be a
		/// valid index, or the result is null. So element 0 is never copied, and a range of 1 to 3
		/// yields three elements.
		/// </summary>
		public static sbyte[] getSubArrayOfBytes(sbyte[] byteArray, int start, int end)
		{
			if (byteArray == null)
			{
				return null;
			}
			if (start <= 0 || start > end)
			{
				return null;
			}
			if (end >= byteArray.Length)
			{
				return null;
			}
			sbyte[] tmpArrayOfBytes = new sbyte[end - start + 1];
			int i = 0;
			for (int j = start; j <= end; )
			{
				tmpArrayOfBytes[i++] = byteArray[j++];
			}
			return tmpArrayOfBytes;
		}
		
		public static int[] getSubArrayOfInts(int[] intArray, int start, int end)
		{
			if (intArray == null)
			{
				return null;
			}
			if (start <= 0 || start > end)
			{
				return null;
			}
			if (end >= intArray.Length)
			{
				return null;
			}
			int[] tmpArrayOfInts = new int[end - start + 1];
			int i = 0;
			for (int j = start; j <= end; )
			{
				tmpArrayOfInts[i++] = intArray[j++];
			}
			return tmpArrayOfInts;
		}
		
		public static short[] getSubArrayOfShorts(short[] shortArray, int start, int end)
		{
			if (shortArray == null)
			{
				return null;
			}
			if (start <= 0 || start > end)
			{
				return null;
			}
			if (end >= shortArray.Length)
			{
				return null;
			}
			short[] tmpArrayOfShorts = new short[end - start + 1];
			int i = 0;
			for (int j = start; j <= end; )
			{
				tmpArrayOfShorts[i++] = shortArray[j++];
			}
			return tmpArrayOfShorts;
		}
		
		// / <summary>array of shorts is represented as string: each number separated by whitespace</summary>
		public static short[] hexStringAsShortArray(System.String hexString)
		{
			if (hexString == null)
			{
				return null;
			}
			var tmpSplit = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			int i = hexString.Length;
			int j = - 1;
			int k;
			// Whitespace or the last character closes a token that starts after index j. The check
			// end - j > 1 skips empty tokens, so runs of spaces are ignored. Tracing "1A 2B": k=2
			// yields "1A" and sets j=2, then k=4 yields "2B".
			for (k = 0; k < i; k++)
			{
				if (System.Char.IsWhiteSpace(hexString[k]) || k == i - 1)
				{
					// A final character that is not whitespace belongs to the token.
					int end = System.Char.IsWhiteSpace(hexString[k]) ? k : k + 1;
					if (end - j > 1)
					{
						tmpSplit.Add(hexString.Substring(j + 1, end - (j + 1)));
					}
					j = k;
				}
			}
			short[] tmpArrayOfShorts = new short[tmpSplit.Count];
			for (int count = 0; count < tmpSplit.Count; count++)
			{
				try
				{
					// Each token is read as base-16 and cast to short, so "FF" becomes 255.
					tmpArrayOfShorts[count] = (short) (System.Convert.ToInt32((System.String) tmpSplit[count], 16));
				}
				catch (System.FormatException )
				{
					// One token that is not valid hex makes the whole result null, not a partial
					// array.
					System.Console.Out.WriteLine("Can't convert [" + tmpSplit[count] + "] to integer");
					return null;
				}
			}
			return tmpArrayOfShorts;
		}
		
		/// <summary>
		/// The int is split with the high byte first: 0x12345678 gives {0x12, 0x34, 0x56, 0x78}.
		/// getByte returns sbyte, so any byte of 0x80 or more is stored as a negative short, and
		/// 0xFF becomes -1.
		/// </summary>
		public static short[] intAsArray(int value)
		{
			return new short[]{Misc.getByte3(value), Misc.getByte2(value), Misc.getByte1(value), Misc.getByte0(value)};
		}
		
		/// <summary>
		/// Only the two low bytes are kept, high first: 0x1234 gives {0x12, 0x34}, and higher bits
		/// are dropped.
		/// </summary>
		public static short[] shortAsArray(int value)
		{
			return new short[]{Misc.getByte1(value), Misc.getByte0(value)};
		}
		
		/// <summary>
		/// The low three bytes are kept, high first: 0x123456 gives {0x12, 0x34, 0x56}, and the
		/// same sign widening as in intAsArray applies.
		/// </summary>
		public static short[] threeByteAddress(int value)
		{
			return new short[]{Misc.getByte2(value), Misc.getByte1(value), Misc.getByte0(value)};
		}
	}
}
