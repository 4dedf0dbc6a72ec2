/*
 * Entry point: the static constructor forces two types' class constructors to run before Main,
 * which then runs a TWinForm as the main window.
 */
using System;
using System.Windows.Forms;
using Elrevia.Delphi;
using SpecialTimeV3;

namespace SpecialTimeV3Prj.Units {
  using System.Runtime.CompilerServices; sealed public class SpecialTimeV3Prj {
    static SpecialTimeV3Prj() {
      RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(global::SpecialTimeV3.Units.SpecialTimeV3).TypeHandle);
    }

    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    public static void Main() {Application.Run(new TWinForm());}
  }
}
