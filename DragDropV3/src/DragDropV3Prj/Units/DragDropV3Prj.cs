/*
 * Forces two units' static initialization to run first, then starts the Windows Forms message loop
 * with a new main form.
 */
using System;
using System.Windows.Forms;

namespace DragDropV3Prj.Units
{
	public sealed class DragDropV3Prj
	{
		static DragDropV3Prj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DragDropV3.Units.DragDropV3).TypeHandle);
		}

		/// <summary>
		/// Windows Forms requires a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new global::DragDropV3.TWinForm());
		}
	}
}
