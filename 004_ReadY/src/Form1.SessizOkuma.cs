/*
 * Reads stored load-profile records from a list of scheduled meters on a worker path, marshalling
 * every screen update to the form with Invoke. YukProfiliSessizOku parses each schedule entry,
 * loads the meter row from the database, picks a reader by the meter-type text and retries it
 * until it succeeds or the attempt count runs out. For Makel, Elster and Callarex meters,
 * MakelElsterCALLAREXProfilOkuSessiz connects through an IEC driver, does the opening handshake,
 * asks for one day of records at a time and stores each batch. The methods share the dur stop
 * flag, checked between attempts, waits and days. They also share the okunmusKayit counter, so a
 * retry resumes after the days already stored. When continuous reading is switched on, the whole
 * list is read again every ten seconds.
 */
namespace ReadY
{
    using DevExpress.Skins;
    using DevExpress.LookAndFeel;
    using DevExpress.UserSkins;
    using DevExpress.XtraBars;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Customization;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGauges.Core.Base;
    using DevExpress.XtraGauges.Core.Model;
    using DevExpress.XtraGauges.Win;
    using DevExpress.XtraGauges.Win.Base;

    using DrariNix.EzHdlc;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO.Ports;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Threading;
    using System.Windows.Forms;
    using XMLArayuz;
    using log4net;
    using log4net.Config;
    using PrinterTEDAS;


    public partial class Form1 : Form
    {
        #region Sessiz Yük Profili Okuma      

        #region Metotlar
        /// <summary>
        /// Each list entry is split on '(' and ')': the text before the first parenthesis is the
        /// display name, the second piece holds dash-separated numbers, and the fourth piece is the
        /// meter ID. The schedule ID is the last piece after a '#'. For example, "A(7-3)B(12)#5"
        /// gives a name of "A", numbers "7-3", meter ID 12 and schedule ID 5.
        /// </summary>
        private void YukProfiliSessizOku(string[] okunacakSayacListesi)
        {
            // Clears the output box once, before the first meter, so the log of the previous run
            // is not mixed with this one.
            this.Invoke(new MemoEditSifirlaDelegate(MemoEditSifirla));

            // Both dates default to now. They are overwritten only when the entry carries dates,
            // so the end date passed to the readers is the current time otherwise.
            DateTime bitisTarihi = DateTime.Now;
            DateTime baslangicTarihi = DateTime.Now;
            string lokasyon = "";

            // This loop runs the whole list once. It repeats only while the continuous-read option
            // is ticked, which is checked after each full pass.
            while (true)
            {
                for (int i = 0; i < okunacakSayacListesi.Length; i++)
                {
                    string okunacakSayac = okunacakSayacListesi[i];
                    char[] ilkAyrac = new char[] { '(', ')' };
                    char[] ikinciAyrac = new char[] { '-' };
                    char[] ucuncuAyrac = new char[] { '#' };

                    string[] listeOgesi = okunacakSayac.Split(ilkAyrac);
                    string[] okunacakKayitTarihleri = listeOgesi[1].Split(ikinciAyrac);
                    string[] cizelgeParcalari = okunacakSayac.Split(ucuncuAyrac);

                    int okunacakKayit;
                    int denemeSayisi;
                    // When the day-count editor is hidden, the parenthesized part holds four
                    // fields: record count, start date, end date and attempt count. Otherwise it
                    // holds only the record count and attempt count, so "7-3" means 7 records with
                    // 3 attempts.
                    if (barEditItemOkunacakKayitGunSayisi.Visibility != BarItemVisibility.Always)
                    {
                        okunacakKayit = Convert.ToInt32(okunacakKayitTarihleri[0]);
                        baslangicTarihi = Convert.ToDateTime(okunacakKayitTarihleri[1]);
                        bitisTarihi = Convert.ToDateTime(okunacakKayitTarihleri[2]);
                        denemeSayisi = Convert.ToInt32(okunacakKayitTarihleri[3]);
                    }
                    else
                    {
                        okunacakKayit = Convert.ToInt32(okunacakKayitTarihleri[0]);
                        denemeSayisi = Convert.ToInt32(okunacakKayitTarihleri[1]);
                    }

                    int sayacID = Convert.ToInt32(listeOgesi[3]);
                    int cizelgeId = Convert.ToInt32(cizelgeParcalari[cizelgeParcalari.Length-1]);
                    // From here on the entry is reduced to its display name, which later success
                    // and failure messages use.
                    okunacakSayac = listeOgesi[0];
                    DataRow drSayac = veriTabaniIslemleri.SayacSorgula(sayacID);
                    // If the meter row is gone, the schedule is deleted and the list refreshed.
                    // The reading flag and button caption are reset, and dur is set so any further
                    // work stops. The method then returns without touching the remaining entries.
                    if (drSayac == null)
                    {
                        MessageBox.Show(sSayacSilindiHatasi, sSayacSilindiHatasiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        veriTabaniIslemleri.CizelgeSil(cizelgeId);
                        this.Invoke(new TumCizelgeleriSorgulaDelegate(TumCizelgeleriSorgula));
                        yukProfiliOkunuyor = false;
                        barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Oku.Caption", seciliDil);
                        dur = true;
                        return;
                    }

                    // Locks the controls that must not change while a load profile is being read.
                    // They are unlocked again on each stop and at the normal end.
                    this.Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading), ReadingType.YukProfili, false);


                    this.Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), Color.Black);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sOkunacakKayit + okunacakSayacListesi[i]);

