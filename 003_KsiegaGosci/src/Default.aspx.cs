/*
 * Renders the guestbook page. Each request takes the shared entry collection from application
 * state, turns every entry into an HTML fragment with an alternating header colour, and writes the
 * joined markup into Label1. A button click builds an entry from the two text boxes, the client
 * address and the current time, adds it to the collection and re-renders the list. It also stores
 * the author's name in a cookie that pre-fills the name box on later visits.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Wpisy_BibliotekaUslug;

namespace KsiegaGosci
{
    public partial class Default : System.Web.UI.Page
    {
        private const string kolorParzysty = "navy";
        private const string kolorNieparzysty = "blue";

        /// <summary>
        /// One collection for the whole application, fetched from application state on every load,
        /// so entries added here are seen by every visitor.
        /// </summary>
        Wpisy wpisy;

        protected void Page_Load(object sender, EventArgs e)
        {
            wpisy = (Wpisy) Application[Global.nazwaZmiennej_Wpisy];

            WyświetlanieWpisów(odwróćKolejność: true);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            if (TextBox1.Text == "")
            {
                String nazwaUżytkownika = PrzypomnijNazwęUżytkownika();
                if (nazwaUżytkownika != null)
                    TextBox1.Text = nazwaUżytkownika;
            }
        }

        private static string KolorNagłówka(int numerWpisu)
        {
            // Colours alternate by index parity: entry 0 gets navy, 1 gets blue, 2 gets navy
            // again.
            return numerWpisu % 2 == 0 ? kolorParzysty : kolorNieparzysty;
        }

        private static string ConvertToHTMLString(Wpis wpis, string kolorNagłówka)
        {
            String nagłówek, treść, podpis;

            nagłówek = String.Concat("<FONT COLOR='", kolorNagłówka,"'><B> Dodano dnia ", wpis.Data.ToString(), "</B></FONT>");
            // Text, name and address are HTML-encoded before newlines become <BR>, so the added
            // tags are not themselves encoded; the date is inserted as is.
            treść = HttpUtility.HtmlEncode(wpis.Treść.Trim()).Replace("\n", "<BR>");
            podpis = String.Concat("<I>", HttpUtility.HtmlEncode(wpis.NazwaUżytkownika), "</I> (", HttpUtility.HtmlEncode(wpis.AdresIP), ")");

            return (nagłówek + "<BR>" + treść + "<BR>" + podpis + "<P> <HR WIDTH='30%' ALIGN='left'>");
        }

        private void WyświetlanieWpisów(bool odwróćKolejność=true)
        {
            String strWypis = "";

            // Both branches walk from the last index down to 0, so the label shows the newest
            // entry first.
            if (odwróćKolejność == false)
                for (int i = (this.wpisy.Ilość - 1); i >= 0; i--)
                    strWypis += ConvertToHTMLString(this.wpisy[i], KolorNagłówka(i));
            else
                for (int i = (this.wpisy.Ilość - 1); i >= 0; i--)
                    strWypis += ConvertToHTMLString(this.wpisy[i], KolorNagłówka(i));

            Label1.Text = strWypis;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Sprawdzenie, czy pola są wypełnione. 
            if (TextBox1.Text == "" || TextBox2.Text == "")
                return;

            Wpis wpis = new Wpis
                    {
                        NazwaUżytkownika = this.TextBox1.Text.Trim(), 
                        Treść = this.TextBox2.Text.Trim(), 
                        Data = DateTime.Now, 
                        AdresIP = Request.UserHostAddress
                    };

            // Page_Load has already rendered the list before this handler runs, so the list must
            // be rebuilt here to include the new entry.
            this.wpisy.Dodaj(wpis);
            WyświetlanieWpisów(odwróćKolejność: true);

            this.TextBox2.Text = "";

            ZapamietajNazwęUżytkownika(TextBox1.Text);
        }

        private void ZapamietajNazwęUżytkownika(string nazwaUżytkownika)
        {
            HttpCookie cookie = new HttpCookie("imie", nazwaUżytkownika);
            // Expiry counts from midnight today, so the cookie lasts between two and three days.
            cookie.Expires = DateTime.Today.AddDays(3);
            Response.Cookies.Add(cookie);
        }

        private string PrzypomnijNazwęUżytkownika()
        {
            return Request.Cookies["imie"] != null ? Request.Cookies["imie"].Value : null;
        }
    }
}
