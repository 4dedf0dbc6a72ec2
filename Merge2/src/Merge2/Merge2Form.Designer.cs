namespace Merge2
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Elrevia.Delphi;

    partial class Merge2Form
    {
        private System.ComponentModel.Container Components = null;
        private AxKnTViewLib.AxKnTView KnTView1;

        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Merge2Form));
			KnTView1 = new AxKnTViewLib.AxKnTView();
			((System.ComponentModel.ISupportInitialize)(KnTView1)).BeginInit();
			SuspendLayout();
			// 
			// KnTView1
			// 
			((System.Windows.Forms.Control)(KnTView1)).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)(KnTView1)).Location = new System.Drawing.Point(0, 0);
			((System.Windows.Forms.Control)(KnTView1)).Name = "KnTView1";
			((System.Windows.Forms.AxHost)(KnTView1)).OcxState = resources.GetObject("KnTView1.OcxState") as System.Windows.Forms.AxHost.State;
			((System.Windows.Forms.Control)(KnTView1)).Size = new System.Drawing.Size(292, 266);
			((System.Windows.Forms.Control)(KnTView1)).TabIndex = 0;
			// 
			// Merge2Form
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(((System.Windows.Forms.Control)(KnTView1)));
			this.Name = "Merge2Form";
			this.Text = "ﾀｲﾑ ﾋﾞｭｰ 機能紹介 - ｾﾙ結合";
			this.Load += new System.EventHandler(this.Merge2Form_Load);
			((System.ComponentModel.ISupportInitialize)(KnTView1)).EndInit();
			ResumeLayout(false);
		} // InitializeComponent
		
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && Components != null)
				Components.Dispose();
			base.Dispose(Disposing);
		}
    } // Merge2Form
#line 22 "Form~Merge2.pas"
} // Merge2
