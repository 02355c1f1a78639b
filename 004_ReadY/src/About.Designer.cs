namespace ReadY
{
    partial class About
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.labelControlCompanyWeb = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEditCompanyWeb = new DevExpress.XtraEditors.HyperLinkEdit();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControlOpticalProbe = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEdit2 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControlConverterModem = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEdit3 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControlMeter = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxCALLAREX = new System.Windows.Forms.GroupBox();
            this.groupBoxProducts = new System.Windows.Forms.GroupBox();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlAbout = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditReadY = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditLogo = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditCompanyWeb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit3.Properties)).BeginInit();
            this.groupBoxCALLAREX.SuspendLayout();
            this.groupBoxProducts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditReadY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlCompanyWeb
            // 
            this.labelControlCompanyWeb.Location = new System.Drawing.Point(7, 20);
            this.labelControlCompanyWeb.Name = "labelControlCompanyWeb";
            this.labelControlCompanyWeb.Size = new System.Drawing.Size(95, 13);
            this.labelControlCompanyWeb.TabIndex = 1;
            this.labelControlCompanyWeb.Text = "Company Web Site:";
            // 
            // hyperLinkEditCompanyWeb
            // 
            this.hyperLinkEditCompanyWeb.EditValue = "www.vendor-site.example";
            this.hyperLinkEditCompanyWeb.Location = new System.Drawing.Point(170, 16);
            this.hyperLinkEditCompanyWeb.Name = "hyperLinkEditCompanyWeb";
            this.hyperLinkEditCompanyWeb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.hyperLinkEditCompanyWeb.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEditCompanyWeb.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEditCompanyWeb.Size = new System.Drawing.Size(167, 22);
            this.hyperLinkEditCompanyWeb.TabIndex = 2;
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "www.product-one.example";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(170, 39);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.hyperLinkEdit1.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Size = new System.Drawing.Size(167, 22);
            this.hyperLinkEdit1.TabIndex = 4;
            // 
            // labelControlOpticalProbe
            // 
            this.labelControlOpticalProbe.Location = new System.Drawing.Point(7, 43);
            this.labelControlOpticalProbe.Name = "labelControlOpticalProbe";
            this.labelControlOpticalProbe.Size = new System.Drawing.Size(73, 13);
            this.labelControlOpticalProbe.TabIndex = 3;
            this.labelControlOpticalProbe.Text = "Optical Probes:";
            // 
            // hyperLinkEdit2
            // 
            this.hyperLinkEdit2.EditValue = "www.product-two.example";
            this.hyperLinkEdit2.Location = new System.Drawing.Point(170, 20);
            this.hyperLinkEdit2.Name = "hyperLinkEdit2";
            this.hyperLinkEdit2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.hyperLinkEdit2.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit2.Size = new System.Drawing.Size(167, 22);
            this.hyperLinkEdit2.TabIndex = 6;
            // 
            // labelControlConverterModem
            // 
            this.labelControlConverterModem.Location = new System.Drawing.Point(7, 24);
            this.labelControlConverterModem.Name = "labelControlConverterModem";
            this.labelControlConverterModem.Size = new System.Drawing.Size(121, 13);
            this.labelControlConverterModem.TabIndex = 5;
            this.labelControlConverterModem.Text = "Converters and Modems:";
            // 
            // hyperLinkEdit3
            // 
            this.hyperLinkEdit3.EditValue = "www.product-three.example";
            this.hyperLinkEdit3.Location = new System.Drawing.Point(170, 58);
            this.hyperLinkEdit3.Name = "hyperLinkEdit3";
            this.hyperLinkEdit3.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.hyperLinkEdit3.Properties.Appearance.Options.UseFont = true;
            this.hyperLinkEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit3.Size = new System.Drawing.Size(167, 22);
            this.hyperLinkEdit3.TabIndex = 8;
            // 
            // labelControlMeter
            // 
            this.labelControlMeter.Location = new System.Drawing.Point(7, 62);
            this.labelControlMeter.Name = "labelControlMeter";
            this.labelControlMeter.Size = new System.Drawing.Size(84, 13);
            this.labelControlMeter.TabIndex = 7;
            this.labelControlMeter.Text = "Electrcity Meters:";
            // 
            // groupBoxCALLAREX
            // 
            this.groupBoxCALLAREX.Controls.Add(this.hyperLinkEditCompanyWeb);
            this.groupBoxCALLAREX.Controls.Add(this.labelControlCompanyWeb);
            this.groupBoxCALLAREX.Location = new System.Drawing.Point(12, 137);
            this.groupBoxCALLAREX.Name = "groupBoxCALLAREX";
            this.groupBoxCALLAREX.Size = new System.Drawing.Size(356, 57);
            this.groupBoxCALLAREX.TabIndex = 9;
            this.groupBoxCALLAREX.TabStop = false;
            this.groupBoxCALLAREX.Text = "CALLAREX";
            // 
            // groupBoxProducts
            // 
            this.groupBoxProducts.Controls.Add(this.hyperLinkEdit3);
            this.groupBoxProducts.Controls.Add(this.labelControlMeter);
            this.groupBoxProducts.Controls.Add(this.hyperLinkEdit1);
            this.groupBoxProducts.Controls.Add(this.hyperLinkEdit2);
            this.groupBoxProducts.Controls.Add(this.labelControlConverterModem);
            this.groupBoxProducts.Controls.Add(this.labelControlOpticalProbe);
            this.groupBoxProducts.Location = new System.Drawing.Point(12, 200);
            this.groupBoxProducts.Name = "groupBoxProducts";
            this.groupBoxProducts.Size = new System.Drawing.Size(356, 90);
            this.groupBoxProducts.TabIndex = 10;
            this.groupBoxProducts.TabStop = false;
            this.groupBoxProducts.Text = "Products";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Appearance.BackColor = System.Drawing.Color.White;
            this.simpleButtonOK.Appearance.ForeColor = System.Drawing.Color.Black;
            this.simpleButtonOK.Appearance.Options.UseBackColor = true;
            this.simpleButtonOK.Appearance.Options.UseForeColor = true;
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonOK.Location = new System.Drawing.Point(266, 317);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(102, 83);
            this.simpleButtonOK.TabIndex = 11;
            this.simpleButtonOK.Text = "OK";
            // 
            // labelControlAbout
            // 
            this.labelControlAbout.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControlAbout.Location = new System.Drawing.Point(162, 330);
            this.labelControlAbout.Name = "labelControlAbout";
            this.labelControlAbout.Size = new System.Drawing.Size(98, 65);
            this.labelControlAbout.TabIndex = 12;
            this.labelControlAbout.Text = "READY v3.6\r\nDesigned by CALLAREX\r\n\r\nCopyright\r\n2010 - 2014";
            // 
            // pictureEditReadY
            // 
            this.pictureEditReadY.EditValue = global::ReadY.Properties.Resources.Ready_Logo_150_v2;
            this.pictureEditReadY.Location = new System.Drawing.Point(12, 296);
            this.pictureEditReadY.Name = "pictureEditReadY";
            this.pictureEditReadY.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditReadY.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditReadY.Size = new System.Drawing.Size(128, 104);
            this.pictureEditReadY.TabIndex = 13;
            // 
            // pictureEditLogo
            // 
            this.pictureEditLogo.EditValue = global::ReadY.Properties.Resources.BLUSKYlogo;
            this.pictureEditLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureEditLogo.Name = "pictureEditLogo";
            this.pictureEditLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEditLogo.Size = new System.Drawing.Size(356, 119);
            this.pictureEditLogo.TabIndex = 0;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.simpleButtonOK;
            this.ClientSize = new System.Drawing.Size(383, 412);
            this.ControlBox = false;
            this.Controls.Add(this.pictureEditLogo);
            this.Controls.Add(this.groupBoxCALLAREX);
            this.Controls.Add(this.groupBoxProducts);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.pictureEditReadY);
            this.Controls.Add(this.labelControlAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEditCompanyWeb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit3.Properties)).EndInit();
            this.groupBoxCALLAREX.ResumeLayout(false);
            this.groupBoxCALLAREX.PerformLayout();
            this.groupBoxProducts.ResumeLayout(false);
            this.groupBoxProducts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditReadY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLogo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEditLogo;
        private DevExpress.XtraEditors.LabelControl labelControlCompanyWeb;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEditCompanyWeb;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlOpticalProbe;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControlConverterModem;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit3;
        private DevExpress.XtraEditors.LabelControl labelControlMeter;
        private System.Windows.Forms.GroupBox groupBoxCALLAREX;
        private System.Windows.Forms.GroupBox groupBoxProducts;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlAbout;
        private DevExpress.XtraEditors.PictureEdit pictureEditReadY;
    }
}
