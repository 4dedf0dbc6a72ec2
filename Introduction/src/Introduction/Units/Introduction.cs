/*
 * Forces the class constructors of the System unit, IntroductionDlg and SysUtils to run, in that
 * order, before the empty __ClassConstruct. As a result, SysUtils' format fields are filled as
 * soon as this type is first used.
 */
namespace Introduction.Units
{
    public sealed class Introduction
    {
        static Introduction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IntroductionDlg.Units.IntroductionDlg).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            Introduction.__ClassConstruct();
        }

        /// <summary>
        /// Unit initialization.
        /// </summary>
        public static void __ClassConstruct()
        {
        }
    }
}
