/*
 * Manages saved meter records on the form. It adds, edits and deletes records through
 * veriTabaniIslemleri after checking the ribbon inputs, then reloads the meter lists and reselects
 * an entry in the saved-meter combo. The selected record's id is parsed from the combo text. It
 * also starts background reads of index values over a serial, ETH or GPRS link. For those reads
 * the ribbon inputs are packed into an object array whose layout depends on the link type, and
 * ParametreleriTazele builds the same layouts. The shown date controls switch between a start/end
 * date range and a day count, depending on the selected meter.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace ReadY
{
    partial class Form1
    {
        /// <summary>
        /// Switches the ribbon between a start/end date range and a "days to read" count, based on
        /// the text of the selected saved meter. barStaticItemBos stays visible in every branch,
        /// and barStaticItemBos3 is hidden only in the day-count case.
        /// </summary>
        private void ProfilTarihSecimSecenekleriniGuncelle()
        {
            // Checked before ToString so that an empty selection cannot throw. It gives the same
            // layout as the else branch (date range shown) and returns early.
            if(barEditItemKayitliSayaclar.EditValue == null)
                    {
                barStaticItemBaslangicTarih.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemBitisTarih.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemOkunacakKayitGunSayisi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barEditItemBaslangicTarihi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barEditItemBitisTarihi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barEditItemOkunacakKayitGunSayisi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                 barStaticItemBos3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemBos.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                return;
            }

            // string.Contains is an ordinal, case-sensitive substring test, so only text
            // containing "Kohler" with this exact casing selects the day-count layout.
            if (barEditItemKayitliSayaclar.EditValue.ToString().Contains("Kohler"))
            {
                barStaticItemBaslangicTarih.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barStaticItemBitisTarih.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barStaticItemOkunacakKayitGunSayisi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barEditItemBaslangicTarihi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barEditItemBitisTarihi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barEditItemOkunacakKayitGunSayisi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemBos3.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barStaticItemBos.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                barStaticItemBaslangicTarih.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemBitisTarih.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemOkunacakKayitGunSayisi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barEditItemBaslangicTarihi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barEditItemBitisTarihi.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barEditItemOkunacakKayitGunSayisi.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                barStaticItemBos3.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                barStaticItemBos.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
        }

        /// <summary>
        /// Reselects a meter by its position in repositoryItemComboBox7. The index is captured
        /// before the lists are reloaded. If the lookup or assignment throws, the exception is
        /// logged and the selection is left unchanged.
        /// </summary>
        private void GuncellenenSayaciSeciliDurumaGetir(int index)
        {
            try
            {
                barEditItemKayitliSayaclar.EditValue = repositoryItemComboBox7.Items[index];

            }
            catch (Exception exp)
            {
                // Only the stack trace is logged; the exception message is not written.
                log.Error(exp.StackTrace);

            }
        }

        private void YeniSayaciSeciliDurumaGetir()
        {
            try
            {
                // Selects the last item in the reloaded list, so it lands on the new meter only if
                // the reload places it at the end. With 5 items this picks index 4. With an empty
                // list the index is -1 and any resulting exception goes to the catch.
                int eklenenSayacIndex = repositoryItemComboBox7.Items.Count -1;
                barEditItemKayitliSayaclar.EditValue = repositoryItemComboBox7.Items[eklenenSayacIndex];

            }
            catch (Exception exp)
            {
                log.Error(exp.StackTrace);
            }
        }

        /// <summary>
        /// Adds a meter. The steps run in order: license level gate, confirmation, input
        /// validation, insert for the checked link type, reload of both lists, then selection of
        /// the last entry. Each gate that fails returns before anything is written.
        /// </summary>
        private void barButtonItemSayacEkleClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // When the level check fails, the message shows the current level and the meter
                // allowance for that level, and the handler stops.
                if (!LevelKontroluYap(2))
                {
                    MessageBox.Show(string.Format("{0}={1}. {2}={3} {4}",sLisansSeviyeniz, level,
                                                  sSeviyeyeGoreMaksimumSayacYetkiniz, getLevelaGoreSayacYetkisi(), sLevelUyarisiSayacEkleyemezsiniz), sLisanslandirmaHatasiBaslik, MessageBoxButtons.OK, 
                        MessageBoxIcon.Error);

                    return;
                }

                // Answering No ends the handler before validation, so no validation messages
                // appear.
                if (MessageBox.Show(sSayacKaydetKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                if (!CheckSayacBilgileri())
                    return;


                string haberlesmeTipi;
                // The link type comes from whichever record check item is checked. For serial,
                // barEditItemOptikyadaRS true gives "SERIOptik" and false gives "SERIRS". If none
                // is checked, nothing is inserted, but the lists are still reloaded and the last
                // item reselected.
                if (barCheckItemSayacKayitSERI.Checked)
                {
                    if (Convert.ToBoolean(barEditItemOptikyadaRS.EditValue))
                        haberlesmeTipi = "SERIOptik";
                    else
                        haberlesmeTipi = "SERIRS";
                    // In the serial call, the IP, port, comparison-duration,
                    // target-speed-selection and target-speed slots are filled with "0", while the
                    // COM port and baud values are passed.
                    veriTabaniIslemleri.YeniSayacEkle(barEditItemLokasyonAdi.EditValue, barEditItemSayacTipi.EditValue, barEditItemSayacSeriNo.EditValue,
                                                       haberlesmeTipi,
                                                      barEditItemPhysicalAddress.EditValue, "0", "0", "0"
                                                      , "0", "0", barEditItemSeeCom.EditValue, barEditItemIntBaud.EditValue, barEditItemSayacCarpani.EditValue); 
                }
                else if (barCheckItemSayacKayitETH.Checked)
                {
                    haberlesmeTipi = "ETH";

                    // The ETH and GPRS calls are identical except for the type string. Both use
                    // the ETH physical address field, and both put "0" in the COM and baud slots.
                    veriTabaniIslemleri.YeniSayacEkle(barEditItemLokasyonAdi.EditValue, barEditItemSayacTipi.EditValue, barEditItemSayacSeriNo.EditValue, haberlesmeTipi,
                        barEditItemPhysicalAddressETH.EditValue, barEditItemIPNo.EditValue, barEditItemPortNo.EditValue, barEditItemHizKarsilastirmaSuresi.EditValue
                        , Convert.ToBoolean(barEditItemHedefHizSecim.EditValue), barEditItemHedefHiz.EditValue, "0", "0", barEditItemSayacCarpani.EditValue);

                }
                else if (barCheckItemSayacKayitGPRS.Checked)
                {
                    haberlesmeTipi = "GPRS";

                    veriTabaniIslemleri.YeniSayacEkle(barEditItemLokasyonAdi.EditValue, barEditItemSayacTipi.EditValue, barEditItemSayacSeriNo.EditValue, haberlesmeTipi,
                        barEditItemPhysicalAddressETH.EditValue, barEditItemIPNo.EditValue, barEditItemPortNo.EditValue, barEditItemHizKarsilastirmaSuresi.EditValue
                        , Convert.ToBoolean(barEditItemHedefHizSecim.EditValue), barEditItemHedefHiz.EditValue, "0", "0", barEditItemSayacCarpani.EditValue); 
                }


                // Both lists are reloaded before selecting, so the combo holds the newly inserted
                // entry when YeniSayaciSeciliDurumaGetir picks the last item.
                TumSayaclariSorgula();
                AnalizEdilecekSayaclariSorgula();

                YeniSayaciSeciliDurumaGetir();
            }
            catch (Exception exp)
            {
                log.Error(exp.StackTrace);
            }
        }

        /// <summary>
        /// Edits the selected meter using the same link-type branching and argument layout as the
        /// add handler, but calls SayacGuncelle with the id parsed from the combo text.
        /// </summary>
        private void barButtonItemSayacDuzenleClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (MessageBox.Show(sSayacDuzenleKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;
                if (!CheckSayacBilgileri())
                    return;
                string haberlesmeTipi;
                // If the combo text cannot be parsed, Id is -1, and that value is passed to
                // SayacGuncelle unchanged.
                int Id = SeciliSayacinIdsiniAl();
                if (barCheckItemSayacKayitSERI.Checked)
                {
                    if (Convert.ToBoolean(barEditItemOptikyadaRS.EditValue))
                        haberlesmeTipi = "SERIOptik";
                    else
                        haberlesmeTipi = "SERIRS";
                    veriTabaniIslemleri.SayacGuncelle(Id, barEditItemLokasyonAdi.EditValue, barEditItemSayacTipi.EditValue, barEditItemSayacSeriNo.EditValue,
                                                       haberlesmeTipi,
                                                      barEditItemPhysicalAddress.EditValue, "0", "0", "0"
                                                      , "0", "0", barEditItemSeeCom.EditValue, barEditItemIntBaud.EditValue, barEditItemSayacCarpani.EditValue); 
                }
                else if (barCheckItemSayacKayitETH.Checked)
                {
                    haberlesmeTipi = "ETH";

                    veriTabaniIslemleri.SayacGuncelle(Id, barEditItemLokasyonAdi.EditValue, barEditItemSayacTipi.EditValue, barEditItemSayacSeriNo.EditValue, haberlesmeTipi,
                        barEditItemPhysicalAddressETH.EditValue, barEditItemIPNo.EditValue, barEditItemPortNo.EditValue, barEditItemHizKarsilastirmaSuresi.EditValue
                        , Convert.ToBoolean(barEditItemHedefHizSecim.EditValue), barEditItemHedefHiz.EditValue, "0", "0", barEditItemSayacCarpani.EditValue);

                }
                else if (barCheckItemSayacKayitGPRS.Checked)
                {
                    haberlesmeTipi = "GPRS";

                    veriTabaniIslemleri.SayacGuncelle(Id, barEditItemLokasyonAdi.EditValue, barEditItemSayacTipi.EditValue, barEditItemSayacSeriNo.EditValue, haberlesmeTipi,
                        barEditItemPhysicalAddressETH.EditValue, barEditItemIPNo.EditValue, barEditItemPortNo.EditValue, barEditItemHizKarsilastirmaSuresi.EditValue
                        , Convert.ToBoolean(barEditItemHedefHizSecim.EditValue), barEditItemHedefHiz.EditValue, "0", "0", barEditItemSayacCarpani.EditValue); 
                }
                // The position is taken before the reload because the entry's text may change
                // after the update. Editing the item at position 2 reselects whatever sits at
                // position 2 after reloading. A value not in the list gives -1.
                int guncellenenSayacIndex = repositoryItemComboBox7.Items.IndexOf(barEditItemKayitliSayaclar.EditValue);
                TumSayaclariSorgula();
                AnalizEdilecekSayaclariSorgula();
                GuncellenenSayaciSeciliDurumaGetir(guncellenenSayacIndex);

            }
            catch (Exception exp)
            {
                log.Error(exp.StackTrace);
            }
        }

        /// <summary>
        /// Deletes the selected meter after confirmation. There is no input validation here, and
        /// the id comes from the same text parsing as the edit handler.
        /// </summary>
        private void barButtonItemSayacSilClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (MessageBox.Show(sSayacSilKonfirmasyonMesaji, "", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                int Id = SeciliSayacinIdsiniAl();
                veriTabaniIslemleri.SayacSil(Id);
                TumSayaclariSorgula();
                AnalizEdilecekSayaclariSorgula();

                // After deletion the last item in the list is selected, not the neighbour of the
                // removed entry.
                YeniSayaciSeciliDurumaGetir();

            }
            catch (Exception exp)
            {
                log.Error(exp.StackTrace);
            }
        }

        /// <summary>
        /// Returns false at the first missing or invalid input, after showing a message for it.
        /// Which link fields are required depends on the selected ribbon page, not on the record
        /// check items that the add and edit handlers branch on.
        /// </summary>
        private bool CheckSayacBilgileri()
        {
            try
            {
                // The serial page requires a COM port and a starting baud rate. The IP, port and
                // speed fields are not checked in this case.
                if (ribbonControlMain.SelectedPage == ribbonPageSeri)
                {
                    if (barEditItemSeeCom.EditValue == null || barEditItemSeeCom.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(sHaberlesmeCihazininComPortunuGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                    if (barEditItemIntBaud.EditValue == null || barEditItemIntBaud.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(sBaslangicBaudHiziniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageETHGPRS)
                {
                    if (barEditItemIPNo.EditValue == null || barEditItemIPNo.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(sHaberlesmeCihazininIpsiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                    if (barEditItemPortNo.EditValue == null || barEditItemPortNo.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(sHaberlesmeCihazininPortunuGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                    if (barEditItemHizKarsilastirmaSuresi.EditValue == null || barEditItemHizKarsilastirmaSuresi.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(sHizKarsilastirmaSuresiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                    if (barEditItemHedefHizSecim.EditValue == null || barEditItemHedefHizSecim.EditValue.ToString().Length == 0)
                    {
                        MessageBox.Show(sHedefHizSecimGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                    // Equals(true) matches only a boxed bool true. An EditValue holding the string
                    // "True" does not match, so in that case the target speed is not required.
                    if (barEditItemHedefHizSecim.EditValue != null && barEditItemHedefHizSecim.EditValue.Equals(true) &&
                        (barEditItemHedefHiz.EditValue == null || barEditItemHedefHiz.EditValue.ToString().Length == 0))
                    {
                        MessageBox.Show(sHedefHiziniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                // These fields are required on every page: location, serial number, meter type and
                // multiplier.
                if (barEditItemLokasyonAdi.EditValue == null || barEditItemLokasyonAdi.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sSayacLokasyonunuGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (barEditItemSayacSeriNo.EditValue == null || barEditItemSayacSeriNo.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sSayacSeriNoGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (barEditItemSayacTipi.EditValue == null || barEditItemSayacTipi.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sSayacTipiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (barEditItemSayacCarpani.EditValue == null || barEditItemSayacCarpani.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sSayacCarpaniniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                // This is a text comparison, so it rejects only the exact text "0". The next check
                // rejects any multiplier text containing a minus sign, such as "-5".
                if (barEditItemSayacCarpani.EditValue.ToString().Equals("0"))
                {
                    MessageBox.Show(sSayacCarpaniniSifirGiremezsiniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (barEditItemSayacCarpani.EditValue.ToString().Contains("-"))
                {
                    MessageBox.Show(sSayacCarpaniniDogruGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }

                return true;
            }
            catch (Exception exp)
            {
                // Any exception during validation counts as failure, so the add and edit handlers
                // abort without writing.
                log.Error(exp.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Gets the id from the combo text by splitting on parentheses and taking the
        /// second-to-last piece. For example, "Sayac (17)" splits into "Sayac ", "17" and "" and
        /// gives 17. A null selection becomes "", splits into a single piece, and words[-1] throws,
        /// so the method logs and returns -1.
        /// </summary>
        public int SeciliSayacinIdsiniAl()
        {
            int Id = -1;
            try
            {
                string bulunan = Convert.ToString(barEditItemKayitliSayaclar.EditValue);
                char[] delimiterChars = { '(', ')' };

                string[] words = bulunan.Split(delimiterChars);

                // The text must end with the parenthesised number. If anything follows the closing
                // parenthesis, the second-to-last piece is not the id and the conversion fails,
                // which gives -1.
                Id = Convert.ToInt32(words[words.Length - 2]);
            }
            catch (Exception exp)
            {
                log.Error(exp.StackTrace);
            }
            return Id;
        }

        /// <summary>
        /// Starts a background read. The link is chosen by the selected ribbon page together with
        /// barCheckItemETH or barCheckItemGPRS, which are not the record check items used by add
        /// and edit. The new thread replaces the reference in t on each click.
        /// </summary>
        private void barButtonItemFastOku_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (ribbonControlMain.SelectedPage == ribbonPageSeri)
                {
                    // Serial layout, five items: COM port, physical address, baud as int, the
                    // shared serialPortMain, and serial number. The values are converted on the UI
                    // thread, so a failed conversion is logged by the catch and no thread starts.
                    object[] parametreler = new object[] {Convert.ToString(barEditItemSeeCom.EditValue),
                        Convert.ToString(barEditItemPhysicalAddress.EditValue), Convert.ToInt32(barEditItemIntBaud.EditValue),
                        serialPortMain, Convert.ToString(barEditItemSayacSeriNo.EditValue)};
                    // Unlike the array values, the optical/RS choice is read inside the thread
                    // body when it runs, not when the button is clicked.
                    t = new Thread(() =>
                    {
                        EndeksIslemleri.HaberlesmeTipi haberlesmeTipi = EndeksIslemleri.HaberlesmeTipi.SERIOptik;
                        if (!Convert.ToBoolean(barEditItemOptikyadaRS.EditValue))
                            haberlesmeTipi = EndeksIslemleri.HaberlesmeTipi.SERIRS;
                        EndeksDegerleriniOkuYerlestir(haberlesmeTipi, parametreler);
                      
                    }
                        );
                    t.Start();
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageETHGPRS && barCheckItemETH.Checked)
                {
                    // ETH/GPRS layout, seven items: IP, port, ETH physical address, target-speed
                    // selection as bool, target speed as int, comparison duration as int, and
                    // serial number. An empty target speed or duration makes Convert.ToInt32 throw
                    // here.
                    object[] parametreler = new object[]{
                        Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue),
                        Convert.ToString(barEditItemPhysicalAddressETH.EditValue), Convert.ToBoolean(barEditItemHedefHizSecim.EditValue),
                        Convert.ToInt32(barEditItemHedefHiz.EditValue), Convert.ToInt32(barEditItemHizKarsilastirmaSuresi.EditValue),
                        Convert.ToString(barEditItemSayacSeriNo.EditValue)};
                    t = new Thread(() => EndeksDegerleriniOkuYerlestir(EndeksIslemleri.HaberlesmeTipi.ETH, parametreler));
                    t.Start();
                }
                else if (ribbonControlMain.SelectedPage == ribbonPageETHGPRS && barCheckItemGPRS.Checked)
                {
                    object[] parametreler = new object[]{
                        Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue),
                        Convert.ToString(barEditItemPhysicalAddressETH.EditValue), Convert.ToBoolean(barEditItemHedefHizSecim.EditValue),
                        Convert.ToInt32(barEditItemHedefHiz.EditValue), Convert.ToInt32(barEditItemHizKarsilastirmaSuresi.EditValue),
                        Convert.ToString(barEditItemSayacSeriNo.EditValue)};
                    // Same array layout as ETH; only the link type passed to
                    // EndeksDegerleriniOkuYerlestir differs.
                    t = new Thread(() => EndeksDegerleriniOkuYerlestir(EndeksIslemleri.HaberlesmeTipi.GPRS, parametreler)); 
                    t.Start();
                }
            }
            catch (Exception exp)
            {
                log.Error("barButtonItemFastOku_ItemClick de hata olustu" + exp.StackTrace);
            }
           
        }

        /// <summary>
        /// Rebuilds the parameter array from the current ribbon values, using the same per-link
        /// layouts as the read button: five items for either serial type, seven for ETH or GPRS.
        /// Any other link type returns null, and conversion failures are not caught here.
        /// </summary>
        private object[] ParametreleriTazele(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi)
        {
            if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIOptik || haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.SERIRS)
            {
                return new object[]{
                        Convert.ToString(barEditItemSeeCom.EditValue),
                        Convert.ToString(barEditItemPhysicalAddress.EditValue), Convert.ToInt32(barEditItemIntBaud.EditValue),
                        serialPortMain, Convert.ToString(barEditItemSayacSeriNo.EditValue)};
            }
            else if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.ETH)
            {
                return new object[]{
                        Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue),
                        Convert.ToString(barEditItemPhysicalAddressETH.EditValue), Convert.ToBoolean(barEditItemHedefHizSecim.EditValue),
                        Convert.ToInt32(barEditItemHedefHiz.EditValue), Convert.ToInt32(barEditItemHizKarsilastirmaSuresi.EditValue),
                        Convert.ToString(barEditItemSayacSeriNo.EditValue)};
            }
            else if (haberlesmeTipi == EndeksIslemleri.HaberlesmeTipi.GPRS)
            {
                return new object[]{
                        Convert.ToString(barEditItemIPNo.EditValue), Convert.ToString(barEditItemPortNo.EditValue),
                        Convert.ToString(barEditItemPhysicalAddressETH.EditValue), Convert.ToBoolean(barEditItemHedefHizSecim.EditValue),
                        Convert.ToInt32(barEditItemHedefHiz.EditValue), Convert.ToInt32(barEditItemHizKarsilastirmaSuresi.EditValue),
                        Convert.ToString(barEditItemSayacSeriNo.EditValue)};
            }
            return null;
        }
    }
}
