/*
 * Collects one row per stone passed to ProcessStone. Finish then writes the rows to a new workbook
 * through the spreadsheet program, saves it in the PDF folder and empties the list. Rows stay in
 * memory between the two calls, so Finish sees every stone processed since the last Finish.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ALRELIA.GP.gpConfig;
using ALRELIA.GP.gpIsiDevice;
using ALRELIA.GP.Logic.Entities;
using ALRELIA.GP.Main.Dialogs;
using Microsoft.Office.Interop.Excel;

namespace ALRELIA.GP.Main
{
    /// <summary>
    /// Tools → Export Light Performance Report: one spreadsheet row per listed stone (stock
    /// number, shape, certificate number, weight, light-return and optical-symmetry grades),
    /// saved through the spreadsheet program as LightPerformanceReport_&lt;time&gt;.xlsx in the PDF
    /// folder.
    /// </summary>
    public class ExportLightPerformanceReport : StoneListReportForm
    {
        private static readonly string[] Header = { "Stock #", "Shape", "Cert #", "Weight", "Brilliance", "Optical Symmetry" };

        private readonly List<LightPerformanceReport> rows = new List<LightPerformanceReport>();

        public ExportLightPerformanceReport()
        {
            Text = "Export Light Performance Report";
        }

        protected override void ProcessStone(GPRecord record, LPData data)
        {
            // Weight is kept as text with two decimals, so 1.5 becomes "1.50".
            rows.Add(new LightPerformanceReport
            {
                StoneNumber = record.StoneNumber,
                ShapeName = record.ShapeName,
                CertNumber = record.CertNo,
                Weight = record.Weight.ToString("0.00"),
                LP_BrillGrade = data.LightReturnScale,
                LP_OptSymGrade = data.OpticalSymmetryScale
            });
        }

        /// <summary>Writes the rows gathered from this run, under a bold shaded header, all boxed.</summary>
        protected override string Finish()
        {
            // With no rows, no workbook is opened and the empty string is returned.
            if (rows.Count == 0)
            {
                return "";
            }
            // The new workbook holds a single worksheet from the xlWBATWorksheet template, used as
            // sheet 1.
            Workbooks books = (Workbooks)new Spreadsheet.SpreadsheetApplication().Workbooks;
            Workbook book = books.Add(XlWBATemplate.xlWBATWorksheet);
            _Worksheet sheet = (_Worksheet)book.Sheets[1];
            for (int c = 0; c < Header.Length; c++)
            {
                // Cells are 1-based: the header fills row 1, so stone r lands on row r + 2.
                sheet.Cells[1, c + 1] = Header[c];
            }
            for (int r = 0; r < rows.Count; r++)
            {
                string[] values = { rows[r].StoneNumber, rows[r].ShapeName, rows[r].CertNumber, rows[r].Weight, rows[r].LP_BrillGrade, rows[r].LP_OptSymGrade };
                for (int c = 0; c < values.Length; c++)
                {
                    sheet.Cells[r + 2, c + 1] = values[c];
                }
            }
            Range header = sheet[sheet.Cells[1, 1], sheet.Cells[1, Header.Length]];
            header.Font.Bold = true;
            header.Interior.Color = 0xD9D9D9;
            // Borders cover the header plus every data row, rows 1 through Count + 1; three stones
            // box A1:F4.
            sheet[sheet.Cells[1, 1], sheet.Cells[rows.Count + 1, Header.Length]].Borders.LineStyle = XlLineStyle.xlContinuous;
            sheet.Columns.AutoFit();

            Directory.CreateDirectory(Settings.PDF_Folder);
            string path = Settings.PDF_Folder + "\\LightPerformanceReport_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".xlsx";
            book.SaveAs(path);
            // Close(false) discards any changes made after SaveAs. Clearing the rows afterwards
            // makes the next run start empty.
            book.Close(false);
            rows.Clear();
            return " Saved to " + path;
        }
    }
}
