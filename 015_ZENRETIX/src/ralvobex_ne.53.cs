/*
 * Moves data between a remote resource API and a MySQL school database, and records each outcome
 * as a row in the caller's dt_detail report table, which every method receives by ref. The special
 * education import pulls all program associations from the API and matches each one to a local
 * student by state ID. For each match it rewrites that fall year's history rows and
 * secondary-disability rows. The cohort and program methods push local records out: UpdateCohort
 * can first delete a cohort and its dependants, then sends the cohort, its staff links and its
 * student links in that order, while the program method sends one learning-modality program with a
 * PUT. The Lookup methods fetch one student's records by state ID and append each as JSON to a
 * lookup table.
 */
using MelbeLix.Sdk.Api.Resources;
using MelbeLix.Sdk.Api.Results;
using MelbeLix.Sdk.Client;
using MelbeLix.Sdk.Model.Resources;
using MelbeLix.Sdk.Models.Resources;
using DormeRel.Sdk.valuesets;
using SolviVex;
using IxteZa;
using BririVio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;

public partial class ralvobex_ne : ralvobex_zenretix
{
    /// <summary>
    /// Rebuilds one year's special education history from the API. It clears the year's
    /// Disabilities rows and loads the students included in state reporting. Then, for each program
    /// association whose StudentUniqueId matches exactly one student, it inserts an SSEPA history
    /// row and, from fall 2023 on, one Disabilities row per secondary disability. yearXXYY must
    /// begin with two digits, and dt_detail must already have the report columns written below, or
    /// the row indexers throw.
    /// </summary>
    public static void UpdateAllStudentSpecialEducationHistoryFromRalvoBexApi_v7(MySqlConnection myConnection, string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        var studentTableName = SolviVex.SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", yearXXYY);
        var specialEdHistoryTableName = SolviVex.SqlTableDefinitions_Thread_Safe.GetAYearTablename("SpecialEdHistory", yearXXYY);
        // Disabilities is one table shared by all years, not a per-year table, so its rows are
        // told apart only by the YearAsOfFall column.
        var disabilitiesTableName = "Disabilities";

        // The first two characters give the fall year within the century: for yearXXYY "2324" this
        // is "20" + "23", which gives 2023.
        short yearAsOfFall = Convert.ToInt16("20" + yearXXYY.Substring(0, 2));

        string stateIdJoin = "";
        // getStateIDColumn returns the column expression that holds the state ID and fills
        // stateIdJoin with any join that expression needs. The query aliases the result as
        // StateId, and the per-association Select filter below depends on that alias.
        string stateIDcolumn = DalmeVia.Utilities.getStateIDColumn(statePostalAbreviation, ref stateIdJoin);

        //If want to be able to project into the future, may need to delete all records for a given year            
        DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + disabilitiesTableName + " WHERE YearAsOfFall=" + yearAsOfFall.ToString() + ";", myConnection);

        // Only students flagged IsIncludeInStateReporting can be matched. A student left out here
        // makes the API association for that state ID match no row, so it is skipped.
        string sql = "SELECT s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.DbBuildingNumber , s.BuildingNumber , s.LastName , s.FirstName , s.Grade " +
            ", " + stateIDcolumn + " AS StateId " +
            " FROM " + studentTableName + " s " + stateIdJoin +
            " WHERE IsIncludeInStateReporting = 1 " +
            " ORDER BY s.LastName, S.FirstName;";
        // The student list is held in memory and searched with DataTable.Select once per
        // association, so no further student queries are made in the loop.
        DataTable dt_students = DataAccess_thread_safe.RunSqlQuerywithDataTable(sql, myConnection);

        // record_counter counts the history rows inserted. It also gates the SSEPA delete below
        // and is reported in the closing summary row.
        short record_counter = 0;

