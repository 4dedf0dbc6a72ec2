/*
 * Declares a subrange enum for Soundex lengths, limited by its attributes to 1 through 2147483647,
 * a two-string comparison delegate, and a struct that wraps one code page information record.
 */
using Elrevia.Delphi;

using System.Runtime.InteropServices;

namespace Elrevia.Vcl
{
#pragma warning disable 1591
    [TSubrange]
    [TUInt32Subrange(1u, 2147483647u, typeof(uint))]
    public enum TSoundexLength : uint
    {
        MinValue = 1U,
        FourCharacters = 4U,
        slFour = 4U,
        MaxValue = 2147483647U
    }

    public delegate bool TCompareTextProc(string AText, string AOther);
#pragma warning restore 1591

    [StructLayout(LayoutKind.Auto)]
    internal struct TLocaleSigs
    {
        /// <summary>
        /// Field AnsiCPInfo.
        /// </summary>
        public _cpinfo AnsiCPInfo;
    }
}
