/*
 * Fills and resets three parallel grids of 24 text editors, the A, B and C sets, each paired with
 * one check editor. TarifeYerlestirHaftaici, TarifeYerlestirCumartesi and TarifeYerlestirPazar
 * copy a 24-element int array into the A, B or C editors in index order. Each then colours every
 * editor by passing the text it has just written to GetTextEditColor. TextEditAClear,
 * TextEditBClear and TextEditCClear undo that by unchecking the paired check editor, blanking
 * every field and painting it white. The filling methods do not touch the check editors, so a
 * caller that wants one checked after filling must set it separately.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using System.Resources;
using System.Security;
using GemBox.Spreadsheet;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Net.NetworkInformation;
//DrariNix sınıfları
using ReadY;

namespace ReadY
{
    public partial class Form1 : Form
    {
        //Ana Tarife A Temizleme    
        private void TextEditAClear()
        {
            // Unchecking checkEditHaftaIci is the only state outside the A grid that this method
            // resets. TarifeYerlestirHaftaici does not set it back, so after a clear followed by a
            // fill it stays unchecked unless the caller checks it.
            checkEditHaftaIci.Checked = false;
            // Fields textEditA1 to textEditA24 are blanked in numeric order. The number in each
            // name is the array index plus one used when filling, so textEditA1 is the field that
            // receives sonuclar[0].
            textEditA1.Text = "";
            textEditA2.Text = "";
            textEditA3.Text = "";
            textEditA4.Text = "";
            textEditA5.Text = "";
            textEditA6.Text = "";
            textEditA7.Text = "";
            textEditA8.Text = "";
            textEditA9.Text = "";
            textEditA10.Text = "";
            textEditA11.Text = "";
            textEditA12.Text = "";
            textEditA13.Text = "";
            textEditA14.Text = "";
            textEditA15.Text = "";
            textEditA16.Text = "";
            textEditA17.Text = "";
            textEditA18.Text = "";
            textEditA19.Text = "";
            textEditA20.Text = "";
            textEditA21.Text = "";
            textEditA22.Text = "";
            textEditA23.Text = "";
            // textEditA24 is the last field. The A, B and C methods all assume exactly 24 fields,
            // so adding or removing one means editing every clear and fill method and the array
            // length callers supply.
            textEditA24.Text = "";
            // GetTextEditColor returns this same White for any text other than "1" to "4". A
            // cleared field therefore looks identical to one filled with 0 or 5, and only its
            // blank text tells them apart.
            textEditA1.BackColor = Color.White;
            textEditA2.BackColor = Color.White;
            textEditA3.BackColor = Color.White;
            textEditA4.BackColor = Color.White;
            textEditA5.BackColor = Color.White;
            textEditA6.BackColor = Color.White;
            textEditA7.BackColor = Color.White;
            textEditA8.BackColor = Color.White;
            textEditA9.BackColor = Color.White;
            textEditA10.BackColor = Color.White;
            textEditA11.BackColor = Color.White;
            textEditA12.BackColor = Color.White;
            textEditA13.BackColor = Color.White;
            textEditA14.BackColor = Color.White;
            textEditA15.BackColor = Color.White;
            textEditA16.BackColor = Color.White;
            textEditA17.BackColor = Color.White;
            textEditA18.BackColor = Color.White;
            textEditA19.BackColor = Color.White;
            textEditA20.BackColor = Color.White;
            textEditA21.BackColor = Color.White;
            textEditA22.BackColor = Color.White;
            textEditA23.BackColor = Color.White;
            textEditA24.BackColor = Color.White;
        }

        //Ana Tarife B Temizleme
        private void TextEditBClear()
        {
            // This follows the same pattern as TextEditAClear for the B set. checkEditCumartesi is
            // unchecked and left for the caller to set again, because TarifeYerlestirCumartesi
            // does not touch it.
            checkEditCumartesi.Checked = false;
            // After this block, each B field's Text is blank rather than a number.
            // TarifeYerlestirCumartesi never produces that state, because it writes a number into
            // every B field.
            textEditB1.Text = "";
            textEditB2.Text = "";
            textEditB3.Text = "";
            textEditB4.Text = "";
            textEditB5.Text = "";
            textEditB6.Text = "";
            textEditB7.Text = "";
            textEditB8.Text = "";
            textEditB9.Text = "";
            textEditB10.Text = "";
            textEditB11.Text = "";
            textEditB12.Text = "";
            textEditB13.Text = "";
            textEditB14.Text = "";
            textEditB15.Text = "";
            textEditB16.Text = "";
            textEditB17.Text = "";
            textEditB18.Text = "";
            textEditB19.Text = "";
            textEditB20.Text = "";
            textEditB21.Text = "";
            textEditB22.Text = "";
            textEditB23.Text = "";
            textEditB24.Text = "";
            // The order of the text block and the colour block does not matter here. White is
            // assigned directly rather than derived from the text, unlike in the fill methods.
            textEditB1.BackColor = Color.White;
            textEditB2.BackColor = Color.White;
            textEditB3.BackColor = Color.White;
            textEditB4.BackColor = Color.White;
            textEditB5.BackColor = Color.White;
            textEditB6.BackColor = Color.White;
            textEditB7.BackColor = Color.White;
            textEditB8.BackColor = Color.White;
            textEditB9.BackColor = Color.White;
            textEditB10.BackColor = Color.White;
            textEditB11.BackColor = Color.White;
            textEditB12.BackColor = Color.White;
            textEditB13.BackColor = Color.White;
            textEditB14.BackColor = Color.White;
            textEditB15.BackColor = Color.White;
            textEditB16.BackColor = Color.White;
            textEditB17.BackColor = Color.White;
            textEditB18.BackColor = Color.White;
            textEditB19.BackColor = Color.White;
            textEditB20.BackColor = Color.White;
            textEditB21.BackColor = Color.White;
            textEditB22.BackColor = Color.White;
            textEditB23.BackColor = Color.White;
            textEditB24.BackColor = Color.White;
        }

        //Ana Tarife C Temizleme
        private void TextEditCClear()
        {
            // checkEditPazar is unchecked together with the C grid, mirroring the A and B clear
            // methods.
            checkEditPazar.Checked = false;
            textEditC1.Text = "";
            textEditC2.Text = "";
            textEditC3.Text = "";
            textEditC4.Text = "";
            textEditC5.Text = "";
            textEditC6.Text = "";
            textEditC7.Text = "";
            textEditC8.Text = "";
            textEditC9.Text = "";
            textEditC10.Text = "";
            textEditC11.Text = "";
            textEditC12.Text = "";
            textEditC13.Text = "";
            textEditC14.Text = "";
            textEditC15.Text = "";
            textEditC16.Text = "";
            textEditC17.Text = "";
            textEditC18.Text = "";
            textEditC19.Text = "";
            textEditC20.Text = "";
            textEditC21.Text = "";
            textEditC22.Text = "";
            textEditC23.Text = "";
            textEditC24.Text = "";
            // In all three clear methods, White is hard-coded rather than taken from
            // GetTextEditColor. The cleared look therefore does not follow changes to colorEdit1
            // to colorEdit4.
            textEditC1.BackColor = Color.White;
            textEditC2.BackColor = Color.White;
            textEditC3.BackColor = Color.White;
            textEditC4.BackColor = Color.White;
            textEditC5.BackColor = Color.White;
            textEditC6.BackColor = Color.White;
            textEditC7.BackColor = Color.White;
            textEditC8.BackColor = Color.White;
            textEditC9.BackColor = Color.White;
            textEditC10.BackColor = Color.White;
            textEditC11.BackColor = Color.White;
            textEditC12.BackColor = Color.White;
            textEditC13.BackColor = Color.White;
            textEditC14.BackColor = Color.White;
            textEditC15.BackColor = Color.White;
            textEditC16.BackColor = Color.White;
            textEditC17.BackColor = Color.White;
            textEditC18.BackColor = Color.White;
            textEditC19.BackColor = Color.White;
            textEditC20.BackColor = Color.White;
            textEditC21.BackColor = Color.White;
            textEditC22.BackColor = Color.White;
            textEditC23.BackColor = Color.White;
            textEditC24.BackColor = Color.White;
        }

        //Ana Tariflerin Atanması Haftaiçi
        private void TarifeYerlestirHaftaici(int[] sonuclar)
        {
            // sonuclar must hold at least 24 values, because indices 0 to 23 are read one by one.
            // A shorter array throws IndexOutOfRangeException partway through, leaving the earlier
            // A fields overwritten while later ones keep their old text and colour. Elements
            // beyond index 23 are ignored, and a null array throws on this first access.
            textEditA1.Text = sonuclar[0] + "";
            // The concatenation turns each int into its plain decimal text, so 3 becomes "3" and
            // -1 becomes "-1", with no padding or separators.
            textEditA2.Text = sonuclar[1] + "";
            textEditA3.Text = sonuclar[2] + "";
            textEditA4.Text = sonuclar[3] + "";
            textEditA5.Text = sonuclar[4] + "";
            textEditA6.Text = sonuclar[5] + "";
            textEditA7.Text = sonuclar[6] + "";
            textEditA8.Text = sonuclar[7] + "";
            textEditA9.Text = sonuclar[8] + "";
            textEditA10.Text = sonuclar[9] + "";
            textEditA11.Text = sonuclar[10] + "";
            textEditA12.Text = sonuclar[11] + "";
            textEditA13.Text = sonuclar[12] + "";
            textEditA14.Text = sonuclar[13] + "";
            textEditA15.Text = sonuclar[14] + "";
            textEditA16.Text = sonuclar[15] + "";
            textEditA17.Text = sonuclar[16] + "";
            textEditA18.Text = sonuclar[17] + "";
            textEditA19.Text = sonuclar[18] + "";
            textEditA20.Text = sonuclar[19] + "";
            textEditA21.Text = sonuclar[20] + "";
            textEditA22.Text = sonuclar[21] + "";
            textEditA23.Text = sonuclar[22] + "";
            textEditA24.Text = sonuclar[23] + "";
            // The colour block must come after the text block, because GetTextEditColor reads the
            // Text just written. Swapping the two blocks would colour each field from its previous
            // contents. For example, sonuclar[0] = 2 gives textEditA1 the text "2" and
            // colorEdit2.Color, while sonuclar[1] = 0 gives "0" and White.
            textEditA1.BackColor = GetTextEditColor(textEditA1.Text);
            textEditA2.BackColor = GetTextEditColor(textEditA2.Text);
            textEditA3.BackColor = GetTextEditColor(textEditA3.Text);
            textEditA4.BackColor = GetTextEditColor(textEditA4.Text);
            textEditA5.BackColor = GetTextEditColor(textEditA5.Text);
            textEditA6.BackColor = GetTextEditColor(textEditA6.Text);
            textEditA7.BackColor = GetTextEditColor(textEditA7.Text);
            textEditA8.BackColor = GetTextEditColor(textEditA8.Text);
            textEditA9.BackColor = GetTextEditColor(textEditA9.Text);
            textEditA10.BackColor = GetTextEditColor(textEditA10.Text);
            textEditA11.BackColor = GetTextEditColor(textEditA11.Text);
            textEditA12.BackColor = GetTextEditColor(textEditA12.Text);
            textEditA13.BackColor = GetTextEditColor(textEditA13.Text);
            textEditA14.BackColor = GetTextEditColor(textEditA14.Text);
            textEditA15.BackColor = GetTextEditColor(textEditA15.Text);
            textEditA16.BackColor = GetTextEditColor(textEditA16.Text);
            textEditA17.BackColor = GetTextEditColor(textEditA17.Text);
            textEditA18.BackColor = GetTextEditColor(textEditA18.Text);
            textEditA19.BackColor = GetTextEditColor(textEditA19.Text);
            textEditA20.BackColor = GetTextEditColor(textEditA20.Text);
            textEditA21.BackColor = GetTextEditColor(textEditA21.Text);
            textEditA22.BackColor = GetTextEditColor(textEditA22.Text);
            textEditA23.BackColor = GetTextEditColor(textEditA23.Text);
            textEditA24.BackColor = GetTextEditColor(textEditA24.Text);
        }

        //Ana Tariflerin Atanması Cumartesi
        private void TarifeYerlestirCumartesi(int[] sonuclar)
        {
            // This uses the same mapping as TarifeYerlestirHaftaici for the B set: sonuclar[i]
            // goes to textEditB(i+1), and the same 24-element minimum and partial-fill behaviour
            // on a short array apply.
            textEditB1.Text = sonuclar[0] + "";
            textEditB2.Text = sonuclar[1] + "";
            textEditB3.Text = sonuclar[2] + "";
            textEditB4.Text = sonuclar[3] + "";
            textEditB5.Text = sonuclar[4] + "";
            textEditB6.Text = sonuclar[5] + "";
            textEditB7.Text = sonuclar[6] + "";
            textEditB8.Text = sonuclar[7] + "";
            textEditB9.Text = sonuclar[8] + "";
            textEditB10.Text = sonuclar[9] + "";
            textEditB11.Text = sonuclar[10] + "";
            textEditB12.Text = sonuclar[11] + "";
            textEditB13.Text = sonuclar[12] + "";
            textEditB14.Text = sonuclar[13] + "";
            textEditB15.Text = sonuclar[14] + "";
            textEditB16.Text = sonuclar[15] + "";
            textEditB17.Text = sonuclar[16] + "";
            textEditB18.Text = sonuclar[17] + "";
            textEditB19.Text = sonuclar[18] + "";
            textEditB20.Text = sonuclar[19] + "";
            textEditB21.Text = sonuclar[20] + "";
            textEditB22.Text = sonuclar[21] + "";
            textEditB23.Text = sonuclar[22] + "";
            textEditB24.Text = sonuclar[23] + "";
            // Colours are looked up when this line runs. If colorEdit1 to colorEdit4 change later,
            // the B fields keep their old backgrounds until this method is called again.
            textEditB1.BackColor = GetTextEditColor(textEditB1.Text);
            textEditB2.BackColor = GetTextEditColor(textEditB2.Text);
            textEditB3.BackColor = GetTextEditColor(textEditB3.Text);
            textEditB4.BackColor = GetTextEditColor(textEditB4.Text);
            textEditB5.BackColor = GetTextEditColor(textEditB5.Text);
            textEditB6.BackColor = GetTextEditColor(textEditB6.Text);
            textEditB7.BackColor = GetTextEditColor(textEditB7.Text);
            textEditB8.BackColor = GetTextEditColor(textEditB8.Text);
            textEditB9.BackColor = GetTextEditColor(textEditB9.Text);
            textEditB10.BackColor = GetTextEditColor(textEditB10.Text);
            textEditB11.BackColor = GetTextEditColor(textEditB11.Text);
            textEditB12.BackColor = GetTextEditColor(textEditB12.Text);
            textEditB13.BackColor = GetTextEditColor(textEditB13.Text);
            textEditB14.BackColor = GetTextEditColor(textEditB14.Text);
            textEditB15.BackColor = GetTextEditColor(textEditB15.Text);
            textEditB16.BackColor = GetTextEditColor(textEditB16.Text);
            textEditB17.BackColor = GetTextEditColor(textEditB17.Text);
            textEditB18.BackColor = GetTextEditColor(textEditB18.Text);
            textEditB19.BackColor = GetTextEditColor(textEditB19.Text);
            textEditB20.BackColor = GetTextEditColor(textEditB20.Text);
            textEditB21.BackColor = GetTextEditColor(textEditB21.Text);
            textEditB22.BackColor = GetTextEditColor(textEditB22.Text);
            textEditB23.BackColor = GetTextEditColor(textEditB23.Text);
            textEditB24.BackColor = GetTextEditColor(textEditB24.Text);
        }

        //Ana Tariflerin Atanması Pazar
        private void TarifeYerlestirPazar(int[] sonuclar)
        {
            // This is the C counterpart of the other two fill methods, writing sonuclar[0] to
            // sonuclar[23] into textEditC1 to textEditC24. checkEditPazar is left as it was.
            textEditC1.Text = sonuclar[0] + "";
            textEditC2.Text = sonuclar[1] + "";
            textEditC3.Text = sonuclar[2] + "";
            textEditC4.Text = sonuclar[3] + "";
            textEditC5.Text = sonuclar[4] + "";
            textEditC6.Text = sonuclar[5] + "";
            textEditC7.Text = sonuclar[6] + "";
            textEditC8.Text = sonuclar[7] + "";
            textEditC9.Text = sonuclar[8] + "";
            textEditC10.Text = sonuclar[9] + "";
            textEditC11.Text = sonuclar[10] + "";
            textEditC12.Text = sonuclar[11] + "";
            textEditC13.Text = sonuclar[12] + "";
            textEditC14.Text = sonuclar[13] + "";
            textEditC15.Text = sonuclar[14] + "";
            textEditC16.Text = sonuclar[15] + "";
            textEditC17.Text = sonuclar[16] + "";
            textEditC18.Text = sonuclar[17] + "";
            textEditC19.Text = sonuclar[18] + "";
            textEditC20.Text = sonuclar[19] + "";
            textEditC21.Text = sonuclar[20] + "";
            textEditC22.Text = sonuclar[21] + "";
            textEditC23.Text = sonuclar[22] + "";
            textEditC24.Text = sonuclar[23] + "";
            // As in the A and B fill methods, this colouring depends on the C texts written just
            // above. A value of 4 in sonuclar[3], for instance, makes textEditC4 show
            // colorEdit4.Color.
            textEditC1.BackColor = GetTextEditColor(textEditC1.Text);
            textEditC2.BackColor = GetTextEditColor(textEditC2.Text);
            textEditC3.BackColor = GetTextEditColor(textEditC3.Text);
            textEditC4.BackColor = GetTextEditColor(textEditC4.Text);
            textEditC5.BackColor = GetTextEditColor(textEditC5.Text);
            textEditC6.BackColor = GetTextEditColor(textEditC6.Text);
            textEditC7.BackColor = GetTextEditColor(textEditC7.Text);
            textEditC8.BackColor = GetTextEditColor(textEditC8.Text);
            textEditC9.BackColor = GetTextEditColor(textEditC9.Text);
            textEditC10.BackColor = GetTextEditColor(textEditC10.Text);
            textEditC11.BackColor = GetTextEditColor(textEditC11.Text);
            textEditC12.BackColor = GetTextEditColor(textEditC12.Text);
            textEditC13.BackColor = GetTextEditColor(textEditC13.Text);
            textEditC14.BackColor = GetTextEditColor(textEditC14.Text);
            textEditC15.BackColor = GetTextEditColor(textEditC15.Text);
            textEditC16.BackColor = GetTextEditColor(textEditC16.Text);
            textEditC17.BackColor = GetTextEditColor(textEditC17.Text);
            textEditC18.BackColor = GetTextEditColor(textEditC18.Text);
            textEditC19.BackColor = GetTextEditColor(textEditC19.Text);
            textEditC20.BackColor = GetTextEditColor(textEditC20.Text);
            textEditC21.BackColor = GetTextEditColor(textEditC21.Text);
            textEditC22.BackColor = GetTextEditColor(textEditC22.Text);
            textEditC23.BackColor = GetTextEditColor(textEditC23.Text);
            textEditC24.BackColor = GetTextEditColor(textEditC24.Text);
        }

        //Renk Paleti
        private Color GetTextEditColor(string txt)
        {
            // The text is compared as a whole string, and only "1", "2", "3" or "4" return the
            // colour currently chosen in colorEdit1 to colorEdit4. Anything else falls through to
            // White, including empty text, "0", "5", "10", "-1", "01" or " 1" with a space. The
            // true argument makes the comparison case-insensitive, which makes no difference for
            // digit strings. The fill methods convert ints without padding, so a value of 1 still
            // produces "1" and matches.
            if (string.Compare(txt, "1", true) == 0) return this.colorEdit1.Color;
            else if (string.Compare(txt, "2", true) == 0) return this.colorEdit2.Color;
            else if (string.Compare(txt, "3", true) == 0) return this.colorEdit3.Color;
            else if (string.Compare(txt, "4", true) == 0) return this.colorEdit4.Color;
            else return Color.White;
        }
    }
}
