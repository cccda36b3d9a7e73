// Stand-in for the GeneXus .NET runtime (GeneXus.Utils), which no registry here serves.
using System;
using System.Globalization;

namespace GeneXus.Utils
{
   public static class NumberUtil
   {
      public static double Random() => System.Random.Shared.NextDouble();
   }

   public static class StringUtil
   {
      public static string Trim(string s) => s.Trim();

      public static string RTrim(string s) => s.TrimEnd();

      // Trailing blanks don't count, as in a CHAR column.
      public static int StrCmp(string left, string right) => string.CompareOrdinal(RTrim(left), RTrim(right));

      // The number with the given decimals, right-aligned in length characters.
      public static string Str(decimal value, int length, int decimals)
      {
         return Math.Round(value, decimals).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime ResetTime(DateTime value) => value.Date;
   }

   public static class GXUtil
   {
      public static void SaveToEventLog(string source, Exception e) => Console.Error.WriteLine(source + ": " + e);
   }
}
