/*
 * Checks the sort sample form, where right-clicking a column header opens a sort menu and each
 * menu item reorders the chart rows. SortBy right-clicks the header, records where the menu opened
 * and clicks the chosen item, and Column reads one column's text top to bottom so an order can be
 * compared as an array. The other cells and pieces of a row move with it, as the checks after the
 * numeric sort show.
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
    public class SortTests
    {
        static Sort.TWinForm Open() { return Ui.Open<Sort.TWinForm>(typeof(SortPrj.Units.SortPrj)); }

        /// <summary>
        /// Rows are 1-based, so the range runs from 1 to the item count.
        /// </summary>
        static string[] Column(AxKnTView chart, int c) { return Enumerable.Range(1, chart.Items.Count).Select(i => Ui.Text(chart, i, c)).ToArray(); }

        /// <summary>Right-clicks a column header, closes the menu it opens and clicks a sort in it.</summary>
        static Point SortBy(Form form, int column, string item)
        {
            AxKnTView chart = Ui.Chart(form);
            var v = chart.Layout();
            // First throws InvalidOperationException if the layout has no header hit for that
            // column.
            var header = v.Hits.First(h => h.Type == TivObjectType.tivOtColumnHeader && h.Column == column).Rect;
            Point at = Point.Empty;
            Ui.WhenMenu((ContextMenu)Ui.Field(form, "cmnu"), () => Ui.Press(chart, Ui.Center(header), MouseButtons.Right), pt => at = pt);
            Ui.Click(form, item);
            return at;
        }

        [Fact]
        public void HelpShowsTheUsageMessage()
        {
            using (var form = Open())
            {
                string text = Ui.Help(form);
                Assert.Contains("ソート方法を指定するメニュー", text);
            }
        }

        [Fact]
        public void RightClickOnAColumnHeaderOpensTheSortMenuAtTheMouse()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                var header = chart.Layout().Hits.First(h => h.Type == TivObjectType.tivOtColumnHeader && h.Column == 2).Rect;
                Point at = SortBy(form, 2, "mnuCompareBinary");
                Point p = Point.Truncate(Ui.Center(header));
                // The menu opens 5 px to the right of the click point.
                Assert.Equal(chart.PointToScreen(new Point(p.X + 5, p.Y)), at);
            }
        }

        [Fact]
        public void CharacterCodeAndNumericOrders()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                // The IDs go to the control as text; a char would reach it as its character code.
                Assert.All(Enumerable.Range(1, chart.Items.Count), i => Assert.IsType<string>(chart.Items.Item(i).Cells.Item(1).Value));
                SortBy(form, 1, "mnuCompareBinary");
                // Character-code order compares the IDs as text, so "10" sorts before "2".
                Assert.Equal(new[] { "1", "10", "2", "21", "4", "7" }, Column(chart, 1));
                SortBy(form, 1, "mnuCompareNumber");
                // Numeric order compares values, giving 1, 2, 4, 7, 10, 21.
                Assert.Equal(new[] { "1", "2", "4", "7", "10", "21" }, Column(chart, 1));
                Assert.Equal("Develop", Ui.Text(chart, 1, 2));
                // The name cells and the pieces travel with their rows through the numeric sort.
                Assert.Equal("Debug", Ui.Text(chart, 5, 2));
                Assert.Equal(new DateTime(2010, 3, 3, 0, 0, 0), chart.Items.Item(5).Pieces.Item(1).Start);
            }
        }

        [Fact]
        public void KanaOrderAndStartTimeOrderComeOutAscending()
        {
            using (var form = Open())
            {
                AxKnTView chart = Ui.Chart(form);
                // The expected text order is built from the column before sorting, with a
                // culture-aware comparer that ignores case.
                string[] names = Column(chart, 2).OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase).ToArray();
                SortBy(form, 2, "mnuCompareText");
                Assert.Equal(names, Column(chart, 2));
                SortBy(form, 2, "mnuCompareStart");
                // Start-time order sorts the rows by their piece's start, so the names come out in
                // that order.
                Assert.Equal(new[] { "Debug", "デバッグ", "Document", "デベロップ", "ﾃﾞﾍﾞﾛｯﾌﾟ", "Develop" }, Column(chart, 2));
            }
        }
    }
}
