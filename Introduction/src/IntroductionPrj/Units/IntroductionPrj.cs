using System;
using System.Runtime.CompilerServices;

namespace IntroductionPrj.Units
{
#pragma warning disable 1591
    public sealed class IntroductionPrj
    {
        /// <summary>
        /// Loads the runtime, Introduction and IntroductionDlg units before Main starts, so
        /// their class constructors have run when the form is created.
        /// </summary>
        static IntroductionPrj()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Introduction.Units.Introduction).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IntroductionDlg.Units.IntroductionDlg).TypeHandle);
        }

        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThreadAttribute]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(new Introduction.TWinForm());
        }
    }
#pragma warning restore 1591
}
