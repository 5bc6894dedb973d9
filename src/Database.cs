using System;
using AlneNo.SmartBatch.Util;
using AlneNo.SmartBatch.Data;
using System.Data;
using System.Data.OleDb;

namespace  AlneNo.SmartBatch.SbAdmin
{
  /// <summary>
	/// Database.
	/// </summary>
	internal class Database
	{
    protected static string sqlDatabase = null;
    protected static string user = null;
    protected static string password = null;
    protected static string mode = null;
    protected static string source = null;
    protected static string dbName = null;
    protected static string connectionTimeout = "30";
    /// <summary>
    /// Format arguments: {0} source, {1} catalog, {2} timeout.
    /// </summary>
    internal const string oledbConnectTrusted = "Provider=SQLOLEDB;data source={0};initial catalog={1};Connect Timeout={2};Integrated Security=SSPI;";
    /// <summary>
    /// Format arguments: {0} user, {1} password, {2} catalog, {3} data source, {4} timeout.
    /// </summary>
    internal const string oledbConnectStandard = "Provider=SQLOLEDB;user id={0};password={1};initial catalog={2};data source={3};Connect Timeout={4};";
    protected static string applicationName = string.Empty;
    protected static string sql = string.Empty;
    protected static bool trusted = false;
    protected static string connect = string.Empty;
    protected static bool useTransaction = false;

    /// <summary>
    /// Shared static state: the connection behind the most recent Adapter call, closed and cleared
    /// by GetDataSet; calls are serialized by lock(typeof(Database)).
    /// </summary>
    protected static OleDbConnection adapterConnection = null;
    protected static OleDbDataAdapter adapter = null;

    /// <summary>
    /// Sql database parameter property.
    /// </summary>
    internal static string SqlDatabase
    {
      get
      {
        return sqlDatabase;
      }
      set
      {
        sqlDatabase = value;
      }
    }

    /// <summary>
    /// User parameter property.
    /// </summary>
    internal static string User
    {
      get
      {
        return user;
      }
      set
      {
        user = value;
      }
    }

    /// <summary>
    /// Password parameter property.
    /// </summary>
    internal static string Password
    {
      get
      {
        return password;
      }
      set
      {
        password = value;
      }
    }

    /// <summary>
    /// Mode parameter property.
    /// </summary>
    internal static string Mode
    {
      get
      {
        return mode;
      }
      set
      {
        mode = value;
      }
    }

    /// <summary>
    /// Source parameter property.
    /// </summary>
    internal static string Source
    {
      get
      {
        return source;
      }
      set
      {
        source = value;
      }
    }

    /// <summary>
    /// Application name parameter property.
    /// </summary>
    internal static string ApplicationName
    {
      get
      {
        return applicationName;
      }
      set
      {
        applicationName = value;
      }
    }

    /// <summary>
    /// Connection time out parameter property.
    /// </summary>
    internal static string ConnectionTimeout
    {
      get
      {
        return Database.connectionTimeout;
      }
      set
      {
        Database.connectionTimeout = value;
      }
    }

    /// <summary>
    /// Gets or sets the query parameter.
    /// </summary>
    internal static string Sql
    {
      get
      {
        return sql;
      }
      set
      {
        sql = value;
      }
    }

    /// <summary>
    /// Trusted parameter property.
    /// </summary>
    internal static bool Trusted
    {
      get
      {
        return Database.trusted;
      }
      set
      {
        Database.trusted = value;
      }
    }

    /// <summary>
    /// Connect string parameter property.
    /// </summary>
    internal static string Connect
    {
      get
      {
        return Database.connect;
      }
      set
      {
        Database.connect = value;
      }
    }

    //************* Static methods *************

    internal static int ExecuteNonQuery(string sql, string connect)
    {
      Database.connect = connect;
      // The connection is opened before the try, so a failed Open leaves it undisposed and the
      // exception propagates to the caller.
      OleDbConnection connection = new OleDbConnection(connect);
      OleDbCommand command = new OleDbCommand(sql, connection);
      connection.Open();
      int rowsUpdated = 0;

      try
      {
        MyTrace.WriteLineInfo(sql);
        rowsUpdated = command.ExecuteNonQuery();
      }
      finally
      {
        connection.Close();
        connection.Dispose();
      }

      return rowsUpdated;
    }

    /// <summary>
    /// Get the ADO.NET DataSet.
    /// Sql command may be an SQL string or stored procedure.
    /// Method fills a data set from the SQL, and returns it.
    /// </summary>
    /// <param name="sql">Sql string.</param>
    /// <param name="connect">Connect string.</param>
    internal static DataSet GetDataSet(string sql, string connect)
    {
      // The lock serializes callers because adapter and adapterConnection are static and are
      // overwritten on each call.
      lock (typeof(Database))
      {
        DataSet dataset = null;
        int count = 0;

        // Up to three attempts, five seconds apart; success sets count to Int32.MaxValue to leave
        // the loop. The third failure is thrown to the caller.
        do
        {
          try
          {
            MyTrace.WriteLineInfo(sql);
            adapter = Database.Adapter(sql, connect);
            dataset = new DataSet();
            adapter.Fill(dataset);
            count = Int32.MaxValue;
          }
          catch (Exception e)
          {
            MyTrace.WriteLineErrorEx(e.Message, e);
            System.Threading.Thread.Sleep(5000);
            ++count;
            if (count == 3)
              throw;
          }
          finally
          {
            //	check for existence of adapter in addition to calling Dispose.
            if (adapter != null)
            {
              adapter.Dispose();
            }

            if (Database.adapterConnection != null)
            {
              Database.adapterConnection.Close();
              // Clearing the static reference marks the connection as released for the next call.
              Database.adapterConnection = null;
            }
          }
        }
        while (count < 3);

        return dataset;
      }
    }

