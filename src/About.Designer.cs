using System.ComponentModel;
using System.Windows.Forms;

namespace WelneVia
{
	partial class About
	{
		private IContainer components;
		private Label lbName;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lbName = new Label();
			SuspendLayout();
			//
			// lbName
			//
			lbName.AutoSize = true;
			lbName.Location = new System.Drawing.Point(20, 30);
			lbName.Name = "lbName";
			lbName.Size = new System.Drawing.Size(212, 20);
			lbName.TabIndex = 0;
			lbName.Text = "Almevo's KDC Mods Manager";
			//
			// About
			//
			AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(300, 80);
			Controls.Add(lbName);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "About";
			Text = "About";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
