using System;
using System.Text;

using Elrevia.Delphi;

namespace Balloon
{
	[TUnitName("Balloon")]
	public class TColorProp
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class MetaTColorProp : b
		{
			public static MetaTColorProp Instance;
			
			public MetaTColorProp()
			{
				this.FInstanceTypeHandle = typeof(TColorProp).TypeHandle;
			}
			
			static MetaTColorProp()
			{
				MetaTColorProp.Instance = new MetaTColorProp();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColorProp).TypeHandle);
			}
			
			public virtual object CreateInstance()
			{
				object result = new TColorProp();
				return result;
			}
		}
		
		public string Name;
		public int Value;
		
		static TColorProp()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Balloon.Units.Balloon).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(b))]
		public b ClassType()
		{
			b result = TObjectHelper.ClassType(this);
			return result;
		}
		
		[TMethod(4)]
		public static string ClassName(MetaTColorProp Self)
		{
			string result = TObjectHelper.ClassName(Self);
			return result;
		}
		
		[TMethod(4)]
		public static bool ClassNameIs(MetaTColorProp Self, [global::System.Runtime.InteropServices.In] string Name)
		{
			bool result = TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}
		
		[TMethod(4)]
		[return: TAliasType(typeof(b))]
		public static b ClassParent(MetaTColorProp Self)
		{
			b result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		[TMethod(4)]
		public static global::System.Type ClassInfo(MetaTColorProp Self)
		{
			global::System.Type result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[TMethod(4)]
		public static bool InheritsFrom(MetaTColorProp Self, b AClass)
		{
			bool result = TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		
		[TMethod(4)]
		public static global::System.Reflection.MemberInfo MethodAddress(MetaTColorProp Self, [global::System.Runtime.InteropServices.In] string AName)
		{
			global::System.Reflection.MemberInfo result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		
		[TMethod(4)]
		public static string MethodName(MetaTColorProp Self, global::System.Reflection.MemberInfo ACode)
		{
			string result = TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		
		public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
		{
			object result = TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}

namespace Elrevia.Delphi.Units
{
	public sealed class System
	{
		public static global::System.Text.Encoding AnsiEncoding;
		
		public static readonly ushort[][] MonthDays;
		
		public static object ExitHandler;
		
		public static int RandSeed;
		
		[global::System.ThreadStatic]
		public static object ThreadLocalObject;
		
		public static TVCLFreeNotify VCLFreeNotify;
		
		public static TVCLGetClassName VCLGetClassName;
		
		public static TVCLInitLocaleOverride VCLInitLocaleOverride;
		
		public static bool TraditionalClassNames;
		
		public static IProxySystemSupport ProxySystemSupport;
		
		internal static global::System.Threading.Thread LMainThread;
		
		internal static int LastRandSeed;
		
		internal static global::System.Collections.Hashtable MetaTypeMap;
		
		internal static global::System.Collections.Hashtable MethodMaps;
		
		internal static _FinalizeHandler OnProcessExit;
		
		public static char UpCase(char Ch)
		{
			char result = char.ToUpper(Ch);
			return result;
		}
		
		/// <summary>
		/// Parses s as a signed integer, optionally hex, into the range MinValue..MaxValue. Code is
		/// set to 0 on full success, otherwise to the 1-based position of the first character that
		/// stopped parsing. Empty or all-blank input returns 0 with Code pointing past the blanks.
		/// </summary>
		internal static long ValInt64Cvt([global::System.Runtime.InteropServices.In] string s, ref int Code, [global::System.Runtime.InteropServices.In] long MinValue, [global::System.Runtime.InteropServices.In] long MaxValue, int MaxHexLen)
		{
			int i = 1;
			long res;
			int l;
			int digit;
			res = 0;
			l = s == null ? 0 : s.Length;
			if (l <= 0)
			{
				Code = i;
			}
			else
			{
				
				// Leading spaces are skipped; only character 32 counts, so tabs stop the scan as
				// an invalid character.
				while (i <= l && s[i - 1] == (char) 32)
				i++;
				if (i > l)
				Code = i;
				else
				{
					bool f = false;
					// A leading '-' sets f so decimal digits are accumulated as negative values;
					// this lets the minimum value (for example -2147483648) be reached without
					// overflowing the positive side first.
					if (s[i - 1] == (char) 45)
					{
						f = true;
						i++;
					}
					else if (s[i - 1] == (char) 43)
					i++;
					
					bool m = true;
					bool h = false;
					if (i > l)
					Code = i;
					else if (s[i - 1] == '$' || s[i - 1] == 'X' || s[i - 1] == 'x')
					{
						h = true;
						i++;
					}
					else 
					{
						if (s[i - 1] == (char) 48)
						h = i < l && (s[i + 1 - 1] == (char) 88 || s[i + 1 - 1] == (char) 120);
						if (h)
						i = i + 2;
					}
					
					if (i > l)
					Code = i;
					else 
					{
						// In hex mode, the sign flag is ignored when accumulating; values wrap
						// within MinValue..MaxValue instead of failing, so "$FFFFFFFF" with the
						// int range yields -1.
						if (h)
						{
							int start = i;
							while (i <= l)
							{
								char a = s[i - 1];
								if ((uint) (a - 48) <= 9)
								digit = s[i - 1] - 48;
								else if ((uint) (a - 65) <= 5)
								digit = s[i - 1] - 55;
								else if ((uint) (a - 97) <= 5)
								digit = s[i - 1] - 87;
								else
								break;
								
								// Each hex digit shifts in four bits; the wrap below folds results
								// above MaxValue back from MinValue, as two's complement
								// truncation would.
								res = (res << 4) + digit;
								if (res > MaxValue)
								res = MinValue - (MaxValue - res) - 1;
								if (res < MinValue)
								res = MaxValue - (MinValue - res) + 1;
								i++;
								// At most MaxHexLen digits are read; for ValLong that is 8, one
								// full 32-bit word. A ninth digit is left unread, so Code reports
								// its position.
								if (i - start >= MaxHexLen)
								break;
								// m stays true until at least one digit is consumed, so a bare
								// sign or prefix such as "-" or "$" reports failure through Code.
								m = false;
							}
						}
						else 
						{
							while (i <= l)
							{
								char b = s[i - 1];
								if ((uint) (b - 48) > 9)
								break;
								digit = s[i - 1] - 48;
								if (f)
								{
									// g moving the wrong way means the 64-bit accumulator
									// overflowed; parsing stops at that digit.
									long g = res * 10 - digit;
									if (g > res)
									break;
									else
									res = g;
								}
								else
								{
									
									long g = res * 10 + digit;
									if (g < res)
									break;
									else
									res = g;
								}
								// For a decimal value out of range, res is wrapped and parsing
								// stops, so i points at the offending digit and Code is non-zero.
								if (res > MaxValue)
								{
									res = MinValue - (MaxValue - res) - 1;
									break;
								}
								if (res < MinValue)
								{
									res = MaxValue - (MinValue - res) + 1;
									break;
								}
								i++;
								m = false;
							}
							// If the wrapped result has the wrong sign for the input, i is stepped
							// back one so Code marks the last digit that was accepted.
							if (res != 0 && f != res < 0)
							i--;
						}
						
						// Any unread character, or no digits at all, gives a non-zero Code; only a
						// fully consumed digit string gives 0.
						if (i <= l | m)
						Code = i;
						else 
						Code = 0;
					}
				}
			}
			return res;
		}
		
		/// <summary>
		/// Parses a 32-bit integer. Example: "-2147483648" gives that value with code 0;
		/// "2147483648" stops with a non-zero code.
		/// </summary>
		public static int ValLong([global::System.Runtime.InteropServices.In] string s, ref int code)
		{
			int result = (int) ValInt64Cvt(s, ref code, -2147483648, 2147483647, 8);
			return result;
		}
		
		internal static void InitMetaTypeMap()
		{
			if (MetaTypeMap == null)
			{
				MetaTypeMap = new global::System.Collections.Hashtable();
			}
		}
		
		/// <summary>
		/// Copy-on-write: readers of MetaTypeMap always see a complete table, because the new one
		/// is swapped in whole after the add. An existing entry for the handle is kept, not
		/// replaced.
		/// </summary>
		internal static void AddtoMetaTypeMap(global::System.RuntimeTypeHandle ATypeHandle, object AClass)
		{
			var M = MetaTypeMap.Clone() as global::System.Collections.Hashtable;
			if (! M.Contains(ATypeHandle))
			{
				M.Add(ATypeHandle, AClass);
			}
			MetaTypeMap = M;
		}
		
		public static b GetMetaFromHandle(global::System.RuntimeTypeHandle ATypeHandle)
		{
			InitMetaTypeMap();
			global::System.Type t;
			b classRef = MetaTypeMap[ATypeHandle] as b;
			if (classRef == null)
			{
				var tp = global::System.Type.GetTypeFromHandle(ATypeHandle);
				t = tp;
				// A type that already derives from b is treated as its own metaclass and reads its
				// "@Instance" field directly.
				if (! t.IsSubclassOf(typeof (b)))
				t = t.GetNestedType("@Meta" + t.Name, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
				if (t != null)
				classRef = t.GetField("@Instance").GetValue(null) as b;
				else 
				{
					t = tp.BaseType;
					if (t != null)
					{
						// The recursion climbs base types until it reaches one with a metaclass,
						// and each level is cached along the way.
						var p = GetMetaFromHandle(t.TypeHandle);
						t = p.GetType();
						if (t.IsSubclassOf(typeof (b)))
						{
							var i = t.GetConstructor(global::System.Type.EmptyTypes);
							if (i != null)
							{
								classRef = i.Invoke(null) as b;
								classRef.SetInstanceType(ATypeHandle);
							}
						}
					}
					
					if (classRef == null)
					classRef = new b(ATypeHandle);
				}
				
				AddtoMetaTypeMap(ATypeHandle, classRef);
			}
			return classRef;
		}
		
		public static b GetMetaFromObject(object Obj)
		{
			b result;
			if (Obj == null)
			result = null;
			else if (Obj is b)
			result = Obj as b;
			else 
			result = GetMetaFromHandle(global::System.Type.GetTypeHandle(Obj));
			return result;
		}
		
		internal static int GetMessageID(object Obj)
		{
			// Takes the first public field of the message object as its integer ID; the message
			// type must declare that field first and as an int.
			global::System.Reflection.FieldInfo f = Obj.GetType().GetFields()[0];
			int result = (int) f.GetValue(Obj);
			return result;
		}
		
		public static byte[] NewSet(int Size)
		{
			int size = Size;
			if (Size < 0)
			{
				size = 0;
			}
			byte[] result = new byte[size];
			return result;
		}
		
		/// <summary>
		/// Sets bit Elem in a byte-array set that holds Size bytes, so Size*8 elements in all. An
		/// out-of-range Elem is silently ignored. A null Dest is allocated first.
		/// </summary>
		public static void SetInclude(ref byte[] Dest, int Elem, int Size)
		{
			if (Dest == null)
			Dest = NewSet(Size);
			if (Elem >= 0 && Elem < (Size << 3))
			{
				Dest[Elem / 8] = (byte) (Dest[Elem / 8] | (1 << (Elem % 8)));
			}
		}
		
		public static int StrLength([global::System.Runtime.InteropServices.In] string Dest)
		{
			int result = 0;
			if (Dest != null)
			result = Dest == null ? 0 : Dest.Length;
			return result;
		}
		
		/// <summary>
		/// Ordinal comparison by char code, with null treated as empty; a shorter string that is a
		/// prefix of the other sorts first.
		/// </summary>
		public static int StrCompare([global::System.Runtime.InteropServices.In] string L, [global::System.Runtime.InteropServices.In] string R)
		{
			int i;
			char c, D;
			int LLen = StrLength(L);
			int RLen = StrLength(R);
			int result;
			i = 1;
			while (i <= LLen && i <= RLen)
			{
				c = L[i - 1];
				D = R[i - 1];
				if (c != D)
				{
					if ((uint) c < (uint) D)
					result = -1;
					else 
					result = 1;
					return result;
				}
				i++;
			}
			
			if (i <= LLen)
			result = 1;
			else if (i <= RLen)
			result = -1;
			else 
			result = 0;
			return result;
		}
		
		/// <summary>
		/// Extracts a substring using a 1-based Index1. An index of 0 or below is clamped to the
		/// first character, and Count is clamped to the string end. Bad ranges give "" rather than
		/// an exception. Example: Copy("abc", 2, 10) gives "bc".
		/// </summary>
		public static string Copy([global::System.Runtime.InteropServices.In] string S, int Index1, int Count)
		{
			int l, index;
			string result = "";
			if (Count > 0)
			{
				l = StrLength(S);
				if (l > 0 && Index1 <= l)
				{
					
					if (Index1 <= 0)
					index = 0;
					else 
					index = Index1 - 1;
					if (Count > l - index)
					Count = l - index;
					if (Count > 0)
					{
						result = S.Substring(index, Count);
					}
				}
			}
			return result;
		}
		
		public static string CharToStr(char Val)
		{
			string result = new string(Val, 1);
			return result;
		}
		
		public static void InitUnit()
		{
			ExitHandler = new d();
			AnsiEncoding = global::System.Text.Encoding.Default;
			LMainThread = global::System.Threading.Thread.CurrentThread;
		}
		
		/// <summary>
		/// MonthDays[0] is the common year and MonthDays[1] the leap year.
		/// </summary>
		static System()
		{
			MonthDays = new ushort[][]
			{
				new ushort[12]{31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}, 
				new ushort[12]{31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}
			};
			RandSeed = 0;
			TraditionalClassNames = false;
			ProxySystemSupport = null;
			LastRandSeed = - 1;
			InitUnit();
		}
	}
}

namespace BalloonSave.Units
{
	public sealed class BalloonSave
	{
		static BalloonSave()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			_InitExpData();
		}
		
		public static void _InitExpData() { }
	}
}

namespace BalloonEdit.Units
{
	public sealed class BalloonEdit
	{
		static BalloonEdit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			_InitExpData();
		}
		
		public static void _InitExpData() { }
	}
}

namespace Elrevia.Vcl.Units
{
	public sealed class @Types
	{
		public static TRect EmptyRect;
		
		static @Types()
		{
			EmptyRect.Left = 0;
			EmptyRect.Right = 0;
			EmptyRect.Top = 0;
			EmptyRect.Bottom = 0;
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			_InitExpData();
		}
		
		public static void _InitExpData() { }
	}
	
	internal sealed class Windows
	{
		[global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetACP", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetACP();
		
		[global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCPInfo", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetCPInfo(uint CodePage, out _cpinfo lpCPInfo);
		
		[global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int GetLocaleInfo(uint Locale, uint LCType, global::System.Text.StringBuilder lpLCData, int cchData);
		
		[global::System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetVersionEx", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
		
		[global::System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[global::System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics(int nIndex);
		
		static Windows()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Types).TypeHandle);
			_InitExpData();
		}
		
		internal static void _InitExpData() { }
	}
	
	public sealed class SysConst
	{
		static SysConst()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			_InitExpData();
		}
		
		public static void _InitExpData() { }
	}
	
	public sealed class StrUtils
	{
		public static TCompareTextProc ResemblesProc;
		
		public static TCompareTextProc AnsiResemblesProc;
		
		internal static readonly sbyte[] CSoundexTable;
		
		public static string DupeString([global::System.Runtime.InteropServices.In] string AText, int ACount)
		{
			// The capacity is computed before the ACount check, so a negative ACount with
			// non-empty text passes a negative capacity to the StringBuilder constructor.
			global::System.Text.StringBuilder result = new global::System.Text.StringBuilder((AText == null ? 0 : AText.Length) * ACount);
			if (ACount > 0)
			{
				do 
				{
					result.Append(AText);
					ACount--;
				}
				while (ACount > 0);
			}
			string r = result.ToString();
			return r;
		}
		
		/// <summary>
		/// Characters outside 'A'..'z' map to 0 and are skipped. The table covers that whole range,
		/// including the six punctuation characters between 'Z' and 'a'.
		/// </summary>
		internal static int SoundexCode(int AChar)
		{
			int result = 0;
			if (AChar >= (int) 'A' && AChar <= (int) 'z')
			{
				result = CSoundexTable[AChar - (int) 'A'];
			}
			return result;
		}
		
		/// <summary>
		/// The result is the first letter uppercased followed by digit codes, padded with '0' to
		/// ALength. Example: "Robert" gives "R163". Empty or null text gives "".
		/// </summary>
		public static string Soundex([global::System.Runtime.InteropServices.In] string AText, [global::System.Runtime.InteropServices.DefaultParameterValue(TSoundexLength.slFour)] TSoundexLength ALength)
		{
			int LCode, LLastCode, I, LLength;
			string result = "";
			if (Elrevia.Delphi.Units.System.StrCompare(AText, "") != 0)
			{
				result = Elrevia.Delphi.Units.System.CharToStr(Elrevia.Delphi.Units.System.UpCase(AText[0]));
				// The first letter's own code seeds LLastCode, so a following letter with the same
				// code is not repeated.
				LLastCode = SoundexCode(AText[0]);
				LLength = AText == null ? 0 : AText.Length;
				I = 2;
				if (LLength >= I)
				{
					// LLength is bumped so the loop's I != LLength test stops after the last
					// 1-based index.
					LLength++;
					do 
					{
						LCode = SoundexCode(AText[I - (int) 1]);
						if (LCode > 0)
						{
							if (LCode != LLastCode)
							{
								result += SysUtils.IntToStr(LCode);
								if (((result == null ? 0 : result.Length) == (int) (uint) ALength))
								break;
							}
						}
						// Letters coded -1 do not reset the last code, so identical codes on
						// either side of them collapse into one.
						if (LCode != (- 1))
						LLastCode = LCode;
						I++;
					}
					while (I != LLength);
				}
				if (((result == null ? 0 : result.Length) < (int) (uint) ALength))
				result = Elrevia.Delphi.Units.System.Copy(result + DupeString("0", (int) (uint) ALength), 1, (int) (uint) ALength);
			}
			return result;
		}
		
		public static bool SoundexSimilar([global::System.Runtime.InteropServices.In] string AText, [global::System.Runtime.InteropServices.In] string AOther, [global::System.Runtime.InteropServices.DefaultParameterValue(TSoundexLength.slFour)] TSoundexLength ALength)
		{
			bool result = Elrevia.Delphi.Units.System.StrCompare(Soundex(AText, ALength), Soundex(AOther, ALength)) == 0;
			return result;
		}
		
		public static bool SoundexProc([global::System.Runtime.InteropServices.In] string AText, [global::System.Runtime.InteropServices.In] string AOther)
		{
			bool result = SoundexSimilar(AText, AOther, TSoundexLength.slFour);
			return result;
		}
		
		public static void _InitExpData() { }
		
		/// <summary>
		/// Both resemblance hooks default to four-character Soundex matching.
		/// </summary>
		static StrUtils()
		{
			ResemblesProc = SoundexProc;
			AnsiResemblesProc = SoundexProc;
			CSoundexTable = new sbyte[]
			{
				0, 1, 2, 3, 0, 1, 2, 
				- 1, 0, 2, 2, 4, 5, 5, 
				0, 1, 2, 6, 2, 3, 0, 
				1, - 1, 2, 0, 2, 0, 0, 
				0, 0, 0, 0, 0, 1, 2, 
				3, 0, 1, 2, - 1, 0, 2, 
				2, 4, 5, 5, 0, 1, 2, 
				6, 2, 3, 0, 1, - 1, 2, 
				0, 2
			};
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			_InitExpData();
		}
	}
	
	public sealed class Math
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
		
		static Math()
		{
			MinSingle = float.MinValue;
			MaxSingle = float.MaxValue;
			MinDouble = double.MinValue;
			MaxDouble = double.MaxValue;
			MinExtended = double.MinValue;
			MaxExtended = double.MaxValue;
			MinComp = - 9223372036854775807;
			MaxComp = 9223372036854775807;
			C1 = 1E-15;
			C2 = 1E-12;
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Types).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.SysConst).TypeHandle);
			_InitExpData();
		}
		
		public static void _InitExpData() { }
	}
}
