namespace FX_Generator_Components
{
    partial class MiscProperties_Viewer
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
            this.Properties = new FX_Generator_Components.MiscProperties_Viewer.PropertiesPanel();
            this.SuspendLayout();
            // 
            // Properties
            // 
            this.Properties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Properties.Location = new System.Drawing.Point(0, 0);
            this.Properties.Name = "Properties";
            this.Properties.Size = new System.Drawing.Size(250, 300);
            this.Properties.TabIndex = 0;
            // 
            // MiscProperties_Viewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Properties);
            this.Name = "MiscProperties_Viewer";
            this.Size = new System.Drawing.Size(250, 300);
            this.ResumeLayout(false);

        }

        #endregion

        public FX_Generator_Components.MiscProperties_Viewer.PropertiesPanel Properties;
    }
}
