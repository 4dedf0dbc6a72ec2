/*
 * Draws a new piece on the progress sample chart with a left-button drag and checks that it takes
 * the progress-bar look: a progress bar shape, small circles at both ends, and two captions, the
 * first placed below right and showing the finish, the second of the start type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxKnTViewLib;
using KnTViewLib;
using Xunit;

namespace Tests
{
    public class ProgressTests
    {
        [Fact]
        public void DrawingAPieceGivesTheProgressBarStyle()
        {
            using (var form = Ui.Open<Progress.TWinForm>(typeof(ProgressPrj.Units.ProgressPrj)))
            {
                AxKnTView chart = Ui.Chart(form);
                var view = chart.Layout();
                RectangleF bar = Ui.Bar(chart, chart.Items.Item(1).Pieces.Item(1));
                // One row height below row 1's first bar lands on row 2, and starting 100 px past
                // that bar keeps the drag on empty space, so the drawn piece becomes row 2's
                // second piece.
                float y = bar.Top + view.RowHeight;
                Ui.Drag(chart, MouseButtons.Left, new PointF(bar.Right + 100, y), new PointF(bar.Right + 160, y));
                Piece added = chart.Items.Item(2).Pieces.Item(2);
                // The finish is the time at the drag's end pixel, converted by the layout's T.
                Assert.Equal(view.T((int)bar.Right + 160), added.Finish);
                Assert.Equal(TivBarShape.ivProgressBar, added.BarShape.Shape);
                Assert.Equal(TivPointShape.ivPointSmallCircle, added.StartShape.Shape);
                Assert.Equal(TivPointShape.ivPointSmallCircle, added.FinishShape.Shape);
                Assert.Equal(TivPieceCaptionPosition.ivPieceBelowRight, added.Captions.Item(1).Position);
                // The first caption renders the finish as month/day in the current culture
                // followed by the three-letter day name from the invariant culture in parentheses.
                Assert.Equal(((DateTime)added.Finish).ToString("M/d") + "(" + ((DateTime)added.Finish).ToString("ddd", System.Globalization.CultureInfo.InvariantCulture) + ")", chart.CaptionText(added, added.Captions.Item(1)));
                Assert.Equal(TivPieceCaptionType.ivStart, added.Captions.Item(2).Type);
            }
        }
    }
}
