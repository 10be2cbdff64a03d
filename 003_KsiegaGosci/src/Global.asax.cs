/*
 * Sets up application-wide state and logs lifecycle events to a text file. On start it creates the
 * entry collection and stores it in application state under the key the page reads. Start,
 * session, error and shutdown events each append a timestamped line, with the client address where
 * a request is available.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.IO;
using Wpisy_BibliotekaUslug;

namespace KsiegaGosci
{
    public partial class Global : System.Web.HttpApplication
    {
        public const string nazwaZmiennej_Wpisy = "wpisy";
        public const string nazwaZmiennej_NazwaUżytkownika = "nazwaUżytkownika";

        const string nazwaPliku_Log = @"d:\KsiegaGosci.log";
        /// <summary>
        /// Static, so the lock is shared by every HttpApplication instance in the app domain.
        /// </summary>
        static readonly object blokadaPlikuLog = new object();

        protected void Application_Start(object sender, EventArgs e)
        {
            Wpisy wpisy = new Wpisy();
            Application.Add(nazwaZmiennej_Wpisy, wpisy);

            DopiszDoPlikuLog("Aplikacja uruchomiona - " + AppDomain.CurrentDomain.BaseDirectory);
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            DopiszDoPlikuLog("Utworzona nowa sesja - " + Request.UserHostAddress);
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {
            DopiszDoPlikuLog("Błąd aplikacji - " + Request.UserHostAddress);
        }

        protected void Session_End(object sender, EventArgs e)
        {
            DopiszDoPlikuLog("Sesja zakończona");
        }

        protected void Application_End(object sender, EventArgs e)
        {
            DopiszDoPlikuLog("Aplikacja zamknięta");
        }

        public static void DopiszDoPlikuLog(String informacja)
        {
            // One writer at a time: sessions that start at the same moment wait their turn.
            lock (blokadaPlikuLog)
            {
                // Before each append the current log is copied over the .bak file, so the backup
                // holds the log as it was just before the newest line.
                if (File.Exists(nazwaPliku_Log))
                    File.Copy(nazwaPliku_Log, nazwaPliku_Log + ".bak", overwrite: true);

                using (StreamWriter log = new StreamWriter(nazwaPliku_Log, append: true))
                    log.WriteLine(DateTime.Now.ToString() + ": " + informacja);
            }
        }
    }
}
