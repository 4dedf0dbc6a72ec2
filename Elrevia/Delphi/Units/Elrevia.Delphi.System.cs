/*
 * Maps .NET types to their Delphi-style metaclass objects and provides small runtime helpers for
 * set bitmaps and one-character strings. GetMetaFromObject passes either an existing metaclass or
 * an object's runtime type handle to GetMetaFromHandle. That method first checks the shared
 * MetaTypeMap. On a miss it finds, builds or inherits a metaclass and stores it back. A metaclass
 * is found through a nested type named "Meta" plus the type name that exposes a static Instance
 * field, so a form such as MergeForm takes part by declaring that pair.
 */
using System;
using System.Linq;
using System.Text;

namespace Elrevia.Delphi.Units
{
  public sealed partial class System
  {
    /// <summary>
    /// Process-wide slot shared by every thread, unlike ThreadObject below.
    /// </summary>
    public static object GlobalObject;
    /// <summary>
    /// ThreadStatic gives each thread its own copy of ThreadObject, starting as null on each
    /// thread.
    /// </summary>
    [ThreadStaticAttribute]
    public static object ThreadObject;
    
#region Internal types
    /// <summary>
    /// Holds one private field per type the unit declares or aliases; it has no methods, and its
    /// fields only name those types.
    /// </summary>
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
    
    public static Elrevia.Delphi.TObjectClass GetMetaFromHandle(global::System.RuntimeTypeHandle ATypeHandle)
    {
      // The map is prepared before the lookup below reads it.
      InitMetaTypeMap();
      global::System.Type t;
      TObjectClass Result = MetaTypeMap[ATypeHandle] as TObjectClass;
      // A cache miss: the metaclass is worked out by reflection and then stored so later calls can
      // skip this path.
      if (Result == null)
      {
        global::System.Type typ = global::System.Type.GetTypeFromHandle(ATypeHandle);
        t = typ;
        // A type that is itself a metaclass is read directly; any other type is looked up through
        // its nested metaclass, e.g. MergeForm resolves to MergeForm.MergeFormMeta.
        if (t.IsSubclassOf(typeof(global::Elrevia.Delphi.TObjectClass)) == false)
        {
          t = t.GetNestedType("Meta" + t.Name, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
        }
        if (t != null)
        {
          // Metaclasses expose their singleton through a static field named Instance, read here
          // with a null target.
          Result = (t.GetField("Instance").GetValue(null) as global::Elrevia.Delphi.TObjectClass);
        }
        else
        {
          // With no nested metaclass, the type inherits from its nearest ancestor. The recursion
          // climbs BaseType, and System.Object has no base, so the climb ends there with a plain
          // TObjectClass.
          t = typ.BaseType;
          if (t != null)
          {
            var parent = GetMetaFromHandle(t.TypeHandle);
            t = parent.GetType();
            if (t.IsSubclassOf(typeof(global::Elrevia.Delphi.TObjectClass)) == true)
            {
              global::System.Reflection.ConstructorInfo cnstrInf = t.GetConstructor(global::System.Type.EmptyTypes);
              if (cnstrInf != null)
              {
                // A fresh instance of the parent's metaclass class is made so that its instance
                // type can point at this handle while the parent's cached metaclass stays
                // unchanged.
                Result = (cnstrInf.Invoke(null) as global::Elrevia.Delphi.TObjectClass);
                Result.SetInstanceType(ATypeHandle);
              }
            }
          }
          // Fallback when the parent metaclass class has no parameterless constructor.
          if (Result == null)
            Result = new global::Elrevia.Delphi.TObjectClass(ATypeHandle);
        }
        AddtoMetaTypeMap(ATypeHandle, Result);
      }
      return Result;
    }
    
    /// <summary>
    /// A metaclass passed in is returned as itself, not as the metaclass of its class; null gives
    /// null; anything else is looked up by its runtime type.
    /// </summary>
    public static Elrevia.Delphi.TObjectClass GetMetaFromObject(object Obj)
    {
      Elrevia.Delphi.TObjectClass Result;
      if (Obj == null)
        Result = null;
      else if (Obj is Elrevia.Delphi.TObjectClass)
        Result = Obj as Elrevia.Delphi.TObjectClass;
      else Result = GetMetaFromHandle(global::System.Type.GetTypeHandle(Obj));
      return Result;
    }
    

    /// <summary>
    /// Sets bit Elem in a set stored as Size bytes, lowest bit first within each byte. Example:
    /// with Elem 10 and Size 4, the range is 0..31, so byte 10 &gt;&gt; 3 = 1 gets mask 1 &lt;&lt;
    /// 2 = 4. Elements outside the range are ignored without error, and a null set is allocated
    /// first.
    /// </summary>
    public static void IncludeInSet(ref byte[] Dest, int Elem, int Size)
    {
      if (Dest == null)
        Dest = NewSet(Size);
      if (Elem >= 0 && Elem < (Size << 3))
      {
        Dest[Elem >> 3] = (byte)(Dest[Elem >> 3] | (1 << (Elem % 8)));
      }
    }
    
    
    public static string StrFromChar(char Val)
    {
      string Result = new string(Val, 1);
      return Result;
    }
    
  }
}
