/*
 * Declares the form's controls and, after the designer setup, attaches the view's piece-add,
 * move-start and drop handlers in the constructor. Dispose releases the component container before
 * the base form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;

namespace DragDropV3
{
	/// <summary>
	/// TWinForm の概要の説明です。
	/// </summary>
	[
	Elrevia.Delphi.TUnitName("DragDropV3")
	]
	public partial class TWinForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container Components;
		private AxKnTViewLib.AxKnTView KnTView1;
		private System.Windows.Forms.Label lblClick;
		private System.Windows.Forms.PictureBox picAlert;
		private System.Windows.Forms.TextBox lblDescription;
		private System.Windows.Forms.CheckBox chkAddPiece;
		private System.Windows.Forms.Label lblPieceLayout;
		private System.Windows.Forms.ComboBox cboPieceLayout;

		public TWinForm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
			// Removing each handler before adding it keeps every handler attached exactly once,
			// even if it was already attached.
			this.KnTView1.AfterPieceAdd -= new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(this.KnTView1_AfterPieceAdd);
			this.KnTView1.AfterPieceAdd += new AxKnTViewLib._DKnTViewEvents_AfterPieceAddEventHandler(this.KnTView1_AfterPieceAdd);
			this.KnTView1.PieceMoveStart -= new AxKnTViewLib._DKnTViewEvents_PieceMoveStartEventHandler(this.KnTView1_PieceMoveStart);
			this.KnTView1.PieceMoveStart += new AxKnTViewLib._DKnTViewEvents_PieceMoveStartEventHandler(this.KnTView1_PieceMoveStart);
			this.KnTView1.OLEDragDrop -= new AxKnTViewLib._DKnTViewEvents_OLEDragDropEventHandler(this.KnTView1_OLEDragDrop);
			this.KnTView1.OLEDragDrop += new AxKnTViewLib._DKnTViewEvents_OLEDragDropEventHandler(this.KnTView1_OLEDragDrop);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool Disposing )
		{
			// The container is disposed only on an explicit Dispose call and only when one exists;
			// base.Dispose runs in both cases.
			if( Disposing )
			{
				if( Components != null )
					Components.Dispose();
			}
			base.Dispose( Disposing );
		}
	}
}
