/*
 * Builds a quoted CSV count file of special-education students for one day and sends it as a
 * download. The first request must arrive by cross-page post. createStuTable reads the chosen day
 * number from the previous page's lbl_date_num and runs the building, attendance and student
 * queries. LoadActiveStudents turns those results into rows: one 01 header, a 02 row per building,
 * 03 rows per student and a closing 04 EOF row. run_print writes the rows to a temporary file,
 * streams it as an attachment and ends the response. The header and the file name share the stored
 * ISES_OCL sequence number, which is read twice unchanged and advanced only after the file is
 * flushed.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using System.IO;
using AjaxControlToolkit;
using Telerik.Web.UI;
using Ionic.Zip;




public partial class WI_ISES_OCL_child_count_file_output : System.Web.UI.Page
{
    /// <summary>
    /// Replaced in Page_Load before any row uses it.
    /// </summary>
    private string todays_date = String.Format("{0:u}", DateTime.Now);
    /// <summary>
    /// Captured once when the page object is built; todays_date is formatted from it, so the header
    /// shows the request time.
    /// </summary>
    private DateTime dt = DateTime.Now;
    /// <summary>
    /// Set by run_print to the number of CSV lines written, one per table row.
    /// </summary>
    private int builder_cnt;
    protected void Page_Load(object sender, EventArgs e)
    {
        String timeOfDay = dt.ToString("tt").ToLower();

        // Month-day-year with 24-hour time. The CST suffix is literal text, not taken from the
        // clock or the server's zone. This string becomes the second field of the 01 header row.
        todays_date = String.Format("{0:MM'-'dd'-'yyyy HH':'mm':'ss' CST'}", dt);
        if (!IsPostBack)
        {
            // The page is reachable only through a cross-page post from the selection page, whose
            // lbl_date_num createStuTable reads. A direct request is redirected, and
            // Response.Redirect(url) ends the response, so nothing below runs.
            if (PreviousPage == null) { Response.Redirect("~/WI_ISES_OCL_child_count_file.aspx"); }
            LoadDays();
            // test builds and sends the file, and run_print ends the response, so the page markup
            // is not rendered on this request.
            test();
        }
    }
    /// <summary>
    /// Reads ISES_OCL from the first row of the sequence table. With increment_num false it only
    /// returns the value; with true it writes the value plus one back and returns the new value.
    /// For example, a stored 41 is returned as 41, and after an increment as 42. The read and the
    /// update run as two separate statements.
    /// </summary>
    protected int LoadSaveSequence(bool increment_num)
    {
        int save_cont_sequence = 0;
        string tablename = SqlTableDefinitions.SqlTables.SequenceNumbers.ToString();
        save_cont_sequence = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename + ";").Rows[0]["ISES_OCL"]);
        if (increment_num)
        {
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET ISES_OCL = " + (save_cont_sequence + 1) + ";");
            save_cont_sequence++;
        }
        return save_cont_sequence;
    }



    protected void test()
    {
        //build students table and then build out file
        System.Data.DataTable dt_students_found = createStuTable();
        run_print(dt_students_found);//out printed here
    }
    /// <summary>
    /// Fills lbox_days with every day's date, keyed by day number; the return value is always
    /// false.
    /// </summary>
    protected bool LoadDays()
    {
        string tablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        System.Data.DataTable dt_days = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename);
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "DayDate";
        lbox_days.DataSource = dt_days;
        lbox_days.DataBind();
        return false;
    }
    /// <summary>
    /// daynum is pasted into the SQL as is, so callers pass the already integer-checked day.
    /// Because these tests sit in the WHERE clause, a student with no attendance row for that day,
    /// or with code 5 in the morning or afternoon, drops out despite the LEFT JOIN.
    /// </summary>
    protected string buildQuery(string daynum)
    {
        return "AND a.DayNumber = " + daynum + " AND a.AMcode != 5 AND a.PMcode != 5 ";
    }
    /// <summary>
    /// Pads the part before the first slash and the part between the first and last slash to two
    /// digits, and keeps the rest unchanged, so a value shaped 1/2/yyyy becomes 01/02/yyyy. Strings
    /// of two characters or fewer give "", and a longer string with no slash makes Substring throw.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string return_val = "";
        if (temp_date.Length > 2)
        {
            int pos = temp_date.IndexOf('/');
            int pos_last = temp_date.LastIndexOf('/');
            string day = temp_date.Substring(0, pos).PadLeft(2, '0');
            string month = temp_date.Substring(pos + 1, (pos_last - (pos + 1))).PadLeft(2, '0');
            return_val = (day + "/" + month + "/" + temp_date.Substring(pos_last + 1));
        }
        return return_val;
    }
    protected System.Data.DataTable createStuTable()
    {
        // Depends on the previous page's master holding ContentPlaceHolder_main with lbl_date_num
        // inside; if either control is missing, a NullReferenceException follows.
        Label lbl_date = (Label)Page.PreviousPage.Master.FindControl("ContentPlaceHolder_main").FindControl("lbl_date_num");
        // Read without incrementing, so the header carries the same number that run_print later
        // uses in the file name.
        int sequenceNumb = LoadSaveSequence(false);
        // Round-tripping through Convert.ToInt32 throws on non-numeric text and normalises the
        // value, e.g. "007" becomes "7", before it is pasted into the queries.
        string str_daynum = Convert.ToInt32(lbl_date.Text).ToString();
        System.Data.DataTable dt_errors = new System.Data.DataTable();
        DataColumn dc = new DataColumn();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        dt_errors.Columns.Add(dc);
        // The sixteen named columns describe the 03 student rows; the 01, 02 and 04 rows reuse the
        // first columns by position for other fields.
        System.Data.DataTable dt_student = new System.Data.DataTable();
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "RECORD_TYPE";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "WSN_ID";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENROLL_DATE";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "CNT_DATE_STATUS";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "THIRD_PARTY_AGENCY";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "THIRD_PARTY_SCHOOL";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DISTRICT_RES";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SCHOOL_RES";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "REASON_OOD";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GRADE";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PRIM_DISAB";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SECOND_DISAB";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ED_ENVIRONMENT";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "PARENT_PLACED_PRIVATE";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ENG_PROF_CODE";
        dt_student.Columns.Add(dc);
        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "OPTIONAL";
        dt_student.Columns.Add(dc);

        string tablename = SqlTableDefinitions.GetAYearTablename("Students");
        string tablename2 = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string tablename6 = SqlTableDefinitions.SqlTables.StuContactRefOther.ToString();
        string tablename3 = "static_thirdpartycodes_wi";
        string tablename4 = "static_enrollmenttypes_wi";
        string tablename5 = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string tablename7 = "static_primarydisCodes_WI";


        // Returns one row per BuildingNumber among included students of the licensed building;
        // each row yields one 02 record and scopes the students written after it.
        System.Data.DataTable dt_buildings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , s.DbBuildingNumber , s.BuildingNumber FROM " + tablename + " s WHERE s.LastName <> '' AND s.FirstName <> '' AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " AND s.IncludeInAttendance = 1 GROUP BY BuildingNumber ;");

        // Students with a primary disability and an attendance row for the chosen day;
        // CalcAttendance receives this table alongside dt_attend.
        System.Data.DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum , s.FirstName , s.LastName , s.Grade , CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , a.DayNumber AS dummydaynum , (CASE WHEN a.DayNumber IS NULL THEN 0 ELSE a.DayNumber END) AS DayNumber , (CASE WHEN a.AMcode IS NULL THEN 0 ELSE a.AMcode END) AS AMcode , (CASE WHEN a.PMcode IS NULL THEN 0 ELSE a.PMcode END) AS PMcode  FROM " + tablename + " s  LEFT JOIN " + tablename2 + " a  ON s.StuRefNum = a.StuRefNum  WHERE s.LastName <> '' " + buildQuery(str_daynum) + " AND s.FirstName <> ''  AND s.PrimaryDisability > 0  AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND s.IncludeInAttendance = 1 ;");

        // Attendance rows for the day, with zeroed total columns, ordered by StuRefNum so that
        // repeated rows for one student sit together.
        System.Data.DataTable dt_attend = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT a.StuRefNum , s.StuRefNum  AS sStuRef , s.StudentID , s.FirstName , s.LastName , s.BuildingNumber , CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , s.Grade , 0.0 AS TdyE , 0.0 AS TdyU , 0.0 AS TdyT , 0.0 AS AbsE , 0.0 AS AbsU , 0.0 AS AbsT , 0.0 AS PresT, 0.0 AS NonmT, a.DayNumber, a.AmCode, a.PmCode, s.County , s.ResidentStatus , s.Transported , s.Homeroom  FROM " + tablename2 + " a LEFT JOIN " + tablename + " s  ON s.StuRefNum = a.StuRefNum  AND a.DayNumber = " + str_daynum.ToString() + "  WHERE s.LastName <> ''  AND s.FirstName <> ''  AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND s.IncludeInAttendance = 1  ORDER BY s.StuRefNum, s.Grade ;");

        // The returned table replaces dt_attend. LoadActiveStudents reads its BuildingNumber and
        // StuRefNum columns, so the result must keep them.
        dt_attend = RalraTo.Attendance_thread_safe.CalcAttendance(dt_temp, dt_attend, 0, Convert.ToInt32(str_daynum));






        // A disability code is kept only if its start and end years, where set, enclose this
        // session year.
        short yearTemp = Convert.ToInt16(Session["schoolSpecsYear"]);
        // Not limited to the licensed building: this selects every state-reported
        // special-education student outside grade 98, and LoadActiveStudents picks from it by
        // StuRefNum. CNT_DATE_STATUS and SCHOOL_RES come back as fixed placeholders ('000' and
        // four spaces).
        string sqlCmd = "SELECT s.StuRefNum,  s.FirstName,  s.LastName,  s.DbBuildingNumber AS Building,  s.BuildingNumber,  s.GeneralStateID AS WSN_ID,  s.ResidentDistrict AS DISTRICT_RES,  s.AccountableBuilding AS SCHOOL_ACCOUNTABLE_BLDG,  s.Grade AS StuGrade,  CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS StuKindGrp,  s.EducationEnvironment AS ED_ENVIRONMENT,  s.LepPart AS ENG_PROF_CODE,  s.PrimaryDisability,  s.SD_MultipleDisability1,  s.SD_MultipleDisability2,  s.SD_MultipleDisability3,  s.SD_MultipleDisability4,  s.SD_MultipleDisability5,  s.IsParentPlacedPrivateCheck AS PARENT_PLACED_PRIVATE,   s.DateOfBirth,  et.EnrollmentDesc AS REASON_OOD,  pd.CodeID AS PRIM_DISAB,  scro.EntryDateSchool AS ENROLL_DATE,  tpc.ThirdPartyCode,  tpc.AgencyCode AS THIRD_PARTY_AGENCY,  tpc.SchoolCode AS THIRD_PARTY_SCHOOL,  '000' AS CNT_DATE_STATUS,  SPACE(4) AS SCHOOL_RES  FROM " + tablename + " s  LEFT JOIN " + tablename6 + " scro  ON s.StuRefNum = scro.StuRefNum  LEFT JOIN " + tablename3 + " tpc  ON s.ThirdParty = tpc.ThirdPartyCode  LEFT JOIN " + tablename4 + " et  ON s.EnrollmentType = et.EnrollmentID  LEFT JOIN " + tablename7 + " pd  ON s.PrimaryDisability = pd.CodeNumber  AND (pd.StartYearAsOfFall IS NULL OR pd.StartYearAsOfFall <= " + yearTemp + ")  AND (pd.EndYearAsOfFall IS NULL OR pd.EndYearAsOfFall >= " + yearTemp + ")  WHERE s.IsIncludeInStateReporting = 1  AND s.IsSpecialEducation = 1  AND s.Grade <> 98 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
        System.Data.DataTable dt_students_data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlCmd);

        // dt_students_data is passed as the dt_temp parameter, and the rows are appended to
        // dt_student in place.
        LoadActiveStudents(dt_students_data, dt_student, dt_attend, dt_buildings, sequenceNumb, str_daynum);
        return dt_student;
    }


    /// <summary>
    /// Walks dt_buildings in order. It writes the 01 header before the first building and a 02 row
    /// for each building. For each building it then writes one 03 row per student who appears both
    /// in dt_attend for that building and in the student data dt_temp, and it finishes with a 04
    /// EOF row. With no buildings, only the EOF row is written.
    /// </summary>
    protected void LoadActiveStudents(System.Data.DataTable dt_temp, System.Data.DataTable dt_student, System.Data.DataTable dt_attend, System.Data.DataTable dt_buildings, int sequenceNumb, string daynum)
    {
        int build_cnt = 0;
        // Holds the last student written, so that consecutive attendance rows for the same
        // StuRefNum produce one record. It carries over between buildings and starts at 0, so a
        // StuRefNum of 0 is never written.
        Int64 stu_refnum_holder = 0;
        string sql_attendc = SqlTableDefinitions.GetAYearTablename("Attendance_View"),
        sql_student = SqlTableDefinitions.GetAYearTablename("Students"),
        sql_daynames = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Loaded once for the state and used to turn secondary disability numbers into code IDs.
        System.Data.DataTable dt_pd_list = NorleTro.Student.LoadPrimaryDisabilityCodes(Lic_Specs.CurrentBuildingSpecs().lic_State);
        for (int i = 0; i < dt_buildings.Rows.Count; i++)
        {
            string stu_buildingnum = dt_buildings.Rows[i]["BuildingNumber"].ToString();
            DataRow[] found_stu_attend;

            string find_stu_building = "BuildingNumber = " + stu_buildingnum;
            found_stu_attend = dt_attend.Select(find_stu_building);

            if (i < 1)
            {
                // Header fields by position: type 01, the request timestamp, the sequence padded
                // to five digits (42 gives 00042), OCC and the district number.
                DataRow drt1 = dt_student.NewRow();
                drt1[0] = "01";
                drt1[1] = todays_date;
                drt1[2] = sequenceNumb.ToString().PadLeft(5, '0');
                drt1[3] = "OCC";
                drt1[4] = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
                dt_student.Rows.Add(drt1);
            }
            DataRow dr = dt_student.NewRow();
            dr[0] = "02";
            dr[1] = stu_buildingnum.PadLeft(4, '0');
            dr[2] = "CC";
            // The year field is the literal "20" followed by lic_yearAsOfFall + 1, which yields a
            // four-digit year only when the fall year has two digits.
            dr[3] = "20" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1);
            dr[4] = "";
            dt_student.Rows.Add(dr);

            for (int j = 0; j < found_stu_attend.Length; j++)
            {
                Int64 stuRefNum = Convert.ToInt64(found_stu_attend[j]["StuRefNum"]);
                if (stuRefNum != stu_refnum_holder)
                {
                    stu_refnum_holder = stuRefNum;
                    DataRow[] found_StudentsData; //student data
                    string find_student = "StuRefNum = " + stuRefNum.ToString();

                    found_StudentsData = dt_temp.Select(find_student);
                    // Students with attendance who are absent from the special-education set are
                    // skipped.
                    if (found_StudentsData.Length > 0)
                    {
                        build_cnt++;
                        string str_cnt_daystatus = "P";
                        // One query per student fetches that day's attendance along with the code
                        // descriptions.
                        System.Data.DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(" SELECT s.StuRefNum , d.DayDate AS Date , a.DayNumber , a.AMcode , x3.AMPMDescription AS AM_code_desc , a.PMcode , x4.AMPMDescription AS PM_code_desc , s.IncludeInAttendance  FROM " + sql_attendc + " a  LEFT JOIN " + sql_student + " s  ON s.StuRefNum = a.StuRefNum  LEFT JOIN static_attendanceampmcodes x3  ON x3.AmPmCode = a.AMcode  LEFT JOIN static_attendanceampmcodes x4  ON x4.AmPmCode = a.PMcode  LEFT JOIN " + sql_daynames + " d  ON d.DayNumber = a.DayNumber  WHERE a.DayNumber = " + daynum + " AND a.StuRefNum = " + stuRefNum.ToString() + "; ");
                        // Status is A only when exactly one row exists, the student is included in
                        // attendance and neither the AM nor the PM description trims to Pres. No
                        // row, several rows or an excluded student all give P; for example, AM
                        // Pres with any PM gives P.
                        if (dt.Rows.Count == 1)
                        {
                            string amcode = dt.Rows[0]["AM_code_desc"].ToString();
                            string pmcode = dt.Rows[0]["PM_code_desc"].ToString();
                            bool IncludeInAttendance = Convert.ToBoolean(dt.Rows[0]["IncludeInAttendance"]);
                            if (IncludeInAttendance)
                            {
                                if (amcode.Trim() == "Pres" || pmcode.Trim() == "Pres")
                                { str_cnt_daystatus = "P"; }
                                else
                                { str_cnt_daystatus = "A"; }
                            }
                            else
                            {
                                str_cnt_daystatus = "P";
                            }
                        }
                        else
                        { str_cnt_daystatus = "P"; }




                        string stu_wsn_id = found_StudentsData[0]["WSN_ID"].ToString();
                        string stu_enroll_date = found_StudentsData[0]["ENROLL_DATE"].ToString();
                        // An empty entry date gets a fixed default; any other value is reformatted
                        // by CheckDate.
                        if (stu_enroll_date.Length < 1)
                        {
                            stu_enroll_date = "06/30/2004";
                        }
                        else
                        {
                            stu_enroll_date = CheckDate(stu_enroll_date);
                        }
                        string stu_third_party_agency = found_StudentsData[0]["THIRD_PARTY_AGENCY"].ToString();
                        string stu_third_party_school = found_StudentsData[0]["THIRD_PARTY_SCHOOL"].ToString();
                        string stu_district_res = found_StudentsData[0]["DISTRICT_RES"].ToString();
                        string stu_school_res = found_StudentsData[0]["SCHOOL_RES"].ToString().Trim();
                        string stu_reason_ood = found_StudentsData[0]["REASON_OOD"].ToString();
                        // An empty reason is sent as four spaces, so the field is never blank.
                        if (stu_reason_ood.Length < 1) { stu_reason_ood = "    "; }
                        // Trimmed, then padded on the right to three characters, so a one-letter
                        // code carries two trailing spaces.
                        string stu_prim_disb = found_StudentsData[0]["PRIM_DISAB"].ToString().Trim().PadRight(3, ' ');
                        // For a student whose district of residence differs and whose reason is
                        // exactly RES, the school of residence becomes the accountable building
                        // padded to four digits. The district comparison uses the unpadded numbers
                        // as text.
                        if (stu_district_res != Lic_Specs.CurrentBuildingSpecs().lic_DistNum.ToString() && stu_prim_disb != "N" && stu_reason_ood == "RES")
                        {
                            stu_school_res = found_StudentsData[0]["SCHOOL_ACCOUNTABLE_BLDG"].ToString().PadLeft(4, '0');
                        }
                        string grad_level_placement = "";
                        string grado = "";
                        // Grades are padded to two digits, so 5 becomes 05. Kindergarten (00) is
                        // replaced by the placement found for the student's kindergarten group.
                        string stu_grade = Convert.ToString(found_StudentsData[0]["StuGrade"]).PadLeft(2, '0');
                        if (stu_grade == "00")
                        {
                            grado = found_StudentsData[0]["StuKindGrp"].ToString();
                            grad_level_placement = GetGradeLevelPlacement(grado);
                        }
                        else
                        {
                            grad_level_placement = stu_grade;
                        }
                        string stu_eng_prof_code = found_StudentsData[0]["ENG_PROF_CODE"].ToString();
                        // The conversion throws if the code is empty or not numeric, so every
                        // student must carry one; a 0 is then sent as 7.
                        Int32 le = Convert.ToInt32(stu_eng_prof_code);
                        if (stu_eng_prof_code == "0")
                        {
                            stu_eng_prof_code = "7";
                        }
                        string stu_ed_env = "";
                        // The environment is sent only when the trimmed primary code is not N.
                        if (stu_prim_disb.Trim() != "N")
                        {
                            stu_ed_env = found_StudentsData[0]["ED_ENVIRONMENT"].ToString();
                        }
                        string stu_optional = "";
                        string stu_sec_dis = "";
                        string[] sd_list = new string[5];
                        sd_list[0] = found_StudentsData[0]["SD_MultipleDisability1"].ToString();
                        sd_list[1] = found_StudentsData[0]["SD_MultipleDisability2"].ToString();
                        sd_list[2] = found_StudentsData[0]["SD_MultipleDisability3"].ToString();
                        sd_list[3] = found_StudentsData[0]["SD_MultipleDisability4"].ToString();
                        sd_list[4] = found_StudentsData[0]["SD_MultipleDisability5"].ToString();
                        string secDis = "";
                        string tempSecDis = "";
                        // Each of the five numbers is looked up in dt_pd_list. Its CodeID is kept
                        // unless it is N, and missing, empty or unmatched entries become empty.
                        // Kept IDs are joined with colons in order, so slots giving X, nothing and
                        // Y yield X:Y.
                        for (int listCnt = 0; listCnt < sd_list.Length; listCnt++)
                        {

                            if (sd_list[listCnt] != null)
                            {
                                if (sd_list[listCnt].Length > 0)
                                {
                                    string findPDCode = "CodeNumber = " + sd_list[listCnt];
                                    System.Data.DataRow[] found_row;
                                    found_row = dt_pd_list.Select(findPDCode);
                                    if (found_row.Length > 0)
                                    {
                                        if (found_row[0]["CodeID"].ToString().Trim() != "N")
                                        {
                                            sd_list[listCnt] = found_row[0]["CodeID"].ToString();
                                        }
                                        else
                                        {
                                            sd_list[listCnt] = "";
                                        }
                                    }
                                    else { sd_list[listCnt] = ""; }
                                }
                                else { sd_list[listCnt] = ""; }
                            }
                            else { sd_list[listCnt] = ""; }
                            tempSecDis = sd_list[listCnt].Trim();
                            if (tempSecDis.Trim().Length > 0)
                            {
                                if (secDis.Trim().Length < 1)
                                {
                                    secDis = tempSecDis;
                                }
                                else
                                {
                                    secDis = secDis + ":" + tempSecDis;
                                }
                            }
                        }
                        stu_sec_dis = secDis;

                        string stu_parent_placed_private = "";
                        if (stu_prim_disb != "N")
                        {
                            stu_parent_placed_private = "N";
                            string str = found_StudentsData[0]["PARENT_PLACED_PRIVATE"].ToString();
                            // Either a boolean true or a numeric 1 from the database counts as
                            // parent placed.
                            if (str == "True" || str == "1") { stu_parent_placed_private = "Y"; }
                        }

                        // The record type goes in by position and the rest by column name; the
                        // district of residence is padded to four digits here.
                        DataRow dr_students = dt_student.NewRow();
                        dr_students[0] = "03";
                        dr_students["WSN_ID"] = stu_wsn_id;
                        dr_students["ENROLL_DATE"] = stu_enroll_date;
                        dr_students["CNT_DATE_STATUS"] = str_cnt_daystatus;
                        dr_students["THIRD_PARTY_AGENCY"] = stu_third_party_agency;
                        dr_students["THIRD_PARTY_SCHOOL"] = stu_third_party_school;
                        dr_students["DISTRICT_RES"] = stu_district_res.PadLeft(4, '0');
                        dr_students["SCHOOL_RES"] = stu_school_res;
                        dr_students["REASON_OOD"] = stu_reason_ood;
                        dr_students["GRADE"] = grad_level_placement;
                        dr_students["PRIM_DISAB"] = stu_prim_disb;
                        dr_students["SECOND_DISAB"] = stu_sec_dis;
                        dr_students["ED_ENVIRONMENT"] = stu_ed_env;
                        dr_students["PARENT_PLACED_PRIVATE"] = stu_parent_placed_private;
                        dr_students["ENG_PROF_CODE"] = stu_eng_prof_code;
                        dr_students["OPTIONAL"] = stu_optional;
                        dt_student.Rows.Add(dr_students);
                    }
                }
            }
        }
        // The EOF row is written even when no building or student was found.
        DataRow dr_final = dt_student.NewRow();
        dr_final[0] = "04";
        dr_final[1] = "EOF";
        dt_student.Rows.Add(dr_final);
    }

    /// <summary>
    /// Writes each row of the table as a CSV line, streams the file as an attachment and ends the
    /// response, so nothing after this call runs.
    /// </summary>
    protected void run_print(System.Data.DataTable dt_students_found)
    {
        string stu_ten = SqlTableDefinitions.GetAYearTablename("Students");
        int build_num = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        string dist_num = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string sql = "SELECT DISTINCT s.BuildingNumber FROM " + stu_ten + " s" +
                         " WHERE s.DbBuildingNumber=" + build_num + " AND s.IsIncludeInStateReporting=1";
        System.Data.DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);

        string bldg_num = "";
        // The file name carries the licensed building number only when all state-reported students
        // of this building share one BuildingNumber; otherwise it carries 0000.
        if (dt_temp.Rows.Count == 1)
        {
            bldg_num = build_num.ToString().PadLeft(4, '0');
        }
        else
        {
            bldg_num = "0000";
        }
        // MMDDYYYY from the server clock, taken separately from todays_date.
        string todayDate = "" + DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();
        int sequenceNumber = LoadSaveSequence(false);
        // For example, district 123, several buildings and sequence 42 give
        // S_0123_0000_MMDDYYYY_OCL_00042.csv, with the date filled in.
        string file_name = "S_" + dist_num + "_" + bldg_num + "_" + todayDate + "_OCL_" + sequenceNumber.ToString().PadLeft(5, '0') + ".csv";

        // GetTempFileName creates an empty, uniquely named file, which the stream then overwrites.
        string dirPath = System.IO.Path.GetTempFileName();
        StreamWriter oFile = new StreamWriter(new FileStream(dirPath, FileMode.Create));
        System.Data.DataTable excel_table = new System.Data.DataTable();
        DataColumn dc;
        StringBuilder sb = new StringBuilder();
        int row_cnt = dt_students_found.Columns.Count;
        int cnt_rows = dt_students_found.Rows.Count;
        int cnt_cols = dt_students_found.Columns.Count;
        int cnt_rows_real = 0;
        string strNull = ",\"\"";
        // Non-empty cells are quoted and joined by commas, with no comma before the first cell of
        // a row. Empty cells become ,"" only in 03 rows, which keeps their field positions; in
        // other row types they are dropped, so the EOF row becomes "04","EOF".
        for (int i = 0; i < dt_students_found.Rows.Count; i++)
        {
            for (int j = 0; j < cnt_cols; j++)
            {
                string str_temp = dt_students_found.Rows[i][j].ToString();
                if (str_temp != null && str_temp.Length > 0)
                {
                    if (sb.Length < 1 || j == 0)
                    { sb.Append("\"" + Convert.ToString(dt_students_found.Rows[i][j]) + "\""); }
                    else
                    {
                        sb.Append(",\"" + Convert.ToString(dt_students_found.Rows[i][j]) + "\"");
                    }
                }
                else
                {
                    if (dt_students_found.Rows[i][0].ToString() == "03")
                    {
                        sb.Append(strNull);
                    }
                }
            }
            sb.Append("\r\n");
            cnt_rows_real++;
        }
        builder_cnt = cnt_rows_real;
        oFile.Write(sb.ToString());
        oFile.Close();

        FileInfo TheFile = new FileInfo(dirPath);
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + file_name);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(TheFile.FullName);
        Response.AddHeader("count", cnt_rows_real.ToString());
        Response.Flush();
        // The sequence is advanced only after Flush, so a failure while building or sending leaves
        // it unchanged and the next file reuses the number.
        LoadSaveSequence(true);
        TheFile.Delete();
        // Response.End stops the page by raising ThreadAbortException, after the temp file has
        // been deleted.
        Response.End();

    }


    /// <summary>
    /// Looks up the school data line whose LineNumber equals the kindergarten group, joined to the
    /// grade-level codes on SchoolGradeData01. With no such line the result is KG, and a line
    /// without a matching code gives an empty string.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string gradelevellookup = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.SqlTables.SysInfo_SchoolData.ToString());
        string staticgradelevelcode = SqlTableDefinitions.SqlTables.Static_GradeLevelPlacementCodes_WI.ToString();
        string grad_level_placement = "";
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("Select s.LineNumber,  s.GradeLevel,  s.SchoolGradeData01,  sg.GradeID as GRADE_LEVEL_PLACEMENT FROM " + gradelevellookup + " s  LEFT JOIN " + staticgradelevelcode + " sg  ON sg.GradeCode = s.SchoolGradeData01  WHERE s.LineNumber = " + str_KindergartenGroup + ";");
        if (dt.Rows.Count > 0)
        {
            grad_level_placement = dt.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            grad_level_placement = "KG";
        }
        return grad_level_placement;
    }
}
