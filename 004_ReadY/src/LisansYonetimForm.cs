/*
 * Shows the current license state and lets the user enter a site key, remove the license, or
 * transfer it to or from another computer. Every license read and write goes to the
 * LisansKontrolForm passed into the constructor. The constructor fills the captions and message
 * texts from an XML language file, then reads the license status and site code. Each action that
 * changes the license calls MevcutLisansAl and SiteCodeAl again and refreshes the form. The
 * lisansli flag that MevcutLisansAl fills decides which menu items are enabled.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using XMLArayuz;

namespace ReadY
{
    public partial class LisansYonetimForm : Form
    {
        #region Değişkenler
        /// <summary>
        /// The license controller shared with the caller; it is also handed to each
        /// LisansTransferForm this form opens.
        /// </summary>
        private readonly LisansKontrolForm lisansKontrolForm;
        /// <summary>
        /// Filled by ref inside MevcutLisansAl; it stays false until that first call returns.
        /// </summary>
        private bool lisansli;
        /// <summary>
        /// Kept so that transfer forms opened later use the same language and language file as this
        /// form.
        /// </summary>
        private readonly string dil;
        private readonly string dilDosyaLocation;

        /// <summary>
        /// Localized message texts filled by DilAl; they are null until then, so DilAl must run
        /// before any handler can show them.
        /// </summary>
        private string sSiteKeyBos;
        private string sSiteKeyBosBaslik;
        private string sLisansOK;
        private string sLisansOKBaslik;
        private string sLisansHataBaslik;
        private string sLisansHata_1;
        private string sLisansHata_2;
        private string sLisansHata_Genel;

        private string sKillLicense;
        private string sKillLicenseBaslik;
        private string sKillLicenseOK;
        private string sKillLicenseOKBaslik;
        private string sKillLicenseError;
        private string sKillLicenseErrorBaslik;
        /// <summary>
        /// Passed to LisansTransferForm to tell it whether this computer receives (LisansAl) or
        /// gives away (LisansVer) the license.
        /// </summary>
        public enum TransferTipi
        {
            LisansAl,
            LisansVer
        };

        #endregion

        #region Constructor

        public LisansYonetimForm(string seciliDil, string DilDosyasiLocation, LisansKontrolForm licenseKF)
        {
            // Must run first, because DilAl and MevcutLisansAl write to the controls it creates.
            InitializeComponent();

            lisansKontrolForm = licenseKF;
            lisansli = false;
            dil = seciliDil;
            dilDosyaLocation = DilDosyasiLocation;

            DilAl(seciliDil, DilDosyasiLocation);

            // Gives the controller the same language, so texts it produces, such as the one from
            // MevcutLisansAl, match this form.
            lisansKontrolForm.DiliYukle(seciliDil, DilDosyasiLocation);

            // Reads the license state, which also sets the menu items' enabled state, before the
            // site code box is filled.
            MevcutLisansAl();
            SiteCodeAl();
        }

        #endregion

        #region Private Metodlar
        private void DilAl(string seciliDil, string dilDosyasiLocation)
        {
            // Each DegerAl call reads one key for the selected language. Message bodies have
            // "<br>" replaced with a newline for MessageBox, while titles and control captions are
            // used as read.
            var dilDosyasi = new XmlDosyasi(dilDosyasiLocation);

            Text = dilDosyasi.DegerAl("lisansTool_FormBaslik", seciliDil);
            groupBoxmevcutlisans.Text = dilDosyasi.DegerAl("lisansTool_groupBoxmevcutlisans.Text", seciliDil);
            groupBoxyenilisans.Text = dilDosyasi.DegerAl("lisansTool_groupBoxyenilisans.Text", seciliDil);
            simpleButtonValidate.Text = dilDosyasi.DegerAl("lisansTool_simpleButtonValidate.Text", seciliDil);
            sSiteKeyBos = dilDosyasi.DegerAl("lisansTool_sSiteKeyBos", seciliDil).Replace("<br>", "\n");
            sSiteKeyBosBaslik = dilDosyasi.DegerAl("lisansTool_sSiteKeyBosBaslik", seciliDil); ;
            sLisansOK = dilDosyasi.DegerAl("lisansTool_ssLisansOK", seciliDil).Replace("<br>", "\n");
            sLisansOKBaslik = dilDosyasi.DegerAl("lisansTool_sLisansOKBaslik", seciliDil); ;
            sLisansHata_1 = dilDosyasi.DegerAl("lisansTool_sLisansHata_1", seciliDil).Replace("<br>", "\n");
            sLisansHata_2 = dilDosyasi.DegerAl("lisansTool_sLisansHata_2", seciliDil).Replace("<br>", "\n");
            sLisansHata_Genel = dilDosyasi.DegerAl("lisansTool_sLisansHata_Genel", seciliDil).Replace("<br>", "\n");
            sLisansHataBaslik = dilDosyasi.DegerAl("lisansTool_sLisansHataBaslik", seciliDil); ;

            lisansYonetimiToolStripMenuItem.Text = dilDosyasi.DegerAl("lisansTool_lisansYonetimiToolStripMenuItem.Text", seciliDil);
            lisansiKaldirToolStripMenuItem.Text = dilDosyasi.DegerAl("lisansTool_lisansiKaldirToolStripMenuItem.Text", seciliDil);
            BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Text = dilDosyasi.DegerAl("lisansTool_BaskaBirBilgisayaraLisansVerToolStripMenuItem.Text", seciliDil);
            BaskaBirBilgisayardanLisansAlToolStripMenuItem.Text = dilDosyasi.DegerAl("lisansTool_BaskaBirBilgisayardanLisansAlToolStripMenuItem.Text", seciliDil);

            sKillLicense = dilDosyasi.DegerAl("lisansTool_sKillLicense", seciliDil).Replace("<br>", "\n");
            sKillLicenseBaslik = dilDosyasi.DegerAl("lisansTool_sKillLicenseBaslik", seciliDil);
            sKillLicenseOK = dilDosyasi.DegerAl("lisansTool_sKillLicenseOK", seciliDil).Replace("<br>", "\n");
            sKillLicenseOKBaslik = dilDosyasi.DegerAl("lisansTool_sKillLicenseOKBaslik", seciliDil);
            sKillLicenseError = dilDosyasi.DegerAl("lisansTool_sKillLicenseError", seciliDil).Replace("<br>", "\n");
            sKillLicenseErrorBaslik = dilDosyasi.DegerAl("lisansTool_sKillLicenseErrorBaslik", seciliDil);
        }

        private void MevcutLisansAl()
        {
            // The returned text may hold a '#': the part before it goes to the license label and
            // the part after it to the counter label. For example "A#5" shows "A" and "5"; text
            // with no '#' clears the counter label.
            var lisansSayisi = lisansKontrolForm.MevcutLisansAl(ref lisansli);
            var lisansizMi = lisansSayisi.Split(new char[] { '#' });
            labelControlMevcutLisans.Text = lisansizMi[0];
            labelControlSayacSayisi.Text = lisansizMi.Length > 1 ? lisansizMi[1] : "";

            // Runs after the controller call because it reads lisansli, which that call has just
            // updated.
            LisansManagementMenuIlklendir();
        }

        private void SiteCodeAl()
        {
            textEditsitecode.Text = lisansKontrolForm.SiteCodeAl();
        }

        /// <summary>
        /// Lisans Management Menüsünü ilklendirir
        /// </summary>
        private void LisansManagementMenuIlklendir()
        {
            // A licensed computer may remove or give away its license but not receive one; an
            // unlicensed one may only receive.
            if (lisansli)
            {
                lisansiKaldirToolStripMenuItem.Enabled = true;
                BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Enabled = true;
                BaskaBirBilgisayardanLisansAlToolStripMenuItem.Enabled = false;
            }
            else
            {
                lisansiKaldirToolStripMenuItem.Enabled = false;
                BaşkaBirBilgisayaraLisansVerToolStripMenuItem.Enabled = false;
                BaskaBirBilgisayardanLisansAlToolStripMenuItem.Enabled = true;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Onayla butonuna basıldığında ...
        /// </summary>
        private void simpleButtonValidate_Click(object sender, EventArgs e)
        {
            // girilen lisans key'i kaydediyoruz

            var sitekey = textEditsitekey.Text;

            // An empty key shows an error, and the controller is not called.
            if (sitekey.Length < 1)
            {
                MessageBox.Show(sSiteKeyBos, sSiteKeyBosBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Return codes: 0 means success, -1 and -2 each have their own message, and any
                // other value shows the general error.
                var result = lisansKontrolForm.SiteKeyKaydet(sitekey);

                if (result == 0)
                {
                    MessageBox.Show(sLisansOK, sLisansOKBaslik, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloads after success so the labels, menu items and site code show the new
                    // license.
                    MevcutLisansAl();
                    SiteCodeAl();
                    Refresh();
                }
                else if (result == -1)
                {
                    MessageBox.Show(sLisansHata_1, sLisansHataBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (result == -2)
                {
                    MessageBox.Show(sLisansHata_2, sLisansHataBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(sLisansHata_Genel, sLisansHataBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void BaşkaBirBilgisayaraLisansVerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lisansi başka bir bilgisayaraya transfer et
            var lisansTransferFm = new LisansTransferForm(dil, dilDosyaLocation, lisansKontrolForm, TransferTipi.LisansVer);
            // The dialog is modal. Only DialogResult.OK triggers a reload; any other result leaves
            // the shown state as it was.
            var dResult = lisansTransferFm.ShowDialog();

            if (dResult == DialogResult.OK)
            {
                MevcutLisansAl();
                SiteCodeAl();
                Refresh();
            }
        }

        private void BaskaBirBilgisayardanLisansAlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lisansi başka bir bilgisayaradan al
            var lisansTransferFm = new LisansTransferForm(dil, dilDosyaLocation, lisansKontrolForm, TransferTipi.LisansAl);
            // Same flow as giving a license, with the receiving direction.
            var dResult = lisansTransferFm.ShowDialog();

            if (dResult == DialogResult.OK)
            {
                MevcutLisansAl();
                SiteCodeAl();
                Refresh();
            }
        }

        private void lisansiKaldirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lisansi kaldır

            var sonuc = MessageBox.Show(sKillLicense, sKillLicenseBaslik, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

            if (sonuc == DialogResult.OK)
            {
                // Blocks the UI thread for half a second before the controller is called.
                Thread.Sleep(500); // lisans tool da chalışan thread'ler tamamlansın

                // Filled by ref with text about the removed license, which is appended to the
                // success message.
                var silinenLisans = "";

                var result = lisansKontrolForm.LisansKill(ref silinenLisans);

                if (result == 0)
                {
                    MessageBox.Show(sKillLicenseOK + silinenLisans, sKillLicenseOKBaslik, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(sKillLicenseError, sKillLicenseErrorBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Reloads after both success and failure, so the form shows whatever state the
                // controller now reports.
                MevcutLisansAl();
                SiteCodeAl();
                Refresh();
            }
        }
        #endregion

    }
}
