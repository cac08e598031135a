/*
 * Builds a small fixed-border form holding one notice label, kept hidden and out of the taskbar.
 */
using System.Windows.Forms;

namespace ASCOM.LocalServer
{
    public class FrmMain : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;

        public FrmMain()
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.Visible = false;


        }
        /// <summary>
        /// Disposes the container only on explicit disposal, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(199, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "This is an ASCOM driver, not a program for you to use.";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(233, 52);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmMain";
            this.Text = "ASCOM.BririLor.SafetyMonitor Driver Server";
            this.ResumeLayout(false);
        }

        private delegate void SetTextCallback(string text);
    }
}
