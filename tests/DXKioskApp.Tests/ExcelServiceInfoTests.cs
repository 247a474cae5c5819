/*
 * Checks ExcelServiceInfo.GetNumber, which finds a row by its four size values and reads that
 * grade's four result values from it. Two tests use the shipped workbook copied beside the test
 * binaries. The rest use WriteWorkbook, which writes a temporary one-sheet workbook with the grade
 * 29 headers in row 1 and one data row per array from row 2 on.
 */
using ClosedXML.Excel;
using DXKioskApp.ExcelService;
using System;
using System.IO;
using Xunit;

namespace DXKioskApp.Tests
{
    public class ExcelServiceInfoTests
    {
        static readonly string ShippedWorkbook = Path.Combine(AppContext.BaseDirectory, "models", "모델개발 in-out data list.xlsx");

        [Fact]
        public void GetNumber_ReadsTheRowOfTheSizesWithTheGradesOwnValues()
        {
            var service = new ExcelServiceInfo();

            // Row No 23 holds weft (H, W) 50, 150 and warp (H, W) 100, 100.
            var grade29 = service.GetNumber(ShippedWorkbook, 29, 50, 150, 100, 100);
            // The same sizes under grade 129 give the same row No but other values, so the grade
            // chooses which columns are read.
            var grade129 = service.GetNumber(ShippedWorkbook, 129, 50, 150, 100, 100);

            Assert.Equal(23, grade29.no);
            Assert.Equal((50, 150, 100, 100), (grade29.ws_height, grade29.ws_width, grade29.gs_height, grade29.gs_width));
            // The last argument, 6, compares to six decimal places.
            Assert.Equal(0.01253, grade29.initialStiffness, 6);
            Assert.Equal(2985.6, grade29.vonmisesStress, 6);
            Assert.Equal(75.08, grade29.youngModulus, 6);
            Assert.Equal(0.3309, grade29.poissonRatio, 6);

            Assert.Equal(23, grade129.no);
            Assert.Equal(0.014409, grade129.initialStiffness, 6);
            Assert.Equal(3433.44, grade129.vonmisesStress, 6);
            Assert.Equal(86.342, grade129.youngModulus, 6);
            Assert.Equal(0.38053, grade129.poissonRatio, 6);
        }

        [Fact]
        public void GetNumber_GivesNullForSizesThatNoRowHolds()
        {
            // No row holds these four sizes, so the result is null rather than an exception.
            Assert.Null(new ExcelServiceInfo().GetNumber(ShippedWorkbook, 49, 75, 50, 50, 50));
        }

        /// <summary>
        /// Writes a workbook with one sheet of the given name: the shipped headers for grade 29 and
        /// one row for each array, where null leaves a cell blank.
        /// </summary>
        static string WriteWorkbook(string sheetName, params object[][] rows)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet(sheetName);
                string[] headers = { "No", "위사(H)", "위사(W)", "경사(H)", "경사(W)", "29_InitialStiffness(GPa)", "29_Stress(MPa)", "29_Young's modulus", "29_Poisson ratio" };
                for (int c = 0; c < headers.Length; c++)
                {
                    sheet.Cell(1, c + 1).Value = headers[c];
                }
                for (int r = 0; r < rows.Length; r++)
                {
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // XLCellValue.FromObject(null) gives a blank cell, which the stub's
                        // Cell.Value reads back as null.
                        sheet.Cell(r + 2, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
                    }
                }
                workbook.SaveAs(path);
            }
            return path;
        }

        [Fact]
        public void GetNumber_ReadsOnlyTheSheetNamedSheet3()
        {
            // The row would otherwise match, so the null result can only come from the sheet being
            // named Sheet1 rather than Sheet3.
            string path = WriteWorkbook("Sheet1", new object[] { 1, 50, 50, 50, 50, 0.01, 2900.5, 70.25, 0.3 });

            Assert.Null(new ExcelServiceInfo().GetNumber(path, 29, 50, 50, 50, 50));
        }

        [Fact]
        public void GetNumber_StopsAtTheFirstRowWithoutAKey()
        {
            // The second data row has a blank No, so the search ends there. Row 1 is still found,
            // but the row with No 3 is never reached.
            string path = WriteWorkbook("Sheet3",
                new object[] { 1, 50, 50, 50, 50, 0.01, 2900.5, 70.25, 0.3 },
                new object[] { null, 100, 100, 100, 100, 0.02, 2910.5, 71.25, 0.31 },
                new object[] { 3, 150, 150, 150, 150, 0.03, 2920.5, 72.25, 0.32 });
            var service = new ExcelServiceInfo();

            Assert.Equal(1, service.GetNumber(path, 29, 50, 50, 50, 50).no);
            Assert.Null(service.GetNumber(path, 29, 150, 150, 150, 150));
        }

        [Fact]
        public void GetNumber_TakesTheLeadingNumberOfAValueWrittenAsText()
        {
            // The stiffness cell holds the text "3.2 GPa", and the expected 3.2 shows that the
            // number is taken from the start of the text.
            string path = WriteWorkbook("Sheet3", new object[] { 1, 50, 50, 50, 50, "3.2 GPa", 2900.5, 70.25, 0.3 });

            Assert.Equal(3.2, new ExcelServiceInfo().GetNumber(path, 29, 50, 50, 50, 50).initialStiffness, 6);
        }
    }
}