        // No API query runs when there are no students or when GetLeaId returns 0 for the year.
        // The summary row at the end is still written, with a count of 0.
        if (dt_students.Rows.Count > 0 && GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY) != 0)
        {
            // All associations are fetched in one call and walked in memory. The list is not
            // narrowed to the local students, so associations for unknown state IDs are simply
            // passed over.
            List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexStudentSpecialEducationProgramAssociation> specialEdPrograms = QueryStudentSpecialEducationProgramAssociations_v7(clientConfigV7, ref dt_detail);
            foreach (var programAssociation in specialEdPrograms)
            {
                // The year's SSEPA rows are deleted inside the loop rather than before it, so an
                // empty association list leaves the existing rows in place. record_counter rises
                // only after an insert, so the delete repeats for each leading association that
                // matches no student, up to the first insert.
                if (record_counter == 0)
                {
                    DataAccess_thread_safe.RunNonQueryTransaction(" DELETE FROM " + specialEdHistoryTableName +
                        " WHERE YearAsOfFall=" + yearAsOfFall.ToString() + " AND RecordType = 'SSEPA' ", myConnection);
                }

                string stateId = programAssociation.StudentReference.StudentUniqueId;
                // Single quotes are doubled so that a state ID containing an apostrophe still
                // forms a valid Select expression. For example, O'1 becomes the filter StateId
                // ='O''1'.
                string filter = "StateId ='" + stateId.Replace("'", "''") + "'";
                DataRow[] dr_Row = dt_students.Select(filter);
                // Only an exact single match is imported. No match is skipped silently, without a
                // report row, and several matches are reported in the else-if branch at the end of
                // the loop.
                if (dr_Row.Length == 1)
                {
                    string lastName = dr_Row[0]["LastName"].ToString();
                    string firstName = dr_Row[0]["FirstName"].ToString();
                    string stuIdnum = dr_Row[0]["StuRefNum"].ToString();

                    var ralvoBexEducationOrganizationReference = programAssociation.EducationOrganizationReference;

                    // Convert.ToDateTime returns DateTime.MinValue for a null date, and the text
                    // form of MinValue is compared with the literal to detect that case, which
                    // then becomes the SQL literal null. Any other date is reformatted by
                    // ReformatDateTimeForMySQL and wrapped in single quotes. The same pattern
                    // repeats for each date field below.
                    DateTime SpecialEdBeginDate = Convert.ToDateTime(programAssociation.BeginDate);
                    string SpecialEdBeginDate_sql = SpecialEdBeginDate.ToString();
                    if (SpecialEdBeginDate_sql != "" && SpecialEdBeginDate_sql != "1/1/0001 12:00:00 AM")
                    {
                        SpecialEdBeginDate_sql = "'" + SolviVex.GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(SpecialEdBeginDate_sql) + "'";
                    }
                    else
                    {
                        SpecialEdBeginDate_sql = "null";
                    }

                    DateTime SpecialEdEndDate = Convert.ToDateTime(programAssociation.EndDate);
                    string SpecialEdEndDate_sql = SpecialEdEndDate.ToString();
                    if (SpecialEdEndDate_sql != "" && SpecialEdEndDate_sql != "1/1/0001 12:00:00 AM")
                    {
                        SpecialEdEndDate_sql = "'" + SolviVex.GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(SpecialEdEndDate_sql) + "'";
                    }
                    else
                    {
                        SpecialEdEndDate_sql = "null";
                    }

                    DateTime IepBeginDate = Convert.ToDateTime(programAssociation.IepBeginDate);
                    string IepBeginDate_sql = IepBeginDate.ToString();
                    if (IepBeginDate_sql != "" && IepBeginDate_sql != "1/1/0001 12:00:00 AM")
                    {
                        IepBeginDate_sql = "'" + SolviVex.GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(IepBeginDate_sql) + "'";
                    }
                    else
                    {
                        IepBeginDate_sql = "null";
                    }

                    DateTime IepEndDate = Convert.ToDateTime(programAssociation.IepEndDate);
                    string IepEndDate_sql = IepEndDate.ToString();
                    if (IepEndDate_sql != "" && IepEndDate_sql != "1/1/0001 12:00:00 AM")
                    {
                        IepEndDate_sql = "'" + SolviVex.GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(IepEndDate_sql) + "'";
                    }
                    else
                    {
                        IepEndDate_sql = "null";
                    }

                    DateTime LastEvaluationDate = Convert.ToDateTime(programAssociation.LastEvaluationDate);
                    string LastEvaluationDate_sql = LastEvaluationDate.ToString();
                    if (LastEvaluationDate_sql != "" && LastEvaluationDate_sql != "1/1/0001 12:00:00 AM")
                    {
                        LastEvaluationDate_sql = "'" + SolviVex.GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(LastEvaluationDate_sql) + "'";
                    }
                    else
                    {
                        LastEvaluationDate_sql = "null";
                    }

                    // Convert.ToBoolean maps a null IdeaEligibility to false. This one flag fills
                    // both SpecialEdStatus and IepStatus in the insert.
                    bool idea_eligibility = Convert.ToBoolean(programAssociation.IdeaEligibility);
                    string reasonExited = "";
                    if (programAssociation.ReasonExitedDescriptor != null)
                    {
                        reasonExited = programAssociation.ReasonExitedDescriptor;
                    }
                    // An empty or missing exit reason is written as the number 0, not as SQL null.
                    // The setting and the other descriptors below use null instead.
                    if (reasonExited.Trim() == "")
                    {
                        reasonExited = "0";
                    }
                    else
                    {
                        // Descriptors arrive as URI-style strings, and only the text after the
                        // first '#' is kept, so "a/b#Graduated" becomes "Graduated". When there is
                        // no '#', IndexOf gives -1 and Substring(0) keeps the whole string. The
                        // result is then escaped and quoted for the statement.
                        reasonExited = reasonExited.Substring(reasonExited.IndexOf("#") + 1);
                        reasonExited = "'" + MySqlHelper.EscapeString(reasonExited) + "'";
                    }
                    string setting = "";
                    if (programAssociation.SpecialEducationSettingDescriptor != null)
                    {
                        setting = programAssociation.SpecialEducationSettingDescriptor;
                    }
                    if (setting.Trim() == "")
                    {
                        setting = "null";
                    }
                    else
                    {
                        setting = setting.Substring(setting.IndexOf("#") + 1);
                        setting = "'" + MySqlHelper.EscapeString(setting) + "'";
                    }


                    // At most ten service codes are collected and any further services are
                    // ignored. Empty descriptors are skipped without using up one of the ten
                    // slots.
                    string[] services = new string[10];
                    int num_services = 0;
                    foreach (var ser in programAssociation.SpecialEducationProgramServices)
                    {
                        if (num_services < 10)
                        {
                            string ser_ralvobex = ser.SpecialEducationProgramServiceDescriptor;
                            if (ser_ralvobex != "")
                            {
                                services[num_services] = ser_ralvobex.Substring(ser_ralvobex.IndexOf("#") + 1);
                                num_services = num_services + 1;
                            }
                        }
                    }
                    // GetServiceCodeFromServices turns the first num_services entries into the
                    // single Service value. A blank result is stored as 0.
                    string service = GetServiceCodeFromServices(services, num_services);
                    if (service.Trim() == "")
                    {
                        service = "0";
                    }


                    var disabilities = programAssociation.Disabilities;
                    // PrimaryDisability starts as the SQL literal null and is replaced only by a
                    // disability whose OrderOfDisability is 1.
                    string PrimaryDisability = "null";


                    // The secondary disabilities (order 2 and up) are kept in this two-column
                    // table until the parent history row has been inserted and its AutoSequenceID
                    // can be read back.
                    DataTable additionalDisabilities = new DataTable();
                    DataColumn newDataRowCol = new DataColumn();
                    newDataRowCol = new DataColumn();
                    newDataRowCol.DataType = System.Type.GetType("System.String");
                    newDataRowCol.ColumnName = "DisabilityCode";
                    additionalDisabilities.Columns.Add(newDataRowCol);
                    newDataRowCol = new DataColumn();
                    newDataRowCol.DataType = System.Type.GetType("System.Int32");
                    newDataRowCol.ColumnName = "OrderOfDisability";
                    additionalDisabilities.Columns.Add(newDataRowCol);


                    foreach (var disability in disabilities)
                    {
                        string DisabilityDescriptor = disability.DisabilityDescriptor;
                        // When the descriptor contains the state prefix, Substring drops its first
                        // 44 characters, which is the length of that prefix up to and including
                        // the '#'. Descriptors without the prefix are kept whole.
                        if (DisabilityDescriptor.Contains("uri://education.ne.gov/DisabilityDescriptor#"))
                        {
                            DisabilityDescriptor = DisabilityDescriptor.Substring(44, DisabilityDescriptor.Length - 44);
                        }
                        // Orders of 0 or below fall through both branches and are dropped. If
                        // several disabilities carry order 1, the last one in the list is the one
                        // written.
                        int orderOfDisability = Convert.ToInt32(disability.OrderOfDisability);

                        if (orderOfDisability == 1)
                        {
                            if (DisabilityDescriptor != "")
                            {
                                PrimaryDisability = DisabilityDescriptor;
                            }
                            // The primary code is escaped and quoted here so it can go straight
                            // into the VALUES list. An empty descriptor on the first order-1 entry
                            // leaves the SQL literal null.
                            if (PrimaryDisability == null || PrimaryDisability == "null" || (PrimaryDisability.Trim() == ""))
                            {
                                PrimaryDisability = "null";
                            }
                            else
                            {
                                PrimaryDisability = "'" + MySqlHelper.EscapeString(PrimaryDisability) + "'";
                            }
                        }
                        else if (orderOfDisability > 1)
                        {
                            // Secondary codes are stored unquoted in the table. They are escaped
                            // only when the Disabilities insert is built.
                            if (DisabilityDescriptor != "")
                            {
                                DataRow newRow = additionalDisabilities.NewRow();
                                newRow["DisabilityCode"] = DisabilityDescriptor;
                                newRow["OrderOfDisability"] = orderOfDisability;
                                additionalDisabilities.Rows.Add(newRow);
                            }
                        }
                    }

                    // A missing value for hours per week is stored as 0, not as null; school hours
                    // below follow the same rule.
                    double SpecialEducationHoursPerWeek = 0.0;
                    if (programAssociation.SpecialEducationHoursPerWeek != null) {
                        SpecialEducationHoursPerWeek = Convert.ToDouble(programAssociation.SpecialEducationHoursPerWeek);
                    }

                    double SchoolHoursPerWeek = 0.0;
                    if (programAssociation.SchoolHoursPerWeek != null)
                    {
                        SchoolHoursPerWeek = Convert.ToDouble(programAssociation.SchoolHoursPerWeek);
                    }

                    // Ext.Ne is read here and in the lines below without a null check. An
                    // association without that extension object throws NullReferenceException and
                    // ends the whole import.
                    DateTime InitialSpecialEducationEntryDate = Convert.ToDateTime(programAssociation.Ext.Ne.InitialSpecialEducationEntryDate);
                    string InitialSpecialEducationEntryDate_sql = InitialSpecialEducationEntryDate.ToString();
                    if (InitialSpecialEducationEntryDate_sql != "" && InitialSpecialEducationEntryDate_sql != "1/1/0001 12:00:00 AM")
                    {
                        InitialSpecialEducationEntryDate_sql = "'" + SolviVex.GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(InitialSpecialEducationEntryDate_sql) + "'";
                    }
                    else
                    {
                        InitialSpecialEducationEntryDate_sql = "null";
                    }
                    // IsTakingAlternateTest becomes 1 only when the flag is present and true. Null
                    // and false both give 0.
                    int IsTakingAlternateTest = 0;
                    if (programAssociation.Ext.Ne.ToTakeAlternateAssessment != null)
                    {
                        bool ToTakeAlternateAssessment = Convert.ToBoolean(programAssociation.Ext.Ne.ToTakeAlternateAssessment);
                        if (ToTakeAlternateAssessment)
                        {
                            IsTakingAlternateTest = 1;
                        }
                    }

                    // The ProgramParticipationLevel column is filled from
                    // SpecialEducationProgramDescriptor, trimmed after the '#' in the same way as
                    // the other descriptors.
                    string ProgramParticipationLevel = "";
                    if (programAssociation.Ext.Ne.SpecialEducationProgramDescriptor != null)
                    {
                        ProgramParticipationLevel = programAssociation.Ext.Ne.SpecialEducationProgramDescriptor;
                    }
                    if (ProgramParticipationLevel.Trim() == "")
                    {
                        ProgramParticipationLevel = "null";
                    }
                    else
                    {
                        ProgramParticipationLevel = ProgramParticipationLevel.Substring(ProgramParticipationLevel.IndexOf("#") + 1);
                        ProgramParticipationLevel = "'" + MySqlHelper.EscapeString(ProgramParticipationLevel) + "'";
                    }

                    string ContinuumOfSpEdServicesCode = "";
                    if (programAssociation.Ext.Ne.PlacementTypeDescriptor != null)
                    {
                        ContinuumOfSpEdServicesCode = programAssociation.Ext.Ne.PlacementTypeDescriptor;
                    }
                    if (ContinuumOfSpEdServicesCode.Trim() == "")
                    {
                        ContinuumOfSpEdServicesCode = "null";
                    }
                    else
                    {
                        ContinuumOfSpEdServicesCode = ContinuumOfSpEdServicesCode.Substring(ContinuumOfSpEdServicesCode.IndexOf("#") + 1);
                        ContinuumOfSpEdServicesCode = "'" + MySqlHelper.EscapeString(ContinuumOfSpEdServicesCode) + "'";
                    }

                    // Only this descriptor starts from the SQL literal null. Once a value is
                    // present it is always quoted, even when blank. The state prefix is dropped by
                    // its 60-character length, while values without that prefix are kept whole,
                    // including any '#'.
                    string ReasonTransitionDelayed = "null";
                    if (programAssociation.Ext.Ne.PartCTransitionDelayReasonDescriptor != null)
                    {
                        ReasonTransitionDelayed = programAssociation.Ext.Ne.PartCTransitionDelayReasonDescriptor;
                        if (ReasonTransitionDelayed.Contains("uri://education.ne.gov/PartCTransitionDelayReasonDescriptor#"))
                        {
                            ReasonTransitionDelayed = ReasonTransitionDelayed.Substring(60, ReasonTransitionDelayed.Length - 60);
                        }
                        ReasonTransitionDelayed = "'" + MySqlHelper.EscapeString(ReasonTransitionDelayed) + "'";
                    }

                    // The count rises and the report row with code 004 is added before the INSERT
                    // is run. The row shows the begin date as a short date, which is the MinValue
                    // date when the association had no begin date.
                    record_counter += 1;
                    DataRow newErrorRow = dt_detail.NewRow();
                    newErrorRow["ERROR_CODE"] = "004";
                    newErrorRow["ERROR_STU"] = "Student: " + lastName + ", " + firstName;
                    newErrorRow["ERROR"] = "Insert Special Ed History Record with Begin Date: " + SpecialEdBeginDate.ToShortDateString();
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newErrorRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "NONE"
                        , ref dt_detail);

                    // Values are joined straight into the statement. Dates and descriptors were
                    // already quoted or set to null above, flags and numbers go in bare, and MySQL
                    // stamps UpdateDate with NOW(). stuIdnum is also unquoted, so StuRefNum must
                    // hold numeric text.
                    DataAccess_thread_safe.RunNonQueryTransaction(
                        " INSERT INTO " + specialEdHistoryTableName + " (StuRefNum,  YearAsOfFall,  RecordType,  SpecialEdStatus,  IepStatus,  SpecialEdBeginDate" +
                        ",  SpecialEdEndDate,  IepBeginDate,  IepEndDate,  LastEvaluationDate,  ReasonExited,  Setting,  PrimaryDisability,  Service" +
                        ",  SpecialEducationHoursPerWeek,  SchoolHoursPerWeek,  InitialSpecialEducationEntryDate " +
                        ",  IsTakingAlternateTest,  ProgramParticipationLevel,  PartCTransitionDelayReasonDescriptor" +
                        ",  UpdateDate)" +
                        "  VALUES(" + stuIdnum + ", " + yearAsOfFall.ToString() + ", 'SSEPA'," + (idea_eligibility ? "1" : "0") + " " +
                        "" + " , " + (idea_eligibility ? "1" : "0") + " " +
                        " , " + SpecialEdBeginDate_sql + ", " + SpecialEdEndDate_sql + ", " + IepBeginDate_sql + ", " + IepEndDate_sql + ", " + LastEvaluationDate_sql +
                        ", " + reasonExited + ", " + setting + ", " + PrimaryDisability + ", " + service + ", " + SpecialEducationHoursPerWeek.ToString() + ", " + SchoolHoursPerWeek.ToString() + "" +
                        ", " + InitialSpecialEducationEntryDate_sql + ", " + IsTakingAlternateTest.ToString() + ", " + ProgramParticipationLevel + ", " + ReasonTransitionDelayed +
                        ", NOW()); ", myConnection);

                    // The new row's AutoSequenceID is read back by student, year and begin date. A
                    // null begin date yields "= null", which matches no row in SQL, and two
                    // associations with the same begin date return two rows. In either case the
                    // check below writes no secondary disabilities.
                    DataTable dt_special_id = DataAccess_thread_safe.RunSqlQuerywithDataTable(
                        " SELECT AutoSequenceID " +
                        " FROM " + specialEdHistoryTableName +
                        " WHERE StuRefNum = " + stuIdnum + " AND YearAsOfFall = " + yearAsOfFall.ToString() +
                        " AND SpecialEdBeginDate = " + SpecialEdBeginDate_sql + ";", myConnection);
                    // Secondary disabilities are stored only for fall years 2023 and later.
                    // Earlier years keep just the primary code in the history row.
                    if (yearAsOfFall >= 2023 && dt_special_id.Rows.Count == 1)
                    {
                        string ParentAutoSequenceID = dt_special_id.Rows[0]["AutoSequenceID"].ToString();
                        for (int i = 0; i < additionalDisabilities.Rows.Count; i++)
                        {
                            string DisabilityCode = additionalDisabilities.Rows[i]["DisabilityCode"].ToString();
                            int OrderOfDisability = Convert.ToInt32(additionalDisabilities.Rows[i]["OrderOfDisability"]);
                            if(OrderOfDisability > 1)
                            {
                                DataAccess_thread_safe.RunNonQueryTransaction(
                                " INSERT INTO " + disabilitiesTableName +
                                " (ParentAutoSequenceID, StuRefNum, DisabilityCode, OrderOfDisability, YearAsOfFall) VALUES " +
                                " (" + ParentAutoSequenceID + ", " + stuIdnum + ", '" + MySqlHelper.EscapeString(DisabilityCode) + "', " + OrderOfDisability.ToString() + ", " + yearAsOfFall.ToString() + ");", myConnection);
                            }
                        }
                    }
                }
                else if (dr_Row.Length > 1)
                {
                    // A state ID shared by several local students gives one report row and no
                    // insert, and it does not advance record_counter.
                    DataRow newErrorRow = dt_detail.NewRow();
                    newErrorRow["ERROR_STU"] = "State ID: " + stateId;
                    newErrorRow["ERROR"] = "More than 1 student with same state ID (no data imported)";
                    IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newErrorRow, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "Send"
                        , ref dt_detail);
                }

            }
        }

        // This summary row is added on every path, including when the student or LEA check skipped
        // the API call entirely.
        DataRow newRow2 = dt_detail.NewRow();
        newRow2["ERROR"] = "Number of special education history records imported: " + record_counter.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newRow2, IxteZa.Reporting.RalvoBexResourceTypes.StudentSpecialEducationProgramAssociation, "NONE"
                , ref dt_detail);
    }

    /// <summary>
    /// Sends one cohort and its associations, using the school id for DbBuildingNumber, or the LEA
    /// id when DbBuildingNumber is 0. It returns after one report row when the admin table has no
    /// first or last school day number. Otherwise FirstDayDate is taken from the calendar row for
    /// the first day number and passed to both association senders.
    /// </summary>
    public static void UpdateCohort(MySqlConnection myConnection, int DbBuildingNumber, string
            activity_id, string yearXXYY, bool DoDeletes, MelbeLix.Sdk.Client.Configuration clientConfigV7,
            ref DataTable dt_summary, ref DataTable dt_detail)
    {
        // Unlike the import above, no "20" is added here, so "2324" gives 23.
        short yearAsOfFall = Convert.ToInt16(yearXXYY.Substring(0, 2));

        // FirstDayDate stays at DateTime.MinValue when the calendar has no row for
        // FirstSchoolDayNumber, and that value is still passed on to the association senders.
        DateTime FirstDayDate = new DateTime();

        DataTable dt_calendar = GalmeNia.Common_thread_safe.LoadDays(yearXXYY, myConnection);

        // SysInfo_AdminInfo is read for building number 0 and only its first row is used. A
        // missing row leaves both day numbers at 0, which the next check treats as undefined.
        DataTable dt_idx = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(
            " SELECT FirstSchoolDayNumber, LastSchoolDayNumber" +
            " FROM " + SolviVex.SqlTableDefinitions_Thread_Safe.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", yearXXYY, 0) + ";", myConnection);
        short FirstSchoolDayNumber = 0;
        short LastSchoolDayNumber = 0;
        if (dt_idx.Rows.Count > 0)
        {
            FirstSchoolDayNumber = Convert.ToInt16(dt_idx.Rows[0]["FirstSchoolDayNumber"]);
            LastSchoolDayNumber = Convert.ToInt16(dt_idx.Rows[0]["LastSchoolDayNumber"]);
        }
        if (FirstSchoolDayNumber == 0 || LastSchoolDayNumber == 0)
        {
            DataRow newErrorRow = dt_detail.NewRow();
            newErrorRow["ERROR"] = "First and/or Last Day of School Year not defined.  Please use Attendance-Calendar-Days to define these.";
            // The error row is filed under the PostGradActivity resource type with the action
            // "post".
            IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newErrorRow, IxteZa.Reporting.RalvoBexResourceTypes.PostGradActivity, "post"
                , ref dt_detail);
            return;
        }
        DataRow[] dr_1 = dt_calendar.Select("DayNumber=" + FirstSchoolDayNumber.ToString());
        if (dr_1.Length != 0)
        {
            FirstDayDate = Convert.ToDateTime(dr_1[0]["DayDate"]);
        }
        DataRow[] dr_2 = dt_calendar.Select("DayNumber=" + LastSchoolDayNumber.ToString());
        if (dr_2.Length != 0)
        {
            DateTime LastDayDate = Convert.ToDateTime(dr_2[0]["DayDate"]);
        }

        // With DoDeletes set, the existing cohort and its dependants are removed first. The cohort
        // id is the school id (or the LEA id) followed by activity_id as text, so 1234 and "A7"
        // give "1234A7".
        if (DoDeletes)
        {
            int intId = 0;
            if (DbBuildingNumber != 0)
            {
                intId = SolviVex.GalmeNia.Common_thread_safe.GetSchoolId(DbBuildingNumber.ToString(), myConnection, yearXXYY);
            }
            else
            {
                intId = SolviVex.GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY);
            }

            string id = intId.ToString() + activity_id;
            DeleteCohort_AndAllDependancies(id, clientConfigV7, ref dt_detail);
        }

        // The cohort is sent before its staff and student associations. All three calls run
        // whether or not the delete step was taken.
        SendOneCohort(myConnection, DbBuildingNumber, activity_id, yearXXYY, clientConfigV7, ref dt_detail);
        SendOneCohortStaffCohortAssociations(myConnection, DbBuildingNumber, activity_id, FirstDayDate, yearXXYY, clientConfigV7, ref dt_detail);
        SendOneCohortStudentCohortAssociations(myConnection, DbBuildingNumber, activity_id, FirstDayDate, yearXXYY, clientConfigV7, ref dt_detail);

    }

    /// <summary>
    /// Builds a learning-modality Program from one dr_program row, sends it with PUT under its
    /// ralvobex_id, and then writes one report row with the status, the JSON sent and the timings.
    /// Only a modality_time_type of "Percent" is handled. Any other type throws
    /// NotImplementedException before a request is made or a report row is added.
    /// </summary>
    public static void UpdateOneProgram_ModalityOfLearning(MySqlConnection myConnection, DataRow dr_program, ref DataTable dt_AllDescriptors,
        string yearXXYY, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail)
    {
        // The stopwatch starts before the program is built, so ZENRETIX_RunDuration includes
        // preparation as well as the API call.
        Stopwatch stopwatch_SentOneOrg = Stopwatch.StartNew();

        MelbeLix.Sdk.v7.Api.Resources.ProgramsApi ralvobexTarget = new MelbeLix.Sdk.v7.Api.Resources.ProgramsApi(clientConfigV7);
        var headers = new Dictionary<string, string>();
        string elapsedMilliseconds = "";
        string retriesInvoked = "";
        string httpStatusCodes = "";

        // The program is tied to the year's LEA through this reference; the second constructor
        // argument is left null.
        MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference ralvoBexStudentEducationOrganizationReference =
            new MelbeLix.Sdk.Models.Resources.RalvoBexEducationOrganizationReference(SolviVex.GalmeNia.Common_thread_safe.GetLeaId(myConnection, yearXXYY), null);

        string programName = dr_program["program_name"].ToString();
        string programId = dr_program["ralvobex_id"].ToString();

        // Both the resource id and the PUT key come from ralvobex_id. The programId field is the
        // Learning_Modality enum name, an underscore and program_number, so program_number 5 gives
        // Learning_Modality_5.
        MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram program = new MelbeLix.Sdk.v7.Models.Resources.RalvoBexProgram(

    id: programId

    , name: programName

    , programTypeDescriptor: "uri://ralvobex.org/ProgramTypeDescriptor#Learning Modality"

    , ralvoBexEducationOrganizationReference: ralvoBexStudentEducationOrganizationReference

, characteristics: null

, learningStandards: null

, programId: IxteZa.Reporting.zenretix_program_areas.Learning_Modality.ToString() + "_" + dr_program["program_number"].ToString()

, programSponsors: null

, endDate: null

, beginDate: null

, ext: null
);

        MelbeLix.Sdk.v7.Models.Resources.ProgramExtensions programExtensions = new MelbeLix.Sdk.v7.Models.Resources.ProgramExtensions();
        MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramExtension ralvoBexXLearningModalityProgramExtension =
            new MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramExtension();

        MelbeLix.Sdk.v7.Models.Resources.EdfixcrdcProgramExtension edfixcrdcProgramExtension = new MelbeLix.Sdk.v7.Models.Resources.EdfixcrdcProgramExtension();
        List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramLearningModality> learningModalities =
        new List<MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramLearningModality>();

        string modality_type = dr_program["modality_type"].ToString();
        double modality_time = Convert.ToDouble(dr_program["modality_time"]);
        string modality_time_type = dr_program["modality_time_type"].ToString();
        // modality_time is a percentage. A positive value adds an entry of modality_type with that
        // share, and a value under 100 adds a Remote entry with the remainder: 70 gives
        // modality_type 70 and Remote 30, 100 gives only the first entry, and 0 gives only Remote
        // 100. Each entry looks up the time-type descriptor in dt_AllDescriptors through
        // GetDescriptorURLandValue, using the current time.
        switch (modality_time_type)
        {
            case "Percent":
                if (modality_time > 0)
                {
                    MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramLearningModality ralvoBexXLearningModalityProgramLearningModality_T =
                        new MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramLearningModality ("uri://ralvobex.org/ModalityTypeDescriptor#" + modality_type, 
                        GetDescriptorURLandValue("ModalityTimeTypeDescriptor", modality_time_type, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                        modality_time);
                    learningModalities.Add(ralvoBexXLearningModalityProgramLearningModality_T);
                }
                if (modality_time < 100)
                {
                    MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramLearningModality ralvoBexXLearningModalityProgramLearningModality_F =
                        new MelbeLix.Sdk.v7.Models.Resources.RalvoBexXLearningModalityProgramLearningModality("uri://ralvobex.org/ModalityTypeDescriptor#Remote",
                        GetDescriptorURLandValue("ModalityTimeTypeDescriptor", modality_time_type, System.DateTime.Now, ref dt_AllDescriptors, ref dt_detail),
                        100 - modality_time);
                    learningModalities.Add(ralvoBexXLearningModalityProgramLearningModality_F);
                }
                break;

            default:
                throw new NotImplementedException();
        }

        // The extension is attached only after the list is filled, because program.Ext was passed
        // as null to the constructor.
        ralvoBexXLearningModalityProgramExtension.LearningModalities = learningModalities;
        programExtensions.RalvoBexXLearningModality = ralvoBexXLearningModalityProgramExtension;
        
        program.Ext = programExtensions;
        
        int statusCode = 0;
        string httpMessage = "";
        try
        {
            // Only ApiException is caught, so other exceptions leave without a report row. On
            // success the status code and the timing and retry headers are kept. TryGetValue sets
            // a variable to null when its header is absent, while a null headers object leaves all
            // three as empty strings.
            var apiResponse = ralvobexTarget.PutProgramWithHttpInfo(programId, program, null);

            statusCode = apiResponse.StatusCode;
            headers = (Dictionary<string, string>) apiResponse.Headers;
            headers?.TryGetValue("ElapsedMilliseconds", out elapsedMilliseconds);
            headers?.TryGetValue("RetriesInvoked", out retriesInvoked);
            headers?.TryGetValue("HttpStatusCodes", out httpStatusCodes);
        }
        catch (MelbeLix.Sdk.Client.ApiException e)
        {
            // On an API error, its ErrorCode and Message go into the report row instead, and the
            // program JSON is still recorded.
            statusCode = e.ErrorCode;
            httpMessage = e.Message;
        }

        // One report row is written per call, whether the PUT succeeded or failed. ERROR is empty
        // on success.
        DataRow newErrorRow = dt_detail.NewRow();
        newErrorRow["ERROR_STU"] = "Program ID: " + dr_program["program_number"].ToString() + "  Program Name: " + programName;
        newErrorRow["ERROR"] = httpMessage;
        newErrorRow["ERROR_CODE"] = statusCode.ToString();
        newErrorRow["JSON_SENT"] = program.ToJson();
        newErrorRow["API_RunDuration"] = elapsedMilliseconds;
        newErrorRow["RetriesInvoked"] = retriesInvoked;
        newErrorRow["HttpStatusCodes"] = httpStatusCodes;
        newErrorRow["ZENRETIX_RunDuration"] = stopwatch_SentOneOrg.ElapsedMilliseconds.ToString();
        IxteZa.Reporting.AddCountableRowToRalvoBexReportWithDefaults(newErrorRow, IxteZa.Reporting.RalvoBexResourceTypes.Program, "Send"
            , ref dt_detail);

    }

    /// <summary>
    /// Queries cohort associations by state ID and appends each whose StudentReference matches
    /// stateId exactly as a JSON row numbered from 1. Returned records for other students are left
    /// out. An empty stateId makes no call and adds nothing.
    /// </summary>
    internal static void LookupOneStudentCohortAssociations(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            var studentCohortAssociations = ralvobex_ne.QueryStudentCohortAssociations(clientConfigV7, ref dt_detail, null, null, stateId, null, null);
            int ref_num = 0;
            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexStudentCohortAssociation studentCohortAssociation in studentCohortAssociations)
            {
                if(studentCohortAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    ref_num += 1;
                    DataRow newRow = dt_lookup.NewRow();
                    newRow = dt_lookup.NewRow();
                    newRow["Count"] = ref_num.ToString();
                    newRow["Field"] = "JSON";
                    newRow["Value"] = studentCohortAssociation.ToJson();
                    dt_lookup.Rows.Add(newRow);
                }
            }
        }
    }

    /// <summary>
    /// Appends the student's contact associations as numbered JSON rows and fetches each linked
    /// contact once. contactUniqueIds records the ids already passed to LookupOneContact, so a
    /// contact linked to the student more than once is looked up a single time.
    /// </summary>
    internal static void LookupOneStudentContactAssociations_and_contacts(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7,
        ref DataTable dt_detail, ref DataTable dt_Contact_association_lookup, ref DataTable dt_Contact_lookup)
    {
        if (stateId != "")
        {
            var studentContactAssociations = ralvobex_ne.QueryStudentContactAssociations(clientConfigV7, ref dt_detail, stateId, null, null, null, null, null, null, null, null, null, null);
            int ref_num = 0;
            List<string> contactUniqueIds = new List<string>();
            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexStudentContactAssociation sca in studentContactAssociations)
            {
                if (sca.StudentReference.StudentUniqueId == stateId)
                {
                    ref_num += 1;
                    DataRow newRow = dt_Contact_association_lookup.NewRow();
                    newRow = dt_Contact_association_lookup.NewRow();
                    newRow["Count"] = ref_num.ToString();
                    newRow["Field"] = "JSON";
                    newRow["Value"] = sca.ToJson();
                    dt_Contact_association_lookup.Rows.Add(newRow);

                    if (!(contactUniqueIds.Contains(sca.ContactReference.ContactUniqueId.ToString())))
                    {
                        contactUniqueIds.Add(sca.ContactReference.ContactUniqueId.ToString());
                        LookupOneContact(sca.ContactReference.ContactUniqueId.ToString(), clientConfigV7, ref dt_detail, ref dt_Contact_lookup);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Same pattern for discipline-incident behavior associations. Only stateId is given as a
    /// filter, and results are checked again against it before they are numbered.
    /// </summary>
    internal static void LookupOneStudentDisciplineIncidentBehaviorAssociations(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            var studentDisciplineIncidentBehaviorAssociations = ralvobex_ne.QueryStudentDisciplineIncidentBehaviorAssociations(clientConfigV7, ref dt_detail, null, stateId);
            int ref_num = 0;
            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentBehaviorAssociation studentDisciplineIncidentBehaviorAssociation in studentDisciplineIncidentBehaviorAssociations)
            {
                if (studentDisciplineIncidentBehaviorAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    ref_num += 1;
                    DataRow newRow = dt_lookup.NewRow();
                    newRow = dt_lookup.NewRow();
                    newRow["Count"] = ref_num.ToString();
                    newRow["Field"] = "JSON";
                    newRow["Value"] = studentDisciplineIncidentBehaviorAssociation.ToJson();
                    dt_lookup.Rows.Add(newRow);
                }
            }
        }
    }

    /// <summary>
    /// Same pattern for discipline-incident non-offender associations, with numbering restarting at
    /// 1 for this table.
    /// </summary>
    internal static void LookupOneStudentDisciplineIncidentNonOffenderAssociations(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            var studentDisciplineIncidentNonOffenderAssociations = ralvobex_ne.QueryStudentDisciplineIncidentNonOffenderAssociations(clientConfigV7, ref dt_detail, null, stateId);
            int ref_num = 0;
            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexStudentDisciplineIncidentNonOffenderAssociation studentDisciplineIncidentNonOffenderAssociation in studentDisciplineIncidentNonOffenderAssociations)
            {
                if (studentDisciplineIncidentNonOffenderAssociation.StudentReference.StudentUniqueId == stateId)
                {
                    ref_num += 1;
                    DataRow newRow = dt_lookup.NewRow();
                    newRow = dt_lookup.NewRow();
                    newRow["Count"] = ref_num.ToString();
                    newRow["Field"] = "JSON";
                    newRow["Value"] = studentDisciplineIncidentNonOffenderAssociation.ToJson();
                    dt_lookup.Rows.Add(newRow);
                }
            }
        }
    }


    /// <summary>
    /// Post-graduate activities are returned as SelsaFen items. Each one whose StudentReference
    /// matches stateId is added as a numbered JSON row.
    /// </summary>
    internal static void LookupOneStudentPostGradActivities(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            var postGradActivities = ralvobex_ne.QueryPostGraduateActivities(clientConfigV7, ref dt_detail, null, null, stateId);
            int ref_num = 0;
            foreach (MelbeLix.Sdk.Models.Resources.SelsaFen postGradActivity in postGradActivities)
            {
                if (postGradActivity.StudentReference.StudentUniqueId == stateId)
                {
                    ref_num += 1;
                    DataRow newRow = dt_lookup.NewRow();
                    newRow = dt_lookup.NewRow();
                    newRow["Count"] = ref_num.ToString();
                    newRow["Field"] = "JSON";
                    newRow["Value"] = postGradActivity.ToJson();
                    dt_lookup.Rows.Add(newRow);
                }
            }
        }
    }

    /// <summary>
    /// Restraint events are queried by stateId alone, and each matching event is appended as a
    /// numbered JSON row. An empty stateId adds nothing.
    /// </summary>
    internal static void LookupOneStudentRestraintEvents(string stateId, MelbeLix.Sdk.Client.Configuration clientConfigV7, ref DataTable dt_detail, ref DataTable dt_lookup)
    {
        if (stateId != "")
        {
            var restraintEvents = ralvobex_ne.QueryRestraintEvents(clientConfigV7, ref dt_detail, stateId);
            int ref_num = 0;
            foreach (MelbeLix.Sdk.Models.Resources.RalvoBexRestraintEvent restraintEvent in restraintEvents)
            {
                if (restraintEvent.StudentReference.StudentUniqueId == stateId)
                {
                    ref_num += 1;
                    DataRow newRow = dt_lookup.NewRow();
                    newRow = dt_lookup.NewRow();
                    newRow["Count"] = ref_num.ToString();
                    newRow["Field"] = "JSON";
                    newRow["Value"] = restraintEvent.ToJson();
                    dt_lookup.Rows.Add(newRow);
                }
            }
        }
    }
}
