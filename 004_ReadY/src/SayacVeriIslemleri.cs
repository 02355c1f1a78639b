using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using XMLArayuz;

namespace ReadY
{
    /// <summary>
    /// All state is static and shared by every caller, so the label set that DiliAl loads applies
    /// to every report built afterwards, whoever calls DiliAl.
    /// </summary>
    public class SayacVeriIslemleri
    {
        /// <summary>
        /// Localized labels, filled by DiliAl under keys of the form sayacVerileri_ plus the field
        /// name. Until DiliAl runs they are null, so label slots that copy them directly would hold
        /// null.
        /// </summary>
        private static string sAktifRaporBaslik;
        private static string sOkumaTarihiSaati;
        private static string sYazdirmaTarihiSaati;
        private static string sGenelBilgiler;
        private static string sSonEnerjiDegerleri;
        private static string sSayacId;
        private static string sSayacSeriNo;
        private static string sSayacSaati;
        private static string sSayacTarihi;
        private static string sHaftaninGunu;
        private static string sDemantPeriyodu;
        private static string sUretimTarihi;
        private static string sTarifeDegisiklikZamani;
        private static string sKalibrasyonTarihi;
        private static string sPilDurumu;
        private static string sGovdeAcilmaZamaniAdedi;
        private static string sKlemensAcilmaZamaniAdedi;
        private static string sAktifEnerjiEndeksleri;
        private static string sMaksAktifDemantTarihiSaati;
        private static string sZamanDilimleriVeTarifeler;
        private static string sHaftaIci;
        private static string sGeriyeDonukBilgiler;
        private static string sAktifEnerjiler;
        private static string sDonemi;
        private static string sKodu;
        private static string sMaksimumDemantlar;
        private static string sTarihi;
        private static string sSaati;
        private static string sKlemensKapagiAcilmalari;
        private static string sAcilmaTarihi;
        private static string sSayisi;

        /// <summary>
        /// Month, weekday, page, error and status words used by Ay, HaftaninGununuBul, PilDurumu
        /// and GeriyeYonelikString. sHata is what those methods return for a month or day number
        /// outside the known range.
        /// </summary>
        private static string sOcak;
        private static string sSubat;
        private static string sMart;
        private static string sNisan;
        private static string sMayis;
        private static string sHaziran;
        private static string sTemmuz;
        private static string sAgustos;
        private static string sEylul;
        private static string sEkim;
        private static string sKasim;
        private static string sAralik;
        private static string sSayfa;
        private static string sHata;
        private static string sPazartesi;
        private static string sSali;
        private static string sCarsamba;
        private static string sPersembe;
        private static string sCuma;
        private static string sCumartesi;
        private static string sPazar;
        private static string sIyi;
        private static string sKotu;
        private static string sOnceki;

        /// <summary>
        /// Labels that only the Kombi report copies, for its reactive energy and reset sections.
        /// </summary>
        private static string sReaktifEnerjiEndeksleri;
        private static string sReaktifEnerjiler;
        private static string sRiInduktifReaktif;
        private static string sRcKapasitifReaktif;
        private static string sEndeksi;
        private static string sSaklamaSifirlamaZamanlari;
        private static string sSifirlamaSayisi;

        /// <summary>
        /// Labels for the warning and phase-interruption sections of the Kombi report. SSaati is
        /// read under its own key, separate from sSaati, and is used only in the header of slot 91.
        /// sAktifRaporSayfaSonu closes both reports.
        /// </summary>
        private static string SSaati;
        private static string sGerilimUyarilari;
        private static string sGerilimUyariSayaci;
        private static string sBaslamaTarihi;
        private static string sBitisTarihi;
        private static string sAkimUyarilari;
        private static string sAkimUyariSayaci;
        private static string sUcFazKesintileri;
        private static string sUcFazKesintiSayisi;
        private static string sL1FazKesintileri;
        private static string sL1FazKesintiSayisi;
        private static string sL2FazKesintileri;
        private static string sL2FazKesintiSayisi;
        private static string sL3FazKesintileri;
        private static string sL3FazKesintiSayisi;
        private static string sAktifRaporSayfaSonu;

