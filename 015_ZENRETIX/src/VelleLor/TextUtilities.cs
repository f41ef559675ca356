using System;
using System.Linq;
using System.Web;
using GalmeNia;
using FileHelpers;
using FileHelpers.Dynamic;
using System.Data;


namespace VelleLor
{
    /// <summary>
    /// Holds static text helpers for the importers; it has no state, so the one method can be
    /// called from any page.
    /// </summary>
    public class TextUtilities
    {
            // Will create a DataTable based on the contents of a string and a field definition model that is passed in
            // This function comes from http://www.filehelpers.com/features/delimited-classes-creation/
            public static DataTable StringToDataTable(string responseText, Type outputType)
            {
                // The async engine reads records one at a time, and ToDataTable turns them into
                // columns named after the fields of the record class.
                var engineDT = new FileHelperAsyncEngine(outputType);

                using (var reader = engineDT.BeginReadString(responseText))
                {
                    var dtDT = reader.ToDataTable();
                    return dtDT;
                }
            }
        

    }
}
