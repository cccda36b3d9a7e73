// Stand-in for the GeneXus .NET runtime (GeneXus.Data.NTier), which no registry here serves.
// Runs the generated SQL on the context's "Default" store (SQLite), less SQL Server's table hint WITH (NOLOCK).
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using GeneXus.Application;

namespace GeneXus.Data.NTier
{
   public enum GxErrorMask
   {
      GX_NOMASK = 0
   }

   public interface ICursor
   {
      string Statement { get; }
   }

   public class Cursor : ICursor
   {
      public Cursor(string name, string statement)
      {
         Statement = statement;
      }

      public string Statement { get; }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor(string name, string statement, bool hasNested, GxErrorMask errorMask, bool isForUpdate,
         IDataStoreHelper helper, int blockSize, bool isCached) : base(name, statement)
      {
      }
   }

   public interface IFieldSetter
   {
      void SetParameter(int position, DateTime value);
   }

   public interface IFieldGetter
   {
      long getLong(int column);
      int getInt(int column);
      short getShort(int column);
      decimal getDecimal(int column);
      string getString(int column, int length);
      DateTime getGXDate(int column);
      bool wasNull(int column);
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors();
      void getResults(int cursor, IFieldGetter rslt, object[] buf);
      void setParameters(int cursor, IFieldSetter stmt, object[] parms);
   }

   public abstract class DataStoreHelperBase
   {
   }

   public interface IDataStoreProvider
   {
      void execute(int cursor, object[] parms);
      void readNext(int cursor);
      int getStatus(int cursor);
      void close(int cursor);
   }

   public class DataStoreProvider : IDataStoreProvider
   {
      const int EndOfCursor = 101;
      readonly IGxContext context;
      readonly IDataStoreHelper helper;
      readonly object[][] buffers;
      readonly ICursor[] cursors;
      readonly FieldGetter[] readers;
      readonly int[] status;

      public DataStoreProvider(IGxContext context, IDataStoreHelper helper, object[][] buffers)
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         readers = new FieldGetter[cursors.Length];
         status = new int[cursors.Length];
      }

      public void execute(int cursor, object[] parms)
      {
         DbConnection connection = context.GetDataStore("Default").Connection;
         if (connection.State != ConnectionState.Open)
            connection.Open();
         DbCommand command = connection.CreateCommand();
         command.CommandText = cursors[cursor].Statement.Replace(" WITH (NOLOCK)", "");
         helper.setParameters(cursor, new FieldSetter(command), parms);
         readers[cursor] = new FieldGetter(command.ExecuteReader());
         readNext(cursor);
      }

      public void readNext(int cursor)
      {
         FieldGetter reader = readers[cursor];
         status[cursor] = reader.Read() ? 0 : EndOfCursor;
         if (status[cursor] == 0)
            helper.getResults(cursor, reader, buffers[cursor]);
      }

      public int getStatus(int cursor) => status[cursor];

      public void close(int cursor)
      {
         readers[cursor]?.Dispose();
         readers[cursor] = null;
      }
   }

   // Position N is the N-th @name of the statement; a date goes to the database as yyyy-MM-dd.
   class FieldSetter : IFieldSetter
   {
      readonly DbCommand command;
      readonly MatchCollection names;

      public FieldSetter(DbCommand command)
      {
         this.command = command;
         names = Regex.Matches(command.CommandText, @"@\w+");
      }

      public void SetParameter(int position, DateTime value)
      {
         DbParameter parameter = command.CreateParameter();
         parameter.ParameterName = names[position - 1].Value;
         parameter.Value = value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
         command.Parameters.Add(parameter);
      }
   }

   // Columns count from 1; a NULL reads as 0, "" or DateTime.MinValue, and wasNull says so.
   class FieldGetter : IFieldGetter, IDisposable
   {
      readonly DbDataReader reader;

      public FieldGetter(DbDataReader reader) => this.reader = reader;

      public bool Read() => reader.Read();
      public void Dispose() => reader.Dispose();

      public bool wasNull(int column) => reader.IsDBNull(column - 1);
      public long getLong(int column) => wasNull(column) ? 0 : reader.GetInt64(column - 1);
      public int getInt(int column) => wasNull(column) ? 0 : reader.GetInt32(column - 1);
      public short getShort(int column) => wasNull(column) ? (short)0 : reader.GetInt16(column - 1);
      public decimal getDecimal(int column) => wasNull(column) ? 0 : reader.GetDecimal(column - 1);
      public string getString(int column, int length) => wasNull(column) ? "" : reader.GetString(column - 1);
      public DateTime getGXDate(int column) => wasNull(column) ? DateTime.MinValue : reader.GetDateTime(column - 1).Date;
   }
}
