using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntroductionDlg
{
	/// <summary>
	/// 印刷設定ダイアログ。選んだ値は OK で公開フィールドに残り、次に開いたときとプレビューに使われる。
	/// -1 は「指定なし」。
	/// </summary>
	public class TPrintSettingDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Load reads this grid's column and item counts, so it must be set before the dialog is
		/// shown.
		/// </summary>
		internal AxKnTViewLib.AxKnTView KnTView1;
		internal int iOrientation = -1;
		internal int iPaperSize = -1;
		internal int iColFrom = -1;
		internal int iColTo = -1;
		internal int iBreakItem = -1;
		internal int iMag = 100;
		internal bool blnCol;
		internal bool blnBreak;
		internal bool blnMono;

		// 向きと用紙サイズの選択肢の値（用紙は Windows の用紙番号）。
		private static readonly int[] Orientations = { -1, 1, 2 };
		/// <summary>
		/// Each index matches the order of the combo box items, so both lists must keep the same
		/// length and order.
		/// </summary>
		private static readonly int[] PaperSizes = { -1, 8, 9, 13, 1 };

		internal System.Windows.Forms.ComboBox cboOrientation;
		internal System.Windows.Forms.ComboBox cboPaperSize;
		internal System.Windows.Forms.CheckBox chkCol;
		internal System.Windows.Forms.NumericUpDown numColFrom;
		internal System.Windows.Forms.NumericUpDown numColTo;
		internal System.Windows.Forms.CheckBox chkBreak;
		internal System.Windows.Forms.NumericUpDown numBreakItem;
		internal System.Windows.Forms.CheckBox chkMono;
		internal System.Windows.Forms.NumericUpDown numMag;
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.Button cmdCancel;

		public TPrintSettingDlg()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.cboOrientation = new System.Windows.Forms.ComboBox();
			this.cboPaperSize = new System.Windows.Forms.ComboBox();
			this.chkCol = new System.Windows.Forms.CheckBox();
			this.numColFrom = new System.Windows.Forms.NumericUpDown();
			this.numColTo = new System.Windows.Forms.NumericUpDown();
			this.chkBreak = new System.Windows.Forms.CheckBox();
			this.numBreakItem = new System.Windows.Forms.NumericUpDown();
			this.chkMono = new System.Windows.Forms.CheckBox();
			this.numMag = new System.Windows.Forms.NumericUpDown();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			Label lblOrientation = new Label { Text = "印刷の向き", Location = new Point(12, 15), Size = new Size(90, 22) };
			Label lblPaperSize = new Label { Text = "用紙サイズ", Location = new Point(12, 45), Size = new Size(90, 22) };
			Label lblColTo = new Label { Text = "～", Location = new Point(166, 76), Size = new Size(22, 22) };
			Label lblMag = new Label { Text = "拡大率(%)", Location = new Point(12, 171), Size = new Size(90, 22) };
			this.cboOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboOrientation.Items.AddRange(new object[] { "既定", "縦", "横" });
			this.cboOrientation.Location = new Point(108, 12);
			this.cboOrientation.Size = new Size(120, 20);
			this.cboPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboPaperSize.Items.AddRange(new object[] { "既定", "A3", "A4", "B5", "レター" });
			this.cboPaperSize.Location = new Point(108, 42);
			this.cboPaperSize.Size = new Size(120, 20);
			this.chkCol.Text = "列の範囲";
			this.chkCol.Location = new Point(12, 74);
			this.chkCol.Size = new Size(96, 22);
			this.numColFrom.Location = new Point(108, 74);
			this.numColFrom.Size = new Size(56, 20);
			this.numColTo.Location = new Point(188, 74);
			this.numColTo.Size = new Size(56, 20);
			this.chkBreak.Text = "改ページ行";
			this.chkBreak.Location = new Point(12, 106);
			this.chkBreak.Size = new Size(96, 22);
			this.numBreakItem.Location = new Point(108, 106);
			this.numBreakItem.Size = new Size(56, 20);
			this.chkMono.Text = "文字を白黒で印刷";
			this.chkMono.Location = new Point(12, 138);
			this.chkMono.Size = new Size(200, 22);
			this.numMag.Location = new Point(108, 168);
			this.numMag.Size = new Size(56, 20);
			this.numMag.Minimum = 10;
			this.numMag.Maximum = 400;
			this.cmdOK.Text = "OK";
			this.cmdOK.Location = new Point(62, 204);
			this.cmdOK.Size = new Size(90, 28);
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			this.cmdCancel.Text = "キャンセル";
			this.cmdCancel.Location = new Point(158, 204);
			this.cmdCancel.Size = new Size(90, 28);
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size(260, 244);
			this.Controls.AddRange(new Control[] { lblOrientation, this.cboOrientation, lblPaperSize, this.cboPaperSize, this.chkCol, this.numColFrom,
				lblColTo, this.numColTo, this.chkBreak, this.numBreakItem, this.chkMono, lblMag, this.numMag, this.cmdOK, this.cmdCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "印刷設定";
			this.Load += new System.EventHandler(this.TPrintSettingDlg_Load);
		}

		/// <summary>
		/// 列と行の範囲をタイムビューに合わせ、前回 OK で決めた値を表示する。
		/// </summary>
		private void TPrintSettingDlg_Load(object sender, System.EventArgs e)
		{
			// The limits are set before the values because NumericUpDown rejects a Value outside
			// Minimum..Maximum.
			numColFrom.Minimum = numColTo.Minimum = numBreakItem.Minimum = 1;
			numColFrom.Maximum = numColTo.Maximum = Math.Max(1, KnTView1.ColumnHeaders.Count);
			numBreakItem.Maximum = Math.Max(1, KnTView1.Items.Count);
			// A stored value missing from the table makes IndexOf return -1, which falls back to
			// item 0.
			cboOrientation.SelectedIndex = Math.Max(0, Array.IndexOf(Orientations, iOrientation));
			cboPaperSize.SelectedIndex = Math.Max(0, Array.IndexOf(PaperSizes, iPaperSize));
			chkCol.Checked = blnCol;
			numColFrom.Value = Math.Max(numColFrom.Minimum, Math.Min(numColFrom.Maximum, iColFrom));
			// -1 means up to the last column, so with 5 columns the box shows 5.
			numColTo.Value = iColTo == -1 ? numColTo.Maximum : Math.Max(numColTo.Minimum, Math.Min(numColTo.Maximum, iColTo));
			chkBreak.Checked = blnBreak;
			numBreakItem.Value = Math.Max(numBreakItem.Minimum, Math.Min(numBreakItem.Maximum, iBreakItem));
			chkMono.Checked = blnMono;
			numMag.Value = Math.Max(numMag.Minimum, Math.Min(numMag.Maximum, iMag));
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			iOrientation = Orientations[cboOrientation.SelectedIndex];
			iPaperSize = PaperSizes[cboPaperSize.SelectedIndex];
			blnCol = chkCol.Checked;
			iColFrom = (int)numColFrom.Value;
			iColTo = (int)numColTo.Value;
			blnBreak = chkBreak.Checked;
			iBreakItem = (int)numBreakItem.Value;
			blnMono = chkMono.Checked;
			iMag = (int)numMag.Value;
			// The fields change only here, so Cancel keeps the previous values.
			DialogResult = DialogResult.OK;
		}
	}
}
