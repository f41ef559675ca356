/*
 * Builds a per-student identity roster from the current year's student, enrollment-history and
 * contact tables. It either reports how many students the current filters select or streams that
 * roster to the browser as a CSV download. The first page load and the grade, checkbox and
 * check-button handlers call Check_Errors, which fills the roster only to update the status
 * message. The export handler runs the same two queries and writes the result to a temp file. Both
 * paths choose a column layout from the session school year, where 2021 and later uses the V2
 * layout, and fill it with the matching LoadActiveStudents method. Both paths also share
 * buildQuery, which reads the ddl_grade selection.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;

public partial class NE_ADVISER_Person_Upload_File_Export : System.Web.UI.Page
{
    /// <summary>
    /// Set when the page object is created for each request, as text in the server's current
    /// culture.
    /// </summary>
    string todays_date = DateTime.Now.ToString();
    protected void Page_Load(object sender, EventArgs e)
    {
        // scriptMgr is used without a null check, so the page must carry a ScriptManager.
        // Registering btn_export as a postback control makes it do a full postback even inside an
        // update panel, which a file download response needs.
        System.Web.UI.ScriptManager scriptMgr = System.Web.UI.ScriptManager.GetCurrent(this.Page);
        scriptMgr.RegisterPostBackControl(btn_export);
        // Users lacking privilege 7 are sent to NotAuth.aspx. Redirect with its default arguments
        // ends the response, so the rest of Page_Load does not run for them.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
            HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        // Only on the first request does this raise the async postback timeout to 900 seconds,
        // build the grade list and show the initial count message.
        if (!this.Page.IsPostBack)
        {
            scriptMgr.AsyncPostBackTimeout = 900;
            LoadGrades();
            Check_Errors();
        }
    }
    /// <summary>
    /// Fills ddl_grade from either the building or the district grade list, depending on whether
    /// the user is logged into the district. It then appends two special items after the bound
    /// grades: "N" for students with no state id and "A" for all students. buildQuery later turns
    /// these values into SQL filters, and the bound table is also returned.
    /// </summary>
    protected DataTable LoadGrades()
    {
        DataTable dt_grades = new DataTable();
        if(!Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = NorleTro.Student.LoadGradesBuilding();
        }
        else
        {
            dt_grades = NorleTro.Student.LoadGradesDistrict();
        }
        ddl_grade.DataTextField = "Grade";
        ddl_grade.DataValueField = "Grade";
        ddl_grade.DataSource = dt_grades;
        ddl_grade.DataBind();

        ListItem li_none = new ListItem("Only Students with No State Id", "N");
        // Inserting at Items.Count appends, so the two special items follow the database grades,
        // "N" first and then "A".
        ddl_grade.Items.Insert(ddl_grade.Items.Count, li_none);

        ListItem li_all = new ListItem("All Students", "A");
        ddl_grade.Items.Insert(ddl_grade.Items.Count, li_all);

        // Selecting "A" means the first count and any export before a change cover every grade.
        ddl_grade.SelectedValue = "A";

        return dt_grades;
    }
    /// <summary>
    /// This handler and the two below only rerun Check_Errors, so the count message follows the
    /// current grade and checkbox state.
    /// </summary>
    protected void btn_check_errors_Click(object sender, EventArgs e)
    {
        Check_Errors();
    }
    protected void ddl_grade_selectedIndexChanged(object sender, EventArgs e)
    {
        Check_Errors();
    }
    protected void cb_private_choice_students_only_OnCheckChanged(object sender, EventArgs e)
    {
        Check_Errors();
    }
    /// <summary>
    /// Builds the same roster the export would produce, but only for its side effect: the
    /// LoadActiveStudents method fills an in-memory table and updates the status label and panel.
    /// Convert.ToInt16 on a missing session value gives 0, which takes the pre-2021 layout.
    /// </summary>
    protected void Check_Errors()
    {
        Int16 local_schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable dt_student = new DataTable();

        if (local_schoolyear >= 2021)
        {
            dt_student = CreateStudentDataTable_V2();
        }
        else
        {
            dt_student = CreateStudentDataTable();
        }

        // The student and enrollment tables use year-specific names from SqlTableDefinitions,
        // while the two contact tables use fixed names.
        string str_tablename_student = SqlTableDefinitions.GetAYearTablename("Students");
        string str_tablename_scr = "StuContactRefOther";
        string str_tablename_scr_guardian = "StuContactRef";
        string str_tablename_at = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_NE");

        string str_query = "";
        // When the user is logged into a single building rather than the district, both queries
        // are limited to that building's DbBuildingNumber.
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            str_query = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // dt_temp holds one row per student and enrollment-history entry. The LEFT JOIN keeps
        // students without history, leaving SequenceID and DistrictOfResidence null. Ordering by
        // SequenceID within each name places a student's lowest SequenceID first, and MySQL sorts
        // nulls first in ascending order.
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "Select s.StuRefNum " +
                ", s.IsMember " +
                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                ", s.BuildingNumber AS Building " +
                ", s.Grade " +
                ", s.KindergartenGroup " +
                ", s.LastName " +
                ", s.FirstName " +
                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                ", IFNULL(s.SuffixName, '') AS Suffix " +
                ", s.LegalLastName " +
                ", s.LegalFirstName " +
                ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName " +
                ", IFNULL(s.LegalSuffixName, '') AS LegalSuffix " +
                ", s.StudentID as LocalID " +
                ", s.Gender as Gender " +
                ", s.GeneralStateID AS StateId " +
                ", s.Race AS Ethnicity " +
                ", e.SequenceID " +
                ", e.DistrictOfResidence " +
            " From " + str_tablename_student + " s " +
            " LEFT JOIN " + str_tablename_at + " e " +
            " ON s.StuRefNum = e.StuRefNum " +
            " WHERE s.Grade!=98 " +
            " AND s.IsIncludeInStateReporting = 1 " +
            str_query +
            buildQuery() +
            " ORDER BY s.LastName, s.FirstName, e.SequenceID " +
            ";");

        // dt_FamRefS starts from StuContactRefOther, and its WHERE filters on s columns, so only
        // students with a row there can reach the roster. Joining StuContactRef can yield several
        // rows per student when FamRefNum or the description differ. Sorting by name puts a
        // student's rows next to each other unless another student shares the same name.
        DataTable dt_FamRefS = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "Select DISTINCT " +
                " scr.FamRefNum " +
                ", scr.FamilyNumber " +
                ", scr.Description AS ParentDescription " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", s.BuildingNumber AS Building " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS LFName " +
            " From " + str_tablename_scr + " scro " +
            " LEFT JOIN " + str_tablename_student + " s " +
            " ON s.StuRefNum = scro.StuRefNum " +
            " LEFT JOIN " + str_tablename_scr_guardian + " scr  " +
            " On s.StuRefNum = scr.StuRefNum " +
            " WHERE s.IsIncludeInStateReporting = 1 " +
            str_query +
            " AND s.Grade!=98 " +
            buildQuery() +
            " ORDER BY s.LastName, s.FirstName " +
            ";");

        // This uses the same year test as the table layout above, so the fill method writes the
        // column names that the chosen layout defines.
        if(local_schoolyear >= 2021)
        {
            LoadActiveStudents_V2(dt_temp, dt_student, dt_FamRefS);
        }
        else
        {
            LoadActiveStudents(dt_temp, dt_student, dt_FamRefS);
        }
    }
    /// <summary>
    /// Defines the fifteen string columns of the layout used from school year 2021 on.
    /// LoadActiveStudents_V2 fills them by these names, and the Preferred columns are the only ones
    /// the older layout lacks.
    /// </summary>
    private static DataTable CreateStudentDataTable_V2()
    {
        DataTable dt_student = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person Unique ID";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person First Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person Last Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person Middle Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person Name Suffix";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Gender";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person Date of Birth";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person School Year";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person District Code";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "District of Residence";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person School Code";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Grade Level";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Person Local ID";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Preferred First Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Preferred Last Name";
        dt_student.Columns.Add(dc);

        return dt_student;
    }
    /// <summary>
    /// Defines the thirteen string columns of the layout used before school year 2021.
    /// LoadActiveStudents fills them by these names.
    /// </summary>
    private static DataTable CreateStudentDataTable()
    {
        DataTable dt_student = new DataTable();
        DataColumn dc = new DataColumn();

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "StateId";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "First Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Last Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Middle Name";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Suffix";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Gender";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "Birthdate";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolYear";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DistrictCode";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "DistrictOfResidence";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "SchoolCode";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "GradeLevel";
        dt_student.Columns.Add(dc);

        dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "LocalID";
        dt_student.Columns.Add(dc);

        return dt_student;
    }
    /// <summary>
    /// Produces the CSV download. It rebuilds the roster with the same building and grade filters
    /// as Check_Errors, writes it to a temp file, and sends that file as an attachment before
    /// ending the response.
    /// </summary>
    protected void btn_export_adviser_person_id_file_Click(object sender, EventArgs e)
    {
        // The district number is left-padded to four digits for the file name, so "12" becomes
        // "0012".
        string local_district_code = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4,'0');
        // Month and day are padded to two digits and followed by the four-digit year, so month 3,
        // day 7 gives "0307" followed by the year.
        string str_date = DateTime.Now.Date.Month.ToString().PadLeft(2, '0') + DateTime.Now.Date.Day.ToString().PadLeft(2, '0') + DateTime.Now.Date.Year.ToString();
        string file_name = "ADVISER_PersonID_" + local_district_code + "_" + str_date + ".csv";
        // GetTempFileName creates an empty, uniquely named file, and FileMode.Create then opens it
        // for writing and truncates it.
        string newfile_path = System.IO.Path.GetTempFileName();
        // create a writer and open the file
        System.IO.StreamWriter writer = new System.IO.StreamWriter(new System.IO.FileStream(newfile_path,
            System.IO.FileMode.Create));
        Int16 local_schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        DataTable dt_student = new DataTable();

        if(local_schoolyear >= 2021)
        {
            dt_student = CreateStudentDataTable_V2();
        }
        else
        {
            dt_student = CreateStudentDataTable();
        }

        Int16 local_schoolyear_plus_one = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        // archive_num joins the last two digits of the start and end years: 2021 gives "2122" and
        // 2009 gives "0910". It selects the year's enrollment-history table below.
        string archive_num = string.Format("{0:00}{1:00}", ((local_schoolyear % 100)), ((local_schoolyear + 1) % 100));

        string str_tablename_student = SqlTableDefinitions.GetAYearTablename("Students");
        string str_tablename_scr = "StuContactRefOther";
        string str_tablename_scr_guardian = "StuContactRef";
        // Unlike Check_Errors, the enrollment table name here comes from
        // SqlTableDefinitions_Thread_Safe with the explicit archive number.
        string str_tablename_at = SqlTableDefinitions_Thread_Safe.GetAYearTablename("EnrollmentHistory_NE", archive_num);

        string str_query = "";
        if (!Lic_Specs.LoggedIntoDistrict())
        {
            str_query = " AND s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
        }

        // This is the student query from Check_Errors without the Race column, which neither fill
        // method reads.
        DataTable dt_temp = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "Select s.StuRefNum " +
                ", s.IsMember " +
                ", Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
                ", s.BuildingNumber AS Building " +
                ", s.Grade " +
                ", s.KindergartenGroup " +
                ", s.LastName " +
                ", s.FirstName " +
                ", IFNULL(s.MiddleName, '') AS MiddleName " +
                ", IFNULL(s.SuffixName, '') AS Suffix " +
                ", s.LegalLastName " +
                ", s.LegalFirstName " +
                ", IFNULL(s.LegalMiddleName, '') AS LegalMiddleName " +
                ", IFNULL(s.LegalSuffixName, '') AS LegalSuffix " +
                ", s.StudentID as LocalID " +
                ", s.Gender " +
                ", s.GeneralStateID AS StateId " +
                ", e.SequenceID " +
                ", e.DistrictOfResidence " +
            " From " + str_tablename_student + " s " +
            " LEFT JOIN " + str_tablename_at + " e " +
            " ON s.StuRefNum = e.StuRefNum " +
            " WHERE s.Grade!=98 " +
            " AND s.IsIncludeInStateReporting = 1 " +
            str_query +
            buildQuery() +
            " ORDER BY s.LastName, s.FirstName, e.SequenceID " +
            ";");

        // This is identical to the contact query in Check_Errors.
        DataTable dt_FamRefS = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "Select DISTINCT " +
                " scr.FamRefNum " +
                ", scr.FamilyNumber " +
                ", scr.Description AS ParentDescription " +
                ", s.StuRefNum " +
                ", s.Grade " +
                ", s.BuildingNumber AS Building " +
                ", CONCAT(s.LastName, ', ', s.FirstName) AS LFName " +
            " From " + str_tablename_scr + " scro " +
            " LEFT JOIN " + str_tablename_student + " s " +
            " ON s.StuRefNum = scro.StuRefNum " +
            " LEFT JOIN " + str_tablename_scr_guardian + " scr  " +
            " On s.StuRefNum = scr.StuRefNum " +
            " WHERE s.IsIncludeInStateReporting = 1 " +
            str_query +
            " AND s.Grade!=98 " +
            buildQuery() +
            " ORDER BY s.LastName, s.FirstName " +
            ";");

        if(local_schoolyear >= 2021)
        {
            LoadActiveStudents_V2(dt_temp, dt_student, dt_FamRefS);
        }
        else
        {
            LoadActiveStudents(dt_temp, dt_student, dt_FamRefS);
        }

        // The roster is written to the file as comma-separated text. Close flushes and releases
        // the file so it can be read and deleted below.
        ExportUtilities_thread_safe.SpillDataTableToWriter(dt_student, writer, ",");
        writer.Close();

        // now the file is saved in temp location, stream it to the client
        FileInfo fi = new FileInfo(newfile_path);
        // Clear drops any page output buffered so far, so the download holds only the file
        // contents.
        Response.Clear();
        // Marks the response as an attachment named file_name, such as ADVISER_PersonID_0012_
        // followed by the date digits and .csv.
        Response.AppendHeader("content-disposition",
            "attachment;filename=" + file_name);
        Response.ContentType = "application/octet-stream";
        // WriteFile queues the temp file and Flush sends it now, which has to happen before Delete
        // removes the file.
        Response.WriteFile(fi.FullName);
        Response.Flush();
        fi.Delete();
        // End stops the rest of the page lifecycle, so no page markup is appended after the CSV.
        Response.End();
    }
    /// <summary>
    /// Turns the ddl_grade value into an extra WHERE clause on alias s. A numeric value like "5"
    /// gives " AND s.Grade = 5 ", "N" keeps rows with a null GeneralStateID, and "A" or any other
    /// text adds nothing. "N" and "A" fail the number check, so no branch overwrites another's
    /// filter.
    /// </summary>
    protected string buildQuery()
    {
        string str_query = "";

        string str_grade_selected = ddl_grade.SelectedValue;
        int int_grade;
        if (int.TryParse(str_grade_selected, out int_grade))
        {
            str_query = " AND s.Grade = " + str_grade_selected + " ";
        }
        if (str_grade_selected == "N") // Only Students with No State ID
        {
            str_query = " AND s.GeneralStateID IS NULL ";
        }
        else if (str_grade_selected == "A") // ALL STUDENTS
        {
            str_query = "";
        }
        return str_query;
    }
    /// <summary>
    /// Fills dt_student with V2 rows and then shows the result count. Students are visited building
    /// by building in the order of the static buildings table, and within a building in dt_FamRefS
    /// order. Each student's data comes from the first matching dt_temp row. A student whose
    /// building number is missing from the buildings table is never added.
    /// </summary>
    protected void LoadActiveStudents_V2(DataTable dt_temp, DataTable dt_student, DataTable dt_FamRefS)
    {
        // Holds the StuRefNum of the last student handled. It starts at 0 and is not reset between
        // buildings, so consecutive dt_FamRefS rows for one student produce a single output row.
        long lng_StuRefNum_Last = 0;
        Int16 local_schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // The start and next year form the school year text, so 2021 gives "20212022".
        // archive_num, for example "2122", is passed to GetSchoolId.
        Int16 local_schoolyear_plus_one = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        string archive_num = string.Format("{0:00}{1:00}", ((local_schoolyear % 100)), ((local_schoolyear + 1) % 100));

        // One connection object is created here and passed to every GetSchoolId call in the loop.
        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // The district education-organization id is looked up once per call and written on every
        // row.
        int int_edorgid = PrireTia.Common.GetLeaId((int)local_schoolyear);

        // Single-column ERROR table whose row count decides the status message wording and whether
        // the error controls are shown after the loop.
        DataTable dt_errors = new DataTable();
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        dt_errors.Columns.Add(dc);

        // Buildings come from this year's static buildings table, and only BuildingNumber is read
        // below.
        string tablename_building_specs = SqlTableDefinitions.GetAYearTablename("static_buildings");
        DataTable dt_buildings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT b.BuildingNumber " +
            ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + tablename_building_specs + " b" +
            " ;");

        string str_filter = "";
        Int16 i;
        for (i = 0; i < dt_buildings.Rows.Count; i++)
        {
            string str_building_number = dt_buildings.Rows[i]["BuildingNumber"].ToString();

            // Blank building numbers are skipped; otherwise the Select filter below would have no
            // value after the equals sign.
            if (str_building_number != "")
            {

                // DataTable.Select filter on the Building column. A building with no dt_temp rows
                // is skipped without scanning dt_FamRefS.
                str_filter = "Building = " + str_building_number;
                if (dt_temp.Select(str_filter).Length > 0)
                {
                    int y;
                    for (y = 0; y < dt_FamRefS.Rows.Count; y++)
                    {
                        // Building values are compared as text here, unlike the Select filter
                        // above.
                        if (dt_FamRefS.Rows[y]["Building"].ToString() == str_building_number)
                        {

                            // A row is created for each matching dt_FamRefS row, but NewRow does
                            // not attach it; it joins dt_student only when the checks below pass.
                            DataRow dt_student_row = dt_student.NewRow();

                            Int64 lng_StuRefNum = Convert.ToInt64(dt_FamRefS.Rows[y]["StuRefNum"]);

                            // Skips a row only when it repeats the immediately preceding student.
                            // The same student seen again after another student's rows would be
                            // added a second time.
                            if (lng_StuRefNum != lng_StuRefNum_Last)
                            {
                                lng_StuRefNum_Last = lng_StuRefNum;
                                DataRow[] foundRows3;
                                string str_filter3 = "StuRefNum = " + lng_StuRefNum.ToString();
                                // Only the first match is read, so a single enrollment-history row
                                // supplies DistrictOfResidence when a student has several.
                                foundRows3 = dt_temp.Select(str_filter3);
                                // Students present in dt_FamRefS but absent from dt_temp are
                                // skipped.
                                if (foundRows3.Length > 0)
                                {
                                    string StateId = foundRows3[0]["StateId"].ToString();

                                    string str_firstname = foundRows3[0]["FirstName"].ToString();
                                    string str_middlename = foundRows3[0]["MiddleName"].ToString();
                                    string str_lastname = foundRows3[0]["LastName"].ToString();
                                    string str_suffix = foundRows3[0]["Suffix"].ToString();

                                    string str_legal_firstname = foundRows3[0]["LegalFirstName"].ToString();
                                    string str_legal_middlename = foundRows3[0]["LegalMiddleName"].ToString();
                                    string str_legal_lastname = foundRows3[0]["LegalLastName"].ToString();
                                    string str_legal_suffix = foundRows3[0]["LegalSuffix"].ToString();

                                    string grade = foundRows3[0]["Grade"].ToString();
                                    string str_group = foundRows3[0]["KindergartenGroup"].ToString();
                                    string str_birthdate = foundRows3[0]["BirthDate"].ToString();
                                    string str_building = foundRows3[0]["Building"].ToString();

                                    // This comes from the enrollment-history join, so it is empty
                                    // when the student has no history row, because
                                    // DBNull.ToString() gives an empty string.
                                    string str_districtOfResidence = foundRows3[0]["DistrictOfResidence"].ToString();

                                    // CheckDate pads month and day, turning a value shaped
                                    // 3/7/YYYY into 03/07/YYYY. A null birth date arrives as an
                                    // empty string, comes back empty and is replaced by the
                                    // placeholder "00/00/2000".
                                    str_birthdate = CheckDate(str_birthdate);
                                    if (str_birthdate.Length < 4)
                                    {
                                        str_birthdate = "00/00/2000";
                                    }

                                    string str_gender = foundRows3[0]["Gender"].ToString();

                                    string str_localid = foundRows3[0]["LocalID"].ToString();

                                    dt_student_row["Person Unique ID"] = StateId;
                                    dt_student_row["Person Local ID"] = str_localid; 

                                    // Legal names are used only when both the legal last and first
                                    // names are non-blank after trimming, and the everyday names
                                    // then move to the Preferred columns. Otherwise the everyday
                                    // names fill the person columns untrimmed and both Preferred
                                    // columns are blank.
                                    str_legal_lastname = str_legal_lastname.Trim();
                                    str_legal_firstname = str_legal_firstname.Trim();
                                    if (str_legal_lastname != "" && str_legal_firstname != "")
                                    {
                                        dt_student_row["Person Last Name"] = str_legal_lastname;
                                        dt_student_row["Person First Name"] = str_legal_firstname;
                                        dt_student_row["Person Middle Name"] = str_legal_middlename.Trim();
                                        dt_student_row["Person Name Suffix"] = str_legal_suffix.Trim();

                                        dt_student_row["Preferred Last Name"] = str_lastname;
                                        dt_student_row["Preferred First Name"] = str_firstname;
                                    }
                                    else
                                    {
                                        dt_student_row["Person Last Name"] = str_lastname;
                                        dt_student_row["Person First Name"] = str_firstname;
                                        dt_student_row["Person Middle Name"] = str_middlename;
                                        dt_student_row["Person Name Suffix"] = str_suffix;

                                        dt_student_row["Preferred Last Name"] = "";
                                        dt_student_row["Preferred First Name"] = "";
                                    }

                                    dt_student_row["Person Date of Birth"] = str_birthdate;
                                    dt_student_row["Gender"] = str_gender;
                                    dt_student_row["Person School Year"] = local_schoolyear.ToString() + local_schoolyear_plus_one.ToString();
                                    // FormatEdOrgIdForExport turns ids into the dashed 2-4-3 form,
                                    // so 123456 becomes "00-0123-456" and an empty
                                    // DistrictOfResidence becomes "00-0000-000".
                                    dt_student_row["Person District Code"] = FormatEdOrgIdForExport(int_edorgid.ToString());
                                    // The column lookup by name falls back to a case-insensitive
                                    // match, so "District Of Residence" reaches the "District of
                                    // Residence" column.
                                    dt_student_row["District Of Residence"] = FormatEdOrgIdForExport(str_districtOfResidence);

                                    // GetSchoolId maps the student's building number to a school
                                    // id for the archive year using the shared connection, and the
                                    // result is dashed like the district codes.
                                    dt_student_row["Person School Code"] = FormatEdOrgIdForExport(GalmeNia.Common_thread_safe.GetSchoolId(str_building, conn, archive_num).ToString());

                                    // Grade "0" or "00" is resolved through the student's
                                    // kindergarten group to a placement code. Other grades are
                                    // padded to two digits, so "5" becomes "05".
                                    if (grade == "00" || grade == "0")
                                    {
                                        dt_student_row["Grade Level"] = GetGradeLevelPlacement(str_group);
                                    }
                                    else
                                    {
                                        dt_student_row["Grade Level"] = grade.PadLeft(2, '0');
                                    }

                                    dt_student.Rows.Add(dt_student_row);
                                }
                            }
                        }
                    }
                }
            }
        }

        // For example, 120 rows with no error rows give "120 students selected. No Errors were
        // found in the student selection.", while an empty roster gives "No students selected."
        if (dt_student.Rows.Count > 0)
        {
            string errors_show_later = dt_student.Rows.Count.ToString() + " students selected.";
            if (dt_errors.Rows.Count == 0)
            {
                errors_show_later += " No Errors were found in the student selection.";
            }
            lbl_error.Text = errors_show_later;
            lbl_error.Visible = true;
            
            // These three controls are shown only when dt_errors has rows. When no students are
            // selected they keep whatever visibility they had before.
            lbl_errors.Visible = (dt_errors.Rows.Count > 0);
            rpt_errors.Visible = (dt_errors.Rows.Count > 0);
            pnl_student.Visible = (dt_errors.Rows.Count > 0);
            if (dt_errors.Rows.Count > 0)
            {
                rpt_errors.DataSource = dt_errors;
                rpt_errors.DataBind();
            }
        }
        else
        {
            lbl_error.Text = "No students selected.";
            lbl_error.Visible = true;
        }
        // Refreshes the update panel so the message appears after an async postback.
        update_panel_student.Update();
    }
    /// <summary>
    /// Left-pads to nine characters and splits them into groups of two, four and three joined by
    /// dashes. Input longer than nine characters loses everything after the ninth.
    /// </summary>
    protected string FormatEdOrgIdForExport(string ed_ord_id)
    {
        ed_ord_id = ed_ord_id.PadLeft(9, '0');
        return ed_ord_id.Substring(0, 2) + "-" + ed_ord_id.Substring(2, 4) + "-" + ed_ord_id.Substring(6,3);
    }
    /// <summary>
    /// Pre-2021 counterpart of LoadActiveStudents_V2 with the same building loop, duplicate check,
    /// name choice, birth date fallback and grade handling. It differs only in its columns: there
    /// are no preferred names, and district, residence and school ids are written without dashes.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student, DataTable dt_FamRefS)
    {
        long lng_StuRefNum_Last = 0;
        Int16 local_schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        Int16 local_schoolyear_plus_one = Convert.ToInt16(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        string archive_num = string.Format("{0:00}{1:00}", ((local_schoolyear % 100)), ((local_schoolyear + 1) % 100));

        MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        int int_edorgid = PrireTia.Common.GetLeaId((int)local_schoolyear);

        DataTable dt_errors = new DataTable();
        DataColumn dc = new DataColumn();
        dc.DataType = System.Type.GetType("System.String");
        dc.ColumnName = "ERROR";
        dt_errors.Columns.Add(dc);

        string tablename_building_specs = SqlTableDefinitions.GetAYearTablename("static_buildings");
        DataTable dt_buildings = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT b.BuildingNumber " +
            ", IFNULL(b.DbBuildingNumber,b.BuildingNumber) AS DbBuildingNumber " +
            " FROM " + tablename_building_specs + " b" +
            " ;");

        string str_filter = "";
        Int16 i;
        for (i = 0; i < dt_buildings.Rows.Count; i++)
        {
            string str_building_number = dt_buildings.Rows[i]["BuildingNumber"].ToString();

            if (str_building_number != "")
            {

                str_filter = "Building = " + str_building_number;
                if (dt_temp.Select(str_filter).Length > 0)
                {
                    int y;
                    for (y = 0; y < dt_FamRefS.Rows.Count; y++)
                    {
                        if (dt_FamRefS.Rows[y]["Building"].ToString() == str_building_number)
                        {

                            DataRow dt_student_row = dt_student.NewRow();

                            Int64 lng_StuRefNum = Convert.ToInt64(dt_FamRefS.Rows[y]["StuRefNum"]);

                            if (lng_StuRefNum != lng_StuRefNum_Last)
                            {
                                lng_StuRefNum_Last = lng_StuRefNum;
                                DataRow[] foundRows3;
                                string str_filter3 = "StuRefNum = " + lng_StuRefNum.ToString();
                                foundRows3 = dt_temp.Select(str_filter3);
                                if (foundRows3.Length > 0)
                                {
                                    string StateId = foundRows3[0]["StateId"].ToString();

                                    string str_firstname = foundRows3[0]["FirstName"].ToString();
                                    string str_middlename = foundRows3[0]["MiddleName"].ToString();
                                    string str_lastname = foundRows3[0]["LastName"].ToString();
                                    string str_suffix = foundRows3[0]["Suffix"].ToString();

                                    string str_legal_firstname = foundRows3[0]["LegalFirstName"].ToString();
                                    string str_legal_middlename = foundRows3[0]["LegalMiddleName"].ToString();
                                    string str_legal_lastname = foundRows3[0]["LegalLastName"].ToString();
                                    string str_legal_suffix = foundRows3[0]["LegalSuffix"].ToString();

                                    string grade = foundRows3[0]["Grade"].ToString();
                                    string str_group = foundRows3[0]["KindergartenGroup"].ToString();
                                    string str_birthdate = foundRows3[0]["BirthDate"].ToString();
                                    string str_building = foundRows3[0]["Building"].ToString();


                                    string str_districtOfResidence = foundRows3[0]["DistrictOfResidence"].ToString();

                                    str_birthdate = CheckDate(str_birthdate);
                                    if (str_birthdate.Length < 4)
                                    {
                                        str_birthdate = "00/00/2000";
                                    }

                                    string str_gender = foundRows3[0]["Gender"].ToString();

                                    string str_localid = foundRows3[0]["LocalID"].ToString();

                                    dt_student_row["StateId"] = StateId;

                                    dt_student_row["LocalID"] = str_localid;

                                    str_legal_lastname = str_legal_lastname.Trim();
                                    str_legal_firstname = str_legal_firstname.Trim();
                                    if (str_legal_lastname != "" && str_legal_firstname != "")
                                    {
                                        dt_student_row["Last Name"] = str_legal_lastname;
                                        dt_student_row["First Name"] = str_legal_firstname;
                                        dt_student_row["Middle Name"] = str_legal_middlename.Trim();
                                        dt_student_row["Suffix"] = str_legal_suffix.Trim();
                                    }
                                    else
                                    {
                                        dt_student_row["Last Name"] = str_lastname;
                                        dt_student_row["First Name"] = str_firstname;
                                        dt_student_row["Middle Name"] = str_middlename;
                                        dt_student_row["Suffix"] = str_suffix;
                                    }
                                    dt_student_row["Birthdate"] = str_birthdate;
                                    dt_student_row["Gender"] = str_gender;
                                    dt_student_row["SchoolYear"] = local_schoolyear.ToString() + local_schoolyear_plus_one.ToString();
                                    // The int id is stored in a string column, so it is written as
                                    // its decimal text.
                                    dt_student_row["DistrictCode"] = int_edorgid;
                                    // Written as stored, and empty for students without an
                                    // enrollment-history row.
                                    dt_student_row["DistrictOfResidence"] = str_districtOfResidence;

                                    dt_student_row["SchoolCode"] = GalmeNia.Common_thread_safe.GetSchoolId(str_building, conn, archive_num).ToString();

                                    if (grade == "00" || grade == "0")
                                    {
                                        dt_student_row["GradeLevel"] = GetGradeLevelPlacement(str_group);
                                    }
                                    else
                                    {
                                        dt_student_row["GradeLevel"] = grade.PadLeft(2, '0');
                                    }

                                    dt_student.Rows.Add(dt_student_row);
                                }
                            }
                        }
                    }
                }
            }
        }

        if (dt_student.Rows.Count > 0)
        {
            string errors_show_later = dt_student.Rows.Count.ToString() + " students selected.";
            if (dt_errors.Rows.Count == 0)
            {
                errors_show_later += " No Errors were found in the student selection.";
            }
            lbl_error.Text = errors_show_later;
            lbl_error.Visible = true;
            
            lbl_errors.Visible = (dt_errors.Rows.Count > 0);
            rpt_errors.Visible = (dt_errors.Rows.Count > 0);
            pnl_student.Visible = (dt_errors.Rows.Count > 0);
            if (dt_errors.Rows.Count > 0)
            {
                rpt_errors.DataSource = dt_errors;
                rpt_errors.DataBind();
            }
        }
        else
        {
            lbl_error.Text = "No students selected.";
            lbl_error.Visible = true;
        }
        update_panel_student.Update();
    }
    /// <summary>
    /// Finds the placement code for a kindergarten group. The group number is matched to LineNumber
    /// in the year-and-building school data table, whose SchoolGradeData01 is joined to the
    /// placement codes table. The first row's GradeID is returned. A query runs for every
    /// kindergarten student, and the group value is inserted into the SQL as it stands.
    /// </summary>
    protected string GetGradeLevelPlacement(string str_KindergartenGroup)
    {
        string tablename_specs = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData");
        string tablename_codes = "Static_GradeLevelPlacementCodes_NE";

        string str_placement = "";

        DataTable dt_placement = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
        "Select s.LineNumber" +
        ",  s.GradeLevel" +
        ",  s.SchoolGradeData01" +
        ",  sg.GradeID as GRADE_LEVEL_PLACEMENT" +
        " FROM " + tablename_specs + " s " +
        " LEFT JOIN " + tablename_codes + " sg " +
        " ON sg.GradeCode = s.SchoolGradeData01" +
        " WHERE s.LineNumber = " + str_KindergartenGroup +
        ";");

        // No matching line gives "KG". A matching line whose code is not in the codes table gives
        // an empty string, since the LEFT JOIN leaves GradeID null.
        if (dt_placement.Rows.Count > 0)
        {
            str_placement = dt_placement.Rows[0]["GRADE_LEVEL_PLACEMENT"].ToString();
        }
        else
        {
            str_placement = "KG"; // Default to KG
        }

        return str_placement;
    }
    /// <summary>
    /// Trims the input, then replaces each character other than the ASCII letters, digits,
    /// apostrophe, hyphen, period and space with a space, keeping the trimmed length. For example,
    /// "O'Neil#" becomes "O'Neil " and accented letters become spaces.
    /// </summary>
    protected string MassageStringForPermittedCharactersOnly(string TempStr_str)
    {
        TempStr_str = TempStr_str.Trim();
        char[] TempChar = TempStr_str.ToCharArray();

        string Permitted_Charaters_str = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789'-. ";

        Int16 i;
        for (i = 0; i < TempChar.Length; i++)
        {
            if (!Permitted_Charaters_str.Contains(TempChar[i].ToString()))
            {
                TempChar[i] = ' ';
            }
        }
        string TempStr2_str = "";
        for (i = 0; i < TempChar.Length; i++)
        {
            TempStr2_str += TempChar[i].ToString();
        }
        return TempStr2_str;
    }
    /// <summary>
    /// Normalizes an m/d/yyyy string by padding month and day to two digits. Input of two
    /// characters or fewer returns an empty string. Longer input must contain a slash, because
    /// IndexOf returns -1 otherwise and Substring then throws; the query's Date_Format output has
    /// two slashes.
    /// </summary>
    protected string CheckDate(string temp_date) // MM/DD/YYYY
    {
        string new_date = "";
        if (temp_date.Length > 2)
        {
            // i1 is the first slash and i2 the last. The month is the text before i1, the day the
            // text between them, and the year everything after i2.
            int i1 = temp_date.IndexOf('/');
            int i2 = temp_date.LastIndexOf('/');
            string str_month = temp_date.Substring(0, i1).PadLeft(2, '0');
            string str_day = temp_date.Substring(i1 + 1, i2 - (i1 + 1)).PadLeft(2, '0');
            new_date = str_month + "/" + str_day + "/" + temp_date.Substring(i2 + 1);
        }
        return new_date;
    }
    /// <summary>
    /// Replaces each digit and each listed punctuation mark with a space and leaves every other
    /// character unchanged, so the length stays the same. For example, "Ann#2" becomes "Ann  ".
    /// Letters, apostrophes, hyphens, periods and ampersands pass through.
    /// </summary>
    protected string StripForeignChars(string stringToStrip_str)
    {
        char[] stringToStripArr = stringToStrip_str.ToCharArray();

        int x;
        for (x = 0; x <= stringToStripArr.Length - 1; x++)
        {
            switch (stringToStripArr[x])
            {
                case '!':
                    stringToStripArr[x] = ' ';
                    break;
                case '"':
                    stringToStripArr[x] = ' ';
                    break;
                case '#':
                    stringToStripArr[x] = ' ';
                    break;
                case '$':
                    stringToStripArr[x] = ' ';
                    break;
                case '%':
                    stringToStripArr[x] = ' ';
                    break;
                case '(':
                    stringToStripArr[x] = ' ';
                    break;
                case ')':
                    stringToStripArr[x] = ' ';
                    break;
                case '*':
                    stringToStripArr[x] = ' ';
                    break;
                case '+':
                    stringToStripArr[x] = ' ';
                    break;
                case ',':
                    stringToStripArr[x] = ' ';
                    break;
                case '/':
                    stringToStripArr[x] = ' ';
                    break;
                case '0':
                    stringToStripArr[x] = ' ';
                    break;
                case '1':
                    stringToStripArr[x] = ' ';
                    break;
                case '2':
                    stringToStripArr[x] = ' ';
                    break;
                case '3':
                    stringToStripArr[x] = ' ';
                    break;
                case '4':
                    stringToStripArr[x] = ' ';
                    break;
                case '5':
                    stringToStripArr[x] = ' ';
                    break;
                case '6':
                    stringToStripArr[x] = ' ';
                    break;
                case '7':
                    stringToStripArr[x] = ' ';
                    break;
                case '8':
                    stringToStripArr[x] = ' ';
                    break;
                case '9':
                    stringToStripArr[x] = ' ';
                    break;
                case '<':
                    stringToStripArr[x] = ' ';
                    break;
                case '=':
                    stringToStripArr[x] = ' ';
                    break;
                case '>':
                    stringToStripArr[x] = ' ';
                    break;
                case '?':
                    stringToStripArr[x] = ' ';
                    break;
                case '@':
                    stringToStripArr[x] = ' ';
                    break;
                case '\\':
                    stringToStripArr[x] = ' ';
                    break;
                case '^':
                    stringToStripArr[x] = ' ';
                    break;
                case '~':
                    stringToStripArr[x] = ' ';
                    break;
            }
        }

        return new string(stringToStripArr);
    }
}
