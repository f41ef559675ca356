/*
 * Builds a printable report of one or all students. Page_Load reads a student reference and a mode
 * letter (G, S or B) from the query string. LoadGeneralData fills a DataSet with three tables:
 * student general data, contacts, and schedule with grades. It links them by StuRefNum and binds
 * only the student table to rpt_students. For each student row, rpt_students_ItemDataBound binds
 * the contact and schedule repeaters through the two relations and sets placeholder visibility.
 * rpt_schedule_ItemDataBound then hides grade labels per term, and TermAbbrev turns a term code
 * into a short label.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

using DorneNia;
using NorleTro;

using MySql.Data.MySqlClient;

public partial class student_data_print : System.Web.UI.Page
{
    /// <summary>
    /// Shows or hides the page header from the mode letter, then loads data only when both
    /// query-string values are present.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        CurrentUserSettings.GetCurrentUserPriv(8);
        
        string StuRefNum = Request.QueryString["StuRefNum"];
        string dataVal = Request.QueryString["dataVal"];

        // G and B show the header and S hides it; any other value, or none, leaves the header as
        // the markup declares it.
        switch (dataVal)
        {
            case "G":
                ph_student_general_data_header.Visible = true;
                break;
            case "S":
                ph_student_general_data_header.Visible = false;
                break;
            case "B":
                ph_student_general_data_header.Visible = true;
                break;
        }
        
        // A missing reference or mode skips loading, so rpt_students is never bound and the page
        // prints no student rows.
        if (StuRefNum != null && dataVal != null)
        {
            LoadGeneralData(StuRefNum);
        }
    }

    /// <summary>
    /// Gathers, per building, the schedule-with-grades rows and the contact rows, appends them into
    /// two accumulator tables, relates both to the student table and binds it. Its only input is
    /// the reference text; the school year and building come from session and licence helpers.
    /// </summary>
    protected void LoadGeneralData(string StuRefNum)
    {
        long StuRefNumValue;
        // Text that is not a whole number returns here before any query runs, leaving the repeater
        // unbound.
        if (!long.TryParse(StuRefNum, out StuRefNumValue)) return;
        // Rewriting the reference from the parsed value gives it one canonical form: "0042"
        // becomes "42" and "00" becomes "0". That text is pasted into the SQL below and is
        // compared with "0" further down.
        StuRefNum = StuRefNumValue.ToString();

        string StuTableName = SqlTableDefinitions.GetAYearTablename("Students");
        string ConTableName = "Contacts";
        string StuContactRef = "StuContactRef";
        string static_contacttypes = "static_contacttypes";
        string contactphones = "ContactsPhones";
        string static_phonetypes = "static_phonetypes";
        string static_buildings = SqlTableDefinitions.GetAYearTablename("static_buildings");
        string static_gradingschemes = "static_gradingschemes";
        string ScheduleGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        string SysInfoComments = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_Comments");

        long ClientNum = Lic_Specs.GetClientNumAsLong();
        var CurBldgSpecs = Lic_Specs.CurrentBuildingSpecs();
        var CurBldgSpecss  = Lic_Specs.CurrentBuildingSpecs();
        int CurrentYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // Read once, before the building loop, so the same comment-number-to-text lookup serves
        // the schedule rows of every building.
        DataTable dtSysInfoComments = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CommentNumber, Comment FROM " + SysInfoComments + ";");

        MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        //select data from the database
        string theSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
        // The result becomes the "Student" parent table, and its StuRefNum column is the parent
        // key for both relations added later.
        DataTable dtData = Student.LoadStudentGeneralData(StuRefNum, theSQLYear, conn);

        string StuRefNumStr1 = "";
        string StuRefNumStr2 = "";

        // These building-specific names are replaced inside the loop for each building before they
        // are used.
        string Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses");
        string CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections");



        // With reference 0 both filter fragments stay empty, so each building's schedule and
        // contact queries return every student of that building.
        if (StuRefNum == "0")
        {
            StuRefNumStr1 = "";
            StuRefNumStr2 = "";
        }
        else
        {
            // Both fragments begin with AND because they follow the DbBuildingNumber condition.
            // There are two of them because the contact query filters on alias s and the schedule
            // query on alias sg.
            StuRefNumStr1 = "AND s.StuRefNum = " + StuRefNum + " ";
            StuRefNumStr2 = "AND sg.StuRefNum = " + StuRefNum + " ";
        }

        string building_num_sql;
        // Decides which buildings to loop over. A district login with reference 0 takes every row
        // of the buildings table. A district login with one student takes only that student's
        // DbBuildingNumber. Otherwise the query returns a single row holding the current
        // building's number.
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            if (StuRefNum == "0")
            {
                building_num_sql = "SELECT BuildingNumber FROM " + static_buildings + ";";
            }
            else
            {
                building_num_sql = "SELECT DbBuildingNumber AS BuildingNumber FROM " + StuTableName + " WHERE StuRefNum=" + StuRefNum + ";";
            }
        }
        else
        {
            building_num_sql = "SELECT " + Lic_Specs.CurrentBuildingSpecs().lic_Number.ToString() + " AS BuildingNumber;";
        }

        DataTable dt_building_nums = TelmeLio.DataAccess.RunSqlQuerywithDataTable(building_num_sql);
        // Accumulators filled across all buildings; the schedule table takes its schema from the
        // first building's result.
        DataTable dtScheduleData = new DataTable();
        DataTable StuContactData = new DataTable();

        // Each pass resolves the course, section and grade-value tables for that building, because
        // those table names depend on the building number.
        foreach (DataRow row in dt_building_nums.Rows)
        {
            int CurrentBuilding = Convert.ToInt32(row["BuildingNumber"].ToString());
            Courses = SqlTableDefinitions.GetYearAndBuildingNumTablename("Courses", CurrentBuilding);
            CourseSections = SqlTableDefinitions.GetYearAndBuildingNumTablename("CourseSections", CurrentBuilding);

            // The inner join on ScheduleGrades drops students with no schedule rows. The left
            // joins keep grade rows whose course, section or grading scheme is missing, with those
            // columns null. The SPACE() columns only create empty text columns (Comment and the
            // *Ltr letters) for the loop below to fill. IFNULL turns a missing grading scheme into
            // 0.
            DataTable data = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum " +
                    ", c.CourseNum " +
                    ", c.CourseName " +
                    ", cs.sectionid " +
                    ", cs.termcode " +
                    ", cs.period " +
                    ", IFNULL(c.GradingSchemeID,0) AS CourseGradingSchemeID " +
                    ", x.* " +
                    ", sg.ExamGrade, sg.YearGrade, sg.Qtr1Grade, sg.Qtr2Grade, sg.Qtr3Grade, sg.Qtr4Grade, sg.Sem1Grade, sg.Sem2Grade, sg.Tri1Grade, sg.Tri2Grade, sg.Tri3Grade, sg.Hex1Grade, sg.Hex2Grade, sg.Hex3Grade, sg.Hex4Grade, sg.Hex5Grade, sg.Hex6Grade, sg.SummerGrade " +
                    ", sg.TermComment, SPACE(40) AS Comment " +
                    ", SPACE(3) AS ExamLtr, SPACE(3) AS YearLtr, SPACE(3) AS Qtr1Ltr, SPACE(3) AS Qtr2Ltr, SPACE(3) AS Qtr3Ltr, SPACE(3) AS Qtr4Ltr, SPACE(3) AS Sem1Ltr, SPACE(3) AS Sem2Ltr, SPACE(3) AS Tri1Ltr, SPACE(3) AS Tri2Ltr, SPACE(3) AS Tri3Ltr, SPACE(3) AS Hex1Ltr, SPACE(3) AS Hex2Ltr, SPACE(3) AS Hex3Ltr, SPACE(3) AS Hex4Ltr, SPACE(3) AS Hex5Ltr, SPACE(3) AS Hex6Ltr, SPACE(3) AS SummerLtr " +
                "FROM " + StuTableName + " s " +
                    "JOIN " + ScheduleGrades + " sg " +
                        " ON s.StuRefNum=sg.StuRefNum " +
                    "LEFT JOIN " + Courses + " c " +
                        " ON sg.courses=c.coursenum " +
                    "LEFT JOIN " + CourseSections + " cs " +
                        " ON sg.courses=cs.coursenum AND sg.Sections=cs.SectionID " +
                    "LEFT JOIN " + static_gradingschemes + " x " +
                        " ON c.GradingSchemeID=x.GradingSchemeID " +
                " WHERE s.DbBuildingNumber=" + CurrentBuilding.ToString() + " " + StuRefNumStr2 + ";"
                );

            string static_gradevalues = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_GradeValues", CurrentBuilding);
            // Each row maps a stored numeric grade (LineNumber) to its display text (Name); rows
            // without a Name are excluded.
            DataTable dtStaticSGvals = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + static_gradevalues + " WHERE Name IS NOT NULL;");

            int TheTerm = 0;

            for (int rowctr5 = 0; rowctr5 < data.Rows.Count; rowctr5++)
            {
                int tempcomm = Convert.ToInt32(data.Rows[rowctr5]["TermComment"]);
                // A row with an empty TermCode, such as one whose section did not match, keeps
                // blank letters and the 40-space comment.
                if (data.Rows[rowctr5]["TermCode"].ToString() != "")
                {
                    TheTerm = Convert.ToInt32(data.Rows[rowctr5]["TermCode"]);

                    // For every defined grade value, any grade column equal to its LineNumber gets
                    // the Name in the matching *Ltr column. For example, Qtr1Grade 3 and a row
                    // with LineNumber 3 and Name "B" write "B" to Qtr1Ltr. This happens only if
                    // Grades.DisplayOnReportCard(term, 4) is true. The second argument uses the
                    // same codes as TermAbbrev, and the exam letter has no display check. If two
                    // grade-value rows share a LineNumber, the later row wins.
                    for (int rowctr = 0; rowctr < dtStaticSGvals.Rows.Count; rowctr++)
                    {
                        int sg_value = Convert.ToInt32(dtStaticSGvals.Rows[rowctr]["LineNumber"]);
                        string sg_name = dtStaticSGvals.Rows[rowctr]["Name"].ToString();

                        if (Convert.ToInt32(data.Rows[rowctr5]["ExamGrade"]) == sg_value) data.Rows[rowctr5]["ExamLtr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["YearGrade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 1) == true) data.Rows[rowctr5]["YearLtr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Qtr1Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 4) == true) data.Rows[rowctr5]["Qtr1Ltr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Qtr2Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 5) == true) data.Rows[rowctr5]["Qtr2Ltr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Qtr3Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 6) == true) data.Rows[rowctr5]["Qtr3Ltr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Qtr4Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 7) == true) data.Rows[rowctr5]["Qtr4Ltr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Sem1Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 2) == true) data.Rows[rowctr5]["Sem1Ltr"] = sg_name;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Sem2Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 3) == true) data.Rows[rowctr5]["Sem2Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Tri1Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 8) == true) data.Rows[rowctr5]["Tri1Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Tri2Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 9) == true) data.Rows[rowctr5]["Tri2Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Tri3Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 10) == true) data.Rows[rowctr5]["Tri3Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Hex1Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 11) == true) data.Rows[rowctr5]["Hex1Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Hex2Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 12) == true) data.Rows[rowctr5]["Hex2Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Hex3Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 13) == true) data.Rows[rowctr5]["Hex3Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Hex4Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 14) == true) data.Rows[rowctr5]["Hex4Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Hex5Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 15) == true) data.Rows[rowctr5]["Hex5Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["Hex6Grade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 16) == true) data.Rows[rowctr5]["Hex6Ltr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["ExamGrade"]) == sg_value) data.Rows[rowctr5]["ExamLtr"] = sg_name; ;
                        if (Convert.ToInt32(data.Rows[rowctr5]["SummerGrade"]) == sg_value && Grades.DisplayOnReportCard(TheTerm, 35) == true) data.Rows[rowctr5]["SummerLtr"] = sg_name; ;
                    }

                    // Replaces the padded Comment with the text whose CommentNumber equals
                    // TermComment; if nothing matches, the spaces remain.
                    for (int rowctr = 0; rowctr < dtSysInfoComments.Rows.Count; rowctr++)
                    {
                        int comm_number = Convert.ToInt32(dtSysInfoComments.Rows[rowctr]["CommentNumber"]);
                        string comm_text = dtSysInfoComments.Rows[rowctr]["Comment"].ToString();

                        if (tempcomm == comm_number) data.Rows[rowctr5]["Comment"] = comm_text;
                    }
                }
            }

            // Clone copies columns but no rows. Every building's query has the same column list,
            // so the schema taken from the first result fits all later imports.
            if (dtScheduleData.Rows.Count < 1) dtScheduleData = data.Clone();

            foreach (DataRow row1 in data.Rows)
            {
                // ImportRow copies each row with its values into the accumulator, because a row
                // cannot belong to two tables.
                dtScheduleData.ImportRow(row1);
            }

            // Returns one row per student-contact link. The eight left joins on phone ids 1 to 8
            // flatten up to eight phones into the columns Phone1 to Phone8. In MySQL, CONCAT of a
            // missing phone gives NULL, so absent phones print nothing. Address2 is joined with a
            // <br/> tag for HTML output, and the two flags are shown as Y or N.
            DataTable ContactData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                    "s.StuRefNum " +
                    ", scr.FamRefNum" +
                    ", CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName" +
                    ", (CASE WHEN c.Address2 IS NULL THEN c.Address ELSE CONCAT(c.Address,'<br/>',c.Address2) END) AS Address" +
                    ", CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS AddressCSZ" +
                    ", c.Email AS Email1" +
                    ", c.Email2" +
                    ", c.Email3" +
                    ", c.Email4" +
                    ", c.Email5" +
                    ", c.Email6" +
                    ", c.Email7" +
                    ", c.Email8" +
                    ", c.ParentPassword" +
                    ", (CASE WHEN scr.IsIncludeInReports = 1 THEN 'Y' ELSE 'N' END) AS IsIncludeInReports" +
                    ", (CASE WHEN scr.IsIncludeInMailings = 1 THEN 'Y' ELSE 'N' END) AS IsIncludeInMailings" +
                    ", x.ContactTypeDescription " +
                    ", CONCAT(x1.PhoneTypeDescription, ':  ', (CASE WHEN cp1.Description <> '' THEN CONCAT(cp1.Number, ' (', cp1.Description, ')') ELSE cp1.Number END)) AS Phone1" +
                    ", CONCAT(x2.PhoneTypeDescription, ':  ', (CASE WHEN cp2.Description <> '' THEN CONCAT(cp2.Number, ' (', cp2.Description, ')') ELSE cp2.Number END)) AS Phone2" +
                    ", CONCAT(x3.PhoneTypeDescription, ':  ', (CASE WHEN cp3.Description <> '' THEN CONCAT(cp3.Number, ' (', cp3.Description, ')') ELSE cp3.Number END)) AS Phone3" +
                    ", CONCAT(x4.PhoneTypeDescription, ':  ', (CASE WHEN cp4.Description <> '' THEN CONCAT(cp4.Number, ' (', cp4.Description, ')') ELSE cp4.Number END)) AS Phone4" +
                    ", CONCAT(x5.PhoneTypeDescription, ':  ', (CASE WHEN cp5.Description <> '' THEN CONCAT(cp5.Number, ' (', cp5.Description, ')') ELSE cp5.Number END)) AS Phone5" +
                    ", CONCAT(x6.PhoneTypeDescription, ':  ', (CASE WHEN cp6.Description <> '' THEN CONCAT(cp6.Number, ' (', cp6.Description, ')') ELSE cp6.Number END)) AS Phone6" +
                    ", CONCAT(x7.PhoneTypeDescription, ':  ', (CASE WHEN cp7.Description <> '' THEN CONCAT(cp7.Number, ' (', cp7.Description, ')') ELSE cp7.Number END)) AS Phone7" +
                    ", CONCAT(x8.PhoneTypeDescription, ':  ', (CASE WHEN cp8.Description <> '' THEN CONCAT(cp8.Number, ' (', cp8.Description, ')') ELSE cp8.Number END)) AS Phone8" +
                    ", scr.Description " +
                "FROM " + StuTableName + " s " +
                    "JOIN " + StuContactRef + " scr " +
                        "ON s.StuRefNum = scr.StuRefNum " +
                    "JOIN " + ConTableName + " c " +
                        "ON c.FamRefNum = scr.FamRefNum " +
                    "LEFT JOIN " + static_contacttypes + " x " +
                        "ON scr.RecordType = x.ContactType " +
                    "LEFT JOIN " + contactphones + " cp1 " +
                        "ON scr.FamRefNum = cp1.FamRefNum AND cp1.id = 1 " +
                    "LEFT JOIN " + static_phonetypes + " x1 " +
                        "ON cp1.type = x1.phonetype " +
                    "LEFT JOIN " + contactphones + " cp2 " +
                        "ON scr.FamRefNum = cp2.FamRefNum AND cp2.id = 2 " +
                    "LEFT JOIN " + static_phonetypes + " x2 " +
                        "ON cp2.type = x2.phonetype " +
                    "LEFT JOIN " + contactphones + " cp3 " +
                        "ON scr.FamRefNum = cp3.FamRefNum AND cp3.id = 3 " +
                    "LEFT JOIN " + static_phonetypes + " x3 " +
                        "ON cp3.type = x3.phonetype " +
                    "LEFT JOIN " + contactphones + " cp4 " +
                        "ON scr.FamRefNum = cp4.FamRefNum AND cp4.id = 4 " +
                    "LEFT JOIN " + static_phonetypes + " x4 " +
                        "ON cp4.type = x4.phonetype " +
                    "LEFT JOIN " + contactphones + " cp5 " +
                        "ON scr.FamRefNum = cp5.FamRefNum AND cp5.id = 5 " +
                    "LEFT JOIN " + static_phonetypes + " x5 " +
                        "ON cp5.type = x5.phonetype " +
                    "LEFT JOIN " + contactphones + " cp6 " +
                        "ON scr.FamRefNum = cp6.FamRefNum AND cp6.id = 6 " +
                    "LEFT JOIN " + static_phonetypes + " x6 " +
                        "ON cp6.type = x6.phonetype " +
                    "LEFT JOIN " + contactphones + " cp7 " +
                        "ON scr.FamRefNum = cp7.FamRefNum AND cp7.id = 7 " +
                    "LEFT JOIN " + static_phonetypes + " x7 " +
                        "ON cp7.type = x7.phonetype " +
                    "LEFT JOIN " + contactphones + " cp8 " +
                        "ON scr.FamRefNum = cp8.FamRefNum AND cp8.id = 8 " +
                    "LEFT JOIN " + static_phonetypes + " x8 " +
                        "ON cp8.type = x8.phonetype " +
                "WHERE s.DbBuildingNumber = " + CurrentBuilding.ToString() + " " + StuRefNumStr1 + ";"
                );

            // Merge into the initially empty table also brings in the schema. With no primary key,
            // each building's rows are simply appended.
            StuContactData.Merge(ContactData);
        }

        DataSet BigDataSet = new DataSet();

        // The table order matters: later code reaches the tables by the indices 0, 1 and 2, not by
        // name.
        BigDataSet.Tables.Add(dtData);
        BigDataSet.Tables[0].TableName = "Student";
        BigDataSet.Tables.Add(StuContactData);
        BigDataSet.Tables[1].TableName = "Contact";
        BigDataSet.Tables.Add(dtScheduleData);
        BigDataSet.Tables[2].TableName = "Schedule";

        // The relation names "StuRefNum" and "StuRefNum1" are the keys CreateChildView uses in
        // rpt_students_ItemDataBound. By default, adding these relations also adds constraints.
        // StuRefNum must then be unique in Student, and every contact or schedule StuRefNum must
        // exist there, or Add throws.
        DataRelation rel = new DataRelation("StuRefNum", BigDataSet.Tables[0].Columns["StuRefNum"], BigDataSet.Tables[1].Columns["StuRefNum"]);
        DataRelation rel1 = new DataRelation("StuRefNum1", BigDataSet.Tables[0].Columns["StuRefNum"], BigDataSet.Tables[2].Columns["StuRefNum"]);
        BigDataSet.Relations.Add(rel);
        BigDataSet.Relations.Add(rel1);

        // A PasswordsPriv value of 3 replaces every student and parent password with "XXXX". Any
        // other value decrypts the stored non-empty passwords, using a different AES application
        // id for each table. Empty values stay empty.
        if (CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv == 3)
        {
            for (int rowctr = 0; rowctr < BigDataSet.Tables[0].Rows.Count; rowctr++)
            {
                BigDataSet.Tables[0].Rows[rowctr]["StudentPassword"] = "XXXX";
            }
            for (int rowctr = 0; rowctr < BigDataSet.Tables[1].Rows.Count; rowctr++)
            {
                BigDataSet.Tables[1].Rows[rowctr]["ParentPassword"] = "XXXX";
            }
        }
        else
        {
            for (int rowctr = 0; rowctr < BigDataSet.Tables[0].Rows.Count; rowctr++)
            {
                string epwd = BigDataSet.Tables[0].Rows[rowctr]["StudentPassword"].ToString();
                if (epwd != "")
                {
                    string dpwd = AESEncryption.DecryptPassword(epwd, Convert.ToInt16(AESEncryption.AppAESIDs.ParentVue));
                    BigDataSet.Tables[0].Rows[rowctr]["StudentPassword"] = dpwd;
                }
            }
            for (int rowctr = 0; rowctr < BigDataSet.Tables[1].Rows.Count; rowctr++)
            {
                string epwd = BigDataSet.Tables[1].Rows[rowctr]["ParentPassword"].ToString();
                if (epwd != "")
                {
                    string dpwd = AESEncryption.DecryptPassword(epwd, Convert.ToInt16(AESEncryption.AppAESIDs.FamilyVUE));
                    BigDataSet.Tables[1].Rows[rowctr]["ParentPassword"] = dpwd;
                }
            }
        }


        // Only the student table is bound; contacts and schedule reach the page through child
        // views built per item.
        rpt_students.DataSource = BigDataSet.Tables[0].DefaultView;
        rpt_students.DataBind();
    }

    /// <summary>
    /// Runs once per repeater item. For data items it binds the child repeaters and sets label and
    /// placeholder visibility from the building's state and the mode letter.
    /// </summary>
    protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        string dataVal = Request.QueryString["dataVal"];
        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        // Header, footer and separator items carry no DataItem, so they are skipped.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater r1 = (Repeater)e.Item.FindControl("rpt_contacts");
            // The child view holds only the contact rows whose StuRefNum matches this student's
            // row.
            r1.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum");
            r1.DataBind();

            DataView v0 = ((DataRowView)e.Item.DataItem).CreateChildView("StuRefNum1");
            // The SQL returns these columns as termcode and period. The sort still resolves them,
            // because DataTable column lookup falls back to a case-insensitive match. The schedule
            // therefore prints by term and then period.
            v0.Sort = "TermCode, Period";

            Repeater r2 = (Repeater)e.Item.FindControl("rpt_schedule");
            r2.DataSource = v0;
            r2.DataBind();

            PlaceHolder generalSchedulePlaceHolder = (PlaceHolder)e.Item.FindControl("ph_student_schedule_data");
            PlaceHolder generalDataPlaceHolder = (PlaceHolder)e.Item.FindControl("ph_student_general_data");
            PlaceHolder schedulePlaceHolder = (PlaceHolder)e.Item.FindControl("ph_schedule_data");
            Label lbl_state_id = (Label)e.Item.FindControl("lbl_state_id");
            Label lbl_state_id2 = (Label)e.Item.FindControl("lbl_state_id2");

            // MN and the five listed states show the state ID labels with different captions; any
            // other state hides both labels.
            if (state == "MN")
            {
                lbl_state_id.Visible = true;
                lbl_state_id.Text = "MARSS ID - ";
                lbl_state_id2.Visible = true;
            }
            else if (state == "IA" || state == "WI" || state == "NE" || state == "MO" || state == "KS")
            {
                lbl_state_id.Visible = true;
                lbl_state_id.Text = "State ID # - ";
                lbl_state_id2.Visible = true;
            }
            else
            {
                lbl_state_id.Visible = false;
                lbl_state_id2.Visible = false;
            }

            // G shows only general data, S shows both schedule blocks, and B shows general data
            // plus the schedule. Other values leave the markup defaults.
            switch (dataVal)
            {
                case "G":
                    generalDataPlaceHolder.Visible = true;
                    generalSchedulePlaceHolder.Visible = false;
                    schedulePlaceHolder.Visible = false;
                    break;
                case "S":
                    generalDataPlaceHolder.Visible = false;
                    generalSchedulePlaceHolder.Visible = true;
                    schedulePlaceHolder.Visible = true;
                    break;
                case "B":
                    generalDataPlaceHolder.Visible = true;
                    generalSchedulePlaceHolder.Visible = false;
                    schedulePlaceHolder.Visible = true;
                    break;
            }
        }
    }

    /// <summary>
    /// Hides each grade label of a schedule row whose column Grades.DisplayOnStudentDataPrint
    /// rejects for that term and grading scheme. Labels are never turned on here, so shown columns
    /// keep their markup visibility.
    /// </summary>
    protected void rpt_schedule_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            DataRowView rv = e.Item.DataItem as DataRowView;
            int TermCode;
            // An empty TermCode, for example from an unmatched section, becomes 0 before the
            // display checks.
            if (rv["TermCode"].ToString() == "")
            {
                TermCode = 0;
            }
            else
            {
                TermCode = Convert.ToInt32(rv["TermCode"].ToString());
            }

            // This value is never null, because the schedule query wraps it in IFNULL(...,0).
            int CourseGradingSchemeID = Convert.ToInt32(rv["CourseGradingSchemeID"].ToString());

            // The middle argument is a column code in the same numbering as TermAbbrev: 1 year,
            // 2–3 semesters, 4–7 quarters, 8–10 trimesters, 11–16 hexters, and 35 summer.
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 1, CourseGradingSchemeID)) ((Label)e.Item.FindControl("YR")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 4, CourseGradingSchemeID)) ((Label)e.Item.FindControl("Q1")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 5, CourseGradingSchemeID)) ((Label)e.Item.FindControl("Q2")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 6, CourseGradingSchemeID)) ((Label)e.Item.FindControl("Q3")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 7, CourseGradingSchemeID)) ((Label)e.Item.FindControl("Q4")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 2, CourseGradingSchemeID)) ((Label)e.Item.FindControl("S1")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 3, CourseGradingSchemeID)) ((Label)e.Item.FindControl("S2")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 8, CourseGradingSchemeID)) ((Label)e.Item.FindControl("T1")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 9, CourseGradingSchemeID)) ((Label)e.Item.FindControl("T2")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 10, CourseGradingSchemeID)) ((Label)e.Item.FindControl("T3")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 11, CourseGradingSchemeID)) ((Label)e.Item.FindControl("H1")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 12, CourseGradingSchemeID)) ((Label)e.Item.FindControl("H2")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 13, CourseGradingSchemeID)) ((Label)e.Item.FindControl("H3")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 14, CourseGradingSchemeID)) ((Label)e.Item.FindControl("H4")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 15, CourseGradingSchemeID)) ((Label)e.Item.FindControl("H5")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 16, CourseGradingSchemeID)) ((Label)e.Item.FindControl("H6")).Visible = false;
            if (!Grades.DisplayOnStudentDataPrint(TermCode, 35, CourseGradingSchemeID)) ((Label)e.Item.FindControl("Smr")).Visible = false;
        }
    }

    /// <summary>
    /// Takes a raw field value as object so DBNull can be passed in, and returns a short term
    /// label.
    /// </summary>
    protected string TermAbbrev(object termcode)
    {
        string termname = "--";
        int termcode1 = 0;

        // Prefixing "0" makes empty text parse as 0, and "5" becomes "05", then 5, then "Q2".
        // DBNull skips the parse and leaves 0.
        if (!Convert.IsDBNull(termcode)) termcode1 = Convert.ToInt32("0" + termcode.ToString());

        switch (termcode1)
        {
            case 1:
                termname = "Yr";
                break;
            case 2:
                termname = "S1";
                break;
            case 3:
                termname = "S2";
                break;
            case 4:
                termname = "Q1";
                break;
            case 5:
                termname = "Q2";
                break;
            case 6:
                termname = "Q3";
                break;
            case 7:
                termname = "Q4";
                break;
            case 8:
                termname = "T1";
                break;
            case 9:
                termname = "T2";
                break;
            case 10:
                termname = "T3";
                break;
            case 11:
                termname = "H1";
                break;
            case 12:
                termname = "H2";
                break;
            case 13:
                termname = "H3";
                break;
            case 14:
                termname = "H4";
                break;
            case 15:
                termname = "H5";
                break;
            case 16:
                termname = "H6";
                break;
            // Code 17 gives the same "Yr" label as code 1.
            case 17:
                termname = "Yr";
                break;
            case 35:
                termname = "Smr";
                break;
            // Zero, null and any unlisted code print as two spaces.
            default:
                termname = "  ";
                break;
        }

        return termname;
    }
}
