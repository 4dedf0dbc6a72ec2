/*
 * Dialog for editing a balloon's caption, its position and the position of its connecting line.
 * The position and the connection are each chosen from eight radio buttons whose names end in an
 * index from 0 to 7: 0 is left, going counterclockwise through bottom-left, bottom, bottom-right,
 * right, top-right and top to 7 top-left. The CheckedChanged handlers turn the checked button's
 * name into that index and store it in m_nPlace or m_nConnection. SetPlace puts the caller's
 * values into both the buttons and the fields. OK and Cancel record the choice in m_bOK and only
 * hide the form, so the caller can still read the fields and txtCaption afterwards.
 */
#pragma warning disable 414, 219
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;

namespace BalloonEdit
{
	/// <summary>
	/// TForm
	/// </summary>
	public class TBalloonEdit : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.Label lblCaption;
		
		/// <summary>
		/// Holds the eight position buttons and also contains frmPiece, so the connection buttons
		/// sit inside the position grid.
		/// </summary>
		private System.Windows.Forms.GroupBox Frame1;
		private System.Windows.Forms.GroupBox frmPiece;
		/// <summary>
		/// Label1 to Label3 have no text and are plain coloured boxes placed in the middle of the
		/// connection grid.
		/// </summary>
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label Label2;
		
		private System.Windows.Forms.Label Label3;
		
