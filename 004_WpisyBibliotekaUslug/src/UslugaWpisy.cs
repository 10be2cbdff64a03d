/*
 * Implements the WCF contract by passing each operation to one file-backed Wpisy collection.
 */
using System.ServiceModel;

namespace Wpisy_BibliotekaUslug
{

// UslugaWpisy
// Implementacja usługi WCF

public class UslugaWpisy : IUslugaWpisy
{
	public const string nazwaPliku_WpisyXml = @"d:\wpisy.xml";
	/// <summary>
	/// Loaded from the file at construction; every add rewrites it.
	/// </summary>
	Wpisy wpisy = new Wpisy(nazwaPliku_WpisyXml) { ZapiszDoPlikuPoKażdymDodaniuWpisu = true };
	public void DodajWpis(Wpis nowyWpis)
	{
		wpisy.Dodaj(nowyWpis);
	}
	public Wpis[] PobierzWszystkieWpisy()
	{
		return wpisy.DoTablicy();
	}
	public int PobierzIloscWpisow()
	{
		return wpisy.Ilość;
	}
}

}
