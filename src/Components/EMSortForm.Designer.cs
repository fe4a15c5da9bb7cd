namespace FX_Generator_Components
{
    partial class EMSortForm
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
            this.applySort_checkBox = new System.Windows.Forms.CheckBox();
            this.order_label = new System.Windows.Forms.Label();
            this.fieldType_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldCaliber_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldDuration_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldEffectDescription_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldRef_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldMfg_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldVisualReference_checkBox = new System.Windows.Forms.CheckBox();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // applySort_checkBox
            // 
            this.applySort_checkBox.AutoSize = true;
            this.applySort_checkBox.Location = new System.Drawing.Point(12, 12);
            this.applySort_checkBox.Name = "applySort_checkBox";
            this.applySort_checkBox.Size = new System.Drawing.Size(75, 17);
            this.applySort_checkBox.TabIndex = 0;
            this.applySort_checkBox.Text = "Apply sort";
            this.applySort_checkBox.UseVisualStyleBackColor = true;
            // 
            // order_label
            // 
            this.order_label.AutoSize = true;
            this.order_label.Location = new System.Drawing.Point(12, 40);
            this.order_label.Name = "order_label";
            this.order_label.Size = new System.Drawing.Size(200, 13);
            this.order_label.TabIndex = 1;
            this.order_label.Text = "Sort by (in this order):";
            // 
            // fieldType_checkBox
            // 
            this.fieldType_checkBox.AutoSize = true;
            this.fieldType_checkBox.Location = new System.Drawing.Point(24, 60);
            this.fieldType_checkBox.Name = "fieldType_checkBox";
            this.fieldType_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldType_checkBox.TabIndex = 2;
            this.fieldType_checkBox.Text = "Type";
            this.fieldType_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldCaliber_checkBox
            // 
            this.fieldCaliber_checkBox.AutoSize = true;
            this.fieldCaliber_checkBox.Location = new System.Drawing.Point(24, 84);
            this.fieldCaliber_checkBox.Name = "fieldCaliber_checkBox";
            this.fieldCaliber_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldCaliber_checkBox.TabIndex = 3;
            this.fieldCaliber_checkBox.Text = "Caliber";
            this.fieldCaliber_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldDuration_checkBox
            // 
            this.fieldDuration_checkBox.AutoSize = true;
            this.fieldDuration_checkBox.Location = new System.Drawing.Point(24, 108);
            this.fieldDuration_checkBox.Name = "fieldDuration_checkBox";
            this.fieldDuration_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldDuration_checkBox.TabIndex = 4;
            this.fieldDuration_checkBox.Text = "Duration";
            this.fieldDuration_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldEffectDescription_checkBox
            // 
            this.fieldEffectDescription_checkBox.AutoSize = true;
            this.fieldEffectDescription_checkBox.Location = new System.Drawing.Point(24, 132);
            this.fieldEffectDescription_checkBox.Name = "fieldEffectDescription_checkBox";
            this.fieldEffectDescription_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldEffectDescription_checkBox.TabIndex = 5;
            this.fieldEffectDescription_checkBox.Text = "Description";
            this.fieldEffectDescription_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldRef_checkBox
            // 
            this.fieldRef_checkBox.AutoSize = true;
            this.fieldRef_checkBox.Location = new System.Drawing.Point(24, 156);
            this.fieldRef_checkBox.Name = "fieldRef_checkBox";
            this.fieldRef_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldRef_checkBox.TabIndex = 6;
            this.fieldRef_checkBox.Text = "Ref";
            this.fieldRef_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldMfg_checkBox
            // 
            this.fieldMfg_checkBox.AutoSize = true;
            this.fieldMfg_checkBox.Location = new System.Drawing.Point(24, 180);
            this.fieldMfg_checkBox.Name = "fieldMfg_checkBox";
            this.fieldMfg_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldMfg_checkBox.TabIndex = 7;
            this.fieldMfg_checkBox.Text = "Mfg";
            this.fieldMfg_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldVisualReference_checkBox
            // 
            this.fieldVisualReference_checkBox.AutoSize = true;
            this.fieldVisualReference_checkBox.Location = new System.Drawing.Point(24, 204);
            this.fieldVisualReference_checkBox.Name = "fieldVisualReference_checkBox";
            this.fieldVisualReference_checkBox.Size = new System.Drawing.Size(130, 17);
            this.fieldVisualReference_checkBox.TabIndex = 8;
            this.fieldVisualReference_checkBox.Text = "Visual Reference";
            this.fieldVisualReference_checkBox.UseVisualStyleBackColor = true;
            // 
            // ok_button
            // 
            this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_button.Location = new System.Drawing.Point(80, 238);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 9;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(165, 238);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 10;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // EMSortForm
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(260, 273);
            this.Controls.Add(this.applySort_checkBox);
            this.Controls.Add(this.order_label);
            this.Controls.Add(this.fieldType_checkBox);
            this.Controls.Add(this.fieldCaliber_checkBox);
            this.Controls.Add(this.fieldDuration_checkBox);
            this.Controls.Add(this.fieldEffectDescription_checkBox);
            this.Controls.Add(this.fieldRef_checkBox);
            this.Controls.Add(this.fieldMfg_checkBox);
            this.Controls.Add(this.fieldVisualReference_checkBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EMSortForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sort Effects Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Turns the sort on or off.
        /// </summary>
        public System.Windows.Forms.CheckBox applySort_checkBox;
        private System.Windows.Forms.Label order_label;
        /// <summary>
        /// Sorts by Type.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldType_checkBox;
        /// <summary>
        /// Sorts by Caliber.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldCaliber_checkBox;
        /// <summary>
        /// Sorts by Duration.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldDuration_checkBox;
        /// <summary>
        /// Sorts by Description.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldEffectDescription_checkBox;
        /// <summary>
        /// Sorts by Ref.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldRef_checkBox;
        /// <summary>
        /// Sorts by Mfg.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldMfg_checkBox;
        /// <summary>
        /// Sorts by Visual Reference.
        /// </summary>
        public System.Windows.Forms.CheckBox fieldVisualReference_checkBox;
        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
