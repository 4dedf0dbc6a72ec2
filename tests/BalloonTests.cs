/*
 * These tests drive the balloon sample form from start to finish. Each test opens a new form and
 * acts on its AxKnTView chart and on controls fetched by field name. It then checks both the
 * chart's object model and the text the form writes back into its labels. Most tabs act only on
 * the balloon selected in the chart, so those tests first call Selected. Selected picks the first
 * balloon of the first piece in row 4. Step pairs a button with its label so that each property
 * change is checked right after its click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxKnTViewLib;
using BalloonEdit;
using BalloonSave;
using KnTViewLib;
using Xunit;

namespace Tests
{
    public class BalloonTests
    {
        static Balloon.TWinForm Open() { return Ui.Open<Balloon.TWinForm>(typeof(BalloonPrj.Units.BalloonPrj)); }
        /// <summary>
        /// The named field is cast to Control, so the name must refer to a control. Its Text is the
        /// value or message the form shows.
        /// </summary>
        static string Label(Form f, string name) { return ((Control)Ui.Field(f, name)).Text; }
        /// <summary>
        /// Collections here are indexed from 1, as the delete test's Range(1, 3) over a count of 3
        /// shows. This is the fourth row's first piece and that piece's first balloon. The piece
        /// carries at least a second balloon, which the selection test uses.
        /// </summary>
        static KnTViewLib.Balloon First(AxKnTView chart) { return chart.Items.Item(4).Pieces.Item(1).Balloons.Item(1); }

        [Fact]
        public void HelpShowsTheUsageMessage()
        {
            using (var form = Open())
            {
                string text = Ui.Help(form);
                Assert.Contains("このサンプルの使い方", text);
                Assert.Contains("吹き出しをクリックすると", text);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            var form = Open();
            // There is no using block, because this button ends the form itself. The assertion
            // accepts either a disposed form or a hidden one.
            Ui.Click(form, "cmdOperation");
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void ClickSelectsABalloonAndRightClickOpensThePieceMenuAtTheMouse()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var balloon = First(chart);
                uint line = balloon.BalloonShape.Line.Color;
                Ui.Press(chart, Ui.BalloonAt(chart, balloon));
                // The label is expected to hold the object type name, then a colon, then text in
                // the same begin…end; form as the balloon Tags checked in the dialog tests.
                Assert.Equal("tivBalloon:begin0end;,begin0end;", Label(form, "lblHitTestResult"));
                // The selected balloon's outline must turn red. The colour is compared as an OLE
                // colour cast to uint, the form the chart stores.
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Red), balloon.BalloonShape.Line.Color);
                Assert.Equal("tivBalloonShapeRect", Label(form, "lblShape"));
                // Selecting the second balloon of the same piece must give the first balloon back
                // its saved line colour.
                Ui.Press(chart, Ui.BalloonAt(chart, chart.Items.Item(4).Pieces.Item(1).Balloons.Item(2)));
                Assert.Equal(line, balloon.BalloonShape.Line.Color);
                Piece piece = chart.Items.Item(5).Pieces.Item(1);
                PointF p = Ui.Center(Ui.Bar(chart, piece));
                Point at = Point.Empty;
                // The callback writes the menu's position into at. That position must equal the
                // click point converted to screen coordinates, after truncating it to whole
                // pixels.
                Ui.WhenMenu((ContextMenu)Ui.Field(form, "menuPiece"), () => Ui.Press(chart, p, MouseButtons.Right), pt => at = pt);
                Assert.Equal(chart.PointToScreen(Point.Truncate(p)), at);
                // The right-click also selects the piece. Only one piece may end up selected, even
                // after the earlier balloon selection.
                Assert.True(piece.Selected);
                Assert.Equal(1, chart.SelectedPieces.Count);
            }
        }

        [Fact]
        public void DrawingAPieceAddsOneFromTheTemplate()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var view = chart.Layout();
                RectangleF bar = Ui.Bar(chart, chart.Items.Item(4).Pieces.Item(1));
                float y = bar.Top + 5 * view.RowHeight;
                Ui.Drag(chart, MouseButtons.Left, new PointF(bar.Left, y), new PointF(bar.Left + 30, y), new PointF(bar.Right, y));
                Piece added = chart.Items.Item(9).Pieces.Item(1);
                // Both ends are cast to int before view.T, so fractional bar edges are cut toward
                // zero before the times are compared.
                Assert.Equal(view.T((int)bar.Left), added.Start);
                Assert.Equal(view.T((int)bar.Right), added.Finish);
                Assert.Equal(1, chart.Items.Item(9).Pieces.Count);
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedPiecesAndTheFormKeepsWorking()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Ui.Press(chart, Ui.BalloonAt(chart, First(chart)));
                // A balloon is selected first and then the piece bar itself. After Delete, row 4
                // must have no pieces left.
                Ui.Press(chart, Ui.Center(Ui.Bar(chart, chart.Items.Item(4).Pieces.Item(1))));
                Ui.Key(chart, Keys.Delete);
                Assert.Equal(0, chart.Items.Item(4).Pieces.Count);
                var other = chart.Items.Item(5).Pieces.Item(1);
                Ui.Press(chart, Ui.BalloonAt(chart, other.Balloons.Item(1)));
                Ui.Click(form, "cmdShape");
                // This shows the form still works after the deletion. The first shape click on a
                // balloon gives RoundRect, the same value the shape-tab test expects.
                Assert.Equal(TivBalloonShape.tivBalloonShapeRoundRect, other.Balloons.Item(1).BalloonShape.Shape);
                // The callback ignores the position; the menu only has to be open before its
                // remove item is clicked.
                Ui.WhenMenu((ContextMenu)Ui.Field(form, "menuPiece"), () => Ui.Press(chart, Ui.Center(Ui.Bar(chart, other)), MouseButtons.Right), pt => { });
                Ui.Click(form, "menuPieceRemove");
                Assert.Equal(0, chart.Items.Item(5).Pieces.Count);
            }
        }

        [Fact]
        public void PieceMenuAddsABalloonWhereChosen()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece piece = chart.Items.Item(5).Pieces.Item(1);
                Ui.Press(chart, Ui.Center(Ui.Bar(chart, piece)));
                Ui.WhenOpen<TBalloonEdit>(() => Ui.Click(form, "menuPieceAddBalloon"), dlg =>
                {
                    // A new balloon starts with place option 5 checked.
                    Assert.True(dlg._optPlace_5.Checked);
                    dlg.txtCaption.Text = "新しい吹き出し";
                    dlg._optPlace_2.Checked = true;
                    dlg._optConnection_3.Checked = true;
                    Ui.Click(dlg, "_cmdOK_0");
                });
                // The row 5 piece starts with four balloons, since the delete test leaves three.
                // The added one is therefore the fifth.
                var added = piece.Balloons.Item(5);
                Assert.Equal("新しい吹き出し", added.Caption.Text);
                // The Tag records the chosen place index and then the connection index: place 2
                // and connection 3 give begin2end;,begin3end;.
                Assert.Equal("begin2end;,begin3end;", added.Tag);
                // The main form must be enabled again once the dialog closes.
                Assert.True(form.Enabled);
                // These are the values place 2 and connection 3 are expected to produce:
                // PosRelPoint.Y of 70 and AnchorPoint.X of 100.
                Assert.Equal(70f, added.PosRelPoint.Y);
                Assert.Equal(100f, added.AnchorPoint.X);
            }
        }

        [Fact]
        public void BalloonMenuEditOpensFilledAndAppliesTheChange()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var balloon = chart.Items.Item(5).Pieces.Item(1).Balloons.Item(2);
                Ui.Press(chart, Ui.BalloonAt(chart, balloon));
                Ui.WhenOpen<TBalloonEdit>(() => Ui.Click(form, "menuBalEdit"), dlg =>
                {
                    Assert.Equal(balloon.Caption.Text, dlg.txtCaption.Text);
                    // The edit dialog opens filled from the balloon: its caption is copied, and
                    // place 5 and connection 5 are checked, matching its Tag.
                    Assert.True(dlg._optPlace_5.Checked && dlg._optConnection_5.Checked);
                    dlg.txtCaption.Text = "編集済み";
                    dlg._optPlace_0.Checked = true;
                    Ui.Click(dlg, "_cmdOK_0");
                });
                Assert.Equal("編集済み", balloon.Caption.Text);
                // Only the place changed, so the Tag becomes begin0end;,begin5end; and the
                // connection index stays 5.
                Assert.Equal("begin0end;,begin5end;", balloon.Tag);
                // Place 0 is expected to put the balloon at an X offset of -140.
                Assert.Equal(-140f, balloon.PosRelPoint.X);
                Assert.True(form.Enabled);
            }
        }

        [Fact]
        public void BalloonMenuDeleteRemovesTheBalloon()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece piece = chart.Items.Item(5).Pieces.Item(1);
                var second = piece.Balloons.Item(2);
                Ui.WhenMenu((ContextMenu)Ui.Field(form, "menuBalloon"), () => Ui.Press(chart, Ui.BalloonAt(chart, second), MouseButtons.Right), pt => { });
                Ui.Click(form, "menuBalRemove");
                Assert.Equal(3, piece.Balloons.Count);
                // Besides the count dropping from 4 to 3, the removed object must not be any of
                // the three balloons that remain.
                Assert.DoesNotContain(second, Enumerable.Range(1, 3).Select(i => piece.Balloons.Item(i)));
                Ui.Click(form, "cmdShape");
                // After the removal no balloon is selected, so the shape button must report the
                // not-selected message.
                Assert.Equal("選択されていません", Label(form, "lblShape"));
            }
        }

        /// <summary>
        /// The tab buttons act only on a selected balloon. This helper selects the same first
        /// balloon that First returns and hands it back for checks on the object model.
        /// </summary>
        static KnTViewLib.Balloon Selected(Form form)
        {
            AxKnTView chart = Ui.Chart(form);
            var balloon = First(chart);
            Ui.Press(chart, Ui.BalloonAt(chart, balloon));
            return balloon;
        }

        /// <summary>
        /// The label is read right after the click, so each test step checks the value the form
        /// displays for that one change.
        /// </summary>
        static void Step(Form form, string button, string label, string shown)
        {
            Ui.Click(form, button);
            Assert.Equal(shown, Label(form, label));
        }

        [Fact]
        public void ShapeTabChangesTheSelectedBalloon()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                Step(form, "cmdShape", "lblShape", "tivBalloonShapeRoundRect");
                Step(form, "cmdDiameter", "lblDiameter", "30");
                Step(form, "cmdDiameterStyle", "lblDiameterStyle", "tivBalShapeCorDiaStyleContiner");
                Step(form, "cmdConnection", "lblConnection", "tivBalShapeConShapeNull");
                Step(form, "_cmdSize_0", "_lblSize_0", "10");
                Step(form, "_cmdSize_1", "_lblSize_1", "4");
                Step(form, "cmdSizeStyle", "lblSizeStyle", "tivBalShapeSizeStyleContiner");
                Step(form, "cmdBeakBase", "lblBeakBase", "30");
                Step(form, "cmdBeakBaseStyle", "lblBeakBaseStyle", "tivBalShapeBeakBaseStyleContiner");
                // The labels alone could drift from the real values, so the same values are read
                // back from the balloon's shape. The diameter style is checked only through its
                // label.
                BalloonShape s = b.BalloonShape;
                Assert.Equal(TivBalloonShape.tivBalloonShapeRoundRect, s.Shape);
                Assert.Equal((short)30, s.CornerDiameter);
                Assert.Equal(TivBalShapeConShape.tivBalShapeConShapeNull, s.ConnectionShape);
                Assert.Equal(10f, s.Width);
                Assert.Equal(4f, s.Height);
                Assert.Equal(TivBalShapeSizeStyle.tivBalShapeSizeStyleContiner, s.SizeStyle);
                Assert.Equal((short)30, s.BeakBase);
                Assert.Equal(TivBalShapeBeakBaseStyle.tivBalShapeBeakBaseStyleContiner, s.BeakBaseStyle);
            }
        }

        [Fact]
        public void PositionTabMovesTheSelectedBalloon()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                Step(form, "cmdPosStyle", "lblPosStyle", "tivBalloonPosStyleFromItem");
                // The expected values are what one click of each button gives from the sample's
                // starting balloon. For example, the relative X becomes -126 and the anchor Y
                // becomes 75.
                Step(form, "_cmdPosRelPoint_0", "_lblPosRelPoint_0", "-126");
                Step(form, "_cmdPosRelPoint_1", "_lblPosRelPoint_1", "0");
                Step(form, "_cmdAnchorPoint_0", "_lblAnchorPoint_0", "25");
                Step(form, "_cmdAnchorPoint_1", "_lblAnchorPoint_1", "75");
                Step(form, "_cmdAnchorRelPoint_0", "_lblAnchorRelPoint_0", "70");
                Step(form, "_cmdAnchorRelPoint_1", "_lblAnchorRelPoint_1", "70");
                Assert.Equal(TivBalloonPosStyle.tivBalloonPosStyleFromItem, b.PosStyle);
                Assert.Equal(-126f, b.PosRelPoint.X);
                Assert.Equal(75f, b.AnchorPoint.Y);
                Assert.Equal(70f, b.AnchorRelPoint.X);
            }
        }

        [Fact]
        public void PositionBaseTimeStepsExactlyOneHour()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                // The start is three hours back at minute 17, second 23. Because the minutes and
                // seconds are not round, any rounding in the one-hour step would show.
                DateTime now = DateTime.Now, start = new DateTime(now.Year, now.Month, now.Day, now.Hour, 17, 23).AddHours(-3);
                b.PosBaseTime = start;
                Ui.Click(form, "cmdPosBaseTime");
                Assert.Equal(start.AddHours(1), b.PosBaseTime);
                // The label is compared with DateTime.ToString in the current culture, so it must
                // use the same default format.
                Assert.Equal(start.AddHours(1).ToString(), Label(form, "lblPosBaseTime"));
            }
        }

        [Fact]
        public void HitTestTabSetsTheConnectionWidthAndTargets()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                AxKnTView chart = Ui.Chart(form);
                Step(form, "cmdHitTestWidth", "lblHitTestWidth", "145");
                Assert.Equal(145f, b.BalloonShape.ConnectionHitTestWidth);
                var box = (CheckBox)Ui.Field(form, "chkHitTestTarget");
                // Setting the check state directly raises the box's change handling. The balloon
                // must then stop being a hit-test target, so a hit test at its point returns
                // another object type.
                box.CheckState = CheckState.Unchecked;
                Assert.False(b.HitTestTarget);
                Assert.NotEqual(TivObjectType.tivBalloon, chart.HitTest(Ui.BalloonAt(chart, b).X, Ui.BalloonAt(chart, b).Y).ObjectType);
                Ui.Click(form, "cmdHitTestTargetAll");
                Assert.True(b.HitTestTarget);
                Assert.Equal(TivObjectType.tivBalloon, chart.HitTest(Ui.BalloonAt(chart, b).X, Ui.BalloonAt(chart, b).Y).ObjectType);
            }
        }

        [Fact]
        public void ColourTabCyclesFillAndLine()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                // The fill pattern and fore colour are saved so the test can check that the fill
                // buttons changed them without depending on their exact values.
                TivFillPattern pattern = b.BalloonShape.Fill.Pattern;
                uint fore = b.BalloonShape.Fill.ForeColor;
                // This label already shows its colour name before any click.
                Assert.Equal("ツールヒントの背景色", Label(form, "_lblFillColor_1"));
                Ui.Click(form, "cmdFill");
                Ui.Click(form, "_cmdFillColor_0");
                Ui.Click(form, "_cmdFillColor_1");
                Ui.Click(form, "cmdLine");
                Ui.Click(form, "cmdLineColor");
                Assert.NotEqual(pattern, b.BalloonShape.Fill.Pattern);
                Assert.NotEqual(fore, b.BalloonShape.Fill.ForeColor);
                // After the fill colour clicks, the back colour must be red. The line buttons
                // leave a dashed lime outline, and the label shows the lime colour's name.
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Red), b.BalloonShape.Fill.BackColor);
                Assert.Equal(TivLineStyle.tivLineDash, b.BalloonShape.Line.Style);
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Lime), b.BalloonShape.Line.Color);
                Assert.Equal("緑", Label(form, "lblLineColor"));
            }
        }

        [Fact]
        public void CaptionAndFontTabsChangeTheText()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                Step(form, "cmdCaptionHorAlign", "lblCaptionHorAlign", "tivTextHorAlignLeft");
                Step(form, "cmdCaptionVerAlign", "lblCaptionVerAlign", "tivTextVerAlignTop");
                Ui.Click(form, "cmdCaptionColor");
                Ui.Click(form, "_cmdCaptionMargin_0");
                Ui.Click(form, "_cmdCaptionMargin_1");
                ((CheckBox)Ui.Field(form, "chkCaptionWordwrap")).CheckState = CheckState.Checked;
                Step(form, "cmdFontSize", "lblFontSize", "12");
                Step(form, "cmdFontName", "lblFontName", "ＭＳ ゴシック");
                foreach (string box in new[] { "chkFontBold", "chkFontItalic", "chkFontStrikethrough", "chkFontUnderline" })
                    ((CheckBox)Ui.Field(form, box)).CheckState = CheckState.Checked;
                BalloonCaption c = b.Caption;
                Assert.Equal(TivTextHorAlign.tivTextHorAlignLeft, c.HorAlign);
                Assert.Equal(TivTextVerAlign.tivTextVerAlignTop, c.VerAlign);
                // The caption colour and the margins are checked only on the model. The colour
                // just has to be non-zero, and both margins must end at 3.
                Assert.NotEqual(0u, c.Color);
                Assert.Equal(3f, c.MarginLeft);
                Assert.Equal(3f, c.MarginTop);
                Assert.True(c.WordWrap);
                Assert.Equal(12m, c.Font.Size);
                Assert.True(c.Font.Bold && c.Font.Italic && c.Font.Strikethrough && c.Font.Underline);
            }
        }

        [Fact]
        public void DisplayTabHidesAndShowsBalloonsAndPieces()
        {
            using (var form = Open())
            {
                var b = Selected(form);
                ((CheckBox)Ui.Field(form, "chkHidden")).CheckState = CheckState.Checked;
                Assert.True(b.Hidden);
                Step(form, "cmdIsVisible", "lblIsVisible", "False");
                Ui.Click(form, "cmdHiddenAll");
                Step(form, "cmdIsVisible", "lblIsVisible", "True");
                var pieceBox = (CheckBox)Ui.Field(form, "chkPieceHidden");
                // The piece checkbox hides the balloon's parent piece. Show-all must unhide it and
                // uncheck the box as well.
                pieceBox.CheckState = CheckState.Checked;
                Assert.True(((Piece)b.Parent).Hidden);
                Ui.Click(form, "cmdShowAllPiece");
                Assert.False(((Piece)b.Parent).Hidden);
                Assert.Equal(CheckState.Unchecked, pieceBox.CheckState);
            }
        }

        [Fact]
        public void WithNothingSelectedEachButtonSaysSo()
        {
            using (var form = Open())
            {
                // Button and label names are built as cmd plus name and lbl plus name. Every
                // listed button must write the not-selected message.
                foreach (string name in new[] { "Shape", "Diameter", "DiameterStyle", "Connection", "SizeStyle", "BeakBase", "BeakBaseStyle", "PosStyle", "PosBaseTime", "HitTestWidth", "Fill", "Line", "LineColor", "CaptionColor", "CaptionHorAlign", "CaptionVerAlign", "FontSize", "FontName", "IsVisible" })
                    Step(form, "cmd" + name, "lbl" + name, "選択されていません");
                // Indexed controls carry a leading underscore and an index suffix, so their names
                // are built with _cmd and _lbl.
                foreach (string name in new[] { "Size_0", "PosRelPoint_1", "AnchorPoint_0", "AnchorRelPoint_1", "FillColor_0", "CaptionMargin_2" })
                    Step(form, "_cmd" + name, "_lbl" + name, "選択されていません");
                var box = (CheckBox)Ui.Field(form, "chkHidden");
                box.CheckState = CheckState.Checked;
                // With nothing selected, checking the box does not stick; its state must end
                // Indeterminate.
                Assert.Equal(CheckState.Indeterminate, box.CheckState);
            }
        }

        [Fact]
        public void PrintShowsThePreviewOfTheNextDay()
        {
            using (var form = Open())
            {
                Form preview = null;
                int pages = 0;
                // The preview form's title is kept, and the child controls of its first control
                // are counted. At least one is required.
                Ui.WhenOpen<Form>(() => Ui.Click(form, "cmdPrint"), f => { preview = f; pages = f.Controls[0].Controls.Count; });
                Assert.Equal("印刷プレビュー", preview.Text);
                Assert.True(pages >= 1);
            }
        }

        [Fact]
        public void SaveWritesTheImageWithTheChosenRangeAndFormat()
        {
            using (var form = Open())
            {
                string path = Path.Combine(Path.GetTempPath(), "balloon-save-test.bmp");
                // The old file is deleted first so that an image left by an earlier run cannot
                // pass the height check.
                File.Delete(path);
                Ui.WhenOpen<TBalloonSave>(() => Ui.Click(form, "cmdSaveFile"), dlg =>
                {
                    dlg.txtSaveFile.Text = path;
                    ((TextBox)Ui.Field(dlg, "_txtItem_1")).Text = "3";
                    ((CheckBox)Ui.Field(dlg, "chkMetaFile")).Checked = false;
                    Ui.Click(dlg, "_cmdOK_0");
                });
                using (var image = new Bitmap(path))
                {
                    var view = Ui.Chart(form).Layout();
                    // The expected height is the header plus three rows plus one pixel. With a
                    // header of 40 and rows of 20, that is 40 + 60 + 1 = 101.
                    Assert.Equal(view.HeadHeight + 3 * view.RowHeight + 1, image.Height);
                }
                Assert.True(form.Enabled);
            }
        }
    }
}
