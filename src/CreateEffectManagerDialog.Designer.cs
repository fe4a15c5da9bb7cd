namespace FX_Generator
{
    partial class CreateEffectManagerDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateEffectManagerDialog));
            this.label_Calibers = new System.Windows.Forms.Label();
            this.label_Durations = new System.Windows.Forms.Label();
            this.textBox_Calibers = new System.Windows.Forms.TextBox();
            this.textBox_Durations = new System.Windows.Forms.TextBox();
            this.button_Create = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_Specify = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Calibers
            // 
            this.label_Calibers.AutoSize = true;
            this.label_Calibers.Location = new System.Drawing.Point(14, 48);
            this.label_Calibers.Name = "label_Calibers";
            this.label_Calibers.Size = new System.Drawing.Size(47, 13);
            this.label_Calibers.TabIndex = 0;
            this.label_Calibers.Text = "Calibers:";
            // 
            // label_Durations
            // 
            this.label_Durations.AutoSize = true;
            this.label_Durations.Location = new System.Drawing.Point(14, 75);
            this.label_Durations.Name = "label_Durations";
            this.label_Durations.Size = new System.Drawing.Size(55, 13);
            this.label_Durations.TabIndex = 1;
            this.label_Durations.Text = "Durations:";
            // 
            // textBox_Calibers
            // 
            this.textBox_Calibers.Location = new System.Drawing.Point(86, 45);
            this.textBox_Calibers.Name = "textBox_Calibers";
            this.textBox_Calibers.Size = new System.Drawing.Size(308, 20);
            this.textBox_Calibers.TabIndex = 2;
            this.textBox_Calibers.Text = "50,60,75,100,125,150,200,250,300";
            // 
            // textBox_Durations
            // 
            this.textBox_Durations.Location = new System.Drawing.Point(86, 72);
            this.textBox_Durations.Name = "textBox_Durations";
            this.textBox_Durations.Size = new System.Drawing.Size(308, 20);
            this.textBox_Durations.TabIndex = 3;
            this.textBox_Durations.Text = "2000,2500,3000,3250,3500,4000,5000,7000,8000";
            // 
            // button_Create
            // 
            this.button_Create.Location = new System.Drawing.Point(136, 109);
            this.button_Create.Name = "button_Create";
            this.button_Create.Size = new System.Drawing.Size(75, 23);
            this.button_Create.TabIndex = 4;
            this.button_Create.Text = "Create";
            this.button_Create.UseVisualStyleBackColor = true;
            this.button_Create.Click += new System.EventHandler(this.button_Create_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(217, 109);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label_Specify
            // 
            this.label_Specify.AutoSize = true;
            this.label_Specify.Location = new System.Drawing.Point(12, 9);
            this.label_Specify.Name = "label_Specify";
            this.label_Specify.Size = new System.Drawing.Size(372, 13);
            this.label_Specify.TabIndex = 6;
            this.label_Specify.Text = "Specify all the calibers  (in mm) and durations (in ms) separated by commas (,):";
            // 
            // CreateEffectManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 144);
            this.Controls.Add(this.label_Specify);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Create);
            this.Controls.Add(this.textBox_Durations);
            this.Controls.Add(this.textBox_Calibers);
            this.Controls.Add(this.label_Durations);
            this.Controls.Add(this.label_Calibers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateEffectManagerDialog";
            this.Text = "Create Effects Manager from Library...";
            this.Load += new System.EventHandler(this.CreateEffectManagerDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Calibers;
        private System.Windows.Forms.Label label_Durations;
        private System.Windows.Forms.Button button_Create;
        private System.Windows.Forms.Button button_Cancel;
        public System.Windows.Forms.TextBox textBox_Calibers;
        public System.Windows.Forms.TextBox textBox_Durations;
        private System.Windows.Forms.Label label_Specify;
    }
}
