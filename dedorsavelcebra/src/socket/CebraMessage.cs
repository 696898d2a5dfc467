/*
 * Holds one typed message as a header of runs plus a flat list of values, and converts it to and
 * from a byte stream. Writers append values with the catItem overloads. Scalar values of one type
 * merge into a single header entry through appendHeader and flush, while non-null strings, class
 * names, errors and byte arrays each get an entry of their own. asByteStream writes a 16-byte
 * prefix (ID, header entry count, body size), then five bytes per header entry, then the body. A
 * receiver rebuilds the message by calling buildHeader once per entry and then buildBody with the
 * body bytes. Readers use readItem for random access, reset and readNext for sequential access, or
 * the read...All methods for whole arrays; block and release let one thread wait until another
 * signals.
 */
using System;
using System.Collections;
using de.dorsavel.multitasking;
using de.dorsavel.types;

namespace de.dorsavel.cebra.socket
{
	
	/// <summary>
	/// Every value lives in message in append order, and formatString and formatLength describe
	/// those values as runs of (type letter, count). Void items ('V') have a header entry but no
	/// value in message and no body bytes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class CebraMessage : Identifiable
	{
		/// <summary>
		/// Type letter of each header entry. It is parallel to formatLength, so index i of both
		/// lists describes one run.
		/// </summary>
		private System.Collections.ArrayList formatString;
		/// <summary>
		/// Count for each header entry. For scalar letters it is the number of values; for 'C',
		/// 'E', 'Y' and 'Z' it is the encoded byte length, and the entry holds one value.
		/// </summary>
		private System.Collections.ArrayList formatLength;
		/// <summary>
		/// Body values in order, one per non-void item; 'Y' runs are stored as one array and 'C',
		/// 'E', 'Z' as one object each.
		/// </summary>
		internal System.Collections.ArrayList message;
		/// <summary>
		/// Written to bytes 0-7 of the stream. The value 0 makes nullHandle true and
		/// HandshakeMessage false.
		/// </summary>
		internal long messageID;
		private bool registered;
		/// <summary>
		/// Type and length of the run being appended but not yet flushed. While it is open, its
		/// values are already in message and its bytes in lengthBody, but it is not counted in
		/// lengthHeader or numOfItems.
		/// </summary>
		private char lastItemType;
		private int lastItemCount;
		/// <summary>
		/// Number of flushed header entries; each takes 5 bytes on the wire.
		/// </summary>
		private int lengthHeader;
		private int lengthBody;
		/// <summary>
		/// Number of logical items: each void, each scalar in a run, and each string, class name,
		/// error or byte array counts as one.
		/// </summary>
		private int numOfItems;
		/// <summary>
		/// readNext cursor: currentItem is the header entry index, currentAnzahl the position
		/// inside its run, and currentMessage the index into message.
		/// </summary>
		private int currentItem;
		private int currentAnzahl;
		private int currentMessage;
		/// <summary>
		/// Count and type of the header entry at currentItem, loaded by reset and readNext.
		/// </summary>
		private int elementAnzahl;
		private char elementType;
		
		/// <summary>
		/// True when the first item is a control sequence; a message without items gives false.
		/// </summary>
		internal virtual bool ControlMessage
		{
			get
			{
				ItemHandle handle = readItem(0);
				if (handle == null)
					return false;
				return handle.type == 'X';
			}
			
		}
		/// <summary>
		/// True only when readItem finds no item 0, which means numOfItems is 0.
		/// </summary>
		internal virtual bool EmptyMessage
		{
			get
			{
				ItemHandle handle = readItem(0);
				return handle == null;
			}
			
		}
		internal virtual bool ErrorMessage
		{
			get
			{
				ItemHandle handle = readItem(0);
				if (handle == null)
					return false;
				return handle.type == 'E';
			}
			
		}
		/// <summary>
		/// Any nonzero ID counts as a handshake, the opposite test to nullHandle.
		/// </summary>
		internal virtual bool HandshakeMessage
		{
			get
			{
				return messageID != 0;
			}
			
		}
		public virtual bool Registered
		{
			get
			{
				return registered;
			}
			
			set
			{
				registered = value;
			}
			
		}
		/// <summary>
		/// Signalled by release and waited on by block.
		/// </summary>
		private de.dorsavel.multitasking.Semaphore released;
		
		/// <summary>
		/// Starts with ID 0 and an empty header and body, so a new message is a null handle until
		/// setIdentifier is called.
		/// </summary>
		internal CebraMessage()
		{
			released = new Semaphore(false);
			formatString = new System.Collections.ArrayList();
			formatLength = new System.Collections.ArrayList();
			message = new System.Collections.ArrayList();
			lengthHeader = 0;
			lengthBody = 0;
			numOfItems = 0;
			messageID = 0;
			registered = false;
			currentItem = 0;
			currentMessage = 0;
			currentAnzahl = 0;
			lastItemCount = 0;
			lastItemType = '\x0000';
		}
		
		/// <summary>
		/// Appends a control item 'A', the text "alive" and the int 0. The string closes the
		/// control run with flush; the int stays in an open run until the next flush.
		/// </summary>
		internal void aliveMessage()
		{
			catItem(new ControlSequence('A'));
			catItem("alive");
			catItem(0);
		}
		
		/// <summary>
		/// Returns a new empty message carrying this message's ID, so the reply writes the same
		/// value into bytes 0-7.
		/// </summary>
		internal virtual CebraMessage answer()
		{
			CebraMessage resultMessage = new CebraMessage();
			resultMessage.setIdentifier((Identifiable) this);
			return resultMessage;
		}
		
		/// <summary>
		/// Extends the open run when c matches its type; otherwise it flushes the old run and
		/// starts a new one of length 1, because lastItemCount is 0 after flush. The byte size l
		/// goes into lengthBody at once. Example: appending int, int, long closes a run I×2 when
		/// the long arrives and leaves an open run L×1.
		/// </summary>
		private void appendHeader(char c, int l)
		{
			if (lastItemType == c)
				lastItemCount++;
			else
			{
				flush();
				lastItemType = c;
				lastItemCount = lastItemCount + 1;
			}
			lengthBody += l;
		}
		
		/// <summary>
		/// Layout: bytes 0-7 hold messageID, 8-11 lengthHeader and 12-15 lengthBody, followed by
		/// one 5-byte header entry (type byte, 4-byte count) per run, then the body. Header and
		/// body are filled from the last run backwards: part starts at the last header slot, count
		/// at the end of the buffer and zeigerM at the end of message.
		/// </summary>
		internal virtual sbyte[] asByteStream()
		{
			// Flushes first so the open run is included in lengthHeader before the buffer size is
			// computed.
			flush();
			// Offset of the last header entry, 16 + 5*(lengthHeader-1). With 3 entries it is 26,
			// then 21, then 16.
			int part = 5 * lengthHeader + 11;
			// One past the end of the body; each case moves it back by the bytes it writes.
			int count = 5 * lengthHeader + lengthBody + 16;
			sbyte[] erg = new sbyte[16 + 5 * lengthHeader + lengthBody];
			
			convertLongToBytes(messageID, erg, 0);
			convertIntToBytes(lengthHeader, erg, 8);
			convertIntToBytes(lengthBody, erg, 12);
			
			int zeiger = formatString.Count;
			char c;
			int hilf;
			int zeigerL = formatLength.Count;
			int zeigerM = message.Count;
			while (zeiger > 0)
			{
				zeiger--;
				c = (char) formatString[zeiger];
				zeigerL--;
				hilf = (int) formatLength[zeigerL];
				erg[part] = (sbyte) c;
				convertIntToBytes(hilf, erg, part + 1);
				// 'V' has no case, so a void run writes only its header entry and takes nothing
				// from message or the body.
				switch (System.Char.ToUpper(c))
				{
					// Each char is written as one byte, keeping only its low 8 bits.
					case 'A': 
						
						// character
						for (int i = 0; i < hilf; i++)
						{
							count--;
							zeigerM--;
							char wert = (char) message[zeigerM];
							erg[count] = (sbyte) wert;
						}
						break;
					
					// hilf is the encoded length that catItem(String) stored, so the string bytes
					// fill exactly the hilf bytes reserved before count.
					case 'Z': 
						
						count -= hilf;
						zeigerM--;
						
						string str = (string) message[zeigerM];
						sbyte[] strl = SupportClass.ToSByteArray(SupportClass.ToByteArray(str));
						for (int i = 0; i < strl.Length; i++)
						{
							erg[count + i] = strl[i];
						}
						break;
					
					case 'X': 
						
						count--;
						zeigerM--;
						ControlSequence mess = (ControlSequence) message[zeigerM];
						erg[count] = (sbyte) mess.controlCharacter;
						break;
					
					case 'B': 
						for (int i = 0; i < hilf; i++)
						{
							count--;
							zeigerM--;
							sbyte wert = (sbyte) message[zeigerM];
							
							erg[count] = wert;
						}
						break;
					
					// Copies the array from its last byte backwards into the hilf bytes before
					// count.
					case 'Y':
						
						sbyte[] bValue = (sbyte[]) message[--zeigerM];
						
						for (int bi = hilf - 1; bi >= 0; bi--)
						{
							count--;
							erg[count] = bValue[bi];
						}
						break;
					
					// true becomes 1 and false becomes 0.
					case 'T': 
						
						for (int i = 0; i < hilf; i++)
						{
							count--;
							zeigerM--;
							bool wert = (bool) message[zeigerM];
							if (wert)
								erg[count] = 1;
							else
								erg[count] = 0;
						}
						break;
					
					
					case 'C': 
						count -= hilf;
						zeigerM--;
						ClassName name = (ClassName) message[zeigerM];
						sbyte[] cnll = SupportClass.ToSByteArray(SupportClass.ToByteArray(name.name));
						for (int i = 0; i < cnll.Length; i++)
						{
							erg[count + i] = cnll[i];
						}
						break;
					
					// Each double is written as its IEEE bit pattern through convertLongToBytes, 8
					// bytes per value.
					case 'D': 
						
						for (int i = 0; i < hilf; i++)
						{
							count -= 8;
							zeigerM--;
							double wert = (double) message[zeigerM];
							convertDoubleToBytes(wert, erg, count);
						}
						break;
					
					// On the wire an error is its 4-byte code followed by the text. Because
					// filling runs backwards, the text is placed first and the code goes into the
					// 4 bytes before it.
					case 'E': 
						
						zeigerM--;
						ErrorHandle erh = (ErrorHandle) message[zeigerM];
						
						string errstr = erh.errmsg;
						count -= hilf;
						sbyte[] errl = SupportClass.ToSByteArray(SupportClass.ToByteArray(errstr));
						for (int i = 0; i < errl.Length; i++)
						{
							erg[count + i] = errl[i];
						}
						count -= 4;
						convertIntToBytes(erh.errcode, erg, count);
						break;
					
					// Floats use BitConverter.GetBytes, 4 bytes per value.
					case 'F': 
						
						for (int i = 0; i < hilf; i++)
						{
							count = count - 4;
							zeigerM--;
							float wert = (float) message[zeigerM];
							convertFloatToBytes(wert, erg, count);
						}
						break;
					
					case 'I': 
						
						for (int i = 0; i < hilf; i++)
						{
							count = count - 4;
							zeigerM--;
							int wert = (int) message[zeigerM];
							convertIntToBytes(wert, erg, count);
						}
						break;
					
					case 'L': 
						
						for (int i = 0; i < hilf; i++)
						{
							count = count - 8;
							zeigerM--;
							long wert = (long) message[zeigerM];
							convertLongToBytes(wert, erg, count);
						}
						break;
					
					case 'S': 
						
						for (int i = 0; i < hilf; i++)
						{
							count = count - 2;
							
							zeigerM--;
							
							short wert = (short) message[zeigerM];
							convertShortToBytes(wert, erg, count);
						}
						break;
					
					// 'O' and 'R' both send only the 8-byte identifier of each object.
					case 'O': 
						
						for (int i = 0; i < hilf; i++)
						{
							count = count - 8;
							
							zeigerM--;
							
							long oid = ((Identifiable) message[zeigerM]).getIdentifier();
							convertLongToBytes(oid, erg, count);
						}
						break;
					
					case 'R': 
						
						for (int i = 0; i < hilf; i++)
						{
							count -= 8;
							
							zeigerM--;
							
							long oid = ((Identifiable) message[zeigerM]).getIdentifier();
							convertLongToBytes(oid, erg, count);
						}
						break;
					}
				// Moves to the previous header slot.
				part -= 5;
			}
			return erg;
		}
		
		/// <summary> blockiert die Funktion dieses Requests. Der Request wird mittels release entblockiert. </summary>
		public void block()
		{
			released.Wait();
		}

		/// <summary>
		/// Decodes the body bytes msg into message by walking the header that buildHeader built, in
		/// order, with msgp as the read offset. Every case first checks with checkBodyRange that
		/// its bytes fit. Values are appended to message, so any values already present stay in
		/// front of them.
		/// </summary>
		internal virtual void buildBody(sbyte[] msg)
		{
			int i;
			int msgp = 0;
			for (i = 0; i < lengthHeader; i++)
			{
				char type = (char) formatString[i];
				int number = (int) formatLength[i];
				switch (type)
				{
					
					// SupportClass.ToCharArray converts the whole body, and the chars of this run
					// are taken from position msgp.
					case 'A': 
						checkBodyRange(msg, msgp, number, 1, 0);
						char[] chars = SupportClass.ToCharArray(msg);
						string charText = new string(chars, msgp, number);
						for (int j = 0; j < number; j++)
						{
							char hilf = charText[j];
							message.Add(hilf);
						}
						msgp += number;
						break;
					
					
					case 'Z': 
						
						checkBodyRange(msg, msgp, number, 1, 0);
						string text = System.Text.Encoding.UTF8.GetString(SupportClass.ToByteArray(msg), msgp, number);
						message.Add(text);
						msgp += number;
						break;
					
					// Reads exactly one byte for the control character, whatever the count says.
					case 'X': 
						
						checkBodyRange(msg, msgp, 0, 0, 1);
						char[] controlChars = SupportClass.ToCharArray(msg);
						string controlText = new string(controlChars, msgp, 1);
						
						ControlSequence cs = new ControlSequence(controlText[0]);
						message.Add(cs);
						msgp++;
						break;
					
					case 'C': 
						
						checkBodyRange(msg, msgp, number, 1, 0);
						string classText = System.Text.Encoding.UTF8.GetString(SupportClass.ToByteArray(msg), msgp, number);
						ClassName name = new ClassName(classText);
						message.Add(name);
						msgp += number;
						break;
					
					// Needs 4 code bytes plus number text bytes. The code is read little-endian
					// first, then the UTF-8 text after it.
					case 'E': 
						
						checkBodyRange(msg, msgp, number, 1, 4);
						int errorCode = convertBytesToInt(msg, msgp);
						string errorText = System.Text.Encoding.UTF8.GetString(SupportClass.ToByteArray(msg), msgp + 4, number);
						
						ErrorHandle eh = new ErrorHandle(errorCode, errorText);
						message.Add(eh);
						msgp += 4 + number;
						break;
					
					case 'B': 
						checkBodyRange(msg, msgp, number, 1, 0);
						for (int j = 0; j < number; j++)
						{
							sbyte hilf = msg[msgp];
							
							msgp++;
							message.Add(hilf);
						}
						break;
					
					// The whole run becomes one byte[] value, the same form catItem(sbyte[])
					// stores.
					case 'Y': 
						checkBodyRange(msg, msgp, number, 1, 0);
						sbyte[] newarray = new sbyte[number];
						for (int j = 0; j < number; j++)
						{
							newarray[j] = msg[msgp];
							msgp++;
						}
						message.Add(SupportClass.ToByteArray(newarray));
						break;
					
					// Any positive byte means true; 0 and negative bytes mean false.
					case 'T': 
						checkBodyRange(msg, msgp, number, 1, 0);
						for (int j = 0; j < number; j++)
						{
							bool hilf = msg[msgp] > 0;
							msgp++;
							message.Add(hilf);
						}
						break;

					case 'D': 
						checkBodyRange(msg, msgp, number, 8, 0);
						for (int j = 0; j < number; j++)
						{
							double hilf = convertBytesToDouble(msg, msgp);
							message.Add(hilf);
							msgp += 8;
						}
						break;
					
					case 'F': 
						checkBodyRange(msg, msgp, number, 4, 0);
						for (int j = 0; j < number; j++)
						{
							float hilf = (float) convertBytesToFloat(msg, msgp);
							message.Add(hilf);
							msgp += 4;
						}
						break;
					
					case 'I': 
						checkBodyRange(msg, msgp, number, 4, 0);
						for (int j = 0; j < number; j++)
						{
							int hilf = convertBytesToInt(msg, msgp);
							message.Add(hilf);
							msgp += 4;
						}
						break;
					
					case 'L': 
						checkBodyRange(msg, msgp, number, 8, 0);
						for (int j = 0; j < number; j++)
						{
							long hilf = convertBytesToLong(msg, msgp);
							message.Add(hilf);
							msgp += 8;
						}
						break;
					
					case 'S': 
						checkBodyRange(msg, msgp, number, 2, 0);
						for (int j = 0; j < number; j++)
						{
							short hilf = convertBytesToShort(msg, msgp);
							message.Add(hilf);
							msgp += 2;
						}
						break;
					
					// catItem(Identifiable) sends a RemoteHandle as 'O', so on receipt the ID is
					// resolved through ObjectTable and the stored object is appended.
					case 'O': 
						checkBodyRange(msg, msgp, number, 8, 0);
						for (int j = 0; j < number; j++)
						{
							Identifier id = new Identifier();
							id.setIdentifier(convertBytesToLong(msg, msgp));
							System.Object o = ObjectTable.getFromObjectTable(id);
							message.Add(o);
							
							msgp += 8;
						}
						break;
					
					// catItem(Identifiable) sends an object registered in the sender's ObjectTable
					// as 'R', so here it becomes a RemoteHandle marked Registered.
					case 'R':  {
							checkBodyRange(msg, msgp, number, 8, 0);
							for (int j = 0; j < number; j++)
							{
								RemoteHandle rh = new RemoteHandle();
								rh.setIdentifier(convertBytesToLong(msg, msgp));
								rh.Registered = true;
								message.Add(rh);
								msgp += 8;
							}
						}
						break;
					}
			}
		}
		
		/// <summary>
		/// Throws IndexOutOfRangeException unless number*size + extra bytes remain after msgp; the
		/// long arithmetic keeps a huge count from wrapping. Example: msg.Length 30, msgp 10,
		/// number 3, size 8 gives 24 &gt; 20, so it throws.
		/// </summary>
		private static void checkBodyRange(sbyte[] msg, int msgp, int number, int size, int extra)
		{
			if (number < 0 || msgp < 0 || (long) number * size + extra > (long) msg.Length - msgp)
				throw new System.IndexOutOfRangeException();
		}
		
		/// <summary>
		/// Adds one received header entry and updates numOfItems and lengthBody as the sending side
		/// did, so buildBody and readItem see matching counts. Scalar letters add i items of fixed
		/// size; 'C', 'X', 'Y' and 'Z' add one item of i bytes; 'E' adds one item of 4 + i bytes;
		/// 'V' adds i items with no bytes. A letter not in the switch joins the header but changes
		/// neither count.
		/// </summary>
		internal virtual void buildHeader(char c, int i)
		{
			formatString.Add(c);
			formatLength.Add(i);
			lengthHeader++;
			switch (c)
			{
				
				case 'C':  {
						numOfItems++;
						lengthBody += i;
						break;
					}
				
				case 'X': 
					numOfItems++;
					lengthBody += i;
					break;
				
				case 'Y': 
					numOfItems++;
					lengthBody += i;
					break;
				
				case 'Z': 
					numOfItems++;
					lengthBody += i;
					break;
				
				case 'A': 
					numOfItems += i;
					lengthBody += i;
					break;
				
				case 'B': 
					numOfItems += i;
					lengthBody += i;
					break;
				
				case 'T': 
					numOfItems += i;
					lengthBody += i;
					break;
				
				case 'E': 
					// An error counts as one item but takes 4 + i bytes, because its count is the
					// text's encoded byte length.
					numOfItems++;
					lengthBody += 4 + i;
					break;
				
				case 'F': 
					numOfItems += i;
					lengthBody += 4 * i;
					break;
				
				case 'I': 
					numOfItems += i;
					lengthBody += 4 * i;
					break;
				
				case 'D': 
					numOfItems += i;
					lengthBody += 8 * i;
					break;
				
				case 'L': 
					numOfItems += i;
					lengthBody += 8 * i;
					break;
				
				case 'O': 
					numOfItems += i;
					lengthBody += 8 * i;
					break;
				
				case 'R': 
					numOfItems += i;
					lengthBody += 8 * i;
					break;
				
				case 'S': 
					numOfItems += i;
					lengthBody += 2 * i;
					break;
				
				case 'V': 
					numOfItems += i;
					break;
				}
		}
		
		/// <summary>
		/// Appends a void item, which joins a 'V' run and takes no body bytes.
		/// </summary>
		internal void catItem()
		{
			appendHeader('V', 0);
		}
		
		/// <summary>
		/// Always gets its own 'Y' entry whose count is the array length; the value is stored as
		/// byte[] through SupportClass.ToByteArray.
		/// </summary>
		internal void catItem(sbyte[] i)
		{
			flush();
			numOfItems++;
			lengthHeader++;
			lengthBody += i.Length;
			formatString.Add('Y');
			formatLength.Add(i.Length);
			message.Add(SupportClass.ToByteArray(i));
		}
		
		internal void catItem(sbyte i)
		{
			appendHeader('B', 1);
			message.Add(i);
		}
		
		internal void catItem(char i)
		{
			appendHeader('A', 1);
			message.Add(i);
		}
		
		/// <summary>
		/// Infinities are not sent as doubles. They are replaced by RemoteHandle.POSITIVE_INFINITY
		/// or NEGATIVE_INFINITY and appended through catItem(Identifiable).
		/// </summary>
		internal void catItem(double i)
		{
			if (i == System.Double.PositiveInfinity)
			{
				catItem((Identifiable) RemoteHandle.POSITIVE_INFINITY);
				return ;
			}
			if (i == System.Double.NegativeInfinity)
			{
				catItem((Identifiable) RemoteHandle.NEGATIVE_INFINITY);
				return ;
			}
			
			appendHeader('D', 8);
			message.Add(i);
		}
		
		/// <summary>
		/// Infinities become float.MaxValue or float.MinValue, so the receiver gets a finite value.
		/// </summary>
		internal void catItem(float i)
		{
			if (i == System.Single.PositiveInfinity)
			{
				catItem((float) System.Single.MaxValue);
				return ;
			}
			if (i == System.Single.NegativeInfinity)
			{
				catItem((float) System.Single.MinValue);
				return ;
			}
			appendHeader('F', 4);
			message.Add(i);
		}
		
		internal void catItem(int i)
		{
			appendHeader('I', 4);
			message.Add(i);
		}
		
		internal void catItem(long i)
		{
			appendHeader('L', 8);
			message.Add(i);
		}
		
		/// <summary>
		/// Gets its own 'C' entry whose count is the encoded byte length of the name.
		/// </summary>
		internal void catItem(ClassName i)
		{
			int number = SupportClass.ToByteArray(i.name).Length;
			flush();
			numOfItems++;
			lengthHeader++;
			lengthBody += number;
			formatString.Add('C');
			formatLength.Add(number);
			message.Add(i);
		}
		
		internal void catItem(ControlSequence i)
		{
			appendHeader('X', 1);
			message.Add(i);
		}
		
		/// <summary>
		/// An error never merges with its neighbours and always takes its own 'E' entry.
		/// </summary>
		internal void catItem(ErrorHandle i)
		{
			int number = SupportClass.ToByteArray(i.errmsg).Length;
			flush();
			numOfItems++;
			// The header keeps only the encoded text length, and the 4 code bytes are added to the
			// body size on top.
			lengthBody += number + 4;
			lengthHeader++;
			formatString.Add('E');
			formatLength.Add(number);
			message.Add(i);
		}
		
		/// <summary>
		/// Appends a value read back by readItem or readNext by dispatching on its type letter, so
		/// reading items and appending them copies a message. null goes through catObject. 'O' and
		/// 'R' both return to catItem(Identifiable), which chooses the letter again. A letter
		/// without a case appends nothing.
		/// </summary>
		internal void catItem(ItemHandle item)
		{
			if (item == null)
				catObject(null);
			else
			{
				
				switch (item.type)
				{
					
					case 'A':
						catItem((char) item.oHandle);
						break;
					
					case 'B': 
						catItem((sbyte) item.oHandle);
						break;
					
					case 'C': 
						catItem((ClassName) item.oHandle);
						break;
					
					case 'D': 
						catItem((double) item.oHandle);
						break;
					
					case 'E': 
						catItem((ErrorHandle) item.oHandle);
						break;
					
					case 'F':
						catItem((float) item.oHandle);
						break;
					
					case 'I':
						catItem((int) item.oHandle);
						break;
					
					case 'L':
						catItem((long) item.oHandle);
						break;

					case 'O':  {
							catItem((Identifiable) item.oHandle);
							break;
						}
					
					case 'R':  {
							catItem((Identifiable) item.oHandle);
							break;
						}
					
					case 'S':
						// Convert.ToInt32 accepts both a boxed short and a boxed int before the
						// value is narrowed.
						catItem((short) System.Convert.ToInt32(item.oHandle));
						break;
					
					case 'T':
						catItem((bool) item.oHandle);
						break;
					
					case 'V':
						catItem();
						break;
					
					case 'X':
						catItem((ControlSequence) item.oHandle);
						break;
					
					case 'Y':
						catItem((sbyte[]) item.oHandle);
						break;
					
					case 'Z':  {
							catItem((string) item.oHandle);
							break;
						}

					}
			}
		}
		
		/// <summary>
		/// null is sent as RemoteHandle.Null and a RemoteHandle as itself, both under 'O'. Any
		/// other object is registered with ObjectTable.addToObjectTable and the returned
		/// identifiable is sent under 'R'.
		/// </summary>
		internal void catItem(Identifiable i)
		{
			char type;
			Identifiable hilf2;
			if (i == null)
			{
				hilf2 = RemoteHandle.Null;
				type = 'O';
			}
			else if (i is RemoteHandle)
			{
				hilf2 = i;
				type = 'O';
			}
			else
			{
				hilf2 = ObjectTable.addToObjectTable(i);
				type = 'R';
			}
			
			appendHeader(type, 8);
			message.Add(hilf2);
		}
		
		/// <summary>
		/// A type is sent as a class-name item holding its full name.
		/// </summary>
		internal void catItem(System.Type c)
		{
			catItem(new ClassName(c.FullName));
		}
		
		/// <summary>
		/// Registers a plain object in ObjectTable and appends the returned identifiable through
		/// catItem(Identifiable).
		/// </summary>
		internal void catItem(System.Object i)
		{
			catItem(ObjectTable.addToObjectTable(i));
		}
		
		internal void catItem(System.String i)
		{
			if (i == null)
				catItem(); // Null-Objekte werden bei Z durch void repraesentiert.
			else
			{
				// The byte length is taken from the same SupportClass.ToByteArray encoding that
				// asByteStream writes, so the reserved size matches.
				int number = SupportClass.ToByteArray(i).Length;
				flush();
				numOfItems++;
				lengthHeader++;
				lengthBody += number;
				
				formatString.Add('Z');
				formatLength.Add(number);
				message.Add(i);
			}
		}
		
		internal void catItem(short i)
		{
			appendHeader('S', 2);
			message.Add(i);
		}

		internal void catItem(bool i)
		{
			appendHeader('T', 1);
			message.Add(i);
		}
		
		internal void catObject(System.Object i)
		{
			catItem(i);
		}
		
		/// <summary>
		/// Empties the header, body and cursor but keeps messageID, Registered and the semaphore,
		/// so the message can be refilled under the same ID.
		/// </summary>
		internal void clear()
		{
			formatString = new System.Collections.ArrayList();
			formatLength = new System.Collections.ArrayList();
			message = new System.Collections.ArrayList();
			lengthHeader = 0;
			lengthBody = 0;
			numOfItems = 0;
			currentItem = 0;
			currentMessage = 0;
			currentAnzahl = 0;
			lastItemCount = 0;
			lastItemType = '\x0000';
		}
		
		/// <summary>
		/// Reads 8 bytes in the machine's byte order through BitConverter, while
		/// convertDoubleToBytes writes them little-endian through convertLongToBytes.
		/// </summary>
		private static double convertBytesToDouble(sbyte[] b, int start)
		{
			byte[] buffer = new byte[8];
			System.Buffer.BlockCopy(b, start, buffer, 0, 8);
			return System.BitConverter.ToDouble(buffer, 0);
		}
		
		/// <summary>
		/// Returns the float widened to double; buildBody casts it back to float.
		/// </summary>
		private static double convertBytesToFloat(sbyte[] b, int start)
		{
			byte[] buffer = new byte[4];
			System.Buffer.BlockCopy(b, start, buffer, 0, 4);
			return System.Convert.ToDouble(System.BitConverter.ToSingle(buffer, 0));
		}
		
		/// <summary>
		/// Little-endian: builds the value from byte start+3 down to start, masking each byte with
		/// 255 so the sign of an sbyte does not spread. Example: bytes 01 02 00 00 give 0x0201 =
		/// 513.
		/// </summary>
		internal static int convertBytesToInt(sbyte[] b, int start)
		{
			int erg = 0;
			int pos = start + 3;
			for (int i = 3; i > 0; i--)
			{
				erg |= b[pos] & 255; erg <<= 8; pos--;
			}
			erg |= b[pos] & 255;
			return erg;
		}
		
		/// <summary>
		/// Same as convertBytesToInt for 8 bytes, from start+7 down to start.
		/// </summary>
		internal static long convertBytesToLong(sbyte[] b, int start)
		{
			long erg = 0;
			int pos = start + 7;
			for (int i = 7; i > 0; i--)
			{
				erg |= b[pos] & 255; erg <<= 8; pos--;
			}
			erg |= b[pos] & 255;
			return erg;
		}
		
		/// <summary>
		/// The low byte is at start and the high byte at start+1; the cast to short cuts off the
		/// sign extension of the high byte.
		/// </summary>
		private static short convertBytesToShort(sbyte[] b, int start)
		{
			return
				(short) ((short) ((short) (0 | b[start + 1]) << 8) | (short) (b[start] & 255));
		}
		
		private static void convertDoubleToBytes(double d, sbyte[] ergeb, int start)
		{
			convertLongToBytes(System.BitConverter.DoubleToInt64Bits(d), ergeb, start);
		}
		
		private static void convertFloatToBytes(float f, sbyte[] ergeb, int start)
		{
			byte[] b = System.BitConverter.GetBytes(f);
			System.Buffer.BlockCopy(b, 0, ergeb, start, 4);
		}
		
		/// <summary>
		/// Writes the low byte first. The shift is arithmetic, but only 4 bytes are kept, so -1
		/// gives FF FF FF FF and still decodes to -1.
		/// </summary>
		private static void convertIntToBytes(int v, sbyte[] ergeb, int start)
		{
			int zw = v;
			int p = start;
			for (int i = 0; i < 4; i++)
			{
				ergeb[p] = (sbyte) (zw & 255);
				zw >>= 8;
				p++;
			}
		}
		
		/// <summary>
		/// URShift is an unsigned shift; 8 bytes are written, low byte first.
		/// </summary>
		private static void convertLongToBytes(long v, sbyte[] ergeb, int start)
		{
			long zw = v;
			int p = start;
			for (int i = 0; i < 8; i++)
			{
				ergeb[p] = (sbyte) (zw & (long) (255));
				zw = SupportClass.URShift(zw, 8);
				p++;
			}
		}
		
		private static void convertShortToBytes(short v, sbyte[] ergeb, int start)
		{
			short zw = v;
			ergeb[start] = (sbyte) zw;
			zw >>= 8;
			ergeb[start + 1] = (sbyte) zw;
		}

		/// <summary>
		/// Takes over the other message's lists by reference, so both messages then share one
		/// header and body and appending to either changes both. The open run, cursor, Registered
		/// flag and semaphore are not copied.
		/// </summary>
		internal void copy(CebraMessage msg)
		{
			formatString = msg.formatString;
			formatLength = msg.formatLength;
			message = msg.message;
			messageID = msg.messageID;
			lengthHeader = msg.lengthHeader;
			numOfItems = msg.numOfItems;
			lengthBody = msg.lengthBody;
		}
		
		/// <summary>
		/// Closes the open run into a header entry and adds its items to numOfItems; it does
		/// nothing when no run is open. asByteStream, ToString and the catItem overloads that write
		/// their own entry call it first, so runs keep their order.
		/// </summary>
		private void flush()
		{
			if (lastItemCount == 0)
				return ;
			formatString.Add(lastItemType);
			formatLength.Add(lastItemCount);
			lengthHeader++;
			numOfItems += lastItemCount;
			lastItemCount = 0;
			lastItemType = '\x0000';
		}
		
		public virtual long getIdentifier()
		{
			return messageID;
		}
		
		/// <summary>
		/// A message with ID 0 counts as a quit message. Otherwise the first item must be a control
		/// sequence and the second a string equal to "quit".
		/// </summary>
		internal bool isQuitMessage()
		{
			if (nullHandle())
				return true;
			ItemHandle h = readItem(0);
			if (h == null)
				return false;
			if (h.type != 'X')
				return false;
			h = readItem(1);
			if (h == null)
				return false;
			return ((string) h.oHandle).Equals("quit");
		}
		
		public bool nullHandle()
		{
			return (messageID == 0);
		}
		
		/// <summary>
		/// The ID stays 0, so isQuitMessage accepts this message through nullHandle.
		/// </summary>
		internal static CebraMessage quitMessage()
		{
			CebraMessage msg = new CebraMessage();
			msg.catItem(new ControlSequence('Q'));
			msg.catItem("quit");
			msg.catItem(0);
			return msg;
		}
		
		/// <summary>
		/// Like the other single-type read...All methods, it checks only the first header entry and
		/// returns only that entry's values; an empty header gives an empty array.
		/// </summary>
		internal bool[] readBooleanAll()
		{
			if (lengthHeader == 0)
				return new bool[0];
			if ((char) formatString[0] != 'T')
				throw new WrongResultTypeException();
			int length = (int) formatLength[0];
			bool[] erg = new bool[length];
			for (int i = 0; i < length; i++)
				erg[i] = (bool) message[i];
			return erg;
		}
		
		internal sbyte[] readByteAll()
		{
			if (lengthHeader == 0)
				return new sbyte[0];
			// A 'Y' array is refused as well; only a 'B' run is accepted.
			if ((char) formatString[0] == 'Y')
				throw new WrongResultTypeException();
			if ((char) formatString[0] != 'B')
				throw new WrongResultTypeException();
			int length = (int) formatLength[0];
			sbyte[] erg = new sbyte[length];
			for (int i = 0; i < length; i++)
				erg[i] = System.Convert.ToSByte((System.ValueType) message[i]);
			return erg;
		}
		
		internal char[] readCharacterAll()
		{
			if (lengthHeader == 0)
				return new char[0];
			if ((char) formatString[0] != 'A')
				throw new WrongResultTypeException();
			int length = (int) formatLength[0];
			char[] erg = new char[length];
			for (int i = 0; i < length; i++)
				erg[i] = (char) message[i];
			return erg;
		}
		
		internal double[] readDoubleAll()
		{
			double[] erg;
			try
			{
				
				if (lengthHeader == 0)
					return new double[0];
				System.Char type;
				int length = 0;
				for (int i = 0; i < formatString.Count; i++)
				{
					length += (int) formatLength[i];
					type = (char) formatString[i];
					if (!(type == 'D' || type == 'F' || type == 'L' || type == 'I' || (type == 'S' || (type == 'B' || type == 'O'))))
						throw new WrongResultTypeException();
				}
				erg = new double[length];
				for (int i = 0; i < length; i++)
					erg[i] = System.Convert.ToDouble(message[i]);
			}
			catch (System.Exception)
			{
				throw new WrongResultTypeException();
			}
			return erg;
		}
		
		/// <summary>
		/// Checks no type letters. It converts the first entry's values with Convert.ToSingle and
		/// turns any failure into WrongResultTypeException.
		/// </summary>
		internal float[] readFloatAll()
		{
			float[] erg;
			try
			{
				
				if (lengthHeader == 0)
					return new float[0];
				int length = (int) formatLength[0];
				erg = new float[length];
				for (int i = 0; i < length; i++)
					erg[i] = System.Convert.ToSingle(message[i]);
			}
			catch (System.Exception)
			{
				throw new WrongResultTypeException();
			}
			return erg;
		}
		
		/// <summary>
		/// Accepts 'I', 'S' and 'B' runs in any order and sums the lengths of all entries.
		/// </summary>
		internal int[] readIntegerAll()
		{
			if (lengthHeader == 0)
				return new int[0];
			int length = 0;
			for (int i = 0; i < formatString.Count; i++)
			{
				length += (int) formatLength[i];
				System.Char type = (char) formatString[i];
				if (type != 'I' && (type != 'S' && type != 'B'))
					throw new WrongResultTypeException();
			}
			int[] erg = new int[length];
			for (int i = 0; i < length; i++)
				erg[i] = System.Convert.ToInt32(message[i]);
			return erg;
		}
		
		/// <summary>
		/// Returns null when position is negative or not below numOfItems. Example: header I×2,
		/// V×1, Z×1 with message [int, int, string]; position 3 passes I (hp 2) and V (vor 1, hp
		/// 3), stops on Z (hp 4) and returns message[2]. Position 2 stops on the V entry and
		/// returns a void handle.
		/// </summary>
		internal ItemHandle readItem(int position)
		{
			if (position < 0)
				return null;
			if (position >= numOfItems)
				return null; // Exception
			
			ItemHandle hilf = new ItemHandle();
			
			// Positionen im formatString Vektor zaehlen
			
			int hp = 0; // durch length aus FormatString hochgezaehlte Position
			int fp = 0; // Umwandlung Vektorpositionen
			int vor = 0; // Anzahl an void-Positionen vor dieser in Beschreibung

			char type = 'V';
            int length = 0;
			while (hp <= position)
			{
				type = (char) formatString[fp];
				length = (int) formatLength[fp];
				fp++;
				// These letters hold one value per entry whatever their count, because the count
				// is a byte length.
				if (type == 'C' || type == 'E' || type == 'Y' || type == 'Z')
					hp++;
				else if (type == 'V')
				{
					// Void items have no value in message, so vor is later subtracted from
					// position to find the value's index.
					vor += length;
					hp += length;
				}
				else if (type == 'A' || type == 'B' || type == 'D' || type == 'F' || type == 'I' || type == 'L' || type == 'O' || type == 'R' || type == 'S' || type == 'T' || type == 'X')
					hp += length;
			}
			
			if (type == 'V')
			{
				hilf.oHandle = null;
				hilf.type = 'V';
			}
			else
			{
				hilf.oHandle = message[position - vor];
				hilf.type = type;
			}
			
			return hilf;
		}
		
		internal System.Object[] readLocalObjectsAll()
		{
			if (lengthHeader == 0)
				return new System.Object[0];
			if ((char) formatString[0] != 'O')
				throw new WrongResultTypeException();
			int length = (int) formatLength[0];
			System.Object[] erg = new System.Object[length];
			for (int i = 0; i < length; i++)
				erg[i] = message[i];
			return erg;
		}
		
		/// <summary>
		/// Accepts 'L', 'I', 'S' and 'B' runs in any order and sums their lengths.
		/// </summary>
		internal long[] readLongAll()
		{
			if (lengthHeader == 0)
				return new long[0];
			int length = 0;
			for (int i = 0; i < formatString.Count; i++)
			{
				System.Char type = (char) formatString[i];
				if (type != 'L' && (type != 'I' && (type != 'S' && type != 'B')))
					throw new WrongResultTypeException();
				length += (int) formatLength[i];
			}
			long[] erg = new long[length];
			for (int i = 0; i < length; i++)
				erg[i] = System.Convert.ToInt64(message[i]);
			return erg;
		}
		
		/// <summary>
		/// Sequential cursor; reset must run first to load elementType and elementAnzahl for entry
		/// 0. Single-value letters move to the next entry after one value, run letters after
		/// elementAnzahl values, and 'V' yields null handles without taking a value from message.
		/// Returns null once every entry has been read.
		/// </summary>
		internal ItemHandle readNext()
		{
			if (currentItem >= lengthHeader)
				return null;
			if (currentItem < 0)
				return null;
			ItemHandle hilf = new ItemHandle();
			hilf.type = elementType;
			if (elementType == 'C' || elementType == 'E' || elementType == 'M' || elementType == 'X' || elementType == 'Y' || elementType == 'Z')
			{
				hilf.oHandle = message[currentMessage];
				currentMessage++;
				currentItem++;
				currentAnzahl = 0;
			}
			else if (elementType == 'A' || elementType == 'B' || elementType == 'D' || elementType == 'F' || elementType == 'I' || elementType == 'L' || elementType == 'O' || elementType == 'R' || elementType == 'S' || elementType == 'T')
			{
				hilf.oHandle = message[currentMessage];
				currentMessage++;
				currentAnzahl++;
				if (currentAnzahl == elementAnzahl)
				{
					currentItem++;
					currentAnzahl = 0;
				}
			}
			else if (elementType == 'V')
			{
				hilf.oHandle = null;
				currentAnzahl++;
				if (currentAnzahl == elementAnzahl)
				{
					currentItem++;
					currentAnzahl = 0;
				}
			}
			// Preloads the next entry so the following call knows its type and count.
			if (currentItem < lengthHeader)
			{
				elementAnzahl = (int) formatLength[currentItem];
				elementType = (char) formatString[currentItem];
			}
			return hilf;
		}
		
		/// <summary>
		/// Calls readItem for every position, so each call scans the header from the start; void
		/// positions become null.
		/// </summary>
		internal System.Object[] readObjectAll()
		{
			System.Object[] erg = new System.Object[numOfItems];
			for (int i = 0; i < numOfItems; i++)
				erg[i] = readItem(i).oHandle;
			return erg;
		}
		
		internal Identifiable[] readRemoteObjectsAll()
		{
			if (lengthHeader == 0)
				return new Identifiable[0];
			if ((char) formatString[0] != 'R')
				throw new WrongResultTypeException();
			int length = (int) formatLength[0];
			Identifiable[] erg = new Identifiable[length];
			for (int i = 0; i < length; i++)
				erg[i] = (Identifiable) message[i];
			return erg;
		}
		
		internal short[] readShortAll()
		{
			if (lengthHeader == 0)
				return new short[0];
			int length = 0;
			for (int i = 0; i < formatString.Count; i++)
			{
				System.Char type = (char) formatString[i];
				if (type != 'S' && type != 'B')
					throw new WrongResultTypeException();
				length += (int) formatLength[i];
			}
			short[] erg = new short[length];
			for (int i = 0; i < length; i++)
				erg[i] = System.Convert.ToInt16(message[i]);
			return erg;
		}

		/// <summary>
		/// Restarts the readNext cursor and leaves it at the end. i indexes both formatString and
		/// message, which line up only because each 'Z' string is one entry and one value.
		/// </summary>
		internal string[] readStringsAll()
		{
			if (lengthHeader == 0)
				return new string[0];
			int i = 0;
			System.Collections.ArrayList vector = new System.Collections.ArrayList(10);
			vector = System.Collections.ArrayList.Synchronized(vector);
			reset();
			while (readNext() != null)
			{
				if ((char) formatString[i] != 'Z')
					throw new WrongResultTypeException();
				vector.Add(message[i]);
				i++;
			}
			string[] erg = new string[vector.Count];
			for (i = 0; i < vector.Count; i++)
				erg[i] = (string) vector[i];
			return erg;
		}
		
		public void release()
		{
			released.Put();
		}
		
		/// <summary>
		/// Returns false when there is no header entry, leaving elementType and elementAnzahl
		/// unchanged.
		/// </summary>
		internal bool reset()
		{
			currentItem = 0;
			currentMessage = 0;
			currentAnzahl = 0;
			if (!(formatLength.Count == 0))
			{
				elementAnzahl = (int) formatLength[currentItem];
				elementType = (char) formatString[currentItem];
				return true;
			}
			else
				return false;
		}
		
		public void setIdentifier(long id)
		{
			messageID = id;
		}
		
		/// <summary>
		/// A null identifiable sets the ID to 0.
		/// </summary>
		public void setIdentifier(Identifiable id)
		{
			if (id == null)
			{
				messageID = 0;
				return;
			}
			messageID = id.getIdentifier();
		}

		/// <summary>
		/// Appends the same items as quitMessage but keeps this message's ID.
		/// </summary>
		internal void setQuitMessage()
		{
			catItem(new ControlSequence('Q'));
			catItem("quit");
			catItem(0);
		}
		
		/// <summary>
		/// Flushes, then prints the ID and one line per header entry. zeigerM moves through message
		/// as readItem counts: one value per run item, one for 'C', 'E', 'X', 'Y', 'Z', and none
		/// for 'V'.
		/// </summary>
		public override System.String ToString()
		{
			flush();
			int zeiger;
            int i;
            System.Char cl;
            int hilfl;
            // The builder only seeds str with the ID line; the rest is built by string
            // concatenation.
            var stringBuffer = new System.Text.StringBuilder("MessageID: " + messageID.ToString() + Cebra.LF);
            string str = stringBuffer.ToString();
			int zeigerM = 0;
			for (zeiger = 0; zeiger < lengthHeader; zeiger++)
			{
				cl = (char) formatString[zeiger];
				hilfl = (int) formatLength[zeiger];
				switch (cl)
				{
					
					case 'A': 
						str = str + "<" + hilfl + " character> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							char charAux = ((char) message[zeigerM]);
							zeigerM++;
							str = str + charAux + " ";
						}
						break;
					
					
					case 'Z': 
						
						str += "<String> ";
						
						string stri = (string) message[zeigerM];
						str += stri;
						zeigerM++;
						break;
					
					case 'B': 
						str = str + "<" + hilfl + " byte> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							sbyte sb = (sbyte) message[zeigerM];
							zeigerM++;
							str = str + sb + " ";
						}
						break;
					
					case 'Y': 
						str = str + "<byte array size " + hilfl + "> ";
						
						sbyte[] barray = (sbyte[]) message[zeigerM];
						zeigerM++;
						i = 0;
						for (; i < hilfl; i++)
							str = str + barray[i] + " ";
						break;
					
					case 'X': 
						
						zeigerM++;
						str += "<control message>";
						break;
					
					case 'T': 
						str = str + "<" + hilfl + " boolean> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							bool boolAux = ((bool) message[zeigerM]);
							zeigerM++;
							if (boolAux)
								str += "true ";
							else
								str += "false ";
						}
						break;
					
					case 'C': 
						
						ClassName cn = (ClassName) message[zeigerM];
						str = str + "<class> " + cn.name;
						zeigerM++;
						break;
					
					case 'D': 
						str = str + "<" + hilfl + " double> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							double doubleAux = ((double) message[zeigerM]);
							zeigerM++;
							str = str + doubleAux + " ";
						}
						break;
					
