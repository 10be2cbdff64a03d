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
            using (ZdjeciaDataContext bazaDanych = new ZdjeciaDataContext())
            {
                if (string.IsNullOrEmpty(nazwaPlikuOryg) || !bazaDanych.Zdjecies.Any(zdjecie => zdjecie.ŚcieżkaPliku == nazwaPlikuOryg)) return;
            }

            string rozszerzenie = Path.GetExtension(nazwaPlikuOryg);
            string nwazaPlikuRel = "zdjecie" + rozszerzenie;            

            //kopia zdjęcia ze ścieżki bezwzględnej do katalogu bieżącej aplikacji
            File.Copy(nazwaPlikuOryg, Server.MapPath(nwazaPlikuRel), true);
            
            Response.Redirect(nwazaPlikuRel);
        }
    }
}
