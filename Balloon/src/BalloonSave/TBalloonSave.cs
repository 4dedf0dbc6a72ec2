/*
 * A Windows Forms dialog that collects settings for saving a time-view image: file name, metafile
 * or bitmap, column range, row range and time range. On load it creates a fresh output-info object
 * and sets the time range from now to one day later. OK copies the control values into that
 * object, picks the save format and sets m_bOK; Cancel clears m_bOK. Both buttons only hide the
 * form, so the caller reads m_bOK, m_info, m_fmtType and txtSaveFile afterwards, while closing
 * drops m_info.
 */
using System;
using BalloonSave.Units;

namespace BalloonSave
{
    public class TBalloonSave : System.Windows.Forms.Form
    {

        private System.ComponentModel.Container Components;
        private System.Windows.Forms.Button _cmdOK_1;
        private System.Windows.Forms.Button _cmdOK_0;
        private System.Windows.Forms.DateTimePicker _monthTime_1;
        private System.Windows.Forms.Label Label7;
        private System.Windows.Forms.DateTimePicker _monthTime_0;
        private System.Windows.Forms.Label Label6;
        private System.Windows.Forms.TextBox _txtItem_1;
        private System.Windows.Forms.TextBox _txtItem_0;
        private System.Windows.Forms.TextBox _txtColumn_1;
        private System.Windows.Forms.TextBox _txtColumn_0;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label Label5;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label2;
        public System.Windows.Forms.TextBox txtSaveFile;
        private System.Windows.Forms.CheckBox chkMetaFile;
        private System.Windows.Forms.Label lblSaveFile;
        /// <summary>
        /// Check this before using m_info or m_fmtType; Cancel resets it to false.
        /// </summary>
        public bool m_bOK = false;       //ＯＫボタンで｢true｣にする。
        public KnTViewLib.OutputInfo m_info = null;
        public KnTViewLib.TivSaveFileFormat m_fmtType;

        public TBalloonSave()
        {
            InitializeComponent();
        }

