using System;

namespace de.dorsavel.cebra.toolAPI
{
	public class Adapter
	{
		/// <summary>
		/// This Method changes a Smalltalk typed one-dimensional array of objects into a C# typed one-dimensional array of values.
		/// Example: object o;
		///               int[] ia = Adapter.ToArray1Object&lt;int&gt;(o);
		/// </summary>
		public static T[] ToArray1Object<T>(
			object oParam
			)
		{
			// Only a single-dimensional object[] passes the cast; any other input, null included,
			// throws ArgumentException.
			object[] a = oParam as object[];
			if (a == null) throw new ArgumentException();

			T[] oArr = new T[a.GetLength(0)];
			// Indexes the result with the source index, so the source must be zero-based; COM
			// SAFEARRAYs with other lower bounds would go out of range.
			for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++)
			{
				// Plain unboxing cast: the element's runtime type must be exactly T, so a boxed
				// Int16 read as int throws InvalidCastException.
				oArr[i] = (T) a[i];
			}

			return oArr;
		}
		/// <summary>
		/// This Method changes a Smalltalk typed one-dimensional array of numbers into a C# typed one-dimensional array of numbers (for every number type).
		/// Example: object o;
		///               int[] ia = Adapter.ToArray1Number&lt;int&gt;(o);
		/// </summary>
		public static T[] ToArray1Number<T>(
			object oParam
			)
		{
			object[] a = oParam as object[];
			if (a == null) throw new ArgumentException();

			T[] oArr = new T[a.GetLength(0)];
			for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++)
			{
				// oArr[i] holds default(T), so GetType() only works for value types; a reference T
				// makes this throw NullReferenceException.
				oArr[i] = (T) Convert.ChangeType(a[i], oArr[i].GetType()) ;
			}

