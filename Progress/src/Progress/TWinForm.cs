/*
 * Hosts a third-party time-view ActiveX control on a form and fills it with sample data that shows
 * progress percentages drawn on bars. InitializeComponent creates the control and a read-only
 * description box, then hooks the Load and AfterPieceAdd handlers. On Load, TWinForm_Load sets the
 * time scale, adds four items, labels their cells, and gives each item one piece with its own
 * progress and caption settings. When the control raises AfterPieceAdd, the handler sets the
 * event's cancel flag, adds its own piece with the same start and finish, and styles it through
 * SetPieceAppearance.
 */
using System.ComponentModel;
using AxKnTViewLib;
namespace Progress {
    [Elrevia.Delphi.TUnitName("Progress")]
    public class TWinForm : System.Windows.Forms.Form {
        private System.ComponentModel.Container Components;
        private AxKnTViewLib.AxKnTView KnTView1;
        private System.Windows.Forms.TextBox lblDescription;
        /// <summary>
        /// The control's properties, including its saved OcxState from the resources, are set
        /// between BeginInit and EndInit, and layout is suspended until every control has been
        /// added.
        /// </summary>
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
            // The date string sets the first date shown at the left edge of the timeline.
            this.KnTView1.ViewTopTime = "2000/7/31";
            // The scale has three tiers: weekly at the top, daily in the middle, and days split
            // into 12-hour steps at the bottom, each step 20 units wide.
            this.KnTView1.TimeScale.Large.Unit = KnTViewLib.TivScaleUnit.ivWeek;
            this.KnTView1.TimeScale.Large.Interval = ((byte)(1));
            this.KnTView1.TimeScale.Large.Format = "yyyy年m月d日";
            this.KnTView1.TimeScale.Medium.Unit = KnTViewLib.TivScaleUnit.ivDay;
            this.KnTView1.TimeScale.Medium.Format = "d";
            this.KnTView1.TimeScale.Small.Unit = KnTViewLib.TivScaleUnit.ivDay;
            this.KnTView1.TimeScale.Small.Interval = ((byte)(1));
            this.KnTView1.TimeScale.Small.SubUnit = KnTViewLib.TivScaleUnit.ivHour;
            this.KnTView1.TimeScale.Small.SubInterval = ((byte)(12));
            this.KnTView1.TimeScale.WidthPerScale = ((float)(20));
            ((KnTViewLib.ColumnHeader)(this.KnTView1.ColumnHeaders.Item(((byte)(1))))).Text = "列1";
            ((KnTViewLib.ColumnHeader)(this.KnTView1.ColumnHeaders.Item(((byte)(1))))).Width = ((float)(50));
            // These locals are declared once and reused on every pass of the nested loops below.
            int cellCount, cellEnd, cellStart, itemIndex, cellIndex;
            // The row counter runs 1 through 4, so the control gets four items, and each item's
            // pieces get the same date format.
            for (var row = 1; row != 5; row++) {
                this.KnTView1.Items.Add(null, null);
                ((KnTViewLib.Pieces)(this.KnTView1.Items.Item((object)row).Pieces)).Format = "m/d(ddd)";
            };
            // This follows a Delphi-style inclusive for loop: the count is raised by one so the !=
            // test still visits the last item. With 4 items, itemCount becomes 5 and itemNo runs 1
            // to 4; with 0 items the if skips the loop.
            var itemCount = this.KnTView1.Items.Count;
            var firstItem = 1;
            if (itemCount >= firstItem) {
                ++itemCount;
                for (var itemNo = firstItem; itemNo != itemCount; itemNo++) {
                    var item = this.KnTView1.Items.Item(itemNo);
                    cellCount = item.Cells.Count;
                    var firstCell = 1;
                    cellEnd = cellCount;
                    cellStart = firstCell;
                    // Cells use the same inclusive pattern. With the single column set up above,
                    // cellEnd becomes 2 and only cell 1 is visited.
                    if (cellEnd >= cellStart) {
                        ++cellEnd;
                        for (var cellNo = cellStart; cellNo != cellEnd; cellNo++) {
                            var cell = item.Cells.Item(cellNo);
                            itemIndex = item.Index;
                            var s = System.Convert.ToString(itemIndex);
                            cellIndex = cell.Index;
                            var s2 = System.Convert.ToString(cellIndex);
                            // Each cell shows a label built from its item index and cell index,
                            // read from the control rather than from the loop counters.
                            cell.Value = "ｾﾙ(" + s + "," + s2 + ")";
                        };
                    }
                };
            }
            // Item 1's piece spans 1 to 4 August and has one progress with only an end value of
            // 0.6, captioned below-left with the percentage.
            var piece1 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(1))).Pieces)).Add(null, null);
            piece1.Start = "2000/8/1";
            piece1.Finish = "2000/8/4";
            var progress = ((KnTViewLib.Progresses)(piece1.Progresses)).Add(null, null);
            progress.PercentTo = 0.6D;
            var caption = ((KnTViewLib.PieceCaptions)(piece1.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctWithPct;
            var piece2 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(2))).Pieces)).Add(null, null);
            piece2.Start = "2000/8/5";
            piece2.Finish = "2000/8/8";
            progress = ((KnTViewLib.Progresses)(piece2.Progresses)).Add(null, null);
            // Setting both ends gives a progress that starts at 0.3 and ends at 0.7 instead of
            // starting at zero.
            progress.PercentFrom = 0.3D;
            progress.PercentTo = 0.7D;
            caption = ((KnTViewLib.PieceCaptions)(piece2.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctPct;
            var piece3 = ((KnTViewLib.Pieces)(this.KnTView1.Items.Item(((byte)(3))).Pieces)).Add(null, null);
            piece3.Start = "2000/8/11";
            piece3.Finish = "2000/8/15";
            // Piece 3 draws as a progress bar with a blue cross-hatched fill, and it carries two
            // red progresses: a full bar to 0.8 and a thin bar to 0.5.
            var barShape = ((KnTViewLib.BarShape)(piece3.BarShape));
            barShape.Shape = KnTViewLib.TivBarShape.ivProgressBar;
            var line = ((KnTViewLib.LineFormat)(barShape.Line));
            line.Style = KnTViewLib.TivLineStyle.ivLineSingle;
            var fill = ((KnTViewLib.FillFormat)(barShape.Fill));
            fill.Pattern = KnTViewLib.TivFillPattern.ivCross2;
            fill.BackColor = (uint)(this.RGB(0, 0, 255));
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
            // Four captions take the four corners of piece 3: finish, start, percentage and
            // caption text.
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
            // Here both ends are given as date strings rather than fractions, which marks progress
            // from 3 to 7 August within a piece that runs to 14 August.
            progress.PercentFrom = "2000/8/3";
            progress.PercentTo = "2000/8/7";
            caption = ((KnTViewLib.PieceCaptions)(piece4.Captions)).Add(null, null);
            caption.Position = KnTViewLib.TivPieceCaptionPosition.ivPieceBelowLeft;
            caption.Type = KnTViewLib.TivPieceCaptionType.ivPctWithPct;
        }
        private void KnTView1_AfterPieceAdd(object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceAddEvent e) {
            // The control's own piece is cancelled so that only the piece built below, with its
            // standard look, remains.
            e.cancel.Value = true;
            var pce = e.item.Pieces.Add(null, null);
            pce.Start = e.start;
            pce.Finish = e.finish;
            SetPieceAppearance(this, pce);
        }
        /// <summary>
        /// The components container is disposed only on an explicit dispose, never from the
        /// finalizer path, and base disposal always runs.
        /// </summary>
        protected override void Dispose(bool Disposing) {
            if (Disposing && Components != null) {
                Components.Dispose();
            }
            base.Dispose(Disposing);
        }
        /// <summary>
        /// Gives a piece a progress-bar shape, small circles at both ends, its finish date shown
        /// below-right and its start date below-left.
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
        /// Packs the colour with red in the low byte and blue in the high byte. For example, RGB(0,
        /// 0, 255) gives 255 &lt;&lt; 16 = 16711680 and RGB(255, 0, 0) gives 255. Inputs are not
        /// checked, so values above 255 spill into the next byte.
        /// </summary>
        internal int RGB(int red, int green, int blue) {
            int result;
            result = (blue << 16) + (green << 8) + red;
            return result;
        }
        public TWinForm() {
            InitializeComponent();
        }
        /// <summary>
        /// Forces the Progress unit's static constructor to run before the form type is first used.
        /// </summary>
        static TWinForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Progress.Units.Progress).TypeHandle);
        }
        /// <summary>
        /// This is a class reference for TWinForm: it records the form's type handle and creates
        /// new instances on request.
        /// </summary>
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.CLSCompliantAttribute(false)]
        public class WinFormMetaClass : Elrevia.Delphi.ClassReference {
            /// <summary>
            /// The single shared instance is set in the static constructor below.
            /// </summary>
            public static TWinForm.WinFormMetaClass Instance;
            public WinFormMetaClass() {
                FInstanceTypeHandle = typeof(TWinForm).TypeHandle;
            }
            static WinFormMetaClass() {
                Instance = new TWinForm.WinFormMetaClass();
                // Running TWinForm's static constructor here also sets up the Progress unit before
                // any form is created through this reference.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWinForm).TypeHandle);
            }
            /// <summary>
            /// Each call builds a new form and returns it typed as object.
            /// </summary>
            public virtual object CreateForm() {
                object result = new TWinForm();
                return result;
            }
        }
    }
}
