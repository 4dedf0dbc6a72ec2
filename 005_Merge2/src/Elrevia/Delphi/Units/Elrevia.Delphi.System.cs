using System;
using System.Linq;
using System.Text;

namespace Elrevia.Delphi.Units
{
  public sealed class System
  {
    public static global::System.Text.Encoding AnsiEncoding;
    public readonly static ushort[][] MonthDays;
    public static int RandSeed;
    public static object GlobalObject;
    /// <summary>
    /// Each thread has its own value, null until that thread sets it.
    /// </summary>
    [ThreadStaticAttribute]
    public static object ThreadObject;
    public static TVCLFreeNotify VCLFreeNotify;
    public static TVCLGetClassName VCLGetClassName;
    public static TVCLInitLocaleOverride VCLInitLocaleOverride;
    
#region Class constructor
    static System()
    {
      // Row 0 is a common year and row 1 a leap year with 29 days in February. Months are indexed
      // 0 to 11.
      MonthDays = new ushort[][]{new ushort[]{(ushort)31, (ushort)28, (ushort)31, (ushort)30, (ushort)31, (ushort)30, (ushort)31, (ushort)31, (ushort)30, (ushort)31, (ushort)30, (ushort)31}, new ushort[]{(ushort)31, (ushort)29, (ushort)31, (ushort)30, (ushort)31, (ushort)30, (ushort)31, (ushort)31, (ushort)30, (ushort)31, (ushort)30, (ushort)31}};
      RandSeed = 0;
      TraditionalClassNames = false;
      ProxySystemSupport = null;
      LastRandSeed = -1;
      // Initialize runs last, after the other static fields are set.
      Elrevia.Delphi.Units.System.Initialize();
    }

    
#endregion
    public static bool TraditionalClassNames;
    public static IProxySystemSupport ProxySystemSupport;
    
#region Internal types
    private sealed class UnitTypes
    {
      private AnsiChar AnsiChar;
      private LongBool LongBool;
      private object TObject;
      private global::System.Attribute TCustomAttribute;
      private global::System.Exception Exception;
      private TClassHelperBase TClassHelperBase;
      private MessageMethodAttribute MessageMethodAttribute;
      private RuntimeRequiredAttribute RuntimeRequiredAttribute;
      private TUnitNameAttribute TUnitNameAttribute;
      private TMethodAttribute TMethodAttribute;
      private TClassHelperAttribute TClassHelperAttribute;
      private IFreeNotify IFreeNotify;
      private global::System.Reflection.MemberInfo TMethodCode;
      private TObjectHelper TObjectHelper;
      private object TInterfacedObject;
      private TUniqueTypeModifier TUniqueTypeModifier;
      private TSetElementTypeAttribute TSetElementTypeAttribute;
      private TSubrangeAttribute TSubrangeAttribute;
      private TInt32SubrangeAttribute TInt32SubrangeAttribute;
      private TUInt32SubrangeAttribute TUInt32SubrangeAttribute;
      private TAliasTypeBase TAliasTypeBase;
      private TAliasTypeAttribute TAliasTypeAttribute;
      private TAliasAttribute TAliasAttribute;
      private ushort[] TDayTable;
      private TVCLFreeNotify TVCLFreeNotify;
      private TVCLGetClassName TVCLGetClassName;
      private TVCLInitLocaleOverride TVCLInitLocaleOverride;
      private IProxySystemSupport IProxySystemSupport;
    }

    
#endregion
    