    /// <summary>
    /// Get the ADO.NET DataSet.
    /// Sql command may be an SQL string or stored procedure.
    /// Method fills a data set from the SQL, and returns it.
    /// </summary>
    /// <param name="adapter">OleDbDataAdapter</param>
    /// <param name="sql">Sql string.</param>
    internal static DataSet GetDataSet(OleDbDataAdapter adapter, string sql)
    {
      lock (typeof(Database))
      {
        DataSet dataset = null;

        try
        {
          MyTrace.WriteLineInfo(sql);
          // The sql argument replaces the adapter's command text before the fill.
          adapter.SelectCommand.CommandText = sql;
          dataset = new DataSet();
          adapter.Fill(dataset);
          // On failure the adapter is not disposed here; the caller's adapter keeps its
          // connection.
          adapter.Dispose();
        }
        catch (Exception e)
        {
          MyTrace.WriteLineErrorEx(e.Message, e);

        }
        finally
        {
          if (Database.adapterConnection != null)
          {
            Database.adapterConnection.Close();
            Database.adapterConnection = null;
          }
        }

        // Returns null when Fill fails.
        return dataset;
      }
    }

    internal static bool CheckAccess(ref string message, string connect)
    {
      OleDbConnection c = null;

      try
      {
        c = Database.Connection(connect);
        c.Open();
        c.Close();
        return true;
      }
      catch (OleDbException oe)
      {
        message = oe.Message;
        MyTrace.WriteLineErrorEx(oe.Message, oe);
      }
      catch (Exception e)
      {
        message = e.Message;
        MyTrace.WriteLineErrorEx(e.Message, e);
      }
      finally
      {
        // Closes the connection only if Open succeeded but Close was not reached.
        if (c != null && c.State != ConnectionState.Closed)
        {
          c.Close();
        }
      }

      return false;
    }

    /// <summary>
    /// Validates connect parameters.
    /// Returns success when able to open a connection and close the connection.
    /// </summary>
    /// <param name="connect">Connect string.</param>
    /// <param name="message">Error message for failure or success message when connect was valid.</param>
    /// <returns>True when connect successful, false when unssucessful.</returns>
    internal static bool ValidateConnection(string connect, int timeout, ref string message)
    {
      try
      {
        Database.Connect = connect;
        // The timeout is appended directly after the caller's string, so connect must end with ';'
        // for the result to parse, e.g. "...;" + "timeout=15;".
        string extendedConnect = "{0}timeout={1};";
        System.Text.StringBuilder sb = new System.Text.StringBuilder().Append(System.Environment.NewLine).Append(System.Environment.NewLine).
        Append("With connecting string: ").Append(connect);
        OleDbConnection cn = new OleDbConnection(string.Format(extendedConnect, connect, timeout.ToString()));
        cn.Open();
        string myMessage = "Connected to: ({0}) database ({1}) version ({2}) successfully.{3}";
        message = string.Format(myMessage, cn.DataSource, cn.Database, cn.ServerVersion, sb.ToString());
        cn.Close();
        return true;
      }
      catch (Exception e)
      {
        message = e.Message;
        // The caller receives the exception text in message; the connection opened before a
        // failure is not closed.
        return false;
      }
    }

    /// <summary>
    /// Returns an OLEDB connection.
    /// Caller must Open and Close the connection.
    /// </summary>
    internal static OleDbConnection Connection(string connect)
    {
      Database.Connect = connect;
      return new OleDbConnection(Database.connect);
    }

    /// <summary>
    /// Returns an OLEDB connection.
    /// Caller must Open and Close the connection.
    /// </summary>
    internal static OleDbDataAdapter Adapter(string sql, string connect)
    {
      Database.Connect = connect;
      // The connection is kept in the static field so GetDataSet can close it after Fill.
      adapterConnection = Database.Connection(connect);
      return new OleDbDataAdapter(sql, adapterConnection);
    }

    /// <summary>
    /// ADO.NET Cmd.
    /// Caller must Open and Close the connection.
    /// </summary>
    internal static OleDbCommand Command(string Sql, string connect)
    {
      Database.Connect = connect;
      return new OleDbCommand(Sql, Database.Connection(connect));
    }

    /// <summary>
    /// Constructor for Database.
    /// After calling Database(), Application, Source and User information 
    /// must be set by the caller.
    /// </summary>
    internal static Database SbDatabase()
    {
      return new Database();
    }
	}
}
