/*
 * Demo form that hosts a time view control, fills five rows, places one piece on row 1 and one on
 * row 3, and shades Saturdays and Sundays through a special-time set whose validity period is
 * copied from row 1's piece. The constructor hooks the move and time-change handlers after
 * InitializeComponent; these keep the period of every special time in the first set in step with
 * row 1's piece. The button asks row 3's piece which special times it overlaps. It names each one
 * by the "saturday"/"sunday" key given in AddSpecialTimes.
 */
namespace SpecialTimeV3
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public class TWinForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblClick = null;
		private AxKnTViewLib.AxKnTView KnTView1 = null;
		private System.Windows.Forms.PictureBox picAlert = null;
		private System.Windows.Forms.TextBox lblDescription = null;
		private System.Windows.Forms.Button cmdShowSpecialTime = null;
		
		private System.ComponentModel.Container Components = null;
		
		/// <summary>
		/// Components is disposed only when Disposing is true; the base call then disposes the
		/// form's controls.
		/// </summary>
		protected override void Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (Components != null)
					Components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		#region Windows フォーム デザイナ生成コード 
		/// <summary>
		///  デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///  コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TWinForm));
			this.KnTView1 = new AxKnTViewLib.AxKnTView();
			this.cmdShowSpecialTime = new System.Windows.Forms.Button();
			this.lblClick = new System.Windows.Forms.Label();
			this.picAlert = new System.Windows.Forms.PictureBox();
			this.lblDescription = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
			this.SuspendLayout();
			// 
			// KnTView1
			// 
			this.KnTView1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.KnTView1.Location = new System.Drawing.Point(0, 64);
			this.KnTView1.Name = "KnTView1";
			this.KnTView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("KnTView1.OcxState")));
			this.KnTView1.Size = new System.Drawing.Size(512, 200);
			this.KnTView1.TabIndex = 0;
			// 
			// cmdShowSpecialTime
			// 
			this.cmdShowSpecialTime.Location = new System.Drawing.Point(384, 8);
			this.cmdShowSpecialTime.Name = "cmdShowSpecialTime";
			this.cmdShowSpecialTime.Size = new System.Drawing.Size(120, 32);
			this.cmdShowSpecialTime.TabIndex = 12;
			this.cmdShowSpecialTime.Text = "特別時間帯の表示(&S)";
			this.cmdShowSpecialTime.Click += new System.EventHandler(this.cmdShowSpecialTime_Click);
			// 
			// lblClick
			// 
			this.lblClick.Location = new System.Drawing.Point(8, 40);
			this.lblClick.Name = "lblClick";
			this.lblClick.Size = new System.Drawing.Size(64, 24);
			this.lblClick.TabIndex = 11;
			this.lblClick.Text = "Click!";
			this.lblClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// picAlert
			// 
			this.picAlert.Image = ((System.Drawing.Image)(resources.GetObject("picAlert.Image")));
			this.picAlert.Location = new System.Drawing.Point(24, 8);
			this.picAlert.Name = "picAlert";
			this.picAlert.Size = new System.Drawing.Size(32, 32);
			this.picAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAlert.TabIndex = 10;
			this.picAlert.TabStop = false;
			this.picAlert.Click += new System.EventHandler(this.picAlert_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDescription.Location = new System.Drawing.Point(72, 8);
			this.lblDescription.Multiline = true;
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.ReadOnly = true;
			this.lblDescription.Size = new System.Drawing.Size(304, 56);
			this.lblDescription.TabIndex = 9;
			this.lblDescription.Text = "特別時間帯に関する機能が追加されました。このサンプルでは、下記の機能が実装されています。\r\n・重なっている特別時間帯の取得\r\n・繰り返しの特別時間帯の有効期間設定";
			// 
			// TWinForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(512, 262);
			this.Controls.Add(this.picAlert);
			this.Controls.Add(this.cmdShowSpecialTime);
			this.Controls.Add(this.lblClick);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.KnTView1);
			this.Name = "TWinForm";
			this.Text = "タイムビューV3機能紹介 - 特別時間帯に関する新機能";
			this.Load += new System.EventHandler(this.TWinForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		private void TWinForm_Load(object sender, System.EventArgs e)
		{
			KnTView1.ViewTopTime = DateTime.Now;
			// Adds five empty rows; the collections are 1-based, so rows 1 and 3 used below exist
			// only after this loop.
			for (int i = 1; i <= 5; i++)
				KnTView1.Items.Add(null, null);
			
			// Piece1 on row 1 drives the special-time period; Piece2 on row 3 is the piece tested
			// for overlap by the button.
			KnTViewLib.Piece Piece1 = KnTView1.Items.Item(1).Pieces.Add(null, null);
			KnTViewLib.Piece Piece2 = KnTView1.Items.Item(3).Pieces.Add(null, null);
			Piece1.Start = DateTime.Now.AddDays(3.0);  // 開始日時
			// Start is read back through Convert.ToDateTime before adding days: a start of now+3
			// days gives a finish of now+23 days.
			Piece1.Finish = (System.Convert.ToDateTime(Piece1.Start)).AddDays(20.0);  // 終了日時
			Piece1.BarShape.Shape = KnTViewLib.TivBarShape.tivLightShade;
			// Red, green and blue are all 0x88 here, so the byte order of the colour value does
			// not matter.
			Piece1.BarShape.Line.Color = 0x888888;
			Piece1.StartShape.Shape = KnTViewLib.TivPointShape.tivLightFlargeDiamond;
			Piece1.StartShape.Line.Color = 0x888888;
			Piece1.FinishShape.Shape = KnTViewLib.TivPointShape.tivLightFlargeDiamond;
			Piece1.FinishShape.Line.Color = 0x888888;
			
			// 特別時間帯の期間設定を変更可能とし、マーク付ける
			KnTViewLib.PieceCaption caption = Piece1.Captions.Add(null, null);
			caption.Position = KnTViewLib.TivPieceCaptionPosition.tivPCPEnd;
			caption.HorAlign = KnTViewLib.TivTextHorAlign.tivTHCenter;
			caption.Text = "特別時間帯の期間";
			
			Piece2.Start = DateTime.Now.AddDays(3.0);  // 開始日時
			Piece2.Finish = (System.Convert.ToDateTime(Piece2.Start)).AddDays(5.0);  // 終了日時
			Piece2.BarShape.Shape = KnTViewLib.TivBarShape.tivShadedHighBar;
			// With the layout RGB builds, 0xFF00FF has blue 0xFF, green 0 and red 0xFF.
			Piece2.BarShape.Fill.BackColor = 0xFF00FF;
			
			// タイムビューに特別時間帯（土・日）を設定
			KnTViewLib.SpecialTimeSet SpecialTimeSet1 = KnTView1.SpecialTimeSets.Add(null, null);
			// Both weekend special times are limited to Piece1's span, so shading appears only
			// within those 20 days until row 1's piece is edited.
			AddSpecialTimes(SpecialTimeSet1, System.Convert.ToDateTime(Piece1.Start), System.Convert.ToDateTime(Piece1.Finish));
			
			// The set is drawn only once it is attached to the piece pane.
			KnTView1.PiecePane.SpecialTimeSet = SpecialTimeSet1;
			
			KnTView1.PiecePane.MediumLine.Style = KnTViewLib.TivLineStyle.tivLSThinSolid;
			KnTView1.PiecePane.MediumLine.Color = 0x888888;
			KnTView1.PiecePane.SubLine.Style = KnTViewLib.TivLineStyle.tivLSThinSolid;
			// RGB(187, 187, 187) gives 0xBBBBBB, cast to uint for the Color property.
			KnTView1.PiecePane.SubLine.Color = (uint)RGB(187, 187, 187);
			
			KnTView1.TimeScale.Large.Unit = KnTViewLib.TivScaleUnit.tivSUMonth;
			KnTView1.TimeScale.Large.Interval = 1;
			KnTView1.TimeScale.Large.Format = "yyyy年mm月";
			
			KnTView1.TimeScale.Medium.Unit = KnTViewLib.TivScaleUnit.tivSUDay;
			KnTView1.TimeScale.Medium.Interval = 1;
			KnTView1.TimeScale.Medium.Format = "mm月dd日";
			
			KnTView1.TimeScale.Small.Unit = KnTViewLib.TivScaleUnit.tivSUDay;
			KnTView1.TimeScale.Small.Interval = 1;
			KnTView1.TimeScale.Small.SubUnit = KnTViewLib.TivScaleUnit.tivSUHour;
			// Each one-day small-scale cell is split into two 12-hour sub-cells.
			KnTView1.TimeScale.Small.SubInterval = 12;
			
			KnTView1.TimeScale.WidthPerScale = 85;
			
		}
		
		/// <summary>
		/// Packs red into bits 0-7, green into bits 8-15 and blue into bits 16-23; for example
		/// RGB(255, 0, 128) = 0x8000FF.
		/// </summary>
		internal int RGB(int red, int green, int blue)
		{
			int result;
			result = (blue << 16) + (green << 8) + red;
			return result;
		}
		
		private void picAlert_Click(object sender, System.EventArgs e)
		{
			string strMessage = "";
			
			strMessage = "・1行目のピースで、特別時間帯の有効期間を変更することができます。";
			strMessage = strMessage + "\n" + "・「特別時間帯の表示」ボタンを押下すると、3行目のピース\n　と重なっている特別時間帯をメッセージボックスで表示します。";
			
			MessageBox.Show(strMessage, "このｻﾝﾌﾟﾙの使い方");
			
		}
		
		/// <summary>
		/// Reads the first piece of row 3 (Piece2 from Load); GetSpecialTimes returns the special
		/// times it overlaps. A zero count gives the "not overlapping" message.
		/// </summary>
		private void cmdShowSpecialTime_Click(object sender, System.EventArgs e)
		{
			string strMessage;
			
			KnTViewLib.SpecialTimes sptimes = KnTView1.Items.Item(3).Pieces.Item(1).GetSpecialTimes();
			
			if (sptimes.Count == 0)
				MessageBox.Show("特別時間帯とは重なっていません。", "");
			else
			{
				KnTViewLib.SpecialTime sptime;
				
				strMessage = "下記の特別時間帯と重なっています。\n";
				
				for (int i = 1; i <= sptimes.Count; i++)
				{
					sptime = sptimes.Item(i);
					// Keys other than "saturday" or "sunday" add no line to the message.
					if (sptime.Key == "saturday")
						strMessage += "\n" + "・土曜日";
					else if (sptime.Key == "sunday")
						strMessage += "\n" + "・日曜日";
				}
				
                MessageBox.Show(strMessage, "");
			}
		}
		
		/// <summary>
		/// Adds two weekly special times, one per weekend day, each given the same validity period
		/// from the arguments. Inner braces let each block declare its own sptime.
		/// </summary>
		internal void AddSpecialTimes(KnTViewLib.SpecialTimeSet sptimeset, DateTime datePeriodStart, DateTime datePeriodEnd)
		{
			{
				// The key passed here is what cmdShowSpecialTime_Click matches to name the day.
				KnTViewLib.SpecialTime sptime = sptimeset.SpecialTimes.Add(null, "saturday");
				
				sptime.Pattern = KnTViewLib.TivSpecialTime.tivSTPWeekEvery;
				sptime.Target = KnTViewLib.TivDayOfWeek.tivDWSaturday;
				sptime.Start = "0:00";
				sptime.Finish = "0:00";
				sptime.Fill.BackColor = 0xFFCEE3;
				
				sptime.PeriodStart = datePeriodStart;
				sptime.PeriodEnd = datePeriodEnd;
			}
			
			{
				KnTViewLib.SpecialTime sptime = sptimeset.SpecialTimes.Add(null, "sunday");
				
				sptime.Pattern = KnTViewLib.TivSpecialTime.tivSTPWeekEvery;
				sptime.Target = KnTViewLib.TivDayOfWeek.tivDWSunday;
				sptime.Start = "0:00";
				sptime.Finish = "0:00";
				sptime.Fill.BackColor = 0xFEDBFF;
				sptime.PeriodStart = datePeriodStart;
				sptime.PeriodEnd = datePeriodEnd;
				
			}
		
		}
		
		/// <summary>
		/// After a move the period is slid by e.minutes, so it follows the bar; the first selected
		/// piece is taken as the one that was moved.
		/// </summary>
		private void KnTView1_AfterPieceMove(object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceMoveEvent e)
		{
			
			// 繰り返しの特別時間帯に有効期間が設定されており、1行目ピースの日時を変更した場合
			if (KnTView1.SelectedPieces.Item(1).ItemIndex == 1) // 1行目
			{
				// Set 1 is the set created in Load; the count is read once before the loop.
				int count = KnTView1.SpecialTimeSets.Item(1).SpecialTimes.Count;
				for (int i = 1; i <= count; i++)
				{
					KnTViewLib.SpecialTime sptime = KnTView1.SpecialTimeSets.Item(1).SpecialTimes.Item(i);
					// 下記は、1行目ピースを移動した分有効期間をスライド
					sptime.PeriodStart = System.Convert.ToDateTime(sptime.PeriodStart).AddMinutes((double)e.minutes);
					sptime.PeriodEnd = System.Convert.ToDateTime(sptime.PeriodEnd).AddMinutes((double)e.minutes);
				}
			}
			
		}
		
		
		/// <summary>
		/// Copies the changed end time of row 1's piece to the matching end of every special time's
		/// period in set 1.
		/// </summary>
		private void KnTView1_AfterPieceTimeChange(object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceTimeChangeEvent e)
		{
			
			// 繰り返しの特別時間帯に有効期間が設定されており、1行目ピースの日時を変更した場合
			if (KnTView1.SelectedPieces.Item(1).ItemIndex == 1) // 1行目
			{
				int count = KnTView1.SpecialTimeSets.Item(1).SpecialTimes.Count;
				for (int i = 1; i <= count; i++)
				{
					KnTViewLib.SpecialTime sptime = KnTView1.SpecialTimeSets.Item(1).SpecialTimes.Item(i);
					// tivTStart marks a start change; any other value of e.which is treated as a
					// finish change.
					if (e.which == System.Convert.ToInt16(KnTViewLib.TivTime.tivTStart))
						// 開始日時変更の場合
						sptime.PeriodStart = e.time;
					else // 終了日時変更の場合
						sptime.PeriodEnd = e.time;
				}
			}
			
		}
		
		///<summary>
		/// アプリケーションのメイン エントリ ポイントです。
		///</summary>
		[STAThread]
		public static void Main(string[] Args)
		{
			// The STAThread attribute on Main gives the message loop the single-threaded apartment
			// that hosting an ActiveX control needs.
			Application.Run(new TWinForm());
		}
		
		///<summary>
		/// TWinForm クラスのコンストラクタ
		///</summary>
		public TWinForm()
		{
			
			//
			// Windows フォーム デザイン部のサポートに必要です。
			//
			InitializeComponent();
			
			// Removing each handler before adding it leaves exactly one subscription, so every
			// event calls the handler once.
			KnTView1.AfterPieceMove -= new AxKnTViewLib._DKnTViewEvents_AfterPieceMoveEventHandler(this.KnTView1_AfterPieceMove);
			KnTView1.AfterPieceMove += new AxKnTViewLib._DKnTViewEvents_AfterPieceMoveEventHandler(this.KnTView1_AfterPieceMove);
			KnTView1.AfterPieceTimeChange -= new AxKnTViewLib._DKnTViewEvents_AfterPieceTimeChangeEventHandler(this.KnTView1_AfterPieceTimeChange);
			KnTView1.AfterPieceTimeChange += new AxKnTViewLib._DKnTViewEvents_AfterPieceTimeChangeEventHandler(this.KnTView1_AfterPieceTimeChange);
			
		}
	}
	
}
