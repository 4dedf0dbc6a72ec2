/*
 * Chains static initializers and supplies a metaclass object that builds the form. Merge2Form's
 * static constructor forces the Merge2.Units.Merge2 type initializer, which in turn requests
 * Merge2Form's. The runtime does not restart a type initializer already running on the same
 * thread, so the cycle ends. MetaMerge2Form keeps one shared Instance and records the form's type
 * handle when constructed.
 */
namespace Merge2
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Delphi;

	/// <summary>
	/// Summary description for Form~Merge2.
	/// </summary>
    [Elrevia.Delphi.TUnitName("Merge2")]
    public partial class Merge2Form : System.Windows.Forms.Form
    {
		static Merge2Form()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Merge2.Units.Merge2).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[System.CLSCompliantAttribute(false)]
		public class MetaMerge2Form : Elrevia.Delphi.Class
		{
			static MetaMerge2Form()
			{
				// Instance is set before Merge2Form's initializer is requested, so it is already
				// non-null when that chain runs.
				Instance = new Merge2Form.MetaMerge2Form();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Merge2Form).TypeHandle);
			}
#line 11 "Form~Merge2.pas"
			public static Merge2Form.MetaMerge2Form Instance = null;
			/// <summary>
			/// Returns a new form on each call, and InitializeComponent runs inside that form's
			/// constructor.
			/// </summary>
			public virtual object CreateInstance()
			{
				object Result;
				Result = new Merge2Form();
				return Result;
			}
			public MetaMerge2Form() : base()
			{
				this.FInstanceTypeHandle = typeof(Merge2Form).TypeHandle;
			}
		};
#line 9 "Form~Merge2.pas"
	} // Merge2Form
#line 22 "Form~Merge2.pas"
} // Merge2
namespace Merge2.Units
{
	using System;
	using System.Windows.Forms;
	using Elrevia.Delphi;

	internal class Merge2
	{
		static Merge2()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Merge2.Merge2Form).TypeHandle);
		}
	} // Merge2
#line 22 "Form~Merge2.pas"
} // Merge2.Units
