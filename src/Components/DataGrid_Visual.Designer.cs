namespace FX_Generator_Components
{
    partial class DataGrid_Visual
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
            this.dataGrid_DataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_DataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid_DataGridView
            // 
            this.dataGrid_DataGridView.AllowUserToAddRows = false;
            this.dataGrid_DataGridView.AllowUserToDeleteRows = true;
            this.dataGrid_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_DataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid_DataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGrid_DataGridView.Name = "dataGrid_DataGridView";
            this.dataGrid_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.dataGrid_DataGridView.Size = new System.Drawing.Size(600, 300);
            this.dataGrid_DataGridView.TabIndex = 0;
            this.dataGrid_DataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_DataGridView_CellValueChanged);
            this.dataGrid_DataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGrid_DataGridView_DataError);
            // 
            // DataGrid_Visual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGrid_DataGridView);
            this.Name = "DataGrid_Visual";
            this.Size = new System.Drawing.Size(600, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_DataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The grid showing the table.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGrid_DataGridView;
    }
}
