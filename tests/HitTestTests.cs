/*
 * These tests cover the hit-test sample: drawing a piece, dragging a progress end, and the status
 * bar text for each object type. The main test walks every hit region the layout reports and uses
 * a region's centre, or a line's midpoint. Regions whose point lies off the chart, or where
 * HitTest returns another type, are skipped. For each remaining region the test moves the mouse
 * there and expects the fixed phrase for that type in the status bar. It then requires every
 * expected type to have been reached at least once, and expects the no-object text near the
 * chart's bottom-left corner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxKnTViewLib;
using KnTViewLib;
using Xunit;

namespace Tests
{
    public class HitTestTests
    {
        static HitTest.TWinForm Open() { return Ui.Open<HitTest.TWinForm>(typeof(HitTestPrj.Units.HitTestPrj)); }

        [Fact]
        public void HelpShowsTheUsageMessage()
        {
            using (var form = Open())
            {
                string text = Ui.Help(form);
                Assert.Contains("ステータスバー", text);
            }
        }

        [Fact]
        public void DrawingAPieceAddsOneFromTheTemplateWithItsNumber()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var view = chart.Layout();
                RectangleF bar = Ui.Bar(chart, chart.Items.Item(1).Pieces.Item(2));
                // One row height below row 1's second bar puts the drag in row 2, which already
                // holds one piece, so the new piece is Item(2).
                float y = bar.Top + view.RowHeight;
                Ui.Drag(chart, MouseButtons.Left, new PointF(bar.Left + 40, y), new PointF(bar.Right + 60, y));
                Piece added = chart.Items.Item(2).Pieces.Item(2);
                Assert.Equal(view.T((int)bar.Left + 40), added.Start);
                Assert.Equal(3, added.Captions.Count);
                // The added piece must have three captions, and the third carries its number,
                // Piece 2.
                Assert.Equal("Piece 2", added.Captions.Item(3).Text);
            }
        }

        [Fact]
        public void DraggingTheProgressEndChangesItsPercent()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Piece piece = chart.Items.Item(2).Pieces.Item(1);
                RectangleF bar = Ui.Bar(chart, piece);
                PointF end = new PointF(bar.Left + bar.Width / 2, bar.Top + bar.Height / 2);
                // The middle of the bar must hit the progress changer, so the progress ends there
                // before the drag.
                Assert.Equal(TivObjectType.ProgressChanger, chart.HitTest(end.X, end.Y).ObjectType);
                Ui.Drag(chart, MouseButtons.Left, end, new PointF(bar.Left + bar.Width * 0.8f, end.Y));
                // The drag end is truncated to a whole pixel before the percent is worked out. For
                // example, with a left of 100 and a width of 200, the end is 260, and (260 - 100)
                // / 200 rounds to 0.80.
                Assert.Equal(Math.Round(((int)(bar.Left + bar.Width * 0.8f) - bar.Left) / bar.Width, 2), (double)piece.Progresses.Item(1).PercentTo);
                Assert.Equal(piece.Start, chart.Items.Item(2).Pieces.Item(1).Start);
            }
        }

        [Fact]
        public void MovingTheMouseNamesEveryObjectTheChartDraws()
        {
            var expected = new Dictionary<TivObjectType, string>
            {
                { TivObjectType.Cell, "セル(" }, { TivObjectType.ColumnHeader, "列見出し " }, { TivObjectType.ColumnHeaderWidthChanger, "列目 列幅変更ポイント" },
                { TivObjectType.ItemHeightChanger, "行目にある行高変更ポイント" }, { TivObjectType.Timescale, "タイムスケール。時間は、" },
                { TivObjectType.TimescaleHeightChanger, "目盛り幅変更ポイント" }, { TivObjectType.PiecePane, "行目のピースペイン。時間は、" },
                { TivObjectType.Piece, "ピース(" }, { TivObjectType.PieceStart, ")の始点" }, { TivObjectType.PieceFinish, ")の終点" },
                { TivObjectType.Progress, "達成率(2, 1, 1)" }, { TivObjectType.ProgressChanger, "変更ポイント(2, 1, 1)" },
                { TivObjectType.RelatedLine, "関係線(2, 1, 1)" }, { TivObjectType.RelatedLineStart, "関係線開始(2, 1, 1)" },
                { TivObjectType.RelatedLineFinish, "関係線終了(2, 1, 1)" }, { TivObjectType.Balloon, "吹き出し(2, 1, 1)" },
                { TivObjectType.BalloonConnectionLine, "吹き出しの接続線(2, 1, 1)" }, { TivObjectType.BalloonSizeChanger, "吹き出しサイズ変更ポイント(2, 1, 1)の" },
                { TivObjectType.BalloonAnchorPointRelPointChanger, "吹き出しのアンカー相対位置UI発生ポイント(2, 1, 1)" },
            };
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var status = (StatusBar)Ui.Field(form, "barUnder");
                var found = new HashSet<TivObjectType>();
                foreach (var hit in chart.Layout().Hits)
                {
                    // Line hits have no useful rectangle, so the midpoint of their first two
                    // points is used instead.
                    PointF p = hit.Line == null ? Ui.Center(hit.Rect) : new PointF((hit.Line[0].X + hit.Line[1].X) / 2, (hit.Line[0].Y + hit.Line[1].Y) / 2);
                    // Points outside the chart's width, or covered by another object, are skipped
                    // so that overlapping regions don't fail the text check.
                    if (p.X < 0 || p.X >= chart.Width || chart.HitTest(p.X, p.Y).ObjectType != hit.Type) continue;
                    Ui.Move(chart, p);
                    Assert.Contains(expected[hit.Type], status.Text);
                    if (hit.OnImage) Assert.EndsWith("のイメージ上", status.Text);
                    found.Add(hit.Type);
                }
                // Both sides are sorted, so the test compares sets: every expected type must be
                // reached and no other.
                Assert.Equal(expected.Keys.OrderBy(t => t), found.OrderBy(t => t));
                Ui.Move(chart, new PointF(5, chart.Height - 3));
                Assert.Equal("オブジェクトなし", status.Text);
            }
        }
    }
}
