// Stand-in for the framework's persistence layer (Dot.StreamObject), not the maker's code: only the
// members the screen calls, with persistence handed to SQLite through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Dot.StreamObject
{
	/// <summary>
	/// One unit of work on the SQLite file named by DbName. A Writeable context holds one connection
	/// and transaction until Commit, RollBack or Close; a read context opens the file for each
	/// statement only, so it never holds the database open between calls.
	/// </summary>
	public class StreamContext
	{
		private readonly string _DbName;
		private SqliteConnection _Connection;
		private SqliteTransaction _Transaction;
		public bool Writeable = false;

		public StreamContext(string cDbName)
		{
			_DbName = cDbName;
		}

		/// <summary>Runs a SELECT; values bind to @p0, @p1, ... in order.</summary>
		public List<VContexts> Query(string cSql, params object[] oValues)
		{
			List<VContexts> lRows = new List<VContexts>();
			Run(cSql, oValues, oCommand =>
			{
				using (SqliteDataReader oReader = oCommand.ExecuteReader())
					while (oReader.Read())
					{
						VContexts oRow = new VContexts();
						for (int i = 0; i < oReader.FieldCount; i++)
							oRow[oReader.GetName(i)] = Convert.ToString(oReader.GetValue(i));
						lRows.Add(oRow);
					}
			});
			return lRows;
		}

		/// <summary>Runs statements that change data; gives the number of rows changed.</summary>
		public int Execute(string cSql, params object[] oValues)
		{
			int iCount = 0;
			Run(cSql, oValues, oCommand => iCount = oCommand.ExecuteNonQuery());
			return iCount;
		}

		private void Run(string cSql, object[] oValues, Action<SqliteCommand> oAction)
		{
			SqliteConnection oConnection = _Connection ?? new SqliteConnection("Data Source=" + _DbName + ";Version=3;");
			if (oConnection.State != System.Data.ConnectionState.Open) oConnection.Open();
			try
			{
				if (Writeable)
				{
					_Connection = oConnection;
					if (_Transaction == null) _Transaction = oConnection.BeginTransaction();
				}
				using (SqliteCommand oCommand = new SqliteCommand(cSql, oConnection, _Transaction))
				{
					for (int i = 0; i < oValues.Length; i++)
						oCommand.Parameters.AddWithValue("@p" + i, oValues[i]);
					oAction(oCommand);
				}
			}
			finally
			{
				if (_Connection == null) oConnection.Close();
			}
		}

		public void Commit()
		{
			if (_Transaction != null) _Transaction.Commit();
			_Transaction = null;
		}

		public void RollBack()
		{
			if (_Transaction != null) _Transaction.Rollback();
			_Transaction = null;
		}

		/// <summary>Ends the context: what was not committed is dropped.</summary>
		public void Close()
		{
			RollBack();
			if (_Connection != null) _Connection.Close();
			_Connection = null;
		}
	}

	/// <summary>One row of named values; a missing name reads as "".</summary>
	public class VContexts
	{
		private readonly Dictionary<string, string> _Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public readonly List<string> Names = new List<string>();

		public string this[string cName]
		{
			get { return getValue(cName); }
			set
			{
				if (!_Values.ContainsKey(cName)) Names.Add(cName);
				_Values[cName] = value ?? "";
			}
		}

		public string getValue(string cName)
		{
			string cValue;
			return _Values.TryGetValue(cName, out cValue) ? cValue : "";
		}

		public int getInteger(string cName)
		{
			int iValue;
			int.TryParse(getValue(cName), out iValue);
			return iValue;
		}

		public bool getBoolean(string cName)
		{
			return IsTrue(getValue(cName));
		}

		internal static bool IsTrue(string cValue)
		{
			return Array.IndexOf(new[] { "1", "Y", "YES", "TRUE" }, cValue.ToUpperInvariant()) >= 0;
		}
	}

	/// <summary>A rule broken by the user's data: Name is where, Logistic what, Refx the value.</summary>
	public class LogisticException : Exception
	{
		public string Name;
		public string Logistic;
		public string Refx;

		public LogisticException(string cName, string cLogistic, string cRefx) : base(cLogistic)
		{
			Name = cName;
			Logistic = cLogistic;
			Refx = cRefx;
		}
	}

	/// <summary>The log: one line a call, on the standard error stream.</summary>
	public static class ZZTrace
	{
		public static void Debug(string cFile, string cMessage)
		{
			Console.Error.WriteLine(cFile + " DEBUG " + cMessage);
		}

		public static void Error(string cFile, object oError)
		{
			Console.Error.WriteLine(cFile + " ERROR " + oError);
		}
	}

	public class EntityObject
	{
	}

	/// <summary>Maps an entity property to a table column.</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AttributeMapping : Attribute
	{
		public string TableName = "";
		public string ColumnName = "";
	}
}
