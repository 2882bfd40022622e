// Stand-in for the GeneXus .NET runtime (not the real product): the data layer. Each cursor of
// a generated helper class runs on PostgreSQL through Npgsql, in one transaction per data store.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using GeneXus.Application;
using Npgsql;

namespace GeneXus.Data.NTier
{
   /// <summary>
   /// Imitates the data layer. DataStoreUtil registers a Default store whose connection string
   /// comes from the Connection-Default app setting. DataStoreProvider runs each helper cursor
   /// through that store's one lazily opened connection and transaction. A query reads all its rows
   /// into memory at execute, then readNext copies one row at a time into the caller's buffer
   /// through the helper's getResults, setting status 0, or 101 when the rows run out; an update
   /// runs once. Each statement runs inside a savepoint, so a duplicate key (SQLSTATE 23505) or a
   /// lock that is not available (55P03) becomes status 1 or 103 rather than an exception. Commit,
   /// Rollback and Close end the transaction, and the next command opens a new one.
   /// </summary>
   public interface IGxDataStore
   {
      SmartCacheProvider SmartCacheProvider { get; }
      NpgsqlCommand CreateCommand( string sql );
      void Commit( );
      void Rollback( );
      void Close( );
   }

   /* Nothing here caches query results, so an updated table leaves no cache to invalidate. */
   public class SmartCacheProvider
   {
      public void SetUpdated( string table )
      {
      }
   }

   /* A connection (setting "Connection-<name>") and its open transaction. */
   public class GxDataStore : IGxDataStore
   {
      readonly string connectionString;
      NpgsqlConnection connection;
      NpgsqlTransaction transaction;

      public GxDataStore( string connectionString )
      {
         this.connectionString = connectionString;
         SmartCacheProvider = new SmartCacheProvider();
      }

      public SmartCacheProvider SmartCacheProvider { get; private set; }

      public NpgsqlCommand CreateCommand( string sql )
      {
         if (connection == null)
         {
            connection = new NpgsqlConnection(connectionString);
            connection.Open();
         }
         if (transaction == null)
            transaction = connection.BeginTransaction();
         return new NpgsqlCommand(sql, connection, transaction);
      }

      public void Commit( )
      {
         if (transaction != null)
            transaction.Commit();
         transaction = null;
      }

      public void Rollback( )
      {
         if (transaction != null)
            transaction.Rollback();
         transaction = null;
      }

