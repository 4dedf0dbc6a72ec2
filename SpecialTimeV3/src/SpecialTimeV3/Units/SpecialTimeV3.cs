/*
 * The static constructor forces the referenced System unit type's class constructor to run before
 * this class's empty initializer.
 */
namespace SpecialTimeV3.Units
{
    public sealed class SpecialTimeV3
    {
        static SpecialTimeV3()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            __ClassInit__();
        }

        public static void __ClassInit__()
        {
        }
    }
}
