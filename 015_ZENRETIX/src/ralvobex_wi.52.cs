/*
 * Imports immunization records from the Wisconsin registry into the Immunizations table and sorts
 * each incoming row into a report table by outcome: inserted, already present, ambiguous code
 * mapping, combination-vaccine conflict, or vaccine unknown on either side. The import loads the
 * code mapping, the code catalogue, the group memberships and the students' existing immunizations
 * once. It checks each record against those in-memory tables through the WIR_ helpers and batches
 * inserts in groups of 100. The rest of the class fetches per-student contact, attendance and
 * special-education records and writes one JSON row per match, fills in default arguments for
 * overloaded send and sync routines, rebuilds a yearly community-provider table, and compares
 * cloned student rows field by field. Callers see results only through the ref DataTables and
 * progress values they pass in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using ET = GalmeNia.Common_thread_safe;
using ER = IxteZa.Reporting;
using DA = SolviVex.DataAccess_thread_safe;
using SolviVex;
using ZENRETIXSharedData;
using ZENRETIXFmtTable;
using HttpUtility = ZENRETIXHttpUtilities.HttpUtilities;
using JMCJSON;
using Newtonsoft.Json;

using DormeRel.Sdk.Client;
using DormeRel.Sdk.Models.Resources;
using DormeRel.Sdk.Models.Definitions;
using MySql.Data.MySqlClient;
using ZENRETIX;

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// WIR_MakeOrUpdateRecords is a routine used by the Wisconsin Immunization Registry to upload immun records from WIR into zenretix dbase
    /// once the student was found to match the reference number, now need to verify other fields match before uploading
    /// initially is used to make new records if the vaccine isn't already in the zenretix dbase
    /// if it's close to an existing record, upload an alert but don't put into the zenretix db
    /// each record received from wisconsin provides information about:
    /// student name(3 fields), dob, date vaccination administered, vaccination administered
    /// </summary>
    /// <param name="ImmunRecords"></param>
    /// <returns></returns>
    public static void WIR_MakeOrUpdateRecords(
        MySqlConnection myConnection,
        ref DataTable ImmunRecords,
        ref DataTable dt_created_records,
        ref DataTable dt_combo_vaccine_conflicts,
        ref DataTable dt_multiple_vaccine_code_matches,
        ref DataTable dt_duplicate_records,
        ref DataTable dt_errors,
        ref DataTable dt_records_updated,
        ref DataTable dt_unknown_students_in_wisedata,
        int unknown_students_found,
        int unknown_student_immun_recs,
        ref DataTable dt_undefined_vaccinations_in_zenretix,
        ref DataTable dt_unknown_vaccinations,
        ref DataTable dt_detail,
        ref string progressmsg,
        ref int progress2)
    {
        // These table names are concatenated into every SQL statement below, so all queries and
        // inserts in this method target these three tables plus the mapping table named further
        // down.
        string immunTable = "Immunizations";
        string static_immunizations= "static_immunizations";
        string static_immunizationgroupmembership = "static_immunizationgroupmembership";
        progress2 = 0;
        // Both static tables are read in full once and then searched with DataTable.Select, so the
        // code, description and family lookups for each record cost no database round trip.
        DataTable dt_zenretix_immun_codes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + static_immunizations, myConnection);
        DataTable dt_zenretix_immun_group_memberships = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT * FROM " + static_immunizationgroupmembership, myConnection);
        // Only these five output tables are emptied here; the combo-conflict,
        // undefined-vaccination and detail tables keep whatever rows the caller passed in and are
        // appended to.
        dt_created_records.Clear();
        dt_multiple_vaccine_code_matches.Clear();
        dt_duplicate_records.Clear();
        dt_errors.Clear();
        dt_records_updated.Clear();
        
        // Each counter feeds one summary line in dt_detail at the end. A line is written only when
        // its counter is above zero, except the created count, which is always written.
        int ctr_created = 0;
        int ctr_undefined_vaccinations_in_wir_data = 0;
        int ctr_undefined_vaccinations_in_zenretix_data = 0;
        int ctr_multiple_vaccine_code_matches = 0;
        int ctr_preexisting_immuns = 0;
        int ctr_duplicate_immuns = 0;
        int ctr_combo_vaccine_conflicts = 0;
        // Collects records whose vaccine matches no mapping row; after the loop it is sorted and
        // handed back through dt_unknown_vaccinations.
        DataTable dt_temp2 = WIR_createOutputDT();


        // With no incoming rows the whole import is skipped, and the method still writes
        // "Immunization Records Created: 0" and returns an empty unknown-vaccination table.
        if (ImmunRecords.Rows.Count > 0)
        {
            string stuRefNum = "";
            string stuRefNums = "";
            // One-column table of distinct student reference numbers, used only to build the IN
            // list for the existing-immunization query.
            DataTable dt_stuRefNums = new DataTable();
            DataColumn supersCol = new DataColumn();
            supersCol.DataType = System.Type.GetType("System.String");
            supersCol.ColumnName = "StuRefNum";
            dt_stuRefNums.Columns.Add(supersCol);

            // A linear scan per row keeps each reference number once; e.g. incoming rows for A1,
            // B2, A1 yield two entries, A1 and B2.
            for (int i = 0; i < ImmunRecords.Rows.Count; i++)
            {
                stuRefNum = ImmunRecords.Rows[i]["StuRefNum"].ToString();
                bool do_nothing = false;
                for (int k = 0; k < dt_stuRefNums.Rows.Count; k++)
                {
                    if (stuRefNum == dt_stuRefNums.Rows[k]["StuRefNum"].ToString())
                    {
                        do_nothing = true;
                        break;
                    }
                }
                if (!do_nothing)
                {
                    DataRow myrow = dt_stuRefNums.NewRow();
                    myrow["StuRefNum"] = stuRefNum;
                    dt_stuRefNums.Rows.Add(myrow);
                }
            }

            // Holds the reference number currently being appended to the IN list.
            string immunchk = "";
            // The outer branch requires at least one incoming row, so this list always gets at
            // least one entry, and removing the last two characters afterwards never works on an
            // empty string.
            for (int j = 0; j < dt_stuRefNums.Rows.Count; j++)
            {
                immunchk = dt_stuRefNums.Rows[j]["StuRefNum"].ToString();
                // Each number is escaped and quoted, giving a list like 'A1', 'B2', with a
                // trailing separator that the next step removes.
                stuRefNums = stuRefNums + "'" + MySqlHelper.EscapeString(immunchk) + "', ";
            }
            //get rid of last comma and space
            stuRefNums = stuRefNums.Substring(0, stuRefNums.Length - 2);
            // Loads the existing valid, non-exempt immunizations of these students, with the year
            // and two-digit month split out and the family code joined from the catalogue. Every
            // duplicate and combination check below runs against this one snapshot, not against
            // the database.
            DataTable dt_temp_imm = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT " +
                " imm.StuRefNum, " +
                " imm.Type, " +
                " Date_Format(imm.Date, '%Y%m%d') AS ImmunDate, " +
                " Date_Format(imm.Date, '%Y') AS ImmunYear, " +
                " Date_Format(imm.Date, '%m') AS ImmunMonth, " +
                " imm.DateType, " +
                " ic.ImmunizationFamilyCode " +
                " FROM " + immunTable + " imm " +
                " LEFT JOIN " + static_immunizations + " ic " +
                " ON imm.Type = ic.ImmunizationCode " +
                " WHERE imm.StuRefNum in (" + stuRefNums + ") " +
                " AND imm.IsValid = 1 " +
                " AND imm.Exemption = 0;", myConnection);

            // Accumulates the VALUES tuples of the pending multi-row insert; it is emptied after
            // each full batch is sent.
            string sql_values = "";
            string sql_endvalue = ""; //only will need ");" on end of batch insert if the chunk size gets hit, otherwise, need "), ";" on all but last one
            string sql = "";

            // Counts the tuples queued in sql_values since the last send. It runs from 0 to
            // chunk_size - 1 and decides both the tuple terminator and when a batch is sent.
            int i_Tracker = 0;
            // Maximum rows per INSERT statement: when the 100th tuple is queued, the batch is sent
            // and the tracker resets.
            short chunk_size = 100;
            
            string static_zenretix_wir_vaccine_codes = "static_vaccine_codes_WIR2";
            // Maps registry codes (CVX, CPT, trade name, vaccine group) to zenretix codes and dose
            // codes, loaded once for all records.
            DataTable dt_wir_to_zenretix_vaccine_codes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VaccineGroup,TradeName,CVX_Code,CPT_Code,ZENRETIX_Code,ZENRETIX_DoseCode FROM " + static_zenretix_wir_vaccine_codes, myConnection);
            
            for (int i = 0; i < ImmunRecords.Rows.Count; i++)
            {
                // The progress text is written through the ref parameter on every record, so a
                // caller reading it sees the current position, e.g. "Processing results record: 3
                // of 8.".
                progressmsg = "Processing results record: " + (i+1).ToString() + " of " + ImmunRecords.Rows.Count + ".";                

                string studentRefNum = ImmunRecords.Rows[i]["StuRefNum"].ToString();

                string stu_LastName = ImmunRecords.Rows[i]["LastName"].ToString();
                string stu_FirstName = ImmunRecords.Rows[i]["FirstName"].ToString();
                string vaccination_date = ImmunRecords.Rows[i]["VaccinationDate"].ToString();
                string vaccineGroup = ImmunRecords.Rows[i]["VaccineGroup"].ToString();                
                int ressint = 0;
                // A blank CPT code stays 0, and a non-blank one must parse as an integer or
                // Convert.ToInt32 throws. Zero is treated as absent, so "0" and "" both give an
                // empty cpt_code_str.
                if (ImmunRecords.Rows[i]["CptCode"].ToString().Trim() != "")
                {
                    ressint = System.Convert.ToInt32(ImmunRecords.Rows[i]["CptCode"]);                    
                }
                string cpt_code_str = ressint != 0 ? ressint.ToString() : "";
                int ressint2 = 0;
                // Same rule as the CPT code: blank or 0 becomes an empty string, and anything else
                // must be an integer.
                if (ImmunRecords.Rows[i]["CvxCode"].ToString().Trim() != "")
                {
                    ressint2 = System.Convert.ToInt32(ImmunRecords.Rows[i]["CvxCode"]);                    
                }
                string cvx_code_str = ressint2 != 0 ? ressint2.ToString() : "";
                string tradename = ImmunRecords.Rows[i]["TradeName"].ToString();
                // Holds the text for the Source column of inserted rows and, in the logging
                // branches, the list of registry codes shown in error messages.
                string zenretix_comment = "";

                string zenretix_immun_code = "";
                string zenretix_immun_code_str = "";
                string zenretix_immun_descrip = "";

                int immun_month = 0;
                int immun_year = 0;
                // Cleared when the record has no usable vaccination date. Such a record skips all
                // matching and is not written to any report table.
                bool in_zenretix_database = true;

                //vaccine code needs to convert form '01/01/2000' to '2000-01-01'
                DateTime immun_date;
                // An empty date, or one starting with 00/00/0000, counts as missing. Otherwise the
                // reformatted string must be parseable by Convert.ToDateTime, and its month and
                // year drive the duplicate checks.
                if (vaccination_date != "" && !(vaccination_date.StartsWith("00/00/0000")))
                {
                    vaccination_date = ET.ReformatDateForMySQL(vaccination_date);
                    immun_date = System.Convert.ToDateTime(vaccination_date);
                    immun_month = immun_date.Month;
                    immun_year = immun_date.Year;
                }
                else
                {
                    in_zenretix_database = false;
                }

                //get zenretix_immun_code and zenretix_immun_desc if they exist
                string zenretix_dosecode = "";
                // Defaults to 0 and is written into the Dose column when the mapping row carries
                // no dose code.
                short zenretix_dosecode_short = 0;
                // Everything from here to the end of the record runs only for records with a
                // usable date.
                if (in_zenretix_database)
                {
                    // Scratch table whose ERROR column holds the distinct zenretix codes matched
                    // for this one record.
                    DataTable dt_zenretix_code_lookup_results = WIR_createOutputDT();
                    string zenretix_search_string = "";

                    DataRow[] vrows = dt_wir_to_zenretix_vaccine_codes.Select(zenretix_search_string);
                    //it's in WIR data, but is the cptcode, cvxcode or vaccine group listed in the static_vaccine_codes_WIR2 (the zenretix database version)
                    if (cvx_code_str.Length > 0) { zenretix_search_string = zenretix_search_string + "CVX_Code = '" + cvx_code_str + "'"; }
                    if (tradename.Length > 0)
                    {
                        if (zenretix_search_string.Length == 0) { zenretix_search_string = zenretix_search_string + "TradeName = '" + tradename.Replace("'", "''") + "'"; }
                        else { zenretix_search_string = zenretix_search_string + " AND TradeName = '" + tradename.Replace("'", "''") + "'"; }
                    }
                    if (cpt_code_str.Length > 0)
                    {
                        if (zenretix_search_string.Length == 0) { zenretix_search_string = zenretix_search_string + "CPT_Code = '" + cpt_code_str + "'"; }
                        else { zenretix_search_string = zenretix_search_string + " AND CPT_Code = '" + cpt_code_str + "'"; }
                    }

                    // ********************* 
                    // Because it's possible that multiple separate tables have the same string returns.
                    // Multiple types may match up to the CPT code we have.
                    // e.g. can be DTP or DTP-4 or DTAP, note we are only interested in the code, not the 
                    // description
                    // create an expanded datatable with 2 columns so we can just add the codes we care about and make
                    // sure we don't add the same code multiple times, e.g. an 13 and a 17 will map to 19 so don't want 19 to
                    // appear twice
                    vrows = dt_wir_to_zenretix_vaccine_codes.Select(zenretix_search_string);

                    // Records with no matching mapping row go to the else branch far below and
                    // land in the unknown-vaccination table.
                    if (vrows.Length > 0)
                    {
                        // Several mapping rows can share one zenretix code, so each code is copied
                        // into the scratch table only once; e.g. matched codes 19, 19, 21 leave
                        // two entries, 19 and 21.
                        for (int j = 0; j < vrows.Length; j++)
                        {
                            string df_immun_code = vrows[j]["ZENRETIX_Code"].ToString();
                            bool stopper = false;
                            for (int k = 0; k < dt_zenretix_code_lookup_results.Rows.Count; k++)
                            {
                                if (dt_zenretix_code_lookup_results.Rows[k]["ERROR"].ToString() == df_immun_code)
                                {
                                    //do nothing, this code is already in the table
                                    stopper = true;
                                    break;
                                }
                            }
                            if (!stopper)
                            {
                                DataRow myrow = dt_zenretix_code_lookup_results.NewRow();
                                myrow["ERROR"] = df_immun_code;
                                dt_zenretix_code_lookup_results.Rows.Add(myrow);
                            }
                        }                        
                        // *********************

                        // if more than one match, assume want the lowest one
                        if (dt_zenretix_code_lookup_results.Rows.Count > 1)
                        {
                            // With more than one distinct code, the numerically lowest is imported
                            // and the record is also logged as a multiple match listing every
                            // candidate. For example, codes 21 and 19 import 19 and log "zenretix
                            // Immun Codes:21, 19".
                            string zenretix_search_string_out = "";
                            int zenretix_lowest_priority = 1000;

                            for (int j = 0; j < dt_zenretix_code_lookup_results.Rows.Count; j++)
                            {
                                
                                // Each candidate is parsed as a 16-bit integer, so the comparison
                                // is numeric: 9 counts as lower than 19 even though "19" sorts
                                // first as text.
                                int zenretix_immun_code_int = System.Convert.ToInt16(dt_zenretix_code_lookup_results.Rows[j]["ERROR"]);
                                zenretix_search_string_out += zenretix_immun_code_int.ToString();
                                if (j != dt_zenretix_code_lookup_results.Rows.Count - 1) { zenretix_search_string_out += ", "; }
                                if (zenretix_immun_code_int < zenretix_lowest_priority) { zenretix_lowest_priority = zenretix_immun_code_int; }
                            }
                            zenretix_immun_code = zenretix_lowest_priority.ToString();

                            DataRow err_row = dt_multiple_vaccine_code_matches.NewRow();
                            err_row["ERROR"] = stu_LastName.Trim() + ", " + stu_FirstName.Trim() + "  Date:" + vaccination_date +
                                    "  CPT:" + cpt_code_str + "  CVX:" + cvx_code_str + "  TradeName:" + tradename + "  zenretix Immun Codes:" + zenretix_search_string_out;
                            dt_multiple_vaccine_code_matches.Rows.Add(err_row);
                            // A multiple-match record still goes on through the duplicate and
                            // combination checks and can be inserted; this counter only feeds the
                            // summary line.
                            ctr_multiple_vaccine_code_matches = ctr_multiple_vaccine_code_matches + 1;
                        }
                        else { zenretix_immun_code = vrows[0]["ZENRETIX_Code"].ToString(); }

                        bool match_found = vrows.Length != 0 ? true : false;


                        //when split into multiple zenretix codes, e.g. vaccine group = DTP-Hep B-IPV-Hib, need separate record for each code
                        if (zenretix_immun_code.Length > 0)
                        {
                            // The dose code is read from the first matched mapping row, and a
                            // non-empty value must parse as a 16-bit integer.
                            zenretix_dosecode = vrows[0]["ZENRETIX_DoseCode"].ToString();
                            if (zenretix_dosecode != "") { zenretix_dosecode_short = System.Convert.ToInt16(zenretix_dosecode); }

                            string zenretix_immun_code_sql;
                            // Tuples before the 100th in a batch end with "), " so the next one
                            // can follow, and the 100th ends with "); " to close the statement.
                            // The tracker has not been incremented yet, so 99 means this tuple
                            // would complete a full batch.
                            if (i_Tracker < (chunk_size - 1)) { sql_endvalue = "), "; } else { sql_endvalue = "); "; }

                            //now we have the zenretix codes, get zenretix comments and complete descriptions
                            zenretix_immun_code_str = zenretix_immun_code.ToString();
                            // The description is the catalogue abbreviation for the code (empty
                            // unless exactly one catalogue row matches) with any CPT, CVX and
                            // trade name appended. It labels the report rows and, cut to 50
                            // characters, fills the Comment column.
                            zenretix_immun_descrip = WIR_GetImmunDescriptionFromCode(dt_zenretix_immun_codes, zenretix_immun_code_str);
                            //now add the comments field to the description we're looking for (so there is no duplication)
                            if (cpt_code_str != "") { zenretix_immun_descrip = zenretix_immun_descrip + "  CPT_Code:" + cpt_code_str; }
                            if (cvx_code_str != "") { zenretix_immun_descrip = zenretix_immun_descrip + "  CVX_Code:" + cvx_code_str; }
                            if (tradename != "") { zenretix_immun_descrip = zenretix_immun_descrip + "  TradeName:" + tradename; }


                            //check to see if current record is already in the system 
                            string s_month = immun_month.ToString().PadLeft(2, '0');
                            // First duplicate test: an existing row for the same student and code
                            // in the same year and two-digit month, e.g. year 2019 and month "03",
                            // means the record is already present.
                            string chk_str = " StuRefNum = '" + studentRefNum + "' AND Type = '" + zenretix_immun_code_str + "' AND ImmunYear = '" + immun_year.ToString() + "' AND ImmunMonth = '" + s_month + "'";

                            // vpass1 stays true only while the record has passed every check so
                            // far. Each failed check clears it and logs the reason once.
                            bool vpass1 = dt_temp_imm.Select(chk_str).Length < 1;

                            if (vpass1)
                            {
                                //one last check for duplicates
                                string zenretix_family = WIR_GetImmunizationFamilyFromType(dt_zenretix_immun_codes, zenretix_immun_code_str);
                                // Second duplicate test, by family: a different code of the same
                                // family already recorded for that student in the same month also
                                // counts as a duplicate when exactly one such row exists.
                                string chk_str2 = " StuRefNum = '" + studentRefNum + "' AND ImmunizationFamilyCode = '" + zenretix_family + "' AND ImmunYear = '" + immun_year.ToString() + "' AND ImmunMonth = '" + s_month + "'";

                                if (dt_temp_imm.Select(chk_str2).Length == 1)
                                {
                                    vpass1 = false;
                                    DataRow err_row = dt_duplicate_records.NewRow();
                                    err_row["ERROR"] = stu_LastName.Trim() + ", " + stu_FirstName.Trim() + "  Date:" + vaccination_date +
                                            "  ZENRETIXType:" + zenretix_immun_descrip;
                                    dt_duplicate_records.Rows.Add(err_row);
                                    ctr_duplicate_immuns = ctr_duplicate_immuns + 1;
                                } 
                            }
                            else
                            {
                                // The same code already exists in the same month, so the record is
                                // logged as a duplicate and not inserted.
                                vpass1 = false;
                                DataRow err_row = dt_duplicate_records.NewRow();
                                err_row["ERROR"] = stu_LastName.Trim() + ", " + stu_FirstName.Trim() + "  Date:" + vaccination_date +
                                        "  ZENRETIXType:" + zenretix_immun_descrip;
                                    dt_duplicate_records.Rows.Add(err_row);
                                ctr_duplicate_immuns = ctr_duplicate_immuns + 1;
                            }

                            //one last check to make sure the vaccine being imported isn't actually a combination vaccine that has conflicts
                            if (vpass1)
                            {
                                //step 1: grab all types that match what is coming into the system
                                zenretix_immun_code_sql = "ImmunizationCode = " + zenretix_immun_code_str;
                                // The catalogue rows for the code carry one flag column per
                                // antigen group. An unknown code yields no rows, the combination
                                // check is skipped, and the record stays eligible.
                                DataRow[] immun_codes_rows = dt_zenretix_immun_codes.Select(zenretix_immun_code_sql);
                                if (immun_codes_rows.Length != 0)
                                {
                                    //step 2: the date should be the same as what we're checking, create a filter without type
                                    string partial_search_string = " StuRefNum = " + studentRefNum + " AND ImmunYear = '" + immun_year.ToString() + "' AND ImmunMonth = " + immun_month.ToString() + " ";

                                    //step 3: create a list of group codes that we're interested in (DTP,DTPTd,Hep B,HIB,Pol,MMR,Var)
                                    string immun_groups_string = "";

                                    // Each set flag adds its group number once: DTP 1, DTPTd 2,
                                    // Pol 4, MMR 5, HepB 6, Hib 7, Var 8. For example, a row with
                                    // DTP, Pol and HepB set builds "1,4,6,", and the trailing
                                    // comma is dropped below.
                                    for (int j = 0; j < immun_codes_rows.Length; j++)
                                    {

                                        if (immun_codes_rows[j]["DTP"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("1"))
                                            {
                                                immun_groups_string = immun_groups_string + "1" + ",";
                                            }
                                        }
                                        if (immun_codes_rows[j]["DTPTd"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("2"))
                                            {
                                                immun_groups_string = immun_groups_string + "2" + ",";
                                            }
                                        }
                                        if (immun_codes_rows[j]["Pol"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("4"))
                                            {
                                                immun_groups_string = immun_groups_string + "4" + ",";
                                            }
                                        }
                                        if (immun_codes_rows[j]["MMR"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("5"))
                                            {
                                                immun_groups_string = immun_groups_string + "5" + ",";
                                            }
                                        }
                                        if (immun_codes_rows[j]["HepB"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("6"))
                                            {
                                                immun_groups_string = immun_groups_string + "6" + ",";
                                            }
                                        }
                                        if (immun_codes_rows[j]["Hib"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("7"))
                                            {
                                                immun_groups_string = immun_groups_string + "7" + ",";
                                            }
                                        }
                                        if (immun_codes_rows[j]["Var"].ToString() == "1")
                                        {
                                            if (!immun_groups_string.Contains("8"))
                                            {
                                                immun_groups_string = immun_groups_string + "8" + ",";
                                            }
                                        }

                                    }

                                    if (immun_groups_string != "")
                                    {
                                        immun_groups_string = immun_groups_string.Substring(0, immun_groups_string.Length - 1);
                                        // Returns false when the student already has, in the same
                                        // month, any code belonging to one of these groups. The
                                        // record is then logged as a combo conflict and not
                                        // inserted.
                                        vpass1 = WIR_CheckForDuplicate_IISComboVaccine(immun_groups_string, partial_search_string, dt_temp_imm, dt_zenretix_immun_group_memberships);
                                        if (!vpass1)
                                        {
                                            DataRow err_row = dt_combo_vaccine_conflicts.NewRow();
                                            err_row["ERROR"] = stu_LastName.Trim() + ", " + stu_FirstName.Trim() + "  Date:" + vaccination_date +
                                                    "  ZENRETIXType:" + zenretix_immun_descrip;
                                                dt_combo_vaccine_conflicts.Rows.Add(err_row);
                                            ctr_combo_vaccine_conflicts = ctr_combo_vaccine_conflicts + 1;
                                        } 
                                    }
                                }
                            }

                            // Only records that passed the duplicate and combination checks reach
                            // this point. They are reported as created here, before the batch
                            // containing them is written.
                            if (vpass1)
                            {
                                DataRow myrow = dt_created_records.NewRow();
                                myrow["ERROR"] = stu_LastName + ", " + stu_FirstName + "  Type:" + zenretix_immun_descrip +
                                    "  Date:" + vaccination_date;
                                dt_created_records.Rows.Add(myrow);

                                // Values follow the column order of the INSERT below: reference
                                // number, date, code, DateType 0, IsAdministeredAtSchool false,
                                // IsValid true, dose, Exemption 0, Source, Comment and the current
                                // time. Every string value is escaped.
                                sql_values = sql_values + " ('" + MySqlHelper.EscapeString(studentRefNum) + "','" + MySqlHelper.EscapeString(vaccination_date) + "','" + MySqlHelper.EscapeString(zenretix_immun_code_str) +
                                    "',0, false,true," + zenretix_dosecode_short.ToString() + ",0,";
                                // The Source value is taken from zenretix_comment as it stands
                                // when this tuple is built, before the statement below reassigns
                                // it; a blank value becomes SQL null.
                                if (zenretix_comment.Trim().Length > 0) { sql_values = sql_values + "'" + MySqlHelper.EscapeString(zenretix_comment) + "',"; }
                                else { sql_values = sql_values + "null,"; }
                                // The Comment column gets the description cut to its first 50
                                // characters, or null when it is blank.
                                zenretix_comment = zenretix_immun_descrip;
                                if (zenretix_comment.Length > 50) { zenretix_comment = zenretix_comment.Substring(0, 50); }
                                if (zenretix_comment.Trim().Length > 0) { sql_values = sql_values + "'" + MySqlHelper.EscapeString(zenretix_comment) + "',"; }
                                else { sql_values = sql_values + "null,"; }
                                sql_values = sql_values + " NOW()" + sql_endvalue;

                                // At the 100th queued tuple the statement is sent and the counter
                                // advances by the full batch size. This call has no try block
                                // around it, unlike the final partial batch below.
                                if (i_Tracker == (chunk_size - 1))
                                {
                                    sql = " INSERT INTO " + immunTable + " (StuRefNum,  Date,  Type,  DateType,  IsAdministeredAtSchool,  IsValid,  Dose,  Exemption,  Source,  Comment,  UpdateDate)  VALUES " + sql_values;
                                    DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
                                    ctr_created = ctr_created + chunk_size;
                                    i_Tracker = 0;
                                    sql_values = "";
                                }
                                else { i_Tracker = i_Tracker + 1; }
                            }


                        }
                        else if (!match_found)
                        {
                            zenretix_comment = "";
                            if (vaccineGroup != "") { zenretix_comment = zenretix_comment + "  VaccineGroup:" + vaccineGroup; }
                            if (cpt_code_str != "") { zenretix_comment = zenretix_comment + "  CPT_Code:" + cpt_code_str; }
                            if (cvx_code_str != "") { zenretix_comment = zenretix_comment + "  CVX_Code:" + cvx_code_str; }
                            if (tradename != "") { zenretix_comment = zenretix_comment + "  TradeName:" + tradename; }

                            DataRow err_row = dt_undefined_vaccinations_in_zenretix.NewRow();
                            err_row["ERROR"] = stu_LastName + ", " + stu_FirstName + "  Date:" + vaccination_date + " " + zenretix_comment;
                                dt_undefined_vaccinations_in_zenretix.Rows.Add(err_row);
                            ctr_undefined_vaccinations_in_zenretix_data = ctr_undefined_vaccinations_in_zenretix_data + 1;
                        }
                        else
                        {
                            // Reached when a mapping row matched but gave an empty zenretix code.
                            // The record is listed with its registry codes as known to the
                            // registry but undefined in zenretix, and it is not imported.
                            zenretix_comment = "";
                            if (vaccineGroup != "") { zenretix_comment = zenretix_comment + "  VaccineGroup:" + vaccineGroup; }
                            if (cpt_code_str != "") { zenretix_comment = zenretix_comment + "  CPT_Code:" + cpt_code_str; }
                            if (cvx_code_str != "") { zenretix_comment = zenretix_comment + "  CVX_Code:" + cvx_code_str; }
                            if (tradename != "") { zenretix_comment = zenretix_comment + "  TradeName:" + tradename; }

                            DataRow err_row = dt_undefined_vaccinations_in_zenretix.NewRow();
                            err_row["ERROR"] = stu_LastName + ", " + stu_FirstName + "  Date:" + vaccination_date + " " + zenretix_comment;
                                dt_undefined_vaccinations_in_zenretix.Rows.Add(err_row);
                            ctr_undefined_vaccinations_in_zenretix_data = ctr_undefined_vaccinations_in_zenretix_data + 1;
                        }
                    }
                    else
                    {
                        // No mapping row matched the supplied codes. The record is listed with its
                        // registry codes as an unknown vaccination in the registry data and is not
                        // imported.
                        zenretix_comment = "";
                        if (vaccineGroup != "") { zenretix_comment = zenretix_comment + "  VaccineGroup:" + vaccineGroup; }
                        if (cpt_code_str != "") { zenretix_comment = zenretix_comment + "  CPT_Code:" + cpt_code_str; }
                        if (cvx_code_str != "") { zenretix_comment = zenretix_comment + "  CVX_Code:" + cvx_code_str; }
                        if (tradename != "") { zenretix_comment = zenretix_comment + "  TradeName:" + tradename; }

                        //make sure it's not in there before adding to the error log
                        bool stopper = false;
                        for (int k = 0; k < dt_temp2.Rows.Count; k++)
                        {
                            if (dt_temp2.Rows[k]["ERROR"].ToString() == zenretix_comment)
                            {
                                //do nothing, this combo is already in the table
                                stopper = true;
                                break;
                            }
                        }
                        if (!stopper)
                        {
                            DataRow myrow = dt_temp2.NewRow();
                            myrow["ERROR"] = stu_LastName + ", " + stu_FirstName + "  Date:" + vaccination_date + zenretix_comment;
                            dt_temp2.Rows.Add(myrow);
                            ctr_undefined_vaccinations_in_wir_data = ctr_undefined_vaccinations_in_wir_data + 1;
                        }                        
                        
                    }
                }
                // at end of loop, update progress
                progress2 = System.Convert.ToInt16(Math.Floor(System.Convert.ToDouble(i + 1) / System.Convert.ToDouble(ImmunRecords.Rows.Count) * 100));
            }

            // A partly filled batch is left after the loop whenever the number of records queued
            // for insert is not a multiple of 100.
            if (i_Tracker > 0)
            {
                sql = " INSERT INTO " + immunTable + " (StuRefNum,  Date,  Type,  DateType,  IsAdministeredAtSchool,  IsValid,  Dose,  Exemption,  Source,  Comment,  UpdateDate)  VALUES " + sql_values;
                // Every queued tuple here ends with "), " because the tracker never reached 99.
                // Trimming leaves "...NOW()),", and replacing the last character gives
                // "...NOW());".
                sql = sql.Trim();
                int kn = sql.Length;
                sql = sql.Substring(0, kn - 1) + ";";
                // A failure on this last insert is caught and discarded. Its rows stay listed in
                // dt_created_records but are not added to ctr_created.
                try
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(sql, myConnection);
                    ctr_created = ctr_created + i_Tracker;
                }
                catch { }
            }
        }

        // The created count is always reported first, even when nothing was imported.
        DataRow myrow1 = dt_detail.NewRow();
        myrow1["ERROR"] = "Immunization Records Created: " + ctr_created;
        dt_detail.Rows.Add(myrow1);

        // The sorted copy replaces the caller's table object through the ref parameter instead of
        // filling the table that was passed in.
        DataView dv = dt_temp2.DefaultView;
        dv.Sort = "ERROR";
        dt_unknown_vaccinations = dv.ToTable();

        if (ctr_undefined_vaccinations_in_wir_data > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "Records with unknown vaccinations in WIR data (not imported): " + ctr_undefined_vaccinations_in_wir_data;
            dt_detail.Rows.Add(myrow2);
        }
        if (ctr_undefined_vaccinations_in_zenretix_data > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "Records with vaccine known to WIR but undefined in zenretix (not imported): " + ctr_undefined_vaccinations_in_zenretix_data;
            dt_detail.Rows.Add(myrow2);
        }

        if (ctr_combo_vaccine_conflicts > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "Combination vaccine conflicts: " + ctr_combo_vaccine_conflicts;
            dt_detail.Rows.Add(myrow2);
        }
        if (ctr_multiple_vaccine_code_matches > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "WIR records with multiple WIR vaccine code matches (at most one imported): " + ctr_multiple_vaccine_code_matches;
            dt_detail.Rows.Add(myrow2);
        }
        if (ctr_duplicate_immuns > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "WIR Immunization Records that already existed in zenretix database (not imported): " + ctr_duplicate_immuns;
            dt_detail.Rows.Add(myrow2);
        }
        // This count comes from the caller and is only reported here; this method does not look at
        // unknown students.
        if (unknown_student_immun_recs > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "Immunization Records for Unknown Students (not imported): " + unknown_student_immun_recs;
            dt_detail.Rows.Add(myrow2);
        }
        if (ctr_preexisting_immuns > 0)
        {
            DataRow myrow2 = dt_detail.NewRow();
            myrow2["ERROR"] = "Immunization Records Updated: " + ctr_preexisting_immuns;
            dt_detail.Rows.Add(myrow2);
        }

        return;
    }


    
    /// <summary>
    /// Fetches the contact associations for one student and writes one JSON row per association
    /// that belongs to that student. Each distinct contact is looked up once through
    /// LookupOneContact, which fills dt_Contact_lookup. An empty state id does nothing.
    /// </summary>
    internal static void LookupOneStudentContactAssociations_and_contacts(string stateId, Configuration clientConfigV7V3, ref DataTable dt_detail, ref DataTable dt_Contact_association_lookup, ref DataTable dt_Contact_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentContactAssociation> stuContAssocStuff = QueryStudentContactAssociations(clientConfigV7V3, ref dt_detail, stateId);

            int stu_ct = 0;
            List<string> contactList = new List<string>();

            foreach (RalvoBexStudentContactAssociation elem in stuContAssocStuff)
            {
                // Results are filtered again on the student's unique id, so associations returned
                // for other students are not written.
                if (elem.StudentReference.StudentUniqueId == stateId)
                {
                    stu_ct++;
                    DataRow NewDataRow = dt_Contact_association_lookup.NewRow();
                    NewDataRow = dt_Contact_association_lookup.NewRow();
                    // Count is a 1-based running number of the rows written for this student;
                    // Field is always "JSON" and Value holds the serialized record.
                    NewDataRow["Count"] = stu_ct.ToString();
                    NewDataRow["Field"] = "JSON";
                    NewDataRow["Value"] = elem.ToJson();
                    dt_Contact_association_lookup.Rows.Add(NewDataRow);

                    // contactList keeps the contact ids already looked up, so a contact linked to
                    // the student by several associations is fetched only once.
                    if (!contactList.Contains(elem.ContactReference.ContactUniqueId.ToString()))
                    {
                        contactList.Add(elem.ContactReference.ContactUniqueId.ToString());
                        LookupOneContact(elem.ContactReference.ContactUniqueId.ToString(), clientConfigV7V3, ref dt_detail, ref dt_Contact_lookup);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the contact lookup, for attendance events: query by state id,
    /// keep the events for that student, and write one numbered JSON row each. An empty state id
    /// leaves dt_lookup untouched.
    /// </summary>
    internal static void LookupOneStudentSchoolAttendanceEvents(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            List<RalvoBexStudentSchoolAttendanceEvent> datastuff = QueryStudentSchoolAttendanceEvents(clientConfigV7, ref dt_detail, stateId);

            //now check to see how many records equal the desired student ID
            int stu_ct = 0;
            foreach (RalvoBexStudentSchoolAttendanceEvent elem in datastuff)
            {
                if (elem.StudentReference.StudentUniqueId == stateId)
                {
                    stu_ct++;
                    DataRow NewDataRow = dt_lookup.NewRow();
                    NewDataRow = dt_lookup.NewRow();
                    NewDataRow["Count"] = stu_ct.ToString();
                    NewDataRow["Field"] = "JSON";
                    NewDataRow["Value"] = elem.ToJson();
                    dt_lookup.Rows.Add(NewDataRow);
                }
            }

        }

    }

    /// <summary>
    /// Writes the same numbered JSON rows for special-education eligibility associations. It has no
    /// empty-state-id guard, so the query runs even for an empty id.
    /// </summary>
    internal static void LookupOneStudentSpecialEducationProgramEligibilityAssociations(string stateId, Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        int stu_ct = 0;
        List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation> datastuff = new List<RalvoBexStudentSpecialEducationProgramEligibilityAssociation>();
        // The empty list created above is replaced by the query result.
        datastuff = QueryStudentSpecialEducationProgramEligibilityAssociations(clientConfigV7, ref dt_detail, stateId);
        foreach (RalvoBexStudentSpecialEducationProgramEligibilityAssociation elem in datastuff)
        {
            if (elem.StudentReference.StudentUniqueId == stateId)
            {
                stu_ct++;
                DataRow NewDataRow = dt_lookup.NewRow();
                NewDataRow = dt_lookup.NewRow();
                NewDataRow["Count"] = stu_ct.ToString();
                NewDataRow["Field"] = "JSON";
                NewDataRow["Value"] = elem.ToJson();
                dt_lookup.Rows.Add(NewDataRow);
            }
        }
    }


    /// <summary>
    /// Sends all contacts irrespective of whether student is still enrolled.
    /// Only send contacts with associations that are deemed "valid":
    /// 1. Primary or secondary contacts,
    ///     OR
    /// 2. Has keyword in relationship description that should result in perception.
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="yearXXYY"></param>
    /// <param name="clientConfigV7"></param>
    /// <param name="dt_detail"></param>
    internal static void SendAllContacts(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The progress values are local and discarded, so callers of this overload get no progress
        // reporting. The descriptor cache for the year is loaded here and passed to the full
        // overload.
        string progressmsg = null;
        int progress2 = 0;
        DataTable dt_descripors_cache = ralvobex_zenretix.LoadDescriptorsCache(yearXXYY, myConnection);

        SendAllContacts(myConnection, ref dt_descripors_cache, yearXXYY, clientConfigV7, ref dt_detail, ref progressmsg, ref progress2);
    }

    /// <summary>
    /// Do an idempotent re-send of every enrolled student in the WI SIS, updating the student data store also
    /// </summary>
    /// <param name="myConnection"></param>
    /// <param name="dt_detail"></param>
    /// <param name="dt_summary"></param>
    internal static void SyncAllStudents(MySqlConnection myConnection, string current_school_yearXXYY, ref DataTable dt_detail, ref DataTable dt_summary, CancellationToken token, int idempotenceKey = -1)
{

        // Passed unchanged to the full overload together with three false flags, a null argument
        // and this endpoint name; the count and progress values it returns are discarded.
        string stuIEP = "A";

        int ct1 = 0;
        int progress2 = 0;
        string progressmsg = "";
        string zenretixEndPoint = "ralvobexWIv3SyncAll";

        SyncAllStudents(myConnection, current_school_yearXXYY, stuIEP, false,
            false, false, ref dt_detail, ref dt_summary, ref ct1,
            ref progressmsg, ref progress2, zenretixEndPoint, token, null, idempotenceKey);

    }

    /// <summary>
    /// Fills in fixed defaults, this endpoint name and local progress variables, then calls the
    /// full SyncAttendance overload. Here the idempotence key has no default value, unlike in
    /// SyncAllStudents.
    /// </summary>
    internal static void SyncAttendance(MySqlConnection myConnection, string current_school_yearXXYY, ref DataTable dt_detail, ref DataTable dt_summary, CancellationToken token, int idempotenceKey)
    {
        int instance_count = 0;
        int progress2 = 0;
        string progressmsg = "";
        string zenretixEndPoint = "ralvobexWIv3SyncAtten";

        SyncAttendance(myConnection, current_school_yearXXYY, false,
             false, ref dt_detail, ref dt_summary, ref instance_count,
             ref progressmsg, ref progress2, zenretixEndPoint, token, null,
             idempotenceKey);
    }
    


    /// <summary>
    /// Replaces one year's community-provider rows in the static table with a fresh fetch and
    /// reports each provider to dt_detail. progressmsg keeps the caller's prefix and gains stage
    /// text, and progress2 runs from 0 to 100.
    /// </summary>
    internal static void UpdateAllCommunityProviders(MySqlConnection myConnection, string yearXXYY, Configuration clientConfigV7, ref DataTable dt_AllDescriptorsCache, ref DataTable dt_detail, ref string progressmsg, ref int progress2)
    {
        Stopwatch watch = Stopwatch.StartNew();
        string static_table = "static_RalvoBex_CommunityProviders_WI";

        // The caller's original message is kept so that each stage text is appended to it and not
        // to the previous stage.
        string promptpart = progressmsg;
        progress2 = 0;

        progressmsg = promptpart + " - Fetching Community Providers: ";
        List<RalvoBexCommunityProvider> datastuff = QueryCommunityProviders(clientConfigV7, ref dt_detail);

        // The table is rebuilt only when more than one provider comes back; otherwise its existing
        // rows for the year stay as they are and no timestamp is written.
        if (datastuff.Count > 1)
        {
            progressmsg = progressmsg + " - Preparing Database Table.";
            // The year is "20" plus the third and fourth characters of yearXXYY; e.g. "1920" gives
            // 2020 for YearAsOfSpring.
            string yearYY = "20" + yearXXYY.Substring(2, 2);
            // Old rows for that year are deleted first, then a placeholder row named 'Not
            // Specified' with id 0 is added ahead of the fetched providers.
            DataAccess_thread_safe.RunNonQueryTransaction("DELETE FROM " + static_table + " WHERE YearAsOfSpring=" + yearYY + ";", myConnection);
            DataAccess_thread_safe.RunNonQueryTransaction("INSERT INTO " + static_table + " VALUES (" + yearYY + ", 'Not Specified', 0);", myConnection);
            int k = -1;
            foreach (RalvoBexCommunityProvider elem in datastuff)
            {
                k++;
                // Percent done after each provider, rounded down; e.g. provider 2 of 3 gives 66.
                progress2 = System.Convert.ToInt16(Math.Floor(System.Convert.ToDouble(k + 1) / System.Convert.ToDouble(datastuff.Count) * 100));
                // Provider ids are converted to 64-bit integers and written unquoted, while the
                // name passes through ET.StringCleaner before being quoted into the insert.
                Int64 community_provider_id = Convert.ToInt64(elem.CommunityProviderId);
                string community_provider_name = elem.NameOfInstitution;
                community_provider_name = ET.StringCleaner(community_provider_name);

                // Each provider is also reported as a countable detail row with code 003.
                DataRow NewDataRow6 = dt_detail.NewRow();
                NewDataRow6["ERROR_STU"] = "Community Provider Name: " + elem.NameOfInstitution;
                NewDataRow6["ERROR"] = "Community Provider ID:" + elem.CommunityProviderId.ToString() + " Community Provider Name: " + elem.NameOfInstitution;
                NewDataRow6["ERROR_CODE"] = "003";
                ER.AddCountableRowToRalvoBexReportWithDefaults(NewDataRow6, ER.RalvoBexResourceTypes.CommunityProviders, "None", ref dt_detail);

                // Each provider gets its own INSERT statement, run through RunNonQueryTransaction.
                DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + static_table + " VALUES (" + yearYY + ", '" + community_provider_name + "', " + community_provider_id.ToString() + ");", myConnection);

            }
            // The elapsed milliseconds for the whole fetch and rebuild go into the summary line.
            long my_min = watch.ElapsedMilliseconds;
            ER.addSummaryLineToDetail("Total Community Providers Found :" + datastuff.Count.ToString(), ref dt_detail,
                ER.RalvoBexResourceTypes.CommunityProviders, "001", true, "", "", "", my_min.ToString());
            // The timestamp year uses the first two characters instead; e.g. "1920" gives 2019,
            // one less than the YearAsOfSpring written above.
            ralvobex_zenretix.UpdateTimeStamp(System.Convert.ToInt16("20" + yearXXYY.Substring(0, 2)), "lbl_RalvoBex_update_all_community_providers_timestamp", myConnection);
        }

    }


    /// <summary>
    /// Decides whether all instance rows of a cloned student agree on the supplemental fields
    /// listed below. It returns true only for two or more rows where every later row matches the
    /// first exactly on visa, multiple-birth flag and US entry date, and ignoring case on birth
    /// state, city and country. Zero or one row returns false.
    /// </summary>
    protected static bool AddditionalClonedStudentStatusCheckWI(DataTable dt_instances)
    {
        /*In addition to checking for valid and inEffect, check the following elements ("Supplimental WI Data"):

            1.	1.26 Type of denial or other information related to denial of citizenship(UsCitzType)
            2.	1.27 Visa number(visa)
            3.	1.30 Date first resided in the United States(DateUsSchl)
            4.	1.31 Multiple birth manifold indicator(Mult_Birth)
            5.	1.3a/1.3b Place of Birth(BirthCity/County/State/Country)
            */


        bool accepted = false;
        if (dt_instances.Rows.Count > 1)
        {
            string vise = dt_instances.Rows[0]["Visa"].ToString();
            // IsMultipleBirth is converted with Convert.ToBoolean on every row, so a null value in
            // that column throws instead of comparing as unequal.
            bool ismult = System.Convert.ToBoolean(dt_instances.Rows[0]["IsMultipleBirth"]);
            string ddate = dt_instances.Rows[0]["DateEnteredUS"].ToString();

            string bstate = dt_instances.Rows[0]["BirthState"].ToString().ToUpper();
            string bcity = dt_instances.Rows[0]["BirthCity"].ToString().ToUpper();
            string bcountry = dt_instances.Rows[0]["BirthCountry"].ToString().ToUpper();

            // The first mismatch sets the result to false and stops the scan; e.g. with three rows
            // where row 2 has a different BirthCity, the result is false whatever row 3 holds.
            for (int i = 1; i < dt_instances.Rows.Count; i++)
            {
                if (vise == dt_instances.Rows[i]["Visa"].ToString() &&
                    ismult == System.Convert.ToBoolean(dt_instances.Rows[i]["IsMultipleBirth"]) &&
                    ddate == dt_instances.Rows[i]["DateEnteredUS"].ToString() &&
                    bstate == dt_instances.Rows[i]["BirthState"].ToString().ToUpper() &&
                    bcity == dt_instances.Rows[i]["BirthCity"].ToString().ToUpper() &&
                    bcountry == dt_instances.Rows[i]["BirthCountry"].ToString().ToUpper())
                {
                    accepted = true;
                }
                else
                {
                    accepted = false;
                    break;
                }
            }
        }
        return accepted;

    }


    //helper functions moved to ralvobex_wi
    protected static bool WIR_CheckForDuplicate_IISComboVaccine(string immun_groups_string, string partial_search_string, DataTable dt_interesting_immuns, DataTable dt_immun_group_membership)
    {
        // Checks whether a student already has, in the month described by partial_search_string,
        // any immunization whose code belongs to one of the given groups. It returns false on such
        // a match and true otherwise, including when the groups have no member codes.
        string search_str0 = "";
        // immun_groups_string is a comma-separated list of group numbers, such as "1,4,6", placed
        // directly inside an IN clause.
        string search_str = "GroupCode in (" + immun_groups_string + ")";

        //these two efforts (below) should be one step, but just to double check, we'll do two

        //1st - get all immun codes for the immun groups listed here
        DataRow[] rows0 = dt_immun_group_membership.Select(search_str);
        //we don't need to know which group they each came from - just that they're valid combination codes
        if (rows0.Length != 0)
        {
            foreach (DataRow myrow in rows0)
            {
                // Member codes are collected once each into a comma list, so a code that belongs
                // to several of the groups appears once.
                if (!search_str0.Contains(myrow["ImmunizationCode"].ToString()))
                {
                    search_str0 = search_str0 + myrow["ImmunizationCode"].ToString() + ",";
                }
            }
            if (search_str0 != "") { search_str0 = search_str0.Substring(0, search_str0.Length - 1); }
        }

        if (search_str0 != "")
        {
            //2nd - see if the immun codes that matched the criteria (above) and ALSO equal one of the codes above
            //e.g. combo vaccine contains child,teen, and/or adult code, etc.
            search_str = partial_search_string + " AND Type in (" + search_str0 + ") ";

            // The combined filter is the caller's student and month plus Type in the member-code
            // list; e.g. codes 19 and 21 give "... AND Type in (19,21)".
            DataRow[] rows1 = dt_interesting_immuns.Select(search_str);
            if (rows1.Length != 0)
            {
                return false;
            }
        }
        return true;
    }
    
    /// <summary>
    /// Returns the catalogue abbreviation for a code, or an empty string when the code matches no
    /// row or more than one.
    /// </summary>
    protected static string WIR_GetImmunDescriptionFromCode(DataTable dt_immunization_codes, string immun_code)
    {
        string return_value = "";
        string search_str = "ImmunizationCode = '" + immun_code + "'";
        DataRow[] rows = dt_immunization_codes.Select(search_str);
        if (rows.Length == 1)
        {
            return_value = rows[0]["Abbreviation"].ToString();
        }
        return return_value;
    }



    //this function is used to enforce the type safety principle - certain types can only be defined once (we don't allow 2 Td's, or two flu vaccines, e.g.)


    protected static string WIR_GetImmunizationFamilyFromType(DataTable immun_codes, string new_immun_type)
    {
        // Looks up the family code of a catalogue code: one match gives its
        // ImmunizationFamilyCode, several give the literal "Multiple", and none gives an empty
        // string. The import uses the result in its family-level duplicate filter.
        string immun_family = "";
        string search_str = "ImmunizationCode = '" + new_immun_type + "'";
        DataRow[] rows = immun_codes.Select(search_str);
        if (rows.Length == 1)
        {
            immun_family = rows[0]["ImmunizationFamilyCode"].ToString();
        }
        else if (rows.Length > 1)
        {
            //this shouldn't happen, OTI!
            immun_family = "Multiple";
        }

        return immun_family;
    }

    /// <summary>
    /// Returns vaccine group priority based on the vaccine group as identified in the static_vaccine_codes_WIR2 table 
    /// </summary>
    /// <param name="vaccine_group"></param>
    /// <param name="myConnection"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    protected static int WIR_GetPriorityFromVaccineGroup(string vaccine_group, MySqlConnection myConnection)
    {
        // This value is returned unchanged when the group is blank or has no row in the mapping
        // table.
        int priority = 10; //some bogus value we should never expect to see
        string static_zenretix_wir_vaccine_codes = "static_vaccine_codes_WIR2";

        if (vaccine_group.Trim() != "")
        {
            // The group name is escaped before being quoted into the query. With several matching
            // rows, the first row's Priority is used, parsed as a 16-bit integer.
            DataTable dt_temp = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT Priority FROM " + static_zenretix_wir_vaccine_codes + 
                " WHERE VaccineGroup = '" + MySqlHelper.EscapeString(vaccine_group) + "'", myConnection);
            if (dt_temp.Rows.Count > 0)
            {
                priority = System.Convert.ToInt16(dt_temp.Rows[0]["Priority"]);
            }
        }
        return priority;
    }

}
