/*
 * Converts between plain strings and SecureString.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace VelneRa.Common.Library.Extensions;

public static class SecureStringExtensions
{
    public static SecureString ToSecureString(this string aString)
    {
        SecureString lResult = new();

        if (aString.IsSomething())
            for (int i = 0; i < aString.Length; i++)
                lResult.AppendChar(aString[i]);

        return lResult;
    }

    /// <summary>
    /// The secret is copied into an unmanaged Unicode buffer to build the managed string, and the
    /// finally block zeroes and frees that buffer even when the copy throws.
    /// </summary>
    public static string ToStr(this SecureString secureString)
    {
        nint ptr = IntPtr.Zero;
        try
        {
            ptr = Marshal.SecureStringToGlobalAllocUnicode(secureString);
            return Marshal.PtrToStringUni(ptr);
        }
        finally
        {
            Marshal.ZeroFreeGlobalAllocUnicode(ptr);
        }
    }
}
