namespace FX_Generator_Components
{
    partial class EffectTreeStructure_Viewer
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
            this.components = new System.ComponentModel.Container();
            this.treeStructure_ultraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.layers_imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeStructure_ultraTree
            // 
            this.treeStructure_ultraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeStructure_ultraTree.Location = new System.Drawing.Point(0, 0);
            this.treeStructure_ultraTree.Name = "treeStructure_ultraTree";
            this.treeStructure_ultraTree.Size = new System.Drawing.Size(250, 300);
            this.treeStructure_ultraTree.TabIndex = 0;
            // 
            // layers_imageList
            // 
            this.layers_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.layers_imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.layers_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // EffectTreeStructure_Viewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeStructure_ultraTree);
            this.Name = "EffectTreeStructure_Viewer";
            this.Size = new System.Drawing.Size(250, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree treeStructure_ultraTree;
        private System.Windows.Forms.ImageList layers_imageList;
    }
}
