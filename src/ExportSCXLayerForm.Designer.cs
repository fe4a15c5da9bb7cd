namespace FX_Generator
{
    partial class ExportSCXLayerForm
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
            this.destinationFilename_label = new System.Windows.Forms.Label();
            this.destinationFilename_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.hh_label = new System.Windows.Forms.Label();
            this.hh_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mm_label = new System.Windows.Forms.Label();
            this.mm_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ss_label = new System.Windows.Forms.Label();
            this.ss_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ff_label = new System.Windows.Forms.Label();
            this.ff_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pft_label = new System.Windows.Forms.Label();
            this.pft_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pos_label = new System.Windows.Forms.Label();
            this.pos_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.duration_label = new System.Windows.Forms.Label();
            this.duration_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.visualReference_label = new System.Windows.Forms.Label();
            this.visualReference_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.patternWidth_label = new System.Windows.Forms.Label();
            this.patternWidth_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.patternHeight_label = new System.Windows.Forms.Label();
            this.patternHeight_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.shootingHeight_label = new System.Windows.Forms.Label();
            this.shootingHeight_ultraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.browse_button = new System.Windows.Forms.Button();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // destinationFilename_label
            // 
            this.destinationFilename_label.AutoSize = true;
            this.destinationFilename_label.Location = new System.Drawing.Point(12, 15);
            this.destinationFilename_label.Name = "destinationFilename_label";
            this.destinationFilename_label.Size = new System.Drawing.Size(120, 13);
            this.destinationFilename_label.TabIndex = 0;
            this.destinationFilename_label.Text = "Destination file";
            // 
            // destinationFilename_ultraTextEditor
            // 
            this.destinationFilename_ultraTextEditor.Location = new System.Drawing.Point(140, 12);
            this.destinationFilename_ultraTextEditor.Name = "destinationFilename_ultraTextEditor";
            this.destinationFilename_ultraTextEditor.Size = new System.Drawing.Size(240, 20);
            this.destinationFilename_ultraTextEditor.TabIndex = 1;
            this.destinationFilename_ultraTextEditor.Text = "";
            // 
            // browse_button
            // 
            this.browse_button.Location = new System.Drawing.Point(386, 11);
            this.browse_button.Name = "browse_button";
            this.browse_button.Size = new System.Drawing.Size(30, 22);
            this.browse_button.TabIndex = 2;
            this.browse_button.Text = "...";
            this.browse_button.UseVisualStyleBackColor = true;
            this.browse_button.Click += new System.EventHandler(this.browse_button_Click);
            // 
            // hh_label
            // 
            this.hh_label.AutoSize = true;
            this.hh_label.Location = new System.Drawing.Point(12, 41);
            this.hh_label.Name = "hh_label";
            this.hh_label.Size = new System.Drawing.Size(120, 13);
            this.hh_label.TabIndex = 3;
            this.hh_label.Text = "Hours (HH)";
            // 
            // hh_ultraTextEditor
            // 
            this.hh_ultraTextEditor.Location = new System.Drawing.Point(140, 38);
            this.hh_ultraTextEditor.Name = "hh_ultraTextEditor";
            this.hh_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.hh_ultraTextEditor.TabIndex = 4;
            this.hh_ultraTextEditor.Text = "0";
            // 
            // mm_label
            // 
            this.mm_label.AutoSize = true;
            this.mm_label.Location = new System.Drawing.Point(12, 67);
            this.mm_label.Name = "mm_label";
            this.mm_label.Size = new System.Drawing.Size(120, 13);
            this.mm_label.TabIndex = 5;
            this.mm_label.Text = "Minutes (MM)";
            // 
            // mm_ultraTextEditor
            // 
            this.mm_ultraTextEditor.Location = new System.Drawing.Point(140, 64);
            this.mm_ultraTextEditor.Name = "mm_ultraTextEditor";
            this.mm_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.mm_ultraTextEditor.TabIndex = 6;
            this.mm_ultraTextEditor.Text = "0";
            // 
            // ss_label
            // 
            this.ss_label.AutoSize = true;
            this.ss_label.Location = new System.Drawing.Point(12, 93);
            this.ss_label.Name = "ss_label";
            this.ss_label.Size = new System.Drawing.Size(120, 13);
            this.ss_label.TabIndex = 7;
            this.ss_label.Text = "Seconds (SS)";
            // 
            // ss_ultraTextEditor
            // 
            this.ss_ultraTextEditor.Location = new System.Drawing.Point(140, 90);
            this.ss_ultraTextEditor.Name = "ss_ultraTextEditor";
            this.ss_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.ss_ultraTextEditor.TabIndex = 8;
            this.ss_ultraTextEditor.Text = "0";
            // 
            // ff_label
            // 
            this.ff_label.AutoSize = true;
            this.ff_label.Location = new System.Drawing.Point(12, 119);
            this.ff_label.Name = "ff_label";
            this.ff_label.Size = new System.Drawing.Size(120, 13);
            this.ff_label.TabIndex = 9;
            this.ff_label.Text = "Frames (FF)";
            // 
            // ff_ultraTextEditor
            // 
            this.ff_ultraTextEditor.Location = new System.Drawing.Point(140, 116);
            this.ff_ultraTextEditor.Name = "ff_ultraTextEditor";
            this.ff_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.ff_ultraTextEditor.TabIndex = 10;
            this.ff_ultraTextEditor.Text = "0";
            // 
            // pft_label
            // 
            this.pft_label.AutoSize = true;
            this.pft_label.Location = new System.Drawing.Point(12, 145);
            this.pft_label.Name = "pft_label";
            this.pft_label.Size = new System.Drawing.Size(120, 13);
            this.pft_label.TabIndex = 11;
            this.pft_label.Text = "PFT";
            // 
            // pft_ultraTextEditor
            // 
            this.pft_ultraTextEditor.Location = new System.Drawing.Point(140, 142);
            this.pft_ultraTextEditor.Name = "pft_ultraTextEditor";
            this.pft_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.pft_ultraTextEditor.TabIndex = 12;
            this.pft_ultraTextEditor.Text = "0";
            // 
            // pos_label
            // 
            this.pos_label.AutoSize = true;
            this.pos_label.Location = new System.Drawing.Point(12, 171);
            this.pos_label.Name = "pos_label";
            this.pos_label.Size = new System.Drawing.Size(120, 13);
            this.pos_label.TabIndex = 13;
            this.pos_label.Text = "Position";
            // 
            // pos_ultraTextEditor
            // 
            this.pos_ultraTextEditor.Location = new System.Drawing.Point(140, 168);
            this.pos_ultraTextEditor.Name = "pos_ultraTextEditor";
            this.pos_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.pos_ultraTextEditor.TabIndex = 14;
            this.pos_ultraTextEditor.Text = "1";
            // 
            // duration_label
            // 
            this.duration_label.AutoSize = true;
            this.duration_label.Location = new System.Drawing.Point(12, 197);
            this.duration_label.Name = "duration_label";
            this.duration_label.Size = new System.Drawing.Size(120, 13);
            this.duration_label.TabIndex = 15;
            this.duration_label.Text = "Duration (ms)";
            // 
            // duration_ultraTextEditor
            // 
            this.duration_ultraTextEditor.Location = new System.Drawing.Point(140, 194);
            this.duration_ultraTextEditor.Name = "duration_ultraTextEditor";
            this.duration_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.duration_ultraTextEditor.TabIndex = 16;
            this.duration_ultraTextEditor.Text = "3000";
            // 
            // visualReference_label
            // 
            this.visualReference_label.AutoSize = true;
            this.visualReference_label.Location = new System.Drawing.Point(12, 223);
            this.visualReference_label.Name = "visualReference_label";
            this.visualReference_label.Size = new System.Drawing.Size(120, 13);
            this.visualReference_label.TabIndex = 17;
            this.visualReference_label.Text = "Visual reference";
            // 
            // visualReference_ultraTextEditor
            // 
            this.visualReference_ultraTextEditor.Location = new System.Drawing.Point(140, 220);
            this.visualReference_ultraTextEditor.Name = "visualReference_ultraTextEditor";
            this.visualReference_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.visualReference_ultraTextEditor.TabIndex = 18;
            this.visualReference_ultraTextEditor.Text = "";
            // 
            // patternWidth_label
            // 
            this.patternWidth_label.AutoSize = true;
            this.patternWidth_label.Location = new System.Drawing.Point(12, 249);
            this.patternWidth_label.Name = "patternWidth_label";
            this.patternWidth_label.Size = new System.Drawing.Size(120, 13);
            this.patternWidth_label.TabIndex = 19;
            this.patternWidth_label.Text = "Pattern width (cm)";
            // 
            // patternWidth_ultraTextEditor
            // 
            this.patternWidth_ultraTextEditor.Location = new System.Drawing.Point(140, 246);
            this.patternWidth_ultraTextEditor.Name = "patternWidth_ultraTextEditor";
            this.patternWidth_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.patternWidth_ultraTextEditor.TabIndex = 20;
            this.patternWidth_ultraTextEditor.Text = "1000";
            // 
            // patternHeight_label
            // 
            this.patternHeight_label.AutoSize = true;
            this.patternHeight_label.Location = new System.Drawing.Point(12, 275);
            this.patternHeight_label.Name = "patternHeight_label";
            this.patternHeight_label.Size = new System.Drawing.Size(120, 13);
            this.patternHeight_label.TabIndex = 21;
            this.patternHeight_label.Text = "Pattern height (cm)";
            // 
            // patternHeight_ultraTextEditor
            // 
            this.patternHeight_ultraTextEditor.Location = new System.Drawing.Point(140, 272);
            this.patternHeight_ultraTextEditor.Name = "patternHeight_ultraTextEditor";
            this.patternHeight_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.patternHeight_ultraTextEditor.TabIndex = 22;
            this.patternHeight_ultraTextEditor.Text = "1000";
            // 
            // shootingHeight_label
            // 
            this.shootingHeight_label.AutoSize = true;
            this.shootingHeight_label.Location = new System.Drawing.Point(12, 301);
            this.shootingHeight_label.Name = "shootingHeight_label";
            this.shootingHeight_label.Size = new System.Drawing.Size(120, 13);
            this.shootingHeight_label.TabIndex = 23;
            this.shootingHeight_label.Text = "Shooting height (cm)";
            // 
            // shootingHeight_ultraTextEditor
            // 
            this.shootingHeight_ultraTextEditor.Location = new System.Drawing.Point(140, 298);
            this.shootingHeight_ultraTextEditor.Name = "shootingHeight_ultraTextEditor";
            this.shootingHeight_ultraTextEditor.Size = new System.Drawing.Size(150, 20);
            this.shootingHeight_ultraTextEditor.TabIndex = 24;
            this.shootingHeight_ultraTextEditor.Text = "10000";
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(250, 334);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 25;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(335, 334);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 26;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // ExportSCXLayerForm
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(430, 369);
            this.Controls.Add(this.destinationFilename_label);
            this.Controls.Add(this.destinationFilename_ultraTextEditor);
            this.Controls.Add(this.browse_button);
            this.Controls.Add(this.hh_label);
            this.Controls.Add(this.hh_ultraTextEditor);
            this.Controls.Add(this.mm_label);
            this.Controls.Add(this.mm_ultraTextEditor);
            this.Controls.Add(this.ss_label);
            this.Controls.Add(this.ss_ultraTextEditor);
            this.Controls.Add(this.ff_label);
            this.Controls.Add(this.ff_ultraTextEditor);
            this.Controls.Add(this.pft_label);
            this.Controls.Add(this.pft_ultraTextEditor);
            this.Controls.Add(this.pos_label);
            this.Controls.Add(this.pos_ultraTextEditor);
            this.Controls.Add(this.duration_label);
            this.Controls.Add(this.duration_ultraTextEditor);
            this.Controls.Add(this.visualReference_label);
            this.Controls.Add(this.visualReference_ultraTextEditor);
            this.Controls.Add(this.patternWidth_label);
            this.Controls.Add(this.patternWidth_ultraTextEditor);
            this.Controls.Add(this.patternHeight_label);
            this.Controls.Add(this.patternHeight_ultraTextEditor);
            this.Controls.Add(this.shootingHeight_label);
            this.Controls.Add(this.shootingHeight_ultraTextEditor);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportSCXLayerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export Layer as SCX";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label destinationFilename_label;
        /// <summary>
        /// Destination file
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor destinationFilename_ultraTextEditor;
        private System.Windows.Forms.Label hh_label;
        /// <summary>
        /// Hours (HH)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor hh_ultraTextEditor;
        private System.Windows.Forms.Label mm_label;
        /// <summary>
        /// Minutes (MM)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor mm_ultraTextEditor;
        private System.Windows.Forms.Label ss_label;
        /// <summary>
        /// Seconds (SS)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor ss_ultraTextEditor;
        private System.Windows.Forms.Label ff_label;
        /// <summary>
        /// Frames (FF)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor ff_ultraTextEditor;
        private System.Windows.Forms.Label pft_label;
        /// <summary>
        /// PFT
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor pft_ultraTextEditor;
        private System.Windows.Forms.Label pos_label;
        /// <summary>
        /// Position
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor pos_ultraTextEditor;
        private System.Windows.Forms.Label duration_label;
        /// <summary>
        /// Duration (ms)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor duration_ultraTextEditor;
        private System.Windows.Forms.Label visualReference_label;
        /// <summary>
        /// Visual reference
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor visualReference_ultraTextEditor;
        private System.Windows.Forms.Label patternWidth_label;
        /// <summary>
        /// Pattern width (cm)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor patternWidth_ultraTextEditor;
        private System.Windows.Forms.Label patternHeight_label;
        /// <summary>
        /// Pattern height (cm)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor patternHeight_ultraTextEditor;
        private System.Windows.Forms.Label shootingHeight_label;
        /// <summary>
        /// Shooting height (cm)
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraTextEditor shootingHeight_ultraTextEditor;
        private System.Windows.Forms.Button browse_button;
        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
