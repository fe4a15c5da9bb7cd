namespace FX_Generator_Components
{
    partial class MiscComponents_Container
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
            this.options_panel = new System.Windows.Forms.Panel();
            this.label_ShowComponentsBy = new System.Windows.Forms.Label();
            this.radioButton_Thumbnails = new System.Windows.Forms.RadioButton();
            this.radioButton_Details = new System.Windows.Forms.RadioButton();
            this.particleMixes_listView = new System.Windows.Forms.ListView();
            this.name_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.mixes_imageList = new System.Windows.Forms.ImageList(this.components);
            this.behaviors_listView = new System.Windows.Forms.ListView();
            this.behavior_columnHeader = new System.Windows.Forms.ColumnHeader();
            this.options_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // options_panel
            // 
            this.options_panel.Controls.Add(this.label_ShowComponentsBy);
            this.options_panel.Controls.Add(this.radioButton_Thumbnails);
            this.options_panel.Controls.Add(this.radioButton_Details);
            this.options_panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.options_panel.Location = new System.Drawing.Point(0, 0);
            this.options_panel.Name = "options_panel";
            this.options_panel.Size = new System.Drawing.Size(400, 26);
            this.options_panel.TabIndex = 0;
            // 
            // label_ShowComponentsBy
            // 
            this.label_ShowComponentsBy.Location = new System.Drawing.Point(3, 6);
            this.label_ShowComponentsBy.Name = "label_ShowComponentsBy";
            this.label_ShowComponentsBy.Size = new System.Drawing.Size(120, 16);
            this.label_ShowComponentsBy.TabIndex = 0;
            this.label_ShowComponentsBy.Text = "Show components by:";
            // 
            // radioButton_Thumbnails
            // 
            this.radioButton_Thumbnails.Checked = true;
            this.radioButton_Thumbnails.Location = new System.Drawing.Point(126, 3);
            this.radioButton_Thumbnails.Name = "radioButton_Thumbnails";
            this.radioButton_Thumbnails.Size = new System.Drawing.Size(90, 20);
            this.radioButton_Thumbnails.TabIndex = 1;
            this.radioButton_Thumbnails.TabStop = true;
            this.radioButton_Thumbnails.Text = "Thumbnails";
            this.radioButton_Thumbnails.CheckedChanged += new System.EventHandler(this.RadioButton_View_CheckedChanged);
            // 
            // radioButton_Details
            // 
            this.radioButton_Details.Location = new System.Drawing.Point(220, 3);
            this.radioButton_Details.Name = "radioButton_Details";
            this.radioButton_Details.Size = new System.Drawing.Size(90, 20);
            this.radioButton_Details.TabIndex = 2;
            this.radioButton_Details.Text = "Details";
            this.radioButton_Details.CheckedChanged += new System.EventHandler(this.RadioButton_View_CheckedChanged);
            // 
            // particleMixes_listView
            // 
            this.particleMixes_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.name_columnHeader});
            this.particleMixes_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.particleMixes_listView.HideSelection = false;
            this.particleMixes_listView.LargeImageList = this.mixes_imageList;
            this.particleMixes_listView.Location = new System.Drawing.Point(0, 26);
            this.particleMixes_listView.Name = "particleMixes_listView";
            this.particleMixes_listView.Size = new System.Drawing.Size(250, 174);
            this.particleMixes_listView.TabIndex = 1;
            this.particleMixes_listView.UseCompatibleStateImageBehavior = false;
            this.particleMixes_listView.SelectedIndexChanged += new System.EventHandler(this.ParticleMixes_listView_SelectedIndexChanged);
            // 
            // name_columnHeader
            // 
            this.name_columnHeader.Text = "Name";
            this.name_columnHeader.Width = 110;
            // 
            // mixes_imageList
            // 
            this.mixes_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.mixes_imageList.ImageSize = new System.Drawing.Size(32, 32);
            this.mixes_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // behaviors_listView
            // 
            this.behaviors_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.behavior_columnHeader});
            this.behaviors_listView.Dock = System.Windows.Forms.DockStyle.Right;
            this.behaviors_listView.HideSelection = false;
            this.behaviors_listView.Location = new System.Drawing.Point(250, 26);
            this.behaviors_listView.MultiSelect = false;
            this.behaviors_listView.Name = "behaviors_listView";
            this.behaviors_listView.Size = new System.Drawing.Size(150, 174);
            this.behaviors_listView.TabIndex = 2;
            this.behaviors_listView.UseCompatibleStateImageBehavior = false;
            this.behaviors_listView.View = System.Windows.Forms.View.Details;
            // 
            // behavior_columnHeader
            // 
            this.behavior_columnHeader.Text = "Behaviors";
            this.behavior_columnHeader.Width = 140;
            // 
            // MiscComponents_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.particleMixes_listView);
            this.Controls.Add(this.behaviors_listView);
            this.Controls.Add(this.options_panel);
            this.Name = "MiscComponents_Container";
            this.Size = new System.Drawing.Size(400, 200);
            this.options_panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel options_panel;
        public System.Windows.Forms.Label label_ShowComponentsBy;
        public System.Windows.Forms.RadioButton radioButton_Thumbnails;
        public System.Windows.Forms.RadioButton radioButton_Details;
        private System.Windows.Forms.ListView particleMixes_listView;
        private System.Windows.Forms.ColumnHeader name_columnHeader;
        private System.Windows.Forms.ImageList mixes_imageList;
        private System.Windows.Forms.ListView behaviors_listView;
        private System.Windows.Forms.ColumnHeader behavior_columnHeader;
    }
}
