using System;
using System.Data;
using System.Data.SqlClient;
using FileHelpers;


namespace VelleLor
{
    public class TextUtilities
    {
        public static DataTable StringToDataTable(string sourceStr, Type recordType)
        {
            // read the CSV string into an object array
            var engine = new FileHelperEngine(recordType);
            // An empty source string gives no records. The table then still gets its columns but
            // has no rows.
            var data = engine.ReadString(sourceStr);

            // create a DataTable from the array
            var table = new DataTable();

            // create the table structure from fields contained in the recordType

            // use reflection to get information about the recordType
            System.Reflection.FieldInfo[] Fields = recordType.GetFields();
            foreach (System.Reflection.FieldInfo fi in Fields)
            {
                table.Columns.Add(fi.Name, fi.FieldType);
            }

            // fill the table with the data in the data array
            foreach (var dataRow in data)
            {
                var row = table.NewRow();
                foreach (System.Reflection.FieldInfo fi in Fields)
                {
                    // A DataRow rejects null here, so null field values are stored as DBNull.
                    row[fi.Name] = fi.GetValue(dataRow) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }

            return table;
        }

    }
}
