/*
 * Reads a CSV file line by line and turns the rows between a line whose first field is "Plots" and
 * one whose first field is "InputMap" into a single series of integer x and double y points.
 * GetCsvParser tracks whether it is inside that block and sends each data row's first two fields
 * to the two value helpers. Each helper keeps the text before the first space and falls back to 0.
 * A missing file yields an empty list; otherwise the list holds exactly one series, which may have
 * no points.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace DXKioskApp.ExcelService
{
    public class CsvParserInfo
    {
        public List<PlotSeriesData> GetCsvParser(string filePath)
        {
            List<PlotSeriesData> result = new List<PlotSeriesData>();
            if (!File.Exists(filePath))
            {
                return result;
            }

            using var streamReader = new StreamReader(filePath);
            bool inPlotBlock = false;

            PlotSeriesData plotSeriesData = new PlotSeriesData();
            while (!streamReader.EndOfStream)
            {
                string line = streamReader.ReadLine();
                string[] values = line.Split(',');
                // This is tested before the block check, so the "InputMap" line ends the block and
                // is never parsed as a point itself.
                if(values[0]== "InputMap")
                {
                    inPlotBlock = false;
                }

                
                if (inPlotBlock)
                {
                    // Column header rows inside the block are skipped rather than parsed, since
                    // their text would become 0 values.
                    if (values[0].StartsWith("Strain X") || values[0].StartsWith("Tensile"))
                    {
                        continue;
                    }

                    PlotData data = new PlotData();

                    // Example: a row "12 %,3.4 GPa" gives xValue 12 and yValue 3.4; "12.5 %" gives
                    // xValue 0 because int parsing fails.
                    data.xValue = GetCsvParserIntValue(values[0]);
                    data.yValue = GetCsvParserDoubleValue(values[1]);

                    plotSeriesData.data.Add(data);
                }
                // This is tested after the block check, so the "Plots" line itself is not parsed
                // and points start on the next line. A later "Plots" line reopens the block and
                // appends to the same series.
                if (values[0] == "Plots")
                {
                    inPlotBlock = true;
                }
                
            }

            result.Add(plotSeriesData);

            return result;
        }

        public int GetCsvParserIntValue(string data,string Unit = "%")
        {
            int result = 0;

            string[] strArr = data.Split(' ');

            if(strArr.Length == 0)
            {
                result = 0;
            }
            else
            {
                // TryParse leaves result at 0 when the first token is not an integer.
                int.TryParse(strArr[0], out result);
            }

            return result;
        }

        public double GetCsvParserDoubleValue(string data, string Unit = "GPa")
        {
            double result = 0d;

            string[] strArr = data.Split(' ');

            if (strArr.Length == 0)
            {
                result = 0;
            }
            else
            {
                double.TryParse(strArr[0], out result);
            }

            return result;
        }
    }

    public class PlotSeriesData
    {
        public string Name;
        public ObservableCollection<PlotData> data;

        public PlotSeriesData()
        {
            data = new ObservableCollection<PlotData>();
        }
    }

    public class PlotData
    {
        /// <summary>
        /// 물성(%)
        /// </summary>
        public int xValue { get; set; }
        /// <summary>
        /// 인장력(GPa)
        /// </summary>
        public double yValue { get; set; }
    }
}
