/*
 * Wraps one SQLite file beside the executable and runs all SQL for the SAYACLAR, Cizelge and
 * SayacVerileri tables. Row-editing methods build SQL text with String.Format, pass free text
 * through SqlMetni, and catch and log their own errors instead of throwing.
 * YeniDegerleriTabloyaEkle reads the SayacTipi of the given SAYACLAR row and hands the
 * YukProfiliKaydi list to one of four insert routines; each scales values by carpan and skips rows
 * the database rejects as duplicates. The read methods use language strings as column aliases, so
 * setDilDosyasiLocation and then DiliYukle must run first. Two of them fold successive timestamped
 * rows into hourly sums.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using XMLArayuz;
using log4net;

namespace ReadY {
	/// <summary>
	/// Each instance opens its own SQLiteDatabase in the constructor and keeps it in db. The alias
	/// fields below are filled by DiliYukle and are then spliced straight into SELECT text, so
	/// their values must be usable as SQL aliases.
	/// </summary>
	class VeriTabaniIslemleri {
		/// <summary>
		/// Stays null if the constructor failed or after ConnectionKapat. Every later call then
		/// fails inside its own try block and is logged, or returns null where the method does
		/// that.
		/// </summary>
		private SQLiteDatabase db;
		/// <summary>
		/// log4net logger named after this class. Every caught exception in this file is reported
		/// through it, usually with only the stack trace.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Path handed to XmlDosyasi in DiliYukle. It stays null until setDilDosyasiLocation is
		/// called, so that call must come first.
		/// </summary>
		private string dilDosyasiLocation;
		
		/// <summary>
		/// Static, so all instances share it, and the last DiliYukle call on any instance decides
		/// its value. The hourly methods also use it as the column name when they read timestamps
		/// back from the DataTable.
		/// </summary>
		public static string sSayacTarihZamani;
		/// <summary>
		/// Like every s-prefixed field below, this holds the localized alias used in the SELECT
		/// lists. The aggregation code then indexes DataTable columns by the same string, so the
		/// aliases must be distinct and non-empty.
		/// </summary>
		private string sOkumaTarihZamani;
		private string sAktifEnerjiIndeks;
		private string sKapasitifEnerjiIndeks;
		private string sInduktifEnerjiIndeks;
		private string sEXPAktifEnerjiIndeks;
		private string sIMPKapasitifEnerjiIndeks;
		private string sEXPInduktifEnerjiIndeks;
		private string sV1;
		private string sV2;
		private string sV3;
		private string sI1;
		private string sI2;
		private string sI3;
		private string sAktifEnerji;
		private string sExpAktifEnerji;
		private string sKapasitifEnerji;
		private string sInduktifEnerji;
		private string sDeAktifEnerji;
		private string sDeKapasitifEnerji;
		private string sDeInduktifEnerji;
		private string sDurum;
		private string sIMPAktifEnerjiAvrg;
		private string sEXPAktifEnerjiAvrg;
		private string sIMPReaktifEnerjiAvrg;
		private string sEXPReaktifEnerjiAvrg;
		
		/// <summary>
		/// One hour slot in the 31x24 grid returned by SayacVerileriniOSFSaatlikSorgula. aImp comes
		/// from the AktifEnerji column and aExp from ExpAktifEnerji.
		/// </summary>
		public struct OSFDegerleri {
			public double aImp;
			public double aExp;
		}
		
		#region Veritabani
		
		/// <summary>
		/// Opens the database in the program's startup folder. An exception is logged and
		/// swallowed, so the object is still created but with a null db.
		/// </summary>
		public VeriTabaniIslemleri() {
			try {
				// Application.StartupPath is the folder of the running executable, so the file
				// name is resolved there and not in the current working directory.
				String dataSource = System.Windows.Forms.Application.StartupPath + "/ready.s3db";
				
				this.db = new SQLiteDatabase(dataSource);
				
			} catch (Exception ex) {
				// Only the stack trace is logged here. The message text of the exception is not
				// included.
				log.Error("Veritabani baglantisi kurulamadi" + ex.StackTrace);
			}
		}
		
		/// <summary>
		/// Drops the reference to the database object without calling anything on it. This instance
		/// cannot run SQL afterwards.
		/// </summary>
		public void ConnectionKapat() {
			try {
				this.db = null;
			} catch (Exception) {
			}

		} //ConnectionKapat
		
		/// <summary>
		/// Must be called before DiliYukle, which reads the language file from this path.
		/// </summary>
		internal void setDilDosyasiLocation(string dilDosyasiLocation) {
			this.dilDosyasiLocation = dilDosyasiLocation;
		}
		
		/// <summary>
		/// Turns any value into SQL string-literal text by doubling single quotes, for example a'b
		/// becomes a''b. Convert.ToString(null) returns an empty string. Callers still place the
		/// result inside quotes themselves.
		/// </summary>
		private static string SqlMetni(object deger) {
			return Convert.ToString(deger).Replace("'", "''");
		}
		
		#endregion
		
		#region Meter Operations
		
		/// <summary>
		/// Tüm sayaýlarý sorgular
		/// </summary>
		/// <returns>Sayaçlar</returns>
		public DataRowCollection TumSayaclariSorgula()
        {
        	// Stays null when the query throws, so callers get null rather than an empty
        	// collection on failure.
        	DataRowCollection rowCollection = null;
            try
            {
                // Unlike SayacSorgula, this list includes ID, ordered ascending, so callers can
                // map each row back to its key.
                DataTable rdr = db.GetDataTable("SELECT ID, LokasyonAdi, SayacTipi, SayacSeriNo, HaberlesmeSekli, FizikselAdres, IPno, PortNo, HizKarsilastirmaSuresi, HedefHizSabit, HedefHiz, ComPort, BaslangicBaudHizi, Carpan, SayacSifresi, SayacPeriyodu FROM SAYACLAR order by ID");
                rowCollection = rdr.Rows;
                log.Debug("Tum sayaclar sorgulandi");
            }
            catch (Exception ex)
            {
            	log.Error(String.Format("Tum sayaclar sorgulanirken hata olustu\n{0}\n{1}", ex.Message, ex.StackTrace));
            }
            
            // Returns either the full Rows collection or null. An empty table gives a collection
            // with Count 0.
            return rowCollection;
        }

        /// <summary>
        /// Verilen sayaç id'sindeki sayaçý sorgular
        /// </summary>
        /// <param name='id'>Sayaç ID</param>
        /// <returns>Sayaçlar</returns>
        public DataRow SayacSorgula(int id)
        {
        	// Used by the SayacVerileri methods to look up SayacTipi, so their behaviour depends
        	// on this returning a row.
        	DataRowCollection rowCollection = null;
            try
            {
                // id is an int, so it is formatted as a number and the WHERE clause needs no
                // quoting. The column list leaves out ID because the caller already knows it.
                string sql = String.Format("SELECT LokasyonAdi, SayacTipi, SayacSeriNo, HaberlesmeSekli,FizikselAdres, IPno, PortNo, HizKarsilastirmaSuresi, HedefHizSabit, HedefHiz, ComPort, BaslangicBaudHizi, Carpan, SayacSifresi, SayacPeriyodu FROM Sayaclar WHERE ID={0}", id);
                DataTable rdr = db.GetDataTable(sql);
                rowCollection = rdr.Rows;
            }
            catch (Exception ex)
            {
                log.Error("Sayac bilgileri sorgulanirken hata olustu\n" + ex.StackTrace);
                // Query failure returns null immediately. This path never reaches the Count check
                // below.
                return null;
            }
            
            // Returns only the first row. No match gives null, so callers that index the result
            // must pass an id that exists.
            if (!(rowCollection.Count < 1))
                return rowCollection[0];
            else
                return null;
        }

        /// <summary>
        /// Verilen sayaç id'sini ve bilgileri kullanarak sayaç bilgilerini günceller
        /// </summary>
        /// <param name='id'>Sayaç Id</param>
        /// <param name='lokasyonAdi'>Lokasyon Adý</param>
        /// <param name='sayacTipi'>Sayaç Tipi</param>
        /// <param name='sayacSeriNo'>Sayac Seri No</param>
        /// <param name='haberlesmeSekli'>Haberleþme Þekli</param>
        /// <param name='fizikselAdres'>Fiziksel Adres</param>
        /// <param name='ipNo'>IP No</param>
        /// <param name='portNo'>Port No</param>
        /// <param name='hizKarsilastirmaSuresi'>Hiz Karþýlaþtýrma Süresi</param>
        /// <param name='hedefHizSabit'>Hedef Hýz Sabit</param>
        /// <param name='hedefHiz'>Hedef Hýz</param>
        /// <param name='comPort'>Com Port</param>
        /// <param name='baslangicBaudHizi'>Baþlangýç Baud Hýzý</param>
        /// <param name='carpan'>Çarpan</param>
        public void SayacGuncelle(object id, object lokasyonAdi, object sayacTipi, object sayacSeriNo, object haberlesmeSekli, object fizikselAdres, object ipNo, object portNo, object hizKarsilastirmaSuresi, object hedefHizSabit, object hedefHiz, object comPort, object baslangicBaudHizi, object carpan)
        {
            try
            {
                // Numeric fields go through Convert.ToInt32 and are written unquoted. A
                // non-numeric value throws FormatException, which the catch logs, and no update
                // runs. carpan keeps its decimals but swaps a decimal comma for a dot, so 1,5 is
                // written as 1.5. (int)id is an unboxing cast and needs a boxed int exactly: a
                // boxed long or a string throws InvalidCastException.
                string sql = String.Format("update sayaclar set LokasyonAdi='{0}', SayacTipi='{1}', SayacSeriNo='{2}', HaberlesmeSekli= '{3}', FizikselAdres='{4}', IPno='{5}', PortNo={6}, HizKarsilastirmaSuresi={7}, HedefHizSabit={8},	HedefHiz={9},	ComPort='{10}', BaslangicBaudHizi={11}, Carpan={12} where id ={13}", SqlMetni(lokasyonAdi), SqlMetni(sayacTipi), SqlMetni(sayacSeriNo), SqlMetni(haberlesmeSekli), SqlMetni(fizikselAdres), SqlMetni(ipNo), Convert.ToInt32(portNo), Convert.ToInt32(hizKarsilastirmaSuresi), Convert.ToInt32(hedefHizSabit), Convert.ToInt32(hedefHiz), SqlMetni(comPort), Convert.ToInt32(baslangicBaudHizi), Convert.ToString(carpan).Replace(',', '.'), (int)id);
                // Every statement in this class is echoed to the console before it runs. This
                // happens in addition to the log4net output.
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	log.Error("Sayac bilgileri guncellenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Verilen sayaç Id'sine göre sayaç periyodu günceller
        /// </summary>
        /// <param name='sayacId'>Sayaç Id</param>
        /// <param name='sayacPeriyodu'>Sayaç Periyodu</param>
        public void SayacPeriyoduGuncelle(object sayacId, object sayacPeriyodu)
        {
            try
            {
                // Both values are converted to int first, so the quotes around them only wrap
                // digits.
                string sql = String.Format("update sayaclar set SayacPeriyodu='{0}' where Id ='{1}'", Convert.ToInt32(sayacPeriyodu), Convert.ToInt32(sayacId));
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	log.Error("Sayac periyodu guncellenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Verilen sayaç seri numarasýna göre sayaç adresi günceller
        /// </summary>
        /// <param name='sayacSeriNo'>Sayaç Seri Numarasý</param>
        /// <param name='adres'>Sayaç Adresi</param>
        public void SayacSeriNumarasindanSayacAdresiGuncelle(object sayacSeriNo, object adres)
        {
            try
            {
                // Matches by serial number, not by ID. Every row with that SayacSeriNo gets the
                // new FizikselAdres.
                string sql = String.Format("update sayaclar set FizikselAdres='{0}' where SayacSeriNo ='{1}'", SqlMetni(adres), SqlMetni(sayacSeriNo));
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	log.Error("Sayac adresi guncellenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Verilen sayac seri numarasina gore sayac sifresini gunceller
        /// </summary>
        /// <param name='sayacSeriNo'>Sayac seri numarasi</param>
        /// <param name='sayacSifresi'>Sayac sifresi</param>
        public void SayacSeriNumarasindanSayacSifresiGuncelle(object sayacSeriNo, object sayacSifresi)
        {
            try
            {
                // Like the address update, this changes all rows sharing the serial number.
                string sql = String.Format("update sayaclar set SayacSifresi='{0}' where SayacSeriNo ='{1}'", SqlMetni(sayacSifresi), SqlMetni(sayacSeriNo));
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	log.Error("Sayac şifresi guncellenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Yeni bir sayaç ekler
        /// </summary>
        /// <param name='lokasyonAdi'>Lokasyon Adý</param>
        /// <param name='sayacTipi'>Sayaç Tipi</param>
        /// <param name='sayacSeriNo'>Sayaç Seri No</param>
        /// <param name='haberlesmeSekli'>Haberleþme Þekli</param>
        /// <param name='fizikselAdres'>Fiziksel Adres</param>
        /// <param name='ipNo'>IP No</param>
        /// <param name='portNo'>Port No</param>
        /// <param name='hizKarsilastirmaSuresi'>Hýz Karþýlaþtýrma Süresi</param>
        /// <param name='hedefHizSabit'>Hedef Hýz Sabit</param>
        /// <param name='hedefHiz'>Hedef Hýz</param>
        /// <param name='comPort'>Com Port</param>
        /// <param name='baslangicBaudHizi'>Baþlangýç Baud Hýzý</param>
        /// <param name='carpan'>Çarpan</param>
        public void YeniSayacEkle(object lokasyonAdi, object sayacTipi, object sayacSeriNo, object haberlesmeSekli, object fizikselAdres, object ipNo, object portNo, object hizKarsilastirmaSuresi, object hedefHizSabit, object hedefHiz, object comPort, object baslangicBaudHizi, object carpan)
        {
            try
            {
                // Types are handled differently from SayacGuncelle. (string)portNo requires a
                // string or null, and any other boxed type throws InvalidCastException.
                // hizKarsilastirmaSuresi, hedefHiz and baslangicBaudHizi are written through their
                // ToString output, unquoted. Only hedefHizSabit is forced to int. SayacPeriyodu
                // and SayacSifresi are not set here, and each has its own update method above.
                string sql = String.Format("insert into sayaclar (LokasyonAdi, SayacTipi, SayacSeriNo, HaberlesmeSekli, FizikselAdres, IPno,PortNo,	HizKarsilastirmaSuresi,	HedefHizSabit,	HedefHiz,	ComPort,	BaslangicBaudHizi,	Carpan) values ('{0}', '{1}', '{2}', '{3}', '{4}',	'{5}',{6}, {7}, {8}, {9}, '{10}', {11}, {12});", SqlMetni(lokasyonAdi), SqlMetni(sayacTipi), SqlMetni(sayacSeriNo), SqlMetni(haberlesmeSekli), SqlMetni(fizikselAdres), SqlMetni(ipNo), (string)portNo, Convert.ToString(hizKarsilastirmaSuresi), Convert.ToInt32(hedefHizSabit), Convert.ToString(hedefHiz), SqlMetni(comPort), baslangicBaudHizi, Convert.ToString(carpan).Replace(',', '.'));
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	Console.WriteLine("Yeni sayac eklenirken hata olustu\n" + ex.Message);
            	Console.WriteLine(ex.StackTrace);
            	log.Error("Yeni sayac eklenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Verilen sayacý siler
        /// </summary>
        /// <param name='id'>Sayac Id</param>
        public void SayacSil(object id)
        {
            try
            {
                // The id must be a boxed int for the cast. The value is concatenated as a number.
                string sql = "delete from sayaclar where id =" + (int)id;
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	log.Error("Sayac silinirken hata olustu\n" + ex.StackTrace);
            }
        }
        
        #endregion
        
        #region Cizelge Operations
        
        /// <summary>
        /// Tüm çizelgeleri sorgular
        /// </summary>
        /// <returns>Çizelgeler</returns>
        public DataRowCollection TumCizelgeleriSorgula()
        {
        	DataRowCollection rowCollection = null;
            try
            {
                // Returns the Cizelge rows ordered by Id, or null if the query fails.
                DataTable rdr = db.GetDataTable("SELECT Id, SayacId, KayitGunSayisi, DenemeSayisi, DataBaslangicTarihi, DataBitisTarihi FROM Cizelge order by Id");
                rowCollection = rdr.Rows;
            }
            catch (Exception ex)
            {
            	log.Error("Tum cizelgeler sorgunirken hata olustu" + ex.StackTrace);
            }
            
            return rowCollection;
        }

        /// <summary>
        /// Yeni bir çizelge ekler
        /// </summary>
        /// <param name='sayacId'>Sayaç Id</param>
        /// <param name='okunacakKayitGunSayisi'>Okunacak Kayýt'ý Gün Sayýsý</param>
        /// <param name='denemeSayisi'>Deneme Sayýsý</param>
        /// <param name='okumaBaslangicTarihi'>Veri Baþlangýç Tarihi</param>
        /// <param name='okumaBitisTarihi'>Veri Bitiþ Tarihi</param>
        public void YeniCizelgeEkle(object sayacId, object okunacakKayitGunSayisi, object denemeSayisi, object okumaBaslangicTarihi, object okumaBitisTarihi)
        {
            // With the de-DE culture, the "t" format gives a 24-hour HH:mm short time, for example
            // 14:05. The date part is assembled by hand below.
            string format = "t";
            System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.CreateSpecificCulture("de-DE");
            
            // Convert.ToDateTime throws on unparsable input. This happens outside the try block,
            // so such an error reaches the caller instead of being logged.
            DateTime okumaBaslangic = Convert.ToDateTime(okumaBaslangicTarihi);
            DateTime okumaBitis = Convert.ToDateTime(okumaBitisTarihi);
            // Month and day are left-padded to two digits, so month 3 becomes "03" and the stored
            // text sorts as yyyy-MM-dd.
            String ay= okumaBaslangic.Month.ToString();
            if (ay.Length == 1)
                ay= "0" + ay;
            String gun=okumaBaslangic.Day.ToString();
            if (gun.Length == 1)
                gun = "0" + gun;

            String ayx= okumaBitis.Month.ToString();
            if (ayx.Length == 1)
                ayx = "0" + ayx;
            String gunx= okumaBitis.Day.ToString();
            if (gunx.Length == 1)
                gunx = "0" + gunx;

            try
            {
                // Produces a value of the form yyyy-MM-dd HH:mm in double quotes for each date.
                // Seconds are dropped, so times are stored to the minute.
                string sql = String.Format("insert into cizelge (SayacId, KayitGunSayisi, DenemeSayisi, DataBaslangicTarihi, DataBitisTarihi) values ({0}, {1}, {2}, \"{3}-{4}-{5} {6}\", \"{7}-{8}-{9} {10}\");", 
                                           Convert.ToInt32(sayacId), Convert.ToInt32(okunacakKayitGunSayisi), Convert.ToInt32(denemeSayisi), 
                                           okumaBaslangic.Year, ay, gun, okumaBaslangic.ToString(format, provider),
                                           okumaBitis.Year, ayx, gunx, okumaBitis.ToString(format, provider));
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
            }
            catch (Exception ex)
            {
            	log.Error("Yeni cizelge eklenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Çizelge siler
        /// </summary>
        /// <param name='id'>Çizelge ID</param>
        public void CizelgeSil(object id)
        {
        	try {
                // Deletes a single Cizelge row. id must be a boxed int.
                string sql = "delete from cizelge where id =" + (int)id;
                Console.WriteLine(sql);
                db.ExecuteNonQuery(sql);
        	} catch (Exception ex) {
            	Console.WriteLine("Cizelge silinirken hata olustu\n" + ex.StackTrace);
        		log.Error("Cizelge silinirken hata olustu\n" + ex.StackTrace);
        	}
        }

        /// <summary>
        /// Tüm çizelgeleri siler
        /// </summary>
        public void CizelgeSil()
        {
        	try {
                Console.WriteLine("delete from cizelge");
        		// This overload has no parameter and empties the whole Cizelge table.
        		db.ExecuteNonQuery("delete from cizelge");
        	} catch (Exception ex) {
            	Console.WriteLine("Tüm Cizelge boşaltılırken hata olustu\n" + ex.StackTrace);
        		log.Error("Tüm Cizelge boşaltılırken hata olustu\n" + ex.StackTrace);
        	}
        }
        #endregion
        
        #region Sayac Data Operations
        
		/// <summary>
        /// Verilen Sayaç ID'sine göre sayaç deðerlerini ekler'
        /// </summary>
        /// <param name='sayacId'>Sayac ID</param>
        /// <param name='kayitlar'>Sayaçtan alýnan profilleri</param>
        /// <param name='carpan'>Çarpan</param>
        public void YeniDegerleriTabloyaEkle(int sayacId, System.Collections.Generic.List<YukProfiliKaydi> kayitlar, float carpan)
        {
        	// sayacId must exist in SAYACLAR. For an unknown id SayacSorgula returns null, and the
        	// indexer below throws out of this method, since there is no try block here.
        	DataRow row = SayacSorgula(sayacId);
        	String sayacTipi = Convert.ToString(row["SayacTipi"]);
        	
        	// Matching is by substring, in this order, so a SayacTipi containing both "Makel" and
        	// "Callarex" takes the first branch.
        	if (sayacTipi.Contains("Makel") || sayacTipi.Contains("Elster") || sayacTipi.Contains("Kohler"))
        	{
        		YeniDegerleriTabloyaEkleMakelElsterKohler(sayacId, kayitlar, carpan);
        	}
        	else if (sayacTipi.Contains("Callarex"))
        	{
        		YeniDegerleriTabloyaEkleCallarex(sayacId, kayitlar, carpan);
        	}
        	else if (sayacTipi.Contains("Actaris"))
        	{
        		YeniDegerleriTabloyaEkleActaris(sayacId, kayitlar, carpan);
        	}
        	else
        	{
        		// Every type that matches none of the names above is stored the Landis way,
        		// including empty or unknown types.
        		YeniDegerleriTabloyaEkleLandis(sayacId, kayitlar, carpan);
        	}
        }
        
        /// <summary>
        /// Verilen Sayaç ID'sine göre Makel/Elster/Kohler sayaçlarýna ait deðerleri ekler'
        /// </summary>
        /// <param name='sayacId'>Sayac ID</param>
        /// <param name='kayitlar'>Sayaçtan alýnan profilleri</param>
        /// <param name='carpan'>Çarpan</param>
        private void YeniDegerleriTabloyaEkleMakelElsterKohler(int sayacId, System.Collections.Generic.List<YukProfiliKaydi> kayitlar, float carpan)
        {
            try
            {
                // Each record becomes one SayacVerileri row. A duplicate is skipped, but any other
                // failure ends the loop, so the records before it stay inserted.
                for (int i = 0; i < kayitlar.Count; i++)
                {
                    double aktif = 0;
                    double kapasitif = 0;
                    double induktif = 0;
                    double exp = 0;
                    double impk = 0;
                    double expi = 0;

                    // The per-interval energy is the difference between this record's index and
                    // the next record's index. For example, ImpActiveIndex 105.2 followed by 100.0
                    // with carpan 2 gives AktifEnerji 10.4. The last record has no successor, so
                    // its six energy values stay 0. A record gets a positive value only when it
                    // carries the larger index.
                    if (i + 1 < kayitlar.Count)
                    {
                        aktif = kayitlar[i].ImpActiveIndex - kayitlar[i + 1].ImpActiveIndex;
                        kapasitif = kayitlar[i].ExpCapacitiveIndex - kayitlar[i + 1].ExpCapacitiveIndex;
                        induktif = kayitlar[i].ImpInductiveIndex - kayitlar[i + 1].ImpInductiveIndex;
                        exp = kayitlar[i].ExpActiveIndex - kayitlar[i + 1].ExpActiveIndex;
                        impk = kayitlar[i].ImpCapacitiveIndex - kayitlar[i + 1].ImpCapacitiveIndex;
                        expi = kayitlar[i].ExpInductiveIndex - kayitlar[i + 1].ExpInductiveIndex;
                    }
                    
                    // Keys are column names for db.Insert. This routine also fills the cumulative
                    // index columns, which the other three routines set to 0.
                    Dictionary<string, object> insertValues = new Dictionary<string, object>();
                    insertValues.Add("SayacId", sayacId);
                    // Timestamps are written as yyyy-MM-dd HH:mm:ss text. OkumaTarihZamani is the
                    // moment of insertion, not anything from the record.
                    insertValues.Add("SayacTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitlar[i].KayitTarihi));
                    insertValues.Add("OkumaTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    // The float carpan is widened to double before the multiply. The value is
                    // rounded to 3 decimals, and a decimal comma is turned into a dot so the text
                    // does not depend on the current culture.
                    insertValues.Add("AktifEnerjiIndeks", Math.Round(carpan*kayitlar[i].ImpActiveIndex, 3).ToString().Replace(',', '.'));
                    insertValues.Add("KapasitifEnerjiIndeks", Math.Round(carpan*kayitlar[i].ExpCapacitiveIndex, 3).ToString().Replace(',', '.'));
                    insertValues.Add("InduktifEnerjiIndeks", Math.Round(carpan*kayitlar[i].ImpInductiveIndex, 3).ToString().Replace(',', '.'));
                    // Voltages and currents are stored unscaled. carpan applies only to the energy
                    // and index values.
                    insertValues.Add("v1", kayitlar[i].VRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("v2", kayitlar[i].VRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("v3", kayitlar[i].VRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("i1", kayitlar[i].IRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("i2", kayitlar[i].IRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("i3", kayitlar[i].IRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("aktifEnerji", Math.Round(carpan*aktif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("kapasitifEnerji", Math.Round(carpan*kapasitif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("induktifEnerji", Math.Round(carpan*induktif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("EXPaktifEnerji", Math.Round(carpan*exp, 3).ToString().Replace(',', '.'));
                    insertValues.Add("IMPkapasitifEnerji", Math.Round(carpan*impk, 3).ToString().Replace(',', '.'));
                    insertValues.Add("EXPinduktifEnerji", Math.Round(carpan*expi, 3).ToString().Replace(',', '.'));
                    insertValues.Add("EXPaktifEnerjiIndeks", Math.Round(carpan*kayitlar[i].ExpActiveIndex, 3).ToString().Replace(',', '.'));
                    insertValues.Add("IMPkapasitifEnerjiIndeks", Math.Round(carpan*kayitlar[i].ImpCapacitiveIndex, 3).ToString().Replace(',', '.'));
                    insertValues.Add("EXPinduktifEnerjiIndeks", Math.Round(carpan*kayitlar[i].ExpInductiveIndex, 3).ToString().Replace(',', '.'));
                    // Durum is passed through as the record carries it, with no conversion.
                    insertValues.Add("durum", kayitlar[i].Durum);
                    
                    try
                    {
                        // Each row is inserted on its own. A UNIQUE violation, detected by its
                        // message text, means the row is already stored, so it is logged at debug
                        // level and skipped.
                        db.Insert("SayacVerileri", insertValues);
                    }
                    catch (Exception exc)
                    {
                       if (exc.Message.Contains("UNIQUE constraint failed")) {
                       	   log.Debug(exc.Message);
                           continue;
                       } else {
                           // Any other insert error is rethrown to the outer catch. That catch
                           // logs it and abandons the remaining records.
                           throw exc;
                       }
                    }
                }
            }
            catch (Exception ex)
            {     
                // Errors stop here and do not reach YeniDegerleriTabloyaEkle's caller, so a caller
                // cannot tell a partial insert from a complete one.
                log.Error("Yeni deger eklenirken hata olustu\n" + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Verilen Sayaç ID'sine göre Callarex sayaçlarýna ait deðerleri ekler'
        /// </summary>
        /// <param name='sayacId'>Sayac ID</param>
        /// <param name='kayitlar'>Sayaçtan alýnan profilleri</param>
        /// <param name='carpan'>Çarpan</param>
        private void YeniDegerleriTabloyaEkleCallarex(int sayacId, System.Collections.Generic.List<YukProfiliKaydi> kayitlar, float carpan)
        {
            try
            {
                for (int i = 0; i < kayitlar.Count; i++)
                {
                    double aktif = 0;
                    double exp = 0;
                    
                    // For this type each record's index fields are taken as the interval energy
                    // itself, so no difference with the next record is computed. Only the active
                    // import and export values are stored.
                    aktif = kayitlar[i].ImpActiveIndex;
                    exp = kayitlar[i].ExpActiveIndex;
                    
                    Dictionary<string, object> insertValues = new Dictionary<string, object>();
                    insertValues.Add("sayacId", sayacId);
                    insertValues.Add("sayacTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitlar[i].KayitTarihi));
                    insertValues.Add("okumaTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    // The three index columns are written as 0 for this type. The energy values go
                    // only into AktifEnerji and expAktifEnerji.
                    insertValues.Add("aktifEnerjiIndeks", 0);
                    insertValues.Add("kapasitifEnerjiIndeks", 0);
                    insertValues.Add("induktifEnerjiIndeks", 0);
                    insertValues.Add("v1", kayitlar[i].VRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("v2", kayitlar[i].VRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("v3", kayitlar[i].VRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("i1", kayitlar[i].IRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("i2", kayitlar[i].IRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("i3", kayitlar[i].IRMS3.ToString().Replace(',', '.'));
                    // Key spelling differs from the Makel routine, for example AktifEnerji against
                    // aktifEnerji. The two names are used interchangeably as column names.
                    insertValues.Add("AktifEnerji", Math.Round(carpan*aktif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("expAktifEnerji", Math.Round(carpan*exp, 3).ToString().Replace(',', '.'));
                    insertValues.Add("durum", kayitlar[i].Durum);
                    
                    try
                    {
                        db.Insert("SayacVerileri", insertValues);
                    }
                    catch (Exception exc)
                    {
                       if (exc.Message.Contains("UNIQUE constraint failed")) {
                           log.Debug(exc.Message);
                           continue;
                       } else {
                           throw exc;
                       }
                    }
                }
            }
            catch (Exception ex)
            {     
                log.Error("Yeni deger eklenirken hata olustu\n" + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Verilen Sayaç ID'sine göre Actaris sayaçlarýna ait deðerleri ekler'
        /// </summary>
        /// <param name='sayacId'>Sayac ID</param>
        /// <param name='kayitlar'>Sayaçtan alýnan profilleri</param>
        /// <param name='carpan'>Çarpan</param>
        private void YeniDegerleriTabloyaEkleActaris(int sayacId, System.Collections.Generic.List<YukProfiliKaydi> kayitlar, float carpan)
        {
            try
            {
                for (int i = 0; i < kayitlar.Count; i++)
                {
                    double aktif = 0;
                    double kapasitif = 0;
                    double induktif = 0;
                    double exp = 0;
                    double impk = 0;
                    double expi = 0;
                    
                    // As for Callarex, every record's fields are stored directly as energies and
                    // no differences are taken, but all six import and export channels are kept.
                    aktif = kayitlar[i].ImpActiveIndex;
                    kapasitif = kayitlar[i].ExpCapacitiveIndex;
                    induktif = kayitlar[i].ImpInductiveIndex;
                    exp = kayitlar[i].ExpActiveIndex;
                    impk = kayitlar[i].ImpCapacitiveIndex;
                    expi = kayitlar[i].ExpInductiveIndex;
                    
                    Dictionary<string, object> insertValues = new Dictionary<string, object>();
                    insertValues.Add("sayacId", sayacId);
                    insertValues.Add("sayacTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitlar[i].KayitTarihi));
                    insertValues.Add("okumaTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    // Index columns are set to 0 here as well. Only the energy columns carry data
                    // for this type.
                    insertValues.Add("aktifEnerjiIndeks", 0);
                    insertValues.Add("kapasitifEnerjiIndeks", 0);
                    insertValues.Add("induktifEnerjiIndeks", 0);
                    insertValues.Add("v1", kayitlar[i].VRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("v2", kayitlar[i].VRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("v3", kayitlar[i].VRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("i1", kayitlar[i].IRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("i2", kayitlar[i].IRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("i3", kayitlar[i].IRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("AktifEnerji", Math.Round(carpan*aktif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("KapasitifEnerji", Math.Round(carpan*kapasitif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("InduktifEnerji", Math.Round(carpan*induktif, 3).ToString().Replace(',', '.'));
                    insertValues.Add("ExpAktifEnerji", Math.Round(carpan*exp, 3).ToString().Replace(',', '.'));
                    insertValues.Add("ImpKapasitifEnerji", Math.Round(carpan*impk, 3).ToString().Replace(',', '.'));
                    insertValues.Add("ExpInduktifEnerji", Math.Round(carpan*expi, 3).ToString().Replace(',', '.'));
                    insertValues.Add("durum", kayitlar[i].Durum);
                    
                    try
                    {
                        db.Insert("SayacVerileri", insertValues);
                    }
                    catch (Exception exc)
                    {
                       if (exc.Message.Contains("UNIQUE constraint failed")) {
                           log.Debug(exc.Message);
                           continue;
                       } else {
                           throw exc;
                       }
                    }
                }
            }
            catch (Exception ex)
            {     
                log.Error("Yeni deger eklenirken hata olustu\n" + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Verilen Sayaç ID'sine göre Landis sayaçlarýna ait deðerleri ekler'
        /// </summary>
        /// <param name='sayacId'>Sayac ID</param>
        /// <param name='kayitlar'>Sayaçtan alýnan profilleri</param>
        /// <param name='carpan'>Çarpan</param>
        private void YeniDegerleriTabloyaEkleLandis(int sayacId, System.Collections.Generic.List<YukProfiliKaydi> kayitlar, float carpan)
        {
            try
            {
                for (int i = 0; i < kayitlar.Count; i++)
                {
                    double impAktifAvrg = 0;
                    double expAktifAvrg = 0;
                    double impReaktifAvrg = 0;
                    double expReaktifAvrg = 0;
                    
                    // In addition to the six energy channels, this routine stores the four average
                    // fields of each record, each scaled by carpan and rounded to 3 decimals.
                    impAktifAvrg = kayitlar[i].IMPAktifEnerjiAvrg;
                    expAktifAvrg = kayitlar[i].EXPAktifEnerjiAvrg;
                    impReaktifAvrg = kayitlar[i].IMPReaktifEnerjiAvrg;
                    expReaktifAvrg = kayitlar[i].EXPReaktifEnerjiAvrg;
                    
                    double aktif1 = 0;
                    double kapasitif1 = 0;
                    double induktif1 = 0;
                    double exp1 = 0;
                    double impk1 = 0;
                    double expi1 = 0;
                    
                    aktif1 = kayitlar[i].ImpActiveIndex;
                    kapasitif1 = kayitlar[i].ExpCapacitiveIndex;
                    induktif1 = kayitlar[i].ImpInductiveIndex;
                    exp1 = kayitlar[i].ExpActiveIndex;
                    impk1 = kayitlar[i].ImpCapacitiveIndex;
                    expi1 = kayitlar[i].ExpInductiveIndex;

                    Dictionary<string, object> insertValues = new Dictionary<string, object>();
                    insertValues.Add("sayacId", sayacId);
                    insertValues.Add("sayacTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitlar[i].KayitTarihi));
                    insertValues.Add("okumaTarihZamani", string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    insertValues.Add("aktifEnerjiIndeks", 0);
                    insertValues.Add("kapasitifEnerjiIndeks", 0);
                    insertValues.Add("induktifEnerjiIndeks", 0);
                    insertValues.Add("v1", kayitlar[i].VRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("v2", kayitlar[i].VRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("v3", kayitlar[i].VRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("i1", kayitlar[i].IRMS1.ToString().Replace(',', '.'));
                    insertValues.Add("i2", kayitlar[i].IRMS2.ToString().Replace(',', '.'));
                    insertValues.Add("i3", kayitlar[i].IRMS3.ToString().Replace(',', '.'));
                    insertValues.Add("AktifEnerji", Math.Round(carpan*aktif1, 3).ToString().Replace(',', '.'));
                    insertValues.Add("KapasitifEnerji", Math.Round(carpan*kapasitif1, 3).ToString().Replace(',', '.'));
                    insertValues.Add("InduktifEnerji", Math.Round(carpan*induktif1, 3).ToString().Replace(',', '.'));
                    insertValues.Add("ExpAktifEnerji", Math.Round(carpan*exp1, 3).ToString().Replace(',', '.'));
                    insertValues.Add("ImpKapasitifEnerji", Math.Round(carpan*impk1, 3).ToString().Replace(',', '.'));
                    insertValues.Add("ExpInduktifEnerji", Math.Round(carpan*expi1, 3).ToString().Replace(',', '.'));
                    insertValues.Add("durum", kayitlar[i].Durum);
                    // The average columns are filled only by this routine. The detailed query
                    // shows them only for SayacTipi values containing "Landis".
                    insertValues.Add("IMPAktifEnerjiAvrg", Math.Round(carpan*impAktifAvrg, 3).ToString().Replace(',', '.'));
                    insertValues.Add("EXPAktifEnerjiAvrg", Math.Round(carpan*expAktifAvrg, 3).ToString().Replace(',', '.'));
                    insertValues.Add("IMPReaktifEnerjiAvrg", Math.Round(carpan*impReaktifAvrg, 3).ToString().Replace(',', '.'));
                    insertValues.Add("EXPReaktifEnerjiAvrg", Math.Round(carpan*expReaktifAvrg, 3).ToString().Replace(',', '.'));
                    
                    try
                    {
                        db.Insert("SayacVerileri", insertValues);
                    }
                    catch (Exception exc)
                    {
                       if (exc.Message.Contains("UNIQUE constraint failed")) {
                           log.Debug(exc.Message);
                           continue;
                       } else {
                           throw exc;
                       }
                    }
                }
            }
            catch (Exception ex)
            {     
                log.Error("Yeni deger eklenirken hata olustu\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Verilen sayaç ID'sine göre sayaç verilerini ayrýntýlý sorgular
        /// </summary>
        /// <param name='sayacId'>Sayaç ID</param>
        /// <returns>Data Tablo</returns>
        public DataTable SayacVerileriniAyrintiliSorgula(int sayacId)
        {
        	// Needs an existing sayacId, as in YeniDegerleriTabloyaEkle. The cast below also
        	// requires SayacTipi to come back as a string.
        	DataRow row = SayacSorgula(sayacId);
        	String sayacTipi = (String)row["SayacTipi"];
        	String sql = "";
        	
        	// The branch decides which columns are shown and under which localized alias. Kohler
        	// adds voltages and currents to the Makel column set.
        	if (sayacTipi.Contains("Kohler"))
        	{
                sql = String.Format("SELECT SayacTarihZamani as {0}, OkumaTarihZamani as {1}, AktifEnerjiIndeks as {2}, KapasitifEnerjiIndeks as {3}, InduktifEnerjiIndeks as {4}, V1 as {5}, V2 as {6}, V3 as {7}, I1 as {8}, I2 as {9}, I3 as {10}, AktifEnerji as {11}, KapasitifEnerji as {12}, InduktifEnerji as {13} FROM SayacVerileri WHERE SayacId={14}", 
                                    sSayacTarihZamani, sOkumaTarihZamani, sAktifEnerjiIndeks, sKapasitifEnerjiIndeks, sInduktifEnerjiIndeks, sV1, sV2, sV3, sI1, sI2, sI3, sAktifEnerji, sKapasitifEnerji, sInduktifEnerji, sayacId);
        	}
        	else if (sayacTipi.Contains("Makel"))
        	{
                sql = String.Format("SELECT SayacTarihZamani as {0}, OkumaTarihZamani as {1}, AktifEnerjiIndeks as {2}, KapasitifEnerjiIndeks as {3}, InduktifEnerjiIndeks as {4}, AktifEnerji as {5}, KapasitifEnerji as {6}, InduktifEnerji as {7} FROM SayacVerileri WHERE SayacId={8}", 
                                    sSayacTarihZamani, sOkumaTarihZamani, sAktifEnerjiIndeks, 
                                    sKapasitifEnerjiIndeks, sInduktifEnerjiIndeks, sAktifEnerji, sKapasitifEnerji, sInduktifEnerji, sayacId);
        	}
        	else if (sayacTipi.Contains("Callarex"))
        	{
                // This query labels ExpAktifEnerji with the sDeAktifEnerji alias, the same alias
                // the other branches use for that column.
                sql = String.Format("SELECT SayacTarihZamani as {0}, OkumaTarihZamani as {1}, AktifEnerji as {2}, ExpAktifEnerji as {3}, Durum as {4} FROM SayacVerileri WHERE SayacId={5}", 
                                    sSayacTarihZamani, sOkumaTarihZamani, sAktifEnerji, sDeAktifEnerji, sDurum, sayacId);
        	}
        	else if (sayacTipi.Contains("Actaris"))
        	{
                sql = String.Format("SELECT SayacTarihZamani as {0}, OkumaTarihZamani as {1}, AktifEnerji as {2}, ExpAktifEnerji as {3}, InduktifEnerji as {4}, ImpKapasitifEnerji as {5}, ExpInduktifEnerji as {6}, KapasitifEnerji as {7}, Durum as {8} FROM SayacVerileri WHERE SayacId={9} Order by SayacTarihZamani", 
                                    sSayacTarihZamani, sOkumaTarihZamani, sAktifEnerji, sDeAktifEnerji, sInduktifEnerji, sDeKapasitifEnerji, sDeInduktifEnerji, sKapasitifEnerji, sDurum, sayacId);
        	}
        	else if (sayacTipi.Contains("Elster"))
        	{
                sql = String.Format("SELECT SayacTarihZamani as {0}, OkumaTarihZamani as {1}, AktifEnerjiIndeks as {2}, EXPAktifEnerjiIndeks as {3}, InduktifEnerjiIndeks as {4}, IMPKapasitifEnerjiIndeks as {5}, EXPInduktifEnerjiIndeks as {6}, KapasitifEnerjiIndeks as {7}, AktifEnerji as {8}, ExpAktifEnerji as {9}, InduktifEnerji as {10}, ImpKapasitifEnerji as {11}, ExpInduktifEnerji as {12}, KapasitifEnerji as {13}, Durum as {14} FROM SayacVerileri WHERE SayacId={15} Order by SayacTarihZamani", 
                                    sSayacTarihZamani, sOkumaTarihZamani, sAktifEnerjiIndeks, 
                                    sEXPAktifEnerjiIndeks, sInduktifEnerjiIndeks, 
                                    sIMPKapasitifEnerjiIndeks, sEXPInduktifEnerjiIndeks, sKapasitifEnerjiIndeks, sAktifEnerji, sDeAktifEnerji, 
                                    sInduktifEnerji, sDeKapasitifEnerji, sDeInduktifEnerji, sKapasitifEnerji, sDurum, sayacId);
        	}
        	else if (sayacTipi.Contains("Landis"))
        	{
                sql = String.Format("SELECT SayacTarihZamani as {0}, OkumaTarihZamani as {1}, AktifEnerji as {2}, ExpAktifEnerji as {3}, InduktifEnerji as {4}, ImpKapasitifEnerji as {5}, ExpInduktifEnerji as {6}, KapasitifEnerji as {7}, Durum as {8}, IMPAktifEnerjiAvrg as {9}, EXPAktifEnerjiAvrg as {10}, IMPReaktifEnerjiAvrg as {11}, EXPReaktifEnerjiAvrg as {12} FROM SayacVerileri WHERE SayacId={13} Order by SayacTarihZamani", 
                                    sSayacTarihZamani, sOkumaTarihZamani, sAktifEnerji, sDeAktifEnerji, sInduktifEnerji, sDeKapasitifEnerji, sDeInduktifEnerji, sKapasitifEnerji, sDurum, sIMPAktifEnerjiAvrg, sEXPAktifEnerjiAvrg, sIMPReaktifEnerjiAvrg, sEXPReaktifEnerjiAvrg, sayacId);
        	}

            // Stays null if the query throws. The hourly method instead starts from an empty
            // DataTable.
            DataTable data = null ;
            try
            {
                // The WHERE filter is SayacId only, so every stored row of this meter comes back.
                // Actaris, Elster and Landis rows are also ordered by time.
                data = db.GetDataTable(sql);
            }
            catch (Exception ex)
            {
            	Console.WriteLine("Sayac verileri ayrintili sorgulanirken hata olustu\n" + ex.StackTrace);
            	log.Error("Sayac verileri ayrintili sorgulanirken hata olustu\n" + ex.StackTrace);
            }
            
            return data;
        }
        
        /// <summary>
        /// Verilen sayaç ID'sine göre sayaç verilerini saatlik sorgular
        /// </summary>
        /// <param name='sayacId'>Sayaç ID</param>
        /// <returns>Data Tablo</returns>
        public DataTable SayacVerileriniSaatlikSorgula(int sayacId)
        {
        	// Folds the interval rows of one SayacId into hourly totals in memory, working
        	// newest-first. Nothing is written back to the database.
        	DataRow row = SayacSorgula(sayacId);
        	String sayacTipi = (String)row["SayacTipi"];
        	String sql = "";
        	
        	if (sayacTipi.Contains("Kohler"))
        	{
                // Every branch sorts by SayacTarihZamani descending. The merge loop below depends
                // on this order, because it only looks at later (older) rows for each row.
                sql = "SELECT SayacTarihZamani as " + sSayacTarihZamani + ", AktifEnerji as " + sAktifEnerji + " , KapasitifEnerji as " + sKapasitifEnerji + ", InduktifEnerji as " + sInduktifEnerji + " FROM SayacVerileri WHERE SayacId=" + sayacId + " order by SayacTarihZamani Desc"; 
                                    
        	}
        	else if (sayacTipi.Contains("Makel"))
        	{
                sql = "SELECT SayacTarihZamani as " + sSayacTarihZamani + ", AktifEnerji as " + sAktifEnerji + " , KapasitifEnerji as " + sKapasitifEnerji + ", InduktifEnerji as " + sInduktifEnerji + " FROM SayacVerileri WHERE SayacId=" + sayacId + " order by SayacTarihZamani Desc"; 
        	}
        	else if (sayacTipi.Contains("Callarex"))
        	{
                sql = "SELECT SayacTarihZamani as " + sSayacTarihZamani + ", AktifEnerji as " + sAktifEnerji + ", ExpAktifEnerji as " + sDeAktifEnerji + " FROM SayacVerileri WHERE SayacId=" + sayacId + " order by SayacTarihZamani Desc";
        	}
        	else if (sayacTipi.Contains("Actaris")) 
        	{
                sql = "SELECT SayacTarihZamani as " + sSayacTarihZamani + ", AktifEnerji as " + sAktifEnerji + ", InduktifEnerji as " + sInduktifEnerji + " , KapasitifEnerji as " + sKapasitifEnerji + ", ExpAktifEnerji as " + sDeAktifEnerji + " , ImpKapasitifEnerji as " + sDeKapasitifEnerji + ", ExpInduktifEnerji as " + sDeInduktifEnerji + " FROM SayacVerileri WHERE SayacId=" + sayacId + " order by SayacTarihZamani Desc";
        	}
        	else if (sayacTipi.Contains("Elster"))
        	{
                sql = "SELECT SayacTarihZamani as " + sSayacTarihZamani + ", AktifEnerji as " + sAktifEnerji + ", ExpAktifEnerji as " + sDeAktifEnerji + ", InduktifEnerji as " + sInduktifEnerji + ", ImpKapasitifEnerji as " + sDeKapasitifEnerji + ", ExpInduktifEnerji as " + sDeInduktifEnerji + ", KapasitifEnerji as " + sKapasitifEnerji + ", Durum as " + sDurum + " FROM SayacVerileri WHERE SayacId=" + sayacId + " order by SayacTarihZamani Desc";
        	}
        	else if (sayacTipi.Contains("Landis"))
        	{
                sql = "SELECT SayacTarihZamani as " + sSayacTarihZamani + ", AktifEnerji as " + sAktifEnerji + ", ExpAktifEnerji as " + sDeAktifEnerji + ", InduktifEnerji as " + sInduktifEnerji + ", ImpKapasitifEnerji as " + sDeKapasitifEnerji + ", ExpInduktifEnerji as " + sDeInduktifEnerji + ", KapasitifEnerji as " + sKapasitifEnerji + ", Durum as " + sDurum +
                                    " FROM SayacVerileri WHERE SayacId=" + sayacId + " Order by SayacTarihZamani Desc";
        	}

            // Starts as an empty table so that a failing query returns an empty table instead of
            // null.
            DataTable data = new DataTable();
            
            try
            {
                data = db.GetDataTable(sql);

                // Rows.Count shrinks while the loop runs, because merged rows are removed. The
                // loop condition re-reads it on each pass.
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    // For types other than Callarex, the oldest row is never used as the head of a
                    // group. It stays in the table only if no newer row absorbed it.
                    if (!sayacTipi.Contains("Callarex") && i == data.Rows.Count - 1) // nihai deðerlerden sonra toplanacak bir deðer yok.
                    {
                        break;
                    }

                    // The casts assume the provider returns timestamps as DateTime and energies as
                    // double. Any other type throws InvalidCastException, which the catch logs,
                    // and the partly merged table is still returned.
                    DateTime sayacTarihZamani1 = (DateTime)data.Rows[i][sSayacTarihZamani];
                    double aktifEnerji1= 0;
                    double aktifEnerji2 = 0;
                    double kapasitifEnerji1 = 0;
                    double kapasitifEnerji2 = 0;
                    double induktifEnerji1 = 0;
                    double induktifEnerji2 = 0;
                    double deAktifEnerji1 = 0;
                    double deAktifEnerji2 = 0;
                    double deKapasitifEnerji1 = 0;
                    double deKapasitifEnerji2 = 0;
                    double deInduktifEnerji1 = 0;
                    double deInduktifEnerji2 = 0;
                    
                    // The *1 variables hold the running totals for row i. The *2 variables are
                    // reloaded from each candidate row j.
                    aktifEnerji1 = (double)data.Rows[i][sAktifEnerji];
                    aktifEnerji2 = 0;
                    if (!sayacTipi.Contains("Callarex"))
                    {
                        kapasitifEnerji1 = (double)data.Rows[i][sKapasitifEnerji];
                        kapasitifEnerji2 = 0;
                        induktifEnerji1 = (double)data.Rows[i][sInduktifEnerji];
                        induktifEnerji2 = 0;
                    }
                    // Only these three types select the export and import-capacitive columns. The
                    // other types would have no such column to read.
                    if (sayacTipi.Contains("Actaris") || sayacTipi.Contains("Elster") || sayacTipi.Contains("Landis"))
                    {
                    	deAktifEnerji1 = (double)data.Rows[i][sDeAktifEnerji];
                        deAktifEnerji2 = 0;
                        deKapasitifEnerji1 = (double)data.Rows[i][sDeKapasitifEnerji];
                        deKapasitifEnerji2 = 0;
                        deInduktifEnerji1 = (double)data.Rows[i][sDeInduktifEnerji];
                        deInduktifEnerji2 = 0;
                    }

                    // Scans every older row. A matching row is merged into row i and removed, so
                    // the same j index then holds the next row.
                    for (int j = i+1; j < data.Rows.Count; j++)
                    {
                        DateTime sayacTarihZamani2 = (DateTime)data.Rows[j][sSayacTarihZamani];
                        aktifEnerji2 = (double)data.Rows[j][sAktifEnerji];
                        if (!sayacTipi.Contains("Callarex"))
                        {
                            kapasitifEnerji2 = (double)data.Rows[j][sKapasitifEnerji];
                            induktifEnerji2 = (double)data.Rows[j][sInduktifEnerji];
                        }
                        if (sayacTipi.Contains("Actaris") || sayacTipi.Contains("Elster") || sayacTipi.Contains("Landis"))
                        {
                        	deAktifEnerji2 = (double)data.Rows[j][sDeAktifEnerji];
                        	deKapasitifEnerji2 = (double)data.Rows[j][sDeKapasitifEnerji];
                            deInduktifEnerji2 = (double)data.Rows[j][sDeInduktifEnerji];
                        }
                        
                        // The window reaching back from row i's time is as long as its minute
                        // value, or a full 60 minutes on the hour. For 14:00, older rows at 13:45,
                        // 13:30 and 13:15 (15, 30 and 45 minutes back) are merged, and 13:00 (60
                        // back) is left to start its own hour. For 14:30 the window is 30 minutes,
                        // so 14:15 joins and 14:00 does not.
                        int min = sayacTarihZamani1.Minute;
                        if (min == 0)
                            min = 60;
                        
                        bool toplanacak=false;
                        
                        // On the same day the difference must lie in [0, min). Rows that are newer
                        // than row i cannot occur here because of the descending order, and the >=
                        // 0 check rules them out anyway.
                        if (sayacTarihZamani1.Date == sayacTarihZamani2.Date) {
                        	if (sayacTarihZamani1.TimeOfDay - sayacTarihZamani2.TimeOfDay < TimeSpan.FromMinutes(min) && sayacTarihZamani1.TimeOfDay - sayacTarihZamani2.TimeOfDay >= TimeSpan.FromMinutes(0))
                            	toplanacak = true;
                        } else {
                        	// Across a day boundary, only a head row at exactly 00:00 takes rows
                        	// from the previous day, using the full DateTime difference. For
                        	// example, 00:00 and 23:45 are 15 minutes apart, so that row merges.
                        	// For any other head time, rows from another day are never merged.
                        	if (sayacTarihZamani1.Hour == 0 && sayacTarihZamani1.Minute == 0) {
                        		TimeSpan fark = sayacTarihZamani1 - sayacTarihZamani2;
                            	if (fark < TimeSpan.FromMinutes(min))
                            		toplanacak = true;
                            	else
                            		toplanacak = false;
                        	}
						}
                        

                        // Sums are rounded to 3 decimals at each step, so the group total is a
                        // chain of rounded additions.
                        if(toplanacak)
                        {
                        	aktifEnerji1 = Math.Round(aktifEnerji1 + aktifEnerji2, 3);
                        	if (!sayacTipi.Contains("Callarex")) {
                        		kapasitifEnerji1 = Math.Round(kapasitifEnerji1 + kapasitifEnerji2, 3);
                        		induktifEnerji1 = Math.Round(induktifEnerji1 + induktifEnerji2, 3);
                        	}
                        	if (sayacTipi.Contains("Actaris") || sayacTipi.Contains("Elster") || sayacTipi.Contains("Landis")) {
                        		deAktifEnerji1 = Math.Round(deAktifEnerji1 + deAktifEnerji2, 3);
                        		deKapasitifEnerji1 = Math.Round(deKapasitifEnerji1 + deKapasitifEnerji2, 3);
                        		deInduktifEnerji1 = Math.Round(deInduktifEnerji1 + deInduktifEnerji2, 3);
                        	}

                            // Row i keeps its own timestamp and now carries the group total. The
                            // hour is therefore labelled by its newest row.
                            data.Rows[i][sAktifEnerji] = aktifEnerji1;
                            if (!sayacTipi.Contains("Callarex")) {
                            	data.Rows[i][sKapasitifEnerji] = kapasitifEnerji1;
                            	data.Rows[i][sInduktifEnerji] = induktifEnerji1;
                            }
                            if (sayacTipi.Contains("Actaris") || sayacTipi.Contains("Elster") || sayacTipi.Contains("Landis"))
                            {
                            	data.Rows[i][sDeAktifEnerji] = deAktifEnerji1;
                            	data.Rows[i][sDeKapasitifEnerji] = deKapasitifEnerji1;
                              	data.Rows[i][sDeInduktifEnerji] = deInduktifEnerji1;
                            }
                            // The merged row is removed from the table. The j-- makes the next
                            // pass see the row that moved into this index.
                            data.Rows.Remove(data.Rows[j]);
                            j--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            	// Failures are logged but not rethrown, so callers get whatever state the table
            	// had reached.
            	Console.WriteLine("Sayac verileri saatlik sorgulanirken hata olustu\n" + ex.StackTrace);
            	log.Error("Sayac verileri saatlik sorgulanirken hata olustu\n" + ex.StackTrace);
            }
            
            return data;
        }

        /// <summary>
        /// Reads every column alias from the language file at dilDosyasiLocation for the chosen
        /// language, keyed by veritabani_ plus the field name. All three query methods that alias
        /// columns depend on this having run.
        /// </summary>
        public void DiliYukle(string seciliDil)
        {
            // A new XmlDosyasi is created on each call, so switching language re-reads the file.
            XmlDosyasi dosya = new XmlDosyasi(dilDosyasiLocation);
            sSayacTarihZamani = dosya.DegerAl("veritabani_sSayacTarihZamani", seciliDil);
            sOkumaTarihZamani = dosya.DegerAl("veritabani_sOkumaTarihZamani", seciliDil);
            sAktifEnerjiIndeks = dosya.DegerAl("veritabani_sAktifEnerjiIndeks", seciliDil);
            sKapasitifEnerjiIndeks = dosya.DegerAl("veritabani_sKapasitifEnerjiIndeks", seciliDil);
            sInduktifEnerjiIndeks = dosya.DegerAl("veritabani_sInduktifEnerjiIndeks", seciliDil);
            sEXPAktifEnerjiIndeks = dosya.DegerAl("veritabani_sEXPAktifEnerjiIndeks", seciliDil);
            sIMPKapasitifEnerjiIndeks = dosya.DegerAl("veritabani_sIMPKapasitifEnerjiIndeks", seciliDil);
            sEXPInduktifEnerjiIndeks = dosya.DegerAl("veritabani_sEXPInduktifEnerjiIndeks", seciliDil);
            sV1 = dosya.DegerAl("veritabani_sV1", seciliDil);
            sV2 = dosya.DegerAl("veritabani_sV2", seciliDil);
            sV3 = dosya.DegerAl("veritabani_sV3", seciliDil);
            sI1 = dosya.DegerAl("veritabani_sI1", seciliDil);
            sI2 = dosya.DegerAl("veritabani_sI2", seciliDil);
            sI3 = dosya.DegerAl("veritabani_sI3", seciliDil);
            sAktifEnerji = dosya.DegerAl("veritabani_sAktifEnerji", seciliDil);
            sExpAktifEnerji = dosya.DegerAl("veritabani_sExpAktifEnerji", seciliDil);
            sKapasitifEnerji = dosya.DegerAl("veritabani_sKapasitifEnerji", seciliDil);
            sInduktifEnerji = dosya.DegerAl("veritabani_sInduktifEnerji", seciliDil);
            sDeAktifEnerji = dosya.DegerAl("veritabani_sDeAktifEnerji", seciliDil);
            sDeKapasitifEnerji = dosya.DegerAl("veritabani_sDeKapasitifEnerji", seciliDil);
            sDeInduktifEnerji = dosya.DegerAl("veritabani_sDeInduktifEnerji", seciliDil);
            sDurum = dosya.DegerAl("veritabani_sDurum", seciliDil);
            sIMPAktifEnerjiAvrg = dosya.DegerAl("veritabani_sIMPAktifEnerjiAvrg", seciliDil);
            sEXPAktifEnerjiAvrg = dosya.DegerAl("veritabani_sEXPAktifEnerjiAvrg", seciliDil);
            sIMPReaktifEnerjiAvrg = dosya.DegerAl("veritabani_sIMPReaktifEnerjiAvrg", seciliDil);
            sEXPReaktifEnerjiAvrg = dosya.DegerAl("veritabani_sEXPReaktifEnerjiAvrg", seciliDil);
        }
        
        
        /// <summary>
        /// Returns a [day, hour] grid for one calendar month: index [d-1, h-1] holds the totals for
        /// the hour that ends at h o'clock on day d. Slots with no data stay zero. The query and
        /// merge steps follow SayacVerileriniSaatlikSorgula, but only the active import and export
        /// energy is read.
        /// </summary>
        public OSFDegerleri[,] SayacVerileriniOSFSaatlikSorgula(int sayacId, String yil, String ay) {
            // The grid is always 31 by 24. For shorter months the trailing day rows simply stay
            // zero.
            OSFDegerleri[,] saatlikDegerler = new OSFDegerleri[31,24];
        	
            // ay is expected as month digits. A one-digit month is padded, so "3" becomes "03" and
            // fits the stored yyyy-MM-dd text.
            if (ay.Length == 1)
                ay = "0" + ay;
            String sonaYil=yil;
            String sonaAy="01";
            
            // Works out the first day of the following month. Month 3 gives "04"; month 12 rolls
            // over to "01" of the next year.
            if(Convert.ToInt32(ay)!=12){
            	sonaAy=Convert.ToString((Convert.ToInt32(ay) + 1));
            	if(sonaAy.Length < 2)
                	sonaAy="0" + sonaAy;
            }else {
            	sonaYil=Convert.ToString((Convert.ToInt32(yil) + 1));
            	sonaAy="01";
            }
            
        	// Both bounds are the midnight that starts a month, written in the same yyyy-MM-dd
        	// HH:mm:ss form as the stored timestamps.
        	String zaman1 = String.Format("{0}-{1}-01 00:00:00", yil, ay);
        	String zaman2 = String.Format("{0}-{1}-01 00:00:00", sonaYil, sonaAy);
        	
        	DataRow row = SayacSorgula(sayacId);
        	String sayacTipi = (String)row["SayacTipi"];
        	String sql = "";
        	
            // The range excludes the month's opening midnight and includes the next month's
            // opening midnight. Each stored timestamp closes an interval, so these are the
            // readings for intervals within this month. Rows come newest-first for the merge loop.
            sql = String.Format("SELECT SayacTarihZamani, AktifEnerji as Enerji, ExpAktifEnerji as ExpEnerji FROM SayacVerileri WHERE SayacId={0} and SayacTarihZamani > '{1}' and SayacTarihZamani <= '{2}' order by SayacTarihZamani Desc", sayacId, SqlMetni(zaman1), SqlMetni(zaman2));
        	
            // Stays null if the query throws. The second try block then fails on degerler.Rows,
            // logs, and the all-zero grid is returned.
            DataTable degerler = null;
            
            try
            {
                degerler = db.GetDataTable(sql);

                // Same merge as the hourly method. Each head row absorbs older rows within its
                // minute-based window, or within 60 minutes when it sits on the hour, and the
                // absorbed rows are removed.
                for (int i = 0; i < degerler.Rows.Count; i++)
                {
                    if (!sayacTipi.Contains("Callarex") && i == degerler.Rows.Count - 1) // nihai deðerlerden sonra toplanacak bir deðer yok.
                    {
                        break;
                    }

                    // The aliases Enerji and ExpEnerji are fixed here and do not depend on
                    // DiliYukle. SayacTipi is used only to decide whether the oldest row may head
                    // a group.
                    DateTime sayacTarihZamani1 = (DateTime)degerler.Rows[i]["SayacTarihZamani"];
                    double aktifEnerji1 = (double)degerler.Rows[i]["Enerji"];
                    double aktifEnerji2 = 0;
                    double kapasitifEnerji1 = (double)degerler.Rows[i]["ExpEnerji"];
                    double kapasitifEnerji2 = 0;

                    // Rows that are absorbed are deleted at j. The j-- below keeps the scan from
                    // skipping the row that shifts into that index.
                    for (int j = i+1; j < degerler.Rows.Count; j++)
                    {
                        DateTime sayacTarihZamani2 = (DateTime)degerler.Rows[j]["SayacTarihZamani"];
                        aktifEnerji2 = (double)degerler.Rows[j]["Enerji"];
                        kapasitifEnerji2 = (double)degerler.Rows[j]["ExpEnerji"];
                        
                        // Window length in minutes: the head row's minute, or 60 on the hour. For
                        // example, 09:30 takes rows from 09:01 to 09:30.
                        int min = sayacTarihZamani1.Minute;
                        if (min == 0)
                            min = 60;
                        
                        bool toplanacak=false;
                        
                        // Across days, only a head row at 00:00 absorbs rows from the previous
                        // day, and only those less than the window behind it.
                        if (sayacTarihZamani1.Date == sayacTarihZamani2.Date) {
                        	if (sayacTarihZamani1.TimeOfDay - sayacTarihZamani2.TimeOfDay < TimeSpan.FromMinutes(min) && sayacTarihZamani1.TimeOfDay - sayacTarihZamani2.TimeOfDay >= TimeSpan.FromMinutes(0))
                            	toplanacak = true;
                        } else {
                        	if (sayacTarihZamani1.Hour == 0 && sayacTarihZamani1.Minute == 0) {
                        		TimeSpan fark = sayacTarihZamani1 - sayacTarihZamani2;
                            	if (fark < TimeSpan.FromMinutes(min))
                            		toplanacak = true;
                            	else
                            		toplanacak = false;
                        	}
						}
                        

                        // ExpEnerji is summed the same way as Enerji and written back into the
                        // head row.
                        if(toplanacak)
                        {
                        	aktifEnerji1 = Math.Round(aktifEnerji1 + aktifEnerji2, 3);
                        	kapasitifEnerji1 = Math.Round(kapasitifEnerji1 + kapasitifEnerji2, 3);

                            degerler.Rows[i]["Enerji"] = aktifEnerji1;
                            degerler.Rows[i]["ExpEnerji"] = kapasitifEnerji1;
                            
                            degerler.Rows.Remove(degerler.Rows[j]);
                            j--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            	Console.WriteLine("Sayac verileri saatlik sorgulanirken hata olustu\n" + ex.StackTrace);
            	log.Error("Sayac verileri saatlik sorgulanirken hata olustu\n" + ex.StackTrace);
            }
            
            // Builds a zero-valued slot and writes it to every cell. Every slot not filled from a
            // row below reads as zero.
            OSFDegerleri bos;
            bos.aExp=0;bos.aImp=0;
            
            for(int i=0;i<31;i++)
            	for(int j=0;j<24;j++)
            		saatlikDegerler[i,j]=bos;	//diziyi olabildigince 0la doldur
            
            try
            {
            	// Each remaining row is either a merged hour or a row that was never merged. Two
            	// rows that map to the same slot leave the later one in table order, which is the
            	// older one.
            	for(int i=0;i<degerler.Rows.Count;i++){
            		
            		// The timestamp is read back as DateTime, so the provider must return that
            		// type for this column.
            		DateTime zaman = (DateTime)degerler.Rows[i]["SayacTarihZamani"];
					int gun=zaman.Day;
					int saat=zaman.Hour;
					int dakika=zaman.Minute;
					// A timestamp inside an hour belongs to the hour it ends: 13:15 goes to slot
					// hour 14, and 13:00 to hour 13.
					if(dakika>0)
						saat++;
					
					// Midnight is hour 24 of the previous day. A row at 00:00 on the first of the
					// next month, included by the <= bound, has its day replaced by
					// AddDays(-1).Day, the last day of this month. In a 30-day month it lands at
					// [29, 23].
					if(saat==0 && gun ==1){ //ayýn ilk saatini bi önceki ayýn son gününün 24. deðerine kaydet.
						gun= zaman.AddDays(-1).Day;
						saat = 24;
					} else if(saat==0) //saat diðer günlerin 24.ü
					{
						// Midnight on any other day becomes hour 24 of the day before, so 00:00 on
						// the 5th fills [3, 23].
						gun--;
						saat = 24;
					}
					
					// Each slot takes the row's two energies directly. Any other value already in
					// that slot is replaced.
					OSFDegerleri o;
            		o.aImp=(double)degerler.Rows[i]["Enerji"];
            		o.aExp=(double)degerler.Rows[i]["ExpEnerji"];
					
					
            		// Day and hour are both 1-based at this point and are shifted to array indices
            		// here. Hour 0 can no longer occur after the midnight handling above.
            		saatlikDegerler[gun - 1, saat - 1] = o;
            		
            	}
            }
            catch (Exception) {
            	// A cast failure, or a null degerler, ends the filling loop. Slots already written
            	// keep their values and the rest stay zero.
            	log.Error("OSFDegerleri değerleri hesaplanırken hata!!!");
			}
            
            // Returned even after errors, so callers always get a full 31x24 grid and cannot tell
            // missing data from zero readings.
            return saatlikDegerler;
        }
        
        
        #endregion
	}
}
