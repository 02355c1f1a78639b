/*
 * Runs one configuration job, or a tariff read, against a Callarex meter and reports each step as
 * a line in a memo control, writing every line through this.Invoke. The flow is fixed: connect,
 * send an initial query built from the physical address, acknowledge the reply, and on serial
 * links switch the port to the baud rate the device object found. The meter password is then sent
 * for every job except a tariff read, and one branch chosen by the configuration type runs. Every
 * path, whether it fails or succeeds, writes a message, calls SayaclaBaglantiyiKes with the same
 * arguments used to connect, and returns.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Diagnostics;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraCharts;
using System.Reflection;
using DevExpress.XtraCharts.Printing;
using DevExpress.XtraGauges;
using DevExpress.XtraGauges.Core.Builders;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using log4net;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Base;
using System.Threading;
using DevExpress.XtraLayout.Customization;
using System.Security.AccessControl;
using System.Security.Principal;
using GemBox.Spreadsheet;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using System.Data.SQLite;
using DevExpress.XtraPrinting;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors.Controls;
using PrinterTEDAS;

namespace ReadY
{
    public partial class Form1 : Form
    {
#region KONFIGURASYONYAP
        /// <summary>
        /// Where parametreler holds its values depends on the link type. For ETH and GPRS the
        /// physical address is at index 2, and for other links it is at index 1. For SERIOptik and
        /// SERIRS the SerialPort is at index 3. The same array is passed unchanged to connect,
        /// acknowledge and disconnect, so its layout must match what Callarex expects for that link
        /// type.
        /// </summary>
        private void KonfigurasyonYap(Callarex.KonfigurasyonTipi konfigurasyonTipi, EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {

            Callarex callarexCihazi;
            string ilkCevap = "";
            bool konfigurasyonBasarili = false;
            string fizikselAdres = "";
            // Only ETH and GPRS take the address from index 2. Every other link type, including
            // both serial types, falls to the else branch and takes it from index 1.
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                fizikselAdres = (string)parametreler[2];
            }
            else
            {
                fizikselAdres = (string)parametreler[1];
            }


            // The device object is created on the form's serialPortMain, passed by ref. One
            // instance serves the whole job and is the only object that disconnect is ever called
            // on.
            callarexCihazi = new Callarex(ref serialPortMain);

            // The memo is cleared first, so it shows only the lines from this job.
            this.Invoke(new MemoEditSifirlaDelegate(MemoEditSifirla));

            // A timestamp line starts the log. The one-second pause runs before the connecting
            // message is written.
            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0}{1})", sIslemTarihi, DateTime.Now) }); Thread.Sleep(1000);
            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sBaglaniliyor });
            
            // The three catch blocks do the same thing and differ only in the first memo line.
            // UnauthorizedAccessException writes the port-could-not-be-opened text, and socket
            // errors and all other errors write the could-not-connect text. Each block still calls
            // SayaclaBaglantiyiKes before returning, even though the connection was never made.
            try
            {
                callarexCihazi.SayaclaBaglantiKur(haberlesmeTipi, parametreler);
            }
            catch (UnauthorizedAccessException ex)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sPortAcilamadi });
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { ex.Message });
                Console.WriteLine(String.Format("Sayaca baglanirken hata olustu. \n{0}\n{1}", ex.Message, ex.StackTrace));
                log.Error(String.Format("Sayaca baglanirken hata olustu. \n{0}\n{1}", ex.Message, ex.StackTrace));
                callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return;
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sBaglanamadi });
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { ex.Message });
                Console.WriteLine(String.Format("Sayaca baglanirken hata olustu. \n{0}\n{1}", ex.Message, ex.StackTrace));
                log.Error(String.Format("Sayaca baglanirken hata olustu. \n{0}\n{1}", ex.Message, ex.StackTrace));
                callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return;
            }
            catch (Exception ex)
            {
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sBaglanamadi });
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { ex.Message });
                Console.WriteLine(String.Format("Sayaca baglanirken hata olustu. \n{0} {1}", ex.Message, ex.StackTrace));
                log.Error(String.Format("Sayaca baglanirken hata olustu. \n{0} {1}", ex.Message, ex.StackTrace));
                callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return;
            }
            // Reached only when SayaclaBaglantiyiKur returned without throwing. The connected
            // message is written, followed by a one-second pause before the handshake.
            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sBaglandi });

            Thread.Sleep(1000);

            //IlkSorguyuYolla ve IlkCevabaCevapGonder fonksiyonu
            //port bulmak icin
            try
            {
                Thread.Sleep(1000);
                // The reply text from IlkSorguYolla goes straight into IlkCevapOnaylama. The
                // acknowledgement therefore depends on the exact reply to the query sent with this
                // physical address. If either call throws, the catch below ends the job before any
                // password is sent.
                ilkCevap = callarexCihazi.IlkSorguYolla(fizikselAdres);
                callarexCihazi.IlkCevapOnaylama(ilkCevap, haberlesmeTipi, parametreler);

                // bulunanBaudRate is read only after the acknowledgement, because the handshake is
                // what sets it on the device object. Only the two serial link types have their
                // port retuned. The SerialPort at parametreler[3] then runs every later exchange
                // at that rate.
                if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi ==EndeksIslemleri.HaberlesmeTipi.SERIRS)
                {
                    ((SerialPort)parametreler[3]).BaudRate = callarexCihazi.bulunanBaudRate;       //baudrate=bulunan baudRate
                    // A short pause after the baud rate change, before the password or first
                    // command is sent.
                    Thread.Sleep(100);
                }
            }
            catch (Exception ex)
            {
                // Unlike the connect failures, a handshake failure writes the general
                // configuration-error text to the memo.
                Console.WriteLine(String.Format("Ilk sorgu ve ilk cevapta hata olustu. \n{0}\n{1}", ex.Message, ex.StackTrace));
                log.Error(String.Format("Ilk sorgu ve ilk cevapta hata olustu.\n{0}\n{1}", ex.Message, ex.StackTrace));
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sKonfigurasyonHatasi });
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { ex.Message });
                callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return;
            }


            // One try block covers the password step and every configuration branch. Any exception
            // thrown by a device call or a control read lands in the catch below, which writes the
            // message and disconnects.
            try
            {
                // TARIFEOKU is the only type that skips the password. Every write-type job must
                // get true from SifreGonder before its branch runs.
                if (konfigurasyonTipi != Callarex.KonfigurasyonTipi.TARIFEOKU)
                {
                    //sifre gonder
                    string mevcutPass = (string)barEditItemSayacSifresi.EditValue;
                    // konfigurasyonBasarili is reused as the result flag of each step. After this
                    // line it stays true unless a later set call returns false.
                    konfigurasyonBasarili = callarexCihazi.SifreGonder(mevcutPass);
                    if (konfigurasyonBasarili)
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sSifreGonderildi });
                        // A half-second pause after the password is accepted, before the
                        // configuration command follows.
                        Thread.Sleep(500); //500
                    }
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sSifreHatali });
                        callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return;
                    }
                }


                //konfigrasyon

                if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.SAAT)
                {
                    // Substring(11) drops the first eleven characters of the DateTime text. The
                    // result depends on the current culture's default format. With a pattern such
                    // as dd.MM.yyyy HH:mm:ss, the ten-character date and the space are cut off,
                    // leaving HH:mm:ss. A culture whose date part is not ten characters would give
                    // a different string.
                    string yeniSaat = timeEdit.Time.ToString().Substring(11);
                    konfigurasyonBasarili = callarexCihazi.SaatSetEt(yeniSaat);
                    if (konfigurasyonBasarili)
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1}", sSaatSetEdildi, yeniSaat) });
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sSaatSetEderkenHataOlustu });
                        callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return;
                    }
                }
                else if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.TARIH)
                {
                    // The date is sent as two-digit year, month and day joined by hyphens. A
                    // four-digit year keeps only its last two digits, and a year of any other
                    // length is sent whole. A month of 7 becomes "07", while a day of 12 stays
                    // "12".
                    DateTime tarih = dateEdit1.DateTime;
                    string yil = tarih.Year + "";
                    string ay = tarih.Month + "";
                    string gun = tarih.Day + "";
                    if (yil.Length == 4) yil = yil.Substring(2);
                    if (ay.Length == 1) ay = "0" + ay;
                    if (gun.Length == 1) gun = "0" + gun;

                    string yeniTarih = string.Format("{0}-{1}-{2}", yil, ay, gun);
                    konfigurasyonBasarili = callarexCihazi.TarihSetEt(yeniTarih);
                    if (konfigurasyonBasarili)
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1}", sTarihSetEdildi, yeniTarih) });
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sTarihSetEderkenHataOlustu });
                        callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return;
                    }
                }
                else if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.SIFRE)
                {
                    // The new password comes straight from the text box, and no length or
                    // character check is made here. On success the memo shows asterisks instead of
                    // the value.
                    string yeniSifre = textBoxYeniSifre.Text;
                    konfigurasyonBasarili = callarexCihazi.SifreSetEt(yeniSifre);
                    if (konfigurasyonBasarili)
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} ********", sSifreSetEdildi) });
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sSifreSetEderkenHataOlustu });
                        callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return;
                    }
                }
                else if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.DEMANDPERIYOD)
                {
                    string demandPeriyot = "";
                    
                    // The combo box is read through Invoke. If nothing is selected, SelectedItem
                    // is null and ToString throws. That exception reaches the outer catch and is
                    // reported as a configuration error.
                    this.Invoke((System.Windows.Forms.MethodInvoker)delegate()
                    {
                        demandPeriyot = comboBoxDemandPeriyodSecimi.SelectedItem.ToString();
                    });

                    // The selected item's text is passed unchanged to DemandPeriyotSetEt and is
                    // echoed in the success line.
                    konfigurasyonBasarili = callarexCihazi.DemandPeriyotSetEt(demandPeriyot);
                    if (konfigurasyonBasarili)
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1}", sDemandPeriyodSetEdildi, demandPeriyot) });
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sDemandPeriyotSetEderkenHataOlustu });
                        callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return;
                    }
                }
                else if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.MANUELRESET)
                {
                    // Manual reset takes no input from the form and succeeds or fails only on the
                    // device's answer.
                    konfigurasyonBasarili = callarexCihazi.ManuelResetYap();
                    if (konfigurasyonBasarili)
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sManuelResetYapildi });
                    else
                    {
                        this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sManuelResetYaparkenHataOlustu });
                        callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                        return;
                    }
                }
                else if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.TARIFEYAZ)
                {
                    //tarife tablolarından degerleri al. 2'si check edili ise 2 tarife girilmistir.


                    if (checkEditHaftaIci.Checked == true)
                    {
                        // The 24 weekday boxes A1 to A24 are passed in the same order to both
                        // builders. One builds the hours string and the other builds the band
                        // string, so both describe the same 24 entries.
                        string haftaIciTarifeSaatleri = Callarex.TarifeSaatleriStringiOlustur(
                                    textEditA1.Text, textEditA2.Text, textEditA3.Text, textEditA4.Text,
                                    textEditA5.Text, textEditA6.Text, textEditA7.Text, textEditA8.Text,
                                    textEditA9.Text, textEditA10.Text, textEditA11.Text, textEditA12.Text,
                                    textEditA13.Text, textEditA14.Text, textEditA15.Text, textEditA16.Text,
                                    textEditA17.Text, textEditA18.Text, textEditA19.Text, textEditA20.Text,
                                    textEditA21.Text, textEditA22.Text, textEditA23.Text, textEditA24.Text);

                        string haftaIciTarifeDilimleri = Callarex.TarifeDilimleriStringiOlustur(
                                     textEditA1.Text, textEditA2.Text, textEditA3.Text, textEditA4.Text,
                                     textEditA5.Text, textEditA6.Text, textEditA7.Text, textEditA8.Text,
                                     textEditA9.Text, textEditA10.Text, textEditA11.Text, textEditA12.Text,
                                     textEditA13.Text, textEditA14.Text, textEditA15.Text, textEditA16.Text,
                                     textEditA17.Text, textEditA18.Text, textEditA19.Text, textEditA20.Text,
                                     textEditA21.Text, textEditA22.Text, textEditA23.Text, textEditA24.Text);

                        // Table index 0 is weekdays, 1 is Saturday and 2 is Sunday. If this write
                        // fails, the Saturday and Sunday tables are not attempted, while earlier
                        // successful writes stay on the meter. If no day box is checked, nothing
                        // is sent and the flag keeps its true value from the password step, so the
                        // job still ends with the completion message.
                        konfigurasyonBasarili = callarexCihazi.TarifeSetEt(0, haftaIciTarifeSaatleri, haftaIciTarifeDilimleri);

                        if (konfigurasyonBasarili)
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1} {2} {3}", sHaftaIci, sTarifeSetEdildi, haftaIciTarifeSaatleri, haftaIciTarifeDilimleri) });
                        }
                        else
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1}", sHaftaIci, sTarifeSetEderkenHataOlustu) });
                            callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                            return;
                        }
                    }

                    // The Saturday table uses boxes B1 to B24 and runs only when its box is
                    // checked. It is independent of whether the weekday table was written.
                    if (checkEditCumartesi.Checked == true)
                    {
                        string cumartesiTarifeSaatleri = Callarex.TarifeSaatleriStringiOlustur(
                                    textEditB1.Text, textEditB2.Text, textEditB3.Text, textEditB4.Text,
                                    textEditB5.Text, textEditB6.Text, textEditB7.Text, textEditB8.Text,
                                    textEditB9.Text, textEditB10.Text, textEditB11.Text, textEditB12.Text,
                                    textEditB13.Text, textEditB14.Text, textEditB15.Text, textEditB16.Text,
                                    textEditB17.Text, textEditB18.Text, textEditB19.Text, textEditB20.Text,
                                    textEditB21.Text, textEditB22.Text, textEditB23.Text, textEditB24.Text);

                        string cumartesiTarifeDilimleri = Callarex.TarifeDilimleriStringiOlustur(
                                     textEditB1.Text, textEditB2.Text, textEditB3.Text, textEditB4.Text,
                                     textEditB5.Text, textEditB6.Text, textEditB7.Text, textEditB8.Text,
                                     textEditB9.Text, textEditB10.Text, textEditB11.Text, textEditB12.Text,
                                     textEditB13.Text, textEditB14.Text, textEditB15.Text, textEditB16.Text,
                                     textEditB17.Text, textEditB18.Text, textEditB19.Text, textEditB20.Text,
                                     textEditB21.Text, textEditB22.Text, textEditB23.Text, textEditB24.Text);

                        konfigurasyonBasarili = callarexCihazi.TarifeSetEt(1, cumartesiTarifeSaatleri, cumartesiTarifeDilimleri);

                        if (konfigurasyonBasarili)
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1} {2} {3}", sCumartesi, sTarifeSetEdildi, cumartesiTarifeSaatleri, cumartesiTarifeDilimleri) });
                        }
                        else
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1}", sCumartesi, sTarifeSetEderkenHataOlustu) });
                            callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                            return;
                        }
                    }


                    // The Sunday table uses boxes C1 to C24, following the same pattern with table
                    // index 2.
                    if (checkEditPazar.Checked == true)
                    {
                        string pazarTarifeSaatleri = Callarex.TarifeSaatleriStringiOlustur(
                                   textEditC1.Text, textEditC2.Text, textEditC3.Text, textEditC4.Text,
                                   textEditC5.Text, textEditC6.Text, textEditC7.Text, textEditC8.Text,
                                   textEditC9.Text, textEditC10.Text, textEditC11.Text, textEditC12.Text,
                                   textEditC13.Text, textEditC14.Text, textEditC15.Text, textEditC16.Text,
                                   textEditC17.Text, textEditC18.Text, textEditC19.Text, textEditC20.Text,
                                   textEditC21.Text, textEditC22.Text, textEditC23.Text, textEditC24.Text);

                        string pazarTarifeDilimleri = Callarex.TarifeDilimleriStringiOlustur(
                                     textEditC1.Text, textEditC2.Text, textEditC3.Text, textEditC4.Text,
                                     textEditC5.Text, textEditC6.Text, textEditC7.Text, textEditC8.Text,
                                     textEditC9.Text, textEditC10.Text, textEditC11.Text, textEditC12.Text,
                                     textEditC13.Text, textEditC14.Text, textEditC15.Text, textEditC16.Text,
                                     textEditC17.Text, textEditC18.Text, textEditC19.Text, textEditC20.Text,
                                     textEditC21.Text, textEditC22.Text, textEditC23.Text, textEditC24.Text);

                        konfigurasyonBasarili = callarexCihazi.TarifeSetEt(2, pazarTarifeSaatleri, pazarTarifeDilimleri);

                        if (konfigurasyonBasarili)
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1} {2} {3}", sPazar, sTarifeSetEdildi, pazarTarifeSaatleri, pazarTarifeDilimleri) });
                        }
                        else
                        {
                            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { string.Format("{0} {1}", sPazar, sTarifeSetEderkenHataOlustu) });
                            callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                            return;
                        }
                    }


                }
                else if (konfigurasyonTipi == Callarex.KonfigurasyonTipi.TARIFEOKU)
                {
                    // Each of the three tables, indexes 0, 1 and 2, is read in two requests: first
                    // the structure, then after a 300 ms pause the zone. Both strings are logged
                    // and then passed with the index to TarifeyiYerlestir on the UI thread. No
                    // success flag is checked on this path, so a failed read shows up only as an
                    // exception caught below.
                    string tarifeBilgisi = "";

                    //Hafta Ici
                    tarifeBilgisi = "";
                    tarifeBilgisi = callarexCihazi.TarifeStructureOku(0);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { String.Format("{0} {1}", sHaftaIci, tarifeBilgisi) });

                    string zone = "";
                    Thread.Sleep(300);
                    zone = callarexCihazi.TarifeZoneOku(0);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { String.Format("{0} {1}", sHaftaIci, zone) });

                    this.Invoke((TarifeyiYerlestirDelegate)TarifeyiYerlestir, new Object[] { tarifeBilgisi, zone, 0 });

                    // A pause between finishing the weekday table and requesting the Saturday
                    // table.
                    Thread.Sleep(300);


                    //Cumartesi
                    tarifeBilgisi = "";
                    tarifeBilgisi = callarexCihazi.TarifeStructureOku(1);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { String.Format("{0} {1}", sCumartesi, tarifeBilgisi) });

                    zone = "";
                    Thread.Sleep(300);

                    zone = callarexCihazi.TarifeZoneOku(1);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { String.Format("{0} {1}", sCumartesi, zone) });

                    this.Invoke((TarifeyiYerlestirDelegate)TarifeyiYerlestir, new Object[] { tarifeBilgisi, zone, 1 });




                    //Pazar
                    tarifeBilgisi = "";
                    // The same 300 ms spacing comes before the Sunday structure request and before
                    // its zone request.
                    Thread.Sleep(300);
                    tarifeBilgisi = callarexCihazi.TarifeStructureOku(2);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { String.Format("{0} {1}", sPazar, tarifeBilgisi) });

                    zone = "";
                    Thread.Sleep(300);

                    zone = callarexCihazi.TarifeZoneOku(2);
                    this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { String.Format("{0} {1}", sPazar, zone) });

                    this.Invoke((TarifeyiYerlestirDelegate)TarifeyiYerlestir, new Object[] { tarifeBilgisi, zone, 2 });
                }
            }
            catch (Exception ex)
            {
                // Unlike the earlier catch blocks, this one writes only the stack trace to the
                // console and makes no log.Error call. The memo gets the configuration-error text
                // followed by the exception message.
                Console.WriteLine(ex.StackTrace);
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sKonfigurasyonHatasi });
                this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { ex.Message });
                callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
                return;
            }

            //konfigurasyon sonlanirken
            this.Invoke(new MemoEditeYazDelegate(MemoEditeYaz), new object[] { sKonfigurasyonBasariylaTamamlandi });
            // The success path also closes the link, so the connection is released on every exit
            // from this method.
            callarexCihazi.SayaclaBaglantiyiKes(haberlesmeTipi, parametreler);
            return;
        }
#endregion
    }
}
