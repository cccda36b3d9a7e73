// Stand-in for the GeneXus .NET runtime (GeneXus.Office), which no registry here serves.
// The spreadsheet is written with ClosedXML.
using System;
using System.IO;
using ClosedXML.Excel;
using GeneXus.Application;

namespace GeneXus.Office
{
   public class ExcelDocumentI
   {
      XLWorkbook workbook;
      IXLWorksheet sheet;
      string fileName;
      string dateFormat;

      public int ErrCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      // Opens the .xlsx if it exists, else starts a new one with one sheet; a relative name stands in the current directory.
      public void Open(string file)
      {
         try
         {
            fileName = Path.GetFullPath(file);
            workbook = File.Exists(fileName) ? new XLWorkbook(fileName) : new XLWorkbook();
            sheet = workbook.Worksheets.Count > 0 ? workbook.Worksheet(1) : workbook.AddWorksheet("Sheet1");
         }
         catch (Exception e)
         {
            Fail(e);
         }
      }

      public void Clear() => sheet.Clear();

      public ExcelCells get_Cells(int row, int column, int height, int width)
      {
         return new ExcelCells(sheet.Range(row, column, row + height - 1, column + width - 1), dateFormat);
      }

      // Day/month/year: 8 characters is a two-digit year, 10 a four-digit one; a time of 5 is hours and minutes, 0 none.
      public void SetDateFormat(IGxContext context, int lenDate, int lenTime, int ampmFmt, int dateFmt,
         string dateSep, string timeSep, string dateTimeSep)
      {
         dateFormat = "dd" + dateSep + "mm" + dateSep + (lenDate == 10 ? "yyyy" : "yy")
            + (lenTime == 5 ? dateTimeSep + "hh" + timeSep + "mm" : "");
      }

      public void Save()
      {
         try
         {
            workbook.SaveAs(fileName);
         }
         catch (Exception e)
         {
            Fail(e);
         }
      }

      public void Close()
      {
         workbook?.Dispose();
         workbook = null;
      }

      void Fail(Exception e)
      {
         ErrCode = 1;
         ErrDescription = e.Message;
      }
   }

   public class ExcelCells
   {
      readonly IXLRange range;
      readonly string dateFormat;

      public ExcelCells(IXLRange range, string dateFormat)
      {
         this.range = range;
         this.dateFormat = dateFormat;
      }

      public int Bold { set => range.Style.Font.Bold = value != 0; }
      public string Text { set => range.Value = value; }
      public double Number { set => range.Value = value; }

      // GeneXus's empty date, DateTime.MinValue, leaves the cell blank.
      public DateTime Date
      {
         set
         {
            range.Value = value == DateTime.MinValue ? Blank.Value : value;
            if (dateFormat != null)
               range.Style.NumberFormat.Format = dateFormat;
         }
      }
   }
}
