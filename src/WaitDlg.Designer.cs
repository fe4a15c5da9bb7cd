namespace FX_Generator
{
    partial class WaitDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDisplayText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelDisplayText
            // 
            this.labelDisplayText.BackColor = System.Drawing.SystemColors.Window;
            this.labelDisplayText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDisplayText.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelDisplayText.Location = new System.Drawing.Point(12, 9);
            this.labelDisplayText.Name = "labelDisplayText";
            this.labelDisplayText.Size = new System.Drawing.Size(347, 66);
            this.labelDisplayText.TabIndex = 0;
            this.labelDisplayText.Text = "Please wait...";
            this.labelDisplayText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDisplayText.UseWaitCursor = true;
            // 
            // WaitDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 84);
            this.Controls.Add(this.labelDisplayText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WaitDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Working...";
            this.Load += new System.EventHandler(this.WaitDlg_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDisplayText;
    }
}
