/*
 * Builds a state discipline CSV export for the current building and sends it to the browser as a
 * download the first time the page is reached from another page. createStuTable reads the stored
 * sequence number and runs five queries: student details, all removals, distinct building numbers,
 * students with incidents, and incidents. LoadActiveStudents turns their results into one
 * 21-column string table of typed record rows: an "01" header, an "02" per building, an "03" per
 * incident, an "04" per removal and a closing "05". run_print writes that table to a temporary
 * file and sends it under a name built from the district, building, day and sequence number. Only
 * after the response is flushed does run_print advance the stored sequence.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using TelmeLio;
using System.IO;

public partial class WI_ISES_IDL_discipline_load_file_output : System.Web.UI.Page
{
    /// <summary>
    /// Set by run_print to the full CSV text it wrote.
    /// </summary>
    private StringBuilder string_builder;
    /// <summary>
    /// Set by run_print to the number of lines written, which equals the row count of the output
    /// table.
    /// </summary>
    private int builder_cnt;
    /// <summary>
    /// Initialized with the "u" format when the page object is built, then replaced in Page_Load by
    /// the MM-dd-yyyy form that goes into the 01 header row.
    /// </summary>
    private string todays_date = string.Format("{0:u}", System.DateTime.Now);
    /// <summary>
    /// Captured once when the page object is created; Page_Load formats this same instant, so the
    /// header timestamp does not move while the export runs.
    /// </summary>
    private DateTime dt = System.DateTime.Now;

    // **************************************************************************
    protected void Page_Load(object sender, EventArgs e)
    {
        // The format only appends the literal text CST; no time zone conversion is applied to dt.
        this.todays_date = string.Format("{0:MM'-'dd'-'yyyy HH':'mm':'ss' CST'}", this.dt);
        // The export runs only on the first request for the page; postbacks do nothing here.
        if (!Page.IsPostBack)
        {
            if (this.Page.PreviousPage == null)
            {
                // Response.Redirect with a single argument ends the response, so a direct visit
                // never reaches test().
                HttpContext.Current.Response.Redirect("~/WI_ISES_IDL_discipline_load_file.aspx");
            }
            // Builds the record table and writes it as a download; run_print ends with
            // Response.End, so nothing after this call runs.
            this.test();
        }
    }
    // **************************************************************************
    protected int LoadSaveSequence(bool increment_num)
    {
        // Reads the ISES_OCL counter from the first row of SequenceNumbers, so the table must hold
        // at least one row. With increment_num false a stored 41 returns 41. With true it writes
        // 42 back and returns 42. createStuTable and run_print both read without incrementing, and
        // run_print increments once after sending, so the 01 header and the file name carry the
        // same number.
        int the_Int = 0;
        string the_table = "SequenceNumbers";
        string main_sql = "SELECT * FROM " + the_table + ";";
        DataTable dt_tmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);
        the_Int = System.Convert.ToInt32(dt_tmp.Rows[0]["ISES_OCL"]);
        if (increment_num)
        {
            // update sequence number
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + the_table + " SET ISES_OCL = " + (the_Int + 1).ToString() + ";");
            ++the_Int;
        }
        return the_Int;
    }
    // **************************************************************************
    protected void test()
    {
        // The table must be complete before run_print, which writes the whole file in one pass.
        DataTable dt_stu_course_records = createStuTable();
        run_print(dt_stu_course_records);
    }
    // **************************************************************************
    protected bool LoadDays()
    {
        // Binds DayNumber as item value and DayDate as item text; getDayName searches these items
        // by value.
        string the_Table = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dt_tmp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + the_Table);
        // load days into listbox
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "DayDate";
        lbox_days.DataSource = dt_tmp;
        lbox_days.DataBind();
        // Returns false in every case.
        return false;
    }
    // **************************************************************************
    protected DataTable createStuTable()
    {
        // Read without incrementing; this value goes into the 01 header and must match the number
        // run_print reads again for the file name.
        int sequenceNumb = LoadSaveSequence(false);

        DataTable dt_error = new DataTable();
        DataColumn dc = new DataColumn(); // define columns
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        dt_error.Columns.Add(dc);

        // Column order is relied on by position. Indices 0-7 carry the 03 incident fields and
        // index 8 onward the 04 removal fields, and run_print splits each row at index 8. The 01,
        // 02 and 05 rows reuse the first columns by index, whatever their names.
        DataTable dt_results = new DataTable();

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RECORD_TYPE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "INCIDENT_ID";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YEAR_INCIDENT";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "WSN_ID";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENROLL_DATE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "INCIDENT_DATE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "INCIDENT_TYPE_PRIMARY";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "INCIDENT_TYPE_SECONDARY";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "REMOVAL_ID";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "YEAR_REMOVAL_TYPE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "REMOVAL_TYPE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "REMOVAL_START_DATE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SERIOUS_BODILY_INJURY";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EARLY_REINSTATEMENT_CONDITIONS";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "EXPULSION_RETURN_YEAR";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "MODIFIED_TERM";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PRIM_DISAB";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENG_PROF_CODE";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DAYS_REMOVED_CURRENT_TERM";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SERVICES_PROVIDED";
        dt_results.Columns.Add(dc);

        dc = new DataColumn(); // define columns
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RETURN_TO_SCHOOL";
        dt_results.Columns.Add(dc);

        string the_StudentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string the_StuContactRefOtherTablename = "StuContactRefOther";
        string the_stu_enrollments_table = "static_enrollmenttypes_wi";
        string the_pdTable = "static_primarydisCodes_WI";

        // Convert.ToInt16 of a missing session value gives 0. This year bounds the primary
        // disability code joins below.
        int int_sel_year = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        #region create sql
        string main_sql;
        // Student details keyed by StuRefNum; LoadActiveStudents reads only WSN_ID and ENROLL_DATE
        // from these rows.
        main_sql = " SELECT ";
        main_sql += " s.StuRefNum";
        main_sql += " ,s.DbBuildingNumber AS Building";
        main_sql += " ,s.BuildingNumber";
        main_sql += " ,s.IsMember";
        main_sql += " ,s.GeneralStateID AS WSN_ID";
        main_sql += " ,s.GeneralStateID AS StateID";
        main_sql += " ,scro.EntryDateSchool AS ENROLL_DATE";
        main_sql += " ,'000' AS CNT_DATE_STATUS";
        main_sql += " ,s.ResidentDistrict AS DISTRICT_RES";
        main_sql += " ,SPACE(4) AS SCHOOL_RES";
        main_sql += " ,s.AccountableBuilding AS SCHOOL_ACCOUNTABLE_BLDG";
        main_sql += " ,pd.CodeID AS PRIM_DISAB";
        main_sql += " ,s.Grade AS StuGrade";
        main_sql += " ,CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp";
        main_sql += " ,s.DateOfBirth";
        main_sql += " FROM " + the_StudentTablename + " s";
        main_sql += " LEFT JOIN " + the_StuContactRefOtherTablename + " scro ";
        main_sql += " ON s.StuRefNum = scro.StuRefNum ";
        main_sql += " LEFT JOIN " + the_stu_enrollments_table + " et ";
        main_sql += " ON s.EnrollmentType = et.EnrollmentID";
        main_sql += " LEFT JOIN " + the_pdTable + " pd";
        main_sql += " ON s.PrimaryDisability = pd.CodeNumber";
        // Joins only disability codes whose year range covers the selected year Y, and a NULL
        // bound counts as open. A code with no start and an end of Y-1 is excluded.
        main_sql += " AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + int_sel_year.ToString() + ")";
        main_sql += " AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + int_sel_year.ToString() + ")";
        // Restricts rows to the current database building and to students flagged for state
        // reporting; the same two conditions recur in the queries below.
        main_sql += " WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number;
        main_sql += " AND s.IsIncludeInStateReporting = 1 ;";
        #endregion
        // student details
        DataTable dt_stu_info = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);

        string the_incidentTable = SqlTableDefinitions.GetAYearTablename("Incidents_WI");
        string the_removalTable = SqlTableDefinitions.GetAYearTablename("Removals_WI");

        #region removal query
        main_sql = "";
        // Fetches every removal in the year table with no filter; LoadActiveStudents later selects
        // from it in memory by IncidentID and StuRefNum. The four flag columns come back as Y or N
        // text.
        main_sql += "SELECT ";
        main_sql += " r.AutoSequenceID ";
        main_sql += ", r.StuRefNum";
        main_sql += ", r.IncidentID";
        main_sql += ", r.StartDate";
        main_sql += ", r.ExpulsionReturnYear";
        main_sql += ", r.LengthInDays";
        main_sql += ", r.RemovalType";
        main_sql += ", r.PrimaryDisabilityID";
        main_sql += ", pd.CodeID as PrimaryDisabilityCode ";
        main_sql += ", (CASE WHEN r.IsInjuryIndicator = 1 THEN 'Y' ELSE 'N' END) AS IsInjuryIndicator ";
        main_sql += ", (CASE WHEN r.IsEarlyReinstate = 1 THEN 'Y' ELSE 'N' END) AS IsEarlyReinstate ";
        main_sql += ", r.ModifiedTermCode";
        main_sql += ", (CASE WHEN r.IsEducationalServicesProvided = 1 THEN 'Y' ELSE 'N' END) AS EdServicesProvided ";
        main_sql += ", (CASE WHEN r.IsReturnToSchool = 1 THEN 'Y' ELSE 'N' END) AS ReturnToSchool ";
        main_sql += ", r.EnglishProfCode";
        main_sql += ", r.UpdateDate ";
        main_sql += " FROM " + the_removalTable + " r ";
        main_sql += " LEFT JOIN " + the_pdTable + " pd ";
        main_sql += " ON r.PrimaryDisabilityID = pd.CodeNumber";
        main_sql += " AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + int_sel_year.ToString() + ") ";
        main_sql += " AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + int_sel_year.ToString() + ") ";
        #endregion
        // removals 
        DataTable dt_removals = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);

        // buildings
        main_sql = "";
        // GROUP BY BuildingNumber yields one row per building number. Only BuildingNumber is read
        // from these rows, and each one becomes a 02 record.
        main_sql += "SELECT ";
        main_sql += "s.StuRefNum ";
        main_sql += ", s.Grade ";
        main_sql += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";
        main_sql += ", s.DbBuildingNumber  ";
        main_sql += ", s.BuildingNumber ";
        main_sql += "FROM " + the_StudentTablename + " s ";
        main_sql += "WHERE s.DbBuildingNumber = " + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        main_sql += "AND s.IsIncludeInStateReporting = 1 ";
        main_sql += "GROUP BY BuildingNumber ;";
        DataTable dt_buildings = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);

        // active students affected by a disciplinary action
        main_sql = "";
        // Students with at least one incident, one row per StuRefNum; LoadActiveStudents filters
        // these by BuildingNumber.
        main_sql += "SELECT DISTINCT ";
        main_sql += "s.StuRefNum ";
        main_sql += ", s.FirstName ";
        main_sql += ", s.LastName ";
        main_sql += ", s.Grade ";
        main_sql += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";
        main_sql += ", s.BuildingNumber ";
        main_sql += "FROM " + the_incidentTable + " d ";
        // The WHERE conditions on s drop incidents that have no matching student row, so this LEFT
        // JOIN acts as an inner join.
        main_sql += "LEFT JOIN " + the_StudentTablename + " s ";
        main_sql += "ON s.StuRefNum = d.StuRefNum ";
        main_sql += "WHERE s.DbBuildingNumber = " + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        main_sql += "AND s.IsIncludeInStateReporting = 1 ";
        main_sql += "GROUP BY d.StuRefNum;";

        DataTable dt_students = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);

        // incidents
        main_sql = "";
        // One row per incident. The incident's AutoSequenceID is exposed as IncidentID, the key
        // later used to match removal rows.
        main_sql += "SELECT ";
        main_sql += "s.StuRefNum "; // student
        main_sql += ", s.FirstName "; // student
        main_sql += ", s.LastName "; // student
        main_sql += ", s.Grade ";
        main_sql += ", CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup ";
        main_sql += ", i.StuRefNum  AS IncStuRefNum"; // incident
        main_sql += ", i.AutoSequenceID as IncidentID";
        main_sql += ", i.Date ";
        main_sql += ", i.YearAsOfSpring ";
        main_sql += ", i.PrimaryIncidentType ";
        main_sql += ", i.SecondaryIncidentType ";
        main_sql += "FROM " + the_incidentTable + " i ";
        main_sql += "LEFT JOIN " + the_StudentTablename + " s ";
        main_sql += "ON s.StuRefNum = i.StuRefNum ";
        main_sql += "WHERE s.DbBuildingNumber = " + TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        main_sql += "AND s.IsIncludeInStateReporting = 1 ";
        main_sql += ";";

        DataTable dt_incidents = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);

        // Fills dt_results in place.
        LoadActiveStudents(dt_stu_info, dt_results, dt_students, dt_incidents, dt_removals, dt_buildings, sequenceNumb);

        return dt_results;
    }
    // **************************************************************************
    protected string CheckDate(string temp_date)
    {
        // Pads the first two slash-separated parts to two digits and keeps everything after the
        // last slash as is, so "3/7/YYYY" becomes "03/07/YYYY" and any trailing time text
        // survives. Inputs of two characters or fewer return an empty string.
        string new_date = "";
        if (temp_date.Length > 2)
        {
            int pos_first = temp_date.IndexOf('/');
            int pos_last = temp_date.LastIndexOf('/');

            string first = temp_date.Substring(0, pos_first).PadLeft(2, '0');
            string mid = temp_date.Substring((pos_first + 1), (pos_last - (pos_first + 1))).PadLeft(2, '0');
            string end = temp_date.Substring(pos_last + 1);
            new_date = first + "/" + mid + "/" + end;
        }
        return new_date;
    }
    // **************************************************************************
    protected void LoadActiveStudents(DataTable dt_temp,
        DataTable dt_output_recs,
        DataTable dt_students,
        DataTable dt_incidents,
        DataTable dt_removals,
        DataTable dt_buildings,
        int sequenceNumb)
    {
        // Holds the last student written, so the same StuRefNum appearing twice in a row is
        // emitted once; the value carries over from one building to the next.
        Int64 prev_stu_ref_num = 0;
        NorleTro.Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);
        RalraTo.Attendance.LoadAttendanceDropCodesByState(Lic_Specs.CurrentBuildingSpecs().lic_State, true);
        NorleTro.Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);
        string inc_ID = "";
        string yearIncident = "";
        string wsnID = "";
        string enrollDate = "";
        string incDate = "";
        string primInc = "";
        string secInc = "";

        // **************************************************************************
        for (int bdc_idx = 0; bdc_idx < dt_buildings.Rows.Count; bdc_idx++)
        {
            string the_building_number = dt_buildings.Rows[bdc_idx]["BuildingNumber"].ToString();
            string building_filter = "BuildingNumber = " + the_building_number;

            DataRow[] students_in_bldg = dt_students.Select(building_filter);
            // The 01 header is written once, before the first building's 02 record. It holds the
            // record type, the timestamp, the five-digit sequence (7 becomes "00007"), the
            // constant YED and the district number. With no buildings, only the 05 row is written.
            if (bdc_idx < 1)
            {
                DataRow loop_dr_1 = dt_output_recs.NewRow();
                loop_dr_1[0] = "01";
                loop_dr_1[1] = todays_date;
                loop_dr_1[2] = sequenceNumb.ToString().PadLeft(5, '0');
                loop_dr_1[3] = "YED";
                loop_dr_1[4] = TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
                dt_output_recs.Rows.Add(loop_dr_1);
            }
            DataRow loop_dr_2 = dt_output_recs.NewRow();
            loop_dr_2[0] = "02";
            loop_dr_2[1] = the_building_number.PadLeft(4, '0');
            loop_dr_2[2] = "D";
            // The year field is the text "20" followed by lic_yearAsOfFall plus one, joined as
            // strings.
            loop_dr_2[3] = "20" + (TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString() ;
            loop_dr_2[4] = "";
            dt_output_recs.Rows.Add(loop_dr_2);
            for (int activ_idx = 0; activ_idx < students_in_bldg.Length; activ_idx++)
            {
                DataRow loop_dr = dt_output_recs.NewRow();
                Int64 stu_ref_num = System.Convert.ToInt64(students_in_bldg[activ_idx]["StuRefNum"]);
                if (stu_ref_num != prev_stu_ref_num)
                {
                    prev_stu_ref_num = stu_ref_num;

                    DataRow[] single_student;
                    string stu_filter = "StuRefNum = " + stu_ref_num.ToString();
                    // The student must exist in dt_temp, because single_student[0] is read for
                    // each of its incidents.
                    single_student = dt_temp.Select(stu_filter);
                    DataRow[] gotIncidents = dt_incidents.Select(stu_filter);
                    for (int inc_idx = 0; inc_idx < gotIncidents.Length; inc_idx ++)
                    {
                        DataRow dr;
                        inc_ID = gotIncidents[inc_idx]["IncidentID"].ToString();
                        yearIncident = gotIncidents[inc_idx]["YearAsOfSpring"].ToString();
                        incDate = gotIncidents[inc_idx]["Date"].ToString();
                        // An empty incident date is replaced by a fixed default string; any other
                        // value is normalized by CheckDate.
                        if(incDate.Length < 1)
                        {
                            incDate = "06/30/2004";
                        }
                        else
                        {
                            incDate = CheckDate(incDate);
                        }
                        primInc = gotIncidents[inc_idx]["PrimaryIncidentType"].ToString();
                        secInc = gotIncidents[inc_idx]["SecondaryIncidentType"].ToString();
                        // Secondary type XX is written as empty.
                        if (secInc.ToString().Trim() == "XX")
                        {
                            secInc = "";
                        }
                        wsnID = single_student[0]["WSN_ID"].ToString();
                        enrollDate = single_student[0]["ENROLL_DATE"].ToString();
                        // Same rule as the incident date: an empty enrollment date gets the fixed
                        // default, and any other value goes through CheckDate.
                        if(enrollDate.Length < 1)
                        {
                            enrollDate = "06/30/2004";
                        }
                        else
                        {
                            enrollDate = CheckDate(enrollDate);
                        }
                        dr = dt_output_recs.NewRow();
                        dr[ "RECORD_TYPE"] = "03";
                        // INCIDENT_ID stays empty; run_print writes it as an empty quoted field so
                        // the later fields keep their positions.
                        dr[ "INCIDENT_ID"] = "";
                        dr[ "YEAR_INCIDENT"] = yearIncident;
                        dr[ "WSN_ID"] = wsnID;
                        dr[ "ENROLL_DATE"] = enrollDate;
                        dr[ "INCIDENT_DATE"] = incDate;
                        dr[ "INCIDENT_TYPE_PRIMARY"] = primInc;
                        dr[ "INCIDENT_TYPE_SECONDARY"] = secInc;
                        dt_output_recs.Rows.Add(dr);

                        // Removals are matched on both incident and student, using the incident's
                        // numeric ID in the filter expression.
                        DataRow[] removals_in_incidents = dt_removals.Select("IncidentID = " + inc_ID + " AND " + stu_filter);
                        for (int rem_idx = 0; rem_idx < removals_in_incidents.Length; rem_idx ++)
                        {
                            string dis_type = removals_in_incidents[rem_idx]["RemovalType"].ToString();

                            string inj_stat = removals_in_incidents[rem_idx]["IsInjuryIndicator"].ToString();
                            if (inj_stat == "False")
                            {
                                inj_stat = "N";
                            }
                            else
                            {
                                inj_stat = "Y";
                            }

                            // English proficiency code 0 is written as 7; other codes pass through
                            // trimmed.
                            string lang_durat_code = removals_in_incidents[rem_idx]["EnglishProfCode"].ToString().Trim();
                            if (lang_durat_code == "0")
                            {
                                lang_durat_code = "7";
                            }

                            string early_remov = removals_in_incidents[rem_idx]["IsEarlyReinstate"].ToString();
                            string expul_year_return = removals_in_incidents[rem_idx]["ExpulsionReturnYear"].ToString();
                            string term_code = removals_in_incidents[rem_idx]["ModifiedTermCode"].ToString();
                            string serv_provided = removals_in_incidents[rem_idx]["EdServicesProvided"].ToString();
                            string ret_to_school = removals_in_incidents[rem_idx]["ReturnToSchool"].ToString();

                            decimal day_rem = System.Convert.ToDecimal(removals_in_incidents[rem_idx]["LengthInDays"]);

                            // N1 gives one decimal place with the current culture's separators, so
                            // 3 becomes "3.0" and 1.5 stays "1.5".
                            string days_rem_number = day_rem.ToString("N1");

                            // For any removal type other than EX, the five expulsion-only fields
                            // are blanked, so only expulsion rows carry them.
                            if (dis_type != "EX")
                            {
                                ret_to_school = "";
                                serv_provided = "";
                                early_remov = "";
                                expul_year_return = "";
                                term_code = "";
                            }
                            dr = dt_output_recs.NewRow();
                            dr["RECORD_TYPE"] = "04";
                            dr["REMOVAL_ID"] = "";
                            // GetRemovalType turns the raw start date into a reporting-year
                            // number, and the same raw string is reformatted by CheckDate for the
                            // start date field.
                            dr["YEAR_REMOVAL_TYPE"] = GetRemovalType(removals_in_incidents[rem_idx]["StartDate"].ToString());
                            dr["REMOVAL_TYPE"] = dis_type;
                            dr["REMOVAL_START_DATE"] = CheckDate(removals_in_incidents[rem_idx]["StartDate"].ToString());
                            dr["SERIOUS_BODILY_INJURY"] = inj_stat;
                            dr["EARLY_REINSTATEMENT_CONDITIONS"] = early_remov;
                            dr["EXPULSION_RETURN_YEAR"] = expul_year_return;
                            dr["MODIFIED_TERM"] = term_code;
                            
                            dr["PRIM_DISAB"] = removals_in_incidents[rem_idx]["PrimaryDisabilityCode"].ToString().Trim();
                            dr["ENG_PROF_CODE"] = lang_durat_code;
                            dr["DAYS_REMOVED_CURRENT_TERM"] = days_rem_number;
                            dr["SERVICES_PROVIDED"] = serv_provided;
                            dr["RETURN_TO_SCHOOL"] = ret_to_school;

                            dt_output_recs.Rows.Add(dr);
                        }
                    }
                }
            }
        }
        // The 05 EOF trailer closes the record set after all buildings.
        DataRow loop_dr1 = dt_output_recs.NewRow();
        loop_dr1[0] = "05";
        loop_dr1[1] = "EOF";
        dt_output_recs.Rows.Add(loop_dr1);
    }
    // **************************************************************************
    protected string ConvertString(string str_date)
    {
        // Returns eight zeros if any step throws, for example when the string is too short for the
        // Substring calls.
        string form_date = "00000000";
        try
        {
            // check if old date exists
            int pos = str_date.IndexOf('-');
            // With no dash after the first character, the input is read as a fixed layout.
            // Characters 0-3, 5-6 and 8 onward are joined, so "YYYY/MM/DD" becomes "YYYYMMDD".
            // Otherwise the 11 characters after the first dash pass through ReformatDateForMySQL,
            // and the same positions are taken from its result.
            if (pos < 1)
            {
                // reorder date
                form_date = str_date.Substring(0, 4) + str_date.Substring(5, 2) + str_date.Substring(8);
            }
            else
            {
                // get new date without char in front
                str_date = str_date.Substring(pos + 1, 11);
                // reformat new date
                form_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(str_date);
                // reorder date
                form_date = form_date.Substring(0, 4) + form_date.Substring(5, 2) + form_date.Substring(8);
            }
        }
        catch
        {
        }
        return form_date;
    }
    // **************************************************************************
    protected string getDayName(string str_date)
    {
        // Linear search of lbox_days by item value. It returns an empty string when nothing
        // matches, including when LoadDays has not bound the list.
        string day_name = "";
        for (int idx = 0; idx < lbox_days.Items.Count; idx++)
        {
            if (str_date == lbox_days.Items[idx].Value)
            {
                day_name = lbox_days.Items[idx].Text;
                break;
            }
        }
        return day_name;
    }
    // **************************************************************************
    protected string getEntryDate(DataRow dr_student)
    {
        string the_attenView = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string stu_ref_num = dr_student["StuRefNum"].ToString();
        string stu_filter = "StuRefNum = " + stu_ref_num;
        // Queries only this student's attendance, ordered by DayNumber; the Select on the same
        // filter below therefore matches every returned row.
        DataTable dt_att = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, DayNumber, AmCode, PmCode FROM " + the_attenView + " WHERE StuRefNum = " + stu_ref_num + " ORDER BY DayNumber;");
        string is_mem = dr_student["IsMember"].ToString();
        bool is_enter = true;
        string day_name = "";
        string day_number = "";
        // A member with more than one attendance row gets the name of the first day whose morning
        // or afternoon code is not 5. With codes (5,5) then (5,2), the second day is chosen.
        // Non-members, students with one row, and students whose codes are all 5 get an empty
        // string.
        if (is_mem == "True" || is_mem == "1")
        {
            DataRow[] rows_match = dt_att.Select(stu_filter);
            if ( rows_match != null && rows_match.Length > 1)
            {
                is_enter = false;
            }

            if (!is_enter)
            {
                for(int date_idx = 0; date_idx < dt_att.Rows.Count; date_idx ++)
                {
                    string att_code_am = dt_att.Rows[date_idx]["AmCode"].ToString();
                    string att_code_pm = dt_att.Rows[date_idx]["PmCode"].ToString();
                    if (att_code_am != "5" || att_code_pm != "5")
                    {
                        day_number = dt_att.Rows[date_idx]["DayNumber"].ToString();
                        day_name = getDayName(day_number);
                        break;
                    }
                }
            }
        }
        return day_name;
    }
    // **************************************************************************
    protected DataTable LoadGrades()
    {
        return NorleTro.Student.LoadGradesBuilding();
    }
    // **************************************************************************
    protected void run_print(DataTable dt_output_found)
    {
        string the_StudentTablename = SqlTableDefinitions.GetAYearTablename("Students");
        // The building part of the file name is the four-digit database building number only when
        // the students here span exactly one BuildingNumber; otherwise it is 0000.
        int prnt_bldg_dbNumber = System.Convert.ToInt16(TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string atrc_Number = TelmeLio.Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4,'0');
        string bldg_Number = "";
        string main_sql = " SELECT DISTINCT s.BuildingNumber FROM " + the_StudentTablename + " s ";
        main_sql += " WHERE s.DbBuildingNumber=" + prnt_bldg_dbNumber.ToString();
        main_sql += " AND s.IsIncludeInStateReporting=1";
        DataTable dt_list_bldg = TelmeLio.DataAccess.RunSqlQuerywithDataTable(main_sql);
        if (dt_list_bldg.Rows.Count == 1)
        {
            bldg_Number = prnt_bldg_dbNumber.ToString().PadLeft(4, '0');
        }
        else
        {
            bldg_Number = "0000";
        }
        // A local MMddyyyy stamp for the file name; it shadows the field used in the header row.
        string todays_date =  DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();
        // Read again without incrementing, so it equals the number already written into the 01
        // header.
        int the_Int = LoadSaveSequence(false);
        // District 12 with sequence 7 gives a name shaped like
        // S_0012_<building>_<MMddyyyy>_IDL_00007.csv.
        string filename = "S_" + atrc_Number + "_" + bldg_Number + "_" + todays_date + "_IDL_" + the_Int.ToString().PadLeft(5, '0') + ".csv";

        // CSV file path that will be used to duplicate file 
        string path_name = System.IO.Path.GetTempFileName();

        // GetTempFileName creates an empty file, and FileMode.Create truncates and reuses it.
        StreamWriter strWriter = new StreamWriter(new FileStream(path_name, FileMode.Create)); // create connection with filestream
        StringBuilder strBuilder = new StringBuilder();

        int itemsInRow = dt_output_found.Columns.Count;
        int round = 0;

        // Written for empty fields in 03 and 04 rows so every field keeps its column position;
        // empty fields in 01, 02 and 05 rows are dropped.
        string blank_val = ",\"\"";
        for (int idx_rows = 0; idx_rows < dt_output_found.Rows.Count; idx_rows++)
        {
            int start_at = 0;
            int build_count = itemsInRow;
            string rec_type = dt_output_found.Rows[idx_rows][0].ToString().Trim();
            // An 04 row writes its record type, then columns 8 to the end; every other row writes
            // columns 0-7. A 05 row becomes "05","EOF", and an 03 row starts "03","" for its empty
            // incident ID.
            if (rec_type == "04")
            {
                start_at = 8;
                build_count = dt_output_found.Columns.Count;
                strBuilder.Append("\"" + Convert.ToString(dt_output_found.Rows[idx_rows][0]) + "\"");
            }
            else
            {
                build_count = 8;
                start_at = 0;
            }
            for (int inner_rows = start_at; inner_rows < build_count; inner_rows++)
            {
                string ls_grab = dt_output_found.Rows[idx_rows][inner_rows].ToString();
                if (ls_grab != null && ls_grab.Length > 0)
                {
                    // The first field of a line gets no leading comma. strBuilder is shared across
                    // all rows, so the Length test matters only for the very first line.
                    if (strBuilder.Length < 1 || inner_rows == 0)
                    {
                        strBuilder.Append("\"" + Convert.ToString(dt_output_found.Rows[idx_rows][inner_rows]) + "\"");
                    }
                    else
                    {
                        strBuilder.Append(",\"" + Convert.ToString(dt_output_found.Rows[idx_rows][inner_rows]) + "\"");
                    }
                }
                else if (rec_type == "03" || rec_type == "04")
                {
                    strBuilder.Append(blank_val);
                }
            }
            strBuilder.Append("\r\n");
            round++;
        }
        this.string_builder = strBuilder;
        this.builder_cnt = round;
        strWriter.Write(strBuilder.ToString());
        strWriter.Close();
        FileInfo fi = new FileInfo(path_name);
        Response.Clear();
        // The file is sent as an attachment under the generated name, not the temporary file's own
        // name.
        Response.AppendHeader("content-disposition", "attachment;filename=" + filename);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fi.FullName);
        Response.AddHeader("count", round.ToString());
        Response.Flush();
        
        // The stored sequence advances only after the response has been flushed; if anything above
        // throws, the next export reuses the same number.
        LoadSaveSequence(true);
        fi.Delete();
        // Response.End stops the request, so the page markup is not rendered after the download.
        Response.End();
    }
    // **************************************************************************

    private string GetAttendChar(DataRow dr)
    {
        // Returns P only when PresT is exactly the text 1; any other value, including empty, gives
        // A.
        string ret_char = "P";
        if(dr["PresT"].ToString() != "1")
        {
            ret_char = "A";
        }
        return ret_char;
    }
    private string GetRemovalType(string the_removal_date)
    {
        string return_year_type = "";
        // The string must parse as a date under the current culture, or Convert.ToDateTime throws.
        DateTime removal_date = System.Convert.ToDateTime(the_removal_date);
        // Months 1-6 keep their year and months 7-12 move to the next, so month 3 of year N gives
        // N and month 9 gives N+1.
        if(removal_date.Month < 7)
        {
            return_year_type = removal_date.Year.ToString();
        }
        else
        {
            return_year_type = (removal_date.Year + 1).ToString();
        }
        return return_year_type;
    }
}
