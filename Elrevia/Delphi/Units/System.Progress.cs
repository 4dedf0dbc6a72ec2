using Elrevia.Vcl;

namespace Elrevia.Delphi.Units {
    public sealed partial class System {
        public static object RootObject;
        /// <summary>
        /// Each thread sees its own value, which starts null on every thread.
        /// </summary>
        [global::System.ThreadStaticAttribute]
        public static object ThreadLocalObject;
        public static int ValInt32Cvt(string s, ref int code) {
            // The Int32 range, with 8 hex digits being exactly 32 bits.
            var result = (int)ValInt64Cvt(s, ref code, int.MinValue, int.MaxValue, 8);
            return result;
        }
        public static TObjectClass GetMetaType(global::System.RuntimeTypeHandle ATypeHandle) {
            InitMetaTypeMap();
            global::System.Type metaType;
            var result = MetaTypeMap[ATypeHandle] as TObjectClass;
            if (result == null) {
                var type = global::System.Type.GetTypeFromHandle(ATypeHandle);
                metaType = type;
                if (!metaType.IsSubclassOf(typeof(TObjectClass))) {
                    metaType = metaType.GetNestedType(string.Concat("Meta", metaType.Name), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
                }
                if (metaType != null) {
                    result = metaType.GetField("Instance").GetValue(null) as TObjectClass;
                } else {
                    metaType = type.BaseType;
                    if (metaType != null) {
                        var baseMeta = GetMetaType(metaType.TypeHandle);
                        metaType = baseMeta.GetType();
                        if (metaType.IsSubclassOf(typeof(TObjectClass))) {
                            var constructor = metaType.GetConstructor(global::System.Type.EmptyTypes);
                            if (constructor != null) {
                                result = constructor.Invoke(null) as TObjectClass;
                                result.SetInstanceType(ATypeHandle);
                            }
                        }
                    }
                    if (result == null) {
                        result = new TObjectClass(ATypeHandle);
                    }
                }
                AddtoMetaTypeMap(ATypeHandle, result);
            }
            return result;
        }
        public static TObjectClass GetMetaTypeOfObject(object Obj) {
            TObjectClass result;
            // A null object has no metaclass. An object that is already a TObjectClass counts as
            // its own metaclass.
            if (Obj == null) {
                result = null;
            } else if (Obj is TObjectClass) {
                result = Obj as TObjectClass;
            } else {
                result = GetMetaType(global::System.Type.GetTypeHandle(Obj));
            }
            return result;
        }
        public static byte[] AllocBytes(int Size) {
            var count = Size;
            // A negative size yields an empty array rather than an exception.
            if (Size < 0) {
                count = 0;
            }
            var result = new byte[count];
            return result;
        }
        public static void SetBit(ref byte[] Dest, int Elem, int Size) {
            if (Dest == null) {
                Dest = AllocBytes(Size);
            }
            // Elem is a bit index and Size is a byte count. Bits outside Size*8 are ignored. For
            // example, Elem 10 sets mask 0x04 in byte 1.
            if (Elem >= 0 && Elem < (Size << 3)) {
                Dest[Elem / 8] = (byte)(Dest[Elem / 8] | (1 << Elem % 8));
            }
        }
        /// <summary>
        /// Compares ordinally by UTF-16 code unit, with null treated as empty. When one string is a
        /// prefix of the other, the shorter sorts first, so "ab" against "abc" gives -1.
        /// </summary>
        public static int CompareStrings(string L, string R) {
            int result;
            var leftLength = StrLength(L);
            var rightLength = StrLength(R);
            var i = 1;
            for (; i <= leftLength && i <= rightLength; i++) {
                var ch = L[i - 1];
                var ch1 = R[i - 1];
                if (ch != ch1) {
                    if (ch < ch1) {
                        return -1;
                    }
                    return 1;
                }
            }
            if (i <= leftLength) {
                result = 1;
            } else if (i <= rightLength) {
                result = -1;
            } else {
                result = 0;
            }
            return result;
        }
        /// <summary>
        /// Index1 is 1-based, and values of 0 or below start at the first character. Count is
        /// clipped to what remains, so ("hello", 2, 10) gives "ello". A zero or negative Count, or
        /// a start past the end, gives "".
        /// </summary>
        public static string CopyString(string S, int Index1, int Count) {
            int length, index0;
            var result = "";
            if (Count > 0) {
                length = StrLength(S);
                if (length > 0 && Index1 <= length) {
                    if (Index1 <= 0) {
                        index0 = 0;
                    } else {
                        index0 = Index1 - 1;
                    }
                    if (Count > (length - index0)) {
                        Count = length - index0;
                    }
                    if (Count > 0) {
                        result = S.Substring(index0, Count);
                    }
                }
            }
            return result;
        }
        public static string CharToString(char Val) {
            var result = new string(Val, 1);
            return result;
        }
        public static void InitSystem() {
            RootObject = new TSyncObject();
            // Encoding.Default is the system ANSI code page.
            AnsiEncoding = global::System.Text.Encoding.Default;
            // Records whichever thread first touches this class, since that thread runs the static
            // constructor.
            LMainThread = global::System.Threading.Thread.CurrentThread;
        }
    }
}
namespace Elrevia.Vcl.Units {
    public sealed partial class Types {
        public static void InitTypes() {
        }
    }
    internal sealed partial class Windows {
        internal static void InitWindows() {
        }
    }
    public sealed partial class SysConst {
        public static void InitSysConst() {
        }
    }
}
