/*
 * Unit class whose static constructor readies the library System unit before calling its empty
 * Initialize.
 */
namespace Sort.Units
{
	using System.Windows.Forms;
	
	using Elrevia.Delphi;
	
	public sealed class Sort
	{
		
		private class UnitTypes
		{
			private global::Sort.TWinForm TWinForm;
		}
		static Sort()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			Initialize();
		}

	    public static void Initialize()
	    {
	    }
	}
}
