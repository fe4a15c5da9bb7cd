namespace FX_Generator
{
    partial class splashScreen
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
            this.title_label = new System.Windows.Forms.Label();
            this.loading_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // title_label
            // 
            this.title_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title_label.ForeColor = System.Drawing.Color.White;
            this.title_label.Location = new System.Drawing.Point(0, 50);
            this.title_label.Name = "title_label";
            this.title_label.Size = new System.Drawing.Size(400, 40);
            this.title_label.TabIndex = 0;
            this.title_label.Text = "FX Generator";
            this.title_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // loading_label
            // 
            this.loading_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loading_label.ForeColor = System.Drawing.Color.White;
            this.loading_label.Location = new System.Drawing.Point(0, 120);
            this.loading_label.Name = "loading_label";
            this.loading_label.Size = new System.Drawing.Size(400, 24);
            this.loading_label.TabIndex = 1;
            this.loading_label.Text = "Loading...";
            this.loading_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splashScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(48)))), ((int)(((byte)(96)))));
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.title_label);
            this.Controls.Add(this.loading_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "splashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FX Generator";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label title_label;
        private System.Windows.Forms.Label loading_label;
    }
}
