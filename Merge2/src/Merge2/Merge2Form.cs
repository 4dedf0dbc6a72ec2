/*
 * Populates the docked KnTView grid when the form loads. The handler adds three column headers and
 * gives every header width 60 and spread-sides merge mode. It then appends rows whose first cell
 * holds letters in runs of growing and shrinking length, followed by ten numbered rows, and
 * finally fills cells 2 to 4 of every row from cell 1 and the row's Index.
 */
namespace Merge2
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Elrevia.Delphi;

    public partial class Merge2Form
    {
        /// <summary>
        /// InitializeComponent creates the grid and hooks Merge2Form_Load, so columns and rows are
        /// only added once Load fires.
        /// </summary>
        public Merge2Form()
        {
			// Required for Win Form Designer support
#line 12 "Form~Merge2.pas"
			
            InitializeComponent();
        }// Create
		
        /// <summary>
        /// The collections here are indexed from 1, as each loop's 1-to-Count bounds show, and the
        /// cell numbers 1 to 4 used below expect the grid to have at least four columns by then.
        /// </summary>
        private void Merge2Form_Load(object sender, System.EventArgs e)
        {
			int i;
#line 22 "Form~Merge2.pas"
			// The counter is only a repeat count, and each pass appends one header with both
			// arguments null.
			for (i = 3; i > 0; i--)
#line 24 "Form~Merge2.pas"
				KnTView1.ColumnHeaders.Add( null,  null);
#line 26 "Form~Merge2.pas"
			// Walks the whole header collection by Count, so any headers already present are set
			// to width 60 and spread-sides merging as well, not only the three just added.
			for (i = 1; i <= KnTView1.ColumnHeaders.Count; i++)
			{
				KnTViewLib.ColumnHeader j = KnTView1.ColumnHeaders.Item(i);
#line 27 "Form~Merge2.pas"
				j.Width = 60;
#line 28 "Form~Merge2.pas"
				j.MergeMode = KnTViewLib.TivMergeMode.ivmmSpreadSides;
			} // for
#line 31 "Form~Merge2.pas"

			// Each block below appends its count of rows and puts one letter in cell 1, so equal
			// values sit in adjacent rows. A has 1 row and the runs grow by one up to J with 10,
			// giving 55 rows so far.
			for (i = 1; i > 0; i--)
			{
#line 33 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 34 "Form~Merge2.pas"
				// Letter rows assign a char literal, while the numbered rows later assign strings.
				j.Cells.Item(1).Value = 'A';
			} // for
#line 35 "Form~Merge2.pas"
			
			for (i = 2; i > 0; i--)
			{
#line 37 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 38 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'B';
			} // for
#line 39 "Form~Merge2.pas"
			
			for (i = 3; i > 0; i--)
			{
#line 41 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 42 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'C';
			} // for
#line 43 "Form~Merge2.pas"
			
			for (i = 4; i > 0; i--)
			{
#line 45 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 46 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'D';
			} // for
#line 47 "Form~Merge2.pas"
			
			for (i = 5; i > 0; i--)
			{
#line 49 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 50 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'E';
			} // for
#line 51 "Form~Merge2.pas"
			
			for (i = 6; i > 0; i--)
			{
#line 53 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 54 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'F';
			} // for
#line 55 "Form~Merge2.pas"
			
			for (i = 7; i > 0; i--)
			{
#line 57 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 58 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'G';
			} // for
#line 59 "Form~Merge2.pas"
			
			for (i = 8; i > 0; i--)
			{
#line 61 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 62 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'H';
			} // for
#line 63 "Form~Merge2.pas"
			
			for (i = 9; i > 0; i--)
			{
#line 65 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 66 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'I';
			} // for
#line 67 "Form~Merge2.pas"
			
			for (i = 10; i > 0; i--)
			{
#line 69 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 70 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'J';
			} // for
#line 71 "Form~Merge2.pas"
			
			// From K onward the run length falls by one per letter, K 9 and L 8 down to S 1, for
			// 45 more rows and 100 letter rows in all.
			for (i = 9; i > 0; i--)
			{
#line 73 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 74 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'K';
			} // for
#line 75 "Form~Merge2.pas"
			
			for (i = 8; i > 0; i--)
			{
#line 77 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 78 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'L';
			} // for
#line 79 "Form~Merge2.pas"
			
			for (i = 7; i > 0; i--)
			{
#line 81 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 82 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'M';
			} // for
#line 83 "Form~Merge2.pas"
			
			for (i = 6; i > 0; i--)
			{
#line 85 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 86 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'N';
			} // for
#line 87 "Form~Merge2.pas"
			
			for (i = 5; i > 0; i--)
			{
#line 89 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 90 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'O';
			} // for
#line 91 "Form~Merge2.pas"
			
			for (i = 4; i > 0; i--)
			{
#line 93 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 94 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'P';
			} // for
#line 95 "Form~Merge2.pas"
			
			for (i = 3; i > 0; i--)
			{
#line 97 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 98 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'Q';
			} // for
#line 99 "Form~Merge2.pas"
			
			for (i = 2; i > 0; i--)
			{
#line 101 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 102 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'R';
			} // for
#line 103 "Form~Merge2.pas"
			
			for (i = 1; i > 0; i--)
			{
#line 105 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 106 "Form~Merge2.pas"
				j.Cells.Item(1).Value = 'S';
			} // for
#line 107 "Form~Merge2.pas"
			
			// Ten single rows holding 1 to 10 follow, so none of them repeats its neighbour's
			// value, and 110 rows are added in total.
			for (i = 1; i <= 10; i++)
			{
#line 109 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Add( null,  null);
#line 110 "Form~Merge2.pas"
				j.Cells.Item(1).Value = System.Convert.ToString(i);
			} // for
#line 112 "Form~Merge2.pas"
			// Runs after all rows exist and walks Items.Count, so any row present before this
			// handler is rewritten too.
			for (i = 1; i <= KnTView1.Items.Count; i++)
			{
#line 113 "Form~Merge2.pas"
				KnTViewLib.Item j = KnTView1.Items.Item(i);
#line 114 "Form~Merge2.pas"
				// Column 3 mirrors column 1, giving a second column with the same runs of equal
				// values.
				j.Cells.Item(3).Value = j.Cells.Item(1).Value;
#line 115 "Form~Merge2.pas"
				// Columns 2 and 4 both receive the row's Index as text.
				j.Cells.Item(2).Value = System.Convert.ToString(j.Index);
#line 116 "Form~Merge2.pas"
				j.Cells.Item(4).Value = System.Convert.ToString(j.Index);
			} // for
        } // Merge2Form_Load
	} // Merge2Form
#line 22 "Form~Merge2.pas"
} // Merge2
