/*
 * These tests cover the drag-and-drop sample: pieces are drawn into empty rows, then laid out,
 * linked, moved and copied. Draw makes a left-button drag across the middle of a row and returns
 * the last piece in that row. DragTo performs a drop by hand, in order: it presses the bar, builds
 * DragEventArgs from the chart's DragData, calls the protected OnDragDrop through reflection, and
 * then passes the resulting effect to DragDone. For copies, Ctrl is held around the press and the
 * drop rather than passed in KeyState, which stays 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxKnTViewLib;
using KnTViewLib;
using Xunit;

namespace Tests
{
    public class DragDropTests
    {
        static DragDropV3.TWinForm Open() { return Ui.Open<DragDropV3.TWinForm>(typeof(DragDropV3Prj.Units.DragDropV3Prj)); }

        /// <summary>Draws a piece in a row from column x1 to x2 (pixels), as a user drags it out.</summary>
        static Piece Draw(AxKnTView chart, int row, float x1, float x2)
        {
            var v = chart.Layout();
            // RowTop is looked up by item object, and half a row height is added, so the drag runs
            // through the row's vertical middle.
            float y = v.RowTop[chart.Items.Item(row)] + v.RowHeight / 2;
            Ui.Drag(chart, MouseButtons.Left, new PointF(x1, y), new PointF(x2, y));
            Pieces pieces = chart.Items.Item(row).Pieces;
            // Item(Count) is the last piece because indexing starts at 1. The result is null when
            // the drag added nothing, as when adding is turned off.
            return pieces.Count == 0 ? null : pieces.Item(pieces.Count);
        }

        /// <summary>
        /// Presses a piece, then drags the selection to the chart point to (rows by y, time by x) and
        /// drops it there, Ctrl held from the press or not: the control's own drag data and its drop.
        /// </summary>
        static void DragTo(AxKnTView chart, Piece piece, PointF to, bool ctrl)
        {
            RectangleF bar = Ui.Bar(chart, piece);
            // The grip is 5 pixels inside the bar's left edge. Callers add the same 5 to their
            // target point, so the gap between grip and target is exactly the intended move.
            PointF grip = new PointF(bar.Left + 5, bar.Top + bar.Height / 2);
            // DragEventArgs takes screen coordinates, so the chart-relative target is converted
            // first.
            Point screen = chart.PointToScreen(Point.Truncate(to));
            List<Piece> dragged = null;
            DragEventArgs e = null;
            Action drag = () =>
            {
                Ui.Press(chart, grip);
                // Mono's X11 drop passes no keys in KeyState; Ctrl is held on the keyboard.
                e = new DragEventArgs(chart.DragData(piece, out dragged), 0, screen.X, screen.Y, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.Move);
                // OnDragDrop is protected on Control, so it can only be called through reflection
                // here.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { e });
            };
            if (ctrl) Ui.Holding(Keys.ControlKey, drag); else drag();
            // This runs after the drag action, and outside Holding, because only then are dragged
            // and e set.
            chart.DragDone(dragged, e.Effect);
            // Messages raised by the drop and its completion are processed here before the callers
            // check the rows.
            Application.DoEvents();
        }

        [Fact]
        public void HelpShowsTheUsageMessage()
        {
            using (var form = Open())
            {
                string text = Ui.Help(form);
                Assert.Contains("コントロールキーを押下したままドラッグドロップすると、コピーになります。", text);
            }
        }

        [Fact]
        public void DrawingAPieceGivesTheStyledPiece()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece p = Draw(chart, 2, 150, 250);
                // The drawn piece must carry the sample's fill back colour, its start and finish
                // shapes, a progress of 0.5, and "1" as its second caption.
                Assert.Equal(0x8bbc8fu, p.BarShape.Fill.BackColor);
                Assert.Equal(TivPointShape.tvpsPieceStart, p.StartShape.Shape);
                Assert.Equal(TivPointShape.tvpsPieceFinish, p.FinishShape.Shape);
                Assert.Equal(0.5, p.Progresses.Item(1).PercentTo);
                Assert.Equal("1", p.Captions.Item(2).Text);
                // The balloon shows the start and the finish, each through Convert.ToString and
                // joined by a newline.
                Assert.Equal(Convert.ToString(p.Start) + "\n" + Convert.ToString(p.Finish), p.Balloons.Item(1).Caption.Text);
            }
        }

        [Fact]
        public void AddPiecesCheckBoxTurnsDrawingOffAndOn()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var box = (CheckBox)Ui.Field(form, "chkAddPiece");
                box.Checked = false;
                Draw(chart, 2, 150, 250);
                Assert.Equal(0, chart.Items.Item(2).Pieces.Count);
                box.Checked = true;
                Draw(chart, 2, 150, 250);
                Assert.Equal(1, chart.Items.Item(2).Pieces.Count);
            }
        }

        [Fact]
        public void PieceLayoutLaysOverlappingPiecesOut()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                // Piece b is drawn right to left, from 300 to 200, and overlaps a (150 to 250),
                // while c (400 to 450) overlaps neither. In Plain layout a and b share a top;
                // Parallel moves only b down; Always Parallel also puts c below b.
                Piece a = Draw(chart, 1, 150, 250), b = Draw(chart, 1, 300, 200), c = Draw(chart, 1, 400, 450);
                var combo = (ComboBox)Ui.Field(form, "cboPieceLayout");
                Assert.Equal(new[] { "0 - Plain", "1 - Parallel", "2 - Always Parallel" }, combo.Items.Cast<string>());
                Assert.Equal(Ui.Bar(chart, a).Top, Ui.Bar(chart, b).Top);
                combo.SelectedIndex = 1;
                Assert.Equal(TivPieceLayout.Parallel, chart.PieceLayout);
                Assert.True(Ui.Bar(chart, b).Top > Ui.Bar(chart, a).Top);
                Assert.Equal(Ui.Bar(chart, a).Top, Ui.Bar(chart, c).Top);
                combo.SelectedIndex = 2;
                Assert.True(Ui.Bar(chart, c).Top > Ui.Bar(chart, b).Top);
            }
        }

        [Fact]
        public void DraggingDownOntoAPieceConnectsThemWithoutMovingIt()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece from = Draw(chart, 1, 150, 250), to = Draw(chart, 4, 170, 260);
                object start = from.Start;
                PointF a = Ui.Center(Ui.Bar(chart, from)), b = Ui.Center(Ui.Bar(chart, to));
                // Dragging from one bar's centre onto another bar in row 4 makes a related line to
                // row 4 instead of moving the piece, so its start and row stay the same.
                Ui.Drag(chart, MouseButtons.Left, a, b);
                var line = from.RelatedLines.Item(1);
                Assert.Equal(4, line.RelationInfo.ItemIndex);
                Assert.Equal(TivArrowShape.tvasStealth, line.FinishShape.Shape);
                Assert.Equal(start, from.Start);
                Assert.Equal(1, from.ItemIndex);
            }
        }

        [Fact]
        public void DraggingMovesPiecesWithTheirLookAndCtrlCopiesThem()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece piece = Draw(chart, 1, 150, 250), other = Draw(chart, 5, 180, 260), extra = Draw(chart, 6, 300, 350);
                RectangleF bar = Ui.Bar(chart, piece), otherBar = Ui.Bar(chart, other);
                Ui.Drag(chart, MouseButtons.Left, Ui.Center(bar), Ui.Center(otherBar));
                Ui.Holding(Keys.ControlKey, () => Ui.Press(chart, Ui.Center(Ui.Bar(chart, extra))));
                var view = chart.Layout();
                float down2 = 2 * view.RowHeight;
                // The target is 40 pixels right of the grip and two rows down. Piece goes from row
                // 1 to row 3 and extra from row 6 to row 8, leaving both source rows empty.
                DragTo(chart, piece, new PointF(bar.Left + 5 + 40, bar.Top + bar.Height / 2 + down2), false);
                Assert.Equal(0, chart.Items.Item(1).Pieces.Count);
                Assert.Equal(0, chart.Items.Item(6).Pieces.Count);
                Assert.Equal(1, chart.Items.Item(8).Pieces.Count);
                Piece moved = chart.Items.Item(3).Pieces.Item(1);
                // The expected start is the old start shifted by the minutes
                // CalcDragMinuteInterval gives for the drop x of bar.Left + 45, that is grip 5
                // plus 40.
                Assert.Equal(((DateTime)piece.Start).AddMinutes(chart.CalcDragMinuteInterval(bar.Left + 45, 0, piece, 5)), moved.Start);
                Assert.Equal(0x8bbc8fu, moved.BarShape.Fill.BackColor);
                Assert.Equal(0.5, moved.Progresses.Item(1).PercentTo);
                // The moved piece is read from row 3 as a new object. Its captions, balloon text,
                // look and relation line must match what the original carried.
                Assert.Equal(piece.Captions.Item(1).Text, moved.Captions.Item(1).Text);
                Assert.Equal(piece.Balloons.Item(1).Caption.Text, moved.Balloons.Item(1).Caption.Text);
                Assert.Equal(5, moved.RelatedLines.Item(1).RelationInfo.ItemIndex);
                RectangleF movedBar = Ui.Bar(chart, moved);
                Ui.Press(chart, Ui.Center(movedBar));
                // A Ctrl drop one row down copies the piece. Row 3 keeps its piece, and row 4
                // gains one with the same start.
                DragTo(chart, moved, new PointF(movedBar.Left + 5, movedBar.Top + movedBar.Height / 2 + view.RowHeight), true);
                Assert.Equal(1, chart.Items.Item(3).Pieces.Count);
                Assert.Equal(moved.Start, chart.Items.Item(4).Pieces.Item(1).Start);
            }
        }

        [Fact]
        public void MovingWithinARowKeepsThePiecesPlace()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Draw(chart, 2, 120, 160);
                Piece second = Draw(chart, 2, 200, 240);
                Draw(chart, 2, 300, 340);
                RectangleF bar = Ui.Bar(chart, second);
                // The second piece (200 to 240) is dropped 150 pixels right, past the third piece
                // (300 to 340).
                DragTo(chart, second, new PointF(bar.Left + 5 + 150, bar.Top + bar.Height / 2), false);
                Assert.Equal(3, chart.Items.Item(2).Pieces.Count);
                Piece now = chart.Items.Item(2).Pieces.Item(2);
                Assert.NotSame(second, now);
                // The piece at index 2 is a different object than before but now starts later than
                // the piece at index 3. Its place in the row is kept even though it is now out of
                // time order.
                Assert.True((DateTime)now.Start > (DateTime)chart.Items.Item(2).Pieces.Item(3).Start);
            }
        }
    }
}
