/*
 * Supplies Delphi-style runtime helpers on .NET: resource string lookup through one cached
 * ResourceManager per assembly, integer parsing that reports the position of the first bad
 * character, 1-based string copy and compare, sets stored as byte-array bitmaps, and a cache that
 * maps runtime type handles to TObjectClass metaclass objects. The ResourceManagers and
 * MetaTypeMap caches are updated copy-on-write. The new entry goes into a clone, and the clone
 * then replaces the shared reference, so code still holding the old table never sees it change.
 * Each unit class other than System runs the System class constructor, plus any other units it
 * needs, through RuntimeHelpers.RunClassConstructor before calling its own Initialize. StrUtils
 * builds Soundex codes from System's string helpers and SysUtils.IntToStr.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using Elrevia.Vcl.Units;
using Elrevia.Vcl;
using Elrevia.Delphi;
#pragma warning disable 1717

namespace Elrevia.Delphi.Units
{
	public  sealed partial class System
	{
		/// <summary>
		/// Resource strings
		/// </summary>
		[TResourceKeyString]
		public const string SInvalidFormatString = "Elrevia.Delphi.System:SInvalidFormatString";
		private static class TypeAliases
		{
			private static AnsiChar AnsiChar;
			private static LongBool LongBool;
			private static object TObject;
			private static Attribute TCustomAttribute;
			private static Exception Exception;
			private static TClassHelperBase TClassHelperBase;
			private static MessageMethodAttribute MessageMethodAttribute;
			private static RuntimeRequiredAttribute RuntimeRequiredAttribute;
			private static TUnitNameAttribute TUnitNameAttribute;
			private static TMethodAttribute TMethodAttribute;
			private static TClassHelperAttribute TClassHelperAttribute;
			private static IFreeNotify IFreeNotify;
			private static MemberInfo TMethodCode;
			private static TObjectHelper TObjectHelper;
			private static TResourceKeyStringAttribute TResourceKeyStringAttribute;
			private static object TInterfacedObject;
			private static TUniqueTypeModifier TUniqueTypeModifier;
			private static TSetElementTypeAttribute TSetElementTypeAttribute;
			private static TSubrangeAttribute TSubrangeAttribute;
			private static TInt32SubrangeAttribute TInt32SubrangeAttribute;
			private static TUInt32SubrangeAttribute TUInt32SubrangeAttribute;
			private static TAliasTypeBase TAliasTypeBase;
			private static TAliasTypeAttribute TAliasTypeAttribute;
			private static TAliasAttribute TAliasAttribute;
			private static ushort[] TDayTable;
			private static EConvertError EConvertError;
			private static TVCLFreeNotify TVCLFreeNotify;
			private static TVCLGetClassName TVCLGetClassName;
			private static TVCLInitLocaleOverride TVCLInitLocaleOverride;
			private static IProxySystemSupport IProxySystemSupport;
		}


		/// <summary>
		/// Set by Initialize to Encoding.Default, so it reflects the code page of the running
		/// machine.
		/// </summary>
		public static global::System.Text.Encoding AnsiEncoding;
		/// <summary>
		/// Two rows of twelve counts; the second row differs from the first only in its second
		/// entry (29 instead of 28).
		/// </summary>
		public static readonly ushort[][] MonthDays;
		public static int RandSeed = 0;
		public static object SyncObject;
		[ThreadStatic]
		public static object LastException;
		public static TVCLFreeNotify VCLFreeNotify;
		public static TVCLGetClassName VCLGetClassName;
		/// <summary>
		/// LoadResString calls this hook just before it creates the first resource manager table,
		/// when the hook is non-null.
		/// </summary>
		public static TVCLInitLocaleOverride VCLInitLocaleOverride;
		public static bool TraditionalClassNames = false;
		public static IProxySystemSupport ProxySystemSupport = null;
		/// <summary>
		/// Keyed by Assembly. The table is replaced with an extended clone rather than mutated in
		/// place.
		/// </summary>
		internal static Hashtable ResourceManagers;
		internal static Thread LMainThread;
		internal static int LastRandSeed = -1;
		/// <summary>
		/// Maps RuntimeTypeHandle to TObjectClass. It must be created by InitMetaTypeMap before
		/// AddtoMetaTypeMap clones it.
		/// </summary>
		internal static Hashtable MetaTypeMap;
		internal static Hashtable MethodMaps;
		internal static _FinalizeHandler OnProcessExit;
		/// <summary>
		/// Looks up ID in the "_ResourceStrings" resources of the assembly that declares AType. The
		/// manager for that assembly is built on its first request and reused afterwards.
		/// </summary>
		public static string LoadResString(Type AType, string ID)
		{
			string Result = null;
			// A null table marks the first call, so the VCL locale hook runs before any resource
			// manager exists.
			if (ResourceManagers == null)
			{
				// System is quite often the first unit that gets used - call the VCL level initialization
				// before we create our ResourceManagers
				if (VCLInitLocaleOverride != null)
				{
					try
					{
						VCLInitLocaleOverride();
					}
					catch (SecurityException E)
					{
						LastException = E;
						LastException = null;
					}
				}
				ResourceManagers = new Hashtable();
			}
			ResourceManager Res = null;
			Assembly AssemblyInfo = AType.Assembly;
			Res = ResourceManagers[AssemblyInfo] as ResourceManager;
			if (Res == null)
			{
				Res = new ResourceManager("_ResourceStrings", AssemblyInfo);
				// Hashtable.Add throws on a duplicate key, so the entry is added only when it is
				// absent. The clone is then published as the new shared table.
				Hashtable NewTable = (Hashtable)(ResourceManagers.Clone());
				if (!NewTable.Contains(AssemblyInfo))
				{
					NewTable.Add(AssemblyInfo, Res);
				}
				ResourceManagers = NewTable;
			}
			Result = Res.GetString(ID);
			return Result;
		}
		/// <summary>
		/// Drops the fraction toward zero through Int before converting, e.g. -2.7 gives -2.0 and
		/// then -2. Convert.ToInt64 throws OverflowException for values outside the long range.
		/// </summary>
		public static long Trunc([In] double AValue)
		{
			long Result;
			Result = Convert.ToInt64(Int(AValue));
			return Result;
		}
		/// <summary>
		/// Floor for positive values and Ceiling otherwise, so the value rounds toward zero: 3.9
		/// gives 3 and -3.9 gives -3.
		/// </summary>
		public static double Int([In] double AValue)
		{
			double Result;
			if (AValue > 0.0)
				Result = global::System.Math.Floor(AValue);
			else
				Result = global::System.Math.Ceiling(AValue);
			return Result;
		}
		public static char UpCase(char Ch)
		{
			char Result;
			Result = Char.ToUpper(Ch);
			return Result;
		}
		/// <summary>
		/// Parses s with a 1-based index i. It accepts leading spaces, an optional sign, and a hex
		/// prefix of $, X, x, 0x or 0X. Code is 0 on success; otherwise it is the 1-based position
		/// where parsing stopped. Example: for "  -12a", i moves past the spaces to 3, past '-' to
		/// 4, reads 1 and 2, and stops at 'a'. The result is -12 with Code 6.
		/// </summary>
		internal static long ValInt64Cvt([In] string s, ref int Code, [In] long MinValue, [In] long MaxValue, int MaxHexLen)
		{
			long Result = 0;
			int i = 1;
			int l = StrLength(s);
			int Start = 0;
			int d = 0;
			bool IsNeg = false;
			bool IsHex = false;
			bool NoDigits = true;
			// A null or empty string gives 0 with Code 1.
			if (l <= 0)
			{
				Code = i;
				return Result;
			}
			// remove spaces from left side
			while ((i <= l) && (s[i - 1] == ' '))
				i++;
			// A string of only spaces gives Code one past its end.
			if (i > l)
			{
				Code = i;
				return Result;
			}
			// check sign
			if (s[i - 1] == '-')
			{
				IsNeg = true;
				i++;
			}
			else
			{
				if (s[i - 1] == '+')
					i++;
			}
			if (i > l)
			{
				Code = i;
				return Result;
			}
			// check HEX-prefix
			switch (s[i - 1])
			{
				case '$':
				case 'X':
				case 'x':
					IsHex = true;
					i++;
					break;
				case '0':
					// A leading '0' counts as a prefix only when X or x follows it, so "0" and
					// "07" stay decimal.
					IsHex = (i < l) && ((s[i] == 'X') || (s[i] == 'x'));
					if (IsHex)
						i = i + 2;
					break;
			}
			// A sign or prefix with nothing after it reports the position just past the end.
			if (i > l)
			{
				Code = i;
				return Result;
			}
			if (IsHex)
			{
				// get hex-value
				Start = i;
				while (i <= l)
				{
					char c = s[i - 1];
					if ((c >= '0') && (c <= '9'))
						d = c - 48;
					else if ((c >= 'A') && (c <= 'F'))
						d = c - 55;
					else if ((c >= 'a') && (c <= 'f'))
						d = c - 87;
					else
						break;
					// Each digit shifts the value four bits left. Values above MaxValue wrap into
					// the target range: with Int32 bounds, "$FFFFFFFF" reaches 4294967295, which
					// becomes -2147483648 - (2147483647 - 4294967295) - 1 = -1.
					Result = (Result << 4) + d;
					if (Result > MaxValue)
					{
						Result = MinValue - (MaxValue - Result) - 1;
					}
					if (Result < MinValue)
					{
						Result = MaxValue - (MinValue - Result) + 1;
					}
					i++;
					// Stops after MaxHexLen digits. Any further characters leave i inside the
					// string, so Code points at the first extra digit.
					if (i - Start >= MaxHexLen)
						break;
					NoDigits = false;
				}
			}
			else
			{
				while (i <= l)
				{
					char c = s[i - 1];
					if ((c < '0') || (c > '9'))
						break;
					d = c - 48;
					long n;
					if (IsNeg)
					{
						// Negative numbers are built downward so that MinValue can be reached. A
						// result that moves the wrong way means the long itself overflowed, and
						// parsing stops.
						n = Result * 10 - d;
						if (n > Result)
							break;
						Result = n;
					}
					else
					{
						n = Result * 10 + d;
						if (n < Result)
							break;
						Result = n;
					}
					// A value outside the target range is wrapped and parsing stops without
					// consuming the digit. For Int32, "2147483648" gives -2147483648 with Code 10.
					if (Result > MaxValue)
					{
						Result = MinValue - (MaxValue - Result) - 1;
						break;
					}
					if (Result < MinValue)
					{
						Result = MaxValue - (MinValue - Result) + 1;
						break;
					}
					i++;
					NoDigits = false;
				}
			}
			// Code is 0 only when every character was consumed and at least one digit was read;
			// for example, "12 " gives Code 3.
			if ((i <= l) || (NoDigits))
				Code = i;
			else
				Code = 0;
			return Result;
		}
		/// <summary>
		/// Uses the Int32 bounds and allows at most 8 hex digits.
		/// </summary>
		public static int ValInt32([In] string s, ref int code)
		{
			int Result = 0;
			Result = (int)(ValInt64Cvt(s, ref code, (long)Int32.MinValue, (long)Int32.MaxValue, 8));
			return Result;
		}
		/// <summary>
		/// For internal RTL use
		/// </summary>
		internal static void InitMetaTypeMap()
		{
			if (MetaTypeMap == null)
			{
				MetaTypeMap = new Hashtable();
			}
		}
		/// <summary>
		/// The first class stored for a handle wins; later adds for the same handle are ignored.
		/// </summary>
		internal static void AddtoMetaTypeMap(RuntimeTypeHandle ATypeHandle, object AClass)
		{
			Hashtable NewTable = (Hashtable)(MetaTypeMap.Clone());
			if (!NewTable.Contains(ATypeHandle))
			{
				NewTable.Add(ATypeHandle, AClass);
			}
			MetaTypeMap = NewTable;
		}
		/// <summary>
		/// Resolution order is the cache first. Next come the type itself if it derives from
		/// TObjectClass, or else its public nested "Meta&lt;Name&gt;" type, read through a static
		/// Instance field. Failing both, the base type's metaclass is resolved recursively, a new
		/// object of that metaclass's type is built with its parameterless constructor, and it is
		/// retargeted with SetInstanceType. A plain TObjectClass is the last resort. Example: Foo
		/// derives from Bar and has no MetaFoo, so a new object of Bar's metaclass type is created
		/// and pointed at Foo.
		/// </summary>
		public static TObjectClass GetClassFromHandle(RuntimeTypeHandle ATypeHandle)
		{
			TObjectClass Result = null;
			InitMetaTypeMap();
			Result = MetaTypeMap[ATypeHandle] as TObjectClass;
			if (Result != null)
				return Result;
			Type typeInfo = Type.GetTypeFromHandle(ATypeHandle);
			Type Instance = typeInfo;
			// For a type that is not itself a metaclass, the lookup is for a nested public
			// "Meta<Name>" type that exposes a static "Instance" field.
			if (!Instance.IsSubclassOf(typeof(TObjectClass)))
			{
				Instance = Instance.GetNestedType("Meta" + Instance.Name, BindingFlags.Public | BindingFlags.Static);
			}
			if (Instance != null)
			{
				Result = Instance.GetField("Instance").GetValue(null) as TObjectClass;
			}
			else
			{
				// Determine base type's meta class instance
				Type baseType = typeInfo.BaseType;
				if (baseType != null)
				{
					// The recursion ends at a type whose BaseType is null.
					TObjectClass parentMeta = GetClassFromHandle(baseType.TypeHandle);
					// look for a default constructor
					Instance = parentMeta.GetType();
					if (Instance.IsSubclassOf(typeof(TObjectClass)))
					{
						ConstructorInfo metaConstructor = Instance.GetConstructor(Type.EmptyTypes);
						if (metaConstructor != null)
						{
							Result = metaConstructor.Invoke(null) as TObjectClass;
							Result.SetInstanceType(ATypeHandle);
						}
					}
				}
				if (Result == null)
					Result = new TObjectClass(ATypeHandle);
			}
			// Every resolved class is cached, so later calls for the same handle return this same
			// object.
			AddtoMetaTypeMap(ATypeHandle, Result);
			return Result;
		}
		/// <summary>
		/// Returns null for null, a metaclass object as itself, and for anything else the metaclass
		/// of its runtime type.
		/// </summary>
		public static TObjectClass ClassOf(object Obj)
		{
			TObjectClass Result = null;
			if (Obj == null)
				Result = null;
			else
			{
				if (Obj is TObjectClass)
					Result = Obj as TObjectClass;
				else
					Result = GetClassFromHandle(Type.GetTypeHandle(Obj));
			}
			return Result;
		}
		/// <summary>
		/// Reads the first public field of the object's runtime type as the message number. The
		/// type must have such a field, and the field must hold a boxed int, or the indexing or the
		/// cast throws.
		/// </summary>
		internal static int GetMessageID(object Obj)
		{
			int Result = 0;
			int localID;
			Type Attribs = Obj.GetType();
			FieldInfo[] Fields = Attribs.GetFields();
			FieldInfo FRec = Fields[0];
			localID = (int)(FRec.GetValue(Obj));
			Result = localID;
			return Result;
		}
		/// <summary>
		/// A negative size is clamped to an empty array.
		/// </summary>
		public static byte[] NewSet(int Size)
		{
			byte[] Result = null;
			int S = Size;
			if (Size < 0)
				S = 0;
			Result = new byte[S];
			return Result;
		}
		/// <summary>
		/// Element Elem is bit Elem % 8 of byte Elem / 8; for example, Elem 10 sets value 4 in byte
		/// 1. A null Dest is allocated first, and elements outside 0 to Size*8-1 are ignored.
		/// </summary>
		public static void SetInclude(ref byte[] Dest, int Elem, int Size)
		{
			int l = 0;
			if (Dest == null)
				Dest = NewSet(Size);
			if ((Elem >= 0) && (Elem < (Size << 3)))
			{
				l = Dest[(int)(Elem / 8)];
				l = l | (1 << (int)(Elem % 8));
				Dest[(int)(Elem / 8)] = (byte)(l);
			}
		}
		public static int StrLength([In] string Dest)
		{
			int Result = 0;
			if (Dest != null)
				Result = Dest.Length;
			return Result;
		}
		/// <summary>
		/// Compares char codes ordinally and treats null as empty. When one string is a prefix of
		/// the other, the shorter sorts first: "ab" against "abc" gives -1.
		/// </summary>
		public static int StrCompare([In] string L, [In] string R)
		{
			int Result = 0;
			int i;
			int LMax;
			int RMax;
			char LVal;
			char RVal;
			LMax = StrLength(L);
			RMax = StrLength(R);
			i = 1;
			while ((i <= LMax) && (i <= RMax))
			{
				LVal = L[i - 1];
				RVal = R[i - 1];
				if (LVal != RVal)
					return LVal < RVal ? -1 : 1;
				i++;
			}
			if (i <= LMax)
				Result = 1;
			else
				if (i <= RMax)
					Result = -1;
				else
					Result = 0;
			return Result;
		}
		/// <summary>
		/// Index1 is 1-based; values of 0 or less are treated as 1, and Count is clipped to the
		/// chars that remain. For example, ("hello", 4, 10) gives Index0 3 and Count 2, so the
		/// result is "lo". Count ≤ 0, an empty or null S, or an Index1 past the end give "".
		/// </summary>
		public static string StrCopy([In] string S, int Index1, int Count)
		{
			string Result = null;
			int Len;
			int Index0;
			Result = "";
			if (Count <= 0)
				return Result;
			Len = StrLength(S);
			if ((Len == 0) || (Index1 > Len))
				return Result;
			if (Index1 <= 0)
				Index0 = 0;
			else
				Index0 = (int)(Index1 - 1);
			if (Count > (Len - Index0))
				Count = Len - Index0;
			if (Count <= 0)
				return Result;
			Result = S.Substring((int)(Index0), (int)(Count));
			return Result;
		}
		public static string CharToStr(char Val)
		{
			string Result;
			Result = new String(Val, 1);
			return Result;
		}
		/// <summary>
		/// System initialization
		/// </summary>
		public static void Initialize()
		{
			SyncObject = new TSyncObject();
			AnsiEncoding = Encoding.Default;
			LMainThread = Thread.CurrentThread;
		}
		#region Static constructor
		/// <summary>
		/// System static constructor
		/// </summary>
		static System()
		{
			ushort[][] TempMonthDays_a = new ushort[2][];
			TempMonthDays_a[0] = new ushort[12]{ 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			TempMonthDays_a[1] = new ushort[12]{ 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
			MonthDays = TempMonthDays_a;
			Initialize();
		}
		#endregion
	}
}
namespace Elrevia.Vcl.Units
{
	public  sealed partial class Types
	{
		private static class TypeAliases
		{
			private static TPoint TPoint;
			private static TSize TSize;
			private static TRect TRect;
		}


		public static TRect EmptyRect;
		public static void Initialize()
		{
		}
		#region Static constructor
		/// <summary>
		/// Types static constructor
		/// </summary>
		static Types()
		{
			{
				TRect TRect1 = new TRect();
				TRect1.Left = 0;
				TRect1.Right = 0;
				TRect1.Top = 0;
				TRect1.Bottom = 0;
				EmptyRect = TRect1;
			}
			// Forces the System class constructor to run before Types finishes initializing.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			Initialize();
		}
		#endregion
	}
	internal  sealed partial class Windows
	{
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint GetACP();
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetCPInfo([In]uint CodePage, out _cpinfo lpCPInfo);
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
		[DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics([In]int nIndex);
		internal const uint LOCALE_IDEFAULTANSICODEPAGE = 0x1004;
		internal const uint VER_PLATFORM_WIN32_NT = 2;
		internal const uint SM_MIDEASTENABLED = 74;
		internal const uint SM_DBCSENABLED = 42;
		private static class TypeAliases
		{
			private static LongBool BOOL;
			private static _OSVERSIONINFO _OSVERSIONINFO;
			private static _OSVERSIONINFO TOSVersionInfo;
			private static _OSVERSIONINFO OSVERSIONINFO;
			private static _cpinfo _cpinfo;
			private static _cpinfo TCPInfo;
			private static _cpinfo CPINFO;
		}
		#region Static constructor
		/// <summary>
		/// Windows static constructor
		/// </summary>
		static Windows()
		{
			// Runs the System and Types class constructors, in that order, before Initialize.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			Initialize();
		}
		#endregion
		internal static void Initialize()
		{
		}
	}
	public  sealed partial class SysConst
	{
		[TResourceKeyString]
		public const string SInvalidInteger = "Elrevia.Vcl.SysConst:SInvalidInteger";
		[TResourceKeyString]
		public const string SInvalidFloat = "Elrevia.Vcl.SysConst:SInvalidFloat";
		public static void Initialize()
		{
		}
		#region Static constructor
		/// <summary>
		/// SysConst static constructor
		/// </summary>
		static SysConst()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			Initialize();
		}
		#endregion
	}
	public  sealed partial class StrUtils
	{
		private static class TypeAliases
		{
			private static TSoundexLength TSoundexLength;
			private static TCompareTextProc TCompareTextProc;
		}


		/// <summary>
		/// Both callbacks are set to SoundexProc by the static constructor; assigning a different
		/// TCompareTextProc changes how resemblance is tested.
		/// </summary>
		public static TCompareTextProc ResemblesProc;
		public static TCompareTextProc AnsiResemblesProc;
		/// <summary>
		/// Indexed by char code minus 65 for codes 65 to 122, which gives 58 entries.
		/// SoundexCharValue is its only reader. A -1 entry is never stored as the previous code.
		/// </summary>
		internal static readonly SByte[] CSoundexTable = new SByte[58]{0,
        1,
        2,
        3,
        0,
        1,
        2,
        (-1),
        0,
        2,
        2,
        4,
        5,
        5,
        0,
        1,
        2,
        6,
        2,
        3,
        0,
        1,
        (-1),
        2,
        0,
        2,
        0,
        0,
        0,
        0,
        0,
        0,
        0,
        1,
        2,
        3,
        0,
        1,
        2,
        (-1),
        0,
        2,
        2,
        4,
        5,
        5,
        0,
        1,
        2,
        6,
        2,
        3,
        0,
        1,
        (-1),
        2,
        0,
        2};
		/// <summary>
		/// Capacity is sized ahead as length times count. For ACount ≤ 0 the result is "".
		/// </summary>
		public static string DupeString([In]string AText, int ACount)
		{
			string Result = null;
			StringBuilder SB = new StringBuilder((int)((AText == null || ACount <= 0) ? 0 : AText.Length * ACount));
			int C = ACount;
			if (C > 0)
			{
				do
				{
					SB.Append(AText);
					C--;
				}
				while (C > 0);
			}
			Result = SB.ToString();
			return Result;
		}
		/// <summary>
		/// Codes outside 65 to 122 map to 0, which Soundex neither appends nor keeps as a previous
		/// code to compare against.
		/// </summary>
		internal static int SoundexCharValue(int AChar)
		{
			int Result;
			Result = 0;
			if ((AChar >= 65) && (AChar <= 122))
				Result = ((int)(CSoundexTable[(int)((AChar - 65))]));
			return Result;
		}
		/// <summary>
		/// Keeps the first char uppercased, then appends the digit for each later char whose code
		/// is at least 1 and differs from PrevCode, stopping once the result reaches ALength chars.
		/// The first char seeds PrevCode, so a second char with the same code is skipped. A 0 code
		/// resets PrevCode, so codes 2,0,2 append "2" twice; a -1 code leaves it unchanged, so
		/// 2,-1,2 append it once.
		/// </summary>
		public static string Soundex([In]string AText, [DefaultParameterValue(TSoundexLength.FourCharacters)]TSoundexLength ALength)
		{
			string Result = null;
			int L;
			int I;
			int P;
			int SoundexCode;
			int PrevCode;
			Result = "";
			if (Elrevia.Delphi.Units.System.StrCompare(AText, "") != 0)
			{
				Result = Elrevia.Delphi.Units.System.CharToStr(Elrevia.Delphi.Units.System.UpCase(AText[0]));
				PrevCode = SoundexCharValue(AText[0]);
				I = 2;
				L = ((AText == null) ? 0 : AText.Length);
				for (P = I; P <= L; P++)
				{
					SoundexCode = SoundexCharValue(AText[(int)(P) - 1]);
					if ((SoundexCode >= 1) && (SoundexCode != PrevCode))
					{
						Result = Result + SysUtils.IntToStr(SoundexCode);
						if (((Result == null) ? 0 : Result.Length) == (int)(uint)ALength)
							break;
					}
					if (SoundexCode != (-1))
						PrevCode = SoundexCode;
				}
				// A short result is padded with ALength zeros and then cut to ALength chars.
				if (((Result == null) ? 0 : Result.Length) < (int)(uint)ALength)
					Result = Elrevia.Delphi.Units.System.StrCopy(Result + DupeString("0", (int)(uint)ALength), 1, (int)(uint)ALength);
			}
			return Result;
		}
		/// <summary>
		/// Equal codes mean similar. Two empty strings both encode to "", so they match.
		/// </summary>
		public static bool SoundexSimilar([In]string AText, [In]string AOther, [DefaultParameterValue(TSoundexLength.FourCharacters)]TSoundexLength ALength)
		{
			bool Result;
			Result = Elrevia.Delphi.Units.System.StrCompare(Soundex(AText, ALength), Soundex(AOther, ALength)) == 0;
			return Result;
		}
		/// <summary>
		/// Fixes the length at FourCharacters so the method fits the two-argument TCompareTextProc
		/// shape.
		/// </summary>
		public static bool SoundexProc([In]string AText, [In]string AOther)
		{
			bool Result;
			Result = SoundexSimilar(AText, AOther, TSoundexLength.FourCharacters);
			return Result;
		}
		public static void Initialize()
		{
		}
		#region Static constructor
		/// <summary>
		/// StrUtils static constructor
		/// </summary>
		static StrUtils()
		{
			// The callbacks are set before the dependent class constructors run.
			ResemblesProc = new TCompareTextProc(SoundexProc);
			AnsiResemblesProc = new TCompareTextProc(SoundexProc);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			Initialize();
		}
		#endregion
	}
	public  sealed partial class Math
	{
		public static readonly float MinSingle;
		public static readonly float MaxSingle;
		public static readonly double MinDouble;
		public static readonly double MaxDouble;
		public static readonly double MinExtended;
		public static readonly double MaxExtended;
		public static readonly long MinComp;
		public static readonly long MaxComp;
		internal static readonly double C1;
		internal static readonly double C2;
		public static void Initialize()
		{
		}
		#region Static constructor
		/// <summary>
		/// Math static constructor
		/// </summary>
		static Math()
		{
			MinSingle = float.MinValue;
			MaxSingle = float.MaxValue;
			MinDouble = double.MinValue;
			MaxDouble = double.MaxValue;
			// The Extended limits reuse the double range.
			MinExtended = double.MinValue;
			MaxExtended = double.MaxValue;
			// MinValue + 1 makes MinComp exactly -MaxComp, so the range is symmetric.
			MinComp = Int64.MinValue + 1;
			MaxComp = Int64.MaxValue;
			C1 = 1E-15;
			C2 = 1E-12;
			// Runs the System, Types, SysUtils and SysConst class constructors in that order
			// before Initialize.
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysConst).TypeHandle);
			Initialize();
		}
		#endregion
	}
}
#pragma warning restore 1717
