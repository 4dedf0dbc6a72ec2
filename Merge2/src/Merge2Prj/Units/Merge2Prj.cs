using System;
using System.Windows.Forms;

namespace Merge2Prj.Units
{
	public sealed class Merge2Prj
	{

		/// <summary>
		/// Windows Forms and the ActiveX timeline need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new global::Merge.MergeForm());
		}

		/// <summary>
		/// Initializes the Delphi runtime and then the program's units before Main runs.
		/// </summary>
		static Merge2Prj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Merge.Units.Merge).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Merge2.Units.Merge2).TypeHandle);
		}
    }
}
