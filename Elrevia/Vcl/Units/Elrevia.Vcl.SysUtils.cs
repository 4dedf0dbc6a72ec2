/*
 * Keeps static copies of the current culture's number, currency, date and time settings for
 * %-style formatting and parsing. The static constructor allocates the name arrays, runs the
 * System, Windows and SysConst class constructors, then calls Initialization. Initialization reads
 * the Windows version and path characters, then fills the format fields through GetFormatSettings.
 * FormatBuf turns % specifiers into .NET composite items and formats them with a cloned
 * NumberFormatInfo; AdjustFormatProvider overwrites that clone's separators and currency settings
 * from the fields, and TryStrToFloat does the same without currency. ConvertClrDateTimeFormat
 * rewrites .NET date/time patterns, and InitLocaleOverride picks a UI culture from the registry.
 */
using Elrevia.Delphi;
using Elrevia.Delphi.Utils;
using Elrevia.Vcl.Types;

using Elrevia.Vcl;

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using Microsoft.Win32;

using Elrevia.Delphi.Units;

namespace Elrevia.Vcl.Units
{
    /// <summary>
    /// All members are static. The public fields are shared by every thread and are read again on
    /// each call to Format, TryStrToFloat or ConvertClrDateTimeFormat, so assigning one changes all
    /// later output.
    /// </summary>
    public sealed class SysUtils
    {
        /// <summary>
        /// Variable CurrencyString.
        /// </summary>
        public static string CurrencyString;

        /// <summary>
        /// Variable CurrencyFormat.
        /// </summary>
        public static byte CurrencyFormat;

        /// <summary>
        /// Variable NegCurrFormat.
        /// </summary>
        public static byte NegCurrFormat;

        /// <summary>
        /// Variable ThousandSeparator.
        /// </summary>
        public static string ThousandSeparator;

        /// <summary>
        /// Variable DecimalSeparator.
        /// </summary>
        public static string DecimalSeparator;

        /// <summary>
        /// Variable CurrencyDecimals.
        /// </summary>
        public static byte CurrencyDecimals;

        /// <summary>
        /// Variable DateSeparator.
        /// </summary>
        public static string DateSeparator;

        /// <summary>
        /// Variable ShortDateFormat.
        /// </summary>
        public static string ShortDateFormat;

        /// <summary>
        /// Variable LongDateFormat.
        /// </summary>
        public static string LongDateFormat;

        /// <summary>
        /// Variable TimeSeparator.
        /// </summary>
        public static string TimeSeparator;

        /// <summary>
        /// Variable TimeAMString.
        /// </summary>
        public static string TimeAMString;

        /// <summary>
        /// Variable TimePMString.
        /// </summary>
        public static string TimePMString;

        /// <summary>
        /// Variable ShortTimeFormat.
        /// </summary>
        public static string ShortTimeFormat;

        /// <summary>
        /// Variable LongTimeFormat.
        /// </summary>
        public static string LongTimeFormat;

        /// <summary>
        /// Variable ShortMonthNames.
        /// </summary>
        public static string[] ShortMonthNames;

        /// <summary>
        /// Variable LongMonthNames.
        /// </summary>
        public static string[] LongMonthNames;

        /// <summary>
        /// Variable ShortDayNames.
        /// </summary>
        public static string[] ShortDayNames;

        /// <summary>
        /// Variable LongDayNames.
        /// </summary>
        public static string[] LongDayNames;

        /// <summary>
        /// Variable SysLocale.
        /// </summary>
        public static TSysLocale SysLocale;

        /// <summary>
        /// Variable TwoDigitYearCenturyWindow.
        /// </summary>
        public static ushort TwoDigitYearCenturyWindow;

        /// <summary>
        /// Variable ListSeparator.
        /// </summary>
        public static string ListSeparator;

        /// <summary>
        /// Constant MonthDays.
        /// </summary>
        public static readonly ushort[][] MonthDays;

        /// <summary>
        /// Variable HexDisplayPrefix.
        /// </summary>
        public static string HexDisplayPrefix;

        /// <summary>
        /// Variable PathDelim.
        /// </summary>
        public static char PathDelim;

        /// <summary>
        /// Variable DriveDelim.
        /// </summary>
        public static char DriveDelim;

        /// <summary>
        /// Variable PathSep.
        /// </summary>
        public static char PathSep;

        /// <summary>
        /// Variable LeadBytes.
        /// </summary>
        public static byte[] LeadBytes;

        /// <summary>
        /// Variable EmptyStr.
        /// </summary>
        public static string EmptyStr;

        /// <summary>
        /// Variable EmptyWideStr.
        /// </summary>
        public static string EmptyWideStr;

        /// <summary>
        /// Variable Win32Platform.
        /// </summary>
        public static int Win32Platform;

        /// <summary>
        /// Variable Win32MajorVersion.
        /// </summary>
        public static int Win32MajorVersion;

        /// <summary>
        /// Variable Win32MinorVersion.
        /// </summary>
        public static int Win32MinorVersion;

        /// <summary>
        /// Variable Win32BuildNumber.
        /// </summary>
        public static int Win32BuildNumber;

        /// <summary>
        /// Variable Win32CSDVersion.
        /// </summary>
        public static string Win32CSDVersion;

        /// <summary>
        /// Constant WeekDayPrefixes.
        /// </summary>
        internal static readonly string[] WeekDayPrefixes;

        /// <summary>
        /// Variable FMSecsPerDay.
        /// </summary>
        internal static readonly float FMSecsPerDay;

