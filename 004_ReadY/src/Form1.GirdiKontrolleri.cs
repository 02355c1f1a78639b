/*
 * Exports a selected meter's stored readings to spreadsheets and checks the form's inputs before
 * meter operations run. The export handler queries either detailed or hourly rows for the selected
 * meter, lets the user pick a path, and opens the written file. The other export fills a
 * language-specific template with a month of per-day, per-hour export/import values and saves it
 * under the Results folder. A small pair of helpers appends to or clears the z log box. The Check
 * methods each return false after showing the first missing or invalid input, so callers can abort
 * before talking to the meter.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using DrariNix.XmlPdu;
using DrariNix;
using System.IO;
using log4net;
using log4net.Config;
using System.Security.Cryptography;
using GemBox.Spreadsheet;
using DevExpress.XtraGauges.Win.Gauges.Linear;

namespace ReadY
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Exports the meter chosen in the analysis combo box to an .xls file the user names, then
        /// opens that file with its associated application.
        /// </summary>
        private void simpleButtonExceleAktar_Click(object sender, EventArgs e)
        {
            try
            {
                string filename = "";

                // Throws if nothing is selected; the exception is caught below and only its stack
                // trace is logged, so the user sees no message.
                string secilenSayac = comboBoxEditAnalizEdilecekSayaclar.SelectedItem.ToString();
                int secilenSayacId = SeciliAnalizEdilecekSayacinIdsiniAl();

                System.Data.DataTable tablo = new System.Data.DataTable();
                // The checkbox decides the query: detailed rows when checked, hourly aggregates
                // otherwise. Both take the same meter id.
                if (checkEditAyrintilar.Checked)//ayrıntılıysa
                {
                    tablo = veriTabaniIslemleri.SayacVerileriniAyrintiliSorgula(secilenSayacId);
                }
                else
                {
                    tablo = veriTabaniIslemleri.SayacVerileriniSaatlikSorgula(secilenSayacId);
                }

                // Items look like "name(id)", so splitting on the parentheses and keeping parts[0]
                // keeps only the text before the first '('.
                char[] delimiters = new char[] { '(', ')' };
                string[] parts = secilenSayac.Split(delimiters);
                // The suggested name is that prefix followed by day_month_year hour_minute_second,
                // with no zero padding. Values under 10 therefore take one digit, and names do not
                // sort by time.
                filename = parts[0] + DateTime.Now.Day + "_" + DateTime.Now.Month + "_" + DateTime.Now.Year + " " + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second + ".xls";

                saveFileDialog1.DefaultExt = "xls";
                saveFileDialog1.Filter = "Excel Files(*.xls)|*.xls|All Files(*.*)|*.*";
                saveFileDialog1.FileName = filename;
                // Cancelling the dialog skips writing entirely. The table is still disposed below.
                DialogResult dialogResult = saveFileDialog1.ShowDialog();


                if (dialogResult == DialogResult.OK)
                {


                    filename = saveFileDialog1.FileName;
                    // FileMode.Create overwrites an existing file. The using block closes the
                    // stream before Process.Start, so the viewer does not find the file still
                    // locked by this process.
                    using (FileStream fileStream = new FileStream(filename, FileMode.Create))
                    {
                        ExcelWriter writer = new ExcelWriter(fileStream);
                        writer.ExcelOlustur(tablo);
                    }
                    System.Diagnostics.Process.Start(filename);
                }



                // Reached only when nothing above threw. On an exception the catch block runs
                // instead and the table is not disposed here.
                tablo.Dispose();

            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds a monthly form workbook for the selected meter: reads its location, multiplier
        /// and serial number, fetches a 31×24 grid of hourly values, and writes them into a
        /// template.
        /// </summary>
        private void simpleButtonOsfFormuOlustur_Click(object sender, EventArgs e)
        {


            try
            {
                int secilenSayacId = SeciliAnalizEdilecekSayacinIdsiniAl();
                // The row must have LokasyonAdi, Carpan and SayacSeriNo. A DBNull in a string
                // column makes the cast throw, which falls into the catch and shows the failure
                // message.
                System.Data.DataRow drSayac = veriTabaniIslemleri.SayacSorgula(secilenSayacId);
                string lokasyonAdi = (string)drSayac["LokasyonAdi"];
                // float.Parse uses the current culture, so the decimal separator stored in Carpan
                // must match the machine's locale.
                float secilenCarpan = float.Parse(drSayac["Carpan"].ToString());
                string seriNo = (string)drSayac["SayacSeriNo"];
                DateTime dtDegeri = dateTimePickerOSFTarihi.Value;
                // Year and month are passed as plain strings without padding, so month 3 is "3"
                // both in the query and in the file name.
                string year = dtDegeri.Year + "";
                string month = dtDegeri.Month + "";
                VeriTabaniIslemleri.OSFDegerleri[,] OSFDegerlerDizisi = veriTabaniIslemleri.SayacVerileriniOSFSaatlikSorgula(secilenSayacId, year, month);

                // Spaces are stripped from the location so the file name has none. The language
                // suffix and the .xls extension are appended later.
                string resultsPath = System.Windows.Forms.Application.StartupPath + "/Results/" + lokasyonAdi.Replace(" ", "") + "-" + year + "-" + month + "-OSFFormu";
                int currentRow = 0;
                int currentCol = 0;


                ExcelFile ef = null;
                // The library license must be set before the ExcelFile is created and used.
                SpreadsheetInfo.SetLicense("YOUR-GEMBOX-LICENSE-KEY");
                ef = new ExcelFile();

                // Any language other than "TR" gets the English template and the _ENG suffix.
                if (seciliDil.Equals("TR"))
                {
                    resultsPath = resultsPath + "_TR";
                    ef.LoadXls(System.Windows.Forms.Application.StartupPath + "/init/TEIAS SABLON_60_TR.xls");
                }
                else
                {
                    resultsPath = resultsPath + "_ENG";
                    ef.LoadXls(System.Windows.Forms.Application.StartupPath + "/init/TEIAS SABLON_60_ENG.xls");
                }
                // The data block is anchored at row 20, column 1 of the first worksheet, matching
                // the template layout.
                currentRow = 20;
                currentCol = 1;


                ExcelWorksheet ws = ef.Worksheets[0];

                // The first index is the day of the month (0–30) and the second is the hour
                // (0–23). Each hour takes two rows, export then import, and each day takes one
                // column.
                for (int i = 0; i < 31; i++)
                {
                    for (int j = 0; j < 24; j++)
                    {
                        // The largest row written is 20 + 2×24 + 1 = 69, so with j below 24 this
                        // test never fires.
                        if (!(currentRow + 2 * (j + 1) < 70))
                            Console.WriteLine("hata var");
                        // Example: day index 0, hour index 0 writes aExp to row 22, column 2 and
                        // aImp to row 23, column 2. Hour index 23 writes to rows 68 and 69.
                        ws.Cells[currentRow + 2 * (j + 1), currentCol + (i + 1)].Value = OSFDegerlerDizisi[i, j].aExp;
                        ws.Cells[currentRow + 1 + 2 * (j + 1), currentCol + (i + 1)].Value = OSFDegerlerDizisi[i, j].aImp;
                    }

                }
                // The Turkish template gets only the serial number and the period start date. The
                // English branch also fills in the location name and the multiplier.
                if (seciliDil.Equals("TR"))
                {
                    ws.Cells[8, 3].Value = seriNo;
                    // The period is shown as day 01 of the chosen month, written as
                    // "01.month.year" with the month unpadded, e.g. "01.3." followed by the year.
                    ws.Cells[16, 3].Value = "01" + "." + month + "." + year;
                }
                else if (seciliDil.Equals("ENG"))
                {
                    ws.Cells[6, 3].Value = lokasyonAdi;
                    ws.Cells[8, 3].Value = seriNo;
                    ws.Cells[13, 3].Value = secilenCarpan;
                    ws.Cells[16, 3].Value = "01" + "." + month + "." + year;

                }

                string resultsFileName = resultsPath + ".xls";

                // Only the file-name part has its hyphens turned into underscores, giving
                // location_year_month_OSFFormu_TR.xls. The directory part is kept as is, including
                // any hyphen in the startup path.
                resultsFileName = Path.Combine(Path.GetDirectoryName(resultsFileName), Path.GetFileName(resultsFileName).Replace('-', '_'));


                // Saving overwrites an earlier form for the same location, month and language.
                ef.SaveXls(resultsFileName);

                System.Diagnostics.Process.Start(resultsFileName);
            }
            catch (Exception ex)
            {
                // Any failure, from a missing template to a bad multiplier to an unselected meter,
                // shows the same generic message. The stack trace goes only to the console.
                MessageBox.Show(sOSFOlusturulamadi, sOSFOlusturulamadiBaslik, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Console.WriteLine(ex.StackTrace);
            }


        }

        /// <summary>
        /// Appends one line to the z memo by copying its Lines array, growing it by one and
        /// assigning it back. Assigning the array replaces the whole text.
        /// </summary>
        private void MemoEditeYaz(string yazilacak)
        {
            string[] lines = z.Lines;
            Array.Resize(ref lines, lines.Length + 1);

            lines[lines.Length - 1] = yazilacak;

            z.Lines = lines;

            // Putting the caret at the end and scrolling keeps the newest line visible. Update
            // repaints right away, so text appears even while the UI thread is still busy.
            z.SelectionStart = z.Text.Length;
            z.ScrollToCaret();
            z.Update();


        }
        /// <summary>
        /// Clears the memo to a single empty line rather than an empty array, so the next append
        /// adds a line after that blank one.
        /// </summary>
        private void MemoEditSifirla()
        {
            z.Lines = new string[] { "" };
            z.Update();
        }


        #region check edit


        //Try catch de kullandım
        private bool CheckManuelResetBilgileri()
        {
            try
            {
                // The meter and password checks are shared by every Check method here except
                // CheckTarifeOkuBilgileri. A null value and an empty string both count as missing.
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
                return true;

            }
            catch (Exception ex)
            {
                log.Error(ex.StackTrace);
                return false;
            }
        }
        private bool CheckTarihBilgileri()
        {
            try
            {
                // Used before a date change: the meter, the password and a non-empty date text
                // must all be present, and are checked in that order.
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
                if (dateEdit1.Text == null || dateEdit1.Text.Length == 0)
                {
                    MessageBox.Show(sSayacTarihiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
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
        private bool CheckSaatBilgileri()
        {
            try
            {
                // Used before a time change. It applies the same meter and password checks as the
                // other methods, followed by the time control.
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
                if (timeEdit.Time.ToString().Length == 0)
                {
                    MessageBox.Show(sSayacSaatiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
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
        /// Used before a password change: the new password and its repetition must both be filled
        /// and identical.
        /// </summary>
        private bool CheckSifreBilgileri()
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
                if (textBoxYeniSifre.Text == null || textBoxYeniSifre.Text.Length == 0)
                {
                    MessageBox.Show(sYeniSayacSifresiniGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (textBoxYeniSifreTekrar.Text == null || textBoxYeniSifreTekrar.Text.Length == 0)
                {
                    MessageBox.Show(sYeniSayacSifresiniTekrarGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                // The comparison is an exact, case-sensitive string match, so "Abc" and "abc" are
                // rejected as different.
                if (textBoxYeniSifre.Text != textBoxYeniSifreTekrar.Text)
                    {
                        MessageBox.Show(sYeniSifrelerBirbirindenFarkliOlamaz, sEksikGirdi, MessageBoxButtons.OK);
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
        /// Validates a tariff write in stages: meter, password, at least one day type, every hour
        /// field of each checked day filled, then each checked day's slice count within the limit.
        /// The first failure stops the check.
        /// </summary>
        private bool CheckTarifeYazBilgileri()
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
                // Weekday, Saturday and Sunday are checked independently, so any combination may
                // be written, but at least one is required.
                if (!checkEditHaftaIci.Checked && !checkEditCumartesi.Checked && !checkEditPazar.Checked)
                {
                    MessageBox.Show(sTarifeIcinGunSeciniz, sEksikGirdi, MessageBoxButtons.OK);
                    return false;
                }
                if (checkEditHaftaIci.Checked)
                {
                    // Each day type has 24 fields, one per hour. A single empty field blocks the
                    // whole write for that day type.
                    if (textEditA1.Text == null || textEditA1.Text == "" || textEditA2.Text == null || textEditA2.Text == "" || textEditA3.Text == null || textEditA3.Text == "" ||
                        textEditA4.Text == null || textEditA4.Text == "" || textEditA5.Text == null || textEditA5.Text == "" || textEditA6.Text == null || textEditA6.Text == "" ||
                        textEditA7.Text == null || textEditA7.Text == "" || textEditA8.Text == null || textEditA8.Text == "" || textEditA9.Text == null || textEditA9.Text == "" ||
                        textEditA10.Text == null || textEditA10.Text == "" || textEditA11.Text == null || textEditA11.Text == "" || textEditA12.Text == null || textEditA12.Text == "" ||
                        textEditA13.Text == null || textEditA13.Text == "" || textEditA14.Text == null || textEditA14.Text == "" || textEditA15.Text == null || textEditA15.Text == "" ||
                        textEditA16.Text == null || textEditA16.Text == "" || textEditA17.Text == null || textEditA17.Text == "" || textEditA18.Text == null || textEditA18.Text == "" ||
                        textEditA19.Text == null || textEditA19.Text == "" || textEditA20.Text == null || textEditA20.Text == "" || textEditA21.Text == null || textEditA21.Text == "" ||
                        textEditA22.Text == null || textEditA22.Text == "" || textEditA23.Text == null || textEditA23.Text == "" || textEditA24.Text == null || textEditA24.Text == "")
                    {
                        MessageBox.Show(sHaftaIciTarifesininTamaminiGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                if (checkEditCumartesi.Checked)
                {
                    if (textEditB1.Text == null || textEditB1.Text == "" || textEditB2.Text == null || textEditB2.Text == "" || textEditB3.Text == null || textEditB3.Text == "" ||
                        textEditB4.Text == null || textEditB4.Text == "" || textEditB5.Text == null || textEditB5.Text == "" || textEditB6.Text == null || textEditB6.Text == "" ||
                       textEditB7.Text == null || textEditB7.Text == "" || textEditB8.Text == null || textEditB8.Text == "" || textEditB9.Text == null || textEditB9.Text == "" ||
                        textEditB10.Text == null || textEditB10.Text == "" || textEditB11.Text == null || textEditB11.Text == "" || textEditB12.Text == null || textEditB12.Text == "" ||
                        textEditB13.Text == null || textEditB13.Text == "" || textEditB14.Text == null || textEditB14.Text == "" || textEditB15.Text == null || textEditB15.Text == "" ||
                        textEditB16.Text == null || textEditB16.Text == "" || textEditB17.Text == null || textEditB17.Text == "" || textEditB18.Text == null || textEditB18.Text == "" ||
                        textEditB19.Text == null || textEditB19.Text == "" || textEditB20.Text == null || textEditB20.Text == "" || textEditB21.Text == null || textEditB21.Text == "" ||
                        textEditB22.Text == null || textEditB22.Text == "" || textEditB23.Text == null || textEditB23.Text == "" || textEditB24.Text == null || textEditB24.Text == "")
                    {
                        MessageBox.Show(sCumartesiTarifesininTamaminiGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                if (checkEditPazar.Checked)
                {
                    if (textEditC1.Text == null || textEditC1.Text == "" || textEditC2.Text == null || textEditC2.Text == "" || textEditC3.Text == null || textEditC3.Text == "" ||
                      textEditC4.Text == null || textEditC4.Text == "" || textEditC5.Text == null || textEditC5.Text == "" || textEditC6.Text == null || textEditC6.Text == "" ||
                      textEditC7.Text == null || textEditC7.Text == "" || textEditC8.Text == null || textEditC8.Text == "" || textEditC9.Text == null || textEditC9.Text == "" ||
                      textEditC10.Text == null || textEditC10.Text == "" || textEditC11.Text == null || textEditC11.Text == "" || textEditC12.Text == null || textEditC12.Text == "" ||
                      textEditC13.Text == null || textEditC13.Text == "" || textEditC14.Text == null || textEditC14.Text == "" || textEditC15.Text == null || textEditC15.Text == "" ||
                      textEditC16.Text == null || textEditC16.Text == "" || textEditC17.Text == null || textEditC17.Text == "" || textEditC18.Text == null || textEditC18.Text == "" ||
                      textEditC19.Text == null || textEditC19.Text == "" || textEditC20.Text == null || textEditC20.Text == "" || textEditC21.Text == null || textEditC21.Text == "" ||
                      textEditC22.Text == null || textEditC22.Text == "" || textEditC23.Text == null || textEditC23.Text == "" || textEditC24.Text == null || textEditC24.Text == "")
                    {
                        MessageBox.Show(sPazarTarifesininTamaminiGiriniz, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                // Filled fields are gathered in hour order into one array so the slice counter can
                // compare neighbouring hours.
                string[] tarifeDilimleri;
                if (checkEditHaftaIci.Checked)
                {
                    tarifeDilimleri = new string[] { textEditA1.Text, textEditA2.Text,textEditA3.Text,textEditA4.Text,textEditA5.Text,
                        textEditA6.Text,textEditA7.Text,textEditA8.Text,textEditA9.Text,textEditA10.Text,
                        textEditA11.Text,textEditA12.Text,textEditA13.Text ,textEditA14.Text,textEditA15.Text,
                        textEditA16.Text,textEditA17.Text,textEditA18.Text,textEditA19.Text,textEditA20.Text,
                        textEditA21.Text,textEditA22.Text,textEditA23.Text,textEditA24.Text
                    };
                    // Runs only after the completeness check above, so the array always holds 24
                    // entries.
                    if (!CheckTarifeDilimleriSayisi(tarifeDilimleri))
                    {
                        MessageBox.Show(sHaftaIciTarifesiUzunOldu, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                if (checkEditCumartesi.Checked)
                {
                    tarifeDilimleri = new string[] { textEditB1.Text, textEditB2.Text,textEditB3.Text,textEditB4.Text,textEditB5.Text,
                        textEditB6.Text,textEditB7.Text,textEditB8.Text,textEditB9.Text,textEditB10.Text,
                        textEditB11.Text,textEditB12.Text,textEditB13.Text ,textEditB14.Text,textEditB15.Text,
                        textEditB16.Text,textEditB17.Text,textEditB18.Text,textEditB19.Text,textEditB20.Text,
                        textEditB21.Text,textEditB22.Text,textEditB23.Text,textEditB24.Text
                    };
                    if (!CheckTarifeDilimleriSayisi(tarifeDilimleri))
                    {
                        MessageBox.Show(sCumartesiTarifesiUzunOldu, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
                }
                if (checkEditPazar.Checked)
                {
                    tarifeDilimleri = new string[] { textEditC1.Text, textEditC2.Text,textEditC3.Text,textEditC4.Text,textEditC5.Text,
                        textEditC6.Text,textEditC7.Text,textEditC8.Text,textEditC9.Text,textEditC10.Text,
                        textEditC11.Text,textEditC12.Text,textEditC13.Text ,textEditC14.Text,textEditC15.Text,
                        textEditC16.Text,textEditC17.Text,textEditC18.Text,textEditC19.Text,textEditC20.Text,
                        textEditC21.Text,textEditC22.Text,textEditC23.Text,textEditC24.Text
                    };
                    if (!CheckTarifeDilimleriSayisi(tarifeDilimleri))
                    {
                        MessageBox.Show(sPazarTarifesiUzunOldu, sEksikGirdi, MessageBoxButtons.OK);
                        return false;
                    }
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
        /// Reading tariffs needs only a selected meter. No password is checked here.
        /// </summary>
        private bool CheckTarifeOkuBilgileri()
        {
            try
            {
                if (barEditItemCallarexSayaclar.EditValue == null || barEditItemCallarexSayaclar.EditValue.ToString().Length == 0)
                {
                    MessageBox.Show(sKonfigurasyonIcinSayacGiriniz, sEksikGirdi, MessageBoxButtons.OK);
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
        /// Counts how many contiguous runs of equal values the 24 hourly entries form and accepts
        /// at most 8. Example: entries T1 for hours 0–5, T2 for 6–16, T3 for 17–21 and T1 again for
        /// 22–23 give 4 runs, because the return to T1 counts as a new run.
        /// </summary>
        private static bool CheckTarifeDilimleriSayisi(string[] saatler)
        {
            int dilimSayisi = 1;
            string buDilim = saatler[0];
            // Exactly 24 entries are read, so a shorter array throws. Hour 23 is not compared back
            // to hour 0, so a run wrapping past midnight counts twice.
            for (int i = 0; i < 24; i++)
            {
                // Values are compared as exact strings, so "1" and "01" start a new run.
                if (saatler[i] != buDilim)
                {
                    buDilim = saatler[i];
                    dilimSayisi++;
                }
            }
            if (dilimSayisi > 8)
                return false;
            return true;
        }

        #endregion
    }
}
