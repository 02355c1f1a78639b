using System;

namespace ReadY
{
    /// <summary>
    /// Landis &amp; Gyr DLMS sayac: 16 numarali (public) istemci, sifresiz. Fiziksel adres seri nonun son dort hanesi + 1000.
    /// </summary>
    class Landis : DLMSSayaci
    {
        public Landis() : base(16)
        {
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
