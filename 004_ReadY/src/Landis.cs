using System;

namespace ReadY
{
    /// <summary>
    /// Landis &amp; Gyr DLMS sayac: 16 numarali (public) istemci, sifresiz. Fiziksel adres seri nonun son dort hanesi + 1000.
    /// </summary>
    class Landis : DLMSSayaci
    {
        /// <summary>
        /// Son baglantida sayac denenen fiziksel adreste cevap vermediyse true: cagiran baska adresle tekrar dener.
        /// </summary>
        public static bool BaglantiHatasiFizikselAdrestenOlabilir;

        public void SayacaBaglan(EndeksIslemleri.HaberlesmeTipi haberlesmeTipi, object[] parametreler)
        {
            BaglantiHatasiFizikselAdrestenOlabilir = false;
            try
            {
                Baglan(haberlesmeTipi, parametreler, 16, null);
            }
            finally
            {
                BaglantiHatasiFizikselAdrestenOlabilir = fizikselAdresHatasi;
            }
        }

        /// <summary>
        /// Periyot ortalamalari: 1.0.1.29 / 2.29 aktif cekis / veris, 3.29 / 4.29 reaktif cekis / veris
        /// </summary>
        protected override void KayitDegeriYaz(YukProfiliKaydi kayit, string obis, double deger)
        {
            switch (obis)
            {
                case "0100011D00FF": kayit.IMPAktifEnerjiAvrg = deger; break;
                case "0100021D00FF": kayit.EXPAktifEnerjiAvrg = deger; break;
                case "0100031D00FF": kayit.IMPReaktifEnerjiAvrg = deger; break;
                case "0100041D00FF": kayit.EXPReaktifEnerjiAvrg = deger; break;
            }
        }
    }
}
