namespace FX_Generator_Components
{
    partial class EffectProperties_Viewer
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
            this.name_label = new System.Windows.Forms.Label();
            this.name_textBox = new System.Windows.Forms.TextBox();
            this.description_label = new System.Windows.Forms.Label();
            this.description_textBox = new System.Windows.Forms.TextBox();
            this.caliber_label = new System.Windows.Forms.Label();
            this.caliber_textBox = new System.Windows.Forms.TextBox();
            this.layers_label = new System.Windows.Forms.Label();
            this.layers_textBox = new System.Windows.Forms.TextBox();
            this.colors_label = new System.Windows.Forms.Label();
            this.colors_textBox = new System.Windows.Forms.TextBox();
            this.colors_Panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // name_label
            // 
            this.name_label.Location = new System.Drawing.Point(3, 6);
            this.name_label.Name = "name_label";
            this.name_label.Size = new System.Drawing.Size(80, 16);
            this.name_label.TabIndex = 0;
            this.name_label.Text = "Name:";
            // 
            // name_textBox
            // 
            this.name_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.name_textBox.Location = new System.Drawing.Point(86, 3);
            this.name_textBox.Name = "name_textBox";
            this.name_textBox.ReadOnly = true;
            this.name_textBox.Size = new System.Drawing.Size(166, 20);
            this.name_textBox.TabIndex = 1;
            // 
            // description_label
            // 
            this.description_label.Location = new System.Drawing.Point(3, 32);
            this.description_label.Name = "description_label";
            this.description_label.Size = new System.Drawing.Size(80, 16);
            this.description_label.TabIndex = 2;
            this.description_label.Text = "Description:";
            // 
            // description_textBox
            // 
            this.description_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.description_textBox.Location = new System.Drawing.Point(86, 29);
            this.description_textBox.Multiline = true;
            this.description_textBox.Name = "description_textBox";
            this.description_textBox.ReadOnly = true;
            this.description_textBox.Size = new System.Drawing.Size(166, 46);
            this.description_textBox.TabIndex = 3;
            // 
            // caliber_label
            // 
            this.caliber_label.Location = new System.Drawing.Point(3, 84);
            this.caliber_label.Name = "caliber_label";
            this.caliber_label.Size = new System.Drawing.Size(80, 16);
            this.caliber_label.TabIndex = 4;
            this.caliber_label.Text = "Base caliber:";
            // 
            // caliber_textBox
            // 
            this.caliber_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.caliber_textBox.Location = new System.Drawing.Point(86, 81);
            this.caliber_textBox.Name = "caliber_textBox";
            this.caliber_textBox.ReadOnly = true;
            this.caliber_textBox.Size = new System.Drawing.Size(166, 20);
            this.caliber_textBox.TabIndex = 5;
            // 
            // layers_label
            // 
            this.layers_label.Location = new System.Drawing.Point(3, 110);
            this.layers_label.Name = "layers_label";
            this.layers_label.Size = new System.Drawing.Size(80, 16);
            this.layers_label.TabIndex = 6;
            this.layers_label.Text = "Layers:";
            // 
            // layers_textBox
            // 
            this.layers_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.layers_textBox.Location = new System.Drawing.Point(86, 107);
            this.layers_textBox.Name = "layers_textBox";
            this.layers_textBox.ReadOnly = true;
            this.layers_textBox.Size = new System.Drawing.Size(166, 20);
            this.layers_textBox.TabIndex = 7;
            // 
            // colors_label
            // 
            this.colors_label.Location = new System.Drawing.Point(3, 136);
            this.colors_label.Name = "colors_label";
            this.colors_label.Size = new System.Drawing.Size(80, 16);
            this.colors_label.TabIndex = 8;
            this.colors_label.Text = "Colours:";
            // 
            // colors_textBox
            // 
            this.colors_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.colors_textBox.Location = new System.Drawing.Point(86, 133);
            this.colors_textBox.Name = "colors_textBox";
            this.colors_textBox.ReadOnly = true;
            this.colors_textBox.Size = new System.Drawing.Size(166, 20);
            this.colors_textBox.TabIndex = 9;
            // 
            // colors_Panel
            // 
            this.colors_Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.colors_Panel.Location = new System.Drawing.Point(86, 158);
            this.colors_Panel.Name = "colors_Panel";
            this.colors_Panel.Size = new System.Drawing.Size(166, 20);
            this.colors_Panel.TabIndex = 10;
            this.colors_Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.colors_Panel_Paint);
            // 
            // EffectProperties_Viewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.name_label);
            this.Controls.Add(this.name_textBox);
            this.Controls.Add(this.description_label);
            this.Controls.Add(this.description_textBox);
            this.Controls.Add(this.caliber_label);
            this.Controls.Add(this.caliber_textBox);
            this.Controls.Add(this.layers_label);
            this.Controls.Add(this.layers_textBox);
            this.Controls.Add(this.colors_label);
            this.Controls.Add(this.colors_textBox);
            this.Controls.Add(this.colors_Panel);
            this.Name = "EffectProperties_Viewer";
            this.Size = new System.Drawing.Size(256, 184);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Name (read-only)
        /// </summary>
        public System.Windows.Forms.TextBox name_textBox;
        private System.Windows.Forms.Label name_label;

        /// <summary>
        /// Description (read-only)
        /// </summary>
        public System.Windows.Forms.TextBox description_textBox;
        private System.Windows.Forms.Label description_label;

        /// <summary>
        /// Base caliber (read-only)
        /// </summary>
        public System.Windows.Forms.TextBox caliber_textBox;
        private System.Windows.Forms.Label caliber_label;

        /// <summary>
        /// Layers (read-only)
        /// </summary>
        public System.Windows.Forms.TextBox layers_textBox;
        private System.Windows.Forms.Label layers_label;

        /// <summary>
        /// Colours (read-only)
        /// </summary>
        public System.Windows.Forms.TextBox colors_textBox;
        private System.Windows.Forms.Label colors_label;

        private System.Windows.Forms.Panel colors_Panel;
    }
}
