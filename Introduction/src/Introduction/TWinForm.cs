/*
 * Builds a demonstration window around an ActiveX time-view control, fills it with a fixed sample
 * schedule, and offers print setup and print preview. When the form loads, the Load handler sets
 * up three time-scale tiers, two shaded special-time sets, six column headers, six rows of cells
 * with images, and up to four pieces per row. It then calls SetFreeScrollCells, which reads back
 * each row's first piece to fill the start, finish, progress and per-row text columns. Every
 * colour is packed by the form's own RGB helper. One print-setting dialog, created in the
 * constructor, is shared by two handlers: the menu handler hands it the control and shows it, and
 * the preview handler turns its fields into a PrintInfo, sets a temporary page break and previews.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using KnTViewLib;
using IntroductionDlg;
namespace Introduction {
	/// <summary>
	/// TWinForm の概要の説明です。
	/// </summary>
public class TWinForm : System.Windows.Forms.Form
{

	#region Designer generated code

	/// <summary>
	/// デザイナ サポートに必要なメソッドです。
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TWinForm));
		this.KnTView1 = new AxKnTViewLib.AxKnTView();
		this.lblDescription = new System.Windows.Forms.TextBox();
		this.cmdPrintPreview = new System.Windows.Forms.Button();
		this.MainMenu1 = new System.Windows.Forms.MainMenu();
		this.mnuFile = new System.Windows.Forms.MenuItem();
		this.mnuPrintSetting = new System.Windows.Forms.MenuItem();
		this.mnuExit = new System.Windows.Forms.MenuItem();
		((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
		this.SuspendLayout();
		// 
		// KnTView1
		// 
		this.KnTView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.KnTView1.BackColor = System.Drawing.SystemColors.Control;
		this.KnTView1.ForeColor = System.Drawing.SystemColors.ControlText;
		this.KnTView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.KnTView1.Location = new System.Drawing.Point(0, 128);
		this.KnTView1.Name = "KnTView1";
		this.KnTView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("KnTView1.OcxState")));
		this.KnTView1.RightToLeft = false;
		this.KnTView1.Size = new System.Drawing.Size(545, 353);
		this.KnTView1.TabIndex = 0;
		// 
		// lblDescription
		// 
		this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.lblDescription.Location = new System.Drawing.Point(16, 8);
		this.lblDescription.Multiline = true;
		this.lblDescription.Name = "lblDescription";
		this.lblDescription.ReadOnly = true;
		this.lblDescription.Size = new System.Drawing.Size(512, 72);
		this.lblDescription.TabIndex = 2;
		this.lblDescription.Text = "タイム ビュー コントロールは、時間を基準に計画された情報の入力や効果的な表示に用いることができます。タ" +
			"イム ビュー コントロールでは、仕事や予定などをピースという単位で表します。ピ" +
			"ースの入力や移動は、マウスを使って直接画面上で行うことが可能です。横軸にタイ" +
			"ム スケールという時間の目盛りを持ち、目盛りの単位は分単位から年単位まで指定" +
			"が可能です。専用の印刷メソッドを使用して、タイム ビュー コントロールのみを複" +
			"数ページに印刷することができます。";
		// 
		// cmdPrintPreview
		// 
		this.cmdPrintPreview.Location = new System.Drawing.Point(432, 88);
		this.cmdPrintPreview.Name = "cmdPrintPreview";
		this.cmdPrintPreview.Size = new System.Drawing.Size(89, 25);
		this.cmdPrintPreview.TabIndex = 3;
		this.cmdPrintPreview.Text = "PrintPreview";
		this.cmdPrintPreview.Click += new System.EventHandler(this.cmdPrintPreview_Click);
		// 
		// MainMenu1
		// 
		this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.mnuFile});
		// 
		// mnuFile
		// 
		this.mnuFile.Index = 0;
		this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				this.mnuPrintSetting,
																				this.mnuExit});
		this.mnuFile.Text = "ファイル(&F)";
		// 
		// mnuPrintSetting
		// 
		this.mnuPrintSetting.Index = 0;
		this.mnuPrintSetting.Text = "印刷設定(&P)...";
		this.mnuPrintSetting.Click += new System.EventHandler(this.mnuPrintSetting_Click);
		// 
		// mnuExit
		// 
		this.mnuExit.Index = 1;
		this.mnuExit.Text = "終了(&X)";
		this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
		// 
		// TWinForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
		this.ClientSize = new System.Drawing.Size(545, 478);
		this.Controls.Add(this.cmdPrintPreview);
		this.Controls.Add(this.lblDescription);
		this.Controls.Add(this.KnTView1);
		this.Menu = this.MainMenu1;
		this.Name = "TWinForm";
		this.Text = " ﾀｲﾑ ﾋﾞｭｰ 機能紹介 - 全体像";
		this.Load += new System.EventHandler(this.TWinForm_Load);
		((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
	/// <summary>
	/// Checked for null and disposed in Dispose(bool) when the form is disposed from managed code.
	/// </summary>
	private System.ComponentModel.Container Components;
	/// <summary>
	/// The ActiveX time-view wrapper that every method here configures or reads;
	/// InitializeComponent loads its saved state from the form's resources, and the same instance
	/// is handed to the print-setting dialog.
	/// </summary>
	private AxKnTViewLib.AxKnTView KnTView1;
	/// <summary>
	/// Set to false at the start of the Load handler.
	/// </summary>
	internal bool bInit;
	private System.Windows.Forms.TextBox lblDescription;
	private System.Windows.Forms.Button cmdPrintPreview;
	private System.Windows.Forms.MainMenu MainMenu1;
	private System.Windows.Forms.MenuItem mnuFile;
	private System.Windows.Forms.MenuItem mnuPrintSetting;
	private System.Windows.Forms.MenuItem mnuExit;
	internal string HeaderHeight;
	/// <summary>
	/// Footer height, stored and parsed the same way as HeaderHeight; "1" becomes 1.0f.
	/// </summary>
	internal string FooterHeight;
	/// <summary>
	/// Single dialog instance created in the constructor and reused for every opening; the preview
	/// handler reads its orientation, paper, column, break, monochrome and magnification fields.
	/// </summary>
	internal IntroductionDlg.TPrintSettingDlg dlgPrintSetting;
	/// <summary>
	/// Populates the control in a fixed order: time scale, special-time sets, column headers, items
	/// and cells, borders, empty pieces, piece details, and finally SetFreeScrollCells. The order
	/// matters because later steps copy colours from earlier ones (headers from the scale fills,
	/// rows 4 to 6 from rows 1 to 3), and SetFreeScrollCells reads each row's first piece.
	/// </summary>
	private void TWinForm_Load(System.Object sender, System.EventArgs e)
	{
		bool blnColor;
		bool blnCellColor;
		int iFontSize;
		int iIndex;
		int iResult;
		KnTViewLib.Item oItem;
		KnTViewLib.Piece oPiece;
		KnTViewLib.PieceCaption oCaption;
		KnTViewLib.Progress oProgress;
		KnTViewLib.SpecialTimeSet oSpecial;
		KnTViewLib.SpecialTime oSpecialTimeObj;
		KnTViewLib.SpecialTimeSet oSpecialTarget;
		KnTViewLib.ColumnHeader oColumnHeader;
		object Key;
		KnTViewLib.ImageList oImageList;

		// bInit starts false, and HeaderHeight and FooterHeight get the default texts that the
		// preview handler parses later.
		bInit = false;
		HeaderHeight = "1.5";
		FooterHeight = "1";
		// Both switches are fixed to true here, so every colour block and every text or format
		// block below runs; the else branches that blank the scale formats only take effect if
		// these are changed. The same two values are passed on to SetFreeScrollCells at the end.
		blnColor = true;
		blnCellColor = true;
		// Large-tier font size; it passes through an sbyte cast before Convert.ToDecimal, so only
		// -128 to 127 pass unchanged, and a value such as 200 would wrap to -56.
		iFontSize = 12;
		// 大目盛の表示形式を設定します。
		KnTView1.TimeScale.Large.Unit = TivScaleUnit.tivScaleUnitWeek;
		// With cell text on, the large tier labels use the format string below; with it off the
		// format is an empty string.
		if(blnCellColor)
		{
			KnTView1.TimeScale.Large.Format = "m月d日";
		}
		else
		{
			KnTView1.TimeScale.Large.Format = "";
		}
		if(blnColor)
		{
			// Large tier: white text on a dark blue fill. For example RGB(0, 115, 173) packs to
			// 173*65536 + 115*256 + 0 = 11367168, which is then cast to uint for the colour
			// property.
			KnTView1.TimeScale.Large.Color = (uint)(RGB(255, 255, 255));
			KnTView1.TimeScale.Large.Font.Size = System.Convert.ToDecimal((sbyte)(iFontSize));
			KnTView1.TimeScale.Large.Fill.BackColor = (uint)(RGB(0, 115, 173));
		}
		// 中目盛の単位、形式、色を決めます。
		KnTView1.TimeScale.Medium.Unit = TivScaleUnit.tivScaleUnitDay;
		if(blnCellColor)
		{
			KnTView1.TimeScale.Medium.Format = "aaa";
		}
		else
		{
			KnTView1.TimeScale.Medium.Format = "";
		}
		if(blnColor)
		{
			// The medium tier uses a fixed 8-point font that does not follow iFontSize, on a
			// darker fill than the large tier.
			KnTView1.TimeScale.Medium.Font.Size = System.Convert.ToDecimal((sbyte)(8));
			KnTView1.TimeScale.Medium.Fill.BackColor = (uint)(RGB(0, 85, 128));
			KnTView1.TimeScale.Medium.Color = (uint)(RGB(182, 255, 255));
		}
		// 小目盛の単位を決めます。
		KnTView1.TimeScale.Small.Unit = TivScaleUnit.tivScaleUnitDay;
		// 小目盛の副目盛単位を決めます。
		KnTView1.TimeScale.Small.SubUnit = TivScaleUnit.tivScaleUnitHour;
		// The small tier is a day unit divided at 12-hour sub-intervals, so each 24-hour day
		// splits into two parts.
		KnTView1.TimeScale.Small.SubInterval = (byte)(12);
		if(blnColor)
		{
			// 小目盛の背景色、線の色、副目盛りの色を設定します。
			KnTView1.TimeScale.Small.Fill.BackColor = (uint)(RGB(0, 56, 84));
			// Day lines and 12-hour sub-lines are coloured separately.
			KnTView1.TimeScale.Small.Line.Color = (uint)(RGB(182, 255, 255));
			KnTView1.TimeScale.Small.SubLine.Color = (uint)(RGB(0, 128, 187));
		}
		// 初期表示位置を決めます。
		KnTView1.ViewTopTime = "2006/8/16";
		// The update mode is switched off before a fixed Time is assigned, which pins the
		// current-time line to that value.
		KnTView1.CurrentTime.UpdateMode = TivMode.tivModeOff;
		KnTView1.CurrentTime.Time = "2006/8/28 15:00";
		// 現在時刻の線の色を指定
		KnTView1.CurrentTime.Line.Color = (uint)(RGB(0, 0, 255));
		// First special-time set: one Sunday entry with a pink fill and the off pattern. It is
		// shared by the medium tier, the small tier and the default piece pane.
		oSpecial = KnTView1.SpecialTimeSets.Add(null, null);
		oSpecialTimeObj = oSpecial.SpecialTimes.Add(null, null);
		if(blnColor)
		{
			oSpecialTimeObj.Fill.BackColor = (uint)(RGB(255, 206, 255));
		}
		// SpecialTimeのPatternプロパティを非稼働に設定します。
		oSpecialTimeObj.Pattern = TivSpecialTime.tivSpecialTimeOff;
		// SpecialTimeのTargetプロパティを日曜日に設定します。
		oSpecialTimeObj.Target = TivDayOfWeek.tivSunday;
		oSpecialTimeObj.Start = "0:00";
		oSpecialTimeObj.Finish = "0:00";
		// Assigning the same set object to both tiers, and further down to PiecePane, gives scale
		// and chart the same Sunday shading.
		KnTView1.TimeScale.Medium.SpecialTimeSet = oSpecial;
		KnTView1.TimeScale.Small.SpecialTimeSet = oSpecial;
		// 日曜日を赤文字で表示する
		KnTView1.TimeScale.DayOfWeekColor(TivDayOfWeek.tivSunday, RGB(255, 0, 0));
		// Second set: a Friday entry with a light cyan fill that is not bound to the scale; only
		// rows 4 to 6 receive it further down.
		oSpecialTarget = KnTView1.SpecialTimeSets.Add(null, null);
		oSpecialTimeObj = oSpecialTarget.SpecialTimes.Add(null, null);
		if(blnColor)
		{
			oSpecialTimeObj.Fill.BackColor = (uint)(RGB(204, 255, 255));
		}
		oSpecialTimeObj.Pattern = TivSpecialTime.tivSpecialTimeOff;
		oSpecialTimeObj.Target = TivDayOfWeek.tivFriday;
		oSpecialTimeObj.Start = "0:00";
		oSpecialTimeObj.Finish = "0:00";
		// The pane default is the Sunday set, so rows 1 to 3 shade Sundays; rows 4 to 6 override
		// it per item below.
		KnTView1.PiecePane.SpecialTimeSet = oSpecial;
		// 大目盛の線の色を変更
		KnTView1.PiecePane.LargeLine.Color = (uint)(RGB(163, 168, 238));
		// 中目盛の線の色を変更します。
		KnTView1.PiecePane.MediumLine.Color = (uint)(RGB(253, 219, 188));
		// Only one header is added before Item(1) and Item(2) are read by index, so this code
		// relies on the control already holding another header; headers 3 to 6 are taken from
		// Add's return value instead.
		KnTView1.ColumnHeaders.Add(null, null);
		oColumnHeader = KnTView1.ColumnHeaders.Item((short)(1));
		if(blnCellColor)
		{
			oColumnHeader.Text = "地域";
		}
		// Column 1 uses the heading merge mode and is 75 wide. Its fill takes the large tier's
		// background as foreground and the medium tier's as background, so it has to run after
		// those scale colours are set.
		oColumnHeader.MergeMode = TivMergeMode.tivMergeModeHeading;
		oColumnHeader.Width = 75;
		if(blnColor)
		{
			oColumnHeader.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oColumnHeader.Fill.ForeColor = KnTView1.TimeScale.Large.Fill.BackColor;
			oColumnHeader.Fill.BackColor = KnTView1.TimeScale.Medium.Fill.BackColor;
			oColumnHeader.Color = (uint)(RGB(255, 255, 255));
			oColumnHeader.HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			oColumnHeader.RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		oColumnHeader = KnTView1.ColumnHeaders.Item((short)(2));
		if(blnCellColor)
		{
			oColumnHeader.Text = "作業名";
		}
		oColumnHeader.Width = 65;
		if(blnColor)
		{
			oColumnHeader.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			// Headers 2 to 6 read their pattern colours and text colour from header 1 at this
			// point, so header 1 must be fully styled before them.
			oColumnHeader.Fill.ForeColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.ForeColor;
			oColumnHeader.Fill.BackColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.BackColor;
			oColumnHeader.Color = KnTView1.ColumnHeaders.Item((short)(1)).Color;
			oColumnHeader.RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		oColumnHeader = KnTView1.ColumnHeaders.Add(null, null);
		if(blnCellColor)
		{
			oColumnHeader.Text = "予定\n開始";
		}
		oColumnHeader.Width = 35;
		if(blnColor)
		{
			oColumnHeader.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oColumnHeader.Fill.ForeColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.ForeColor;
			oColumnHeader.Fill.BackColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.BackColor;
			oColumnHeader.Color = KnTView1.ColumnHeaders.Item((short)(1)).Color;
			oColumnHeader.RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		oColumnHeader = KnTView1.ColumnHeaders.Add(null, null);
		if(blnCellColor)
		{
			oColumnHeader.Text = "予定\n終了";
		}
		oColumnHeader.Width = 35;
		if(blnColor)
		{
			oColumnHeader.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oColumnHeader.Fill.ForeColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.ForeColor;
			oColumnHeader.Fill.BackColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.BackColor;
			oColumnHeader.Color = KnTView1.ColumnHeaders.Item((short)(1)).Color;
			oColumnHeader.RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		oColumnHeader = KnTView1.ColumnHeaders.Add(null, null);
		if(blnCellColor)
		{
			oColumnHeader.Text = "進捗\n率";
		}
		oColumnHeader.Width = 35;
		if(blnColor)
		{
			oColumnHeader.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oColumnHeader.Fill.ForeColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.ForeColor;
			oColumnHeader.Fill.BackColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.BackColor;
			oColumnHeader.Color = KnTView1.ColumnHeaders.Item((short)(1)).Color;
			oColumnHeader.RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		oColumnHeader = KnTView1.ColumnHeaders.Add(null, null);
		if(blnCellColor)
		{
			oColumnHeader.Text = "担当";
		}
		oColumnHeader.Width = 35;
		if(blnColor)
		{
			oColumnHeader.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oColumnHeader.Fill.ForeColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.ForeColor;
			oColumnHeader.Fill.BackColor = KnTView1.ColumnHeaders.Item((short)(1)).Fill.BackColor;
			oColumnHeader.Color = KnTView1.ColumnHeaders.Item((short)(1)).Color;
			oColumnHeader.RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		// 常に左に表示する列数を設定
		KnTView1.FixedColumns = 2;
		// ここまで列ヘッダーの設定
		KnTView1.CellPaneWidth = 220;
		// Itemオブジェクトの作成
		for(iIndex = 1; iIndex <= 6; iIndex++)
		{
			// Six items become rows 1 to 6, and each item's pieces show their labels with the
			// "m/d" format string.
			oItem = KnTView1.Items.Add(null, null);
			oItem.Pieces.Format = "m/d";
		}
		// カラーバー設定
		if(blnColor)
		{
			// Rows 1 to 3 get three distinct pane fills, and rows 4 to 6 repeat them below, so the
			// two groups of three match.
			KnTView1.Items.Item((short)(1)).PiecePane.Fill.BackColor = (uint)(RGB(255, 255, 239));
			KnTView1.Items.Item((short)(2)).PiecePane.Fill.BackColor = (uint)(RGB(197, 249, 237));
			KnTView1.Items.Item((short)(3)).PiecePane.Fill.BackColor = (uint)(RGB(255, 255, 255));
		}
		// Rows 4 to 6 switch their pane to the Friday set, overriding the Sunday default assigned
		// to PiecePane.
		KnTView1.Items.Item((short)(4)).PiecePane.SpecialTimeSet = oSpecialTarget;
		KnTView1.Items.Item((short)(5)).PiecePane.SpecialTimeSet = oSpecialTarget;
		KnTView1.Items.Item((short)(6)).PiecePane.SpecialTimeSet = oSpecialTarget;
		// カラーバー設定
		if(blnColor)
		{
			KnTView1.Items.Item((short)(4)).PiecePane.Fill.BackColor = (uint)(RGB(255, 255, 239));
			KnTView1.Items.Item((short)(5)).PiecePane.Fill.BackColor = (uint)(RGB(197, 249, 237));
			KnTView1.Items.Item((short)(6)).PiecePane.Fill.BackColor = (uint)(RGB(255, 255, 255));
		}
		// ここまでItemオブジェクトの作成
		object[] imageKeys = {"Calendar", "Trush", "Tree", "smile"};
		// The key array is assigned as one object; later Image calls look images up by these exact
		// key strings, such as "Trush".
		Key = imageKeys;
		// イメージリストを作成
		oImageList = KnTView1.ImageLists.Add(null, "ImageList", (System.Windows.Forms.Application.StartupPath + "\\IntroductionImg.bmp"), RGB(255, 0, 255), System.Convert.ToByte(16), System.Convert.ToByte(16));
		oImageList.Images.Keys = Key;
		if(blnCellColor)
		{
			// Cell(row, column) takes the item index as row and the header index as column. Cells
			// in rows 1 to 3 are styled explicitly, and rows 4 to 6 copy their colours from them
			// later.
			KnTView1.Cell((int)(1), (int)(1)).Value = "新宿駅周辺";
			KnTView1.Cell((int)(1), (int)(1)).HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			KnTView1.Cell((int)(1), (int)(1)).VerAlign = TivTextVerAlign.tivTextVerAlignCenter;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(1), (int)(1)).Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			KnTView1.Cell((int)(1), (int)(1)).Fill.BackColor = (uint)(RGB(255, 242, 202));
			KnTView1.Cell((int)(1), (int)(1)).BottomBorder.Style = TivLineStyle.tivLineSolid;
			KnTView1.Cell((int)(1), (int)(1)).BottomBorder.Color = (uint)(RGB(255, 255, 0));
			KnTView1.Cell((int)(1), (int)(1)).RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		// ここまでKnTView1.Cell(1, 1)の設定
		if(blnCellColor)
		{
			// Image resolves "Trush" in the list registered as "ImageList", so both names must
			// match the ones used when the list was added.
			KnTView1.Cell((int)(1), (int)(2)).Value = "資源ごみ\n収集";
			KnTView1.Cell((int)(1), (int)(2)).Image("ImageList", "Trush");
			KnTView1.Cell((int)(1), (int)(2)).ImagePosition = TivImagePosition.tivImagePositionTop;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(1), (int)(2)).Fill.ForeColor = (uint)(RGB(0, 76, 165));
			KnTView1.Cell((int)(1), (int)(2)).Fill.BackColor = (uint)(RGB(68, 173, 220));
			KnTView1.Cell((int)(1), (int)(2)).Fill.Pattern = TivFillPattern.tivFillPatternGray50;
			KnTView1.Cell((int)(1), (int)(2)).Color = (uint)(RGB(255, 255, 255));
			// Each second-column cell in rows 1 to 3 also sets the bottom border colour of its
			// row's piece pane; rows 4 to 6 copy these colours further down.
			KnTView1.Items.Item((short)(1)).PiecePane.BottomBorder.Color = (uint)(RGB(0, 128, 192));
		}
		// ここまでKnTView1.Cell(1, 2)の設定
		if(blnCellColor)
		{
			KnTView1.Cell((int)(2), (int)(1)).Value = "新宿駅周辺";
			KnTView1.Cell((int)(2), (int)(2)).Value = "植物の\n植込み";
			KnTView1.Cell((int)(2), (int)(2)).HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			KnTView1.Cell((int)(2), (int)(2)).VerAlign = TivTextVerAlign.tivTextVerAlignCenter;
			KnTView1.Cell((int)(2), (int)(2)).Image("ImageList", "Tree");
			KnTView1.Cell((int)(2), (int)(2)).ImagePosition = TivImagePosition.tivImagePositionTop;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(2), (int)(2)).Fill.ForeColor = (uint)(RGB(10, 128, 75));
			KnTView1.Cell((int)(2), (int)(2)).Fill.BackColor = (uint)(RGB(34, 166, 45));
			KnTView1.Cell((int)(2), (int)(2)).Fill.Pattern = TivFillPattern.tivFillPatternGray50;
			KnTView1.Cell((int)(2), (int)(2)).Color = (uint)(RGB(255, 255, 255));
			KnTView1.Items.Item((short)(2)).PiecePane.BottomBorder.Color = (uint)(RGB(0, 64, 64));
		}
		// ここまでKnTView1.Cell(2, 2)の設定
		if(blnCellColor)
		{
			KnTView1.Cell((int)(3), (int)(1)).Value = "新宿駅周辺";
			KnTView1.Cell((int)(3), (int)(2)).Value = "経過\n報告日";
			// Right and bottom alignment here differs from the centred alignment of the other
			// second-column cells.
			KnTView1.Cell((int)(3), (int)(2)).HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			KnTView1.Cell((int)(3), (int)(2)).VerAlign = TivTextVerAlign.tivTextVerAlignBottom;
			KnTView1.Cell((int)(3), (int)(2)).Image("ImageList", "Calendar");
			KnTView1.Cell((int)(3), (int)(2)).ImagePosition = TivImagePosition.tivImagePositionTop;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(3), (int)(2)).Fill.ForeColor = (uint)(RGB(255, 203, 0));
			KnTView1.Cell((int)(3), (int)(2)).Fill.BackColor = (uint)(RGB(255, 235, 56));
			KnTView1.Cell((int)(3), (int)(2)).Fill.Pattern = TivFillPattern.tivFillPatternGray50;
			KnTView1.Cell((int)(3), (int)(2)).Color = (uint)(RGB(0, 0, 0));
			KnTView1.Items.Item((short)(3)).PiecePane.BottomBorder.Color = (uint)(RGB(255, 128, 0));
		}
		// ここまでKnTView1.Cell(3, 2)の設定
		if(blnCellColor)
		{
			KnTView1.Cell((int)(4), (int)(1)).Value = "駒沢公園";
			KnTView1.Cell((int)(4), (int)(1)).HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			KnTView1.Cell((int)(4), (int)(1)).VerAlign = TivTextVerAlign.tivTextVerAlignCenter;
		}
		if(blnColor)
		{
			// Cell (4,1) copies its text colour, fill and bottom border from cell (1,1), so (1,1)
			// must be finished first; only the right border style is set directly.
			KnTView1.Cell((int)(4), (int)(1)).Color = KnTView1.Cell(1, 1).Color;
			KnTView1.Cell((int)(4), (int)(1)).Fill.Pattern = KnTView1.Cell(1, 1).Fill.Pattern;
			KnTView1.Cell((int)(4), (int)(1)).Fill.BackColor = KnTView1.Cell(1, 1).Fill.BackColor;
			KnTView1.Cell((int)(4), (int)(1)).BottomBorder.Style = KnTView1.Cell(1, 1).BottomBorder.Style;
			KnTView1.Cell((int)(4), (int)(1)).BottomBorder.Color = KnTView1.Cell(1, 1).BottomBorder.Color;
			KnTView1.Cell((int)(4), (int)(1)).RightBorder.Style = TivLineStyle.tivLineSolid;
		}
		// ここまでKnTView1.Cell(4, 1)の設定
		if(blnCellColor)
		{
			KnTView1.Cell((int)(4), (int)(2)).Value = "資源ごみ\n収集";
			KnTView1.Cell((int)(4), (int)(2)).Image("ImageList", "Trush");
			KnTView1.Cell((int)(4), (int)(2)).ImagePosition = TivImagePosition.tivImagePositionTop;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(4), (int)(2)).Fill.ForeColor = KnTView1.Cell(1, 2).Fill.ForeColor;
			KnTView1.Cell((int)(4), (int)(2)).Fill.BackColor = KnTView1.Cell(1, 2).Fill.BackColor;
			KnTView1.Cell((int)(4), (int)(2)).Fill.Pattern = KnTView1.Cell(1, 2).Fill.Pattern;
			KnTView1.Cell((int)(4), (int)(2)).Color = KnTView1.Cell(1, 2).Color;
			// The pane bottom border of row 4 is copied from row 1; rows 5 and 6 copy from rows 2
			// and 3 the same way.
			KnTView1.Items.Item((short)(4)).PiecePane.BottomBorder.Color = KnTView1.Items.Item((short)(1)).PiecePane.BottomBorder.Color;
		}
		// ここまでKnTView1.Cell(4, 2)の設定
		if(blnCellColor)
		{
			KnTView1.Cell((int)(5), (int)(1)).Value = "駒沢公園";
			KnTView1.Cell((int)(5), (int)(2)).Value = "植物の\n植込み";
			KnTView1.Cell((int)(5), (int)(2)).HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			KnTView1.Cell((int)(5), (int)(2)).VerAlign = TivTextVerAlign.tivTextVerAlignCenter;
			KnTView1.Cell((int)(5), (int)(2)).Image("ImageList", "Tree");
			KnTView1.Cell((int)(5), (int)(2)).ImagePosition = TivImagePosition.tivImagePositionTop;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(5), (int)(2)).Fill.ForeColor = KnTView1.Cell(2, 2).Fill.ForeColor;
			KnTView1.Cell((int)(5), (int)(2)).Fill.BackColor = KnTView1.Cell(2, 2).Fill.BackColor;
			KnTView1.Cell((int)(5), (int)(2)).Fill.Pattern = KnTView1.Cell(2, 2).Fill.Pattern;
			KnTView1.Cell((int)(5), (int)(2)).Color = KnTView1.Cell(2, 2).Color;
			KnTView1.Items.Item((short)(5)).PiecePane.BottomBorder.Color = KnTView1.Items.Item((short)(2)).PiecePane.BottomBorder.Color;
		}
		// ここまでKnTView1.Cell(5, 2)の設定
		if(blnCellColor)
		{
			KnTView1.Cell((int)(6), (int)(1)).Value = "駒沢公園";
			KnTView1.Cell((int)(6), (int)(2)).Value = "経過\n報告日";
			KnTView1.Cell((int)(6), (int)(2)).HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			KnTView1.Cell((int)(6), (int)(2)).VerAlign = TivTextVerAlign.tivTextVerAlignBottom;
			KnTView1.Cell((int)(6), (int)(2)).Image("ImageList", "Calendar");
			KnTView1.Cell((int)(6), (int)(2)).ImagePosition = TivImagePosition.tivImagePositionTop;
		}
		if(blnColor)
		{
			KnTView1.Cell((int)(6), (int)(2)).Fill.ForeColor = KnTView1.Cell(3, 2).Fill.ForeColor;
			KnTView1.Cell((int)(6), (int)(2)).Fill.BackColor = KnTView1.Cell(3, 2).Fill.BackColor;
			KnTView1.Cell((int)(6), (int)(2)).Fill.Pattern = KnTView1.Cell(3, 2).Fill.Pattern;
			KnTView1.Cell((int)(6), (int)(2)).Color = KnTView1.Cell(3, 2).Color;
			KnTView1.Items.Item((short)(6)).PiecePane.BottomBorder.Color = KnTView1.Items.Item((short)(3)).PiecePane.BottomBorder.Color;
		}
		// ここまでKnTView1.Cell(6, 2)の設定
		for(iIndex = 1; iIndex <= KnTView1.Items.Count; iIndex++)
		{
			oItem = KnTView1.Items.Item((short)(iIndex));
			for(iResult = 1; iResult <= oItem.Cells.Count; iResult++)
			{
				KnTViewLib.Cell oCell = oItem.Cells.Item((short)(iResult));
				// The cell whose Index is 1 gets no bottom border from this loop, so in that
				// column only the bottom borders set explicitly on (1,1) and (4,1) apply. Every
				// cell gets a solid right border.
				if(oCell.Index != 1)
				{
					oCell.BottomBorder.Style = TivLineStyle.tivLineSolid;
				}
				oCell.RightBorder.Style = TivLineStyle.tivLineSolid;
			}
		}
		// Each item receives five empty pieces, and the code below fills at most four of them per
		// row.
		for(iIndex = 1; iIndex <= KnTView1.Items.Count; iIndex++)
		{
			oItem = KnTView1.Items.Item((short)(iIndex));
			// The Item(n) lookups below depend on these pieces having been added first.
			for(iResult = 1; iResult <= 5; iResult++)
			{
				oItem.Pieces.Add(null, null);
			}
		}
		// Row 1 pieces are span bars with a progress part and a percent caption on the bar. The
		// Progress and Caption are added before Start and Finish are set.
		oPiece = KnTView1.Items.Item((short)(1)).Pieces.Item((short)(1));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/18";
		oPiece.Finish = "2006/8/21";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeAlpha;
		if(blnColor)
		{
			oPiece.BarShape.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(51, 0, 153));
		}
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeSquareUpRight;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 0, 255));
			oPiece.StartShape.Line.Color = (uint)(RGB(153, 204, 255));
		}
		oPiece.FinishShape.Shape = TivPointShape.tivPointShapeSquareDownLeft;
		if(blnColor)
		{
			oPiece.FinishShape.Fill.BackColor = (uint)(RGB(255, 0, 0));
			oPiece.FinishShape.Line.Color = (uint)(RGB(255, 153, 255));
		}
		// SetFreeScrollCells later turns this first piece's PercentTo of 0.7 into the text "70%"
		// in column 5.
		oProgress.PercentTo = 0.7;
		oProgress.Shape = TivBarShape.tivBarShapeDecomp;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oProgress.Fill.BackColor = (uint)(RGB(102, 255, 204));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
		}
		// Same styling as the first bar; only the dates and PercentTo 0.4 differ.
		oPiece = KnTView1.Items.Item((short)(1)).Pieces.Item((short)(2));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/26 12:00";
		oPiece.Finish = "2006/8/30 12:00";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeAlpha;
		if(blnColor)
		{
			oPiece.BarShape.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(51, 0, 153));
		}
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeSquareUpRight;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 0, 255));
			oPiece.StartShape.Line.Color = (uint)(RGB(153, 204, 255));
		}
		oPiece.FinishShape.Shape = TivPointShape.tivPointShapeSquareDownLeft;
		if(blnColor)
		{
			oPiece.FinishShape.Fill.BackColor = (uint)(RGB(255, 0, 0));
			oPiece.FinishShape.Line.Color = (uint)(RGB(255, 153, 255));
		}
		oProgress.Shape = TivBarShape.tivBarShapeDecomp;
		oProgress.PercentTo = 0.4;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oProgress.Fill.BackColor = (uint)(RGB(102, 255, 204));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
		}
		oPiece = KnTView1.Items.Item((short)(1)).Pieces.Item((short)(3));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/9/5";
		oPiece.Finish = "2006/9/8";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeAlpha;
		if(blnColor)
		{
			oPiece.BarShape.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(51, 0, 153));
		}
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeSquareUpRight;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 0, 255));
			oPiece.StartShape.Line.Color = (uint)(RGB(153, 204, 255));
		}
		oPiece.FinishShape.Shape = TivPointShape.tivPointShapeSquareDownLeft;
		if(blnColor)
		{
			oPiece.FinishShape.Fill.BackColor = (uint)(RGB(255, 0, 0));
			oPiece.FinishShape.Line.Color = (uint)(RGB(255, 153, 255));
		}
		// No PercentTo is set on this progress, so it keeps the control's initial value.
		oProgress.Shape = TivBarShape.tivBarShapeDecomp;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oProgress.Fill.BackColor = (uint)(RGB(102, 255, 204));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
		}
		// Row 2 pieces use whole bars with a cross-patterned progress bar. When text is on they
		// get three captions: percent on the bar, date on the left and time on the right.
		oPiece = KnTView1.Items.Item((short)(2)).Pieces.Item((short)(1));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/18";
		// A finish at 23:59 makes the bar end just before midnight, so it covers the whole second
		// day instead of stopping at that day's start.
		oPiece.Finish = "2006/8/19 23:59";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeBarWhole;
		if(blnColor)
		{
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(255, 255, 153));
			oPiece.BarShape.Line.Color = (uint)(RGB(255, 204, 153));
		}
		// This is the row's first piece, so SetFreeScrollCells shows PercentTo 1.0 as "100%" in
		// column 5.
		oProgress.PercentTo = 1.0;
		oProgress.Shape = TivBarShape.tivBarShapePatternBar;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oProgress.Fill.BackColor = (uint)(RGB(255, 102, 0));
			oProgress.Fill.ForeColor = (uint)(RGB(255, 204, 0));
			oProgress.Line.Color = (uint)(RGB(255, 153, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
			// Captions.Add is called again on the same piece, so oCaption is reassigned to each
			// new caption while the earlier ones keep their settings.
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeDate;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionRight;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeTime;
		}
		oPiece = KnTView1.Items.Item((short)(2)).Pieces.Item((short)(2));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/25";
		oPiece.Finish = "2006/8/26 23:59";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeBarWhole;
		if(blnColor)
		{
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(255, 255, 153));
			oPiece.BarShape.Line.Color = (uint)(RGB(255, 204, 153));
		}
		oProgress.PercentTo = 0.8;
		oProgress.Shape = TivBarShape.tivBarShapePatternBar;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oProgress.Fill.BackColor = (uint)(RGB(255, 102, 0));
			oProgress.Fill.ForeColor = (uint)(RGB(255, 204, 0));
			oProgress.Line.Color = (uint)(RGB(255, 153, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeDate;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionRight;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeTime;
		}
		oPiece = KnTView1.Items.Item((short)(2)).Pieces.Item((short)(3));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/9/1";
		oPiece.Finish = "2006/9/2 23:59";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeBarWhole;
		if(blnColor)
		{
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(255, 255, 153));
			oPiece.BarShape.Line.Color = (uint)(RGB(255, 204, 153));
		}
		oProgress.PercentTo = 0.0;
		oProgress.Shape = TivBarShape.tivBarShapePatternBar;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oProgress.Fill.BackColor = (uint)(RGB(255, 102, 0));
			oProgress.Fill.ForeColor = (uint)(RGB(255, 204, 0));
			oProgress.Line.Color = (uint)(RGB(255, 153, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeDate;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionRight;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeTime;
		}
		// Row 3 pieces get only a Start, with no Finish or bar, and display as point shapes.
		// SetFreeScrollCells writes column 4 for them only if Finish then differs from Start and
		// is not null.
		oPiece = KnTView1.Items.Item((short)(3)).Pieces.Item((short)(1));
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/17 12:00";
		oPiece.StartShape.Shape = TivPointShape.tivPointShapePattern;
		if(blnColor)
		{
			oPiece.StartShape.Fill.Pattern = TivFillPattern.tivFillPatternGray50;
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(255, 204, 0));
			oPiece.StartShape.Fill.ForeColor = (uint)(RGB(255, 0, 0));
			oPiece.StartShape.Line.Style = TivLineStyle.tivLineSolid;
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeText;
			// The caption text contains a newline, and the caption is coloured red below when
			// colours are on.
			oCaption.Text = "重要な知らせアリ\n時間厳守!";
		}
		if(blnColor)
		{
			oCaption.Color = (uint)(RGB(255, 0, 0));
		}
		oPiece = KnTView1.Items.Item((short)(3)).Pieces.Item((short)(2));
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/24 12:00";
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeCircle;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 153, 0));
			oPiece.StartShape.Line.Color = (uint)(RGB(0, 255, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeText;
			oCaption.Text = "種の受け渡し";
		}
		// This piece gets no caption, only a circle marker.
		oPiece = KnTView1.Items.Item((short)(3)).Pieces.Item((short)(3));
		oPiece.Start = "2006/8/31 12:00";
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeCircle;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(255, 102, 0));
			oPiece.StartShape.Line.Color = (uint)(RGB(255, 204, 0));
		}
		oPiece = KnTView1.Items.Item((short)(3)).Pieces.Item((short)(4));
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/9/4 12:00";
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeCircle;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 153, 0));
			oPiece.StartShape.Line.Color = (uint)(RGB(0, 255, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeText;
			oCaption.Text = "種の受け渡し";
		}
		// Row 4 repeats row 1's bar styling with its own dates; its first piece has PercentTo 1.0,
		// so column 5 reads "100%".
		oPiece = KnTView1.Items.Item((short)(4)).Pieces.Item((short)(1));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/16";
		oPiece.Finish = "2006/8/19";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeAlpha;
		if(blnColor)
		{
			oPiece.BarShape.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(51, 0, 153));
		}
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeSquareUpRight;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 0, 255));
			oPiece.StartShape.Line.Color = (uint)(RGB(153, 204, 255));
		}
		oPiece.FinishShape.Shape = TivPointShape.tivPointShapeSquareDownLeft;
		if(blnColor)
		{
			oPiece.FinishShape.Fill.BackColor = (uint)(RGB(255, 0, 0));
			oPiece.FinishShape.Line.Color = (uint)(RGB(255, 153, 255));
		}
		oProgress.PercentTo = 1.0;
		oProgress.Shape = TivBarShape.tivBarShapeDecomp;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oProgress.Fill.BackColor = (uint)(RGB(102, 255, 204));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
		}
		oPiece = KnTView1.Items.Item((short)(4)).Pieces.Item((short)(2));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/23";
		oPiece.Finish = "2006/8/26";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeAlpha;
		if(blnColor)
		{
			oPiece.BarShape.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(51, 0, 153));
		}
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeSquareUpRight;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 0, 255));
			oPiece.StartShape.Line.Color = (uint)(RGB(153, 204, 255));
		}
		oPiece.FinishShape.Shape = TivPointShape.tivPointShapeSquareDownLeft;
		if(blnColor)
		{
			oPiece.FinishShape.Fill.BackColor = (uint)(RGB(255, 0, 0));
			oPiece.FinishShape.Line.Color = (uint)(RGB(255, 153, 255));
		}
		// Column 5 reads only piece 1, so this second piece's 0.9 is drawn as the bar caption but
		// never written into the table.
		oProgress.PercentTo = 0.9;
		oProgress.Shape = TivBarShape.tivBarShapeDecomp;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oProgress.Fill.BackColor = (uint)(RGB(102, 255, 204));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
		}
		oPiece = KnTView1.Items.Item((short)(4)).Pieces.Item((short)(3));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/30";
		oPiece.Finish = "2006/9/2";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeAlpha;
		if(blnColor)
		{
			oPiece.BarShape.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(51, 0, 153));
		}
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeSquareUpRight;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 0, 255));
			oPiece.StartShape.Line.Color = (uint)(RGB(153, 204, 255));
		}
		oPiece.FinishShape.Shape = TivPointShape.tivPointShapeSquareDownLeft;
		if(blnColor)
		{
			oPiece.FinishShape.Fill.BackColor = (uint)(RGB(255, 0, 0));
			oPiece.FinishShape.Line.Color = (uint)(RGB(255, 153, 255));
		}
		oProgress.Shape = TivBarShape.tivBarShapeDecomp;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
			oProgress.Fill.BackColor = (uint)(RGB(102, 255, 204));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
		}
		// Row 5 repeats row 2's whole-bar styling and its three captions.
		oPiece = KnTView1.Items.Item((short)(5)).Pieces.Item((short)(1));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/20";
		oPiece.Finish = "2006/8/22 23:59";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeBarWhole;
		if(blnColor)
		{
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(255, 255, 153));
			oPiece.BarShape.Line.Color = (uint)(RGB(255, 204, 153));
		}
		oProgress.PercentTo = 1.0;
		oProgress.Shape = TivBarShape.tivBarShapePatternBar;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oProgress.Fill.BackColor = (uint)(RGB(255, 102, 0));
			oProgress.Fill.ForeColor = (uint)(RGB(255, 204, 0));
			oProgress.Line.Color = (uint)(RGB(255, 153, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeDate;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionRight;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeTime;
		}
		oPiece = KnTView1.Items.Item((short)(5)).Pieces.Item((short)(2));
		oProgress = oPiece.Progresses.Add(null, null);
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/27";
		oPiece.Finish = "2006/9/2 23:59";
		oPiece.BarShape.Shape = TivBarShape.tivBarShapeBarWhole;
		if(blnColor)
		{
			oPiece.BarShape.Fill.BackColor = (uint)(RGB(255, 255, 153));
			oPiece.BarShape.Line.Color = (uint)(RGB(255, 204, 153));
		}
		// PercentTo 0.25 on the second piece appears only in the percent caption on the bar;
		// column 5 still reflects piece 1.
		oProgress.PercentTo = 0.25;
		oProgress.Shape = TivBarShape.tivBarShapePatternBar;
		if(blnColor)
		{
			oProgress.Fill.Pattern = TivFillPattern.tivFillPatternCross;
			oProgress.Fill.BackColor = (uint)(RGB(255, 102, 0));
			oProgress.Fill.ForeColor = (uint)(RGB(255, 204, 0));
			oProgress.Line.Color = (uint)(RGB(255, 153, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypePercent;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeDate;
			oCaption = oPiece.Captions.Add(null, null);
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionRight;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignRight;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeTime;
		}
		// Row 6 holds point pieces like row 3: a captioned circle, an image marker and a patterned
		// marker.
		oPiece = KnTView1.Items.Item((short)(6)).Pieces.Item((short)(1));
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/19 12:00";
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeCircle;
		if(blnColor)
		{
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(0, 153, 0));
			oPiece.StartShape.Line.Color = (uint)(RGB(0, 255, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionLeft;
			oCaption.HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeText;
			oCaption.Text = "種の受け渡し";
		}
		oPiece = KnTView1.Items.Item((short)(6)).Pieces.Item((short)(2));
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/8/26 12:00";
		// The shape is first set to the image type and, when colours are on, replaced by the
		// image-circle type before the "Trush" image is attached; with colours off, no image is
		// assigned.
		oPiece.StartShape.Shape = TivPointShape.tivPointShapeImage;
		if(blnColor)
		{
			oPiece.StartShape.Shape = TivPointShape.tivPointShapeImageCircle;
			oPiece.StartShape.Image("ImageList", "Trush");
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionTop;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeText;
			oCaption.Text = "資源ごみ回収";
		}
		if(blnColor)
		{
			oCaption.Color = (uint)(RGB(0, 0, 255));
		}
		oPiece = KnTView1.Items.Item((short)(6)).Pieces.Item((short)(3));
		oCaption = oPiece.Captions.Add(null, null);
		oPiece.Start = "2006/9/2 12:00";
		oPiece.StartShape.Shape = TivPointShape.tivPointShapePattern;
		if(blnColor)
		{
			oPiece.StartShape.Fill.Pattern = TivFillPattern.tivFillPatternGray50;
			oPiece.StartShape.Fill.BackColor = (uint)(RGB(255, 204, 0));
			oPiece.StartShape.Fill.ForeColor = (uint)(RGB(255, 0, 0));
			oPiece.StartShape.Line.Style = TivLineStyle.tivLineSolid;
			oPiece.StartShape.Line.Color = (uint)(RGB(255, 204, 0));
		}
		if(blnCellColor)
		{
			oCaption.Position = TivPieceCaptionPosition.tivPieceCaptionPositionBar;
			oCaption.Type = TivPieceCaptionType.tivPieceCaptionTypeText;
			oCaption.Text = "お疲れ様!";
		}
		// Called last because it reads each row's first piece Start, Finish and progress, which
		// exist only after the piece setup above; the two switches decide whether alignment and
		// appearance are applied to the scrolling cells.
		SetFreeScrollCells(blnCellColor, blnColor);
	}

	/// <summary>
	/// Hands the live control to the shared dialog and then shows it modally with this form as
	/// owner; the preview handler reads the dialog's fields afterwards.
	/// </summary>
	private void mnuPrintSetting_Click(Object sender, EventArgs e)
	{
		dlgPrintSetting.KnTView1 = KnTView1;
		dlgPrintSetting.ShowDialog(this);
	}

	private void mnuExit_Click(Object sender, EventArgs e)
	{
		this.Close();
	}

	/// <summary>
	/// Builds a PrintInfo from the form's header and footer texts and the dialog's fields, previews
	/// the control, and then undoes any page break it set. A -1 in a dialog field means no choice:
	/// it maps to the default orientation or paper size, or leaves a column bound unset.
	/// </summary>
	private void cmdPrintPreview_Click(Object sender, System.EventArgs e)
	{
		int iColActionDown;
		bool blnBreak;
		// A new PrintInfo is built on each click, so only the page-break state can remain on the
		// control between previews, and that is cleared at the end.
		KnTViewLib.PrintInfo oPrintInfo = new KnTViewLib.PrintInfoClass();
		oPrintInfo.HeaderHeight = (float)(System.Convert.ToDouble(HeaderHeight));
		oPrintInfo.FooterHeight = (float)(System.Convert.ToDouble(FooterHeight));
		if(dlgPrintSetting.iOrientation != -1)
		{
			// The dialog's integer is cast straight to the enum, and such a cast performs no range
			// check, so the value must match one of TivPrintOrientation's underlying values; paper
			// size below works the same way.
			oPrintInfo.Orientation = (TivPrintOrientation)(dlgPrintSetting.iOrientation);
		}
		else
		{
			oPrintInfo.Orientation = TivPrintOrientation.tivPrintOrientationDefault;
		}
		if(dlgPrintSetting.iPaperSize != -1)
		{
			oPrintInfo.PaperSize = (TivPaperSize)(dlgPrintSetting.iPaperSize);
		}
		else
		{
			oPrintInfo.PaperSize = TivPaperSize.tivPaperSizeDefault;
		}
		// The chart border is always dash-dot, whatever the dialog holds.
		oPrintInfo.ChartBorder.Style = TivLineStyle.tivLineDashDot;
		// Column bounds apply only when the column option is on, and each bound is set separately,
		// so a range can have a start without a finish or the reverse.
		if(dlgPrintSetting.blnCol)
		{
			if(dlgPrintSetting.iColFrom != -1)
			{
				oPrintInfo.StartColumn = dlgPrintSetting.iColFrom;
			}
			if(dlgPrintSetting.iColTo != -1)
			{
				oPrintInfo.FinishColumn = dlgPrintSetting.iColTo;
			}
		}
		blnBreak = false;
		// A break is set only when the option is on and an item was chosen; blnBreak records this
		// so the cleanup runs only then.
		if(dlgPrintSetting.blnBreak && dlgPrintSetting.iBreakItem != -1)
		{
			KnTView1.Items.Item(dlgPrintSetting.iBreakItem).PageBreak = true;
			blnBreak = true;
		}
		if(dlgPrintSetting.blnMono)
		{
			// When the option is off, MonochromeText is left at the new PrintInfo's initial value.
			oPrintInfo.MonochromeText = true;
		}
		// Convert.ToInt16 throws OverflowException if iMag lies outside -32768 to 32767.
		oPrintInfo.Magnification = System.Convert.ToInt16(dlgPrintSetting.iMag);
		oPrintInfo.JustClippingToScale = true;
		KnTView1.PrintPreview(oPrintInfo);
		if(blnBreak)
		{
			// Cleanup clears PageBreak on every item, not only the chosen one, so after the
			// preview returns no item keeps a break, including any break set elsewhere.
			for(iColActionDown = 1; iColActionDown <= KnTView1.Items.Count; iColActionDown ++)
			{
				KnTView1.Items.Item(iColActionDown).PageBreak = false;
			}
		}
	}

	/// <summary>
	/// When called with true, the component container is disposed if it exists; the base form is
	/// disposed in every case.
	/// </summary>
	protected override void Dispose( bool Disposing )
	{
		if( Disposing )
		{
			if (Components != null)
			{
				Components.Dispose();
			}
		}
		base.Dispose( Disposing );
	}

	////////////////-----------------メソッド-------------------/////////////////////
	/// <summary>
	/// 固定列より右のセルの書式設定と、予定開始・予定終了・進捗率・担当の設定
	/// bSetText = True:文字揃えをセルに設定, False:文字揃えを設定しない
	/// bSetAppearance = True:背景の模様や色、罫線をセルに設定, False:設定しない
	/// </summary>
	internal void SetFreeScrollCells(bool bSetText, bool bSetAppearance)
	{
		KnTViewLib.Item oItem;
		int iIndex;
		int iColumnHeaderIndex;
		KnTViewLib.ColumnHeader oColumnHeader;
		object StartShape;
		// Walks every row and, for each header beyond FixedColumns (columns 3 to 6 when
		// FixedColumns is 2), styles that cell. The text for columns 3 to 6 depends only on the
		// row, so each header pass writes the same values again.
		for(iIndex = 1; iIndex <= KnTView1.Items.Count; iIndex++)
		{
			oItem = KnTView1.Items.Item((short)(iIndex));
			for(iColumnHeaderIndex = 1; iColumnHeaderIndex <= KnTView1.ColumnHeaders.Count; iColumnHeaderIndex++)
			{
				oColumnHeader = KnTView1.ColumnHeaders.Item(iColumnHeaderIndex);
				if(oColumnHeader.Index > KnTView1.FixedColumns)
				{
					// oItem.Indexは行数 oColumnHeader.Indexは列数を指定して、セルを 行,列 の位置にある、セルを指すようにする
					if(bSetText)
					{
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).HorAlign = TivTextHorAlign.tivTextHorAlignCenter;
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).VerAlign = TivTextVerAlign.tivTextVerAlignCenter;
					}
					// セルにセルの格子状、色付きなどの装飾を施す
					if(bSetAppearance)
					{
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).Fill.Pattern = TivFillPattern.tivFillPatternUpwardDiagonal;
						// These are the same pattern, colour and borders as cell (1,1), so the
						// scrolling cells match the first fixed cell.
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).Fill.BackColor = (uint)(RGB(255, 242, 202));
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).BottomBorder.Style = TivLineStyle.tivLineSolid;
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).BottomBorder.Color = (uint)(RGB(255, 255, 0));
						KnTView1.Cell(oItem.Index, oColumnHeader.Index).RightBorder.Style = TivLineStyle.tivLineSolid;
					}
				}
				DateTime dttmb;
				// Column 3 gets the first piece's Start as month/day without leading zeros; for
				// example, month 8 and day 5 give "8/5". DateTime.Parse uses the current culture,
				// and ToString is called on Start directly, so every row's piece 1 must have a
				// non-null Start.
				dttmb = System.DateTime.Parse(KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Start.ToString());
				KnTView1.Cell(oItem.Index, 3).Value=dttmb.Month.ToString() + "/" + dttmb.Day.ToString();
				// Column 4 is written only when Finish differs from Start and is not null, so
				// point pieces without a distinct finish leave the cell unchanged. A Finish that
				// DateTime.Parse rejects is swallowed by the empty catch and also leaves the cell
				// as it was.
				if((!Object.Equals(KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Start, KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Finish))
					&& KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Finish != null)
				{
					try
					{
						StartShape = KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Finish;
						dttmb = System.DateTime.Parse(StartShape.ToString());
						KnTView1.Cell(oItem.Index, 4).Value=dttmb.Month.ToString() + "/" + dttmb.Day.ToString();
					}
					catch(System.Exception)
					{
					}
				}
				// Column 5 is filled only if piece 1 has a progress, so rows 3 and 6 stay empty
				// there. PercentTo is scaled by 100 and rounded with Math.Round's default
				// round-half-to-even rule: 0.7 gives 70 and "70%", while 0.125 gives 12.5, which
				// rounds to 12.
				if(KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Progresses.Count > 0)
				{
					StartShape = KnTView1.Items.Item(oItem.Index).Pieces.Item(1).Progresses.Item(1).PercentTo;
					int itime = (int)Math.Round(double.Parse(StartShape.ToString())*100);
					System.Text.StringBuilder totaltime = new System.Text.StringBuilder();
					totaltime.Append(itime);
					totaltime.Append('%');
					KnTView1.Cell(oItem.Index, 5).Value = totaltime.ToString();
				}
				// Column 6 gets the item index followed by a fixed suffix; row 2, for example,
				// gives "2" plus that suffix.
				KnTView1.Cell(oItem.Index,6).Value = oItem.Index.ToString() + "班";
			}
		}
	}
	/// <summary>
	/// Packs three channels into one int, with red in the lowest byte, green in the next and blue
	/// in the third; callers cast the result to uint for the colour properties. For example
	/// RGB(255, 128, 0) = 0 + 32768 + 255 = 33023. Channels are not masked, so each must stay
	/// within 0 to 255 or it spills into the neighbouring byte.
	/// </summary>
	internal int RGB(int red, int green, int blue)
	{
		int result;
		result = (blue << 16) + (green << 8) + red;
		return result;
	}

	/// <summary>
	/// Builds the designer controls first and then creates the print-setting dialog once; both
	/// print handlers dereference dlgPrintSetting, so it has to exist before either can be clicked.
	/// </summary>
	public TWinForm()
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();
		dlgPrintSetting = new IntroductionDlg.TPrintSettingDlg();
	}

} // End of Class TWinForm
	


} // End of Namespace Introduction
