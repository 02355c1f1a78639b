/*
 * Handles the configuration page of the form. Three checkboxes switch three 24-cell hourly tariff
 * grids (A, B and C) between editable and locked. Copy buttons duplicate grid A into grid B or
 * grid C. Each configuration button confirms with the user, validates the input, locks the
 * configuration and reading buttons, and then runs the device operation on a new thread stored in
 * the shared field t. Exceptions raised on the UI thread go to CALLAREXConfigExceptionAninda,
 * which logs them, writes them to the memo and unlocks the buttons. TarifeyiYerlestir decodes a
 * tariff structure string and a zone string into 24 hourly tariffs for one grid. Choosing a meter
 * loads its connection details from the database.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using DrariNix.EzHdlc;
using log4net;
using log4net.Config;
using System.Xml.XPath;
using DevExpress.XtraGauges.Base;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraEditors;

namespace ReadY
{

    public partial class Form1 : Form
    {
        /// <summary>
        /// Enables or disables all 24 A-grid edits together. The A checkbox handler and
        /// TarifeleriTemizle call it, so the grid's editability follows checkEditHaftaIci.
        /// </summary>
        private void textEditAEnableDisable(bool isEnabled)
        {
            textEditA1.Enabled = isEnabled;
            textEditA2.Enabled = isEnabled;
            textEditA3.Enabled = isEnabled;
            textEditA4.Enabled = isEnabled;
            textEditA5.Enabled = isEnabled;
            textEditA6.Enabled = isEnabled;
            textEditA7.Enabled = isEnabled;
            textEditA8.Enabled = isEnabled;
            textEditA9.Enabled = isEnabled;
            textEditA10.Enabled = isEnabled;
            textEditA11.Enabled = isEnabled;
            textEditA12.Enabled = isEnabled;
            textEditA13.Enabled = isEnabled;
            textEditA14.Enabled = isEnabled;
            textEditA15.Enabled = isEnabled;
            textEditA16.Enabled = isEnabled;
            textEditA17.Enabled = isEnabled;
            textEditA18.Enabled = isEnabled;
            textEditA19.Enabled = isEnabled;
            textEditA20.Enabled = isEnabled;
            textEditA21.Enabled = isEnabled;
            textEditA22.Enabled = isEnabled;
            textEditA23.Enabled = isEnabled;
            textEditA24.Enabled = isEnabled;
        }
        /// <summary>
        /// Same as the A helper, for the 24 B-grid edits, driven by checkEditCumartesi and
        /// TarifeleriTemizle.
        /// </summary>
        private void textEditBEnableDisable(bool isEnabled)
        {
            textEditB1.Enabled = isEnabled;
            textEditB2.Enabled = isEnabled;
            textEditB3.Enabled = isEnabled;
            textEditB4.Enabled = isEnabled;
            textEditB5.Enabled = isEnabled;
            textEditB6.Enabled = isEnabled;
            textEditB7.Enabled = isEnabled;
            textEditB8.Enabled = isEnabled;
            textEditB9.Enabled = isEnabled;
            textEditB10.Enabled = isEnabled;
            textEditB11.Enabled = isEnabled;
            textEditB12.Enabled = isEnabled;
            textEditB13.Enabled = isEnabled;
            textEditB14.Enabled = isEnabled;
            textEditB15.Enabled = isEnabled;
            textEditB16.Enabled = isEnabled;
            textEditB17.Enabled = isEnabled;
            textEditB18.Enabled = isEnabled;
            textEditB19.Enabled = isEnabled;
            textEditB20.Enabled = isEnabled;
            textEditB21.Enabled = isEnabled;
            textEditB22.Enabled = isEnabled;
            textEditB23.Enabled = isEnabled;
            textEditB24.Enabled = isEnabled;
        }
        /// <summary>
        /// Unchecking only locks the A edits; their text stays, so the values reappear editable
        /// when the box is checked again.
        /// </summary>
        private void checkEditHaftaIci_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditHaftaIci.Checked == false)
            {
                textEditAEnableDisable(false);
            }
            else
            {
                textEditAEnableDisable(true);
            }
        }

        /// <summary>
        /// The copy button is tied to the same checkbox, so A values can be copied into B only
        /// while the B grid is editable.
        /// </summary>
        private void checkEditCumartesi_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditCumartesi.Checked == false)
            {
                textEditBEnableDisable(false);
                simpleButtonCumartesiyeKopyala.Enabled = false;
            }
            else
            {
                textEditBEnableDisable(true);
                simpleButtonCumartesiyeKopyala.Enabled = true;
            }
        }

        /// <summary>
        /// While checkEditSistemZamani is checked, every tick overwrites the time and date editors
        /// with the current clock, so manual edits there last only until the next tick. When it is
        /// unchecked, the editors keep whatever was entered.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (checkEditSistemZamani.Checked == true)
            {

                timeEdit.Time = System.DateTime.Now;
                dateEdit1.EditValue = System.DateTime.Today;
            }
        }

        /// <summary>
        /// Both new-password boxes are enabled or disabled together with the checkbox.
        /// </summary>
        private void checkEditSifreTanimlama_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditSifreTanimlama.Checked == false)
            {

                textBoxYeniSifre.Enabled = false;
                textBoxYeniSifreTekrar.Enabled = false;
            }
            else
            {

                textBoxYeniSifre.Enabled = true;
                textBoxYeniSifreTekrar.Enabled = true;
            }

        }

        /// <summary>
        /// Each configuration button handler follows the same order: reset the memo colour,
        /// confirm, validate, lock the configuration and reading buttons, then start the device
        /// operation on a new thread. Locking before the start stops a second operation from being
        /// launched from these buttons while one runs.
        /// </summary>
        private void barButtonItemDemandPeriyodSetEt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Callarex.KonfigurasyonTipi konfigtipi = Callarex.KonfigurasyonTipi.DEMANDPERIYOD;

            // Called from the UI thread, Invoke runs MemoEditColorChange synchronously, so the
            // memo is black before any message of this run is written.
            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), System.Drawing.Color.Black);
            try
            {
                // Answering No returns before anything is disabled, so no buttons need
                // re-enabling.
                if (System.Windows.Forms.MessageBox.Show(sDemandPeriyotSetEtKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;  //if false do nothing.
                // A failed check also returns before the buttons are locked, leaving the page
                // usable for a corrected attempt.
                if (!CheckDemandPeriyotBilgileri()) return;
                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                // The field t is replaced on every click; the previous thread reference is
                // dropped, not joined.
                t = new Thread(() =>
                            {

                                        DemandPeriyodSetle();
                                });
                t.Start();
            }
            catch (Exception ex)
            {
                // The catch covers only the steps on this thread; an exception thrown inside
                // DemandPeriyodSetle occurs on the worker and does not reach it.
                CALLAREXConfigExceptionAninda(konfigtipi, ex.StackTrace,ex.Message);
            }

        }

        /// <summary>
        /// Same confirm, validate, lock and start sequence as the demand period handler, using
        /// CheckSifreBilgileri and SifreSetle.
        /// </summary>
        private void barButtonItemSifreSetEt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Callarex.KonfigurasyonTipi konfigtipi = Callarex.KonfigurasyonTipi.SIFRE;

            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), System.Drawing.Color.Black);
            try
            {
                if (System.Windows.Forms.MessageBox.Show(sSifreSetEtKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;  //if false do nothing.
                if (!CheckSifreBilgileri()) return;
                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                t = new Thread(() =>
                                {

                                    SifreSetle();
                                });
                t.Start();
            }
            catch (Exception ex)
            {
                CALLAREXConfigExceptionAninda(konfigtipi, ex.StackTrace, ex.Message);

            }
        }

        /// <summary>
        /// Same sequence again, with CheckManuelResetBilgileri for validation and ManuelReset on
        /// the worker thread.
        /// </summary>
        private void barButtonItemManuelReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Callarex.KonfigurasyonTipi konfigtipi = Callarex.KonfigurasyonTipi.MANUELRESET;

            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), System.Drawing.Color.Black);
            try
            {
                if (System.Windows.Forms.MessageBox.Show(sManuelResetKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;  //if false do nothing.
                if (!CheckManuelResetBilgileri()) return;
                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                t = new Thread(() =>
                                {
                                    ManuelReset();
                                });
                t.Start();
            }
            catch (Exception ex)
            {
                CALLAREXConfigExceptionAninda(konfigtipi, ex.StackTrace, ex.Message);

            }
        }


        /// <summary>
        /// The period combo box can be changed only while this checkbox is checked.
        /// </summary>
        private void checkEditPeriyodSecimi_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditPeriyodSecimi.Checked == false)
            {

                comboBoxDemandPeriyodSecimi.Enabled = false;
            }
            else
            {

                comboBoxDemandPeriyodSecimi.Enabled = true;
            }
        }

        /// <summary>
        /// Counterpart of the A and B helpers for the 24 C-grid edits.
        /// </summary>
        private void textEditCEnableDisable(bool isEnabled)
        {
            textEditC1.Enabled = isEnabled;
            textEditC2.Enabled = isEnabled;
            textEditC3.Enabled = isEnabled;
            textEditC4.Enabled = isEnabled;
            textEditC5.Enabled = isEnabled;
            textEditC6.Enabled = isEnabled;
            textEditC7.Enabled = isEnabled;
            textEditC8.Enabled = isEnabled;
            textEditC9.Enabled = isEnabled;
            textEditC10.Enabled = isEnabled;
            textEditC11.Enabled = isEnabled;
            textEditC12.Enabled = isEnabled;
            textEditC13.Enabled = isEnabled;
            textEditC14.Enabled = isEnabled;
            textEditC15.Enabled = isEnabled;
            textEditC16.Enabled = isEnabled;
            textEditC17.Enabled = isEnabled;
            textEditC18.Enabled = isEnabled;
            textEditC19.Enabled = isEnabled;
            textEditC20.Enabled = isEnabled;
            textEditC21.Enabled = isEnabled;
            textEditC22.Enabled = isEnabled;
            textEditC23.Enabled = isEnabled;
            textEditC24.Enabled = isEnabled;
        }
        /// <summary>
        /// The C copy button follows this checkbox the same way the B button follows its own.
        /// </summary>
        private void checkEditPazar_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditPazar.Checked == false)
            {
                textEditCEnableDisable(false);
                simpleButtonPazaraKopyala.Enabled = false;
            }
            else
            {
                textEditCEnableDisable(true);
                simpleButtonPazaraKopyala.Enabled = true;
            }
        }

        /// <summary>
        /// Copies both the text and the background colour of each of the 24 A edits into the
        /// matching B edit, so cell colouring travels with the values. B's enabled state is not
        /// changed.
        /// </summary>
        private void simpleButtonCumartesiyeKopyala_Click(object sender, EventArgs e)
        {
            textEditB1.Text = textEditA1.Text;
            textEditB1.BackColor = textEditA1.BackColor;
            textEditB2.Text = textEditA2.Text;
            textEditB2.BackColor = textEditA2.BackColor;
            textEditB3.Text = textEditA3.Text;
            textEditB3.BackColor = textEditA3.BackColor;
            textEditB4.Text = textEditA4.Text;
            textEditB4.BackColor = textEditA4.BackColor;
            textEditB5.Text = textEditA5.Text;
            textEditB5.BackColor = textEditA5.BackColor;
            textEditB6.Text = textEditA6.Text;
            textEditB6.BackColor = textEditA6.BackColor;
            textEditB7.Text = textEditA7.Text;
            textEditB7.BackColor = textEditA7.BackColor;
            textEditB8.Text = textEditA8.Text;
            textEditB8.BackColor = textEditA8.BackColor;
            textEditB9.Text = textEditA9.Text;
            textEditB9.BackColor = textEditA9.BackColor;
            textEditB10.Text = textEditA10.Text;
            textEditB10.BackColor = textEditA10.BackColor;
            textEditB11.Text = textEditA11.Text;
            textEditB11.BackColor = textEditA11.BackColor;
            textEditB12.Text = textEditA12.Text;
            textEditB12.BackColor = textEditA12.BackColor;
            textEditB13.Text = textEditA13.Text;
            textEditB13.BackColor = textEditA13.BackColor;
            textEditB14.Text = textEditA14.Text;
            textEditB14.BackColor = textEditA14.BackColor;
            textEditB15.Text = textEditA15.Text;
            textEditB15.BackColor = textEditA15.BackColor;
            textEditB16.Text = textEditA16.Text;
            textEditB16.BackColor = textEditA16.BackColor;
            textEditB17.Text = textEditA17.Text;
            textEditB17.BackColor = textEditA17.BackColor;
            textEditB18.Text = textEditA18.Text;
            textEditB18.BackColor = textEditA18.BackColor;
            textEditB19.Text = textEditA19.Text;
            textEditB19.BackColor = textEditA19.BackColor;
            textEditB20.Text = textEditA20.Text;
            textEditB20.BackColor = textEditA20.BackColor;
            textEditB21.Text = textEditA21.Text;
            textEditB21.BackColor = textEditA21.BackColor;
            textEditB22.Text = textEditA22.Text;
            textEditB22.BackColor = textEditA22.BackColor;
            textEditB23.Text = textEditA23.Text;
            textEditB23.BackColor = textEditA23.BackColor;
            textEditB24.Text = textEditA24.Text;
            textEditB24.BackColor = textEditA24.BackColor;

        }

        /// <summary>
        /// Same pairwise copy of text and background colour, from the A edits into the C edits.
        /// </summary>
        private void simpleButtonPazaraKopyala_Click(object sender, EventArgs e)
        {
            textEditC1.Text = textEditA1.Text;
            textEditC1.BackColor = textEditA1.BackColor;
            textEditC2.Text = textEditA2.Text;
            textEditC2.BackColor = textEditA2.BackColor;
            textEditC3.Text = textEditA3.Text;
            textEditC3.BackColor = textEditA3.BackColor;
            textEditC4.Text = textEditA4.Text;
            textEditC4.BackColor = textEditA4.BackColor;
            textEditC5.Text = textEditA5.Text;
            textEditC5.BackColor = textEditA5.BackColor;
            textEditC6.Text = textEditA6.Text;
            textEditC6.BackColor = textEditA6.BackColor;
            textEditC7.Text = textEditA7.Text;
            textEditC7.BackColor = textEditA7.BackColor;
            textEditC8.Text = textEditA8.Text;
            textEditC8.BackColor = textEditA8.BackColor;
            textEditC9.Text = textEditA9.Text;
            textEditC9.BackColor = textEditA9.BackColor;
            textEditC10.Text = textEditA10.Text;
            textEditC10.BackColor = textEditA10.BackColor;
            textEditC11.Text = textEditA11.Text;
            textEditC11.BackColor = textEditA11.BackColor;
            textEditC12.Text = textEditA12.Text;
            textEditC12.BackColor = textEditA12.BackColor;
            textEditC13.Text = textEditA13.Text;
            textEditC13.BackColor = textEditA13.BackColor;
            textEditC14.Text = textEditA14.Text;
            textEditC14.BackColor = textEditA14.BackColor;
            textEditC15.Text = textEditA15.Text;
            textEditC15.BackColor = textEditA15.BackColor;
            textEditC16.Text = textEditA16.Text;
            textEditC16.BackColor = textEditA16.BackColor;
            textEditC17.Text = textEditA17.Text;
            textEditC17.BackColor = textEditA17.BackColor;
            textEditC18.Text = textEditA18.Text;
            textEditC18.BackColor = textEditA18.BackColor;
            textEditC19.Text = textEditA19.Text;
            textEditC19.BackColor = textEditA19.BackColor;
            textEditC20.Text = textEditA20.Text;
            textEditC20.BackColor = textEditA20.BackColor;
            textEditC21.Text = textEditA21.Text;
            textEditC21.BackColor = textEditA21.BackColor;
            textEditC22.Text = textEditA22.Text;
            textEditC22.BackColor = textEditA22.BackColor;
            textEditC23.Text = textEditA23.Text;
            textEditC23.BackColor = textEditA23.BackColor;
            textEditC24.Text = textEditA24.Text;
            textEditC24.BackColor = textEditA24.BackColor;
        }


        /// <summary>
        /// Resets all three grids to unchecked, disabled and empty; the tariff read handler calls
        /// it before starting its thread.
        /// </summary>
        private void TarifeleriTemizle()
        {
            // Setting Checked fires the handlers only when the value changes, so the explicit
            // disable calls below are still needed when a box was already unchecked.
            checkEditHaftaIci.Checked = false;
            checkEditCumartesi.Checked = false;
            checkEditPazar.Checked = false;

            textEditAEnableDisable(false);
            textEditBEnableDisable(false);
            textEditCEnableDisable(false);

            simpleButtonCumartesiyeKopyala.Enabled = false;
            simpleButtonPazaraKopyala.Enabled = false;

            TextEditAClear();
            TextEditBClear();
            TextEditCClear();


        }

        /// <summary>
        /// Turns a tariff structure string and a zone string into 24 hourly tariff numbers and
        /// passes them to the placement method chosen by type: 0 for A, 1 for B, 2 for C; any other
        /// type places nothing. tarifeStructure needs at least 8 characters and tarifeZone at least
        /// 32, or Substring throws.
        /// </summary>
        private void TarifeyiYerlestir(string tarifeStructure, string tarifeZone, int type)
        {
            // Digit i of the structure is the tariff used for zone i. A "0" digit leaves a null
            // slot, which keeps positions aligned with the zones.
            string[] tarifeler = new string[8];
            int tarifeAdetSayac = 0;
            for (int i = 0; i < 8; i++)
            {
                string a = tarifeStructure.Substring(i, 1);
                if (a.CompareTo("0") != 0)
                {
                    tarifeler[i] = a;
                    tarifeAdetSayac += 1;
                }
            }


            // Each 4-character zone group is read in turn; "9999" groups are skipped and not
            // counted.
            string[] tarifeZoneler = new string[8];
            int zoneCount = 0;
            for (int i = 0; i < 8; i++)
            {
                // Groups are stored at their own index, so zoneCount matches the filled prefix
                // only when every "9999" group comes after the real ones.
                string a = tarifeZone.Substring(i * 4, 4);
                if (a.CompareTo("9999") != 0)
                {
                    tarifeZoneler[i] = a;
                    zoneCount += 1;
                }
            }

            // Keeps the first two characters as the hour and drops a leading zero: "0630" becomes
            // "6" and "1730" becomes "17". The last two characters are ignored.
            for (int i = 0; i < zoneCount; i++)
            {
                if (tarifeZoneler[i].Substring(0, 1) == "0")
                    tarifeZoneler[i] = tarifeZoneler[i].Substring(0, 2).Substring(1, 1);
                else
                    tarifeZoneler[i] = tarifeZoneler[i].Substring(0, 2);

            }
            int[] saatlikTarifeler = new int[24];
            // A first zone at hour 0 ("0000" becomes "0") is removed by shifting the remaining
            // zones left; tarifeler is not shifted. With structure "123..." and zones
            // "0000","0600","1800", the zones become "6","18" and tariff 1 still covers the start
            // of the day.
            if (tarifeZoneler[0] == "0")
            {
                for (int i = 0; i < zoneCount; i++)
                {
                    if (i + 1 < zoneCount)
                        tarifeZoneler[i] = tarifeZoneler[i + 1];
                    else
                        tarifeZoneler[i] = null;
                }
                zoneCount -= 1;
            }

            // Holds the hour where the previous zone ended. Zone i covers the hours from here up
            // to, but not including, its own hour.
            int sonTarifeSaati = 0;

            // Worked example: structure "12300000" with zones "0600","1800" and six "9999" groups.
            // Hours 0-5 get 1, hours 6-17 get 2, and hours 18-23 stay 0 until the fill below. The
            // inner k loop rewrites the same range with the same value on each j pass, so the
            // result matches a single pass.
            for (int i = 0; i < zoneCount; i++)
            {
                for (int j = sonTarifeSaati; j < Convert.ToInt16(tarifeZoneler[i]); j++)
                {
                    for (int k = j; k < Convert.ToInt16(tarifeZoneler[i]); k++)
                        saatlikTarifeler[k] = Convert.ToInt16(tarifeler[i]);
                    sonTarifeSaati = Convert.ToInt16(tarifeZoneler[i]);
                }
            }
            // A 0 marks an hour no zone reached, because stored tariffs are nonzero digits. Those
            // hours take the tariff after the last zone, tarifeler[zoneCount], which is "3" for
            // hours 18-23 in the example above.
            for (int i = 0; i < 24; i++)
            {
                // If that slot came from a "0" digit it is null, and Convert.ToInt16 of a null
                // string returns 0, so those hours stay 0.
                if (saatlikTarifeler[i] == 0) saatlikTarifeler[i] = Convert.ToInt16(tarifeler[zoneCount]);
            }

            switch (type)
            {
                case 0:
                    TarifeYerlestirHaftaici(saatlikTarifeler);
                    break;
                case 1:
                    TarifeYerlestirCumartesi(saatlikTarifeler);
                    break;
                case 2:
                    TarifeYerlestirPazar(saatlikTarifeler);
                    break;
            }

        }
        /// <summary>
        /// Same confirm, validate, lock and start sequence, using CheckTarifeYazBilgileri for
        /// validation and TarifeSetle on the worker thread.
        /// </summary>
        private void barButtonItemTarifeSetEt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Callarex.KonfigurasyonTipi konfigtipi = Callarex.KonfigurasyonTipi.TARIFEYAZ;

            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), System.Drawing.Color.Black);
            try
            {
                if (System.Windows.Forms.MessageBox.Show(sTarifeSetEtKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) return;  //if false do nothing.
                if (!CheckTarifeYazBilgileri()) return;
                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                t = new Thread(() =>
                                {
                                    TarifeSetle();
                                });
                t.Start();
            }
            catch (Exception ex)
            {
                CALLAREXConfigExceptionAninda(konfigtipi, ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Unlike the write handlers, this read asks for no confirmation before starting.
        /// </summary>
        private void barButtonItemTarifeOku_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Callarex.KonfigurasyonTipi konfigtipi = Callarex.KonfigurasyonTipi.TARIFEOKU;

            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), System.Drawing.Color.Black);
            try
            {
                if (!CheckTarifeOkuBilgileri()) return;
                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                // The grids are cleared on the UI thread before the reading thread starts, so
                // values from an earlier read or edit are not mixed with the new ones.
                TarifeleriTemizle();
                t = new Thread(() =>
                                {
                                    TarifeOku();
                                });
                t.Start();
            }
            catch (Exception ex)
            {
                CALLAREXConfigExceptionAninda(konfigtipi, ex.StackTrace, ex.Message);

            }

        }

        /// <summary>
        /// Failure path for the configuration handlers. It logs the configuration type and stack
        /// trace to log4net and to the console, writes the general error text and then the
        /// exception message to the memo, and re-enables both button groups so a new attempt can be
        /// made.
        /// </summary>
        private void CALLAREXConfigExceptionAninda(Callarex.KonfigurasyonTipi konfigürasyonTipi, string exStack, string exMessage)
        {
            log.Error(string.Format("Hata oluştu. KonfigurasyonTipi : {0}\n{1}", konfigürasyonTipi, exStack));
            Console.Write(string.Format("Hata oluştu. KonfigurasyonTipi : {0}\n{1}", konfigürasyonTipi, exStack));
            // The general message is written first, so the memo shows it above the exception text.
            this.Invoke(new Form1.MemoEditeYazDelegate(MemoEditeYaz), sGenelhata);
            this.Invoke(new Form1.MemoEditeYazDelegate(MemoEditeYaz), exMessage);
            KonfigurasyonButonlariniEnableDisable(true);
            OkumaButonlariEnableDisable(true);
        }

        /// <summary>
        /// When another meter is chosen, loads its database row and stores its connection details
        /// in the konfigurasyonYapilanSayac fields.
        /// </summary>
        private void barEditItemCallarexSayaclar_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                int callarexSayacId = SeciliCallarexSayacinIdsiniAl();
                DataRow dataRowSayac = veriTabaniIslemleri.SayacSorgula(callarexSayacId);
                string haberlesmeSekli = Convert.ToString(dataRowSayac["HaberlesmeSekli"]);
                // The communication type is stored before the branches. An unrecognised value is
                // therefore still kept, while the address fields keep the values from the earlier
                // meter.
                konfigurasyonYapilanSayacHaberlesmeTipi = haberlesmeSekli;

                // The comparisons ignore case, so "eth" and "Eth" also match.
                if (string.Compare(haberlesmeSekli, "ETH", true) == 0)
                {
                    konfigurasyonYapilanSayacIpNo = Convert.ToString(dataRowSayac["IPno"]);
                    konfigurasyonYapilanSayacPortNo = Convert.ToString(dataRowSayac["PortNo"]);
                }
                else if (string.Compare(haberlesmeSekli, "GPRS", true) == 0)
                {
                    // GPRS reads the same IPno and PortNo columns as ETH.
                    konfigurasyonYapilanSayacIpNo = Convert.ToString(dataRowSayac["IPno"]);
                    konfigurasyonYapilanSayacPortNo = Convert.ToString(dataRowSayac["PortNo"]);
                }
                else if (string.Compare(haberlesmeSekli, "SERI", true) == 0)
                {
                    // A serial meter sets only the COM port; IP and port values from a previously
                    // chosen network meter are left as they were.
                    konfigurasyonYapilanSayacComPort = Convert.ToString(dataRowSayac["ComPort"]);

                }

                BarStaticItemInit(seciliDil);
            }
            catch (Exception ex)
            {
                // Failures are only logged with their stack trace. The fields keep whatever was
                // set before the failing step, and BarStaticItemInit is skipped.
                log.Error(ex.StackTrace);
            }
        }
    }
}
