/*
 * Reads meter index values on a worker thread and shows them on the form. Thin wrapper methods are
 * called from that worker through Control.Invoke, so each control change runs on the UI thread.
 * EndeksDegerleriniOkuYerlestir checks the license level, disables the reading buttons, and then
 * on each pass refreshes the connection parameters, clears the editors in single mode, and picks a
 * reader by whether the meter type text contains "Actaris", "Landis" or neither. For the first two
 * it also calls DLMSKontrolEt, and it retries with other physical addresses when the reader's flag
 * says the failure may come from the address. A successful read turns z's text green and fills one
 * shared editor list through the matching placement method; a failure turns it red, and both the
 * normal end and the exception handler re-enable the buttons.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraLayout;
using DevExpress.XtraGauges.Win;
using DevExpress.XtraGauges.Win.Gauges.Circular;
using DevExpress.XtraGauges.HitTest;
using DevExpress.XtraGauges.PrintHelper;
using DevExpress.XtraGauges.Core.Drawing;
using DevExpress.XtraGauges.Win.Gauges.State;
using DevExpress.XtraGauges.Win.Gauges.Digital;
using DevExpress.XtraGauges.Win.Base;
using DrariNix.XmlPdu;
using GemBox.Spreadsheet;
using System.Threading;


using PrinterTEDAS;
using System.Windows;
using System.Data.SqlTypes;
using System.Linq;
using System.Data.SQLite;


namespace ReadY
{
  public partial class Form1 : Form
  {

    /// <summary>
    /// Endeks bilgilerini ekrandan temizleyen delegate dir.
    /// </summary>
    /// <param name="endeksIslemleri">Endeks bilgileri içeren sınıf</param>
    /// <param name="editorler">Ekrandaki editor lerin konrollere referanslarını içeririr</param>
    private void VerileriTemizle(EndeksIslemleri endeksIslemleri, object[] editorler)
    {
      // Runs on the UI thread through Invoke from the reading worker; the editor array is passed
      // on unchanged.
      endeksIslemleri.VerileriTemizle(editorler);
    }
    /// <summary>
    /// Endeks bilgilerini ekranda yerleştiren delegate dir.
    /// </summary>
    /// <param name="endeksIslemleri">Endeks bilgileri içeren sınıf</param>
    /// <param name="editorler">Ekrandaki editor lerin konrollere referanslarını içeririr</param>
    private void VerileriYerlestir(EndeksIslemleri endeksIslemleri, object[] editorler)
    {
      // Used after a successful generic EndeksOku, for meter types whose text contains neither
      // "Actaris" nor "Landis".
      endeksIslemleri.VerileriYerlestir(editorler);
    }

    /// <summary>
    /// Endeks bilgilerini ekranda yerleştiren delegate dir.
    /// </summary>
    /// <param name="endeksIslemleri">Endeks bilgileri içeren sınıf</param>
    /// <param name="editorler">Ekrandaki editor lerin konrollere referanslarını içeririr</param>
    private void VerileriYerlestirActaris(EndeksIslemleri endeksIslemleri, object[] editorler)
    {
      // Called only when the meter type text contains "Actaris" and the read returned true.
      endeksIslemleri.VerileriYerlestirActaris(editorler);
    }

    /// <summary>
    /// Endeks bilgilerini ekranda yerleştiren delegate dir.
    /// </summary>
    /// <param name="endeksIslemleri">Endeks bilgileri içeren sınıf</param>
    /// <param name="editorler">Ekrandaki editor lerin konrollere referanslarını içeririr</param>
    private void VerileriYerlestirLandis(EndeksIslemleri endeksIslemleri, object[] editorler)
    {
      // Called only when the meter type text contains "Landis" (and not "Actaris") and the read
      // returned true.
      endeksIslemleri.VerileriYerlestirLandis(editorler);
    }
    /// <summary>
    /// Memoedit renk değişimi için delegate
    /// </summary>
    /// <param name="renk">Renk bilgisi</param>
    private void MemoEditColorChange(Color renk)
    {
      // Runs on the UI thread: black at the start of each pass, green after a successful read, red
      // otherwise.
      z.ForeColor = renk;
    }
    /// <summary>
    /// Endeks okuma yapılırken butonları disable eder yapılmayınca enable eder
    /// </summary>
    /// <param name="type">Okuma tipi endeks ya da fast</param>
    /// <param name="status">True ise butonlar enable , False ise disable</param>
    private void DisableEnableAccordingToReading(ReadingType type, bool status)
    {
      // Only index reading touches the load-profile button, so a fast read leaves its state as it
      // was; the other buttons and the configuration buttons follow status for either reading
      // type.
      if (type == ReadingType.Endeks)
      {
        barButtonItemYukProfiliOku.Enabled = status;
      }
      barButtonItemFastOku.Enabled = status;
      barButtonItemSave.Enabled = status;
      barButtonItemOpen.Enabled = status;
      barButtonItemPrint.Enabled = status;

      KonfigurasyonButonlariniEnableDisable(status);
    }
    /// <summary>
    /// Endeks bilgilerini eksekutif modda okur. Yeni bir thread olarak çalışır.
    /// </summary>
    private void EndeksDegerleriniOkuYerlestir(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
    {
      // Any exception raised below ends in the catch, which stops the loop even in continuous
      // mode. This includes exceptions from the reader calls, from Substring on the serial number,
      // or from Convert.ToInt32 in the Landis branch.
      try
      {

        //Lisanslanmış level aralığının dışındaysa endeks okumaya izin verilmiyor
        if (!LevelKontroluYap(1))
        {
          // Slots {0} and {1} take the license-level label and level, {2} and {3} the
          // maximum-meter label and getLevelaGoreSayacYetkisi(), and {4} the warning text.
          string errorInfo = "{0}={1}. {2}={3} {4}";
          MessageBox.Show(string.Format(errorInfo, sLisansSeviyeniz, level, sSeviyeyeGoreMaksimumSayacYetkiniz,
              getLevelaGoreSayacYetkisi(), sLevelUyarisiOkumaYapamazsiniz),
              sLisanslandirmaHatasiBaslik,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        // Stays false unless a reader call returns true; it decides green or red and whether the
        // editors are filled.
        bool recordedMetersReadOk = false;

        // Invoke blocks until the UI thread has run the delegate, so the buttons are already
        // disabled when the first pass starts.
        Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading),
            ReadingType.Endeks, false);

        // Each iteration is one reading pass; the check at the bottom leaves the loop after one
        // pass unless okumaSekli is Surekli.
        while (true)
        {
          // Reset on every pass so a success from the previous pass cannot count for this one.
          recordedMetersReadOk = false;
          // The incoming argument is replaced before it is read, so every pass, the first
          // included, works on what ParametreleriTazele returns for haberlesmeTipi.
          parametreler = ParametreleriTazele(haberlesmeTipi);

          // Black marks a pass in progress, and MemoEditSifirla runs on every pass, so continuous
          // mode starts each pass with reset output.
          Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), Color.Black);
          Invoke(new MemoEditSifirlaDelegate(MemoEditSifirla));

          // Only single mode clears the editors; in continuous mode the previous pass's values
          // stay on screen while the next pass reads.
          if (okumaSekli == OkumaSekli.Tek)
          {
            // For each numbered group (180, 181 and so on) the list holds the current, current-EOB
            // and previous-EOB editors, followed by the date editors, the gauges with their labels
            // and the NET fields. It covers the 1/5/8 set first and then the 2/6/7 set.
            Invoke(new VerileriTemizleDelegate(VerileriTemizle), endeksIslemleri,
                new object[]{textEditMevcut180,textEditMevcutEOB180,textEditBironcekiEOB180,
                                    textEditMevcut181,textEditMevcutEOB181,textEditBironcekiEOB181,
                                    textEditMevcut182,textEditMevcutEOB182,textEditBironcekiEOB182,
                                    textEditMevcut183,textEditMevcutEOB183,textEditBironcekiEOB183,
                                    textEditMevcut580,textEditMevcutEOB580,textEditBironcekiEOB580,
                                    textEditMevcut880,textEditMevcutEOB880,textEditBironcekiEOB880,

                                    textEditMevcut160,textEditMevcutEOB160,textEditBironcekiEOB160,
                                    textEditMevcut160Tarih,textEditMevcutEOBTarih,textEditBironcekiEOBTarih,
                                    ultraGaugeRiImp,labelRiIMPDeger,
                                    ultraGaugeRcEXP,labelRcEXPDeger,

                                    textEditMevcutNET180,textEditMevcutNET181,textEditMevcutNET182,textEditMevcutNET183,
                                    textEditBironcekiNET180,textEditBironcekiNET181,textEditBironcekiNET182,textEditBironcekiNET183,

                                    textEditMevcutNET580,textEditMevcutNET880,
                                    textEditBironcekiNET580,textEditBironcekiNET880,

                                textEditMevcut280,textEditMevcutEOB280,textEditBironcekiEOB280,
                                    textEditMevcut281,textEditMevcutEOB281,textEditBironcekiEOB281,
                                    textEditMevcut282,textEditMevcutEOB282,textEditBironcekiEOB282,
                                    textEditMevcut283,textEditMevcutEOB283,textEditBironcekiEOB283,
                                    textEditMevcut680,textEditMevcutEOB680,textEditBironcekiEOB680,
                                    textEditMevcut780,textEditMevcutEOB780,textEditBironcekiEOB780,

                                    textEditMevcut260,textEditMevcutEOB260,textEditBironcekiEOB260,
                                    textEditMevcut260Tarih,textEditMevcutEOBTarihEXP,textEditBironcekiEOBTarihEXP,
                                    ultraGaugeRiEXP,labelRiEXPDeger,
                                    ultraGaugeRcIMP,labelRcIMPDeger,

                                    textEditMevcutNET280,textEditMevcutNET281,textEditMevcutNET282,textEditMevcutNET283,
                                    textEditBironcekiNET280,textEditBironcekiNET281,textEditBironcekiNET282,textEditBironcekiNET283,

                                    textEditMevcutNET680, textEditMevcutNET780,
                                    textEditBironcekiNET680, textEditBironcekiNET780
                          });



          }

          // EditValue is cast to string, and the vendor choices below are substring tests on this
          // text. A type name containing both words would take the Actaris branch.
          string sayacTipi = (string)barEditItemSayacTipi.EditValue;

          // When this check returns false, no reader runs and the pass ends red.
          if (CheckSayacBilgileriForEndeksOkuma())
          {
            if (sayacTipi.Contains("Actaris"))
            {
              // If DLMSKontrolEt fails, the license message is written and the pass counts as
              // failed; the Landis branch does the same.
              if (!DLMSKontrolEt())
              {
                Invoke(new MemoEditeYazDelegate(MemoEditeYaz), snoDLMSlicense);
                recordedMetersReadOk = false;
              }
              else
              {
                string physicalAdrUserEntered = "";
                string testPhysicalAdrSoFar = "";
                string sayacSeriNo = "";
                string lastFourDigits = "";

                // Serial optical or RS parameters keep the physical address at index 1 and the
                // serial number at index 4. Other communication types use indexes 2 and 6, and
                // every address write below follows this split.
                if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                {
                  physicalAdrUserEntered = Convert.ToString(barEditItemPhysicalAddress.EditValue);
                  testPhysicalAdrSoFar = (string)parametreler[1];
                  sayacSeriNo = (string)parametreler[4];

                }
                else
                {
                  physicalAdrUserEntered = Convert.ToString(barEditItemPhysicalAddressETH.EditValue);
                  testPhysicalAdrSoFar = (string)parametreler[2];
                  sayacSeriNo = (string)parametreler[6];


                }

                // Takes characters five to eight of the serial number as text; for a serial such
                // as 12340056 this gives "0056". A serial shorter than eight characters makes
                // Substring throw, which ends in the catch.
                lastFourDigits = sayacSeriNo.Substring(4, 4);

                // An empty address in the parameters is replaced by the last four digits, so the
                // first attempt never goes out with an empty address.
                if (testPhysicalAdrSoFar.Length < 1)
                {
                  if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                  {
                    // first try last 4 
                    parametreler[1] = lastFourDigits;   // parametreler[1] fizikadr
                    testPhysicalAdrSoFar = lastFourDigits;
                  }
                  else
                  {
                    parametreler[2] = lastFourDigits;
                    testPhysicalAdrSoFar = lastFourDigits;
                  }
                }


                // First attempt, with whatever address parametreler now holds. Actaris also
                // receives aktifSayacSifresi, which the Landis reader is not given.
                recordedMetersReadOk = endeksIslemleri.EndeksOkuActaris(z, haberlesmeTipi, parametreler, aktifSayacSifresi);

                // Retries happen only when the read failed and the reader's static
                // BaglantiHatasiFizikselAdrestenOlabilir flag is set; any other failure ends the
                // pass at once.
                if (!recordedMetersReadOk && Actaris.BaglantiHatasiFizikselAdrestenOlabilir)
                {
                  #region Ek Kontroller Actaris
                  // Skipped when the first attempt already used the last four digits, for example
                  // when the address was empty, so the same address is not sent twice.
                  if (testPhysicalAdrSoFar != lastFourDigits)
                  {

                    //first try last 4 actaris

                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                    {
                      parametreler[1] = lastFourDigits;
                    }
                    else
                    {
                      parametreler[2] = lastFourDigits;
                    }
                    testPhysicalAdrSoFar = lastFourDigits;

                    recordedMetersReadOk = endeksIslemleri.EndeksOkuActaris(z, haberlesmeTipi, parametreler, aktifSayacSifresi);
                  }


                  // The flag is read again here. If the retry above was skipped, it still reflects
                  // the first attempt.
                  if (!recordedMetersReadOk && Actaris.BaglantiHatasiFizikselAdrestenOlabilir)
                  {
                    // fiziksel adr 17 de olabiliyor
                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                    {
                      // Last fallback is the fixed address "17", written to the same index as the
                      // other address values.
                      parametreler[1] = "17";
                    }
                    else
                    {
                      parametreler[2] = "17";
                    }
                    testPhysicalAdrSoFar = "17";

                    recordedMetersReadOk = endeksIslemleri.EndeksOkuActaris(z, haberlesmeTipi, parametreler, aktifSayacSifresi);


                    // sayacın acai fiziksel adreslerden hata döndürmesi durumunda
                    if (!recordedMetersReadOk)
                    {
                      // Written only when the "17" attempt also fails. If the flag was cleared
                      // after the second attempt, the pass ends red without this message.
                      Invoke(new MemoEditeYazDelegate(MemoEditeYaz), sDLMSFizikselAdresDenemerliBasarisiz);
                    }
                  }
                  #endregion Ek Kontroller
                }
              }
            }

            else if (sayacTipi.Contains("Landis"))
            {
              #region Landis
              if (!DLMSKontrolEt())
              {
                Invoke(new MemoEditeYazDelegate(MemoEditeYaz), snoDLMSlicense);
                recordedMetersReadOk = false;
              }
              else
              {
                string physicalAdrUserEntered = "";
                string testPhysicalAdrSoFar = "";
                string sayacSeriNo = "";
                string lastFourDigits = "";

                if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                {
                  // Mirrors the Actaris index split: address at 1 and serial at 4 for serial
                  // links, 2 and 6 otherwise.
                  physicalAdrUserEntered = Convert.ToString(barEditItemPhysicalAddress.EditValue);
                  testPhysicalAdrSoFar = (string)parametreler[1];
                  sayacSeriNo = (string)parametreler[4];

                }
                else
                {
                  physicalAdrUserEntered = Convert.ToString(barEditItemPhysicalAddressETH.EditValue);
                  testPhysicalAdrSoFar = (string)parametreler[2];
                  sayacSeriNo = (string)parametreler[6];

                }

                // Same four characters as in the Actaris branch; a serial shorter than eight
                // characters throws here as well.
                lastFourDigits = sayacSeriNo.Substring(4, 4);

                // For Landis, the default for an empty address is the last four digits as a number
                // plus 1000: "0056" becomes 56 + 1000 = 1056, sent as "1056". Convert.ToInt32
                // throws on non-digit characters, which ends in the catch.
                if (testPhysicalAdrSoFar.Length < 1)
                {
                  int testPhysicalAdrSoFarINT = Convert.ToInt32(lastFourDigits);
                  testPhysicalAdrSoFarINT += 1000;
                  string whatSent = testPhysicalAdrSoFarINT.ToString();

                  if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                  {
                    // first try last 4 
                    parametreler[1] = whatSent;   // parametreler[1] fizikadr
                    testPhysicalAdrSoFar = whatSent;
                  }
                  else
                  {
                    parametreler[2] = whatSent;
                    testPhysicalAdrSoFar = whatSent;
                  }
                }


                // Unlike the Actaris branch, no meter password is passed to the reader.
                recordedMetersReadOk = endeksIslemleri.EndeksOkuLandis(z, haberlesmeTipi, parametreler);

                // Landis gets at most one retry, with the same plus-1000 address, and has no fixed
                // fallback address.
                if (!recordedMetersReadOk && Landis.BaglantiHatasiFizikselAdrestenOlabilir)
                {
                  #region Ek Kontroller Landis
                  // Recomputed here because the value from the empty-address branch is local to
                  // that block; "0056" again gives "1056".
                  int testPhysicalAdrSoFarINT = Convert.ToInt32(lastFourDigits);
                  // Landıs acai nedense 1000 arttırıyorum
                  testPhysicalAdrSoFarINT += 1000;
                  string whatSent = testPhysicalAdrSoFarINT.ToString();

                  // Skipped when the first attempt already used this address. The comparison is on
                  // text, so a user entry "01056" would still be retried as "1056".
                  if (testPhysicalAdrSoFar != whatSent)
                  {
                    if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
                    {
                      parametreler[1] = whatSent;
                    }
                    else
                    {
                      parametreler[2] = whatSent;
                    }
                    testPhysicalAdrSoFar = whatSent;

                    recordedMetersReadOk = endeksIslemleri.EndeksOkuLandis(z, haberlesmeTipi, parametreler);
                  }


                  // sayacın acai fiziksel adreslerden hata döndürmesi durumunda
                  if (!recordedMetersReadOk)
                  {
                    // Unlike Actaris, the message is written whenever this block ends in failure,
                    // whether or not the retry ran.
                    Invoke(new MemoEditeYazDelegate(MemoEditeYaz), sDLMSFizikselAdresDenemerliBasarisiz);
                  }
                  #endregion Ek Kontroller
                }
              }
              #endregion Ek Kontroller

            }
            else
            {
              // Any other meter type goes to the generic EndeksOku, which receives the meter type
              // text; no DLMS check or address retry happens for it here.
              recordedMetersReadOk = endeksIslemleri.EndeksOku(z, sayacTipi, haberlesmeTipi, parametreler);
            }
          }


          // Only a true result from the reader that ran fills the editors; a failed or skipped
          // read leaves the editors as they are.
          if (recordedMetersReadOk)
          {
            // Green marks success. Next, the stored-meters handler runs on the UI thread with null
            // sender and arguments, before the editors are filled.
            Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), Color.Green);

            Invoke(new barEditItemKayitliSayaclarChangedDelegate(barEditItemKayitliSayaclarChanged),
                null, null);

            // Uses the same Contains tests as the reading branch, so values read by a vendor's
            // reader are shown by that vendor's placement method.
            if (sayacTipi.Contains("Actaris"))
            {
              // This list matches the VerileriTemizle list item for item, as do the two lists
              // below. Changing one without the others would give the placement methods a
              // different list from the clear call.
              Invoke(new VerileriYerlestirDelegate(VerileriYerlestirActaris), endeksIslemleri,
                    new object[]{textEditMevcut180,textEditMevcutEOB180,textEditBironcekiEOB180,
                                  textEditMevcut181,textEditMevcutEOB181,textEditBironcekiEOB181,
                                  textEditMevcut182,textEditMevcutEOB182,textEditBironcekiEOB182,
                                  textEditMevcut183,textEditMevcutEOB183,textEditBironcekiEOB183,
                                  textEditMevcut580,textEditMevcutEOB580,textEditBironcekiEOB580,
                                  textEditMevcut880,textEditMevcutEOB880,textEditBironcekiEOB880,

                                  textEditMevcut160,textEditMevcutEOB160,textEditBironcekiEOB160,
                                  textEditMevcut160Tarih,textEditMevcutEOBTarih,textEditBironcekiEOBTarih,
                                  ultraGaugeRiImp,labelRiIMPDeger,
                                  ultraGaugeRcEXP,labelRcEXPDeger,

                                   textEditMevcutNET180,textEditMevcutNET181,textEditMevcutNET182,textEditMevcutNET183,
                                    textEditBironcekiNET180,textEditBironcekiNET181,textEditBironcekiNET182,textEditBironcekiNET183,

                                    textEditMevcutNET580,textEditMevcutNET880,
                                    textEditBironcekiNET580,textEditBironcekiNET880,

                            textEditMevcut280,textEditMevcutEOB280,textEditBironcekiEOB280,
                                    textEditMevcut281,textEditMevcutEOB281,textEditBironcekiEOB281,
                                    textEditMevcut282,textEditMevcutEOB282,textEditBironcekiEOB282,
                                    textEditMevcut283,textEditMevcutEOB283,textEditBironcekiEOB283,
                                    textEditMevcut680,textEditMevcutEOB680,textEditBironcekiEOB680,
                                    textEditMevcut780,textEditMevcutEOB780,textEditBironcekiEOB780,

                                    textEditMevcut260,textEditMevcutEOB260,textEditBironcekiEOB260,
                                    textEditMevcut260Tarih,textEditMevcutEOBTarihEXP,textEditBironcekiEOBTarihEXP,
                                    ultraGaugeRiEXP,labelRiEXPDeger,
                                    ultraGaugeRcIMP,labelRcIMPDeger,

                                    textEditMevcutNET280,textEditMevcutNET281,textEditMevcutNET282,textEditMevcutNET283,
                                    textEditBironcekiNET280,textEditBironcekiNET281,textEditBironcekiNET282,textEditBironcekiNET283,

                                    textEditMevcutNET680, textEditMevcutNET780,
                                    textEditBironcekiNET680, textEditBironcekiNET780
                        });

            }
            else if (sayacTipi.Contains("Landis"))
            {
              // Same editor list as above, handed to the Landis placement method.
              Invoke(new VerileriYerlestirDelegate(VerileriYerlestirLandis), endeksIslemleri,
                    new object[]{textEditMevcut180,textEditMevcutEOB180,textEditBironcekiEOB180,
                                  textEditMevcut181,textEditMevcutEOB181,textEditBironcekiEOB181,
                                  textEditMevcut182,textEditMevcutEOB182,textEditBironcekiEOB182,
                                  textEditMevcut183,textEditMevcutEOB183,textEditBironcekiEOB183,
                                  textEditMevcut580,textEditMevcutEOB580,textEditBironcekiEOB580,
                                  textEditMevcut880,textEditMevcutEOB880,textEditBironcekiEOB880,

                                  textEditMevcut160,textEditMevcutEOB160,textEditBironcekiEOB160,
                                  textEditMevcut160Tarih,textEditMevcutEOBTarih,textEditBironcekiEOBTarih,
                                  ultraGaugeRiImp,labelRiIMPDeger,
                                  ultraGaugeRcEXP,labelRcEXPDeger,

                                  textEditMevcutNET180,textEditMevcutNET181,textEditMevcutNET182,textEditMevcutNET183,
                                    textEditBironcekiNET180,textEditBironcekiNET181,textEditBironcekiNET182,textEditBironcekiNET183,

                                    textEditMevcutNET580,textEditMevcutNET880,
                                    textEditBironcekiNET580,textEditBironcekiNET880,

                            textEditMevcut280,textEditMevcutEOB280,textEditBironcekiEOB280,
                                    textEditMevcut281,textEditMevcutEOB281,textEditBironcekiEOB281,
                                    textEditMevcut282,textEditMevcutEOB282,textEditBironcekiEOB282,
                                    textEditMevcut283,textEditMevcutEOB283,textEditBironcekiEOB283,
                                    textEditMevcut680,textEditMevcutEOB680,textEditBironcekiEOB680,
                                    textEditMevcut780,textEditMevcutEOB780,textEditBironcekiEOB780,

                                    textEditMevcut260,textEditMevcutEOB260,textEditBironcekiEOB260,
                                    textEditMevcut260Tarih,textEditMevcutEOBTarihEXP,textEditBironcekiEOBTarihEXP,
                                    ultraGaugeRiEXP,labelRiEXPDeger,
                                    ultraGaugeRcIMP,labelRcIMPDeger,

                                    textEditMevcutNET280,textEditMevcutNET281,textEditMevcutNET282,textEditMevcutNET283,
                                    textEditBironcekiNET280,textEditBironcekiNET281,textEditBironcekiNET282,textEditBironcekiNET283,

                                    textEditMevcutNET680, textEditMevcutNET780,
                                    textEditBironcekiNET680, textEditBironcekiNET780
                        });

            }
            else
            {


              // Same editor list again, for the generic placement after EndeksOku.
              Invoke(new VerileriYerlestirDelegate(VerileriYerlestir), endeksIslemleri,
                    new object[]{textEditMevcut180,textEditMevcutEOB180,textEditBironcekiEOB180,
                                  textEditMevcut181,textEditMevcutEOB181,textEditBironcekiEOB181,
                                  textEditMevcut182,textEditMevcutEOB182,textEditBironcekiEOB182,
                                  textEditMevcut183,textEditMevcutEOB183,textEditBironcekiEOB183,
                                  textEditMevcut580,textEditMevcutEOB580,textEditBironcekiEOB580,
                                  textEditMevcut880,textEditMevcutEOB880,textEditBironcekiEOB880,

                                  textEditMevcut160,textEditMevcutEOB160,textEditBironcekiEOB160,
                                  textEditMevcut160Tarih,textEditMevcutEOBTarih,textEditBironcekiEOBTarih,
                                  ultraGaugeRiImp,labelRiIMPDeger,
                                  ultraGaugeRcEXP,labelRcEXPDeger,

                                  textEditMevcutNET180,textEditMevcutNET181,textEditMevcutNET182,textEditMevcutNET183,
                                    textEditBironcekiNET180,textEditBironcekiNET181,textEditBironcekiNET182,textEditBironcekiNET183,

                                    textEditMevcutNET580,textEditMevcutNET880,
                                    textEditBironcekiNET580,textEditBironcekiNET880,

                            textEditMevcut280,textEditMevcutEOB280,textEditBironcekiEOB280,
                                    textEditMevcut281,textEditMevcutEOB281,textEditBironcekiEOB281,
                                    textEditMevcut282,textEditMevcutEOB282,textEditBironcekiEOB282,
                                    textEditMevcut283,textEditMevcutEOB283,textEditBironcekiEOB283,
                                    textEditMevcut680,textEditMevcutEOB680,textEditBironcekiEOB680,
                                    textEditMevcut780,textEditMevcutEOB780,textEditBironcekiEOB780,

                                    textEditMevcut260,textEditMevcutEOB260,textEditBironcekiEOB260,
                                    textEditMevcut260Tarih,textEditMevcutEOBTarihEXP,textEditBironcekiEOBTarihEXP,
                                    ultraGaugeRiEXP,labelRiEXPDeger,
                                    ultraGaugeRcIMP,labelRcIMPDeger,

                                    textEditMevcutNET280,textEditMevcutNET281,textEditMevcutNET282,textEditMevcutNET283,
                                    textEditBironcekiNET280,textEditBironcekiNET281,textEditBironcekiNET282,textEditBironcekiNET283,

                                    textEditMevcutNET680, textEditMevcutNET780,
                                    textEditBironcekiNET680, textEditBironcekiNET780
                        });
            }



          }
          else
          {
            // Red marks a failed pass, including passes where no reader ran.
            Invoke(new MemoEditColorChangeDelegate(MemoEditColorChange), Color.Red);
          }

          // okumaSekli is read again after every pass, so switching away from Surekli ends the
          // loop once the current pass finishes. In continuous mode this worker thread waits 1000
          // ms between passes.
          if (okumaSekli != OkumaSekli.Surekli) break;
          Thread.Sleep(1000);
        }

        // Reached only when the loop ends without an exception; the buttons are enabled again.
        Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading),
            ReadingType.Endeks, true);
      }
      catch (Exception ex)
      {
        // Only the stack trace is logged and printed; the user sees the general error text
        // followed by the exception message.
        log.Error("EndeksDegerleriniOkuYerlestir metodunda hata oluştu " + ex.StackTrace);
        Console.Write(ex.StackTrace);
        Invoke(new MemoEditeYazDelegate(MemoEditeYaz), sGenelhata);
        Invoke(new MemoEditeYazDelegate(MemoEditeYaz), ex.Message);

        // Re-enables the buttons so a failed read does not leave them disabled.
        Invoke(new DisableEnableAccordingToReadingDelegate(DisableEnableAccordingToReading),
            ReadingType.Endeks, true);
      }
    }

  }
}
