using System;
using System.Windows.Forms;

namespace BalloonPrj.Units
{
	public sealed class BalloonPrj
	{

		/// <summary>
		/// Windows Forms and the ActiveX timeline need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new global::Balloon.TWinForm());
		}

		/// <summary>
		/// Initializes the Delphi runtime and then the program's units before Main runs.
		/// </summary>
		static BalloonPrj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Balloon.Units.Balloon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::BalloonEdit.Units.BalloonEdit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::BalloonSave.Units.BalloonSave).TypeHandle);
		}
    }
}
