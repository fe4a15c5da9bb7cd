namespace FX_Generator_Components
{
    partial class Effects_Container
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
            this.options_Panel = new System.Windows.Forms.Panel();
            this.ultraLabel_ShowEffectsBy = new Infragistics.Win.Misc.UltraLabel();
            this.options_ultraOptionSet = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.filter_Panel = new System.Windows.Forms.Panel();
            this.filter_textBox = new System.Windows.Forms.TextBox();
            this.filter_button = new System.Windows.Forms.Button();
            this.sort_button = new System.Windows.Forms.Button();
            this.effectsContainer_ListView = new System.Windows.Forms.ListView();
            this.name_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.description_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.caliber_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.thumbnails_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.options_Panel.SuspendLayout();
            this.filter_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // options_Panel
            // 
            this.options_Panel.Controls.Add(this.options_ultraOptionSet);
            this.options_Panel.Controls.Add(this.ultraLabel_ShowEffectsBy);
            this.options_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.options_Panel.Location = new System.Drawing.Point(0, 0);
            this.options_Panel.Name = "options_Panel";
            this.options_Panel.Size = new System.Drawing.Size(300, 26);
            this.options_Panel.TabIndex = 0;
            // 
            // ultraLabel_ShowEffectsBy
            // 
            this.ultraLabel_ShowEffectsBy.Location = new System.Drawing.Point(3, 6);
            this.ultraLabel_ShowEffectsBy.Name = "ultraLabel_ShowEffectsBy";
            this.ultraLabel_ShowEffectsBy.Size = new System.Drawing.Size(100, 16);
            this.ultraLabel_ShowEffectsBy.TabIndex = 0;
            this.ultraLabel_ShowEffectsBy.Text = "Show effects by:";
            // 
            // options_ultraOptionSet
            // 
            this.options_ultraOptionSet.Location = new System.Drawing.Point(105, 1);
            this.options_ultraOptionSet.Name = "options_ultraOptionSet";
            this.options_ultraOptionSet.Size = new System.Drawing.Size(190, 24);
            this.options_ultraOptionSet.TabIndex = 1;
            // 
            // filter_Panel
            // 
            this.filter_Panel.Controls.Add(this.sort_button);
            this.filter_Panel.Controls.Add(this.filter_button);
            this.filter_Panel.Controls.Add(this.filter_textBox);
            this.filter_Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filter_Panel.Location = new System.Drawing.Point(0, 26);
            this.filter_Panel.Name = "filter_Panel";
            this.filter_Panel.Size = new System.Drawing.Size(300, 28);
            this.filter_Panel.TabIndex = 1;
            this.filter_Panel.Visible = false;
            // 
            // filter_textBox
            // 
            this.filter_textBox.Location = new System.Drawing.Point(3, 4);
            this.filter_textBox.Name = "filter_textBox";
            this.filter_textBox.Size = new System.Drawing.Size(130, 20);
            this.filter_textBox.TabIndex = 0;
            // 
            // filter_button
            // 
            this.filter_button.Location = new System.Drawing.Point(138, 2);
            this.filter_button.Name = "filter_button";
            this.filter_button.Size = new System.Drawing.Size(60, 23);
            this.filter_button.TabIndex = 1;
            this.filter_button.Text = "Filter";
            this.filter_button.UseVisualStyleBackColor = true;
            this.filter_button.Click += new System.EventHandler(this.filter_button_Click);
            // 
            // sort_button
            // 
            this.sort_button.Location = new System.Drawing.Point(202, 2);
            this.sort_button.Name = "sort_button";
            this.sort_button.Size = new System.Drawing.Size(60, 23);
            this.sort_button.TabIndex = 2;
            this.sort_button.Text = "Sort";
            this.sort_button.UseVisualStyleBackColor = true;
            this.sort_button.Click += new System.EventHandler(this.sort_button_Click);
            // 
            // effectsContainer_ListView
            // 
            this.effectsContainer_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.name_ColumnHeader,
            this.description_ColumnHeader,
            this.caliber_ColumnHeader});
            this.effectsContainer_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effectsContainer_ListView.FullRowSelect = true;
            this.effectsContainer_ListView.HideSelection = false;
            this.effectsContainer_ListView.LabelEdit = true;
            this.effectsContainer_ListView.LargeImageList = this.thumbnails_ImageList;
            this.effectsContainer_ListView.Location = new System.Drawing.Point(0, 54);
            this.effectsContainer_ListView.Name = "effectsContainer_ListView";
            this.effectsContainer_ListView.Size = new System.Drawing.Size(300, 131);
            this.effectsContainer_ListView.TabIndex = 2;
            this.effectsContainer_ListView.UseCompatibleStateImageBehavior = false;
            this.effectsContainer_ListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.effectsContainer_ListView_AfterLabelEdit);
            this.effectsContainer_ListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.effectsContainer_ListView_ItemSelectionChanged);
            this.effectsContainer_ListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.effectsContainer_ListView_MouseDoubleClick);
            // 
            // name_ColumnHeader
            // 
            this.name_ColumnHeader.Text = "Name";
            this.name_ColumnHeader.Width = 120;
            // 
            // description_ColumnHeader
            // 
            this.description_ColumnHeader.Text = "Description";
            this.description_ColumnHeader.Width = 160;
            // 
            // caliber_ColumnHeader
            // 
            this.caliber_ColumnHeader.Text = "Caliber";
            this.caliber_ColumnHeader.Width = 60;
            // 
            // thumbnails_ImageList
            // 
            this.thumbnails_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.thumbnails_ImageList.ImageSize = new System.Drawing.Size(64, 64);
            this.thumbnails_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Effects_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.effectsContainer_ListView);
            this.Controls.Add(this.filter_Panel);
            this.Controls.Add(this.options_Panel);
            this.Name = "Effects_Container";
            this.Size = new System.Drawing.Size(300, 185);
            this.options_Panel.ResumeLayout(false);
            this.filter_Panel.ResumeLayout(false);
            this.filter_Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The effects: thumbnails (LargeIcon) or details
        /// </summary>
        public System.Windows.Forms.ListView effectsContainer_ListView;

        /// <summary>
        /// Caption of the view options
        /// </summary>
        public Infragistics.Win.Misc.UltraLabel ultraLabel_ShowEffectsBy;

        /// <summary>
        /// View options: 0 thumbnails, 1 details
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet options_ultraOptionSet;

        /// <summary>
        /// Text that filter_button_Click applies (details view)
        /// </summary>
        public System.Windows.Forms.TextBox filter_textBox;

        private System.Windows.Forms.Panel options_Panel;
        private System.Windows.Forms.Panel filter_Panel;
        private System.Windows.Forms.Button filter_button;
        private System.Windows.Forms.Button sort_button;
        private System.Windows.Forms.ColumnHeader name_ColumnHeader;
        private System.Windows.Forms.ColumnHeader description_ColumnHeader;
        private System.Windows.Forms.ColumnHeader caliber_ColumnHeader;
        private System.Windows.Forms.ImageList thumbnails_ImageList;
    }
}
