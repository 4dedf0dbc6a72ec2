using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Elrevia.Delphi
{
    /// <summary>
    /// Names the unit a class was declared in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public readonly string UnitName;
        public TUnitNameAttribute(string AUnitName) { UnitName = AUnitName; }
    }

    /// <summary>
    /// Marks a static method that stands for a class method; the argument is its kind.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TMethodAttribute : Attribute
    {
        public readonly int Kind;
        public TMethodAttribute(int AKind) { Kind = AKind; }
    }

    /// <summary>
    /// Names the type a value stands for where the declared type is wider.
    /// </summary>
    [AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Parameter | AttributeTargets.Field)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public readonly Type AliasType;
        public TAliasTypeAttribute(Type AType) { AliasType = AType; }
    }

    public sealed class TSubrangeAttribute : Attribute { }
    public sealed class TUniqueTypeModifier : Attribute { }
    public sealed class TSetElementTypeAttribute : Attribute { }
    public sealed class TAliasAttribute : Attribute { }
    public sealed class TClassHelperAttribute : Attribute { }
    public sealed class RuntimeRequiredAttribute : Attribute { }
    public sealed class TResourceKeyStringAttribute : Attribute { }
    public sealed class ExtendedAttribute : Attribute { }

    public sealed class TUInt32SubrangeAttribute : Attribute
    {
        public readonly uint MinValue, MaxValue;
        public readonly Type BaseType;
        public TUInt32SubrangeAttribute(uint AMinValue, uint AMaxValue, Type ABaseType) { MinValue = AMinValue; MaxValue = AMaxValue; BaseType = ABaseType; }
    }

    public sealed class TInt32SubrangeAttribute : Attribute
    {
        public readonly int MinValue, MaxValue;
        public readonly Type BaseType;
        public TInt32SubrangeAttribute(int AMinValue, int AMaxValue, Type ABaseType) { MinValue = AMinValue; MaxValue = AMaxValue; BaseType = ABaseType; }
    }

    /// <summary>
    /// Marks a method that handles the message whose ID is given; TObjectHelper.Dispatch calls it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MessageMethodAttribute : Attribute
    {
        public readonly int ID;
        public MessageMethodAttribute(int AID) { ID = AID; }
    }

    public class TClassHelperBase { }
    public class TAliasTypeBase { }

    public class EConvertError : Exception
    {
        public EConvertError(string Message) : base(Message) { }
    }

    /// <summary>
    /// A four-byte Win32 BOOL: any non-zero value is true.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LongBool
    {
        public int Value;
        public static implicit operator bool(LongBool AValue) { return AValue.Value != 0; }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct AnsiChar
    {
        public byte Value;
    }

    /// <summary>
    /// The object that units lock on.
    /// </summary>
    public class TSyncObject { }

    /// <summary>
    /// Metaclass: one instance stands for a class (its instance type) and is what the
    /// System lookups return. Class and ClassReference are the same thing under other names.
    /// </summary>
    public class TObjectClass
    {
        protected RuntimeTypeHandle FInstanceTypeHandle;
        public TObjectClass() { }
        public TObjectClass(RuntimeTypeHandle ATypeHandle) { FInstanceTypeHandle = ATypeHandle; }
        public void SetInstanceType(RuntimeTypeHandle ATypeHandle) { FInstanceTypeHandle = ATypeHandle; }
        internal Type InstanceType { get { return Type.GetTypeFromHandle(FInstanceTypeHandle); } }
    }
    public class Class : TObjectClass { }
    public class ClassReference : TObjectClass { }

    /// <summary>
    /// The TObject services that classes forward to: names and parents of metaclasses, method
    /// and field lookup by name, message dispatch and freeing with its notifications.
    /// </summary>
    public sealed class TObjectHelper
    {
        public static void Free(object Self)
        {
            if (Self == null)
                return;
            IFreeNotify Notify = Self as IFreeNotify;
            if (Notify != null)
                Notify.BeforeFree();
            if (Units.System.VCLFreeNotify != null)
                Units.System.VCLFreeNotify(Self);
            IDisposable Disposable = Self as IDisposable;
            if (Disposable != null)
                Disposable.Dispose();
        }

        public static TObjectClass ClassType(object Self)
        {
            return Units.System.GetMetaFromObject(Self);
        }

        /// <summary>
        /// With TraditionalClassNames the bare type name ("TColorProp"), otherwise the full one
        /// ("Balloon.TColorProp"); the VCLGetClassName hook has the last word.
        /// </summary>
        public static string ClassName(TObjectClass Self)
        {
            Type AType = ClassInfo(Self);
            string Result = Units.System.TraditionalClassNames ? AType.Name : AType.FullName;
            if (Units.System.VCLGetClassName != null)
                Result = Units.System.VCLGetClassName(AType, Result);
            return Result;
        }

        public static bool ClassNameIs(TObjectClass Self, string Name)
        {
            return string.Compare(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static TObjectClass ClassParent(TObjectClass Self)
        {
            Type Parent = ClassInfo(Self).BaseType;
            return Parent == null ? null : Units.System.GetMetaFromHandle(Parent.TypeHandle);
        }

        public static Type ClassInfo(TObjectClass Self)
        {
            return Self.InstanceType;
        }

        public static bool InheritsFrom(TObjectClass Self, TObjectClass AClass)
        {
            if (AClass == null)
                return false;
            Type AType = ClassInfo(Self), Other = ClassInfo(AClass);
            return AType == Other || AType.IsSubclassOf(Other);
        }

        /// <summary>
        /// The proxy, when installed, answers first; otherwise the public or non-public method
        /// of that name (case ignored), remembered per class in MethodMaps. Null when none.
        /// </summary>
        public static MemberInfo MethodAddress(TObjectClass Self, string AName)
        {
            MemberInfo Result = null;
            if (Units.System.ProxySystemSupport != null && Units.System.ProxySystemSupport.GetMethodAddress(Self, AName, out Result))
                return Result;
            Type AType = ClassInfo(Self);
            lock (typeof(TObjectHelper))
            {
                if (Units.System.MethodMaps == null)
                    Units.System.MethodMaps = new Hashtable();
                Hashtable Map = Units.System.MethodMaps[AType] as Hashtable;
                if (Map == null)
                    Units.System.MethodMaps[AType] = Map = new Hashtable(StringComparer.OrdinalIgnoreCase);
                if (!Map.Contains(AName))
                {
                    MemberInfo[] Found = AType.GetMember(AName, MemberTypes.Method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase);
                    Map[AName] = Found.Length > 0 ? Found[0] : null;
                }
                Result = Map[AName] as MemberInfo;
            }
            return Result;
        }

        public static string MethodName(TObjectClass Self, MemberInfo ACode)
        {
            if (ACode == null || !ACode.DeclaringType.IsAssignableFrom(ClassInfo(Self)))
                return "";
            return ACode.Name;
        }

        /// <summary>
        /// The field of that name (case ignored), or null.
        /// </summary>
        public static object FieldAddress(object Self, string AName)
        {
            return Self.GetType().GetField(AName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>
        /// Calls the method marked with the message's ID (its first public field); a message no
        /// method handles is left alone.
        /// </summary>
        public static void Dispatch(object Self, ref object Message)
        {
            int ID = Units.System.GetMessageID(Message);
            for (Type AType = Self.GetType(); AType != null; AType = AType.BaseType)
                foreach (MethodInfo Method in AType.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    foreach (MessageMethodAttribute Attr in Method.GetCustomAttributes(typeof(MessageMethodAttribute), false))
                        if (Attr.ID == ID)
                        {
                            object[] Args = new object[] { Message };
                            Method.Invoke(Self, Args);
                            Message = Args[0];
                            return;
                        }
        }
    }
}

namespace Elrevia.Delphi.Utils { }
namespace Elrevia.Vcl.Types { }

namespace Elrevia.Vcl
{
    [StructLayout(LayoutKind.Sequential)]
    public struct _cpinfo
    {
        public uint MaxCharSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] DefaultChar;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] LeadByte;
        public void __Initialize__() { DefaultChar = new byte[2]; LeadByte = new byte[12]; }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct _OSVERSIONINFO
    {
        public uint dwOSVersionInfoSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
        public uint dwPlatformId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
    }

    public struct TSysLocale
    {
        public int DefaultLCID, PriLangID, SubLangID;
        public bool MiddleEast, FarEast;
    }

    public struct TRect { public int Left, Top, Right, Bottom; }
    public struct TPoint { public int X, Y; }
    public struct TSize { public int cx, cy; }
}
