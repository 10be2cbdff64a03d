/*
 * Lets the user colour two text boxes. One handler parses an HTML colour string and the other a
 * colour name. Each paints its own text box background and stamps the change time in its own
 * label, or shows an error text when conversion throws. The two handlers share no state.
 */
using System;
using System.Drawing;
using System.Web;

namespace Zegar
{
    public class Kolory : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.TextBox txtKoloryHex;
        protected System.Web.UI.WebControls.Button btnHex;
        protected System.Web.UI.WebControls.Label lblHexWynik;
        protected System.Web.UI.UpdatePanel UpdatePanel2;
        protected System.Web.UI.WebControls.TextBox txtKoloryNazwa;
        protected System.Web.UI.WebControls.Button btnNazwa;
        protected System.Web.UI.WebControls.Label lblNazwaWynik;
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void BtnHexClicked(object sender, EventArgs e)
        {
            try
            {
                // FromHtml accepts forms such as "#FF0000" or a known colour name and throws on
                // text it cannot parse, which the catch turns into the error message.
                Color kolor = ColorTranslator.FromHtml(txtKoloryHex.Text);
                txtKoloryHex.BackColor = kolor;
                lblHexWynik.Text = string.Format("Czas zmiany {0}", DateTime.Now.ToLongTimeString());
            }
            catch (Exception)
            {
                lblHexWynik.Text = "Nieprawidłowa wartość";
            }
            
        }

        protected void BtnNazwaClicked(object sender, EventArgs e)
        {
            try
            {
                Color kolor = Color.FromName(txtKoloryNazwa.Text);
                txtKoloryNazwa.BackColor = kolor;
                lblNazwaWynik.Text = string.Format("Czas zmiany {0}", DateTime.Now.ToLongTimeString());
            }
            catch (Exception)
            {
                lblNazwaWynik.Text = "Nieprawidłowa wartość";
            }
            
        }
    }
}
