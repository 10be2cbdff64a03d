/*
 * Builds a shuffled list of the numbers 0 to n-1 for a count the user types, shows it, sorts it in
 * place with a bubble sort and shows the result. Non-numeric or negative counts clear the first
 * label and show an error instead.
 */
using System;
using System.Linq;
using System.Web;

namespace Zegar
{
    public class SortowanieBabelkowe : System.Web.UI.Page
    {

        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.TextBox txtLiczby;
        protected System.Web.UI.WebControls.Button btnSortuj;
        protected System.Web.UI.WebControls.Label lblOriginalneLiczby;
        protected System.Web.UI.WebControls.Label lblWynik;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected void BtnSortujClick(object sender, EventArgs e)
        {
            int liczbaElementow;
            if (!int.TryParse(txtLiczby.Text, out liczbaElementow) || liczbaElementow < 0)
            {
                lblOriginalneLiczby.Text = string.Empty;
                lblWynik.Text = "Nieprawidłowa wartość";
                return;
            }

            var r = new Random();

            // Shuffles by sorting on a random key n*n*r.Next(); 0 always gets key 0, and large
            // products wrap in unchecked int arithmetic. For example, n=3 with Next()=5 gets key
            // 45.
            var liczby = Enumerable.Range(0, liczbaElementow).OrderBy(n => n * n * r.Next()).ToArray();

            lblOriginalneLiczby.Text = "<b>Oryginalne liczby:</b>";
            for (int i = 0; i < Enumerable.Count(liczby); i++)
            {
                // A line break comes before indices 0, 50, 100 and so on, so each line holds at
                // most 50 numbers, each followed by a comma.
                lblOriginalneLiczby.Text += i % 50 == 0 ? "<br />" : string.Empty;
                lblOriginalneLiczby.Text += liczby[i] + ",";
            }

            Sortuj(liczby);

            lblWynik.Text = "<b>Posortowane liczby:</b>";
            for (int i = 0; i < Enumerable.Count(liczby); i++)
            {
                lblWynik.Text += i % 50 == 0 ? "<br />" : string.Empty;
                lblWynik.Text += liczby[i] + ",";
            }
        }

        /// <summary>
        /// Each outer pass bubbles the largest unsorted value up to index ostatni; for example,
        /// [2,0,1] becomes [0,2,1] and then [0,1,2] in the first pass. An empty array skips both
        /// loops.
        /// </summary>
        private void Sortuj(int[] liczby)
        {
            Int32 liczba_elementow = liczby.Count();

            // Wykonaj przebieg przez tablice "ciuraj_w_lewo" 
            for (int ostatni = liczba_elementow - 1; ostatni >= 0; ostatni--)
            {
                // Ciuraj_w_lewo "ostatniej" liczby o indeksie ostatni, "włąz" do o indeksie wewnetrzny, do (ostatni -1) pozycji 
                for (int wewnetrzny = 1; wewnetrzny <= ostatni; wewnetrzny++)
                {
                    if (liczby[wewnetrzny - 1] > liczby[wewnetrzny])
                    {
                        var tmp = liczby[wewnetrzny - 1];
                        liczby[wewnetrzny - 1] = liczby[wewnetrzny];
                        liczby[wewnetrzny] = tmp;
                    }
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
