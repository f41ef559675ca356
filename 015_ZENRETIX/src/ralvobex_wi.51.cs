/*
 * Reads special education program associations from an API client and rewrites the current year's
 * SSEPA rows in the SpecialEdHistory table. Each association is matched to local students by state
 * id, and one row is written per matching StuRefNum. Separately, each selected student's
 * immunizations are pulled from WIR through GetOneStudentImmunizations and folded into one
 * in-memory row per distinct vaccination; for family duplicates, the vaccine group with the lower
 * priority number is kept. The sorted result is then handed to WIR_MakeOrUpdateRecords. Both flows
 * report progress and problems by appending rows to caller-owned DataTables passed by ref, and the
 * remaining helpers only build empty DataTable schemas.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DormeRel.Sdk.Models.Resources;
using SolviVex;
using GalmeNia;
using IxteZa;
using PrinoTec;
using DalmeVia;

// Description: This file contains subroutines that are unique for Wisconsin WISEdata Data Collections when using the RalvoBex Data Standard.

public partial class ralvobex_wi : ralvobex_zenretix
{
    /// <summary>
    /// Loads the year's state-reported students with their StateId, then walks every association
    /// returned by QueryStudentSpecialEducationProgramAssociations and inserts a history row for
    /// each local student whose StateId matches. An association that matches no student is skipped
    /// silently. An association that matches several students with different names is not imported;
    /// it produces one error row in dt_summary instead. Progress lines go to dt_detail, and a final
    /// count row is added there only if at least one row was inserted.
    /// </summary>
    public static void UpdateAllStudentSpecialEducationHistoryFromRalvoBexDataApi(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, DormeRel.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_summary)
    {

        // Special Education student data will be added to special education history records for the student.

        string cohortTableName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Both table names are fixed and not year-suffixed, unlike the cohort table above, so
        // every year shares one history table and rows are told apart by YearAsOfFall.
        string databaseProfileSpecialEdHistoryTable = "SpecialEdHistory";
        string databaseProfileOtherContactTable = "StuContactRefOther";

        // Builds the fall year from the first two digits of yearXXYY, for example "2425" gives
        // "2024" and then 2024. The same value scopes the delete below and selects which
        // exit-reason field is read.
        Int16 yearAsOfFallValue = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        // The inner JOIN drops any student without a row in StuContactRefOther, so such students
        // can never be matched to an association. Only rows flagged IsIncludeInStateReporting are
        // loaded, and they are ordered by name so duplicate checks see rows in name order.
        DataTable dt_all_students1 = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.DbBuildingNumber , s.BuildingNumber , s.LastName , s.FirstName , s.Grade , scro.StateId " +
                    " FROM " + cohortTableName + " s " +
                    " JOIN " + databaseProfileOtherContactTable + " scro" +
                    " ON s.StuRefNum = scro.StuRefNum " +
                " WHERE IsIncludeInStateReporting = 1 " +
                " ORDER BY s.LastName, S.FirstName;", myConnection);

        // Counts inserted history rows, not associations. It gates the delete below, and it
        // decides whether the closing summary row is written.
        Int16 debugCounter = 0;

        // With no students, or when GetLeaId returns 0, no API call, delete or insert happens, and
        // the method ends without any summary row because the counter stays 0.
        if ((dt_all_students1.Rows.Count > 0) && (Common_thread_safe.GetLeaId(myConnection, yearXXYY) != 0))
        {
            // All six optional arguments are passed as null. Each association yielded here is
            // handled independently; nothing from one association carries over to the next except
            // the counter and the summary table.
            foreach (var ssepa in QueryStudentSpecialEducationProgramAssociations(clientConfigV7, ref dt_detail, null, null, null, null, null, null))
            {
                if (debugCounter == 0)
                {
                    // The delete runs on every association until the first insert raises
                    // debugCounter, so associations that match no student each repeat it. It
                    // removes only this year's SSEPA rows and leaves other record types and other
                    // years in place. If the API yields nothing, the old rows are kept untouched.
                    DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + databaseProfileSpecialEdHistoryTable + " WHERE YearAsOfFall=" + yearAsOfFallValue + " AND RecordType = 'SSEPA' ", myConnection);
                }


                string studentStateId = ssepa.StudentReference.StudentUniqueId;
                // The StateId from the association's student reference becomes a DataTable.Select
                // expression against the loaded students, for example StateId='123456'.
                string thisFilter = "StateId='" + studentStateId + "'";

                DataRow[] filterdRow = dt_all_students1.Select(thisFilter);

                Boolean updateThisRecord = true;
                string studentids = "";

                // Compares every later match against the first row's names. If two rows share a
                // StateId but differ in first or last name, the pair is reported and nothing is
                // inserted for this association. Same names with different StuRefNums, for example
                // one student enrolled at two buildings, keep updateThisRecord true and get one
                // row each.
                if (filterdRow.Length > 1)  // If more than 1 rows are found, see if it's the same person in a different school
                {
                    string lastName = filterdRow[0]["LastName"].ToString();
                    string firstName = filterdRow[0]["FirstName"].ToString();
                    string refnum0 = filterdRow[0]["StuRefNum"].ToString();


                    // Stops at the first mismatch, so studentids always holds exactly two
                    // StuRefNums: the first row's and the first differing row's.
                    for (int intSpecialEdStatusErrors = 1; intSpecialEdStatusErrors < filterdRow.Length; intSpecialEdStatusErrors++)
                    {
                        string lastName1 = filterdRow[intSpecialEdStatusErrors]["LastName"].ToString();
                        string firstName1 = filterdRow[intSpecialEdStatusErrors]["FirstName"].ToString();
                        string refnum1 = filterdRow[intSpecialEdStatusErrors]["StuRefNum"].ToString();

                        if ((lastName != lastName1) || (firstName != firstName1))
                        {
                            studentids = refnum0 + "," + refnum1;
                            updateThisRecord = false;
                            break;
                        }
                    }
                }

                if (updateThisRecord)
                {
                    // Runs once per matching student, so an association shared by two rows with
                    // identical names produces two inserts carrying the same association values.
                    foreach (var filteredRows in filterdRow)
                    {

                        string lastName1 = filteredRows["LastName"].ToString();
                        string firstName1 = filteredRows["FirstName"].ToString();
                        string refnum1 = filteredRows["StuRefNum"].ToString();

                        // The FAPE school id is read from the Wisconsin extension of the
                        // association and written as an unquoted number.
                        int resonsibleSchoolId = Convert.ToInt32(ssepa.Ext.Wi.FapeResponsibleSchoolReference.SchoolId);

                        // Convert.ToDateTime turns an absent date into DateTime.MinValue. The text
                        // test below treats that value as missing, which matches only while the
                        // current culture formats it exactly as the literal (as en-US does). A
                        // present date is reformatted for MySQL and wrapped in quotes; a missing
                        // one becomes the bare SQL null.
                        DateTime beginDate = Convert.ToDateTime(ssepa.BeginDate);
                        // beginDate is kept as a DateTime so the debug line can print its short
                        // date. beginDateValue becomes the SQL literal.
                        string beginDateValue = beginDate.ToString();
                        if ((beginDateValue != "") && (beginDateValue != "1/1/0001 12:00:00 AM"))
                        {
                            beginDateValue = "'" + Common_thread_safe.ReformatDateTimeForMySQL(beginDateValue) + "'";
                        }
                        else
                        {
                            beginDateValue = "null";
                        }

                        // Same MinValue-to-null rule as the begin date. It is repeated for the end
                        // date, both IEP dates and the last evaluation date, so any of these five
                        // columns can be null independently.
                        string endDateValue = Convert.ToDateTime(ssepa.EndDate).ToString();
                        if ((endDateValue != "") && (endDateValue != "1/1/0001 12:00:00 AM"))
                        {
                            endDateValue = "'" + Common_thread_safe.ReformatDateTimeForMySQL(endDateValue) + "'";
                        }
                        else
                        {
                            endDateValue = "null";
                        }

                        string iepBeginDateValue = Convert.ToDateTime(ssepa.IepBeginDate).ToString();
                        if ((iepBeginDateValue != "") && (iepBeginDateValue != "1/1/0001 12:00:00 AM"))
                        {
                            iepBeginDateValue = "'" + Common_thread_safe.ReformatDateTimeForMySQL(iepBeginDateValue) + "'";
                        }
                        else
                        {
                            iepBeginDateValue = "null";
                        }

                        string iepEndDateValue = Convert.ToDateTime(ssepa.IepEndDate).ToString();
                        if ((iepEndDateValue != "") && (iepEndDateValue != "1/1/0001 12:00:00 AM"))
                        {
                            iepEndDateValue = "'" + Common_thread_safe.ReformatDateTimeForMySQL(iepEndDateValue) + "'";
                        }
                        else
                        {
                            iepEndDateValue = "null";
                        }

                        string lastEvalDateValue = Convert.ToDateTime(ssepa.LastEvaluationDate).ToString();
                        if ((lastEvalDateValue != "") && (lastEvalDateValue != "1/1/0001 12:00:00 AM"))
                        {
                            lastEvalDateValue = "'" + Common_thread_safe.ReformatDateTimeForMySQL(lastEvalDateValue) + "'";
                        }
                        else
                        {
                            lastEvalDateValue = "null";
                        }


                        // The single IdeaEligibility flag is written to both SpecialEdStatus and
                        // IepStatus as 1 or 0.
                        Boolean IdeaEligibility = Convert.ToBoolean(ssepa.IdeaEligibility);

                        string reasonExitedValue = "";
                        // The exit reason comes from ReasonExitedDescriptor for fall years before
                        // 2025 and from SpecialEducationExitReasonDescriptor from 2025 on. For
                        // example, yearXXYY "2425" reads the older field, while "2526" reads the
                        // newer one.
                        if (yearAsOfFallValue < 2025)
                        {
                            if (ssepa.ReasonExitedDescriptor != null)
                            {
                                reasonExitedValue = (string)ssepa.ReasonExitedDescriptor;

                            }
                        }
                        else
                        {
                            if (ssepa.SpecialEducationExitReasonDescriptor != null)
                            {
                                reasonExitedValue = (string)ssepa.SpecialEducationExitReasonDescriptor;
                            }
                        }


                        // An empty exit reason is stored as the unquoted number 0, unlike setting
                        // and disabilities, which fall back to null and 'N'.
                        if (reasonExitedValue.Trim() == "")
                        {
                            reasonExitedValue = "0";
                        }
                        else
                        {
                            // Keeps only the text after the first "#": "abc#Moved" becomes
                            // "Moved". Without a "#", IndexOf returns -1 and Substring(0) keeps
                            // the whole string. The result is escaped before quoting because it is
                            // spliced into the SQL text.
                            reasonExitedValue = reasonExitedValue.Substring(reasonExitedValue.IndexOf("#") + 1);
                            reasonExitedValue = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(reasonExitedValue) + "'";
                        }

                        string settingValue = "";
                        // A null or blank setting descriptor is written as SQL null. Otherwise it
                        // gets the same strip-after-"#", escape and quote treatment as the exit
                        // reason.
                        if (ssepa.SpecialEducationSettingDescriptor != null)
                        {
                            settingValue = ssepa.SpecialEducationSettingDescriptor;
                        }
                        if (settingValue.Trim() == "")
                        {
                            settingValue = "null";
                        }
                        else
                        {
                            settingValue = settingValue.Substring(settingValue.IndexOf("#") + 1);
                            settingValue = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(settingValue) + "'";
                        }

                        // tt0 is walked in list order, and pp counts every entry, including empty
                        // ones. An empty descriptor therefore leaves its slot blank instead of
                        // shifting later ones up. Entries at positions 6 and beyond match no case
                        // and are dropped, so at most six disabilities are stored.
                        List<RalvoBexStudentSpecialEducationProgramAssociationDisability> tt0 = ssepa.Disabilities;
                        int pp = 0;

                        string primaryDisability = "";
                        string secondaryDisability1 = "";
                        string secondaryDisability2 = "";
                        string secondaryDisability3 = "";
                        string secondaryDisability4 = "";
                        string secondaryDisability5 = "";
                        foreach (var disability in tt0)
                        {
                            string disabilityValue = disability.DisabilityDescriptor;
                            // A null descriptor passes this test and is stored as null, which the
                            // blank checks below then turn into 'N'.
                            if (disabilityValue != "")
                            {
                                switch (pp)
                                {
                                    case 0:
                                        primaryDisability = disabilityValue;
                                        break;
                                    case 1:
                                        secondaryDisability1 = disabilityValue;
                                        break;
                                    case 2:
                                        secondaryDisability2 = disabilityValue;
                                        break;
                                    case 3:
                                        secondaryDisability3 = disabilityValue;
                                        break;
                                    case 4:
                                        secondaryDisability4 = disabilityValue;
                                        break;
                                    case 5:
                                        secondaryDisability5 = disabilityValue;
                                        break;
                                }

                            }   // end: if Not disabilityValue = ""
                            pp += 1;
                        }       //  next disability


                        // Each of the six slots is finished the same way. A null or blank slot
                        // becomes the quoted literal 'N'; otherwise the text after "#" is escaped
                        // and quoted. For example, the list ["x#Speech", "", "x#Autism"] yields
                        // 'Speech', 'N', 'Autism', 'N', 'N', 'N'.
                        if ((primaryDisability == null) || (primaryDisability.Trim() == ""))
                        {
                            primaryDisability = "'N'";
                        }
                        else
                        {
                            primaryDisability = primaryDisability.Substring(primaryDisability.IndexOf("#") + 1);
                            primaryDisability = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(primaryDisability) + "'";
                        }
                        if ((secondaryDisability1 == null) || (secondaryDisability1.Trim() == ""))
                        {
                            secondaryDisability1 = "'N'";
                        }
                        else
                        {
                            secondaryDisability1 = secondaryDisability1.Substring(secondaryDisability1.IndexOf("#") + 1);
                            secondaryDisability1 = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(secondaryDisability1) + "'";
                        }
                        if ((secondaryDisability2 == null) || (secondaryDisability2.Trim() == ""))
                        {
                            secondaryDisability2 = "'N'";
                        }
                        else
                        {
                            secondaryDisability2 = secondaryDisability2.Substring(secondaryDisability2.IndexOf("#") + 1);
                            secondaryDisability2 = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(secondaryDisability2) + "'";
                        }
                        if ((secondaryDisability3 == null) || (secondaryDisability3.Trim() == ""))
                        {
                            secondaryDisability3 = "'N'";
                        }
                        else
                        {
                            secondaryDisability3 = secondaryDisability3.Substring(secondaryDisability3.IndexOf("#") + 1);
                            secondaryDisability3 = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(secondaryDisability3) + "'";
                        }
                        if ((secondaryDisability4 == null) || (secondaryDisability4.Trim() == ""))
                        {
                            secondaryDisability4 = "'N'";
                        }
                        else
                        {
                            secondaryDisability4 = secondaryDisability4.Substring(secondaryDisability4.IndexOf("#") + 1);
                            secondaryDisability4 = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(secondaryDisability4) + "'";
                        }
                        if ((secondaryDisability5 == null) || (secondaryDisability5.Trim() == ""))
                        {
                            secondaryDisability5 = "'N'";
                        }
                        else
                        {
                            secondaryDisability5 = secondaryDisability5.Substring(secondaryDisability5.IndexOf("#") + 1);
                            secondaryDisability5 = "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(secondaryDisability5) + "'";
                        }

                        // Incremented before the insert runs, so the count and the delete gate
                        // both assume the insert succeeds.
                        debugCounter += 1;


                        // Writes one trace line per insert, naming the student and the begin date.
                        Reporting.addDebugLineToDetail("Student: " + lastName1 + ", " + firstName1,
                            "Insert SSEPA Special Ed History Record with Begin Date: " + beginDate.ToShortDateString(), Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "", ref dt_detail);

                        // The column list and the VALUES list must stay in the same order:
                        // StuRefNum, year, the 'SSEPA' tag, the eligibility flag twice, five
                        // dates, school, exit reason, setting, six disabilities, then NOW().
                        // StuRefNum, year and school id are inserted unquoted; the other values
                        // arrive already quoted or as null.
                        DataAccess_thread_safe.RunNonQueryTransaction(" INSERT INTO " + databaseProfileSpecialEdHistoryTable + " (StuRefNum" +
                            ",  YearAsOfFall" +
                            ",  RecordType" +
                            ",  SpecialEdStatus" +
                            ",  IepStatus" +
                            ",  SpecialEdBeginDate" +
                            ",  SpecialEdEndDate" +
                            ",  IepBeginDate" +
                            ",  IepEndDate" +
                            ",  LastEvaluationDate" +
                            ",  FapeResponsibleSchool" +
                            ",  ReasonExited" +
                            ",  Setting" +

                            ",  PrimaryDisability" +
                            ",  SecondaryDisability1" +
                            ",  SecondaryDisability2" +
                            ",  SecondaryDisability3" +
                            ",  SecondaryDisability4" +
                            ",  SecondaryDisability5" +

                            ",  UpdateDate) " +
                            " VALUES(" + refnum1 +
                            ", " + yearAsOfFallValue +
                            ", 'SSEPA'," +
                            (IdeaEligibility ? "1" : "0") + " , " + (IdeaEligibility ? "1" : "0") + " , " +
                            "" + beginDateValue +
                            ", " + endDateValue +
                            ", " + iepBeginDateValue +
                            ", " + iepEndDateValue +
                            ", " + lastEvalDateValue +
                            ", " + resonsibleSchoolId +
                            ", " + reasonExitedValue +
                            ", " + settingValue +

                            ", " + primaryDisability +
                            ", " + secondaryDisability1 +
                            ", " + secondaryDisability2 +
                            ", " + secondaryDisability3 +
                            ", " + secondaryDisability4 +
                            ", " + secondaryDisability5 +

                            ", NOW()); ", myConnection);

                    }       //  next filtered row

                }               //  end: If updateThisRecord
                else
                {
                    // stateIdentificationSystemBrandname is an inherited member used only as label
                    // text in the message and in ERROR_STU.
                    string errorLine3 = "More than 1 student with same " + stateIdentificationSystemBrandname + " " + studentStateId + " but different first and/or last names (no data imported).  StuRefNums: " + studentids;
                    string errorFilterStr3 = "ERROR = '" + errorLine3 + "'";
                    // Looks up the exact message text first, so repeated associations for the same
                    // conflicting StateId add only one summary row.
                    if (dt_summary.Select(errorFilterStr3).Length == 0)
                    {
                        DataRow errorRow3 = dt_summary.NewRow();
                        errorRow3["ERROR_STU"] = stateIdentificationSystemBrandname + ": " + studentStateId;
                        errorRow3["ERROR"] = errorLine3;
                        errorRow3["ERROR_CODE"] = "001";
                        Reporting.AddCountableRowToRalvoBexReportWithDefaults(errorRow3, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "", ref dt_summary);
                    }
                }
            }           //  next special education program association
        }   //end --If dt_all_students1.Rows.Count > 0 Then

        // The total goes to dt_detail, not dt_summary. It is skipped entirely when nothing was
        // inserted.
        if (debugCounter > 0)
        {
            DataRow errorRow31 = dt_detail.NewRow();
            errorRow31["ERROR"] = "Number of special education history records imported: " + debugCounter;
            errorRow31["ERROR_CODE"] = "001";
            Reporting.AddCountableRowToRalvoBexReportWithDefaults(errorRow31, Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociations, "", ref dt_detail);
        }
    }

    /// <summary>
    /// Clears nine of the result tables; dt_undefined_vaccinations_in_zenretix,
    /// dt_unknown_vaccinations and dt_detail keep their prior rows. Without an API configuration
    /// nothing is fetched or saved. Otherwise each selected student is looked up in WIR, their
    /// vaccinations are merged into one table, students WIR could not resolve are sorted into three
    /// tables, and the merged rows are passed to WIR_MakeOrUpdateRecords. On cancellation the
    /// method returns false; otherwise it returns the errors_found argument unchanged, since it is
    /// a by-value parameter this method never assigns.
    /// </summary>
    public static bool updateFrom_WIR(MySql.Data.MySqlClient.MySqlConnection myConnection, string yearXXYY, string login_user, ref DataTable dt_combo_vaccine_conflicts, ref DataTable dt_multiple_vaccine_code_matches, ref DataTable dt_created_records, ref DataTable dt_duplicate_records, ref DataTable dt_errors, ref DataTable dt_records_updated, ref DataTable dt_unknown_students_in_wisedata, ref DataTable dt_multiple_match_students_in_wir, ref DataTable dt_no_match_students_in_wir, ref DataTable dt_undefined_vaccinations_in_zenretix, ref DataTable dt_unknown_vaccinations, ref DataTable dt_detail, bool errors_found, ref String progressmsg, ref int progress2, System.Threading.CancellationToken cancellationToken, String p_grade_level_filter = null, List<string> selected_stateIds = null, int idempotenceKey = -1)
    {
        progressmsg = "WIR Import";

        string tablename = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        // Both counters stay 0 here and are passed by value to WIR_MakeOrUpdateRecords.
        int screen_0_Loading_errors_identified = 0;
        int screen_1_Loading_errors_corrected = 0;
        bool bProceedWithImport = false;

        dt_combo_vaccine_conflicts.Clear();
        dt_multiple_vaccine_code_matches.Clear();
        dt_created_records.Clear();
        dt_duplicate_records.Clear();
        dt_errors.Clear();
        dt_records_updated.Clear();
        dt_unknown_students_in_wisedata.Clear();
        dt_multiple_match_students_in_wir.Clear();
        dt_no_match_students_in_wir.Clear();

        // One shared table receives each student's immunizations through the ref argument of
        // GetOneStudentImmunizations. Its column names are the ones read inside the student loop.
        DataTable dt_imported_immun = WIR_createImmunizationDT();

        String vaccineCodesTableName = "static_vaccine_codes_WIR2";

        // List of Vaccine Codes (for mapping vaccine group) -------------------------
        DataTable dt_static_vaccine_codes = DataAccess_thread_safe.RunSqlQuerywithDataTable("SELECT VaccineGroup,TradeName,CVX_Code,CPT_Code,ZENRETIX_Code,ZENRETIX_DoseCode " +
                " FROM " + vaccineCodesTableName, myConnection);
        // --------------------------

        string thisVacTN = "";      // TradeName
        string thisVacCPT = "";      // CPT
        string thisVacCVX = "";      // CVX
        string thisVacGroup = "";   // VaccineGroup
        string thisPulledVacDate = "";  // Date given but stronfgly typed
        string thisPulledVacDate2 = ""; // Date given but string Typed
        // Accumulates one row per distinct vaccination across all processed students.
        // VaccinationDate and VaccinationDate_alt are given the same text, and the alt column is
        // the one the duplicate filter and the final sort use. Priority is the only non-string
        // column and decides which vaccine group survives when family duplicates meet. Waiver is
        // never set here and stays DBNull.
        DataTable dt_vaccinations = new DataTable();
        DataRow thisVacRow;
        DataColumn thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "StuRefNum";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "LastName";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "FirstName";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "TradeName";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "CvxCode";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "CptCode";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "VaccineGroup";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "VaccinationDate";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "VaccinationDate_alt";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.String");
        thisDataCol.ColumnName = "Waiver";
        dt_vaccinations.Columns.Add(thisDataCol);
        thisDataCol = new DataColumn();
        thisDataCol.DataType = System.Type.GetType("System.Int16");
        thisDataCol.ColumnName = "Priority";
        dt_vaccinations.Columns.Add(thisDataCol);


        string localstateId = "";
        string localLastName = "";
        string localFirstName = "";

        string localRefnum = "";
        string localGrade = "";
        int recordsParsed = 0;

        // The import mode selects the immunization configuration. A null result leaves
        // bProceedWithImport false, so both blocks below are skipped.
        DormeRel.Sdk.Client.Configuration clientConfig = ralvobex_wi_configuration.GetOpenAPIConfiguration(myConnection, yearXXYY, ralvobex_wi_configuration.apiModes.immunizations);

        if (clientConfig != null)
        {
            bProceedWithImport = true;
        }


        // Import Data IF The import tool is in IMPORT MODE --------------------------------------------------------
        if (bProceedWithImport)
        {
            String studentFilter = String.Empty;
            String gradeFilter = String.Empty;

            string joinClause = "";
            // Returns the column expression that holds the Wisconsin state id and fills joinClause
            // by ref with whatever join that column needs. Both values are spliced into the
            // student query.
            string zenretixStateIdFieldName = Utilities.getStateIDColumn("WI", ref joinClause);
            string displayMode = "S";
            // An explicit state id list takes precedence over the grade filter. The ids are joined
            // and escaped into one FIND_IN_SET list; for example, ["111","222"] gives
            // FIND_IN_SET(col, '111,222') != 0. A null grade or "A" adds no filter, so every
            // student with a state id is processed.
            if ((selected_stateIds != null) && (selected_stateIds.Count > 0))
            {
                studentFilter = " AND FIND_IN_SET(" + zenretixStateIdFieldName + ", '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(String.Join(",", selected_stateIds.ToArray())) + "') != 0 ";
            }
            else if ((p_grade_level_filter != null) && (p_grade_level_filter != "A"))
            {
                studentFilter = " AND s.Grade = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(p_grade_level_filter) + "'";
                // Grade mode switches the per-student event log below to the grade-level event
                // log.
                displayMode = "G";
            }

            // Students without a state id are excluded, since WIR lookups are keyed on it.
            string sqlQuery1 = "Select s.StuRefNum , " + zenretixStateIdFieldName + @" AS StateID , s.LastName , s.FirstName " +
                 " FROM " + tablename + " s " + joinClause + " WHERE " + zenretixStateIdFieldName + " IS NOT NULL " + studentFilter +
                 " ORDER BY LastName, FirstName;";

            progressmsg = "WIR Import - Finding Student(s)";

            DataTable dtStudentsToProcess = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlQuery1, myConnection);

            // Students are processed one at a time in the name order the query returned, and
            // progressmsg is refreshed on every pass.
            for (int rowNum = 0; rowNum <= (dtStudentsToProcess.Rows.Count - 1); rowNum++)
            {
                progressmsg = "WIR Import - Found: " + dtStudentsToProcess.Rows.Count  + " Students. Looking up Immunizations for record: " + rowNum + ".";

                // Checked before each student. Returning here skips the save step, so vaccinations
                // gathered for earlier students are never passed to WIR_MakeOrUpdateRecords.
                if (cancellationToken.IsCancellationRequested)
                {
                    progressmsg = "Cancellation Requested.";
                    Reporting.addAttemptLineToDetail("Job Cancelled", "updateFrom_WIR Job has been cancelled and is shutting down, lOOP: " + rowNum, Reporting.RalvoBexResourceTypes.None, "None", ref dt_detail);
                    return false;
                }

                localstateId = dtStudentsToProcess.Rows[rowNum]["StateID"].ToString();
                localRefnum = dtStudentsToProcess.Rows[rowNum]["StuRefNum"].ToString();
                localLastName = dtStudentsToProcess.Rows[rowNum]["LastName"].ToString();
                localFirstName = dtStudentsToProcess.Rows[rowNum]["FirstName"].ToString();

                // The return code selects the branch below. Any value other than 1, 2 or 3 is
                // treated as a student unknown to WISEdata.
                recordsParsed = GetOneStudentImmunizations(localstateId, localLastName + ", " + localFirstName, clientConfig, ref dt_imported_immun, ref dt_detail);

                //Log Student Event
                if (displayMode == "S")
                {
                    // In student mode every processed student gets its own event entry, keyed by
                    // state id and StuRefNum.
                    RalvoBexEvents.LogRalvoBexStudentEvent(myConnection, "UPDATE", "Immunizations", false, localstateId, login_user, yearXXYY,  dt_detail, dtStudentsToProcess.Rows[rowNum]["StuRefNum"].ToString());             //Log Student Event
                }
                else
                {
                    RalvoBexEvents.LogRalvoBexGradeLevelEvent(myConnection, "UPDATE", "Immunizations", false, localGrade, login_user, yearXXYY, dt_detail);
                }

                if (recordsParsed == 1)            //WIR had 1 match and returned data
                {
                    // Each immunization returned for this student is mapped to CPT, CVX, trade
                    // name or vaccine group codes before the duplicate check.
                    for (int k = 0; k <= dt_imported_immun.Rows.Count - 1; k++)
                    {
                        thisVacTN = "";
                        thisVacCPT = "";
                        thisVacCVX = "";
                        thisVacGroup = "";
                        thisPulledVacDate = "";
                        thisPulledVacDate2 = "";

                        thisPulledVacDate = dt_imported_immun.Rows[k]["AdministeredDate"].ToString();
                        thisPulledVacDate2 = thisPulledVacDate;

                        // The alt* locals read the unprefixed columns and the unprefixed locals
                        // read the Alternate* columns. Keep this pairing in mind when changing the
                        // switches.
                        string altIdentifer = dt_imported_immun.Rows[k]["Identifier"].ToString();
                        string altCodingSystem = dt_imported_immun.Rows[k]["NameOfCodingSystem"].ToString();
                        string altText = dt_imported_immun.Rows[k]["Text"].ToString();

                        string identifier = dt_imported_immun.Rows[k]["AlternateIdentifier"].ToString();
                        string codingSystem = dt_imported_immun.Rows[k]["AlternateNameOfCodingSystem"].ToString();
                        string immunText = dt_imported_immun.Rows[k]["AlternateText"].ToString();
                        string waiver = dt_imported_immun.Rows[k]["Waiver"].ToString();

                        // C4 and CPT both fill the CPT slot. A coding system not listed here
                        // leaves every slot unchanged for that identifier.
                        switch (altCodingSystem)
                        {
                            case "C4":
                            case "CPT":
                                thisVacCPT = altIdentifer;
                                break;
                            case "CVX":
                                thisVacCVX = altIdentifer;
                                break;
                            case "WVTN":
                                thisVacTN = altIdentifer;
                                break;
                            case "WVGC":
                                thisVacGroup = altIdentifer;
                                break;
                        }  // end: switch alt coding system

                        // Runs after the first switch, so when both coding systems target the same
                        // slot, the value from the Alternate* columns wins.
                        switch (codingSystem)
                        {
                            case "C4":
                            case "CPT":
                                thisVacCPT = identifier;
                                break;
                            case "CVX":
                                thisVacCVX = identifier;
                                break;
                            case "WVTN":
                                thisVacTN = identifier;
                                break;
                            case "WVGC":
                                thisVacGroup = identifier;
                                break;
                        }  // end: switch coding system

                        // The priority is derived from the group code alone. A lower number wins
                        // when two family members collide below.
                        int thisPriority = WIR_GetPriorityFromVaccineGroup(thisVacGroup, myConnection);

                        string foundFilterLine;
                        // Duplicates are searched only among rows with the same administered-date
                        // text; the codes are compared inside
                        // WIR_ImmunHasFamilyDuplicateAlreadyParsed, which also returns the Select
                        // filter that found the match.
                        string extraFilter2 = " VaccinationDate_alt = '" + thisPulledVacDate2 + "'";
                        // On a duplicate, no new row is added and only the stored group and
                        // priority may change. For example, a stored priority of 3 and a new
                        // priority of 1 replace the group with this one, while equal priorities
                        // keep the first row seen.
                        if (WIR_ImmunHasFamilyDuplicateAlreadyParsed(ref dt_vaccinations, extraFilter2, thisVacCPT, thisVacCVX, thisVacTN, thisVacGroup, out foundFilterLine))
                        {
                            //row already exists - don't copy row
                            DataRow[] filteredRow = dt_vaccinations.Select(foundFilterLine);

                            // 10 is the comparison value used when the returned filter selects no
                            // row.
                            int thisPriority1 = 10;
                            if (filteredRow.Length > 0)
                            {
                                thisPriority1 = Convert.ToInt16(filteredRow[0]["Priority"]);
                            }

                            if (thisPriority < thisPriority1)
                            {
                                // Updates the first selected row through its index in
                                // dt_vaccinations, since filteredRow holds the rows found by the
                                // Select.
                                int ff = dt_vaccinations.Rows.IndexOf(filteredRow[0]);
                                dt_vaccinations.Rows[ff]["VaccineGroup"] = thisVacGroup;
                                dt_vaccinations.Rows[ff]["Priority"] = thisPriority;
                            }
                        }
                        else
                        {
                            // A first sighting adds a full row tagged with this student's
                            // identity. That tag lets the later sort group rows by student.
                            thisVacRow = dt_vaccinations.NewRow();
                            thisVacRow["StuRefNum"] = localRefnum;
                            thisVacRow["LastName"] = localLastName;
                            thisVacRow["FirstName"] = localFirstName;
                            thisVacRow["TradeName"] = thisVacTN;
                            thisVacRow["CptCode"] = thisVacCPT;
                            thisVacRow["CvxCode"] = thisVacCVX;
                            thisVacRow["VaccineGroup"] = thisVacGroup;
                            thisVacRow["VaccinationDate"] = thisPulledVacDate;
                            thisVacRow["VaccinationDate_alt"] = thisPulledVacDate2;
                            thisVacRow["Priority"] = thisPriority;
                            dt_vaccinations.Rows.Add(thisVacRow);
                        }
                    }
                }
                else if (recordsParsed == 2)      //WIR had multiple matches
                {
                    // These three result tables put the student name in ERROR and the explanation
                    // in ERROR_STU.
                    DataRow addRow = dt_multiple_match_students_in_wir.NewRow();
                    addRow["ERROR"] = "Student: " + localLastName + ", " + localFirstName;
                    addRow["ERROR_STU"] = "Multiple matches found in WIR. You need to log into WIR to see available matches.";
                    dt_multiple_match_students_in_wir.Rows.Add(addRow);
                }
                else if (recordsParsed == 3)      //WIR had no match
                {
                    DataRow addRow = dt_no_match_students_in_wir.NewRow();
                    addRow["ERROR"] = "Student: " + localLastName + ", " + localFirstName;
                    addRow["ERROR_STU"] = "There was no match for this student in WIR, therefore no import of records from WIR will be allowed at this time.";
                    dt_no_match_students_in_wir.Rows.Add(addRow);
                }
                else
                {
                    DataRow addRow = dt_unknown_students_in_wisedata.NewRow();
                    addRow["ERROR"] = "Student: " + localLastName + ", " + localFirstName;
                    addRow["ERROR_STU"] = "If this student has not been submitted to WISEdata then please do so and try this option again.";
                    dt_unknown_students_in_wisedata.Rows.Add(addRow);
                }

                // Percentage of students processed, rounded down. For example, with 50 students,
                // rowNum 24 gives floor(25/50*100) = 50, and the last student gives 100.
                progress2 = (int) Math.Floor((Convert.ToDouble(rowNum + 1) / Convert.ToDouble(dtStudentsToProcess.Rows.Count)) * 100);
            }           //end: for rowNum


        }           // End: If bProceedWithImport


        if (bProceedWithImport)
        {
            progressmsg = "WIR Import - Processing results and Saving Updates to ZENRETIX";

            // Sorting is done through a DataView copy: name, then date text ascending, then CPT
            // descending. The date column is a string, so dates order as text rather than
            // chronologically.
            DataView dvStudents = dt_vaccinations.DefaultView;
            dvStudents.Sort = "LastName,FirstName,VaccinationDate_alt,CptCode DESC";
            DataTable sortedStudents = dvStudents.ToTable();

            // With no parsed vaccinations, neither the count lines nor WIR_MakeOrUpdateRecords
            // run, even when the three student result tables hold rows.
            if (sortedStudents.Rows.Count > 0)
            {
                if (dt_unknown_students_in_wisedata.Rows.Count > 0)
                {
                    DataRow addRow = dt_detail.NewRow();
                    addRow["ERROR"] = "Students with no match match found in WISEdata: " + dt_unknown_students_in_wisedata.Rows.Count;
                    dt_detail.Rows.Add(addRow);
                }
                if (dt_multiple_match_students_in_wir.Rows.Count > 0)
                {
                    DataRow addRow = dt_detail.NewRow();
                    addRow["ERROR"] = "Students with multiple matches found in WIR: " + dt_multiple_match_students_in_wir.Rows.Count;
                    dt_detail.Rows.Add(addRow);
                }
                if (dt_no_match_students_in_wir.Rows.Count > 0)
                {
                    DataRow addRow = dt_detail.NewRow();
                    addRow["ERROR"] = "Students with no match found in WIR: " + dt_no_match_students_in_wir.Rows.Count;
                    dt_detail.Rows.Add(addRow);
                }

                DataRow addRow6 = dt_detail.NewRow();
                addRow6["ERROR"] = "Unique records found in WIR: " + sortedStudents.Rows.Count;
                dt_detail.Rows.Add(addRow6);

                // Creating, updating and conflict reporting all happen in this call. It fills the
                // remaining result tables and keeps driving progressmsg and progress2 through ref.
                WIR_MakeOrUpdateRecords(myConnection, ref sortedStudents, ref dt_created_records, ref dt_combo_vaccine_conflicts, ref dt_multiple_vaccine_code_matches, ref dt_duplicate_records, ref dt_errors, ref dt_records_updated, ref dt_unknown_students_in_wisedata, screen_0_Loading_errors_identified, screen_1_Loading_errors_corrected, ref dt_undefined_vaccinations_in_zenretix, ref dt_unknown_vaccinations, ref dt_detail, ref progressmsg, ref progress2);
            }
        }               // End - if bProceedWithImport

        // This is the caller's own flag; nothing above changes it.
        return errors_found;
    }       // End:   updateFrom_WIR


    /// <summary>
    /// The Obsolete attribute makes the compiler warn callers. Behaviour is a two-digit numeric
    /// test: "1920" gives 19 and true, while "1819" gives 18 and false.
    /// </summary>
    [Obsolete]
    public static bool UseRalvoBexVersion3(string yearXXYY)
    {
        // Converts the first 2 digits of parameter to Integer and returns T/F if >= 19 (versus a string check of <"19")
        Int16 yearAsNumber = Convert.ToInt16(yearXXYY.Substring(0, 2));     // XXYY --> XX as 1983 in 1900s, or 2016 in 2000s --> 83, 16
        return yearAsNumber >= 19;   // 2019 is the first year supporting v3 instead of previous v2 and forward
    }

    /// <summary>
    /// Builds the empty table that updateFrom_WIR passes to GetOneStudentImmunizations. The column
    /// names must stay as they are, because the import loop reads each one by name.
    /// AdministeredDate is typed DateTime, so its text form depends on DateTime formatting when the
    /// loop reads it.
    /// </summary>
    public static DataTable WIR_createImmunizationDT()
    {
        DataTable createdDT = new DataTable();
        DataColumn workCol = new DataColumn();

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "AlternateIdentifier";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "AlternateNameOfCodingSystem";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "AlternateText";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "Identifier";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "NameOfCodingSystem";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "Text";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.DateTime");
        workCol.ColumnName = "AdministeredDate";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "Waiver";
        createdDT.Columns.Add(workCol);

        return createdDT;
    }
    /// <summary>
    /// Two string columns, ERROR and ERROR_STU. This is the shape updateFrom_WIR fills in its
    /// multiple-match, no-match and unknown-student tables.
    /// </summary>
    public static DataTable WIR_createOutputDetailDT()
    {
        DataTable createdDT = new DataTable();
        DataColumn workCol = new DataColumn();

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "ERROR";
        createdDT.Columns.Add(workCol);

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "ERROR_STU";
        createdDT.Columns.Add(workCol);

        return createdDT;
    }

    /// <summary>
    /// One string column, ERROR, for tables that hold only message lines.
    /// </summary>
    public static DataTable WIR_createOutputDT()
    {
        DataTable createdDT = new DataTable();
        DataColumn workCol = new DataColumn();

        workCol = new DataColumn();
        workCol.DataType = System.Type.GetType("System.String");
        workCol.ColumnName = "ERROR";
        createdDT.Columns.Add(workCol);

        return createdDT;
    }

}
