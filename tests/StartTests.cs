/*
 * Each test opens one sample program's form as that program starts: Ui.Open runs the given start
 * class's static constructor, creates the form, shows it and pumps pending messages so Load has
 * built the chart. Ui.Chart then reads the form's KnTView1 field, and the asserts check the rows,
 * cells, pieces, progresses, lines, balloons and special times that Load created. The using block
 * disposes each form when its test ends. Tests in the assembly never run in parallel, because each
 * one opens a real window.
 */
using System;
using AxKnTViewLib;
using KnTViewLib;
using Xunit;

namespace Tests
{
    /// <summary>Each program starts as its start class does and Load builds its chart.</summary>
    public class StartTests
    {
        [Fact]
        public void BalloonLoadsSixteenRowsAndTwoPiecesWithFourBalloonsEach()
        {
            // The form type and the start class must belong to the same program, since the start
            // class is only used for its static constructor.
            using (var form = Ui.Open<Balloon.TWinForm>(typeof(BalloonPrj.Units.BalloonPrj)))
            {
                // The form must have an instance field named KnTView1, found by reflection;
                // without it, Chart fails before any assert runs.
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(16, chart.Items.Count);
                // Items and Cells are indexed from 1 here, so row 16 is the last of the 16 rows.
                Assert.Equal("16行目", Ui.Text(chart, 16, 1));
                Assert.Equal(4, chart.Items.Item(4).Pieces.Item(1).Balloons.Count);
                // Tag is compared as an exact string, so any change to the text Load stores in the
                // balloon fails this test.
                Assert.Equal("begin7end;,begin7end;", chart.Items.Item(5).Pieces.Item(1).Balloons.Item(4).Tag);
            }
        }

        [Fact]
        public void DragDropLoadsThirtyTwoRowsReadyForDragAndDrop()
        {
            using (var form = Ui.Open<DragDropV3.TWinForm>(typeof(DragDropV3Prj.Units.DragDropV3Prj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(32, chart.Items.Count);
                Assert.Equal(TivOLEDragMode.tvdmAutomatic, chart.OLEDragMode);
                Assert.Equal(TivOLEDropMode.tvoAutomatic, chart.OLEDropMode);
                Assert.True(chart.AllowPieceAdd);
            }
        }

        [Fact]
        public void HitTestLoadsCellsPiecesLineAndBalloon()
        {
            using (var form = Ui.Open<HitTest.TWinForm>(typeof(HitTestPrj.Units.HitTestPrj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(2, chart.Items.Count);
                // Ui.Text turns the cell's Value into a string, so this checks the text as stored,
                // with no display formatting.
                Assert.Equal("セル(2, 2)", Ui.Text(chart, 2, 2));
                Assert.Equal(2, chart.Items.Item(1).Pieces.Count);
                Piece piece = chart.Items.Item(2).Pieces.Item(1);
                // PercentTo is compared with a double, so the progress must end halfway, at
                // exactly 0.5.
                Assert.Equal(0.5, piece.Progresses.Item(1).PercentTo);
                Assert.Equal(1, piece.RelatedLines.Item(1).RelationInfo.ItemIndex);
                Assert.Equal(2, piece.RelatedLines.Item(1).RelationInfo.PieceIndex);
                Assert.Equal("吹き出し", piece.Balloons.Item(1).Caption.Text);
            }
        }

        [Fact]
        public void IntroductionLoadsTheShowcaseWithFreeScrollCells()
        {
            using (var form = Ui.Open<Introduction.TWinForm>(typeof(IntroductionPrj.Units.IntroductionPrj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(6, chart.Items.Count);
                Assert.Equal(6, chart.ColumnHeaders.Count);
                Assert.Equal("新宿駅周辺", Ui.Text(chart, 1, 1));
                Piece first = chart.Items.Item(1).Pieces.Item(1);
                // The expected text comes from the first piece's Start, so the check holds
                // whatever date Load uses; a Start of 3 March shows as "3/3".
                Assert.Equal(((DateTime)first.Start).ToString("M/d"), Ui.Text(chart, 1, 3));
                Assert.Equal("1班", Ui.Text(chart, 1, 6));
                // Only the ending is fixed, because the percentage before the sign depends on the
                // data.
                Assert.EndsWith("%", Ui.Text(chart, 1, 5));
            }
        }

        [Fact]
        public void MergeLoadsBranchEmployeeAndPlaceColumns()
        {
            using (var form = Ui.Open<Merge.MergeForm>(typeof(Merge2Prj.Units.Merge2Prj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(6, chart.Items.Count);
                Assert.Equal(3, chart.ColumnHeaders.Count);
                Assert.Equal("支店名", chart.ColumnHeaders.Item(1).Text);
                Assert.Equal("世田谷", Ui.Text(chart, 6, 1));
            }
        }

        [Fact]
        public void ProgressLoadsFourPiecesWithTheirProgress()
        {
            using (var form = Ui.Open<Progress.TWinForm>(typeof(ProgressPrj.Units.ProgressPrj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(4, chart.Items.Count);
                // Here PercentTo holds a fraction, 0.6 of the piece.
                Assert.Equal(0.6, chart.Items.Item(1).Pieces.Item(1).Progresses.Item(1).PercentTo);
                Assert.Equal(2, chart.Items.Item(3).Pieces.Item(1).Progresses.Count);
                // This passes only if the fourth row's PercentTo holds this exact text, not a
                // number.
                Assert.Equal("2000/8/7", chart.Items.Item(4).Pieces.Item(1).Progresses.Item(1).PercentTo);
            }
        }

        [Fact]
        public void RelatedLineLoadsSixLinesFromTheRowFourPiece()
        {
            using (var form = Ui.Open<RelatedLine.TWinForm>(typeof(RelatedLinePrj.Units.RelatedLinePrj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(16, chart.Items.Count);
                // The expected text keeps both spaces before the arrow.
                Assert.Equal("4  →", Ui.Text(chart, 4, 2));
                Assert.Equal(6, chart.Items.Item(4).Pieces.Item(1).RelatedLines.Count);
                Assert.True(chart.ColumnHeaders.Item(1).Font.Bold);
            }
        }

        [Fact]
        public void SortLoadsSixTasks()
        {
            using (var form = Ui.Open<Sort.TWinForm>(typeof(SortPrj.Units.SortPrj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(6, chart.Items.Count);
                Assert.Equal("1", Ui.Text(chart, 1, 1));
                Assert.Equal("Develop", Ui.Text(chart, 1, 2));
                // The start is checked to the hour, 5:00 on 3 March 2010.
                Assert.Equal(new DateTime(2010, 3, 3, 5, 0, 0), chart.Items.Item(1).Pieces.Item(1).Start);
            }
        }

        [Fact]
        public void SpecialTimeLoadsTwoPiecesAndTheWeekendSet()
        {
            using (var form = Ui.Open<SpecialTimeV3.TWinForm>(typeof(SpecialTimeV3Prj.Units.SpecialTimeV3Prj)))
            {
                AxKnTView chart = Ui.Chart(form);
                Assert.Equal(1, chart.Items.Item(1).Pieces.Count);
                Assert.Equal(1, chart.Items.Item(3).Pieces.Count);
                SpecialTimes times = chart.SpecialTimeSets.Item(1).SpecialTimes;
                Assert.Equal("sunday", times.Item(2).Key);
                // The first special time must begin exactly where the first row's piece starts.
                Assert.Equal(chart.Items.Item(1).Pieces.Item(1).Start, times.Item(1).PeriodStart);
            }
        }
    }
}