                    lokasyon = Convert.ToString(drSayac["LokasyonAdi"]);
                    string sayacTipi = Convert.ToString(drSayac["SayacTipi"]);
                    string sayacSeriNo = Convert.ToString(drSayac["SayacSeriNo"]);
                    // The multiplier is parsed from text with the current culture. The reading
                    // methods pass it on when stored records are written.
                    float carpan = float.Parse(drSayac["Carpan"].ToString());
                    string haberlesmeSekli = Convert.ToString(drSayac["HaberlesmeSekli"]);
                    string fizikselAdres = "";
                    string IPno = Convert.ToString(drSayac["IPno"]);
                    string portNo = Convert.ToString(drSayac["PortNo"]);
                    int hedefHizKarsilastirma = Convert.ToInt32(drSayac["HizKarsilastirmaSuresi"]);
                    bool hedefHizSabit;
                    // A stored value of 1 means a fixed target speed. Any other integer means it
                    // is not fixed.
                    if (int.Parse(drSayac["HedefHizSabit"].ToString()) == 1) hedefHizSabit = true; else hedefHizSabit = false;
                    int hedefHiz = int.Parse(drSayac["HedefHiz"].ToString());
                    // Nullable columns fall back to defaults: an empty COM port, address or
                    // password, a baud rate of -1 and a period of 0.
                    string comPort = "";
                    if (drSayac["ComPort"] != DBNull.Value)
                        comPort = Convert.ToString(drSayac["ComPort"]);
                    int baudRate = -1;
                    if (drSayac["BaslangicBaudHizi"] != DBNull.Value)
                        baudRate = int.Parse(drSayac["BaslangicBaudHizi"].ToString());
                    if (drSayac["FizikselAdres"] != DBNull.Value)
                        fizikselAdres = Convert.ToString(drSayac["FizikselAdres"]);
                    else fizikselAdres = "";
                    string sayacSifresi = "";
                    if (drSayac["SayacSifresi"] != DBNull.Value)
                    {
                        sayacSifresi = Convert.ToString(drSayac["SayacSifresi"]);
                    }
                    int periyot = 0;
                    if (drSayac["SayacPeriyodu"] != DBNull.Value)
                    {
                        periyot = Convert.ToInt32(drSayac["SayacPeriyodu"]);
                    }


