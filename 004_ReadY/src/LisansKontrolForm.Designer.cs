namespace ReadY
{
    partial class LisansKontrolForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LisansKontrolForm));
            this.labelControlLisansAciklama = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControlLisans = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControlSayacSayisi = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlLisans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlLisansAciklama
            // 
            this.labelControlLisansAciklama.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControlLisansAciklama.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControlLisansAciklama.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelControlLisansAciklama.Appearance.Options.UseBackColor = true;
            this.labelControlLisansAciklama.Appearance.Options.UseForeColor = true;
            this.labelControlLisansAciklama.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControlLisansAciklama.Location = new System.Drawing.Point(12, 286);
            this.labelControlLisansAciklama.Name = "labelControlLisansAciklama";
            this.labelControlLisansAciklama.Size = new System.Drawing.Size(127, 13);
            this.labelControlLisansAciklama.TabIndex = 2;
            this.labelControlLisansAciklama.Text = "labelControlLisansAciklama";
            // 
            // progressBarControlLisans
            // 
            this.progressBarControlLisans.Location = new System.Drawing.Point(12, 335);
            this.progressBarControlLisans.Name = "progressBarControlLisans";
            this.progressBarControlLisans.Size = new System.Drawing.Size(386, 24);
            this.progressBarControlLisans.TabIndex = 3;
            // 
            // labelControlSayacSayisi
            // 
            this.labelControlSayacSayisi.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControlSayacSayisi.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControlSayacSayisi.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.labelControlSayacSayisi.Appearance.Options.UseBackColor = true;
            this.labelControlSayacSayisi.Appearance.Options.UseForeColor = true;
            this.labelControlSayacSayisi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControlSayacSayisi.Location = new System.Drawing.Point(12, 312);
            this.labelControlSayacSayisi.Name = "labelControlSayacSayisi";
            this.labelControlSayacSayisi.Size = new System.Drawing.Size(0, 13);
            this.labelControlSayacSayisi.TabIndex = 4;
            // 
            // pictureEditLogo
            // 
            this.pictureEditLogo.EditValue = global::ReadY.Properties.Resources.Ready_Logo_150_v2;
            this.pictureEditLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureEditLogo.Name = "pictureEditLogo";
            this.pictureEditLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditLogo.Size = new System.Drawing.Size(386, 257);
            this.pictureEditLogo.TabIndex = 0;
            // 
            // LisansKontrolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(410, 380);
            this.ControlBox = false;
            this.Controls.Add(this.labelControlSayacSayisi);
            this.Controls.Add(this.pictureEditLogo);
            this.Controls.Add(this.progressBarControlLisans);
            this.Controls.Add(this.labelControlLisansAciklama);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LisansKontrolForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lisans Kontrol Aracı";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlLisans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEditLogo;
        private DevExpress.XtraEditors.LabelControl labelControlLisansAciklama;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlLisans;
        private DevExpress.XtraEditors.LabelControl labelControlSayacSayisi;

    }
}
