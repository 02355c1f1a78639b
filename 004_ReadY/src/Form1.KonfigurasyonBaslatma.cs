/*
 * Checks the input for meter configuration commands and runs each command on a background thread.
 * A ribbon click handler asks for confirmation and validates its inputs. It then disables the
 * configuration and reading buttons and starts a thread, stored in the shared field t, that calls
 * KonfigurasyonYap with the command type. KonfigurasyonYap loads the selected meter's database
 * row, chooses Ethernet, GPRS or serial transport from its HaberlesmeSekli column, and packs the
 * connection settings into an object array for the overload that talks to the meter. When that
 * returns, it re-enables both button groups through Invoke; the small Setle/Oku wrappers take the
 * same path without a new thread.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using log4net;
using static ReadY.Callarex;

namespace ReadY
{
    public partial class Form1 : Form
    {
        #region DEMAND PERIYOT KONFIGRASYON

        
        /// <summary>
        /// Checks, in this order, that a meter is chosen, a meter password is typed, the demand
        /// period option is enabled and a period is selected. The first failing check shows its
        /// message and returns false, so the user sees one missing input at a time. An unexpected
        /// exception is logged with its stack trace and also yields false.
        /// </summary>
        bool CheckDemandPeriyotBilgileri()
        {
            try
            {
                if (barEditItemCallarexSayaclar.EditValue == null || barEditItemCallarexSayaclar.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sKonfigurasyonIcinSayacGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (barEditItemSayacSifresi.EditValue == null || barEditItemSayacSifresi.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sSayacSifresiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (!checkEditPeriyodSecimi.Checked)
                {
                    MessageBox.Show(sDemandPeriyodEnableEdiniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (comboBoxDemandPeriyodSecimi.SelectedItem == null || comboBoxDemandPeriyodSecimi.SelectedItem.ToString().Length == 0)
                {
                    MessageBox.Show(sDemandPeriyodunuSeciniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
                return false;
            }
        }

        #endregion

        private void barButtonItemTarihSetEt_ItemClick(object sender, ItemClickEventArgs e)
        {
            KonfigurasyonTipi konfigürasyonTipi = KonfigurasyonTipi.TARIH;
            // Invoke runs the colour reset synchronously on the UI thread before the confirmation,
            // so the memo text is black again for the new command.
            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), new object[] { Color.Black });

            try
            {
                DialogResult dialogResult = MessageBox.Show(sTarihSetEtKonfirmasyonMesaji, "", MessageBoxButtons.YesNo);
                // With Yes/No buttons only Yes lets the command continue.
                if (dialogResult == DialogResult.No) return;
           
                if (!CheckTarihBilgileri()) return;

                // Both button groups are disabled before the thread starts, so a second click
                // cannot begin another configuration while this one runs; KonfigurasyonYap turns
                // them back on when it finishes.
                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                // The lambda passes TARIH directly; the local konfigürasyonTipi is only used for
                // the error report below.
                t = new Thread(() =>
                {
                    this.KonfigurasyonYap(KonfigurasyonTipi.TARIH);
                });
                t.Start();
            }
            catch (Exception ex)
            {
                // This catch covers the dialog, the validation and the thread start; an exception
                // raised inside the thread body does not reach it.
                CALLAREXConfigExceptionAninda(konfigürasyonTipi, ex.StackTrace, ex.Message);
            }
           
         }

        /// <summary>
        /// Switches all seven configuration ribbon buttons together: false before a job starts,
        /// true through Invoke after it ends.
        /// </summary>
        void KonfigurasyonButonlariniEnableDisable(bool isEnabled)
        {
            barButtonItemSaatSetEt.Enabled = isEnabled;
            barButtonItemTarihSetEt.Enabled = isEnabled;
            barButtonItemSifreSetEt.Enabled = isEnabled;
            barButtonItemDemandPeriyodSetEt.Enabled = isEnabled;
            barButtonItemManuelReset.Enabled = isEnabled;
            barButtonItemTarifeOku.Enabled = isEnabled;
            barButtonItemTarifeSetEt.Enabled = isEnabled;
        }
        /// <summary>
        /// Also disabled during configuration so that no load profile, continuous or fast read runs
        /// at the same time.
        /// </summary>
        void OkumaButonlariEnableDisable(bool isEnabled)
        {
            barButtonItemYukProfiliOku.Enabled = isEnabled;
            barEditItemContinuousRead.Enabled = isEnabled;
            barButtonItemFastOku.Enabled = isEnabled;
        }
        /// <summary>
        /// Same flow as the date handler, with the SAAT type and CheckSaatBilgileri as the
        /// validation step.
        /// </summary>
        private void barButtonItemSaatSetEt_ItemClick(object sender, ItemClickEventArgs e)
        {
            KonfigurasyonTipi konfigürasyonTipi = KonfigurasyonTipi.SAAT;
            this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), new object[] { Color.Black });

            try
            {
                DialogResult dialogResult = MessageBox.Show(sSaatSetEtKonfirmasyonMesaji, "", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.No) return;
                if (!CheckSaatBilgileri()) return;

                KonfigurasyonButonlariniEnableDisable(false);
                OkumaButonlariEnableDisable(false);
                t = new Thread(() =>
                {
                    this.KonfigurasyonYap(KonfigurasyonTipi.SAAT);
                });
                t.Start();
 
            }
            catch (Exception ex)
            {
                CALLAREXConfigExceptionAninda(konfigürasyonTipi, ex.StackTrace, ex.Message);
            }
        }

        /// <summary>
        /// Runs on the worker thread started by a click handler. It looks up the meter ID selected
        /// in the UI and reads that meter's row. If the row is gone, it reports the deletion and
        /// re-enables the buttons itself before returning, because the normal re-enable at the end
        /// of the method is skipped on that path.
        /// </summary>
        void KonfigurasyonYap(KonfigurasyonTipi konfigurasyonTipi)
        {
            int iCallarexSayacID  = SeciliCallarexSayacinIdsiniAl();
            DataRow dataRowSayac = veriTabaniIslemleri.SayacSorgula(iCallarexSayacID);
            if (dataRowSayac == null)
            {
                MessageBox.Show(sKonfigurasyonYapilacakSayacSilindiHatasi, sKonfigurasyonHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.Invoke(new MethodInvoker(() =>
                {
                    KonfigurasyonButonlariniEnableDisable(true);
                    OkumaButonlariEnableDisable(true);
                }));
                return;
            }
            // The multiplier is parsed with float.Parse, so a non-numeric value throws here
            // instead of taking a default.
            float fCarpan = float.Parse(dataRowSayac["Carpan"].ToString());
    
            string haberlesmeSekli = System.Convert.ToString(dataRowSayac["HaberlesmeSekli"]);
            string sComPort = "", sFizikselAdres = "";
            string ip = System.Convert.ToString(dataRowSayac["IPno"]);
            string ethport = System.Convert.ToString(dataRowSayac["PortNo"]);
            int hizKarsilastirmaZamani = System.Convert.ToInt32(dataRowSayac["HizKarsilastirmaSuresi"]);
            bool hedefHizSabit;
            // Only the stored value 1 means the target speed is fixed; 0, 2 or any other integer
            // gives false.
            if (int.Parse(dataRowSayac["HedefHizSabit"].ToString()) == 1)
                hedefHizSabit = true;
            else
                hedefHizSabit = false;
            int hedefhiz = int.Parse(dataRowSayac["HedefHiz"].ToString());
            

            // Nullable columns get fallbacks: a missing COM port or physical address becomes an
            // empty string and a missing start baud becomes -1.
            if (dataRowSayac["ComPort"] != DBNull.Value) sComPort = System.Convert.ToString(dataRowSayac["ComPort"]); else sComPort = "";
            int baslangicBaudHizi;
            if (dataRowSayac["BaslangicBaudHizi"] != DBNull.Value) baslangicBaudHizi = int.Parse(dataRowSayac["BaslangicBaudHizi"].ToString()); else baslangicBaudHizi = -1;

            if (dataRowSayac["FizikselAdres"] != DBNull.Value) sFizikselAdres = System.Convert.ToString(dataRowSayac["FizikselAdres"]); else sFizikselAdres = "";
            EndeksIslemleri.HaberlesmeTipi haberlesmeTipi;
            // ETH and GPRS are matched case-insensitively and receive the same eight-item array
            // (ip, port, physical address, fixed-speed flag, target speed, comparison time, meter
            // ID, multiplier); only the HaberlesmeTipi value tells them apart.
            if (string.Compare(haberlesmeSekli, "ETH", true) == 0)
            {
                KonfigurasyonYap(konfigurasyonTipi, EndeksIslemleri.HaberlesmeTipi.ETH, new object[] { ip, ethport, sFizikselAdres, hedefHizSabit, hedefhiz, hizKarsilastirmaZamani, iCallarexSayacID,fCarpan });
            }
            else if (string.Compare(haberlesmeSekli, "GPRS", true) == 0)
            {
                KonfigurasyonYap(konfigurasyonTipi, EndeksIslemleri.HaberlesmeTipi.GPRS, new object[] { ip, ethport, sFizikselAdres, hedefHizSabit, hedefhiz, hizKarsilastirmaZamani, iCallarexSayacID, fCarpan });
            }
            else
            {
                // Any other value is serial: optical by default, RS when the text contains "RS" (a
                // case-sensitive test). For example "RS485" gives SERIRS and "SERI" gives
                // SERIOptik. Serial takes a different six-item array that also carries the shared
                // serialPortMain.
                haberlesmeTipi = EndeksIslemleri.HaberlesmeTipi.SERIOptik;
                if (haberlesmeSekli.Contains("RS")) haberlesmeTipi = EndeksIslemleri.HaberlesmeTipi.SERIRS;
                KonfigurasyonYap(konfigurasyonTipi, haberlesmeTipi, new object[] { sComPort, sFizikselAdres, baslangicBaudHizi, serialPortMain, iCallarexSayacID, fCarpan });
            }
            // Invoke marshals the re-enable to the UI thread, since this method runs on a worker
            // thread.
            this.Invoke(new KonfigurasyonButonlariniEnableDisableDelegate(KonfigurasyonButonlariniEnableDisable), true);
            this.Invoke(new OkumaButonlariEnableDisableDelegate(OkumaButonlariEnableDisable), true);

        }

        /// <summary>
        /// Unlike the click handlers, these wrappers call KonfigurasyonYap on the caller's own
        /// thread and block until it finishes. The return value is always 0, whatever the outcome.
        /// </summary>
        int DemandPeriyodSetle()
        {
            this.KonfigurasyonYap(KonfigurasyonTipi.DEMANDPERIYOD);
            return 0;
        }

        int SifreSetle()
        {
            this.KonfigurasyonYap(KonfigurasyonTipi.SIFRE);
            return 0;
        }

        int ManuelReset()
        {
            this.KonfigurasyonYap(KonfigurasyonTipi.MANUELRESET);
            return 0;
        }

        int TarifeSetle()
        {
            this.KonfigurasyonYap(KonfigurasyonTipi.TARIFEYAZ);
            return 0;
        }

        int TarifeOku()
        {
            this.KonfigurasyonYap(KonfigurasyonTipi.TARIFEOKU);
            return 0;
        }

    }
}