                    // This is reset per meter, not per attempt. Because the Makel/Elster/Callarex
                    // reader starts its day loop at this field and advances it after each stored
                    // day, a later attempt skips the days already saved.
                    okunmusKayit = 0;
                    bool okundu = false;
                    // Each attempt checks dur first, so a stop request is honoured before a new
                    // connection is opened.
                    for (int denemeSayac = 0; denemeSayac < denemeSayisi; denemeSayac++)
                    {
                        if (dur)
                        {
                            this.Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading), ReadingType.YukProfili, true);
                            return;
                        }
                        // The meter type is matched by substring and tested in this order. Types
                        // matching none of the names leave okundu false, and the attempt counts as
                        // failed.
                        if (sayacTipi.Contains("Makel") || sayacTipi.Contains("Elster") || sayacTipi.Contains("Callarex"))
                        {
                            try
                            {
                                if (sayacTipi.Contains("Makel"))
                                    yukProfiliOkunacakSayacTipi = YukProfiliOkunacakSayacTipi.Makel;
                                else if (sayacTipi.Contains("Elster"))
                                    yukProfiliOkunacakSayacTipi = YukProfiliOkunacakSayacTipi.Elster;
                                else
                                    yukProfiliOkunacakSayacTipi = YukProfiliOkunacakSayacTipi.CALLAREX;


                                // The link name is compared case-insensitively with the enum
                                // names. Any value other than ETH or GPRS is treated as serial,
                                // and a name containing "RS" selects RS instead of optical.
                                if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.ETH.ToString(), true) == 0) //ETH
                                {
                                    // For ETH and GPRS, the params follow this order: IP, port,
                                    // address, fixed-speed flag, target speed, comparison time,
                                    // meter ID, multiplier, end date.
                                    // MakelElsterCALLAREXProfilOkuSessiz reads them at indices 0,
                                    // 1, 2, 6, 7 and 8.
                                    okundu = MakelElsterCALLAREXProfilOkuSessiz(yukProfiliOkunacakSayacTipi, okunacakKayit, EndeksIslemleri.HaberlesmeTipi.ETH,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacID, carpan, bitisTarihi);
                                }
                                else if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.GPRS.ToString(), true) == 0) //GPRS
                                {
                                    okundu = MakelElsterCALLAREXProfilOkuSessiz(yukProfiliOkunacakSayacTipi, okunacakKayit, EndeksIslemleri.HaberlesmeTipi.GPRS,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacID, carpan, bitisTarihi);
                                }
                                else //Serial port
                                {
                                    EndeksIslemleri.HaberlesmeTipi tip = EndeksIslemleri.HaberlesmeTipi.SERIOptik;
                                    if (haberlesmeSekli.Contains("RS"))
                                        tip = EndeksIslemleri.HaberlesmeTipi.SERIRS;

                                    // For serial, the params order is COM port, address, baud
                                    // rate, shared serial port, meter ID, multiplier, end date.
                                    // The reader casts index 3 to SerialPort and changes its baud
                                    // rate.
                                    okundu = MakelElsterCALLAREXProfilOkuSessiz(yukProfiliOkunacakSayacTipi, okunacakKayit, tip,
                                        comPort, fizikselAdres, baudRate, serialPortMain, sayacID, carpan, bitisTarihi);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception only fails this attempt. The attempt number logged
                                // is one-based, so the first try is logged as 1.
                                okundu = false;
                                Console.WriteLine(string.Format("{0} {1}", ex.Message, ex.StackTrace));
                                log.Error(string.Format("{0} okunurken {1}. denemede sorun oluştu", lokasyon, (denemeSayac + 1)));
                                log.Error(ex.StackTrace);
                            }
                        }
                        else if (sayacTipi.Contains("Kohler"))
                        {
                            try
                            {
                                if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.ETH.ToString(), true) == 0) //ETH
                                {
                                    okundu = KohlerProfilOkuSessiz(okunacakKayit, EndeksIslemleri.HaberlesmeTipi.ETH,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacID, carpan, bitisTarihi);
                                }
                                else if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.GPRS.ToString(), true) == 0) //GPRS
                                {
                                    okundu = KohlerProfilOkuSessiz(okunacakKayit, EndeksIslemleri.HaberlesmeTipi.GPRS,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacID, carpan, bitisTarihi);
                                }
                                else //Serial port
                                {
                                    EndeksIslemleri.HaberlesmeTipi tip = EndeksIslemleri.HaberlesmeTipi.SERIOptik;
                                    if (haberlesmeSekli.Contains("RS"))
                                        tip = EndeksIslemleri.HaberlesmeTipi.SERIRS;

                                    okundu = KohlerProfilOkuSessiz(okunacakKayit, tip,
                                        comPort, fizikselAdres, baudRate, serialPortMain, sayacID, carpan, bitisTarihi);
                                }
                            }
                            catch (Exception e)
                            {
                                okundu = false;
                                Console.WriteLine(string.Format("{0} {1}", e.Message, e.StackTrace));
                                log.Error(string.Format("{0} okunurken {1}. denemede sorun oluştu", lokasyon, (denemeSayac + 1)));
                                log.Error(e.StackTrace);
                            }
                        }
                        else if (sayacTipi.Contains("Actaris"))
                        {
                            // Actaris and Landis meters need the DLMS check to pass. If it fails,
                            // break leaves the attempt loop at once without retries or waits, and
                            // the meter is reported as unsuccessful.
                            if (!DLMSKontrolEt())
                            {
                                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), snoDLMSlicense);
                                okundu = false;
                                break;
                            }

                            try
                            {
                                if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.ETH.ToString(), true) == 0) //ETH
                                {
                                    // The DLMS readers also receive the serial number, password
                                    // and period. The meter ID comes after the multiplier here,
                                    // unlike in the Makel and Kohler calls.
                                    okundu = ActarisProfilOkuSessiz(okunacakKayit, EndeksIslemleri.HaberlesmeTipi.ETH,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacSeriNo, carpan, sayacID, sayacSifresi, periyot, bitisTarihi);
                                }
                                else if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.GPRS.ToString(), true) == 0) //GPRS
                                {
                                    okundu = ActarisProfilOkuSessiz(okunacakKayit, EndeksIslemleri.HaberlesmeTipi.GPRS,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacSeriNo, carpan, sayacID, sayacSifresi, periyot, bitisTarihi);
                                }
                                else //Serial port
                                {
                                    EndeksIslemleri.HaberlesmeTipi tip = EndeksIslemleri.HaberlesmeTipi.SERIOptik;
                                    if (haberlesmeSekli.Contains("RS"))
                                        tip = EndeksIslemleri.HaberlesmeTipi.SERIRS;

                                    okundu = ActarisProfilOkuSessiz(okunacakKayit, tip,
                                        comPort, fizikselAdres, baudRate, serialPortMain, sayacSeriNo, carpan, sayacID, sayacSifresi, periyot, bitisTarihi);
                                }
                            }
                            catch (Exception e)
                            {
                                okundu = false;
                                Console.WriteLine(string.Format("{0} {1}", e.Message, e.StackTrace));
                                log.Error(string.Format("{0} okunurken {1}. denemede sorun oluştu", lokasyon, (denemeSayac + 1)));
                                log.Error(e.StackTrace);
                            }
                        }
                        else if (sayacTipi.Contains("Landis"))
                        {
                            if (!DLMSKontrolEt())
                            {
                                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), snoDLMSlicense);
                                okundu = false;
                                break;
                            }

                            try
                            {
                                if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.ETH.ToString(), true) == 0) //ETH
                                {
                                    okundu = LandisProfilOkuSessiz(okunacakKayit, EndeksIslemleri.HaberlesmeTipi.ETH,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacSeriNo, carpan, sayacID, sayacSifresi, periyot, bitisTarihi);
                                }
                                else if (string.Compare(haberlesmeSekli, EndeksIslemleri.HaberlesmeTipi.GPRS.ToString(), true) == 0) //GPRS
                                {
                                    okundu = LandisProfilOkuSessiz(okunacakKayit, EndeksIslemleri.HaberlesmeTipi.GPRS,
                                        IPno, portNo, fizikselAdres, hedefHizSabit, hedefHiz, hedefHizKarsilastirma, sayacSeriNo, carpan, sayacID, sayacSifresi, periyot, bitisTarihi);
                                }
                                else //Serial port
                                {
                                    EndeksIslemleri.HaberlesmeTipi tip = EndeksIslemleri.HaberlesmeTipi.SERIOptik;
                                    if (haberlesmeSekli.Contains("RS"))
                                        tip = EndeksIslemleri.HaberlesmeTipi.SERIRS;

                                    okundu = LandisProfilOkuSessiz(okunacakKayit, tip,
                                        comPort, fizikselAdres, baudRate, serialPortMain, sayacSeriNo, carpan, sayacID, sayacSifresi, periyot, bitisTarihi);
                                }
                            }
                            catch (Exception e)
                            {
                                okundu = false;
                                Console.WriteLine(string.Format("{0} {1}", e.Message, e.StackTrace));
                                log.Error(string.Format("{0} okunurken {1}. denemede sorun oluştu", lokasyon, (denemeSayac + 1)));
                                log.Error(e.StackTrace);
                            }
                        }
                        // A one-off read that succeeds removes its schedule and refreshes the
                        // list. In continuous mode the schedule is kept so the next pass reads it
                        // again.
                        if (okundu && !(bool)barEditItemContinuousRead.EditValue)
                        {
                            veriTabaniIslemleri.CizelgeSil(cizelgeId);
                            this.Invoke(new TumCizelgeleriSorgulaDelegate(TumCizelgeleriSorgula));
                            break;
                        }
                        if (okundu) break;

                        // Between attempts the method waits 120 seconds in one-second steps, so a
                        // stop request takes effect within about a second. No wait follows the
                        // last attempt.
                        if (denemeSayac + 1 < denemeSayisi)
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sDenemeNo + (denemeSayac + 1) + sBasarisizMesaji);
                            for (int i2 = 0; i2 < 120; i2++)
                            {
                                Thread.Sleep(1000);
                                if (dur)
                                {
                                    this.Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading), ReadingType.YukProfili, true);
                                    barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Oku.Caption", seciliDil);
                                    return;
                                }
                            }
                        }// sleep done.
                    }

                    // One summary line per meter reports whether any attempt succeeded.
                    if (!okundu)
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sKayit + okunacakSayac + sTrialsUnsuccessfull);
                    }
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sKayit + okunacakSayac + sTrialsSuccessfull);
                    }
                }
                if (!(bool)barEditItemContinuousRead.EditValue)
                {
                    break;
                }
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), "#################################");
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sCizelgeTekrarlanacakMesaji);
                this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), "#################################");
                // Pause between passes of a continuous read.
                Thread.Sleep(10000);  //10 sn
            }
            // Normal end of the run: clears the reading flag, unlocks the controls and restores
            // the button caption.
            yukProfiliOkunuyor = false;
            this.Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading), ReadingType.YukProfili, true);
            barButtonItemYukProfiliOku.Caption = mevcutDilDosyasi.DegerAl("YukProfili_barButtonItemyukProfiliOku_Oku.Caption", seciliDil);
        }

        /// <summary>
        /// Writes the given message and the exception text to the output box and logs both with the
        /// stack trace. It always returns false, so connection failures can be returned directly as
        /// the read result.
        /// </summary>
        private bool ExceptionAninda(string mesaj, string exceptionMesaj, string exceptionStackTrace)
        {
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), mesaj);
            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), exceptionMesaj);
            Console.WriteLine(string.Format("Sayaca baglanirken hata olustu. \n{0} {1}", exceptionMesaj ,exceptionStackTrace));
            log.Error(string.Format("Sayaca baglanirken hata olustu. \n{0} {1}", exceptionMesaj, exceptionStackTrace));
            return false;
        }

        /// <summary>
        /// Returns true only when every day from okunmusKayit up to okunacakKayit minus one is read
        /// and stored. Any failed request, exception or stop disconnects and returns false. The
        /// layout of parametreler depends on the link type, as set by the caller.
        /// </summary>
        private bool MakelElsterCALLAREXProfilOkuSessiz(YukProfiliOkunacakSayacTipi yukProfiliOkunacakSayacTipi, int okunacakKayit, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi,
            params object[] parametreler)
        {
            IECDriver iecDriver;
            // Callarex is the only driver built with the shared serial port passed by reference.
            if (yukProfiliOkunacakSayacTipi == YukProfiliOkunacakSayacTipi.Makel)
                iecDriver = new Makel();
            else if (yukProfiliOkunacakSayacTipi == YukProfiliOkunacakSayacTipi.Elster)
                iecDriver = new Elster();
            else iecDriver = new Callarex(ref serialPortMain);
            string donenData = "";
            bool okundu = true;

            // The link type and the address or port in use are kept in form fields for other code
            // paths to see.
            aktifOkunanYukProfiliSayacHaberlesmeTipi = haberlesmeTipi.ToString();
            string fizikselAdres;
            int sayacID;
            float carpan;
            DateTime bitisTarihi;
            // Network and serial calls place the address, meter ID, multiplier and end date at
            // different indices. For example, the meter ID is index 6 for ETH but index 4 for
            // serial.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                fizikselAdres = (string)parametreler[2];
                sayacID = (int)parametreler[6];
                carpan = (float)parametreler[7];
                aktifOkunanYukProfiliSayaciIpNo = (string)parametreler[0];
                aktifOkunanYukProfiliSayaciPortNo = (string)parametreler[1];
                bitisTarihi = (DateTime)parametreler[8];
            }
            else
            {
                fizikselAdres = (string)parametreler[1];
                sayacID = (int)parametreler[4];
                carpan = (float)parametreler[5];
                aktifOkunanYukProfiliSayaciComPort = (string)parametreler[0];
                bitisTarihi = (DateTime)parametreler[6];
            }

            this.BarStaticItemInit(seciliDil);
            z.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), string.Format("{0}{1})", this.sIslemTarihi, DateTime.Now));
            // One-second pause after the timestamp line before connecting.
            Thread.Sleep(1000);

            z.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sBaglaniliyor);
            try
            {
                // Every exception from connecting triggers a disconnect before a false result. A
                // port that cannot be opened gets its own message, while socket and other errors
                // share the cannot-connect message.
                iecDriver.SayaclaBaglantiKur(haberlesmeTipi, parametreler);
            }
            catch (System.UnauthorizedAccessException ex)
            {
                iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return ExceptionAninda(sPortAcilamadi, ex.Message, ex.StackTrace);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return ExceptionAninda(sBaglanamadi, ex.Message, ex.StackTrace);
            }
            catch (Exception ex)
            {
                iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return ExceptionAninda(sBaglanamadi, ex.Message, ex.StackTrace);
            }

            z.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sBaglandi);
            // Two-second pause after connecting, before the opening query is sent.
            Thread.Sleep(2000);

            try
            {
                // The opening query uses the physical address, and its reply is confirmed before
                // any profile request. For non-Callarex meters on serial links, the port then
                // switches to the baud rate the driver found, followed by a 250 ms settle time.
                donenData = iecDriver.IlkSorguYolla(fizikselAdres);
                iecDriver.IlkCevapOnaylama(donenData, haberlesmeTipi, parametreler);

                // / CALLAREX RS de buldugu baudrate ile okuyor
                if(yukProfiliOkunacakSayacTipi != YukProfiliOkunacakSayacTipi.CALLAREX)
                {
                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                    {
                        ((SerialPort)parametreler[3]).BaudRate = iecDriver.bulunanBaudRate;
                        Thread.Sleep(250);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the handshake disconnects and returns false without a message in
                // the output box, so only the console and log show it.
                Console.WriteLine(string.Format("Ilk sorgu ve ilk cevapta hata olustu. \n{0}\n {1}", ex.Message ,ex.StackTrace));
                log.Error(string.Format("Ilk sorgu ve ilk cevapta hata olustu.\n{0} {1}", ex.Message, ex.StackTrace));
                iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return false;
            }

            this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), sYukProfiliKayitlariOkunacakMesaji);
            List<YukProfiliKaydi> yukProfili = new List<YukProfiliKaydi>();

            // Starts true so the first day reuses the handshake already done. After each GPRS day
            // it is cleared, so every later GPRS day ends the session and repeats the opening
            // query and confirmation before its request.
            bool gprsFlag = true;
            for (int i = okunmusKayit; i < okunacakKayit; i++)
            {
                try
                {
                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS && !gprsFlag)
                    {
                        iecDriver.HaberlesmeyiSonlandir();
                        Thread.Sleep(1000);
                        donenData = iecDriver.IlkSorguYolla(fizikselAdres);
                        iecDriver.IlkCevapOnaylama(donenData, haberlesmeTipi, parametreler);
                    }

                    // Network links get a one-second gap before each day's request.
                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH)
                    {
                        Thread.Sleep(1000);
                    }

                    // A fresh list per day keeps the catch block from storing the previous day's
                    // records a second time.
                    yukProfili = new List<YukProfiliKaydi>();
                    // The loop index is passed as the day offset, counted back from the end date,
                    // so i = 0 asks for the most recent day.
                    okundu =
                            iecDriver.YukProfiliSor(i, bitisTarihi, ref yukProfili);
                    if (okundu)
                    {
                        if (yukProfili.Count > 0)
                        {
                            // Records are reversed before storing, and written with the meter's
                            // multiplier.
                            yukProfili.Reverse();

                            veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, yukProfili, carpan);
                        }
                        // The message shows the one-based day, so i = 0 reports 1. The counter
                        // advances only here. With okunacakKayit = 7, if days 0 to 2 succeed and
                        // day 3 fails, okunmusKayit is 3 and the next attempt loops i from 3 to 6.
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), (i + 1) + sGunOncekiKayitlarOkundu);
                        this.okunmusKayit++;
                    }
                    else
                    {
                        // A negative answer for a day ends the whole read. Days already stored
                        // stay counted in okunmusKayit.
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), (i + 1) + sGunOncekiKayitlarOkunamadi);
                        iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // On an exception, any records already gathered for this day are still stored.
                    // The counter is not advanced, so the next attempt asks for this day again.
                    if (yukProfili.Count > 0)
                    {
                        yukProfili.Reverse();
                        veriTabaniIslemleri.YeniDegerleriTabloyaEkle(sayacID, yukProfili, carpan);
                    }
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), (i + 1) + sGunOnceHataOlustu);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeTersYaz), ex.Message);
                    Console.WriteLine(string.Format("Yuk profili okunurken hata olustu. \n{0}\n{1}", ex.Message ,ex.StackTrace));
                    log.Error(string.Format("Yuk profili okunurken hata olustu.\n{0}\n{1}", ex.Message , ex.StackTrace));
                    iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                    return false;
                }
                // GPRS adds a 500 ms pause after each day and clears gprsFlag, which forces a
                // fresh handshake before the next day.
                if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
                {
                    Thread.Sleep(500);
                    gprsFlag = false;
                }
               
                
                // A stop request is checked after each stored day, so at most one more day is read
                // once dur is set.
                if (dur)
                {
                    iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                    return false;
                }
            }
            // After the last day the link is closed and the read reports success.
            iecDriver.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
            return true;
        }
        #endregion

        #endregion

    }
}
