// Stand-in for System.Data.OleDb with the Jet provider (Mono does not implement OleDb). Plain, written
// from the callers: compiled into each program that uses it (its types win over System.Data's), it runs
// the programs' SQL on an in-memory SQLite database through Mono.Data.Sqlite. The database named by
// "Data Source" (a .mdb) is loaded from the plain SQL script beside it: "<name>.mdb.sql".
// Jet's DISTINCTROW is dropped (on one table it is plain SELECT); [brackets] and ? parameters are SQLite's too.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType
	{
		Date = 7
	}

	public sealed class OleDbConnection : IDisposable
	{
		internal SqliteConnection sqlite;

		public OleDbConnection() { }

		public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

		public string ConnectionString { get; set; }

		public ConnectionState State
		{
			get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		/// <summary>Loads the database's script into a fresh in-memory SQLite database.</summary>
		public void Open()
		{
			Match m = Regex.Match(ConnectionString ?? "", "Data Source\\s*=\\s*(\"([^\"]*)\"|([^;]*))", RegexOptions.IgnoreCase);
			string file = (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value).Trim().Replace('\\', '/');
			string script = File.ReadAllText(file + ".sql");
			sqlite = new SqliteConnection("Data Source=:memory:");
			sqlite.Open();
			using (SqliteCommand load = new SqliteCommand(script, sqlite))
				load.ExecuteNonQuery();
		}

		public void Close()
		{
			if (sqlite != null)
				sqlite.Dispose();
			sqlite = null;
		}

		public void Dispose() { Close(); }
	}

	public sealed class OleDbParameter
	{
		public OleDbParameter(string name, OleDbType type) { ParameterName = name; OleDbType = type; }

		public string ParameterName { get; set; }
		public OleDbType OleDbType { get; set; }
		public object Value { get; set; }
	}

	public sealed class OleDbParameterCollection : List<OleDbParameter>
	{
		public OleDbParameter Add(string name, OleDbType type)
		{
			OleDbParameter p = new OleDbParameter(name, type);
			Add(p);
			return p;
		}
	}

	public sealed class OleDbCommand : IDisposable
	{
		public OleDbCommand() { Parameters = new OleDbParameterCollection(); }

		public OleDbCommand(string commandText, OleDbConnection connection) : this()
		{
			CommandText = commandText;
			Connection = connection;
		}

		public string CommandText { get; set; }
		public OleDbConnection Connection { get; set; }
		public OleDbParameterCollection Parameters { get; private set; }

		/// <summary>The SQLite command for the open connection: Jet SQL made SQLite's, ? bound by position.</summary>
		internal SqliteCommand ToSqlite()
		{
			if (Connection == null || Connection.sqlite == null)
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
			string sql = Regex.Replace(CommandText, "\\bDISTINCTROW\\b", "", RegexOptions.IgnoreCase);
			SqliteCommand cmd = new SqliteCommand(sql, Connection.sqlite);
			foreach (OleDbParameter p in Parameters)
			{
				object v = p.Value;
				if (v is DateTime)
					v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
				cmd.Parameters.Add(new SqliteParameter { Value = v });
			}
			return cmd;
		}

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(ToSqlite().ExecuteReader());
		}

		public void Dispose() { }
	}

	public sealed class OleDbDataReader : IDisposable
	{
		readonly SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader) { this.reader = reader; }

		public bool Read() { return reader.Read(); }
		public string GetString(int i) { return (string)reader.GetValue(i); }
		public double GetDouble(int i) { return Convert.ToDouble(reader.GetValue(i)); }
		public short GetInt16(int i) { return Convert.ToInt16(reader.GetValue(i)); }
		public void Close() { reader.Close(); }
		public void Dispose() { Close(); }
	}

	/// <summary>Fills a DataSet through Mono.Data.Sqlite's adapter, with the caller's table mappings.</summary>
	public sealed class OleDbDataAdapter : IDisposable
	{
		public OleDbDataAdapter() { TableMappings = new DataTableMappingCollection(); }

		public OleDbCommand SelectCommand { get; set; }
		public DataTableMappingCollection TableMappings { get; private set; }

		public int Fill(DataSet dataSet)
		{
			OleDbConnection conn = SelectCommand.Connection;
			bool opened = conn.State == ConnectionState.Closed;
			if (opened)
				conn.Open();
			try
			{
				using (SqliteDataAdapter a = new SqliteDataAdapter(SelectCommand.ToSqlite()))
				{
					foreach (DataTableMapping m in TableMappings)
						a.TableMappings.Add(((ICloneable)m).Clone());
					return a.Fill(dataSet);
				}
			}
			finally
			{
				if (opened)
					conn.Close();
			}
		}

		public void Dispose() { }
	}
}