        /// <summary>
        /// Builds a flat list of index values in a fixed order. The list object is shared with the
        /// caller, so every line matched here is also removed from the caller's list. A code that
        /// is not found yields an empty string rather than a missing entry, so each position keeps
        /// its meaning.
        /// </summary>
        public static List<string> OkunanEndeksDegerleriniDuzenle(List<string> sayacCevaplari)
        {
            List<string> endeksDegerleri = new List<string>();

            // Each code is read as one plain lookup followed by two starred ones. The plain lookup
            // takes the first remaining line containing '1.8.0', which will be a starred line if
            // the plain one is absent. The two starred lookups then take the next two matches.
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.0", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.0*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.0*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.1", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.1*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.1*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.2", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.2*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.2*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.3", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.3*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.8.3*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "5.8.0", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "5.8.0*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "5.8.0*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "8.8.0", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "8.8.0*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "8.8.0*", ParantezTipi.Tekli));

            // The demand block reads one of two code families and adds three entries on either
            // branch.
            string demandDegeri;

            try
            {
                // Ikili returns the first group, or the first and second groups joined by a
                // newline; for example, 'x(v)(t)' gives 'v' and 't' on two lines.
                demandDegeri = StandartArama(ref sayacCevaplari, "1.6.0", ParantezTipi.Ikili);

                // An empty value means either that no 1.6.0 line remained or that its first group
                // was empty. In the second case that line has already been removed, and the 1.6.1
                // family is read instead.
                if (demandDegeri.Length > 0)
                {
                    endeksDegerleri.Add(demandDegeri);
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.0*", ParantezTipi.Ikili));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.0*", ParantezTipi.Ikili));
                }
                else
                {
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.1", ParantezTipi.Ikili));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.1*", ParantezTipi.Ikili));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.1*", ParantezTipi.Ikili));
                }
            }
            catch (IndexOutOfRangeException)
            {
                demandDegeri = StandartArama(ref sayacCevaplari, "1.6.0", ParantezTipi.Tekli);

                if (demandDegeri.Length > 0)
                {
                    endeksDegerleri.Add(demandDegeri);
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.0*", ParantezTipi.Tekli));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.0*", ParantezTipi.Tekli));
                }
                else
                {
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.1", ParantezTipi.Tekli));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.1*", ParantezTipi.Tekli));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "1.6.1*", ParantezTipi.Tekli));
                }
            }

            // Two starred 0.1.2 records are read with no plain lookup before them, so this pair
            // adds exactly two entries.
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "0.1.2*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "0.1.2*", ParantezTipi.Tekli));



            // The second half mirrors the first for the 2.8.x, 6.8.0 and 7.8.0 codes: one plain
            // lookup and two starred lookups per code.
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.0", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.0*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.0*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.1", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.1*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.1*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.2", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.2*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.2*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.3", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.3*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.8.3*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "6.8.0", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "6.8.0*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "6.8.0*", ParantezTipi.Tekli));

            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "7.8.0", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "7.8.0*", ParantezTipi.Tekli));
            endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "7.8.0*", ParantezTipi.Tekli));

            // Same two-family demand choice as above, here between 2.6.0 and 2.6.1, with the same
            // single-group fallback on IndexOutOfRangeException.
            try
            {
                demandDegeri = StandartArama(ref sayacCevaplari, "2.6.0", ParantezTipi.Ikili);

                if (demandDegeri.Length > 0)
                {
                    endeksDegerleri.Add(demandDegeri);
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.0*", ParantezTipi.Ikili));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.0*", ParantezTipi.Ikili));
                }
                else
                {
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.1", ParantezTipi.Ikili));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.1*", ParantezTipi.Ikili));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.1*", ParantezTipi.Ikili));
                }
            }
            catch (IndexOutOfRangeException)
            {
                demandDegeri = StandartArama(ref sayacCevaplari, "2.6.0", ParantezTipi.Tekli);

                if (demandDegeri.Length > 0)
                {
                    endeksDegerleri.Add(demandDegeri);
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.0*", ParantezTipi.Tekli));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.0*", ParantezTipi.Tekli));
                }
                else
                {
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.1", ParantezTipi.Tekli));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.1*", ParantezTipi.Tekli));
                    endeksDegerleri.Add(StandartArama(ref sayacCevaplari, "2.6.1*", ParantezTipi.Tekli));
                }
            }


            // On the normal path the list holds 18 + 3 + 2 + 18 + 3 = 44 entries.
            return endeksDegerleri;
        }

        public static string[] StandartRaporDegerleriAl(List<string> yazdirilacakMemoEditSatirlari)
        {
            return new string[] { SayacTipiKisaltmaAl(yazdirilacakMemoEditSatirlari), SayacSeriNoAl(AktifVeKombiRaporIcinOkunanDegerleriAl(yazdirilacakMemoEditSatirlari)), OkumaTarihZamaniAl(ref yazdirilacakMemoEditSatirlari), DateTime.Now.ToString(), StandartRaporIcinOkunanDegerleriAl(yazdirilacakMemoEditSatirlari)};
        }

        /// <summary>
        /// Builds the 42-slot array for the active report: slots 0-21 hold meter values and slots
        /// 22-41 hold localized labels. All meter values come from one working list, and each
        /// lookup removes its hit. The statements must therefore keep this order: the current-value
        /// lookups for slots 4-7 consume their lines first, and the history loops take whatever
        /// lines with the same code remain.
        /// </summary>
        public static string[] AktifRaporDegerleriAl(List<string> yazdirilacakMemoEditSatirlari)
        {
            List<string> aktifveKombiRaporIcinHamData = AktifVeKombiRaporIcinOkunanDegerleriAl(yazdirilacakMemoEditSatirlari);    

            string[] sonuc = new string[42];

            // Slots 0 and 4 both start from the identification line with its first character
            // dropped.
            sonuc[0] = SayacMarkaModelAl(yazdirilacakMemoEditSatirlari);
            sonuc[1] = SayacSeriNoAl(aktifveKombiRaporIcinHamData);
            sonuc[2] = OkumaTarihZamaniAl(ref yazdirilacakMemoEditSatirlari);
            sonuc[3] = DateTime.Now.ToString();
            sonuc[4] = SayacMarkaModelAl(yazdirilacakMemoEditSatirlari) + "\n";

            // Slot 4 is a newline-separated column of twelve rows, matching the twelve labels
            // joined in slot 27. A code that is not found still adds its newline, so each value
            // stays on the row of its label.
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.0.0", ParantezTipi.Tekli) + "\n";

            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.9.1", ParantezTipi.Tekli) + "\n";
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.9.2", ParantezTipi.Tekli) + "\n";

            // When 0.9.5 is missing the lookup returns an empty string, not null, so the row
            // becomes a blank value followed by sHata. For example, '3' becomes '3 ' followed by
            // the third day string.
            string haftaninGunu = StandartArama(ref aktifveKombiRaporIcinHamData, "0.9.5", ParantezTipi.Tekli);

            if (haftaninGunu != null) { sonuc[4] += String.Format("{0} {1}{2}", haftaninGunu, HaftaninGununuBul(haftaninGunu), "\n"); }
            else { sonuc[4] += "\n"; }

            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.8.0", ParantezTipi.Tekli) + "\n";

            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "96.1.3", ParantezTipi.Tekli) + "\n";
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "96.2.2", ParantezTipi.Tekli) + "\n";
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "96.2.5", ParantezTipi.Tekli) + "\n";
            sonuc[4] += PilDurumu(StandartArama(ref aktifveKombiRaporIcinHamData, "96.6.1", ParantezTipi.Tekli)) + "\n";
            // These two rows use comma-joined groups, so 'x(a)(b)' gives 'a,b' on a single row.
            // The 96.71 line taken here is removed before the 96.71 history loop further down.
            sonuc[4] += StandartAramaIkiliDegerler(ref aktifveKombiRaporIcinHamData, "96.70", ParantezTipi.Ikili) + "\n";
            sonuc[4] += StandartAramaIkiliDegerler(ref aktifveKombiRaporIcinHamData, "96.71", ParantezTipi.Ikili) + "\n";

            // Current index values, one row per code. Each of these lookups takes the first
            // remaining line containing its code, before the history loop for that code runs.
            sonuc[5] = StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.0", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.1", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.2", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.3", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.4", ParantezTipi.Tekli) + "\n";

            // The Ikili value is the first group, a newline and the second group, so this slot can
            // span two rows.
            sonuc[6] = StandartArama(ref aktifveKombiRaporIcinHamData, "1.6.0", ParantezTipi.Ikili);

            // Each tariff row pairs a 96.5x switch-time string with the matching 96.6x
            // tariff-digit string. The three rows line up with the three labels joined in slot 31.
            sonuc[7] = KullaniciyaGorunecekTarifeStringiHazirla(StandartArama(ref aktifveKombiRaporIcinHamData, "96.50", ParantezTipi.Tekli), StandartArama(ref aktifveKombiRaporIcinHamData, "96.60", ParantezTipi.Tekli)) + "\n";
            sonuc[7] += KullaniciyaGorunecekTarifeStringiHazirla(StandartArama(ref aktifveKombiRaporIcinHamData, "96.51", ParantezTipi.Tekli), StandartArama(ref aktifveKombiRaporIcinHamData, "96.61", ParantezTipi.Tekli)) + "\n";
            sonuc[7] += KullaniciyaGorunecekTarifeStringiHazirla(StandartArama(ref aktifveKombiRaporIcinHamData, "96.52", ParantezTipi.Tekli), StandartArama(ref aktifveKombiRaporIcinHamData, "96.62", ParantezTipi.Tekli)) + "\n";

            // Fifteen year-month labels counting back from the current month, one for each history
            // row below.
            sonuc[8] = GeriyeYonelikYilAyStringi(15);

            sonuc[9] = "";
            // Each of the fifteen lookups removes its hit, so together they take the next fifteen
            // remaining lines that contain the code, in list order. When fewer lines remain, the
            // extra calls add blank rows.
            for (int i = 0; i < 15; i++)
            {
                sonuc[9] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.0", ParantezTipi.Tekli) + "\n";
            }

            sonuc[10] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[10] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.1", ParantezTipi.Tekli) + "\n";
            }

            sonuc[11] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[11] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.2", ParantezTipi.Tekli) + "\n";
            }

            sonuc[12] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[12] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.3", ParantezTipi.Tekli) + "\n";
            }

            sonuc[13] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[13] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.4", ParantezTipi.Tekli) + "\n";
            }
            
            // The demand history has six month rows and reads raw lines, because the value and the
            // timestamp come from separate groups.
            sonuc[14] = GeriyeYonelikYilAyStringi(6);

            sonuc[15] = "";
            sonuc[16] = "";
            sonuc[17] = "";
            
            for (int i = 0; i < 6; i++)
            {

                // For example, 'x(v)(d,t)' splits on both parentheses into x, v, empty, 'd,t' and
                // empty. Group 1 goes to slot 15, and group 3 is cut at the comma into slots 16
                // and 17. A lookup that finds nothing returns an empty string, which the length
                // check skips, so that month gets no row in any of the three columns.
                string rawData = StandartAramaHamSatir(ref aktifveKombiRaporIcinHamData, "1.6.0");
                string[] tempStr = rawData.Split(new char[] { '(', ')' });

                if ( rawData.Length > 0 )
                {
                    sonuc[15] += tempStr[1] + "\n";

                    if (tempStr.Length > 3)
                    {
                        string[] tempReadAndTime = tempStr[3].Split(new char[] { ',' });

                        sonuc[16] += tempReadAndTime[0] + "\n";
                        sonuc[17] += tempReadAndTime[1] + "\n";
                    }
                    else
                    {
                        sonuc[16] += "";
                        sonuc[17] += "";
                    }
                }
            }

            // Twelve rows for the 96.71 records. Here group 1 holds the comma-separated pair, and
            // group 3, when present, holds the third column.
            sonuc[18] = GeriyeYonelikYilAyStringi(12);

            sonuc[19] = "";
            sonuc[20] = "";
            sonuc[21] = "";

            for (int i = 0; i < 12; i++)
            {

                // Group 1 is expected to contain a comma; for example, 'x(a,b)(c)' gives a, b and
                // c. Slot 21 gets a row only when a second group exists, while slots 19 and 20 get
                // one for every found line, so slot 21 can end up with fewer rows.
                string rawData = StandartAramaHamSatir(ref aktifveKombiRaporIcinHamData, "96.71");
                string[] tempStr = rawData.Split(new char[] { '(', ')' });

                if (rawData.Length > 0)
                {
                    if (tempStr.Length > 3)
                    {
                        sonuc[21] += tempStr[3] + "\n";
                    }

                    string[] tempReadAndTime = tempStr[1].Split(new char[] { ',' });

                    sonuc[19] += tempReadAndTime[0] + "\n";
                    sonuc[20] += tempReadAndTime[1] + "\n";
                   
                }
            }

            


            // The remaining slots are label text copied from the fields DiliAl set; they carry no
            // meter data.
            sonuc[22] = sAktifRaporBaslik;
            sonuc[23] = sOkumaTarihiSaati + ":";
            sonuc[24] = sYazdirmaTarihiSaati + ":";
            sonuc[25] = sGenelBilgiler;
            sonuc[26] = sSonEnerjiDegerleri;
            // Twelve labels, in the same order as the twelve value rows built in slot 4.
            sonuc[27] = sSayacId + "\n" + sSayacSeriNo + "\n" + sSayacSaati + "\n" + sSayacTarihi + "\n" + sHaftaninGunu + "\n" + sDemantPeriyodu + "\n" + sUretimTarihi + "\n" + sTarifeDegisiklikZamani + "\n" + sKalibrasyonTarihi + "\n" +  sPilDurumu + "\n" + sGovdeAcilmaZamaniAdedi + "\n" + sKlemensAcilmaZamaniAdedi;
            sonuc[28] = sAktifEnerjiEndeksleri;
            sonuc[29] = sMaksAktifDemantTarihiSaati;
            sonuc[30] = sZamanDilimleriVeTarifeler;
            // sCumartesi and sPazar double here as row labels for the three tariff rows in slot 7.
            sonuc[31] = sHaftaIci + "\n" + sCumartesi + "\n" + sPazar;
            sonuc[32] = sGeriyeDonukBilgiler;
            sonuc[33] = sAktifEnerjiler;
            sonuc[34] = sDonemi;
            sonuc[35] = sKodu;
            sonuc[36] = sMaksimumDemantlar;
            // These column headers are padded with fixed runs of spaces and tabs, so their
            // alignment depends on how long the labels are in the chosen language.
            sonuc[37] = String.Format("\t P (kW)   \t        {0}\t           {1}", sTarihi, sSaati);
            sonuc[38] = sKlemensKapagiAcilmalari;
            sonuc[39] = String.Format("          {0}         {1}                         {2}", sAcilmaTarihi, sSaati, sSayisi);
            sonuc[40] = sAktifRaporSayfaSonu;
            sonuc[41] = sSayfa;

            return sonuc;
        }

        /// <summary>
        /// Builds the 121-slot array for the combined report: slots 0-64 hold meter values and
        /// slots 65-120 hold labels. It repeats the active report's first sections and adds 5.8.0
        /// and 8.8.0 values and histories, plus the 0.1.x records. It also adds six event sections,
        /// each pairing a 96.7.x value with up to ten 96.77.x records. As in the active report,
        /// every lookup removes its hit from one shared working list, so the statement order
        /// decides which line feeds which slot.
        /// </summary>
        public static string[] KombiRaporDegerleriAl(List<string> yazdirilacakMemoEditSatirlari)
        {
            List<string> aktifveKombiRaporIcinHamData = AktifVeKombiRaporIcinOkunanDegerleriAl(yazdirilacakMemoEditSatirlari);

            string[] sonuc = new string[121];

            sonuc[0] = SayacMarkaModelAl(yazdirilacakMemoEditSatirlari);
            sonuc[1] = SayacSeriNoAl(aktifveKombiRaporIcinHamData);
            sonuc[2] = OkumaTarihZamaniAl(ref yazdirilacakMemoEditSatirlari);
            sonuc[3] = DateTime.Now.ToString();
            sonuc[4] = SayacMarkaModelAl(yazdirilacakMemoEditSatirlari) + "\n";

            // Slots 4 and 5 are built the same way as in the active report.
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.0.0", ParantezTipi.Tekli) + "\n";

            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.9.1", ParantezTipi.Tekli) + "\n";
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.9.2", ParantezTipi.Tekli) + "\n";

            string haftaninGunu = StandartArama(ref aktifveKombiRaporIcinHamData, "0.9.5", ParantezTipi.Tekli);

            if (haftaninGunu != null) { sonuc[4] += String.Format("{0} {1}{2}", haftaninGunu, HaftaninGununuBul(haftaninGunu), "\n"); }
            else { sonuc[4] += "\n"; }

            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.8.0", ParantezTipi.Tekli) + "\n";

            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "96.1.3", ParantezTipi.Tekli) + "\n";
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "96.2.2", ParantezTipi.Tekli) + "\n";
            sonuc[4] += StandartArama(ref aktifveKombiRaporIcinHamData, "96.2.5", ParantezTipi.Tekli) + "\n";
            sonuc[4] += PilDurumu(StandartArama(ref aktifveKombiRaporIcinHamData, "96.6.1", ParantezTipi.Tekli)) + "\n";
            sonuc[4] += StandartAramaIkiliDegerler(ref aktifveKombiRaporIcinHamData, "96.70", ParantezTipi.Ikili) + "\n";
            sonuc[4] += StandartAramaIkiliDegerler(ref aktifveKombiRaporIcinHamData, "96.71", ParantezTipi.Ikili) + "\n";

            sonuc[5] = StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.0", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.1", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.2", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.3", ParantezTipi.Tekli) + "\n";
            sonuc[5] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.4", ParantezTipi.Tekli) + "\n";

            // Slot 6 here holds the 5.8.0 and 8.8.0 current values. Every later slot is therefore
            // one index higher than its counterpart in the active report.
            sonuc[6] = StandartArama(ref aktifveKombiRaporIcinHamData, "5.8.0", ParantezTipi.Tekli) + "\n";
            sonuc[6] += StandartArama(ref aktifveKombiRaporIcinHamData, "8.8.0", ParantezTipi.Tekli) + "\n";

            sonuc[7] = StandartArama(ref aktifveKombiRaporIcinHamData, "1.6.0", ParantezTipi.Ikili);

            sonuc[8] = KullaniciyaGorunecekTarifeStringiHazirla(StandartArama(ref aktifveKombiRaporIcinHamData, "96.50", ParantezTipi.Tekli), StandartArama(ref aktifveKombiRaporIcinHamData, "96.60", ParantezTipi.Tekli)) + "\n";
            sonuc[8] += KullaniciyaGorunecekTarifeStringiHazirla(StandartArama(ref aktifveKombiRaporIcinHamData, "96.51", ParantezTipi.Tekli), StandartArama(ref aktifveKombiRaporIcinHamData, "96.61", ParantezTipi.Tekli)) + "\n";
            sonuc[8] += KullaniciyaGorunecekTarifeStringiHazirla(StandartArama(ref aktifveKombiRaporIcinHamData, "96.52", ParantezTipi.Tekli), StandartArama(ref aktifveKombiRaporIcinHamData, "96.62", ParantezTipi.Tekli)) + "\n";

            sonuc[9] = GeriyeYonelikYilAyStringi(15);

            sonuc[10] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[10] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.0", ParantezTipi.Tekli) + "\n";
            }

            sonuc[11] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[11] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.1", ParantezTipi.Tekli) + "\n";
            }

            sonuc[12] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[12] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.2", ParantezTipi.Tekli) + "\n";
            }

            sonuc[13] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[13] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.3", ParantezTipi.Tekli) + "\n";
            }

            sonuc[14] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[14] += StandartArama(ref aktifveKombiRaporIcinHamData, "1.8.4", ParantezTipi.Tekli) + "\n";
            }

            // A second fifteen-month label column, for the 5.8.0 and 8.8.0 histories.
            sonuc[15] = GeriyeYonelikYilAyStringi(15);

            sonuc[16] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[16] += StandartArama(ref aktifveKombiRaporIcinHamData, "5.8.0", ParantezTipi.Tekli) + "\n";
            }

            sonuc[17] = "";
            for (int i = 0; i < 15; i++)
            {
                sonuc[17] += StandartArama(ref aktifveKombiRaporIcinHamData, "8.8.0", ParantezTipi.Tekli) + "\n";
            }
          
            // Unlike the active report, the demand history here spans fifteen months.
            sonuc[18] = GeriyeYonelikYilAyStringi(15);

            sonuc[19] = "";
            sonuc[20] = "";
            sonuc[21] = "";

            // Same raw-line parsing as the active report's demand history: group 1 goes to slot
            // 19, and group 3 is split at the comma into slots 20 and 21.
            for (int i = 0; i < 15; i++)
            {
                string rawData = StandartAramaHamSatir(ref aktifveKombiRaporIcinHamData, "1.6.0");
                string[] tempStr = rawData.Split(new char[] { '(', ')' });

                if (rawData.Length > 0)
                {
                    sonuc[19] += tempStr[1] + "\n";

                    if (tempStr.Length > 3)
                    {
                        string[] tempReadAndTime = tempStr[3].Split(new char[] { ',' });

                        sonuc[20] += tempReadAndTime[0] + "\n";
                        sonuc[21] += tempReadAndTime[1] + "\n";
                    }
                    else
                    {
                        sonuc[20] += "";
                        sonuc[21] += "";
                    }
                }
            }

            // sonuc[22] starts out null, and C# string concatenation treats null as empty, so +=
            // leaves just the 0.1.0 value.
            sonuc[22] += StandartArama(ref aktifveKombiRaporIcinHamData, "0.1.0", ParantezTipi.Tekli);
            sonuc[23] = "";
            sonuc[24] = "";

            // Up to fifteen 0.1.2 records, each holding 'first,second' inside one group, are split
            // into slots 23 and 24. A missing record adds no row.
            for (int i = 0; i < 15; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "0.1.2", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempreadAndTime = tempData.Split(new char[] { ',' });

                    sonuc[23] += tempreadAndTime[0] + "\n";
                    sonuc[24] += tempreadAndTime[1] + "\n";
                }
            }
            
            sonuc[25] = GeriyeYonelikYilAyStringi(12);

            sonuc[26] = "";
            sonuc[27] = "";
            sonuc[28] = "";

            for (int i = 0; i < 12; i++)
            {

                // Same parsing as the active report's 96.71 history, here into slots 26 to 28.
                string rawData = StandartAramaHamSatir(ref aktifveKombiRaporIcinHamData, "96.71");
                string[] tempStr = rawData.Split(new char[] { '(', ')' });

                if (rawData.Length > 0)
                {
                    if (tempStr.Length > 3)
                    {
                        sonuc[28] += tempStr[3] + "\n";
                    }

                    string[] tempReadAndTime = tempStr[1].Split(new char[] { ',' });

                    sonuc[26] += tempReadAndTime[0] + "\n";
                    sonuc[27] += tempReadAndTime[1] + "\n";
                }
            }

            // Each event section pairs one value from a 96.7.x line with ten 'N sOnceki' labels
            // and up to ten 96.77.x records. A record is split at its commas and is used only when
            // it yields at least four parts, whose first four fill the four columns. For example,
            // 'a,b,c,d' fills slots 31 to 34, while 'a,b,c' is skipped.
            sonuc[29] = StandartArama(ref aktifveKombiRaporIcinHamData, "96.7.4", ParantezTipi.Tekli);
            sonuc[30] = GeriyeYonelikString(10);

            sonuc[31] = "";
            sonuc[32] = "";
            sonuc[33] = "";
            sonuc[34] = "";

            for (int i = 0; i < 10; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "96.77.4", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempResult = tempData.Split( new char[] { ',' });

                    if (tempResult.Length > 3)
                    {
                        sonuc[31] += tempResult[0] + "\n";
                        sonuc[32] += tempResult[1] + "\n";
                        sonuc[33] += tempResult[2] + "\n";
                        sonuc[34] += tempResult[3] + "\n";
                    }
               }
            }

            sonuc[35] = StandartArama(ref aktifveKombiRaporIcinHamData, "96.7.5", ParantezTipi.Tekli);
            sonuc[36] = GeriyeYonelikString(10);

            sonuc[37] = "";
            sonuc[38] = "";
            sonuc[39] = "";
            sonuc[40] = "";

            for (int i = 0; i < 10; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "96.77.5", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempResult = tempData.Split(new char[] { ',' });

                    if (tempResult.Length > 3)
                    {
                        sonuc[37] += tempResult[0] + "\n";
                        sonuc[38] += tempResult[1] + "\n";
                        sonuc[39] += tempResult[2] + "\n";
                        sonuc[40] += tempResult[3] + "\n";
                    }
                }
            }


            // Same layout as the section above, for 96.7.0 and 96.77.0, filling slots 41 to 46.
            sonuc[41] = StandartArama(ref aktifveKombiRaporIcinHamData, "96.7.0", ParantezTipi.Tekli);
            sonuc[42] = GeriyeYonelikString(10);

            sonuc[43] = "";
            sonuc[44] = "";
            sonuc[45] = "";
            sonuc[46] = "";

            for (int i = 0; i < 10; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "96.77.0", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempResult = tempData.Split(new char[] { ',' });

                    if (tempResult.Length > 3)
                    {
                        sonuc[43] += tempResult[0] + "\n";
                        sonuc[44] += tempResult[1] + "\n";
                        sonuc[45] += tempResult[2] + "\n";
                        sonuc[46] += tempResult[3] + "\n";
                    }
                }
            }


            // Same layout again, for 96.7.1 and 96.77.1, filling slots 47 to 52.
            sonuc[47] = StandartArama(ref aktifveKombiRaporIcinHamData, "96.7.1", ParantezTipi.Tekli);
            sonuc[48] = GeriyeYonelikString(10);

            sonuc[49] = "";
            sonuc[50] = "";
            sonuc[51] = "";
            sonuc[52] = "";

            for (int i = 0; i < 10; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "96.77.1", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempResult = tempData.Split(new char[] { ',' });

                    if (tempResult.Length > 3)
                    {
                        sonuc[49] += tempResult[0] + "\n";
                        sonuc[50] += tempResult[1] + "\n";
                        sonuc[51] += tempResult[2] + "\n";
                        sonuc[52] += tempResult[3] + "\n";
                    }
                }
            }



            // Same layout again, for 96.7.2 and 96.77.2, filling slots 53 to 58.
            sonuc[53] = StandartArama(ref aktifveKombiRaporIcinHamData, "96.7.2", ParantezTipi.Tekli);
            sonuc[54] = GeriyeYonelikString(10);
            
            sonuc[55] = "";
            sonuc[56] = "";
            sonuc[57] = "";
            sonuc[58] = "";

            for (int i = 0; i < 10; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "96.77.2", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempResult = tempData.Split(new char[] { ',' });

                    if (tempResult.Length > 3)
                    {
                        sonuc[55] += tempResult[0] + "\n";
                        sonuc[56] += tempResult[1] + "\n";
                        sonuc[57] += tempResult[2] + "\n";
                        sonuc[58] += tempResult[3] + "\n";
                    }
                }
            }



            // Same layout again, for 96.7.3 and 96.77.3, filling slots 59 to 64.
            sonuc[59] = StandartArama(ref aktifveKombiRaporIcinHamData, "96.7.3", ParantezTipi.Tekli);
            sonuc[60] = GeriyeYonelikString(10);

            sonuc[61] = "";
            sonuc[62] = "";
            sonuc[63] = "";
            sonuc[64] = "";

            for (int i = 0; i < 10; i++)
            {
                string tempData = StandartArama(ref aktifveKombiRaporIcinHamData, "96.77.3", ParantezTipi.Tekli);

                if (tempData.Length > 0)
                {
                    string[] tempResult = tempData.Split(new char[] { ',' });

                    if (tempResult.Length > 3)
                    {
                        sonuc[61] += tempResult[0] + "\n";
                        sonuc[62] += tempResult[1] + "\n";
                        sonuc[63] += tempResult[2] + "\n";
                        sonuc[64] += tempResult[3] + "\n";
                    }
                }
            }

            // The label slots follow. Several labels are repeated where two sections share a
            // column heading.
            sonuc[65] = sAktifRaporBaslik;
            sonuc[66] = sOkumaTarihiSaati + ":";
            sonuc[67] = sYazdirmaTarihiSaati + ":";
            sonuc[68] = sGenelBilgiler;
            sonuc[69] = sSonEnerjiDegerleri;
            sonuc[70] = sSayacId + "\n" + sSayacSeriNo + "\n" + sSayacSaati + "\n" + sSayacTarihi + "\n" + sHaftaninGunu + "\n" + sDemantPeriyodu + "\n" + sUretimTarihi + "\n" + sTarifeDegisiklikZamani + "\n" + sKalibrasyonTarihi + "\n" + sPilDurumu + "\n" + sGovdeAcilmaZamaniAdedi + "\n" + sKlemensAcilmaZamaniAdedi;
            sonuc[71] = sAktifEnerjiEndeksleri;
            sonuc[72] = sReaktifEnerjiEndeksleri;
            sonuc[73] = sMaksAktifDemantTarihiSaati;
            sonuc[74] = sZamanDilimleriVeTarifeler;
            sonuc[75] = sHaftaIci + "\n" + sCumartesi + "\n" + sPazar;
            sonuc[76] = sGeriyeDonukBilgiler;
            sonuc[77] = sAktifEnerjiler;
            sonuc[78] = sDonemi;
            sonuc[79] = sKodu;
            sonuc[80] = sReaktifEnerjiler;
            sonuc[81] = sRiInduktifReaktif;
            sonuc[82] = sRcKapasitifReaktif;
            sonuc[83] = sDonemi;
            sonuc[84] = sKodu;
            sonuc[85] = sEndeksi;
            sonuc[86] = sKodu;
            sonuc[87] = sEndeksi;
            sonuc[88] = sMaksimumDemantlar;
            sonuc[89] = sSaklamaSifirlamaZamanlari;
            sonuc[90] = sSifirlamaSayisi;
            // Header for the demand history columns. It uses SSaati, a separate key from the
            // sSaati used in the other headers.
            sonuc[91] = String.Format("{0}               {1}              P (kW)                {2}                      {3}", sDonemi, sKodu, sTarihi, SSaati);
            sonuc[92] = String.Format("{0}                   {1}                      {2}", sKodu, sTarihi, sSaati);
            sonuc[93] = sKlemensKapagiAcilmalari;
            sonuc[94] = String.Format("{0}         {1}            {2}", sAcilmaTarihi, sSaati, sSayisi);
            sonuc[95] = sGerilimUyarilari;
            sonuc[96] = sGerilimUyariSayaci;
            sonuc[97] = "\t    " + sKodu;
            // Argument {1} appears twice, so sSaati heads both the start and the end time columns.
            // The same header line is repeated for each of the six event sections.
            sonuc[98] = String.Format("{0},      {1}            -->   {2},              {1}", sBaslamaTarihi, sSaati, sBitisTarihi);
            sonuc[99] = sAkimUyarilari;
            sonuc[100] = sAkimUyariSayaci;
            sonuc[101] = "\t    " + sKodu;
            sonuc[102] = String.Format("{0},      {1}            -->   {2},              {1}", sBaslamaTarihi, sSaati, sBitisTarihi);
            sonuc[103] = sUcFazKesintileri;
            sonuc[104] = sUcFazKesintiSayisi;
            sonuc[105] = "\t    " + sKodu;
            sonuc[106] = String.Format("{0},      {1}            -->   {2},              {1}", sBaslamaTarihi, sSaati, sBitisTarihi);
            sonuc[107] = sL1FazKesintileri;
            sonuc[108] = sL1FazKesintiSayisi;
            sonuc[109] = "\t    " + sKodu;
            sonuc[110] = String.Format("{0},      {1}            -->   {2},              {1}", sBaslamaTarihi, sSaati, sBitisTarihi);
            sonuc[111] = sL2FazKesintileri;
            sonuc[112] = sL2FazKesintiSayisi;
            sonuc[113] = "\t    " + sKodu;
            sonuc[114] = String.Format("{0},      {1}            -->   {2},              {1}", sBaslamaTarihi, sSaati, sBitisTarihi);
            sonuc[115] = sL3FazKesintileri;
            sonuc[116] = sL3FazKesintiSayisi;
            sonuc[117] = "\t    " + sKodu;
            sonuc[118] = String.Format("{0},      {1}            -->   {2},              {1}", sBaslamaTarihi, sSaati, sBitisTarihi);
            sonuc[119] = sAktifRaporSayfaSonu;
            sonuc[120] = sSayfa;

            

            return sonuc;
        }

        /// <summary>
        /// Builds kacAy rows numbered from 1, each made of the number, a space and sOnceki. For
        /// example, 2 gives '1 x' and '2 x' on separate lines when sOnceki is x. A count of zero or
        /// less gives an empty string.
        /// </summary>
        private static string GeriyeYonelikString(int kacAy)
        {
            string sonuc = "";

            for (int i = 1; i <= kacAy; i++ )
            {
                sonuc += String.Format("{0} {1}{2}", i, sOnceki, "\n");
            }

            return sonuc;
        }

        /// <summary>
        /// Builds kacAy rows of year and localized month name, starting at the current month and
        /// stepping back one month per row. When the month reaches zero it wraps to 12 and the year
        /// drops by one. For example, started in February with 3, the rows are February and January
        /// of this year, then December of the previous year.
        /// </summary>
        private static string GeriyeYonelikYilAyStringi(int kacAy)
        {
            int ay = DateTime.Now.Month;
            int yil = DateTime.Now.Year;

            string sonuc = "";

            for (int i = 0; i < kacAy; i++)
            {
                sonuc += String.Format("{0} {1}{2}", yil, Ay(ay), "\n");

                ay--;

                if ( ay <= 0)
                {
                    ay = 12;
                    yil--;
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Maps 1 to 12 to the twelve localized month strings in calendar order, starting with
        /// sOcak; any other number returns sHata.
        /// </summary>
        private static string Ay(int ay)
        {
            if (ay == 1)
            {
                return sOcak;
            }
            else if (ay == 2)
            {
                return sSubat;
            }
            else if (ay == 3)
            {
                return sMart;
            }
            else if (ay == 4)
            {
                return sNisan;
            }
            else if (ay == 5)
            {
                return sMayis;
            }
            else if (ay == 6)
            {
                return sHaziran;
            }
            else if (ay == 7)
            {
                return sTemmuz;
            }
            else if (ay == 8)
            {
                return sAgustos;
            }
            else if (ay == 9)
            {
                return sEylul;
            }
            else if (ay == 10)
            {
                return sEkim;
            }
            else if (ay == 11)
            {
                return sKasim;
            }
            else if (ay == 12)
            {
                return sAralik;
            }
            else return sHata;
        }
        
        /// <summary>
        /// Maps the strings '1' to '7' to the localized day names, from sPazartesi for '1' to
        /// sPazar for '7'. The comparison is exact, so ' 3', '03' or an empty string return sHata.
        /// </summary>
        private static string HaftaninGununuBul(string haftaninGunu)
        {
            if (haftaninGunu.Equals("1"))
            {
                return sPazartesi;
            }
            else if (haftaninGunu.Equals("2"))
            {
                return sSali;
            }
            else if (haftaninGunu.Equals("3"))
            {
                return sCarsamba;
            }
            else if (haftaninGunu.Equals("4"))
            {
                return sPersembe;
            }
            else if (haftaninGunu.Equals("5"))
            {
                return sCuma;
            }
            else if (haftaninGunu.Equals("6"))
            {
                return sCumartesi;
            }
            else if (haftaninGunu.Equals("7"))
            {
                return sPazar;
            }
            else return sHata;
        }
        
        /// <summary>
        /// Takes the first parenthesized group of the first data line; for example, 'x(123)' gives
        /// '123'. The list needs at least one element.
        /// </summary>
        private static string SayacSeriNoAl(List<string> memoEditSatirlari)
        {
            return ParantezAl(ParantezTipi.Tekli, memoEditSatirlari[0]);
        }

        private static string SayacMarkaModelAl(List<string> memoEditSatirlari)
        {
            return memoEditSatirlari[4].Substring(1, memoEditSatirlari[4].Length - 1);
        }

        /// <summary>
        /// Same search and removal as StandartArama, but it returns the whole matching line, so
        /// callers can read more than two groups. When no line contains the code it returns an
        /// empty string and leaves the list unchanged.
        /// </summary>
        private static string StandartAramaHamSatir(ref List<string> sayacCevaplari, string obisKodu)
        {
            string sonuc = "";

            for (int i = 0; i < sayacCevaplari.Count; i++)
            {
                if (sayacCevaplari[i].Contains(obisKodu))
                {
                    sonuc = sayacCevaplari[i];

                    sayacCevaplari.Remove(sayacCevaplari[i]);
                    break;
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Finds the first line that contains obisKodu anywhere in its text, returns its
        /// parenthesized value shaped by pt and removes that line. Because the match is by
        /// substring, '1.8.0' also matches '1.8.0*' lines. Because the hit is removed, a second
        /// call with the same code returns the next match. Finding nothing gives an empty string
        /// and leaves the list unchanged.
        /// </summary>
        private static string StandartArama(ref List<string> sayacCevaplari, string obisKodu, ParantezTipi pt)
        {
            string sonuc = "";

            for (int i = 0; i < sayacCevaplari.Count; i++)
            {
                if (sayacCevaplari[i].Contains(obisKodu))
                {
                    sonuc = ParantezAl(pt, sayacCevaplari[i]);
                   
                    // Remove deletes the first element equal to this text. No earlier element
                    // contains the code, so none can be equal to it, and the matched line is the
                    // one removed. The break right after keeps the loop from indexing the
                    // shortened list.
                    sayacCevaplari.Remove(sayacCevaplari[i]);
                    break;
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Same search and removal as StandartArama, but an Ikili pair comes back joined by a comma
        /// instead of a newline, so it fits on one report row.
        /// </summary>
        private static string StandartAramaIkiliDegerler(ref List<string> sayacCevaplari, string obisKodu, ParantezTipi pt)
        {
            string sonuc = "";

            for (int i = 0; i < sayacCevaplari.Count; i++)
            {
                if (sayacCevaplari[i].Contains(obisKodu))
                {
                    sonuc = ParantezAlIkiliDegerler(pt, sayacCevaplari[i]);

                    sayacCevaplari.Remove(sayacCevaplari[i]);
                    break;
                }
            }

            return sonuc;
        }


        /// <summary>
        /// Splitting on both '(' and ')' places the first group at index 1 and the second at index
        /// 3. For example, 'x(a)(b)' gives x, a, empty, b and empty, so Ikili returns 'a,b'. 'x(a)'
        /// gives three parts and returns 'a', and text without parentheses gives one part and
        /// returns an empty string.
        /// </summary>
        private static string ParantezAlIkiliDegerler(ParantezTipi pt, string data)
        {
            string[] paranteziAlinmis = data.Split('(', ')');

            if (pt == ParantezTipi.Tekli)
            {
                if (paranteziAlinmis.Length > 1) return paranteziAlinmis[1];
                else return "";
            }
            else
            {
                if (paranteziAlinmis.Length > 3) return String.Format("{0},{1}", paranteziAlinmis[1], paranteziAlinmis[3]);
                else if (paranteziAlinmis.Length > 2) return paranteziAlinmis[1];
                else return "";
            }
        }

        /// <summary>
        /// Same split and index rules as ParantezAlIkiliDegerler, but an Ikili pair is joined with
        /// a newline; for example, 'x(a)(b)' gives 'a' and 'b' on two lines.
        /// </summary>
        private static string ParantezAl(ParantezTipi pt, string data)
        {

            String[] paranteziAlinmis = data.Split('(', ')');
           
            if ( pt == ParantezTipi.Tekli )
            {
                if (paranteziAlinmis.Length > 1) return paranteziAlinmis[1];
                else return "";
            }
            else
            {
                if (paranteziAlinmis.Length > 3) return paranteziAlinmis[1] + "\n" + paranteziAlinmis[3];
                else if (paranteziAlinmis.Length > 2) return paranteziAlinmis[1];
                else return "";
            }
        }

        public static string SayacTipiKisaltmaAl(List<string> memoEditSatirlari)
        {
            string sayac = memoEditSatirlari[4];
            string sonuc;
            
            if (sayac.Contains('/') == true) sonuc = sayac[1].ToString() + sayac[2].ToString() + sayac[3];
            else sonuc = "";
            
            return sonuc;
        }


        /// <summary>
        /// Array overload that applies the same rule as the list version.
        /// </summary>
        public static string SayacTipiKisaltmaAl(string[] memoEditSatirlari)
        {
            string sayac = memoEditSatirlari[4];
            string sonuc;

            if (sayac.Contains('/') == true) sonuc = sayac[1].ToString() + sayac[2].ToString() + sayac[3];
            else sonuc = "";

            return sonuc;

        }

        public static string OkumaTarihZamaniAl(string[] memoEditSatirlari)
        {
            string rawData = memoEditSatirlari[0];
            string okumaTarihiSaati = "";

            try
            {
                okumaTarihiSaati = ParantezAl(ParantezTipi.Tekli, rawData);
            }
            catch (Exception)
            {
                // Parantezden pars edilince tekli deger donmuyorsa, hata atmamasý icin... 
            }

            return okumaTarihiSaati;
        }

        /// <summary>
        /// List overload with the same rule; the list is only read here.
        /// </summary>
        public static string OkumaTarihZamaniAl(ref List<string> memoEditSatirlari)
        {
            string rawData = memoEditSatirlari[0];
            string okumaTarihiSaati = "";

            try
            {
                okumaTarihiSaati = ParantezAl(ParantezTipi.Tekli, rawData);
            }
            catch (Exception)
            {
                // Parantezden pars edilince tekli deger donmuyorsa, hata atmamasý icin... 
            }

            return okumaTarihiSaati;
        }

        private static string StandartRaporIcinOkunanDegerleriAl(List<string> memoEditSatirlari)
        {
            string okunanDegerler = memoEditSatirlari[6] + "\n";

            Char cFirst = okunanDegerler[0];

            if (cFirst == IECDriver.SOH || cFirst == IECDriver.STX) okunanDegerler = okunanDegerler.Remove(0, 1); //STX veya SOHformatýndaki karakterleri kaldýrýyoruk

            int i = 7;
            do
            {
                okunanDegerler += memoEditSatirlari[i] + "\n";
                i++;
            } while (i < memoEditSatirlari.Count && !memoEditSatirlari[i].Contains('!')); //! karakteri geliyorsa bitiyor

            return okunanDegerler;
        }

        private static List<string> AktifVeKombiRaporIcinOkunanDegerleriAl(List<string> memoEditSatirlari)
        {
            List<string> okunanDegerler = new List<string>();

            string okunanDeger = memoEditSatirlari[6];

            Char cFirst = okunanDeger[0];

            if (cFirst == IECDriver.SOH || cFirst == IECDriver.STX) okunanDeger = okunanDeger.Remove(0, 1); //STX veya SOHformatýndaki ilk karakteri kaldýrýyoruk

            int i = 7;
            do
            {
                // Each pass stores the line prepared in the previous pass, so the last prepared
                // line is added after the loop ends.
                okunanDegerler.Add(okunanDeger);
                okunanDeger = memoEditSatirlari[i] + "\n";
                i++;
            } while (i < memoEditSatirlari.Count && !(memoEditSatirlari[i].Contains('!') && memoEditSatirlari[i].Length == 1));
            okunanDegerler.Add(okunanDeger);

            return okunanDegerler;
        }

        /// <summary>
        /// For example, '1' gives '1(' followed by sIyi and ')', while '0' or an empty value gives
        /// the value followed by sKotu in parentheses.
        /// </summary>
        private static string PilDurumu(string pilDurumu)
        {
            if (pilDurumu.Equals("1")) return String.Format("{0}({1})", pilDurumu, sIyi);
            else return String.Format("{0}({1})", pilDurumu, sKotu);
        }

        /// <summary>
        /// Turns a string of four-character time chunks and a string of tariff digits into one row.
        /// Each chunk becomes its first two characters, a colon and its next two. Reading stops
        /// when fewer than four characters remain or a chunk starts with '99'. Up to the first
        /// eight tariff characters are kept, except '0', and each time is paired with the tariff at
        /// the same position. For example, '060017009900' and '12300000' give
        /// '06:00T(1)17:00T(2)00:00T(3)'.
        /// </summary>
        private static string KullaniciyaGorunecekTarifeStringiHazirla(string tarifeString, string tarifeDilimleriString)
        {
            string sonuc = "";
            int i = 0;
            List<string> tempList = new List<string>();
            List<string> tempTarifeList = new List<string>();

            // Only the first two characters of a chunk are tested, so '99' ends the list only when
            // it starts a chunk.
            while (i + 4 <= tarifeString.Length && !tarifeString.Substring(i, 2).Contains("99"))
            {
                tempList.Add(String.Format("{0}:{1}", tarifeString.Substring(i, 2), tarifeString.Substring(i + 2, 2)));
                i = i + 4;
            }
            // '00:00' is always appended, so even empty input produces one entry.
            tempList.Add("00:00");

            i = 0;

            for (i = 0; i < 8 && i < tarifeDilimleriString.Length; i++)
            {
                if (tarifeDilimleriString.Substring(i, 1) != "0") tempTarifeList.Add(tarifeDilimleriString.Substring(i, 1));
            }
            
            for (int j = 0; j < tempList.Count; j++)
            {   
                // Times beyond the number of kept tariff digits are printed without a tariff, and
                // extra tariff digits are dropped.
                if ( j < tempTarifeList.Count ) sonuc += String.Format("{0}T({1})", tempList[j], tempTarifeList[j]);
                else sonuc += tempList[j];
            }

            return sonuc;
        }

        /// <summary>
        /// Loads every label field from the XML language file at dilDosyasiLocation for the
        /// language seciliDil. Each key is sayacVerileri_ followed by the field name. It must run
        /// before any report builder. Calling it again replaces all labels, which every caller
        /// shares.
        /// </summary>
        public static void DiliAl(string seciliDil, string dilDosyasiLocation)
        {
            XmlDosyasi dil = new XmlDosyasi(dilDosyasiLocation);

            sAktifRaporBaslik = dil.DegerAl("sayacVerileri_sAktifRaporBaslik", seciliDil);
            sOkumaTarihiSaati = dil.DegerAl("sayacVerileri_sOkumaTarihiSaati", seciliDil);
            sYazdirmaTarihiSaati = dil.DegerAl("sayacVerileri_sYazdirmaTarihiSaati", seciliDil);
            sGenelBilgiler = dil.DegerAl("sayacVerileri_sGenelBilgiler", seciliDil);
            sSonEnerjiDegerleri = dil.DegerAl("sayacVerileri_sSonEnerjiDegerleri", seciliDil);
            sSayacId = dil.DegerAl("sayacVerileri_sSayacId", seciliDil);
            sSayacSeriNo = dil.DegerAl("sayacVerileri_sSayacSeriNo", seciliDil);
            sSayacSaati = dil.DegerAl("sayacVerileri_sSayacSaati", seciliDil);
            sSayacTarihi = dil.DegerAl("sayacVerileri_sSayacTarihi", seciliDil);
            sHaftaninGunu = dil.DegerAl("sayacVerileri_sHaftaninGunu", seciliDil);
            sDemantPeriyodu = dil.DegerAl("sayacVerileri_sDemantPeriyodu", seciliDil);
            sUretimTarihi = dil.DegerAl("sayacVerileri_sUretimTarihi", seciliDil);
            sTarifeDegisiklikZamani = dil.DegerAl("sayacVerileri_sTarifeDegisiklikZamani", seciliDil);
            sKalibrasyonTarihi = dil.DegerAl("sayacVerileri_sKalibrasyonTarihi", seciliDil);
            sPilDurumu = dil.DegerAl("sayacVerileri_sPilDurumu", seciliDil);
            sGovdeAcilmaZamaniAdedi = dil.DegerAl("sayacVerileri_sGovdeAcilmaZamaniAdedi", seciliDil);
            sKlemensAcilmaZamaniAdedi = dil.DegerAl("sayacVerileri_sKlemensAcilmaZamaniAdedi", seciliDil);
            sAktifEnerjiEndeksleri = dil.DegerAl("sayacVerileri_sAktifEnerjiEndeksleri", seciliDil);
            sMaksAktifDemantTarihiSaati = dil.DegerAl("sayacVerileri_sMaksAktifDemantTarihiSaati", seciliDil);
            sZamanDilimleriVeTarifeler = dil.DegerAl("sayacVerileri_sZamanDilimleriVeTarifeler", seciliDil);
            sHaftaIci = dil.DegerAl("sayacVerileri_sHaftaIci", seciliDil);
            sCumartesi = dil.DegerAl("sayacVerileri_sCumartesi", seciliDil);
            sPazar = dil.DegerAl("sayacVerileri_sPazar", seciliDil);
            sGeriyeDonukBilgiler = dil.DegerAl("sayacVerileri_sGeriyeDonukBilgiler", seciliDil);
            sAktifEnerjiler = dil.DegerAl("sayacVerileri_sAktifEnerjiler", seciliDil);
            sDonemi = dil.DegerAl("sayacVerileri_sDonemi", seciliDil);
            sKodu = dil.DegerAl("sayacVerileri_sKodu", seciliDil);
            sMaksimumDemantlar = dil.DegerAl("sayacVerileri_sMaksimumDemantlar", seciliDil);
            sTarihi = dil.DegerAl("sayacVerileri_sTarihi", seciliDil);
            sSaati = dil.DegerAl("sayacVerileri_sSaati", seciliDil);
            sKlemensKapagiAcilmalari = dil.DegerAl("sayacVerileri_sKlemensKapagiAcilmalari", seciliDil);
            sAcilmaTarihi = dil.DegerAl("sayacVerileri_sAcilmaTarihi", seciliDil);
            sSayisi = dil.DegerAl("sayacVerileri_sSayisi", seciliDil);
            
            sOcak = dil.DegerAl("sayacVerileri_sOcak", seciliDil);
            sSubat = dil.DegerAl("sayacVerileri_sSubat", seciliDil);
            sMart = dil.DegerAl("sayacVerileri_sMart", seciliDil);
            sNisan = dil.DegerAl("sayacVerileri_sNisan", seciliDil);
            sMayis = dil.DegerAl("sayacVerileri_sMayis", seciliDil);
            sHaziran = dil.DegerAl("sayacVerileri_sHaziran", seciliDil);
            sTemmuz = dil.DegerAl("sayacVerileri_sTemmuz", seciliDil);
            sAgustos = dil.DegerAl("sayacVerileri_sAgustos", seciliDil);
            sEylul = dil.DegerAl("sayacVerileri_sEylul", seciliDil);
            sEkim = dil.DegerAl("sayacVerileri_sEkim", seciliDil);
            sKasim = dil.DegerAl("sayacVerileri_sKasim", seciliDil);
            sAralik = dil.DegerAl("sayacVerileri_sAralik", seciliDil);
            sSayfa = dil.DegerAl("sayacVerileri_sSayfa", seciliDil);
            sHata = dil.DegerAl("sayacVerileri_sHata", seciliDil);
            sPazartesi = dil.DegerAl("sayacVerileri_sPazartesi", seciliDil);
            sSali = dil.DegerAl("sayacVerileri_sSali", seciliDil);
            sCarsamba = dil.DegerAl("sayacVerileri_sCarsamba", seciliDil);
            sPersembe = dil.DegerAl("sayacVerileri_sPersembe", seciliDil);
            sCuma = dil.DegerAl("sayacVerileri_sCuma", seciliDil);
            sIyi = dil.DegerAl("sayacVerileri_sIyi", seciliDil);
            sKotu = dil.DegerAl("sayacVerileri_sKotu", seciliDil);
            sOnceki = dil.DegerAl("sayacVerileri_sOnceki", seciliDil);

            sReaktifEnerjiEndeksleri = dil.DegerAl("sayacVerileri_sReaktifEnerjiEndeksleri", seciliDil);
            sReaktifEnerjiler = dil.DegerAl("sayacVerileri_sReaktifEnerjiler", seciliDil);
            sRiInduktifReaktif = dil.DegerAl("sayacVerileri_sRiInduktifReaktif", seciliDil);
            sRcKapasitifReaktif = dil.DegerAl("sayacVerileri_sRcKapasitifReaktif", seciliDil);
            sEndeksi = dil.DegerAl("sayacVerileri_sEndeksi", seciliDil);
            sSaklamaSifirlamaZamanlari = dil.DegerAl("sayacVerileri_sSaklamaSifirlamaZamanlari", seciliDil);
            sSifirlamaSayisi = dil.DegerAl("sayacVerileri_sSifirlamaSayisi", seciliDil);

            SSaati = dil.DegerAl("sayacVerileri_SSaati", seciliDil);
            sGerilimUyarilari = dil.DegerAl("sayacVerileri_sGerilimUyarilari", seciliDil);
            sGerilimUyariSayaci = dil.DegerAl("sayacVerileri_sGerilimUyariSayaci", seciliDil);
            sBaslamaTarihi = dil.DegerAl("sayacVerileri_sBaslamaTarihi", seciliDil);
            sBitisTarihi = dil.DegerAl("sayacVerileri_sBitisTarihi", seciliDil);
            sAkimUyarilari = dil.DegerAl("sayacVerileri_sAkimUyarilari", seciliDil);
            sAkimUyariSayaci = dil.DegerAl("sayacVerileri_sAkimUyariSayaci", seciliDil);
            sUcFazKesintileri = dil.DegerAl("sayacVerileri_sUcFazKesintileri", seciliDil);
            sUcFazKesintiSayisi = dil.DegerAl("sayacVerileri_sUcFazKesintiSayisi", seciliDil);
            sL1FazKesintileri = dil.DegerAl("sayacVerileri_sL1FazKesintileri", seciliDil);
            sL1FazKesintiSayisi = dil.DegerAl("sayacVerileri_sL1FazKesintiSayisi", seciliDil);
            sL2FazKesintileri = dil.DegerAl("sayacVerileri_sL2FazKesintileri", seciliDil);
            sL2FazKesintiSayisi = dil.DegerAl("sayacVerileri_sL2FazKesintiSayisi", seciliDil);
            sL3FazKesintileri = dil.DegerAl("sayacVerileri_sL3FazKesintileri", seciliDil);
            sL3FazKesintiSayisi = dil.DegerAl("sayacVerileri_sL3FazKesintiSayisi", seciliDil);
            sAktifRaporSayfaSonu = dil.DegerAl("sayacVerileri_sAktifRaporSayfaSonu", seciliDil);
        }

        /// <summary>
        /// Tells the parenthesis helpers how many groups to return: Tekli returns the first only,
        /// and Ikili returns the first and second.
        /// </summary>
        enum ParantezTipi
        {
            Tekli,
            Ikili
        }

    }
}