			return oArr;
		}
		/// <summary>
		/// This Method changes a C# typed one-dimensional array of any typed value into a Smalltalk typed one-dimensional array of objects. 
		/// Example: int[] ia	= new int[] { 1, 100, 500 };
		///               object o = Adapter.ToObject(ia);
		/// </summary>
		public static object ToObject<T>(
			T[] oTypedArray
			)
		{
			if (oTypedArray == null) return DBNull.Value;

			object[] oArr = new object[oTypedArray.Length];
			// Int64 elements are narrowed to Int32 before boxing, so values outside the Int32
			// range make ChangeType throw OverflowException.
			if (oTypedArray.GetType() == Type.GetType("System.Int64[]"))
			{
				for (int i = oTypedArray.GetLowerBound(0); i <= oTypedArray.GetUpperBound(0); i++) 
				{
					oArr[i] = Convert.ChangeType(oTypedArray[i], TypeCode.Int32);
				}
			}
			else
			{
				for (int i = oTypedArray.GetLowerBound(0); i <= oTypedArray.GetUpperBound(0); i++) 
				{
					oArr[i] = oTypedArray[i];
				}
			}
			return oArr;
		}
		/// <summary>
		/// This Method changes a Smalltalk typed two-dimensional array of objects into a C# typed two-dimensional array of values.
		/// </summary>
		public static T[,] ToArray2<T>(
			object oParam
			)
		{
			object[,] a = oParam as object[,];
			if (a == null) throw new ArgumentException();

			// Both dimensions are sized from the source, so an empty dimension yields an empty
			// result without any conversion.
			T[,] oArr = new T[a.GetLength(0),a.GetLength(1)];
			for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++)
			{
				for (int j = a.GetLowerBound(1); j <= a.GetUpperBound(1); j++) 
				{
					// ChangeType converts between numeric types, so a double 2.7 read as int
					// becomes 3, since Convert rounds to nearest.
					oArr[i,j] = (T)Convert.ChangeType(a[i,j],oArr[i,j].GetType());
				}
			}

			return oArr;
		}
		/// <summary>
		/// This Method changes a C# typed two-dimensional array of any typed value into a Smalltalk typed two-dimensional array of objects. 
		/// </summary>
		public static object ToObject<T>(
			T[,] oTypedArray
			)
		{
			if (oTypedArray == null) return DBNull.Value;

			object[,] oArr = new object[oTypedArray.GetLength(0),oTypedArray.GetLength(1)];
			if (oTypedArray.GetType() == Type.GetType("System.Int64[,]"))
			{
				for (int i = oTypedArray.GetLowerBound(0); i <= oTypedArray.GetUpperBound(0); i++)
				{
					for (int j = oTypedArray.GetLowerBound(1); j <= oTypedArray.GetUpperBound(1); j++)
					{
						oArr[i,j] = Convert.ChangeType(oTypedArray[i,j],TypeCode.Int32);
					}
				}
			}
			else
			{
				for (int i = oTypedArray.GetLowerBound(0); i <= oTypedArray.GetUpperBound(0); i++)
				{
					for (int j = oTypedArray.GetLowerBound(1); j <= oTypedArray.GetUpperBound(1); j++)
					{
						oArr[i,j] = oTypedArray[i,j];
					}
				}
			}
			return oArr;
		}
		/// <summary>
		/// This Method changes a Smalltalk typed two-dimensional array of objects into a C# typed two-dimensional jagged array of values.
		/// </summary>
		public static T[][] ToArray2Jagged<T>(
			object oParam
			)
		{
			object[,] a = oParam as object[,];
			if (a == null) throw new ArgumentException();

			T[][] oArr = new T[a.GetLength(0)][];
			for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++)
			{
				// Every row gets the full second-dimension length, so all rows of the result have
				// equal length.
				oArr[i] = new T[a.GetLength(1)];
				for (int j = a.GetLowerBound(1); j <= a.GetUpperBound(1); j++) 
				{
					oArr[i][j] = (T)Convert.ChangeType(a[i,j],oArr[i][j].GetType());
				}
			}

			return oArr;
		}
		/// <summary>
		/// This Method changes a Smalltalk typed three-dimensional array of objects into a C# typed three-dimensional jagged array of values.
		/// </summary>
		public static T[][][] ToArray3Jagged<T>(
			object oParam
			)
		{
			object[,,] a = oParam as object[,,];
			if (a == null) throw new ArgumentException();

			T[][][] oArr = new T[a.GetLength(0)][][];
			for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++)
			{
				oArr[i] = new T[a.GetLength(1)][];
				for (int j = a.GetLowerBound(1); j <= a.GetUpperBound(1); j++) 
				{
					oArr[i][j] = new T[a.GetLength(2)];
					for (int k = a.GetLowerBound(2); k <= a.GetUpperBound(2); k++) 
					{
						oArr[i][j][k] = (T)Convert.ChangeType(a[i,j,k],oArr[i][j][k].GetType());
					}
				}
			}

			return oArr;
		}
		/// <summary>
		/// This Method changes a Smalltalk typed four-dimensional array of objects into a C# typed four-dimensional jagged array of values.
		/// </summary>
		public static T[][][][] ToArray4Jagged<T>(
			object oParam
			)
		{
			object[,,,] a = oParam as object[,,,];
			if (a == null) throw new ArgumentException();

			T[][][][] oArr = new T[a.GetLength(0)][][][];
			for (int i = a.GetLowerBound(0); i <= a.GetUpperBound(0); i++)
			{
				oArr[i] = new T[a.GetLength(1)][][];
				for (int j = a.GetLowerBound(1); j <= a.GetUpperBound(1); j++) 
				{
					oArr[i][j] = new T[a.GetLength(2)][];
					for (int k = a.GetLowerBound(2); k <= a.GetUpperBound(2); k++) 
					{
						oArr[i][j][k] = new T[a.GetLength(3)];
						for (int l = a.GetLowerBound(3); l <= a.GetUpperBound(3); l++) 
						{
							oArr[i][j][k][l] = (T)Convert.ChangeType(a[i,j,k,l],oArr[i][j][k][l].GetType());
						}
					}
				}
			}

			return oArr;
		}
		/// <summary>
		/// This Method changes a C# typed two-dimensional jagged array of any typed values into a Smalltalk typed two-dimensional array of objects. 
		/// </summary>
		public static object ToObject<T>(
			T[][] oTypedArray
			)
		{
			if (oTypedArray == null) return DBNull.Value;

			// The column count is the length of the longest row; shorter rows leave their
			// trailing cells null.
			int iCols = 0;
			foreach (T[] oRow in oTypedArray) if (oRow.Length > iCols) iCols = oRow.Length;
			object[,] oArr = new object[oTypedArray.GetLength(0),iCols];
			if (oTypedArray.GetType() == Type.GetType("System.Int64[][]"))
			{
				for (int i = oTypedArray.GetLowerBound(0); i <= oTypedArray.GetUpperBound(0); i++)
				{
					for (int j = oTypedArray[i].GetLowerBound(0); j <= oTypedArray[i].GetUpperBound(0); j++)
					{
						// As in the one- and two-dimensional overloads, Int64 values are narrowed
						// to Int32.
						oArr[i,j] = Convert.ChangeType(oTypedArray[i][j], TypeCode.Int32);
					}
				}
			}
			else
			{
				for (int i = oTypedArray.GetLowerBound(0); i <= oTypedArray.GetUpperBound(0); i++)
				{
					for (int j = oTypedArray[i].GetLowerBound(0); j <= oTypedArray[i].GetUpperBound(0); j++)
					{
						oArr[i,j] = oTypedArray[i][j];
					}
				}
			}
			return oArr;
		}
		/// <summary>
		/// This Method changes a C# typed three-dimensional jagged array of any typed values into a Smalltalk typed three-dimensional array of objects. 
		/// </summary>
		public static object ToObject<T>(
			T[][][] oTypedArray
			)
		{
			if (oTypedArray == null) return DBNull.Value;

			// Every inner length is taken from the first element at each level, so all subarrays
			// must match those lengths.
			object[,,] oArr = new object[oTypedArray.GetLength(0),oTypedArray[0].GetLength(0),oTypedArray[0][0].GetLength(0)];
			for (int i = oTypedArray.GetLowerBound(0), iUp = oTypedArray.GetUpperBound(0); i <= iUp; i++)
			{
				for (int j = oTypedArray[i].GetLowerBound(0), jUp = oTypedArray[i].GetUpperBound(0); j <= jUp; j++)
				{
					for (int k = oTypedArray[i][j].GetLowerBound(0), kUp = oTypedArray[i][j].GetUpperBound(0); k <= kUp; k++)
					{
						oArr[i,j,k] = oTypedArray[i][j][k];
					}
				}
			}
			return oArr;
		}
		/// <summary>
		/// This Method changes a C# typed four-dimensional jagged array of any typed values into a Smalltalk typed four-dimensional array of objects. 
		/// </summary>
		public static object ToObject<T>(
			T[][][][] oTypedArray
			)
		{
			if (oTypedArray == null) return DBNull.Value;

			// Same sizing rule as the three-dimensional overload: shapes come from the [0][0][0]
			// path, and every level must be non-empty.
			object[,,,] oArr = new object[oTypedArray.GetLength(0),oTypedArray[0].GetLength(0),oTypedArray[0][0].GetLength(0),oTypedArray[0][0][0].GetLength(0)];
			for (int i = oTypedArray.GetLowerBound(0), iUp = oTypedArray.GetUpperBound(0); i <= iUp; i++)
			{
				for (int j = oTypedArray[i].GetLowerBound(0), jUp = oTypedArray[i].GetUpperBound(0); j <= jUp; j++)
				{
					for (int k = oTypedArray[i][j].GetLowerBound(0), kUp = oTypedArray[i][j].GetUpperBound(0); k <= kUp; k++)
					{
						for (int l = oTypedArray[i][j][k].GetLowerBound(0), lUp = oTypedArray[i][j][k].GetUpperBound(0); l <= lUp; l++)
						{
							oArr[i,j,k,l] = oTypedArray[i][j][k][l];
						}
					}
				}
			}
			return oArr;
		}

		/// <summary>
		/// Converts a Double value into a Single or Float value.
		/// </summary>
		public static float ToFloat(double val)
		{
			// Values beyond the Single range become infinity, and precision drops to about seven
			// digits.
			return Convert.ToSingle(val);
		}

		/// <summary>
		/// Converts a Single or Float value into a Double value.
		/// </summary>
		public static double ToDouble(float val)
		{
			return Convert.ToDouble(val);
		}
	}
}
