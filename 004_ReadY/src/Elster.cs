/*
 * Reads one day of Elster load-profile records. It sends an R5 request for a time range over
 * makelStream and collects the answer byte by byte up to the check character after ETX.
 * CevapBlokAnaliz then vets the answer, and each long enough line becomes a YukProfiliKaydi.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ReadY
{
    /// <summary>
    /// Elster sayacı. Bağlantı, ilk sorgu, ilk cevap onayı ve haberleşmenin sonlandırılması Makel ile aynıdır;
    /// yük profili R5 P.01(yymmddhhmm;yymmddhhmm) ile sorulur, her kayıt
    /// P.01(yymmddhhmm)(imp aktif)(imp induktif)(exp kapasitif)(exp aktif) satırıdır.
    /// </summary>
    class Elster : Makel
    {
        public override bool YukProfiliSor(int kacGunGeriye, DateTime OkumaBaslamaTarihi, ref List<YukProfiliKaydi> cevaplar)
        {
            // Example: a start of D 10:00 with kacGunGeriye 2 gives baslamaTarihi D-1 10:01 and a
            // range from D-3 10:01 to D-2 10:01.
            var baslamaTarihi = OkumaBaslamaTarihi.AddHours(-23).AddMinutes(-59);
            var bitis = baslamaTarihi.AddDays(1 - kacGunGeriye);
            var baslangic = baslamaTarihi.AddDays(-kacGunGeriye);
            string okumaAraligi = baslangic.ToString("yyMMddHHmm", CultureInfo.InvariantCulture) + ";" + bitis.ToString("yyMMddHHmm", CultureInfo.InvariantCulture);

            // The trailing space only reserves the last slot, which SonKarakterUret then
            // overwrites.
            char[] pdu = (SOH + "R5" + STX + "P.01(" + okumaAraligi + ")" + ETX + " ").ToCharArray();
            pdu[pdu.Length - 1] = SonKarakterUret(pdu);
            byte[] gonderilecek = Encoding.ASCII.GetBytes(pdu);
            makelStream.Write(gonderilecek, 0, gonderilecek.Length);

            char[] sayac_cevap = new char[0];
            while (true)
            {
                // Stops at end of stream, or once the byte after ETX, the block check character,
                // has arrived.
                int b = makelStream.ReadByte();
                if (b < 0)
                    break;
                Array.Resize(ref sayac_cevap, sayac_cevap.Length + 1);
                sayac_cevap[sayac_cevap.Length - 1] = (char)b;

                if (sayac_cevap.Length > 2 && sayac_cevap[sayac_cevap.Length - 2] == ETX)
                    break;
            }

            if (!CevapBlokAnaliz(sayac_cevap))
                return false;

            // The caller's list is replaced, not appended to.
            cevaplar = new List<YukProfiliKaydi>();
            // Leaves out the final check character before splitting into lines.
            string[] kayitlar = new string(sayac_cevap, 0, sayac_cevap.Length - 1).Split(CR, LF);
            for (int i = 0; i < kayitlar.Length; i++)
            {
                if (kayitlar[i].Length > 37)
                {
                    // Splitting "P.01(date)(a)(b)(c)(d)" on both brackets puts the date at index 1
                    // and the four values at 3, 5, 7 and 9, with empty strings between them.
                    string[] degerlersayac = kayitlar[i].Split('(', ')');
                    YukProfiliKaydi kay = new YukProfiliKaydi();
                    kay.KayitTarihi = DateTime.ParseExact(degerlersayac[1], "yyMMddHHmm", CultureInfo.InvariantCulture);
                    kay.ImpActiveIndex = SayiyaCevir(degerlersayac[3]);
                    kay.ImpInductiveIndex = SayiyaCevir(degerlersayac[5]);
                    kay.ExpCapacitiveIndex = SayiyaCevir(degerlersayac[7]);
                    kay.ExpActiveIndex = SayiyaCevir(degerlersayac[9]);
                    cevaplar.Add(kay);
                }
            }
            return true;
        }
    }
}
