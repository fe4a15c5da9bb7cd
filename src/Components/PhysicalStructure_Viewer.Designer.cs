namespace FX_Generator_Components
{
    partial class PhysicalStructure_Viewer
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_PhysicalStructure = new System.Windows.Forms.Label();
            this.levels_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.NumberOfLevels_label = new System.Windows.Forms.Label();
            this.levelCount_label = new System.Windows.Forms.Label();
            this.levels_FlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_PhysicalStructure
            // 
            this.label_PhysicalStructure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.label_PhysicalStructure.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_PhysicalStructure.ForeColor = System.Drawing.Color.White;
            this.label_PhysicalStructure.Location = new System.Drawing.Point(0, 0);
            this.label_PhysicalStructure.Name = "label_PhysicalStructure";
            this.label_PhysicalStructure.Size = new System.Drawing.Size(256, 18);
            this.label_PhysicalStructure.TabIndex = 0;
            this.label_PhysicalStructure.Text = "Physical Structure";
            this.label_PhysicalStructure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // levels_FlowLayoutPanel
            // 
            this.levels_FlowLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.levels_FlowLayoutPanel.Controls.Add(this.NumberOfLevels_label);
            this.levels_FlowLayoutPanel.Controls.Add(this.levelCount_label);
            this.levels_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.levels_FlowLayoutPanel.Location = new System.Drawing.Point(0, 276);
            this.levels_FlowLayoutPanel.Name = "levels_FlowLayoutPanel";
            this.levels_FlowLayoutPanel.Size = new System.Drawing.Size(256, 18);
            this.levels_FlowLayoutPanel.TabIndex = 1;
            this.levels_FlowLayoutPanel.WrapContents = false;
            // 
            // NumberOfLevels_label
            // 
            this.NumberOfLevels_label.AutoSize = true;
            this.NumberOfLevels_label.ForeColor = System.Drawing.Color.White;
            this.NumberOfLevels_label.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.NumberOfLevels_label.Name = "NumberOfLevels_label";
            this.NumberOfLevels_label.TabIndex = 0;
            this.NumberOfLevels_label.Text = "Number of levels:";
            // 
            // levelCount_label
            // 
            this.levelCount_label.AutoSize = true;
            this.levelCount_label.ForeColor = System.Drawing.Color.White;
            this.levelCount_label.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.levelCount_label.Name = "levelCount_label";
            this.levelCount_label.TabIndex = 1;
            // 
            // PhysicalStructure_Viewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.levels_FlowLayoutPanel);
            this.Controls.Add(this.label_PhysicalStructure);
            this.Name = "PhysicalStructure_Viewer";
            this.Size = new System.Drawing.Size(256, 294);
            this.levels_FlowLayoutPanel.ResumeLayout(false);
            this.levels_FlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Title of the viewer
        /// </summary>
        public System.Windows.Forms.Label label_PhysicalStructure;

        /// <summary>
        /// Caption of the number of levels
        /// </summary>
        public System.Windows.Forms.Label NumberOfLevels_label;

        /// <summary>
        /// Number of levels of the shown effect (depth of the layer tree below the root)
        /// </summary>
        public System.Windows.Forms.Label levelCount_label;

        private System.Windows.Forms.FlowLayoutPanel levels_FlowLayoutPanel;
    }
}
