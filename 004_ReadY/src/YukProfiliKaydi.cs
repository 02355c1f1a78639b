/*
 * Holds one load-profile record as plain settable values: import and export average active and
 * reactive energy, import and export index readings, three voltage and three current RMS values,
 * an integer status and the record's timestamp. The class has default internal access and no
 * logic, so whatever a caller stores is returned unchanged.
 */
using System;

namespace ReadY
{
    class YukProfiliKaydi
    {
        /// <summary>
        /// Import and export averages; only the first two fields are explicitly private, but all
        /// fields are private by default.
        /// </summary>
        private double impAktif_enerjiAvrg;
        private double expAktif_enerjiAvrg;
        double impReaktif_enerjiAvrg;
        double expReaktif_enerjiAvrg;
        /// <summary>
        /// Six index values, one for each import or export direction and each active, inductive or
        /// capacitive kind.
        /// </summary>
        double impactiveIndex;
        double impinductiveIndex;
        double expcapacitiveIndex;
        double expactiveIndex;
        double expinductiveIndex;
        double impcapacitiveIndex;


        /// <summary>
        /// Numbered 1 to 3; each number has its own voltage and current field.
        /// </summary>
        double vRMS1;
        double vRMS2;
        double vRMS3;
        double iRMS1;
        double iRMS2;
        double iRMS3;

        /// <summary>
        /// No values for this status are defined here; it is 0 until set.
        /// </summary>
        int durum;

        /// <summary>
        /// It stays DateTime.MinValue until a caller assigns it.
        /// </summary>
        private DateTime kayitTarihi;

        #region Propertyler

        /// <summary>
        /// Every property below reads and writes its field directly with no checks, so NaN,
        /// negative or out-of-order values are stored as given.
        /// </summary>
        public double IMPAktifEnerjiAvrg
        {
            get { return impAktif_enerjiAvrg; }
            set { impAktif_enerjiAvrg = value; }
        }
        public double EXPAktifEnerjiAvrg
        {
            get { return expAktif_enerjiAvrg; }
            set { expAktif_enerjiAvrg = value; }
        }
        public double IMPReaktifEnerjiAvrg
        {
            get { return impReaktif_enerjiAvrg; }
            set { impReaktif_enerjiAvrg = value; }
        }
        public double EXPReaktifEnerjiAvrg
        {
            get { return expReaktif_enerjiAvrg; }
            set { expReaktif_enerjiAvrg = value; }
        }
        public double ImpActiveIndex
        {
            get { return impactiveIndex; }
            set { impactiveIndex = value; }
        }
        public double ImpInductiveIndex
        {
            get { return impinductiveIndex; }
            set { impinductiveIndex = value; }
        }
        public double ExpCapacitiveIndex
        {
            get { return expcapacitiveIndex; }
            set { expcapacitiveIndex = value; }
        }
        public double ExpActiveIndex
        {
            get { return expactiveIndex; }
            set { expactiveIndex = value; }
        }
        public double ExpInductiveIndex
        {
            get { return expinductiveIndex; }
            set { expinductiveIndex = value; }
        }
        public double ImpCapacitiveIndex
        {
            get { return impcapacitiveIndex; }
            set { impcapacitiveIndex = value; }
        }

        public double VRMS1
        {
            get { return vRMS1; }
            set { vRMS1 = value; }
        }
        public double VRMS2
        {
            get { return vRMS2; }
            set { vRMS2 = value; }
        }
        public double VRMS3
        {
            get { return vRMS3; }
            set { vRMS3 = value; }
        }
        public double IRMS1
        {
            get { return iRMS1; }
            set { iRMS1 = value; }
        }
        public double IRMS2
        {
            get { return iRMS2; }
            set { iRMS2 = value; }
        }
        public double IRMS3
        {
            get { return iRMS3; }
            set { iRMS3 = value; }
        }

        public int Durum
        {
            get { return durum; }
            set { durum = value; }
        }

        public DateTime KayitTarihi
        {
            get { return kayitTarihi; }
            set { kayitTarihi = value; }
        }
        #endregion Propertyler

    }
}
