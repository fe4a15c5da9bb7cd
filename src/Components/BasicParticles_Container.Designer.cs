namespace FX_Generator_Components
{
    partial class BasicParticles_Container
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
            this.particles_listView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // particles_listView
            // 
            this.particles_listView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.particles_listView.HideSelection = false;
            this.particles_listView.Location = new System.Drawing.Point(0, 0);
            this.particles_listView.MultiSelect = false;
            this.particles_listView.Name = "particles_listView";
            this.particles_listView.Size = new System.Drawing.Size(300, 200);
            this.particles_listView.TabIndex = 0;
            this.particles_listView.UseCompatibleStateImageBehavior = false;
            this.particles_listView.View = System.Windows.Forms.View.List;
            this.particles_listView.SelectedIndexChanged += new System.EventHandler(this.Particles_listView_SelectedIndexChanged);
            // 
            // BasicParticles_Container
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.particles_listView);
            this.Name = "BasicParticles_Container";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView particles_listView;
    }
}