		/// <summary>
		/// _cmdOK_1 is the Cancel button and _cmdOK_0 is the OK button.
		/// </summary>
		private System.Windows.Forms.Button _cmdOK_1;
		private System.Windows.Forms.Button _cmdOK_0;
		// 必要なコンポーネント宣言部　デザイナで処理されます。
		private System.ComponentModel.Container Components;  
		// *************************************************
		// ユーザ宣言変数/クラス定義
		// *************************************************
		// ***************************
		// コンポーネント初期化メソッド
		// ***************************
		private void  InitializeComponent()
			{
				this.lblCaption = new System.Windows.Forms.Label();
				this.txtCaption = new System.Windows.Forms.TextBox();
				this.Frame1 = new System.Windows.Forms.GroupBox();
				this._optPlace_7 = new System.Windows.Forms.RadioButton();
				this.frmPiece = new System.Windows.Forms.GroupBox();
				this.Label1 = new System.Windows.Forms.Label();
				this.Label2 = new System.Windows.Forms.Label();
				this.Label3 = new System.Windows.Forms.Label();
				this._optConnection_7 = new System.Windows.Forms.RadioButton();
				this._optConnection_6 = new System.Windows.Forms.RadioButton();
				this._optConnection_5 = new System.Windows.Forms.RadioButton();
				this._optConnection_0 = new System.Windows.Forms.RadioButton();
				this._optConnection_4 = new System.Windows.Forms.RadioButton();
				this._optConnection_1 = new System.Windows.Forms.RadioButton();
				this._optConnection_2 = new System.Windows.Forms.RadioButton();
				this._optConnection_3 = new System.Windows.Forms.RadioButton();
				this._optPlace_6 = new System.Windows.Forms.RadioButton();
				this._optPlace_5 = new System.Windows.Forms.RadioButton();
				this._optPlace_0 = new System.Windows.Forms.RadioButton();
				this._optPlace_4 = new System.Windows.Forms.RadioButton();
				this._optPlace_1 = new System.Windows.Forms.RadioButton();
				this._optPlace_2 = new System.Windows.Forms.RadioButton();
				this._optPlace_3 = new System.Windows.Forms.RadioButton();
				this._cmdOK_1 = new System.Windows.Forms.Button();
				this._cmdOK_0 = new System.Windows.Forms.Button();
				this.Frame1.SuspendLayout();
				this.frmPiece.SuspendLayout();
				this.SuspendLayout();
				// 
				// lblCaption
				// 
				this.lblCaption.Location = new System.Drawing.Point(8, 8);
				this.lblCaption.Name = "lblCaption";
				this.lblCaption.Size = new System.Drawing.Size(80, 23);
				this.lblCaption.TabIndex = 0;
				this.lblCaption.Text = "キャプション(&C):";
				// 
				// txtCaption
				// 
				this.txtCaption.AcceptsReturn = true;
				this.txtCaption.AutoSize = false;
				this.txtCaption.Location = new System.Drawing.Point(88, 8);
				this.txtCaption.Multiline = true;
				this.txtCaption.Name = "txtCaption";
				this.txtCaption.Size = new System.Drawing.Size(296, 56);
				this.txtCaption.TabIndex = 1;
				this.txtCaption.Text = "";
				// 
				// Frame1
				// 
				this.Frame1.Controls.Add(this._optPlace_7);
				this.Frame1.Controls.Add(this.frmPiece);
				this.Frame1.Controls.Add(this._optPlace_6);
				this.Frame1.Controls.Add(this._optPlace_5);
				this.Frame1.Controls.Add(this._optPlace_0);
				this.Frame1.Controls.Add(this._optPlace_4);
				this.Frame1.Controls.Add(this._optPlace_1);
				this.Frame1.Controls.Add(this._optPlace_2);
				this.Frame1.Controls.Add(this._optPlace_3);
				this.Frame1.Location = new System.Drawing.Point(8, 72);
				this.Frame1.Name = "Frame1";
				this.Frame1.Size = new System.Drawing.Size(376, 200);
				this.Frame1.TabIndex = 2;
				this.Frame1.TabStop = false;
				this.Frame1.Text = "位置";
				// 
				// _optPlace_7
				// 
				this._optPlace_7.Location = new System.Drawing.Point(16, 24);
				this._optPlace_7.Name = "_optPlace_7";
				this._optPlace_7.Size = new System.Drawing.Size(48, 20);
				this._optPlace_7.TabIndex = 1;
				this._optPlace_7.Text = "左上";
				this._optPlace_7.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// frmPiece
				// 
				this.frmPiece.Controls.Add(this.Label1);
				this.frmPiece.Controls.Add(this.Label2);
				this.frmPiece.Controls.Add(this.Label3);
				this.frmPiece.Controls.Add(this._optConnection_7);
				this.frmPiece.Controls.Add(this._optConnection_6);
				this.frmPiece.Controls.Add(this._optConnection_5);
				this.frmPiece.Controls.Add(this._optConnection_0);
				this.frmPiece.Controls.Add(this._optConnection_4);
				this.frmPiece.Controls.Add(this._optConnection_1);
				this.frmPiece.Controls.Add(this._optConnection_2);
				this.frmPiece.Controls.Add(this._optConnection_3);
				this.frmPiece.Location = new System.Drawing.Point(80, 48);
				this.frmPiece.Name = "frmPiece";
				this.frmPiece.Size = new System.Drawing.Size(216, 104);
				this.frmPiece.TabIndex = 0;
				this.frmPiece.TabStop = false;
				this.frmPiece.Text = "接続線の位置";
				// 
				// Label1
				// 
				this.Label1.BackColor = System.Drawing.Color.Cyan;
				this.Label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.Label1.Location = new System.Drawing.Point(80, 48);
				this.Label1.Name = "Label1";
				this.Label1.Size = new System.Drawing.Size(48, 16);
				this.Label1.TabIndex = 0;
				// 
				// Label2
				// 
				this.Label2.BackColor = System.Drawing.Color.Teal;
				this.Label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.Label2.Location = new System.Drawing.Point(64, 48);
				this.Label2.Name = "Label2";
				this.Label2.Size = new System.Drawing.Size(16, 16);
				this.Label2.TabIndex = 0;
				// 
				// Label3
				// 
				this.Label3.BackColor = System.Drawing.Color.Teal;
				this.Label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.Label3.Location = new System.Drawing.Point(128, 48);
				this.Label3.Name = "Label3";
				this.Label3.Size = new System.Drawing.Size(16, 16);
				this.Label3.TabIndex = 0;
				// 
				// _optConnection_7
				// 
				this._optConnection_7.Location = new System.Drawing.Point(16, 24);
				this._optConnection_7.Name = "_optConnection_7";
				this._optConnection_7.Size = new System.Drawing.Size(48, 20);
				this._optConnection_7.TabIndex = 7;
				this._optConnection_7.Text = "左上";
				this._optConnection_7.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_6
				// 
				this._optConnection_6.Location = new System.Drawing.Point(80, 24);
				this._optConnection_6.Name = "_optConnection_6";
				this._optConnection_6.Size = new System.Drawing.Size(48, 20);
				this._optConnection_6.TabIndex = 6;
				this._optConnection_6.Text = "上";
				this._optConnection_6.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_5
				// 
				this._optConnection_5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
				this._optConnection_5.Location = new System.Drawing.Point(152, 24);
				this._optConnection_5.Name = "_optConnection_5";
				this._optConnection_5.Size = new System.Drawing.Size(48, 20);
				this._optConnection_5.TabIndex = 9;
				this._optConnection_5.Text = "右上";
				this._optConnection_5.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_0
				// 
				this._optConnection_0.Location = new System.Drawing.Point(16, 48);
				this._optConnection_0.Name = "_optConnection_0";
				this._optConnection_0.Size = new System.Drawing.Size(48, 20);
				this._optConnection_0.TabIndex = 8;
				this._optConnection_0.Text = "左";
				this._optConnection_0.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_4
				// 
				this._optConnection_4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
				this._optConnection_4.Location = new System.Drawing.Point(152, 48);
				this._optConnection_4.Name = "_optConnection_4";
				this._optConnection_4.Size = new System.Drawing.Size(48, 20);
				this._optConnection_4.TabIndex = 3;
				this._optConnection_4.Text = "右";
				this._optConnection_4.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_1
				// 
				this._optConnection_1.Location = new System.Drawing.Point(16, 72);
				this._optConnection_1.Name = "_optConnection_1";
				this._optConnection_1.Size = new System.Drawing.Size(48, 20);
				this._optConnection_1.TabIndex = 2;
				this._optConnection_1.Text = "左下";
				this._optConnection_1.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_2
				// 
				this._optConnection_2.Location = new System.Drawing.Point(80, 72);
				this._optConnection_2.Name = "_optConnection_2";
				this._optConnection_2.Size = new System.Drawing.Size(48, 20);
				this._optConnection_2.TabIndex = 5;
				this._optConnection_2.Text = "下";
				this._optConnection_2.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optConnection_3
				// 
				this._optConnection_3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
				this._optConnection_3.Location = new System.Drawing.Point(152, 72);
				this._optConnection_3.Name = "_optConnection_3";
				this._optConnection_3.Size = new System.Drawing.Size(48, 20);
				this._optConnection_3.TabIndex = 4;
				this._optConnection_3.Text = "右下";
				this._optConnection_3.CheckedChanged += new System.EventHandler(this._optConnection_X_CheckedChanged);
				// 
				// _optPlace_6
				// 
				this._optPlace_6.Location = new System.Drawing.Point(160, 24);
				this._optPlace_6.Name = "_optPlace_6";
				this._optPlace_6.Size = new System.Drawing.Size(48, 20);
				this._optPlace_6.TabIndex = 1;
				this._optPlace_6.Text = "上";
				this._optPlace_6.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _optPlace_5
				// 
				this._optPlace_5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
				this._optPlace_5.Location = new System.Drawing.Point(312, 24);
				this._optPlace_5.Name = "_optPlace_5";
				this._optPlace_5.Size = new System.Drawing.Size(48, 20);
				this._optPlace_5.TabIndex = 1;
				this._optPlace_5.Text = "右上";
				this._optPlace_5.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _optPlace_0
				// 
				this._optPlace_0.Location = new System.Drawing.Point(16, 96);
				this._optPlace_0.Name = "_optPlace_0";
				this._optPlace_0.Size = new System.Drawing.Size(48, 20);
				this._optPlace_0.TabIndex = 1;
				this._optPlace_0.Text = "左";
				this._optPlace_0.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _optPlace_4
				// 
				this._optPlace_4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
				this._optPlace_4.Location = new System.Drawing.Point(312, 96);
				this._optPlace_4.Name = "_optPlace_4";
				this._optPlace_4.Size = new System.Drawing.Size(48, 20);
				this._optPlace_4.TabIndex = 1;
				this._optPlace_4.Text = "右";
				this._optPlace_4.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _optPlace_1
				// 
				this._optPlace_1.Location = new System.Drawing.Point(16, 160);
				this._optPlace_1.Name = "_optPlace_1";
				this._optPlace_1.Size = new System.Drawing.Size(48, 20);
				this._optPlace_1.TabIndex = 1;
				this._optPlace_1.Text = "左下";
				this._optPlace_1.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _optPlace_2
				// 
				this._optPlace_2.Location = new System.Drawing.Point(160, 160);
				this._optPlace_2.Name = "_optPlace_2";
				this._optPlace_2.Size = new System.Drawing.Size(48, 20);
				this._optPlace_2.TabIndex = 1;
				this._optPlace_2.Text = "下";
				this._optPlace_2.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _optPlace_3
				// 
				this._optPlace_3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
				this._optPlace_3.Location = new System.Drawing.Point(312, 160);
				this._optPlace_3.Name = "_optPlace_3";
				this._optPlace_3.Size = new System.Drawing.Size(48, 20);
				this._optPlace_3.TabIndex = 1;
				this._optPlace_3.Text = "右下";
				this._optPlace_3.CheckedChanged += new System.EventHandler(this._optPlace_X_CheckedChanged);
				// 
				// _cmdOK_1
				// 
				this._cmdOK_1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this._cmdOK_1.Location = new System.Drawing.Point(400, 40);
				this._cmdOK_1.Name = "_cmdOK_1";
				this._cmdOK_1.TabIndex = 35;
				this._cmdOK_1.Text = "Cancel";
				this._cmdOK_1.Click += new System.EventHandler(this._cmdOK_1_Click);
				// 
				// _cmdOK_0
				// 
				this._cmdOK_0.Location = new System.Drawing.Point(400, 8);
				this._cmdOK_0.Name = "_cmdOK_0";
				this._cmdOK_0.TabIndex = 34;
				this._cmdOK_0.Text = "OK";
				this._cmdOK_0.Click += new System.EventHandler(this._cmdOK_0_Click);
				// 
				// TBalloonEdit
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
				this.ClientSize = new System.Drawing.Size(488, 286);
				this.Controls.Add(this._cmdOK_1);
				this.Controls.Add(this._cmdOK_0);
				this.Controls.Add(this.Frame1);
				this.Controls.Add(this.txtCaption);
				this.Controls.Add(this.lblCaption);
				this.Name = "TBalloonEdit";
				this.Text = "吹き出しの編集";
				this.Load += new System.EventHandler(this.TBalloonEdit_Load);
				this.Frame1.ResumeLayout(false);
				this.frmPiece.ResumeLayout(false);
				this.ResumeLayout(false);
			}
		
