namespace ReadY
{
    partial class LisansTransferForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LisansTransferForm));
            this.labelControlStep1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStep2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStep3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAciklama = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialogLisansTransfer = new System.Windows.Forms.FolderBrowserDialog();
            this.textEditFolder = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPrev = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditLicenseTransfer = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLicenseTransfer.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlStep1
            // 
            this.labelControlStep1.Location = new System.Drawing.Point(42, 105);
            this.labelControlStep1.Name = "labelControlStep1";
            this.labelControlStep1.Size = new System.Drawing.Size(118, 26);
            this.labelControlStep1.TabIndex = 1;
            this.labelControlStep1.Text = "1. Adım : Lisanssız hedef\r\nbilgisayardaki  işlem";
            // 
            // labelControlStep2
            // 
            this.labelControlStep2.Location = new System.Drawing.Point(305, 44);
            this.labelControlStep2.Name = "labelControlStep2";
            this.labelControlStep2.Size = new System.Drawing.Size(116, 26);
            this.labelControlStep2.TabIndex = 2;
            this.labelControlStep2.Text = "2. Adım : Lisanslı kaynak\r\nbilgisayardaki  işlem";
            // 
            // labelControlStep3
            // 
            this.labelControlStep3.Location = new System.Drawing.Point(220, 232);
            this.labelControlStep3.Name = "labelControlStep3";
            this.labelControlStep3.Size = new System.Drawing.Size(118, 26);
            this.labelControlStep3.TabIndex = 3;
            this.labelControlStep3.Text = "3. Adım : Lisanssız hedef\r\nbilgisayara lisansı alma";
            // 
            // labelControlAciklama
            // 
            this.labelControlAciklama.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlAciklama.Appearance.Options.UseFont = true;
            this.labelControlAciklama.Location = new System.Drawing.Point(12, 288);
            this.labelControlAciklama.Name = "labelControlAciklama";
            this.labelControlAciklama.Size = new System.Drawing.Size(276, 13);
            this.labelControlAciklama.TabIndex = 4;
            this.labelControlAciklama.Text = "STEP 1: Boş bir disk yerleştirip ileri tuşuna basınız";
            // 
            // textEditFolder
            // 
            this.textEditFolder.EditValue = "/";
            this.textEditFolder.Location = new System.Drawing.Point(12, 346);
            this.textEditFolder.Name = "textEditFolder";
            this.textEditFolder.Size = new System.Drawing.Size(364, 20);
            this.textEditFolder.TabIndex = 5;
            // 
            // simpleButtonBrowse
            // 
            this.simpleButtonBrowse.Location = new System.Drawing.Point(393, 343);
            this.simpleButtonBrowse.Name = "simpleButtonBrowse";
            this.simpleButtonBrowse.Size = new System.Drawing.Size(103, 23);
            this.simpleButtonBrowse.TabIndex = 6;
            this.simpleButtonBrowse.Text = "Browse";
            this.simpleButtonBrowse.Click += new System.EventHandler(this.simpleButtonBrowse_Click);
            // 
            // simpleButtonNext
            // 
            this.simpleButtonNext.Location = new System.Drawing.Point(393, 396);
            this.simpleButtonNext.Name = "simpleButtonNext";
            this.simpleButtonNext.Size = new System.Drawing.Size(103, 23);
            this.simpleButtonNext.TabIndex = 7;
            this.simpleButtonNext.Text = "İleri";
            this.simpleButtonNext.Click += new System.EventHandler(this.simpleButtonNext_Click);
            // 
            // simpleButtonPrev
            // 
            this.simpleButtonPrev.Location = new System.Drawing.Point(273, 396);
            this.simpleButtonPrev.Name = "simpleButtonPrev";
            this.simpleButtonPrev.Size = new System.Drawing.Size(103, 23);
            this.simpleButtonPrev.TabIndex = 8;
            this.simpleButtonPrev.Text = "Geri";
            this.simpleButtonPrev.Click += new System.EventHandler(this.simpleButtonPrev_Click);
            // 
            // pictureEditLicenseTransfer
            // 
            this.pictureEditLicenseTransfer.EditValue = global::ReadY.Properties.Resources.licensetransfer;
            this.pictureEditLicenseTransfer.Location = new System.Drawing.Point(12, 12);
            this.pictureEditLicenseTransfer.Name = "pictureEditLicenseTransfer";
            this.pictureEditLicenseTransfer.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditLicenseTransfer.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditLicenseTransfer.Size = new System.Drawing.Size(484, 246);
            this.pictureEditLicenseTransfer.TabIndex = 0;
            // 
            // LisansTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(508, 431);
            this.Controls.Add(this.simpleButtonPrev);
            this.Controls.Add(this.simpleButtonNext);
            this.Controls.Add(this.labelControlAciklama);
            this.Controls.Add(this.simpleButtonBrowse);
            this.Controls.Add(this.textEditFolder);
            this.Controls.Add(this.labelControlStep3);
            this.Controls.Add(this.labelControlStep2);
            this.Controls.Add(this.labelControlStep1);
            this.Controls.Add(this.pictureEditLicenseTransfer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LisansTransferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LisansTransferTool";
            ((System.ComponentModel.ISupportInitialize)(this.textEditFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLicenseTransfer.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.PictureEdit pictureEditLicenseTransfer;
        private DevExpress.XtraEditors.LabelControl labelControlStep1;
        private DevExpress.XtraEditors.LabelControl labelControlStep2;
        private DevExpress.XtraEditors.LabelControl labelControlStep3;
        private DevExpress.XtraEditors.LabelControl labelControlAciklama;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogLisansTransfer;
        private DevExpress.XtraEditors.TextEdit textEditFolder;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBrowse;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNext;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPrev;
    }
}
