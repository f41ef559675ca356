/*
 * Drives a student records control: it fills Telerik RadComboBox lists of students, contacts and
 * languages on demand, loads the student list for the chosen grade filter, and reloads each
 * per-student section when the grade or the student changes. Lists of all students come from a
 * district-wide or a building-wide loader, depending on Lic_Specs.LoggedIntoDistrict(). Both
 * change handlers write the chosen student ID to Session["studentID"] and then call a fixed chain
 * of Load methods. LoadStudentInfoByID reads one student's full record and shows or hides the
 * summer attendance panel. State shared across methods includes Session values, the ddl_grades
 * selection, dt_ContactTable and lbl_contact_famrefnum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using RalraTo;
using ZENRETIXBuilding;
using ZENRETIXBusAides;
using ZENRETIXBusRoute;
using TalveLia;
using ZENRETIXListItem;
using CalneRex.Emails;
using CalneRex.Notifications;
using NorleTro;
using MarylandReportingNamespace;
using NebraskaReportingNamespace;
using RW_Services_Reports;
using StateReportingFactory;
using Telerik.Web.UI;
using WisconsinReportingNamespace;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    #region Load Functions
    /// <summary>
    /// Maps the grade filter to a student query for the combo search. "All", "All Active" and "All
    /// Inactive" call the district or building loader with the last two flags set to (true,true),
    /// (true,false) or (false,true). "Adults" loads grade "98", and any other value is passed on as
    /// the grade itself. The student update panel is refreshed before the table is returned.
    /// </summary>
    protected DataTable LoadStudents(string limit, string expression, string grade)
    {
        DataTable dt_students = null;
        switch (grade)
        {
            case "All":
                if (Lic_Specs.LoggedIntoDistrict()) { dt_students = Student.LoadStudentNamesDistrict(true, limit, expression, true, true); }
                else { dt_students = Student.LoadStudentNamesBuilding(true, limit, expression, true, true); }
                break;
            case "All Active":
                if (Lic_Specs.LoggedIntoDistrict()) { dt_students = Student.LoadStudentNamesDistrict(true, limit, expression, true, false); }
                else { dt_students = Student.LoadStudentNamesBuilding(true, limit, expression, true, false); }
                break;
            case "All Inactive":
                if (Lic_Specs.LoggedIntoDistrict()) { dt_students = Student.LoadStudentNamesDistrict(true, limit, expression, false, true); }
                else { dt_students = Student.LoadStudentNamesBuilding(true, limit, expression, false, true); }
                break;
            case "Adults":
                // Differs from the default case only in the final flag, which is false here and
                // true for real grades.
                dt_students = Student.LoadStudentNamesByGrade("98", limit, expression, false);
                break;
            default:
                dt_students = Student.LoadStudentNamesByGrade(grade, limit, expression, true);
                break;
        }

        // Refreshes the student update panel so the reloaded list is sent back in the partial
        // postback.
        update_panel_students.Update();

        return dt_students;
    }

    /// <summary>
    /// Runs when the student combo asks for items; e.Text holds what the user typed. Results follow
    /// the current grade filter and are capped at 150 rows.
    /// </summary>
    protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short studentListCount = 150;
        // With studentListCount 150 this gives "LIMIT 150", which is passed to the loader as a
        // string.
        string limit = "LIMIT " + studentListCount.ToString();

        // The typed text is passed through StringCleaner before it is used as the search
        // expression.
        DataTable dt_students = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);
        wc_students.DataTextField = "FullName";
        wc_students.DataValueField = "StudentID";
        wc_students.DataSource = dt_students;
        wc_students.DataBind();
    }

    /// <summary>
    /// Same as the student search, but always uses "All", so the contact-page student combo ignores
    /// the grade dropdown.
    /// </summary>
    protected void wc_students_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        short studentListCount = 150;
        string limit = "LIMIT " + studentListCount.ToString();

        DataTable dt_students = LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(e.Text), "All");
        wc_students_contact.DataTextField = "FullName";
        wc_students_contact.DataValueField = "StudentID";
        wc_students_contact.DataSource = dt_students;
        wc_students_contact.DataBind();
    }

    /// <summary>
    /// Loads up to 150 contacts that match the typed text. When the contact type is "1", it drops
    /// every contact whose FamRefNum matches a RecordType 1 row in dt_ContactTable, except the
    /// current contact's own FamRefNum.
    /// </summary>
    protected void wc_contact_names_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        DataTable dt_contactNames = Contact.LoadContacts("LIMIT 150", GalmeNia.Common_thread_safe.StringCleaner(e.Text));

        if (ddl_contact_type.SelectedValue == "1")
        {
            // lbl_contact_famrefnum must hold a number here; Convert.ToInt64 throws
            // FormatException on any other text.
            long famRefNum = Convert.ToInt64(lbl_contact_famrefnum.Text);
            // If the label holds 42, the filter reads "FamRefNum <> 42 AND RecordType = 1".
            DataRow[] dataRowArray = dt_ContactTable.Select("FamRefNum <> " + famRefNum.ToString() + " AND RecordType = 1");
            if (dataRowArray.Length > 0)
            {
                foreach (DataRow dataRow in dataRowArray)
                {
                    long value = Convert.ToInt64(dataRow["FamRefNum"]);
                    // Delete only marks a row as Deleted and leaves it in Rows, so the index loop
                    // stays in bounds and marks every duplicate match.
                    for (int index = 0; index < dt_contactNames.Rows.Count; ++index)
                    {
                        long num1 = Convert.ToInt64(dt_contactNames.Rows[index]["FamRefNum"]);
                        if (value == num1)
                        {
                            dt_contactNames.Rows[index].Delete();
                        }
                    }
                    // AcceptChanges removes the marked rows before the next outer pass. Reading a
                    // column of a row still marked Deleted would throw
                    // DeletedRowInaccessibleException.
                    dt_contactNames.AcceptChanges();
                }
            }
        }

        wc_contact_names.DataValueField = "FamRefNum";
        wc_contact_names.DataTextField = "ContactName";
        wc_contact_names.DataSource = dt_contactNames;
        wc_contact_names.DataBind();
    }

    /// <summary>
    /// Fills the language combo straight from static_languages_iso with distinct code and name
    /// pairs. It skips empty codes, matches the typed text against name or code, orders by name and
    /// caps the result at 150.
    /// </summary>
    protected void wc_language_contact_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        string tableName = "static_languages_iso";
        string limt = "LIMIT 150";
        string str1 = GalmeNia.Common_thread_safe.StringCleaner(GalmeNia.Common_thread_safe.StringCleaner(e.Text));
        string str2 = " AND (LanguageNameISO like @search or LanguageCodeISO like @search)";

        DataTable dt_languageoptions = new DataTable();
        // Both using blocks dispose the connection and command; adapter.Fill opens and closes the
        // connection itself.
        using (MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand("SELECT DISTINCT LanguageCodeISO AS languageCode , LanguageNameISO as languageDesc FROM " + tableName + " WHERE LanguageCodeISO != '' " + str2 + " ORDER BY LanguageNameISO " + limt + ";", conn))
        {
            // The search text is bound as @search inside % wildcards, so typing "span" matches
            // "%span%" anywhere in the name or code.
            cmd.Parameters.AddWithValue("@search", "%" + str1 + "%");
            using (MySql.Data.MySqlClient.MySqlDataAdapter adapter = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
            {
                adapter.Fill(dt_languageoptions);
            }
        }
        wc_language.DataSource = dt_languageoptions;
        wc_language.DataValueField = "languageCode";
        wc_language.DataTextField = "languageDesc";
        wc_language.DataBind();
    }

    /// <summary>
    /// Loads the full list for the current grade filter with no search text and falls back when the
    /// result is empty. It saves the resulting grade choice as a preference under the session's
    /// schoolSpecsYear plus one. It returns the first student's ID, or "" when nothing was found.
    /// </summary>
    protected string LoadStudents()
    {
        DataTable dt_students = null;

        switch (ddl_grades.SelectedValue)
        {
            case "All":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(true, true, true);
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(true, true, true);
                }
                // If the "All" query returns no rows, the list falls back to adult records (grade
                // "98").
                if (dt_students.Rows.Count == 0)
                {
                    dt_students = Student.LoadStudentNamesByGrade("98", false);
                }
                break;

            // Both the Active and the Inactive filters fall back twice: first to the adult list,
            // then, if that is also empty, to "All". In the second case the dropdown itself is
            // reset to "All", so the saved preference records "All" and not the empty filter.
            case "All Active":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(true, true, false);

                    if (dt_students.Rows.Count == 0)
                    {
                        dt_students = Student.LoadStudentNamesByGrade("98", false);
                    }

                    if (dt_students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = Student.LoadStudentNamesDistrict(true, true, true);
                        }
                        else
                        {
                            dt_students = Student.LoadStudentNamesBuilding(true, true, true);
                        }
                    }
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(true, true, false);

                    if (dt_students.Rows.Count == 0)
                    {
                        dt_students = Student.LoadStudentNamesByGrade("98", false);
                    }

                    if (dt_students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = Student.LoadStudentNamesDistrict(true, true, true);
                        }
                        else
                        {
                            dt_students = Student.LoadStudentNamesBuilding(true, true, true);
                        }
                    }
                }
                break;
            case "All Inactive":
                if (Lic_Specs.LoggedIntoDistrict())
                {
                    dt_students = Student.LoadStudentNamesDistrict(true, false, true);

                    if (dt_students.Rows.Count == 0)
                    {
                        dt_students = Student.LoadStudentNamesByGrade("98", false);
                    }

                    if (dt_students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = Student.LoadStudentNamesDistrict(true, true, true);
                        }
                        else
                        {
                            dt_students = Student.LoadStudentNamesBuilding(true, true, true);
                        }
                    }
                }
                else
                {
                    dt_students = Student.LoadStudentNamesBuilding(true, false, true);

                    if (dt_students.Rows.Count == 0)
                    {
                        dt_students = Student.LoadStudentNamesByGrade("98", false);
                    }

                    if (dt_students.Rows.Count == 0)
                    {
                        ddl_grades.SelectedValue = "All";

                        if (Lic_Specs.LoggedIntoDistrict())
                        {
                            dt_students = Student.LoadStudentNamesDistrict(true, true, true);
                        }
                        else
                        {
                            dt_students = Student.LoadStudentNamesBuilding(true, true, true);
                        }
                    }
                }
                break;

            // Grade "98" is the value this control treats as adult records; see
            // StudentOrAdultRecord.
            case "Adults":
                dt_students = Student.LoadStudentNamesByGrade("98", false);
                break;

            // Any other dropdown value is a real grade and is passed to the grade loader as-is.
            default:
                dt_students = Student.LoadStudentNamesByGrade(ddl_grades.SelectedValue, true);
                break;
        }

        // Add curr grade to prefs
        PrireTia.Common.SavePreference(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1, "DefaultGrades_CurrentGrade", ddl_grades.SelectedValue);

        update_panel_students.Update();

        // Row order is whatever the loader returns. The caller writes the result to
        // Session["studentID"] even when it is "".
        if (dt_students.Rows.Count > 0)
        {
            return (dt_students.Rows[0]["StudentID"]).ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Sets a background style on each grade list item by its text. It then gives the dropdown
    /// itself the color of the given grade, so the closed control matches the chosen option.
    /// </summary>
    protected void ChangeGradeDropdownColor(string grade)
    {
        foreach (ListItem _ListItem in ddl_grades.Items)
        {
            switch (_ListItem.Text)
            {
                case "All Active":
                    _ListItem.Attributes.Add("style", "background-color:#00FFFF");
                    break;
                case "All Inactive":
                    _ListItem.Attributes.Add("style", "background-color:#FF6347");
                    break;
                default:
                    _ListItem.Attributes.Add("style", "background-color:#FFFFFF");
                    break;
            }
        }

        // Expects the item text, not its value; both callers pass ddl_grades.SelectedItem.Text.
        switch (grade)
        {
            case "All Active":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#00FFFF");
                break;
            case "All Inactive":
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FF6347");
                break;
            default:
                ddl_grades.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                break;
        }
    }

    /// <summary>
    /// On a grade change, reloads the list, selects its first student and stores that ID in the
    /// session before the reload chain runs. Unlike the student handler, it does not call
    /// LoadContactTypes or LoadOldAddresses.
    /// </summary>
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        string str = LoadStudents();

        wc_students.SelectedValue = str;
        Session["studentID"] = str;

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
        LoadStudentInfo();
        StudentOrAdultRecord();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadStudentBusInfo();
        LoadBusInfo();
        LoadStudentLunchTransactions();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();

        // Setting EditIndex to -1 leaves row edit mode, so the grid is not bound with an edit row
        // left over from the previous student.
        gv_removals.EditIndex = -1;
        LoadRemovals();

        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        // Put focus on the students rad combo after reloading students
        wc_students.Focus();
    }

    /// <summary>
    /// Re-evaluates which record panel to show whenever the grade on the student form changes.
    /// </summary>
    protected void ddl_student_grade_SelectedIndexChanged(object sender, EventArgs e)
    {
        StudentOrAdultRecord();
    }

    /// <summary>
    /// Grade "98" shows only the adult panel, grade "0" (kindergarten) shows only the student
    /// panel, and any other grade hides both.
    /// </summary>
    protected void StudentOrAdultRecord()
    {
        if (ddl_student_grade.SelectedValue != "98")
        {
            ph_adult_record.Visible = false;
            ph_student_record.Visible = false;
            if (ddl_student_grade.SelectedValue == "0") // Its a stuent and the grade is kinder - 0 is kinder
            {
                ph_adult_record.Visible = false;
                ph_student_record.Visible = true;
            }
            else // Not a an adult or kinder
            {
                ph_adult_record.Visible = false;
                ph_student_record.Visible = false;
            }
        }
        else // its a adult
        {
            ph_adult_record.Visible = true;
            ph_student_record.Visible = false;
        }
    }

    /// <summary>
    /// Reloads advisors for the new building. It then stores "1" or "0" in a hidden field,
    /// according to whether a move-up has occurred for that building in the session's
    /// schoolSpecsYear plus one.
    /// </summary>
    protected void ddl_zenretix_building_number_SelectedIndexChanged(object sender, EventArgs e)
    {
        var schoolSpecificYear = (short)(Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) + 1);
        // Throws FormatException if the selected value is not a number that fits in a short.
        var newBuildingNumber = Convert.ToInt16(ddl_zenretix_building_number.SelectedValue);

        LoadAdvisors(newBuildingNumber);

        if (SqlGenericFunctions.HasBuildingMoveUpOccurred(newBuildingNumber, schoolSpecificYear))
        {
            hdn_BuildingHasBeenMovedUp.Value = "1";
        }
        else
        {
            hdn_BuildingHasBeenMovedUp.Value = "0";
        }

    }

    /// <summary>
    /// Removes contact types 7 and 8 from the dropdown when dt_ContactTable already has a record of
    /// that type, so neither can be picked again while such a record exists.
    /// </summary>
    protected void CheckForExistingContactTypes()
    {
        if (dt_ContactTable.Select("RecordType = 7").Length > 0)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("7"));
        }

        if (dt_ContactTable.Select("RecordType = 8").Length > 0)
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
        }
    }
    #endregion Load Functions


    #region Events
    /// <summary>
    /// On student selection, updates the session student (or restores it on a blank pick), clears
    /// the typed text and reloads every per-student section.
    /// </summary>
    protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        string studentID = wc_students.SelectedValue;

        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

        // Only change the current student session id if there is a value
        // If user loads then presses space and loads students it returns empty
        // Then user hits enter it causes it to have a blank id
        if (studentID != "")
        {
            Session["studentID"] = studentID;
            // Remove text
            wc_students.Text = "";
            wc_students.Focus();
        }
        else
        {
            // For a blank pick, reselects the previous student. This needs Session["studentID"] to
            // be set, or ToString throws NullReferenceException.
            wc_students.SelectedValue = Session["studentID"].ToString();
            // Put focus on the students rad combo after selecting
            wc_students.Focus();
        }

        // Contact types are loaded before contacts and before CheckForExistingContactTypes, so
        // removing types 7 and 8 works on the freshly rebuilt list.
        LoadStudentInfo();
        StudentOrAdultRecord();
        LoadContactTypes();
        LoadStudentContacts();
        CheckForExistingContactTypes();
        LoadContact();
        LoadOldAddresses();
        LoadStudentBusInfo();
        LoadBusInfo();
        LoadStudentLunchTransactions();
        LoadDigitalEquity();
        LoadServiceHoursForStudent();

        gv_removals.EditIndex = -1;
        LoadRemovals();

        gv_custom_fields.EditIndex = -1;
        LoadStudentCustomFields();

        // Set contact combo boxes if we are on the contact page
        string famRefNum = lbl_contact_famrefnum.Text;
        string selectedStudentID = txt_student_id.Text;

        // These values are read after the reload chain above; a FamRefNum of "0" leaves the
        // contact combos as they were.
        if (famRefNum != "0")   // 0 = no famcontactref for this student / contact combo
        {
            wc_contact_names.SelectedValue = famRefNum;
            wc_students_contact.SelectedValue = selectedStudentID;
        }

        // Put focus on the students rad combo after selecting
        wc_students.Focus();
    }

    /// <summary>
    /// Reads one student's full record from this year's Students table, found through
    /// GetAYearTablename. It inner-joins StuContactRefOther, so a student with no row there returns
    /// nothing, and left-joins the lunch and language tables.
    /// </summary>
    protected DataTable LoadStudentInfoByID(string StudentID)
    {
        string tableName = SqlTableDefinitions.GetAYearTablename("Students");
        string studentsRefTable = "StuContactRefOther";
        string tableName2 = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string loadStaticLanguageISO = "static_languages_iso";

        long parsedStudentID;
        // Any ID that does not parse as a long, such as "abc", is replaced by "0"; a numeric ID is
        // kept unchanged.
        if (!long.TryParse(StudentID, out parsedStudentID))
        {
            StudentID = "0";
        }

        // Derived columns: FullName is "Last, First Middle", with a trailing space when there is
        // no middle name. KindergartenGroup is zeroed unless Grade is 0, and LanguageISO defaults
        // to 'eng' when null. CurrentAge truncates days divided by 365.25, so 3650 days gives
        // 9.993 and then 9.
        DataTable dt_student_basicinfo = TelmeLio.DataAccess.RunSqlQuerywithDataTable(@"SELECT s.StudentID 
, s.StuRefNum 
, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName 
, s.LastName 
, s.FirstName 
, s.MiddleName 
, s.SuffixName 
, s.LegalLastName
, s.LegalFirstName
, s.LegalMiddleName
, s.LegalSuffixName
, s.Gender 
, s.DbBuildingNumber 
, s.Grade 
, s.TagNumber 
, s.AdultPriceGroupID 
, s.County 
, s.ResidentStatus 
, s.Transported 
, s.Homeroom 
, s.Homeroom2 
, s.GeneralStateID 
, s.EnrollmentType 
, s.EllPlacementDate 
, s.LepAssessment 
, s.LepProfLevel 
, s.LepProgram 
, s.EllExitDate
, s.LockerNumber 
, s.LockerCombination  
, sr.MarssAlternateID 
, s.SocialSecurityNumber 
, s.BusNumber 
, CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END AS KindergartenGroup  
, s.IsMember 
, s.IsRanked
, s.IsGifted 
, s.LepPart 
, s.IsIncludeInStateReporting 
, s.Race 
, s.IncludeInAttendance
, s.IncludeInAttendanceSummer
, s.DateOfBirth 
, TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrentAge 
, s.BuildingNumber 
, s.MN_TitleOneParticipation 
, s.IsSpecialEducation 
, s.IepValue 
, s.SpecialEducationDate 
, s.IepDate 
, s.IsInHonorRoll 
, s.Homeless 
, s.IsTitle3 
, s.IsHas504Plan 
, s.Has504PlanDate 
, s.IsTitle1Math 
, s.IsSpecialConsiderations 
, s.EarlyIntServCheck 
, DATE_FORMAT(s.UpdateDate, '%c/%e/%Y %T %p') AS StudentUpdateDate 
, s.IA_DiplomaCategory 
, l.LunchStatus 
, sr.Comments 
, sr.ConfidentialComments
, sr.TeacherComments 
, sr.ShareSpecialEdCommentsWithTeachers
, sr.SpecialEdComments 
, sr.Birthplace 
, sr.LastSchoolAttended 
, sr.GraduationDate 
, sr.EntryDateDistrict 
, sr.EntryDateSchool 
, sr.MigrantDate 
, sr.ImmigrantDate 
, sr.BirthCountry 
, sr.IsImmigrant 
, sr.Migrant 
, sr.Username 
, sr.StudentPassword 
, sr.BirthSex 
, sr.EmailAddress 
, sr.EmailAddress2 
, sr.LicensePlateNumber 
, sr.CellPhoneNumber 
, sr.IsSMS 
, sr.IsEmergency 
, sr.IsStudentRelated 
, sr.IsGeneralInfo 
, sr.SMS_Gateway 
, sr.MessageCenterLang 
, sr.ImmigrantFrom 
, sr.ImmigrantFirstEnrollDate 
, sr.EthnicityHispanic 
, sr.EthnicityIndian 
, sr.EthnicityAsian 
, sr.EthnicityBlack 
, sr.EthnicityPacificIslander 
, sr.EthnicityWhite 
, CAST((CASE WHEN s.LanguageIso IS NULL THEN 'eng' ELSE s.LanguageIso END) AS CHAR) As LanguageISO
, slang.LanguageNameISO 
, DATE_FORMAT(sr.UpdateDate, '%c/%e/%Y %T %p') AS StuContactRefOtherUpdateDate 
, sr.IsIneligibleActivityEntry 
, sr.IsIneligibleActivityParticipation 
, sr.IneligibleActivityComments 
FROM " + tableName + @" s  
JOIN " + studentsRefTable + @" sr ON s.StuRefNum = sr.StuRefNum  
LEFT JOIN " + tableName2 + @" l ON s.StuRefNum = l.StuRefNum 
LEFT JOIN " + loadStaticLanguageISO + @" slang ON slang.LanguageCodeISO=s.LanguageIso  
WHERE s.StudentID = " + StudentID + ";");

        // The summer attendance panel is toggled only when a row is found; with no row it keeps
        // its previous visibility. Session["currentSQLYear"] must be set here.
        if (dt_student_basicinfo.Rows.Count > 0)
        {
            // If this building number is listed as a summer building then reveal the summer checkbox for attendance
            string buildingNumber = dt_student_basicinfo.Rows[0]["DbBuildingNumber"].ToString();
            string currenYear = Session["currentSQLYear"].ToString();
            MySql.Data.MySqlClient.MySqlConnection conn = new MySql.Data.MySqlClient.MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            if (Attendance_thread_safe.IsSummerSchoolAttendanceBuilding(conn, buildingNumber, currenYear))
            {
                ph_attendance_summer.Visible = true;
            }
            else
            {
                ph_attendance_summer.Visible = false;
            }
        }

        // May be an empty table when the ID matched no student.
        return dt_student_basicinfo;
    }

    #endregion Events
}