		private void  TBalloonEdit_Load(object sender, System.EventArgs e)
			{
				
			}
		
		private void  _cmdOK_0_Click(object sender, System.EventArgs e)
			{
				// Set before hiding, so a caller that reads m_bOK after the dialog closes sees
				// true only after OK.
				m_bOK = true;
				this.Hide();
			}
		
		private void  _cmdOK_1_Click(object sender, System.EventArgs e)
			{
				// A form closed any other way leaves m_bOK at its previous value, which is false
				// for a new instance.
				m_bOK = false;
				this.Hide();
			}
		
		/// <summary>
		/// Holds the place index from 0 to 7, set by the radio handlers or by SetPlace.
		/// </summary>
		public int m_nPlace;
		public int m_nConnection;
		public bool m_bOK;
		
		public System.Windows.Forms.TextBox txtCaption;
		public System.Windows.Forms.RadioButton _optPlace_7;
		public System.Windows.Forms.RadioButton _optPlace_6;
		public System.Windows.Forms.RadioButton _optPlace_5;
		public System.Windows.Forms.RadioButton _optPlace_0;
		public System.Windows.Forms.RadioButton _optPlace_4;
		public System.Windows.Forms.RadioButton _optPlace_1;
		public System.Windows.Forms.RadioButton _optPlace_2;
		public System.Windows.Forms.RadioButton _optPlace_3;
		public System.Windows.Forms.RadioButton _optConnection_7;
		public System.Windows.Forms.RadioButton _optConnection_6;
		public System.Windows.Forms.RadioButton _optConnection_5;
		public System.Windows.Forms.RadioButton _optConnection_0;
		public System.Windows.Forms.RadioButton _optConnection_4;
		public System.Windows.Forms.RadioButton _optConnection_1;
		public System.Windows.Forms.RadioButton _optConnection_2;
		public System.Windows.Forms.RadioButton _optConnection_3;
		private void  _optPlace_X_CheckedChanged(object sender, System.EventArgs e)
			{
				// This handler is wired only to the eight position buttons, so the cast is
				// expected to succeed.
				System.Windows.Forms.RadioButton Button = sender as System.Windows.Forms.RadioButton;
				
				// CheckedChanged also fires on the button that loses its check, so only the newly
				// checked button updates the field.
				if (Button.Checked)
				{
					// StrCompare returning 0 is taken as a name match; a name that matches none of
					// the eight leaves Index at 0.
					System.Int32 Index = 0;
					if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_0") == 0)
					{
						Index = 0;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_1") == 0)
					{
						Index = 1;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_2") == 0)
					{
						Index = 2;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_3") == 0)
					{
						Index = 3;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_4") == 0)
					{
						Index = 4;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_5") == 0)
					{
						Index = 5;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_6") == 0)
					{
						Index = 6;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optPlace_7") == 0)
					{
						Index = 7;
					}
					m_nPlace = Index;
				}
			}
		
		/// <summary>
		/// Works the same way as the position handler, but for the connection buttons and
		/// m_nConnection.
		/// </summary>
		private void  _optConnection_X_CheckedChanged(object sender, System.EventArgs e)
			{
				System.Windows.Forms.RadioButton Button = sender as System.Windows.Forms.RadioButton;
				if (Button.Checked)
				{
					System.Int32 Index = 0;
					if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_0") == 0)
					{
						Index = 0;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_1") == 0)
					{
						Index = 1;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_2") == 0)
					{
						Index = 2;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_3") == 0)
					{
						Index = 3;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_4") == 0)
					{
						Index = 4;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_5") == 0)
					{
						Index = 5;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_6") == 0)
					{
						Index = 6;
					}
					else if (Elrevia.Delphi.Units.System.StrCompare(Button.Name, "_optConnection_7") == 0)
					{
						Index = 7;
					}
					m_nConnection = Index;
				}
			}
		
		protected override void Dispose(bool Disposing)
		{
			// Owned components are released only on an explicit dispose, then the base form cleans
			// up its controls.
			if (Disposing)
			{
				if (Components != null)
				{
					Components.Dispose();
				}
			}
			base.Dispose(Disposing);
		}
		
		public TBalloonEdit()
		{
			//
			// 必要なコンストラクタ呼び出し
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Setting Checked fires the handlers, which update the fields; example: SetPlace(3, 5)
		/// checks _optPlace_3 and _optConnection_5, giving m_nPlace 3 and m_nConnection 5.
		/// </summary>
		public void  SetPlace(System.Int32 intPlace, System.Int32 intConnection)
			{
				switch (intPlace)
				{
					case 0: 
						this._optPlace_0.Checked = true;
						break;
					
					case 1: 
						this._optPlace_1.Checked = true;
						break;
					
					case 2: 
						this._optPlace_2.Checked = true;
						break;
					
					case 3: 
						this._optPlace_3.Checked = true;
						break;
					
					case 4: 
						this._optPlace_4.Checked = true;
						break;
					
					case 5: 
						this._optPlace_5.Checked = true;
						break;
					
					case 6: 
						this._optPlace_6.Checked = true;
						break;
					
					case 7: 
						this._optPlace_7.Checked = true;
						break;
					}
				switch (intConnection)
				{
					case 0: 
						this._optConnection_0.Checked = true;
						break;
					
					case 1: 
						this._optConnection_1.Checked = true;
						break;
					
					case 2: 
						this._optConnection_2.Checked = true;
						break;
					
					case 3: 
						this._optConnection_3.Checked = true;
						break;
					
					case 4: 
						this._optConnection_4.Checked = true;
						break;
					
					case 5: 
						this._optConnection_5.Checked = true;
						break;
					
					case 6: 
						this._optConnection_6.Checked = true;
						break;
					
					case 7: 
						this._optConnection_7.Checked = true;
						break;
					}
				// The handlers do not fire when the button is already checked, so the values are
				// stored again here. A value outside 0 to 7 checks no button but is still stored.
				m_nPlace = intPlace;
				m_nConnection = intConnection;
			}
	}
}
