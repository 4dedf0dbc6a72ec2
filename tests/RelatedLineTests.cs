/*
 * Drives the related-line sample form and its chart. Under names the first piece of row 4, whose
 * related lines most tests act on, and Selected clicks that piece's second line so the property
 * tabs and check boxes have a current line to work on. Label reads a control's text to see what
 * the form reports for that line. The tests cover drawing and deleting pieces, selecting, deleting
 * and connecting lines, the property, arrow, display and hit-test buttons, the check boxes, print
 * preview and saving an image file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxKnTViewLib;
using KnTViewLib;
using RelatedLineSave;
using Xunit;

namespace Tests
{
    public class RelatedLineTests
    {
        static RelatedLine.TWinForm Open() { return Ui.Open<RelatedLine.TWinForm>(typeof(RelatedLinePrj.Units.RelatedLinePrj)); }
        /// <summary>
        /// Reads a control's Text through its private field; these labels mirror properties of the
        /// selected line.
        /// </summary>
        static string Label(Form f, string name) { return ((Control)Ui.Field(f, name)).Text; }
        static Piece Under(AxKnTView chart) { return chart.Items.Item(4).Pieces.Item(1); }

        /// <summary>The line from the row-4 piece to the later piece of row 2, clicked.</summary>
        static KnTViewLib.RelatedLine Selected(Form form)
        {
            AxKnTView chart = Ui.Chart(form);
            // The line is taken before the click, so the caller gets the same object the click
            // selects; Item(2) is the second line.
            var line = Under(chart).RelatedLines.Item(2);
            // A press on the line's own position makes it the form's current line, which the later
            // buttons and check boxes act on.
            Ui.Press(chart, Ui.LineAt(chart, line));
            return line;
        }

        [Fact]
        public void HelpShowsTheUsageAndExitCloses()
        {
            var form = Open();
            string text = Ui.Help(form);
            Assert.Contains("関係線", text);
            // The operation button at index 0 closes the form.
            Ui.Click(form, "_cmdOperation_0");
            Assert.True(form.IsDisposed || !form.Visible);
        }

        [Fact]
        public void DrawingAPieceAddsOneFromTheTemplate()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var view = chart.Layout();
                RectangleF bar = Ui.Bar(chart, Under(chart));
                // Four row heights below row 4's bar puts the drag on row 8, so the new piece
                // becomes item 8's first.
                float y = bar.Top + 4 * view.RowHeight;
                Ui.Drag(chart, MouseButtons.Left, new PointF(bar.Left, y), new PointF(bar.Right, y));
                Piece added = chart.Items.Item(8).Pieces.Item(1);
                // Start and finish are the times at the drag's end pixels, so the new piece spans
                // the same time range as row 4's bar.
                Assert.Equal(view.T((int)bar.Left), added.Start);
                Assert.Equal(view.T((int)bar.Right), added.Finish);
            }
        }

        [Fact]
        public void ClickingALineSelectsItAndRightClickDeletesIt()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var line = Selected(form);
                // After the click the hit-test label names the object type with an index, the
                // line's colour is red and the style label shows BreakFirst.
                Assert.Equal("tivRelatedLine:0", Label(form, "lblHitTestResult"));
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Red), line.Line.Color);
                Assert.Equal("tivRelLineStyleBreakFirst", Label(form, "lblStyle"));
                string question = null;
                // A right-click on the selected line raises a confirmation box; answering OK
                // deletes the line.
                Ui.WhenOpen<Form>(() => Ui.Press(chart, Ui.LineAt(chart, line), MouseButtons.Right), box => { question = Ui.Shown(box); Ui.Answer(box, DialogResult.OK); });
                Assert.Contains("関係線を削除しますか?", question);
                // Row 4's piece drops from the six lines the other tests walk to five, and none of
                // the remaining five is the deleted line.
                Assert.Equal(5, Under(chart).RelatedLines.Count);
                Assert.DoesNotContain(line, Enumerable.Range(1, 5).Select(i => Under(chart).RelatedLines[i]));
            }
        }

        [Fact]
        public void ConnectWithAnArrowMakesALineFromTheFirstPieceToTheNextClicked()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece from = chart.Items.Item(2).Pieces.Item(2), to = chart.Items.Item(6).Pieces.Item(2);
                Point at = Point.Empty;
                // Right-clicking the source bar opens the piece menu; the callback ignores where
                // it opened.
                Ui.WhenMenu((ContextMenu)Ui.Field(form, "menuPiece"), () => Ui.Press(chart, Ui.Center(Ui.Bar(chart, from)), MouseButtons.Right), pt => { });
                // Connect makes the next click on a piece open the related-line menu there.
                Ui.Click(form, "menuConnect");
                PointF target = Ui.Center(Ui.Bar(chart, to));
                Ui.WhenMenu((ContextMenu)Ui.Field(form, "menuRelatedLine"), () => Ui.Press(chart, target), pt => at = pt);
                // The line menu opens at the clicked piece's screen point.
                Assert.Equal(chart.PointToScreen(Point.Truncate(target)), at);
                Ui.Click(form, "menuArrowLeft");
                // The new line belongs to the source piece, and its relation info points at item
                // 6, piece 2; the left-arrow choice puts an arrow on the start end only.
                var line = from.RelatedLines.Item(1);
                Assert.Equal(6, line.RelationInfo.ItemIndex);
                Assert.Equal(2, line.RelationInfo.PieceIndex);
                Assert.Equal(TivArrowShape.tivArrowShapeNormal, line.StartShape.Shape);
                Assert.Equal(TivArrowShape.tivArrowShapeNull, line.FinishShape.Shape);
            }
        }

        [Fact]
        public void DeleteKeyAndMenuRemoveTheSelectedPieces()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece first = chart.Items.Item(2).Pieces.Item(1);
                Ui.Press(chart, Ui.Center(Ui.Bar(chart, first)));
                // Delete removes the selected piece; the piece left in row 2 is a different
                // object, so the first one was the one removed.
                Ui.Key(chart, Keys.Delete);
                Assert.Equal(1, chart.Items.Item(2).Pieces.Count);
                Assert.NotSame(first, chart.Items.Item(2).Pieces.Item(1));
                Piece last = chart.Items.Item(6).Pieces.Item(2);
                Ui.WhenMenu((ContextMenu)Ui.Field(form, "menuPiece"), () => Ui.Press(chart, Ui.Center(Ui.Bar(chart, last)), MouseButtons.Right), pt => { });
                // The context-menu delete acts on the piece that was right-clicked, here row 6's
                // second.
                Ui.Click(form, "menuDelete");
                Assert.Equal(1, chart.Items.Item(6).Pieces.Count);
                Assert.NotSame(last, chart.Items.Item(6).Pieces.Item(1));
            }
        }

        [Fact]
        public void PropertyTabChangesStyleLineStyleAndColour()
        {
            using (var form = Open())
            {
                var line = Selected(form);
                // Each button steps one property of the selected line: the style becomes
                // BreakLater, the line style dash and the colour lime.
                Ui.Click(form, "cmdStyle");
                Ui.Click(form, "cmdLineStyle");
                Ui.Click(form, "cmdColor");
                Assert.Equal(TivRelLineStyle.tivRelLineStyleBreakLater, line.Style);
                Assert.Equal("tivRelLineStyleBreakLater", Label(form, "lblStyle"));
                Assert.Equal(TivLineStyle.tivLineDash, line.Line.Style);
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Lime), line.Line.Color);
            }
        }

        [Fact]
        public void ArrowTabsChangeTheStartAndFinishShapes()
        {
            using (var form = Open())
            {
                var line = Selected(form);
                // Clicks the twelve buttons cmdStartShape through cmdFinishFill, start end first,
                // each changing one property of that end of the selected line.
                foreach (string end in new[] { "Start", "Finish" })
                    foreach (string part in new[] { "Shape", "Size", "Angle", "Line", "LineColor", "Fill" })
                        Ui.Click(form, "cmd" + end + part);
                Assert.Equal(TivArrowShape.tivArrowShapeNormal, line.StartShape.Shape);
                Assert.Equal("tivArrowShapeNormal", Label(form, "lblStartShape"));
                Assert.Equal(TivArrowShape.tivArrowShapeTriangle, line.FinishShape.Shape);
                // After the twelve clicks the ends differ: the start has a normal arrow of length
                // 11 with a dashed outline, the finish a triangle with LenToBreak 25, a 90 degree
                // angle, a lime outline and a non-null fill.
                Assert.Equal(25, line.FinishShape.LenToBreak);
                Assert.Equal(11f, line.StartShape.Length);
                Assert.Equal((short)90, line.FinishShape.Angle);
                Assert.Equal(TivLineStyle.tivLineDash, line.StartShape.Line.Style);
                Assert.NotEqual(TivFillPattern.tivPatternNull, line.FinishShape.Fill.Pattern);
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Lime), line.FinishShape.Line.Color);
            }
        }

        [Fact]
        public void DisplayAndHitTestTabsHideShowAndTarget()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var line = Selected(form);
                // The width button sets the selected line's hit-test width to 10, and the label
                // shows it.
                Ui.Click(form, "cmdHitTestWidth");
                Assert.Equal(10f, line.HitTestWidth);
                Assert.Equal("10", Label(form, "lblHitTestWidth"));
                // Is-visible only reports the selected line's state in its label: True here, then
                // False once all six lines are hidden.
                Ui.Click(form, "cmdIsVisible");
                Assert.Equal("True", Label(form, "lblIsVisible"));
                foreach (KnTViewLib.RelatedLine l in Enumerable.Range(1, 6).Select(i => Under(chart).RelatedLines[i])) l.HitTestTarget = false;
                // Target-all turns hit testing back on for all six lines of row 4's piece.
                Ui.Click(form, "cmdHitTestTargetAll");
                Assert.True(Enumerable.Range(1, 6).All(i => Under(chart).RelatedLines[i].HitTestTarget));
                foreach (KnTViewLib.RelatedLine l in Enumerable.Range(1, 6).Select(i => Under(chart).RelatedLines[i])) l.Hidden = true;
                Ui.Click(form, "cmdIsVisible");
                Assert.Equal("False", Label(form, "lblIsVisible"));
                // Hidden-all clears Hidden on all six lines, so the button shows them again.
                Ui.Click(form, "cmdHiddenAll");
                Assert.True(Enumerable.Range(1, 6).All(i => !Under(chart).RelatedLines[i].Hidden));
                Under(chart).Hidden = true;
                // Show-all-piece makes the hidden row 4 piece visible again.
                Ui.Click(form, "cmdShowAllPiece");
                Assert.False(Under(chart).Hidden);
            }
        }

        [Fact]
        public void CheckBoxesHideTheLineHideThePieceAndTargetTheLine()
        {
            using (var form = Open())
            {
                var hidden = (CheckBox)Ui.Field(form, "chkHidden");
                var pieceHidden = (CheckBox)Ui.Field(form, "chkPieceHidden");
                var target = (CheckBox)Ui.Field(form, "chkHitTestTarget");
                hidden.Checked = false;
                // With no line selected, setting the hidden box to unchecked leaves it
                // indeterminate, so the box shows no line state until a line is selected.
                Assert.Equal(CheckState.Indeterminate, hidden.CheckState);
                var line = Selected(form);
                // Once a line is selected, each box writes straight through: hidden and hit-test
                // target to the line, piece-hidden to row 4's piece.
                hidden.Checked = true;
                Assert.True(line.Hidden);
                target.Checked = false;
                Assert.False(line.HitTestTarget);
                target.Checked = true;
                Assert.True(line.HitTestTarget);
                pieceHidden.Checked = true;
                Assert.True(Under(Ui.Chart(form)).Hidden);
                pieceHidden.Checked = false;
                Assert.False(Under(Ui.Chart(form)).Hidden);
            }
        }

        [Fact]
        public void PrintShowsThePreviewAndSaveWritesTheImage()
        {
            using (var form = Open())
            {
                Form preview = null;
                Ui.WhenOpen<Form>(() => Ui.Click(form, "cmdPrint"), f => preview = f);
                Assert.Equal("印刷プレビュー", preview.Text);
                string path = Path.Combine(Path.GetTempPath(), "related-line-test.emf");
                // Deleting the file first keeps one from an earlier run from satisfying the reads
                // below.
                File.Delete(path);
                Ui.WhenOpen<SaveFileForm>(() => Ui.Click(form, "cmdSaveFile"), dlg =>
                {
                    dlg.txtSaveFile.Text = path;
                    ((TextBox)Ui.Field(dlg, "_txtColumn_1")).Text = "2";
                    Ui.Click(dlg, "_cmdOK_0");
                });
                byte[] emf = File.ReadAllBytes(path);
                // In an EMF file, byte 40 of the header record holds the format signature and
                // bytes 20 to 23 the bottom of its bounds, so the image is expected to end at
                // header height plus ten rows.
                Assert.Equal(0x464D4520, BitConverter.ToInt32(emf, 40));
                var view = Ui.Chart(form).Layout();
                Assert.Equal(view.HeadHeight + 10 * view.RowHeight + 1, BitConverter.ToInt32(emf, 20) + 1);
                // Loading the file as a Metafile confirms that GDI+ reads it as EMF.
                using (var image = new System.Drawing.Imaging.Metafile(path))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Emf, image.RawFormat);
                // The form is enabled again after the save dialog closes.
                Assert.True(form.Enabled);
            }
        }
    }
}
