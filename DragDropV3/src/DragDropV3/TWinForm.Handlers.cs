/*
 * Sets up a form that hosts a timeline view control and carries pieces, together with their
 * balloons and relation lines, between views by OLE drag and drop. On load the view gets 32 rows
 * and automatic OLE drag and drop, and each piece the user draws is rebuilt with a fixed style and
 * a balloon. A mostly vertical drag connects a relation line instead of moving the piece. On drop,
 * every selected piece is recreated in the target row shifted in time, with its shapes, progress
 * bars, captions and balloons copied. Relation lines are copied only when source and target are
 * the same control.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using AxKnTViewLib;
using KnTViewLib;

namespace DragDropV3
{
	public partial class TWinForm : System.Windows.Forms.Form
	{
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Designer layout: the view is anchored on all four sides so it alone grows with the form,
		/// and its ActiveX state is restored from resources between BeginInit and EndInit. The
		/// handlers for the picture, check box, combo box and Load are wired here, while the view's
		/// own events are wired in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TWinForm));
			this.KnTView1 = new AxKnTViewLib.AxKnTView();
			this.lblClick = new System.Windows.Forms.Label();
			this.picAlert = new System.Windows.Forms.PictureBox();
			this.lblDescription = new System.Windows.Forms.TextBox();
			this.chkAddPiece = new System.Windows.Forms.CheckBox();
			this.lblPieceLayout = new System.Windows.Forms.Label();
			this.cboPieceLayout = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.KnTView1)).BeginInit();
			this.SuspendLayout();
			// 
			// KnTView1
			// 
			this.KnTView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.KnTView1.Location = new System.Drawing.Point(0, 120);
			this.KnTView1.Name = "KnTView1";
			this.KnTView1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("KnTView1.OcxState")));
			this.KnTView1.Size = new System.Drawing.Size(512, 208);
			this.KnTView1.TabIndex = 0;
			// 
			// lblClick
			// 
			this.lblClick.Location = new System.Drawing.Point(8, 40);
			this.lblClick.Name = "lblClick";
			this.lblClick.Size = new System.Drawing.Size(64, 16);
			this.lblClick.TabIndex = 10;
			this.lblClick.Text = "Click!";
			this.lblClick.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// picAlert
			// 
			this.picAlert.Image = ((System.Drawing.Image)(resources.GetObject("picAlert.Image")));
			this.picAlert.Location = new System.Drawing.Point(24, 8);
			this.picAlert.Name = "picAlert";
			this.picAlert.Size = new System.Drawing.Size(32, 32);
			this.picAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picAlert.TabIndex = 9;
			this.picAlert.TabStop = false;
			this.picAlert.Click += new System.EventHandler(this.picAlert_Click);
			// 
			// lblDescription
			// 
			this.lblDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDescription.Location = new System.Drawing.Point(80, 8);
			this.lblDescription.Multiline = true;
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.ReadOnly = true;
			this.lblDescription.Size = new System.Drawing.Size(416, 88);
			this.lblDescription.TabIndex = 8;
			this.lblDescription.Text = "OLEドラッグドロップを利用したピースのドラッグドロップ時に、吹き出しと関係線もコピー\r\nできるようにいくつかの機能をサポートしています。\r\nこのサンプルでは下記の機能が実装されています。\r\n・ドラッグドロップ時に吹き出しをコピー\r\n・ドラッグドロップ時に関係線をコピー\r\n・同アイテム内でピースを移動した場合にコレクション内の位置を保持";
			// 
			// chkAddPiece
			// 
			this.chkAddPiece.Checked = true;
			this.chkAddPiece.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAddPiece.Location = new System.Drawing.Point(82, 95);
			this.chkAddPiece.Name = "chkAddPiece";
			this.chkAddPiece.Size = new System.Drawing.Size(128, 24);
			this.chkAddPiece.TabIndex = 11;
			this.chkAddPiece.Text = "ピースの追加(&A)";
			this.chkAddPiece.CheckedChanged += new System.EventHandler(this.chkAddPiece_CheckedChanged);
			// 
			// lblPieceLayout
			// 
			this.lblPieceLayout.Location = new System.Drawing.Point(210, 101);
			this.lblPieceLayout.Name = "lblPieceLayout";
			this.lblPieceLayout.Size = new System.Drawing.Size(100, 16);
			this.lblPieceLayout.TabIndex = 12;
			this.lblPieceLayout.Text = "ピースレイアウト(&P):";
			// 
			// cboPieceLayout
			// 
			this.cboPieceLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPieceLayout.Items.AddRange(new object[] {
				"0 - Plain",
				"1 - Parallel",
				"2 - Always Parallel"});
			this.cboPieceLayout.Location = new System.Drawing.Point(306, 97);
			this.cboPieceLayout.Name = "cboPieceLayout";
			this.cboPieceLayout.Size = new System.Drawing.Size(121, 20);
			this.cboPieceLayout.TabIndex = 13;
			this.cboPieceLayout.SelectedIndexChanged += new System.EventHandler(this.cboPieceLayout_SelectedIndexChanged);
			// 
			// TWinForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(512, 328);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.cboPieceLayout,
				this.lblPieceLayout,
				this.KnTView1,
				this.chkAddPiece,
				this.lblClick,
				this.picAlert,
				this.lblDescription});
			this.Name = "TWinForm";
			this.Text = "タイムビューV3機能紹介 - 吹き出しと関係線も含めたドラッグドロップ";
			this.Load += new System.EventHandler(this.TWinForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.KnTView1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		private void TWinForm_Load(object sender, System.EventArgs e)
		{
			// Scrolls the view so the current time is at its leading edge, then adds 32 rows with
			// default arguments.
			this.KnTView1.ViewTopTime = System.DateTime.Now;
			for (int index = 32; index > 0; index--)
			{
				this.KnTView1.Items.Add(null, null);
			}
			// Automatic OLE modes let pieces be dragged out of and dropped into this view,
			// including a second running instance, which raises OLEDragDrop below.
			this.KnTView1.OLEDragMode = KnTViewLib.TivOLEDragMode.tvdmAutomatic;
			this.KnTView1.OLEDropMode = KnTViewLib.TivOLEDropMode.tvoAutomatic;
			this.KnTView1.PiecePane.PieceMoveStartInterval = 10f;
			// Selecting index 0 raises SelectedIndexChanged, so the view's PieceLayout is set to
			// match the combo box from the start.
			this.cboPieceLayout.SelectedIndex = 0;
		}
		
		private void KnTView1_AfterPieceAdd(System.Object sender, AxKnTViewLib._DKnTViewEvents_AfterPieceAddEvent e)
		{
			// Cancels the piece the control would add itself and builds a replacement in the same
			// row from the event's start and finish, so every user-drawn piece gets the same look.
			e.cancel.Value = true;
			KnTViewLib.Piece pieceAdded = e.item.Pieces.Add(null, null);
			pieceAdded.Start = e.start;
			pieceAdded.Finish = e.finish;
			pieceAdded.BarShape.Shape = KnTViewLib.TivBarShape.tvbRectangle;
			// RGB packs the colour into the low three bytes in red, green, blue order, which is
			// the form the uint colour properties take here.
			pieceAdded.BarShape.Fill.BackColor = (uint) this.RGB(0x8f, 0xbc, 0x8b);
			pieceAdded.StartShape.Position = KnTViewLib.TivPointPosition.tvpTopCenter;
			pieceAdded.StartShape.Shape = KnTViewLib.TivPointShape.tvpsPieceStart;
			pieceAdded.StartShape.Fill.BackColor = (uint) this.RGB(0x8f, 0xbc, 0x8b);
			pieceAdded.FinishShape.Position = KnTViewLib.TivPointPosition.tvpTopCenter;
			pieceAdded.FinishShape.Shape = KnTViewLib.TivPointShape.tvpsPieceFinish;
			pieceAdded.FinishShape.Fill.BackColor = (uint) this.RGB(0x8f, 0xbc, 0x8b);
			KnTViewLib.Progress progress;
			progress = pieceAdded.Progresses.Add(null, null);
			progress.PercentTo = 0.5D;
			progress.Shape = KnTViewLib.TivBarShape.tvbRectangle;
			progress.Fill.Pattern = KnTViewLib.TivFillPattern.tvfpDiagonalCross;
			progress.Fill.BackColor = (uint)RGB(0xaa, 0xe8, 0xee);
			
			KnTViewLib.PieceCaption caption;
			caption = pieceAdded.Captions.Add(null, null);
			// Both captions show the new piece's index within its row, one under the bar and one
			// inside it.
			caption.Text = pieceAdded.Index.ToString();
			caption.Position = KnTViewLib.TivPieceCaptionPosition.tvpcBarBottom;
			caption.Type = KnTViewLib.TivPieceCaptionType.tvpcStartDate;
			caption.HorAlign = KnTViewLib.TivTextHorAlign.tvahRight;
			caption.VerAlign = KnTViewLib.TivTextVerAlign.tvacCenter;
			caption.Color = (uint)RGB(0xff, 0x90, 30);
			
			caption = pieceAdded.Captions.Add(null, null);
			caption.Text = pieceAdded.Index.ToString();
			caption.Position = KnTViewLib.TivPieceCaptionPosition.tvpcBarCenter;
			caption.Type = KnTViewLib.TivPieceCaptionType.tvpcText;
			caption.HorAlign = KnTViewLib.TivTextHorAlign.tvahLeft;
			caption.VerAlign = KnTViewLib.TivTextVerAlign.tvacCenter;
			caption.Color = (uint)RGB(0xff, 0x90, 30);
			
			KnTViewLib.Balloon balloon;
			balloon = pieceAdded.Balloons.Add(null, null);
			// The balloon's text is the start and finish values, one per line.
			balloon.Caption.Text = System.Convert.ToString(e.start.Value) + "\n" + System.Convert.ToString(e.finish.Value);
			balloon.BalloonShape.Width = 11f;
			balloon.BalloonShape.Height = 2f;
			balloon.PosRelPoint.X = 7f;
			balloon.PosRelPoint.Y = 22f;
			balloon.AnchorPoint.Y = 100f;
		}
		
		private void chkAddPiece_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (this.KnTView1.AllowPieceAdd)
			{
				this.KnTView1.AllowPieceAdd = false;
			}
			else
			{
				this.KnTView1.AllowPieceAdd = true;
			}
		}
		
		private void cboPieceLayout_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			this.KnTView1.PieceLayout = (KnTViewLib.TivPieceLayout) this.cboPieceLayout.SelectedIndex;
		}
		
		private void picAlert_Click(System.Object sender, System.EventArgs e)
		{
			//説明メッセージ
			System.String message = "・マウスでピースを追加すると吹き出しも追加されます。\n" + "・ピースを下方にドラッグすると、関係線を接続するモードになります。\n" + "・現在起動中のサンプルから、別に起動したこのサンプルへドラッグドロップできます。\n" + "・コントロールキーを押下したままドラッグドロップすると、コピーになります。";
			MessageBox.Show(message, "このｻﾝﾌﾟﾙの使い方");
		}
		
		private void KnTView1_PieceMoveStart(System.Object sender, AxKnTViewLib._DKnTViewEvents_PieceMoveStartEvent e)
		{
			// Chooses line mode when the drag has moved further vertically than horizontally; for
			// example start (10,10) and current (12,30) give 20 > 2, so the piece is not moved.
			if (System.Math.Abs(e.startPoint.Y - e.currentPoint.Y) > System.Math.Abs(e.startPoint.X - e.currentPoint.X))
			{
				// Asks the piece for a target at the drag's start point; a line is added only when
				// a piece comes back, and the move is cancelled either way.
				KnTViewLib.Piece startStretchPiece = e.piece.StartStretchSelect(e.startPoint.X, e.startPoint.Y);
				
				if (startStretchPiece != null)
				{
					//ここまでドラッグした場合、関係線を接続する
					this.AddRelatedLine(e.piece, startStretchPiece);
				}
				e.cancel.Value = true;
			}
			else
			{
				//キャンセルしない場合
				e.cancel.Value = false;
			}
		}
		
		private void KnTView1_OLEDragDrop(System.Object sender, AxKnTViewLib._DKnTViewEvents_OLEDragDropEvent e)
		{
			// Holds the indices of pieces already inserted during this drop, used to keep the
			// relative order of pieces dropped in their own row.
			System.Collections.ArrayList arPieceIndex = new System.Collections.ArrayList();
			if (e.data.GetFormat(KnTViewLib.TivClipboardFormat.tvfOLESelectedPieces))
			{
				//選択ピースを取得
				KnTViewLib.SelectedPieces selectedPieces;
				selectedPieces = e.data.GetData(KnTViewLib.TivClipboardFormat.tvfOLESelectedPieces) as KnTViewLib.SelectedPieces;
				KnTViewLib.Piece srcPiece;
				//アイテム差
				int itemInterval = this.KnTView1.CalcDragItemInterval(e.x, e.y, selectedPieces.DragPiece);
				//時間差(分単位)
				int minuteInterval = this.KnTView1.CalcDragMinuteInterval(e.x, e.y, selectedPieces.DragPiece, selectedPieces.DeltaX);
				// The selection is 1-based, like the view's other collections.
				for (int index = 1; index <= selectedPieces.Count; index++)
				{
					srcPiece = selectedPieces.Item(index);
					int iDestItemIndex = srcPiece.ItemIndex + itemInterval;
					
					//アイテムが有効な場合
					if (1 <= iDestItemIndex && iDestItemIndex <= this.KnTView1.Items.Count)
					{
						//ピースを追加
						KnTViewLib.Piece destPiece = null;
						if (this.KnTView1.ControlHandle == srcPiece.ControlHandle)
						{
							if (itemInterval == 0)
							{
								// Counts pieces inserted earlier in this drop at indices not above
								// the source index and inserts that many places further on; with 2
								// recorded, a source at index 5 is inserted at 6.
								int iPlusIndex = 0;
								
								for (int indexPlus = 0; indexPlus < arPieceIndex.Count; indexPlus++)
								{
									int i = (int) arPieceIndex[indexPlus];
									if (i <= srcPiece.Index)
									{
										iPlusIndex = iPlusIndex + 1;
									}
								}
								
								destPiece = this.KnTView1.Items.Item(iDestItemIndex).Pieces.Add(srcPiece.Index + iPlusIndex, null);
								arPieceIndex.Add(destPiece.Index);
							}
							else
							{
								// Another row, or another control, always appends at the end of
								// the target row.
								destPiece = this.KnTView1.Items.Item(iDestItemIndex).Pieces.Add(null, null);
							}
						}
						else
						{
							//異コンポーネント間のコピーの場合
							destPiece = this.KnTView1.Items.Item(iDestItemIndex).Pieces.Add(null, null);
						}
						
						//時間軸の差だけ移動して開始日・終了日を指定
						destPiece.Start = ((System.DateTime) srcPiece.Start).AddMinutes(System.Convert.ToDouble(minuteInterval));
						destPiece.Finish = ((System.DateTime) srcPiece.Finish).AddMinutes(System.Convert.ToDouble(minuteInterval));
						//バーシェイプをコピー
						destPiece.BarShape.Shape = srcPiece.BarShape.Shape;
						destPiece.BarShape.Fill.BackColor = srcPiece.BarShape.Fill.BackColor;
						
						destPiece.StartShape.Position = srcPiece.StartShape.Position;
						destPiece.StartShape.Shape = srcPiece.StartShape.Shape;
						destPiece.StartShape.Fill.BackColor = srcPiece.StartShape.Fill.BackColor;
						destPiece.FinishShape.Position = srcPiece.FinishShape.Position;
						destPiece.FinishShape.Shape = srcPiece.FinishShape.Shape;
						destPiece.FinishShape.Fill.BackColor = srcPiece.FinishShape.Fill.BackColor;
						
						//進捗をコピー
						KnTViewLib.Progress progressDest;
						for (int indexCopy = 1; indexCopy <= srcPiece.Progresses.Count; indexCopy++)
						{
							KnTViewLib.Progress progressSrc = srcPiece.Progresses.Item(indexCopy);
							progressDest = destPiece.Progresses.Add(null, null);
							progressDest.PercentTo = progressSrc.PercentTo;
							progressDest.Shape = progressSrc.Shape;
							progressDest.Fill.Pattern = progressSrc.Fill.Pattern;
							progressDest.Fill.BackColor = progressSrc.Fill.BackColor;
						}
						
						//キャプションをコピー
						KnTViewLib.PieceCaption captionDest;
						for (int indexCopy = 1; indexCopy <= srcPiece.Captions.Count; indexCopy++)
						{
							KnTViewLib.PieceCaption captionSrc = srcPiece.Captions.Item(indexCopy);
							captionDest = destPiece.Captions.Add(null, null);
							captionDest.Text = captionSrc.Text;
							captionDest.Position = captionSrc.Position;
							captionDest.Type = captionSrc.Type;
							captionDest.HorAlign = captionSrc.HorAlign;
							captionDest.VerAlign = captionSrc.VerAlign;
							captionDest.Color = captionSrc.Color;
						}
						
						//吹き出しをコピー
						KnTViewLib.Balloon balloonDest;
						for (int indexCopy = 1; indexCopy <= srcPiece.Balloons.Count; indexCopy++)
						{
							KnTViewLib.Balloon balloonSrc = srcPiece.Balloons.Item(indexCopy);
							balloonDest = destPiece.Balloons.Add(null, null);
							balloonDest.Caption.Text = balloonSrc.Caption.Text;
							balloonDest.BalloonShape.Width = balloonSrc.BalloonShape.Width;
							balloonDest.BalloonShape.Height = balloonSrc.BalloonShape.Height;
							balloonDest.PosRelPoint.Copy(balloonSrc.PosRelPoint);
							balloonDest.AnchorPoint.Copy(balloonSrc.AnchorPoint);
							balloonDest.AnchorRelPoint.Copy(balloonSrc.AnchorRelPoint);
						}
						
						//ドラッグドロップ元とドロップ先のコンポーネントが同じ場合
						if (this.KnTView1.ControlHandle == srcPiece.ControlHandle)
						{
							//関係線をコピー
							KnTViewLib.RelatedLine RelLine;
							// Outgoing lines are recreated from the new piece to the target found
							// at the recorded row and piece index, so they point at existing
							// pieces, not at copies made in this drop.
							for (int indexCopy = 1; indexCopy <= srcPiece.RelatedLines.Count; indexCopy++)
							{
								RelLine = srcPiece.RelatedLines.Item(indexCopy);
								
								//ターゲットに接続されている場合
								if (RelLine.RelationInfo.IsConnected)
								{
									KnTViewLib.Piece destTarget = this.KnTView1.Items.Item(RelLine.RelationInfo.ItemIndex).Pieces.Item(RelLine.RelationInfo.PieceIndex);
									this.AddRelatedLine(destPiece, destTarget);
								}
							}
							
							//Joinされている関係線をコピー
							KnTViewLib.RelatedLine RelJoinLine;
							for (int indexCopy = 1; indexCopy <= srcPiece.JoinRelatedLines.Count; indexCopy++)
							{
								RelJoinLine = srcPiece.JoinRelatedLines.Item(indexCopy);
								
								//ターゲットに接続されていて、ターゲットがJoinされている場合
								if (RelJoinLine.RelationInfo.IsConnected && RelJoinLine.RelationInfo.ItemIndex == srcPiece.ItemIndex && RelJoinLine.RelationInfo.PieceIndex == srcPiece.Index)
								{
									KnTViewLib.Piece destParent = this.KnTView1.Items.Item(RelJoinLine.ParentInfo.ItemIndex).Pieces.Item(RelJoinLine.ParentInfo.PieceIndex);
									this.AddRelatedLine(destParent, destPiece);
								}
							}
						}
					}
				}
				//コントロールキーを押下したままドラッグドロップするとコピー、それ以外は移動
				if ((e.shift & 2) != 0)
				{
					e.effect.Value = 1;
				}
				else
				{
					e.effect.Value = 2;
				}
			}
		}
		
		/// <summary>
		/// Adds a straight line on the first piece with a stealth arrowhead of length 10 at its
		/// finish end, then connects it to the second piece, so the arrow points at the second
		/// piece.
		/// </summary>
		internal void AddRelatedLine(KnTViewLib.Piece pieceSrc, KnTViewLib.Piece pieceDest)
		{
			KnTViewLib.RelatedLine RelLine;
			RelLine = pieceSrc.RelatedLines.Add(null, null);
			RelLine.Style = KnTViewLib.TivRelLineStyle.tvlsStraight;
			RelLine.FinishShape.Length = 10f;
			RelLine.FinishShape.Shape = KnTViewLib.TivArrowShape.tvasStealth;
			
			RelLine.Connect(pieceDest);
		}
		
		internal int RGB(int red, int green, int blue)
		{
			// No masking is done, so inputs outside 0–255 spill into the neighbouring bytes;
			// RGB(0x8f, 0xbc, 0x8b) gives 0x8BBC8F.
			int blue1 = blue << 0x10;
			int green1 = green << 8;
			int result =  blue1 + green1 + red;
			return result;
		}
	}
}
