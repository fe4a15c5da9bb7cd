namespace FX_Generator_Components
{
    partial class EffectTab_Container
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
            this.effect_SplitContainer = new System.Windows.Forms.SplitContainer();
            this.physicalStructure_Viewer = new FX_Generator_Components.PhysicalStructure_Viewer();
            this.testViewerControl = new TestViewer.TestViewerControl();
            this.effect_SplitContainer.Panel1.SuspendLayout();
            this.effect_SplitContainer.Panel2.SuspendLayout();
            this.effect_SplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // effect_SplitContainer
            // 
            this.effect_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effect_SplitContainer.Location = new System.Drawing.Point(0, 0);
            this.effect_SplitContainer.Name = "effect_SplitContainer";
            // 
            // effect_SplitContainer.Panel1
            // 
            this.effect_SplitContainer.Panel1.Controls.Add(this.physicalStructure_Viewer);
            // 
            // effect_SplitContainer.Panel2
            // 
            this.effect_SplitContainer.Panel2.Controls.Add(this.testViewerControl);
            this.effect_SplitContainer.Size = new System.Drawing.Size(400, 300);
            this.effect_SplitContainer.SplitterDistance = 200;
            this.effect_SplitContainer.TabIndex = 0;
            // 
            // physicalStructure_Viewer
            // 
            this.physicalStructure_Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.physicalStructure_Viewer.Location = new System.Drawing.Point(0, 0);
            this.physicalStructure_Viewer.Name = "physicalStructure_Viewer";
            this.physicalStructure_Viewer.Size = new System.Drawing.Size(200, 300);
            this.physicalStructure_Viewer.TabIndex = 0;
            // 
            // testViewerControl
            // 
            this.testViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.testViewerControl.Location = new System.Drawing.Point(0, 0);
            this.testViewerControl.Name = "testViewerControl";
            this.testViewerControl.Size = new System.Drawing.Size(196, 300);
            this.testViewerControl.TabIndex = 0;
            // 
            // EffectTab_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.effect_SplitContainer);
            this.Name = "EffectTab_Container";
            this.Size = new System.Drawing.Size(400, 300);
            this.effect_SplitContainer.Panel1.ResumeLayout(false);
            this.effect_SplitContainer.Panel2.ResumeLayout(false);
            this.effect_SplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Physical structure of the opened effect
        /// </summary>
        public FX_Generator_Components.PhysicalStructure_Viewer physicalStructure_Viewer;

        /// <summary>
        /// Preview of the opened effect
        /// </summary>
        public TestViewer.TestViewerControl testViewerControl;

        private System.Windows.Forms.SplitContainer effect_SplitContainer;
    }
}