    public static char UpCase(char Ch)
    {
      char Result = char.ToUpper(Ch);
      return Result;
    }

    
    /// <summary>
    /// Parses a signed integer. Code ends as 0 when the whole string was read as a number;
    /// otherwise it is the 1-based position where parsing stopped, and the result holds what was
    /// read so far. Leading spaces, one sign and a $, X, x or 0x prefix are accepted. For example,
    /// "12a" returns 12 with Code 3, "" gives Code 1, and "0x" gives Code 3.
    /// </summary>
    internal static long ValInt64Cvt([global::System.Runtime.InteropServices.InAttribute()] string s, ref int Code, [global::System.Runtime.InteropServices.InAttribute()] long MinValue, [global::System.Runtime.InteropServices.InAttribute()] long MaxValue, int MaxHexLen)
    {
      int i = 1;
      long X;
      int l;
      int d;
      X = 0L;
      l = s?.Length ?? 0;
      if (l <= 0)
      {
        Code = i;
        return X;
      }
      while (i <= l && s[i - 1] == ' ')
        i++;
      if (i > l)
      {
        Code = i;
        return X;
      }
      bool fNeg = false;
      if (s[i - 1] == '-')
      {
        fNeg = true;
        i++;
      }
      else if (s[i - 1] == '+')
      {
        i++;
      }
      bool Empty = true;
      bool Hex = false;
      if (i > l)
      {
        Code = i;
        return X;
      }
      switch (s[i - 1])
      {
        case '$':
        case 'X':
        case 'x':
          Hex = true;
          i++;
          break;
        case '0':
          Hex = (i < l) && (s[i] == 'X' || s[i] == 'x');
          if (Hex)
            i += 2;
          break;
      }
      if (i > l)
      {
        Code = i;
        return X;
      }
      if (Hex)
      {
        int Start = i;
        while (i <= l)
        {
          char c = s[i - 1];
          if (c >= '0' && c <= '9')
            d = c - '0';
          else if (c >= 'A' && c <= 'F')
            d = c - 'A' + 10;
          else if (c >= 'a' && c <= 'f')
            d = c - 'a' + 10;
          else
            break;
          // Hex values above MaxValue wrap into range instead of failing. With the 32-bit limits,
          // "$FFFFFFFF" returns -1 with Code 0.
          X = (X << 4) + d;
          if (X > MaxValue)
            X = MinValue - (MaxValue - X) - 1;
          if (X < MinValue)
            X = MaxValue - (MinValue - X) + 1;
          i++;
          // Stops after MaxHexLen digits. Any further character leaves i <= l, so Code points at
          // it: "$123456789" with the 32-bit limits reads eight digits and gives Code 10.
          if (i - Start >= MaxHexLen)
            break;
          Empty = false;
        }
      }
      else
      {
        while (i <= l)
        {
          char c = s[i - 1];
          if (c < '0' || c > '9')
            break;
          d = c - '0';
          long t;
          // Negative numbers accumulate downward so MinValue itself is reachable. "-2147483648"
          // with the 32-bit limits returns that value with Code 0.
          if (fNeg)
          {
            t = X * 10 - d;
            // t moving the wrong way means the 64-bit multiply overflowed, and parsing stops at
            // that digit.
            if (t > X)
              break;
            X = t;
          }
          else
          {
            t = X * 10 + d;
            if (t < X)
              break;
            X = t;
          }
          // Past the limits, X is wrapped into range and parsing stops without consuming the
          // digit.
          if (X > MaxValue)
          {
            X = MinValue - (MaxValue - X) - 1;
            break;
          }
          if (X < MinValue)
          {
            X = MaxValue - (MinValue - X) + 1;
            break;
          }
          i++;
          Empty = false;
        }
        // If wrapping left X with the opposite sign to the one parsed, i steps back one more
        // position.
        if (X != 0 && fNeg != (X < 0))
          i--;
      }
      // Code 0 needs every character consumed and at least one digit read.
      if (i <= l || Empty)
        Code = i;
      else
        Code = 0;
      return X;
    }

    
    public static int ValInt32([global::System.Runtime.InteropServices.InAttribute()] string s, ref int code)
    {
      // Eight hex digits cover exactly 32 bits.
      int Result = (int)ValInt64Cvt(s, ref code, -2147483648L, 2147483647L, 8);
      return Result;
    }

    internal static void InitMetaTypeMap()
    {
      if (MetaTypeMap == null)
        MetaTypeMap = new global::System.Collections.Hashtable();
    }
    
    internal static void AddtoMetaTypeMap(global::System.RuntimeTypeHandle ATypeHandle, object AClass)
    {
      // Copy-on-write: the table is cloned, extended and swapped in, so code holding the previous
      // table never sees it change. An existing entry for the handle is kept.
      global::System.Collections.Hashtable LHashtable = (MetaTypeMap.Clone() as global::System.Collections.Hashtable);
      if (LHashtable.Contains(ATypeHandle) == false)
      {
        LHashtable.Add(ATypeHandle, AClass);
      }
      MetaTypeMap = LHashtable;
    }
    
