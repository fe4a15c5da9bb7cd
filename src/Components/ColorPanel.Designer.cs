namespace FX_Generator_Components
{
    partial class ColorPanel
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
            this.components = new System.ComponentModel.Container();
            this.colors_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.colors_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // colors_FlowLayoutPanel
            // 
            this.colors_FlowLayoutPanel.AutoScroll = true;
            this.colors_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colors_FlowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.colors_FlowLayoutPanel.Name = "colors_FlowLayoutPanel";
            this.colors_FlowLayoutPanel.Padding = new System.Windows.Forms.Padding(4);
            this.colors_FlowLayoutPanel.Size = new System.Drawing.Size(280, 76);
            this.colors_FlowLayoutPanel.TabIndex = 0;
            // 
            // ColorPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 76);
            this.Controls.Add(this.colors_FlowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ColorPanel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Colors";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel colors_FlowLayoutPanel;
        private System.Windows.Forms.ToolTip colors_toolTip;
    }
}
