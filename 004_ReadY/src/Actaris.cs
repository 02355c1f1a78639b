using System;

namespace ReadY
{
    /// <summary>
    /// ITRON (Actaris) DLMS sayac: 1 numarali istemci, dusuk seviye guvenlik (LLS) ile sifre.
    /// Fiziksel adres seri nonun son dort hanesi ya da 17.
    /// </summary>
    class Actaris : DLMSSayaci
    {
        public Actaris() : base(1)
        {
        }

        /// <summary>
        /// 1.0.1.29 / 2.29 aktif cekis / veris, 5.29 (Q1) enduktif, 6.29 (Q2) kapasitif cekis, 7.29 (Q3) enduktif, 8.29 (Q4) kapasitif veris
        /// </summary>
        protected override void KayitDegeriYaz(YukProfiliKaydi kayit, string obis, double deger)
        {
            switch (obis)
            {
                case "0100011D00FF": kayit.ImpActiveIndex = deger; break;
                case "0100021D00FF": kayit.ExpActiveIndex = deger; break;
                case "0100051D00FF": kayit.ImpInductiveIndex = deger; break;
                case "0100061D00FF": kayit.ImpCapacitiveIndex = deger; break;
                case "0100071D00FF": kayit.ExpInductiveIndex = deger; break;
                case "0100081D00FF": kayit.ExpCapacitiveIndex = deger; break;
            }
        }
    }
}
