/*
 * Declares the WCF contract through which clients count entries, add one, or fetch all stored
 * entries.
 */
using System.ServiceModel;

namespace Wpisy_BibliotekaUslug
{

// IUslugaWpisy
// Interfejs usługi WCF

[ServiceContract]
public interface IUslugaWpisy
{
	[OperationContract]
	int PobierzIloscWpisow();
	[OperationContract]
	void DodajWpis(Wpis nowyWpis);
	[OperationContract]
	Wpis[] PobierzWszystkieWpisy();
}

}
