/*
 * Handles enrollment submissions from the incoming tables for a user with privilege 8, who picks
 * the contacts and students to import and then accepts or rejects the submission. LoadMainData
 * loads the selected submission into DataTables held in Session, so grid and list events can flip
 * import flags across postbacks. Binding the contact list stores the primary contact's start date
 * in ViewState, and LoadMainData reads it next to pick current-year or next-year tables. Accepting
 * inserts contacts before students, because each new student is linked to the contacts whose new
 * FamRefNum was written back into the session rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using TelmeLio;
using GalmeNia;
using PrireTia;
using NorleTro;
using TalveLia;

public class merge_new_families : System.Web.UI.Page
{
    protected progress ucProgress;
    protected UpdatePanel update_panel_main;
    protected PlaceHolder ph_wrong_year;
    protected Label lbl_wrong_year;
    protected PlaceHolder ph_data;
    protected DropDownList ddl_mergStatus;
    protected Label lbl_New_Incoming;
    protected Label lbl_pending_files;
    protected Label lbl_pending_files_number;
    protected ListBox lbox_contacts;
    protected Panel pnl_contact;
    protected Label Label2;
    protected Label lbl_contact_submission_datetime;
    protected Label lbl_app_status_title;
    protected Label lbl_app_status_data;
    protected Panel pnl_print;
    protected Label lbl_note;
    protected TextBox txt_note;
    protected Label lbl_new_Contacts;
    protected UpdatePanel update_panel_contacts;
    protected Panel pnl_main;
    protected Panel pnl_contacts;
    protected RadListView rlv_Contacts;
    protected PlaceHolder ph_nochange;
    protected Label lbl_nochange;
    protected Label lbl_New_Students;
    protected Panel pnl_Children;
    protected UpdatePanel update_panel_Students;
    protected RadGrid rgv_Children;
    protected Button btn_reject;
    protected Button btn_accept;
    protected Button btn_print;
    protected HiddenField hdn_AddNewStudentToNextYear;
    /// <summary>
    /// Holds "1" or "0" as set by LoadMainData. LoadNewChildren, rgv_Children_ItemDataBound and
    /// AddNewStudent read it, the last one through Convert.ToInt16, so only these two strings are
    /// expected in it.
    /// </summary>
    protected HiddenField hdn_BuildingHasBeenMovedUp;
    protected HiddenField hdn_NewStudent;
    /// <summary>
    /// Both popup button handlers hide this popup again after they have run the accept handler.
    /// </summary>
    protected AjaxControlToolkit.ModalPopupExtender mpe_add_new_student_next_year;
    protected Button btn_ok_add_new_student_next_year_dummy;
    protected Button btn_close_add_new_student_next_year_dummy;
    protected HtmlGenericControl pnl_add_new_student_next_year;
    protected Label lbl_next_year;
    protected Button btn_ok_add_new_student_next_year;
    protected Button btn_close_add_new_student_next_year;
    /// <summary>
    /// Its editor rad_txt_Rejected is filled by btn_reject_Click and read back by
    /// btn_final_reject_Click, which carries out the rejection.
    /// </summary>
    protected RadWindow rw_edit_reject_message;
    protected UpdatePanel up_Edit_comment_Panel;
    protected RadEditor rad_txt_Rejected;
    protected Panel pnl_reject_comment;
    protected Button btn_final_reject;
    protected Button btn_close;

    /// <summary>
    /// Session-backed table of the selected submission's contacts, one row per incoming contact,
    /// carrying the ImportData and DuplicateContact flags and, once imported or matched, each
    /// FamRefNum. When nothing is stored, the getter returns a new empty table without saving it,
    /// so changes made to that table are lost. The selection handlers edit rows through the getter
    /// and never call the setter, so they depend on the getter handing back the stored table
    /// itself.
    /// </summary>
    public System.Data.DataTable dt_NewContacts
    {
        get
        {
            if (Session["dt_NewContacts"] == null)
            {
                return new System.Data.DataTable();
            }
            else
            {
                return (System.Data.DataTable)(Session["dt_NewContacts"]);
            }
        }
        set
        {
            Session["dt_NewContacts"] = value;
        }
    }

    /// <summary>
    /// Session-backed table of the selected submission's students, with ImportStudent,
    /// DuplicateStudent, StuRefNum and the two building numbers. The getter behaves like
    /// dt_NewContacts when nothing is stored. btn_accept_Click and InsertNewStudents read the
    /// import flags that the grid handlers toggle in this table.
    /// </summary>
    public System.Data.DataTable dt_NewStudents
    {
        get
        {
            if (Session["dt_NewStudents"] == null)
            {
                return new System.Data.DataTable();
            }
            else
            {
                return (System.Data.DataTable)(Session["dt_NewStudents"]);
            }
        }
        set
        {
            Session["dt_NewStudents"] = value;
        }
    }

    /// <summary>
    /// Start date typed for the primary contact, kept in ViewState as text and read back as an
    /// empty string when unset. rlv_Contacts_ItemDataBound writes it only when the start date box
    /// has text, so binding a submission whose primary contact has no start date leaves any earlier
    /// value in place. LoadMainData parses it with Convert.ToDateTime, so the text must be a date
    /// the current culture can read.
    /// </summary>
    public string pAnticipatedStartDate
    {
        get
        {
            string result = (string)this.ViewState["pAnticipatedStartDate"];

            return result ?? string.Empty;
        }
        set
        {
            this.ViewState["pAnticipatedStartDate"] = value;
        }
    }

    /// <summary>
    /// True when students go into the current school year's tables and false for next year's; an
    /// unset value reads as false. LoadMainData sets it on every load. It steers the table choice
    /// in LoadNewChildren, InsertNewStudents, AddNewStudent and CreateNewStudentID, the school-year
    /// code in both e-mail methods, and the year labels in the student grid.
    /// </summary>
    public bool pInsertStudentIntoCurrentSchoolYear
    {
        get
        {
            if (this.ViewState["pInsertStudentIntoCurrentSchoolYear"] == null)
            {
                return false;
            }

            return (bool) this.ViewState["pInsertStudentIntoCurrentSchoolYear"];
        }
        set
        {
            this.ViewState["pInsertStudentIntoCurrentSchoolYear"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request; later postbacks keep the controls from view state
        // and the tables from Session.
        if (!Page.IsPostBack)
        {
            // Without privilege 8 the user is sent to NotAuth.aspx. Response.Redirect with one
            // argument ends the response, so nothing below it runs for that user.
            if (!CurrentUserSettings.GetCurrentUserPriv(8))
            {
                System.Web.HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
            }

            // Outside the allowed school-year window only the wrong-year message is shown and no
            // data is loaded.
            if (!Common.IsPastLastDayOfSchoolAndSchoolYearExists())
            {
                ph_wrong_year.Visible = true;
                ph_data.Visible = false;
                return;
            }
            ph_data.Visible = true;
            ph_wrong_year.Visible = false;

            //RESET PAGE
            Reset();
            // Column visibility for gender and birth sex is settled before any data is bound to
            // the student grid.
            SetGenderBirthSexSettings();


            //LOAD PAGE
            LoadContactSubmissions();
            // LoadContactSubmissions must run first: it selects the first list entry, and
            // LoadMainData reads that selection to know which submission to load.
            LoadMainData();

        }
    }
    protected void ddl_mergStatus_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Value "0" lists pending forms and "1" completed ones, as LoadContactSubmissions labels
        // them. The status labels are hidden here for pending forms; for completed forms
        // LoadContactInfo decides whether they show.
        if (ddl_mergStatus.SelectedValue.ToString().Equals("0"))
        {
            lbl_app_status_data.Visible = false;
            lbl_app_status_title.Visible = false;
        }
        LoadContactSubmissions();
        LoadMainData();
    }

    protected void LoadMainData()
    {
        // When the current building's number is "000" the next index is used, the same entry that
        // the student building lists skip. For example, buildingIndex 0 pointing at the "000"
        // entry gives index 1.
        int currentSchoolIndex = 0;
        if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
        {
            currentSchoolIndex = Convert.ToInt32(Session["buildingIndex"]) + 1;
        }
        else
        {
            currentSchoolIndex = Convert.ToInt32(Session["buildingIndex"]);
        }
        // The year after the session's school year: with schoolSpecsYear Y this is Y + 1, used to
        // ask whether the building has already moved up into that year.
        short nextYear = Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"])) + 1);
        // hdn_BuildingHasBeenMovedUp decides whether next year's tables can be used: it gates the
        // accept button below, the next-year building column in the grid, and the second,
        // next-year insert in AddNewStudent.
        if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(currentSchoolIndex).lic_Number), nextYear))
        {
            hdn_BuildingHasBeenMovedUp.Value = "1";
        }
        else
        {
            hdn_BuildingHasBeenMovedUp.Value = "0";
        }

        // Set to "1" on every load; only the two popup button handlers set it to "0".
        hdn_NewStudent.Value = "1";

        //CONTACT INFO
        LoadContactInfo();

        //STUDENTS
        string incoming_submission_contacts_table_name = SqlTableDefinitions.GetAYearTablename("DayNames");
        string dist_info_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
        // Joins the year's day list with the admin info on LastSchoolDayNumber, so the DayDate
        // read below is the date of the day numbered LastSchoolDayNumber.
        DataTable dt_admin_info = DataAccess.RunSqlQuerywithDataTable("SELECT d.DayNumber , d.DayDate FROM " + incoming_submission_contacts_table_name + " d JOIN " + dist_info_table_name + " a ON d.DayNumber = a.LastSchoolDayNumber;");
        // Defaults to the current year. It turns false only when a day row is found, a start date
        // has been stored, and that start date is later than the day's date.
        pInsertStudentIntoCurrentSchoolYear = true;
        if (dt_admin_info.Rows.Count > 0 && pAnticipatedStartDate != "")
        {
            DateTime firstDayOfSchool = Convert.ToDateTime(dt_admin_info.Rows[0]["DayDate"]);
            // A start date after that day sends students to next year's tables. If the next year
            // has not been moved up, accept is disabled; otherwise accept and reject are both
            // enabled. Otherwise the buttons keep the state LoadContactSubmissions gave them
            // unless this branch enables them.
            if (Convert.ToDateTime(pAnticipatedStartDate) > firstDayOfSchool)
            {
                pInsertStudentIntoCurrentSchoolYear = false;
                if (hdn_BuildingHasBeenMovedUp.Value == "0")
                {
                    btn_accept.Enabled = false;
                }
                else
                {
                    btn_accept.Enabled = true;
                    btn_reject.Enabled = true;
                }
            }
            else
            {
                btn_accept.Enabled = true;
                btn_reject.Enabled = true;
            }
        }
        // Runs after the flags above are settled, because LoadNewChildren uses them to pick the
        // table for its duplicate checks.
        LoadNewChildren();
    }

    /// <summary>
    /// A new selection in the submission list reloads contacts and students for that submission.
    /// </summary>
    protected void lbox_contacts_SelectedIndexChanged(object sender, EventArgs e)
    {
        LoadMainData();
    }

    /// <summary>
    /// Replaces both session tables with empty ones and binds the list and grid to them, clears the
    /// submission time and note, and disables all three buttons. It runs on first load and whenever
    /// no submission is selected.
    /// </summary>
    protected void Reset()
    {
        //set session
        dt_NewContacts = new DataTable();
        // set data source
        rlv_Contacts.DataSource = dt_NewContacts;
        // build data table
        rlv_Contacts.DataBind();

        //set session
        dt_NewStudents = new DataTable();
        // set data source
        rgv_Children.DataSource = dt_NewStudents;
        // build data table
        rgv_Children.DataBind();

        ph_nochange.Visible = false;
        lbl_contact_submission_datetime.Text = "";
        txt_note.Text = "";
        btn_accept.Enabled = false;
        btn_reject.Enabled = false;
        btn_print.Enabled = false;
    }

    protected void LoadNewChildren()
    {
        // The incoming student table has a fixed name, while the master students table name
        // depends on the school year.
        string incoming_submission_program_history_new_table_name = "IncomingNewStudents";
        string incoming_student_mast_table_name = SqlTableDefinitions.GetAYearTablename("Students");

        // With no submission selected, the grid is cleared through Reset instead of being loaded.
        if (lbox_contacts.SelectedValue != "")
        {
            // The two building subqueries are identical. Grouping the master table by building and
            // grade makes min_grade equal max_grade, so each picks a building that has a member
            // student in the submitted grade, with grade 20 counted as 0 and grade 98 left out.
            // With LIMIT 1 and no ORDER BY the server chooses among several matches, and no match
            // gives NULL; the second copy seeds the next-year drop-down. ImportStudent 1,
            // DuplicateStudent 0 and StuRefNum 0 are constants the loop and the insert step
            // overwrite.
            int enrollmentID = Convert.ToInt32(lbox_contacts.SelectedValue);
            // load data
            System.Data.DataTable DST_data = DataAccess.RunSqlQuerywithDataTable("SELECT 1 as ImportStudent , 0 as DuplicateStudent , 0 as StuRefNum , i.EnrollmentAutoSequenceID , i.IsImported , AutoSequenceID , FirstName , Middlename , Lastname  , Grade  , " +
                "'' AS GradeString  , Gender , BirthSex, DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS 'DateOfBirth' , HomeLanguage , IFNULL(CellPhoneNumber, '') AS CellPhoneNumber , " +
                "IF(IsIEP504 = 1, 'YES', 'NO') AS IsIEP504 , IF(Is504 = 1, 'YES', 'NO') AS Is504 , IF(IsIEP = 1, 'YES', 'NO') AS IsIEP , IF(IsGifted = 1, 'YES', 'NO') AS IsGifted , " +
                "IF(NeedsBussing = 1, 'YES', 'NO') AS NeedsBussing , IF(PreviouslyAttendedDistrict = 1, 'YES', 'NO') AS PreviouslyAttendedDistrict , PreviousSchoolName , PreviousSchoolCity , PreviousSchoolState , " +
                "PreviousSchoolWebSite , " +
                "(SELECT dbbuildingnumber FROM (SELECT dbbuildingnumber, MIN((CASE WHEN Grade = 20 THEN 0 ELSE Grade END))AS min_grade, MAX((CASE WHEN Grade = 20 THEN 0 ELSE Grade END)) AS max_grade FROM " +
                incoming_student_mast_table_name + " WHERE Grade <> 98 and ismember = 1 group by dbbuildingnumber,grade) a where (CASE WHEN Grade = 20 THEN 0 ELSE Grade END) between min_grade and max_grade LIMIT 1) as dbbuildingnumber " +
                ", (SELECT dbbuildingnumber FROM (SELECT dbbuildingnumber, MIN((CASE WHEN Grade = 20 THEN 0 ELSE Grade END))AS min_grade, MAX((CASE WHEN Grade = 20 THEN 0 ELSE Grade END)) AS max_grade FROM " +
                incoming_student_mast_table_name + " WHERE Grade <> 98 and ismember = 1 group by dbbuildingnumber,grade) a where (CASE WHEN Grade = 20 THEN 0 ELSE Grade END) between min_grade and max_grade LIMIT 1) as dbbuildingnumberNextYear " +
                "FROM " + incoming_submission_program_history_new_table_name + " i WHERE i.EnrollmentAutoSequenceID = " + enrollmentID.ToString() + ";");

            // set session
            dt_NewStudents = DST_data;

            // In the completed view ("1") the stored IsImported flag is shown as it is; in the
            // pending view the flags come from a fresh duplicate check.
            string current_status = ddl_mergStatus.SelectedValue;
            // The flag columns come from integer constants in the query, so true and false
            // assigned to them are stored as 1 and 0, which Convert.ToBoolean and the grid's
            // hidden fields read back later.
            foreach (DataRow row in dt_NewStudents.Rows)
            {
                // Captured before the row is changed, so the completed view can show what was
                // really imported.
                bool originalIsImported = Convert.ToBoolean(row["IsImported"]);

                UppcaseStudentData(row);

                string dob_forSqlFormat = Common_thread_safe.ReformatDateForMySQL(row["DateOfBirth"].ToString().Trim());

                // When students go to next year and the move-up has happened, duplicates are
                // looked up in next year's table, the one InsertNewStudents will write to.
                if (!pInsertStudentIntoCurrentSchoolYear && hdn_BuildingHasBeenMovedUp.Value == "1")
                {
                    incoming_student_mast_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
                }

                // Exact match on trimmed last name, first name and date of birth, the date first
                // converted by ReformatDateForMySQL from the month/day/year text the query
                // produced.
                DataTable dt_duplicate = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + incoming_student_mast_table_name + " WHERE LastName = '" + Common_thread_safe.StringCleaner(row["Lastname"].ToString().Trim()) + "' AND FirstName = '" + Common_thread_safe.StringCleaner(row["FirstName"].ToString().Trim()) + "' AND DateOfBirth = '" + dob_forSqlFormat + "';");

                // Grade 0 shows as KG and grade 20 as EC; any other grade shows its number, so
                // grade 5 shows as "5".
                if (row["Grade"].ToString().Equals("0"))
                {
                    row["GradeString"] = "KG";
                }
                else
                {
                    if (row["Grade"].ToString().Equals("20"))
                    {
                        row["GradeString"] = "EC";
                    }
                    else
                    {
                        row["GradeString"] = row["Grade"].ToString();
                    }
                }

                bool is_duplicate = false;
                if (current_status == "1")
                {
                    row["ImportStudent"] = originalIsImported;
                    is_duplicate = originalIsImported;
                }
                else
                {
                    // A pending student already present in the master table is flagged duplicate
                    // and left out of the import by default; the user can still tick it in the
                    // grid.
                    if (dt_duplicate.Rows.Count > 0)
                    {
                        row["ImportStudent"] = 0;
                        is_duplicate = true;
                    }
                    else
                    {
                        row["ImportStudent"] = 1;
                        is_duplicate = false;
                    }
                }

                row["DuplicateStudent"] = is_duplicate;
            }

            // set data source
            rgv_Children.DataSource = dt_NewStudents;
            // build data table
            rgv_Children.DataBind();
            // Clears edit mode so no row stays open after the grid is rebound to a different
            // submission.
            rgv_Children.EditIndexes.Clear();
        }
        else
        {

            Reset();
        }
    }

    /// <summary>
    /// Only for the client numbers listed does it upper-case the student's names and pass the cell
    /// phone through FormatPhoneNumber; every other client keeps the text as submitted.
    /// LoadNewChildren calls it before the duplicate query, so both that query and the later insert
    /// see the changed text.
    /// </summary>
    protected void UppcaseStudentData(DataRow studentRow)
    {
        int licNum = Convert.ToInt32(Lic_Specs.GetClientNumAsLong());
        switch (licNum)
        {
            case 189:
            case 219:
            case 1204:
            case 1480:
            case 1742:
            case 2469:
            case 2828:
            case 2829:

                studentRow["FirstName"] = studentRow["FirstName"].ToString().ToUpper();
                studentRow["Lastname"] = studentRow["Lastname"].ToString().ToUpper();
                if (studentRow["Middlename"] != null || studentRow["Middlename"].ToString() != string.Empty)
                {
                    studentRow["Middlename"] = studentRow["Middlename"].ToString().ToUpper();
                }

                if (studentRow["CellPhoneNumber"] != null || studentRow["CellPhoneNumber"].ToString() != string.Empty)
                {
                    studentRow["CellPhoneNumber"] = FormatPhoneNumber(studentRow["CellPhoneNumber"].ToString());
                }
                break;
            default:
                // ignore
                break;
        }
    }
    /// <summary>
    /// Loads every incoming contact of the selected submission into dt_NewContacts, shows the
    /// submission time and comment, settles the application-status labels, flags duplicates and
    /// binds rlv_Contacts; with no selection it calls Reset. The binding runs
    /// rlv_Contacts_ItemDataBound, which is what sets pAnticipatedStartDate for LoadMainData.
    /// </summary>
    protected void LoadContactInfo()
    {
        string incoming_new_contacts_table_name = "IncomingNewContacts";
        string phone_types_table_name = "static_phonetypes";
        string incoming_enrollment_form_table_name = "IncomingEnrollmentForms";

        if (lbox_contacts.SelectedValue != "")
        {

            // The query maps ContactID 1 to ContactType 1 and every other contact to 6, keeps the
            // first 17 characters of Relationship, turns missing phone types into 0 with an empty
            // description, and left-joins the form row to get ApplicationAccepted.
            int enrollmentID = Convert.ToInt32(lbox_contacts.SelectedValue);

            // load data
            DataTable DST_data = DataAccess.RunSqlQuerywithDataTable("SELECT 1 as ImportData , 0 as DuplicateContact , 0 as FamRefNum , i.EnrollmentAutoSequenceID , i.AutoSequenceID , i.IsImported , " +
                "i.ContactID AS ContactIDMerge , CASE WHEN i.ContactID = 1 THEN 1 ELSE 6 END AS ContactType , SUBSTRING(i.Relationship, 1, 17) AS RelationshipMerge , i.Title AS TitleMerge , " +
                "i.FirstName AS FirstNameMerge , i.LastName AS LastNameMerge , i.Address AS AddressMerge , i.Address2 AS Address2Merge , i.City AS CityMerge , i.State AS StateMerge , " +
                "i.Zip AS ZipMerge , '' AS UserNameMerge , DATE_FORMAT(i.StartDate, '%m/%d/%Y') AS 'StartDate' , i.Email AS EmailMerge , " +
                "i.Email2 AS Email2Merge , i.Email3 AS Email3Merge , i.Email4 AS Email4Merge , i.Email5 AS Email5Merge , i.Email6 AS Email6Merge , i.Email7 AS Email7Merge , " +
                "i.Email8 AS Email8Merge , Date_Format(i.DateTime, '%c/%e/%Y %h:%i %p') AS DateTime , ief.ApplicationAccepted , IFNULL(i.PhoneType1, 0) AS PhoneType1Merge , IFNULL(z1.PhoneTypeDescription, '') AS PhoneTypeDesc1Merge , i.Phone1 AS PhoneNumber1Merge , i.Description1 AS PhoneDescription1Merge , " +
                "IFNULL(i.PhoneType2, 0) AS PhoneType2Merge , IFNULL(z2.PhoneTypeDescription, '') AS PhoneTypeDesc2Merge , i.Phone2 AS PhoneNumber2Merge , i.Description2 AS PhoneDescription2Merge , " +
                "IFNULL(i.PhoneType3, 0) AS PhoneType3Merge , IFNULL(z3.PhoneTypeDescription, '') AS PhoneTypeDesc3Merge , i.Phone3 AS PhoneNumber3Merge , i.Description3 AS PhoneDescription3Merge , " +
                "IFNULL(i.PhoneType4, 0) AS PhoneType4Merge , IFNULL(z4.PhoneTypeDescription, '') AS PhoneTypeDesc4Merge , i.Phone4 AS PhoneNumber4Merge , i.Description4 AS PhoneDescription4Merge , " +
                "IFNULL(i.PhoneType5, 0) AS PhoneType5Merge , IFNULL(z5.PhoneTypeDescription, '') AS PhoneTypeDesc5Merge , i.Phone5 AS PhoneNumber5Merge , i.Description5 AS PhoneDescription5Merge , " +
                "IFNULL(i.PhoneType6, 0) AS PhoneType6Merge , IFNULL(z6.PhoneTypeDescription, '') AS PhoneTypeDesc6Merge , i.Phone6 AS PhoneNumber6Merge , i.Description6 AS PhoneDescription6Merge , " +
                "IFNULL(i.PhoneType7, 0) AS PhoneType7Merge , IFNULL(z7.PhoneTypeDescription, '') AS PhoneTypeDesc7Merge , i.Phone7 AS PhoneNumber7Merge , i.Description7 AS PhoneDescription7Merge , " +
                "IFNULL(i.PhoneType8, 0) AS PhoneType8Merge , IFNULL(z8.PhoneTypeDescription, '') AS PhoneTypeDesc8Merge , i.Phone8 AS PhoneNumber8Merge , i.Description8 AS PhoneDescription8Merge , " +
                "i.IsSMS1 AS IsSMS1Merge , i.IsSMS2 AS IsSMS2Merge , i.IsSMS3 AS IsSMS3Merge , i.IsSMS4 AS IsSMS4Merge , i.IsSMS5 AS IsSMS5Merge , i.IsSMS6 AS IsSMS6Merge , i.IsSMS7 AS IsSMS7Merge , i.IsSMS8 AS IsSMS8Merge , " +
                "i.IsEmergency1 AS IsEmergency1Merge , i.IsEmergency2 AS IsEmergency2Merge , i.IsEmergency3 AS IsEmergency3Merge , i.IsEmergency4 AS IsEmergency4Merge , i.IsEmergency5 AS IsEmergency5Merge , i.IsEmergency6 AS IsEmergency6Merge , i.IsEmergency7 AS IsEmergency7Merge , i.IsEmergency8 AS IsEmergency8Merge , " +
                "i.IsStudentRelated1 AS IsStudentRelated1Merge , i.IsStudentRelated2 AS IsStudentRelated2Merge , i.IsStudentRelated3 AS IsStudentRelated3Merge , i.IsStudentRelated4 AS IsStudentRelated4Merge , i.IsStudentRelated5 AS IsStudentRelated5Merge , i.IsStudentRelated6 AS IsStudentRelated6Merge , i.IsStudentRelated7 AS IsStudentRelated7Merge , i.IsStudentRelated8 AS IsStudentRelated8Merge , " +
                "i.IsGeneralInfo1 AS IsGeneralInfo1Merge , i.IsGeneralInfo2 AS IsGeneralInfo2Merge , i.IsGeneralInfo3 AS IsGeneralInfo3Merge , i.IsGeneralInfo4 AS IsGeneralInfo4Merge , i.IsGeneralInfo5 AS IsGeneralInfo5Merge , i.IsGeneralInfo6 AS IsGeneralInfo6Merge , i.IsGeneralInfo7 AS IsGeneralInfo7Merge , i.IsGeneralInfo8 AS IsGeneralInfo8Merge , " +
                "i.Comment AS CommentMerge FROM " + incoming_new_contacts_table_name + " i " +
                "LEFT JOIN " + phone_types_table_name + " z1 ON i.PhoneType1 = z1.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z2 ON i.PhoneType2 = z2.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z3 ON i.PhoneType3 = z3.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z4 ON i.PhoneType4 = z4.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z5 ON i.PhoneType5 = z5.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z6 ON i.PhoneType6 = z6.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z7 ON i.PhoneType7 = z7.PhoneType " +
                "LEFT JOIN " + phone_types_table_name + " z8 ON i.PhoneType8 = z8.PhoneType " +
                "LEFT JOIN " + incoming_enrollment_form_table_name + " ief ON ief.EnrollmentAutoSequenceID = i.EnrollmentAutoSequenceID " +
                "WHERE i.EnrollmentAutoSequenceID = " + enrollmentID.ToString() + ";");

            // set session
            dt_NewContacts = DST_data;

            // The header values come from the first returned row; with no rows the list is still
            // bound, just empty.
            if (dt_NewContacts.Rows.Count > 0)
            {
                // load to UI
                lbl_contact_submission_datetime.Text = dt_NewContacts.Rows[0]["DateTime"].ToString();
                txt_note.Text = dt_NewContacts.Rows[0]["CommentMerge"].ToString();

                // app status
                int currentYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"].ToString());
                // DateTime was formatted as month/day/year with a 12-hour clock, so DateTime.Parse
                // reads it correctly only under a culture that puts the month first.
                DateTime dateCreated = DateTime.Parse(dt_NewContacts.Rows[0]["DateTime"].ToString());
                // The status shows only for completed submissions created on or after this fixed
                // cutoff. ApplicationAccepted "1" reads Accepted; anything else, null included,
                // reads Denied.
                DateTime thres = new DateTime(2022, 05, 01);
                if (dateCreated >= thres && ddl_mergStatus.SelectedValue.ToString().Equals("1"))
                {
                    lbl_app_status_title.Visible = true;
                    lbl_app_status_data.Visible = true;
                    string status_val = "Denied";
                    if (dt_NewContacts.Rows[0]["ApplicationAccepted"].ToString().Equals("1"))
                    {
                        status_val = "Accepted";
                    }
                    lbl_app_status_data.Text = status_val;
                }
                else
                {
                    lbl_app_status_title.Visible = false;
                    lbl_app_status_data.Visible = false;
                }
 
                // This duplicate test matches first and last name only, while InsertNewContacts
                // also requires the address to match, so a contact flagged here can still be
                // inserted if the user ticks it and the stored address differs.
                string contacts_table_name = "Contacts";
                string current_status = ddl_mergStatus.SelectedValue;
                foreach (DataRow row in dt_NewContacts.Rows)
                {
                    bool originalIsImported = Convert.ToBoolean(row["IsImported"]);
                    UppcaseContactData(row);
                    DataTable dt_duplicate = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contacts_table_name + " WHERE LastName = '" + Common_thread_safe.StringCleaner(row["LastNameMerge"].ToString()) + "' AND FirstName = '" + Common_thread_safe.StringCleaner(row["FirstNameMerge"].ToString()) + "';");

                    bool is_duplicate = false;
                    if (current_status == "1")
                    {
                        row["ImportData"] = originalIsImported;
                        is_duplicate = originalIsImported;
                    }
                    else
                    {
                        // Pending contacts that match by name are unticked and flagged; all others
                        // are ticked for import.
                        if (dt_duplicate.Rows.Count > 0)
                        {
                            row["ImportData"] = 0;
                            is_duplicate = true;
                        }
                        else
                        {
                            row["ImportData"] = 1;
                            is_duplicate = false;
                        }
                    }
                    row["DuplicateContact"] = is_duplicate;
                }
            }

            // set data source
            rlv_Contacts.DataSource = dt_NewContacts;
            // build data table
            rlv_Contacts.DataBind();
        }
        else
        {
            Reset();
        }

        //update main panel
        update_panel_main.Update();
    }

    /// <summary>
    /// For the listed client numbers it upper-cases last name, first name, relationship, both
    /// address lines, city and the first two e-mails, and passes the first two phone numbers
    /// through FormatPhoneNumber; other clients are left untouched. It runs before the duplicate
    /// query, so that query sees the upper-cased names.
    /// </summary>
    protected void UppcaseContactData(DataRow contactRow)
    {
        int licNum = Convert.ToInt32(Lic_Specs.GetClientNumAsLong());
        switch (licNum)
        {
            case 189:
            case 219:
            case 1204:
            case 1480:
            case 1742:
            case 2469:
            case 2828:
            case 2829:

                contactRow["LastNameMerge"] = contactRow["LastNameMerge"].ToString().ToUpper();
                contactRow["FirstNameMerge"] = contactRow["FirstNameMerge"].ToString().ToUpper();

                if (contactRow["RelationshipMerge"] != null || contactRow["RelationshipMerge"].ToString() != string.Empty)
                {
                    contactRow["RelationshipMerge"] = contactRow["RelationshipMerge"].ToString().ToUpper();
                }
                if (contactRow["AddressMerge"] != null || contactRow["AddressMerge"].ToString() != string.Empty)
                {
                    contactRow["AddressMerge"] = contactRow["AddressMerge"].ToString().ToUpper();
                }
                if (contactRow["Address2Merge"] != null || contactRow["Address2Merge"].ToString() != string.Empty)
                {
                    contactRow["Address2Merge"] = contactRow["Address2Merge"].ToString().ToUpper();
                }
                if (contactRow["CityMerge"] != null || contactRow["CityMerge"].ToString() != string.Empty)
                {
                    contactRow["CityMerge"] = contactRow["CityMerge"].ToString().ToUpper();
                }
                if (contactRow["EmailMerge"] != null || contactRow["EmailMerge"].ToString() != string.Empty)
                {
                    contactRow["EmailMerge"] = contactRow["EmailMerge"].ToString().ToUpper();
                }
                if (contactRow["Email2Merge"] != null || contactRow["Email2Merge"].ToString() != string.Empty)
                {
                    contactRow["Email2Merge"] = contactRow["Email2Merge"].ToString().ToUpper();
                }
                if (contactRow["PhoneNumber1Merge"] != null || contactRow["PhoneNumber1Merge"].ToString() != string.Empty)
                {
                    contactRow["PhoneNumber1Merge"] = FormatPhoneNumber(contactRow["PhoneNumber1Merge"].ToString());
                }
                if (contactRow["PhoneNumber2Merge"] != null || contactRow["PhoneNumber2Merge"].ToString() != string.Empty)
                {
                    contactRow["PhoneNumber2Merge"] = FormatPhoneNumber(contactRow["PhoneNumber2Merge"].ToString());
                }
                break;
            default:
                // ignore
                break;
        }
    }

    /// <summary>
    /// Keeps only digits, strips every leading 1, then formats 7 digits as 3.4 and 10 digits as
    /// 3.3.4; any other length comes back as bare digits. For example, "+1 (234) 567-8901" becomes
    /// 12345678901, then 2345678901, then 234.567.8901. TrimStart removes all leading ones, so
    /// "1112345" becomes "2345" and is returned unformatted; an empty string stays empty.
    /// </summary>
    public static string FormatPhoneNumber(string value)
    {
        value = new Regex(@"\D").Replace(value, string.Empty);
        value = value.TrimStart(new Char[] { '1' });
        if (value.Length == 7)
            return string.Format("{0}.{1}", value.Substring(0, 3), value.Substring(3));
        if (value.Length == 10)
            return string.Format("{0}.{1}.{2}", value.Substring(0, 3), value.Substring(3, 3), value.Substring(6));
        return value;
    }

    /// <summary>
    /// Fills the submission list with one entry per form in the chosen status, named after its
    /// ContactID 1 contact as "Last, First" and ordered by submission time, then sets the buttons
    /// and the count. It must run before LoadMainData, which relies on the selection made here.
    /// </summary>
    protected void LoadContactSubmissions()
    {
        string incoming_enrollement_form_table_name = "IncomingEnrollmentForms";
        string incoming_new_contacts_table_name = "IncomingNewContacts";
        string status = "0";
        // The drop-down value 1 selects completed forms and any other number pending ones;
        // Convert.ToInt16 throws on a non-numeric value.
        if (Convert.ToInt16(ddl_mergStatus.SelectedValue) == 1)
        {
            status = "1";
        }
        // load data
        DataTable DST_data = DataAccess.RunSqlQuerywithDataTable("SELECT i.EnrollmentAutoSequenceID , CONCAT(IFNULL(i.LastName,''), ', ', IFNULL(i.FirstName,'')) AS ContactName FROM " + incoming_enrollement_form_table_name + " f JOIN " + incoming_new_contacts_table_name + " i ON F.EnrollmentAutoSequenceID = i.EnrollmentAutoSequenceID WHERE i.ContactID ='1' AND f.Completed = " + status + " ORDER BY i.DateTime;");

        // set data values
        lbox_contacts.DataTextField = "ContactName";
        // The text shown is the contact name and the value is the enrollment id, which
        // LoadContactInfo, LoadNewChildren and SendRejectedEmail read back from SelectedValue.
        lbox_contacts.DataValueField = "EnrollmentAutoSequenceID";
        // set data source
        lbox_contacts.DataSource = DST_data;
        // build data table
        lbox_contacts.DataBind();

        // Pending forms with entries select the first one and enable accept, reject and print.
        // Completed forms, or an empty list, keep accept and reject disabled, and print is enabled
        // only when an entry exists. LoadMainData may change the accept button again afterwards.
        if (DST_data.Rows.Count > 0 && Convert.ToInt16(ddl_mergStatus.SelectedValue) == 0)
        {
            lbox_contacts.SelectedIndex = 0;
            lbl_pending_files.Text = "Pending Files:";
            btn_accept.Enabled = true;
            btn_reject.Enabled = true;
            btn_print.Enabled = true;
        }
        else
        {
            if (DST_data.Rows.Count > 0)
            {
                lbox_contacts.SelectedIndex = 0;
                btn_print.Enabled = true;
            }
            lbl_pending_files.Text = "Completed Files:";
            btn_accept.Enabled = false;
            btn_reject.Enabled = false;
        }

        // Shows how many forms the chosen status holds.
        lbl_pending_files_number.Text = DST_data.Rows.Count.ToString();

        //update main panel
        update_panel_main.Update();
    }

    /// <summary>
    /// Rejection takes two steps: this handler only pre-fills the rejection editor with the
    /// district's FormRejectedMessage from the first settings row and refreshes its panel, while
    /// btn_final_reject_Click changes data. With no settings row the editor keeps whatever it held.
    /// </summary>
    protected void btn_reject_Click(object sender, EventArgs e)
    {
        string family_enrollment_settings_table_name = SqlTableDefinitions.GetAYearTablename("Family_Enrollment_Settings");
        DataTable dt_enrollment_settings = DataAccess.RunSqlQuerywithDataTable("SELECT FormRejectedMessage as FormRejectedMessage FROM " + family_enrollment_settings_table_name + ";");
        if (dt_enrollment_settings.Rows.Count > 0)
        {
            rad_txt_Rejected.Content = "";
            rad_txt_Rejected.Content = dt_enrollment_settings.Rows[0]["FormRejectedMessage"].ToString();
        }
        up_Edit_comment_Panel.Update();
    }
    /// <summary>
    /// Requires at least one contact row in dt_NewContacts, since the enrollment id is read from
    /// the first one. The edited text is stored as CustomComment before any e-mail goes out,
    /// because SendRejectedEmail reads CustomComment back from the database. Each contact whose
    /// current ContactType is 1 is e-mailed, which follows any change made in the type drop-down.
    /// The form is then marked completed and not accepted, and the page reloads.
    /// </summary>
    protected void btn_final_reject_Click(object sender, EventArgs e)
    {
        string incoming_enrollment_form_table_name = "IncomingEnrollmentForms";
        int enrollmentID = Convert.ToInt32(dt_NewContacts.Rows[0]["EnrollmentAutoSequenceID"]);

        string note = rad_txt_Rejected.Content;
        note = note.Trim();
        // Trimmed, cleaned and wrapped in quotes; an empty editor stores an empty string rather
        // than NULL.
        note = "'" + Common_thread_safe.StringCleaner(note) + "'";

        DataAccess.RunNonQueryTransaction("UPDATE " + incoming_enrollment_form_table_name + " SET CustomComment = " + note + " WHERE EnrollmentAutoSequenceID = " + enrollmentID.ToString() + ";");

        foreach(DataRow contactRow in dt_NewContacts.Rows)
        {
            if (Convert.ToInt16(contactRow["ContactType"]) == 1)
            {
                SendRejectedEmail(contactRow);
            }

        }

        MarkIncomingFromCompleted(false, enrollmentID);
        LoadContactSubmissions();
        LoadMainData();
    }
    
    /// <summary>
    /// Accepts only when at least one student row is ticked; an empty table counts as none and
    /// raises a browser alert. InsertNewContacts runs first so each imported or matched contact row
    /// holds a FamRefNum before AddNewStudent links students through AddStuContactRef. The
    /// enrollment id returned by InsertNewStudents marks the form completed and accepted, then the
    /// list and panels reload.
    /// </summary>
    protected void btn_accept_Click(object sender, EventArgs e)
    {
        bool atLeastOneStudentIsSelected = false;
        foreach (DataRow row in dt_NewStudents.Rows)
        {
            // Overwritten on each pass and tested right after, so the loop stops at the first
            // ticked row.
            atLeastOneStudentIsSelected = Convert.ToBoolean(row["ImportStudent"]);
           

            if (atLeastOneStudentIsSelected)
            {
                break;
            }
        }

        if (atLeastOneStudentIsSelected)
        {
            InsertNewContacts();
            int enrollment_id = InsertNewStudents();
            MarkIncomingFromCompleted(true, enrollment_id);
            LoadContactSubmissions();
            LoadMainData();
        }
        else
        {
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "alertScript", "<script language='javascript'>alert('Make sure at least one student is selected to be imported.'); </script>", false);
        }
    }

    /// <summary>
    /// Sets Completed and ApplicationAccepted; bool.ToString gives True or False, which MySQL reads
    /// as boolean literals, the same way the insert methods write their flags.
    /// </summary>
    protected void MarkIncomingFromCompleted(bool ApplicationAccepted, int auto_sequence_id)
    {
        string incoming_enrollment_form_table_name = "IncomingEnrollmentForms";
        DataAccess.RunSqlQuerywithDataTable("UPDATE " + incoming_enrollment_form_table_name + " SET Completed = 1 , ApplicationAccepted = " + ApplicationAccepted.ToString() + " WHERE EnrollmentAutoSequenceID = " + auto_sequence_id.ToString() + ";");
    }

    /// <summary>
    /// Selecting a grid row toggles its ImportStudent flag. DataSetIndex maps the item back to its
    /// row in dt_NewStudents, and rebinding plus the panel update redraws the tick in the browser.
    /// </summary>
    protected void rgv_Children_SelectedIndexChanged(object sender, EventArgs e)
    {
        // get highlighted row
        GridDataItem theDataItem = ((GridDataItem)(rgv_Children.SelectedItems[0]));
        int key_index = theDataItem.DataSetIndex;

        // update import student
        if (Convert.ToBoolean(dt_NewStudents.Rows[key_index]["ImportStudent"]))
        {
            dt_NewStudents.Rows[key_index]["ImportStudent"] = 0;
        }
        else
        {
            dt_NewStudents.Rows[key_index]["ImportStudent"] = 1;
        }

        // set data source
        rgv_Children.DataSource = dt_NewStudents;
        // build data table
        rgv_Children.DataBind();

        //update main panel
        update_panel_Students.Update();
    }

    /// <summary>
    /// Runs whenever items are created, postbacks included, so the nested detail panel follows the
    /// parent row's expanded state.
    /// </summary>
    protected void rgv_Children_ItemCreated(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridNestedViewItem)
        {
            // locate the panel displaying the details and show it if the master row is expanded
            Panel innerContainer = e.Item.FindControl("InnerContainer") as Panel;
            innerContainer.Visible = ((GridItem)((e.Item as GridNestedViewItem).ParentItem)).Expanded;
        }
    }

    /// <summary>
    /// The command arrives before the grid flips Expanded, so the panel is shown when the row is
    /// currently collapsed and hidden when it is expanded.
    /// </summary>
    protected void rgv_Children_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName == "ExpandCollapse" && e.Item is GridDataItem)
        {
            GridDataItem dataItem = e.Item as GridDataItem;
            if (dataItem != null)
            {
                // find the panel and toggle its visibility based on the item state (expanded/collapsed)
                Panel innerContainer = dataItem.ChildItem.FindControl("InnerContainer") as Panel;
                innerContainer.Visible = !dataItem.Expanded;
            }
        }
    }

    /// <summary>
    /// Writes the chosen current-year building into the row's dbbuildingnumber, which AddNewStudent
    /// uses. The rebind runs rgv_Children_ItemDataBound again, which rebuilds the drop-down and
    /// reselects from the row's hidden field.
    /// </summary>
    protected void ddl_zenretix_building_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridDataItem row = (GridDataItem)((DropDownList) sender).NamingContainer;
        int key_index = row.DataSetIndex;
        var ddl_zenretix_building = (DropDownList)(row.FindControl("ddl_zenretix_building"));
        dt_NewStudents.Rows[key_index]["dbbuildingnumber"] = ddl_zenretix_building.SelectedValue;
        // set data source
        rgv_Children.DataSource = dt_NewStudents;
        // build data table
        rgv_Children.DataBind();
        //update main panel
        update_panel_Students.Update();
    }

    /// <summary>
    /// Same as above for the next-year building, stored in dbbuildingnumberNextYear and used only
    /// by the second, next-year insert in AddNewStudent.
    /// </summary>
    protected void ddl_zenretix_building_next_year_SelectedIndexChanged(object sender, EventArgs e)
    {
        GridDataItem row = (GridDataItem)((DropDownList) sender).NamingContainer;
        int key_index = row.DataSetIndex;
        var ddl_zenretix_building_next_year = (DropDownList)(row.FindControl("ddl_zenretix_building_next_year"));
        dt_NewStudents.Rows[key_index]["dbbuildingnumberNextYear"] = ddl_zenretix_building_next_year.SelectedValue;
        // set data source
        rgv_Children.DataSource = dt_NewStudents;
        // build data table
        rgv_Children.DataBind();
        //update main panel
        update_panel_Students.Update();
    }

    /// <summary>
    /// Stores the chosen type in the contact row. AddStuContactRef writes it as RecordType for
    /// contacts other than ContactID 1, and btn_final_reject_Click and InsertNewContacts e-mail
    /// only rows whose type is 1.
    /// </summary>
    protected void ddl_contact_type_SelectedIndexChanged(object sender, EventArgs e)
    {
        DropDownList ddl_contact_type = (DropDownList)sender;
        int key_index = ((RadListViewDataItem)ddl_contact_type.NamingContainer).DataItemIndex;
        dt_NewContacts.Rows[key_index]["ContactType"] = ddl_contact_type.SelectedValue;
        // set data source
        rlv_Contacts.DataSource = dt_NewContacts;
        // build data table
        rlv_Contacts.DataBind();

        //update main panel
        update_panel_contacts.Update();
    }

    /// <summary>
    /// Selecting a contact toggles its ImportData flag; the selection is then cleared and the list
    /// rebound so the item shows its new tick. InsertNewContacts imports only ticked rows.
    /// </summary>
    protected void rlv_Contacts_SelectedIndexChanged(object sender, EventArgs e)
    {
        // get highlighted row
        int key_index = ((List<RadListViewDataItem>)rlv_Contacts.SelectedItems)[0].DataItemIndex;

        // update import student
        if (Convert.ToBoolean(dt_NewContacts.Rows[key_index]["ImportData"]))
        {
            dt_NewContacts.Rows[key_index]["ImportData"] = 0;
        }
        else
        {
            dt_NewContacts.Rows[key_index]["ImportData"] = 1;
        }

        rlv_Contacts.ClearSelectedItems();
        // set data source
        rlv_Contacts.DataSource = dt_NewContacts;
        // build data table
        rlv_Contacts.DataBind();

        //update main panel
        update_panel_contacts.Update();
    }

    /// <summary>
    /// Sets up each student row: disables the import tick in the completed view, fills both
    /// building drop-downs, restores their choices from hidden fields, and shows the year labels
    /// and the duplicate marker.
    /// </summary>
    protected void rgv_Children_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridDataItem)
        {
            GridDataItem item = (GridDataItem)e.Item;

            PlaceHolder ph_DuplicateStudent = (PlaceHolder)item.FindControl("ph_DuplicateStudent");
            DropDownList ddl_zenretix_building = (DropDownList)item.FindControl("ddl_zenretix_building");
            DropDownList ddl_zenretix_building_next_year = (DropDownList)item.FindControl("ddl_zenretix_building_next_year");

            short SCHOOL_NEXT_YEAR = Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"])) + 1);

            // select import students
            RadCheckBox btn_Import = (RadCheckBox)item.FindControl("btn_Import");
            if (ddl_mergStatus.SelectedValue == "1")
            {
                btn_Import.Enabled = false;
            }

            short num_of_zenretix_buildings = (short)(System.Web.HttpContext.Current.Session["numOfZENRETIX_Buildings"]);

            // Lists every building except the "000" entry. The item value is the building number
            // as an integer string, so "004" is stored as "4", and the hidden values used below
            // have to be in that form. The next-year list gets only buildings whose move-up into
            // next year has happened.
            for (int building_index = 0; building_index < num_of_zenretix_buildings; building_index++)
            {
                if (!Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number.Equals("000"))
                {
                    ddl_zenretix_building.Items.Add(new System.Web.UI.WebControls.ListItem(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number).ToString()));

                    if (SqlGenericFunctions.HasBuildingMoveUpOccurred(Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number), SCHOOL_NEXT_YEAR))
                    {
                        ddl_zenretix_building_next_year.Items.Add(new System.Web.UI.WebControls.ListItem(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number + " - " + Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Name, Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(building_index).lic_Number).ToString()));
                    }
                }
            }

            HiddenField hdn_zenretix_building = (HiddenField)item.FindControl("hdn_zenretix_building");
            // An empty hidden value leaves the first listed building selected.
            if (hdn_zenretix_building.Value.Length > 0)
            {
                ddl_zenretix_building.SelectedValue = hdn_zenretix_building.Value;
            }

            PlaceHolder ph_showCurrentYear = (PlaceHolder)item.FindControl("ph_showCurrentYear");
            PlaceHolder ph_showNextYear = (PlaceHolder)item.FindControl("ph_showNextYear");
            Label lbl_buildingYearCurrent = (Label)item.FindControl("lbl_buildingYearCurrent");
            Label lbl_buildingNextYear = (Label)item.FindControl("lbl_buildingNextYear");
            // The current-year block shows only when inserting into this year. With
            // schoolSpecsYear Y the labels read "SY: Y-Y+1" and, for next year, "SY: Y+1-Y+2".
            if (pInsertStudentIntoCurrentSchoolYear)
            {
                ph_showCurrentYear.Visible = true;
                lbl_buildingYearCurrent.Text = "SY: " + Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"]))).ToString() + "-" + (Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"]))) + 1).ToString();
            }
            else
            {
                ph_showCurrentYear.Visible = false;
            }
            lbl_buildingNextYear.Text = "SY: " + (Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"]))) + 1).ToString() + "-" + (Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"]))) + 2).ToString();

            HiddenField hdn_zenretix_building_next_year = (HiddenField)item.FindControl("hdn_zenretix_building_next_year");
            // If no next-year building is stored yet, the drop-down's first item is copied into
            // the hidden field so later postbacks keep it.
            if (hdn_zenretix_building_next_year.Value.Length > 0)
            {
                ddl_zenretix_building_next_year.SelectedValue = hdn_zenretix_building_next_year.Value;
            }
            else
            {
                hdn_zenretix_building_next_year.Value = ddl_zenretix_building_next_year.SelectedValue;
            }

            if (hdn_BuildingHasBeenMovedUp.Value == "1")
            {
                ph_showNextYear.Visible = true;
            }
            else
            {
                ph_showNextYear.Visible = false;
            }

            // DuplicateStudent holds 1 or 0 (see LoadNewChildren), which Convert.ToInt16 reads; 1
            // shows the duplicate marker.
            if (Convert.ToInt16(((HiddenField)item.FindControl("hdn_DuplicateStudent")).Value) == 1)
            {
                ph_DuplicateStudent.Visible = true;
            }
            else
            {
                ph_DuplicateStudent.Visible = false;
            }
        }
    }

    /// <summary>
    /// Sets up each contact card, and is the only place that records the primary contact's start
    /// date into pAnticipatedStartDate, which LoadMainData reads once LoadContactInfo's binding has
    /// finished.
    /// </summary>
    protected void rlv_Contacts_ItemDataBound(object sender, RadListViewItemEventArgs e)
    {
        if (e.Item is RadListViewDataItem)
        {
            RadListViewDataItem item = (RadListViewDataItem)e.Item;

            RadCheckBox btn_Import_Contact = (RadCheckBox)item.FindControl("btn_Import_Contact");
            if (ddl_mergStatus.SelectedValue == "1")
            {
                btn_Import_Contact.Enabled = false;
            }

            // duplicate
            HiddenField hdn_DuplicateContact = (HiddenField)item.FindControl("hdn_DuplicateContact");
            PlaceHolder ph_DuplicateContact = (PlaceHolder)item.FindControl("ph_DuplicateContact");

            // start date
            PlaceHolder ph_startDate = (PlaceHolder)item.FindControl("ph_startDate");
            TextBox txt_start_date = (TextBox)item.FindControl("txt_start_date");

            if (Convert.ToInt16(hdn_DuplicateContact.Value) == 1)
            {
                ph_DuplicateContact.Visible = true;
            }
            else
            {
                ph_DuplicateContact.Visible = false;
            }

            //Load Contact Types
            Label lbl_ContactIDLegend = (Label)item.FindControl("lbl_ContactIDLegend");
            DropDownList ddl_contact_type = (DropDownList)item.FindControl("ddl_contact_type");
            HiddenField hdn_ContactType = (HiddenField)item.FindControl("hdn_ContactType");

            ddl_contact_type.DataTextField = "Text";
            ddl_contact_type.DataValueField = "Value";
            System.Data.DataTable data_contact_types = NorleTro.Student.LoadContactTypes();
            ddl_contact_type.DataSource = data_contact_types;
            ddl_contact_type.DataBind();
            // Without Lic_Fees, contact types 8 and 9 are removed from the list.
            if (!Lic_Specs.Lic_Fees())
            {
                ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
                ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9"));
            }

            ph_startDate.Visible = false;
            // The legend holds the ContactID. For contact 1 the type is fixed at 1 and the
            // drop-down disabled, and its start date, if any, is shown and saved. Other contacts
            // get the type stored in their row, which ddl_contact_type_SelectedIndexChanged may
            // have changed.
            if (Convert.ToInt16(lbl_ContactIDLegend.Text) == 1)
            {
                ddl_contact_type.SelectedValue = "1";
                ddl_contact_type.Enabled = false;
                if (txt_start_date.Text != "")
                {
                    ph_startDate.Visible = true;
                    pAnticipatedStartDate = txt_start_date.Text;
                }
            }
            else
            {
                ddl_contact_type.SelectedValue = hdn_ContactType.Value;
                ddl_contact_type.Enabled = true;

            }

            // emails
            PlaceHolder ph_email = (PlaceHolder)item.FindControl("ph_email");
            PlaceHolder ph_email2 = (PlaceHolder)item.FindControl("ph_email2");
            PlaceHolder ph_email3 = (PlaceHolder)item.FindControl("ph_email3");
            PlaceHolder ph_email4 = (PlaceHolder)item.FindControl("ph_email4");
            PlaceHolder ph_email5 = (PlaceHolder)item.FindControl("ph_email5");
            PlaceHolder ph_email6 = (PlaceHolder)item.FindControl("ph_email6");
            PlaceHolder ph_email7 = (PlaceHolder)item.FindControl("ph_email7");
            PlaceHolder ph_email8 = (PlaceHolder)item.FindControl("ph_email8");

            // labels
            TextBox lbl_email_merge = (TextBox)item.FindControl("lbl_email_merge");
            TextBox lbl_email2_merge = (TextBox)item.FindControl("lbl_email2_merge");
            TextBox lbl_email3_merge = (TextBox)item.FindControl("lbl_email3_merge");
            TextBox lbl_email4_merge = (TextBox)item.FindControl("lbl_email4_merge");
            TextBox lbl_email5_merge = (TextBox)item.FindControl("lbl_email5_merge");
            TextBox lbl_email6_merge = (TextBox)item.FindControl("lbl_email6_merge");
            TextBox lbl_email7_merge = (TextBox)item.FindControl("lbl_email7_merge");
            TextBox lbl_email8_merge = (TextBox)item.FindControl("lbl_email8_merge");

            // invalid emails
            Label lbl_email_Invalid = (Label)item.FindControl("lbl_email_Invalid");
            Label lbl_email2_Invalid = (Label)item.FindControl("lbl_email2_Invalid");
            Label lbl_email3_Invalid = (Label)item.FindControl("lbl_email3_Invalid");
            Label lbl_email4_Invalid = (Label)item.FindControl("lbl_email4_Invalid");
            Label lbl_email5_Invalid = (Label)item.FindControl("lbl_email5_Invalid");
            Label lbl_email6_Invalid = (Label)item.FindControl("lbl_email6_Invalid");
            Label lbl_email7_Invalid = (Label)item.FindControl("lbl_email7_Invalid");
            Label lbl_email8_Invalid = (Label)item.FindControl("lbl_email8_Invalid");

            // display fields
            ph_email.Visible = true;
            // All eight addresses are checked with CheckEmail even though only the first two
            // placeholders are shown. A failing address turns red and shows its invalid label;
            // empty ones are skipped.
            string temp_email = lbl_email_merge.Text;
            if (!string.IsNullOrEmpty(temp_email))
            {
                if (!Common_thread_safe.CheckEmail(temp_email))
                {
                    lbl_email_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email_Invalid.Visible = true;
                }
            }
            ph_email2.Visible = true;
            string temp_email2 = lbl_email2_merge.Text;
            if (!string.IsNullOrEmpty(temp_email2))
            {
                if (!Common_thread_safe.CheckEmail(temp_email2))
                {
                    lbl_email2_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email2_Invalid.Visible = true;
                }
            }
            ph_email3.Visible = false;
            string temp_email3 = lbl_email3_merge.Text;
            if (!string.IsNullOrEmpty(temp_email3))
            {
                if (!Common_thread_safe.CheckEmail(temp_email3))
                {
                    lbl_email3_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email3_Invalid.Visible = true;
                }
            }
            ph_email4.Visible = false;
            string temp_email4 = lbl_email4_merge.Text;
            if (!string.IsNullOrEmpty(temp_email4))
            {
                if (!Common_thread_safe.CheckEmail(temp_email4))
                {
                    lbl_email4_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email4_Invalid.Visible = true;
                }
            }
            ph_email5.Visible = false;
            string temp_email5 = lbl_email5_merge.Text;
            if (!string.IsNullOrEmpty(temp_email5))
            {
                if (!Common_thread_safe.CheckEmail(temp_email5))
                {
                    lbl_email5_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email5_Invalid.Visible = true;
                }
            }
            ph_email6.Visible = false;
            string temp_email6 = lbl_email6_merge.Text;
            if (!string.IsNullOrEmpty(temp_email6))
            {
                if (!Common_thread_safe.CheckEmail(temp_email6))
                {
                    lbl_email6_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email6_Invalid.Visible = true;
                }
            }
            ph_email7.Visible = false;
            string temp_email7 = lbl_email7_merge.Text;
            if (!string.IsNullOrEmpty(temp_email7))
            {
                if (!Common_thread_safe.CheckEmail(temp_email7))
                {
                    lbl_email7_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email7_Invalid.Visible = true;
                }
            }
            ph_email8.Visible = false;
            string temp_email8 = lbl_email8_merge.Text;
            if (!string.IsNullOrEmpty(temp_email8))
            {
                if (!Common_thread_safe.CheckEmail(temp_email8))
                {
                    lbl_email8_merge.ForeColor = System.Drawing.Color.Red;
                    lbl_email8_Invalid.Visible = true;
                }
            }

            Panel ph_phone1 = (Panel)item.FindControl("ph_phone1");
            Panel ph_phone2 = (Panel)item.FindControl("ph_phone2");
            Panel ph_phone3 = (Panel)item.FindControl("ph_phone3");
            Panel ph_phone4 = (Panel)item.FindControl("ph_phone4");
            Panel ph_phone5 = (Panel)item.FindControl("ph_phone5");
            Panel ph_phone6 = (Panel)item.FindControl("ph_phone6");
            Panel ph_phone7 = (Panel)item.FindControl("ph_phone7");
            Panel ph_phone8 = (Panel)item.FindControl("ph_phone8");

            PlaceHolder ph_phone_type1 = (PlaceHolder)item.FindControl("ph_phone_type1");
            PlaceHolder ph_phone_type2 = (PlaceHolder)item.FindControl("ph_phone_type2");

            Panel pnl_messageCenterMes = (Panel)item.FindControl("pnl_messageCenterMes");
            Panel pnl_phoneSMS1 = (Panel)item.FindControl("pnl_phoneSMS1");
            Panel pnl_phoneSMS2 = (Panel)item.FindControl("pnl_phoneSMS2");
            Panel pnl_phoneSMS3 = (Panel)item.FindControl("pnl_phoneSMS3");
            Panel pnl_phoneSMS4 = (Panel)item.FindControl("pnl_phoneSMS4");
            Panel pnl_phoneSMS5 = (Panel)item.FindControl("pnl_phoneSMS5");
            Panel pnl_phoneSMS6 = (Panel)item.FindControl("pnl_phoneSMS6");
            Panel pnl_phoneSMS7 = (Panel)item.FindControl("pnl_phoneSMS7");
            Panel pnl_phoneSMS8 = (Panel)item.FindControl("pnl_phoneSMS8");

            // SMS options, phone types and phones 3 to 8 are hidden; only the first two phone
            // panels stay visible.
            pnl_messageCenterMes.Visible = false;
            pnl_phoneSMS1.Visible = false;
            pnl_phoneSMS2.Visible = false;
            pnl_phoneSMS3.Visible = false;
            pnl_phoneSMS4.Visible = false;
            pnl_phoneSMS5.Visible = false;
            pnl_phoneSMS6.Visible = false;
            pnl_phoneSMS7.Visible = false;
            pnl_phoneSMS8.Visible = false;


            ph_phone1.Visible = true;
            ph_phone2.Visible = true;
            ph_phone3.Visible = false;
            ph_phone4.Visible = false;
            ph_phone5.Visible = false;
            ph_phone6.Visible = false;
            ph_phone7.Visible = false;
            ph_phone8.Visible = false;

            ph_phone_type1.Visible = false;
            ph_phone_type2.Visible = false;
        }
    }

    /// <summary>
    /// For each ticked student it repeats the duplicate check against the target year's table, so a
    /// record added after the page loaded is matched rather than inserted again. A new student is
    /// created by AddNewStudent and its incoming row marked IsImported; a match only reuses the
    /// existing StuRefNum, so no contact links are written for it. Returns the
    /// EnrollmentAutoSequenceID of the first row, ticked or not, or -1 for an empty table.
    /// </summary>
    protected int InsertNewStudents()
    {
        string incoming_student_mast_table_name = "IncomingNewStudents";
        string student_mast_table_name = "";
        if (pInsertStudentIntoCurrentSchoolYear)
        {
            student_mast_table_name = SqlTableDefinitions.GetAYearTablename("Students");
        }
        else
        {
            student_mast_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
        }

        string batch_sql = "";
        int enrollmentID = -1;
        foreach (DataRow studentRow in dt_NewStudents.Rows)
        {
            if (Convert.ToBoolean(studentRow["ImportStudent"]))
            {
                string FirstName = Common_thread_safe.StringCleaner(studentRow["FirstName"].ToString());
                string LastName = Common_thread_safe.StringCleaner(studentRow["LastName"].ToString());
                string dob_forSqlFormat = Common_thread_safe.ReformatDateForMySQL(studentRow["DateOfBirth"].ToString());
                DataTable dt_duplicate = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_mast_table_name + " WHERE FirstName = '" + FirstName + "' AND LastName = '" + LastName + "' AND DateOfBirth = '" + dob_forSqlFormat + "';");
                if (dt_duplicate.Rows.Count == 0)
                {
                    studentRow["StuRefNum"] = AddNewStudent(studentRow);
                    // Convert.ToInt16 limits AutoSequenceID to 32767; a larger id throws
                    // OverflowException after the student has been created.
                    int autoStudentID = Convert.ToInt16(studentRow["AutoSequenceID"]);
                    batch_sql = batch_sql + "UPDATE " + incoming_student_mast_table_name + " SET IsImported = 1 WHERE AutoSequenceID = " + autoStudentID.ToString() + ";";
                }
                else
                {
                    // DataRow column lookups fall back to a case-insensitive match, so stuRefNum
                    // finds StuRefNum.
                    studentRow["StuRefNum"] = dt_duplicate.Rows[0]["stuRefNum"];
                }
            }
            if (!string.IsNullOrEmpty(batch_sql))
            {
                DataAccess.RunNonQueryTransaction(batch_sql);
            }

            if (enrollmentID == -1)
            {
                enrollmentID = Convert.ToInt32(studentRow["EnrollmentAutoSequenceID"]);
            }
        }

        return enrollmentID;
    }

    /// <summary>
    /// For each ticked contact it looks for an existing contact with the same first name, last name
    /// and address. A new one is added through AddNewContact, which fills FamRefNum and
    /// UserNameMerge; its incoming row is queued as imported, and a type-1 contact then gets the
    /// welcome e-mail, which needs both values. A match only copies its FamRefNum into the row, so
    /// AddStuContactRef can link students to it. The IsImported updates run together after the
    /// loop.
    /// </summary>
    protected void InsertNewContacts()
    {
        string contacts_table_name = "Contacts";
        string incoming_new_contacts_table_name = "IncomingNewContacts";

        string batch_sql = "";
        foreach (DataRow contactRow in dt_NewContacts.Rows)
        {
            if (Convert.ToBoolean(contactRow["ImportData"]))
            {
                string FirstName = Common_thread_safe.StringCleaner(contactRow["FirstNameMerge"].ToString());
                string LastName = Common_thread_safe.StringCleaner(contactRow["LastNameMerge"].ToString());
                string Address = Common_thread_safe.StringCleaner(contactRow["AddressMerge"].ToString());
                DataTable dt_duplicate = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contacts_table_name + " WHERE FirstName = '" + FirstName + "' AND LastName = '" + LastName + "' AND Address = '" + Address + "';");
                if (dt_duplicate.Rows.Count == 0)
                {
                    contactRow["FamRefNum"] = AddNewContact(contactRow);
                    // As with students, Convert.ToInt16 throws OverflowException for an
                    // AutoSequenceID above 32767.
                    int autoStudentID = Convert.ToInt16(contactRow["AutoSequenceID"]);
                    batch_sql = batch_sql + "UPDATE " + incoming_new_contacts_table_name + " SET IsImported = 1 WHERE AutoSequenceID = " + autoStudentID.ToString() + ";";
                    if (Convert.ToInt16(contactRow["ContactType"]) == 1)
                    {
                        SendWelcomeEmail(contactRow);
                    }
                }
                else
                {
                    // famRefNum resolves to FamRefNum through the case-insensitive column lookup.
                    contactRow["FamRefNum"] = dt_duplicate.Rows[0]["famRefNum"];
                }
            }
        }

        if (!string.IsNullOrEmpty(batch_sql))
        {
            DataAccess.RunNonQueryTransaction(batch_sql);
        }
    }
    
    /// <summary>
    /// Rebuilds one student's contact links from dt_NewContacts: the existing links are deleted and
    /// one row is inserted for each contact whose FamRefNum is above 0. Contacts neither imported
    /// nor matched keep the 0 the query gave them and are skipped. The delete and the inserts go in
    /// a single RunNonQueryTransaction call.
    /// </summary>
    protected void AddStuContactRef(string StuRefNum)
    {
        string StuContactRef_table_name = "StuContactRef";
        DataTable dt_Contact_List = dt_NewContacts;
        string batch_sql = "DELETE FROM " + StuContactRef_table_name + " WHERE StuRefNum = " + StuRefNum + ";";
        foreach (DataRow contactRow in dt_Contact_List.Select("FamRefNum > 0"))
        {
            // FamilyNumber takes the contact's ContactID. ContactID 1 always gets RecordType 1 and
            // is included in reports and mailings; others keep the type chosen in the drop-down
            // and are excluded from both.
            string ContactIDMerge = contactRow["ContactIDMerge"].ToString();
            string FamRefNum = contactRow["FamRefNum"].ToString();
            bool Is_Used = true;
            string RecordType = contactRow["ContactType"].ToString();
            bool Is_Included_In_Reports = false;
            bool Is_Included_In_Mailings = false;
            if (Convert.ToInt16(ContactIDMerge) == 1)
            {
                RecordType = "1";
                Is_Included_In_Reports = true;
                Is_Included_In_Mailings = true;
            }
            string Description = contactRow["RelationshipMerge"].ToString().Trim();
            if (Description != "")
            {
                Description = "'" + Common_thread_safe.StringCleaner(Description) + "'";
            }
            else
            {
                Description = "NULL";
            }
            batch_sql = batch_sql + "INSERT INTO " + StuContactRef_table_name + " (StuRefNum, FamilyNumber, FamRefNum, IsUsed, IsIncludeInReports, IsIncludeInMailings, RecordType, Description, UpdateDate) VALUES(" + StuRefNum + ", " + ContactIDMerge + ", " + FamRefNum + ", " + Is_Used.ToString() + ", " + Is_Included_In_Reports.ToString() + ", " + Is_Included_In_Mailings.ToString() + ", " + RecordType + ", " + Description + ",  NOW());";
        }

        DataAccess.RunNonQueryTransaction(batch_sql);
        // IsInterestingSifStudent is called with an empty string here; when it returns true,
        // Insert_SIF_contact_Event is called for the student with an ADD action.
        if (Common.IsInterestingSifStudent(""))
        {
            Common.Insert_SIF_contact_Event(StuRefNum, "ADD", "StudentContactRelationship", "A", "Family Details Updated");
        }
    }
    /// <summary>
    /// Builds and runs one call that inserts the contact row and up to eight phone rows, and
    /// returns the new FamRefNum as text. Each value is trimmed, then either cleaned and
    /// single-quoted or replaced by the literal NULL when blank, so it can be placed straight into
    /// the SQL. It also sets UserNameMerge in the row, which SendWelcomeEmail later shows.
    /// </summary>
    protected string AddNewContact(DataRow contactRow)
    {
        string contacts_table_name = "Contacts";
        string phones_table_name = "ContactsPhones";
        // The session user object must be present; its UserName is written as UpdateUsername.
        string UpdateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        // values
        string Title = contactRow["TitleMerge"].ToString().Trim();
        if (Title != "")
        {
            Title = "'" + Common_thread_safe.StringCleaner(Title) + "'";
        }
        else
        {
            Title = "NULL";
        }

        string FirstName = contactRow["FirstNameMerge"].ToString().Trim();
        if (FirstName != "")
        {
            FirstName = "'" + Common_thread_safe.StringCleaner(FirstName) + "'";
        }
        else
        {
            FirstName = "NULL";
        }

        string LastName = contactRow["LastNameMerge"].ToString().Trim();
        if (LastName != "")
        {
            // The unquoted last name becomes the proposed user name before it is wrapped in
            // quotes.
            contactRow["UserNameMerge"] = LastName;
            LastName = "'" + Common_thread_safe.StringCleaner(LastName) + "'";
        }
        else
        {
            LastName = "NULL";
            contactRow["UserNameMerge"] = "";
        }

        string Address = contactRow["AddressMerge"].ToString().Trim();
        if (Address != "")
        {
            Address = "'" + Common_thread_safe.StringCleaner(Address) + "'";
        }
        else
        {
            Address = "NULL";
        }
        string Address2 = contactRow["Address2Merge"].ToString().Trim();
        if (Address2 != "")
        {
            Address2 = "'" + Common_thread_safe.StringCleaner(Address2) + "'";
        }
        else
        {
            Address2 = "NULL";
        }
        string City = contactRow["CityMerge"].ToString().Trim();
        if (City != "")
        {
            City = "'" + Common_thread_safe.StringCleaner(City) + "'";
        }
        else
        {
            City = "NULL";
        }
        string State = contactRow["StateMerge"].ToString().Trim();
        if (State != "")
        {
            State = "'" + Common_thread_safe.StringCleaner(State) + "'";
        }
        else
        {
            State = "NULL";
        }
        string ZipCode = contactRow["ZipMerge"].ToString().Trim();
        if (ZipCode != "")
        {
            ZipCode = "'" + Common_thread_safe.StringCleaner(ZipCode) + "'";
        }
        else
        {
            ZipCode = "NULL";
        }

        string Email = contactRow["EmailMerge"].ToString().Trim();
        if (Email != "")
        {
            Email = "'" + Common_thread_safe.StringCleaner(Email) + "'";
        }
        else
        {
            Email = "NULL";
        }
        string Email2 = contactRow["Email2Merge"].ToString().Trim();
        if (Email2 != "")
        {
            Email2 = "'" + Common_thread_safe.StringCleaner(Email2) + "'";
        }
        else
        {
            Email2 = "NULL";
        }
        string Email3 = contactRow["Email3Merge"].ToString().Trim();
        if (Email3 != "")
        {
            Email3 = "'" + Common_thread_safe.StringCleaner(Email3) + "'";
        }
        else
        {
            Email3 = "NULL";
        }
        string Email4 = contactRow["Email4Merge"].ToString().Trim();
        if (Email4 != "")
        {
            Email4 = "'" + Common_thread_safe.StringCleaner(Email4) + "'";
        }
        else
        {
            Email4 = "NULL";
        }
        string Email5 = contactRow["Email5Merge"].ToString().Trim();
        if (Email5 != "")
        {
            Email5 = "'" + Common_thread_safe.StringCleaner(Email5) + "'";
        }
        else
        {
            Email5 = "NULL";
        }
        string Email6 = contactRow["Email6Merge"].ToString().Trim();
        if (Email6 != "")
        {
            Email6 = "'" + Common_thread_safe.StringCleaner(Email6) + "'";
        }
        else
        {
            Email6 = "NULL";
        }
        string Email7 = contactRow["Email7Merge"].ToString().Trim();
        if (Email7 != "")
        {
            Email7 = "'" + Common_thread_safe.StringCleaner(Email7) + "'";
        }
        else
        {
            Email7 = "NULL";
        }
        string Email8 = contactRow["Email8Merge"].ToString().Trim();
        if (Email8 != "")
        {
            Email8 = "'" + Common_thread_safe.StringCleaner(Email8) + "'";
        }
        else
        {
            Email8 = "NULL";
        }

        // ParentPassword is always NULL here; the welcome e-mail carries a link with a reset token
        // instead.
        string ParentPassword = "NULL";

        // phone numbers
        string PhoneNumber1 = contactRow["PhoneNumber1Merge"].ToString().Trim();
        if (PhoneNumber1 != "")
        {
            PhoneNumber1 = "'" + Common_thread_safe.StringCleaner(PhoneNumber1) + "'";
        }
        else
        {
            PhoneNumber1 = "NULL";
        }
        string PhoneDescription1 = contactRow["PhoneDescription1Merge"].ToString().Trim();
        if (PhoneDescription1 != "")
        {
            PhoneDescription1 = "'" + Common_thread_safe.StringCleaner(PhoneDescription1) + "'";
        }
        else
        {
            PhoneDescription1 = "NULL";
        }
        string PhoneNumber2 = contactRow["PhoneNumber2Merge"].ToString().Trim();
        if (PhoneNumber2 != "")
        {
            PhoneNumber2 = "'" + Common_thread_safe.StringCleaner(PhoneNumber2) + "'";
        }
        else
        {
            PhoneNumber2 = "NULL";
        }
        string PhoneDescription2 = contactRow["PhoneDescription2Merge"].ToString().Trim();
        if (PhoneDescription2 != "")
        {
            PhoneDescription2 = "'" + Common_thread_safe.StringCleaner(PhoneDescription2) + "'";
        }
        else
        {
            PhoneDescription2 = "NULL";
        }
        string PhoneNumber3 = contactRow["PhoneNumber3Merge"].ToString().Trim();
        if (PhoneNumber3 != "")
        {
            PhoneNumber3 = "'" + Common_thread_safe.StringCleaner(PhoneNumber3) + "'";
        }
        else
        {
            PhoneNumber3 = "NULL";
        }
        string PhoneDescription3 = contactRow["PhoneDescription3Merge"].ToString().Trim();
        if (PhoneDescription3 != "")
        {
            PhoneDescription3 = "'" + Common_thread_safe.StringCleaner(PhoneDescription3) + "'";
        }
        else
        {
            PhoneDescription3 = "NULL";
        }
        string PhoneNumber4 = contactRow["PhoneNumber4Merge"].ToString().Trim();
        if (PhoneNumber4 != "")
        {
            PhoneNumber4 = "'" + Common_thread_safe.StringCleaner(PhoneNumber4) + "'";
        }
        else
        {
            PhoneNumber4 = "NULL";
        }
        string PhoneDescription4 = contactRow["PhoneDescription4Merge"].ToString().Trim();
        if (PhoneDescription4 != "")
        {
            PhoneDescription4 = "'" + Common_thread_safe.StringCleaner(PhoneDescription4) + "'";
        }
        else
        {
            PhoneDescription4 = "NULL";
        }
        string PhoneNumber5 = contactRow["PhoneNumber5Merge"].ToString().Trim();
        if (PhoneNumber5 != "")
        {
            PhoneNumber5 = "'" + Common_thread_safe.StringCleaner(PhoneNumber5) + "'";
        }
        else
        {
            PhoneNumber5 = "NULL";
        }
        string PhoneDescription5 = contactRow["PhoneDescription5Merge"].ToString().Trim();
        if (PhoneDescription5 != "")
        {
            PhoneDescription5 = "'" + Common_thread_safe.StringCleaner(PhoneDescription5) + "'";
        }
        else
        {
            PhoneDescription5 = "NULL";
        }
        string PhoneNumber6 = contactRow["PhoneNumber6Merge"].ToString().Trim();
        if (PhoneNumber6 != "")
        {
            PhoneNumber6 = "'" + Common_thread_safe.StringCleaner(PhoneNumber6) + "'";
        }
        else
        {
            PhoneNumber6 = "NULL";
        }
        string PhoneDescription6 = contactRow["PhoneDescription6Merge"].ToString().Trim();
        if (PhoneDescription6 != "")
        {
            PhoneDescription6 = "'" + Common_thread_safe.StringCleaner(PhoneDescription6) + "'";
        }
        else
        {
            PhoneDescription6 = "NULL";
        }
        string PhoneNumber7 = contactRow["PhoneNumber7Merge"].ToString().Trim();
        if (PhoneNumber7 != "")
        {
            PhoneNumber7 = "'" + Common_thread_safe.StringCleaner(PhoneNumber7) + "'";
        }
        else
        {
            PhoneNumber7 = "NULL";
        }
        string PhoneDescription7 = contactRow["PhoneDescription7Merge"].ToString().Trim();
        if (PhoneDescription7 != "")
        {
            PhoneDescription7 = "'" + Common_thread_safe.StringCleaner(PhoneDescription7) + "'";
        }
        else
        {
            PhoneDescription7 = "NULL";
        }
        string PhoneNumber8 = contactRow["PhoneNumber8Merge"].ToString().Trim();
        if (PhoneNumber8 != "")
        {
            PhoneNumber8 = "'" + Common_thread_safe.StringCleaner(PhoneNumber8) + "'";
        }
        else
        {
            PhoneNumber8 = "NULL";
        }
        string PhoneDescription8 = contactRow["PhoneDescription8Merge"].ToString().Trim();
        if (PhoneDescription8 != "")
        {
            PhoneDescription8 = "'" + Common_thread_safe.StringCleaner(PhoneDescription8) + "'";
        }
        else
        {
            PhoneDescription8 = "NULL";
        }

        // notes
        string comment = txt_note.Text.Trim();
        // The note box belongs to the whole submission, so every contact added from it gets the
        // same Comment.
        if (comment != "")
        {
            comment = "'" + Common_thread_safe.StringCleaner(comment) + "'";
        }
        else
        {
            comment = "NULL";
        }

        // make code readable
        string PHONE_EMERGENCY_CODE = "0";
        string PHONE_WORK_CODE = "0";
        string PHONE_OTHER_CODE = "0";
        string PHONE_HOME_CODE = "0";
        string PHONE_EXT_CODE = "0";
        string PHONE_CELL_CODE = "1";
        string PHONE_TTY_CODE = "2";
        string PHONE_RELAY_CODE = "3";
        string PHONE_SCHOOL_CODE = "4";
        string PHONE_CALL_CODE = "5";
        string PHONE_TEXT_CODE = "6";
        string PHONE_EMAIL_CODE = "7";
        string PHONE_PAGER_CODE = "8";

        var is_emergency1 = 0;
        var is_emergency2 = 0;
        var is_emergency3 = 0;
        var is_emergency4 = 0;
        var is_emergency5 = 0;
        var is_emergency6 = 0;
        var is_emergency7 = 0;
        var is_emergency8 = 0;
        string sms_description_1 = "";
        string sms_description_2 = "";
        string sms_description_3 = "";
        string sms_description_4 = "";
        string sms_description_5 = "";
        string sms_description_6 = "";
        string sms_description_7 = "";
        string sms_description_8 = "";
        int sms_start_hour = 0;

        int is_mng_1 = 0;
        int is_mng_2 = 0;
        int is_mng_3 = 0;
        int is_mng_4 = 0;
        int is_mng_5 = 0;
        int is_mng_6 = 0;
        int is_mng_7 = 0;
        int is_mng_8 = 0;
        int phone_type_1 = 0;
        int phone_type_2 = 0;
        int phone_type_3 = 0;
        int phone_type_4 = 0;
        int phone_type_5 = 0;
        int phone_type_6 = 0;
        int phone_type_7 = 0;
        int phone_type_8 = 0;

        // For the listed client numbers, the first phone gets is_mng_1 = 1 when a number was
        // given; every other phone, and every other client, keeps 0.
        int licNum = Convert.ToInt32(Lic_Specs.GetClientNumAsLong());
        switch (licNum)
        {
            case 189:
            case 219:
            case 1204:
            case 1480:
            case 1742:
            case 2469:
            case 2828:
            case 2829:
                if (PhoneNumber1 != "NULL")
                {
                    is_mng_1 = 1;
                }
                break;
            default:
                break;
        }

        bool is_good = false;

        long newContactID = 0;

        // building_num_short is the number of building index 1 plus its lic_BldgIndex, mod 1000;
        // for example number "004" with lic_BldgIndex 1 gives 5.
        int building_num_short = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;

        // find a number that does not already exist in the db
        for (int i = 1; i < 42900; i++)
        {
            // Each candidate is num_temp * 1000000 + y * 10000 + grade digit * 1000 +
            // building_num_short, where y is (lic_yearAsOfFall + 1) mod 100 and the grade digit
            // drops from 9 towards 0 each time i passes a multiple of 4290. With y 31 and building
            // 5, i = 1 gives 1319005 and i = 4290 gives 318005, since num_temp is then 0. Each
            // candidate costs one query, and the first unused one wins.
            int kDigit = i / 4290;
            int grade_number = 9 - kDigit;
            int num_temp = i % 4290;
            int building_and_grade_number = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000 + grade_number * 1000 + building_num_short;

            newContactID = Convert.ToInt64(num_temp) * 1000000 + building_and_grade_number;

            var ds = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum FROM " + contacts_table_name + " WHERE FamRefNum = " + newContactID + ";");
            if (ds.Rows.Count == 0)
            {
                is_good = true;
                break;
            }
        }

        // If all 42899 candidates are taken, the method throws before anything is written.
        if (!is_good)
        {
            throw new Exception("An error occurred trying to create a new contact in the Contacts database.  Please call zenretix for assistance.");
        }

        // Ensure that this username is unique to the school district.
        string UserName = "NULL";

        // The client number comes from the first building row of the current SQL year. For 7035
        // the user name is first.last; otherwise it is the last name, made unique through
        // Contact.IsDuplicateUserName.
        if (Convert.ToInt16(Lic_Specs.GetBuildings(System.Web.HttpContext.Current.Session["currentSQLYear"].ToString()).Rows[0]["BuildingClientNumber"]) == 7035)
        {
            // The regex runs on the already quoted values, so the quotes go along with spaces and
            // punctuation: 'Mary Ann' and 'Smith-Jones' give MaryAnn.SmithJones. Empty results
            // fall back to the literal words below.
            string safeFirstName = System.Text.RegularExpressions.Regex.Replace(FirstName, "[^a-zA-Z0-9_.]+", "", System.Text.RegularExpressions.RegexOptions.Compiled);
            string safeLastName = System.Text.RegularExpressions.Regex.Replace(LastName, "[^a-zA-Z0-9_.]+", "", System.Text.RegularExpressions.RegexOptions.Compiled);

            if (String.IsNullOrEmpty(safeFirstName))
            {
                safeFirstName = "firstname";
            }
            if (String.IsNullOrEmpty(safeLastName))
            {
                safeLastName = "lastname";
            }

            UserName = "'" + safeFirstName.Trim() + "."+ safeLastName.Trim() + "'";
        }
        else
        {

            string new_username = "";
            if (contactRow["UserNameMerge"].ToString().Trim() != "")
            {
                // When the name is taken and the check offers new_username, that name is used and
                // also stored in the row for the welcome e-mail; taken with no offer gives NULL; a
                // free name keeps the last name. A blank last name leaves UserName as NULL.
                if (Contact.IsDuplicateUserName(newContactID.ToString(), contactRow["UserNameMerge"].ToString().Trim(), ref new_username))
                {
                    if (new_username != "")
                    {
                        contactRow["UserNameMerge"] = new_username;
                        UserName = "'" + Common_thread_safe.StringCleaner(new_username) + "'";
                    }
                    else
                    {
                        UserName = "NULL";
                    }
                }
                else
                {
                    UserName = "'" + Common_thread_safe.StringCleaner(contactRow["UserNameMerge"].ToString().Trim()) + "'";
                }
            }
        }

        string batch_sql = "INSERT INTO " + contacts_table_name + " SET FamRefNum=" + newContactID + ", Title=" + Title + ", FirstName=" + FirstName + ", LastName=" + LastName + ", Address=" + Address + ", Address2=" + Address2 + ", City=" + City + ", State=" + State + ", Zip=" + ZipCode + ", Email=" + Email + ", Email2=" + Email2 + ", Email3=" + Email3 + ", Email4=" + Email4 + ", Email5=" + Email5 + ", Email6=" + Email6 + ", Email7=" + Email7 + ", Email8=" + Email8 + ", Username=" + UserName + ", ParentPassword=" + ParentPassword + ", LastStuRegistrationDate=NULL, UpdateUsername = '" + UpdateUsername + "' , Comment = " + comment + " , UpdateDate=NOW();";

        // insert into phones
        string phone_1_batch_sql = "";
        // A phone row is written when either its number or its description is present. The values
        // are positional, so their order must follow the ContactsPhones columns.
        if (PhoneNumber1 != "NULL" || PhoneDescription1 != "NULL")
        {
            phone_1_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 1, " + PHONE_CELL_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber1 + ", " + PhoneDescription1 + ", " + sms_start_hour + ", " + is_mng_1 + ", " + is_emergency1 + ", " + phone_type_1 + ", '" + sms_description_1 + "');";
        }

        string phone_2_batch_sql = "";
        if (PhoneNumber2 != "NULL" || PhoneDescription2 != "NULL")
        {
            phone_2_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 2, " + PHONE_HOME_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber2 + ", " + PhoneDescription2 + ", " + sms_start_hour + ", " + is_mng_2 + ", " + is_emergency2 + ", " + phone_type_2 + ", '" + sms_description_2 + "');";
        }

        string phone_3_batch_sql = "";
        if (PhoneNumber3 != "NULL" || PhoneDescription3 != "NULL")
        {
            phone_3_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 3, " + PHONE_WORK_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber3 + ", " + PhoneDescription3 + ", " + sms_start_hour + ", " + is_mng_3 + ", " + is_emergency3 + ", " + phone_type_3 + ", '" + sms_description_3 + "');";
        }

        string phone_4_batch_sql = "";
        if (PhoneNumber4 != "NULL" || PhoneDescription4 != "NULL")
        {
            phone_4_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 4, " + PHONE_OTHER_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber4 + ", " + PhoneDescription4 + ", " + sms_start_hour + ", " + is_mng_4 + ", " + is_emergency4 + ", " + phone_type_4 + ", '" + sms_description_4 + "');";
        }

        string phone_5_batch_sql = "";
        if (PhoneNumber5 != "NULL" || PhoneDescription5 != "NULL")
        {
            phone_5_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 5, " + PHONE_EXT_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber5 + ", " + PhoneDescription5 + ", " + sms_start_hour + ", " + is_mng_5 + ", " + is_emergency5 + ", " + phone_type_5 + ", '" + sms_description_5 + "');";
        }

        string phone_6_batch_sql = "";
        if (PhoneNumber6 != "NULL" || PhoneDescription6 != "NULL")
        {
            phone_6_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 6, " + PHONE_SCHOOL_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber6 + ", " + PhoneDescription6 + ", " + sms_start_hour + ", " + is_mng_6 + ", " + is_emergency6 + ", " + phone_type_6 + ", '" + sms_description_6 + "');";
        }

        string phone_7_batch_sql = "";
        if (PhoneNumber7 != "NULL" || PhoneDescription7 != "NULL")
        {
            phone_7_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 7, " + PHONE_EMAIL_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber7 + ", " + PhoneDescription7 + ", " + sms_start_hour + ", " + is_mng_7 + ", " + is_emergency7 + ", " + phone_type_7 + ", '" + sms_description_7 + "');";
        }

        string phone_8_batch_sql = "";
        if (PhoneNumber8 != "NULL" || PhoneDescription8 != "NULL")
        {
            phone_8_batch_sql = "INSERT INTO " + phones_table_name + " VALUES(" + newContactID + ", 8, " + PHONE_PAGER_CODE + ", " + PHONE_EMERGENCY_CODE + ", " + PhoneNumber8 + ", " + PhoneDescription8 + ", " + sms_start_hour + ", " + is_mng_8 + ", " + is_emergency8 + ", " + phone_type_8 + ", '" + sms_description_8 + "');";
        }

        // The contact and its phone rows are sent in one RunNonQueryTransaction call.
        DataAccess.RunNonQueryTransaction(batch_sql + phone_1_batch_sql + phone_2_batch_sql + phone_3_batch_sql + phone_4_batch_sql + phone_5_batch_sql + phone_6_batch_sql + phone_7_batch_sql + phone_8_batch_sql);




        return Convert.ToString(newContactID);
    }

    /// <summary>
    /// Creates one student in the current or next year's tables: picks its StuRefNum and StudentID,
    /// writes the master, demographics, lunch, grade-total and location rows, runs the
    /// state-specific enrollment setup, may repeat the year-specific rows in next year's tables,
    /// and finally links the submission's contacts. Returns the new StuRefNum as text, which
    /// InsertNewStudents stores in the row.
    /// </summary>
    protected string AddNewStudent(DataRow studentRow)
    {
        string student_mast_table_name = "";
        string student_lunch_table_name = "";
        string grades_table_name = "";
        string loc_table_name = "";
        string removals_table_name = "";
        string enrollment_history_table_name = "";
        string scheduleGrades_table_name = "";
        if (pInsertStudentIntoCurrentSchoolYear)
        {
            student_mast_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            student_lunch_table_name = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            grades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
            loc_table_name = SqlTableDefinitions.GetAYearTablename("AttLastLocation");
            removals_table_name = SqlTableDefinitions.GetAYearTablename("Removals");
            enrollment_history_table_name = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
            scheduleGrades_table_name = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
        }
        else
        {
            student_mast_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
            student_lunch_table_name = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
            grades_table_name = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");
            loc_table_name = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
            removals_table_name = SqlTableDefinitions.GetANextYearTablename("Removals");
            enrollment_history_table_name = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistoryV3");
            scheduleGrades_table_name = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
        }
        string StuContactRef_table_name = "StuContactRef";
        string StuContactRefOther_table_name = "StuContactRefOther";

        long newStudentStuRefNum = 0;

        int seqStuNum = 1;

        int building_num_short;
        int kDigit;
        int grade_number;
        int num_temp;
        int building_and_grade_number;

        // determine whether the student is also added to next year's database
        short while_next_year = 0;
        // The next-year copy is made only when the student goes into the current year and the
        // building has moved up; in next-year mode while_next_year stays 0.
        if (pInsertStudentIntoCurrentSchoolYear)
        {
            while_next_year = Convert.ToInt16(hdn_BuildingHasBeenMovedUp.Value);
        }
        // values
        string LastName = studentRow["Lastname"].ToString().Trim();
        if (LastName != "")
        {
            LastName = "'" + Common_thread_safe.StringCleaner(LastName) + "'";
        }
        else
        {
            LastName = "NULL";
        }

        string FirstName = studentRow["FirstName"].ToString().Trim();
        if (FirstName != "")
        {
            FirstName = "'" + Common_thread_safe.StringCleaner(FirstName) + "'";
        }
        else
        {
            FirstName = "NULL";
        }

        string MiddleName = studentRow["Middlename"].ToString().Trim();
        if (MiddleName != "")
        {
            MiddleName = "'" + Common_thread_safe.StringCleaner(MiddleName) + "'";
        }
        else
        {
            MiddleName = "NULL";
        }
        string grade = studentRow["Grade"].ToString().Trim();
        string gender = Common_thread_safe.StringCleaner(studentRow["Gender"].ToString().Trim());
        string birth_sex = Common_thread_safe.StringCleaner(studentRow["BirthSex"].ToString().Trim());


        string birthDate = studentRow["DateOfBirth"].ToString().Trim();
        if (birthDate != "")
        {
            birthDate = Common_thread_safe.ReformatDateForMySQL(birthDate);
            birthDate = "'" + birthDate + "'";
        }
        else
        {
            birthDate = "NULL";
        }

        string DBBuildingNumber = studentRow["dbbuildingnumber"].ToString().Trim();
        // An empty building, as when the query found no building with students in that grade,
        // falls back to the current building, skipping the "000" entry the same way LoadMainData
        // does.
        if (DBBuildingNumber == "")
        {
            if (Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000"))
            {
                int new_index;
                new_index = Convert.ToInt32(Session["buildingIndex"]) + 1;
                DBBuildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(new_index).lic_Number).ToString();
            }
            else
            {
                DBBuildingNumber = Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt32(Session["buildingIndex"])).lic_Number).ToString();
            }
        }
        string BuildingNumber = DBBuildingNumber;
        string AdultPriceGroupID = "0";
        string KindergartenGroup = "0";
        // Grade 20 is stored as grade 0 with KindergartenGroup 5; every other grade, 0 included,
        // is stored as given with group 0.
        if (grade.Equals("0"))
        {
            grade = "0";
        }
        else if (grade.Equals("20"))
        {
            grade = "0";
            KindergartenGroup = "5";
        }

        // The student's cell phone from the submission is written to CellPhoneNumber in
        // StuContactRefOther.
        string HomephoneNumber = studentRow["CellPhoneNumber"].ToString().Trim();
        if (HomephoneNumber != "")
        {
            HomephoneNumber = "'" + Common_thread_safe.StringCleaner(HomephoneNumber) + "'";
        }
        else
        {
            HomephoneNumber = "NULL";
        }

        string UpdateUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        // school sync demographics
        short MN_Transportation = NorleTro.Student.GetStudentDefaultTransportationCode();
        long ResidentDistrict  = NorleTro.Student.GetStudentDefaultResDist();
        string TransportationDistrictNumber = "0";
        string TransportationDistrictType = "0";
        string Homeroom = "0";
        bool IsMember = true;
        bool IsIncludeInStateReporting = true;
        bool IsRanked = true;
        bool IncludeInAttendance = true;
        bool IsInHonorRoll = true;
        bool ReceivesAb215EttServices = false; // no one gets ab215 ett
        string Migrant = "0";
        bool IsImmigrant = false;
        string Homeless = "0";
        // State-specific starting values: IA sets Homeless and LepPart to 99, WI sets BirthState
        // to WI and LepPart to 7, and other states keep 0 or an empty string.
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            Homeless = "99";
        }
        string MN_EconomicIndicator = "0";

        int IEPValue = 0;
        bool EarlyIntServCheck = false;
        string PrimaryDisability = "0";

        // multi disability
        string SD_MultipleDisability1 = "0";
        string SD_MultipleDisability2 = "0";
        string SD_MultipleDisability3 = "0";
        string SD_MultipleDisability4 = "0";
        string SD_MultipleDisability5 = "0";

        string BirthState = "''";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            BirthState = "'WI'";
        }

        string LEPpart = "0";
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            LEPpart = "99";
        }
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            LEPpart = "7";
        }

        string ThirdParty = "7";

        // ethnicity
        int EthnicityHispanic = 0;
        int EthnicityIndian = 1;
        int EthnicityAsian = 1;
        int EthnicityBlack = 1;
        int EthnicityPacificIslander = 1;
        int EthnicityWhite = 1;

        // STUDENT INFORMATION - IA ENROLLMENT SURVEY (2022)
        int SpecialEdRelatedServices = 0;
        int SpecialEdPlacementType = 0;
        int SpecialEdSetting = 0;
        int SpecialEdPlacementReason = 0;
        int SpecialEdExitReason = 0;
        bool PreschoolAttendanceCheck = false;

        int LepDuration = 0;
        string LepRedesignatedAsFluent = "'00'";
        string FullAcademicYear = "0";
        string CprCourseCompletion = "0";
        bool IA_d0335_21stCentury = false;
        string EarlyInterveningServices = "0";

        // make sure StuRefNum is not already in the database
        System.Data.DataTable data = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_mast_table_name + ";");
        if (data.Rows.Count > 0)
        {
            int theMax = 0;
            for (int i = 0; i < data.Rows.Count; i++)
            {
                long mtmp = Convert.ToInt64(data.Rows[i]["StuRefNum"]);
                int building_num_short_2 = Convert.ToInt32(mtmp / (1000000));
                int grade_number_2 = Convert.ToInt32((mtmp / 1000) % 10);
                if (grade_number_2 == 0)
                {
                    grade_number_2 = 9;
                }
                int kDigit_2 = 9 - grade_number_2;
                int temp = kDigit_2 * 4290 + building_num_short_2;
                if (temp > theMax)
                {
                    theMax = temp;
                }
            }

            seqStuNum = theMax + 1;
        }
        else
        {
            seqStuNum = 1;
        }
        bool doesStuRefAlreadyExist = false;
        do
        {
            // seqStuNum splits into a grade digit of 9 - seqStuNum / 4290 and a sequence part of
            // seqStuNum mod 4290, a 0 part being bumped to 1; from 42900 up the grade digit would
            // fall below 0, so the method throws. The rest is built as in AddNewContact, and the
            // loop steps up until StuRefNumExistsInDB reports the number free. For example,
            // seqStuNum 4290 gives grade digit 8 and sequence part 1.
            kDigit = seqStuNum / 4290;
            if (kDigit > 9)
            {
                throw new Exception("It appears you have more than 38610 students.  Please call zenretix for help in expanding your database.");
            }
            grade_number = 9 - kDigit;
            num_temp = seqStuNum % 4290;
            if (num_temp == 0)
            {
                num_temp = 1;
            }
            building_num_short = (Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number) + Lic_Specs.GetABuildingSpecsByIndex(1).lic_BldgIndex) % 1000;
            building_and_grade_number = ((Convert.ToInt32(Lic_Specs.GetABuildingSpecsByIndex(1).lic_yearAsOfFall) + 1) % 100) * 10000 + grade_number * 1000 + building_num_short;
            newStudentStuRefNum = Convert.ToInt64(num_temp) * 1000000 + building_and_grade_number;

            doesStuRefAlreadyExist = NorleTro.Student.StuRefNumExistsInDB(newStudentStuRefNum);

            if (doesStuRefAlreadyExist == true)
            {
                seqStuNum = seqStuNum + 1;
            }

        } while (doesStuRefAlreadyExist == true);

        int StudentID = 0;

        // A StudentID of 0 makes CreateNewStudentID produce a fresh ID from the target year's
        // table.
        StudentID = CreateNewStudentID(StudentID, grade, KindergartenGroup);

        // CheckAndClearTableBeforeCreatingNewStudent is called on each table the new StuRefNum
        // will be written to, before any insert: the enrollment-history table only for IA, and the
        // two schedule grade tables only when the building is not attendance-only.
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)student_mast_table_name, Convert.ToString(newStudentStuRefNum));
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)removals_table_name, Convert.ToString(newStudentStuRefNum));
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)student_lunch_table_name, Convert.ToString(newStudentStuRefNum));

        if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
        {
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)enrollment_history_table_name, Convert.ToString(newStudentStuRefNum));
        }
        if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false)
        {
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)scheduleGrades_table_name, Convert.ToString(newStudentStuRefNum));
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)grades_table_name, Convert.ToString(newStudentStuRefNum));
        }
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)StuContactRef_table_name, Convert.ToString(newStudentStuRefNum));
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)StuContactRefOther_table_name, Convert.ToString(newStudentStuRefNum));
        SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)loc_table_name, Convert.ToString(newStudentStuRefNum));

        // Booleans are written through ToString as True or False. Gender and ThirdParty are quoted
        // here, while the names, date of birth and phone arrive already quoted or as NULL.
        string InsertStudentInfoSql = "INSERT INTO " + student_mast_table_name + " SET StudentID=" + StudentID + ", StuRefNum=" + newStudentStuRefNum + ", LastName=" + LastName + ", FirstName=" + FirstName + ", MiddleName=" + MiddleName +
            ", Grade=" + grade + ", AdultPriceGroupID=" + AdultPriceGroupID + ", Gender='" + gender + "', KindergartenGroup=" + KindergartenGroup +", DateOfBirth=" + birthDate +
            ", DBBuildingNumber=" + DBBuildingNumber + ", BuildingNumber=" + BuildingNumber + ", MN_Transportation=" + MN_Transportation +", ResidentDistrict = " + ResidentDistrict + ",TransportationDistrictNumber=" + TransportationDistrictNumber +
            ", TransportationDistrictType=" + TransportationDistrictType + ", Homeroom=" + Homeroom + ", IsMember=" + IsMember.ToString() + ", IsIncludeInStateReporting=" + IsIncludeInStateReporting.ToString() + ", IsRanked=" + IsRanked.ToString() +
            ", IncludeInAttendance=" + IncludeInAttendance.ToString() + ", IsInHonorRoll=" + IsInHonorRoll.ToString() + ", MN_WardOfState=" + ReceivesAb215EttServices.ToString() + ", MN_EconomicIndicator=" + MN_EconomicIndicator + ", Homeless=" + Homeless + ", IepValue=" + IEPValue + ", EarlyIntServCheck=" + EarlyIntServCheck.ToString() +
            ", PrimaryDisability=" + PrimaryDisability + ", SD_MultipleDisability1=" + SD_MultipleDisability1 + ", SD_MultipleDisability2=" + SD_MultipleDisability2 + ", SD_MultipleDisability3=" + SD_MultipleDisability3 + ", SD_MultipleDisability4=" + SD_MultipleDisability4 +
            ", SD_MultipleDisability5=" + SD_MultipleDisability5 + ", LepPart=" + LEPpart + ", ThirdParty='" + ThirdParty + "' , PreschoolAttendanceCheck=" + PreschoolAttendanceCheck.ToString() + ", FullAcademicYear=" + FullAcademicYear + ", IA_d0335_21stCentury=" + IA_d0335_21stCentury.ToString() + ", SpecialEdRelatedServices= " + SpecialEdRelatedServices.ToString() + ", SpecialEdPlacementType= " + SpecialEdPlacementType.ToString() + ", SpecialEdSetting= " + SpecialEdSetting.ToString() + ", SpecialEdPlacementReason= " + SpecialEdPlacementReason.ToString() + ", SpecialEdExitReason= " + SpecialEdExitReason.ToString() + ", LepDuration=" + LepDuration.ToString() +
            ", LepRedesignatedAsFluent=" + LepRedesignatedAsFluent + ", EarlyInterveningServices=" + EarlyInterveningServices + ",UpdateUsername='" + UpdateUsername + "', UpdateDate=NOW();";


        // school sync demographics
        string InsertStuContactRefOther = "INSERT INTO " + StuContactRefOther_table_name + "( StuRefNum , Migrant , IsImmigrant , BirthState , BirthSex , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite , CprCourseCompletion , CellPhoneNumber , UpdateDate) VALUES(" +
                                          newStudentStuRefNum.ToString() + ", " + Migrant + ", " + IsImmigrant.ToString() + ", " + BirthState + ", '" + birth_sex + "', " + EthnicityHispanic.ToString() + ", " + EthnicityIndian.ToString() + ", " + EthnicityAsian.ToString() + ", " + EthnicityBlack.ToString() + ", " + EthnicityPacificIslander.ToString() + ", " + EthnicityWhite.ToString() + ", " + CprCourseCompletion + ", " + HomephoneNumber + ", NOW());";

        // Starts the student with lunch status P and charges allowed, zero credits and grade
        // points, and last location 0.
        string studentLunchBatch = "INSERT INTO " + student_lunch_table_name + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + newStudentStuRefNum.ToString() + ", 'P', 1,'" + UpdateUsername + "', NOW()); " +
            "INSERT INTO " + grades_table_name + " (StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + newStudentStuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + UpdateUsername + "', NOW()); " +
            "INSERT INTO " + loc_table_name + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + newStudentStuRefNum.ToString() + ", 0, '" + UpdateUsername + "', NOW());";

        // Master, demographics, lunch, grade and location rows go in one RunNonQueryTransaction
        // call.
        DataAccess.RunNonQueryTransaction(InsertStudentInfoSql + InsertStuContactRefOther + studentLunchBatch);

        // This connection is handed to the state-event helpers below.
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
        SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(), "New student created StuRefNum " + newStudentStuRefNum.ToString());

        // The school-year code joins two two-digit years: with schoolSpecsYear ending in 99,
        // current-year mode gives 9900 and next-year mode 0001, because each part is taken mod
        // 100.
        short new_enrollment_year = Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"])));
        string transfer_school_year = "";
        if (pInsertStudentIntoCurrentSchoolYear)
        {
            transfer_school_year = String.Format("{0:00}{1:00}", (new_enrollment_year % 100), ((new_enrollment_year + 1) % 100));
        }
        else
        {
            transfer_school_year = String.Format("{0:00}{1:00}", ((new_enrollment_year + 1) % 100), ((new_enrollment_year + 2) % 100));
        }

        // process additional incoming student information
        if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
        {
            // Each listed state gets its own enrollment setup and any other state gets none. MN
            // and IA may first record a SIF event; NE, IL and WI log an event with the student's
            // state id when the student qualifies for the school-year code.
            if (Common.IsInterestingSifStudent(newStudentStuRefNum.ToString()))
            {
                Common.Insert_SIF_Event(newStudentStuRefNum.ToString(), "ADD", "StudentPersonal", "A", "New Student");
            }

            // The current-year pass passes true to these loaders, and the next-year pass below
            // passes false.
            NorleTro.Student.Marss_Setup((short)11, newStudentStuRefNum.ToString(), true, UpdateUsername);
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
        {
            if (Common.IsInterestingSifStudent(newStudentStuRefNum.ToString()))
            {
                Common.Insert_SIF_Event(newStudentStuRefNum.ToString(), "CHANGE", "StudentSchoolEnrollment", "A", "Update Enrollment History");
            }

            NorleTro.Student.LoadEnrollmentRecord_IA(newStudentStuRefNum.ToString(), true, UpdateUsername);
        }
        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
        {
            if (Common_thread_safe.IsInterestingRalvoBexStudent(newStudentStuRefNum.ToString(), transfer_school_year))
            {
                DataTable current_student_data = new DataTable();
                string StateName = Lic_Specs.CurrentBuildingSpecs().lic_State;

                {
                    string new_Student_Unique_ID = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, newStudentStuRefNum.ToString(), transfer_school_year, StateName);

                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "SPA", true, new_Student_Unique_ID, newStudentStuRefNum.ToString(), UpdateUsername, transfer_school_year, "Student Data - Edit Program History: ");

                }
            }
            NorleTro.Student.LoadEnrollmentRecord_NE(newStudentStuRefNum.ToString(), DBBuildingNumber, true, UpdateUsername);
        }

        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IL"))
        {
            if (Common_thread_safe.IsInterestingRalvoBexStudent(newStudentStuRefNum.ToString(), transfer_school_year))
            {
                DataTable current_student_data = new DataTable();
                string StateName = Lic_Specs.CurrentBuildingSpecs().lic_State;

                {
                    string new_Student_Unique_ID = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, newStudentStuRefNum.ToString(), transfer_school_year, StateName);

                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "SPA", true, new_Student_Unique_ID, newStudentStuRefNum.ToString(), UpdateUsername, transfer_school_year, "Student Data - Edit Program History: ");

                }
            }
            NorleTro.Student.LoadEnrollmentRecord_IL(newStudentStuRefNum.ToString(), DBBuildingNumber, true, UpdateUsername);

        }

        else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
        {
            if (Common_thread_safe.IsInterestingRalvoBexStudent(newStudentStuRefNum.ToString(), transfer_school_year))
            {
                DataTable current_student_data = new DataTable();
                string StateName = Lic_Specs.CurrentBuildingSpecs().lic_State;

                {
                    string new_Student_Unique_ID = DalmeVia.Utilities.GetStateIdFromRefNum(myConnection, newStudentStuRefNum.ToString(), transfer_school_year, StateName);

                    PrinoTec.RalvoBexEvents.LogRalvoBexStudentEvent_realTime(myConnection, "UPDATE", "SPA", true, new_Student_Unique_ID, newStudentStuRefNum.ToString(), UpdateUsername, transfer_school_year, "Student Data - Edit Program History: ");

                }
            }
            NorleTro.Student.LoadEnrollmentRecord_WI(newStudentStuRefNum.ToString(), DBBuildingNumber, true, UpdateUsername);
        }

        // Second pass into next year's tables, with the next-year building from the grid. The same
        // StuRefNum and StudentID are written, and StuContactRefOther, whose table name has no
        // year part, is not inserted again.
        if (while_next_year == 1)
        {
            DBBuildingNumber = studentRow["dbbuildingnumberNextYear"].ToString();
            BuildingNumber = DBBuildingNumber;
            student_mast_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
            student_lunch_table_name = SqlTableDefinitions.GetANextYearTablename("StudentLunch");
            loc_table_name = SqlTableDefinitions.GetANextYearTablename("AttLastLocation");
            removals_table_name = SqlTableDefinitions.GetANextYearTablename("Removals");
            enrollment_history_table_name = SqlTableDefinitions.GetANextYearTablename("EnrollmentHistoryV3");
            scheduleGrades_table_name = SqlTableDefinitions.GetANextYearTablename("ScheduleGrades");
            grades_table_name = SqlTableDefinitions.GetANextYearTablename("ScheduleGradesOther");

            // clear any information if student already exists in next year nugget
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)student_mast_table_name, Convert.ToString(newStudentStuRefNum));
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)student_lunch_table_name, Convert.ToString(newStudentStuRefNum));
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)removals_table_name, Convert.ToString(newStudentStuRefNum));
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)loc_table_name, Convert.ToString(newStudentStuRefNum));
            if (Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)enrollment_history_table_name, Convert.ToString(newStudentStuRefNum));
            }
            if (Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == false)
            {
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)scheduleGrades_table_name, Convert.ToString(newStudentStuRefNum));
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent((string)grades_table_name, Convert.ToString(newStudentStuRefNum));
            }

            // For grades below 12 nextGrade is grade + 1, so it is positive for every non-negative
            // grade and KindergartenGroup becomes 0 for the next-year row.
            int nextGrade = Convert.ToInt32(grade);
            if (nextGrade < 12)
            {
                nextGrade = nextGrade + 1;
            }
            if (nextGrade > 0)
            {
                KindergartenGroup = "0"; // now we are adding the student to next years same building.  If this building is kindergarten, then their kindergarten indicator needs to change.
            }
            CreateNewStudentID(StudentID, grade, KindergartenGroup);
            InsertStudentInfoSql = "INSERT INTO " + student_mast_table_name + " SET StudentID=" + StudentID + ", StuRefNum=" + newStudentStuRefNum + ", LastName=" + LastName + ", FirstName=" + FirstName + ", MiddleName=" + MiddleName +
            ", Grade=" + grade + ", AdultPriceGroupID=" + AdultPriceGroupID + ", Gender='" + gender + "', KindergartenGroup=" + KindergartenGroup + ", DateOfBirth=" + birthDate +
            ", DBBuildingNumber=" + DBBuildingNumber + ", BuildingNumber=" + BuildingNumber + ", MN_Transportation=" + MN_Transportation + ", ResidentDistrict = " + ResidentDistrict + ",TransportationDistrictNumber=" + TransportationDistrictNumber +
            ", TransportationDistrictType=" + TransportationDistrictType + ", Homeroom=" + Homeroom + ", IsMember=" + IsMember.ToString() + ", IsIncludeInStateReporting=" + IsIncludeInStateReporting.ToString() + ", IsRanked=" + IsRanked.ToString() +
            ", IncludeInAttendance=" + IncludeInAttendance.ToString() + ", IsInHonorRoll=" + IsInHonorRoll.ToString() + ", MN_WardOfState=" + ReceivesAb215EttServices.ToString() + ", MN_EconomicIndicator=" + MN_EconomicIndicator + ", Homeless=" + Homeless + ", IepValue=" + IEPValue + ", EarlyIntServCheck=" + EarlyIntServCheck.ToString() +
            ", PrimaryDisability=" + PrimaryDisability + ", SD_MultipleDisability1=" + SD_MultipleDisability1 + ", SD_MultipleDisability2=" + SD_MultipleDisability2 + ", SD_MultipleDisability3=" + SD_MultipleDisability3 + ", SD_MultipleDisability4=" + SD_MultipleDisability4 +
            ", SD_MultipleDisability5=" + SD_MultipleDisability5 + ", LepPart=" + LEPpart + ", ThirdParty='" + ThirdParty + "' , PreschoolAttendanceCheck=" + PreschoolAttendanceCheck.ToString() + ", FullAcademicYear=" + FullAcademicYear + ", IA_d0335_21stCentury=" + IA_d0335_21stCentury.ToString() + ", SpecialEdRelatedServices= " + SpecialEdRelatedServices.ToString() + ", SpecialEdPlacementType= " + SpecialEdPlacementType.ToString() + ", SpecialEdSetting= " + SpecialEdSetting.ToString() + ", SpecialEdPlacementReason= " + SpecialEdPlacementReason.ToString() + ", SpecialEdExitReason= " + SpecialEdExitReason.ToString() + ", LepDuration=" + LepDuration.ToString() +
            ", LepRedesignatedAsFluent=" + LepRedesignatedAsFluent + ", EarlyInterveningServices=" + EarlyInterveningServices + ",UpdateUsername='" + UpdateUsername + "', UpdateDate=NOW();";

            studentLunchBatch = "INSERT INTO " + student_lunch_table_name + " (StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + newStudentStuRefNum.ToString() + ", 'P', 1,'" + UpdateUsername + "', NOW()); " +
           "INSERT INTO " + grades_table_name + " (StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + newStudentStuRefNum.ToString() + ", 0.000000, 0.000000, 0.000000, 0, '" + UpdateUsername + "', NOW()); " +
           "INSERT INTO " + loc_table_name + " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + newStudentStuRefNum.ToString() + ", 0, '" + UpdateUsername + "', NOW());";

            DataAccess.RunNonQueryTransaction(InsertStudentInfoSql + studentLunchBatch);
            if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                NorleTro.Student.Marss_Setup((short)11, newStudentStuRefNum.ToString(), true, UpdateUsername);
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
            {
                NorleTro.Student.LoadEnrollmentRecord_IA(newStudentStuRefNum.ToString(), false, UpdateUsername);
            }
            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("NE"))
            {
                NorleTro.Student.LoadEnrollmentRecord_NE(newStudentStuRefNum.ToString(), DBBuildingNumber, false, UpdateUsername);
            }

            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IL"))
            {
                NorleTro.Student.LoadEnrollmentRecord_IL(newStudentStuRefNum.ToString(), DBBuildingNumber, false, UpdateUsername);
            }

            else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
            {
                NorleTro.Student.LoadEnrollmentRecord_WI(newStudentStuRefNum.ToString(), DBBuildingNumber, false, UpdateUsername);
            }
        }

        // Runs last, once the student rows exist; it relies on the FamRefNum values
        // InsertNewContacts left in dt_NewContacts.
        AddStuContactRef(newStudentStuRefNum.ToString());

        return Convert.ToString(newStudentStuRefNum);
    }

    /// <summary>
    /// With theStudentID above 0 it keeps that ID unless next year's table already holds it, in
    /// which case a new one is made; with 0 or less it always makes one from the current or next
    /// year's table. A new ID starts from the lowest StudentID in the same grade, and the same
    /// KindergartenGroup for grade 0, or from 0 when there is none, then climbs to the first number
    /// above it that no year's table uses, skipping 666.
    /// </summary>
    protected int CreateNewStudentID(int theStudentID, string grade, string kindergarten_group)
    {
        string student_mast_table_name = "";
        bool createAN;

        if (theStudentID > 0)
        {
            student_mast_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
            createAN = false;

            DataTable dt_A = DataAccess.RunSqlQuerywithDataTable("SELECT StudentID FROM " + student_mast_table_name + " WHERE StudentID = " + theStudentID.ToString() + ";");
            if (dt_A.Rows.Count > 0)
            {
                createAN = true;
            }
        }
        else
        {
            if (pInsertStudentIntoCurrentSchoolYear)
            {
                student_mast_table_name = SqlTableDefinitions.GetAYearTablename("Students");
            }
            else
            {
                student_mast_table_name = SqlTableDefinitions.GetANextYearTablename("Students");
            }
            createAN = true;
        }

        int finalStudentID = 0;
        if (createAN == true)
        {
            string dollar_temp_2 = "";
            // Grade 0 also filters by KindergartenGroup, so groups 0 and 5 keep separate starting
            // points.
            if(grade == "0")
            {
                dollar_temp_2 = "SELECT StudentID FROM " + student_mast_table_name + " WHERE Grade = " + grade + " AND KindergartenGroup = " + kindergarten_group + " ORDER BY StudentID LIMIT 1;";
            }
            else
            {
                dollar_temp_2 = "SELECT StudentID FROM " + student_mast_table_name + " WHERE Grade = " + grade + " ORDER BY StudentID LIMIT 1;";
            }

            System.Data.DataTable dollarDST_2 = DataAccess.RunSqlQuerywithDataTable(dollar_temp_2);
            int startID = 0;
            if (dollarDST_2.Rows.Count > 0)
            {
                string id_temp_2;
                id_temp_2 = Convert.ToString(dollarDST_2.Rows[0]["StudentID"]);
                startID = Convert.ToInt32(id_temp_2);
            }

            string studentIDQuery = "";

            // RUN FOR SCHOOL YEARS 2009-2026
            for (int i = 2009; i <= 2026; i++)
            {
                // Only years whose data exists join the UNION, each adding its IDs at or above
                // startID, so an ID used in any of those years is avoided. Each table name uses
                // the same two-digit year code as the rest of the page.
                bool SchoolYearExists = SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i));
                if (SchoolYearExists)
                {
                    string selectedYear_temp = String.Format("{0:00}{1:00}", (i % 100), ((i + 1) % 100));
                    string student_mast_table_name_temp = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", selectedYear_temp);

                    if (studentIDQuery.Length > 0)
                    {
                        studentIDQuery = studentIDQuery + " UNION ";
                    }
                    studentIDQuery = studentIDQuery + "SELECT StudentID FROM " + student_mast_table_name_temp + " WHERE StudentID >= " + Convert.ToString(startID) + " ";
                }
            }

            studentIDQuery = studentIDQuery + "ORDER BY StudentID;";

            System.Data.DataTable uDST_dt = DataAccess.RunSqlQuerywithDataTable(studentIDQuery);
            // The walk below relies on the rows ascending by StudentID, as the query orders them.
            uDST_dt = Common_thread_safe.SelectDistinct(uDST_dt, new string[] { "StudentID" });
            var intermediateRowCount = uDST_dt.Rows.Count;
            int uDST_i = 0;
            bool keepgoing = true;
            int current_studentID = startID + 1;
            int curStID;

            // this number is skipped in the student id sequence
            if (current_studentID == 666)
            {

                current_studentID = current_studentID + 1;

            }
            // loop until the correct index
            do
            {
                // Walks the sorted IDs and the candidate together: a match moves both forward, and
                // the first ID above the candidate, or the end of the list, ends the walk with the
                // candidate free. Example: startID 100 and IDs 100, 101, 102, 105 give candidates
                // 101 and 102 taken, then 103, returned because 105 is above it.
                int loop_index = uDST_i;
                for (loop_index = uDST_i; loop_index < intermediateRowCount; loop_index++)
                {
                    curStID = Convert.ToInt32(uDST_dt.Rows[loop_index]["StudentID"]);
                    if (curStID == current_studentID)
                    {
                        uDST_i = loop_index + 1;
                        break;
                    }
                    else if (current_studentID < curStID)
                    {
                        keepgoing = false;
                        break;
                    }
                }
                if (loop_index == intermediateRowCount)
                {
                    keepgoing = false;
                }
                if (keepgoing == true)
                {
                    current_studentID = current_studentID + 1;

                    // this number is skipped in the student id sequence
                    if (current_studentID == 666)
                    {

                        current_studentID = current_studentID + 1;

                    }
                }

            } while (keepgoing == true);
            finalStudentID = current_studentID;
        }
        else
        {
            finalStudentID = theStudentID;
        }
        return finalStudentID;
    }

    /// <summary>
    /// Both popup buttons run the accept handler and then hide the popup; they differ only in the 1
    /// or 0 left in hdn_AddNewStudentToNextYear, and both set hdn_NewStudent to 0.
    /// </summary>
    protected void btn_ok_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "1";
        hdn_NewStudent.Value = "0";
        update_panel_main.Update();
        btn_accept_Click(btn_accept, System.EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    protected void btn_close_add_new_student_next_year_Click(object sender, EventArgs e)
    {
        hdn_AddNewStudentToNextYear.Value = "0";
        hdn_NewStudent.Value = "0";
        update_panel_main.Update();
        btn_accept_Click(btn_accept, System.EventArgs.Empty);
        mpe_add_new_student_next_year.Hide();
    }

    /// <summary>
    /// Sends the acceptance message, with the portal user name and a password link, to EmailMerge
    /// of a newly added contact, and returns true unless a failure branch below clears it. Nothing
    /// is sent and false is returned unless the SMTP client has a host, the first admin-info row
    /// holds a valid sender and the contact has an e-mail; a missing admin-info row throws. It must
    /// run after AddNewContact, which supplies FamRefNum and UserNameMerge.
    /// </summary>
    protected bool SendWelcomeEmail(DataRow contactRow)
    {
        //check if email server is setup
        short new_enrollment_year = Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"])));
        string selectedYear = "";
        // The school-year code picks which year's settings supply FormAcceptedMessage, following
        // pInsertStudentIntoCurrentSchoolYear.
        if (pInsertStudentIntoCurrentSchoolYear)
        {
            selectedYear = String.Format("{0:00}{1:00}", (new_enrollment_year % 100), ((new_enrollment_year + 1) % 100));
        }
        else
        {
            selectedYear = String.Format("{0:00}{1:00}", ((new_enrollment_year + 1) % 100), ((new_enrollment_year + 2) % 100));
        }


        bool result = false;

        string from = "";
        string sysinfo_admininfo_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        System.Data.DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + sysinfo_admininfo_table_name + ";");

        SmtpClient smtpClient = Common.New_SmtpClient();
        if (smtpClient.Host.ToString().Length > 0 && Common_thread_safe.IsValidEmailAddress(dataTable.Rows[0]["SendFromEmailAddress"].ToString()) && contactRow["EmailMerge"].ToString().Length > 0)
        {
            from = dataTable.Rows[0]["SendFromEmailAddress"].ToString();

            MailMessage message = new MailMessage();
            message.From = new MailAddress(from);
            message.ReplyToList.Add(from);
            message.To.Add(contactRow["EmailMerge"].ToString());
            // token used for generating password
            string token = CreatePasswordToken(contactRow["FamRefNum"].ToString());
            // create the reset URL
            string esetURL = null;
            // The link reuses this request's scheme and host and adds the port only when it is not
            // the scheme's default; the token is Base64-url encoded so it can travel in the query
            // string.
            if(Request.Url.IsDefaultPort)
            {
                esetURL = (Request.Url.Scheme + "://" + Request.Url.Host + "/" + "Parent/Reset_Password.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token));
            }
            else
            {
                esetURL = (Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port.ToString() + "/" + "Parent/Reset_Password.aspx?Token=" + SafeBase64UrlEncoder.EncodeBase64Url(token));
            }

            string family_enrollment_settings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings", selectedYear);
            DataTable dt_family_enrollment_settings = DataAccess.RunSqlQuerywithDataTable("SELECT FormSubmissionMessage as FormSubmissionMessage , FormAcceptedMessage as FormAcceptedMessage , FormRejectedMessage as FormRejectedMessage FROM " + family_enrollment_settings_table_name + ";");
            if (dt_family_enrollment_settings.Rows.Count > 0)
            {
                // FormAcceptedMessage opens the body when present; the account details and the
                // sending user's signature follow it.
                if (dt_family_enrollment_settings.Rows[0]["FormAcceptedMessage"].ToString().Length > 0)
                {
                    message.Body += dt_family_enrollment_settings.Rows[0]["FormAcceptedMessage"].ToString();
                }
            }

            //for email signature
            
            int usersettingsid = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string emailsignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(usersettingsid, myConnection);

            message.Subject = "Enrollment Form Accepted";
            message.Body += "<br><br><strong>Your zenretix Family portal account information.</strong><br><p>Username: " + contactRow["UserNameMerge"].ToString().Trim() + " </p>" + "<p>To set your zenretix Family portal password click <a href='" + esetURL + "'>Set Password</a>" +" <br><p><em>Note: This link expires within 24 hours.</em></p><br>" +  
                " Please do not reply to this message. Replies to this message are routed to an unmonitored mailbox. If you have questions please contact your child's school." +
                "<br><br> "+ emailsignature;
            message.IsBodyHtml = true;
            message.Priority = MailPriority.Normal;
            // result is set true before sending, and only the failure branches below set it back
            // to false.
            result = true;
            //send message
            try
            {
                smtpClient.Send(message);
            }
            catch (SmtpFailedRecipientsException ex)
            {
                // For each failed recipient, a busy or unavailable mailbox gets one resend of the
                // whole message after 3 seconds, and any other status sets the result to false. An
                // exception thrown by a resend is not caught here.
                for (int i = 0; i < ex.InnerExceptions.Length; i++)
                {
                    SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                    if (status == SmtpStatusCode.MailboxBusy || status == SmtpStatusCode.MailboxUnavailable)
                    {
                        Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                        System.Threading.Thread.Sleep(3000);
                        smtpClient.Send(message);
                    }
                    else
                    {
                        Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                        string text = ex.Message;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // A "Sender already specified" error gets one resend after a second; any other
                // error makes the method return false.
                if (ex.Message.Contains("Sender already specified"))
                {
                    System.Threading.Thread.Sleep(1000);
                    smtpClient.Send(message);
                }
                else
                {
                    result = false;
                }
            }
        }
        return result;
    }


    /// <summary>
    /// Sends the rejection message to EmailMerge of the given contact, using the same SMTP and
    /// sender rules and the same retries as SendWelcomeEmail. The enrollment id used for the body
    /// comes from the submission selected in the list.
    /// </summary>
    protected bool SendRejectedEmail(DataRow contactRow)
    {
        //check if email server is setup
        short new_enrollment_year = Convert.ToInt16(Convert.ToInt16((System.Web.HttpContext.Current.Session["schoolSpecsYear"])));
        string selectedYear = "";
        if (pInsertStudentIntoCurrentSchoolYear)
        {
            selectedYear = String.Format("{0:00}{1:00}", (new_enrollment_year % 100), ((new_enrollment_year + 1) % 100));
        }
        else
        {
            selectedYear = String.Format("{0:00}{1:00}", ((new_enrollment_year + 1) % 100), ((new_enrollment_year + 2) % 100));
        }

        bool result = false;

        string from = "";
        string sysinfo_admininfo_table_name = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");
        System.Data.DataTable dataTable = DataAccess.RunSqlQuerywithDataTable("SELECT SendFromEmailAddress FROM " + sysinfo_admininfo_table_name + ";");

        SmtpClient smtpClient = Common.New_SmtpClient();
        // Needs an SMTP host and a valid sender in the first admin-info row; a missing row throws,
        // and otherwise false is returned without sending.
        if (smtpClient.Host.Length > 0 && Common_thread_safe.IsValidEmailAddress(dataTable.Rows[0]["SendFromEmailAddress"].ToString()))
        {
            from = dataTable.Rows[0]["SendFromEmailAddress"].ToString();

            MailMessage message = new MailMessage();
            message.From = new MailAddress(from);
            message.ReplyToList.Add(from);
            message.To.Add(contactRow["EmailMerge"].ToString());
            // USE THE CUSTOM COMMENT FROM enrollment_forms TABLE IF IT IS POPULATED, ELSE USE THE DEFAULT MSG FROM THE DISTRICT
            string incoming_enrollment_form_table_name = "IncomingEnrollmentForms";
            int enrollmentID = Convert.ToInt32(lbox_contacts.SelectedValue);
            DataTable dt_comment = DataAccess.RunSqlQuerywithDataTable("SELECT EnrollmentAutoSequenceID AS EnrollmentAutoSequenceID,CustomComment AS CustomComment FROM " + incoming_enrollment_form_table_name + " WHERE(`EnrollmentAutoSequenceID`= " + enrollmentID.ToString() + "); ");

            string emailBody = "";
            // When the form row exists its CustomComment is the body, and an empty comment leaves
            // the body empty; the district's FormRejectedMessage is used only when no form row is
            // found. btn_final_reject_Click writes CustomComment just before calling this.
            if (dt_comment.Rows.Count > 0)
            {
                if (dt_comment.Rows[0]["CustomComment"].ToString().Length > 0)
                {
                    emailBody += dt_comment.Rows[0]["CustomComment"].ToString();
                }
            }
            else
            {
                string family_enrollment_settings_table_name = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Family_Enrollment_Settings", selectedYear);
                DataTable dt_family_enrollment_settings = DataAccess.RunSqlQuerywithDataTable("SELECT FormSubmissionMessage as FormSubmissionMessage , FormAcceptedMessage as FormAcceptedMessage , FormRejectedMessage as FormRejectedMessage FROM " + family_enrollment_settings_table_name + ";");
                if (dt_family_enrollment_settings.Rows.Count > 0)
                {
                    if (dt_family_enrollment_settings.Rows[0]["FormRejectedMessage"].ToString().Length > 0)
                    {
                        emailBody += dt_family_enrollment_settings.Rows[0]["FormRejectedMessage"].ToString();
                    }
                }               
            }

            int usersettingsid = CurrentUserSettings.GetCurrentUserSettings().UserID;
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string emailsignature = GalmeNia.Common_thread_safe.GetEmailSignatureOffice(usersettingsid, myConnection);

            // The body is set here rather than appended to, and ends with the sending user's
            // signature.
            message.Body = emailBody + "<br><br>" + emailsignature;


            message.Subject = "Enrollment Form Rejected";
            message.IsBodyHtml = true;
            message.Priority = MailPriority.Normal;
            result = true;
            //send message
            try
            {
                smtpClient.Send(message);
            }
            catch (SmtpFailedRecipientsException ex)
            {
                for (int i = 0; i < ex.InnerExceptions.Length; i++)
                {
                    SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                    if (status == SmtpStatusCode.MailboxBusy || status == SmtpStatusCode.MailboxUnavailable)
                    {
                        Console.WriteLine("Delivery failed - retrying in 3 seconds.");
                        System.Threading.Thread.Sleep(3000);
                        smtpClient.Send(message);
                    }
                    else
                    {
                        Console.WriteLine("Failed to deliver message to {0}", ex.InnerExceptions[i].FailedRecipient);
                        string text = ex.Message;
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("Sender already specified"))
                {
                    System.Threading.Thread.Sleep(1000);
                    smtpClient.Send(message);
                }
                else
                {
                    result = false;
                }
            }
        }
        return result;
    }

   /// <summary>
   /// Builds a token from the 8 bytes of DateTime.Now.ToBinary followed by 16 bytes from the
   /// platform's cryptographic random generator; those 24 bytes give 32 Base64 characters with no
   /// padding. The token replaces any earlier PasswordResetToken of that contact, so only the
   /// newest link matches the stored value.
   /// </summary>
   protected string CreatePasswordToken(string famRefNum)
    {
        string token = string.Empty;
        string table_family_name = "Contacts";

        var timestamp_bytes = BitConverter.GetBytes(DateTime.Now.ToBinary());
        var requestId_bytes = new byte[16];
        using (var rng = RandomNumberGenerator.Create())
        {
            rng.GetBytes(requestId_bytes);
        }
        token = Convert.ToBase64String(timestamp_bytes.Concat(requestId_bytes).ToArray());

        // save the token to the database
        DataAccess.RunNonQueryTransaction("UPDATE " + table_family_name + " SET PasswordResetToken='" + token + "' WHERE FamRefNum='" + famRefNum + "';");

        return token;
    }

    /// <summary>
    /// Just before rendering, shows the new-fields wrapper and hides the old one in the detail view
    /// of each expanded row; collapsed rows are left as they are.
    /// </summary>
    protected void rgv_Children_PreRender(object sender, System.EventArgs e)
    {
        foreach (GridDataItem item in rgv_Children.MasterTableView.Items)
        {
            if (item.Expanded)
            {
                item.ChildItem.FindControl("div_new_fields_wrapper").Visible = true;
                item.ChildItem.FindControl("div_old_fields_wrapper").Visible = false;
            }
        }

    }

    /// <summary>
    /// Chooses which of the Gender and BirthSex grid columns show. The state comes from the first
    /// building of the current-year settings and stays empty when that year's data is missing,
    /// which takes the non-IA branch: Gender shown, BirthSex hidden. For IA, BirthSex always shows
    /// and Gender follows the IA_SexGender_UseGender preference, looked up with schoolSpecsYear + 1
    /// and preference id -1 and defaulting to true; Convert.ToBoolean throws if the stored text is
    /// neither true nor false.
    /// </summary>
    private void SetGenderBirthSexSettings()
    {
        int selectedYear = Convert.ToInt32(System.Web.HttpContext.Current.Session["schoolSpecsYear"]) + 1;
        int preference_id = -1;

        // Setup connection to run SQL
        MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        string STATE_ABBREVIATION = "";
        {
            string selectedYear_temp;
            short num_of_ZENRETIX_buildings_temp;

            GalmeNia.Common_thread_safe.GetCurrentYearVars(out selectedYear_temp, out num_of_ZENRETIX_buildings_temp, myConnection);

            bool SchoolYearExists = SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(num_of_ZENRETIX_buildings_temp, "", myConnection);

            if (SchoolYearExists)
            {
                Lic_Specs_thread_safe.SchoolSpecsData[] Arr_Ohs_temp = new Lic_Specs_thread_safe.SchoolSpecsData[Lic_Specs_thread_safe.MAX_BUILDINGS_IN_DISTRICT];
                short arr_index;

                // Populate the Nugget SchoolSpecsData array with information from the database
                Arr_Ohs_temp = Lic_Specs_thread_safe.GetNuggetSpecs(selectedYear_temp, out arr_index, myConnection);

                STATE_ABBREVIATION = Arr_Ohs_temp[0].lic_State;

                Lic_Specs_thread_safe.SchoolSpecsData specs = Arr_Ohs_temp[0];
            }
        }

        // site wide setting to show sex/gender data
        bool useGender = Convert.ToBoolean(GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(selectedYear, preference_id, "IA_SexGender_UseGender", "true", myConnection));

        if (!STATE_ABBREVIATION.Equals("IA"))
        {
            rgv_Children.MasterTableView.GetColumn("Gender").Visible = true;
            rgv_Children.MasterTableView.GetColumn("BirthSex").Visible = false;
        }
        else
        {
            // set the gender/birth sex fields to the correct display.  The location where the gender and birth sex fields are
            // displayed in the staff portal are not the only locations they display, they can also post in the family portal
            rgv_Children.MasterTableView.GetColumn("Gender").Visible = useGender;
            rgv_Children.MasterTableView.GetColumn("BirthSex").Visible = true;

        }
    }
}