      /* What was not committed is rolled back. */
      public void Close( )
      {
         Rollback();
         if (connection != null)
            connection.Dispose();
         connection = null;
      }
   }

   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
         if (!context.DataStores.ContainsKey("Default"))
            context.DataStores["Default"] = new GxDataStore(ConfigurationManager.AppSettings["Connection-Default"]);
      }
   }

   /* One statement of a helper class: a query (its rows are read into buffers) or an update. */
   public class Cursor
   {
      public readonly string Name;
      public readonly string Sql;
      public readonly bool IsQuery;

      public Cursor( string name, string sql, bool isQuery )
      {
         Name = name;
         Sql = sql;
         IsQuery = isQuery;
      }
   }

   public interface IDataStoreHelper
   {
      Cursor[] getCursors( );
      void setParameters( int cursor, IFieldSetter stmt, Object[] parms );
      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   /* Parameters are numbered from 1 and named @p1, @p2 … in the statement. */
   public interface IFieldSetter
   {
      void SetParameter( int idx, object value );
      void setNull( int idx );
      void SetParameterBlob( int idx, string fileName );
   }

   /* Columns are numbered from 1. */
   public interface IFieldGetter
   {
      long getLong( int col );
      short getShort( int col );
      bool getBool( int col );
      string getString( int col );
      DateTime getDateTime( int col );
      string getBLOBFile( int col );
      bool wasNull( int col );
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, Object[] parms );
      void readNext( int cursor );
      int getStatus( int cursor );
      void close( int cursor );
   }

   /* Status after execute/readNext: 0 a row is in the buffers, 101 no more rows,
      1 duplicate key on insert, 103 row locked by another transaction. */
   public class DataStoreProvider : IDataStoreProvider, IFieldSetter, IFieldGetter
   {
      const string BlobFolder = "PublicTempStorage";
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly Cursor[] cursors;
      readonly Object[][] buffers;
      readonly List<object[]>[] rows;
      readonly int[] position;
      readonly int[] status;
      NpgsqlCommand command;
      object[] row;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         rows = new List<object[]>[cursors.Length];
         position = new int[cursors.Length];
         status = new int[cursors.Length];
      }

      public void execute( int cursor )
      {
         execute(cursor, new Object[0]);
      }

      /* Runs inside a savepoint, so that a refused statement leaves the transaction usable. */
      public void execute( int cursor, Object[] parms )
      {
         using (command = context.GetDataStore("Default").CreateCommand("SAVEPOINT gx_stmt"))
            command.ExecuteNonQuery();
         try
         {
            using (command = context.GetDataStore("Default").CreateCommand(cursors[cursor].Sql))
            {
               helper.setParameters(cursor, this, parms);
               if (cursors[cursor].IsQuery)
               {
                  rows[cursor] = new List<object[]>();
                  using (NpgsqlDataReader reader = command.ExecuteReader())
                     while (reader.Read())
                     {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        rows[cursor].Add(values);
                     }
                  position[cursor] = -1;
                  readNext(cursor);
               }
               else
               {
                  command.ExecuteNonQuery();
                  status[cursor] = 0;
               }
            }
            Savepoint("RELEASE SAVEPOINT gx_stmt");
         }
         catch (PostgresException e) when (e.SqlState == "23505" || e.SqlState == "55P03")
         {
            Savepoint("ROLLBACK TO SAVEPOINT gx_stmt");
            rows[cursor] = null;
            status[cursor] = e.SqlState == "23505" ? 1 : 103;
         }
      }

      void Savepoint( string sql )
      {
         using (NpgsqlCommand cmd = context.GetDataStore("Default").CreateCommand(sql))
            cmd.ExecuteNonQuery();
      }

      public void readNext( int cursor )
      {
         List<object[]> list = rows[cursor];
         if (list == null || ++position[cursor] >= list.Count)
         {
            status[cursor] = 101;
            return;
         }
         status[cursor] = 0;
         row = list[position[cursor]];
         helper.getResults(cursor, this, buffers[cursor]);
      }

      public int getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         rows[cursor] = null;
      }

      public void SetParameter( int idx, object value )
      {
         if (value is DateTime && (DateTime)value == DateTime.MinValue)
            value = null;
         command.Parameters.AddWithValue("p" + idx, value ?? DBNull.Value);
      }

      public void setNull( int idx )
      {
         SetParameter(idx, null);
      }

      public void SetParameterBlob( int idx, string fileName )
      {
         SetParameter(idx, String.IsNullOrEmpty(fileName) ? null : File.ReadAllBytes(fileName));
      }

      object Column( int col ) { return row[col - 1] is DBNull ? null : row[col - 1]; }
      public bool wasNull( int col ) { return Column(col) == null; }
      public long getLong( int col ) { return Convert.ToInt64(Column(col)); }
      public short getShort( int col ) { return Convert.ToInt16(Column(col)); }
      public bool getBool( int col ) { return Convert.ToBoolean(Column(col)); }
      public string getString( int col ) { return (string)Column(col) ?? ""; }
      public DateTime getDateTime( int col ) { return wasNull(col) ? DateTime.MinValue : (DateTime)Column(col); }

      /* The bytes go to a new file under the site's temporary storage; its full name is returned. */
      public string getBLOBFile( int col )
      {
         byte[] data = (byte[])Column(col);
         if (data == null)
            return "";
         string fileName = NewBlobFile(context);
         File.WriteAllBytes(fileName, data);
         return fileName;
      }

      /* The full name of a new file under the site's temporary storage, where the page can link it. */
      public static string NewBlobFile( IGxContext context )
      {
         string folder = Path.Combine(context.GetPhysicalPath(), BlobFolder);
         Directory.CreateDirectory(folder);
         return Path.Combine(folder, Guid.NewGuid().ToString("N") + ".tmp");
      }
   }
}
