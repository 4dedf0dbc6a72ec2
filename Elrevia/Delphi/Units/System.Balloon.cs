using Elrevia.Vcl;

namespace Elrevia.Delphi.Units
{
	public sealed partial class System
	{
		public static object ExitHandler;
		
		/// <summary>
		/// Parses a 32-bit integer. Example: "-2147483648" gives that value with code 0;
		/// "2147483648" stops with a non-zero code.
		/// </summary>
		public static int ValLong([global::System.Runtime.InteropServices.In] string s, ref int code)
		{
			int result = (int) ValInt64Cvt(s, ref code, int.MinValue, int.MaxValue, 8);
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
		
		public static void InitUnit()
		{
			ExitHandler = new TSyncObject();
			AnsiEncoding = global::System.Text.Encoding.Default;
			LMainThread = global::System.Threading.Thread.CurrentThread;
		}
	}
}

namespace Elrevia.Vcl.Units
{
	public sealed partial class @Types
	{
		
		public static void _InitExpData() { }
	}
	
	internal sealed partial class Windows
	{
		
		internal static void _InitExpData() { }
	}
	
	public sealed partial class SysConst
	{
		
		public static void _InitExpData() { }
	}
	
	public sealed partial class StrUtils
	{
		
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
		
		public static void _InitExpData() { }
	}
	
	public sealed partial class Math
	{
		
		public static void _InitExpData() { }
	}
}
