/*
 * Drives the licence check form and the two licence forms built on it, checking the captions,
 * labels and message boxes they show when the licence library refuses. Every expected text is read
 * from the shipped language file through XmlDosyasi with the "TR" column, so the tests follow that
 * file rather than literal strings. Private controls and handlers are reached by reflection. Each
 * form test first runs KontrolEdilmis, so the management and transfer forms receive a
 * LisansKontrolForm whose check has already run. MesajKutusu answers the modal message box a
 * handler opens, so the handler call returns without a user.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XMLArayuz;
using Xunit;

namespace ReadY.Tests
{
    // The licence check and licence management against the refusing licence-DLL stand-in (stubs/licence).
    public class LisansTests
    {
        static readonly string Dil = DilDosyasi();
        static readonly XmlDosyasi Metin = new XmlDosyasi(Dil);

        /// <summary>
        /// CallerFilePath fills `bu` with this source file's path when compiled, so the language
        /// file is found relative to the source tree and not to the test runner's working
        /// directory.
        /// </summary>
        static string DilDosyasi([CallerFilePath] string bu = "")
            => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(bu), "../../004_ReadY/dilpaketi/diller.xml"));

        /// <summary>
        /// A wrong field name makes GetField return null and the call throw, which fails the test
        /// instead of passing silently.
        /// </summary>
        static object Alan(object o, string ad)
            => o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Only for fields that hold a Control; the cast throws on anything else.
        /// </summary>
        static string Yazi(object o, string ad) => ((Control)Alan(o, ad)).Text;

        /// <summary>
        /// EditValue is looked up on the runtime type, so any editor with that public property
        /// works.
        /// </summary>
        static object EditValue(object o) => o.GetType().GetProperty("EditValue").GetValue(o);

        // runs a handler of the form and answers the message box it shows: {caption, text}
        static string[] MesajKutusu(Form form, string handler)
        {
            // Stays null if no message box appeared while the handler ran; the caller's
            // Assert.Equal then fails against the expected pair.
            string[] mesaj = null;
            // A WinForms timer ticks through the UI thread's message loop, so it fires only while
            // the invoked handler pumps messages, as a modal message box does.
            var zamanlayici = new Timer { Interval = 50 };
            zamanlayici.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Stopped before closing so that a later tick cannot capture a second box.
                        zamanlayici.Stop();
                        // The caption comes from Form.Text and the body from the box's private
                        // msgbox_text field.
                        mesaj = new[] { f.Text, (string)Alan(f, "msgbox_text") };
                        // Closing the box ends its modal loop, which lets the Invoke below return.
                        f.Close();
                        return;
                    }
            };
            zamanlayici.Start();
            // Handlers get a null sender and empty arguments.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            zamanlayici.Dispose();
            return mesaj;
        }

        static LisansKontrolForm KontrolEdilmis(out int ret, out DialogResult dr, out int yetki)
        {
            var lisans = new LisansKontrolForm();
            lisans.FormuIlklendir("TR", Dil);
            dr = DialogResult.None;
            yetki = 0;
            // The status code is returned; the dialog result and the permission level come back
            // through the ref parameters, which were reset just before.
            ret = lisans.LisansKontrolEt(ref dr, ref yetki, false);
            return lisans;
        }

        [Fact]
        public void LicenceCheckRefused()
        {
            var lisans = KontrolEdilmis(out int ret, out DialogResult dr, out int yetki);

            Assert.Equal(-1, ret); // no licence file beside the program
            Assert.Equal(0, yetki);
            Assert.Equal(DialogResult.Abort, dr);
            // The label holds the localized error text with the status code appended directly,
            // here the text followed by "-1".
            Assert.Equal(Metin.DegerAl("lisans_sInitElsaLinHata", "TR") + "-1", Yazi(lisans, "labelControlLisansAciklama"));
        }

        [Fact]
        public void ManagementFormOpensAndRefusesSiteKey()
        {
            var lisans = KontrolEdilmis(out _, out _, out _);
            using (var form = new LisansYonetimForm("TR", Dil, lisans))
            {
                form.Show();
                Assert.Equal(Metin.DegerAl("lisansTool_FormBaslik", "TR"), form.Text);
                Assert.Equal(Metin.DegerAl("lisans_sCKChallange32Failed", "TR"), Yazi(form, "labelControlMevcutLisans"));
                // The site-code box shows an error text with a code appended in the same way.
                Assert.Equal(Metin.DegerAl("lisans_sGetSiteCodeHata", "TR") + "-104", Yazi(form, "textEditsitecode"));
                Assert.False(((ToolStripItem)Alan(form, "lisansiKaldirToolStripMenuItem")).Enabled);
                Assert.IsType<Bitmap>(EditValue(Alan(form, "pictureEditLogo")));
                Assert.NotNull(((ToolStripItem)Alan(form, "lisansYonetimiToolStripMenuItem")).Image);
                Assert.NotNull(form.Icon);

                ((Control)Alan(form, "textEditsitekey")).Text = "0123-4567";
                // With the licence refused, validation reports the general licence error for the
                // key typed above.
                Assert.Equal(new[] { Metin.DegerAl("lisansTool_sLisansHataBaslik", "TR"), Metin.DegerAl("lisansTool_sLisansHata_Genel", "TR") },
                    MesajKutusu(form, "simpleButtonValidate_Click"));
            }
        }

        [Fact]
        public void TransferFormOpensAndRefusesRegistration()
        {
            var lisans = KontrolEdilmis(out _, out _, out _);
            // TransferTipi.LisansAl opens the transfer form in its receiving mode.
            using (var form = new LisansTransferForm("TR", Dil, lisans, LisansYonetimForm.TransferTipi.LisansAl))
            {
                form.Show();
                Assert.Equal(Metin.DegerAl("lisansTransferTool_FormBaslik", "TR"), form.Text);
                Assert.IsType<Bitmap>(EditValue(Alan(form, "pictureEditLicenseTransfer")));
                Assert.NotNull(form.Icon);

                // Next on the first step tries to register the transfer; the refusal's code is
                // appended to the message body.
                Assert.Equal(new[] { Metin.DegerAl("lisansTransferTool_sTransferRegisterHataBaslik", "TR"), Metin.DegerAl("lisansTransferTool_sTransferRegisterHata", "TR") + "-104" },
                    MesajKutusu(form, "simpleButtonNext_Click"));
                // After the refusal the form stays on step one; the label shows that step's text
                // with each "<br>" turned into a newline.
                Assert.Equal(Metin.DegerAl("lisansTransferTool_sAciklamaStep1", "TR").Replace("<br>", "\n"), Yazi(form, "labelControlAciklama"));
            }
        }
    }
}
