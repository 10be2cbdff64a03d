/*
 * Accepts an image upload, checks its extension and size, saves it in a per-category folder on
 * disk, builds a JPEG thumbnail in a site folder and records the photo in the database.
 * Button1_Click drives the whole path. It prefixes the stored name with time and user, then calls
 * PrzygotujMiniature, which returns the thumbnail size. Last, it inserts a Zdjecie row whose ID is
 * chosen under a static lock. Each outcome is appended to Label1 as HTML rather than replacing its
 * text.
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
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Zdjecia
{
    public partial class DodawanieZdjecia : System.Web.UI.Page
    {
        /// <summary>
        /// Limit in bytes: 2 * 1024 * 1024 = 2,097,152; a ContentLength above this is refused.
        /// </summary>
        private const int maksymalnyRozmiarPliku = 2 * 1024 * 1024;     //2 MB
        /// <summary>
        /// Absolute disk folder for originals; each category gets a subfolder, and the full path is
        /// what the database row stores.
        /// </summary>
        private const string katalogNaPrzeslanePliki = @"C:\Zdjecia_PobranePliki";
        /// <summary>
        /// App-relative thumbnail root: mapped with Server.MapPath for disk access, and kept
        /// unmapped for the image URL and the database.
        /// </summary>
        private const string katalogNaMiniatury = @"~/Zdjecia_Miniatury";
        /// <summary>
        /// The longer side of every thumbnail is scaled to this many pixels.
        /// </summary>
        private const int rozmiarMiniatury = 200;

        /// <summary>
        /// Static, so one instance is shared by all requests in the application domain.
        /// </summary>
        private static readonly object blokadaNowegoID = new object();   //nowe ID i zapis zdjęcia w bazie - po jednym przesłaniu naraz

        /// <summary>
        /// Created with the page, so each request gets its own context; only the upload handler
        /// uses it.
        /// </summary>
        ZdjeciaDataContext bazaDanych = new ZdjeciaDataContext();

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            //sprawdzamy czy istnieje podkatalog dla wybranej kategorii, jeżeli nie - tworzymy go
            string katalog = Path.Combine(katalogNaPrzeslanePliki, DropDownList1.SelectedValue);
            // Runs before the HasFile check, so the category folder is created on every click,
            // even with no file chosen.
            if (!Directory.Exists(katalog)) Directory.CreateDirectory(katalog);

            if (FileUpload1.HasFile) //sprawdz czy uzytkownik wpisal sciezke dostepu do pliku
            {
                string nazwaPliku = FileUpload1.FileName;
                string rozszerzenie;
                int rozmiarPliku;

                //sprawdzamy rozszerzenie pliku
                rozszerzenie = Path.GetExtension(nazwaPliku);
                // Lower-casing makes the test case-insensitive, e.g. "Photo.JPG" gives ".jpg" and
                // passes; a name with no extension gives "" and is rejected.
                rozszerzenie = rozszerzenie.ToLower();
                if (rozszerzenie != ".jpg" && rozszerzenie != ".jpeg" && rozszerzenie != ".jpe" && rozszerzenie != ".gif" && rozszerzenie != ".bmp")
                {
                    Label1.Text = Label1.Text + "<BR><FONT COLOR=magenta>Plik nie ma rozszerzenia wskazującego na plik graficzny (JPEG, GIF, BMP). Plik nie został przesłany.</FONT>";
                    return;
                }

                //sprawdzamy rozmiar pliku
                rozmiarPliku = FileUpload1.PostedFile.ContentLength;
                // Example: a 3,000,000-byte file exceeds 2,097,152 and is refused with its size
                // shown.
                if (rozmiarPliku > maksymalnyRozmiarPliku)
                {
                    Label1.Text = Label1.Text + "<BR><FONT COLOR=magenta>Plik " + HttpUtility.HtmlEncode(nazwaPliku) + " jest zbyt duży (" + rozmiarPliku + " bajtów) .</FONT>";
                    return;
                }

                // ToString uses the current culture; colons and slashes are replaced because
                // Windows file names cannot contain them, e.g. a time 4:07:09 becomes 4_07_09.
                string czasUmieszczeniaZdjecia = DateTime.Now.ToString().Replace(':', '_').Replace('/', '-');
                string uzytkownik = HttpContext.Current.User.Identity.Name;

                //tworzenie prefiksu unikalnej nazwy pliku
                nazwaPliku = "(" + czasUmieszczeniaZdjecia + ") " + "[" + uzytkownik + "] " + nazwaPliku;

                // This full disk path is also the value PrzegladanieZdjec later matches to find
                // the photo.
                string CałaŚcieżkaPrzesłanegoPliku = Path.Combine(katalog, nazwaPliku);

                try
                {
                    // The original is written first, so if a later step throws, the file remains
                    // on disk without a database row.
                    FileUpload1.SaveAs(CałaŚcieżkaPrzesłanegoPliku);
                    Label1.Text = Label1.Text + "<BR><FONT COLOR=green>Plik został pomyślnie przesłany i zapisany jako " + HttpUtility.HtmlEncode(CałaŚcieżkaPrzesłanegoPliku) + " (rozmiar pliku: " + rozmiarPliku + " bajtów).</FONT>";

                    //przygotowujemy ścieżkę pliku na miniaturę
                    string katalogNaMiniaturyDlaKategorii = Path.Combine(katalogNaMiniatury, DropDownList1.SelectedValue);
                    // Thumbnails are always JPEG whatever the source format, so the original
                    // extension is dropped and ".jpg" added.
                    string nazwaPlikuMiniatury = "miniatura_" + Path.GetFileNameWithoutExtension(nazwaPliku) + ".jpg";
                    string ścieżkaPlikuMiniatury = Path.Combine(katalogNaMiniaturyDlaKategorii, nazwaPlikuMiniatury);
                    // Directory calls need the physical path; the unmapped path is kept for Image1
                    // and the database.
                    string pełnaŚcieżkaKataloguMiniatur = Server.MapPath(katalogNaMiniaturyDlaKategorii);

                    //sprawdzamy czy istnieje podkatalog dla wybranej kategorii w katalogu wyeksponowanym światu 
                    //i jeżeli nie istnieje - tworzymy go
                    if (!Directory.Exists(pełnaŚcieżkaKataloguMiniatur)) Directory.CreateDirectory(pełnaŚcieżkaKataloguMiniatur);

                    //tworzymy miniaturę zdjęcia
                    string pełnaŚcieżkaPlikuMiniatury = Server.MapPath(ścieżkaPlikuMiniatury);
                    int szerMiniatury;
                    int wysMiniatury;
                    // Decodes the saved file, so content that is not a valid image throws here and
                    // is reported by the catch block.
                    PrzygotujMiniature(CałaŚcieżkaPrzesłanegoPliku, pełnaŚcieżkaPlikuMiniatury, out szerMiniatury, out wysMiniatury);
                    Image1.ImageUrl = ścieżkaPlikuMiniatury;
                    Image1.Visible = true;
                    Label2.Visible = true;

                    Zdjecie noweZdjecie;
                    lock (blokadaNowegoID)
                    {
                        int noweID;
                        // Max on an empty table throws in LINQ to SQL, so the count is checked
                        // first: the first photo gets ID 0, otherwise maximum plus one, e.g. 41
                        // gives 42.
                        if (bazaDanych.Zdjecies.Count() == 0) noweID = 0;
                        else noweID = bazaDanych.Zdjecies.Max(zdjecie => zdjecie.ID) + 1;

                        //zapis informacji o zdjęciu do bazy danych
                        noweZdjecie = new Zdjecie()
                        {
                            ID = noweID,
                            ŚcieżkaPliku = CałaŚcieżkaPrzesłanegoPliku,
                            ŚcieżkaPlikuMiniatury = ścieżkaPlikuMiniatury,
                            Kategoria = DropDownList1.SelectedValue,
                            NazwaUżytkownika = uzytkownik,
                            DataUmieszczeniaWZbiorze = DateTime.Now,
                            Opis = TextBox1.Text,
                            Publiczne = CheckBox1.Checked,
                            Szerokość = szerMiniatury,
                            Wysokość = wysMiniatury
                        };
                        bazaDanych.Zdjecies.InsertOnSubmit(noweZdjecie);
                        // Submitted inside the lock so the new row is in the table before another
                        // request reads the maximum.
                        bazaDanych.SubmitChanges();
                    }

                    Label1.Text = Label1.Text + "<FONT COLOR=green> Unikalny identyfikator zdjęcia: " + noweZdjecie.ID + "</FONT>";
                }
                catch (Exception ex)
                {
                    // Any exception from saving, thumbnailing or the database lands here; the
                    // message is HTML-encoded before it goes into the label.
                    Label1.Text = Label1.Text + "<BR><FONT COLOR=red>Błąd podczas przesyłania: " + HttpUtility.HtmlEncode(ex.Message) + ".</FONT>";
                }
            }
            else
            {
                Label1.Text = Label1.Text + "<BR><FONT COLOR=red>Musisz najpierw wybrać plik</FONT>";
            }
        }
        /// <summary>
        /// Scales the image to fit a rozmiarMiniatury square keeping the aspect ratio, saves it as
        /// JPEG and returns the resulting width and height.
        /// </summary>
        private static void PrzygotujMiniature(string nazwaOryginalnegoPliku, string nazwaPlikuMiniatury, out int szerokość, out int wysokość)
        {
            //standardowe użycie biblioteki GDI+
            using (Bitmap orygBitmapa = new Bitmap(nazwaOryginalnegoPliku))
            {
                // Example: 1600x1200 gives width 200 and height 200*1200/1600 = 150; a square
                // takes the else branch and gets 200x200. Multiplying before dividing keeps
                // integer truncation to the final fraction; a 1000x4 image gives height 0, and new
                // Bitmap then throws.
                if (orygBitmapa.Width > orygBitmapa.Height)
                {
                    szerokość = rozmiarMiniatury;
                    wysokość = rozmiarMiniatury * orygBitmapa.Height / orygBitmapa.Width;
                }
                else
                {
                    wysokość = rozmiarMiniatury;
                    szerokość = rozmiarMiniatury * orygBitmapa.Width / orygBitmapa.Height;
                }
                using (Bitmap bitmapa = new Bitmap(szerokość, wysokość))
                {
                    using (Graphics gfx = Graphics.FromImage(bitmapa))
                    {
                        // Bicubic interpolation with high-quality pixel offset gives a smoother
                        // downscale than the defaults.
                        gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        gfx.SmoothingMode = SmoothingMode.AntiAlias;
                        gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        gfx.DrawImage(orygBitmapa, 0, 0, szerokość, wysokość);
                    }
                    // Saved after the Graphics object is disposed, so all drawing is already in
                    // the bitmap.
                    bitmapa.Save(nazwaPlikuMiniatury, ImageFormat.Jpeg);
                }
            }
        }
    }
}
