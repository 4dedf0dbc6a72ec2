/*
 * Program entry point: the static constructor initializes the library System unit and then the
 * Sort unit before Main runs a TWinForm.
 */
namespace SortPrj.Units
{
	using System;
	using System.Windows.Forms;
	
	using Elrevia.Delphi;
	
	public sealed class SortPrj
	{
		
		static SortPrj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Sort.Units.Sort).TypeHandle);
		}
		/// <summary>
		/// Windows Forms requires the UI thread to run in a single-threaded COM apartment.
		/// </summary>
		[System.STAThread()] 
		public static void Main()
		{
			System.Windows.Forms.Application.Run(new global::Sort.TWinForm());
		}
	}
}
