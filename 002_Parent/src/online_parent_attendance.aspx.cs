/*
 * Shows a signed-in parent the period-by-period attendance of one of their children, who is chosen
 * from a drop-down of the parent's students. On first load the family number and the student list
 * are read and kept in ViewState. Page_Load and the drop-down's change handler both call
 * CheckAccess first, which reads the building's attendance switch, and run attendence_report only
 * when it is on. attendence_report queries attendance days, contacts and student details, adds CSS
 * visibility columns for ten period slots, links the tables by StuRefNum in a DataSet and binds a
 * nested repeater. Absence and tardy totals are counted in memory by return_Attendence_Count
 * during item binding, using a period count that attendence_report stores beforehand, and labels
 * are switched to Spanish after binding when the language is "es".
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Data;
using System.Linq;
using TelmeLio;
using LantaVo;
using PrireTia;
using NorleTro;

public partial class online_parent_attendance : System.Web.UI.Page
{
    /// <summary>
    /// Language code of the parent, kept in ViewState so it survives postbacks. Reads return an
    /// empty string, never null, before it is set. Any value other than "en" makes the page call
    /// TranslateLanguage, which only has Spanish text.
    /// </summary>
    public string parent_language
    {
        get { return (string)ViewState["parent_language"] ?? string.Empty; }
        set { ViewState["parent_language"] = value; }
    }

    /// <summary>
    /// Family reference number of the signed-in parent, held in ViewState and empty until the first
    /// load sets it. attendence_report passes it through SqlNumber before putting it in SQL, so a
    /// non-numeric value becomes 0.
    /// </summary>
    public string str_fam_refnum
    {
        get { return (string)ViewState["str_fam_refnum"] ?? string.Empty; }
        set { ViewState["str_fam_refnum"] = value; }
    }

    /// <summary>
    /// Students of the parent as loaded on the first request, stored in ViewState so drop-down
    /// postbacks can filter it without reloading. It is null until Page_Load sets it. CheckAccess
    /// and attendence_report both look up the selected student's building here.
    /// </summary>
    public DataTable studentsOfParent
    {
        get
        {
            if (ViewState["studentsOfParent"] != null)
                return (DataTable)ViewState["studentsOfParent"];
            else
                return null;
        }
        set { ViewState["studentsOfParent"] = value; }
    }

    /// <summary>
    /// The master page can only be chosen in PreInit or earlier, so the mobile or desktop layout is
    /// picked here, before the page's controls are built from it.
    /// </summary>
    protected void Page_PreInit(object sender, EventArgs e)
    {
        if (PrireTia.Common.DetermineMobile())
            this.Page.MasterPageFile = "~/Mobile.master";
        else
            this.Page.MasterPageFile = "~/ZENRETIX_online_parent.master";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Everything below runs once. On postbacks the ViewState properties and control state
        // carry the values, and the drop-down handler rebuilds the report.
        if (!IsPostBack)
        {
            parent_language = Language.GetDefaultLanguage();

            str_fam_refnum = Parent.GetOnlineParentRefNum();
            // includeHighSchool is false, so high-school students are left out of both the
            // drop-down and the lookups made from this table.
            studentsOfParent = Parent.GetOnlineParentStudents(includeHighSchool: false);

            // Each item shows FullName and carries StuRefNum as its value. With no explicit
            // selection a DropDownList treats its first item as selected, so CheckAccess and
            // attendence_report read that student through SelectedValue.
            ddl_student_names.DataTextField = "FullName";
            ddl_student_names.DataValueField = "StuRefNum";
            ddl_student_names.DataSource = studentsOfParent;
            ddl_student_names.DataBind();

            // Defaults to the report area, which CheckAccess may swap for the no-access message.
            // With no students CheckAccess is never called, so the report area stays visible but
            // empty.
            ph_access.Visible = true;
            ph_no_access.Visible = false;

            if (studentsOfParent.Rows.Count > 0)
            {
                // The shared visibility columns must exist before attendence_report merges them
                // into its tables.
                LoadVisiTable();
                if (CheckAccess())
                {
                    attendence_report();
                }
            }

            // Translation runs after binding because it rewrites labels inside the repeater items
            // that the bind creates.
            if (parent_language != "en")
                TranslateLanguage();

            // Marks the update panel for refresh so the newly bound content is rendered in a
            // partial postback.
            update_panel_main.Update();
        }
    }

    //check setting of attendence being turned on or off
    protected bool CheckAccess()
    {
        // The selected value must match a StuRefNum row in studentsOfParent. Otherwise the filter
        // expression or the [0] index below throws. Only the first matching row and the first
        // admin row are read.
        string studentRefNum = ddl_student_names.SelectedValue;
        // DataTable.Select filter expression, e.g. a selected value of 42 gives "StuRefNum = 42".
        string sql_where = "StuRefNum = " + studentRefNum;
        DataRow[] studentDataRow = studentsOfParent.Select(sql_where);

        string dbBuildingNumString = studentDataRow[0]["DbBuildingNumber"].ToString();
        DataTable dt_adminRoom = Parent.LoadAdminInfo(dbBuildingNumString);
        // Convert.ToBoolean accepts a bool or numeric column value. A DBNull value here throws
        // InvalidCastException.
        bool result = Convert.ToBoolean(dt_adminRoom.Rows[0]["IsAttendanceCheck"]);

        // The return value tells callers whether to build the report at all. The print button is
        // enabled only when the report area is shown.
        if (result)
        {
            ph_access.Visible = true;
            ph_no_access.Visible = false;
            btn_Print.Enabled = true;
        } else
        {
            ph_access.Visible = false;
            ph_no_access.Visible = true;
            btn_Print.Enabled = false;
        }

        return result;
    }

    //visibility data table - assigning Visiblitiy for number of periods
    private static DataTable visibleTable = new DataTable();

    /// <summary>
    /// Adds the ten string columns isVisible0 to isVisible9 to the static visibleTable, which holds
    /// no rows and is used here only as a schema merged into other tables. Because it is static,
    /// every page instance in the application shares it, so the column-count check makes the
    /// columns get added once and later calls add nothing.
    /// </summary>
    protected void LoadVisiTable()
    {
        if (visibleTable.Columns.Count < 1)
        {
            // Column k later holds the CSS visibility of period slot k, so the order of the Add
            // calls below fixes which index stands for which period.
            DataColumn isVisible0 = new DataColumn("isVisible0");
            DataColumn isVisible1 = new DataColumn("isVisible1");
            DataColumn isVisible2 = new DataColumn("isVisible2");
            DataColumn isVisible3 = new DataColumn("isVisible3");
            DataColumn isVisible4 = new DataColumn("isVisible4");
            DataColumn isVisible5 = new DataColumn("isVisible5");
            DataColumn isVisible6 = new DataColumn("isVisible6");
            DataColumn isVisible7 = new DataColumn("isVisible7");
            DataColumn isVisible8 = new DataColumn("isVisible8");
            DataColumn isVisible9 = new DataColumn("isVisible9");

            isVisible0.DataType = System.Type.GetType("System.String");
            isVisible1.DataType = System.Type.GetType("System.String");
            isVisible2.DataType = System.Type.GetType("System.String");
            isVisible3.DataType = System.Type.GetType("System.String");
            isVisible4.DataType = System.Type.GetType("System.String");
            isVisible5.DataType = System.Type.GetType("System.String");
            isVisible6.DataType = System.Type.GetType("System.String");
            isVisible7.DataType = System.Type.GetType("System.String");
            isVisible8.DataType = System.Type.GetType("System.String");
            isVisible9.DataType = System.Type.GetType("System.String");

            visibleTable.Columns.Add(isVisible0);
            visibleTable.Columns.Add(isVisible1);
            visibleTable.Columns.Add(isVisible2);
            visibleTable.Columns.Add(isVisible3);
            visibleTable.Columns.Add(isVisible4);
            visibleTable.Columns.Add(isVisible5);
            visibleTable.Columns.Add(isVisible6);
            visibleTable.Columns.Add(isVisible7);
            visibleTable.Columns.Add(isVisible8);
            visibleTable.Columns.Add(isVisible9);
        }
    }


    /// <summary>
    /// Number of period slots to show, SchoolPeriods plus one, set by attendence_report. It is a
    /// per-request instance field starting at 0, so the visibility loops and
    /// return_Attendence_Count rely on attendence_report having set it first. With 0, every slot is
    /// hidden and no codes are counted.
    /// </summary>
    private Int32 number_of_unique_periods_in_day;

    /// <summary>
    /// Turns a value into an integer literal for SQL. "00042" becomes "42", while "", null or "12a"
    /// become "0", so the report then matches no student or family.
    /// </summary>
    private static string SqlNumber(string value)
    {
        long number;
        return long.TryParse(value, out number) ? number.ToString() : "0";
    }

    /// <summary>
    /// Builds the report for the selected student. It resolves the year and building table names,
    /// reads the period count and runs three queries: attendance per day, contacts, and student
    /// details. It then appends visibility columns, joins the tables in a DataSet by StuRefNum and
    /// binds rpt_student_parent, whose ItemDataBound fills the child repeaters. studentsOfParent
    /// and visibleTable must already be set up.
    /// </summary>
    protected void attendence_report()
    {
        //table names
        String dt_students = SqlTableDefinitions.GetAYearTablename("Students");
        String dt_contacts = "Contacts";
        String dt_contactlink = "StuContactRef";
        String dt_days = SqlTableDefinitions.GetAYearTablename("DayNames");
        String dt_phones = "ContactsPhones";
        String dt_amcodes = "static_attendanceampmcodes";

        //order statement for the data sets
        string sql_order;

        // Sorts by last name with apostrophes removed (the SQL literal '''' is one single quote),
        // then by first and middle names. Every query below aliases its students table as s, so
        // this suffix fits all of them.
        sql_order = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";

        string periods;

        // Both numbers pass through SqlNumber because they are concatenated straight into the SQL
        // text below.
        string studentRefNum = SqlNumber(ddl_student_names.SelectedValue);
        string famRefNum = SqlNumber(str_fam_refnum);

        //getting the db values
        string sql_where = "StuRefNum = " + ddl_student_names.SelectedValue;
        // The building number of the selected student picks the per-building reason, admin and
        // attendance tables. Only the first matching row is used.
        DataRow[] dr_School = studentsOfParent.Select(sql_where);

        //initializing the building DB tables
        string dt_reasons = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", Convert.ToInt16(dr_School[0]["DbBuildingNumber"]));
        string dt_adminInfo = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", Convert.ToInt16(dr_School[0]["DbBuildingNumber"]));
        string dt_attendance = SqlTableDefinitions.GetYearAndBuildingNumTablename("PeriodAttendance", Convert.ToInt16(dr_School[0]["DbBuildingNumber"]));

        //setting the day names in a variable from the admin directory
        DataTable dt_adminRoom = DataAccess.RunSqlQuerywithDataTable("SELECT r.SchoolPeriods FROM " + dt_adminInfo + " r ");
        // If the admin table returns no row, the period count keeps its current value (0 on a new
        // request) and every period column ends up hidden.
        if (dt_adminRoom.Rows.Count > 0)
        {
            periods = dt_adminRoom.Rows[0].ItemArray.GetValue(0).ToString();
            // Example: SchoolPeriods 6 gives 7, so slots 0 to 6 are shown and 7 to 9 hidden. A
            // non-numeric value makes Convert.ToInt32 throw.
            number_of_unique_periods_in_day = Convert.ToInt32(periods) + 1;
        }


        //*****************StudentDataTable*******************//


        //getting code definitions per structure
        DataTable dt_attendCodes = DataAccess.RunSqlQuerywithDataTable(
                     "SELECT DISTINCT " +
                        "s.StudentID , " +
                        "s.StuRefNum , " +
                        "CONCAT(" +
                            "SUBSTRING(DayName(DayDate),1,3), " +
                            "' ', " +
                            "DATE_FORMAT(DayDate, '%m/%d/%Y')" +
                        ") AS Day , " +
                        "CONCAT(" +
                            "s.LastName, " +
                            "', ', " +
                            "s.FirstName, " +
                            "' ', " +
                            "IFNULL(s.MiddleName, '')) AS FullNameLF , " +
                        "Grade , " +
                        " x0.AmPmDescription AS 0_code_desc , " +
                        " x1.AmPmDescription AS 1_code_desc , " +
                        " x2.AmPmDescription AS 2_code_desc , " +
                        " x3.AmPmDescription AS 3_code_desc , " +
                        " x4.AmPmDescription AS 4_code_desc , " +
                        " x5.AmPmDescription AS 5_code_desc , " +
                        " x6.AmPmDescription AS 6_code_desc , " +
                        " x7.AmPmDescription AS 7_code_desc , " +
                        " x8.AmPmDescription AS 8_code_desc , " +
                        " x9.AmPmDescription AS 9_code_desc , " +
                        " res0.LineNumber AS 0_reason , " +
                        " res1.LineNumber AS 1_reason , " +
                        " res2.LineNumber AS 2_reason , " +
                        " res3.LineNumber AS 3_reason , " +
                        " res4.LineNumber AS 4_reason , " +
                        " res5.LineNumber AS 5_reason , " +
                        " res6.LineNumber AS 6_reason , " +
                        " res7.LineNumber AS 7_reason , " +
                        " res8.LineNumber AS 8_reason , " +
                        " res9.LineNumber AS 9_reason " +
                    " FROM "
                        + dt_attendance + " a " +
                      "LEFT JOIN "
                        + dt_students + " s "
                           + "ON a.StuRefNum = s.StuRefNum " +

                        "LEFT JOIN "
                        + dt_days + " d "
                           + "ON a.DayNum = d.DayNumber " +

                        "LEFT JOIN "
                        + dt_reasons + " res0 "
                            + "ON a.Per00Reason = res0.LineNumber " +
                        "LEFT JOIN "
                        + dt_reasons + " res1 "
                           + "ON a.Per01Reason = res1.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res2 " +
                            "ON a.Per02Reason = res2.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res3 " +
                            "ON a.Per03Reason = res3.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res4 " +
                            "ON a.Per04Reason = res4.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res5 " +
                            "ON a.Per05Reason = res5.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res6 " +
                            "ON a.Per06Reason = res6.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res7 " +
                            "ON a.Per07Reason = res7.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res8 " +
                           "ON a.Per08Reason = res8.LineNumber " +
                        "LEFT JOIN " + dt_reasons + " res9 " +
                            "ON a.Per09Reason = res9.LineNumber " +

                         "LEFT JOIN " + dt_amcodes + " x0 " +
                            "ON a.Per00AttendCode = x0.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x1 " +
                            "ON a.Per01AttendCode = x1.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x2 " +
                            "ON a.Per02AttendCode = x2.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x3 " +
                            "ON a.Per03AttendCode = x3.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x4 " +
                            "ON a.Per04AttendCode = x4.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x5 " +
                           "ON a.Per05AttendCode = x5.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x6 " +
                            "ON a.Per06AttendCode = x6.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x7 " +
                            "ON a.Per07AttendCode = x7.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x8 " +
                            "ON a.Per08AttendCode = x8.AmPmCode " +
                        "LEFT JOIN " + dt_amcodes + " x9 " +
                            "ON a.Per09AttendCode = x9.AmPmCode " +

                        "WHERE " +
                        "(x0.AmPmCode <> 0 OR x1.AmPmCode <> 0 OR x2.AmPmCode <> 0 OR x3.AmPmCode <> 0 OR x4.AmPmCode <> 0 OR x5.AmPmCode <> 0 OR x6.AmPmCode <> 0 OR x7.AmPmCode <> 0 OR x8.AmPmCode <> 0 OR x9.AmPmCode <> 0) "
                        + "AND " +
                        "s.IncludeInAttendance = 1 " +
                        "AND s.StuRefNum = " + studentRefNum + " " +
                        sql_order
                );

        //vaildates data to determine if the panel should be shown
        if (dt_attendCodes.Rows.Count > 0)
        {
            // The query above returns one row per attendance day in a fixed column order:
            // StudentID, StuRefNum, Day, FullNameLF and Grade, then 0_code_desc to 9_code_desc at
            // indexes 5 to 14 and 0_reason to 9_reason at 15 to 24. A day is kept only if at least
            // one period's joined code is non-zero. A period with no matching code gives a NULL
            // description. The panel is shown once at least one row exists.
            pnl_data.Visible = true;
        }

        //gets the unqiue reasons in the columns 
        DataTable dt_attendCodes_footer = LoadReasons(dt_attendCodes, Convert.ToInt16(dr_School[0]["DbBuildingNumber"]));

        //Bind the data to the gvColumns GridView
        gv_footer.DataSource = dt_attendCodes_footer;
        // The footer grid lists each reason number used in these rows with its text, as returned
        // by LoadReasons. Its header row is translated in gv_footer_RowDataBound.
        gv_footer.DataBind();



        //*****************ContactsDataTable*******************//


        //gets the contact data
        DataTable dt_Contact = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT " +
                        "s.StuRefNum , " +
                        "c.FamRefNum , " +
                        "CONCAT(c.FirstName, ' ', c.LastName) AS ContactName , " +
                        "c.Address , " +
                        "c.Address2 , " +
                        "p.number AS Phone , " +
                        "CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CityStateZip " +
                    "FROM "
                        + dt_contactlink + " sc " +
                            "JOIN " + dt_contacts + " c " +
                            "ON c.FamRefNum = sc.FamRefNum " +
                            "JOIN " + dt_students + " s " +
                            "ON sc.StuRefNum = s.StuRefNum " +
                        "LEFT JOIN " + dt_phones + " p "
                        + "ON p.famrefnum = c.famrefnum " +
                        "AND p.id = (SELECT id FROM " + dt_phones + " WHERE famrefnum = c.famrefnum ORDER BY `Rank`,id LIMIT 1) " +
                        "WHERE " +
                        "s.IncludeInAttendance = 1 " +
                        "AND sc.RecordType = 1 " +
                        "AND sc.FamRefNum = " + famRefNum + " AND s.StuRefNum = " + studentRefNum + " " +
                        sql_order
                );


        //*****************StudentDataTableAtt*******************//


        //gets unique Student details for each row in the student attendance data table
        //this allows us to use the look back attendanceData set and then determine the visibility of those row

        DataTable dt_studentDataTable = DataAccess.RunSqlQuerywithDataTable(
                   "SELECT " +
                       "CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum , " +
                       "s.StudentID , " +
                       "s.FirstName , " +
                       "s.LastName , " +
                       "CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName , " +
                       "Date_Format(DateOfBirth, '%m/%d/%Y') AS DateOfBirth , " +
                       "s.Grade , " +
                        "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup , " +
                       "s.Homeroom " +
                   "FROM "
                       + dt_contactlink + " sc " +
                           "JOIN " + dt_contacts + " c " +
                           "ON c.FamRefNum = sc.FamRefNum " +
                           "JOIN " + dt_students + " s " +
                           "ON sc.StuRefNum = s.StuRefNum " +
                       "WHERE " +
                       "s.IncludeInAttendance = 1 " +
                       "AND sc.RecordType = 1 " +
                       "AND sc.FamRefNum = " + famRefNum + " AND s.StuRefNum = " + studentRefNum + " " +
                       sql_order
               );

        //assign visibility to what is needed in the sudent data table
        dt_studentDataTable.Merge(visibleTable);
        // Merge appends the ten isVisible columns after the query's own columns, so Columns.Count
        // - 10 is the index of isVisible0. For example, the nine student columns become 19, and
        // isVisible0 sits at index 9.
        int count_of_columns_that_wont_be_adjusted = dt_studentDataTable.Columns.Count - 10;
        // Each row gets "visibility: visible;" for slots below the period count and "visibility:
        // hidden;" for the rest. With 7 periods, slots 7, 8 and 9 are hidden.
        for (int c = 0; c < dt_studentDataTable.Rows.Count; c++)
        {
            for (int a = 0; a <= 9; a++)
            {
                if (a < number_of_unique_periods_in_day)
                {
                    dt_studentDataTable.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: visible;");
                }
                else
                    dt_studentDataTable.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: hidden;");
            }
        }


        //*****************AttendanceDataTablePer*******************//


        dt_attendCodes.Merge(visibleTable);
        // Same offset rule for the attendance rows: 25 query columns plus 10 puts isVisible0 at
        // index 25, so the code and reason columns keep their indexes 5 to 24.
        count_of_columns_that_wont_be_adjusted = dt_attendCodes.Columns.Count - 10;
        for (int c = 0; c < dt_attendCodes.Rows.Count; c++)
        {
            for (int a = 0; a <= 9; a++)
            {
                if (a < number_of_unique_periods_in_day)
                {
                    dt_attendCodes.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: visible;");
                }
                else
                    dt_attendCodes.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: hidden;");
            }
        }


        //*****************AttendanceDataTableCount*******************//


        //same as attendance but with abs/tdy counter on it - we're just adding the previous data tables code + abs tdy values - and its messy
        DataTable dt_attendCount = return_Attendence_Count(dt_attendCodes.AsDataView());

        //assign visibility to what is needed in the attendance counts table
        dt_attendCount.Merge(visibleTable);
        // dt_attendCount already carries these columns from return_Attendence_Count, so this merge
        // adds none. The offset stays 12, the index of isVisible0 after StuRefNum, Totals and Per0
        // to Per9.
        count_of_columns_that_wont_be_adjusted = dt_attendCount.Columns.Count - 10;
        for (int c = 0; c < dt_attendCount.Rows.Count; c++)
        {
            for (int a = 0; a <= 9; a++)
            {
                if (a < number_of_unique_periods_in_day)
                {
                    dt_attendCount.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: visible;");
                }
                else
                    dt_attendCount.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: hidden;");
            }
        }



        //*****************DataSet*******************//

    
        //combing the 4 data tables into a data set
        DataSet dataSet = new DataSet();

        // Table order matters because the relations below and the repeater bind address the tables
        // by index 0 to 3.
        dataSet.Tables.Add(dt_studentDataTable);
        dataSet.Tables[0].TableName = "Student";
        // Contact rows are every contact of RecordType 1 linking this family and student. Each
        // carries the phone with the lowest Rank, then lowest id. Because of the LEFT JOIN, a
        // contact with no phone still appears, with a NULL Phone.
        dataSet.Tables.Add(dt_Contact);
        dataSet.Tables[1].TableName = "Contact";
        dataSet.Tables.Add(dt_attendCodes);
        dataSet.Tables[2].TableName = "Attendance";
        dataSet.Tables.Add(dt_attendCount);
        dataSet.Tables[3].TableName = "count";

        //Declare DataRelation
        DataRelation dataRelation1, dataRelation2, dataRelation3;
        // Each relation links Student.StuRefNum to the same column of a child table. The student
        // query casts StuRefNum to a signed integer because DataRelation requires parent and child
        // columns of one type. The false argument creates no unique or foreign-key constraints, so
        // duplicate keys or child rows without a student do not throw.
        dataRelation1 = new DataRelation("StuRefNum1", dataSet.Tables[0].Columns["StuRefNum"], dataSet.Tables[1].Columns["StuRefNum"], false);
        dataRelation2 = new DataRelation("StuRefNum2", dataSet.Tables[0].Columns["StuRefNum"], dataSet.Tables[2].Columns["StuRefNum"], false);
        dataRelation3 = new DataRelation("StuRefNum3", dataSet.Tables[0].Columns["StuRefNum"], dataSet.Tables[3].Columns["StuRefNum"], false);

        //Add DataRelation in DataSet instance
        dataSet.Relations.Add(dataRelation1);
        dataSet.Relations.Add(dataRelation2);
        dataSet.Relations.Add(dataRelation3);


        //*****************Bind to repeater*******************//


        //Bind the data to the main repeater
        rpt_student_parent.DataSource = dataSet.Tables[0].DefaultView;
        // Binding the student view raises rpt_student_parent_ItemDataBound once per student, which
        // fills the contact and attendance child repeaters through these relations.
        rpt_student_parent.DataBind();

        ph_student_output.Visible = true;
        update_panel_main.Update();
    }

    /// <summary>
    /// Runs for every item of an attendance child repeater. By the time the footer is bound, Items
    /// already holds all data items, so a count below 1 means the student has no attendance rows
    /// and the no-data label is shown.
    /// </summary>
    protected void rpt_attendance_child_ItemBound(Object sender, RepeaterItemEventArgs e)
    {
        if (((Repeater)sender).Items.Count < 1)
        {
            if (e.Item.ItemType == ListItemType.Footer)
            {
                // FindControl returns null when the footer has no such label. Setting Visible on
                // null then throws, and the empty catch absorbs it, so nothing is shown.
                try
                {
                    ((Label)e.Item.FindControl("lbl_no_data_s")).Visible = true;
                }
                catch
                {
                    //controled
                }
            }
        }
    }


    /// <summary>
    /// Fills the child repeaters of one student item. Header and footer items carry no data item,
    /// hence the item-type test. Contacts come straight from the StuRefNum1 child view. The
    /// attendance child view is both bound as a table and passed to return_Attendence_Count, so the
    /// totals cover only this student's days.
    /// </summary>
    protected void rpt_student_parent_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {

            // Populate contact repeater
            ((Repeater)e.Item.FindControl("rpt_contact_child")).DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            ((Repeater)e.Item.FindControl("rpt_contact_child")).DataBind();


            //we need to convert this child view into a data table, so we can loop through its rows
            //this allows us to compute the number i.e. count (student.periodDataFromPeriodTable)

            DataView dataView_attend = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum2");
            DataTable dataTabletoEditAttStudent = dataView_attend.ToTable();

            //gets attendance count data table
            DataTable dt_attendCount = return_Attendence_Count(dataView_attend);

            //Bind the data to the repeater           
            ((Repeater)e.Item.FindControl("rpt_attendance_childAtt")).DataSource = dt_attendCount;
            ((Repeater)e.Item.FindControl("rpt_attendance_childAtt")).DataBind();


            //Bind the data to the repeater       
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataSource = dataTabletoEditAttStudent;
            ((Repeater)e.Item.FindControl("rpt_attendance_child")).DataBind();


            ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum3");
        }
    }



    /// <summary>
    /// Returns the reason number and text for every reason used in the given attendance rows; the
    /// result feeds the footer legend. With no rows it runs no query and returns an empty table
    /// with no columns.
    /// </summary>
    protected DataTable LoadReasons(DataTable dt_attendance_ToLookAt, Int16 dbBuildingNum)
    {
        string reasonBuilding = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Reasons", dbBuildingNum);

        DataTable dt_reason = new DataTable();
        if (dt_attendance_ToLookAt.Rows.Count > 0)
        {
            List<string> allColumns = new List<string>();

            foreach (DataRow dr_School in dt_attendance_ToLookAt.Rows)
            {
                // Reads the ten reason columns of each day. DBNull reasons read as empty strings.
                allColumns.Add(dr_School["0_reason"].ToString());
                allColumns.Add(dr_School["1_reason"].ToString());
                allColumns.Add(dr_School["2_reason"].ToString());
                allColumns.Add(dr_School["3_reason"].ToString());
                allColumns.Add(dr_School["4_reason"].ToString());
                allColumns.Add(dr_School["5_reason"].ToString());
                allColumns.Add(dr_School["6_reason"].ToString());
                allColumns.Add(dr_School["7_reason"].ToString());
                allColumns.Add(dr_School["8_reason"].ToString());
                allColumns.Add(dr_School["9_reason"].ToString());
            }
            // Distinct keeps one copy of each value in first-seen order, e.g. 3, 3, 5 become 3, 5.
            // Join then turns that list into the text "3, 5" for the IN clause.
            List<string> uniqueColumns = allColumns.Distinct().ToList();
            string uniqueColumnsString = string.Join(", ", uniqueColumns.ToArray());

            // Only reasons with non-empty text are returned, sorted by number, with LineNumber
            // selected before Reasons.
            dt_reason = DataAccess.RunSqlQuerywithDataTable("SELECT LineNumber, Reasons FROM " + reasonBuilding + " WHERE Reasons IS NOT NULL AND Reasons <> '' AND LineNumber IN (" + uniqueColumnsString.ToString() + ") ORDER BY LineNumber;");
        }
        return dt_reason;
    }

    /// <summary>
    /// Builds a totals table for the given attendance rows with one row per category: Abs Ex, Abs
    /// Unex, Tdy Ex and Tdy Unex. Each row holds StuRefNum, the label in Totals, a count per period
    /// in Per0 to Per9, and the ten visibility columns. Counting is done in memory from the code
    /// descriptions and covers only the first number_of_unique_periods_in_day periods.
    /// </summary>
    protected DataTable return_Attendence_Count(DataView dv_attend)
    {
        DataTable datatable_to_edit = new DataTable();

        // The column order is fixed: StuRefNum at 0, Totals at 1, and Per0 to Per9 at 2 to 11.
        // Period j is therefore counted in column j + 2.
        DataColumn column_StuRefNum = new DataColumn("StuRefNum");
        DataColumn column_details = new DataColumn("Totals");
        DataColumn col_Per_0 = new DataColumn("Per0");
        DataColumn col_Per_1 = new DataColumn("Per1");
        DataColumn col_Per_2 = new DataColumn("Per2");
        DataColumn col_Per_3 = new DataColumn("Per3");
        DataColumn col_Per_4 = new DataColumn("Per4");
        DataColumn col_Per_5 = new DataColumn("Per5");
        DataColumn col_Per_6 = new DataColumn("Per6");
        DataColumn col_Per_7 = new DataColumn("Per7");
        DataColumn col_Per_8 = new DataColumn("Per8");
        DataColumn col_Per_9 = new DataColumn("Per9");

        column_StuRefNum.DataType = System.Type.GetType("System.Int64");
        column_details.DataType = System.Type.GetType("System.String");
        col_Per_0.DataType = System.Type.GetType("System.Int64");
        col_Per_1.DataType = System.Type.GetType("System.Int64");
        col_Per_2.DataType = System.Type.GetType("System.Int64");
        col_Per_3.DataType = System.Type.GetType("System.Int64");
        col_Per_4.DataType = System.Type.GetType("System.Int64");
        col_Per_5.DataType = System.Type.GetType("System.Int64");
        col_Per_6.DataType = System.Type.GetType("System.Int64");
        col_Per_7.DataType = System.Type.GetType("System.Int64");
        col_Per_8.DataType = System.Type.GetType("System.Int64");
        col_Per_9.DataType = System.Type.GetType("System.Int64");

        // Counts start at 0, so the first match for a period is read as 0 and stored as 1.
        col_Per_0.DefaultValue = 0;
        col_Per_1.DefaultValue = 0;
        col_Per_2.DefaultValue = 0;
        col_Per_3.DefaultValue = 0;
        col_Per_4.DefaultValue = 0;
        col_Per_5.DefaultValue = 0;
        col_Per_6.DefaultValue = 0;
        col_Per_7.DefaultValue = 0;
        col_Per_8.DefaultValue = 0;
        col_Per_9.DefaultValue = 0;


        datatable_to_edit.Columns.Add(column_StuRefNum);
        datatable_to_edit.Columns.Add(column_details);
        datatable_to_edit.Columns.Add(col_Per_0);
        datatable_to_edit.Columns.Add(col_Per_1);
        datatable_to_edit.Columns.Add(col_Per_2);
        datatable_to_edit.Columns.Add(col_Per_3);
        datatable_to_edit.Columns.Add(col_Per_4);
        datatable_to_edit.Columns.Add(col_Per_5);
        datatable_to_edit.Columns.Add(col_Per_6);
        datatable_to_edit.Columns.Add(col_Per_7);
        datatable_to_edit.Columns.Add(col_Per_8);
        datatable_to_edit.Columns.Add(col_Per_9);

        // The view is copied to a table so its rows can be read by column index.
        DataTable dataTabletoEditAttStudent = dv_attend.ToTable();
        //gets all attend values and incremnts the value for each row.. no need to go to database.
        datatable_to_edit.Rows.Add(datatable_to_edit.NewRow());


        // One row is always added before this check. With no attendance rows, the table keeps that
        // single row with zero counts and no label or StuRefNum, and the counting loop does
        // nothing. Otherwise three more rows are added, and all four get a label and the StuRefNum
        // of the first row. Both callers pass rows filtered to one student.
        if (dv_attend.Count > 0)
        {
            Int64 count_student = Convert.ToInt64(dataTabletoEditAttStudent.Rows[0]["StuRefNum"]);

            datatable_to_edit.Rows.Add(datatable_to_edit.NewRow());
            datatable_to_edit.Rows.Add(datatable_to_edit.NewRow());
            datatable_to_edit.Rows.Add(datatable_to_edit.NewRow());

            datatable_to_edit.Rows[0].SetField(1, "Abs Ex");
            datatable_to_edit.Rows[1].SetField(1, "Abs Unex");
            datatable_to_edit.Rows[2].SetField(1, "Tdy Ex");
            datatable_to_edit.Rows[3].SetField(1, "Tdy Unex");

            datatable_to_edit.Rows[0].SetField(0, count_student);
            datatable_to_edit.Rows[1].SetField(0, count_student);
            datatable_to_edit.Rows[2].SetField(0, count_student);
            datatable_to_edit.Rows[3].SetField(0, count_student);
        }



        // For each day, periods are checked in order from 0 up to the period count. Column j + 5
        // holds period j's code description, so period 3 is read from column 8.
        for (int i = 0; i < dv_attend.Count; i++)
        {
            //for each day in    
            DataRow datarow = dataTabletoEditAttStudent.Rows[i];
            string asd = "";
            for (int j = 0; j < number_of_unique_periods_in_day; j++)
            {
                try
                {
                    // A NULL description gives null and ends the scan of that day, so later
                    // periods of the same day are not counted. A column that is not a string, or
                    // one past the last column, throws and likewise ends the scan.
                    asd = Convert.ToString(datarow.Field<string>(j + 5));
                    if (asd == null)
                        break;
                }
                catch
                {
                    break;

                }
                //if we found the correct attend code it needs to look in the datatable we are building 
                //using the column number of the current dataarrow... and the day
                if (asd.CompareTo("Abs E") == 0)
                {
                    Boolean is_out_of_range = true;
                    Int64 col_updated = 0;
                    try
                    {
                        // Field<Int64> throws when the cell cannot be read as Int64, such as
                        // DBNull. The catch then stores 1 as the first count instead of
                        // incrementing.
                        col_updated = datatable_to_edit.Rows[0].Field<Int64>(j + 2);
                    }
                    catch
                    {

                        datatable_to_edit.Rows[0].SetField((j + 2), 1L);
                        is_out_of_range = false;

                    }
                    if (is_out_of_range)
                    {
                        col_updated = col_updated + 1;
                        datatable_to_edit.Rows[0].SetField((j + 2), col_updated);
                    }
                }

                // Same read, increment and write steps as for Abs E, applied to the Abs U row.
                if (asd.CompareTo("Abs U") == 0)
                {
                    Boolean is_out_of_range = true;
                    Int64 col_updated = 0;
                    try
                    {
                        col_updated = datatable_to_edit.Rows[1].Field<Int64>(j + 2);
                    }
                    catch
                    {

                        datatable_to_edit.Rows[1].SetField((j + 2), 1L);
                        is_out_of_range = false;

                    }
                    if (is_out_of_range)
                    {
                        col_updated = col_updated + 1;
                        datatable_to_edit.Rows[1].SetField((j + 2), col_updated);
                    }
                }
                // Same steps again, for the Tdy E row.
                if (asd.CompareTo("Tdy E") == 0)
                {
                    Boolean is_out_of_range = true;
                    Int64 col_updated = 0;
                    try
                    {
                        col_updated = datatable_to_edit.Rows[2].Field<Int64>(j + 2);
                    }
                    catch
                    {

                        datatable_to_edit.Rows[2].SetField((j + 2), 1L);
                        is_out_of_range = false;

                    }
                    if (is_out_of_range)
                    {
                        col_updated = col_updated + 1;
                        datatable_to_edit.Rows[2].SetField((j + 2), col_updated);
                    }
                }

                // Same steps again, for the Tdy U row.
                if (asd.CompareTo("Tdy U") == 0)
                {
                    Boolean is_out_of_range = true;
                    Int64 col_updated = 0;
                    try
                    {
                        col_updated = datatable_to_edit.Rows[3].Field<Int64>(j + 2);
                    }
                    catch
                    {

                        datatable_to_edit.Rows[3].SetField((j + 2), 1L);
                        is_out_of_range = false;

                    }
                    if (is_out_of_range)
                    {
                        col_updated = col_updated + 1;
                        datatable_to_edit.Rows[3].SetField((j + 2), col_updated);
                    }
                }


            }


        }
        //assign visibility to what is needed in the attendance counts table
        datatable_to_edit.Merge(visibleTable);
        // The new table has 12 columns, so after the merge isVisible0 is at index 12. Every row
        // gets the visibility strings, including the lone row of an empty result.
        int count_of_columns_that_wont_be_adjusted = datatable_to_edit.Columns.Count - 10;
        for (int c = 0; c < datatable_to_edit.Rows.Count; c++)
        {
            for (int a = 0; a <= 9; a++)
            {
                if (a < number_of_unique_periods_in_day)
                {
                    datatable_to_edit.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: visible;");
                }
                else
                    datatable_to_edit.Rows[c].SetField((a + count_of_columns_that_wont_be_adjusted), "visibility: hidden;");
            }
        }

        return datatable_to_edit;
    }

    /// <summary>
    /// On a postback from the drop-down, the report is rebuilt only when the newly selected
    /// student's building has attendance turned on; otherwise CheckAccess itself shows the
    /// no-access message. studentsOfParent comes back from ViewState, and the period count is
    /// recomputed inside attendence_report.
    /// </summary>
    protected void ddl_student_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (CheckAccess())
        {
            attendence_report();
            if (parent_language != "en")
                TranslateLanguage();
        }

        update_panel_main.Update();
    }

    /// <summary>
    /// Replaces fixed English texts with Spanish after binding; languages other than es leave them
    /// unchanged. When the student repeater has items, the labels of its first item are rewritten.
    /// Otherwise only the print button and the no-access message change.
    /// </summary>
    protected void TranslateLanguage()
    {
        if (rpt_student_parent.Controls.Count > 0)
        {
            // Controls[0] is the repeater's first item. FindControl called on its first child
            // looks names up in that child's naming container, so these labels resolve within that
            // first item only.
            Label lbl_student = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_student");
            Label lbl_grade = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_grade");
            Label lbl_birthdate = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_birthdate");
            Label lbl_contact = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_Contact");
            Label lbl_periods = (Label)rpt_student_parent.Controls[0].Controls[0].FindControl("lbl_periods");
            Repeater rpt_attendance_child = (Repeater)rpt_student_parent.Controls[0].Controls[0].FindControl("rpt_attendance_child");
            // The last control of the first student's attendance repeater is read, which is where
            // a footer item sits, and lbl_no_data_s is looked up inside it.
            Label lbl_no_data_s = (Label)rpt_attendance_child.Controls[rpt_attendance_child.Controls.Count - 1].Controls[0].FindControl("lbl_no_data_s");

            if (parent_language == "es")
            {
                btn_Print.Text = "Imprimir";
                lbl_student.Text = "Estudiante:";
                lbl_grade.Text = "Grado:";
                lbl_birthdate.Text = "Fecha de nacimiento:";
                lbl_contact.Text = "Contactos:";
                lbl_periods.Text = "Períodos por día";
                lbl_no_data_s.Text = "No hay ausencias o tardanzas de este estudiante.";
            }
        }
        else if (parent_language == "es")
        {
            btn_Print.Text = "Imprimir";
            lbl_no_access.Text = "Esta característica se ha deshabilitado en el edificio de este estudiante.";
        }
    }

    /// <summary>
    /// Translates the first two header cells of the reason legend grid for Spanish; data rows keep
    /// the numbers and texts from the query.
    /// </summary>
    protected void gv_footer_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.Header)
        {
            if (parent_language != "en")
            {
                if (parent_language == "es")
                {
                    e.Row.Cells[0].Text = "Código";
                    e.Row.Cells[1].Text = "Razón";
                }
            }
        }
    }
}
