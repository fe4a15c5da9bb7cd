namespace FX_Generator_Components
{
    partial class EMFilterForm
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
            this.applyFilter_checkBox = new System.Windows.Forms.CheckBox();
            this.from_label = new System.Windows.Forms.Label();
            this.to_label = new System.Windows.Forms.Label();
            this.fieldType_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.typeFrom_comboBox = new System.Windows.Forms.ComboBox();
            this.typeTo_comboBox = new System.Windows.Forms.ComboBox();
            this.fieldCaliber_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.caliberFrom_textBox = new System.Windows.Forms.TextBox();
            this.caliberTo_textBox = new System.Windows.Forms.TextBox();
            this.fieldDuration_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.durationFrom_textBox = new System.Windows.Forms.TextBox();
            this.durationTo_textBox = new System.Windows.Forms.TextBox();
            this.fieldEffectDescription_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.effectDescriptionFrom_comboBox = new System.Windows.Forms.ComboBox();
            this.effectDescriptionTo_comboBox = new System.Windows.Forms.ComboBox();
            this.fieldRef_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.refFrom_comboBox = new System.Windows.Forms.ComboBox();
            this.refTo_comboBox = new System.Windows.Forms.ComboBox();
            this.fieldMfg_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mfgFrom_comboBox = new System.Windows.Forms.ComboBox();
            this.mfgTo_comboBox = new System.Windows.Forms.ComboBox();
            this.fieldVisualReference_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.visualReferenceFrom_comboBox = new System.Windows.Forms.ComboBox();
            this.visualReferenceTo_comboBox = new System.Windows.Forms.ComboBox();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // applyFilter_checkBox
            // 
            this.applyFilter_checkBox.AutoSize = true;
            this.applyFilter_checkBox.Location = new System.Drawing.Point(12, 12);
            this.applyFilter_checkBox.Name = "applyFilter_checkBox";
            this.applyFilter_checkBox.Size = new System.Drawing.Size(80, 17);
            this.applyFilter_checkBox.TabIndex = 0;
            this.applyFilter_checkBox.Text = "Apply filter";
            this.applyFilter_checkBox.UseVisualStyleBackColor = true;
            // 
            // from_label
            // 
            this.from_label.AutoSize = true;
            this.from_label.Location = new System.Drawing.Point(150, 42);
            this.from_label.Name = "from_label";
            this.from_label.Size = new System.Drawing.Size(30, 13);
            this.from_label.TabIndex = 1;
            this.from_label.Text = "From";
            // 
            // to_label
            // 
            this.to_label.AutoSize = true;
            this.to_label.Location = new System.Drawing.Point(320, 42);
            this.to_label.Name = "to_label";
            this.to_label.Size = new System.Drawing.Size(20, 13);
            this.to_label.TabIndex = 2;
            this.to_label.Text = "To";
            // 
            // fieldType_ultraCheckEditor
            // 
            this.fieldType_ultraCheckEditor.Location = new System.Drawing.Point(12, 60);
            this.fieldType_ultraCheckEditor.Name = "fieldType_ultraCheckEditor";
            this.fieldType_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldType_ultraCheckEditor.TabIndex = 3;
            this.fieldType_ultraCheckEditor.Text = "Type";
            // 
            // typeFrom_comboBox
            // 
            this.typeFrom_comboBox.FormattingEnabled = true;
            this.typeFrom_comboBox.Location = new System.Drawing.Point(150, 60);
            this.typeFrom_comboBox.Name = "typeFrom_comboBox";
            this.typeFrom_comboBox.Size = new System.Drawing.Size(160, 21);
            this.typeFrom_comboBox.TabIndex = 4;
            // 
            // typeTo_comboBox
            // 
            this.typeTo_comboBox.FormattingEnabled = true;
            this.typeTo_comboBox.Location = new System.Drawing.Point(320, 60);
            this.typeTo_comboBox.Name = "typeTo_comboBox";
            this.typeTo_comboBox.Size = new System.Drawing.Size(160, 21);
            this.typeTo_comboBox.TabIndex = 5;
            // 
            // fieldCaliber_ultraCheckEditor
            // 
            this.fieldCaliber_ultraCheckEditor.Location = new System.Drawing.Point(12, 88);
            this.fieldCaliber_ultraCheckEditor.Name = "fieldCaliber_ultraCheckEditor";
            this.fieldCaliber_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldCaliber_ultraCheckEditor.TabIndex = 6;
            this.fieldCaliber_ultraCheckEditor.Text = "Caliber";
            // 
            // caliberFrom_textBox
            // 
            this.caliberFrom_textBox.Location = new System.Drawing.Point(150, 88);
            this.caliberFrom_textBox.Name = "caliberFrom_textBox";
            this.caliberFrom_textBox.Size = new System.Drawing.Size(160, 21);
            this.caliberFrom_textBox.TabIndex = 7;
            // 
            // caliberTo_textBox
            // 
            this.caliberTo_textBox.Location = new System.Drawing.Point(320, 88);
            this.caliberTo_textBox.Name = "caliberTo_textBox";
            this.caliberTo_textBox.Size = new System.Drawing.Size(160, 21);
            this.caliberTo_textBox.TabIndex = 8;
            // 
            // fieldDuration_ultraCheckEditor
            // 
            this.fieldDuration_ultraCheckEditor.Location = new System.Drawing.Point(12, 116);
            this.fieldDuration_ultraCheckEditor.Name = "fieldDuration_ultraCheckEditor";
            this.fieldDuration_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldDuration_ultraCheckEditor.TabIndex = 9;
            this.fieldDuration_ultraCheckEditor.Text = "Duration";
            // 
            // durationFrom_textBox
            // 
            this.durationFrom_textBox.Location = new System.Drawing.Point(150, 116);
            this.durationFrom_textBox.Name = "durationFrom_textBox";
            this.durationFrom_textBox.Size = new System.Drawing.Size(160, 21);
            this.durationFrom_textBox.TabIndex = 10;
            // 
            // durationTo_textBox
            // 
            this.durationTo_textBox.Location = new System.Drawing.Point(320, 116);
            this.durationTo_textBox.Name = "durationTo_textBox";
            this.durationTo_textBox.Size = new System.Drawing.Size(160, 21);
            this.durationTo_textBox.TabIndex = 11;
            // 
            // fieldEffectDescription_ultraCheckEditor
            // 
            this.fieldEffectDescription_ultraCheckEditor.Location = new System.Drawing.Point(12, 144);
            this.fieldEffectDescription_ultraCheckEditor.Name = "fieldEffectDescription_ultraCheckEditor";
            this.fieldEffectDescription_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldEffectDescription_ultraCheckEditor.TabIndex = 12;
            this.fieldEffectDescription_ultraCheckEditor.Text = "Description";
            // 
            // effectDescriptionFrom_comboBox
            // 
            this.effectDescriptionFrom_comboBox.FormattingEnabled = true;
            this.effectDescriptionFrom_comboBox.Location = new System.Drawing.Point(150, 144);
            this.effectDescriptionFrom_comboBox.Name = "effectDescriptionFrom_comboBox";
            this.effectDescriptionFrom_comboBox.Size = new System.Drawing.Size(160, 21);
            this.effectDescriptionFrom_comboBox.TabIndex = 13;
            // 
            // effectDescriptionTo_comboBox
            // 
            this.effectDescriptionTo_comboBox.FormattingEnabled = true;
            this.effectDescriptionTo_comboBox.Location = new System.Drawing.Point(320, 144);
            this.effectDescriptionTo_comboBox.Name = "effectDescriptionTo_comboBox";
            this.effectDescriptionTo_comboBox.Size = new System.Drawing.Size(160, 21);
            this.effectDescriptionTo_comboBox.TabIndex = 14;
            // 
            // fieldRef_ultraCheckEditor
            // 
            this.fieldRef_ultraCheckEditor.Location = new System.Drawing.Point(12, 172);
            this.fieldRef_ultraCheckEditor.Name = "fieldRef_ultraCheckEditor";
            this.fieldRef_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldRef_ultraCheckEditor.TabIndex = 15;
            this.fieldRef_ultraCheckEditor.Text = "Ref";
            // 
            // refFrom_comboBox
            // 
            this.refFrom_comboBox.FormattingEnabled = true;
            this.refFrom_comboBox.Location = new System.Drawing.Point(150, 172);
            this.refFrom_comboBox.Name = "refFrom_comboBox";
            this.refFrom_comboBox.Size = new System.Drawing.Size(160, 21);
            this.refFrom_comboBox.TabIndex = 16;
            // 
            // refTo_comboBox
            // 
            this.refTo_comboBox.FormattingEnabled = true;
            this.refTo_comboBox.Location = new System.Drawing.Point(320, 172);
            this.refTo_comboBox.Name = "refTo_comboBox";
            this.refTo_comboBox.Size = new System.Drawing.Size(160, 21);
            this.refTo_comboBox.TabIndex = 17;
            // 
            // fieldMfg_ultraCheckEditor
            // 
            this.fieldMfg_ultraCheckEditor.Location = new System.Drawing.Point(12, 200);
            this.fieldMfg_ultraCheckEditor.Name = "fieldMfg_ultraCheckEditor";
            this.fieldMfg_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldMfg_ultraCheckEditor.TabIndex = 18;
            this.fieldMfg_ultraCheckEditor.Text = "Mfg";
            // 
            // mfgFrom_comboBox
            // 
            this.mfgFrom_comboBox.FormattingEnabled = true;
            this.mfgFrom_comboBox.Location = new System.Drawing.Point(150, 200);
            this.mfgFrom_comboBox.Name = "mfgFrom_comboBox";
            this.mfgFrom_comboBox.Size = new System.Drawing.Size(160, 21);
            this.mfgFrom_comboBox.TabIndex = 19;
            // 
            // mfgTo_comboBox
            // 
            this.mfgTo_comboBox.FormattingEnabled = true;
            this.mfgTo_comboBox.Location = new System.Drawing.Point(320, 200);
            this.mfgTo_comboBox.Name = "mfgTo_comboBox";
            this.mfgTo_comboBox.Size = new System.Drawing.Size(160, 21);
            this.mfgTo_comboBox.TabIndex = 20;
            // 
            // fieldVisualReference_ultraCheckEditor
            // 
            this.fieldVisualReference_ultraCheckEditor.Location = new System.Drawing.Point(12, 228);
            this.fieldVisualReference_ultraCheckEditor.Name = "fieldVisualReference_ultraCheckEditor";
            this.fieldVisualReference_ultraCheckEditor.Size = new System.Drawing.Size(130, 21);
            this.fieldVisualReference_ultraCheckEditor.TabIndex = 21;
            this.fieldVisualReference_ultraCheckEditor.Text = "Visual Reference";
            // 
            // visualReferenceFrom_comboBox
            // 
            this.visualReferenceFrom_comboBox.FormattingEnabled = true;
            this.visualReferenceFrom_comboBox.Location = new System.Drawing.Point(150, 228);
            this.visualReferenceFrom_comboBox.Name = "visualReferenceFrom_comboBox";
            this.visualReferenceFrom_comboBox.Size = new System.Drawing.Size(160, 21);
            this.visualReferenceFrom_comboBox.TabIndex = 22;
            // 
            // visualReferenceTo_comboBox
            // 
            this.visualReferenceTo_comboBox.FormattingEnabled = true;
            this.visualReferenceTo_comboBox.Location = new System.Drawing.Point(320, 228);
            this.visualReferenceTo_comboBox.Name = "visualReferenceTo_comboBox";
            this.visualReferenceTo_comboBox.Size = new System.Drawing.Size(160, 21);
            this.visualReferenceTo_comboBox.TabIndex = 23;
            // 
            // ok_button
            // 
            this.ok_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ok_button.Location = new System.Drawing.Point(320, 266);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(75, 23);
            this.ok_button.TabIndex = 24;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(405, 266);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(75, 23);
            this.cancel_button.TabIndex = 25;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // EMFilterForm
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(500, 301);
            this.Controls.Add(this.applyFilter_checkBox);
            this.Controls.Add(this.from_label);
            this.Controls.Add(this.to_label);
            this.Controls.Add(this.fieldType_ultraCheckEditor);
            this.Controls.Add(this.typeFrom_comboBox);
            this.Controls.Add(this.typeTo_comboBox);
            this.Controls.Add(this.fieldCaliber_ultraCheckEditor);
            this.Controls.Add(this.caliberFrom_textBox);
            this.Controls.Add(this.caliberTo_textBox);
            this.Controls.Add(this.fieldDuration_ultraCheckEditor);
            this.Controls.Add(this.durationFrom_textBox);
            this.Controls.Add(this.durationTo_textBox);
            this.Controls.Add(this.fieldEffectDescription_ultraCheckEditor);
            this.Controls.Add(this.effectDescriptionFrom_comboBox);
            this.Controls.Add(this.effectDescriptionTo_comboBox);
            this.Controls.Add(this.fieldRef_ultraCheckEditor);
            this.Controls.Add(this.refFrom_comboBox);
            this.Controls.Add(this.refTo_comboBox);
            this.Controls.Add(this.fieldMfg_ultraCheckEditor);
            this.Controls.Add(this.mfgFrom_comboBox);
            this.Controls.Add(this.mfgTo_comboBox);
            this.Controls.Add(this.fieldVisualReference_ultraCheckEditor);
            this.Controls.Add(this.visualReferenceFrom_comboBox);
            this.Controls.Add(this.visualReferenceTo_comboBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EMFilterForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filter Effects Manager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Turns the filter on or off.
        /// </summary>
        public System.Windows.Forms.CheckBox applyFilter_checkBox;
        private System.Windows.Forms.Label from_label;
        private System.Windows.Forms.Label to_label;
        /// <summary>
        /// Takes Type into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldType_ultraCheckEditor;
        /// <summary>
        /// Start of the Type range.
        /// </summary>
        public System.Windows.Forms.ComboBox typeFrom_comboBox;
        /// <summary>
        /// End of the Type range.
        /// </summary>
        public System.Windows.Forms.ComboBox typeTo_comboBox;
        /// <summary>
        /// Takes Caliber into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldCaliber_ultraCheckEditor;
        /// <summary>
        /// Start of the Caliber range.
        /// </summary>
        public System.Windows.Forms.TextBox caliberFrom_textBox;
        /// <summary>
        /// End of the Caliber range.
        /// </summary>
        public System.Windows.Forms.TextBox caliberTo_textBox;
        /// <summary>
        /// Takes Duration into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldDuration_ultraCheckEditor;
        /// <summary>
        /// Start of the Duration range.
        /// </summary>
        public System.Windows.Forms.TextBox durationFrom_textBox;
        /// <summary>
        /// End of the Duration range.
        /// </summary>
        public System.Windows.Forms.TextBox durationTo_textBox;
        /// <summary>
        /// Takes Description into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldEffectDescription_ultraCheckEditor;
        /// <summary>
        /// Start of the Description range.
        /// </summary>
        public System.Windows.Forms.ComboBox effectDescriptionFrom_comboBox;
        /// <summary>
        /// End of the Description range.
        /// </summary>
        public System.Windows.Forms.ComboBox effectDescriptionTo_comboBox;
        /// <summary>
        /// Takes Ref into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldRef_ultraCheckEditor;
        /// <summary>
        /// Start of the Ref range.
        /// </summary>
        public System.Windows.Forms.ComboBox refFrom_comboBox;
        /// <summary>
        /// End of the Ref range.
        /// </summary>
        public System.Windows.Forms.ComboBox refTo_comboBox;
        /// <summary>
        /// Takes Mfg into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldMfg_ultraCheckEditor;
        /// <summary>
        /// Start of the Mfg range.
        /// </summary>
        public System.Windows.Forms.ComboBox mfgFrom_comboBox;
        /// <summary>
        /// End of the Mfg range.
        /// </summary>
        public System.Windows.Forms.ComboBox mfgTo_comboBox;
        /// <summary>
        /// Takes Visual Reference into the filter.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldVisualReference_ultraCheckEditor;
        /// <summary>
        /// Start of the Visual Reference range.
        /// </summary>
        public System.Windows.Forms.ComboBox visualReferenceFrom_comboBox;
        /// <summary>
        /// End of the Visual Reference range.
        /// </summary>
        public System.Windows.Forms.ComboBox visualReferenceTo_comboBox;
        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
