namespace ReadY
{
    partial class LisansYonetimForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LisansYonetimForm));
            this.labelControlsitecode = new DevExpress.XtraEditors.LabelControl();
            this.labelControlsitekey = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMevcutLisans = new DevExpress.XtraEditors.LabelControl();
            this.textEditsitecode = new DevExpress.XtraEditors.TextEdit();
            this.textEditsitekey = new DevExpress.XtraEditors.TextEdit();
            this.groupBoxmevcutlisans = new System.Windows.Forms.GroupBox();
            this.labelControlSayacSayisi = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
            this.groupBoxyenilisans = new System.Windows.Forms.GroupBox();
            this.simpleButtonValidate = new DevExpress.XtraEditors.SimpleButton();
            this.LisansTool_Fill_Panel = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lisansYonetimiToolStripMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.lisansiKaldirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaskaBirBilgisayardanLisansAlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.textEditsitecode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditsitekey.Properties)).BeginInit();
            this.groupBoxmevcutlisans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).BeginInit();
            this.groupBoxyenilisans.SuspendLayout();
            this.LisansTool_Fill_Panel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlsitecode
            // 
            this.labelControlsitecode.Location = new System.Drawing.Point(14, 22);
            this.labelControlsitecode.Name = "labelControlsitecode";
            this.labelControlsitecode.Size = new System.Drawing.Size(50, 13);
            this.labelControlsitecode.TabIndex = 1;
            this.labelControlsitecode.Text = "Site Code:";
            // 
            // labelControlsitekey
            // 
            this.labelControlsitekey.Location = new System.Drawing.Point(14, 48);
            this.labelControlsitekey.Name = "labelControlsitekey";
            this.labelControlsitekey.Size = new System.Drawing.Size(43, 13);
            this.labelControlsitekey.TabIndex = 2;
            this.labelControlsitekey.Text = "Site Key:";
            // 
            // labelControlMevcutLisans
            // 
            this.labelControlMevcutLisans.Location = new System.Drawing.Point(116, 48);
            this.labelControlMevcutLisans.Name = "labelControlMevcutLisans";
            this.labelControlMevcutLisans.Size = new System.Drawing.Size(64, 13);
            this.labelControlMevcutLisans.TabIndex = 3;
            this.labelControlMevcutLisans.Text = "Mevcut lisans";
            // 
            // textEditsitecode
            // 
            this.textEditsitecode.Location = new System.Drawing.Point(82, 19);
            this.textEditsitecode.Name = "textEditsitecode";
            this.textEditsitecode.Size = new System.Drawing.Size(282, 20);
            this.textEditsitecode.TabIndex = 4;
            // 
            // textEditsitekey
            // 
            this.textEditsitekey.Location = new System.Drawing.Point(82, 45);
            this.textEditsitekey.Name = "textEditsitekey";
            this.textEditsitekey.Size = new System.Drawing.Size(282, 20);
            this.textEditsitekey.TabIndex = 5;
            // 
            // groupBoxmevcutlisans
            // 
            this.groupBoxmevcutlisans.Controls.Add(this.labelControlSayacSayisi);
            this.groupBoxmevcutlisans.Controls.Add(this.labelControlMevcutLisans);
            this.groupBoxmevcutlisans.Controls.Add(this.pictureEditLogo);
            this.groupBoxmevcutlisans.Location = new System.Drawing.Point(12, 32);
            this.groupBoxmevcutlisans.Name = "groupBoxmevcutlisans";
            this.groupBoxmevcutlisans.Size = new System.Drawing.Size(370, 120);
            this.groupBoxmevcutlisans.TabIndex = 6;
            this.groupBoxmevcutlisans.TabStop = false;
            this.groupBoxmevcutlisans.Text = "Mevcut Lisans Bilgileri";
            // 
            // labelControlSayacSayisi
            // 
            this.labelControlSayacSayisi.Location = new System.Drawing.Point(116, 73);
            this.labelControlSayacSayisi.Name = "labelControlSayacSayisi";
            this.labelControlSayacSayisi.Size = new System.Drawing.Size(0, 13);
            this.labelControlSayacSayisi.TabIndex = 4;
            // 
            // pictureEditLogo
            // 
            this.pictureEditLogo.EditValue = global::ReadY.Properties.Resources.Ready_Logo_150_v2;
            this.pictureEditLogo.Location = new System.Drawing.Point(6, 18);
            this.pictureEditLogo.Name = "pictureEditLogo";
            this.pictureEditLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditLogo.Size = new System.Drawing.Size(100, 96);
            this.pictureEditLogo.TabIndex = 0;
            // 
            // groupBoxyenilisans
            // 
            this.groupBoxyenilisans.Controls.Add(this.simpleButtonValidate);
            this.groupBoxyenilisans.Controls.Add(this.textEditsitekey);
            this.groupBoxyenilisans.Controls.Add(this.textEditsitecode);
            this.groupBoxyenilisans.Controls.Add(this.labelControlsitekey);
            this.groupBoxyenilisans.Controls.Add(this.labelControlsitecode);
            this.groupBoxyenilisans.Location = new System.Drawing.Point(12, 158);
            this.groupBoxyenilisans.Name = "groupBoxyenilisans";
            this.groupBoxyenilisans.Size = new System.Drawing.Size(370, 107);
            this.groupBoxyenilisans.TabIndex = 7;
            this.groupBoxyenilisans.TabStop = false;
            this.groupBoxyenilisans.Text = "Yeni Lisans İşlemleri";
            // 
            // simpleButtonValidate
            // 
            this.simpleButtonValidate.Location = new System.Drawing.Point(289, 71);
            this.simpleButtonValidate.Name = "simpleButtonValidate";
            this.simpleButtonValidate.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonValidate.TabIndex = 6;
            this.simpleButtonValidate.Text = "Onayla";
            this.simpleButtonValidate.Click += new System.EventHandler(this.simpleButtonValidate_Click);
            // 
            // LisansTool_Fill_Panel
            // 
            this.LisansTool_Fill_Panel.Controls.Add(this.toolStrip1);
            this.LisansTool_Fill_Panel.Controls.Add(this.groupBoxyenilisans);
            this.LisansTool_Fill_Panel.Controls.Add(this.groupBoxmevcutlisans);
            this.LisansTool_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LisansTool_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LisansTool_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.LisansTool_Fill_Panel.Name = "LisansTool_Fill_Panel";
            this.LisansTool_Fill_Panel.Size = new System.Drawing.Size(394, 279);
            this.LisansTool_Fill_Panel.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lisansYonetimiToolStripMenuItem});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(394, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // lisansYonetimiToolStripMenuItem
            // 
            this.lisansYonetimiToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lisansYonetimiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lisansiKaldirToolStripMenuItem,
            this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem,
            this.BaskaBirBilgisayardanLisansAlToolStripMenuItem});
            this.lisansYonetimiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("lisansYonetimiToolStripMenuItem.Image")));
            this.lisansYonetimiToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lisansYonetimiToolStripMenuItem.Name = "lisansYonetimiToolStripMenuItem";
            this.lisansYonetimiToolStripMenuItem.Size = new System.Drawing.Size(92, 22);
            this.lisansYonetimiToolStripMenuItem.Text = "Lisans Yönetimi";
            // 
            // lisansiKaldirToolStripMenuItem
            // 
            this.lisansiKaldirToolStripMenuItem.Name = "lisansiKaldirToolStripMenuItem";
            this.lisansiKaldirToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.lisansiKaldirToolStripMenuItem.Text = "Lisansı Kaldır";
            this.lisansiKaldirToolStripMenuItem.Click += new System.EventHandler(this.lisansiKaldirToolStripMenuItem_Click);
            // 
            // BaşkaBirBilgisayaraLisansVerToolStripMenuItem
            // 
            this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Name = "BaşkaBirBilgisayaraLisansVerToolStripMenuItem";
            this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Text = "Başka bir bilgisayara lisans transfer et";
            this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Click += new System.EventHandler(this.BaşkaBirBilgisayaraLisansVerToolStripMenuItem_Click);
            // 
            // BaskaBirBilgisayardanLisansAlToolStripMenuItem
            // 
            this.BaskaBirBilgisayardanLisansAlToolStripMenuItem.Name = "BaskaBirBilgisayardanLisansAlToolStripMenuItem";
            this.BaskaBirBilgisayardanLisansAlToolStripMenuItem.Size = new System.Drawing.Size(276, 22);
            this.BaskaBirBilgisayardanLisansAlToolStripMenuItem.Text = "Başka bir bilgisayardan lisans transfer al";
            this.BaskaBirBilgisayardanLisansAlToolStripMenuItem.Click += new System.EventHandler(this.BaskaBirBilgisayardanLisansAlToolStripMenuItem_Click);
            // 
            // LisansYonetimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(394, 279);
            this.Controls.Add(this.LisansTool_Fill_Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LisansYonetimForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LisansTool";
            ((System.ComponentModel.ISupportInitialize)(this.textEditsitecode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditsitekey.Properties)).EndInit();
            this.groupBoxmevcutlisans.ResumeLayout(false);
            this.groupBoxmevcutlisans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).EndInit();
            this.groupBoxyenilisans.ResumeLayout(false);
            this.groupBoxyenilisans.PerformLayout();
            this.LisansTool_Fill_Panel.ResumeLayout(false);
            this.LisansTool_Fill_Panel.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEditLogo;
        private DevExpress.XtraEditors.LabelControl labelControlsitecode;
        private DevExpress.XtraEditors.LabelControl labelControlsitekey;
        private DevExpress.XtraEditors.LabelControl labelControlMevcutLisans;
        private DevExpress.XtraEditors.TextEdit textEditsitecode;
        private DevExpress.XtraEditors.TextEdit textEditsitekey;
        private System.Windows.Forms.GroupBox groupBoxmevcutlisans;
        private System.Windows.Forms.GroupBox groupBoxyenilisans;
        private DevExpress.XtraEditors.SimpleButton simpleButtonValidate;
        private System.Windows.Forms.Panel LisansTool_Fill_Panel;
        private DevExpress.XtraEditors.LabelControl labelControlSayacSayisi;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton lisansYonetimiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lisansiKaldirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BaşkaBirBilgisayaraLisansVerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BaskaBirBilgisayardanLisansAlToolStripMenuItem;
    }
}