        /// <summary>
        /// Variable IMSecsPerDay.
        /// </summary>
        internal static readonly int IMSecsPerDay;

        /// <summary>
        /// Constant ConvModeToFileAccess.
        /// </summary>
        internal static readonly System.IO.FileAccess[] ConvModeToFileAccess;

        /// <summary>
        /// Constant ConvModeToFileShare.
        /// </summary>
        internal static readonly System.IO.FileShare[] ConvModeToFileShare;

        /// <summary>
        /// Constant ConvStreamOriginToSeekOrigin.
        /// </summary>
        internal static readonly System.IO.SeekOrigin[] ConvStreamOriginToSeekOrigin;

        /// <summary>
        /// Variable OverrideUICulture.
        /// </summary>
        internal static System.Globalization.CultureInfo OverrideUICulture;

        /// <summary>
        /// Formats ResString with Args through this class's Format, so % specifiers apply rather
        /// than .NET composite syntax. It then always throws EConvertError and never returns
        /// normally.
        /// </summary>
        internal static void ConvertErrorFmt([System.Runtime.InteropServices.In] string ResString, [System.Runtime.InteropServices.In] params object[] Args)
        {
            throw new Elrevia.Delphi.EConvertError(SysUtils.Format(ResString,Args));
        }

        /// <summary>
        /// Doubles every QuoteChar in S and wraps the result in QuoteChar. For example, it's with a
        /// single quote becomes 'it''s'.
        /// </summary>
        public static string QuotedStr([System.Runtime.InteropServices.In] string S, char QuoteChar)
        {
            int I = default;
            StringBuilder cs = new StringBuilder(S);
            for (I = (int)(checked(cs.Length-1)); I >= (int)(0); I += (int)(-1))
            {
                if (cs[(int)(I)] == QuoteChar)
                {
                    cs.Insert((int)(I),QuoteChar);
                }
            }

            cs.Insert((int)(0),QuoteChar);
            cs.Append(QuoteChar);
            string Result = default;
            Result = cs.ToString();
            return Result;
        }

        /// <summary>
        /// Uses the thread's current culture, not the DecimalSeparator or ThousandSeparator fields
        /// of this class.
        /// </summary>
        public static string IntToStr(int Value)
        {
            string Result = default;
            Result = Convert.ToString(Value);
            return Result;
        }

        /// <summary>
        /// ValInt32 reports failure through a nonzero E. On failure the SInvalidInteger resource
        /// text is formatted with S and thrown as EConvertError, so no partial result is returned.
        /// </summary>
        public static int StrToInt([System.Runtime.InteropServices.In] string S)
        {
            int Result = default;
            int E = default;
            Result = Elrevia.Delphi.Units.System.ValInt32(S,ref E);
            if (E != 0)
            {
                SysUtils.ConvertErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(SysConst),SysConst.SInvalidInteger),new object[]{S});
            }

