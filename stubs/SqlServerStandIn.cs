// Stand-in for SQL Server: a DbConnection for epidemicDataContext that runs on SQLite
// the T-SQL that LINQ to SQL sends, rewriting what SQLite lacks.
namespace Stubs
{
	using System.Data;
	using System.Data.Common;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;

	public class SqlServerStandIn : DbConnection
	{

		private SqliteConnection sqlite;

		public SqlServerStandIn(string sqliteConnectionString)
		{
			this.sqlite = new SqliteConnection(sqliteConnectionString);
		}

		public override string ConnectionString
		{
			get
			{
				return this.sqlite.ConnectionString;
			}
			set
			{
				this.sqlite.ConnectionString = value;
			}
		}

		public override string Database
		{
			get
			{
				return this.sqlite.Database;
			}
		}

		public override string DataSource
		{
			get
			{
				return this.sqlite.DataSource;
			}
		}

		public override string ServerVersion
		{
			get
			{
				return this.sqlite.ServerVersion;
			}
		}

		public override ConnectionState State
		{
			get
			{
				return this.sqlite.State;
			}
		}

		public override void ChangeDatabase(string databaseName)
		{
			this.sqlite.ChangeDatabase(databaseName);
		}

		public override void Open()
		{
			this.sqlite.Open();
		}

		public override void Close()
		{
			this.sqlite.Close();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new Transaction(this, this.sqlite.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return new Command(this, this.sqlite.CreateCommand());
		}

		// SQLite has no dbo schema, no SCOPE_IDENTITY, no TOP and no IDENTITY columns.
		private static string Rewrite(string sql)
		{
			sql = sql.Replace("[dbo].", string.Empty);
			sql = sql.Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", ";SELECT last_insert_rowid()");
			// Only a TOP at the very start of the whole text is rewritten, because without
			// Multiline the ^ and $ anchor to the entire string. For example, "SELECT TOP (1) x
			// FROM t" becomes "SELECT x FROM t LIMIT 1". A TOP inside a subquery reaches SQLite
			// unchanged and fails there, unlike SQL Server, which accepts it.
			sql = Regex.Replace(sql, @"^SELECT TOP \((.+?)\) (.*)$", "SELECT $2 LIMIT $1", RegexOptions.Singleline);
			return sql.Replace("int IDENTITY(1,1)", "INTEGER");
		}

		private class Transaction : DbTransaction
		{

			private SqlServerStandIn connection;

			internal SqliteTransaction sqlite;

			public Transaction(SqlServerStandIn connection, SqliteTransaction sqlite)
			{
				this.connection = connection;
				this.sqlite = sqlite;
			}

			protected override DbConnection DbConnection
			{
				get
				{
					return this.connection;
				}
			}

			public override IsolationLevel IsolationLevel
			{
				get
				{
					return this.sqlite.IsolationLevel;
				}
			}

			public override void Commit()
			{
				this.sqlite.Commit();
			}

			public override void Rollback()
			{
				this.sqlite.Rollback();
			}
		}

		private class Command : DbCommand
		{

			private SqlServerStandIn connection;

			private SqliteCommand sqlite;

			private Transaction transaction;

			public Command(SqlServerStandIn connection, SqliteCommand sqlite)
			{
				this.connection = connection;
				this.sqlite = sqlite;
			}

			public override string CommandText
			{
				get
				{
					return this.sqlite.CommandText;
				}
				set
				{
					// The getter returns the rewritten text rather than the text that was
					// assigned, unlike SqlCommand, which gives back exactly what was set.
					this.sqlite.CommandText = SqlServerStandIn.Rewrite(value);
				}
			}

			public override int CommandTimeout
			{
				get
				{
					return this.sqlite.CommandTimeout;
				}
				set
				{
					this.sqlite.CommandTimeout = value;
				}
			}

			public override CommandType CommandType
			{
				get
				{
					return this.sqlite.CommandType;
				}
				set
				{
					this.sqlite.CommandType = value;
				}
			}

			public override UpdateRowSource UpdatedRowSource
			{
				get
				{
					return this.sqlite.UpdatedRowSource;
				}
				set
				{
					this.sqlite.UpdatedRowSource = value;
				}
			}

			public override bool DesignTimeVisible
			{
				get
				{
					return this.sqlite.DesignTimeVisible;
				}
				set
				{
					this.sqlite.DesignTimeVisible = value;
				}
			}

			protected override DbConnection DbConnection
			{
				get
				{
					return this.connection;
				}
				set
				{
					this.connection = (SqlServerStandIn)value;
					this.sqlite.Connection = this.connection.sqlite;
				}
			}

			protected override DbTransaction DbTransaction
			{
				get
				{
					return this.transaction;
				}
				set
				{
					this.transaction = (Transaction)value;
					this.sqlite.Transaction = this.transaction?.sqlite;
				}
			}

			protected override DbParameterCollection DbParameterCollection
			{
				get
				{
					return this.sqlite.Parameters;
				}
			}

			protected override DbParameter CreateDbParameter()
			{
				return this.sqlite.CreateParameter();
			}

			protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
			{
				return this.sqlite.ExecuteReader(behavior);
			}

			public override int ExecuteNonQuery()
			{
				return this.sqlite.ExecuteNonQuery();
			}

			public override object ExecuteScalar()
			{
				return this.sqlite.ExecuteScalar();
			}

			public override void Prepare()
			{
				this.sqlite.Prepare();
			}

			public override void Cancel()
			{
				this.sqlite.Cancel();
			}
		}
	}
}
