/*
 * Program entry point: it initializes the library and HitTest units, then runs TWinForm as the
 * main window on an STA thread.
 */
using System;
using System.Windows.Forms;
using HitTest;

namespace HitTestPrj.Units
{
	public sealed class HitTestPrj
	{

		[STAThread]
		public static void Main()
		{
			Application.Run(new TWinForm());
		}

		/// <summary>
		/// This runs before Main, so both units are initialized before the form is created.
		/// </summary>
		static HitTestPrj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HitTest.Units.HitTest).TypeHandle);
		}
    }
}
