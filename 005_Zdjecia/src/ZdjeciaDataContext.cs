/*
 * LINQ to SQL mapping for the Zdjecia database: a data context exposing two tables and an entity
 * class for each. Column and table mapping comes from attributes, read through one static
 * AttributeMappingSource shared by every context instance. Zdjecie raises PropertyChanging before
 * and PropertyChanged after each real value change, so the context learns of edits for
 * SubmitChanges. Kategoria raises no notifications.
 */
#pragma warning disable 1591
namespace Zdjecia {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Zdjecia")]
	public partial class ZdjeciaDataContext : System.Data.Linq.DataContext {
		
		/// <summary>
		/// Static, so the attribute mapping is built once and reused by every context instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Reads the connection string named ZdjeciaConnectionString; if that entry is absent the
		/// indexer returns null and this line throws NullReferenceException.
		/// </summary>
		public ZdjeciaDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ZdjeciaConnectionString"].ConnectionString, mappingSource) {
		}
		
		/// <summary>
		/// Takes a connection string directly instead of reading configuration.
		/// </summary>
		public ZdjeciaDataContext(string connection) : 
				base(connection, mappingSource) {
		}
		
		/// <summary>
		/// Uses a connection the caller already holds.
		/// </summary>
		public ZdjeciaDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}
		
		/// <summary>
		/// Lets the caller supply its own mapping in place of the shared attribute mapping.
		/// </summary>
		public ZdjeciaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public ZdjeciaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public System.Data.Linq.Table<Kategoria> Kategorias {
			get {
				// Returns a queryable table; no SQL runs until it is enumerated, e.g. by Count()
				// or Max().
				return this.GetTable<Kategoria>();
			}
		}
		
		public System.Data.Linq.Table<Zdjecie> Zdjecies {
			get {
				// Same pattern for photos; Any, Where, Count and Max on this table each issue
				// their own query.
				return this.GetTable<Zdjecie>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Kategorie")]
	public partial class Kategoria {
		
		private string _NazwaKategorii;
		
		private string _NazwaPodkatalogu;
		
		public Kategoria() {
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NazwaKategorii", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string NazwaKategorii {
			get {
				return this._NazwaKategorii;
			}
			set {
				// Assigns only on a real change but raises no notification, unlike Zdjecie.
				if ((this._NazwaKategorii != value)) {
					this._NazwaKategorii = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NazwaPodkatalogu", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string NazwaPodkatalogu {
			get {
				return this._NazwaPodkatalogu;
			}
			set {
				if ((this._NazwaPodkatalogu != value)) {
					this._NazwaPodkatalogu = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Zdjecia")]
	public partial class Zdjecie : INotifyPropertyChanging, INotifyPropertyChanged {
		
		/// <summary>
		/// One shared instance with an empty property name, reused for every PropertyChanging
		/// event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _ŚcieżkaPliku;
		
		private string _ŚcieżkaPlikuMiniatury;
		
		private string _NazwaUżytkownika;
		
		private string _Kategoria;
		
		private System.DateTime _DataUmieszczeniaWZbiorze;
		
		private bool _Publiczne;
		
		private string _Opis;
		
		private int _Szerokość;
		
		private int _Wysokość;
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before the field changes, so a listener can record the old value first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
		    if ((PropertyChanging != null))
		    {
		               PropertyChanging(this, emptyChangingEventArgs);
		    }
		}

		/// <summary>
		/// Raised after the field changes and names the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
		    if ((PropertyChanged != null))
		    {
		               PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		    }
		}
		public Zdjecie() {
		}
		
		/// <summary>
		/// IsPrimaryKey makes ID the identity LINQ to SQL tracks and uses in update and delete
		/// statements; it is not database-generated, so callers must set it, as the upload page
		/// does with maximum plus one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ID {
			get {
				return this._ID;
			}
			set {
				// Comparing first means assigning an equal value raises no events and leaves the
				// entity unchanged.
				if ((this._ID != value)) {
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Absolute disk path of the original upload; NVarChar(MAX) lets a path of any length fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ŚcieżkaPliku", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ŚcieżkaPliku {
			get {
				return this._ŚcieżkaPliku;
			}
			set {
				if ((this._ŚcieżkaPliku != value)) {
					this.SendPropertyChanging();
					this._ŚcieżkaPliku = value;
					this.SendPropertyChanged("ŚcieżkaPliku");
				}
			}
		}
		
		/// <summary>
		/// App-relative thumbnail path, stored in the form used as an image URL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ŚcieżkaPlikuMiniatury", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ŚcieżkaPlikuMiniatury {
			get {
				return this._ŚcieżkaPlikuMiniatury;
			}
			set {
				if ((this._ŚcieżkaPlikuMiniatury != value)) {
					this.SendPropertyChanging();
					this._ŚcieżkaPlikuMiniatury = value;
					this.SendPropertyChanged("ŚcieżkaPlikuMiniatury");
				}
			}
		}
		
		/// <summary>
		/// Name of the uploading user, taken from the request identity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NazwaUżytkownika", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string NazwaUżytkownika {
			get {
				return this._NazwaUżytkownika;
			}
			set {
				if ((this._NazwaUżytkownika != value)) {
					this.SendPropertyChanging();
					this._NazwaUżytkownika = value;
					this.SendPropertyChanged("NazwaUżytkownika");
				}
			}
		}
		
		/// <summary>
		/// Category stored as plain text; this mapping declares no association to the Kategorie
		/// table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kategoria", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string Kategoria {
			get {
				return this._Kategoria;
			}
			set {
				if ((this._Kategoria != value)) {
					this.SendPropertyChanging();
					this._Kategoria = value;
					this.SendPropertyChanged("Kategoria");
				}
			}
		}
		
		/// <summary>
		/// Time the record was created, set from DateTime.Now on upload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DataUmieszczeniaWZbiorze", DbType="DateTime NOT NULL")]
		public System.DateTime DataUmieszczeniaWZbiorze {
			get {
				return this._DataUmieszczeniaWZbiorze;
			}
			set {
				if ((this._DataUmieszczeniaWZbiorze != value)) {
					this.SendPropertyChanging();
					this._DataUmieszczeniaWZbiorze = value;
					this.SendPropertyChanged("DataUmieszczeniaWZbiorze");
				}
			}
		}
		
		/// <summary>
		/// Stored as a bit; true marks the photo as public.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Publiczne", DbType="Bit NOT NULL")]
		public bool Publiczne {
			get {
				return this._Publiczne;
			}
			set {
				if ((this._Publiczne != value)) {
					this.SendPropertyChanging();
					this._Publiczne = value;
					this.SendPropertyChanged("Publiczne");
				}
			}
		}
		
		/// <summary>
		/// The only string column without NOT NULL, so a photo may have no description.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="NVarChar(MAX)")]
		public string Opis {
			get {
				return this._Opis;
			}
			set {
				if ((this._Opis != value)) {
					this.SendPropertyChanging();
					this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}
		
		/// <summary>
		/// Thumbnail width in pixels as computed by the upload page, at most 200.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Szerokość", DbType="Int NOT NULL")]
		public int Szerokość {
			get {
				return this._Szerokość;
			}
			set {
				if ((this._Szerokość != value)) {
					this.SendPropertyChanging();
					this._Szerokość = value;
					this.SendPropertyChanged("Szerokość");
				}
			}
		}
		
		/// <summary>
		/// Thumbnail height in pixels; together with width it keeps the original aspect ratio.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Wysokość", DbType="Int NOT NULL")]
		public int Wysokość {
			get {
				return this._Wysokość;
			}
			set {
				if ((this._Wysokość != value)) {
					this.SendPropertyChanging();
					this._Wysokość = value;
					this.SendPropertyChanged("Wysokość");
				}
			}
		}
	}
}
#pragma warning restore 1591
