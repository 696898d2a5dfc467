/*
 * Wraps a diagnostic response from an ECU, given as an array of byte values held in shorts, for
 * COM clients. The constructor sorts the array into one of four shapes: no response, a short or a
 * full negative response led by 127, or a positive response. It fills four private fields, and
 * every accessor reads only those fields. ErrorText, IsBusy and IsError depend only on errorId.
 * The sentinels -1 and -2 in errorId mark a malformed response and a missing one.
 */
using System;
namespace de.dorsavel.cebra.toolAPI.Inca
{
	using ComVisibleAttribute     = System.Runtime.InteropServices.ComVisibleAttribute;
	using ClassInterfaceAttribute = System.Runtime.InteropServices.ClassInterfaceAttribute;
	using ClassInterfaceType      = System.Runtime.InteropServices.ClassInterfaceType;
	using GuidAttribute           = System.Runtime.InteropServices.GuidAttribute;
	using ProgIdAttribute         = System.Runtime.InteropServices.ProgIdAttribute;

	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so COM clients reach the
	/// object only through the interfaces it implements, found by the given ProgId or Guid.
	/// </summary>
	[
	ComVisible(true),
	ClassInterface(ClassInterfaceType.None),
	Guid("6106D3EF-D6A1-4AC9-BCD1-729EF6E3384A"),
	ProgId("Inca.KWP2000Response")
	]
	public class KWP2000Response : KWP2000Response_Dispatch
	{
		/// <summary>
		/// The first element decides the kind of response and the rest is payload. An empty,
		/// non-null array is not handled and fails on the read of element 0.
		/// </summary>
		public KWP2000Response(short[] s)
		{
			if (s == null)
			{
				this.serviceId = - 2;
				this.responseId = - 2;
				this.errorId = - 2;
				this.data = new short[0];
				return ;
			}
			// 127 (0x7F) leads a negative response. Its layout is 0x7F, the echoed service, then
			// the error code. serviceId is not set here and stays 0.
			if (s[0] == 127)
			{
				if (s.Length >= 3)
				{
					this.responseId = s[1];
					this.errorId = s[2];
				}
				else
				{
					// A negative response shorter than three elements can't be read, so all ids
					// become -1 and ErrorText reports a corrupted response.
					this.serviceId = - 1;
					this.responseId = - 1;
					this.errorId = - 1;
				}
				this.data = new short[0];
			}
			else
			{
				this.responseId = s[0];
				// Masking with 0x3F keeps the low six bits of the response id. For example, a
				// response of 0x61 gives serviceId 0x21.
				this.serviceId = (short) (this.responseId & 0x3F);
				this.errorId = (short) 0;
				// The payload is elements 1 to the end, inclusive. For a one-element response this
				// asks for elements 1 to 0, and getSubArrayOfShorts returns null for that, so
				// Data() returns null rather than an empty array.
				this.data = Misc.getSubArrayOfShorts(s, 1, s.Length - 1);
			}
		}
		
		/// <summary>
		/// Holds -2 for no response and -1 for a malformed one. It is left at 0 when a full
		/// negative response is read.
		/// </summary>
		private short serviceId;
		private short responseId;
		/// <summary>
		/// 0 means a positive response. -1 and -2 are the constructor's sentinels, and any other
		/// value is the error code from element 2 of a negative response.
		/// </summary>
		private short errorId;
		private short[] data;
		
		public virtual short[] Data()
		{
			return data;
		}
		
		public virtual System.String ErrorText()
		{
			// Maps errorId to text. For example, a response of {0x7F, 0x23, 0x31} gives errorId
			// 0x31, which reads "request out of range".
			switch (errorId)
			{
				
				case -1: 
					return "corupted ECU response";
				
				case -2: 
					return "no response returned";
				
				case 0: 
					return "correct response";
				
				// KWP2000 ERROR CODES MANAGEMENT
				case 0x10: 
					return "general reject";
				
				case 0x11: 
					return "service not supported";
				
				case 0x12: 
					return "subfunction not supported - invalid format";
				
				case 0x21: 
					return "busy - repeat request";
				
				case 0x22: 
					return "conditions not correct or request sequence error";
				
				case 0x23: 
					return "routine not complete";
				
				case 0x31: 
					return "request out of range";
				
				case 0x33: 
					return "security access denied - security access requested";
				
				case 0x35: 
					return "invalid key";
				
				case 0x36: 
					return "exceed number of attempts";
				
				case 0x37: 
					return "required time delay not expired";
				
				case 0x80: 
					return "service not supported in active diagnostic mode";
				
				// POSITIVE KWP2000 OD REQUEST MANAGEMENT
				
				case 0x40: 
					return "download not accepted";
				
				case 0x41: 
					return "improper download type";
				
				case 0x42: 
					return "can not download to specified address";
				
				case 0x43: 
					return "can not download number of bytes requested";
				
				case 0x50: 
					return "upload not accepted";
				
				case 0x51: 
					return "improper upload type";
				
				case 0x52: 
					return "can not upload from specified address";
				
				case 0x53: 
					return "can not upload number of bytes requested";
				
				case 0x71: 
					return "transfer suspended";
				
				case 0x72: 
					return "transfer aborted";
				
				case 0x74: 
					return "illegal address in block transfer";
				
				case 0x75: 
					return "illegal byte count in block transfer";
				
				case 0x76: 
					return "illegal block transfer type";
				
				case 0x77: 
					return "block transfer data checksum error";
				
				case 0x78: 
					return "req correctly received - response pending";
				
				case 0x79: 
					return "incorrect byte count during block transfer";
				
				case 0xFF: 
					return "unknown error [" + errorId + "] (reserved by document)";
				
				// Codes with no case of their own fall into bands: 0x81 to 0x8F and 0xFA to 0xFE
				// are reserved, and 0x90 to 0xF9 are manufacturer specific. Anything else,
				// including negative values other than the sentinels, ends in the final branch.
				default: 
					{
						if (errorId >= 0x81 && errorId <= 0x8F)
						{
							return "unknown error [" + errorId + "] (reserved by document)";
						}
						else if (errorId >= 0x90 && errorId <= 0xF9)
						{
							return "vehicle manufacturer specific error [" + errorId + "]";
						}
						else if (errorId >= 0xFA && errorId <= 0xFE)
						{
							return "unknown error [" + errorId + "] (reserved by document)";
						}
						else
						{
							return "unknown error [" + errorId + "]";
						}
					}
				
			}
		}
		
		/// <summary>
		/// 0x21 is the "busy - repeat request" code, so this tells a caller the same request can be
		/// sent again.
		/// </summary>
		public virtual bool IsBusy()
		{
			return this.errorId == 0x21;
		}
		
		public virtual bool IsError()
		{
			// True also for the sentinels -1 and -2, so a missing or malformed response counts as
			// an error.
			return this.errorId != 0;
		}
		
		public virtual int ServiceId()
		{
			return this.serviceId;
		}
        /// <summary>
        /// The dispatch interface's version returns an object built from the same array by
        /// Adapter.ToObject. This is what COM callers see instead of a raw short array.
        /// </summary>
        object KWP2000Response_Dispatch.Data() {
            return de.dorsavel.cebra.toolAPI.Adapter.ToObject<short>(this.Data());
        }
    }
}
