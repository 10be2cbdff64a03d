/*
 * Handles a Repeater1 command carrying an original file path: it confirms a stored photo has that
 * path, copies the file into the application folder under a name built from the photo ID, and
 * redirects the browser to the copy.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;

namespace Zdjecia
{
    public partial class PrzegladanieZdjec : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Repeater1_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            string nazwaPlikuOryg = (string)e.CommandArgument;

            //kopiujemy tylko pliki zdjęć zapisanych w bazie danych
            int idZdjecia;
            using (ZdjeciaDataContext bazaDanych = new ZdjeciaDataContext())
            {
                // The path comes back in the posted command, so only paths recorded in the Zdjecia
                // table go on; empty or unknown paths end the handler without output.
                if (string.IsNullOrEmpty(nazwaPlikuOryg) || !bazaDanych.Zdjecies.Any(zdjecie => zdjecie.ŚcieżkaPliku == nazwaPlikuOryg)) return;
                idZdjecia = bazaDanych.Zdjecies.Where(zdjecie => zdjecie.ŚcieżkaPliku == nazwaPlikuOryg).ToList()[0].ID;
            }

            string rozszerzenie = Path.GetExtension(nazwaPlikuOryg);
            // Example: ID 7 with "x.jpg" gives "zdjecie7.jpg"; the copy is overwritten each time
            // that photo is requested.
            string nazwaPlikuRel = "zdjecie" + idZdjecia + rozszerzenie;     //osobny plik dla każdego zdjęcia

            //kopia zdjęcia ze ścieżki bezwzględnej do katalogu bieżącej aplikacji
            File.Copy(nazwaPlikuOryg, Server.MapPath(nazwaPlikuRel), true);
            
            Response.Redirect(nazwaPlikuRel);
        }
    }
}
