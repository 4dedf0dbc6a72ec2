/*
 * Runs the library's System unit initialization, then an empty class init hook, and declares a
 * holder for a TWinForm.
 */
namespace HitTest.Units
{
    public sealed class HitTest
    {
        /// <summary>
        /// The library unit is initialized before __ClassInit__ runs.
        /// </summary>
        static HitTest()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            __ClassInit__();
        }

        public static void __ClassInit__()
        {
        }

        private sealed class FormVariables
        {
            // Form Variables
            internal TWinForm TWinForm;
        }
    }

}
