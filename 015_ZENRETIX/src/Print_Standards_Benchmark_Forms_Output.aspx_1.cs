/*
 * Turns a student selection made on the page into one SQL query that returns a student master
 * table, and turns report template placeholders such as "<<Grade>>" or "<<Course Grade>>" into
 * display text for one student at a time. GetMasterStudentTable asks GetSQLFilter for a WHERE
 * fragment and an ORDER BY clause built from the selection controls, and ToSqlNumber makes every
 * user-entered number in them a plain numeric literal or NULL. GetDisplayText then maps each
 * placeholder to a helper. Each helper reads the current student key _stuRefNum and class-level
 * tables or caches (_dtStudents, _dtAttendance, dt_course_info, _dsContacts, _dsCustomStuData,
 * _dsSiblings), or queries the database directly. Those fields must already hold the current
 * student and loaded data before GetDisplayText is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Data;
using MySql.Data.MySqlClient;
using System.Web.UI.HtmlControls;
using System.Globalization;
using iTextSharp.text;
using iTextSharp.text.pdf;
using VelleLor;

public partial class print_standards_benchmark_forms_output : System.Web.UI.Page
{
    #region Methods

    /// <summary>
    /// Builds and runs a single query with one row per student and mailing contact in the current
    /// building. Each contact comes from the left-joined contact subquery, so a student with two
    /// matching contacts appears twice, and a student with none still appears once with null
    /// contact columns.
    /// </summary>
    protected DataTable GetMasterStudentTable()
    {
        string studenttable = SqlTableDefinitions.GetAYearTablename("Students");
        string kindergartentable = "static_kindergartengroups";
        string teachertable = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        string languageNcesTable = "static_languages_nces";
        string languageIsoTable = "static_languages_iso";
        string contactOtherTable = "StuContactRefOther";
        string lunchtable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string contactRefTable = "StuContactRef";
        string contactsTable = "Contacts";

        string SQLFilter = "";
        string OrderBy = "";
        // SQLFilter starts with "AND" and is appended after the building condition. OrderBy ends
        // the statement. If the selection mode matches no case, both stay empty and every student
        // in the building is returned unsorted.
        GetSQLFilter(out SQLFilter, out OrderBy);

        string languageJoin = "";
        string languageColumns = "";
        // Iowa buildings read the student's primary language from the ISO code table. Every other
        // state uses the NCES table. Both branches give the columns the same aliases, PriL_Num and
        // PriL_Txt, so consumers of the table need not know which table was used.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            languageJoin = " LEFT JOIN " + languageIsoTable + " s3 ON s.LanguageISO = s3.LanguageCodeISO ";
            languageColumns = " ,s3.LanguageCodeISO AS PriL_Num, s3.LanguageNameISO AS PriL_Txt ";
        }
        else
        {
            languageJoin = " LEFT JOIN " + languageNcesTable + " s3 ON s.LanguageNCES = s3.LanguageCodeNCES ";
            languageColumns = " ,s3.LanguageCodeNCES AS PriL_Num, s3.LanguageNameNCES AS PriL_Txt ";
        }

        // Limits contacts to records with IsIncludeInMailings = 1, RecordType = 1 and IsUsed = 1.
        // The subquery is later left-joined on StuRefNum under the alias scr, which supplies the
        // contact name and email columns.
        string contactSql = "SELECT scr2.StuRefNum , scr2.FamilyNumber , scr2.IsIncludeInMailings , scr2.RecordType , scr2.IsUsed , c.* " +
            "FROM " + studenttable + " s2 " +
            "JOIN " + contactRefTable + " scr2 ON s2.StuRefNum = scr2.StuRefNum " +
            "JOIN " + contactsTable + " c ON scr2.FamRefNum = c.FamRefNum " +
            "WHERE scr2.IsIncludeInMailings = 1 AND scr2.RecordType = 1 AND scr2.IsUsed = 1 ";

        // The state ID column name is chosen from the school specs stored in the session, so the
        // StateID alias can point at different student columns depending on those specs.
        string stateIDColumn = DalmeVia.Utilities.getStateIDColumn((Lic_Specs_thread_safe.SchoolSpecsData[])HttpContext.Current.Session["Specs"]);

        // Several columns are reshaped for display. GradeName shows the kindergarten group
        // description when Grade is 0. The ethnicity flags map 2 to "Y", 1 to "N" and anything
        // else to blank. LunchStatus maps P, R and F to words and defaults to "Paid", even for a
        // missing lunch row. ContactEmailSent, ContactReason, StudentEmailSent and StudentReason
        // are constant columns: zeros and 40-space strings.
        string strSQL = "" +
            "SELECT scr.FamRefNum " +
            ", scr.FamilyNumber " +
            ", s.StuRefNum " +
            ", DATE_FORMAT(s.DateOfBirth, '%m/%d/%Y') AS BirthDate " +
            ", s.BuildingNumber AS Building " +
            ", s.BusNumber AS Bus " +
            ", s.LockerNumber as Locker " +
            ", s.LockerCombination AS Combination" +
            ", s.Grade " +
            ", CAST((CASE WHEN s.Grade = 0 THEN kg.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS GradeName " +
            ", CONCAT(s.LastName, ', ', s.FirstName) AS LFName " +
            ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, ''), ' ', IFNULL(s.SuffixName, '')) AS LFMName " +
            ", CONCAT(s.LegalLastName, ', ', s.LegalFirstName, ' ', IFNULL(s.LegalMiddleName, ''), ' ', IFNULL(s.LegalSuffixName, '')) AS LegalName " +
            ", scro.MarssAlternateID AS ID " +
            ", s.StudentID AS StudentID " +
            ", s.ResidentStatus AS ResidentStatus " +
            ", s.Gender AS Sex " +
            ", s.SocialSecurityNumber AS SSN " +
            ", s.Transported AS Transported ," + stateIDColumn + " AS StateID" +
            ", s.Race AS Ethnicity " +
            ", s.County " +
            ", s.ResidentDistrict AS ResidentDist " +
            ", t.Teacher AS Advisor " +
            ", t.Email AS AdvisorEmail " +
            ", s.IsMember " + languageColumns +
            ", scro.Comments AS Comment " +
            ", scro.EmailAddress AS StudentEmail1 " +
            ", scro.EmailAddress2 AS StudentEmail2 " +
            ", DATE_FORMAT(scro.GraduationDate, '%m/%d/%Y') AS GradDate " +
            ", scro.BirthCountry AS BirthCountry " +
            ", scro.Birthplace AS Birthplace " +
            ", DATE_FORMAT(scro.EntryDateDistrict, '%m/%d/%Y') AS EntryDtDist " +
            ", DATE_FORMAT(scro.EntryDateSchool, '%m/%d/%Y') AS EntryDtSch " +
            ", scro.LastSchoolAttended AS LastSchAttend " +
            ", (CASE WHEN scro.EthnicityIndian = 2 THEN 'Y' WHEN scro.EthnicityIndian = 1 THEN 'N' ELSE '' END) AS AmInd " +
            ", (CASE WHEN scro.EthnicityAsian = 2 THEN 'Y' WHEN scro.EthnicityAsian = 1 THEN 'N' ELSE '' END) AS Asian " +
            ", (CASE WHEN scro.EthnicityBlack = 2 THEN 'Y' WHEN scro.EthnicityBlack = 1 THEN 'N' ELSE '' END) AS Black " +
            ", (CASE WHEN scro.EthnicityPacificIslander = 2 THEN 'Y' WHEN scro.EthnicityPacificIslander = 1 THEN 'N' ELSE '' END) AS PacIsl " +
            ", (CASE WHEN scro.EthnicityHispanic = 2 THEN 'Y' WHEN scro.EthnicityHispanic = 1 THEN 'N' ELSE '' END) AS Hisp " +
            ", (CASE WHEN scro.EthnicityWhite = 2 THEN 'Y' WHEN scro.EthnicityWhite = 1 THEN 'N' ELSE '' END) AS White " +
            ", (CASE WHEN sl.LunchStatus = 'P' THEN 'Paid' WHEN sl.LunchStatus = 'R' THEN 'Reduced' WHEN sl.LunchStatus = 'F' THEN 'Free' ELSE 'Paid' END) AS LunchStatus " +
            ", scr.FirstName AS ContactFirstName " +
            ", scr.LastName AS ContactLastName " +
            ", CONCAT(scr.LastName, ', ', scr.FirstName) AS ContactName " +
            ", scr.Email AS ContactEmail1 " +
            ", scr.Email2 AS ContactEmail2 " +
            ", scr.Email3 AS ContactEmail3 " +
            ", scr.Email4 AS ContactEmail4 " +
            ", scr.Email5 AS ContactEmail5 " +
            ", scr.Email6 AS ContactEmail6 " +
            ", scr.Email7 AS ContactEmail7 " +
            ", scr.Email8 AS ContactEmail8 " +
            ", 0 AS ContactEmailSent " +
            ", SPACE(40) AS ContactReason " +
            ", 0 AS StudentEmailSent " +
            ", SPACE(40) AS StudentReason " +
            ", s.PhotoFilePath " +
            "FROM " + studenttable + " s " +
            "LEFT JOIN " + teachertable + " t ON s.Homeroom = t.TeacherNumber " + languageJoin +
            "LEFT JOIN " + contactOtherTable + " scro ON s.StuRefNum = scro.StuRefNum " +
            "LEFT JOIN " + kindergartentable + " kg ON kg.KindergartenGroupType = s.KindergartenGroup " +
            "LEFT JOIN " + lunchtable + " sl ON s.StuRefNum = sl.StuRefNum " +
            "LEFT JOIN (" + contactSql + ") scr ON s.StuRefNum = scr.StuRefNum " +
            "WHERE s.DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " + SQLFilter + OrderBy;

        // The query ends with the ORDER BY from GetSQLFilter, which carries its own semicolon.
        return TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
    }

    /// <summary>
    /// Turns user text into a SQL numeric literal, so only digits, a sign, a decimal point or an
    /// exponent reach the statement. For example, " 4387 " gives "4387" and "1e3" gives "1000",
    /// while "", "abc" or "4387;" give "NULL".
    /// </summary>
    private static string ToSqlNumber(string value)
    {
        decimal number;
        // Parsing uses the invariant culture, so "12.5" parses the same on any server locale, and
        // a comma-decimal input such as "12,5" does not parse as 12.5.
        if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            return number.ToString(CultureInfo.InvariantCulture);
        return "NULL";
    }

    /// <summary>
    /// Reads the selection radio list and returns a WHERE fragment starting with "AND" plus a
    /// matching ORDER BY clause. S selects a student ID range, R an explicit student list, G a
    /// grade range and A a homeroom range.
    /// </summary>
    protected void GetSQLFilter(out string SQLFilter, out string OrderBy)
    {
        // Any value other than S, R, G or A leaves both outputs empty.
        string selection_mode = ((RadioButtonList)cph.FindControl("rbl_select")).SelectedValue;

        SQLFilter = "";
        OrderBy = "";

        switch (selection_mode)
        {
            case "S":
                {
                    //Selection by student ID.
                    string startID;
                    string endID;

                    // A blank box becomes "NULL" through ToSqlNumber, and a SQL BETWEEN with a
                    // NULL bound matches no rows, so both ID boxes must be filled for any student
                    // to be selected.
                    startID = ((TextBox)cph.FindControl("txt_student_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_from")).Text.Trim();
                    endID = ((TextBox)cph.FindControl("txt_student_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_student_to")).Text.Trim();
                    SQLFilter = "AND s.StudentID BETWEEN " + ToSqlNumber(startID) + " AND " + ToSqlNumber(endID) + " ";
                    // REPLACE strips apostrophes from the last name before sorting, so "O'Neil"
                    // sorts as "ONeil" rather than ahead of other names.
                    OrderBy = " ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    break;
                }
            case "R":
                {
                    // Selection by student range.
                    //This has to be sorted based on the user input of student ID like 4387, 7772, 5668                   

                    string stuid;
                    string stuids = "";
                    // Each list item value is converted with ToSqlNumber and joined with commas.
                    // For example, items 4387, 7772 and 5668 give "4387,7772,5668," before the
                    // trailing comma is removed.
                    ListBox LB_Student = ((ListBox)cph.FindControl("lbox_student_sub"));
                    if (LB_Student.Items.Count > 0)
                    {
                        for (int a = 0; a < LB_Student.Items.Count; a++)
                        {
                            stuid = ToSqlNumber(LB_Student.Items[a].Value);
                            stuids = stuids + stuid + ",";
                        }
                    }

                    //remove the extra character ','
                    stuids = stuids.Remove(stuids.Length - 1, 1);

                    // Non-numeric items appear as NULL inside the IN list. NULL never equals a
                    // StudentID, so those items select nothing.
                    SQLFilter = "AND s.StudentID IN (" + stuids + ") ";
                    // FIND_IN_SET returns each StudentID's 1-based position in the comma list.
                    // With "4387,7772,5668", the students come back in that entered order rather
                    // than by ID.
                    OrderBy = "ORDER BY FIND_IN_SET(s.StudentID, '" + stuids + "');";

                    break;
                }
            case "G":
                {
                    // Selection by grade.
                    string gradeFrom = ((DropDownList)cph.FindControl("ddl_grade_from")).SelectedValue;
                    string gradeTo = ((DropDownList)cph.FindControl("ddl_grade_to")).SelectedValue;

                    // Mix of Kindergarten and standard grades
                    if (gradeFrom.Contains("K") && gradeTo.Contains("K"))
                    {
                        // Kindergarten dropdown values carry "K" first, and only the single
                        // character after it is kept as the KindergartenGroup number. For example,
                        // "K3" gives "3". Two-digit group numbers would be cut to their first
                        // digit.
                        string gradefrom = gradeFrom.Substring(1, 1);
                        string gradeto = gradeTo.Substring(1, 1);
                        // When the range starts at a nonzero group and ends at "K0", group 0 is
                        // treated as the end of the kindergarten span. For example, "K3" to "K0"
                        // selects grade 0 students in group 0 or in groups 3 through 6.
                        if (gradefrom != "0" && gradeto == "0")
                        {
                            // special case for Baby K and Pre K
                            SQLFilter += "AND (s.KindergartenGroup = 0 OR s.KindergartenGroup BETWEEN " + ToSqlNumber(gradefrom) + " AND 6) AND s.Grade = 0 ";
                        }
                        else
                        {
                            // For both ends nonzero, or both zero, the range is used directly. For
                            // example, "K2" to "K4" selects grade 0 students with
                            // KindergartenGroup 2, 3 or 4.
                            SQLFilter += "AND s.KindergartenGroup BETWEEN " + ToSqlNumber(gradefrom) + " AND " + ToSqlNumber(gradeto) + " AND s.Grade = 0 ";
                        }
                    }
                    else if (gradeFrom.Contains("K") && !gradeTo.Contains("K"))
                    {
                        // Start with a Kindergarten choice
                        string gradefrom = gradeFrom.Substring(1, 1);
                        // A range that starts in kindergarten and ends at a numbered grade
                        // combines a kindergarten part with grades 1 through the chosen grade.
                        if (gradefrom != "0")
                        {
                            // For a nonzero start such as "K4" to "3", this selects grade 0
                            // students in groups 4 through 6 or group 0, plus grades 1 to 3.
                            SQLFilter += "AND (((s.KindergartenGroup BETWEEN " + ToSqlNumber(gradefrom) + " AND 6 AND s.Grade = 0) OR (s.KindergartenGroup = 0 AND s.Grade = 0)) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(gradeTo) + ")) ";
                        }
                        else
                        {
                            // For a "K0" start, only kindergarten group 0 joins grades 1 through
                            // the chosen grade.
                            SQLFilter += "AND ((s.KindergartenGroup = " + ToSqlNumber(gradefrom) + " AND s.Grade = 0) OR (s.Grade BETWEEN 1 AND " + ToSqlNumber(gradeTo) + ")) ";
                        }
                    }
                    else
                    {
                        // For plain numeric grades, for example "1" to "5", this is a simple Grade
                        // BETWEEN 1 AND 5. A start numbered grade with a "K" end falls here too,
                        // and ToSqlNumber turns the "K" value into NULL.
                        SQLFilter += "AND s.Grade BETWEEN " + ToSqlNumber(gradeFrom) + " AND " + ToSqlNumber(gradeTo) + " ";
                    }
                    // Grade selections are grouped by grade first, then by name with apostrophes
                    // ignored.
                    OrderBy = " ORDER BY s.Grade, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    break;
                }
            case "A":
                {
                    // Selection by advisor.
                    string advisorFrom;
                    string advisorTo;
                    advisorFrom = ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_from")).Text.Trim();
                    advisorTo = ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim() == "" ? "" : ((TextBox)cph.FindControl("txt_advisor_to")).Text.Trim();
                    // Advisor bounds are homeroom numbers compared with s.Homeroom. The results
                    // are ordered by the joined teacher's name, which requires the teacher join
                    // alias t in GetMasterStudentTable.
                    SQLFilter = "AND s.Homeroom BETWEEN " + ToSqlNumber(advisorFrom) + " AND " + ToSqlNumber(advisorTo) + " ";
                    OrderBy = " ORDER BY t.Teacher, REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;";
                    break;
                }
        }
    }

    /// <summary>
    /// Resolves one template node to text by dispatching on the placeholder in node.Type. Unknown
    /// placeholders come back wrapped in parentheses, for example "(&lt;&lt;Foo&gt;&gt;)", so they
    /// stay visible on the printed form.
    /// </summary>
    protected string GetDisplayText(SnBReportNodes stunode)
    {
        string nodetype = stunode.Type;
        int customFieldNum = 0;
        string strTmp;

        // A node such as "<<Custom Field 12>>" is reduced to the number 12 and then renamed to the
        // shared "<<Custom Field>>" case, so one switch branch serves every custom field.
        if (nodetype.IndexOf("<<Custom Field ") == 0)
        {
            nodetype = nodetype.Replace("<<Custom Field ", "");
            nodetype = nodetype.Replace(">>", "");
            try
            {
                // If the text between the markers is not an integer, an alert script is registered
                // for the page and customFieldNum stays 0. The node still resolves through
                // GetCustomField with field number 0.
                customFieldNum = Convert.ToInt32(nodetype);
            }
            catch (Exception ex)
            {
                System.Web.UI.ScriptManager.RegisterClientScriptBlock(HttpContext.Current.Handler as Page, typeof(Page), "alertScript", "<script language='javascript'>alert('There was an error in the processing of this page. " + ex.Message + "'); </script>", false);
            }
            nodetype = "<<Custom Field>>";
        }

        strTmp = "";
        switch (nodetype)
        {
            case "<<Current Date>>":
                {
                    strTmp = System.DateTime.Now.ToShortDateString();
                    break;
                }
            case "<<School Year>>":
                {
                    strTmp = PrireTia.Common.GetTwoPartSchoolYear();
                    break;
                }
            case "<<Student ID>>":
                {
                    strTmp = GetDisplayString("StudentID");
                    break;
                }
            case "<<Name (L,F)>>":
                {
                    strTmp = GetDisplayString("LFName");
                    break;
                }
            case "<<Name (L,FM)>>":
                {
                    strTmp = GetDisplayString("LFMName");
                    break;
                }
            case "<<Legal Name>>":
                {
                    // Users whose SensitivePriv is 3 get an empty legal name instead of the stored
                    // value.
                    if (CurrentUserSettings.GetCurrentUserSettings().SensitivePriv == 3)
                        strTmp = "";
                    else
                        strTmp = GetDisplayString("LegalName");
                    break;
                }
            case "<<Grade>>":
                {
                    strTmp = GetDisplayString("GradeName");
                    break;
                }
            case "<<Sex>>":
                {
                    strTmp = GetDisplayString("Sex");
                    break;
                }
            case "<<Locker>>":
                {
                    strTmp = GetDisplayString("Locker");
                    break;
                }
            case "<<Bus #>>":
                {
                    strTmp = GetDisplayString("Bus");
                    break;
                }
            case "<<Birth Date>>":
                {
                    strTmp = GetDisplayString("BirthDate");
                    break;
                }
            case "<<Soc Sec #>>":
                {
                    strTmp = GetDisplayString("SSN");
                    break;
                }
            case "<<State ID>>":
                {
                    strTmp = GetDisplayString("StateID");
                    break;
                }
            case "<<Building #>>":
                {
                    strTmp = GetDisplayString("Building");
                    break;
                }
            case "<<Resident Dist>>":
                {
                    // Iowa buildings take the resident district and county from
                    // GetIowaEnrollmentHistory. Other states read the ResidentDist and County
                    // columns of the master student table.
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                        strTmp = GetIowaEnrollmentHistory("ResidentDistrict");
                    else
                        strTmp = GetDisplayString("ResidentDist");
                    break;
                }
            case "<<Height>>":
                {
                    // Height and Weight each run their own query against the health history, so a
                    // form with both placeholders queries twice per student.
                    strTmp = GetHealthDisplayString("Height");
                    break;
                }
            case "<<Weight>>":
                {
                    strTmp = GetHealthDisplayString("Weight");
                    break;
                }
            case "<<Advisor>>":
                {
                    strTmp = GetDisplayString("Advisor");
                    break;
                }
            case "<<Advisor Email>>":
                {
                    strTmp = GetDisplayString("AdvisorEmail");
                    break;
                }
            case "<<County>>":
                {
                    if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
                        strTmp = GetIowaEnrollmentHistory("ResidentCounty");
                    else
                        strTmp = GetDisplayString("County");
                    break;
                }
            // All six benchmark and standard placeholders go to GetStdBenValue with the whole
            // node, which carries the details needed to pick the value.
            case "<<Benchmark>>":
                {
                    strTmp = GetStdBenValue(stunode);
                    break;
                }
            case "<<Benchmark Result>>":
                {
                    strTmp = GetStdBenValue(stunode);
                    break;
                }
            case "<<Benchmark Comment>>":
                {
                    strTmp = GetStdBenValue(stunode);
                    break;
                }
            case "<<Standard>>":
                {
                    strTmp = GetStdBenValue(stunode);
                    break;
                }
            case "<<Standard Result>>":
                {
                    strTmp = GetStdBenValue(stunode);
                    break;
                }
            case "<<Standard Comment>>":
                {
                    strTmp = GetStdBenValue(stunode);
                    break;
                }
            case "<<Course Name>>":
                {
                    strTmp = GetClassNameDisplayText(stunode);
                    break;
                }
            // Course Teacher, Course Grade and Course Comment share one helper.
            // GetClassGradeDisplayText switches again on node.Type to choose the column.
            case "<<Course Teacher>>":
                {
                    strTmp = GetClassGradeDisplayText(stunode);
                    break;
                }
            case "<<Course Grade>>":
                {
                    strTmp = GetClassGradeDisplayText(stunode);
                    break;
                }
            case "<<Course Comment>>":
                {
                    strTmp = GetClassGradeDisplayText(stunode);
                    break;
                }
            case "<<Attendance>>":
                {
                    // The node supplies the absence or tardy choice, the excused choice and the
                    // term code, which GetAttendanceField turns into a row name and a column name.
                    strTmp = GetAttendanceField(stunode.AttAbsChoice, stunode.AttExcChoice, stunode.AttTerm);
                    break;
                }
            case "<<Custom Field>>":
                {
                    strTmp = GetCustomField(customFieldNum);
                    break;
                }
            case "<<Test Name>>":
                {
                    // Test Name and Test Score share GetTestNameString, which tells them apart by
                    // node.Type.
                    strTmp = GetTestNameString(stunode);
                    break;
                }
            case "<<Test Score>>":
                {
                    strTmp = GetTestNameString(stunode);
                    break;
                }
            case "<<Siblings>>":
                {
                    strTmp = GetSiblings();
                    break;
                }
            default:
                {
                    strTmp = "(" + nodetype + ")";
                    break;
                }
        }

        return strTmp;
    }


    /// <summary>
    /// Finds one attendance figure for the current student in _dtAttendance. The absent/tardy and
    /// excused choices pick the row by RowName, and the term code picks the column. For example,
    /// "Tardy", "Unex", "Q2" reads column Qtr2 of the row named "Tdy Un".
    /// </summary>
    protected string GetAttendanceField(string abschc, string excchc, string term)
    {
        string select = "";
        string ret = "";
        string theColumn = "";
        // "Present" ignores the excused choice. An unrecognised combination leaves select empty,
        // so the row filter asks for RowName ''.
        switch (abschc)
        {
            case "Absent":
                {
                    switch (excchc)
                    {
                        case "Exc":
                            {
                                select = "Abs Ex";
                                break;
                            }
                        case "Unex":
                            {
                                select = "Abs Un";
                                break;
                            }
                        case "Both":
                            {
                                select = "AbsTtl";
                                break;
                            }
                    }
                    break;
                }
            case "Tardy":
                {
                    switch (excchc)
                    {
                        case "Exc":
                            {
                                select = "Tdy Ex";
                                break;
                            }
                        case "Unex":
                            {
                                select = "Tdy Un";
                                break;
                            }
                        case "Both":
                            {
                                select = "TdyTot";
                                break;
                            }
                    }
                    break;
                }
            case "Present":
                {
                    select = "Present";
                    break;
                }
        }
        // The term code is a short key such as "S1", "H4", "Smr" or "Yr", and it maps to the
        // attendance column names Sem1, Hex4, Summer or Total.
        switch (term)
        {
            case "S1":
                {
                    theColumn = "Sem1";
                    break;
                }
            case "S2":
                {
                    theColumn = "Sem2";
                    break;
                }
            case "Q1":
                {
                    theColumn = "Qtr1";
                    break;
                }
            case "Q2":
                {
                    theColumn = "Qtr2";
                    break;
                }
            case "Q3":
                {
                    theColumn = "Qtr3";
                    break;
                }
            case "Q4":
                {
                    theColumn = "Qtr4";
                    break;
                }
            case "T1":
                {
                    theColumn = "Tri1";
                    break;
                }
            case "T2":
                {
                    theColumn = "Tri2";
                    break;
                }
            case "T3":
                {
                    theColumn = "Tri3";
                    break;
                }
            case "H1":
                {
                    theColumn = "Hex1";
                    break;
                }
            case "H2":
                {
                    theColumn = "Hex2";
                    break;
                }
            case "H3":
                {
                    theColumn = "Hex3";
                    break;
                }
            case "H4":
                {
                    theColumn = "Hex4";
                    break;
                }
            case "H5":
                {
                    theColumn = "Hex5";
                    break;
                }
            case "H6":
                {
                    theColumn = "Hex6";
                    break;
                }
            case "Smr":
                {
                    theColumn = "Summer";
                    break;
                }
            case "Yr":
                {
                    theColumn = "Total";
                    break;
                }
        }

        // A new DataView is built per call so the row filter does not disturb other views of
        // _dtAttendance. _stuRefNum is inserted unquoted, so it must be numeric text.
        DataView DVAttendance = new DataView(_dtAttendance);
        DVAttendance.RowFilter = "StuRefNum=" + _stuRefNum + " AND RowName='" + select + "'";
        if (DVAttendance.Count > 0)
        {
            foreach (DataRowView row in DVAttendance)
            {
                // If several rows match, the loop keeps overwriting ret, so the last matching
                // row's value is returned. No match returns an empty string.
                ret = row.Row[theColumn].ToString();
            }
        }
        return ret;
    }


    /// <summary>
    /// Looks up one custom field value for the current student. The whole building's custom field
    /// table is loaded on first use and kept in _dsCustomStuData for later calls and later
    /// students.
    /// </summary>
    protected string GetCustomField(int fieldNum)
    {
        string ret = "";
        // The cache is refilled only while the data set has no tables, so it is read once per page
        // instance.
        if (_dsCustomStuData.Tables.Count == 0)
        {
            string customTable = SqlTableDefinitions.GetABuildingNumTablename("CustomFields_StudentData");
            string studentSql = "SELECT * FROM " + customTable + ";";
            string[] table_names = new string[] { customTable };
            string[] queries = new string[] { studentSql };
            _dsCustomStuData = TelmeLio.DataAccess.RunSqlQuerywithDataSet(queries, table_names);
        }

        // Every row is scanned on each call, and the last row with a matching student and field
        // number wins. No match returns an empty string.
        foreach (DataRow row in _dsCustomStuData.Tables[0].Rows)
        {
            if ((row["StuRefNum"].ToString() == _stuRefNum) && (Convert.ToInt32(row["CustomFieldNum"]) == fieldNum))
                ret = row["DataField"].ToString();
        }
        return ret;
    }

    /// <summary>
    /// Builds a newline-separated list of the current student's siblings as "Last, First Middle
    /// Suffix (Grade)". Siblings are other students linked to any of the same families through
    /// RecordType 1 contact rows in _dsContacts.
    /// </summary>
    protected string GetSiblings()
    {
        string ret = "";
        string currfam = "";
        ArrayList famlist = new ArrayList();
        ArrayList stulist = new ArrayList();
        // currfam only skips a family repeated on consecutive rows, so famlist can repeat a
        // family. The duplicate check on stulist below keeps each sibling listed once anyway.
        foreach (DataRow row in _dsContacts.Tables[0].Rows)
        {
            // Families of the current student
            if (row["StuRefNum"].ToString() == _stuRefNum && row["RecordType"].ToString() == "1" && row["FamRefNum"].ToString() != currfam)
            {
                currfam = row["FamRefNum"].ToString();
                famlist.Add(currfam);
            }
        }

        // For each family, every other student with a RecordType 1 link to that family is
        // collected. The current student is excluded by StuRefNum.
        foreach (string fam in famlist)
        {
            foreach (DataRow row in _dsContacts.Tables[0].Rows)
            {
                if (fam == row["FamRefNum"].ToString() && row["RecordType"].ToString() == "1" && row["StuRefNum"].ToString() != _stuRefNum)
                {
                    // stulist keeps first-found order without duplicates. The list-empty branch
                    // and the linear search together behave as an add-if-absent.
                    if (stulist.Count == 0)
                    {
                        stulist.Add(row["StuRefNum"].ToString());
                    }
                    else
                    {
                        bool found = false;
                        foreach (string stu in stulist)
                        {
                            if (stu == row["StuRefNum"].ToString())
                                found = true;
                        }
                        if (!found)
                            stulist.Add(row["StuRefNum"].ToString());
                    }
                }
            }
        }
        // Student names and lunch statuses for the whole year are loaded on first use and cached
        // in _dsSiblings. Table 0 holds students and table 1 holds lunch rows.
        if (_dsSiblings.Tables.Count == 0)
        {
            string stutableFull = SqlTableDefinitions.GetAYearTablename("Students");
            string lunchtableFull = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string studentSql = "Select StuRefNum, Grade, LastName, FirstName, MiddleName, SuffixName " +
             " From " + stutableFull + ";";
            string lunchsql = "Select StuRefNum, LunchStatus From " + lunchtableFull + ";";

            string[] table_names = new string[] { stutableFull, lunchtableFull };
            string[] queries = new string[] { studentSql, lunchsql };
            _dsSiblings = TelmeLio.DataAccess.RunSqlQuerywithDataSet(queries, table_names);
        }

        foreach (string sib in stulist)
        {
            // A sibling with any lunch row whose LunchStatus is "A" is left out of the list
            // entirely.
            var lnchCk = true;
            foreach (DataRow row in _dsSiblings.Tables[1].Rows)
            {
                if (row["StuRefNum"].ToString() == sib && row["LunchStatus"].ToString() == "A")
                {
                    lnchCk = false;
                }
            }

            foreach (DataRow row in _dsSiblings.Tables[0].Rows)
            {
                // Students with grade 98 are also skipped, as the inline note explains.
                if (row["StuRefNum"].ToString() == sib && row["Grade"].ToString() != "98")
                { //98 for not attending in Nebrasaka
                    if (lnchCk)
                    {
                        ret = ret + row["LastName"].ToString() + ", " + row["FirstName"].ToString();
                        if (!string.IsNullOrEmpty(row["MiddleName"].ToString()))
                            ret = ret + " " + row["MiddleName"].ToString();
                        if (!string.IsNullOrEmpty(row["SuffixName"].ToString()))
                            ret = ret + " " + row["SuffixName"].ToString();
                        // Each sibling line ends in "\n". A sibling in grade 7 with no middle or
                        // suffix name gives "Smith, Ann (7)\n".
                        ret = ret + " (" + row["Grade"].ToString() + ")\n";
                    }
                }
            }
        }
        // Only the final newline is removed, so two siblings give "Smith, Ann (7)\nSmith, Bo (3)"
        // and no siblings give an empty string.
        if (ret.Length > 0)
            ret = ret.Remove(ret.Length - 1, 1);

        return ret;

    }

    /// <summary>
    /// Reads one column of the current student's row in _dtStudents, where nType is an alias from
    /// GetMasterStudentTable's SELECT such as "LFName" or "GradeName".
    /// </summary>
    protected string GetDisplayString(string nType)
    {
        string strTmp = "";

        // With no current student the result is empty. When the master table holds several rows
        // for the student, one per mailing contact, the last row's value is used.
        if (_stuRefNum != null)
        {
            DataView DVStudent = new DataView(_dtStudents);
            DVStudent.RowFilter = "StuRefNum=" + _stuRefNum;
            if (DVStudent.Count > 0)
            {
                foreach (DataRowView row in DVStudent)
                {
                    strTmp = row.Row[nType].ToString();
                }
            }  
        }
        return strTmp;
    }

    /// <summary>
    /// Resolves a Test Name or Test Score placeholder for node.TestID. Names come from the test
    /// code table. Scores come from the current student's test records for that test.
    /// </summary>
    protected string GetTestNameString(VelleLor.SnBReportNodes node)
    {
        string nType = node.Type;
        string retStr = "";

        string testtable = "Static_TestCodes";
        string testscoretable = "TestScores";
        string testcodetable = "Static_TestCodes";
        string stdResultTypeTable = "static_standards_resulttypes";
        string testcategorytable = "static_test_categories";

        if (nType.Equals("<<Test Name>>"))
        {
            // The TestID is escaped and quoted here. The score query instead passes it through
            // ToSqlNumber.
            string strSQL = "SELECT TestID, CategoryNumber, TestName, TestGroup " +
                 "FROM " + testtable + " " +
                 "WHERE TestID = '" + MySqlHelper.EscapeString(Convert.ToString(node.TestID, CultureInfo.InvariantCulture)) + "';";

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
            if (dt.Rows.Count > 0)
            {
                retStr = dt.Rows[0]["TestName"].ToString();
            }
            else
            {
                retStr = "";
            }
        }
        else
        {
            // The query returns many columns and formats Date by DateType, but only Score is used
            // below. Rows are sorted by test name and then date.
            string strSQL = "" +
               "SELECT t.CategoryNumber" +
               " , z.CategoryName" +
               " , z.RecordType" +
               " , t.TestName" +
               " , (CASE WHEN s.DateType=0 THEN DATE_FORMAT(s.Date, '%c/%e/%Y') WHEN s.DateType=1 THEN DATE_FORMAT(s.Date, '%c/%Y') ELSE DATE_FORMAT(s.Date, '%Y') END) AS Date" +
               " , s.AutoSequenceID AS SequenceID" +
               " , s.TestID" +
               " , s.StuRefNum" +
               " , s.Grade" +
               " , s.Score" +
               " , s.Result AS ResultNumber" +
               " , u.ResultType" +
               " , s.Percentile" +
               " , s.Proficiency" +
               " , s.TestScoresComment AS Comment" +
               " FROM " + testscoretable + " s" +
               " JOIN " + testcodetable + " t ON s.TestID = t.TestID" +
               " LEFT JOIN " + testcategorytable + " z ON t.CategoryNumber = z.CategoryNumber" +
               " LEFT JOIN " + stdResultTypeTable + " u ON s.Result = u.ResultNumber" + 
               " WHERE s.StuRefNum = " + _stuRefNum + 
               " AND s.TestID = " + ToSqlNumber(Convert.ToString(node.TestID, CultureInfo.InvariantCulture)) +
               " ORDER BY t.TestName,s.Date;";


            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strSQL);
            if (dt.Rows.Count > 0)
            {
                // Because rows are sorted by date ascending, the first row is the student's
                // earliest recorded score for that test. Later attempts are not shown.
                retStr = dt.Rows[0]["Score"].ToString();
            }
            else
            {
                retStr = "";
            }
        }

        return retStr;
    }

    /// <summary>
    /// Reads height or weight from the student's most recent health history record of RecordType 5.
    /// Height is stored in FieldA and weight in FieldB.
    /// </summary>
    protected string GetHealthDisplayString(string nType)
    {
        string studentextTable = "HealthHistory";
        string strTmp = "";
        string sqlread = "";

        // ORDER BY Date DESC LIMIT 1 keeps only the newest record, so an older record with a value
        // is not used when the newest one is blank.
        sqlread = "SELECT * FROM " + studentextTable + " WHERE StuRefNum = " + _stuRefNum + " AND RecordType=5 ORDER BY Date DESC LIMIT 1;";

        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sqlread);
        if (dt.Rows.Count > 0)
        {
            if (nType.Equals("Height"))
            {
                strTmp = dt.Rows[0]["FieldA"].ToString();
            }
            else if (nType.Equals("Weight"))
            {
                strTmp = dt.Rows[0]["FieldB"].ToString();
            }
            else
            {
                strTmp = "";
            }
        }

        return strTmp;
    }

    /// <summary>
    /// Returns a course name for the current student from dt_course_info, where node.DisplayText
    /// holds a comma-separated list of course numbers.
    /// </summary>
    protected string GetClassNameDisplayText(VelleLor.SnBReportNodes node)
    {
        string retStr = "";

        // An empty course list returns an empty string before the filter is built, because
        // "CourseNum IN ()" would not be a valid filter expression.
        if (node.DisplayText.Trim() == "")
        {
            return retStr;
        }

        // The table's shared DefaultView filter and sort are overwritten on each call.
        // GetClassGradeDisplayText also sets both every time, so neither depends on the other's
        // leftover settings.
        dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + _stuRefNum;
        // With several matching courses, the highest course number comes first, and only its name
        // is returned.
        dt_course_info.DefaultView.Sort = "CourseNum DESC";
        DataTable course_info = dt_course_info.DefaultView.ToTable();
        if (course_info.Rows.Count > 0)
        {
            retStr = course_info.Rows[0]["CourseName"].ToString();
        }

        return retStr;
    }

    /// <summary>
    /// Returns a teacher, comment or grade name for the current student from the courses in
    /// node.DisplayText. The node's term string is mapped to a numeric term code first.
    /// </summary>
    protected string GetClassGradeDisplayText(VelleLor.SnBReportNodes node)
    {
        string type = node.Type;
        string retStr = "";
        // An unknown term string maps to code 0, which matches none of the comment conditions
        // below.
        short TermCode = GetTermCode(node.Term);

        if (node.DisplayText.Trim() == "")
        {
            return retStr;
        }

        dt_course_info.DefaultView.RowFilter = "CourseNum IN (" + node.DisplayText + ") AND StuRefNum=" + _stuRefNum;
        // Rows are sorted by course number descending and then by term code. Because the loop
        // below overwrites retStr, the value from the last qualifying row wins.
        dt_course_info.DefaultView.Sort = "CourseNum DESC, TermCode ASC";
        DataTable course_info = dt_course_info.DefaultView.ToTable();
        for (int i = 0; i < course_info.Rows.Count; i++)
        {
            DataRow course = course_info.Rows[i];

            switch (type)
            {
                case "<<Course Teacher>>":
                    // The teacher is taken from every row in turn, so the result is the teacher on
                    // the last row after sorting: the lowest course number and its highest term
                    // code.
                    retStr = course["Teacher"].ToString();
                    break;
                case "<<Course Comment>>":
                    // A comment is used only when it is not blank and the grade column for the
                    // selected term code is above 0. For example, code 5 checks Qtr2Grade, and
                    // both 1 and 17 check YearGrade.
                    if (course["TheComment"].ToString().Trim() != "")
                    {
                        if (TermCode == 2 && Convert.ToInt16(course["Sem1Grade"]) > 0 ||
                            TermCode == 3 && Convert.ToInt16(course["Sem2Grade"]) > 0 ||
                            TermCode == 4 && Convert.ToInt16(course["Qtr1Grade"]) > 0 ||
                            TermCode == 5 && Convert.ToInt16(course["Qtr2Grade"]) > 0 ||
                            TermCode == 6 && Convert.ToInt16(course["Qtr3Grade"]) > 0 ||
                            TermCode == 7 && Convert.ToInt16(course["Qtr4Grade"]) > 0 ||
                            TermCode == 8 && Convert.ToInt16(course["Tri1Grade"]) > 0 ||
                            TermCode == 9 && Convert.ToInt16(course["Tri2Grade"]) > 0 ||
                            TermCode == 10 && Convert.ToInt16(course["Tri3Grade"]) > 0 ||
                            TermCode == 11 && Convert.ToInt16(course["Hex1Grade"]) > 0 ||
                            TermCode == 12 && Convert.ToInt16(course["Hex2Grade"]) > 0 ||
                            TermCode == 13 && Convert.ToInt16(course["Hex3Grade"]) > 0 ||
                            TermCode == 14 && Convert.ToInt16(course["Hex4Grade"]) > 0 ||
                            TermCode == 15 && Convert.ToInt16(course["Hex5Grade"]) > 0 ||
                            TermCode == 16 && Convert.ToInt16(course["Hex6Grade"]) > 0 ||
                            TermCode == 1 && Convert.ToInt16(course["YearGrade"]) > 0 ||
                            TermCode == 17 && Convert.ToInt16(course["YearGrade"]) > 0)
                        {
                            retStr = course["TheComment"].ToString();
                        }
                    }
                    break;
                case "<<Course Grade>>":
                    // The row's own term code is compared with the selected term code, and only
                    // rows that DorneNia.Grades.IsTermInEnvelopeTerm accepts supply a grade name.
                    int TermInt = Convert.ToInt16(course["TermCode"]);
                    int SelectionTermInt = Convert.ToInt32(TermCode);
                    if (DorneNia.Grades.IsTermInEnvelopeTerm(TermInt, SelectionTermInt))
                    {
                        // The grade column is chosen from node.Term, not from the row's term code.
                        // For example, "Q3" reads Qtr3GradeName, and an unrecognised term leaves
                        // retStr unchanged.
                        switch (node.Term)
                        {
                            case "Yr":
                                retStr = course["YearGradeName"].ToString();
                                break;
                            case "Q1":
                                retStr = course["Qtr1GradeName"].ToString();
                                break;
                            case "Q2":
                                retStr = course["Qtr2GradeName"].ToString();
                                break;
                            case "Q3":
                                retStr = course["Qtr3GradeName"].ToString();
                                break;
                            case "Q4":
                                retStr = course["Qtr4GradeName"].ToString();
                                break;
                            case "H1":
                                retStr = course["Hex1GradeName"].ToString();
                                break;
                            case "H2":
                                retStr = course["Hex2GradeName"].ToString();
                                break;
                            case "H3":
                                retStr = course["Hex3GradeName"].ToString();
                                break;
                            case "H4":
                                retStr = course["Hex4GradeName"].ToString();
                                break;
                            case "H5":
                                retStr = course["Hex5GradeName"].ToString();
                                break;
                            case "H6":
                                retStr = course["Hex6GradeName"].ToString();
                                break;
                            case "Smr":
                                retStr = course["SummerGradeName"].ToString();
                                break;
                            case "T1":
                                retStr = course["Tri1GradeName"].ToString();
                                break;
                            case "T2":
                                retStr = course["Tri2GradeName"].ToString();
                                break;
                            case "T3":
                                retStr = course["Tri3GradeName"].ToString();
                                break;
                            case "S1":
                                retStr = course["Sem1GradeName"].ToString();
                                break;
                            case "S2":
                                retStr = course["Sem2GradeName"].ToString();
                                break;
                        }
                    }
                    break;
            }
        }

        return retStr;
    }

    /// <summary>
    /// Returns the TermCode of a term (can also be used for subterm)
    /// </summary>
    /// <param name="theStr"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    protected short GetTermCode(string theStr)
    {
        // The term code is the index of theStr in condTermNames. The search covers indices 0
        // through 36, so condTermNames must hold at least 37 entries.
        short Result = 0;
        for (short x = 0; x <= 36; x++)
        {
            // The first match wins. A name found at index 6 returns 6, and a name not found
            // returns 0, the same as a match at index 0.
            if (condTermNames[x].Equals(theStr))
            {
                Result = x;
                break;
            }
        }
        return Result;
    }

    #endregion
}
