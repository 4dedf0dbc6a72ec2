/*
 * Runs the System and SysUtils class constructors before the empty __ClassConstruct. SysUtils'
 * locale and format fields are therefore filled before this unit's initialization completes.
 */
namespace IntroductionDlg.Units
{
    public sealed class IntroductionDlg
    {
        static IntroductionDlg()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            IntroductionDlg.__ClassConstruct();
        }

        /// <summary>
        /// Unit initialization.
        /// </summary>
        public static void __ClassConstruct()
        {
        }
    }
}
