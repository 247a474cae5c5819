/*
 * Checks CsvParserInfo.GetCsvParser on three inputs: a results CSV copied beside the test
 * binaries, a temporary file written line by line, and a path that does not exist. A parse is
 * expected to give a list of series whose data points carry xValue and yValue.
 */
using DXKioskApp.ExcelService;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DXKioskApp.Tests
{
    public class CsvParserInfoTests
    {
        [Fact]
        public void GetCsvParser_GivesTheShippedResultsPointsInOrder()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "models", "Kevler", "49", "reseults", "DeformationResult_1.csv");

            var plots = new CsvParserInfo().GetCsvParser(path);

            var series = Assert.Single(plots);
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, series.data.Select(d => d.xValue));
            Assert.Equal(new[] { 0, 0.18, 0.36, 0.55, 0.73, 0.91 }, series.data.Select(d => d.yValue));
        }

        [Fact]
        public void GetCsvParser_ParsesOnlyTheDataRowsBetweenPlotsAndInputMap()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            // Only the rows after "Plots" and before "InputMap" should yield points, and the
            // header rows among them yield none. "12 %,1.25 GPa" becomes x 12 and y 1.25, with the
            // units dropped, and the title row and "30 %,3 GPa" are left out.
            File.WriteAllLines(path, new[]
            {
                "Title,Deformation",
                "1 %,9 GPa",
                "Plots",
                "Strain X (%),Tensile (GPa)",
                "12 %,1.25 GPa",
                "Tensile (GPa),Strain X (%)",
                "20 %,2.5 GPa",
                "InputMap",
                "30 %,3 GPa",
            });

            var series = Assert.Single(new CsvParserInfo().GetCsvParser(path));

            Assert.Equal(new[] { 12, 20 }, series.data.Select(d => d.xValue));
            Assert.Equal(new[] { 1.25, 2.5 }, series.data.Select(d => d.yValue));
            // The file is closed again, so it can be opened for writing with no sharing.
            using (new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None)) { }
            File.Delete(path);
        }

        [Fact]
        public void GetCsvParser_GivesAnEmptyListForAMissingFile()
        {
            // A missing file should give an empty list rather than an exception.
            Assert.Empty(new CsvParserInfo().GetCsvParser(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv")));
        }
    }
}
