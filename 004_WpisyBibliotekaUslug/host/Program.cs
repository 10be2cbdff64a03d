using System;
using System.ServiceModel;
using System.Threading;

namespace Wpisy_BibliotekaUslug
{

// Host usługi WCF UslugaWpisy pod adresem http://127.0.0.1:PORT/UslugaWpisy
// (PORT z pierwszego argumentu, domyślnie 8733); działa do zatrzymania procesu.

class Program
{
	static void Main(string[] args)
	{
		string adres = "http://127.0.0.1:" + (args.Length > 0 ? args[0] : "8733") + "/UslugaWpisy";
		ServiceHost host = new ServiceHost(typeof(UslugaWpisy), new Uri(adres));
		host.AddServiceEndpoint(typeof(IUslugaWpisy), new BasicHttpBinding(), "");
		host.Open();
		Console.WriteLine(adres);
		Thread.Sleep(Timeout.Infinite);
	}
}

}
