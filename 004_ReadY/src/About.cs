/*
 * Builds the About dialog, then replaces its title, group headers, labels and button text with
 * strings fetched by key and selected language from the file at the given path; links, images and
 * the version label keep their designer text.
 */
using System.Windows.Forms;

namespace ReadY
{
    public partial class About : Form
    {
        public About(string seciliDil, string dilDosyasiLocation)
        {
            // Must run before DilAl, because the controls it relabels are only created here.
            InitializeComponent();
            DilAl(seciliDil, dilDosyasiLocation);
        }


        private void DilAl(string seciliDil, string dilDosyasiLocation)
        {
            XMLArayuz.XmlDosyasi xmlDosyasi = new XMLArayuz.XmlDosyasi(dilDosyasiLocation);

            // Each key is the about_ prefix plus the control's name, except the form title's.
            this.Text = xmlDosyasi.DegerAl("about_FormBaslik", seciliDil);
            this.groupBoxCALLAREX.Text = xmlDosyasi.DegerAl("about_groupBoxCALLAREX", seciliDil);
            this.labelControlCompanyWeb.Text = xmlDosyasi.DegerAl("about_labelControlCompanyWeb", seciliDil);
            this.groupBoxProducts.Text = xmlDosyasi.DegerAl("about_groupBoxProducts", seciliDil);
            this.labelControlOpticalProbe.Text = xmlDosyasi.DegerAl("about_labelControlOpticalProbe", seciliDil);
            this.labelControlConverterModem.Text = xmlDosyasi.DegerAl("about_labelControlConverterModem", seciliDil);
            this.labelControlMeter.Text = xmlDosyasi.DegerAl("about_labelControlMeter", seciliDil);
            this.simpleButtonOK.Text = xmlDosyasi.DegerAl("about_simpleButtonOK", seciliDil);
        }

    }
}