        private void InitializeComponent() {
            this._cmdOK_1 = new System.Windows.Forms.Button();
            this._cmdOK_0 = new System.Windows.Forms.Button();
            this._monthTime_1 = new System.Windows.Forms.DateTimePicker();
            this.Label7 = new System.Windows.Forms.Label();
            this._monthTime_0 = new System.Windows.Forms.DateTimePicker();
            this.Label6 = new System.Windows.Forms.Label();
            this._txtItem_1 = new System.Windows.Forms.TextBox();
            this._txtItem_0 = new System.Windows.Forms.TextBox();
            this._txtColumn_1 = new System.Windows.Forms.TextBox();
            this._txtColumn_0 = new System.Windows.Forms.TextBox();
            this.txtSaveFile = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.chkMetaFile = new System.Windows.Forms.CheckBox();
            this.lblSaveFile = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _cmdOK_1
            // 
            this._cmdOK_1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cmdOK_1.Location = new System.Drawing.Point(400, 184);
            this._cmdOK_1.Name = "_cmdOK_1";
            this._cmdOK_1.TabIndex = 33;
            this._cmdOK_1.Text = "Cancel";
            this._cmdOK_1.Click += new System.EventHandler(this._cmdOK_1_Click);
            // 
            // _cmdOK_0
            // 
            this._cmdOK_0.Location = new System.Drawing.Point(304, 184);
            this._cmdOK_0.Name = "_cmdOK_0";
            this._cmdOK_0.TabIndex = 32;
            this._cmdOK_0.Text = "OK";
            this._cmdOK_0.Click += new System.EventHandler(this._cmdOK_0_Click);
            // 
            // _monthTime_1
            // 
            this._monthTime_1.Location = new System.Drawing.Point(248, 144);
            this._monthTime_1.Name = "_monthTime_1";
            this._monthTime_1.Size = new System.Drawing.Size(128, 19);
            this._monthTime_1.TabIndex = 31;
            // 
            // Label7
            // 
            this.Label7.Location = new System.Drawing.Point(224, 144);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(24, 19);
            this.Label7.TabIndex = 30;
            this.Label7.Text = "～";
            // 
            // _monthTime_0
            // 
            this._monthTime_0.Location = new System.Drawing.Point(88, 144);
            this._monthTime_0.Name = "_monthTime_0";
            this._monthTime_0.Size = new System.Drawing.Size(128, 19);
            this._monthTime_0.TabIndex = 29;
            // 
            // Label6
            // 
            this.Label6.Location = new System.Drawing.Point(8, 144);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(80, 19);
            this.Label6.TabIndex = 28;
            this.Label6.Text = "時間範囲(&T):";
            // 
            // _txtItem_1
            // 
            this._txtItem_1.Location = new System.Drawing.Point(248, 112);
            this._txtItem_1.Name = "_txtItem_1";
            this._txtItem_1.Size = new System.Drawing.Size(128, 19);
            this._txtItem_1.TabIndex = 27;
            this._txtItem_1.Text = "10";
            // 
            // _txtItem_0
            // 
            this._txtItem_0.Location = new System.Drawing.Point(88, 112);
            this._txtItem_0.Name = "_txtItem_0";
            this._txtItem_0.Size = new System.Drawing.Size(128, 19);
            this._txtItem_0.TabIndex = 25;
            this._txtItem_0.Text = "1";
            // 
            // _txtColumn_1
            // 
            this._txtColumn_1.Location = new System.Drawing.Point(248, 72);
            this._txtColumn_1.Name = "_txtColumn_1";
            this._txtColumn_1.Size = new System.Drawing.Size(128, 19);
            this._txtColumn_1.TabIndex = 23;
            this._txtColumn_1.Text = "1";
            // 
            // _txtColumn_0
            // 
            this._txtColumn_0.Location = new System.Drawing.Point(88, 72);
            this._txtColumn_0.Name = "_txtColumn_0";
            this._txtColumn_0.Size = new System.Drawing.Size(128, 19);
            this._txtColumn_0.TabIndex = 21;
            this._txtColumn_0.Text = "1";
            // 
            // txtSaveFile
            // 
            this.txtSaveFile.Location = new System.Drawing.Point(88, 8);
            this.txtSaveFile.Name = "txtSaveFile";
            this.txtSaveFile.Size = new System.Drawing.Size(384, 19);
            this.txtSaveFile.TabIndex = 18;
            this.txtSaveFile.Text = "";
            // 
            // Label4
            // 
            this.Label4.Location = new System.Drawing.Point(224, 112);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(23, 19);
            this.Label4.TabIndex = 26;
            this.Label4.Text = "～";
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(8, 112);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(80, 19);
            this.Label5.TabIndex = 24;
            this.Label5.Text = "行(&I):";
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(224, 72);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(24, 19);
            this.Label3.TabIndex = 22;
            this.Label3.Text = "～";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(8, 72);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(80, 19);
            this.Label2.TabIndex = 20;
            this.Label2.Text = "列(&C):";
            // 
            // chkMetaFile
            // 
            this.chkMetaFile.Checked = true;
            this.chkMetaFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMetaFile.Location = new System.Drawing.Point(88, 32);
            this.chkMetaFile.Name = "chkMetaFile";
            this.chkMetaFile.Size = new System.Drawing.Size(128, 24);
            this.chkMetaFile.TabIndex = 19;
            this.chkMetaFile.Text = "メタファイル(&M)";
            // 
            // lblSaveFile
            // 
            this.lblSaveFile.Location = new System.Drawing.Point(8, 8);
            this.lblSaveFile.Name = "lblSaveFile";
            this.lblSaveFile.Size = new System.Drawing.Size(80, 23);
            this.lblSaveFile.TabIndex = 17;
            this.lblSaveFile.Text = "ファイル名(&F):";
            // 
            // TBalloonSave
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(488, 222);
            this.Controls.Add(this._cmdOK_1);
            this.Controls.Add(this._cmdOK_0);
            this.Controls.Add(this._monthTime_1);
            this.Controls.Add(this.Label7);
            this.Controls.Add(this._monthTime_0);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this._txtItem_1);
            this.Controls.Add(this._txtItem_0);
            this.Controls.Add(this._txtColumn_1);
            this.Controls.Add(this._txtColumn_0);
            this.Controls.Add(this.txtSaveFile);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.chkMetaFile);
            this.Controls.Add(this.lblSaveFile);
            this.Name = "TBalloonSave";
            this.Text = "タイムビューのイメージ保存";
            this.Load += new System.EventHandler(this.TBalloonSave_Load);
            this.Closed += new System.EventHandler(this.TBalloonSave_Closed);
            this.ResumeLayout(false);

        }

        private void _cmdOK_0_Click(object sender, System.EventArgs e)
        {
            //ＯＫボタン
            m_info.StartTime = this._monthTime_0.Value;
            m_info.FinishTime = this._monthTime_1.Value;
            // Row and column bounds are passed on as the raw text-box strings, with no numeric
            // check here.
            m_info.StartIndex = this._txtItem_0.Text;
            m_info.FinishIndex = this._txtItem_1.Text;
            m_info.StartColumn = this._txtColumn_0.Text;
            m_info.FinishColumn = this._txtColumn_1.Text;

            // A checked box, the default, selects metafile; unchecked selects bitmap.
            if (this.chkMetaFile.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                //メタファイル
                m_fmtType = KnTViewLib.TivSaveFileFormat.ivSaveAsMetafile;
            }
            else
            {
                //ビットマップ
                m_fmtType = KnTViewLib.TivSaveFileFormat.ivSaveAsBitmapfile;
            }
            m_bOK = true;

            this.Hide();
        }

        private void _cmdOK_1_Click(object sender, System.EventArgs e)
        {
            //キャンセル

            m_bOK = false;
            this.Hide();
        }

        private void TBalloonSave_Load(object sender, System.EventArgs e)
        {
            m_info = new KnTViewLib.OutputInfoClass();
            this._monthTime_0.Value = DateTime.Now;
            // Adding 1 to the OLE Automation date adds one day, so the default range runs from now
            // to the same time tomorrow.
            this._monthTime_1.Value = DateTime.FromOADate(DateTime.Now.ToOADate() + 1);
        }

        private void TBalloonSave_Closed(object sender, System.EventArgs e)
        {
            // The collected values must be read before the form is closed.
            m_info = null;
        }

        protected override void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                if (Components != null)
                {
                    Components.Dispose();
                }
            }
            base.Dispose(Disposing);
        }
    }
}
