using System.ComponentModel;
using AxKnTViewLib;
namespace Progress {
    [Elrevia.Delphi.TUnitName("Progress")]
    public class TWinForm : System.Windows.Forms.Form {
        private System.ComponentModel.Container Components;
        private AxKnTViewLib.AxKnTView KnTView1;
        private System.Windows.Forms.TextBox lblDescription;
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TWinForm));
            this.KnTView1 = new AxKnTViewLib.AxKnTView();
            this.lblDescription = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
            this.SuspendLayout();
            this.KnTView1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.KnTView1.Location = new System.Drawing.Point(0, 64);
            this.KnTView1.Name = "KnTView1";
            this.KnTView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("KnTView1.OcxState")));
            this.KnTView1.Size = new System.Drawing.Size(416, 264);
            this.KnTView1.TabIndex = 0;
            this.KnTView1.AfterPieceAdd += new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(this.KnTView1_AfterPieceAdd);
            this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDescription.Location = new System.Drawing.Point(8, 8);
            this.lblDescription.Multiline = true;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.ReadOnly = true;
            this.lblDescription.Size = new System.Drawing.Size(392, 56);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "ピースに対して達成率を百分率で設定できます。達成率はピース バーと同様の豊富な形状パターンのいずれかを使用して表示することができます。１つのピースに対して複数の達成率を設定することができ、達成率の指定は終了パーセントだけでなく開始パーセントも指定することが可能です。";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(412, 326);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.KnTView1);
            this.Name = "TWinForm";
            this.Text = "ﾀｲﾑ ﾋﾞｭｰ 機能紹介 - 達成率";
            this.Load += new System.EventHandler(this.TWinForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
            this.ResumeLayout(false);
        }
        private void TWinForm_Load(object sender, System.EventArgs e) {
            this.KnTView1.ViewTopTime = "2000/7/31";
            this.KnTView1.TimeScale.Large.Unit = KnTViewLib.TivScaleUnit.ivWeek;
            this.KnTView1.TimeScale.Large.Interval = ((byte)(1));
            this.KnTView1.TimeScale.Large.Format = "yyyy年m月d日";
            this.KnTView1.TimeScale.Medium.Unit = KnTViewLib.TivScaleUnit.ivDay;
            this.KnTView1.TimeScale.Medium.Format = "d";
            this.KnTView1.TimeScale.Small.Unit = KnTViewLib.TivScaleUnit.ivDay;
            this.KnTView1.TimeScale.Small.Interval = ((byte)(1));
            // Each day of the small scale is split into two 12-hour subdivisions.
            this.KnTView1.TimeScale.Small.SubUnit = KnTViewLib.TivScaleUnit.ivHour;
            this.KnTView1.TimeScale.Small.SubInterval = ((byte)(12));
            this.KnTView1.TimeScale.WidthPerScale = ((float)(20));
            ((KnTViewLib.ColumnHeader)(this.KnTView1.ColumnHeaders.Item(((byte)(1))))).Text = "列1";
            ((KnTViewLib.ColumnHeader)(this.KnTView1.ColumnHeaders.Item(((byte)(1))))).Width = ((float)(50));
            int cellCount, cellEnd, cellStart, itemIndex, cellIndex;
            // The items are 1-based, and this adds exactly four, which pieces 1 to 4 below rely
            // on.
            for (var row = 1; row != 5; row++) {
                this.KnTView1.Items.Add(null, null);
                ((KnTViewLib.Pieces)(this.KnTView1.Items.Item((object)row).Pieces)).Format = "m/d(ddd)";
            };
            var itemCount = this.KnTView1.Items.Count;
            var firstItem = 1;
            if (itemCount >= firstItem) {
                // The bound becomes exclusive for the != loop. With no items, the whole fill is
                // skipped.
                ++itemCount;
                for (var itemNo = firstItem; itemNo != itemCount; itemNo++) {
                    var item = this.KnTView1.Items.Item(itemNo);
                    cellCount = item.Cells.Count;
                    var firstCell = 1;
                    cellEnd = cellCount;
                    cellStart = firstCell;
                    if (cellEnd >= cellStart) {
                        // Same inclusive-to-exclusive step for the cells. An item without cells is
                        // skipped.
                        ++cellEnd;
                        for (var cellNo = cellStart; cellNo != cellEnd; cellNo++) {
                            var cell = item.Cells.Item(cellNo);
                            itemIndex = item.Index;
                            var s = System.Convert.ToString(itemIndex);
                            cellIndex = cell.Index;
                            var s2 = System.Convert.ToString(cellIndex);
                            // Labels each cell with its own 1-based item and cell indexes.
                            cell.Value = "ｾﾙ(" + s + "," + s2 + ")";
                        };
                    }
                };
            }
            var piece1 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(1))).Pieces)).Add(null, null);
            piece1.Start = "2000/8/1";
            piece1.Finish = "2000/8/4";
            var progress = ((KnTViewLib.Progresses)(piece1.Progresses)).Add(null, null);
            // Percentages are fractions, so 0.6 marks 60% of the piece from its start.
            progress.PercentTo = 0.6D;
            var caption = ((KnTViewLib.PieceCaptions)(piece1.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctWithPct;
            var piece2 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(2))).Pieces)).Add(null, null);
            piece2.Start = "2000/8/5";
            piece2.Finish = "2000/8/8";
            progress = ((KnTViewLib.Progresses)(piece2.Progresses)).Add(null, null);
            // Gives a band from 30% to 70% rather than from 0.
            progress.PercentFrom = 0.3D;
            progress.PercentTo = 0.7D;
            caption = ((KnTViewLib.PieceCaptions)(piece2.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctPct;
            var piece3 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(3))).Pieces)).Add(null, null);
            piece3.Start = "2000/8/11";
            piece3.Finish = "2000/8/15";
            var barShape = ((KnTViewLib.BarShape)(piece3.BarShape));
            barShape.Shape = KnTViewLib.TivBarShape.ivProgressBar;
            var line = ((KnTViewLib.LineFormat)(barShape.Line));
            line.Style = KnTViewLib.TivLineStyle.ivLineSingle;
            var fill = ((KnTViewLib.FillFormat)(barShape.Fill));
            fill.Pattern = KnTViewLib.TivFillPattern.ivCross2;
            fill.BackColor = (uint)(this.RGB(0, 0, 255));
            // Two progress bars share this piece: an 80% full bar and a 50% thin bar over the
            // blue-filled body.
            progress = ((KnTViewLib.Progresses)(piece3.Progresses)).Add(null, null);
            progress.PercentTo = 0.8D;
            progress.Shape = KnTViewLib.TivBarShape.ivBar;
            line = ((KnTViewLib.LineFormat)(progress.Line));
            line.Style = KnTViewLib.TivLineStyle.ivLineSingle;
            fill = ((KnTViewLib.FillFormat)(progress.Fill));
            fill.Pattern = KnTViewLib.TivFillPattern.ivCross2;
            fill.BackColor = (uint)(this.RGB(255, 0, 0));
            progress = ((KnTViewLib.Progresses)(piece3.Progresses)).Add(null, null);
            progress.PercentTo = 0.5D;
            progress.Shape = KnTViewLib.TivBarShape.ivThinBar;
            line = ((KnTViewLib.LineFormat)(progress.Line));
            line.Style = KnTViewLib.TivLineStyle.ivLineSingle;
            fill = ((KnTViewLib.FillFormat)(progress.Fill));
            fill.Pattern = KnTViewLib.TivFillPattern.ivCross2;
            fill.BackColor = (uint)(this.RGB(255, 0, 0));
            caption = ((KnTViewLib.PieceCaptions)(piece3.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowRight;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivFinish;
            caption = ((KnTViewLib.PieceCaptions)(piece3.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivStart;
            caption = ((KnTViewLib.PieceCaptions)(piece3.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceAboveRight;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctWithPct;
            caption = ((KnTViewLib.PieceCaptions)(piece3.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceAboveLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivCaption;
            var piece4 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(4))).Pieces)).Add(null, null);
            piece4.Start = "2000/8/3";
            piece4.Finish = "2000/8/14";
            progress = ((KnTViewLib.Progresses)(piece4.Progresses)).Add(null, null);
            // Here the progress bounds are given as dates inside the piece's span rather than as
            // fractions.
            progress.PercentFrom = "2000/8/3";
            progress.PercentTo = "2000/8/7";
            caption = ((KnTViewLib.PieceCaptions)(piece4.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctWithPct;
        }
        private void KnTView1_AfterPieceAdd(object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceAddEvent e) {
            // Cancels the piece the user drew and adds one in its place with the same start and
            // finish, so that drawn pieces take the standard look.
            e.cancel.Value = true;
            var pce = e.item.Pieces.Add(null, null);
            pce.Start = e.start;
            pce.Finish = e.finish;
            SetPieceAppearance(this, pce);
        }
        protected override void Dispose(bool Disposing) {
            // Components is never assigned in InitializeComponent, so the null check is required.
            if (Disposing && Components != null) {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }
        /// <summary>
        /// Gives a progress-bar body, small circles at both ends, a finish label below right and a
        /// start label below left.
        /// </summary>
        internal void SetPieceAppearance(object Sender, KnTViewLib.Piece pce) {
            pce.BarShape.Shape = KnTViewLib.TivBarShape.ivProgressBar;
            pce.StartShape.Shape = KnTViewLib.TivPointShape.ivPointSmallCircle;
            pce.FinishShape.Shape = KnTViewLib.TivPointShape.ivPointSmallCircle;
            KnTViewLib.PieceCaption pc = pce.Captions.Add(null, null);
            pc.Type = KnTViewLib.TivPieceCaptionType.ivFinish;
            pc.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowRight;
            pc = pce.Captions.Add(null, null);
            pc.Type = KnTViewLib.TivPieceCaptionType.ivStart;
            pc.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
        }
        /// <summary>
        /// Packs a color with red in the low byte, 0x00BBGGRR. For example, RGB(0, 0, 255) is 255
        /// &lt;&lt; 16 = 16711680.
        /// </summary>
        internal int RGB(int red, int green, int blue) {
            int result;
            result = (blue << 16) + (green << 8) + red;
            return result;
        }
        public TWinForm() {
            InitializeComponent();
        }
        static TWinForm() {
            // Runs the unit's class initialization before any form instance exists.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Progress.Units.Progress).TypeHandle);
        }
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class WinFormMetaClass : Elrevia.Delphi.ClassReference {
            public static TWinForm.WinFormMetaClass Instance;
            public WinFormMetaClass() {
                FInstanceTypeHandle = typeof(TWinForm).TypeHandle;
            }
            static WinFormMetaClass() {
                // Instance is set before TWinForm's static constructor is forced, so the metaclass
                // is available while it runs.
                Instance = new TWinForm.WinFormMetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWinForm).TypeHandle);
            }
            public virtual object CreateForm() {
                object result = new TWinForm();
                return result;
            }
        }
    }
}
namespace Elrevia.Delphi.Units {
    public sealed class System {
        public static global::System.Text.Encoding AnsiEncoding;
        public static readonly ushort[][] MonthDays;
        public static int RandSeed;
        public static object RootObject;
        /// <summary>
        /// Each thread sees its own value, which starts null on every thread.
        /// </summary>
        [global::System.ThreadStaticAttribute]
        public static object ThreadLocalObject;
        public static TVCLFreeNotify VCLFreeNotify;
        public static TVCLGetClassName VCLGetClassName;
        public static TVCLInitLocaleOverride VCLInitLocaleOverride;
        public static bool TraditionalClassNames;
        public static IProxySystemSupport ProxySystemSupport;
        internal static global::System.Threading.Thread LMainThread;
        internal static int LastRandSeed;
        internal static global::System.Collections.Hashtable MetaTypeMap;
        internal static global::System.Collections.Hashtable MethodMaps;
        internal static _FinalizeHandler OnProcessExit;
        static System() {
            // Row 0 holds common-year month lengths and row 1 leap-year lengths, indexed [leap ? 1
            // : 0][month - 1].
            MonthDays = new ushort[][] {
                new ushort[] {31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31},
                new ushort[] {31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}
            };
            RandSeed = 0;
            TraditionalClassNames = false;
            ProxySystemSupport = null;
            LastRandSeed = -1;
            InitSystem();
        }
        public static char UpCase(char Ch) {
            var result = char.ToUpper(Ch);
            return result;
        }
        /// <summary>
        /// Parses a Delphi-style integer from a 1-based position. Leading spaces, one sign, and a
        /// hex prefix of $, x, X or 0x are accepted. Code returns 0 only when every character was
        /// consumed and at least one digit was read. Otherwise it returns the 1-based position
        /// where parsing stopped. An empty or null string gives Code 1, and a string of only spaces
        /// gives its length plus one.
        /// </summary>
        internal static long ValInt64Cvt(string s, ref int Code, long MinValue, long MaxValue, int MaxHexLen) {
            var pos = 1;
            long value = 0L;
            var digit = 0;
            var length = s?.Length ?? 0;
            if (length <= 0) {
                Code = pos;
                return value;
            }
            while (pos <= length && s[pos - 1] == ' ') {
                pos++;
            }
            var negative = false;
            if (pos > length) {
                Code = pos;
                return value;
            }
            if (s[pos - 1] == '-') {
                negative = true;
                pos++;
            } else if (s[pos - 1] == '+') {
                pos++;
            }
            var empty = true;
            var hex = false;
            if (pos > length) {
                Code = pos;
                return value;
            }
            var first = s[pos - 1];
            if (first == '$' || first == 'X' || first == 'x') {
                hex = true;
                pos++;
            } else if (first == '0') {
                // For a leading 0, s[pos] is the character after it, because pos is 1-based. The 0
                // and the x are then skipped together.
                hex = pos < length && (s[pos] == 'X' || s[pos] == 'x');
                if (hex) {
                    pos += 2;
                }
            }
            if (pos > length) {
                Code = pos;
                return value;
            }
            if (hex) {
                var hexStart = pos;
                while (pos <= length) {
                    var ch = s[pos - 1];
                    if (ch >= '0' && ch <= '9') {
                        digit = ch - '0';
                    } else if (ch >= 'A' && ch <= 'F') {
                        digit = ch - 'A' + 10;
                    } else if (ch >= 'a' && ch <= 'f') {
                        digit = ch - 'a' + 10;
                    } else {
                        break;
                    }
                    value = (value << 4) + digit;
                    if (value > MaxValue) {
                        // A result outside the range wraps around it instead of failing, so hex
                        // can spell negatives. For example, "$FFFFFFFF" with the Int32 bounds
                        // reaches 4294967295 on the eighth digit, and -2147483648 - (2147483647 -
                        // 4294967295) - 1 gives -1.
                        value = MinValue - (MaxValue - value) - 1L;
                    }
                    if (value < MinValue) {
                        value = MaxValue - (MinValue - value) + 1L;
                    }
                    pos++;
                    // Stops after MaxHexLen digits, so extra hex digits are left unread and Code
                    // then points at them.
                    if (pos - hexStart >= MaxHexLen) {
                        break;
                    }
                    empty = false;
                }
            } else {
                while (pos <= length) {
                    var ch = s[pos - 1];
                    if (ch < '0' || ch > '9') {
                        break;
                    }
                    digit = ch - '0';
                    long next;
                    // Negative numbers are built downward from zero so they can reach MinValue
                    // without first passing MaxValue. A product that moves the wrong way means the
                    // long itself overflowed, and parsing stops at that digit.
                    if (negative) {
                        next = value * 10L - digit;
                        if (next > value) {
                            break;
                        }
                        value = next;
                    } else {
                        next = value * 10L + digit;
                        if (next < value) {
                            break;
                        }
                        value = next;
                    }
                    if (value > MaxValue) {
                        value = MinValue - (MaxValue - value) - 1L;
                        break;
                    }
                    if (value < MinValue) {
                        value = MaxValue - (MinValue - value) + 1L;
                        break;
                    }
                    pos++;
                    empty = false;
                }
                // If range wrapping has flipped the sign against the parsed sign, the position
                // steps back one, so Code marks the digit that overflowed.
                if (value != 0L && negative != value < 0L) {
                    pos--;
                }
            }
            // Uses the non-short-circuit OR, so an input with no digits always reports a position,
            // even when pos is past the end.
            if (pos <= length | empty) {
                Code = pos;
            } else {
                Code = 0;
            }
            return value;
        }
        public static int ValInt32Cvt(string s, ref int code) {
            // The Int32 range, with 8 hex digits being exactly 32 bits.
            var result = (int)ValInt64Cvt(s, ref code, -2147483648L, 2147483647L, 8);
            return result;
        }
        internal static void InitMetaTypeMap() {
            if (MetaTypeMap == null) {
                MetaTypeMap = new global::System.Collections.Hashtable();
            }
        }
        internal static void AddtoMetaTypeMap(global::System.RuntimeTypeHandle ATypeHandle, object AClass) {
            // Copy-on-write: readers holding the old table never see it change, because only the
            // reference is swapped. MetaTypeMap must already be non-null, which is why GetMetaType
            // calls InitMetaTypeMap first. For a duplicate handle, the first stored value is kept.
            var map = MetaTypeMap.Clone() as global::System.Collections.Hashtable;
            if (!map.Contains(ATypeHandle)) {
                map.Add(ATypeHandle, AClass);
            }
            MetaTypeMap = map;
        }
        public static ClassReference GetMetaType(global::System.RuntimeTypeHandle ATypeHandle) {
            InitMetaTypeMap();
            global::System.Type metaType;
            var result = MetaTypeMap[ATypeHandle] as ClassReference;
            if (result == null) {
                var type = global::System.Type.GetTypeFromHandle(ATypeHandle);
                metaType = type;
                if (!metaType.IsSubclassOf(typeof(ClassReference))) {
                    metaType = metaType.GetNestedType(string.Concat("@Meta", metaType.Name), global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
                }
                if (metaType != null) {
                    result = metaType.GetField("@Instance").GetValue(null) as ClassReference;
                } else {
                    metaType = type.BaseType;
                    if (metaType != null) {
                        var baseMeta = GetMetaType(metaType.TypeHandle);
                        metaType = baseMeta.GetType();
                        if (metaType.IsSubclassOf(typeof(ClassReference))) {
                            var constructor = metaType.GetConstructor(global::System.Type.EmptyTypes);
                            if (constructor != null) {
                                result = constructor.Invoke(null) as ClassReference;
                                result.SetInstanceType(ATypeHandle);
                            }
                        }
                    }
                    if (result == null) {
                        result = new ClassReference(ATypeHandle);
                    }
                }
                AddtoMetaTypeMap(ATypeHandle, result);
            }
            return result;
        }
        public static ClassReference GetMetaTypeOfObject(object Obj) {
            ClassReference result;
            // A null object has no metaclass. An object that is already a ClassReference counts as
            // its own metaclass.
            if (Obj == null) {
                result = null;
            } else if (Obj is ClassReference) {
                result = Obj as ClassReference;
            } else {
                result = GetMetaType(global::System.Type.GetTypeHandle(Obj));
            }
            return result;
        }
        internal static int GetMessageID(object Obj) {
            // Reads the first public field of the object, which must hold a boxed int, or the cast
            // throws.
            var field = Obj.GetType().GetFields()[0];
            var result = (int)field.GetValue(Obj);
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
        public static int StrLength(string Dest) {
            var result = 0;
            if (Dest != null) {
                result = Dest?.Length ?? 0;
            }
            return result;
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
            RootObject = new d();
            // Encoding.Default is the system ANSI code page.
            AnsiEncoding = global::System.Text.Encoding.Default;
            // Records whichever thread first touches this class, since that thread runs the static
            // constructor.
            LMainThread = global::System.Threading.Thread.CurrentThread;
        }
    }
}
namespace Elrevia.Vcl.Units {
    public sealed class Types {
        public static TRect EmptyRect;
        static Types() {
            TRect rect = new TRect();
            rect.Left = 0;
            rect.Right = 0;
            rect.Top = 0;
            rect.Bottom = 0;
            EmptyRect = rect;
            // Forces the dependent unit's static initialization to run first, so its fields are
            // set before InitTypes.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            InitTypes();
        }
        public static void InitTypes() {
        }
    }
    internal sealed class Windows {
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetACP", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern uint GetACP();
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCPInfo", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern Elrevia.Delphi.LongBool GetCPInfo(uint CodePage, out _cpinfo lpCPInfo);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern int GetLocaleInfo(uint Locale, uint LCType, System.Text.StringBuilder lpLCData, int cchData);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetVersionEx", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern Elrevia.Delphi.LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
        [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
        internal static extern int GetSystemMetrics(int nIndex);
        static Windows() {
            // Unit initialization order is System, then Types, then this class.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitWindows();
        }
        internal static void InitWindows() {
        }
    }
    public sealed class SysConst {
        static SysConst() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            InitSysConst();
        }
        public static void InitSysConst() {
        }
    }
}