					case 'E': 
						
						ErrorHandle err = (ErrorHandle) message[zeigerM];
						zeigerM++;
						str = str + "<error> " + err.errcode + " " + err.errmsg;
						break;
					
					case 'F': 
						str = str + "<" + hilfl + " float> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							float f = (float) message[zeigerM];
							zeigerM++;
							str = str + f + " ";
						}
						break;
					
					case 'I': 
						str = str + "<" + hilfl + " integer> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							int intAux = ((int) message[zeigerM]);
							zeigerM++;
							str = str + intAux + " ";
						}
						break;
					
					case 'L': 
						str = str + "<" + hilfl + " long> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							long ll = ((long) message[zeigerM]);
							zeigerM++;
							str = str + ll + " ";
						}
						break;
					
					case 'S': 
						str = str + "<" + hilfl + " short> ";
						i = 0;
						for (; i < hilfl; i++)
						{
							short si = ((short) message[zeigerM]);
							zeigerM++;
							str = str + si + " ";
						}
						break;
					
					case 'O': 
						i = 0;
						for (; i < hilfl; i++)
						{
							str += "<local object>" + (message[zeigerM]);
							zeigerM++;
						}
						break;
					
					case 'R': 
						i = 0;
						for (; i < hilfl; i++)
						{
							Identifiable idf = (Identifiable) message[zeigerM];
							zeigerM++;
							str = str + "<remote object " + idf.getIdentifier() + ">";
						}
						break;
					
					case 'V': 
						str += "<void>";
						break;
					}
				str += Cebra.LF;
			}
			return str;
		}
	}
}
