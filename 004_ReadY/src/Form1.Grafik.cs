/*
 * Drives a form's entry boxes and its load-profile chart. Seventy-two text boxes each hold a code
 * from 1 to 4 and are painted with the color of the matching color picker, while key handlers
 * limit each box to one such digit. Closing is two-stage: if the serial port is open, the close is
 * cancelled, a thread shuts the port, and the form is closed again on the UI thread. The chart is
 * built on a worker thread that queries one meter's rows, optionally sums them per hour or per
 * day, and binds one line series per data column through the shared fields grafikDataList and
 * seriIndex. The parallel arrays grafikVeriKolonlari and grafikCheckEditleri tie each column, its
 * series index and its visibility check box together by position, and the chart can also be
 * exported to PDF or printed.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using DrariNix.EzHdlc;
using System.IO.Ports;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using DevExpress.XtraBars;
using DrariNix;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;
using System.Data.SqlClient;
using DevExpress.Data.Mask;
using DevExpress.XtraLayout;
using System.Linq;
using System.Data;
using System.Net.Sockets;
using System.Xml.Serialization;
using DevExpress.XtraPrinting;
using log4net;
using System.Net.NetworkInformation;

namespace ReadY
{
    public partial class Form1 : Form
    {
        #region AÇILIRKEN TANIMLAMALAR
        /// <summary>
        /// Repaints every text box whose code matches the color picker that changed, so a new color
        /// takes effect in all boxes using that code at once.
        /// </summary>
        private void colorEdit_ColorChanged(object sender, EventArgs e)
        {
            string name = ((ColorEdit)sender).Name;
            // Only the last character of the picker's Name is used as the code, e.g. a sender
            // named "colorEdit2" yields "2".
            string id=name.Substring(name.Length - 1);
            // Each box in the A1–A24, B1–B24 and C1–C24 groups is tested on its own, so every box
            // holding the code is recolored and boxes with other text keep their color.
            if (textEditA1.Text == id)
                textEditA1.BackColor = ((ColorEdit)sender).Color;
            if (textEditA2.Text == id)
                textEditA2.BackColor = ((ColorEdit)sender).Color;
            if (textEditA3.Text == id)
                textEditA3.BackColor = ((ColorEdit)sender).Color;
            if (textEditA4.Text == id)
                textEditA4.BackColor = ((ColorEdit)sender).Color;
            if (textEditA5.Text == id)
                textEditA5.BackColor = ((ColorEdit)sender).Color;
            if (textEditA6.Text == id)
                textEditA6.BackColor = ((ColorEdit)sender).Color;
            if (textEditA7.Text == id)
                textEditA7.BackColor = ((ColorEdit)sender).Color;
            if (textEditA8.Text == id)
                textEditA8.BackColor = ((ColorEdit)sender).Color;
            if (textEditA9.Text == id)
                textEditA9.BackColor = ((ColorEdit)sender).Color;
            if (textEditA10.Text == id)
                textEditA10.BackColor = ((ColorEdit)sender).Color;
            if (textEditA11.Text == id)
                textEditA11.BackColor = ((ColorEdit)sender).Color;
            if (textEditA12.Text == id)
                textEditA12.BackColor = ((ColorEdit)sender).Color;
            if (textEditA13.Text == id)
                textEditA13.BackColor = ((ColorEdit)sender).Color;
            if (textEditA14.Text == id)
                textEditA14.BackColor = ((ColorEdit)sender).Color;
            if (textEditA15.Text == id)
                textEditA15.BackColor = ((ColorEdit)sender).Color;
            if (textEditA16.Text == id)
                textEditA16.BackColor = ((ColorEdit)sender).Color;
            if (textEditA17.Text == id)
                textEditA17.BackColor = ((ColorEdit)sender).Color;
            if (textEditA18.Text == id)
                textEditA18.BackColor = ((ColorEdit)sender).Color;
            if (textEditA19.Text == id)
                textEditA19.BackColor = ((ColorEdit)sender).Color;
            if (textEditA20.Text == id)
                textEditA20.BackColor = ((ColorEdit)sender).Color;
            if (textEditA21.Text == id)
                textEditA21.BackColor = ((ColorEdit)sender).Color;
            if (textEditA22.Text == id)
                textEditA22.BackColor = ((ColorEdit)sender).Color;
            if (textEditA23.Text == id)
                textEditA23.BackColor = ((ColorEdit)sender).Color;
            if (textEditA24.Text == id)
                textEditA24.BackColor = ((ColorEdit)sender).Color;
            if (textEditB1.Text == id)
                textEditB1.BackColor = ((ColorEdit)sender).Color;
            if (textEditB2.Text == id)
                textEditB2.BackColor = ((ColorEdit)sender).Color;
            if (textEditB3.Text == id)
                textEditB3.BackColor = ((ColorEdit)sender).Color;
            if (textEditB4.Text == id)
                textEditB4.BackColor = ((ColorEdit)sender).Color;
            if (textEditB5.Text == id)
                textEditB5.BackColor = ((ColorEdit)sender).Color;
            if (textEditB6.Text == id)
                textEditB6.BackColor = ((ColorEdit)sender).Color;
            if (textEditB7.Text == id)
                textEditB7.BackColor = ((ColorEdit)sender).Color;
            if (textEditB8.Text == id)
                textEditB8.BackColor = ((ColorEdit)sender).Color;
            if (textEditB9.Text == id)
                textEditB9.BackColor = ((ColorEdit)sender).Color;
            if (textEditB10.Text == id)
                textEditB10.BackColor = ((ColorEdit)sender).Color;
            if (textEditB11.Text == id)
                textEditB11.BackColor = ((ColorEdit)sender).Color;
            if (textEditB12.Text == id)
                textEditB12.BackColor = ((ColorEdit)sender).Color;
            if (textEditB13.Text == id)
                textEditB13.BackColor = ((ColorEdit)sender).Color;
            if (textEditB14.Text == id)
                textEditB14.BackColor = ((ColorEdit)sender).Color;
            if (textEditB15.Text == id)
                textEditB15.BackColor = ((ColorEdit)sender).Color;
            if (textEditB16.Text == id)
                textEditB16.BackColor = ((ColorEdit)sender).Color;
            if (textEditB17.Text == id)
                textEditB17.BackColor = ((ColorEdit)sender).Color;
            if (textEditB18.Text == id)
                textEditB18.BackColor = ((ColorEdit)sender).Color;
            if (textEditB19.Text == id)
                textEditB19.BackColor = ((ColorEdit)sender).Color;
            if (textEditB20.Text == id)
                textEditB20.BackColor = ((ColorEdit)sender).Color;
            if (textEditB21.Text == id)
                textEditB21.BackColor = ((ColorEdit)sender).Color;
            if (textEditB22.Text == id)
                textEditB22.BackColor = ((ColorEdit)sender).Color;
            if (textEditB23.Text == id)
                textEditB23.BackColor = ((ColorEdit)sender).Color;
            if (textEditB24.Text == id)
                textEditB24.BackColor = ((ColorEdit)sender).Color;
            if (textEditC1.Text == id)
                textEditC1.BackColor = ((ColorEdit)sender).Color;
            if (textEditC2.Text == id)
                textEditC2.BackColor = ((ColorEdit)sender).Color;
            if (textEditC3.Text == id)
                textEditC3.BackColor = ((ColorEdit)sender).Color;
            if (textEditC4.Text == id)
                textEditC4.BackColor = ((ColorEdit)sender).Color;
            if (textEditC5.Text == id)
                textEditC5.BackColor = ((ColorEdit)sender).Color;
            if (textEditC6.Text == id)
                textEditC6.BackColor = ((ColorEdit)sender).Color;
            if (textEditC7.Text == id)
                textEditC7.BackColor = ((ColorEdit)sender).Color;
            if (textEditC8.Text == id)
                textEditC8.BackColor = ((ColorEdit)sender).Color;
            if (textEditC9.Text == id)
                textEditC9.BackColor = ((ColorEdit)sender).Color;
            if (textEditC10.Text == id)
                textEditC10.BackColor = ((ColorEdit)sender).Color;
            if (textEditC11.Text == id)
                textEditC11.BackColor = ((ColorEdit)sender).Color;
            if (textEditC12.Text == id)
                textEditC12.BackColor = ((ColorEdit)sender).Color;
            if (textEditC13.Text == id)
                textEditC13.BackColor = ((ColorEdit)sender).Color;
            if (textEditC14.Text == id)
                textEditC14.BackColor = ((ColorEdit)sender).Color;
            if (textEditC15.Text == id)
                textEditC15.BackColor = ((ColorEdit)sender).Color;
            if (textEditC16.Text == id)
                textEditC16.BackColor = ((ColorEdit)sender).Color;
            if (textEditC17.Text == id)
                textEditC17.BackColor = ((ColorEdit)sender).Color;
            if (textEditC18.Text == id)
                textEditC18.BackColor = ((ColorEdit)sender).Color;
            if (textEditC19.Text == id)
                textEditC19.BackColor = ((ColorEdit)sender).Color;
            if (textEditC20.Text == id)
                textEditC20.BackColor = ((ColorEdit)sender).Color;
            if (textEditC21.Text == id)
                textEditC21.BackColor = ((ColorEdit)sender).Color;
            if (textEditC22.Text == id)
                textEditC22.BackColor = ((ColorEdit)sender).Color;
            if (textEditC23.Text == id)
                textEditC23.BackColor = ((ColorEdit)sender).Color;
            if (textEditC24.Text == id)
                textEditC24.BackColor = ((ColorEdit)sender).Color;
        }
        /// <summary>
        /// Runs after the key is applied, so Text already holds the new value; texts "1" to "4"
        /// take the color of colorEdit1 to colorEdit4, and any other text, including empty, leaves
        /// the color unchanged.
        /// </summary>
        private void textEdit_KeyUp(object sender, KeyEventArgs e)
        {
            if (((TextEdit)sender).Text == "1")
                ((TextEdit)sender).BackColor = colorEdit1.Color;
            if (((TextEdit)sender).Text == "2")
                ((TextEdit)sender).BackColor = colorEdit2.Color;
            if (((TextEdit)sender).Text == "3")
                ((TextEdit)sender).BackColor = colorEdit3.Color;
            if (((TextEdit)sender).Text == "4")
                ((TextEdit)sender).BackColor = colorEdit4.Color;
        }
        /// <summary>
        /// Relies on textEdit_KeyDown having run first for the same keystroke, because it only
        /// reads the flags that handler set.
        /// </summary>
        private void textEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the typed character, and clearing both flags keeps the
            // rejection from carrying over to the next keystroke.
            if (birDortDisindaDegerGirildi || birdenFazlaKarakterGirildi)
            {
                e.Handled = true;
                birDortDisindaDegerGirildi = false;
                birdenFazlaKarakterGirildi = false;
            }
        }
        /// <summary>
        /// Decides before the character arrives whether it may enter the box: only the digits 1 to
        /// 4 (top row or numpad) and Backspace pass, and only while the box is still empty.
        /// </summary>
        private void textEdit_KeyDown(object sender, KeyEventArgs e)
        {
            birDortDisindaDegerGirildi = false;
            // For example Keys.D5, a letter or Keys.NumPad0 falls outside both ranges and is
            // marked for rejection, while Keys.D3 and Keys.Back pass.
            if ((e.KeyCode < Keys.D1 || e.KeyCode > Keys.D4) &&
                (e.KeyCode < Keys.NumPad1 || e.KeyCode > Keys.NumPad4) &&
                !(e.KeyCode == Keys.Back))
            {
                birDortDisindaDegerGirildi = true;
            }
            // With Shift held the top-row digits produce symbols rather than digits, so any Shift
            // press is rejected too.
            if (System.Windows.Forms.Control.ModifierKeys == Keys.Shift)
                birDortDisindaDegerGirildi = true;

            birdenFazlaKarakterGirildi = false;
            // A box that already holds one character refuses further input, so the code stays a
            // single digit; deleting or clearing keys are exempt so it can still be emptied.
            if (((TextEdit)sender).Text.Length == 1)
                if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back && e.KeyCode != Keys.Clear && e.KeyCode != Keys.LButton)
                    birdenFazlaKarakterGirildi = true;
        }

        /// <summary>
        /// Reads the meter id from the selected item's text, which carries it inside parentheses;
        /// returns -1 when nothing can be parsed.
        /// </summary>
        private int SeciliCallarexSayacinIdsiniAl()
        {
            int callarexSayacId = -1;
            try
            {
                var dizi = Convert.ToString(barEditItemCallarexSayaclar.EditValue);
                // For "Name (17)" the split gives "Name ", "17" and an empty tail, so the
                // second-to-last piece is "17".
                var sonuc = dizi.Split('(', ')');
                callarexSayacId = Convert.ToInt32(sonuc[sonuc.Length - 2]);
            }
            catch (Exception ex)
            {
                // Text without parentheses leaves one piece, so the index becomes -1 and the
                // exception lands here, keeping the result at -1.
                log.Error(ex.StackTrace);
            }
            return callarexSayacId;

        }
        /// <summary>
        /// Runs only after the close has gone through, so the database connection is released last.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (veriTabaniIslemleri != null)
                veriTabaniIslemleri.ConnectionKapat();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // An open port turns the first close into a two-step one: the close is cancelled here
            // and repeated later by NowClose once the port is shut.
            Thread serialCloseThread;
            // serialport açıksa
            if (serialPortMain.IsOpen)
            {
                // formu kapatma 
                e.Cancel = true;

                // serialport kapatma thread i başlat ve çalıştır
                serialCloseThread = new Thread(() => CloseSerialOnExit());
                // Closing the port on another thread keeps the UI thread free to handle messages,
                // including the Invoke that CloseSerialOnExit makes when it finishes.
                serialCloseThread.Start();
            }
        }

        /// <summary>
        /// Runs on the helper thread started in Form1_FormClosing.
        /// </summary>
        private void CloseSerialOnExit()
        {
            try
            {
                serialPortMain.Close();  // serialport u kapat
                // Invoke blocks this thread until NowClose has run on the UI thread.
                this.Invoke(new NowCloseDelegate(NowClose));   // form un closeEventHandler ını çağır
            }
            catch (Exception ex)  // exception olursa
            {
                // If closing fails, the earlier cancellation stands and the form stays open.
                log.Error(ex.StackTrace);
                Console.WriteLine(ex.StackTrace);
            }
        }
        private void NowClose()    // serialport kapatılıp form closeEventHandler ı çağırılınca tekrar bu method çağırılıyor
        {
            // The port is now closed, so Form1_FormClosing no longer cancels; this close completes
            // and Form1_FormClosed then shuts the database connection.
            Close();              // form kapatılıyor
        }
        /// <summary>
        /// Rebuilds the two parallel arrays that link data columns to check boxes; it is called
        /// again each time the options popup changes visibility.
        /// </summary>
        public void GrafikLayoutControl()
        {
            // These 26 names serve as series names in GrafikOlustur and as column names read from
            // the SayacVerileri rows, so they must match that table.
            grafikVeriKolonlari = new string[] { "AktifEnerjiIndeks", "KapasitifEnerjiIndeks", "InduktifEnerjiIndeks", "V1", "V2", "V3", "I1", "I2", "I3", "AktifEnerji", "KapasitifEnerji", "InduktifEnerji", "ExpAktifEnerji", "ImpKapasitifEnerji", "ExpInduktifEnerji", "IMPAktifEnerjiAvrg", "EXPAktifEnerjiAvrg", "IMPReaktifEnerjiAvrg", "EXPReaktifEnerjiAvrg", "EXPAktifEnerjiIndeks", "IMPKapasitifEnerjiIndeks", "EXPInduktifEnerjiIndeks", "IMPRInduktifEnerjiAvrg", "EXPRKapasitifEnerjiAvrg", "EXPRInduktifEnerjiAvrg", "IMPRKapasitifEnerjiAvrg" };
            
            // Position i here must match position i in grafikVeriKolonlari, since
            // popupContainerControl1_VisibleChanged maps check box i to series i.
            grafikCheckEditleri = new CheckEdit[] { checkEditAktifEnerjiIndeks, checkEditKapasitifEnerjiIndeks, checkEditInduktifEnerjiIndeks, checkEditV1, checkEditV2
                , checkEditV3,checkEditI1,checkEditI2,checkEditI3,checkEditAktifEnerji,checkEditKapasitifEnerji,checkEditInduktifEnerji
                ,checkEditExpAktifEnerji,checkEditImpKapasitifEnerji,checkEditExpInduktifEnerji,checkEditIMPAktifEnerjiAvrg
                ,checkEditEXPAktifEnerjiAvrg,checkEditIMPReaktifEnerjiAvrg,checkEditEXPReaktifEnerjiAvrg
                ,checkEditEXPAktifEnerjiIndeks, checkEditIMPKapasitifEnerjiIndeks, checkEditEXPInduktifEnerjiIndeks, checkEditIMPRInduktifEnerjiAvrg
                ,checkEditEXPRKapasitifEnerjiAvrg, checkEditEXPRInduktifEnerjiAvrg, checkEditIMPRKapasitifEnerjiAvrg
            };
            
        }
        /// <summary>
        /// Turns the two picker values into midnight-aligned "yyyy-MM-dd 00:00:00" strings for the
        /// SQL filter, moving the end one day later so the whole end day is covered.
        /// </summary>
        private static void tarihSaatAl(ref string baslangicTarihiSaati, ref string bitisTarihiSaati)
        {
            DateTime baslangicTarihSaat = Convert.ToDateTime(baslangicTarihiSaati);
            // AddDays(1) also rolls over month and year ends, and any time of day on either value
            // is dropped below.
            DateTime bitisTarihVeSaat = Convert.ToDateTime(bitisTarihiSaati).AddDays(1);
            string ay = baslangicTarihSaat.Month.ToString();
            // Pads single-digit parts, e.g. month 3 becomes "03", so the strings keep the fixed
            // yyyy-MM-dd layout.
            if (ay.Length == 1)
                ay = "0" + ay;
            string gün = baslangicTarihSaat.Day.ToString();
            if (gün.Length == 1)
                gün = "0" + gün;
            string ay2 = bitisTarihVeSaat.Month.ToString();
            if (ay2.Length == 1)
                ay2 = "0" + ay2;
            string gün2 = bitisTarihVeSaat.Day.ToString();
            if (gün2.Length == 1)
                gün2 = "0" + gün2;
            baslangicTarihiSaati = string.Format("{0}-{1}-{2} 00:00:00", baslangicTarihSaat.Year, ay, gün);
            bitisTarihiSaati = string.Format("{0}-{1}-{2} 00:00:00", bitisTarihVeSaat.Year, ay2, gün2);

        }

        /// <summary>
        /// Tells whether reading dt2 belongs in the same bucket as the starting reading dt1; rows
        /// arrive newest first, so dt2 is normally earlier than dt1.
        /// </summary>
        private static bool GrafikOlusturmaZamanKontrolu(DateTime dt1, DateTime dt2, GrafikGosterimSekli grafikGosterimSekli)
        {
            bool grafikOlustur = false;
            if (grafikGosterimSekli == GrafikGosterimSekli.Saatlik)
            {
                // The window reaches back to the last full hour: at 10:30 it spans 30 minutes, and
                // at 11:00, with minute 0, a full 60.
                int dakika = dt1.Minute;
                if (dakika == 0)
                    dakika = 60;
                if (dt1.Date == dt2.Date)
                {
                    // With dt1 at 10:30, dt2 at 10:15 gives 15 minutes and joins; dt2 at 10:00
                    // gives exactly 30 and starts a new bucket.
                    if (dt1.TimeOfDay - dt2.TimeOfDay < TimeSpan.FromMinutes(dakika) && dt1.TimeOfDay - dt2.TimeOfDay >= TimeSpan.FromMinutes(0))
                        grafikOlustur = true;
                }
                else
                {
                    // Across a date change only a midnight reading may gather the previous day's
                    // late readings, e.g. 00:00 takes 23:15 (45 minutes) but not 23:00.
                    if (dt1.Hour == 0 && dt1.Minute == 0)
                    {
                        TimeSpan ts = dt1 - dt2;
                        if (ts < TimeSpan.FromMinutes(dakika))
                            grafikOlustur = true;
                        else
                            grafikOlustur = false;
                    }

                }
            }
            else
            {
                // Daily mode groups by calendar date alone; any other pair yields false.
                if (dt1.Date == dt2.Date)
                    grafikOlustur = true;
                else if (dt1.Date == dt1.Date && dt1.Day == dt1.Day)
                    grafikOlustur = false;
            }
            return grafikOlustur;
        }
        /// <summary>
        /// Called through Invoke from the worker so the three chart buttons are off while a chart
        /// is being built.
        /// </summary>
        private void DisableGrafik()
        {
            barButtonItemGrafik.Enabled = false;
            barButtonItemGrafikSave.Enabled = false;
            barButtonItemGrafikPrint.Enabled = false;
        }
        /// <summary>
        /// Re-enables the buttons both after a successful build and from the error path in
        /// GrafikOlustur.
        /// </summary>
        private void EnableAtEndOfGrafik()
        {
            barButtonItemGrafik.Enabled = true;
            barButtonItemGrafikSave.Enabled = true;
            barButtonItemGrafikPrint.Enabled = true;
        }
        /// <summary>
        /// Runs on the UI thread and binds the list in grafikDataList to the series at seriIndex;
        /// both fields must be set by the worker before the call.
        /// </summary>
        private void SeriesEkle()
        {
            // The query returns rows newest first, so reversing puts the points in ascending time
            // order.
            grafikDataList.Reverse();
            // The series reads its argument and value from the list items through these member
            // names.
            chartControl1.Series[seriIndex].ArgumentDataMember = "DateTime";
            chartControl1.Series[seriIndex].ValueDataMembers[0] = "EnerjiDegeri";
            chartControl1.Series[seriIndex].DataSource = grafikDataList;
        }
        /// <summary>
        /// Worker-thread routine that rebuilds every series from the database; control passes back
        /// to the UI thread through Invoke for each chart change.
        /// </summary>
        private void GrafikOlustur()
        {
            try
            {
                // Disabling the buttons first keeps a second click from starting another build
                // while this one runs.
                this.Invoke(new DisableGrafikDelegate(DisableGrafik));

                int sayacId = SeciliSayacinIdsiniAl();
                string dtBaslangic = barEditItemBaslangicTarihi.EditValue.ToString();
                string dtBitis = barEditItemBitisTarihi.EditValue.ToString();
                tarihSaatAl(ref dtBaslangic, ref dtBitis);
                // Series are recreated in grafikVeriKolonlari order, so series index i always
                // matches column i.
                this.Invoke(new MethodInvoker(() =>
                {
                chartControl1.Series.Clear();
                for (int i = 0; i < grafikVeriKolonlari.Length; i++)
                {
                    chartControl1.Series.Add(grafikVeriKolonlari[i], ViewType.Line);
                    Thread.Sleep(10);
                }
                }));
                DataTable dataTable = null;
                // Selects one meter's rows in the range (start, end], newest first; the
                // aggregation below depends on this descending order.
                string veriSorgu = string.Format("SELECT * FROM SayacVerileri WHERE SayacId={0} and SayacTarihZamani > '{1}' and SayacTarihZamani <= '{2}' order by SayacTarihZamani Desc", sayacId, dtBaslangic, dtBitis);

                dataTable = db.GetDataTable(veriSorgu);

                grafikDataList = new List<YukProfiliGrafik>();
                for (int i = 0; i < grafikVeriKolonlari.Length; i++)
                {
                    // A new list per column means each series keeps the list it was bound to,
                    // since SeriesEkle binds the list itself.
                    grafikDataList = new List<YukProfiliGrafik>();
                    for (int j = 0; j < dataTable.Rows.Count; j++)
                    {
                        DateTime dateTime = (DateTime)dataTable.Rows[j]["SayacTarihZamani"];
                        // The cell must hold a double; a DBNull or any other type throws, ending
                        // the build in the catch block, and series bound so far remain.
                        double doubleSum = (double)dataTable.Rows[j][grafikVeriKolonlari[i]];
                        // EditValue is compared to the combo items with object ==, i.e. by
                        // reference; option 0 plots every row, options 1 and 2 sum hourly or
                        // daily, and any other value adds no point.
                        if (barEditItemGosterimSecenekleri.EditValue == repositoryItemComboBoxGosterimSecenekleri.Items[0])
                            grafikDataList.AddRange(new YukProfiliGrafik[] { new YukProfiliGrafik(dateTime, doubleSum) });
                        else if (barEditItemGosterimSecenekleri.EditValue == repositoryItemComboBoxGosterimSecenekleri.Items[1] || barEditItemGosterimSecenekleri.EditValue == repositoryItemComboBoxGosterimSecenekleri.Items[2])
                        {
                            // Hourly example with rows 11:00, 10:45, 10:30, 10:15, 10:00: starting
                            // at 11:00, the next three rows join, j advances three times, and the
                            // 10:00 row starts the next bucket.
                            for (int k = j + 1; k < dataTable.Rows.Count; k++)
                            {
                                DateTime dt = (DateTime)dataTable.Rows[k]["SayacTarihZamani"];
                                double sonrakiDeger = (double)dataTable.Rows[k][grafikVeriKolonlari[i]];
                                bool grafikZamanKontrolu = false;
                                if (barEditItemGosterimSecenekleri.EditValue == repositoryItemComboBoxGosterimSecenekleri.Items[1])
                                    grafikZamanKontrolu = GrafikOlusturmaZamanKontrolu(dateTime, dt, GrafikGosterimSekli.Saatlik);
                                else
                                    grafikZamanKontrolu = GrafikOlusturmaZamanKontrolu(dateTime, dt, GrafikGosterimSekli.Gunluk);

                                if (grafikZamanKontrolu)
                                {
                                    doubleSum = Math.Round(doubleSum + sonrakiDeger, 3);
                                    // Advancing j makes the outer loop skip rows already summed
                                    // into this point, so no reading is counted twice as a bucket
                                    // start.
                                    j++;
                                }
                            }
                            grafikDataList.AddRange(new YukProfiliGrafik[] { new YukProfiliGrafik(dateTime, doubleSum) });
                        }
                    }
                    // seriIndex carries the target series to SeriesEkle; Invoke waits until
                    // binding finishes before the next column replaces grafikDataList.
                    seriIndex = i;
                    this.Invoke(new SeriesEkleDelegate(SeriesEkle));
                }
                this.Invoke(new EnableAtEndOfGrafikDelegate(EnableAtEndOfGrafik));

            }
            catch (Exception ex)
            {
                Console.Write("Grafik oluşurken hatası verdi=" + ex);
                // Restoring the buttons here means a failed build does not leave the chart
                // commands disabled.
                this.Invoke(new EnableAtEndOfGrafikDelegate(EnableAtEndOfGrafik));
            }
        }

        /// <summary>
        /// Starts the chart build on a separate thread so the query and aggregation do not block
        /// the UI.
        /// </summary>
        private void barButtonItemGrafik_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                threadGrafikOlustur = new Thread(() => GrafikOlustur());
                threadGrafikOlustur.Start();
                // Blocks the UI thread for 250 ms, so the worker's first Invoke waits at least
                // that long.
                Thread.Sleep(250);
            }
            catch (Exception ex)
            {
                Console.Write("{0}Grafik oluşurken hata oluştu.", ex);
            }
        }

        /// <summary>
        /// Applies each check box to its series whenever the options popup is shown or hidden.
        /// </summary>
        private void popupContainerControl1_VisibleChanged(object sender, EventArgs e)
        {
            GrafikLayoutControl();
            // Indexing the chart's series by i assumes GrafikOlustur has already created them in
            // grafikVeriKolonlari order.
            for (int i = 0; i < grafikCheckEditleri.Length; i++)
            {
                if (grafikCheckEditleri[i].Checked)
                    chartControl1.Series[i].Visible = true;
                else
                    chartControl1.Series[i].Visible = false;
            }
        }
        /// <summary>
        /// Exports the chart to a PDF file chosen by the user; cancelling the dialog does nothing.
        /// </summary>
        private void barButtonItemGrafikSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            saveFileDialog1.DefaultExt = "Pdf";
            saveFileDialog1.Filter = "Pdf Files(*.Pdf)|*.Pdf|All Files(*.*)|*.*";
            saveFileDialog1.FileName = "Yuk_Profili_Grafik";
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr==DialogResult.OK)
            {
                printableComponentLinkChart.CreateDocument();
                printableComponentLinkChart.PrintingSystem.ExportToPdf(saveFileDialog1.FileName);
                // Opens the saved file with the program the system associates with PDF files.
                System.Diagnostics.Process.Start(saveFileDialog1.FileName);

            }
        }

        /// <summary>
        /// Shows the print dialog for the same printable link used by the PDF export.
        /// </summary>
        private void barButtonItemGrafikPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            printableComponentLinkChart.PrintDlg();
        }
        #endregion

        /// <summary>
        /// Form 1 kapatılınca yapılacaklar 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Settings are saved only while kapat is false.
            if (!kapat)
            {
                // uygulama ayarlarını kaydet
                AyarlariKaydet();
            }
            // The thread t is aborted if still running so it does not keep running after the form
            // is gone.
            if (t != null && t.IsAlive)
            {
                t.Abort();
            }
            // Designer components are released only on an explicit Dispose, not from a finalizer
            // call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