    public static Elrevia.Delphi.b GetMetaFromHandle(global::System.RuntimeTypeHandle ATypeHandle)
    {
      InitMetaTypeMap();
      global::System.Type t;
      b Result = MetaTypeMap[ATypeHandle] as b;
      if (Result == null)
      {
        global::System.Type typ = global::System.Type.GetTypeFromHandle(ATypeHandle);
        t = typ;
        if (t.IsSubclassOf(typeof(global::Elrevia.Delphi.b)) == false)
        {
          t = t.GetNestedType("@Meta" + t.Name, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
        }
        if (t != null)
        {
          Result = (t.GetField("@Instance").GetValue(null) as global::Elrevia.Delphi.b);
        }
        else
        {
          t = typ.BaseType;
          if (t != null)
          {
            var parent = GetMetaFromHandle(t.TypeHandle);
            t = parent.GetType();
            if (t.IsSubclassOf(typeof(global::Elrevia.Delphi.b)) == true)
            {
              global::System.Reflection.ConstructorInfo cnstrInf = t.GetConstructor(global::System.Type.EmptyTypes);
              if (cnstrInf != null)
              {
                Result = (cnstrInf.Invoke(null) as global::Elrevia.Delphi.b);
                Result.SetInstanceType(ATypeHandle);
              }
            }
          }
          if (Result == null)
            Result = new global::Elrevia.Delphi.b(ATypeHandle);
        }
        AddtoMetaTypeMap(ATypeHandle, Result);
      }
      return Result;
    }
    
    public static Elrevia.Delphi.b GetMetaFromObject(object Obj)
    {
      Elrevia.Delphi.b Result;
      if (Obj == null)
        Result = null;
      else if (Obj is Elrevia.Delphi.b)
        Result = Obj as Elrevia.Delphi.b;
      else Result = GetMetaFromHandle(global::System.Type.GetTypeHandle(Obj));
      return Result;
    }
    
    /// <summary>
    /// Precondition: the first public field returned for the object's type holds a boxed int.
    /// Anything else throws on the cast.
    /// </summary>
    internal static int GetMessageID(object Obj)
    {
      global::System.Reflection.FieldInfo fld = Obj.GetType().GetFields()[0];
      int Result = (int)fld.GetValue(Obj);
      return Result;
    }
    
    public static byte[] NewSet(int Size)
    {
      // Size counts bytes, and a negative Size gives an empty set.
      int n = Size;
      if (Size < 0)
        n = 0;
      byte[] Result = new byte[n];
      return Result;
    }

    public static void IncludeInSet(ref byte[] Dest, int Elem, int Size)
    {
      if (Dest == null)
        Dest = NewSet(Size);
      // Elem selects byte Elem/8 and bit Elem%8, so Elem 10 sets bit 2 of byte 1. Elements outside
      // 0 to Size*8-1 are ignored. An existing Dest must be at least Size bytes long.
      if (Elem >= 0 && Elem < (Size << 3))
      {
        Dest[Elem >> 3] = (byte)(Dest[Elem >> 3] | (1 << (Elem % 8)));
      }
    }
    
    public static int StrLength([global::System.Runtime.InteropServices.InAttribute()] string Dest)
    {
      int Result = 0;
      if (Dest != null)
        Result = Dest?.Length ?? 0;
      return Result;
    }
    
    /// <summary>
    /// Ordinal comparison by char code returning -1, 0 or 1. Null counts as empty and a proper
    /// prefix sorts first, so "ab" against "abc" gives -1.
    /// </summary>
    public static int StrCompare([global::System.Runtime.InteropServices.InAttribute()] string L, [global::System.Runtime.InteropServices.InAttribute()] string R)
    {
      int i;
      char LChar;
      char RChar;
      int ret;
      int l = StrLength(L);
      int r = StrLength(R);
      i = 1;
      while (i <= l && i <= r)
      {
        LChar = L[i - 1];
        RChar = R[i - 1];
        if (LChar != RChar)
        {
          if (LChar < RChar)
            return -1;
          return 1;
        }
        i = i + 1;
      }
      if (i <= l)
        ret = 1;
      else if (i <= r)
        ret = -1;
      else ret = 0;
      return ret;
    }
    
    /// <summary>
    /// Index1 is 1-based, and values below 1 start at the first character. Count is clipped to the
    /// end: StrCopy("hello", 4, 10) returns "lo". Count &lt;= 0, an empty S or Index1 past the end
    /// give "".
    /// </summary>
    public static string StrCopy([global::System.Runtime.InteropServices.InAttribute()] string S, int Index1, int Count)
    {
      int rlen;
      int h;
      string Result = "";
      if (Count > 0)
      {
        rlen = StrLength(S);
        if (rlen > 0 && Index1 <= rlen)
        {
          if (Index1 <= 0)
            h = 0;
          else h = Index1 - 1;
          if (Count > (rlen - h))
            Count = rlen - h;
          if (Count > 0)
            Result = S.Substring(h, Count);
        }
      }
      return Result;
    }
    
    public static string StrFromChar(char Val)
    {
      string Result = new string(Val, 1);
      return Result;
    }
    
    public static void Initialize()
    {
      GlobalObject = new d();
      // Encoding.Default is the system's ANSI code page.
      AnsiEncoding = global::System.Text.Encoding.Default;
      // The thread that runs the class constructor is recorded as the main thread.
      LMainThread = global::System.Threading.Thread.CurrentThread;
    }

    
    internal static global::System.Threading.Thread LMainThread;
    internal static int LastRandSeed;
    internal static global::System.Collections.Hashtable MetaTypeMap;
    internal static global::System.Collections.Hashtable MethodMaps;
    
    internal static _FinalizeHandler OnProcessExit;
  }
}
