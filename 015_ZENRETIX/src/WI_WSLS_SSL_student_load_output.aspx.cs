/*
 * Builds a fixed-layout CSV student load file for state reporting from the page that posted to it,
 * and sends it to the browser as a download. On first load, Page_Load fills a day lookup list and
 * calls test(), which runs createStuTable and then run_print. createStuTable runs two joined
 * student and contact queries. Both are filtered through buildQuery using the grade chosen on the
 * previous page. LoadActiveStudents turns the results into "01" header, "02" building, "03"
 * student and "04" trailer rows. run_print writes those rows as quoted CSV, advances a stored
 * sequence number, streams the file and ends the response.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Data.OleDb;
using System.Text;
using System.IO;
using PrireTia;
using TelmeLio;
using GalmeNia;
using ZENRETIXNetServices;
using System.Net.Mail;
using NorleTro;
using System.Transactions;
using System.Web.UI;
using BririVio;
using MySql.Data.MySqlClient;

public partial class WI_WSLS_SSL_student_load_output : System.Web.UI.Page
{
    /// <summary>
    /// Replaced in Page_Load by a "MM-dd-yyyy  HH:mm:ss  CST" stamp. That stamp goes into the
    /// stateID column of the "01" header row.
    /// </summary>
    private string todays_date = string.Format("{0:u}", DateTime.Now);

    private DateTime dt = DateTime.Now;

    /// <summary>
    /// Set by run_print to the finished CSV text, so the page keeps the output after the file is
    /// written.
    /// </summary>
    private StringBuilder string_builder;

    /// <summary>
    /// Set by run_print to the number of CSV lines written. The same count is sent in the "count"
    /// response header.
    /// </summary>
    private int builder_cnt;

    /// <summary>
    /// Set by buildQuery to the grade code read from the previous page's ddl_grade list.
    /// </summary>
    private string search_grade = "";

    /// <summary>
    /// Used as an in-memory lookup from DayNumber (item value) to DayDate (item text). getDayName
    /// depends on LoadDays having bound it first.
    /// </summary>
    protected ListBox lbox_days;

    protected Panel pnl_errors;

    protected UpdatePanel update_panel_errors;

    protected PlaceHolder ph_gv_stu_errors;

    protected Label lbl_val_check;

    protected Label lbl_race;

    protected GridView gv_stu_errors;

    protected Label lbl_number_no_eth;

    protected Label lbl_number_no_eth_val;

    protected Label Label4;

    protected Button btn_print;

    protected void Page_Load(object sender, EventArgs e)
    {
        dt.ToString("tt").ToLower();
        // dt is captured when the page object is created, so this stamp matches the time the
        // request started rather than the time the file is written.
        todays_date = string.Format("{0:MM'-'dd'-'yyyy  HH':'mm':'ss'  CST'}", dt);
        if (!base.Page.IsPostBack)
        {
            CurrentUserSettings.GetCurrentUserPriv(7);
            // The grade list and the student-ID checkbox are read through PreviousPage, so a
            // direct request without a cross-page post is sent back to the selection page before
            // any of them are touched.
            if (base.Page.PreviousPage == null)
            {
                HttpContext.Current.Response.Redirect("~/WI_WSLS_SSL_student_load.aspx");
            }

            // Must run before test(), because getExitDate turns day numbers into dates through the
            // list this fills.
            LoadDays();
            test();
        }
    }

    /// <summary>
    /// Pads the month and day of an m/d/yyyy string to two digits, e.g. "3/7/2010" gives
    /// "03/07/2010". Input of two characters or fewer gives "". Longer input is expected to contain
    /// two slashes, since the Substring calls depend on both being found.
    /// </summary>
    protected string CheckDate(string temp_date)
    {
        string result = "";
        if (temp_date.Length > 2)
        {
            int firstSlash = temp_date.IndexOf('/');
            int lastSlash = temp_date.LastIndexOf('/');
            string month = temp_date.Substring(0, firstSlash).PadLeft(2, '0');
            string day = temp_date.Substring(firstSlash + 1, lastSlash - (firstSlash + 1)).PadLeft(2, '0');
            result = month + "/" + day + "/" + temp_date.Substring(lastSlash + 1);
        }

        return result;
    }

    protected void test()
    {
        DataTable dt_students_found = createStuTable();
        run_print(dt_students_found);
    }

    /// <summary>
    /// Binds lbox_days to every row of the year's DayNames table, with DayNumber as the value and
    /// DayDate as the text. It returns false in every case.
    /// </summary>
    protected bool LoadDays()
    {
        string aYearTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + aYearTablename);
        // getDayName matches on the item Value, so DayNumber must be the value field for the exit
        // date lookups to find anything.
        lbox_days.DataValueField = "DayNumber";
        lbox_days.DataTextField = "DayDate";
        lbox_days.DataSource = dataTable;
        lbox_days.DataBind();
        return false;
    }

    /// <summary>
    /// Returns the extra WHERE fragment that both queries in createStuTable append. It is called
    /// once for each query and re-reads the grade from the previous page each time.
    /// </summary>
    protected string buildQuery()
    {
        string result = "";
        string selectedValue = ((DropDownList)((ContentPlaceHolder)base.Page.PreviousPage.Master.FindControl("ContentPlaceHolder_main")).FindControl("ddl_grade")).SelectedValue;
        search_grade = selectedValue;
        // Students in the chosen grade are kept, and so are students with no GeneralStateID at any
        // grade. The grade value is escaped with MySqlHelper.EscapeString before it is placed in
        // the quoted literal.
        result = " AND ( s.Grade = '" + MySqlHelper.EscapeString(selectedValue ?? "") + "' OR s.GeneralStateID IS NULL) ";
        // The "N" choice narrows the result to students without a GeneralStateID, whatever their
        // grade.
        if (selectedValue == "N")
        {
            result = " AND s.GeneralStateID IS NULL ";
        }

        return result;
    }

    /// <summary>
    /// Returns the student table that run_print writes out. The order in which columns are added
    /// here is the column order of the CSV, because run_print writes cells by index.
    /// </summary>
    protected DataTable createStuTable()
    {
        _ = ((DropDownList)((ContentPlaceHolder)base.Page.PreviousPage.Master.FindControl("ContentPlaceHolder_main")).FindControl("ddl_grade")).SelectedValue;
        DataTable dataTable = new DataTable();
        DataColumn dataColumn = new DataColumn();
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ERROR_HEADER";
        dataTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ERROR_COL";
        dataTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ERROR";
        dataTable.Columns.Add(dataColumn);
        // Thirty string columns follow. Header, building and trailer rows fill only the first few,
        // while "03" student rows fill every position.
        DataTable studentTable = new DataTable();
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Sequence";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "stateID";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "FirstName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "MiddleName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "LastName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Suffix";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Birthdate";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Gender";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Race";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "filler1";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "studentID";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "filler_afterstuid";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "EntryDateSchool";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ExitDate";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "County";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "City";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "State";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "filler2";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "filler3";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "filler4";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "filler5";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ZERO_1";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Parent_1_FirstName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Parent_1_MiddleName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Parent_1_LastName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ZERO_2";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Parent_2_FirstName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Parent_2_MiddleName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "Parent_2_LastName";
        studentTable.Columns.Add(dataColumn);
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "RaceComboCode";
        studentTable.Columns.Add(dataColumn);
        string studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        string contactRefOtherTablename = "StuContactRefOther";
        string contactRefTablename = "StuContactRef";
        string contactsTablename = "Contacts";
        // One row per student-and-contact pairing, ordered by StuRefNum. The LEFT JOINs keep
        // students with no contact records, with the contact columns as nulls. LoadActiveStudents
        // picks a student's own fields from the first match and parent names from rows whose
        // RecordType is 01.
        DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable("Select s.StuRefNum , s.IsMember , Date_Format(s.DateOfBirth, '%m/%d/%Y') AS BirthDate , s.BuildingNumber AS Building , s.Grade , s.LastName , s.FirstName , IFNULL(s.MiddleName, '') AS MiddleName , IFNULL(s.SuffixName, '') AS SuffixName , s.StudentID , s.Gender , s.GeneralStateID AS StateID , scro.EntryDateSchool , s.Race AS Ethnicity , s.ResidentDistrict AS ResidentDist , c.FamRefNum as FamRef , c.FirstName AS ParentFirstName , c.LastName AS ParentLastName, c.City, c.State , scro.BirthState AS BirthState, scro.Birthplace , Date_Format(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch, scro.EthnicityIndian , scro.EthnicityAsian , scro.EthnicityBlack , scro.EthnicityPacificIslander , scro.EthnicityHispanic , scro.EthnicityWhite , scr.RecordType , scr.FamRefNum , scr.FamilyNumber  From " + studentsTablename + " s  LEFT JOIN " + contactRefOtherTablename + " scro  ON s.StuRefNum = scro.StuRefNum  LEFT JOIN " + contactRefTablename + " scr  On s.StuRefNum = scr.StuRefNum  LEFT JOIN " + contactsTablename + " c  ON scr.FamRefNum  = c.FamRefNum   WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND s.IsIncludeInStateReporting = 1  AND s.Grade!=98 " + buildQuery() + " ORDER BY s.StuRefNum ,s.LastName ;");
        // Grouped by FamRefNum, so this holds at most one row per family reference, each carrying
        // a student and that student's building. It decides which students are visited and in what
        // order. dt_temp only supplies their details.
        DataTable dt_FamRefS = DataAccess.RunSqlQuerywithDataTable("Select DISTINCT  scr.FamRefNum , scr.FamilyNumber , s.StuRefNum , s.Grade , s.BuildingNumber AS Building , CONCAT(s.LastName, ', ', s.FirstName) AS LFName  From " + contactRefOtherTablename + " scro  LEFT JOIN " + studentsTablename + " s  ON s.StuRefNum = scro.StuRefNum  LEFT JOIN " + contactRefTablename + " scr  On s.StuRefNum = scr.StuRefNum  WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + "  AND s.IsIncludeInStateReporting = 1  AND s.Grade!=98 " + buildQuery() + " GROUP BY scr.FamRefNum  ORDER BY s.StuRefNum ,s.LastName ;");
        // Fills studentTable in place. dt_FamRefS drives the loop and dt_temp is looked up by
        // StuRefNum.
        LoadActiveStudents(dt_temp, studentTable, dt_FamRefS);
        return studentTable;
    }

    /// <summary>
    /// Returns false when any row in dt_stu has none of its six ethnicity fields equal to "2".
    /// Those students are listed as "Last,First Middle" in gv_stu_errors, and their count is shown
    /// in lbl_number_no_eth_val. When every row has at least one "2", the error panel is hidden and
    /// the result stays true.
    /// </summary>
    protected bool CheckEthnicity(DataTable dt_stu)
    {
        bool result = true;
        DataTable dataTable = new DataTable();
        DataColumn dataColumn = new DataColumn();
        dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "ERROR";
        dataTable.Columns.Add(dataColumn);
        int errorCount = 0;
        for (int i = 0; i < dt_stu.Rows.Count; i++)
        {
            string hispanic = dt_stu.Rows[i]["EthnicityHispanic"].ToString();
            string indian = dt_stu.Rows[i]["EthnicityIndian"].ToString();
            string asian = dt_stu.Rows[i]["EthnicityAsian"].ToString();
            string black = dt_stu.Rows[i]["EthnicityBlack"].ToString();
            string pacificIslander = dt_stu.Rows[i]["EthnicityPacificIslander"].ToString();
            string white = dt_stu.Rows[i]["EthnicityWhite"].ToString();
            // A row counts as an error only when all six flags differ from "2". One flag set to
            // "2" is enough to pass.
            if (hispanic != "2" && indian != "2" && asian != "2" && black != "2" && pacificIslander != "2" && white != "2")
            {
                DataRow dataRow = dataTable.NewRow();
                string lastName = dt_stu.Rows[i]["LAST_NAME"].ToString();
                string firstName = dt_stu.Rows[i]["FIRST_NAME"].ToString();
                string middleName = dt_stu.Rows[i]["MIDDLE_NAME"].ToString();
                dt_stu.Rows[i]["SUFFIX_NAME"].ToString();
                string fullName = lastName + "," + firstName + " " + middleName;
                dataRow["ERROR"] = fullName;
                dataTable.Rows.Add(dataRow);
                errorCount++;
                result = false;
            }
        }

        // Error controls are shown, and the print button enabled, only when at least one student
        // was flagged.
        if (dataTable.Rows.Count > 0)
        {
            btn_print.Enabled = true;
            ph_gv_stu_errors.Visible = true;
            pnl_errors.Visible = true;
            lbl_number_no_eth_val.Text = errorCount.ToString();
            gv_stu_errors.DataSource = dataTable;
            gv_stu_errors.DataBind();
            gv_stu_errors.Visible = true;
        }
        else
        {
            pnl_errors.Visible = false;
            ph_gv_stu_errors.Visible = false;
        }

        return result;
    }

    /// <summary>
    /// Appends rows to dt_student in the order the file needs them. One "01" header comes first.
    /// For each building that has students, a "02" row is followed by that building's "03" student
    /// rows. A single "04" EOF trailer comes last. A student found in dt_FamRefS but absent from
    /// dt_temp is skipped and does not add to studentCount.
    /// </summary>
    protected void LoadActiveStudents(DataTable dt_temp, DataTable dt_student, DataTable dt_FamRefS)
    {
        // When the previous page's cb_include_stu_id box is unchecked, each student's stateID is
        // written as blank.
        bool include_generalstateid = ((CheckBox)((ContentPlaceHolder)base.Page.PreviousPage.Master.FindControl("ContentPlaceHolder_main")).FindControl("cb_include_stu_id")).Checked;
        int studentCount = 0;
        string aBuildingNumTablename = SqlTableDefinitions.GetABuildingNumTablename("Transcript_Carnegie");
        DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + aBuildingNumTablename);
        long lastStuRefNum = 0L;
        // Reads the stored sequence without changing it. run_print uses the same value in the file
        // name and advances it only after the file text is built.
        int sequenceNumber = LoadSaveSequence(increment_num: false);
        // Header layout: stateID holds the timestamp, FirstName holds the sequence padded to five
        // digits (42 becomes "00042"), and MiddleName holds the district number.
        DataRow headerRow = dt_student.NewRow();
        headerRow["Sequence"] = "01";
        headerRow["stateID"] = todays_date;
        headerRow["FirstName"] = sequenceNumber.ToString().PadLeft(5, '0');
        headerRow["MiddleName"] = Lic_Specs.CurrentBuildingSpecs().lic_DistNum;
        headerRow["filler1"] = "";
        headerRow["ZERO_1"] = "";
        headerRow["ZERO_2"] = "";
        dt_student.Rows.Add(headerRow);
        DataTable buildingTable = new DataTable();
        DataColumn dataColumn = new DataColumn();
        dataColumn.DataType = Type.GetType("System.String");
        dataColumn.ColumnName = "building_number";
        buildingTable.Columns.Add(dataColumn);

        string filter = "";
        // The session entry must hold a boxed short, because the cast is an unbox and fails on
        // null or on any other numeric type.
        short numOfZENRETIX_Buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
        for (short buildingIndex = 0; buildingIndex < numOfZENRETIX_Buildings; buildingIndex++)
        {
            short buildingNumber = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(buildingIndex).lic_Number);
            // A building number of 0 is passed over and gets no "02" row.
            if (buildingNumber == 0)
            {
                continue;
            }

            filter = "Building = " + buildingNumber;
            // A building with no rows in dt_temp is skipped, so no empty "02" section is written
            // for it.
            if (dt_temp.Select(filter).Length == 0)
            {
                continue;
            }

            // The building row carries the building number padded to four digits in stateID, e.g.
            // 7 becomes "0007".
            DataRow buildingRow = dt_student.NewRow();
            buildingRow["Sequence"] = "02";
            buildingRow["stateID"] = buildingNumber.ToString().PadLeft(4, '0');
            buildingRow["filler1"] = "";
            buildingRow["ZERO_1"] = "";
            buildingRow["ZERO_2"] = "";
            dt_student.Rows.Add(buildingRow);
            // dt_FamRefS is scanned in full for each building, and only rows whose Building equals
            // the current number are kept.
            for (int i = 0; i < dt_FamRefS.Rows.Count; i++)
            {
                if (Convert.ToInt16(dt_FamRefS.Rows[i]["Building"]) != buildingNumber)
                {
                    continue;
                }

                DataRow studentRow = dt_student.NewRow();
                long stuRefNum = Convert.ToInt64(dt_FamRefS.Rows[i]["StuRefNum"]);
                // A student linked to several family references appears in several rows. Those
                // rows sit next to each other because the query orders by StuRefNum, so comparing
                // with the last StuRefNum seen emits the student once. lastStuRefNum is not reset
                // between buildings.
                if (stuRefNum == lastStuRefNum)
                {
                    continue;
                }

                lastStuRefNum = stuRefNum;
                // Every dt_temp row for this student has the same student fields, so the first
                // match is used for them.
                DataRow[] studentRows = dt_temp.Select("StuRefNum = " + stuRefNum);
                if (studentRows.Length == 0)
                {
                    continue;
                }

                studentCount++;
                int hispanic = 0;
                int indian = 0;
                int asian = 0;
                int black = 0;
                int pacificIslander = 0;
                int white = 0;
                // An ethnicity field equal to "2" counts as set and becomes 1 for
                // GetRaceComboCode. Any other value, including null, counts as 0.
                if (Convert.ToString(studentRows[0]["EthnicityHispanic"]) == "2")
                {
                    hispanic = 1;
                }

                if (Convert.ToString(studentRows[0]["EthnicityIndian"]) == "2")
                {
                    indian = 1;
                }

                if (Convert.ToString(studentRows[0]["EthnicityAsian"]) == "2")
                {
                    asian = 1;
                }

                if (Convert.ToString(studentRows[0]["EthnicityBlack"]) == "2")
                {
                    black = 1;
                }

                if (Convert.ToString(studentRows[0]["EthnicityPacificIslander"]) == "2")
                {
                    pacificIslander = 1;
                }

                if (Convert.ToString(studentRows[0]["EthnicityWhite"]) == "2")
                {
                    white = 1;
                }

                _ = studentRows[0]["RecordType"].ToString().PadLeft(2, '0');
                string sequence = "03";
                string stateId = studentRows[0]["StateID"].ToString();
                // The state ID is still read, but it is written as blank when the checkbox is
                // unchecked.
                if (!include_generalstateid)
                {
                    stateId = "";
                }

                string firstName = studentRows[0]["FirstName"].ToString();
                string middleName = studentRows[0]["MiddleName"].ToString();
                string lastName = studentRows[0]["LastName"].ToString();
                string suffix = studentRows[0]["SuffixName"].ToString();
                string temp_date = studentRows[0]["BirthDate"].ToString();
                // An empty or null birth date comes back from CheckDate as "", which is shorter
                // than four characters, so the fixed value "00/00/2000" is written.
                temp_date = CheckDate(temp_date);
                if (temp_date.Length < 4)
                {
                    temp_date = "00/00/2000";
                }

                string gender = studentRows[0]["Gender"].ToString();
                string studentId = studentRows[0]["studentID"].ToString();
                string filler1 = "N";
                string entryDate = studentRows[0]["EntryDtSch"].ToString();
                // Runs one attendance query per student, and returns a result only for non-members
                // whose last attended day is followed by days with both halves coded "5". When the
                // result is longer than one character, CheckDate pads its month and day.
                string exitDate = getExitDate(studentRows[0]);
                if (exitDate.Length > 1)
                {
                    exitDate = CheckDate(exitDate);
                }

                string county = "";
                string birthplace = studentRows[0]["Birthplace"].ToString();
                string birthState = studentRows[0]["BirthState"].ToString();
                string filler2 = "";
                string filler3 = "";
                string filler4 = "";
                string filler5 = "";
                string parent1Flag = "";
                // Parent names come only from this student's contact rows with RecordType 01. The
                // first match becomes parent 1 and the second becomes parent 2.
                DataRow[] parentRows = dt_temp.Select("StuRefNum = " + stuRefNum + " AND recordtype = 01");
                string parent1FirstName = "";
                string parent1MiddleName = "";
                string parent1LastName = "";
                if (parentRows.Length != 0)
                {
                    // "O" is written in the ZERO_1 column when a parent 1 exists, and ZERO_2 gets
                    // "O" for parent 2 in the same way. Otherwise both are blank.
                    parent1Flag = "O";
                    parent1FirstName = parentRows[0]["ParentFirstName"].ToString();
                    parent1MiddleName = "";
                    parent1LastName = parentRows[0]["ParentLastName"].ToString();
                }

                string parent2Flag = "";
                string parent2FirstName = "";
                string parent2MiddleName = "";
                string parent2LastName = "";
                string raceComboCode = Student.GetRaceComboCode(hispanic, indian, asian, black, pacificIslander, white);
                // Needs at least two matching contact rows. With only one, the parent 2 fields and
                // flag stay blank.
                if (parentRows.Length > 1)
                {
                    parent2Flag = "O";
                    parent2FirstName = parentRows[1]["ParentFirstName"].ToString();
                    parent2MiddleName = "";
                    parent2LastName = parentRows[1]["ParentLastName"].ToString();
                }

                Student.GetRaceCodeFromMultipleRaceEthnicityData(studentRows[0]);
                studentRow["Sequence"] = sequence;
                studentRow["stateID"] = stateId;
                studentRow["FirstName"] = firstName;
                studentRow["MiddleName"] = middleName;
                studentRow["LastName"] = lastName;
                studentRow["Suffix"] = suffix;
                studentRow["Birthdate"] = temp_date;
                studentRow["Gender"] = gender;
                studentRow["Race"] = "";
                studentRow["studentID"] = studentId;
                studentRow["filler1"] = filler1;
                studentRow["EntryDateSchool"] = entryDate;
                studentRow["ExitDate"] = exitDate;
                studentRow["County"] = county;
                // An empty birthplace is written to the City column as "Unspecified". The birth
                // state is written as stored, even when empty.
                if (birthplace.Length < 1)
                {
                    birthplace = "Unspecified";
                }

                studentRow["City"] = birthplace;
                studentRow["State"] = birthState;
                studentRow["filler2"] = filler2;
                studentRow["filler3"] = filler3;
                studentRow["filler4"] = filler4;
                studentRow["filler5"] = filler5;
                studentRow["ZERO_1"] = parent1Flag;
                // Every "&" in parent names is replaced with "and". Middle names are always blank
                // here, so only first and last names can change.
                studentRow["Parent_1_FirstName"] = parent1FirstName.Replace("&", "and");
                studentRow["Parent_1_MiddleName"] = parent1MiddleName.Replace("&", "and");
                studentRow["Parent_1_LastName"] = parent1LastName.Replace("&", "and");
                studentRow["ZERO_2"] = parent2Flag;
                studentRow["Parent_2_FirstName"] = parent2FirstName.Replace("&", "and");
                studentRow["Parent_2_MiddleName"] = parent2MiddleName.Replace("&", "and");
                studentRow["Parent_2_LastName"] = parent2LastName.Replace("&", "and");
                studentRow["RaceComboCode"] = raceComboCode;
                dt_student.Rows.Add(studentRow);
            }
        }

        // The trailer carries "04" and "EOF" and is added even when no student rows were written.
        DataRow trailerRow = dt_student.NewRow();
        trailerRow["Sequence"] = "04";
        trailerRow["stateID"] = "EOF";
        trailerRow["filler1"] = "";
        trailerRow["ZERO_1"] = "";
        trailerRow["ZERO_2"] = "";
        dt_student.Rows.Add(trailerRow);
    }

    /// <summary>
    /// Turns a date string into yyyyMMdd digits. Text with no dash after its first character is cut
    /// directly, e.g. "2010/03/07" gives "20100307". Otherwise the eleven characters after the
    /// first dash go through Common_thread_safe.ReformatDateForMySQL and are cut the same way. Any
    /// exception is swallowed and the current result is returned: "00000000" unless the reformat
    /// step had already replaced it.
    /// </summary>
    protected string ConvertString(string str_date)
    {
        string result = "00000000";
        try
        {
            int dashIndex = str_date.IndexOf('-');
            if (dashIndex < 1)
            {
                return str_date.Substring(0, 4) + str_date.Substring(5, 2) + str_date.Substring(8);
            }

            str_date = str_date.Substring(dashIndex + 1, 11);
            result = Common_thread_safe.ReformatDateForMySQL(str_date);
            return result.Substring(0, 4) + result.Substring(5, 2) + result.Substring(8);
        }
        catch
        {
        }

        return result;
    }

    /// <summary>
    /// Linear search of lbox_days for an item whose value equals the given day number. Returns that
    /// item's DayDate text, or "" when there is no match.
    /// </summary>
    protected string getDayName(string str_date)
    {
        string result = "";
        for (int i = 0; i < lbox_days.Items.Count; i++)
        {
            if (str_date == lbox_days.Items[i].Value)
            {
                result = lbox_days.Items[i].Text;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the date of the student's first attendance day on which the AM or PM code is not
    /// "5". Returns "" when the student has fewer than two attendance rows, or when every day has
    /// both halves coded "5".
    /// </summary>
    protected string getEntryDate(DataRow dr_student)
    {
        string aYearTablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string stuRefNum = dr_student["StuRefNum"].ToString();
        string filterExpression = "StuRefNum = " + stuRefNum;
        DataTable attendance = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, DayNumber, AmCode, PmCode FROM " + aYearTablename + " WHERE StuRefNum = " + stuRefNum + " ORDER BY DayNumber;");
        dr_student["IsMember"].ToString();
        bool noAttendance = true;
        string result = "";
        string dayNumber = "";
        DataRow[] attendanceRows = attendance.Select(filterExpression);
        // A single attendance row counts the same as none. At least two rows are needed before any
        // date is returned.
        if (attendanceRows != null && attendanceRows.Length > 1)
        {
            noAttendance = false;
        }

        if (noAttendance)
        {
            return "";
        }

        for (int i = 0; i < attendance.Rows.Count; i++)
        {
            string amCode = attendance.Rows[i]["AmCode"].ToString();
            string pmCode = attendance.Rows[i]["PmCode"].ToString();
            // A day counts as attended when either half is coded differently from "5". It is
            // skipped only when both halves are "5".
            if (amCode != "5" || pmCode != "5")
            {
                dayNumber = attendance.Rows[i]["DayNumber"].ToString();
                result = getDayName(dayNumber);
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Returns an exit date only for students whose IsMember reads "False" or "0", and who have at
    /// least two attendance rows. The date is that of the last attended day, provided later days
    /// follow with both halves coded "5". A student whose final row is itself attended gets "".
    /// </summary>
    protected string getExitDate(DataRow dr_student)
    {
        string aYearTablename = SqlTableDefinitions.GetAYearTablename("Attendance_View");
        string stuRefNum = dr_student["StuRefNum"].ToString();
        string filterExpression = "StuRefNum = " + stuRefNum;
        DataTable attendance = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum, DayNumber, AmCode, PmCode FROM " + aYearTablename + " WHERE StuRefNum = " + stuRefNum + " ORDER BY DayNumber;");
        string isMember = dr_student["IsMember"].ToString();
        bool noAttendance = true;
        string result = "";
        string dayNumber = "";
        // Members get "" without any attendance check, so their ExitDate column is always blank.
        if (isMember == "False" || isMember == "0")
        {
            DataRow[] attendanceRows = attendance.Select(filterExpression);
            if (attendanceRows != null && attendanceRows.Length > 1)
            {
                noAttendance = false;
            }

            if (!noAttendance)
            {
                // Scans backward from the last day, passing over days where both AM and PM are "5"
                // until the first attended day is reached.
                for (int row = attendance.Rows.Count - 1; row > -1; row--)
                {
                    string amCode = attendance.Rows[row]["AmCode"].ToString();
                    string pmCode = attendance.Rows[row]["PmCode"].ToString();
                    if (amCode != "5" || pmCode != "5")
                    {
                        // When the last attended day is the final attendance row, no absence
                        // follows it, so no exit date is returned.
                        if (row >= attendance.Rows.Count - 1)
                        {
                            break;
                        }

                        // The following row was already passed over in the backward scan as both
                        // "5", so this check lets the scan go on to return the current day.
                        string nextAmCode = attendance.Rows[row + 1]["AmCode"].ToString();
                        string nextPmCode = attendance.Rows[row + 1]["PmCode"].ToString();
                        if (nextAmCode != "5" || nextPmCode != "5")
                        {
                            break;
                        }

                        // Example: with rows for days 1 to 10, where days 8 to 10 are coded "5" in
                        // both halves, the scan stops at day 7 and returns day 7's date from
                        // lbox_days.
                        dayNumber = attendance.Rows[row]["DayNumber"].ToString();
                        result = getDayName(dayNumber);
                        break;
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the grade table supplied by Student.LoadGradesBuilding.
    /// </summary>
    protected DataTable LoadGrades()
    {
        return Student.LoadGradesBuilding();
    }

    /// <summary>
    /// Reads ISES_WSL from the first row of SequenceNumbers, which therefore needs at least one
    /// row. With increment_num true, it stores the value plus one and returns the new value.
    /// Otherwise it returns the stored value unchanged.
    /// </summary>
    protected int LoadSaveSequence(bool increment_num)
    {
        int sequence = 0;
        string tablename = "SequenceNumbers";
        // The column is read as a whole and converted with Convert.ToInt32, so a null value there
        // throws rather than giving 0.
        sequence = Convert.ToInt32(DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + tablename + ";").Rows[0]["ISES_WSL"]);
        if (increment_num)
        {
            // The UPDATE has no WHERE clause and sets ISES_WSL on every row of the table.
            DataAccess.RunNonQueryTransaction("UPDATE " + tablename + " SET ISES_WSL = " + (sequence + 1) + ";");
            sequence++;
        }

        return sequence;
    }

    /// <summary>
    /// Writes each row of the student table as one CRLF-ended line of quoted fields. It advances
    /// the stored sequence, streams the text as a CSV attachment through a temporary file, and then
    /// ends the response. Page_Load reaches it only through test().
    /// </summary>
    protected void run_print(DataTable dt_students_found)
    {
        string aYearTablename = SqlTableDefinitions.GetAYearTablename("Students");
        _ = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        _ = Lic_Specs.CurrentBuildingSpecs().lic_DistType.PadLeft(2, '0');
        _ = (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(2, '0');
        int buildingNumber = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        _ = ((DropDownList)((ContentPlaceHolder)base.Page.PreviousPage.Master.FindControl("ContentPlaceHolder_main")).FindControl("ddl_grade")).SelectedValue;
        string districtNumber = Lic_Specs.CurrentBuildingSpecs().lic_DistNum.PadLeft(4, '0');
        string buildingCode = "";
        // The building part of the file name is the four-digit building number when the reporting
        // students in this database building share exactly one BuildingNumber. Any other count,
        // including zero, gives "0000".
        if (DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.BuildingNumber FROM " + aYearTablename + " s  WHERE s.DbBuildingNumber=" + buildingNumber + " AND s.IsIncludeInStateReporting=1").Rows.Count == 1)
        {
            buildingCode = buildingNumber.ToString().PadLeft(4, '0');
        }
        else
        {
            buildingCode = "0000";
        }

        DateTime now = DateTime.Now;
        now = now.Date;
        string month = now.Month.ToString().PadLeft(2, '0');
        now = DateTime.Now;
        now = now.Date;
        string day = now.Day.ToString().PadLeft(2, '0');
        now = DateTime.Now;
        now = now.Date;
        // Month and day are padded to two digits and followed by the four-digit year, giving
        // MMDDYYYY.
        string dateStamp = month + day + now.Year;
        int sequenceNumber = LoadSaveSequence(increment_num: false);
        // Example: district 12, building 5 and sequence 42 give "S_0012_0005_" + the date stamp +
        // "_SSL_00042.csv". This matches the sequence written in the file's header row.
        string fileName = "S_" + districtNumber + "_" + buildingCode + "_" + dateStamp + "_SSL_" + sequenceNumber.ToString().PadLeft(5, '0') + ".csv";
        string tempFileName = Path.GetTempFileName();
        StreamWriter streamWriter = new StreamWriter(new FileStream(tempFileName, FileMode.Create));
        _ = new DataTable();
        _ = new DataColumn();
        StringBuilder stringBuilder = new StringBuilder();
        _ = dt_students_found.Columns.Count;
        _ = dt_students_found.Rows.Count;
        int columnCount = dt_students_found.Columns.Count;
        int lineCount = 0;
        // Empty cells in "03" student rows are written as ,"" so every student line has all thirty
        // positions.
        string emptyField = ",\"\"";
        for (int i = 0; i < dt_students_found.Rows.Count; i++)
        {
            for (int j = 0; j < columnCount; j++)
            {
                string cellValue = dt_students_found.Rows[i][j].ToString();
                // Non-empty values are wrapped in double quotes. Every value after the first on a
                // line is preceded by a comma.
                if (cellValue != null && cellValue.Length > 0)
                {
                    // Column 0, Sequence, is set on every row, so each line starts with a quoted
                    // value and no leading comma.
                    if (stringBuilder.Length < 1 || j == 0)
                    {
                        stringBuilder.Append("\"" + Convert.ToString(dt_students_found.Rows[i][j]) + "\"");
                    }
                    else
                    {
                        stringBuilder.Append(",\"" + Convert.ToString(dt_students_found.Rows[i][j]) + "\"");
                    }
                }
                else if (dt_students_found.Rows[i][0].ToString() == "03")
                {
                    stringBuilder.Append(emptyField);
                }
            }

            stringBuilder.Append("\r\n");
            lineCount++;
        }

        string_builder = stringBuilder;
        builder_cnt = lineCount;
        // The stored sequence is advanced only after the text is built and before the file is
        // sent, so the next export gets the next number.
        LoadSaveSequence(increment_num: true);
        streamWriter.Write(stringBuilder.ToString());
        streamWriter.Close();
        FileInfo fileInfo = new FileInfo(tempFileName);
        // Clears anything already buffered so the download holds only the CSV. content-disposition
        // gives the browser the built file name.
        Response.Clear();
        Response.AppendHeader("content-disposition", "attachment;filename=" + fileName);
        Response.ContentType = "application/octet-stream";
        Response.WriteFile(fileInfo.FullName);
        Response.AddHeader("count", lineCount.ToString());
        Response.Flush();
        // The temporary file is removed after Flush has sent its contents. Response.End then stops
        // the page from rendering its own markup after the download.
        fileInfo.Delete();
        Response.End();
    }
}
