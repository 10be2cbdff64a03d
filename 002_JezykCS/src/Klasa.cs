using System;
using System.Web.UI.WebControls;

namespace JezykCS
{
	/// <summary>
	/// Klasa informująca o zakończeniu swojej metody poprzez delegację i zdarzenie.
	/// </summary>
	public class Klasa
	{
		// Typ delegacji o sygnaturze procedury obsługi zakończenia metody
		public delegate void Callback(object sender, DateTime czasZakonczeniaMetody);

		// Delegacja przypisywana i wywoływana bezpośrednio
		public Callback DelegacjaMetodaZakonczona;

		// Zdarzenie zgłaszane po zakończeniu metody
		public event Callback ZdarzenieMetodaZakonczona;

		/// <summary>
		/// Wykonuje pracę na etykiecie, a po zakończeniu zgłasza zdarzenie ZdarzenieMetodaZakonczona.
		/// </summary>
		public void Metoda(Label etykieta)
		{
			etykieta.Text += "Wykonanie metody obiektu typu " + GetType().Name + "<br />";

			if (ZdarzenieMetodaZakonczona != null)
				ZdarzenieMetodaZakonczona(this, DateTime.Now);
		}
	}
}
