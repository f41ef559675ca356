/*
 * Each reader gets the column through Value, which maps a null row, a row without a table, a
 * column the table lacks and DBNull all to null. The typed readers then turn null into their
 * default, and turn other values into text with the invariant culture before parsing.
 */
using System;
using System.Data;
using System.Globalization;

namespace IxlaRex
{
    /// <summary>
    /// Reads a column of a row whatever the query returned: a missing column or a NULL gives the
    /// empty value of the type ("", 0, null, false) instead of an exception.
    /// </summary>
    public static class DataRowExtensions
    {
        private static object Value(DataRow row, string column)
        {
            if (row == null || row.Table == null || !row.Table.Columns.Contains(column)) return null;
            object v = row[column];
            return v == DBNull.Value ? null : v;
        }

        public static string GetStringSafe(this DataRow row, string column)
        {
            object v = Value(row, column);
            return v == null ? string.Empty : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static int GetIntSafe(this DataRow row, string column)
        {
            object v = Value(row, column);
            // Parsing goes through text, so a decimal value such as 2.5, or a number outside the
            // int range, gives 0 rather than a rounded or clipped value.
            return v != null && int.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
        }

        public static double GetDoubleSafe(this DataRow row, string column)
        {
            object v = Value(row, column);
            // NumberStyles.Any also accepts signs, exponents and thousands separators, so
            // "1,234.5" gives 1234.5.
            return v != null && double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out double d) ? d : 0;
        }

        public static DateTime? GetDateTimeSafe(this DataRow row, string column)
        {
            object v = Value(row, column);
            // A DateTime cell is returned as it is. Anything else is parsed as US-style text
            // (month before day), and text that does not parse gives null.
            if (v is DateTime dt) return dt;
            return v != null && DateTime.TryParse(v.ToString(), CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.None, out DateTime p) ? p : (DateTime?)null;
        }

        public static bool GetBoolSafe(this DataRow row, string column)
        {
            object v = Value(row, column);
            if (v == null) return false;
            if (v is bool b) return b;
            string s = v.ToString();
            // Only the text "1" and "true" (in any case) count as true. "0", "yes" and "Y" all
            // give false.
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
