/*
 * Checks the special-time sample form, where the periods of the first special-time set follow the
 * piece on row 1. The message test works out which weekdays fall in the overlap of the row 1 and
 * row 3 pieces and expects the message to list Saturday and Sunday exactly when they do. The drag
 * tests check that moving the whole piece, or only its start, moves the matching period bounds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxKnTViewLib;
using KnTViewLib;
using Xunit;

namespace Tests
{
    public class SpecialTimeTests
    {
        static SpecialTimeV3.TWinForm Open() { return Ui.Open<SpecialTimeV3.TWinForm>(typeof(SpecialTimeV3Prj.Units.SpecialTimeV3Prj)); }

        [Fact]
        public void HelpShowsTheUsageMessage()
        {
            using (var form = Open())
            {
                string text = Ui.Help(form);
                Assert.Contains("特別時間帯", text);
            }
        }

        [Fact]
        public void ShowSpecialTimesListsTheWeekendDaysUnderTheRowThreePiece()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece first = chart.Items.Item(1).Pieces.Item(1), third = chart.Items.Item(3).Pieces.Item(1);
                // The overlap starts at the later of the two starts and ends at the earlier of the
                // two finishes.
                DateTime from = (DateTime)third.Start > (DateTime)first.Start ? (DateTime)third.Start : (DateTime)first.Start;
                DateTime to = (DateTime)third.Finish < (DateTime)first.Finish ? (DateTime)third.Finish : (DateTime)first.Finish;
                // Walks dates from the day before the overlap's start date and keeps each day that
                // meets the overlap: a day counts when its end is after from and its start is
                // before to.
                var days = Enumerable.Range(-1, (to - from).Days + 2).Select(n => from.Date.AddDays(n))
                    .Where(d => d.AddDays(1) > from && d < to).Select(d => d.DayOfWeek).ToList();
                string text = null;
                Ui.WhenOpen<Form>(() => Ui.Click(form, "cmdShowSpecialTime"), box => text = Ui.Shown(box));
                // Each weekend day appears in the message exactly when the overlap touches it.
                Assert.Equal(days.Contains(DayOfWeek.Saturday), text.Contains("・土曜日"));
                Assert.Equal(days.Contains(DayOfWeek.Sunday), text.Contains("・日曜日"));
                // Moving row 3's piece to start one day after row 1's finish leaves no overlap, so
                // the message says there is none.
                third.Start = ((DateTime)first.Finish).AddDays(1);
                third.Finish = ((DateTime)first.Finish).AddDays(9);
                Ui.WhenOpen<Form>(() => Ui.Click(form, "cmdShowSpecialTime"), box => text = Ui.Shown(box));
                Assert.Contains("特別時間帯とは重なっていません。", text);
            }
        }

        [Fact]
        public void MovingTheRowOnePieceSlidesThePeriodWithIt()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece piece = chart.Items.Item(1).Pieces.Item(1);
                RectangleF bar = Ui.Bar(chart, piece);
                PointF grip = new PointF(bar.Left + 20, bar.Top + bar.Height / 2);
                // Grabbing 20 px inside the bar, away from its ends, drags the piece; a first step
                // of 10 px comes before the rest of the 85 px move.
                Ui.Drag(chart, MouseButtons.Left, grip, new PointF(grip.X + 10, grip.Y), new PointF(grip.X + 85, grip.Y));
                SpecialTime saturday = chart.SpecialTimeSets.Item(1).SpecialTimes.Item(1);
                // The first period now matches the piece's new start and finish, and the second
                // period's start follows as well.
                Assert.Equal(piece.Start, saturday.PeriodStart);
                Assert.Equal(piece.Finish, saturday.PeriodEnd);
                Assert.Equal(piece.Start, chart.SpecialTimeSets.Item(1).SpecialTimes.Item(2).PeriodStart);
            }
        }

        [Fact]
        public void DraggingAnEndMovesThatEndOfThePeriod()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece piece = chart.Items.Item(1).Pieces.Item(1);
                object finish = piece.Finish;
                RectangleF bar = Ui.Bar(chart, piece);
                PointF start = new PointF(bar.Left, bar.Top + bar.Height / 2);
                // Pressing on the left edge drags only the start, 85 px earlier.
                Ui.Drag(chart, MouseButtons.Left, start, new PointF(start.X - 85, start.Y));
                SpecialTime sunday = chart.SpecialTimeSets.Item(1).SpecialTimes.Item(2);
                Assert.Equal(piece.Start, sunday.PeriodStart);
                // The period end keeps the finish saved before the drag, so only the start end
                // moved.
                Assert.Equal(finish, sunday.PeriodEnd);
                // The piece's start equals the time at the new pixel.
                Assert.Equal(chart.Layout().T((int)start.X - 85), piece.Start);
            }
        }
    }
}
