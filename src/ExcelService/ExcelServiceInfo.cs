/*
 * Opens an Excel workbook with Aspose.Cells and looks up one row of the sheet named "Sheet3" whose
 * four yarn sizes equal the requested ones. Row 0 is a header, and column positions are found from
 * its text. The four result columns are picked by a prefix built from select_no, so one sheet can
 * hold values for several grades side by side. Each later row becomes an InputValue keyed by its
 * number until a row whose number is empty or 0. The first entry matching all four sizes is
 * returned, or null when none matches or no sheet has that name.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DXKioskApp.ExcelService
{
    public class ExcelServiceInfo
    {
        

        public InputValue GetNumber(string filePath,int select_no, int ws_height, int ws_width, int gs_height, int gs_width)//모델이름 , 입력값 (위사높이,위사 너비,경사 높이,경사 너비)
        {
            // The workbook is loaded from disk again on every call; nothing is cached between
            // lookups.
            var wss = new Workbook(filePath).Worksheets;

            InputValue result = null;

            for (int wsi = 0; wsi < wss.Count; wsi++)
            {
                var ws = wss[wsi];

                if (ws.Name != "Sheet3")
                {
                    continue;
                }

                Dictionary<int, InputValue> results = new Dictionary<int, InputValue>();
                int lastRow = ws.Cells.MaxDataRow;
                int lastColumn = ws.Cells.MaxDataColumn;


                int no = -1;
                int wh = -1;
                int ww = -1;
                int gh = -1;
                int gw = -1;
                int initialStiffness = -1;
                int stress = -1;
                int youngModulus = -1;
                int poissonRatio = -1;
                // Header tests are chained, so each header fills at most one role, and a later
                // header that passes the same test overwrites the earlier index. Example: with
                // select_no 29, "29_initialstiffness(gpa)" must match exactly, but any header
                // starting "29_stress" is accepted.
                for (int i = 0; i <= lastColumn; i++)
                {
                    int row = 0;
                    string value = ws.Cells[row, i].Value.ToString();

                    if (value.ToLower().Contains("no"))
                    {
                        no = i;
                    }
                    else if (value.ToLower().Contains("위사(h)"))
                    {
                        wh = i;
                    }
                    else if (value.ToLower().Contains("위사(w)"))
                    {
                        ww = i;
                    }
                    else if (value.ToLower().Contains("경사(h)"))
                    {
                        gh = i;
                    }
                    else if (value.ToLower().Contains("경사(w)"))
                    {
                        gw = i;
                    }
                    
                    else if (value.ToLower() == select_no.ToString() + "_initialstiffness(gpa)")
                    {
                        initialStiffness = i;
                    }
                    else if (value.ToLower().StartsWith(select_no.ToString() + "_stress"))
                    {
                        stress = i;
                    }
                    else if (value.ToLower() == select_no.ToString() + "_young's modulus")
                    {
                        youngModulus = i;
                    }
                    else if (value.ToLower() == select_no.ToString() + "_poisson ratio")
                    {
                        poissonRatio = i;
                    }
                }


                // Data rows start at 1 because row 0 holds the headers read above.
                for (int i = 1; i <= lastRow; i++)
                {
                    int _no = 0;
                    int _wh = 0;
                    int _ww = 0;
                    int _gh = 0;
                    int _gw = 0;
                    double _initialStiffness = 0;
                    double _stress = 0;
                    double _youngModulus = 0;
                    double _poissonRatio = 0;

                    // A role whose header was never found keeps index -1, never equals j, and so
                    // its value stays 0 for every row.
                    for (int j = 0; j <= lastColumn; j++)
                    {
                        if (j == no)
                        {
                            // The cell value is unboxed directly as int, so these five columns are
                            // expected to hold integer cell values; an empty cell gives 0.
                            _no = ws.Cells[i, j].Value == null ? 0 : (int)ws.Cells[i, j].Value;
                        }
                        else if (j == wh)
                        {
                            _wh = ws.Cells[i, j].Value == null ? 0 : (int)ws.Cells[i, j].Value;
                        }
                        else if (j == ww)
                        {
                            _ww = ws.Cells[i, j].Value == null ? 0 : (int)ws.Cells[i, j].Value;
                        }
                        else if (j == gh)
                        {
                            _gh = ws.Cells[i, j].Value == null ? 0 : (int)ws.Cells[i, j].Value;
                        }
                        else if (j == gw)
                        {
                            _gw = ws.Cells[i, j].Value == null ? 0 : (int)ws.Cells[i, j].Value;
                        }
                        else if (j == initialStiffness)
                        {
                            _initialStiffness = GetValueData(ws.Cells[i, j].Value);
                        }
                        else if (j == stress)
                        {
                            _stress = GetValueData(ws.Cells[i, j].Value);
                        }
                        else if (j == youngModulus)
                        {
                            _youngModulus = GetValueData(ws.Cells[i, j].Value);
                        }
                        else if (j == poissonRatio)
                        {
                            _poissonRatio = GetValueData(ws.Cells[i, j].Value);
                        }
                    }

                    // An empty or zero number ends the scan of this sheet, and any rows below it
                    // are ignored.
                    if(_no == 0)
                    {
                        break;
                    }

                    InputValue value = new InputValue(_no, _wh, _ww, _gh,_gw, _initialStiffness, _stress, _youngModulus , _poissonRatio);

                    // Dictionary.Add throws ArgumentException if two rows carry the same number.
                    results.Add(_no, value);
                }


                // With no match, FirstOrDefault returns a default pair whose Key is 0, which the >
                // 0 test treats as not found. Example: sizes 3, 5, 4, 6 matching the row numbered
                // 7 give searchkey 7.
                int searchkey = results.FirstOrDefault(x => x.Value.ws_height == ws_height && x.Value.ws_width == ws_width && x.Value.gs_height == gs_height && x.Value.gs_width == gs_width).Key;
                if (searchkey > 0)
                {

                    result = results[searchkey];
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns 0 for null. Text that parses as a number is returned as is. Otherwise, text with
        /// at least one space has its first token parsed, e.g. "1.25 GPa" gives 1.25. A single
        /// non-numeric word gives 0, since a failed TryParse sets result to 0.
        /// </summary>
        double GetValueData(object obj)
        {
            double result = 0;
            if (obj == null)
            {
                return result;
            }
            string strValue = obj.ToString();
            if (double.TryParse(strValue, out result))
            {
                return result;
            }

            string[] strArr = strValue.Split(' ');
            if (strArr.Length >= 2)
            {
                double.TryParse(strArr[0], out result);
                return result;
            }


            

            return result;
        }
    }

}
