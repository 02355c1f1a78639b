/*
 * Runs a startup license check through the elsaLinDll object. FormuIlklendir loads localized
 * messages from an XML language file and creates that object. LisansKontrolEt then goes through
 * initialization, a version check, authorization, a challenge check and restriction info,
 * advancing a four-step progress bar and writing the outcome into the label. The messages are
 * cached in string fields, so DiliYukle must run before any method that shows or returns them, and
 * FormuIlklendir must run before any method that calls elsaLinDll. The authorization bits feed
 * LevelHesapla, whose result picks a counter limit from levelSayacSayilari. The remaining public
 * methods pass site code, site key, kill and transfer calls straight through to the same object.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using log4net;
using System.Reflection;

namespace ReadY
{
    public partial class LisansKontrolForm : Form
    {
        #region Degiskenler
        /// <summary>
        /// One log4net logger for the class, named after the declaring type found by reflection.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// These message fields stay null until DiliYukle fills them from the language file;
        /// LisansKontrolEt and MevcutLisansAl read them directly.
        /// </summary>
        private string sInitElsaLinHata;
        private string sGetAuthorizationHata;
        private string sFazlaKullanici;
        private string sAuthorizationOKunlimited;
        private string sAuthorizationOKdays;
        private string sAuthorizationOKruns;
        private string sIlkKezLisanslandirma;
        private string sGetSiteCodeHata;
        private string sGetRestrictionInfoHata;
        private string sKullanimSayisiDolmus;
        private string sNetworkLisansiEdinilmeli;
        private string sApplicationMoved;
        private string sKullanimGunuDolmus;
        private string sElsaLinVersion;
        private string sCKChallange32Failed;
        private string sIlkKezLisanslandirma30GunDemo;
        private string sProgramLokasyonDegismis;
        private string sSinirsiz;
        private string sSayacKayitImkani;
        /// <summary>
        /// Set only by LevelHesapla and used as a direct index into levelSayacSayilari by
        /// getLevelaGoreSayacYetkisi.
        /// </summary>
        private int level;
        /// <summary>
        /// Ten counter limits indexed by level; 0 is read as unlimited and shown as sSinirsiz. For
        /// example, level 3 gives 20 and level 9 gives unlimited.
        /// </summary>
        private int[] levelSayacSayilari = { 5, 10, 15, 20, 30, 40, 50, 70, 90, 0 };

        /// <summary>
        /// Null until FormuIlklendir creates it; every license method except the kapat path of
        /// LisansKontrolEt dereferences it.
        /// </summary>
        private ElsaLin.BelnoRex elsaLinDll = null;

        /// <summary>
        /// Trial length passed to ReadyToTry and substituted for {0} in the first-run demo message.
        /// </summary>
        private const int DEMODAYS = 30;
        #endregion


        #region Constructor + Destructor
        public LisansKontrolForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The finalizer calls EndElsaLin only if FormuIlklendir created the object, then drops the
        /// reference.
        /// </summary>
        ~LisansKontrolForm()
        {
            if (elsaLinDll != null)
            {
                elsaLinDll.EndElsaLin();
                elsaLinDll = null;
            }
        }

        #endregion

        #region Genel

        /// <summary>
        /// Formu Ilkler
        /// </summary>
        public void FormuIlklendir(string seciliDil, string DilDosyasiLocation)
        {
            log.Error("aaa");

            // The language is loaded first, so the title and the please-wait text are in place
            // before the license object exists.
            DiliAl(seciliDil, DilDosyasiLocation);
            log.Error("bbb");
            elsaLinDll = new ElsaLin.BelnoRex();
            log.Error("ccc");
            // The bar runs from 0 to 4 in steps of 1. The normal path of LisansKontrolEt steps
            // once after init, once after the version check, once after GetAuthorization and once
            // at the end, so it fills exactly.
            progressBarControlLisans.Reset();
            log.Error("ddd");
            progressBarControlLisans.Properties.Step = 1;
            log.Error("eee");
            progressBarControlLisans.Properties.Minimum = 0;
            log.Error("fff");
            progressBarControlLisans.Properties.Maximum = 4;
            log.Error("ggg");
        }

        /// <summary>
        /// Formun Dilini ayarlar
        /// </summary>
        /// <param name="seciliDil"></param>
        /// <param name="dilDosyasiLocation"></param>
        private void DiliAl(string seciliDil, string dilDosyasiLocation)
        {
            // Reads the form title and the initial wait text; DiliYukle then opens the same file
            // again for the message fields.
            XMLArayuz.XmlDosyasi xd = new XMLArayuz.XmlDosyasi(dilDosyasiLocation);

            this.Text = xd.DegerAl("lisans_FormBaslik", seciliDil);
            labelControlLisansAciklama.Text = xd.DegerAl("lisans_sLutfenBekle", seciliDil);

            DiliYukle(seciliDil, dilDosyasiLocation);
        }

        /// <summary>
        /// Secili dili olusturur
        /// </summary>
        /// <param name="seciliDil"></param>
        /// <param name="dilDosyasiLocation"></param>
        public void DiliYukle(string seciliDil, string dilDosyasiLocation)
        {
            XMLArayuz.XmlDosyasi xd = new XMLArayuz.XmlDosyasi(dilDosyasiLocation);

            // Each "<br>" in the stored text becomes a newline so the message can span several
            // lines in the label; sGetSiteCodeHata below is kept exactly as read.
            sInitElsaLinHata = xd.DegerAl("lisans_sInitElsaLinHata", seciliDil).Replace("<br>", "\n");
            sGetAuthorizationHata = xd.DegerAl("lisans_sGetAuthorizationHata", seciliDil).Replace("<br>", "\n");
            sFazlaKullanici = xd.DegerAl("lisans_sFazlaKullanici", seciliDil).Replace("<br>", "\n");
            sAuthorizationOKunlimited = xd.DegerAl("lisans_sAuthorizationOKunlimited", seciliDil).Replace("<br>", "\n");
            sAuthorizationOKdays = xd.DegerAl("lisans_sAuthorizationOKdays", seciliDil).Replace("<br>", "\n");
            sAuthorizationOKruns = xd.DegerAl("lisans_sAuthorizationOKruns", seciliDil).Replace("<br>", "\n");
            sIlkKezLisanslandirma = xd.DegerAl("lisans_sIlkKezLisanslandirma", seciliDil).Replace("<br>", "\n");
            sGetSiteCodeHata = xd.DegerAl("lisans_sGetSiteCodeHata", seciliDil);
            sGetRestrictionInfoHata = xd.DegerAl("lisans_sGetRestrictionInfoHata", seciliDil).Replace("<br>", "\n");
            sKullanimSayisiDolmus = xd.DegerAl("lisans_sKullanimSayisiDolmus", seciliDil).Replace("<br>", "\n");
            sNetworkLisansiEdinilmeli = xd.DegerAl("lisans_sNetworkLisansiEdinilmeli", seciliDil).Replace("<br>", "\n");
            sApplicationMoved = xd.DegerAl("lisans_sApplicationMoved", seciliDil).Replace("<br>", "\n");
            sKullanimGunuDolmus = xd.DegerAl("lisans_sKullanimGunuDolmus", seciliDil).Replace("<br>", "\n");
            sElsaLinVersion = xd.DegerAl("lisans_sElsaLinVersion", seciliDil).Replace("<br>", "\n");
            sCKChallange32Failed = xd.DegerAl("lisans_sCKChallange32Failed", seciliDil).Replace("<br>", "\n");
            sIlkKezLisanslandirma30GunDemo = xd.DegerAl("lisans_sIlkKezLisanslandirma30GunDemo", seciliDil).Replace("<br>", "\n");
            sProgramLokasyonDegismis = xd.DegerAl("lisans_sProgramLokasyonDegismis", seciliDil).Replace("<br>", "\n");
            sSinirsiz = xd.DegerAl("lisans_sSinirsiz", seciliDil).Replace("<br>", "\n");
            sSayacKayitImkani = xd.DegerAl("lisans_sSayacKayitImkani", seciliDil).Replace("<br>", "\n");
        }

        /// <summary>
        /// Levela gore maximum kaydedilebilecek sayac sayisini geri dondurur
        /// </summary>
        /// <returns></returns>
        private string getLevelaGoreSayacYetkisi()
        {
            // Indexes the table with level as is, so level must be in 0..9 for the lookup to
            // succeed.
            if (levelSayacSayilari[level] == 0)
                return sSinirsiz;
            else
                return levelSayacSayilari[level] + "";
        }

        /// <summary>
        /// Yetkileri guzel bir yetki level int seklinde dondurur
        /// </summary>
        /// <param name="yetkiSeviyesi"></param>
        public void LevelHesapla(int yetkiSeviyesi)
        {
            // The switches are 1, 2, 4, … 512, and each set bit adds its own value, so level ends
            // up equal to yetkiSeviyesi & 1023. For example, 13 (1101b) gives 1+4+8 = 13, and 1029
            // (1024+5) gives 5 because bit 10 is ignored.
            int switch_0 = (int)Math.Pow(2, 0);
            int switch_1 = (int)Math.Pow(2, 1);
            int switch_2 = (int)Math.Pow(2, 2);
            int switch_3 = (int)Math.Pow(2, 3);
            int switch_4 = (int)Math.Pow(2, 4);
            int switch_5 = (int)Math.Pow(2, 5);
            int switch_6 = (int)Math.Pow(2, 6);
            int switch_7 = (int)Math.Pow(2, 7);
            int switch_8 = (int)Math.Pow(2, 8);
            int switch_9 = (int)Math.Pow(2, 9);

            // Reset on every call, so the result depends only on the current argument.
            level = 0;

            if ((yetkiSeviyesi & switch_0) == switch_0)
            {
                level += 1;
            }
            if ((yetkiSeviyesi & switch_1) == switch_1)
            {
                level += 2;
            }
            if ((yetkiSeviyesi & switch_2) == switch_2)
            {
                level += 4;
            }
            if ((yetkiSeviyesi & switch_3) == switch_3)
            {
                level += 8;
            }
            if ((yetkiSeviyesi & switch_4) == switch_4)
            {
                level += 16;
            }
            if ((yetkiSeviyesi & switch_5) == switch_5)
            {
                level += 32;
            }
            if ((yetkiSeviyesi & switch_6) == switch_6)
            {
                level += 64;
            }
            if ((yetkiSeviyesi & switch_7) == switch_7)
            {
                level += 128;
            }
            if ((yetkiSeviyesi & switch_8) == switch_8)
            {
                level += 256;
            }
            if ((yetkiSeviyesi & switch_9) == switch_9)
            {
                level += 512;
            }
        }

        #endregion

        #region Lisanslama
        /// <summary>
        /// Lisans Kontrolu Yapar
        /// </summary>
        /// <returns></returns>
        public int LisansKontrolEt(ref DialogResult dr, ref int yetkiSeviyesi, bool kapat)
        {
            // When kapat is true, the method fills the bar, shows a fixed English message and
            // returns 0 without calling elsaLinDll or touching dr.
            if (kapat)
            {
                ProgressBarLisansAdimAt(4);
                labelControlLisansAciklama.Text = "Program initializing error!\n" + "Please contact our company to get support.";
                this.Refresh();

                return 0;
            }

            ProgressBarLisansAdimAt(1);

            // Initializes using a file in the application startup folder; any nonzero code is a
            // failure and is appended to the localized error text.
            int ret = elsaLinDll.InitElsaLin(Application.StartupPath + "/aklisdos.ald", "MASTER_KEY_PLACEHOLDER", "USER_KEY_PLACEHOLDER", 0, 10);
            if (ret != 0)
            {
                ProgressBarLisansAdimAt(4);
                labelControlLisansAciklama.Text = sInitElsaLinHata + ret.ToString();
                dr = DialogResult.Abort;
                this.Refresh();
                return ret;
            }

            // ret is still 0 here, so the caller gets 0 with dr = Abort. Only dr separates this
            // case from success.
            int keyVersiyon = elsaLinDll.ElsaLinVersion();
            if (keyVersiyon < 76)
            {
                ProgressBarLisansAdimAt(4);
                labelControlLisansAciklama.Text = sElsaLinVersion;
                dr = DialogResult.Abort;
                this.Refresh();
                return ret;
            }

            ProgressBarLisansAdimAt(1);

            // The returned code picks a branch: negative values are specific errors, positive
            // values mean too many users, and 0 means authorized; yetkiSeviyesi is filled by ref.
            ret = elsaLinDll.GetAuthorization(ref yetkiSeviyesi, 1);
            ProgressBarLisansAdimAt(1);

            if (ret < 0)
            {
                if (ret == -4)//First call
                {
                    // For the first-call code, the method tries to create a DEMODAYS-day trial. On
                    // success it shows the demo message and reads the authorization again through
                    // AuthorizationAl, whose return value replaces ret.
                    if (DemoLisanslandir())
                    {
                        labelControlLisansAciklama.Text = sIlkKezLisanslandirma30GunDemo.Replace("{0}", DEMODAYS.ToString());
                        ret = AuthorizationAl(ref yetkiSeviyesi);
                        dr = DialogResult.OK;
                    }
                    else
                        labelControlLisansAciklama.Text = sIlkKezLisanslandirma;
                }
                else if (ret == -5)//Program Lokasyonu Degismis
                {
                    labelControlLisansAciklama.Text = sProgramLokasyonDegismis;
                }
                else if (ret == -10)
                {
                    labelControlLisansAciklama.Text = sKullanimGunuDolmus;
                }
                else if (ret == -11)
                {
                    labelControlLisansAciklama.Text = sKullanimSayisiDolmus;
                }
                else if (ret == -19)
                {
                    labelControlLisansAciklama.Text = sNetworkLisansiEdinilmeli;
                }
                else if (ret == -22)
                {
                    labelControlLisansAciklama.Text = sApplicationMoved;
                }
                else
                {
                    // Any negative code not matched above is shown as the generic authorization
                    // error with the numeric code appended.
                    labelControlLisansAciklama.Text = sGetAuthorizationHata + ret.ToString();
                }

                dr = DialogResult.Abort;
            }
            else if (ret > 0)
            {
                labelControlLisansAciklama.Text = sFazlaKullanici;
                dr = DialogResult.Abort;
            }
            else
            {
                // Even with a 0 authorization result, the license is accepted only if the local
                // challenge computation matches the result from elsaLinDll.
                if (!Calculate32BitChallenge())
                {
                    labelControlLisansAciklama.Text = sCKChallange32Failed;
                    dr = DialogResult.Abort;
                }
                else
                {

                    int type = 0;
                    ulong x = 0;
                    int y = 0;
                    int z = 0;
                    // Fills the restriction type and the two numbers that replace {0} and {1} in
                    // the days or runs message.
                    ret = elsaLinDll.GetRestrictionInfo(ref type, ref x, ref y, ref z);

                    if (ret == 0)
                    {
                        // The counter limit line is written only when restriction info was read;
                        // otherwise labelControlSayacSayisi keeps its previous text.
                        LevelHesapla(yetkiSeviyesi); //Levele gore kullan ve kaydet sayac sayisi bilgisi
                        labelControlSayacSayisi.Text = getLevelaGoreSayacYetkisi() + " " + sSayacKayitImkani;

                        if (type == 0) // Unlimited
                        {
                            labelControlLisansAciklama.Text = sAuthorizationOKunlimited;
                        }
                        else if (type == 1) // Days
                        {
                            labelControlLisansAciklama.Text = sAuthorizationOKdays.Replace("{0}", y.ToString()).Replace("{1}", z.ToString());
                        }
                        else
                        {
                            labelControlLisansAciklama.Text = sAuthorizationOKruns.Replace("{0}", y.ToString()).Replace("{1}", z.ToString());
                        }
                    }
                    else
                    {
                        labelControlLisansAciklama.Text = sGetRestrictionInfoHata;
                    }

                    // Reached whenever the challenge passed, even if GetRestrictionInfo failed; in
                    // that case the error text is shown and its nonzero ret is returned.
                    dr = DialogResult.OK;
                }
            }

            // The final step and a form refresh; the returned value is the last code assigned to
            // ret on the path taken.
            ProgressBarLisansAdimAt(1);
            this.Refresh();
            return ret;
        }

        /// <summary>
        /// 30 gunluk demo lisansi olusturur
        /// </summary>
        private bool DemoLisanslandir()
        {
            // Six distinct high bits, 26 through 31, so adding them gives the same mask as OR-ing
            // them; the mask and DEMODAYS go to ReadyToTry, where 0 means success.
            int switch_1 = (int)Math.Pow(2, 31); // Tarih Degistirme
            int switch_2 = (int)Math.Pow(2, 30); // Lambali sayaci degistiremez
            int switch_3 = (int)Math.Pow(2, 29); // Islem yapamaz
            int switch_4 = (int)Math.Pow(2, 28); // Endeks Rakami Degistiremez
            int switch_5 = (int)Math.Pow(2, 27); // Ters Guc Degistiremez
            int switch_6 = (int)Math.Pow(2, 26); // Sayac Gucunu Degistiremez
            int ret = elsaLinDll.ReadyToTry(switch_1 + switch_2 + switch_3 + switch_4 + switch_5 + switch_6, DEMODAYS);
            if (ret == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Anti hack key ilisanlama
        /// </summary>
        /// <returns></returns>
        private bool Calculate32BitChallenge()
        {
            // Eight random bytes are split into two 32-bit values; masking with int.MaxValue
            // clears the sign bit so both are non-negative. For example, 0xFFFFFFFF becomes
            // 2147483647.
            byte[] rastgele = new byte[8];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(rastgele);
            }
            int i1 = BitConverter.ToInt32(rastgele, 0) & int.MaxValue;
            int i2 = BitConverter.ToInt32(rastgele, 4) & int.MaxValue;

            int c1 = 7956558;
            int c2 = 456613032;

            // The same two values go to CKChallenge32, and its result must equal the local
            // computation below exactly.
            long CKResult = elsaLinDll.CKChallenge32(i1, i2);
            long LocalResult = 0;

            // For i = 2..10, prod is reduced modulo 32769 before each multiplication. Each factor
            // is at most 32768 + 32768, so every intermediate product stays below 32769 × 65536
            // and fits comfortably in a long.
            long prod = 1;
            for (int i = 2; i < 11; i++)
            {
                prod = (prod % 32769) * ((i1 / i % 32769) + c1 / i % 32769);
                prod = (prod % 32769) * ((i2 / i % 32769) + c2 / i % 32769);
            }
            LocalResult = prod;

            if (CKResult == LocalResult)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Mevcut lisansi gosterir
        /// </summary>
        /// <param name="lisansli">Lisansli formati gecerli lisansGosterildi oldugunda true , lisans yok mesaji gosterildiginde false</param>
        /// <returns></returns>
        public string MevcutLisansAl(ref bool lisansli)
        {
            // Runs the same checks as LisansKontrolEt without touching the bar, the labels or dr.
            // Here the challenge runs before authorization, and GetAuthorization gets 0 as its
            // second argument.
            int keyVersiyon = elsaLinDll.ElsaLinVersion();
            if (keyVersiyon < 76)
            {
                lisansli = false;
                return sElsaLinVersion;
            }

            if (!Calculate32BitChallenge())
            {
                lisansli = false;
                return sCKChallange32Failed;
            }

            int yetkiSeviyesi = 0;
            int ret = elsaLinDll.GetAuthorization(ref yetkiSeviyesi, 0);
            if (ret < 0)
            {
                lisansli = false;
                // The negative codes map to the same messages as in LisansKontrolEt, but -4 only
                // reports first licensing and does not create a demo.
                if (ret == -4)//First call
                {
                    return sIlkKezLisanslandirma;
                }
                if (ret == -5)//Program Lokasyonu Degismis
                {
                    return sProgramLokasyonDegismis;
                }
                else if (ret == -10)
                {
                    return sKullanimGunuDolmus;
                }
                else if (ret == -11)
                {
                    return sKullanimSayisiDolmus;
                }
                else if (ret == -19)
                {
                    return sNetworkLisansiEdinilmeli;
                }
                else if (ret == -22)
                {
                    return sApplicationMoved;
                }
                else
                {
                    return sGetAuthorizationHata + ret.ToString();
                }
            }
            else if (ret > 0)
            {
                lisansli = false;
                return sFazlaKullanici;
            }
            else
            {
                // lisansli is set before GetRestrictionInfo, so it stays true even when that call
                // fails and the error text is returned.
                lisansli = true;
                int type = 0;
                ulong x = 0;
                int y = 0;
                int z = 0;
                ret = elsaLinDll.GetRestrictionInfo(ref type, ref x, ref y, ref z);

                if (ret == 0)
                {
                    LevelHesapla(yetkiSeviyesi);
                    if (type == 0) // Unlimited
                    {
                        // On success the text is "license text#limit suffix". For level 3 with
                        // type 0 that is sAuthorizationOKunlimited, "#", "20", a space and
                        // sSayacKayitImkani; a caller can split on "#" to get the two parts.
                        return sAuthorizationOKunlimited + "#" + getLevelaGoreSayacYetkisi() + " " + sSayacKayitImkani;
                    }
                    else if (type == 1) // Days
                    {
                        return sAuthorizationOKdays.Replace("{0}", y.ToString()).Replace("{1}", z.ToString()) + "#" + getLevelaGoreSayacYetkisi() + " " + sSayacKayitImkani;
                    }
                    else
                    {
                        return sAuthorizationOKruns.Replace("{0}", y.ToString()).Replace("{1}", z.ToString()) + "#" + getLevelaGoreSayacYetkisi() + " " + sSayacKayitImkani;
                    }
                }
                else
                {
                    return sGetRestrictionInfoHata;
                }
            }
        }

        /// <summary>
        /// Site Code Alir
        /// </summary>
        /// <returns></returns>
        public string SiteCodeAl()
        {
            string siteCode = "";

            // GetSiteCode fills siteCode by ref. A negative result returns the error text with the
            // code appended instead, so both outcomes come back as a string.
            int retSiteKey = elsaLinDll.GetSiteCode(ref siteCode);

            if (retSiteKey < 0)
            {
                return sGetSiteCodeHata + retSiteKey.ToString();
            }
            else
            {
                return siteCode;
            }
        }

        /// <summary>
        /// Site Key Kaydeder
        /// </summary>
        /// <param name="siteKey"></param>
        /// <returns></returns>
        public int SiteKeyKaydet(string siteKey)
        {
            // Returns the raw elsaLinDll code without mapping it to a message.
            int ret = elsaLinDll.SaveSiteKey(siteKey);
            return ret;
        }

        /// <summary>
        /// Lisans Kapatir
        /// </summary>
        /// <param name="onaylamaKodu"></param>
        /// <returns></returns>
        public int LisansKill(ref string onaylamaKodu)
        {
            // onaylamaKodu is passed by ref, so the caller receives whatever code KillLicense
            // writes into it.
            int ret = elsaLinDll.KillLicense(ref onaylamaKodu);
            return ret;
        }

        /// <summary>
        /// Authorization/Yetki ozelligini alir
        /// </summary>
        /// <param name="yetkiSeviyesi"></param>
        /// <returns></returns>
        public int AuthorizationAl(ref int yetkiSeviyesi)
        {
            // yetkiSeviyesi is zeroed on a nonzero result, a version below 76 or a failed
            // challenge. ret is returned unchanged, so 0 can come back together with a zeroed
            // yetkiSeviyesi.
            int ret = elsaLinDll.GetAuthorization(ref yetkiSeviyesi, 0);
            if (ret == 0)
            {
                int keyVersiyon = elsaLinDll.ElsaLinVersion();
                if (keyVersiyon < 76 || !Calculate32BitChallenge())
                {
                    yetkiSeviyesi = 0;
                }
            }
            else
            {
                yetkiSeviyesi = 0;
            }

            return ret;
        }

        /// <summary>
        /// Registers a license for a TransferIn/TransferOut session. This method is used to initiate client-side of a transfer.
        /// </summary>
        /// <param name="directory">Directory to where files are to be transferred to or from depending on whether the License Administartor Station client or the License Station Client is being runned</param>
        /// <returns>0 - Generic License Error, 1 - License Registered</returns>
        public int RegisterLisans(string directory)
        {
            // Pass-through; the code returned by RegisterTransfer goes back to the caller
            // unmapped.
            int ret = elsaLinDll.RegisterTransfer(directory);
            return ret;
        }

        /// <summary>
        /// Transfers an authorization in-place to another ElsaLin controlled application on the same or a
        /// different station. Used on the License Administrator Station to move a license to the License Client Station.
        /// TransferOut -> Use on License Administrator Station
        /// TransferIn -> Use on License Client Station
        /// </summary>
        /// <param name="directory"></param>
        /// <returns></returns>
        public int LisansAl(string directory)
        {
            // Pass-through to TransferIn with the given directory; the raw result is returned.
            int ret = elsaLinDll.TransferIn(directory);
            return ret;
        }

        /// <summary>
        /// Takes an authorization from the current application and transfers
        /// it to another ElsaLin-controlled application on the current computer.
        /// </summary>
        /// <param name="directory">Directory to where files are to be transferred to or from depending on whether the License Administartor Station client or the License Station Client is being runned</param>
        /// <returns></returns>
        public int LisansVer(string directory)
        {
            // Pass-through to TransferOut with the given directory; the raw result is returned.
            int ret = elsaLinDll.TransferOut(directory);
            return ret;
        }

        /// <summary>
        /// Progress bari belirtilen adim kadae attirir
        /// </summary>
        /// <param name="adim"></param>
        private void ProgressBarLisansAdimAt(int adim)
        {
            // Steps once per unit and repaints after each one, so progress shows while the calling
            // thread is still busy with the synchronous license calls.
            for (int i = 0; i < adim; i++)
            {
                progressBarControlLisans.PerformStep();
                progressBarControlLisans.Refresh();
            }
        }

        #endregion

    }
}
