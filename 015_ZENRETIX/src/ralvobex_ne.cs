/*
 * Seeds two default learning-modality program definitions for a school year into MySQL, then
 * records the outcome as a report row and stamps the run time. The year comes from the first two
 * digits of yearXXYY. Both inserts use INSERT IGNORE, so a rerun leaves rows that hit an existing
 * unique key untouched. The report row is appended to the caller's detail table, which is passed
 * by reference.
 */
using SolviVex;
using IxteZa;
using ZENRETIXLogs;
using ZENRETIXMain;
using ZENRETIXSecurity;
using ZENRETIXWebAPIFramework.RalvoBexFramework;
using ZENRETIXWebAPIFramework.RalvoBexFramework.RalvoBexZENRETIXBridge.Models;
using ZENRETIXWebAPIFramework.RalvoBexFramework.Models;
using ZENRETIXWebAPIFramework.RalvoBexFramework.WebAPI_Client;
using ZENRETIX_Marking_Redesign._General.Pages;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using System.Data;

public class ralvobex_ne : ralvobex_zenretix
{
    public static int progress { get; private set; }

    public static int progress2 { get; private set; }

    public static string progressmsg { get; private set; }

    public static int create_default_learning_modalities(MySqlConnection myConnection, string yearXXYY, ref DataTable dt_detail)
    {
        // Takes the first two characters as the fall year, so "2425" gives 2024; input shorter
        // than two characters or with non-digits throws.
        short yearAsOfFall = short.Parse("20" + yearXXYY.Substring(0, 2));
        string sql = "INSERT IGNORE INTO ralvobex_modality_of_learning_program_defs (`program_number`, `YearAsOfFall`, `UpdateDate`) VALUES ('1', '" + yearAsOfFall.ToString() + "', now())";
        int firstCreated = DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
        sql = "INSERT IGNORE INTO ralvobex_modality_of_learning_program_defs (`program_number`, `program_name`, `modality_type`, `modality_time`, `YearAsOfFall`, `UpdateDate`)  VALUES ('2', 'Full-time Remote', 'In Person', 0.00, '" + yearAsOfFall.ToString() + "', now());";
        // Sums the counts returned by both inserts; rows that MySQL skips under IGNORE add
        // nothing.
        int totalCreated = firstCreated + DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
        // Only a total of exactly 2 reports creation; a total of 0 or 1 falls to the
        // already-existed message.
        if (totalCreated == 2)
        {
            DataRow dataRow = dt_detail.NewRow();
            dataRow["ERROR_STU"] = "Create Learning Modalities";
            dataRow["ERROR"] = "Two Learning Modalities Created";
            dataRow["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow, Reporting.RalvoBexResourceTypes.LEARNING_MODALITY, "Create", ref dt_detail);
        }
        else
        {
            DataRow dataRow2 = dt_detail.NewRow();
            dataRow2["ERROR_STU"] = "Create Learning Modalities";
            dataRow2["ERROR"] = "Default Learning Modalities records already existed, therefore none were created at this time.";
            dataRow2["ERROR_CODE"] = "000";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(dataRow2, Reporting.RalvoBexResourceTypes.LEARNING_MODALITY, "Create", ref dt_detail);
        }
        // The timestamp is updated whichever branch ran.
        ralvobex_zenretix.UpdateTimeStamp(yearAsOfFall, "lbl_create_default_learning_modalities_timestamp", myConnection);
        return totalCreated;
    }
}
