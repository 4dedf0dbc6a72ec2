/*
 * Exercises the merge sample form: its help text, the header context menu that sets a column's
 * merge mode, the status bar that names the object under the mouse, and the button that opens
 * extra merge forms. Runs turns the chart's per-row merge data into run lengths so each merge mode
 * can be checked as a plain array, and Header finds a column header's rectangle in the chart
 * layout to click on. A menu item acts on the column right-clicked last, so each menu click
 * follows a right-click on the target header.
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
    public class MergeTests
    {
        static Merge.MergeForm Open() { return Ui.Open<Merge.MergeForm>(typeof(Merge2Prj.Units.Merge2Prj)); }

        /// <summary>How many rows each merged run of a column spans, top to bottom.</summary>
        static int[] Runs(AxKnTView chart, int column)
        {
            // Element 0 is skipped, then equal values are grouped and each group is counted in
            // order of first appearance; for example {0,5,5,5,5,9,9} gives {4,2}. Equal values
            // that are not adjacent fall into one group.
            int[] run = chart.MergeRuns(column);
            return run.Skip(1).GroupBy(r => r).Select(g => g.Count()).ToArray();
        }

        /// <summary>
        /// First throws InvalidOperationException if the layout has no header hit for that column.
        /// </summary>
        static RectangleF Header(AxKnTView chart, int column) { return chart.Layout().Hits.First(h => h.Type == TivObjectType.tvotColumnHeader && h.Column == column).Rect; }

        [Fact]
        public void HelpShowsTheUsageMessage()
        {
            using (var form = Open())
            {
                string text = Ui.Help(form);
                Assert.Contains("セル結合を設定するメニュー", text);
            }
        }

        [Fact]
        public void MergeMenuAtTheMouseSetsTheColumnsMode()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Runs(chart, 1));
                var menu = (ContextMenu)Ui.Field(form, "cmnu");
                PointF p = Ui.Center(Header(chart, 1));
                Point at = Point.Empty;
                Ui.WhenMenu(menu, () => Ui.Press(chart, p, MouseButtons.Right), pt => at = pt);
                // The context menu opens at the screen point of the right-click, truncated to
                // whole pixels.
                Assert.Equal(chart.PointToScreen(Point.Truncate(p)), at);
                Ui.Click(form, "mnuFreeMerge");
                Assert.Equal(TivMergeMode.tvmmFreeMerge, chart.ColumnHeaders.Item(1).MergeMode);
                // Free merge joins neighbouring equal cells of column 1 into rows 1-4 and rows
                // 5-6.
                Assert.Equal(new[] { 4, 2 }, Runs(chart, 1));
                Ui.WhenMenu(menu, () => Ui.Press(chart, Ui.Center(Header(chart, 2)), MouseButtons.Right), pt => { });
                Ui.Click(form, "mnuFreeMerge");
                Assert.Equal(new[] { 1, 1, 4 }, Runs(chart, 2));
                Ui.WhenMenu(menu, () => Ui.Press(chart, Ui.Center(Header(chart, 2)), MouseButtons.Right), pt => { });
                Ui.Click(form, "mnuRistrictMerge");
                // Restricted merge splits column 2's run of rows 3-6 at column 1's boundary
                // between rows 4 and 5, turning {1,1,4} into {1,1,2,2}.
                Assert.Equal(new[] { 1, 1, 2, 2 }, Runs(chart, 2));
                Ui.WhenMenu(menu, () => Ui.Press(chart, Ui.Center(Header(chart, 1)), MouseButtons.Right), pt => { });
                Ui.Click(form, "mnuNoMerge");
                // No merge returns column 1 to six single rows.
                Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Runs(chart, 1));
            }
        }

        [Fact]
        public void MovingTheMouseNamesTheObjectInTheStatusBar()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var bar = (StatusBar)Ui.Field(form, "StatusBar1");
                var cell = chart.Layout().Hits.First(h => h.Type == TivObjectType.tvotCell && h.Item == 2 && h.Column == 3).Rect;
                Ui.Move(chart, Ui.Center(cell));
                // The text gives the item first and then the column, so the cell at item 2, column
                // 3 reads "( 2 , 3 )".
                Assert.Equal("ｾﾙ( 2 , 3 )", bar.Text);
                Ui.Move(chart, Ui.Center(Header(chart, 2)));
                Assert.Equal("列見出し 2", bar.Text);
                // A point 5 px in from the left edge and 3 px above the bottom edge is expected to
                // hit no object.
                Ui.Move(chart, new PointF(5, chart.Height - 3));
                Assert.Equal("ｵﾌﾞｼﾞｪｸﾄなし", bar.Text);
            }
        }

        [Fact]
        public void ShowSecondFormOpensANewMergedFormEachTime()
        {
            using (var form = Open())
            {
                Ui.Click(form, "btnShow2ndForm");
                Ui.Click(form, "btnShow2ndForm");
                // Counts every open Merge2Form in the process, so two clicks must yield two
                // separate windows.
                var seconds = Application.OpenForms.OfType<Merge2.Merge2Form>().ToList();
                // The second forms are closed in finally, so a failed assertion does not leave
                // them open for later tests.
                try
                {
                    Assert.Equal(2, seconds.Count);
                    AxKnTView chart = Ui.Chart(seconds[1]);
                    Assert.Equal(4, chart.ColumnHeaders.Count);
                    Assert.Equal(110, chart.Items.Count);
                    // Columns 1 and 3 hold runs of 1 to 10 rows, then 9 down to 1, then ten single
                    // rows: 29 runs whose lengths sum to 55 + 45 + 10 = 110, one row per item.
                    int[] letters = Enumerable.Range(1, 10).Concat(Enumerable.Range(1, 9).Reverse()).Concat(Enumerable.Repeat(1, 10)).ToArray();
                    Assert.Equal(letters, Runs(chart, 1));
                    Assert.Equal(letters, Runs(chart, 3));
                    Assert.Equal(Enumerable.Repeat(1, 110), Runs(chart, 2));
                    Assert.Equal(Enumerable.Repeat(1, 110), Runs(chart, 4));
                    Assert.Equal("B", Ui.Text(chart, 2, 1));
                }
                finally { seconds.ForEach(f => f.Close()); }
            }
        }
    }
}
