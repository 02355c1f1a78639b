/*
 * Validates the meter and connection inputs on the ribbon and manages reading schedules stored
 * through veriTabaniIslemleri. Adding a schedule runs confirmation, then CheckCizelgeBilgileri,
 * which also sets the shared okunacakGunSayisi field, and then YeniCizelgeEkle reads that field.
 * After each add or delete, TumCizelgeleriSorgula rebuilds the reading-list combo, whose items end
 * in "#Id", and SeciliCizelgeninIdsiniAl parses that suffix back into a schedule id.
 * YukProfiliSurekiOkumaSecenek recomputes the end date for the continuous-read option and replaces
 * the selected schedule by deleting it and adding it again. Most methods catch exceptions and log
 * only the stack trace.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrariNix.XmlPdu;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using GemBox.Spreadsheet;
using DevExpress.XtraGauges.Core.Model;


namespace ReadY
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Returns false at the first failing check, after showing its message, and true only when
        /// every check for the chosen meter type and ribbon page passes. If the meter type value is
        /// null, the Contains call throws, and the catch block logs the error and returns false.
        /// </summary>
        private bool CheckSayacBilgileriForEndeksOkuma()
        {
            try
            {
                string sayacTipi = (string)barEditItemSayacTipi.EditValue;

                // The serial number is required only for types whose text contains "Actaris" or
                // "Landis"; any other type skips these two checks.
                if( sayacTipi.Contains("Actaris") || sayacTipi.Contains("Landis") )
                {
                    if (barEditItemSayacSeriNo.EditValue == null || barEditItemSayacSeriNo.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sSayacSeriNoGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    // The length must be exactly 8, so "1234567" and "123456789" are both rejected
                    // while "12345678" passes.
                    if (barEditItemSayacSeriNo.EditValue.ToString().Length != 8)
                    {
                        MessageBox.Show(this.sSayacSeriNo8HaneliOlmalidir, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }

                // The selected ribbon page decides which connection fields are checked; if neither
                // page is selected, no connection fields are checked and the method returns true.
                if (ribbonControlMain.SelectedPage == ribbonPageSeri)
                {
                    //Com
                    if (barEditItemSeeCom.EditValue == null || barEditItemSeeCom.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sHaberlesmeCihazininComPortunuGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    //Baud
                    if (barEditItemIntBaud.EditValue == null || barEditItemIntBaud.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sBaslangicBaudHiziniGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    //PhysicalAddress
                    if(sayacTipi.Contains("Actaris") )
                    {
                        // The physical address is optional: null or an empty value passes, and
                        // only an upper length limit applies, 4 characters here and 5 for Landis.
                        if( barEditItemPhysicalAddress.EditValue != null)
                        {
                            if( barEditItemPhysicalAddress.EditValue.ToString().Length > 4)
                            {
                                MessageBox.Show(this.sAdres4Haneolmalidir, this.sYanlisGirdi, MessageBoxButtons.OK);
                                return false;
                            }
                        }

                    }else if (sayacTipi.Contains("Landis") )
                    {
                        // Same rule as the Actaris branch, but with a limit of 5 characters.
                        if (barEditItemPhysicalAddress.EditValue != null)
                        {
                            if (barEditItemPhysicalAddress.EditValue.ToString().Length > 5)
                            {
                                MessageBox.Show(this.sAdres5Haneolmalidir, this.sYanlisGirdi, MessageBoxButtons.OK);
                                return false;
                            }
                        }
                    }

                    
                }
                else if( ribbonControlMain.SelectedPage == ribbonPageETHGPRS)
                {
                    //IP No
                    if( barEditItemIPNo.EditValue == null || barEditItemIPNo.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sHaberlesmeCihazininIpsiniGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    //Port No
                    if (barEditItemPortNo.EditValue == null || barEditItemPortNo.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sHaberlesmeCihazininPortunuGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    //Hiz Karsilastirma Suresi
                    if (barEditItemHizKarsilastirmaSuresi.EditValue == null || barEditItemHizKarsilastirmaSuresi.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sHizKarsilastirmaSuresiniGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    //HedefHizSecim
                    if (barEditItemHedefHizSecim.EditValue == null || barEditItemHedefHizSecim.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(this.sHedefHizSecimGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }

                    //HedefHiz
                    if(barEditItemHedefHizSecim.EditValue != null && barEditItemHedefHizSecim.EditValue.Equals(true) )
                    {
                        // The target speed is required only when the selection value equals the
                        // boxed boolean true.
                        if (barEditItemHedefHiz.EditValue == null || barEditItemHedefHiz.EditValue.ToString().Length == 0)
                        {
                            MessageBox.Show(this.sHedefHiziniGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                            return false;
                        }
                    }

                    //PhysicalAddressETH
                    if (sayacTipi.Contains("Actaris"))
                    {
                        // Same limits as on the serial page, applied to the Ethernet/GPRS address
                        // field.
                        if (barEditItemPhysicalAddressETH.EditValue != null)
                        {
                            if (barEditItemPhysicalAddressETH.EditValue.ToString().Length > 4)
                            {
                                MessageBox.Show(this.sAdres4Haneolmalidir, this.sYanlisGirdi, MessageBoxButtons.OK);
                                return false;
                            }
                        }

                    }
                    else if (sayacTipi.Contains("Landis"))
                    {
                        if (barEditItemPhysicalAddressETH.EditValue != null)
                        {
                            if (barEditItemPhysicalAddressETH.EditValue.ToString().Length > 5)
                            {
                                MessageBox.Show(this.sAdres5Haneolmalidir, this.sYanlisGirdi, MessageBoxButtons.OK);
                                return false;
                            }
                        }
                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                // No message is shown for an exception; returning false makes the caller treat the
                // input as invalid.
                log.Error(ex.StackTrace);
                return false;
            }


        }

        private void barButtonItemCizelgeEkle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button path passes UserAdded so the user is asked to confirm before saving.
            CizelgeEkle(CizelgeEklemeTipi.UserAdded);
        }



        /// <summary>
        /// Other addition types skip the confirmation. The order matters: CheckCizelgeBilgileri
        /// must run before YeniCizelgeEkle, because it sets okunacakGunSayisi, which the insert
        /// then uses.
        /// </summary>
        private void CizelgeEkle(CizelgeEklemeTipi type)
        {
            try
            {
                if (type == CizelgeEklemeTipi.UserAdded)
                {
                    if (MessageBox.Show(this.sCizelgeKaydetKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == DialogResult.No)
                        return;
                }

                if (!CheckCizelgeBilgileri())
                    return;

                int sayacId = this.SeciliSayacinIdsiniAl();

                DateTime baslangicTarihi;
                DateTime bitisTarihi;

                // Kohler is detected from the text of the selected saved meter. For these meters
                // both dates are set to the current time instead of being read from the pickers,
                // because their count comes from the record-count field.
                if ( barEditItemKayitliSayaclar.EditValue.ToString().Contains("Kohler") )
                {
                    baslangicTarihi = DateTime.Now;
                    bitisTarihi = DateTime.Now;
                }
                else
                {
                    baslangicTarihi = (DateTime)barEditItemBaslangicTarihi.EditValue;
                    bitisTarihi = (DateTime)barEditItemBitisTarihi.EditValue;
                }
                

                // The attempt count is passed as the raw EditValue; the reading list is then
                // reloaded so the new schedule appears.
                this.veriTabaniIslemleri.YeniCizelgeEkle(sayacId, this.okunacakGunSayisi, barEditItemDenemeSayisi.EditValue, baslangicTarihi , bitisTarihi );
                this.TumCizelgeleriSorgula();
            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Besides validating, this sets okunacakGunSayisi as a side effect, and CizelgeEkle relies
        /// on that value.
        /// </summary>
        private bool CheckCizelgeBilgileri()
        {
            try
            {
                if (barEditItemKayitliSayaclar.EditValue == null || barEditItemKayitliSayaclar.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(this.sCizelgeIcinSayacSeciniz, this.sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }

                int sayacId = this.SeciliSayacinIdsiniAl();

                // The "None" check uses the meter type stored in the database record, not the
                // ribbon selection.
                DataRow sayac = this.veriTabaniIslemleri.SayacSorgula(sayacId);
                string sayacTipi = Convert.ToString(sayac["SayacTipi"]);

                if (sayacTipi.Contains("None"))
                {
                    MessageBox.Show(this.sSayacTipiYukProfiliOkunmaz, this.sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }

                // For Kohler the count is taken straight from the record-count editor;
                // Convert.ToInt32 turns a null value into 0, which the check below then rejects.
                if ( barEditItemKayitliSayaclar.EditValue.ToString().Contains("Kohler") )
                {
                    //Kayıt Sayısı
                    this.okunacakGunSayisi = Convert.ToInt32(barEditItemOkunacakKayitGunSayisi.EditValue);

                }
                else
                {
                    DateTime baslangicTarih = (DateTime)barEditItemBaslangicTarihi.EditValue;
                    DateTime bitisTarih = (DateTime)barEditItemBitisTarihi.EditValue;
                    TimeSpan span = bitisTarih.Subtract(baslangicTarih);
                    // Convert.ToInt32 rounds TotalDays to the nearest integer, with halves going
                    // to the even number: 1 Jan 00:00 to 3 Jan 12:00 is 2.5 days and gives 2,
                    // while 1.6 days gives 2.
                    this.okunacakGunSayisi = Convert.ToInt32(span.TotalDays);
                }
                //Kayıt Sayısı
                if (this.okunacakGunSayisi <= 0)
                {
                    // Reached when the count is zero or negative, for example when the end date is
                    // on or before the start date.
                    MessageBox.Show(this.sOkunacakKayitGunSayisiGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }


                //Deneme sayısı
                if (barEditItemDenemeSayisi.EditValue == null || barEditItemDenemeSayisi.EditValue.ToString().Length == 0)
                {
                    // Only presence is checked here; the value is not parsed as a number.
                    MessageBox.Show(this.sDenemeSayisiGiriniz, this.sEksikGirdi, MessageBoxButtons.OK);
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

        /// <summary>
        /// Makes one SayacSorgula call per schedule to get the location name and type. The list is
        /// cleared before refilling, so it always mirrors the database.
        /// </summary>
        private void TumCizelgeleriSorgula()
        {
            try
            {
                DataRowCollection cizelgeler = this.veriTabaniIslemleri.TumCizelgeleriSorgula();
                
                int count = cizelgeler.Count;
                if (count > 0)
                {
                    repositoryItemComboBox8.Items.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        int sayacId = Convert.ToInt32(cizelgeler[i]["SayacId"]);
                     
                        DataRow sayac = this.veriTabaniIslemleri.SayacSorgula(sayacId);
                        
                        string lokasyonAdi = Convert.ToString(sayac["LokasyonAdi"]);

                        string okumaListesiItem = "";

                        // Non-Kohler items show the data date range, and Kohler items omit it. For
                        // example, "Depo (7 - start - end - 3 ) (12)#45" holds days 7, attempts 3,
                        // meter 12 and schedule 45.
                        if ( !Convert.ToString(sayac["SayacTipi"]).Contains("Kohler") )
                        {
                            okumaListesiItem =
                             string.Format("{0} ({1} - {2} - {3} - {4} ) ({5})#{6}",
                             lokasyonAdi,
                             cizelgeler[i]["KayitGunSayisi"],
                             cizelgeler[i]["DataBaslangicTarihi"],
                             cizelgeler[i]["DataBitisTarihi"],
                             cizelgeler[i]["DenemeSayisi"],
                             cizelgeler[i]["SayacId"],
                             cizelgeler[i]["Id"]
                             );
                        }
                        else
                        {
                            okumaListesiItem =
                            string.Format("{0} ({1} - {2} ) ({3})#{4}",
                            lokasyonAdi,
                            cizelgeler[i]["KayitGunSayisi"],
                            cizelgeler[i]["DenemeSayisi"],
                            cizelgeler[i]["SayacId"],
                            cizelgeler[i]["Id"]
                            );
                        }




                        // The "#Id" part must stay at the end of the text, because
                        // SeciliCizelgeninIdsiniAl reads the last '#'-separated segment.
                        repositoryItemComboBox8.Items.Add(okumaListesiItem);
                    }

                    
                    // After each rebuild the first item is selected, so any earlier selection is
                    // not kept after an add or delete.
                    barEditItemOkumaListesi.EditValue = repositoryItemComboBox8.Items[0];

                }
                else
                {
                    // With no schedules, the list is emptied and the selection cleared, so later
                    // code sees a null reading-list value.
                    repositoryItemComboBox8.Items.Clear();
                    barEditItemOkumaListesi.EditValue = null;
                }

            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }
        }

        private void barButtonItemCizelgeSil_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {

                // Choosing No leaves the database untouched.
                if (MessageBox.Show(this.sCizelgeSilKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                log.Debug("Cizelge siliniyor");
                // If no item is selected or the id cannot be parsed, this returns -1, and that
                // value is passed to CizelgeSil.
                int cizelgeId = this.SeciliCizelgeninIdsiniAl();
                this.veriTabaniIslemleri.CizelgeSil(cizelgeId);

                this.TumCizelgeleriSorgula();
            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Takes the last segment after splitting on '#', so "Depo (…)#45" gives 45 even if the
        /// location name itself contains '#'. Returns -1 when the value is null or the segment is
        /// not numeric, because the exception is caught.
        /// </summary>
        private int SeciliCizelgeninIdsiniAl()
        {
            int cizelgeId = -1;
            try
            {

                string okumaListesiItem = (string)this.barEditItemOkumaListesi.EditValue;
                char[] splitChar = new char[] { '#' };
                string[] okumaListesiStr = okumaListesiItem.Split(splitChar);
                cizelgeId = Convert.ToInt32(okumaListesiStr[(okumaListesiStr.Length - 1)]);

                
            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }

            return cizelgeId;
        }


        /// <summary>
        /// Has no exception handling of its own, and the start date is unboxed directly, so the
        /// start picker must hold a DateTime when this is called.
        /// </summary>
        private void YukProfiliSurekiOkumaSecenek()
        {
            DateTime baslangicTarih = (DateTime)barEditItemBaslangicTarihi.EditValue;
            DateTime bitisTarih;


            // The daily option ends at 23:59:00 today, whatever the end picker shows.
            if ( this.yukProfiliSurekiOkumaSecenekleri == YukProfiliSurekiOkumaSecenekleri.GundeBir)
            {
                //zaman her zaman bugüne kadar olsun bitiş tarihi
                bitisTarih = DateTime.Today.Date.AddHours(23).AddMinutes(59).AddSeconds(00);
            }
            else if (this.yukProfiliSurekiOkumaSecenekleri == YukProfiliSurekiOkumaSecenekleri.AydaBir)
            {
                //bugün ayın sonunu geçmemişse bugüne kadar, geçmişse ayın sonuna kadar olsun bitiş tarihi
                DateTime bugununSonu = DateTime.Today.Date.AddHours(23).AddMinutes(59).AddSeconds(00);
                DateTime ayinIlkGunu = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // First day plus one month minus one day gives the month's last day: for 15 Mar
                // this goes 1 Mar, then 1 Apr, then 31 Mar 23:59:00.
                DateTime ayinSonGunu = ayinIlkGunu.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(00);

                if (bugununSonu <= ayinSonGunu)
                {
                    bitisTarih = DateTime.Today.Date.AddHours(23).AddMinutes(59).AddSeconds(00);
                }
                else
                {
                    bitisTarih = ayinSonGunu;
                }
            }
            else
            {
                // Other options keep the end date from the picker, which is unboxed without a null
                // check.
                bitisTarih = (DateTime)barEditItemBitisTarihi.EditValue;
            }



            //OKUNACAK KAYIT SAYISI
            if (barEditItemOkumaListesi.EditValue != null)
            {

                // The meter id comes from the saved-meter selection and the schedule id from the
                // reading-list selection.
                int sayacId = this.SeciliSayacinIdsiniAl();
                int cizelgeId = this.SeciliCizelgeninIdsiniAl();

                TimeSpan span = bitisTarih.Subtract(baslangicTarih);
                // Uses the same rounding as CheckCizelgeBilgileri: a start of 1 Mar 00:00 and a
                // daily end of 10 Mar 23:59 give 9.999 days, which rounds to 10.
                this.okunacakGunSayisi = Convert.ToInt32(span.TotalDays);


                if (this.okunacakGunSayisi > 0)
                {
                    // The schedule is replaced by deleting it and inserting a new row; when the
                    // count is not positive, the existing schedule is left unchanged.
                    this.veriTabaniIslemleri.CizelgeSil(cizelgeId);
                    //o zaman ekle
                    if (barEditItemKayitliSayaclar.EditValue.ToString().Contains("Kohler"))
                    {
                        // For Kohler, the dates are overwritten only after the day count has been
                        // taken from the date range.
                        baslangicTarih = DateTime.Now;
                        bitisTarih = DateTime.Now;
                    }

                    this.veriTabaniIslemleri.YeniCizelgeEkle(sayacId, this.okunacakGunSayisi, barEditItemDenemeSayisi.EditValue, baslangicTarih, bitisTarih);
                }
                    

                // Reloads the list and reselects its first item whenever a reading-list value was
                // present, even if nothing was replaced.
                this.TumCizelgeleriSorgula();


            }

        }

    }
}
