using System;
using System.Windows.Forms;

namespace ProgressPrj.Units
{
	public sealed class ProgressPrj
	{

		/// <summary>
		/// Windows Forms and the ActiveX timeline need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new global::Progress.TWinForm());
		}

		/// <summary>
		/// Initializes the Delphi runtime and then the program's units before Main runs.
		/// </summary>
		static ProgressPrj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Progress.Units.Progress).TypeHandle);
		}
    }
}