            return Result;
        }

        /// <summary>
        /// Returns Default whenever TryStrToInt fails, replacing whatever value the out parameter
        /// held. LCIDToCodePage relies on this to fall back to the ANSI code page.
        /// </summary>
        public static int StrToIntDef([System.Runtime.InteropServices.In] string S, int Default)
        {
            int Result = default;
            if (!SysUtils.TryStrToInt(S,out Result))
            {
                Result = (int)(Default);
            }

            return Result;
        }

        /// <summary>
        /// Value is assigned even when parsing fails, so callers must test the return value before
        /// using it.
        /// </summary>
        public static bool TryStrToInt([System.Runtime.InteropServices.In] string S, out int Value)
        {
            bool Result = default;
            int E = default;
            Value = Elrevia.Delphi.Units.System.ValInt32(S,ref E);
            Result = (E == 0);
            return Result;
        }

        /// <summary>
        /// Goes through FmtStr and FormatBuf, so the format uses % specifiers together with the
        /// separator and currency fields of this class.
        /// </summary>
        public static string Format([System.Runtime.InteropServices.In] string Format, [System.Runtime.InteropServices.In] params object[] Args)
        {
            string Result = default;
            SysUtils.FmtStr(ref Result,Format,Args);
            return Result;
        }

        public static void FmtStr(ref string Result, [System.Runtime.InteropServices.In] string Format, [System.Runtime.InteropServices.In] params object[] Args)
        {
            // The doubled length only sets the initial capacity, and the builder grows as needed.
            // A null Format gives an empty string, because FormatBuf then sees a length of zero.
            StringBuilder Buffer = new StringBuilder((Format == null ? 0 : Format.Length)<<(int)(1));
            SysUtils.FormatBuf(ref Buffer,Format,(uint)(Format == null ? 0 : Format.Length),Args);
            Result = Buffer.ToString();
        }

        /// <summary>
        /// Overwrites the number and currency decimal and group separators with DecimalSeparator
        /// and ThousandSeparator. When AdjustCurrencyFormat is true, it also overwrites the
        /// currency symbol and the positive and negative patterns. Each property is assigned only
        /// when it differs. Callers pass a clone, so the thread's culture object is never changed.
        /// </summary>
        internal static void AdjustFormatProvider(NumberFormatInfo AFormat, bool AdjustCurrencyFormat)
        {
            if (Elrevia.Delphi.Units.System.StrCompare(AFormat.CurrencyDecimalSeparator,SysUtils.DecimalSeparator) != 0)
            {
                AFormat.CurrencyDecimalSeparator = SysUtils.DecimalSeparator;
            }

            if (Elrevia.Delphi.Units.System.StrCompare(AFormat.CurrencyGroupSeparator,SysUtils.ThousandSeparator) != 0)
            {
                AFormat.CurrencyGroupSeparator = SysUtils.ThousandSeparator;
            }

            if (Elrevia.Delphi.Units.System.StrCompare(AFormat.NumberDecimalSeparator,SysUtils.DecimalSeparator) != 0)
            {
                AFormat.NumberDecimalSeparator = SysUtils.DecimalSeparator;
            }

            if (Elrevia.Delphi.Units.System.StrCompare(AFormat.NumberGroupSeparator,SysUtils.ThousandSeparator) != 0)
            {
                AFormat.NumberGroupSeparator = SysUtils.ThousandSeparator;
            }

            if (AdjustCurrencyFormat)
            {
                if (Elrevia.Delphi.Units.System.StrCompare(AFormat.CurrencySymbol,SysUtils.CurrencyString) != 0)
                {
                    AFormat.CurrencySymbol = SysUtils.CurrencyString;
                }

                // CurrencyFormat and NegCurrFormat hold the pattern indexes that GetFormatSettings
                // copied as bytes. They are widened back to int here, so unchanged fields
                // round-trip exactly.
                if (AFormat.CurrencyPositivePattern != SysUtils.CurrencyFormat)
                {
                    AFormat.CurrencyPositivePattern = (int)(SysUtils.CurrencyFormat);
                }

                if (AFormat.CurrencyNegativePattern != SysUtils.NegCurrFormat)
                {
                    AFormat.CurrencyNegativePattern = (int)(SysUtils.NegCurrFormat);
                }
            }
        }

        /// <summary>
        /// Clones the current culture's number format and applies the separator and currency fields
        /// to the clone. It then delegates to the Provider overload.
        /// </summary>
        public static uint FormatBuf(ref StringBuilder Buffer, [System.Runtime.InteropServices.In] string Format, uint FmtLen, [System.Runtime.InteropServices.In] params object[] Args)
        {
            NumberFormatInfo AFormatProvider = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            SysUtils.AdjustFormatProvider(AFormatProvider,true);
            uint Result = SysUtils.FormatBuf(ref Buffer,Format,FmtLen,Args,AFormatProvider);
            return Result;
        }

        /// <summary>
        /// Always throws FormatException with the SInvalidFormatString resource text. FormatBuf
        /// calls it for a truncated specifier or an unknown type letter.
        /// </summary>
        internal static void FormatError()
        {
            throw new System.FormatException(Elrevia.Delphi.Units.System.LoadResString(typeof(Elrevia.Delphi.Units.System),Elrevia.Delphi.Units.System.SInvalidFormatString));
        }

        public static uint FormatBuf(ref StringBuilder Buffer, [System.Runtime.InteropServices.In] string Format, uint FmtLen, [System.Runtime.InteropServices.In] object[] Args, IFormatProvider Provider)
        {
            uint Result = default;
            uint I = 0;
            uint C = 0;
            uint FmtCnt = 0;
            StringBuilder FormatString = default;
            FmtCnt = (uint)(Format == null ? 0 : Format.Length);
            I = 1;
            FormatString = new StringBuilder();
            if (I <= FmtCnt)
            {
                do
                {
                    // Characters other than '%' are copied unchanged.
                    if (Format[checked((int)(I-1))] != '%')
                    {
                        Buffer.Append(Format[checked((int)(I-1))]);
                    }
                    else
                    {
                        // Steps past '%'. A '%' at the very end of the string is dropped without
                        // an error.
                        I++;
                        if (I > FmtCnt)
                        {
                            break;
                        }

                        // %% emits one percent sign. The extra I++ is required because continue in
                        // a do-while jumps straight to the loop test and skips the I++ at the
                        // bottom.
                        if (Format[checked((int)(I-1))] == '%')
                        {
                            Buffer.Append(Format[checked((int)(I-1))]);
                            I++;
                            continue;
                        }

                        // The builder is reset for each specifier and starts as {0, because the
                        // argument is passed to AppendFormat as its only item.
                        FormatString.Length = 0;
                        FormatString.Append("{0,");
                        if (Format[checked((int)(I-1))] == '-')
                        {
                            FormatString.Append('-');
                            I++;
                        }

                        // '*' takes the width from the next argument, appends it as text and
                        // consumes that argument.
                        if (Format[checked((int)(I-1))] == '*')
                        {
                            FormatString.Append(Args[checked((int)(C))]);
                            C = checked(C+1);
                            I++;
                        }
                        else
                        {
                            // Collects width digits. The I >= FmtCnt test never consumes the last
                            // character, which must be the type letter. In %5, for example, the 5
                            // is left as the type, and FormatError follows.
                            while (true)
                            {
                                if (I >= FmtCnt)
                                {
                                    break;
                                }

                                if (!char.IsDigit(Format[checked((int)(I-1))]))
                                {
                                    break;
                                }

                                FormatString.Append(Format[checked((int)(I-1))]);
                                I++;
                            }
                        }

                        if (I > FmtCnt)
                        {
                            SysUtils.FormatError();
                        }

                        // A ':' means the digits just read were an argument index, not a width.
                        // They are parsed into C and the builder is cut back to {0, before the
                        // real alignment and width are read. Without digits, as in %:d, the index
                        // is 0. Example: %1:s formats Args[1], and a following plain specifier
                        // then uses Args[2].
                        if (Format[checked((int)(I-1))] == ':')
                        {
                            I++;
                            if (FormatString.Length > 3)
                            {
                                string sTemp = FormatString.ToString(3,checked(FormatString.Length-3));
                                C = (uint)int.Parse(sTemp);
                                FormatString.Length = 3;
                            }
                            else
                            {
                                C = 0;
                            }

                            if (Format[checked((int)(I-1))] == '-')
                            {
                                FormatString.Append('-');
                                I++;
                            }

                            if (Format[checked((int)(I-1))] == '*')
                            {
                                FormatString.Append(Args[checked((int)(C))]);
                                C = checked(C+1);
                                I++;
                            }
                            else
                            {
                                while (true)
                                {
                                    if (I >= FmtCnt)
                                    {
                                        break;
                                    }

                                    if (!char.IsDigit(Format[checked((int)(I-1))]))
                                    {
                                        break;
                                    }

                                    FormatString.Append(Format[checked((int)(I-1))]);
                                    I++;
                                }
                            }
                        }

                        // No width was given, so the trailing comma is removed and the item is
                        // left as {0.
                        if (FormatString.Length == 3)
                        {
                            FormatString.Length = 2;
                        }

                        if (I > FmtCnt)
                        {
                            SysUtils.FormatError();
                        }

                        uint Prec = default;
                        int OldLen = default;
                        // With '*', the precision comes from the next argument, and OldLen -1
                        // marks this case. Otherwise Prec holds the 0-based start of the digit run
                        // and OldLen its length, so the digits are later copied straight from
                        // Format. In %-8.2f the 2 sits at 0-based position 4, giving Prec 4 and
                        // OldLen 1.
                        if (Format[checked((int)(I-1))] == '.')
                        {
                            I++;
                            if (Format[checked((int)(I-1))] == '*')
                            {
                                Prec = Convert.ToUInt32(Args[checked((int)(C))]);
                                OldLen = -1;
                                C = checked(C+1);
                                I++;
                            }
                            else
                            {
                                Prec = (uint)(I-1);
                                // Same end rule as the width loop: the last character is never
                                // taken as a digit.
                                while (I < FmtCnt && char.IsDigit(Format[checked((int)(I-1))]))
                                {
                                    I++;
                                }

                                OldLen = (int)(checked(I-Prec-1));
                            }
                        }
                        else
                        {
                            Prec = 0;
                            OldLen = 0;
                        }

                        // Maps the type letter to a .NET standard numeric format. d and u become
                        // d; e, f, g and n keep their case; x and p become uppercase X; m becomes
                        // c, which uses the adjusted currency symbol and patterns. s adds no
                        // letter. Any other letter raises FormatError.
                        FormatString.Append(':');
                        switch (Format[checked((int)(I-1))])
                        {
                            case 'D':
                            case 'U':
                            case 'd':
                            case 'u':
                                FormatString.Append('d');
                                break;

                            case 'E':
                            case 'F':
                            case 'G':
                            case 'N':
                            case 'e':
                            case 'f':
                            case 'g':
                            case 'n':
                                FormatString.Append(Format[checked((int)(I-1))]);
                                break;

                            case 'X':
                            case 'x':
                                FormatString.Append('X');
                                break;

                            case 'M':
                            case 'm':
                                FormatString.Append('c');
                                break;

                            case 'P':
                            case 'p':
                                FormatString.Append('X');
                                break;

                            case 'S':
                            case 's':
                                break;

                            default:
                                SysUtils.FormatError();
                                break;
                        }

                        // Appends either the precision digits copied from Format or the number
                        // taken from the '*' argument. With no precision nothing is added, so %d
                        // builds {0:d}.
                        if (OldLen > 0)
                        {
                            FormatString.Append(Format,checked((int)(Prec)),OldLen);
                        }
                        else
                        {
                            if (OldLen < 0)
                            {
                                FormatString.Append(Prec);
                            }
                        }

                        FormatString.Append('}');
                        // Each specifier is a separate AppendFormat call with only Args[C]. An
                        // index past the end of Args throws IndexOutOfRangeException.
                        Buffer.AppendFormat(Provider,FormatString.ToString(),new object[]{Args[checked((int)(C))]});
                        C = checked(C+1);
                    }

                    // Moves past the type letter or past the literal character just copied.
                    I++;
                }
                while (I <= FmtCnt);
            }

            Result = (uint)(Buffer.Length);
            return Result;
        }

        /// <summary>
        /// Throws EConvertError built from SInvalidFloat and S when TryStrToFloat fails. Parsing
        /// follows DecimalSeparator, not the raw culture setting.
        /// </summary>
        [return: Elrevia.Delphi.Extended]
        public static double StrToFloat([System.Runtime.InteropServices.In] string S)
        {
            double Result = default;
            double Value = default;
            if (!SysUtils.TryStrToFloat(S,out Value))
            {
                SysUtils.ConvertErrorFmt(Elrevia.Delphi.Units.System.LoadResString(typeof(SysConst),SysConst.SInvalidFloat),new object[]{S});
            }

            Result = (double)(Value);
            return Result;
        }

        /// <summary>
        /// Clones the current culture's number format and replaces only its decimal and group
        /// separators from the fields. The culture's currency settings are left untouched.
        /// </summary>
        public static bool TryStrToFloat([System.Runtime.InteropServices.In] string S, out double Value)
        {
            NumberFormatInfo AFormatProvider = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            SysUtils.AdjustFormatProvider(AFormatProvider,false);
            bool Result = SysUtils.TryStrToFloat(S,out Value,AFormatProvider);
            return Result;
        }

        public static bool TryStrToFloat([System.Runtime.InteropServices.In] string S, out double Value, IFormatProvider Provider)
        {
            bool Result = default;
            // NumberStyles.Float accepts surrounding white space, a leading sign, a decimal point
            // and an exponent, but no group separators. With ThousandSeparator ',' and
            // DecimalSeparator '.', 1,234.5 fails while 1234.5 and 1.2e3 parse.
            Result = double.TryParse(S,NumberStyles.Float,Provider,out Value);
            return Result;
        }

        /// <summary>
        /// Appends S and returns I+1, so ConvertClrDateTimeFormat can emit text and step past one
        /// input character in a single call.
        /// </summary>
        internal static int AddStringToFormat(StringBuilder SB, int I, string S)
        {
            int Result = default;
            SB.Append(S);
            Result = checked(I+1);
            return Result;
        }

        /// <summary>
        /// Converts a .NET date/time format string into the pattern syntax stored in the date and
        /// time fields. A one-character string is treated as a .NET standard format. It maps either
        /// to a field or, recursively, to the matching culture pattern, and an unknown letter gives
        /// an empty string. Longer strings are rewritten character by character.
        /// </summary>
        public static string ConvertClrDateTimeFormat([System.Runtime.InteropServices.In] string Format)
        {
            string Result = default;
            int I = 0;
            int L = (Format == null ? 0 : Format.Length);
            StringBuilder SB = default;
            DateTimeFormatInfo AFormat = default;
            if (L == 0)
            {
                Result = "";
            }
            else if (L == 1)
            {
                AFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
                switch (Format[0])
                {
                    case 'd':
                        Result = SysUtils.ShortDateFormat;
                        break;

                    case 'D':
                        Result = SysUtils.LongDateFormat;
                        break;

                    case 'f':
                        // These cases join the current values of the fields with a space. They do
                        // not read the culture's own patterns.
                        Result = SysUtils.LongDateFormat + ' ' + SysUtils.ShortTimeFormat;
                        break;

                    case 'F':
                    case 'U':
                        Result = SysUtils.LongDateFormat + ' ' + SysUtils.LongTimeFormat;
                        break;

                    case 'g':
                        Result = SysUtils.ShortDateFormat + ' ' + SysUtils.ShortTimeFormat;
                        break;

                    case 'G':
                        Result = "c";
                        break;

                    case 'M':
                    case 'm':
                        Result = SysUtils.ConvertClrDateTimeFormat(AFormat.MonthDayPattern);
                        break;

                    case 'R':
                    case 'r':
                        Result = SysUtils.ConvertClrDateTimeFormat(AFormat.RFC1123Pattern);
                        break;

                    case 's':
                        Result = SysUtils.ConvertClrDateTimeFormat(AFormat.SortableDateTimePattern);
                        break;

                    case 't':
                        Result = SysUtils.ShortTimeFormat;
                        break;

                    case 'T':
                        Result = SysUtils.LongTimeFormat;
                        break;

                    case 'u':
                        Result = SysUtils.ConvertClrDateTimeFormat(AFormat.UniversalSortableDateTimePattern);
                        break;

                    case 'Y':
                    case 'y':
                        Result = SysUtils.ConvertClrDateTimeFormat(AFormat.YearMonthPattern);
                        break;

                    default:
                        Result = "";
                        break;
                }
            }
            else
            {
                // Walks the pattern with a 1-based index I. Example: H:mm:ss tt becomes H:nn:ss
                // ampm, because this conversion writes minutes as n and tt as ampm.
                SB = new StringBuilder(L);
                I = 1;
                if (I <= L)
                {
                    do
                    {
                        switch (Format[checked((int)(I-1))])
                        {
                            // '%' and 'z' produce no output; each occurrence just skips one
                            // character.
                            case '%':
                            case 'z':
                                I++;
                                break;

                            // Quoted literal text is copied together with its quotes. An
                            // unterminated quote copies to the end without a closing quote.
                            case '\'':
                                I = SysUtils.AddStringToFormat(SB,I,"'");
                                while (I <= L && Format[checked((int)(I-1))] != '\'')
                                {
                                    I = SysUtils.AddStringToFormat(SB,I,Elrevia.Delphi.Units.System.CharToStr(Format[checked((int)(I-1))]));
                                }

                                if (I <= L)
                                {
                                    I = SysUtils.AddStringToFormat(SB,I,"'");
                                }

                                break;

                            // A backslash escapes the next character, which is emitted through
                            // QuotedStr: \h becomes 'h'. A backslash at the very end is kept as
                            // is.
                            case '\\':
                                if (I < L)
                                {
                                    SB.Append(SysUtils.QuotedStr(Elrevia.Delphi.Units.System.CharToStr(Format[checked((int)(I+1-1))]),'\''));
                                    I += 2;
                                }
                                else
                                {
                                    I = SysUtils.AddStringToFormat(SB,I,"\\");
                                }

                                break;

                            // Any run of f becomes zzz whatever its length, so both ff and fffffff
                            // give zzz.
                            case 'f':
                                SB.Append("zzz");
                                while (I <= L && Format[checked((int)(I-1))] == 'f')
                                {
                                    I++;
                                }

                                break;

                            // Lowercase m is the .NET minute and becomes n. Uppercase M reaches
                            // the default branch and is copied unchanged.
                            case 'm':
                                I = SysUtils.AddStringToFormat(SB,I,"n");
                                break;

                            // tt becomes ampm, and a single t becomes a/p.
                            case 't':
                                if (I < L && Format[checked((int)(I+1-1))] == 't')
                                {
                                    SB.Append("ampm");
                                    I += 2;
                                }
                                else
                                {
                                    I = SysUtils.AddStringToFormat(SB,I,"a/p");
                                }

                                break;

                            // A lone y followed by another character becomes yy. Runs of y, and a
                            // y at the very end, are copied one y per character. Example: d/M/y/H
                            // gives d/M/yy/H, while yyyy stays yyyy.
                            case 'y':
                                if (I < L && Format[checked((int)(I+1-1))] != 'y')
                                {
                                    I = SysUtils.AddStringToFormat(SB,I,"yy");
                                }
                                else
                                {
                                    while (I <= L && Format[checked((int)(I-1))] == 'y')
                                    {
                                        I = SysUtils.AddStringToFormat(SB,I,"y");
                                    }
                                }

                                break;

                            default:
                                I = SysUtils.AddStringToFormat(SB,I,Elrevia.Delphi.Units.System.CharToStr(Format[checked((int)(I-1))]));
                                break;
                        }
                    }
                    while (I <= L);
                }

                Result = SB.ToString();
            }

            return Result;
        }

        /// <summary>
        /// Reads the locale's default ANSI code page as text into a 7-character buffer and parses
        /// it. If that text is not an integer, the value from GetACP is used instead.
        /// </summary>
        internal static int LCIDToCodePage(uint ALcid)
        {
            int Result = default;
            StringBuilder buf = new StringBuilder(7);
            Windows.GetLocaleInfo(ALcid,(uint)Windows.LOCALE_IDEFAULTANSICODEPAGE,buf,buf.Capacity);
            Result = SysUtils.StrToIntDef(buf.ToString(),(int)Windows.GetACP());
            return Result;
        }

        /// <summary>
        /// Fills ALocaleSigs.AnsiCPInfo for the default locale's code page and marks every byte in
        /// each lead-byte range in LeadBytes. LeadByte holds up to six Low/High pairs in 12 bytes,
        /// ended by a pair of zeros. Each range is inclusive: a pair 129, 159 marks 129 through
        /// 159. LeadBytes is not cleared first, so ranges add to what it already holds.
        /// </summary>
        internal static void InitLeadBytes([System.Runtime.InteropServices.In] ref TLocaleSigs ALocaleSigs)
        {
            Windows.GetCPInfo((uint)SysUtils.LCIDToCodePage((uint)SysUtils.SysLocale.DefaultLCID),out ALocaleSigs.AnsiCPInfo);
            {
                int Index = 0;
                while (Index < 12 && ((int)ALocaleSigs.AnsiCPInfo.LeadByte[checked(Index)] | (int)ALocaleSigs.AnsiCPInfo.LeadByte[checked(Index+1)]) != 0)
                {
                    byte Low = ALocaleSigs.AnsiCPInfo.LeadByte[checked(Index)];
                    byte High = ALocaleSigs.AnsiCPInfo.LeadByte[checked(Index+1)];
                    byte I = Low;
                    // High++ turns the upper bound into an exclusive stop value for the do-while.
                    // A pair with High below Low adds nothing.
                    if ((uint)High >= (uint)I)
                    {
                        High++;
                        do
                        {
                            Elrevia.Delphi.Units.System.SetInclude(ref SysUtils.LeadBytes,I,32);
                            I++;
                        }
                        while (I != High);
                    }

                    Index = checked(Index+2);
                }
            }
        }

        /// <summary>
        /// Sets SysLocale from the current culture's LCID and from the Win32 platform fields, so
        /// InitPlatformId must have run first. The fixed defaults remain only where the LCID or its
        /// low 16 bits are 0.
        /// </summary>
        internal static void InitSysLocale()
        {
            TLocaleSigs sl = default;
            sl.AnsiCPInfo.__Initialize__();
            SysUtils.SysLocale.DefaultLCID = (int)1033;
            SysUtils.SysLocale.PriLangID = (int)(byte)(9);
            SysUtils.SysLocale.SubLangID = (int)(byte)(1);
            uint LocaleId = checked((uint)Thread.CurrentThread.CurrentCulture.LCID);
            if ((uint)LocaleId > (uint)0u)
            {
                SysUtils.SysLocale.DefaultLCID = (int)(LocaleId);
            }

            // The language ID is the low 16 bits of the LCID. Its low 10 bits give the primary
            // language and the upper 6 bits the sublanguage. Example: 1033 & 1023 = 9 and 1033 >>
            // 10 = 1, which match the defaults above.
            ushort LangId = (ushort)LocaleId;
            if ((int)LangId != 0)
            {
                SysUtils.SysLocale.PriLangID = (int)(LangId & 1023);
                SysUtils.SysLocale.SubLangID = (int)(LangId>>(int)(10));
            }

            // On the NT platform with a major version above 4, both flags are set without asking
            // GetSystemMetrics, and lead bytes are always loaded. Otherwise both flags come from
            // system metrics, and lead bytes load only when FarEast is set.
            if (SysUtils.Win32Platform == (int)checked((byte)Windows.VER_PLATFORM_WIN32_NT) && SysUtils.Win32MajorVersion > (int)(byte)(4))
            {
                SysUtils.SysLocale.MiddleEast = true;
                SysUtils.SysLocale.FarEast = true;
                SysUtils.InitLeadBytes(ref sl);
                return;
            }

            SysUtils.SysLocale.MiddleEast = Windows.GetSystemMetrics(checked((int)Windows.SM_MIDEASTENABLED)) != 0;
            SysUtils.SysLocale.FarEast = Windows.GetSystemMetrics(checked((int)Windows.SM_DBCSENABLED)) != 0;
            if (SysUtils.SysLocale.FarEast)
            {
                SysUtils.InitLeadBytes(ref sl);
            }
        }

        /// <summary>
        /// Calls InitSysLocale, then refreshes the separator, currency, date, time, name and list
        /// globals from the thread's current culture. Calling it again after CurrentCulture changes
        /// updates later output. The name arrays must already exist, and the static constructor
        /// allocates them.
        /// </summary>
        public static void GetFormatSettings()
        {
            SysUtils.InitSysLocale();
            int I = 0;
            NumberFormatInfo ANumberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat;
            SysUtils.CurrencyString = ANumberFormat.CurrencySymbol;
            // Culture pattern indexes are small values that fit in a byte, so AdjustFormatProvider
            // writes the same values back.
            SysUtils.CurrencyFormat = (byte)(ANumberFormat.CurrencyPositivePattern);
            SysUtils.NegCurrFormat = (byte)(ANumberFormat.CurrencyNegativePattern);
            SysUtils.ThousandSeparator = ANumberFormat.NumberGroupSeparator;
            SysUtils.DecimalSeparator = ANumberFormat.NumberDecimalSeparator;
            SysUtils.CurrencyDecimals = (byte)(ANumberFormat.CurrencyDecimalDigits);
            DateTimeFormatInfo AFormat = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
            SysUtils.DateSeparator = AFormat.DateSeparator;
            // Date and time patterns pass through ConvertClrDateTimeFormat, so these fields hold
            // the converted syntax, such as n for minutes, and not raw .NET patterns.
            SysUtils.ShortDateFormat = SysUtils.ConvertClrDateTimeFormat(AFormat.ShortDatePattern);
            SysUtils.LongDateFormat = SysUtils.ConvertClrDateTimeFormat(AFormat.LongDatePattern);
            SysUtils.TimeSeparator = AFormat.TimeSeparator;
            SysUtils.TimeAMString = AFormat.AMDesignator;
            SysUtils.TimePMString = AFormat.PMDesignator;
            SysUtils.ShortTimeFormat = SysUtils.ConvertClrDateTimeFormat(AFormat.ShortTimePattern);
            SysUtils.LongTimeFormat = SysUtils.ConvertClrDateTimeFormat(AFormat.LongTimePattern);
            I = 0;
            do
            {
                // Copies 12 month names and 7 day names. Index 0 of the day arrays is the first
                // entry of DayNames, which .NET orders from Sunday.
                SysUtils.ShortMonthNames[checked(I+1-1)] = AFormat.AbbreviatedMonthNames[I];
                SysUtils.LongMonthNames[checked(I+1-1)] = AFormat.MonthNames[I];
                I++;
            }
            while (!(I == 12));
            I = 0;
            do
            {
                SysUtils.ShortDayNames[checked(I+1-1)] = AFormat.AbbreviatedDayNames[I];
                SysUtils.LongDayNames[checked(I+1-1)] = AFormat.DayNames[I];
                I++;
            }
            while (!(I == 7));
            SysUtils.ListSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
        }

        /// <summary>
        /// GetVersionEx needs dwOSVersionInfoSize set before the call. If the call fails, the Win32
        /// fields keep their earlier values, which are 0 and null on the first run.
        /// </summary>
        internal static void InitPlatformId()
        {
            _OSVERSIONINFO vi = default;
            vi.dwOSVersionInfoSize = (uint)(Marshal.SizeOf(vi.GetType()));
            if (Convert.ToBoolean(Windows.GetVersionEx(ref vi)))
            {
                SysUtils.Win32Platform = (int)(vi.dwPlatformId);
                SysUtils.Win32MajorVersion = (int)(vi.dwMajorVersion);
                SysUtils.Win32MinorVersion = (int)(vi.dwMinorVersion);
                SysUtils.Win32BuildNumber = (int)(vi.dwBuildNumber);
                SysUtils.Win32CSDVersion = vi.szCSDVersion;
            }
        }

        /// <summary>
        /// Takes the separators from System.IO.Path; on Windows they are backslash, colon and
        /// semicolon.
        /// </summary>
        internal static void InitFileChars()
        {
            SysUtils.PathDelim = Path.DirectorySeparatorChar;
            SysUtils.DriveDelim = Path.VolumeSeparatorChar;
            SysUtils.PathSep = Path.PathSeparator;
        }

        /// <summary>
        /// Returns null for an empty name or when nothing matches. A three-character name is
        /// compared, ignoring case, with the Windows three-letter language names of specific
        /// cultures. Any other length compares only two characters against neutral cultures. The
        /// first match in GetCultures order wins.
        /// </summary>
        internal static CultureInfo FindSupportedCulture([System.Runtime.InteropServices.In] string Lang)
        {
            CultureInfo Result = default;
            CultureInfo[] cultures = default;
            int i = 0;
            if (Elrevia.Delphi.Units.System.StrCompare(Lang,"") != 0)
            {
                if ((Lang == null ? 0 : Lang.Length) == 3)
                {
                    cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
                    for (i = 0; i <= (cultures != null ? cultures.Length : 0) - 1; i = checked(i+1))
                    {
                        if (string.Compare(cultures[i].ThreeLetterWindowsLanguageName,Lang,true) == 0)
                        {
                            Result = cultures[i];
                            return Result;
                        }
                    }
                }
                else
                {
                    cultures = CultureInfo.GetCultures(CultureTypes.NeutralCultures);
                    for (i = 0; i <= (cultures != null ? cultures.Length : 0) - 1; i = checked(i+1))
                    {
                        if (string.Compare(cultures[i].ThreeLetterWindowsLanguageName,0,Lang,0,2,true) == 0)
                        {
                            Result = cultures[i];
                            return Result;
                        }
                    }
                }
            }

            Result = null;
            return Result;
        }

        /// <summary>
        /// Chooses the UI culture once: if OverrideUICulture is already set, the method does
        /// nothing. The Locales key is read from the current user first and then from the local
        /// machine. A value named after the executable's path wins over the key's default value. A
        /// nonempty string is tried as a Windows language name only when there is no entry
        /// assembly, then as a .NET culture name.
        /// </summary>
        internal static void InitLocaleOverride()
        {
            if (SysUtils.OverrideUICulture == null)
            {
                RegistryKey LocaleKey = default;
                object LocaleValue = default;
                RegistryPermission Permission = new RegistryPermission(RegistryPermissionAccess.Read,@"\");
                try
                {
                    // Asserting registry read access stops code access security demands for these
                    // reads at this frame. The finally block reverts the assertion on every path.
                    Permission.Assert();
                    try
                    {
                        LocaleKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Elrevia\Locales",false);
                        if (LocaleKey == null)
                        {
                            LocaleKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Elrevia\Locales",false);
                        }

                        if (!(LocaleKey == null))
                        {
                            // GetEntryAssembly is null when no managed executable started the
                            // process. In that case the main module's file path names the value;
                            // otherwise the entry assembly's location does.
                            bool IsClient = Assembly.GetEntryAssembly() == null;
                            string ExeKey = default;
                            if (IsClient)
                            {
                                ExeKey = Process.GetCurrentProcess().MainModule.FileName;
                            }
                            else
                            {
                                ExeKey = Assembly.GetEntryAssembly().Location;
                            }

                            LocaleValue = LocaleKey.GetValue(ExeKey);
                            if (LocaleValue == null)
                            {
                                LocaleValue = LocaleKey.GetValue(string.Empty);
                            }

                            if (LocaleValue is string && Elrevia.Delphi.Units.System.StrCompare(LocaleValue as string,"") != 0)
                            {
                                if (IsClient)
                                {
                                    SysUtils.OverrideUICulture = SysUtils.FindSupportedCulture(LocaleValue as string);
                                }

                                if (SysUtils.OverrideUICulture == null)
                                {
                                    // A name that CultureInfo rejects is stored in LastException
                                    // and then cleared. The error is swallowed, and
                                    // OverrideUICulture stays null.
                                    try
                                    {
                                        SysUtils.OverrideUICulture = new CultureInfo(LocaleValue as string);
                                    }
                                    catch (System.Exception E)
                                    {
                                        if (E is System.Runtime.CompilerServices.RuntimeWrappedException)
                                        {
                                            Elrevia.Delphi.Units.System.LastException = ((System.Runtime.CompilerServices.RuntimeWrappedException) E).WrappedException;
                                        }
                                        else
                                        {
                                            Elrevia.Delphi.Units.System.LastException = E;
                                        }

                                        Elrevia.Delphi.Units.System.LastException = null;
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (!(LocaleKey == null))
                        {
                            LocaleKey.Close();
                        }

                        CodeAccessPermission.RevertAssert ();
                    }
                }
                catch (SecurityException E)
                {
                    // A SecurityException is swallowed in the same way and leaves the override
                    // null.
                    Elrevia.Delphi.Units.System.LastException = E;
                    Elrevia.Delphi.Units.System.LastException = null;
                }
                catch (System.Exception E)
                {
                    // Any other exception is recorded in LastException, unwrapped when it carries
                    // a non-Exception object, and then rethrown.
                    object F = E;
                    if (E is System.Runtime.CompilerServices.RuntimeWrappedException)
                    {
                        F = ((System.Runtime.CompilerServices.RuntimeWrappedException) E).WrappedException;
                    }

                    Elrevia.Delphi.Units.System.LastException = F;
                    throw ;
                }

                // When no override was found, including after a swallowed error, the current UI
                // culture is stored so that later calls skip the lookup. Otherwise the thread's UI
                // culture is switched to the override.
                if (SysUtils.OverrideUICulture == null)
                {
                    SysUtils.OverrideUICulture = Thread.CurrentThread.CurrentUICulture;
                }
                else
                {
                    if (!Thread.CurrentThread.CurrentUICulture.Equals(SysUtils.OverrideUICulture))
                    {
                        Thread.CurrentThread.CurrentUICulture = SysUtils.OverrideUICulture;
                    }
                }
            }
        }

        /// <summary>
        /// Allocates the month and day name arrays before Initialization fills them. It first
        /// forces the System, Windows and SysConst class constructors to run, because the
        /// initialization steps use their members.
        /// </summary>
        static SysUtils()
        {
            SysUtils.ShortMonthNames = new string[12];
            SysUtils.LongMonthNames = new string[12];
            SysUtils.ShortDayNames = new string[7];
            SysUtils.LongDayNames = new string[7];
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
            SysUtils.Initialization();
        }

        /// <summary>
        /// Order matters: InitPlatformId fills the Win32 fields that InitSysLocale reads inside
        /// GetFormatSettings. InitLocaleOverride is only handed to the System unit through
        /// VCLInitLocaleOverride here; it is not called.
        /// </summary>
        public static void Initialization()
        {
            Elrevia.Delphi.Units.System.TraditionalClassNames = true;
            Elrevia.Delphi.Units.System.VCLInitLocaleOverride = new TVCLInitLocaleOverride(SysUtils.InitLocaleOverride);
            SysUtils.InitPlatformId();
            SysUtils.InitFileChars();
            SysUtils.GetFormatSettings();
        }
    }
}
