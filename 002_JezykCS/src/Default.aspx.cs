using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

namespace JezykCS
{
	/// <summary>
	/// Strona demonstrująca działanie języka C#.
	/// </summary>
	public partial class Default : Page
	{
		#region Przykłady związane z wprowadzeniem

		/// <summary>
		/// Obsługa zdarzenia występującego podczas ładowania strony.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{			
			// Ustawienia tytułu
			Title = "Kompilacja \"debug\"";

			// The Obsolete attribute with false makes this call a compiler warning carrying the
			// attribute message. With true it would be an error.
			PrzestarzalaMetoda();
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button1
		/// </summary>
		protected void Button1_Click(object sender, EventArgs e)
		{
			// int is the C# alias for System.Int32, the same type.
			int i = 1;			// Typ przestrzeni System, to li jest de facto System.Int32
			Int64 l = 1;		// To jest System.Int64
			String s = "Velmelio";// To jest System.String
			Single f = 1;		// To jest System.Single
			Double d = 1;		// To jest System.Double

			int vi = 5;			// vi, vl, vs, vf, vd sa wartościowymi odpowiednikami i, l, s, f, d
			Int64 vl = 5;
			String vs = "Velmelio";
			Single vf = 1;
			Double vd = 1;

			Label1.Text = "<b>Wyniki:</b><br />";

			byte bajt1;
			bajt1 = 0x4A;
			// Applying ~ to a byte first widens it to int, so ~0x4A is -75. The unchecked cast
			// keeps only the low 8 bits, 0xB5, which prints as 181.
			byte bajt2 = unchecked((byte)~bajt1);
			Label1.Text += bajt2 + "<br />";

			bajt1 = 0x4A;
			byte bajt3 = 0x0f;
			// 0x4A & 0x0F keeps the low nibble, 0x0A, which prints as 10. The & result is int and
			// needs the cast back to byte.
			byte bajt4 = (byte)(bajt1 & bajt3);
			Label1.Text += bajt4 + "<br />";

			// The is check and GetType both see the runtime type, so the output is
			// System.Web.UI.WebControls.Button.
			Object obiekt1 = new Button();
			if (obiekt1 is Button)
				Label1.Text += "Obiekt jest przyciskiem<br />";
			else
				Label1.Text += "Obiekt nie jest przyciskiem<br />";
			Label1.Text += obiekt1.GetType().FullName + "<br />";

			Label1.Text += "<p>i=" + i + ", l=" + l + ", s=" + s + ", f=" + f + ", d=" + d +
						"<br />vi=" + vi + ", vl=" + vl + ", vs=" + vs + ", vf=" + vf + ", vd=" + vd;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button2
		/// </summary>
		protected void Button2_Click(object sender, EventArgs e)
		{
			// Zwykłe ciągi alfanumeryczne
			string t1 = "abc---";
			t1 += "xyz";				// "abc---xyz"
			t1 = t1.Replace("---", " ijk ");	// "abc ijk xyz"
			Label1.Text = t1 + "<br />";

			StringBuilder t2 = new StringBuilder("abc---");
			t2.Append("xyz");					// "abc---xyz"
			t2.Replace("---", " ijk ");			// "abc ijk xyz"
			Label1.Text += t2.ToString() + "<br />";
		}

		/// <summary>
		/// Typ wyliczeniowy dni tygodnia
		/// </summary>
		public enum DniTygodnia : byte
		{
			/// <summary>
			/// Only the first member is set explicitly. The rest count up from it, so poniedzialek
			/// is 2 and sobota is 7.
			/// </summary>
			niedziela = 1, poniedzialek, wtorek, sroda, czwartek, piatek, sobota
		};

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button3
		/// </summary>
		protected void Button3_Click(object sender, EventArgs e)
		{
			DniTygodnia dt = DniTygodnia.poniedzialek;
			// The cast yields 2, the underlying byte value of poniedzialek.
			byte obiekt = (byte)dt;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button4
		/// </summary>
		protected void Button4_Click(object sender, EventArgs e)
		{
			// 1 - Inicjowanie Lazy<int>
			Lazy<int> li = new Lazy<int>(() => 1);
			// This prints False, because the factory runs only on the first read of Value on the
			// next line.
			Label1.Text = li.IsValueCreated.ToString() + "<br />";
			Label1.Text += "Odwołanie do zmiennej, li=" + li.Value + "<br />";
			Label1.Text += li.IsValueCreated.ToString() + "<p>";

			// 2 - Inicjowanie Lazy<Button>
			Lazy<Button> lb =
				new Lazy<Button>(
					() => {
						Button b = new Button();
						b.Text = "Leniwy przycisk";
						// The button reaches Panel1 only when lb.Value is first read. A
						// dynamically added control is not re-created on a later postback unless
						// code adds it again.
						Panel1.Controls.Add(b);
						return b;
					});
			Label1.Text += lb.IsValueCreated.ToString() + "<br />";
			Label1.Text += "Odwołanie do zmiennej, etykieta przycisku: \"" + lb.Value.Text + "\"<br />";
			Label1.Text += lb.IsValueCreated.ToString() + "<br />";
		}

		#endregion

		#region Przykłady dotyczące metod

		// Metody nie mają wartości zwracanej
		private void Metoda()
		{
			Label2.Text += "Hello World!<br />";
		}

		// Wiele metod w klasie
		private void Metoda(string tekst, bool dodajZnacznikNowejLinii = true)
		{
			Label2.Text += tekst;

			if (dodajZnacznikNowejLinii)
				Label2.Text += "<br />";
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button5
		/// </summary>
		protected void Button5_Click(object sender, EventArgs e)
		{
			Label2.Text = "";
			Metoda();
			Metoda("Witaj świecie!");
			Metoda("Witaj świecie!", true);
			bool dodajZnacznikNowejLinii = true;
			Metoda("Witaj świecie!", dodajZnacznikNowejLinii);
			Metoda("Witaj świecie!", true);
		}

		// Metody mają wartość zwracaną
		private int Kwadrat(byte arg)
		{
			// Both byte operands are promoted to int, so even 255 * 255 = 65025 fits without
			// overflow.
			return arg * arg;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button6
		/// </summary>
		protected void Button6_Click(object sender, EventArgs e)
		{
			byte arg = 2;
			int kw = Kwadrat(arg);
			Label2.Text = kw.ToString();
		}

		// Metoda z przekazywanymi argumentami
		void zakresDouble(ref double min, out double max)
		{
			// With ref, the caller must assign min before the call, as Button7_Click does. With out, this
			// method must assign max before it returns.
			min = Double.MinValue;
			max = Double.MaxValue;
			Label2.Text += "Liczby double mogą należeć do przedziału (" + min + "," + max + ")<br />";
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button7
		/// </summary>
		protected void Button7_Click(object sender, EventArgs e)
		{
			Label2.Text = "";
			double min = 0;
			double max = 0;
			zakresDouble(ref min, out max);
			Label2.Text += "Liczby double mogą należeć do przedziału (" + min + "," + max + ")<br />";
		}

		#endregion

		#region Przykłady dotyczące delegacji i zdarzeń

		// Typ delegacji wskazującej na metodę Kwadrat
		delegate int Delegacja(byte arg);

		// Referencja do metody przypisywana operatorem "+="
		private Delegacja ReferencjaKwadrat;

		// Procedura obsługi zdarzenia zakończenia metody
		private void obiekt_MetodaZakonczona(object sender, DateTime czasZakonczeniaMetody)
		{
			Label2.Text += "Zakonczona metoda obiektu typu " + sender.GetType().Name +
						" (czas: " + czasZakonczeniaMetody.ToString() + ")<br />";
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button8
		/// </summary>
		protected void Button8_Click(object sender, EventArgs e)
		{
			// Przypisanie delegacji do metody (1)
			Delegacja delWsk = new Delegacja(Kwadrat);	// Jawny typ delegacji
			int i = Kwadrat(2);							// Wywołanie metody bezpośrednio
			int j = delWsk(2);							// Wywołanie metody za pośrednictwem delegacji
			Label2.Text = "i=" + i + ", j=" + j;

			// Przypisanie delegacji do metody (2)
			ReferencjaKwadrat += new Delegacja(Kwadrat);	// Jawny typ operatora "+="
			// += on a null delegate field creates the delegate. A new page instance serves each
			// request, so the field holds one target per click.
			int k = ReferencjaKwadrat(2);					// Wywołanie metody za pośrednictwem delegacji
			Label2.Text += ", k=" + k;

			Label2.Text += "<p>";

			// Poniżej wykorzystanie zdarzenia
			Klasa obiekt = new Klasa();

			// Zarejestrowanie delegacji i rejestracja procedury obsługi
			obiekt.DelegacjaMetodaZakonczona = new Klasa.Callback(obiekt_MetodaZakonczona);
			obiekt.ZdarzenieMetodaZakonczona += new Klasa.Callback(obiekt_MetodaZakonczona);

			// Raz pośrednio poprzez delegację
			obiekt.DelegacjaMetodaZakonczona(obiekt, DateTime.Now);	// Proszę spojrzeć, że tutaj nie ma żadnego +=,
			// (bo nie ma potrzeby) jawnie zarejestrowano delegację

			// Sprawdzenie, czy delegacja została przypisana
			if (obiekt.DelegacjaMetodaZakonczona == null)
				Label2.Text += "Delegacja nie przypisana<br />";

			// Raz bezpośrednio poprzez zdarzenie
			obiekt.Metoda(Label2);
		}

		// Delegacja typu Func<int, int>
		delegate int DInc(int n);

		// Delegacja typu Func<double, double, bool>
		delegate bool DIsEqual(double x, double y);

		// Delegacja typu Action<int>
		delegate void DShow(int n);

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button9
		/// </summary>
		protected void Button9_Click(object sender, EventArgs e)
		{
			// Inc jako wyrażenie lambda
			DInc dInc = (n) => n+1;
			Label2.Text = "Inc(1)=" + dInc(1);

			// IsEqual jako wyrażenie lambda
			DIsEqual dIsEqual = (x, y) => x==y;
			int a = 10, b = 20;
			Label2.Text += "<br />Czy równe a=" + a + " i b=" + b + "? " +
							(dIsEqual(a, b) ? "Tak" : "Nie");
			Label2.Text += "<br />Czy równe a=" + a + " i a=" + a + "? " +
							(dIsEqual(a, a) ? "Tak" : "Nie");

			// Show jako wyrażenie lambda
			DShow dShow = (n) => { Label2.Text += "<br />" + n; };
			dShow(10);


			string[] slowa = { "czereśnia", "jabłko", "borówka", "wiśnia", "jagoda" };
			// Min projects each word to its length. "jabłko", "wiśnia" and "jagoda" have 6
			// characters, so the result is 6.
			int dlugoscNajkrotszegoSlowa = slowa.Min(slowo => slowo.Length);	// Wyrażenie lambda
			Label2.Text += "<br />Długość najkrótszego słowa: " + dlugoscNajkrotszegoSlowa;
		}

		#endregion

		#region Przykłady dotyczące komunikatów

		/// <summary>
		/// Wyświetla komunikat poprzez wygenerowanie odpowiedniego niejawnego skryptu JavaScript (skrypt client-side).
		/// Rozwiązanie to jest zalecane w nowszych wersjach ASP.NET.
		/// </summary>
		/// <param name="komunikat">
		/// Komunikat do wyświetlenia w oknie JavaScript
		/// </param>
		private void ShowMessage1(string komunikat)
		{
			// Newlines become \n and apostrophes are escaped, so the text stays inside the
			// single-quoted JavaScript literal built below. Carriage returns are dropped.
			komunikat = komunikat.Replace("\n", "\\n").Replace("\r", "").Replace("'", "\\'");
		
			StringBuilder sb = new StringBuilder();
			sb.Append("alert('");
			sb.Append(komunikat);
			sb.Append("');");
			// Scripts are registered by key and type. A second registration with "showmessage" in
			// the same request is ignored, so only the first message shows.
			ScriptManager.RegisterStartupScript(this.Page, this.GetType(), 
				"showmessage", sb.ToString(), true);
		}

		/// <summary>
		/// Wyświetla komunikat poprzez dodanie fragmentu HTML do strony ASPX.
		/// Rozwiązanie zapewniające zgodność ze starszymi wersjami ASP.NET.
		/// </summary>
		/// <param name="komunikat">
		/// Komunikat do wyświetlenia w oknie JavaScript
		/// </param>
		private void ShowMessage2(string komunikat)
		{
			komunikat = komunikat.Replace("\n", "\\n").Replace("\r", "").Replace("'", "\\'");

			StringBuilder sb = new StringBuilder();
			sb.Append("<SCRIPT LANGUAGE='JavaScript'>alert('");
			sb.Append(komunikat);
			sb.Append("')</SCRIPT>");
			// Response.Write emits the script ahead of the page markup, before the rendered HTML.
			HttpContext.Current.Response.Write(sb.ToString());
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button10
		/// </summary>
		protected void Button10_Click(object sender, EventArgs e)
		{
			Button bt = new Button();

			int i1 = 0;
			int i2 = i1;
			int i3 = 1;
			Button bt2 = bt;
			int i4 = i3;

			Label3.Text = "i1=" + i1 + ", i2=" + i2;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button11
		/// </summary>
		protected void Button11_Click(object sender, EventArgs e)
		{
			// Metoda 1 - pierwszy test używa operatora "?:"
			int? i1 = 1;
			int poi1;

			// Here i1 is 1, so poi1 and i2 are both 1. When i1 is null, both give 0.
			poi1 = (i1 != null) ? i1.Value : 0;
			int i2 = i1.GetValueOrDefault();

			Label3.Text = "i1=" + poi1 + ", i2=" + i2;

			// Metoda 2
			int pi1 = !i1.HasValue ? -1 : i1.Value;
			// When i1 is null, both pi1 and pi2 give -1 instead of 0.
			int pi2 = i1.GetValueOrDefault(-1);
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button12
		/// </summary>
		protected void Button12_Click(object sender, EventArgs e)
		{
			int i1 = 1;
			// Assigning to object boxes the int, and GetType reports System.Int32.
			object obiekt = i1;
			Label3.Text = obiekt.GetType().ToString();
			// Unboxing must name the exact boxed type. Casting this object straight to long would
			// throw InvalidCastException.
			int i2 = (int)obiekt;
			Label3.Text += "<br />" + i2.ToString();
		}

		#endregion

		#region Przykłady dotyczące dynamicznej identyfikacji typu

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button13
		/// </summary>
		protected void Button13_Click(object sender, EventArgs e)
		{
			dynamic i1 = 5;
			Label4.Text = i1.ToString() + ", " + i1.GetType().FullName;

			// A dynamic variable may be reassigned to any type. Each member call is bound at run
			// time against the current value's type.
			i1 = 5L;
			Label4.Text += "<br />" + i1.ToString() + ", " + i1.GetType().FullName;

			i1 = "Velmelio";
			Label4.Text += "<br />" + i1.ToString() + ", " + i1.GetType().FullName;

			i1 = 1.0f;
			Label4.Text += "<br />" + i1.ToString() + ", " + i1.GetType().FullName;

			i1 = 1.0d;
			Label4.Text += "<br />" + i1.ToString() + ", " + i1.GetType().FullName;
		}

		#endregion

		#region Przykłady związane z obsługą wyjątków

		private object obiekt;

		private object Obiekt
		{
			get
			{
				return obiekt;
			}
			set
			{
				obiekt = value;
			}
		}

		// Zwraca obiekt wybranego typu
		private object zwrocObiekt(int ktoryObiekt = 0)
		{
			object wynik;
			switch (ktoryObiekt)
			{
				case 0: wynik = 5; break;
				case 1: wynik = 5L; break;
				case 2: wynik = "Velmelio"; break;
				case 3: wynik = 1f; break;
				case 4: wynik = 1d; break;
				case 5: wynik = Button1; break;
				// Indexes outside 0-5, including -1 when the list has no selection, return the
				// field set through the Obiekt setter. That value may be null.
				default: wynik = obiekt; break;
			}
			return wynik;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button14
		/// </summary>
		protected void Button14_Click(object sender, EventArgs e)
		{
			dynamic obj;

			try
			{
				obj = zwrocObiekt(DropDownList1.SelectedIndex);	// Tu automatycznie przypisany zostanie właściwy typ
				Label4.Text = "<br />Obiekt: " + obj.ToString() + ", typ: " + obj.GetType().FullName;
				// This call is bound at run time. When the chosen object's type has no Metoda, it
				// throws a RuntimeBinderException, which the catch below reports.
				obj.Metoda();
			}
			catch (Exception ex)
			{
				Label4.Text += "<br /><font color=red>Błąd: " + ex.Message +"</font>";
			}
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button15
		/// </summary>
		protected void Button15_Click(object sender, EventArgs e)
		{
			object obj;

			// Pierwsze informacje
			obj = 5;
			Label4.Text = obj.ToString() + ", " + obj.GetType().FullName;

			// Zmiana typu obiektu na Int64
			obj = 5L;
			Label4.Text += "<br />" + obj + ", " + obj.GetType().FullName;

			// Zmiana typu obiektu na String
			obj = "Velmelio";
			Label4.Text += "<br />" + obj + ", " + obj.GetType().FullName;

			// Zmiana typu obiektu na Single
			obj = 1.0f;
			Label4.Text += "<br />" + obj + ", " + obj.GetType().FullName;

			// Zmiana typu obiektu na Double
			obj = 1.0d;
			Label4.Text += "<br />" + obj + ", " + obj.GetType().FullName;
		}

		#endregion

		#region Przykłady dotyczące podstawowych instrukcji sterujących

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button16
		/// </summary>
		protected void Button16_Click(object sender, EventArgs e)
		{
			Random los = new Random();
			// Next(8) returns 0 to 7, so every branch below can be reached.
			int i = los.Next(8);
			Label5.Text = i.ToString();

			if (i < 6)
				Label5.Text += "<br />Wylosowana liczba jest mniejsza od 6.";

			// Values 5, 6 and 7 take the else branch.
			if (i <= 4)
				Label5.Text += "<br />Wylosowana liczba jest mniejsza lub równa 4.";
			else
				Label5.Text += "<br />Wylosowana liczba jest większa od 4.";
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button17
		/// </summary>
		protected void Button17_Click(object sender, EventArgs e)
		{
			Random los = new Random();
			int i = los.Next(8);

			string dzien;
			switch (i)
			{
				case 1: dzien = "niedziela"; break;
				case 2: dzien = "poniedziałek"; break;
				case 3: dzien = "wtorek"; break;
				case 4: dzien = "środa"; break;
				case 5: dzien = "czwartek"; break;
				case 6: dzien = "piątek"; break;
				case 7: dzien = "sobota"; break;
				// Next(8) can return 0, and 0 lands here.
				default: dzien = "błąd!"; break;
			}

			Label5.Text = "Dzień tygodnia: " + i + ", " + dzien;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button18
		/// </summary>
		protected void Button18_Click(object sender, EventArgs e)
		{
			// Silnia z 5
			byte arg = 5;
			Label5.Text = "5!=" + silnia(arg);

			// Największy dzielnik 10 (poza samą liczbą)
			long arg2 = 10;
			Label5.Text += "<br />Największy dzielnik " + arg2 + " to " + najwiekszyDzielnik(arg2);

			// Zgadywanie licczby przez komputer
			Random los = new Random();
			// Each guess matches with probability 1/8, so the loop takes 8 tries on average. The
			// do-while guarantees n is at least 1.
			int komp1 = los.Next(8), komp2;
			int n = 0;
			do
			{
				n++;
				komp2 = los.Next(8);
			} while (komp1!=komp2);
			Label5.Text += "<br />Komputer zgadł liczbę " + komp2 + " po " + n + " próbach!";

			// Dwie zagnieżdżone pętle for
			for (int i = -1; i <= 1; i++)
			{
				for (int j = -1; j <= 1; j++)
				{
					// Skipping the centre pair prints 8 of the 9 combinations of -1, 0 and 1.
					if (i == 0 && j == 0) continue;
					Label5.Text += "<br />i=" + i + ", j=" + j;
				}
			}
		}

		long silnia(byte arg)
		{
			if (arg == 0) return 1;
			long result = 1;
			// For arg 5 this gives 1*2*3*4*5 = 120. The product exceeds the long range past 20 and
			// wraps silently.
			for (byte i = 1; i <= arg; i++) result *= i;
			return result;
		}

		long najwiekszyDzielnik(long arg)
		{
			// The argument must be at least 2, because result is used as a divisor. For 10 the
			// search tries 9, 8, 7 and 6, then stops at 5.
			long result = arg - 1;
			while (arg % result != 0) result--;
			return result;
		}

		#endregion

		#region Przykłady dotyczące sterowania wyjątkami

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button19
		/// </summary>
		protected void Button19_Click(object sender, EventArgs e)
		{
			try
			{
				int i = 0;
				// Dividing by a variable that holds zero compiles and throws DivideByZeroException
				// at run time. Writing the literal 1 / 0 would fail to compile instead.
				int k = 1 / i;			// Mogąc wystąpić wyjątek, powoduje przekazanie sterowania do procedury obsługi wyjątku
				Label6.Text += "<br />To polecenie nie zostanie wykonane!";
			}
			catch (DivideByZeroException ex)	// Procedura obsługi wyjątku w przypadku wystąpienia dzielenia przez zero
			{
				Label6.Text += "<br /><font color=red>Dzielenie przez zero (" + ex.Message + ")</font>";
				// The finally block still runs after this return.
				return;
			}
			catch (ArithmeticException ex)		// Procedura obsługi wyjątków dotyczących arytmetyki
			{
				Label6.Text += "<br /><font color=red>Błąd arytmetyki (" + ex.Message + ")</font>";
			}
			catch (Exception ex)				// Procedura obsługi innych wyjątków
			{
				Label6.Text += "<br /><font color=red>Wyjątek: " + ex.Message + "</font>";
			}
			finally
			{
				Label6.Text += "<br />Kod wykonywany w każdym przypadku";	// Ten kod wykona się w każdym przypadku
			}
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button20
		/// </summary>
		protected void Button20_Click(object sender, EventArgs e)
		{
			int i = 0;
			// No catch exists here, so the exception goes to the ASP.NET unhandled-error handling
			// for the request.
			int k = 1 / i;		// Mogąc wystąpić wyjątek, powoduje to przekazanie sterowania do procedury obsługi nieobsłużonego wyjątku
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button21
		/// </summary>
		protected void Button21_Click(object sender, EventArgs e)
		{
			try
			{
				throw new Exception("Komunikat opisujący błąd");
			}
			catch (Exception ex)
			{
				Label6.Text += "<br /><font color=red>Wyjątek: " + ex.Message + "</font>";
			}
		}

		#endregion

		#region Metody przestarzałe (obsolete)

		// Przykład wskazujący, w jaki sposób ASP.NET wyświetla ostrzeżenia związane z użyciem przestarzałych
		// metod. Najpierw proszę skompilować stronę i obejrzeć ewentualne ostrzeżenia (warnings). Następnie proszę
		// dodać odwołanie do tej metody na stronie. Proszę ponownie skompilować i obejrzeć wyniki.
		[Obsolete("Metoda przestarzała. Lepiej użyj metody NowaMetoda", false)]
		void PrzestarzalaMetoda()
		{

		}

		#endregion

		#region Tablice i klasy zbierające

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button22
		/// </summary>
		protected void Button22_Click(object sender, EventArgs e)
		{
			// Tablica stała (jednowymiarowa)
			int[] stTablica = new int[3] { 1, 2, 4 };

			// Tablica odwołań do kontrolek ASP.NET
			Button[] tabPrzycisk = new Button[3];

			// Dodanie przycisków do tablicy odwołań oraz na stronę
			for (int i = 0; i < tabPrzycisk.Length; i++)
			{
				// Tworzymy instancję przycisku
				tabPrzycisk[i] = new Button();
				tabPrzycisk[i].Text = "" + i;
				Panel2.Controls.Add(tabPrzycisk[i]);
			}

			// Tablica dwuwymiarowa
			int[,] tabDwu = new int[2, 3];
			for (int i = 0; i < 2; i++)
				for (int j = 0; j < 3; j++)
					tabDwu[i, j] = 3 * i + j;

			// Wypisanie informacji o kontrolkach
			Label7.Text += "<br />";
			foreach (Button przycisk in tabPrzycisk)
			{
				przycisk.Text = "Numer: " + przycisk.Text;
				Label7.Text += przycisk.Text + ", ";
			}

			// Wypisanie informacji o tablicy dwuwymiarowej
			Label7.Text += "<br />";
			// foreach over a rectangular array walks it row by row, giving 012345, the same order
			// as the nested loops below.
			foreach (int i in tabDwu)
				Label7.Text += i;

			// Drugi sposób
			Label7.Text += "<br />";
			for (int i = 0; i < tabDwu.GetLength(0); i++)
			{
				for (int j = 0; j < tabDwu.GetLength(1); j++)
					Label7.Text += tabDwu[i, j];
			}
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button23
		/// </summary>
		protected void Button23_Click(object sender, EventArgs e)
		{
			int[] liczby = new int[30];
			Random los = new Random();
			for (int i = 0; i < liczby.Length; i++)
				liczby[i] = los.Next(100);

			string zawartosc = "Przed sortowaniem: ";
			foreach (int i in liczby) zawartosc += i + " ";
			Label7.Text = zawartosc;

			// Sorts in place, ascending.
			Array.Sort(liczby);
			zawartosc = "Po sortowaniu: ";
			foreach (int i in liczby) zawartosc += i + " ";
			Label7.Text += "<br />" + zawartosc;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button24
		/// </summary>
		protected void Button24_Click(object sender, EventArgs e)
		{
			Button[] tablica = new Button[100];
			Random los = new Random();
			for (int i = 0; i < tablica.Length; i++)
			{
				tablica[i] = new Button();
				tablica[i].Text = "" + (los.Next(100));
			}

			// Nie zadziała, ponieważ klasa Button nie implementuje interfejsu IComparable
			Array.Sort(tablica);
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button25
		/// </summary>
		protected void Button25_Click(object sender, EventArgs e)
		{
			int n = 30;
			Random los = new Random();
			List<int> lista = new List<int>();

			for (int i = 0; i < n; i++)
				lista.Add(los.Next(100));

			// new int[10] adds ten zeros, taking the list to 40 items.
			lista.AddRange(new int[10]);

			int[] tablica = new int[] { -1, -1, -1, -1, -1 };
			// Inserts the five -1 values at index 15.
			lista.InsertRange(n / 2, tablica);

			// After this insert the list holds 46 items, with 1 at the front.
			lista.Insert(0, 1);

			for (int i = 0; i < lista.Count; i++)
			{
				if (lista[i] > 20)
				{
					lista.RemoveAt(i);
					// RemoveAt shifts later items down one place. Stepping i back makes the loop
					// check the item that moved into slot i, which would otherwise be skipped.
					i--;
				}
			}

			// Only values of 20 or less remain, so the -1 values and zeros sort to the front.
			lista.Sort();

			// Zapis do etykiety
			string info = "Elementy listy: ";
			foreach (int numer in lista) info += numer + " ";
			Label7.Text = info;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button26
		/// </summary>
		protected void Button26_Click(object sender, EventArgs e)
		{
			// Keys stay ordered by the default string comparer. Add throws ArgumentException on a
			// duplicate key.
			SortedList<String, String> plid = new SortedList<string, string>();
			plid.Add("Sting", "Gordon Matthew Sumner");
			plid.Add("Bolesław Prus", "Aleksander Głowacki");
			plid.Add("Pola Negri", "Barbara Apolonia Chałupiec");
			plid.Add("John Wayne", "Marion Michael Morrison");
			plid.Add("Chico", "Leonard Marx");
			plid.Add("Harpo", "Arthur Marx");
			plid.Add("Groucho", "Julius Marx");
			plid.Add("Bono", "Paul Hewson");
			plid.Add("Ronaldo", "Luiz Nazario de Lima");
			plid.Add("Madonna", "Madonna Louise Veronica Ciccone");
			plid.Add("Gabriela Zapolska", "Maria G. Śnieżko-Błocka");

			// Odwołanie do właściwości
			string zawartosc = "Zawartość listy:<br />";
			foreach (KeyValuePair<string, string> kp in plid)
			{
				zawartosc += kp.Key + " - " + kp.Value + "<br />";
			}
			Label7.Text = zawartosc;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button27
		/// </summary>
		protected void Button27_Click(object sender, EventArgs e)
		{
			int n = 10;
			// The constructor argument only sets the initial capacity. The queue and stack start
			// empty.
			Queue<int> lista1 = new Queue<int>(n);
			Stack<int> lista2 = new Stack<int>(n);
			for (int i = 0; i < n; i++)
			{
				lista1.Enqueue(i);
				lista2.Push(i);
			}

			string info = "Elementy zdjęte z kolejki (" + lista1.Count + " elementów): ";
			// Count is read before dequeuing, so the header shows 10. The queue returns 0 to 9 in
			// order, and the stack below returns 9 down to 0.
			for (int i = 0; i < n; i++) info += lista1.Dequeue().ToString() + " ";
			info += "<br />Elementy zdjęte ze stosu (" + lista2.Count + " elementów): ";
			for (int i = 0; i < n; i++) info += lista2.Pop().ToString() + " ";
			Label7.Text = info;
		}

		#endregion

		#region Tablice o zmiennym rozmiarze, pomiń

		private int Suma(params int[] lista)
		{
			// Both calls from Button28 report 3 arguments. The params form builds the same array
			// as the explicit one.
			Label7.Text += "<br />Liczba argumentów: " + lista.Length;
			int s = 0;
			foreach (int n in lista)
				s += n;
			return s;
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button28
		/// </summary>
		protected void Button28_Click(object sender, EventArgs e)
		{
			int s = Suma(new int[] { 1, 2, 3 });
			int r = Suma(1, 2, 3);
			Label7.Text += "<br />Suma: " + r;
		}

		#endregion

		#region Pomiń, przykład iteratora

		/// <summary>
		/// The iterator body, including new Random, runs only when the result is enumerated. Each
		/// enumeration produces new numbers.
		/// </summary>
		private IEnumerable<int> metoda(int rozmiar)
		{
			Random rnd = new Random();
			for (int i = 0; i < rozmiar; i++)
				yield return rnd.Next();
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button29
		/// </summary>
		protected void Button29_Click(object sender, EventArgs e)
		{
			var l = metoda(10);
			// ToArray enumerates once, so tab keeps one fixed set of numbers.
			var tab = l.ToArray();
			string res = "";
			foreach (int i in tab)
				res += i + "<br />";
			Label7.Text = res;
		}

		#endregion

		#region Pomiń, inicjowanie bezpośrednie

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button30
		/// </summary>
		protected void Button30_Click(object sender, EventArgs e)
		{
			Button bt = new Button
			{
				Text = "Przycisk",
				BackColor = Color.Green
			};

			Panel2.Controls.Add(bt);


			int[] z1 = new int[6] { 5, 4, 3, 2, 1, 0 };
			Int64[] z2 = new Int64[6] { 5, 4, 3, 2, 1, 0 };
			string[] z3 = new string[5] { "Velmelio", "Cydedex", "Sensus", "Septem", "Editio" };
			Single[] z4 = new Single[5] { 1f, .75f, .5f, .25f, 0f };
			double[] z5 = new double[5] { 1d, .75d, .5d, .25d, 0d };
			List<String> z6 = new List<string> { "Velmelio", "Cydedex", "Sensus", "Septem", "Editio" };
		}

		#endregion

		#region Pomiń, LINQ

		private class Osoba
		{
			public int Id;
			public String Imię;
			public String Nazwisko;
			public int NumerTelefonu;
			public int Wiek;
		}

		/// <summary>
		/// This field initializer runs for every page instance, so each request starts from these
		/// six people.
		/// </summary>
		List<Osoba> listaOsob = new List<Osoba>()
	{
		new Osoba() {Id=1, Imię = "Tomasz", Nazwisko = "Telvatix", NumerTelefonu = 5550104, Wiek = 39},
		new Osoba() {Id=2, Imię = "Piotr", Nazwisko = "Velrato", NumerTelefonu = 5550100, Wiek = 29},
		new Osoba() {Id=3, Imię = "Marek", Nazwisko = "Zalmetor", NumerTelefonu = 5550101, Wiek = 26},
		new Osoba() {Id=4, Imię = "Marek", Nazwisko = "Meldanix", NumerTelefonu = 5550102, Wiek = 26},
		new Osoba() {Id=5, Imię = "Adam", Nazwisko = "Kowalski", NumerTelefonu = 5550103, Wiek = 6},
		new Osoba() {Id=6, Imię = "Ewa", Nazwisko = "Kowalska", NumerTelefonu = 5550105, Wiek = 11}
	};

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button31
		/// </summary>
		protected void Button31_Click(object sender, EventArgs e)
		{
			// The query is deferred. foreach, Max, Average, Sum and Single each enumerate it again
			// from listaOsob.
			var listaOsobPelnoletnich = listaOsob.Where(osoba => osoba.Wiek >= 18).OrderBy(osoba => osoba.Wiek);

			List<Osoba> listaOsobPelnoletnich5 = listaOsobPelnoletnich.ToList<Osoba>();

			string info = "<b>Lista osób pełnoletnich:</b><br />";
			foreach (var osoba in listaOsobPelnoletnich)
				info += osoba.Imię + " " + osoba.Nazwisko + "<br />";
			Label8.Text = info;

			Label8.Text += "<p>Wiek najstarszej osoby: " +
				listaOsobPelnoletnich.Max(osoba => osoba.Wiek);

			Label8.Text += "<br />Średni wiek osób pełnoletnich: " +
				listaOsobPelnoletnich.Average(osoba => osoba.Wiek);

			Label8.Text += "<br />Suma lat osób pełnoletnich: " +
				listaOsobPelnoletnich.Sum(osoba => osoba.Wiek);

			// Single throws unless exactly one person matches. The adult ages are 39, 29, 26 and
			// 26, so only age 39 matches.
			Osoba najstarszaOsoba =
				listaOsobPelnoletnich.Single<Osoba>(osoba1 => osoba1.Wiek ==
					listaOsobPelnoletnich.Max(osoba => osoba.Wiek));

			Label8.Text += "<p>Najstarsza osoba: " + najstarszaOsoba.Imię + " " +
				najstarszaOsoba.Nazwisko + " (" + najstarszaOsoba.Wiek + ")";

			// Every adult is at least 26, so wszyscyPowyzej18 is true. Any over the whole list is also true.
			bool wszyscyPowyzej18 = listaOsobPelnoletnich.All(osoba => osoba.Wiek > 18);
			bool ktosPowyzej18 = listaOsob.Any(osoba => osoba.Wiek > 18);

			var listaOsobPogrupowanych = listaOsob.GroupBy(osoba => osoba.Nazwisko)
				.Select(grupa => grupa);

			info = "<b>Lista osób pogrupowanych nazwiskami:</b><br />";
			foreach (var grupa in listaOsobPogrupowanych)
			{
				info = info + "Grupa osób o nazwisku " + grupa.Key + "<br />";
				foreach (var osoba in grupa)
					info += osoba.Imię + " " + osoba.Nazwisko + "<br />";
				info += "<br />";
			}
			Label8.Text += "<p>" + info;


			var listaFB =
				from osoba in listaOsob
				where osoba.Wiek >= 18
				orderby osoba.Wiek
				select new { Id = osoba.Imię, Nazwisko = osoba.Nazwisko, Wiek = osoba.Wiek };

			var listaFK =
				from osoba in listaOsob
				where osoba.Imię.EndsWith("a")
				select new { Id = osoba.Imię, Nazwisko = osoba.Nazwisko, Wiek = osoba.Wiek };

			// Suma zbiorów (z powtórzeniami)
			var listaK = listaFB.Concat(listaFK);

			// Suma zbiorów z wyeliminowaniem powtórzeń
			var listaL2 = listaFB.Concat(listaFK).Distinct();
			// Anonymous types compare by all property values. Union and Distinct remove duplicates
			// that way, while Concat keeps them. The adults are Tomasz, Piotr and two Mareks, and
			// only Ewa (11) ends in "a", so Intersect is empty and Except keeps all four adults.
			var listaL = listaFB.Union(listaFK);

			var listaM = listaFB.Intersect(listaFK);
			var listaN = listaFB.Except(listaFK);

			// Osoby oraz ich numery telefonów
			var osoby = from osoba in listaOsob select new { Id = osoba.Id, NumerTelefonu = osoba.NumerTelefonu };

			// Osoby oraz ich personalia
			var personalia = from osoba in listaOsob select new { Id = osoba.Id, Imię = osoba.Imię, Nazwisko = osoba.Nazwisko };


			// Połączenie wyników
			var polaczenie = osoby.Join(personalia,
									osoba => osoba.Id, personalia1 => personalia1.Id,
									(osoba, personalia1) => new { Id = osoba.Id, Imię = personalia1.Imię, Nazwisko = personalia1.Nazwisko, NumerTelefonu = osoba.NumerTelefonu });
		}

		/// <summary>
		/// Przetwarzanie naciśnięcia przycisku Button32
		/// </summary>
		protected void Button32_Click(object sender, EventArgs e)
		{
			var posortowaniPelnoletni =
					from osoba in listaOsob
					where osoba.Wiek >= 18
					orderby osoba.Wiek
					select osoba;

			// This select builds new Osoba copies, so changing them would not touch listaOsob.
			var lista =
					from osoba in listaOsob
					where osoba.Wiek >= 18
					orderby osoba.Wiek
					select new Osoba
					{
						Id = osoba.Id,
						Imię = osoba.Imię,
						Nazwisko = osoba.Nazwisko,
						NumerTelefonu = osoba.NumerTelefonu,
						Wiek = osoba.Wiek
					};

			// select osoba yields the objects stored in listaOsob. First returns Marek Zalmetor
			// (26), the first of two age-26 people, because OrderBy is stable.
			Osoba najmlodszyOsoba = posortowaniPelnoletni.First<Osoba>();

			// These assignments change the shared list item. The foreach below re-runs the query
			// and sees Jan Kowalski at age 24, still first.
			najmlodszyOsoba.Imię = "Jan";
			najmlodszyOsoba.Nazwisko = "Kowalski";
			najmlodszyOsoba.Wiek = 24;

			string info = "<b>Lista osób pełnoletnich:</b><br />";
			foreach (var osoba in posortowaniPelnoletni)
				info += osoba.Imię + " " + osoba.Nazwisko + "<br />";
			Label8.Text = info;
		}

		#endregion
	}
}
