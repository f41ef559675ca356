/*
 * Inserts default learning-modality program definitions for one school year into a MySQL table and
 * logs the outcome to a report table. The method derives the fall year from a four-digit code and
 * issues two INSERT IGNORE statements. It sums their results and adds one countable report row
 * either way, then updates a timestamp.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio = SolviVex.DataAccess_thread_safe;
using System.Data.SqlClient;
using Ionic.Zip;
using IxteZa;

public partial class ralvobex_mn_2324_aligned : ralvobex_zenretix
{
	public static int progress { get; private set; }
    public static int progress2 { get; private set; }
    public static string progressmsg { get; private set; }

    /// <summary>
    /// Obsolete with error set to true, so any call to this method fails to compile.
    /// </summary>
    [Obsolete("Not Used in MN YET", true)]
    public static int create_default_learning_modalities(MySqlConnection myConnection, string yearXXYY, ref DataTable dt_detail)
    {
        // Takes the first two characters as the fall year: "2324" becomes "2023", parsed to 2023.
        short schoolyear = Int16.Parse(String.Concat("20", yearXXYY.Substring(0, 2)));

        // INSERT IGNORE skips a row that would duplicate an existing key instead of failing.
        string query = String.Concat("INSERT IGNORE INTO ralvobex_modality_of_learning_program_defs (`program_number`, `YearAsOfFall`, `UpdateDate`) VALUES ('1', '", schoolyear.ToString(), "', now())");
        int result1 = TelmeLio.RunNonQueryTransaction(query, myConnection);

        query = String.Concat("INSERT IGNORE INTO ralvobex_modality_of_learning_program_defs (`program_number`, `program_name`, `modality_type`, `modality_time`, `YearAsOfFall`, `UpdateDate`)  VALUES ('2', 'Full-time Remote', 'In Person', 0.00, '", schoolyear.ToString(), "', now());");
        int result2 = TelmeLio.RunNonQueryTransaction(query, myConnection);

        int result = (result1 + result2);

        // Only a total of exactly 2 reports creation; any other sum gives the already-existed
        // message.
        if (result == 2)
        {
            DataRow row = dt_detail.NewRow();
            row["ERROR_STU"] = "Create Learning Modalities";
            row["ERROR"] = "Two Learning Modalities Created";
            row["ERROR_CODE"] = "000";

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.LearningModalities, "Create", ref dt_detail);
        }
        else
        {
            DataRow row = dt_detail.NewRow();
            row["ERROR_STU"] = "Create Learning Modalities";
            row["ERROR"] = "Default Learning Modalities records already existed, therefore none were created at this time.";
            row["ERROR_CODE"] = "000";

            Reporting.AddCountableRowToRalvoBexReportWithDefaults(row, Reporting.RalvoBexResourceTypes.LearningModalities, "Create", ref dt_detail);
        }

        // Runs after either branch, so the timestamp is updated whether or not rows were created.
        UpdateTimeStamp(schoolyear, "lbl_create_default_learning_modalities_timestamp", myConnection);

        return result;
    }
}
