using System;
using System.Windows.Forms;

namespace RelatedLinePrj.Units
{
	public sealed class RelatedLinePrj
	{

		/// <summary>
		/// Windows Forms and the ActiveX timeline need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new global::RelatedLine.TWinForm());
		}

		/// <summary>
		/// Initializes the Delphi runtime and then the program's units before Main runs.
		/// </summary>
		static RelatedLinePrj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RelatedLineSave.Units.RelatedLineSave).TypeHandle);
		}
    }
}
