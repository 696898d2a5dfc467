/*
 * Checks whether a caller-supplied key string matches a fixed engineering key held as a constant.
 * CheckAccessRights_Engineering returns true only on an exact match.
 * ThrowWrongAccessRightsException raises the matching access error for callers to use.
 */
using System;
using System.Runtime.InteropServices;

namespace IncaCOM.de.dorsavel.AccessControl
{
	[ComVisible(false)]
	class AccessControlModifiers
	{
		private const string myKeyDORSAVELEngineering      = "IncaAPI_AccessModifierKey_Engineering_{908A52F9-B1D7-47eb-9F97-C613C2ED3FB9}";
		private const string myKeyTestSupportExtension = "IncaAPI_AccessModifierKey_TestSupport_{DCBB307E-23CC-46ca-ABA4-ED5F4094C90C}";
		private const string myKeyCoreProduct          = "IncaAPI_AccessModifierKey_CoreProduct_{97E4A7AC-092B-4783-8113-E4FF2C0A313F}";

		internal static string Key_DORSAVELEngineering
		{
            get { return myKeyDORSAVELEngineering; }
		}
		private static string Key_TestSupportExtension
		{
            get { throw new Exception("Future - not yet supported"); }
		}
		private static string Key_CoreProduct
		{
            get { throw new Exception("Future - not yet supported"); }
		}

		internal static bool CheckAccessRights_Engineering(string AccessControlModifierKey_DORSAVELEngineering)
		{
			bool AccessRightsOk = false;
            // Ordinal comparison matches character codes exactly, so a key that differs only in
            // letter case, or by a single character, gives false.
            if (AccessControlModifierKey_DORSAVELEngineering.Equals(Key_DORSAVELEngineering, StringComparison.Ordinal))
			{
				AccessRightsOk = true;
			}

			return AccessRightsOk;
		}
		/// <summary>
		/// Always throws, so any code placed after a call to it never runs.
		/// </summary>
		internal static void ThrowWrongAccessRightsException()
		{
            throw new Exception("Wrong AccessControlModifier Key Passed - No Access to this component");
		}

		private static bool CheckAccessRights_TestSupportExtension(string AccessControlModifierKey_TestSupportExtension)
		{
			throw new Exception("Future - not yet supported");
		}

		private static bool CheckAccessRights_CoreProduct(string AccessControlModifierKey_CoreProduct)
		{
            throw new Exception("Future - not yet supported");
		}
		
	}
}
