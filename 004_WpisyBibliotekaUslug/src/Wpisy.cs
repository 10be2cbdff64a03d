/*
 * Keeps entries in an in-memory list that can be loaded from and saved to an XML file. The file
 * constructor loads it at once; Dodaj appends and, when the flag is set, rewrites the whole file,
 * throwing IOException if saving fails. Saving copies any existing file to a .bak first. Wpis is
 * the data contract carried over the service.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

using System.Linq;

namespace Wpisy_BibliotekaUslug
{
public class Wpisy
{
	string nazwaPlikuXml;
	List<Wpis> wpisy = new List<Wpis>();
	public bool ZapiszDoPlikuPoKażdymDodaniuWpisu = true;
	// Wpisy tylko w pamięci: bez odczytu i zapisu pliku
	public Wpisy()
	{
		ZapiszDoPlikuPoKażdymDodaniuWpisu = false;
	}
	public Wpisy(string nazwaPlikuXml)
	{
		this.nazwaPlikuXml = nazwaPlikuXml;
		// Its false result is ignored, so a missing or unreadable file just leaves the list empty.
		CzytajZPlikuXml(nazwaPlikuXml);
	}
	public void Dodaj(Wpis nowyWpis)
	{
		wpisy.Add(nowyWpis);
		// The entry stays in the list even when the save fails and the exception is thrown.
		if (ZapiszDoPlikuPoKażdymDodaniuWpisu && !ZapiszDoPlikuXml())
			throw new IOException("Nie udało się zapisać wpisów do pliku " + nazwaPlikuXml);
	}
	// Odczytuje z pliku XML
	private bool CzytajZPlikuXml(string nazwaPlikuXml)
	{
		try
		{
			var xd = XDocument.Load(nazwaPlikuXml);
			var wczytaneWpisy =
				from wpis in xd.Descendants("Wpis")
				select new Wpis
				{
					NazwaUżytkownika = wpis.Element("NazwaUżytkownika").Value,
					Treść = wpis.Element("Treść").Value,
					Data = DateTime.Parse(wpis.Element("Data").Value),
					AdresIP = wpis.Element("AdresIP").Value
				};
			wpisy.Clear();
			// The query is deferred, so elements are read here; a missing child element makes
			// Value throw, caught below as false.
			wpisy.AddRange(wczytaneWpisy);
			return true;
		}
		catch { return false; }
	}
	public int Ilość{get{return wpisy.Count;}}
	public Wpis this[int i]
	{
		get
		{
			return wpisy[i];
		}
	}
	// Zapisuje do pliku XML
	public bool ZapiszDoPlikuXml(string nazwaPlikuXml = null)
	{
		if (nazwaPlikuXml == null) nazwaPlikuXml = this.nazwaPlikuXml;
		try
		{
			// Overwrites any earlier backup, keeping only the previous save.
			if (File.Exists(nazwaPlikuXml))
				File.Copy(nazwaPlikuXml, nazwaPlikuXml + ".bak", true);
			var xd = new XDocument(
				new XDeclaration("1.0","utf-8","yes"),
				new XElement("Wpisy",
					new XElement("DataZapisu", DateTime.Now.ToString()),
					from wpis in wpisy
					select
						new XElement("Wpis",
							new XElement("NazwaUżytkownika", wpis.NazwaUżytkownika),
							new XElement("Treść",wpis.Treść),
							new XElement("Data",wpis.Data),
							new XElement("AdresIP", wpis.AdresIP))));
			xd.Save(nazwaPlikuXml);
			return true;
		}
		catch { return false; }
	}
	public Wpis[] DoTablicy()
	{
		return wpisy.ToArray();
	}
}

[DataContract]
public struct Wpis
{
	string nazwaUżytkownika;
	string treść;
	DateTime data;
	string adresIP;
	[DataMember]
	public string NazwaUżytkownika
	{
		get { return nazwaUżytkownika; }
		set { nazwaUżytkownika = value; }
	}
	[DataMember]
	public string Treść
	{
		get { return treść; }
		set { treść = value; }
	}
	[DataMember]
	public DateTime Data
	{
		get { return data; }
		set { data = value; }
	}
	[DataMember]
	public string AdresIP
	{
		get { return adresIP; }
		set { adresIP = value; }
	}
	/// <summary>
	/// Chaining to this() zeroes all fields first, which lets the struct constructor call property
	/// setters.
	/// </summary>
	public Wpis(string nazwaUżytkownika, string treść, DateTime data, string adresIP) : this()
	{
		NazwaUżytkownika = nazwaUżytkownika;
		Treść = treść;
		Data = data;
		AdresIP = adresIP;
	}
}

}
