namespace DragDropV3.Units
{
    public sealed class DragDropV3
    {
        static DragDropV3()
        {
            // Runs the Delphi runtime initialization first, then this unit's __ClassInit__, which
            // is empty.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            __ClassInit__();
        }

        public static void __ClassInit__()
        {
        }
    }
}
