namespace FX_Generator_Components
{
    partial class EffectComponents_Container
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
            this.effectComponents_ListView = new System.Windows.Forms.ListView();
            this.component_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.category_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.count_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.layers_ColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // effectComponents_ListView
            // 
            this.effectComponents_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.component_ColumnHeader,
            this.category_ColumnHeader,
            this.count_ColumnHeader,
            this.layers_ColumnHeader});
            this.effectComponents_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.effectComponents_ListView.FullRowSelect = true;
            this.effectComponents_ListView.HideSelection = false;
            this.effectComponents_ListView.Location = new System.Drawing.Point(0, 0);
            this.effectComponents_ListView.MultiSelect = false;
            this.effectComponents_ListView.Name = "effectComponents_ListView";
            this.effectComponents_ListView.Size = new System.Drawing.Size(256, 150);
            this.effectComponents_ListView.TabIndex = 0;
            this.effectComponents_ListView.UseCompatibleStateImageBehavior = false;
            this.effectComponents_ListView.View = System.Windows.Forms.View.Details;
            // 
            // component_ColumnHeader
            // 
            this.component_ColumnHeader.Text = "Component";
            this.component_ColumnHeader.Width = 100;
            // 
            // category_ColumnHeader
            // 
            this.category_ColumnHeader.Text = "Category";
            this.category_ColumnHeader.Width = 70;
            // 
            // count_ColumnHeader
            // 
            this.count_ColumnHeader.Text = "Count";
            this.count_ColumnHeader.Width = 50;
            // 
            // layers_ColumnHeader
            // 
            this.layers_ColumnHeader.Text = "Layers";
            this.layers_ColumnHeader.Width = 160;
            // 
            // EffectComponents_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.effectComponents_ListView);
            this.Name = "EffectComponents_Container";
            this.Size = new System.Drawing.Size(256, 150);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// One row per component: name, category, count, layers
        /// </summary>
        public System.Windows.Forms.ListView effectComponents_ListView;

        private System.Windows.Forms.ColumnHeader component_ColumnHeader;
        private System.Windows.Forms.ColumnHeader category_ColumnHeader;
        private System.Windows.Forms.ColumnHeader count_ColumnHeader;
        private System.Windows.Forms.ColumnHeader layers_ColumnHeader;
    }
}
