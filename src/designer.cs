/*
 * Maps the `epidemic` database for LINQ to SQL: the data context opens a connection and exposes
 * the `dbo.Victim` table, and `Victim` maps each row's columns to properties through attributes
 * read by a shared attribute mapping source. Every property setter compares the new value with the
 * stored one and, only when they differ, raises `PropertyChanging` before writing the field and
 * `PropertyChanged` after it. The context subscribes to these events on entities it tracks, so
 * setting properties on a queried `Victim` is what lets `SubmitChanges` find and write the edits.
 */
namespace WebApplication1
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="epidemic")]
	public class epidemicDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One static instance is shared by every context built through a constructor that takes no
		/// mapping source, so the model derived from the attributes is reused rather than rebuilt
		/// for each context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		/// <summary>
		/// Reads the connection string entry named `ConnectionString` from configuration; if that
		/// entry is absent, the indexer yields null and reading `.ConnectionString` throws before
		/// any connection is attempted.
		/// </summary>
		public epidemicDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString, mappingSource)
		{
		}
		
		public epidemicDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public epidemicDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Here the parameter shadows the static field, so the caller's mapping source replaces the
		/// attribute-based one.
		/// </summary>
		public epidemicDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public epidemicDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<Victim> Victims
		{
			get
			{
				// The context hands back its table object for `Victim`; queries composed on it
				// become SQL and run only when enumerated.
				return this.GetTable<Victim>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Victim")]
	public class Victim : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One reusable instance with an empty property name, since the changing notification never
		/// says which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VictimId;
		
		private string _Firstname;
		
		private string _Lastname;
		
		private string _Location;
		
		private string _Sex;
		
		private string _DateOfBirth;
		
		private string _Symptom1;
		
		private string _Symptom2;
		
		private string _Symptom3;
		
		private string _Symptom4;
		
		private string _Age;
		
		public Victim()
		{
		}
		
		/// <summary>
		/// The database assigns the key, and `AutoSync.OnInsert` copies the generated value back
		/// into `_VictimId` after an insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VictimId", AutoSync=AutoSync.OnInsert, DbType="int", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VictimId
		{
			get
			{
				return this._VictimId;
			}
			set
			{
				// Assigning an equal value raises no events, so the entity is not marked as
				// modified.
				if ((this._VictimId != value))
				{
					// Raised before the field is overwritten, so a tracking context can still
					// capture the original value.
					this.SendPropertyChanging();
					this._VictimId = value;
					this.SendPropertyChanged("VictimId");
				}
			}
		}
		
		/// <summary>
		/// `NChar(10)` is fixed width, so values read back are padded with trailing spaces to ten
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Firstname", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string Firstname
		{
			get
			{
				return this._Firstname;
			}
			set
			{
				if ((this._Firstname != value))
				{
					this.SendPropertyChanging();
					this._Firstname = value;
					this.SendPropertyChanged("Firstname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Lastname", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string Lastname
		{
			get
			{
				return this._Lastname;
			}
			set
			{
				if ((this._Lastname != value))
				{
					this.SendPropertyChanging();
					this._Lastname = value;
					this.SendPropertyChanged("Lastname");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Location", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string Location
		{
			get
			{
				return this._Location;
			}
			set
			{
				if ((this._Location != value))
				{
					this.SendPropertyChanging();
					this._Location = value;
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sex", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string Sex
		{
			get
			{
				return this._Sex;
			}
			set
			{
				if ((this._Sex != value))
				{
					this.SendPropertyChanging();
					this._Sex = value;
					this.SendPropertyChanged("Sex");
				}
			}
		}
		
		/// <summary>
		/// The date is stored and exposed as text, not as a date type, so no date validation or
		/// conversion happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOfBirth", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string DateOfBirth
		{
			get
			{
				return this._DateOfBirth;
			}
			set
			{
				if ((this._DateOfBirth != value))
				{
					this.SendPropertyChanging();
					this._DateOfBirth = value;
					this.SendPropertyChanged("DateOfBirth");
				}
			}
		}
		
		/// <summary>
		/// No `DbType` is given, so the column's SQL type is not fixed by this mapping;
		/// `CanBeNull=false` still declares it non-nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Symptom1", CanBeNull=false)]
		public string Symptom1
		{
			get
			{
				return this._Symptom1;
			}
			set
			{
				if ((this._Symptom1 != value))
				{
					this.SendPropertyChanging();
					this._Symptom1 = value;
					this.SendPropertyChanged("Symptom1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Symptom2", CanBeNull=false)]
		public string Symptom2
		{
			get
			{
				return this._Symptom2;
			}
			set
			{
				if ((this._Symptom2 != value))
				{
					this.SendPropertyChanging();
					this._Symptom2 = value;
					this.SendPropertyChanged("Symptom2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Symptom3", CanBeNull=false)]
		public string Symptom3
		{
			get
			{
				return this._Symptom3;
			}
			set
			{
				if ((this._Symptom3 != value))
				{
					this.SendPropertyChanging();
					this._Symptom3 = value;
					this.SendPropertyChanged("Symptom3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Symptom4", CanBeNull=false)]
		public string Symptom4
		{
			get
			{
				return this._Symptom4;
			}
			set
			{
				if ((this._Symptom4 != value))
				{
					this.SendPropertyChanging();
					this._Symptom4 = value;
					this.SendPropertyChanged("Symptom4");
				}
			}
		}
		
		/// <summary>
		/// The age is held as fixed-width text rather than a number, so ordering or comparing on it
		/// is textual.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Age", DbType="NChar(10) NOT NULL", CanBeNull=false)]
		public string Age
		{
			get
			{
				return this._Age;
			}
			set
			{
				if ((this._Age != value))
				{
					this.SendPropertyChanging();
					this._Age = value;
					this.SendPropertyChanged("Age");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared empty-name arguments, so listeners learn only that some property is
		/// about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new arguments on each call, carrying the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
