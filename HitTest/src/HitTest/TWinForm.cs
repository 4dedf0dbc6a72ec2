/*
 * Hosts an ActiveX time-view control, fills it with sample rows, pieces and decorations, and
 * writes a description of whatever lies under the mouse to the status bar. InitializeComponent
 * builds the controls, and the constructor then subscribes the piece-add and mouse-move handlers.
 * The Load handler adds the image list, column headers, two items and their pieces, all through
 * AddPiece. Each mouse move runs the control's HitTest and turns the result into text. When the
 * user adds a piece, AfterPieceAdd rebuilds it through AddPiece and cancels the control's own
 * piece.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using KnTViewLib;
using AxKnTViewLib;
namespace HitTest
{
	[Elrevia.Delphi.TUnitName("HitTest")]
	public class TWinForm : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// The designer container is disposed only when Disposing is true. The base Form disposes
		/// in both cases.
		/// </summary>
		protected override void  Dispose(bool Disposing)
		{
			if (Disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		
		#region Windows フォーム デザイナで生成されたコード 
		
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで変更しないでください。
		/// </summary>
		private void  InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TWinForm));
            this.KnTView1 = new AxKnTViewLib.AxKnTView();
            this.lblCaption = new System.Windows.Forms.Label();
            this.lblClick = new System.Windows.Forms.Label();
            this.picAlert = new System.Windows.Forms.PictureBox();
            this.lblCaption2 = new System.Windows.Forms.Label();
            this.barUnder = new System.Windows.Forms.StatusBar();
            this.tipInfo = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
            this.SuspendLayout();
            // 
            // KnTView1
            // 
            this.KnTView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.KnTView1.Location = new System.Drawing.Point(0, 56);
            this.KnTView1.Name = "KnTView1";
            this.KnTView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("KnTView1.OcxState")));
            this.KnTView1.Size = new System.Drawing.Size(496, 244);
            this.KnTView1.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(8, 8);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(400, 32);
            this.lblCaption.TabIndex = 1;
            this.lblCaption.Text = "指定した位置がタイムビューのどの部分かをチェックする機能(ヒットテスト)をサポート" +
                "しています。このサンプルでは、下記の機能が実装されています。";
            // 
            // lblClick
            // 
            this.lblClick.Location = new System.Drawing.Point(408, 40);
            this.lblClick.Name = "lblClick";
            this.lblClick.Size = new System.Drawing.Size(64, 16);
            this.lblClick.TabIndex = 5;
            this.lblClick.Text = "Click!";
            this.lblClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picAlert
            // 
            this.picAlert.Image = ((System.Drawing.Image)(resources.GetObject("picAlert.Image")));
            this.picAlert.Location = new System.Drawing.Point(424, 8);
            this.picAlert.Name = "picAlert";
            this.picAlert.Size = new System.Drawing.Size(32, 32);
            this.picAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAlert.TabIndex = 4;
            this.picAlert.TabStop = false;
            this.picAlert.Click += new System.EventHandler(this.picAlert_Click);
            // 
            // lblCaption2
            // 
            this.lblCaption2.Location = new System.Drawing.Point(8, 40);
            this.lblCaption2.Name = "lblCaption2";
            this.lblCaption2.Size = new System.Drawing.Size(400, 23);
            this.lblCaption2.TabIndex = 7;
            this.lblCaption2.Text = "・マウス位置のオブジェクトチェック";
            // 
            // barUnder
            // 
            this.barUnder.Location = new System.Drawing.Point(0, 302);
            this.barUnder.Name = "barUnder";
            this.barUnder.Size = new System.Drawing.Size(496, 22);
            this.barUnder.TabIndex = 8;
            // 
            // TWinForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(496, 324);
            this.Controls.Add(this.KnTView1);
            this.Controls.Add(this.barUnder);
            this.Controls.Add(this.lblCaption2);
            this.Controls.Add(this.lblClick);
            this.Controls.Add(this.picAlert);
            this.Controls.Add(this.lblCaption);
            this.Name = "TWinForm";
            this.Text = "タイムビュー機能紹介 - ヒットテスト";
            this.Load += new System.EventHandler(this.TWinForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
		// お約束のおまじない
		[System.CLSCompliantAttribute(false)]
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		public class MetaTWinForm:Elrevia.Delphi.TObjectClass
		{
			/// <summary>
			/// This single shared instance is created by the static constructor below.
			/// </summary>
			public static MetaTWinForm Instance;
			
			public MetaTWinForm()
			{
				FInstanceTypeHandle = typeof(TWinForm).TypeHandle;
			}
			
			/// <summary>
			/// Creates Instance, then forces TWinForm's static constructor to run. That constructor
			/// in turn initializes HitTest.Units.HitTest.
			/// </summary>
			static MetaTWinForm()
			{
				Instance = new MetaTWinForm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWinForm).TypeHandle);
			}
			
			/// <summary>
			/// Each call builds a new form. No instance is cached or reused.
			/// </summary>
			public virtual System.Object CreateInstance()
			{
				System.Object result = new TWinForm();
				return result;
			}
		}
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The ActiveX time view. The Load handler, both event handlers and AddPiece all work on
		/// this control.
		/// </summary>
		private AxKnTView KnTView1;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblClick;
        private System.Windows.Forms.PictureBox picAlert;
        private System.Windows.Forms.Label lblCaption2;
        private System.Windows.Forms.ToolTip tipInfo;
        private System.Windows.Forms.StatusBar barUnder;
		
		#region delphi-declarations
		#pragma warning disable 0067, 0169, 0162, 1591, 1572
		/// <summary>
		/// Builds the sample data once, when the form loads. Later steps look pieces up by index,
		/// so they rely on the exact order of the AddPiece calls made here.
		/// </summary>
		private void  TWinForm_Load(System.Object sender, System.EventArgs e)
		{
			int x, y;
			KnTViewLib.Cell aCell;
			int i;
			// Keys are assigned to the image list's images in this order. Only "memo" is used
			// below, for every cell.
			object[] a = new object[]{"memo", "review", "thander", "flag", "task"};
			string aFileName;
			KnTViewLib.ImageList imageList;
			// Anchors the visible time range at the current moment, because every piece below is
			// placed a few hours after DateTime.Now.
			KnTView1.ViewTopTime = DateTime.Now;
         aFileName = Application.StartupPath + "\\TasksImages.bmp";
         // The bitmap is read from the executable's folder. RGB(255, 0, 255) packs to 0xFF00FF
         // (16711935).
         imageList = KnTView1.ImageLists.Add(null, "images", aFileName, RGB(255, 0, 255), 16, 16);
         imageList.Images.Keys = a;
         // Headers are indexed from 1, and headers 1 and 2 are both set below, so at least two
         // must exist after this Add.
         KnTView1.ColumnHeaders.Add(null, null);
	     KnTView1.ColumnHeaders.Item(1).Text = "列1";
	     KnTView1.ColumnHeaders.Item(1).Width = 80.0f;
		 KnTView1.ColumnHeaders.Item(2).Text = "列2";
	     KnTView1.ColumnHeaders.Item(2).Width = 80.0f;
         // The loop runs exactly twice, for i = 2 and then i = 1. i is not used inside the loop,
         // so it simply adds two items.
         for (i = 2; i >= 1; i--)
         {
   
			   KnTViewLib.Item newItem = KnTView1.Items.Add(null, null);
               x = newItem.Cells.Count;
               // Visits cells 1 through Count.
               for (y = 1; y <= x; y++)
               {
	                aCell = newItem.Cells.Item(y);
	                // Uses the same "セル(item, column)" format as the Cell case of the mouse-move
	                // handler, so the status bar text matches the cell under the pointer.
	                aCell.Value = string.Format("セル({0}, {1})", newItem.Index, aCell.Index);
	                aCell.Image("images", "memo");
               }
         }
		Piece aPiece;
		DateTime tDate;
		Progress aProgress;
		RelatedLine aRelatedLine;
		Balloon aBalloon;
		tDate = DateTime.Now;
         // Item 1 gets a piece from now + 2h to now + 4h.
         AddPiece(tDate.AddHours(2.0), tDate.AddHours(2.0).AddHours(2), 1);
		tDate = DateTime.Now;
         // Item 1 gets a second piece from now + 10h to now + 12h.
         AddPiece(tDate.AddHours(10.0), tDate.AddHours(10.0).AddHours(2), 1);
		tDate = DateTime.Now.AddHours(6.0);
        // Item 2 gets a piece from now + 6h to now + 8h. It is kept so a progress bar can be
        // attached to it.
        aPiece = AddPiece(tDate, tDate.AddHours(2.0), 2);
         aProgress = aPiece.Progresses.Add(null, null);
         // Marks the piece as half complete. AllowFromMouseChange lets the user drag the From end.
         aProgress.PercentTo = 0.5;
		 aProgress.AllowFromMouseChange = true;
         // Links item 2's piece 1 to item 1's piece 2. Both exist only because of the AddPiece
         // calls above, so removing or reordering those calls breaks these index lookups.
         aRelatedLine = KnTView1.Items.Item(2).Pieces.Item(1).RelatedLines.Add( null, null);
         aRelatedLine.Connect(KnTView1.Items.Item(1).Pieces.Item(2));
         aRelatedLine.FinishShape.Shape = TivArrowShape.Diamond;
         aRelatedLine.FinishShape.Length = 8;
         aRelatedLine.StartShape.Shape = TivArrowShape.Oval;
         // ToOle gives the OLE color integer, which is converted to the unsigned form this
         // property takes.
         aRelatedLine.StartShape.Fill.BackColor = Convert.ToUInt32(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.White));
         aRelatedLine.StartShape.Length = 8;
         // The balloon goes on the same piece that the related line starts from.
         aBalloon = KnTView1.Items.Item(2).Pieces.Item(1).Balloons.Add( null, null);
         aBalloon.Caption.Text = "吹き出し";
         aBalloon.BalloonShape.Shape = TivBalloonShape.Rectangle;
         aBalloon.BalloonShape.Height = 3.0f;
         aBalloon.BalloonShape.Width = 5.0f;
         aBalloon.AnchorPoint.X = 50.0f;
         aBalloon.AnchorPoint.Y = 100.0f;
         aBalloon.PosRelPoint.X = 56.0f;
         aBalloon.PosRelPoint.Y = 28.0f;
         aBalloon.TrackerHandles.Item(TivBalloonTrackerHandleIndexes.PosRelPointYEndResizer).HandleShape.Fill.BackColor = Convert.ToUInt32(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow));
		}
		
		/// <summary>
		/// Shows a dialog explaining that moving the mouse over the view reports the object in the
		/// status bar.
		/// </summary>
		private void  picAlert_Click(System.Object sender, System.EventArgs e)
		{
         System.Windows.Forms.MessageBox.Show("・タイムビューの各部分にマウスを移動すると、下部のステータスバーにその位置に該当するオブジェクトを" +
             "表示します。", "このサンプルの使い方", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}

		/// <summary>
		/// When the user adds a piece, this builds a templated, captioned copy with the same start,
		/// finish and item, then sets cancel on the event.
		/// </summary>
		private void KnTView1_AfterPieceAdd(System.Object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceAddEvent e)
		{
			AddPiece(e.start.Value, e.finish.Value, e.item.Index);
			e.cancel.Value = true;
		}

		/// <summary>
		/// Runs on every mouse move. The pointer coordinates are passed as floats to HitTest, and
		/// the status bar is rewritten each time.
		/// </summary>
		private void KnTView1_MouseMoveEvent(System.Object sender, AxKnTViewLib._DKnTViewEvents_MouseMoveEvent e)
		{
			KnTViewLib.HitTestResult Result; // オブジェクトテストの結果
			float x = (float) e.x;
			float y = (float) e.y;
			Result = KnTView1.HitTest(x, y);
			string ResultString;
			KnTViewLib.TivObjectType objectType = Result.ObjectType;
			// Each case prints only the indices that make sense for that object type. For example,
			// ProgressLine reports just its own line index.
			switch (objectType)
			{
				case KnTViewLib.TivObjectType.Null:  // オブジェクトなし
					ResultString = "オブジェクトなし";
					break;
				case KnTViewLib.TivObjectType.Cell:  // セル
					ResultString = string.Format("セル({0}, {1})", Result.ItemIndex, Result.ColumnIndex);
					// Adds the "on the image" note when the pointer is over the cell's icon.
					if (Result.OnImage)
					{
						ResultString = string.Format("{0}のイメージ上", ResultString);
					}
					break;
				case KnTViewLib.TivObjectType.ColumnHeader:  // 列見出し
					ResultString = string.Format("列見出し {0}", Result.ColumnIndex);
					break;
				case KnTViewLib.TivObjectType.Piece:  // ピース
					ResultString = string.Format("ピース({0}, {1})", Result.ItemIndex, Result.PieceIndex);
					break;
				case KnTViewLib.TivObjectType.PieceStart:  // ピース始点
					ResultString = string.Format("ピース({0}, {1})の始点", Result.ItemIndex, Result.PieceIndex);
					break;
				case KnTViewLib.TivObjectType.PieceFinish:  // ピース終点
					ResultString = string.Format("ピース({0}, {1})の終点", Result.ItemIndex, Result.PieceIndex);
					break;
				case KnTViewLib.TivObjectType.PiecePane:  // ピースペイン
					ResultString = string.Format("{0}行目のピースペイン。時間は、{1}。", Result.ItemIndex, Result.Time);
					break;
				case KnTViewLib.TivObjectType.Timescale:  // タイムスケール
					ResultString = string.Format("タイムスケール。時間は、{0}。", Result.Time);
					break;
				case KnTViewLib.TivObjectType.ColumnHeaderWidthChanger:  // 列見出し幅変更ポイント
					ResultString = string.Format("{0}列目 列幅変更ポイント", Result.ColumnIndex);
					break;
				case KnTViewLib.TivObjectType.ItemHeightChanger:  // 項目高さ変更ポイント
					ResultString = string.Format("{0}行目にある行高変更ポイント", Result.ItemIndex);
					break;
				case KnTViewLib.TivObjectType.TimescaleHeightChanger:  // タイムスケール高さ変更ポイント
					ResultString = "目盛り幅変更ポイント";
					break;
				case KnTViewLib.TivObjectType.RelatedLine:  // 関係線
					ResultString = string.Format("関係線({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.RelatedLineIndex);
					break;
				case KnTViewLib.TivObjectType.Balloon:  // 吹き出し
					ResultString = string.Format("吹き出し({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.BalloonIndex);
					break;
				case KnTViewLib.TivObjectType.ProgressLine:  // 稲妻線
					ResultString = string.Format("稲妻線({0})", Result.ProgressLineIndex);
					break;
				case KnTViewLib.TivObjectType.CellIndentChanger:  // セルインデント変更
					ResultString = string.Format("セルインデント変更ポイント({0}, {1})", Result.ItemIndex, Result.ColumnIndex);
					break;
				case KnTViewLib.TivObjectType.BalloonSizeChanger:  // 吹き出しサイズ変更
					ResultString = string.Format("吹き出しサイズ変更ポイント({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.BalloonIndex);
                    // Appends which edge or corner handle is under the pointer. Any other point
                    // type leaves the text without a suffix.
                    KnTViewLib.TivSizeUIPointType pointType = Result.SizeUIPointType;
					switch (pointType)
					{
						case KnTViewLib.TivSizeUIPointType.Top:  // 上
                            ResultString = ResultString + "の上";
							break;
						case KnTViewLib.TivSizeUIPointType.Bottom:  // 下
							ResultString = ResultString + "の下";
							break;
						case KnTViewLib.TivSizeUIPointType.Left:  // 左
							ResultString = ResultString + "の左";
							break;
						case KnTViewLib.TivSizeUIPointType.Right:  // 右
							ResultString = ResultString + "の右";
							break;
						case KnTViewLib.TivSizeUIPointType.LeftTop:  // 左上
							ResultString = ResultString + "の左上";
							break;
						case KnTViewLib.TivSizeUIPointType.RightTop:  // 右上
							ResultString = ResultString + "の右上";
							break;
						case KnTViewLib.TivSizeUIPointType.LeftBottom:  // 左下
							ResultString = ResultString + "の左下";
							break;
						case KnTViewLib.TivSizeUIPointType.RightBottom:  // 右下
							ResultString = ResultString + "の右下";
							break;
					}
					break;
				case KnTViewLib.TivObjectType.Progress:  // 達成率
					ResultString = string.Format("達成率({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.ProgressIndex);
					break;
				case KnTViewLib.TivObjectType.ProgressChanger:  // 達成率変更
					// Left is reported as the From handle. Every other point type is reported as
					// the To handle.
					if (Result.SizeUIPointType == KnTViewLib.TivSizeUIPointType.Left)
					{
						ResultString = string.Format("達成率From変更ポイント({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.ProgressIndex);
					}
					else
					{
						ResultString = string.Format("達成率To変更ポイント({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.ProgressIndex);
					}
					break;
				case KnTViewLib.TivObjectType.RelatedLineStart:  // 関係線始点
					ResultString = string.Format("関係線開始({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.RelatedLineIndex);
					break;
				case KnTViewLib.TivObjectType.RelatedLineFinish:  // 関係線終点
					ResultString = string.Format("関係線終了({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.RelatedLineIndex);
					break;
				case KnTViewLib.TivObjectType.BalloonAnchorPointRelPointChanger:  // 吹き出しのアンカー相対位置UI
					ResultString = string.Format("吹き出しのアンカー相対位置UI発生ポイント({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.BalloonIndex);
					break;
				case KnTViewLib.TivObjectType.BalloonConnectionLine:  // 吹き出しの接続線
					ResultString = string.Format("吹き出しの接続線({0}, {1}, {2})", Result.ItemIndex, Result.PieceIndex, Result.BalloonIndex);
					break;
                // Object types not listed above are reported as unknown.
                default:
					ResultString = "不明...";
					break;
			}
			barUnder.Text = ResultString;
		}

		#pragma warning restore 0067, 0169, 0162, 1591, 1572
		#endregion
		
		#region 追加のコード
		/// <summary>
		/// Adds a piece to the item with the given 1-based index by copying template 1, then sets
		/// its start, finish and caption 3. This fails if the item doesn't exist or if the template
		/// has fewer than three captions.
		/// </summary>
		internal KnTViewLib.Piece AddPiece(System.DateTime Start, System.DateTime Finish, int lngItemIndex)
		{
			Piece Result;
            Piece aPiece = KnTView1.Items.Item(lngItemIndex).Pieces.AddFromTemplate(1, null, null);
			aPiece.Start = (object) Start;
			aPiece.Finish = (object) Finish;
			// The caption uses the new piece's index, so the second piece on an item reads "Piece
			// 2".
			aPiece.Captions.Item(3).Text = string.Format("Piece {0}", aPiece.Index);
			Result = aPiece;
			return Result;
		}

		/// <summary>
		/// Packs the color with red in the low byte, so RGB(255, 0, 0) = 0xFF and RGB(0, 0, 255) =
		/// 0xFF0000. Inputs are not range-checked, so a value above 255 spills into the next byte.
		/// </summary>
		internal int RGB(int red, int green, int blue)
		{
			int Result;
			Result = (blue << 16) + (green << 8) + red;
			return Result;
		}

		#endregion
		
		/// <summary>
		/// InitializeComponent must run first, because it creates KnTView1, which the handlers are
		/// attached to. Removing each handler before adding it keeps it from being subscribed
		/// twice.
		/// </summary>
		public TWinForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
			KnTView1.AfterPieceAdd -= new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(KnTView1_AfterPieceAdd);
			KnTView1.AfterPieceAdd += new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(KnTView1_AfterPieceAdd);
			KnTView1.MouseMoveEvent -= new AxKnTViewLib._DKnTViewEvents_MouseMoveEventHandler(KnTView1_MouseMoveEvent);
			KnTView1.MouseMoveEvent += new AxKnTViewLib._DKnTViewEvents_MouseMoveEventHandler(KnTView1_MouseMoveEvent);
		}

		/// <summary>
		/// Ensures the HitTest unit is initialized before any TWinForm is used.
		/// </summary>
		static TWinForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HitTest.Units.HitTest).TypeHandle);
		}
	}
}
