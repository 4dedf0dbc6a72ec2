/*
 * Dialog that gathers save options: a file name, column and item ranges, a time range, and
 * metafile or bitmap output. Load creates a fresh m_info and sets the default times. OK copies the
 * control values into m_info and m_fmtType, sets m_bOK and hides the form. Cancel clears m_bOK and
 * hides it. Hiding keeps the form alive, so the caller can read txtSaveFile, m_info and m_fmtType
 * afterwards, but it must do so before Closed sets m_info to null.
 */
using KnTViewLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace RelatedLineSave
{
    [global::Elrevia.Delphi.TUnitName("RelatedLineSave")]
    public class SaveFileForm : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.Container Components;

        private global::System.Windows.Forms.Label lblSaveFile;
        private global::System.Windows.Forms.CheckBox chkMetaFile;
        private global::System.Windows.Forms.Label Label2;
        private global::System.Windows.Forms.TextBox _txtColumn_0;
        private global::System.Windows.Forms.Label Label3;
        private global::System.Windows.Forms.TextBox _txtColumn_1;
        private global::System.Windows.Forms.TextBox _txtItem_1;
        private global::System.Windows.Forms.Label Label4;
        private global::System.Windows.Forms.TextBox _txtItem_0;
        private global::System.Windows.Forms.Label Label5;
        private global::System.Windows.Forms.Label Label6;
        private global::System.Windows.Forms.DateTimePicker _monthTime_0;
        private global::System.Windows.Forms.DateTimePicker _monthTime_1;
        private global::System.Windows.Forms.Label Label7;
        private global::System.Windows.Forms.Button _cmdOK_0;
        private global::System.Windows.Forms.Button _cmdOK_1;
        public TextBox txtSaveFile;
        /// <summary>
        /// Set to true only by OK and to false by Cancel. It stays at its default of false if
        /// neither runs.
        /// </summary>
        public bool m_bOK;
        public OutputInfo m_info;
        public TivSaveFileFormat m_fmtType;

        [System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class MetaSaveFileForm : Elrevia.Delphi.TObjectClass
        {
            public MetaSaveFileForm()
            {
                // Ties this metaclass to SaveFileForm, so it describes the form type and not
                // itself.
                FInstanceTypeHandle = typeof(SaveFileForm).TypeHandle;
            }

            public static global::RelatedLineSave.SaveFileForm.MetaSaveFileForm Instance = new global::RelatedLineSave.SaveFileForm.MetaSaveFileForm();

            static MetaSaveFileForm()
            {
                // Forces SaveFileForm's static constructor to run, which in turn initializes the
                // RelatedLineSave unit.
                RuntimeHelpers.RunClassConstructor(typeof(SaveFileForm).TypeHandle);
            }

            /// <summary>
            /// Returns a new form, which runs InitializeComponent but not Load.
            /// </summary>
            public virtual object CreateInstance()
            {
                object result = new SaveFileForm();
                return result;
            }
        }

        public SaveFileForm()
        {
            InitializeComponent();
        }

        static SaveFileForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RelatedLineSave.Units.RelatedLineSave).TypeHandle);
        }

        private void InitializeComponent()
        {
            this.lblSaveFile = new System.Windows.Forms.Label();
            this.txtSaveFile = new System.Windows.Forms.TextBox();
            this.chkMetaFile = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this._txtColumn_0 = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this._txtColumn_1 = new System.Windows.Forms.TextBox();
            this._txtItem_1 = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this._txtItem_0 = new System.Windows.Forms.TextBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this._monthTime_0 = new System.Windows.Forms.DateTimePicker();
            this._monthTime_1 = new System.Windows.Forms.DateTimePicker();
            this.Label7 = new System.Windows.Forms.Label();
            this._cmdOK_0 = new System.Windows.Forms.Button();
            this._cmdOK_1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            //lblSaveFile
            //
            this.lblSaveFile.Location = new global::System.Drawing.Point(8, 16);
            this.lblSaveFile.Name = "lblSaveFile";
            this.lblSaveFile.Size = new global::System.Drawing.Size(80, 23);
            this.lblSaveFile.TabIndex = 0;
            this.lblSaveFile.Text = "ファイル名(&F):";
            //
            //txtSaveFile
            //
            this.txtSaveFile.Location = new global::System.Drawing.Point(88, 16);
            this.txtSaveFile.Name = "txtSaveFile";
            this.txtSaveFile.Size = new global::System.Drawing.Size(384, 19);
            this.txtSaveFile.TabIndex = 1;
            this.txtSaveFile.Text = "";
            //
            //chkMetaFile
            //
            this.chkMetaFile.Checked = true;
            this.chkMetaFile.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.chkMetaFile.Location = new global::System.Drawing.Point(88, 40);
            this.chkMetaFile.Name = "chkMetaFile";
            this.chkMetaFile.Size = new global::System.Drawing.Size(128, 24);
            this.chkMetaFile.TabIndex = 2;
            this.chkMetaFile.Text = "メタファイル(&M)";
            //
            //Label2
            //
            this.Label2.Location = new global::System.Drawing.Point(8, 80);
            this.Label2.Name = "Label2";
            this.Label2.Size = new global::System.Drawing.Size(80, 19);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "列(&C):";
            //
            //_txtColumn_0
            //
            this._txtColumn_0.Location = new global::System.Drawing.Point(88, 80);
            this._txtColumn_0.Name = "_txtColumn_0";
            this._txtColumn_0.Size = new global::System.Drawing.Size(128, 19);
            this._txtColumn_0.TabIndex = 4;
            this._txtColumn_0.Text = "1";
            //
            //Label3
            //
            this.Label3.Location = new global::System.Drawing.Point(224, 80);
            this.Label3.Name = "Label3";
            this.Label3.Size = new global::System.Drawing.Size(24, 19);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "～";
            //
            //_txtColumn_1
            //
            this._txtColumn_1.Location = new global::System.Drawing.Point(248, 80);
            this._txtColumn_1.Name = "_txtColumn_1";
            this._txtColumn_1.Size = new global::System.Drawing.Size(128, 19);
            this._txtColumn_1.TabIndex = 6;
            this._txtColumn_1.Text = "1";
            //
            //_txtItem_1
            //
            this._txtItem_1.Location = new global::System.Drawing.Point(248, 114);
            this._txtItem_1.Name = "_txtItem_1";
            this._txtItem_1.Size = new global::System.Drawing.Size(128, 19);
            this._txtItem_1.TabIndex = 10;
            this._txtItem_1.Text = "10";
            //
            //Label4
            //
            this.Label4.Location = new global::System.Drawing.Point(224, 114);
            this.Label4.Name = "Label4";
            this.Label4.Size = new global::System.Drawing.Size(23, 19);
            this.Label4.TabIndex = 9;
            this.Label4.Text = "～";
            //
            //_txtItem_0
            //
            this._txtItem_0.Location = new global::System.Drawing.Point(88, 114);
            this._txtItem_0.Name = "_txtItem_0";
            this._txtItem_0.Size = new global::System.Drawing.Size(128, 19);
            this._txtItem_0.TabIndex = 8;
            this._txtItem_0.Text = "1";
            //
            //Label5
            //
            this.Label5.Location = new global::System.Drawing.Point(8, 114);
            this.Label5.Name = "Label5";
            this.Label5.Size = new global::System.Drawing.Size(80, 19);
            this.Label5.TabIndex = 7;
            this.Label5.Text = "行(&I):";
            //
            //Label6
            //
            this.Label6.Location = new global::System.Drawing.Point(8, 152);
            this.Label6.Name = "Label6";
            this.Label6.Size = new global::System.Drawing.Size(80, 19);
            this.Label6.TabIndex = 11;
            this.Label6.Text = "時間範囲(&T):";
            //
            //_monthTime_0
            //
            this._monthTime_0.Location = new global::System.Drawing.Point(88, 152);
            this._monthTime_0.Name = "_monthTime_0";
            this._monthTime_0.Size = new global::System.Drawing.Size(128, 19);
            this._monthTime_0.TabIndex = 12;
            //
            //_monthTime_1
            //
            this._monthTime_1.Location = new global::System.Drawing.Point(248, 152);
            this._monthTime_1.Name = "_monthTime_1";
            this._monthTime_1.Size = new global::System.Drawing.Size(128, 19);
            this._monthTime_1.TabIndex = 14;
            //
            //Label7
            //
            this.Label7.Location = new global::System.Drawing.Point(224, 152);
            this.Label7.Name = "Label7";
            this.Label7.Size = new global::System.Drawing.Size(24, 19);
            this.Label7.TabIndex = 13;
            this.Label7.Text = "～";
            //
            //_cmdOK_0
            //
            this._cmdOK_0.Location = new global::System.Drawing.Point(304, 192);
            this._cmdOK_0.Name = "_cmdOK_0";
            this._cmdOK_0.TabIndex = 15;
            this._cmdOK_0.Text = "OK";
            this._cmdOK_0.Click += new System.EventHandler(this._cmdOK_0_Click);
            //
            //_cmdOK_1
            //
            this._cmdOK_1.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this._cmdOK_1.Location = new global::System.Drawing.Point(400, 192);
            this._cmdOK_1.Name = "_cmdOK_1";
            this._cmdOK_1.TabIndex = 16;
            this._cmdOK_1.Text = "Cancel";
            this._cmdOK_1.Click += new System.EventHandler(this._cmdOK_1_Click);
            //
            //SaveFileForm
            //
            this.AcceptButton = this._cmdOK_0;
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 12);
            this.CancelButton = this._cmdOK_1;
            this.ClientSize = new global::System.Drawing.Size(487, 232);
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
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SaveFileForm";
            this.Text = "SaveFileメソッド";
            this.Load += new System.EventHandler(this.SaveFileForm_Load);
            this.Closed += new System.EventHandler(this.SaveFileForm_Closed);
            this.ResumeLayout(false);

        }

        private void SaveFileForm_Load(object sender, System.EventArgs e)
        {
            m_info = new OutputInfoClass();
            _monthTime_0.Value = DateTime.Now;
            // OA dates count days as doubles, so adding 1 gives the same clock time one day later,
            // e.g. now plus 1.0 days.
            _monthTime_1.Value = DateTime.FromOADate(DateTime.Now.ToOADate() + 1);
        }

        private void SaveFileForm_Closed(object sender, System.EventArgs e)
        {
            // Drops the options object, so anything read from m_info must be taken before the form
            // closes.
            m_info = null;
        }

        private void _cmdOK_0_Click(object sender, System.EventArgs e)
        {
            m_info.StartTime = _monthTime_0.Value;
            m_info.FinishTime = _monthTime_1.Value;
            // Ranges are passed on as raw text, with no parsing or checking here.
            m_info.StartIndex = _txtItem_0.Text;
            m_info.FinishIndex = _txtItem_1.Text;
            m_info.StartColumn = _txtColumn_0.Text;
            m_info.FinishColumn = _txtColumn_1.Text;
            // The box starts checked, so an enhanced metafile is the default.
            if (chkMetaFile.CheckState == CheckState.Checked)
            {
                m_fmtType = TivSaveFileFormat.sffEnhMetafile;
            }
            else
            {
                m_fmtType = TivSaveFileFormat.sffBitmap;
            }
            m_bOK = true;
            Hide();
        }

        private void _cmdOK_1_Click(object sender, System.EventArgs e)
        {
            m_bOK = false;
            Hide();
        }

        /// <summary>
        /// Disposes Components only on an explicit dispose, then lets the base form release its
        /// controls.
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
    }
}
