/*
 * Each button click builds arrays of random int pairs, random double pairs and fixed string pairs.
 * For each array it writes the pairs into Label1 as HTML lines, sorts the array with the pairs'
 * own ordering, and writes the pairs again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ParaDemo
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Next(10) yields 0 through 9, so int pairs often tie on the first value, which
            // exercises the second-value comparison.
            Random los = new Random();
            Para.Para<int>[] tabPar = new Para.Para<int>[10];
            for (int i = 0; i < tabPar.Length; i++)
                tabPar[i] =
                new Para.Para<int>(los.Next(10), los.Next(10));
            string pomStr = "";
            foreach (Para.Para<int> para in tabPar)
                pomStr += para.ToString() + "<BR>";
            // Assigning here rather than appending discards the previous click's output.
            Label1.Text = "<B>Para&lt;int&gt;</B><BR>" + pomStr;
            // Sorts in place through Para.CompareTo, e.g. (4,2), (4,5), (6,0).
            Array.Sort(tabPar);
            pomStr = "";
            foreach (Para.Para<int> para in tabPar)
                pomStr += para.ToString() + "<BR>";
            Label1.Text += "<B>Para&lt;int&gt; po sortowaniu</B><BR>" + pomStr;

            Para.Para<double>[] tabPard = new Para.Para<double>[10];
            // NextDouble returns values in [0, 1), so ties on the first value are unlikely and the
            // first value alone sets the order.
            for (int i = 0; i < tabPard.Length; i++)
                tabPard[i] =
                new Para.Para<double>(los.NextDouble(), los.NextDouble());
            string pomStrD = "";
            foreach (Para.Para<double> para in tabPard)
                pomStrD += para.ToString() + "<BR>";
            Label1.Text += "<P><B>Para&lt;double&gt;</B><BR>" + pomStrD;
            Array.Sort(tabPard);
            pomStr = "";
            foreach (Para.Para<double> para in tabPard)
                pomStr += para.ToString() + "<BR>";
            Label1.Text += "<B>Para&lt;double&gt; po sortowaniu</B><BR>" + pomStr;

            Para.Para<string>[] tabPars = new Para.Para<string>[12] {
new Para.Para<string>("Bester", "Alfred"),
new Para.Para<string>("Dick", "Philip"),
new Para.Para<string>("Tolkien", "John"),
new Para.Para<string>("Lem", "Stanisław"),
new Para.Para<string>("Anderson", "Poul"),
new Para.Para<string>("Pohl", "Frederik"),
new Para.Para<string>("Le Guin", "Ursula"),
new Para.Para<string>("Card", "Orson"),
new Para.Para<string>("Gibson", "William"),
new Para.Para<string>("Asimov", "Isaac"),
new Para.Para<string>("Niven", "Larry"),
new Para.Para<string>("Herbert", "Frank")};

            var pomStrS = "";
            foreach (Para.Para<string> para in tabPars)
                pomStrS += para.ToString() + "<BR>";
            Label1.Text += "<P><B>Para&lt;string&gt;</B><BR>" + pomStrS;
            // Sorts by surname with culture-sensitive string comparison, and looks at first names
            // only when surnames are equal.
            Array.Sort(tabPars);
            pomStr = "";
            foreach (Para.Para<string> para in tabPars)
                pomStr += para.ToString() + "<BR>";
            Label1.Text += "<B>Para&lt;string&gt; po sortowaniu</B><BR>" + pomStr;
        }
    }
}
