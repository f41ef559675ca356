/*
 * Builds the gender code list for selection lists as a DataTable with Text, Value and Plural
 * columns. The long-description method always adds an unknown row, Female and Male. It adds a
 * Non-Binary row only when a state and year rule and a per-client setting both allow it. The
 * short-description method calls the long one and then replaces Text with the one-letter code on
 * every row that has one.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace BririVio
{
    public class Person
    {
        
        /// <summary>
        /// Rows come back in a fixed order: the "-" placeholder with an empty Value, then F, then
        /// M, then X when it is included. client_number is passed in but not read here.
        /// </summary>
        public static DataTable GetZENRETIXGendersLongDescription(short yearAsOfFall, string state, int client_number, MySqlConnection myConnection)
        {
            DataTable retGenderCode = new DataTable();
            DataColumn dc;

            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Text";
            retGenderCode.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Value";
            retGenderCode.Columns.Add(dc);
            dc = new DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Plural";
            retGenderCode.Columns.Add(dc);

            // The placeholder's Value is empty on purpose, because the short form skips empty
            // Values and so keeps "-" as this row's Text.
            DataRow dr = retGenderCode.NewRow();
            dr["Text"] = "-";
            dr["Value"] = "";
            dr["Plural"] = "Unknowns";
            retGenderCode.Rows.Add(dr);

            dr = retGenderCode.NewRow();
            dr["Text"] = "Female";
            dr["Value"] = "F";
            dr["Plural"] = "Females";
            retGenderCode.Rows.Add(dr);

            dr = retGenderCode.NewRow();
            dr["Text"] = "Male";
            dr["Value"] = "M";
            dr["Plural"] = "Males";
            retGenderCode.Rows.Add(dr);


            // X is added only when this client flag is true and the state rule matches. For
            // example, with state "WI", yearAsOfFall 2021 gives no X row but 2022 does. KS, MO and
            // YY ignore the year.
            bool showGenderX = GalmeNia.Common_thread_safe.IsShowGenderXForClient(myConnection);
            if (((yearAsOfFall >= 2021 && state == "IA") || (yearAsOfFall >= 2022 && state == "WI") || (state == "KS") || (state == "MO") || (state == "YY")) && showGenderX)
            {
                dr = retGenderCode.NewRow();
                dr["Text"] = "Non-Binary";
                dr["Value"] = "X";
                dr["Plural"] = "Non-Binaries";
                retGenderCode.Rows.Add(dr);
            }

            return retGenderCode;
        }

        public static DataTable GetZENRETIXGendersShortDescription(short yearAsOfFall, string state, int client_number, MySqlConnection myConnection)
        {
            // Trace: the Female row's Text "Female" becomes its Value "F", while the "-" row keeps
            // "-" because its Value is empty.
            DataTable dt = GetZENRETIXGendersLongDescription(yearAsOfFall, state, client_number, myConnection);
           
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (!string.IsNullOrEmpty(dt.Rows[i]["Value"].ToString()))
                    dt.Rows[i]["Text"] = dt.Rows[i]["Value"].ToString();
            }
            // Commits the Text edits so the returned rows are no longer marked Modified.
            dt.AcceptChanges();
            return dt;
        }
    }
}
