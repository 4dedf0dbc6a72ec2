/*
 * Defines TColorProp, which holds a name and an integer value, and its nested metaclass
 * MetaTColorProp, which creates instances and is passed as Self to the static class-level methods.
 * Every method in TColorProp only forwards to TObjectHelper. Static constructors chain
 * initialization: MetaTColorProp forces TColorProp's, which forces Balloon.Units.Balloon's.
 * BalloonSave and BalloonEdit each force Elrevia.Delphi.Units.System's static initialization and
 * then call an empty _InitExpData.
 */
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
		public class MetaTColorProp : TObjectClass
		{
			/// <summary>
			/// The single shared metaclass object, set once by the static constructor below.
			/// </summary>
			public static MetaTColorProp Instance;
			
			public MetaTColorProp()
			{
				this.FInstanceTypeHandle = typeof(TColorProp).TypeHandle;
			}
			
			static MetaTColorProp()
			{
				// Instance is assigned before TColorProp's static initialization is forced, so it
				// is already non-null while that runs.
				MetaTColorProp.Instance = new MetaTColorProp();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColorProp).TypeHandle);
			}
			
			/// <summary>
			/// Returns the new TColorProp typed as object, so callers must cast it.
			/// </summary>
			public virtual object CreateInstance()
			{
				object result = new TColorProp();
				return result;
			}
		}
		
		/// <summary>
		/// Plain public fields with no checks; they default to null and 0 until set.
		/// </summary>
		public string Name;
		public int Value;
		
		static TColorProp()
		{
			// Makes sure Balloon.Units.Balloon is initialized before TColorProp is first used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Balloon.Units.Balloon).TypeHandle);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(TObjectClass))]
		public TObjectClass ClassType()
		{
			TObjectClass result = TObjectHelper.ClassType(this);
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
		[return: TAliasType(typeof(TObjectClass))]
		public static TObjectClass ClassParent(MetaTColorProp Self)
		{
			TObjectClass result = TObjectHelper.ClassParent(Self);
			return result;
		}
		
		[TMethod(4)]
		public static global::System.Type ClassInfo(MetaTColorProp Self)
		{
			global::System.Type result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		
		[TMethod(4)]
		public static bool InheritsFrom(MetaTColorProp Self, TObjectClass AClass)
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
namespace BalloonSave.Units
{
	public sealed class BalloonSave
	{
		static BalloonSave()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			// Runs only after the System unit has been initialized.
			_InitExpData();
		}
		
		/// <summary>
		/// Empty, so the static constructor's only effect is forcing the System unit's
		/// initialization.
		/// </summary>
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
