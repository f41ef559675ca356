/*
 * Code-behind for a Web Forms page that shows and edits one student's health custom fields, plus
 * that student's medications and allergies. Page_Load checks the health privilege. On the first
 * request it picks a student, either from Session["studentID"] or the first one under the grade
 * filter, and then calls LoadStudentData and ViewStudentHealthInfo. ViewStudentHealthInfo builds a
 * related DataSet for the read-only repeaters, and LoadStudentCustomFields binds the editable
 * rpt_custom rows and the two RadGrids. State is kept across postbacks in ViewState: pStuRefNum
 * keys nearly every query, pStudentBuildingNumber selects the per-building table on save, and
 * dt_allStudents drives previous/next. The grid handlers find their grid through pRepeaterIdxMeds
 * and pRepeaterIdxAllergy and map rows through dt_Meds and dt_Allergies, so pStuRefNum must be set
 * and the data rebound before any of these run.
 */
using GalmeNia;
using TelmeLio;
using ZENRETIXHealth;
using NorleTro;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Telerik.Web.UI.Calendar;
using Koala;

namespace ZENRETIX
{
    public partial class view_health_custom_fields : System.Web.UI.Page
    {
        /// <summary>
        /// Reference number of the student currently on screen, kept in ViewState so it survives
        /// postbacks; the getter turns a missing entry into an empty string. The queries below
        /// paste it straight into their WHERE clauses without quotes, so every handler sets it
        /// before calling LoadStudentData or ViewStudentHealthInfo.
        /// </summary>
        public string pStuRefNum
        {
            get
            {
                string pStuRefNum = (String)ViewState["StuRefNum"];
                if (pStuRefNum != null)
                {
                    return pStuRefNum;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["StuRefNum"] = value;
            }
        }
        /// <summary>
        /// Extra condition text read by rpt_students_ItemDataBound and appended inside the
        /// parentheses after the DataType test. When unset the getter yields an empty string, so
        /// the condition stays just the DataType test.
        /// </summary>
        public string pFilter
        {
            get
            {
                string pFilter = (String)ViewState["pFilter"];
                if (pFilter != null)
                {
                    return pFilter;
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState["pFilter"] = value;
            }
        }
        /// <summary>
        /// Student list for the grade filter, stored in ViewState by Page_Load on the first
        /// request. The previous/next buttons step through its rows by position. The getter returns
        /// null when nothing has been stored.
        /// </summary>
        public DataTable dt_allStudents
        {
            get
            {
                DataTable dt_allStudents = (DataTable)ViewState["dt_allStudents"];
                if (dt_allStudents != null)
                {
                    return dt_allStudents;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["dt_allStudents"] = value;
            }
        }

        /// <summary>
        /// True when medications are a special field for the current context; set by
        /// DetermineSpecialFields and read while rpt_students binds. A missing ViewState entry
        /// reads as false.
        /// </summary>
        public Boolean pHasMedsTable
        {
            get
            {
                return ViewState["pHasMedsTable"] != null ? (Boolean)ViewState["pHasMedsTable"] : false;
            }
            set
            {
                ViewState["pHasMedsTable"] = value;
            }
        }
        /// <summary>
        /// Allergies counterpart of pHasMedsTable, set in the same DetermineSpecialFields call; a
        /// missing entry reads as false.
        /// </summary>
        public Boolean pHasAllergiesTable
        {
            get
            {
                return ViewState["pHasAllergiesTable"] != null ? (Boolean)ViewState["pHasAllergiesTable"] : false;
            }
            set
            {
                ViewState["pHasAllergiesTable"] = value;
            }
        }
        /// <summary>
        /// Medication rows bound to rgv_meds, kept in ViewState so the Delete and Update handlers
        /// can turn a grid item index into a row and its AutoSequenceID. Row order here must match
        /// the grid's item order, which holds because the grid is always bound straight from this
        /// table.
        /// </summary>
        public DataTable dt_Meds
        {
            get
            {
                DataTable dt_Meds = (DataTable)ViewState["dt_meds"];
                if (dt_Meds != null)
                {
                    return dt_Meds;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["dt_meds"] = value;
            }
        }
        /// <summary>
        /// Allergy rows bound to rgv_allergies; they serve the allergy handlers in the same way
        /// dt_Meds serves the medication handlers, with the same ordering rule.
        /// </summary>
        public DataTable dt_Allergies
        {
            get
            {
                DataTable dt_Allergies = (DataTable)ViewState["dt_Allergies"];
                if (dt_Allergies != null)
                {
                    return dt_Allergies;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ViewState["dt_Allergies"] = value;
            }
        }
        /// <summary>
        /// Index of the rpt_custom item that holds the medications grid, recorded when
        /// LoadStudentCustomFields meets a DataType 4 row. The grid event handlers use it to find
        /// rgv_meds. It defaults to 0 when never set.
        /// </summary>
        public int pRepeaterIdxMeds
        {
            get
            {
                return ViewState["pRepeaterIdxMeds"] != null ? (int)ViewState["pRepeaterIdxMeds"] : 0;
            }
            set
            {
                ViewState["pRepeaterIdxMeds"] = value;
            }
        }
        /// <summary>
        /// Index of the rpt_custom item holding the allergies grid, recorded for DataType 5 rows;
        /// defaults to 0.
        /// </summary>
        public int pRepeaterIdxAllergy
        {
            get
            {
                return ViewState["pRepeaterIdxAllergy"] != null ? (int)ViewState["pRepeaterIdxAllergy"] : 0;
            }
            set
            {
                ViewState["pRepeaterIdxAllergy"] = value;
            }
        }
        /// <summary>
        /// Building number of the current student, stored by LoadStudentData and used by
        /// UpdateCustomFieldData to choose the per-building data table. It has no default: reading
        /// it before a value is stored fails on the unboxing cast.
        /// </summary>
        public int pStudentBuildingNumber
        {
            get
            {
                return (int)ViewState["pStudentBuildingNumber"];
            }
            set
            {
                ViewState["pStudentBuildingNumber"] = value;
            }
        }

        /// <summary>
        /// Runs on every request, but only users whose HealthPriv is 1 or 2 get past the check. On
        /// postbacks nothing else happens here; the event handlers reload what they need.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            UserSettings us = CurrentUserSettings.GetCurrentUserSettings();
            int PrivLevel = us.HealthPriv;
            if (PrivLevel == 1 || PrivLevel == 2)
            {
                string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
                if (!Page.IsPostBack)
                {
                    // LoadGrades must come first, because LoadFirstStudent and
                    // ChangeGradeDropdownColor both read ddl_grades. The first entry, "All
                    // Active", is what the list shows by default.
                    LoadGrades();
                    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

                    // StudentID of the first usable student under the current filter, or an empty
                    // string when none is found.
                    string firstStudent = LoadFirstStudent();

                    //stuff for redirecting back to this screen and focusing on previous student.
                    string inputStudent = "0";
                    // Session["studentID"] carries the student chosen earlier on this page or on
                    // another page; "0" stands for no stored choice.
                    if (Session["studentID"] == null)
                    {
                        inputStudent = "0";
                    }
                    else
                    {
                        inputStudent = Session["studentID"].ToString();
                    }

                    if (inputStudent == "0")
                    {
                        wc_students.SelectedValue = firstStudent;
                    }
                    else
                    {
                        // An empty SelectedValue after this assignment is taken to mean the stored
                        // ID could not be selected, so the first student is used instead.
                        wc_students.SelectedValue = inputStudent;
                        if (wc_students.SelectedValue == "")
                        {
                            wc_students.SelectedValue = firstStudent;
                        }
                        else
                        {
                            // Check the selected student and make sure the active switch is set correctly. By default when we go from Student -> Health we may not be set to the correct student activity level.
                            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + StudentsTable + " WHERE StudentID = '" + Common_thread_safe.StringCleaner(wc_students.SelectedValue) + "';");

                            // The stored student has no row in this year's Students table. The
                            // session value is cleared and the same URL is requested again, so the
                            // next load follows the "0" path and picks the first student. The
                            // return stops this request from going on.
                            if (dt.Rows.Count == 0)
                            {
                                Session["studentID"] = null;
                                Response.Redirect(Request.Url.AbsoluteUri);
                                return;
                            }
                            else
                            {
                                // An inactive student (IsMember false) would not appear under the
                                // default "All Active" filter. Index 2 is the "All" entry that
                                // LoadGrades inserts, which covers both active and inactive
                                // students, and the color is reapplied to match.
                                if (!Convert.ToBoolean(dt.Rows[0]["IsMember"]))
                                {
                                    ddl_grades.SelectedIndex = 2; // All Students (Active and Inactive)
                                    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
                                }
                            }
                        }
                    }
                    //end stuff for redirection.

                    Session["studentID"] = wc_students.SelectedValue;

                    // The value saved to the session just above is also the ID used for the
                    // lookups below.
                    string studentID = wc_students.SelectedValue;

                    // Turns the StudentID into the StuRefNum that all later queries use. It is
                    // stored in pStuRefNum before LoadStudentData and ViewStudentHealthInfo run,
                    // because those methods read it.
                    if (studentID != "0")
                    {
                        // Obtain the Student Refence Number for the Selected Student
                        string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + StudentsTable + " WHERE StudentID = '" + Common_thread_safe.StringCleaner(studentID) + "';").Rows[0]["StuRefNum"].ToString();
                        pStuRefNum = StuRefNum;

                        LoadStudentData(StuRefNum);
                    }

                    wc_students.Focus();
                    // Builds the read-only view and the edit rows for the student now in
                    // pStuRefNum.
                    ViewStudentHealthInfo();

                    // An empty limit and empty search text ask LoadStudents for the whole list
                    // under the selected grade filter. It is stored for the previous/next buttons,
                    // and this first load is where it gets filled.
                    dt_allStudents = LoadStudents("", "", ddl_grades.SelectedValue);

                }
            }
            else
            {
                // Users without health privilege 1 or 2 are sent away before any student data is
                // read.
                Response.Redirect("~/NotAuth.aspx");
            }
        }
        
        /// <summary>
        /// Rebuilds everything shown for pStuRefNum. DetermineSpecialFields runs first because
        /// rpt_students_ItemDataBound reads the pHasMedsTable and pHasAllergiesTable flags while
        /// rpt_students binds. The four tables are each filtered to the one student, linked by
        /// StuRefNum, and bound. The edit rows then come from LoadStudentCustomFields, using the
        /// student's building.
        /// </summary>
        protected void ViewStudentHealthInfo()
        {
            DetermineSpecialFields();

            DataSet ds = new DataSet();

            // Create DataTables and add to DataSet
            DataTable dt_Students = GetStudents();
            ds.Tables.Add(dt_Students);
            // The relations and the repeater below refer to the tables by position: 0 Students, 1
            // Questions, 2 Medications, 3 Allergies. Adding them in another order would break
            // those references.
            ds.Tables[0].TableName = "Students";

            DataTable dt_Questions = GetQuestions();
            ds.Tables.Add(dt_Questions);
            ds.Tables[1].TableName = "Questions";

            DataTable dt_Medications = GetMedications();
            ds.Tables.Add(dt_Medications);
            ds.Tables[2].TableName = "Medications";

            DataTable dt_Allergies = GetAllergies();
            ds.Tables.Add(dt_Allergies);
            ds.Tables[3].TableName = "Allergies";

            // Create a Relationship with the parent table Students
            DataRelation rel_Student = new DataRelation("dr_Student", ds.Tables[0].Columns["StuRefNum"], ds.Tables[1].Columns["StuRefNum"]);
            // Each child table is tied to the student row through StuRefNum.
            // rpt_students_ItemDataBound fetches the child rows by these names ("dr_Student",
            // "dr_Medication", "dr_Allergies"). Adding a relation also puts a unique constraint on
            // the parent column, so Students must hold one row per StuRefNum; the DISTINCT in
            // GetStudents gives that for a single student.
            DataRelation rel_Medication = new DataRelation("dr_Medication", ds.Tables[0].Columns["StuRefNum"], ds.Tables[2].Columns["StuRefNum"]);
            DataRelation rel_Allergies = new DataRelation("dr_Allergies", ds.Tables[0].Columns["StuRefNum"], ds.Tables[3].Columns["StuRefNum"]);
            
            ds.Relations.Add(rel_Student);
            ds.Relations.Add(rel_Medication);
            ds.Relations.Add(rel_Allergies);

            // Create a parent repeater and bind the Students table
            rpt_students.DataSource = ds.Tables[0].DefaultView;
            // DataBind raises rpt_students_ItemDataBound for the student row, and that handler
            // binds the nested question, medication and allergy repeaters.
            rpt_students.DataBind();
            // Refreshes the health-info UpdatePanel so partial postbacks such as the previous/next
            // buttons redraw it.
            up_health_info.Update();

            // The child views were already created during DataBind, so the relations are removed
            // once the repeater is filled.
            ds.Relations.Clear();

            // The custom-field tables are per building, so the building number comes from the
            // student row. With no student row the edit rows are left as they were.
            if (dt_Students.Rows.Count != 0)
            {
                // Get the Building Number
                int building_number = Convert.ToInt32(dt_Students.Rows[0]["DbBuildingNumber"]);

                // Populate the Custom Fields
                LoadStudentCustomFields(building_number);
            }
        }

        /// <summary>
        /// Fills the editable rpt_custom rows for pStuRefNum in the given building and sets each
        /// row's controls by data type. The field definitions and stored data live in per-building
        /// tables; the listing that flags current-year fields is per year and per building.
        /// </summary>
        protected void LoadStudentCustomFields(int building_number)
        {
            string HealthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", building_number);
            string HealthCustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", building_number);
            string HealthCustomFields_StudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", building_number);
            string Admin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", building_number);

            DataTable dt_IsHealthRegistration = DataAccess.RunSqlQuerywithDataTable("SELECT IsHealthRegistration FROM " + Admin + ";");

            // Grab a list of custom fields that are not special and which are to be shown on the Health Info page
            DataTable dt_TableListing = new DataTable();
            // The inner-join query only checks whether the student already has stored data for any
            // current-year, non-history field. Both branches then run the same LEFT JOIN listing,
            // differing only in the alias, so fields without stored data still appear with a null
            // DataField. Rows are ordered by IsCurrentYear, SortOrder and ColumnName. ColumnName
            // gets a trailing colon for use as a label, and a null Length becomes 0.
            if (DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , CONCAT(m.ColumnName, ':') AS ColumnName , m.AdditionalInformation , i.DataField , m.DataType , IFNULL(m.Length, 0) AS Length , y.IsRequiredDuringRegistration , y.IsCurrentYear , y.SortOrder FROM " + HealthCustomFields_TableDescriptions + " m JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum JOIN " + HealthCustomFields_StudentData + " i ON i.CustomFieldNum = m.CustomFieldNum AND y.IsCurrentYear = 1 AND y.IsHealthHistory = 0 AND i.StuRefNum = " + pStuRefNum + ";").Rows.Count > 0)
            {
                dt_TableListing = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.Year , CONCAT(m.ColumnName, ':') AS ColumnName , m.AdditionalInformation , m.DataType , IFNULL(m.Length, 0) AS Length , y.IsRequiredDuringRegistration , y.IsCurrentYear , y.SortOrder , i.DataField FROM " + HealthCustomFields_TableDescriptions + " m JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum LEFT JOIN " + HealthCustomFields_StudentData + " i ON i.CustomFieldNum = m.CustomFieldNum AND i.StuRefNum = " + pStuRefNum + " WHERE y.IsCurrentYear = 1 AND y.IsHealthHistory = 0 ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
            }
            else
            {
                dt_TableListing = DataAccess.RunSqlQuerywithDataTable("SELECT m.CustomFieldNum , m.Year , CONCAT(m.ColumnName, ':') AS ColumnName , m.AdditionalInformation , m.DataType , IFNULL(m.Length, 0) AS Length , y.IsRequiredDuringRegistration , y.IsCurrentYear , y.SortOrder , s.DataField FROM " + HealthCustomFields_TableDescriptions + " m JOIN " + HealthCustomFields_TableListing + " y ON m.CustomFieldNum = y.CustomFieldNum  LEFT JOIN " + HealthCustomFields_StudentData + " s ON s.CustomFieldNum = m.CustomFieldNum AND s.StuRefNum = " + pStuRefNum + " WHERE y.IsCurrentYear = 1 AND y.IsHealthHistory = 0 ORDER BY y.IsCurrentYear DESC, y.SortOrder, m.ColumnName;");
            }

            // Binding raises rpt_custom_ItemDataBound for each row. That handler chooses dropdown
            // or textbox and sets hdn_showing_dll before the loop below runs.
            rpt_custom.DataSource = dt_TableListing;
            rpt_custom.DataBind();

            // The row count goes into a hidden field so the client side can see how many custom
            // rows were rendered.
            hdn_rpt_custom_row_count.Value = rpt_custom.Items.Count.ToString();
            // Each rpt_custom item is configured from its own hidden DataType and Length values.
            // The ClientIDs gathered here are the IDs the controls get in the browser.
            if (rpt_custom.Items.Count != 0)
            {
                // For each custom field,
                for (int i = 0; i < rpt_custom.Items.Count; i++)
                {
                    //Get the appropriate values for each custom field

                        TextBox txt_custom_field_student_data = (TextBox)rpt_custom.Items[i].FindControl("txt_custom_field_student_data"); //Static Question/Value Textbox
                        string txt_custom_field_student_dataID = txt_custom_field_student_data.ClientID.ToString();

                        Label Is_Required_During_Registration = (Label)rpt_custom.Items[i].FindControl("lbl_is_required_during_registration"); //Value required during registration?
                        string Is_Required_During_RegistrationID = Is_Required_During_Registration.ClientID.ToString();

                        DropDownList ddl = (DropDownList)rpt_custom.Items[i].FindControl("ddl_custom_field_student_data"); // Medication or Allergy
                                                                                                                            string ddlID = ddl.ClientID.ToString();

                        // The checkbox carries the IsRequiredDuringRegistration flag, and the
                        // required-marker label is shown only when it is checked.
                        CheckBox Required = (CheckBox)rpt_custom.Items[i].FindControl("cb_is_required_during_registration"); // Marker for if a value is required
                        
                        RadGrid rgvMedications = (RadGrid)rpt_custom.Items[i].FindControl("rgv_meds");
                        RadGrid rgvAllergies = (RadGrid)rpt_custom.Items[i].FindControl("rgv_allergies");

                        //Show the required marker only if the value is required during registration
                        if (Required.Checked == true)
                        {
                            Is_Required_During_Registration.Visible = true;
                        }
                        else
                        {
                            Is_Required_During_Registration.Visible = false;
                        }

                        // DataType and Length are read back from the row's hidden fields. Both go
                        // through Convert.ToInt32, so they must hold whole numbers; a Length that
                        // was null in the database already arrives as 0 from the query.
                        HiddenField hdn_data_type = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_type");
                        string hdn_data_typeID = hdn_data_type.ClientID.ToString();

                        PlaceHolder ph_date = (PlaceHolder)rpt_custom.Items[i].FindControl("ph_date"); //date field
                        PlaceHolder ph_meds_table = (PlaceHolder)rpt_custom.Items[i].FindControl("ph_meds_table"); // medications table
                        PlaceHolder ph_allergies_table = (PlaceHolder)rpt_custom.Items[i].FindControl("ph_allergies_table"); //allergies table
                        HiddenField hdn_data_length = (HiddenField)rpt_custom.Items[i].FindControl("hdn_data_length"); //data length
                        int dataType = Convert.ToInt32(hdn_data_type.Value);
                        int dataLength = Convert.ToInt32(hdn_data_length.Value);

                        // A string field of length 1 is shown as a pick list, so the dropdown is
                        // set to the stored value held in the textbox.
                        if (dataType == 1 && dataLength == 1)
                        {
                            ddl.SelectedValue = txt_custom_field_student_data.Text;
                        }

                        // The textbox is visible unless a case below hides it. A DataType with no
                        // case (anything other than 1, 2, 3, 4, 5 or 10) keeps the plain visible
                        // textbox.
                        txt_custom_field_student_data.Visible = true;
                        switch (dataType)
                        {
                            // Show the appropriate controls for the type of data contained in the stuent data

                            case 1: //string
                                // String fields: length 1 uses the dropdown; longer lengths use
                                // the textbox. Columns is capped at 135 for display, while
                                // MaxLength keeps the real length. For example, Length 50 gives 50
                                // columns and 50 characters, and Length 300 gives 135 columns, 300
                                // characters and the tooltip "You can enter up to 300 characters."
                                int AdjustLength = dataLength;

                                    // Var Char data type
                                    if (AdjustLength == 1)
                                    {
                                        txt_custom_field_student_data.Visible = false;
                                        ddl.Visible = true;
                                    }
                                    else
                                    {
                                        txt_custom_field_student_data.Visible = true;
                                        ddl.Visible = false;

                                        if (AdjustLength > 135)// Just for display purposes, show the text fields smaller and let them type more
                                        {
                                            AdjustLength = 135;
                                        }

                                        txt_custom_field_student_data.Columns = AdjustLength;
                                        txt_custom_field_student_data.MaxLength = dataLength;
                                        txt_custom_field_student_data.ToolTip = "You can enter up to " + dataLength.ToString() + " characters.";
                                    }

                                    // String rows never show the date picker or either table.
                                    ph_date.Visible = false;
                                    ph_meds_table.Visible = false;
                                    ph_allergies_table.Visible = false;
                                    break;

                                // Numeric fields get a 10-character textbox. UpdateCustomFieldData
                                // later checks that the value parses as an integer.
                                case 2: //numeric
                                    // Numeric data type

                                    txt_custom_field_student_data.Columns = 10;
                                    txt_custom_field_student_data.MaxLength = 10;

                                    ph_date.Visible = false;
                                    ph_meds_table.Visible = false;
                                    ph_allergies_table.Visible = false;
                                    break;

                                // Date fields keep the 10-character textbox and also show the date
                                // placeholder. UpdateCustomFieldData reformats the text for MySQL
                                // when saving.
                                case 3: //date
                                    // Date data type

                                    txt_custom_field_student_data.Columns = 10;
                                    txt_custom_field_student_data.MaxLength = 10;

                                    ph_date.Visible = true;
                                    ph_meds_table.Visible = false;
                                    ph_allergies_table.Visible = false;

                                    break;

                                // The medications row remembers its index for the rgv_meds
                                // handlers. It shows the grid in place of the textbox and binds it
                                // from GetStudentMedications. The table is also kept in dt_Meds so
                                // row positions can be mapped back later.
                                case 4: //Meds Table
                                    // Medications

                                    pRepeaterIdxMeds = i;

                                    txt_custom_field_student_data.Visible = false;
                                    ph_date.Visible = false;
                                    ph_meds_table.Visible = true;
                                    ph_allergies_table.Visible = false;

                                    dt_Meds = GetStudentMedications();
                                    rgvMedications.DataSource = dt_Meds;
                                    rgvMedications.DataBind();
                                    break;

                                // Same as the medications case, for allergies: it records
                                // pRepeaterIdxAllergy, binds rgv_allergies and stores the rows in
                                // dt_Allergies.
                                case 5: //Allergies Table
                                    // Allergies

                                    pRepeaterIdxAllergy = i;

                                    txt_custom_field_student_data.Visible = false;
                                    ph_date.Visible = false;
                                    ph_meds_table.Visible = false;
                                    ph_allergies_table.Visible = true;

                                    dt_Allergies = GetStudentAllergies();
                                    rgvAllergies.DataSource = dt_Allergies;
                                    rgvAllergies.DataBind();
                                    break;

                                // Boolean fields show the dropdown set to the stored value held in
                                // the textbox.
                                case 10: //bool
                                         // Boolean 

                                    ddl.SelectedValue = txt_custom_field_student_data.Text;
                                    ddl.Visible = true;
                                    txt_custom_field_student_data.Visible = false;
                                    ph_date.Visible = false;
                                    break;
                        }

                    }
            }
        }
        /// <summary>
        /// Sets the two special-field flags that decide whether medication and allergy sections are
        /// bound. A district login turns both on without a query. Otherwise each flag is true when
        /// the student's building defines at least one field of that DataType: 4 for medications, 5
        /// for allergies.
        /// </summary>
        protected void DetermineSpecialFields()
        {
            if (Lic_Specs.LoggedIntoDistrict())
            {
                pHasAllergiesTable = true;
                pHasMedsTable = true;
            }
            else
            {
                // The building comes from the GetStudents row for pStuRefNum, so pStuRefNum must
                // name a student with a contact link, or there is no row at index 0.
                int building_number = Convert.ToInt16(GetStudents().Select("StuRefNum = " + pStuRefNum)[0]["DbBuildingNumber"]);

                string HealthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", building_number);

                DataTable dt_CustomFields = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + HealthCustomFields_TableDescriptions + ";");

                // Determine if there is a Medications table

                DataRow[] medsCount = dt_CustomFields.Select("DataType = 4");// 4 = Medictate field type. Only able to have one.
                DataRow[] allergyCount = dt_CustomFields.Select("DataType = 5");// 5 = Allergy field type. Only able to have one.


                // A count of one or more is enough; the flags only record whether such a field
                // exists.
                if (medsCount.Count() > 0)
                {
                    pHasMedsTable = true;
                }
                else
                {
                    pHasMedsTable = false;
                }

                if (allergyCount.Count() > 0)
                {
                    pHasAllergiesTable = true;
                }
                else
                {
                    pHasAllergiesTable = false;
                }
            }
        }

        /// <summary>
        /// Returns at most one row per student for pStuRefNum: ID, grade, building and "First Last"
        /// name, with a null name part treated as empty. The inner joins to StuContactRef and
        /// Contacts mean a student with no linked contact gives no rows, and DISTINCT folds
        /// students with several contacts into one row. The contact tables are used by their plain
        /// names, without a year or building suffix.
        /// </summary>
        protected DataTable GetStudents()
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string Contacts = "Contacts";
            string StuContactRef = "StuContactRef";

            // retrieve all necessary info from students table (just this student)
            DataTable dt_Students = DataAccess.RunSqlQuerywithDataTable(
            "SELECT DISTINCT s.StuRefNum , s.StudentID , s.Grade , s.DbBuildingNumber , CONCAT(IFNULL(s.FirstName,''), ' ', IFNULL(s.LastName,'')) AS StudentName " +
            "FROM " + Students + " s " +
            "JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
            "JOIN " + Contacts + " c ON scr.FamRefNum = c.FamRefNum " +
            "WHERE s.StuRefNum = " + pStuRefNum +
            ";");

            return dt_Students;
        }
        /// <summary>
        /// Returns the non-special questions, which are fields whose DataType is not 4 or 5, that
        /// are current-year, not health history, and have stored data for pStuRefNum. Because
        /// StudentData is inner-joined, a field with no stored value for this student is left out.
        /// Rows are ordered by SortOrder. When GetStudents finds no student, the result is null.
        /// </summary>
        protected DataTable GetQuestions()
        {
            DataTable dt_Students = GetStudents();
            DataTable dt_Questions = null;

            if (dt_Students.Rows.Count != 0)
            {
                // The building number picks which per-building definition and data tables to read.
                int building_number = Convert.ToInt16(dt_Students.Select("StuRefNum = " + pStuRefNum)[0]["DbBuildingNumber"]);

                string HealthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", building_number);
                string HealthCustomFields_StudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", building_number);
                string HealthCustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", building_number);
                string Students = SqlTableDefinitions.GetAYearTablename("Students");

                // Query that builds datatable for Quetions (display textboxes, no custom fields that are special)
                dt_Questions = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT s.StuRefNum  , sd.DataField " +
                         ", td.CustomFieldNum , td.ColumnName ,td.AdditionalInformation ,td.DataType , td.Length " +
                         ", tl.IsRequiredDuringRegistration " +
                         ", s.DbBuildingNumber " +
                         " FROM " + HealthCustomFields_StudentData + " sd" +
                         " JOIN " + Students + " s ON s.StuRefNum=sd.StuRefNum" +
                         " JOIN " + HealthCustomFields_TableDescriptions + " td ON td.CustomFieldNum=sd.CustomFieldNum" +
                         " JOIN " + HealthCustomFields_TableListing + " tl ON sd.CustomFieldNum=tl.CustomFieldNum AND tl.IsCurrentYear = 1 " +
                        " WHERE (td.DataType NOT IN (4,5) AND s.StuRefNum = " + pStuRefNum + ") AND tl.IsHealthHistory = 0 ORDER BY SortOrder ASC;");

                // Each row also carries DbBuildingNumber, which rpt_students_ItemDataBound reads
                // from the first question to find the building.
                return dt_Questions;
            }
            else
            {
                return dt_Questions;
            }
        }
        /// <summary>
        /// Medication rows for pStuRefNum from this year's medications table, inner-joined to
        /// Students so only students present this year return rows. Only the columns the read-only
        /// repeater shows are selected, along with StuRefNum for the relation.
        /// </summary>
        protected DataTable GetMedications()
        {

            string table_HealthCustomFields_Medications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
            string Students = SqlTableDefinitions.GetAYearTablename("Students");

            // Query that builds DataTable for Medications 
            DataTable dt_Medications = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                    "s.StuRefNum " +
                    ", m.Medication " +
                    ", m.Dosage " +
                    ", m.HowOften " +
                    ", m.Conditions " +
                    " FROM " + Students + " s " +
                    "JOIN " + table_HealthCustomFields_Medications + " m" +
                    " on s.StuRefNum = m.StuRefNum WHERE s.stuRefNum = " + pStuRefNum + ";");

            return dt_Medications;
        }

        /// <summary>
        /// Allergy rows for pStuRefNum from this year's allergies table, with StuRefNum kept for
        /// the "dr_Allergies" relation.
        /// </summary>
        protected DataTable GetAllergies()
        {
            string HealthCustomFields_Allergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
            string Students = SqlTableDefinitions.GetAYearTablename("Students");

            // Query that builds datatable for Allergies
            DataTable dt_Allergies = DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StuRefNum" +
                ", a.Allergy , a.Reaction" +
                " FROM " + Students + " s " +
                    "JOIN " + HealthCustomFields_Allergies + " a ON s.StuRefNum=a.StuRefNum" +
                    " WHERE s.StuRefNum = " + pStuRefNum + ";");

            return dt_Allergies;
        }

        /// <summary>
        /// Runs for each row bound to rpt_students, which here is the single student. Header,
        /// footer and separator items are skipped. The question repeater is bound from the
        /// "dr_Student" child view; the medication and allergy sections are then shown or hidden.
        /// </summary>
        protected void rpt_students_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Retrieve the data for the child repeaters

                DataView dv_Questions = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Student");
                Repeater rpt_questions = (Repeater)e.Item.FindControl("rpt_questions");
                rpt_questions.DataSource = dv_Questions;
                rpt_questions.DataBind();

                // If medication is a special field
                if (pHasMedsTable && dv_Questions.Count != 0)
                {
                    // Obtain the Building Number
                    int building_number = Convert.ToInt32(dv_Questions[0]["DbBuildingNumber"]);
                    // The per-building table names are resolved from that building number.
                    string HealthCustomFields_StudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", building_number);

                    string HealthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", building_number);
                    string Students = SqlTableDefinitions.GetAYearTablename("Students");
                    // The query looks for stored data of any type 4 field among students in this
                    // year's Students table; it is not limited to the current student. pFilter is
                    // appended inside the parentheses, so a pFilter of " AND x" makes the
                    // condition "(td.DataType = 4 AND x)". The first row supplies the section
                    // label and its additional text.
                    string HealthCustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", building_number);

                    // Determine if there is a Medications table
                    DataTable dt_Meds = DataAccess.RunSqlQuerywithDataTable(
                         "SELECT td.ColumnName , td.AdditionalInformation " +
                         " FROM " + HealthCustomFields_StudentData + " sd" +
                         " JOIN " + Students + " s ON s.StuRefNum=sd.StuRefNum" +
                         " JOIN " + HealthCustomFields_TableDescriptions + " td ON td.CustomFieldNum=sd.CustomFieldNum" +
                         " JOIN " + HealthCustomFields_TableListing + " tl ON sd.CustomFieldNum=tl.CustomFieldNum" +
                         " WHERE (td.DataType = 4 " + pFilter + ") ORDER BY SortOrder ASC;");

                    // since the datatype won't change over time, we can just look for data in the table and set accordingly.
                    // Should this change in the future, we will need to use the year as a qualifier
                    if (dt_Meds.Rows.Count > 0)
                    {
                        // set the placeholders to show
                        PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_meds");
                        placeHolder.Visible = true;

                        // get the name of the field
                        Label lbl_Table_Name = (Label)e.Item.FindControl("lbl_column_name_meds");
                        // The field's ColumnName, taken from the first matching row, becomes the
                        // section heading.
                        string tableName = dt_Meds.Rows[0]["ColumnName"].ToString();
                        lbl_Table_Name.Text = tableName;

                        // if there are additional instructions
                        PlaceHolder placeHolder_Info = (PlaceHolder)e.Item.FindControl("ph_meds_info");
                        Label lbl_Table_Info = (Label)e.Item.FindControl("lbl_additional_information_meds");

                        // DBNull.ToString() gives an empty string, so a null AdditionalInformation
                        // hides the info placeholder the same way an empty one does.
                        if (dt_Meds.Rows[0]["AdditionalInformation"].ToString() != "")
                        {
                            placeHolder_Info.Visible = true;
                            lbl_Table_Info.Text = dt_Meds.Rows[0]["AdditionalInformation"].ToString();
                        }
                        else
                        {
                            placeHolder_Info.Visible = false;
                        }
                    }
                    else
                    {
                        // No stored data for a medications field, so the heading section stays
                        // hidden. The medication rows below are still bound.
                        PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_meds");
                        placeHolder.Visible = false;
                    }

                    // The medication rows for this student come through the "dr_Medication"
                    // relation created in ViewStudentHealthInfo.
                    DataView dv_Medications = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Medication");
                    Repeater rpt_medications = (Repeater)e.Item.FindControl("rpt_medications");
                    rpt_medications.DataSource = dv_Medications;
                    rpt_medications.DataBind();
                }
                else
                {
                    // With no special medications field, or no question rows, both the repeater
                    // and its heading are hidden.
                    Repeater rpt_medications = (Repeater)e.Item.FindControl("rpt_medications");
                    PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_meds");
                    rpt_medications.Visible = placeHolder.Visible = false;
                }

                // If allergy is a special field
                if (pHasAllergiesTable && dv_Questions.Count != 0)
                {
                    // Obtain the Building Number
                    int building_number = Convert.ToInt32(dv_Questions[0]["DbBuildingNumber"]);
                    // Allergy section, mirroring the medication section above: it needs
                    // pHasAllergiesTable and at least one question row for the building number.
                    string HealthCustomFields_StudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", building_number);

                    string HealthCustomFields_TableDescriptions = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_TableDescriptions", building_number);
                    string Students = SqlTableDefinitions.GetAYearTablename("Students");
                    // The lookup matches DataType 5 across stored data for this year's students,
                    // with pFilter appended inside the parentheses as for medications.
                    string HealthCustomFields_TableListing = SqlTableDefinitions.GetYearAndBuildingNumTablename("HealthCustomFields_TableListing", building_number);

                    // Determine if there is an Allergies table
                    DataTable dt_Allergies = DataAccess.RunSqlQuerywithDataTable(
                         "SELECT td.ColumnName , td.AdditionalInformation " +
                         " FROM " + HealthCustomFields_StudentData + " sd" +
                         " JOIN " + Students + " s ON s.StuRefNum=sd.StuRefNum" +
                         " JOIN " + HealthCustomFields_TableDescriptions + " td ON td.CustomFieldNum=sd.CustomFieldNum" +
                         " JOIN " + HealthCustomFields_TableListing + " tl ON sd.CustomFieldNum=tl.CustomFieldNum" +
                         " WHERE (td.DataType = 5 " + pFilter + ") ORDER BY SortOrder ASC;");

                    // since the datatype won't change over time, we can just look for data in the table and set accordingly.
                    // Should this change in the future, we will need to use the year as a qualifier
                    if (dt_Allergies.Rows.Count > 0)
                    {
                        // set the placeholders to show
                        PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_allergies");
                        placeHolder.Visible = true;

                        // get the name of the field
                        Label lbl_Table_Name = (Label)e.Item.FindControl("lbl_column_name_allergies");
                        // The first matching row's ColumnName labels the allergies section.
                        string tableName = dt_Allergies.Rows[0]["ColumnName"].ToString();
                        lbl_Table_Name.Text = tableName;

                        // if there are additional instructions
                        PlaceHolder placeHolder_Info = (PlaceHolder)e.Item.FindControl("ph_allergies_info");
                        Label lbl_Table_Info = (Label)e.Item.FindControl("lbl_additional_information_allergies");

                        // An empty or null AdditionalInformation hides the allergies info
                        // placeholder.
                        if (dt_Allergies.Rows[0]["AdditionalInformation"].ToString() != "")
                        {
                            placeHolder_Info.Visible = true;
                            lbl_Table_Info.Text = dt_Allergies.Rows[0]["AdditionalInformation"].ToString();
                        }
                        else
                        {
                            placeHolder_Info.Visible = false;
                        }
                    }
                    else
                    {
                        // Without stored data for an allergies field the heading stays hidden,
                        // while the allergy rows are still bound below.
                        PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_allergies");
                        placeHolder.Visible = false;
                    }

                    // The allergy rows come from the "dr_Allergies" relation.
                    DataView dv_Allergies = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Allergies");
                    Repeater rpt_allergies = (Repeater)e.Item.FindControl("rpt_allergies");
                    rpt_allergies.DataSource = dv_Allergies;
                    rpt_allergies.DataBind();
                }
                else
                {
                    // No special allergies field or no questions: both the repeater and its
                    // placeholder are hidden.
                    Repeater rpt_allergies = (Repeater)e.Item.FindControl("rpt_allergies");
                    PlaceHolder placeHolder = (PlaceHolder)e.Item.FindControl("ph_allergies");
                    rpt_allergies.Visible = placeHolder.Visible = false;
                }
            }
        }
        /// <summary>
        /// Edit-side counterpart of rpt_students_ItemDataBound. It binds the edit question,
        /// medication and allergy repeaters from the same three relations, so it only works while
        /// the DataSet still holds them. Unlike the read-only handler it does not require question
        /// rows and sets no section headings.
        /// </summary>
        protected void rpt_students_edit_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Retrieve the data for the child repeaters
                DataView dv_Questions = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Student");
                Repeater rpt_questions = (Repeater)e.Item.FindControl("rpt_questions_edit");
                rpt_questions.DataSource = dv_Questions;
                rpt_questions.DataBind();
                    // The edit medication repeater is bound only when medications are a special
                    // field; otherwise it is hidden.
                    if (pHasMedsTable)
                    {
                        DataView dv_Medications = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Medication");
                        Repeater rpt_medications = (Repeater)e.Item.FindControl("rpt_medications_edit");
                        rpt_medications.DataSource = dv_Medications;
                        rpt_medications.DataBind();
                    }
                    else
                    {
                        Repeater rpt_medications = (Repeater)e.Item.FindControl("rpt_medications_edit");
                        rpt_medications.Visible = false;
                    }
                    // The same rule applies to the edit allergy repeater and pHasAllergiesTable.
                    if (pHasAllergiesTable)
                    {
                        DataView dv_Allergies = ((DataRowView)e.Item.DataItem).CreateChildView("dr_Allergies");
                        Repeater rpt_allergies = (Repeater)e.Item.FindControl("rpt_allergies_edit");
                        rpt_allergies.DataSource = dv_Allergies;
                        rpt_allergies.DataBind();
                    }
                    else
                    {
                        Repeater rpt_allergies = (Repeater)e.Item.FindControl("rpt_allergies_edit");
                        rpt_allergies.Visible = false;
                    }
            }
        }


        #region Find Student Functions
        /// <summary>
        /// A new grade filter selects its first usable student and reloads that student.
        /// LoadFirstStudent may itself switch the dropdown to "All" when "All Active" or "All
        /// Inactive" finds nobody. The color is therefore applied after that call, so it matches
        /// the final selection. The StudentID is placed unquoted in the lookup, so it must be a
        /// numeric ID.
        /// </summary>
        protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
        {
            string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string firstStudent = LoadFirstStudent();
            wc_students.SelectedValue = firstStudent;

            // The session is updated so returning to this page keeps the newly chosen student.
            Session["studentID"] = firstStudent;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            // Obtain the Student Refence Number for the Selected Student
            string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + StudentsTable + " WHERE StudentID = " + firstStudent + ";").Rows[0]["StuRefNum"].ToString();
            // pStuRefNum is set before LoadStudentData and ViewStudentHealthInfo because both read
            // it.
            pStuRefNum = StuRefNum;

            LoadStudentData(pStuRefNum);

            wc_students.Focus();
            ViewStudentHealthInfo();
        }

        /// <summary>
        /// Fills the grade filter from the district-wide or building grade list, showing Grade and
        /// keeping GradeNumber as the value. Three fixed entries then go on top. Because
        /// Items.Insert(int, string) uses the same string as text and value, their values are "All
        /// Active", "All Inactive" and "All", which LoadFirstStudent and LoadStudents switch on.
        /// Page_Load relies on "All" being index 2.
        /// </summary>
        protected void LoadGrades()
        {
            DataTable dt = new DataTable();

            // If the user is logged into the district, show all students; otherwise, only show students from their current building
            Boolean groupByGrade = true;
            if (Lic_Specs.LoggedIntoDistrict())
            {
                dt = Student.LoadGradesAllDistrict(groupByGrade);
            }
            else
            {
                dt = Student.LoadGradesAllBuilding(groupByGrade);
            }

            ddl_grades.DataTextField = "Grade";
            ddl_grades.DataValueField = "GradeNumber";
            ddl_grades.DataSource = dt;
            ddl_grades.DataBind();

            // Add extra static entries
            ddl_grades.Items.Insert(0, "All Active");
            ddl_grades.Items.Insert(1, "All Inactive");
            ddl_grades.Items.Insert(2, "All");
        }
        /// <summary>
        /// Populates the information for the student based on their stu ref number
        /// </summary>
        /// <param name="StuRefNum">The student reference ID of the student</param>
        protected void LoadStudentData(string StuRefNum)
        {
            // Loads the header for one student: "Last, First Middle", display grade, ID, and birth
            // date with age. DisplayGrade is "Adult" for grade 98, the kindergarten group
            // description for grade 0, and the grade number as text otherwise. Age is days since
            // birth divided by 365.25 and truncated; for example, 3744 days / 365.25 = 10.25,
            // which gives 10.
            string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string KindergartenGroupTable = "static_kindergartengroups";

            // The kindergarten group table is inner-joined, so a student whose KindergartenGroup
            // has no matching entry returns no row, and Rows[0] below would fail.
            DataTable dt_StudentInfo = DataAccess.RunSqlQuerywithDataTable(
                "SELECT " +
                    "s.StudentID , s.StuRefNum , s.LastName , s.FirstName " +
                    ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF " +
                    ", s.Grade , CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN x.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade " +
                    ", DATE_FORMAT(s.DateofBirth, '%m/%d/%y') AS BirthDate " +
                    ", TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth)/365.25,0) AS CurrAge " +
                    ", s.DBbuildingNumber" +
                    " FROM " + StudentsTable + " s" +
                    " JOIN " + KindergartenGroupTable + " x ON s.KindergartenGroup = x.KindergartenGroupType" +
                    " WHERE StuRefNum = " + StuRefNum + ";");

            lbl_full_name.Text = dt_StudentInfo.Rows[0]["FullNameLF"].ToString();
            lbl_grade_level.Text = dt_StudentInfo.Rows[0]["DisplayGrade"].ToString();
            lbl_student_id.Text = dt_StudentInfo.Rows[0]["StudentID"].ToString();
            // The birth date is shown as mm/dd/yy followed by the age in parentheses, for example
            // "... (10)".
            lbl_birthdate.Text = dt_StudentInfo.Rows[0]["BirthDate"].ToString() + " (" + dt_StudentInfo.Rows[0]["CurrAge"].ToString() + ")";

            // The building number is stored for UpdateCustomFieldData, so LoadStudentData must run
            // for the current student before a save.
            pStudentBuildingNumber = Convert.ToInt32(dt_StudentInfo.Rows[0]["DBbuildingNumber"]);

            update_panel_student_info.Update();
            // The combo box search text is cleared after each load.
            wc_students.Text = "";
        }

        /// <summary>
        /// Colors each dropdown entry and the dropdown itself by filter. "All Active" and "All
        /// Inactive" each get their own fixed color, and everything else is white. ListItem
        /// attributes are not kept in view state, so the handlers call this again on each postback
        /// that redraws the list.
        /// </summary>
        protected void ChangeGradeDropdownColor(string grade)
        {
            foreach (ListItem item in ddl_grades.Items)
            {
                switch (item.Text)
                {
                    case "All Active":
                        item.Attributes.Add("style", "background-color:#00FFFF");
                        break;
                    case "All Inactive":
                        item.Attributes.Add("style", "background-color:#FF6347");
                        break;
                    default:
                        item.Attributes.Add("style", "background-color:#FFFFFF");
                        break;
                }
            }

            // The dropdown's own background follows the text of the selected entry, so the current
            // filter's color shows while the list is closed.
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
        /// Returns the StudentID of the first usable student under the grade filter, or an empty
        /// string when the list is empty. A usable student is one that has a contact link, which
        /// the loop below checks. For "All Active" and "All Inactive" it can fall back and switch
        /// the dropdown to "All" as a side effect.
        /// </summary>
        protected string LoadFirstStudent()
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRef = "StuContactRef";
            string Contacts = "Contacts";

            string grade = ddl_grades.SelectedValue;
            DataTable dt = new DataTable();

            Boolean groupByGrade = true;
            Boolean includeInactive = true;
            Boolean includeActive = true;
            switch (grade)
            {
                // "All" loads active and inactive students grouped by grade, district-wide or for
                // the building. If that is empty it falls back to grade 98.
                case "All":
                    // Include Active/Inactive and group by grade level
                    includeActive = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(groupByGrade, includeActive, includeInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(groupByGrade, includeActive, includeInactive);
                    }

                    // For 360 Users, will flag when grade is not grade 98, load adults
                    if (dt.Rows.Count == 0)
                    {
                        // Require we include Active and Inactive students and group by the grade level
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                // "All Active" loads active students only. If none, it tries grade 98; if still
                // none, it switches the filter to "All" and loads everyone. For example, a
                // building with no active students and no grade 98 students ends up on "All".
                case "All Active":

                    // Only Active students group by the grade level
                    includeActive = true;
                    includeInactive = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(groupByGrade, includeActive, includeInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(groupByGrade, includeActive, includeInactive);
                    }

                    // For 360 Users, will flag when grade is not grade 98, load adults
                    if (dt.Rows.Count == 0)
                    {
                        // Require we include Active and Inactive students and group by the grade level
                        dt = Student.LoadStudentNamesByGrade("98", false);

                        if (dt.Rows.Count == 0)
                        {
                            // For 360 Users, will flag when grade is not grade 98, load adults
                            this.ddl_grades.SelectedValue = "All";
                            // Require we include Active and Inactive students and group by the grade level
                            includeActive = true;
                            includeInactive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                dt = Student.LoadStudentNamesDistrict(groupByGrade, includeActive, includeInactive);
                            }
                            else
                            {
                                dt = Student.LoadStudentNamesBuilding(groupByGrade, includeActive, includeInactive);
                            }
                        }
                    }
                    break;
                // "All Inactive" uses the same fallback chain as "All Active", starting from
                // inactive students only.
                case "All Inactive":

                    // Only Inactive students group by the grade level
                    includeActive = false;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(groupByGrade, includeActive, includeInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(groupByGrade, includeActive, includeInactive);
                    }

                    if (dt.Rows.Count == 0)
                    {
                        // Require we include Active and Inactive students and group by the grade level
                        dt = Student.LoadStudentNamesByGrade("98", false);

                        if (dt.Rows.Count == 0)
                        {
                            // For 360 Users, will flag when grade is not grade 98, load adults
                            this.ddl_grades.SelectedValue = "All";
                            // Require we include Active and Inactive students and group by the grade level
                            includeActive = true;
                            includeInactive = true;
                            if (Lic_Specs.LoggedIntoDistrict())
                            {
                                dt = Student.LoadStudentNamesDistrict(groupByGrade, includeActive, includeInactive);
                            }
                            else
                            {
                                dt = Student.LoadStudentNamesBuilding(groupByGrade, includeActive, includeInactive);
                            }
                        }
                    }
                    break;
                // A specific grade is loaded through LoadStudentNamesByGrade, and the value
                // "Adults" is mapped to grade 98.
                default:
                    // Require we include Active and Inactive students and group by the grade level
                    includeActive = true;
                    if (grade == "Adults")
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesByGrade(grade, includeActive);
                    }
                    break;
            }

            if (dt.Rows.Count > 0)
            {
                // Each candidate is checked with the same contact-joined query that GetStudents
                // uses. Students with no row there are dropped, so the student returned here will
                // also produce a row in GetStudents.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string StuRefNum = dt.Rows[i]["StuRefNum"].ToString();

                    DataTable dt_Students = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT s.StuRefNum , s.StudentID , s.Grade , s.DbBuildingNumber , CONCAT(IFNULL(s.FirstName,''), ' ', IFNULL(s.LastName,'')) AS StudentName FROM " + Students + " s JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum JOIN " + Contacts + " c ON scr.FamRefNum = c.FamRefNum WHERE s.StuRefNum = " + StuRefNum + ";");

                    if (dt_Students.Rows.Count == 0)
                    {
                        // Delete only marks the row, so later indexes in this loop stay valid.
                        // AcceptChanges after the loop removes the marked rows.
                        dt.Rows[i].Delete();
                    }
                }
                // After AcceptChanges, index 0 is the first student that passed the contact check.
                dt.AcceptChanges();

                // Return the first student ID
                return dt.Rows[0]["StudentID"].ToString();
            }
            else
            {
                return "";
            }
        }

        #endregion
        
        /// <summary>
        /// Load-on-demand handler for the student combo box. It passes a "LIMIT 150" clause and the
        /// cleaned typed text to LoadStudents under the current grade filter, then binds FullName
        /// as text and StudentID as value.
        /// </summary>
        protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
            // Limit this to only 150 students in the drop down list
            short index_limit = 150;
            string limit = "LIMIT " + index_limit.ToString();
            var dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

            wc_students.DataTextField = "FullName";
            wc_students.DataValueField = "StudentID";
            wc_students.DataSource = dt;
            wc_students.DataBind();
        }

        /// <summary>
        /// Handles picking a student in the combo box. A non-empty StudentID is saved to the
        /// session, turned into a StuRefNum and loaded into the header. When the value is empty,
        /// the student stays the same but the health info is still redrawn for the existing
        /// pStuRefNum.
        /// </summary>
        protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string Students = SqlTableDefinitions.GetAYearTablename("Students");
            // Obtain the Student ID for the selected student
            string studentID = this.wc_students.SelectedValue;
            // The dropdown colors are reapplied on this postback because item attributes do not
            // survive it.
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            if (studentID != "")
            {
                // Set session variable for saving between pages
                Session["studentID"] = studentID;

                // Obtain the Student Refence Number for the Selected Student
                string StuRefNum = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + Students + " WHERE StudentID = '" + Common_thread_safe.StringCleaner(studentID) + "';").Rows[0]["StuRefNum"].ToString();
                // pStuRefNum is set before LoadStudentData and ViewStudentHealthInfo read it.
                pStuRefNum = StuRefNum;

                LoadStudentData(StuRefNum);

                DataTable dt_Meds = GetMedications();
                DataTable dt_Allergies = GetAllergies();
            }

            wc_students.Focus();
            ViewStudentHealthInfo();
        }
        
        #region Load Student/Grade Functions
        /// <summary>
        /// Returns the students for a grade filter, passing the optional LIMIT clause and search
        /// text to the district or building loaders. "All", "All Active" and "All Inactive" fall
        /// back to grade 98 when empty, and that fallback ignores the limit and search text. Unlike
        /// LoadFirstStudent, it never switches the dropdown. A specific grade, with "Adults" mapped
        /// to 98, goes to LoadStudentNamesByGrade.
        /// </summary>
        protected DataTable LoadStudents(string limit, string expression, string grade)
        {
            string StudentsTable = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRef = "StuContactRef";
            string Contacts = "Contacts";
            DataTable dt = new DataTable();

            // The Grade dropdown determines which students to show.
            Boolean groupByGrade = true;
            Boolean includeInactive = true;
            Boolean includeActive = true;
            switch (grade)
            {
                case "All": // All students
                    includeActive = true;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(groupByGrade, limit, expression, includeActive, includeInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(groupByGrade, limit, expression, includeActive, includeInactive);
                    }

                    // For 360 Users, will flag when grade is not grade 98, load adults
                    if (dt.Rows.Count == 0)
                    {
                        // Require we include Active and Inactive students and group by the grade level
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "All Active": // All Active Students 
                    includeActive = true;
                    includeInactive = false;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(groupByGrade, limit, expression, includeActive, includeInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(groupByGrade, limit, expression, includeActive, includeInactive);
                    }

                    // For 360 Users, will flag when grade is not grade 98, load adults
                    if (dt.Rows.Count == 0)
                    {
                        // Require we include Active and Inactive students and group by the grade level
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                case "All Inactive": // All Inactive students
                    includeActive = false;
                    includeInactive = true;
                    if (Lic_Specs.LoggedIntoDistrict())
                    {
                        dt = Student.LoadStudentNamesDistrict(groupByGrade, limit, expression, includeActive, includeInactive);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesBuilding(groupByGrade, limit, expression, includeActive, includeInactive);
                    }

                    // For 360 Users, will flag when grade is not grade 98, load adults
                    if (dt.Rows.Count == 0)
                    {
                        // Require we include Active and Inactive students and group by the grade level
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    break;
                default: // STUDENTS BY GRADE
                    includeActive = true;
                    if (grade == "Adults")
                    {
                        dt = Student.LoadStudentNamesByGrade("98", false);
                    }
                    else
                    {
                        dt = Student.LoadStudentNamesByGrade(grade, includeActive);
                    }
                    break;
            }

            // As in LoadFirstStudent, students without a contact link are marked for deletion. The
            // table is returned after AcceptChanges removes them, and it may be empty.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string StuRefNum = dt.Rows[i]["StuRefNum"].ToString();

                DataTable dt_Students = DataAccess.RunSqlQuerywithDataTable(
                    "SELECT DISTINCT s.StuRefNum " +
                    ", s.StudentID " +
                    ", s.Grade " +
                    ", s.DbBuildingNumber " +
                    ", CONCAT(IFNULL(s.FirstName,''), ' ', IFNULL(s.LastName,'')) AS StudentName " +
                    "FROM " + StudentsTable + " s " +
                    "JOIN " + StuContactRef + " scr ON s.StuRefNum = scr.StuRefNum " +
                    "JOIN " + Contacts + " c ON scr.FamRefNum = c.FamRefNum " +
                    "WHERE s.StuRefNum = " + StuRefNum + ";");

                if (dt_Students.Rows.Count == 0)
                {
                    dt.Rows[i].Delete();
                }

            }
            dt.AcceptChanges();
            return dt;
        }
        #endregion
        /// <summary>
        /// Moves to the previous student in dt_allStudents and wraps around at the start. The
        /// current position is found by matching pStuRefNum. When it is not found, currentIndex
        /// stays 0 and the move wraps to the last row. For example, with 5 rows, index 0 goes to 4
        /// and index 3 goes to 2.
        /// </summary>
        protected void btn_previous_student_Click(object sender, EventArgs e)
        {
            DataTable dt_allStudents = this.dt_allStudents;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int maxIndex = dt_allStudents.Rows.Count - 1; // zero based
            int currentIndex = 0;

            string currentRefNum = "";
            for (int i = 0; i < dt_allStudents.Rows.Count; i++)
            {
                currentRefNum = dt_allStudents.Rows[i]["StuRefNum"].ToString();

                if (pStuRefNum == currentRefNum)
                {
                    currentIndex = i;
                    break;
                }
            }

            string newStuRefNum = "";
            string newStuRefNumID = "";

            if (currentIndex == 0)
            {
                newStuRefNum = dt_allStudents.Rows[maxIndex]["StuRefNum"].ToString();
                newStuRefNumID = dt_allStudents.Rows[maxIndex]["StudentID"].ToString();
            }
            else
            {
                newStuRefNum = dt_allStudents.Rows[currentIndex - 1]["StuRefNum"].ToString();
                newStuRefNumID = dt_allStudents.Rows[currentIndex - 1]["StudentID"].ToString(); ;
            }

            // The combo value, session and pStuRefNum are all moved to the new student before the
            // header and health info are reloaded.
            wc_students.SelectedValue = newStuRefNumID;
            Session["studentID"] = newStuRefNumID;

            // Obtain the Student Reference Number for the Selected Student
            pStuRefNum = newStuRefNum;

            LoadStudentData(pStuRefNum);

            DataTable dt_Meds = GetMedications();
            DataTable dt_Allergies = GetAllergies();

            wc_students.Focus();
            ViewStudentHealthInfo();
        }

        /// <summary>
        /// Moves to the next student and wraps from the last row to the first. When the current
        /// student is not found, the position is taken as 0, so it goes to row 1. For example, with
        /// 5 rows, index 4 goes to 0 and index 1 goes to 2. With a single row, maxIndex is 0 and
        /// the same student is shown again.
        /// </summary>
        protected void btn_next_student_Click(object sender, EventArgs e)
        {
            DataTable dt_allStudents = this.dt_allStudents;

            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

            int maxIndex = dt_allStudents.Rows.Count - 1; // zero based
            int currentIndex = 0;

            string currentRefNum = "";
            for (int i = 0; i < dt_allStudents.Rows.Count; i++)
            {
                currentRefNum = dt_allStudents.Rows[i]["StuRefNum"].ToString();

                if (pStuRefNum == currentRefNum)
                {
                    currentIndex = i;
                    break;
                }
            }

            string newStuRefNum = "";
            string newStuRefNumID = "";

            if (currentIndex == maxIndex)
            {
                newStuRefNum = dt_allStudents.Rows[0]["StuRefNum"].ToString();
                newStuRefNumID = dt_allStudents.Rows[0]["StudentID"].ToString();
            }
            else
            {
                newStuRefNum = dt_allStudents.Rows[currentIndex + 1]["StuRefNum"].ToString();
                newStuRefNumID = dt_allStudents.Rows[currentIndex + 1]["StudentID"].ToString(); ;
            }

            // The combo value, session and pStuRefNum move together so all later lookups use the
            // new student.
            wc_students.SelectedValue = newStuRefNumID;
            Session["studentID"] = newStuRefNumID;

            // Obtain the Student Reference Number for the Selected Student
            pStuRefNum = newStuRefNum;

            LoadStudentData(pStuRefNum);

            DataTable dt_Meds = GetMedications();
            DataTable dt_Allergies = GetAllergies();

            wc_students.Focus();
            ViewStudentHealthInfo();
        }

        /// <summary>
        /// Switches from the read-only panel to the edit panel and swaps which link buttons are
        /// shown.
        /// </summary>
        protected void lb_edit_data_Click(object sender, EventArgs e)
        {
            pnl_data.Visible = lb_edit_data.Visible = false;
            pnl_edit.Visible = lb_update_data.Visible = lb_cancel_edit_data.Visible = true;
        }

        /// <summary>
        /// Leaves edit mode and calls ViewStudentHealthInfo, which rebinds rpt_custom from the
        /// database and drops any unsaved edits.
        /// </summary>
        protected void lb_cancel_edit_data_Click(object sender, EventArgs e)
        {
            pnl_data.Visible = lb_edit_data.Visible = true;
            pnl_edit.Visible = lb_update_data.Visible = lb_cancel_edit_data.Visible = false;
            ViewStudentHealthInfo();
        }

        /// <summary>
        /// Saves first, while rpt_custom still holds the posted values. It then rebinds, so both
        /// panels show what is now stored.
        /// </summary>
        protected void lb_update_data_Click(object sender, EventArgs e)
        {
            UpdateCustomFieldData();

            pnl_data.Visible = lb_edit_data.Visible = true;
            pnl_edit.Visible = lb_update_data.Visible = lb_cancel_edit_data.Visible = false;

            ViewStudentHealthInfo();
        }

        /// <summary>
        /// Runs for each rpt_custom row during binding. It shows the info marker when
        /// AdditionalInformation is non-empty and chooses dropdown or textbox. The choice is
        /// recorded in hdn_showing_dll so UpdateCustomFieldData knows which control holds the
        /// value.
        /// </summary>
        protected void rpt_custom_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            // finds the dropdown list for custom fields with pick list data types

            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HiddenField HdnDataType = (HiddenField)e.Item.FindControl("hdn_data_type");
                HiddenField HdnDataLength = (HiddenField)e.Item.FindControl("hdn_data_length");
                HiddenField HdnShowingDdl = (HiddenField)e.Item.FindControl("hdn_showing_dll");

                TextBox txt_custom_field_student_data = (TextBox)e.Item.FindControl("txt_custom_field_student_data");
                DropDownList ddl = (DropDownList)e.Item.FindControl("ddl_custom_field_student_data");
                

                PlaceHolder ph_custom_field_additional_info = (PlaceHolder)e.Item.FindControl("ph_custom_field_additional_info");

                DataRowView drv = e.Item.DataItem as DataRowView;

                //Sets the PlaceHolder (The exclamation) to visible only if there is additional text
                if (drv.Row["AdditionalInformation"].ToString() != "")
                {
                    ph_custom_field_additional_info.Visible = true;
                }
                else
                {
                    ph_custom_field_additional_info.Visible = false;
                }

                // if the data type is a boolean
                int hdnDataTypeValue;
                // Empty hidden values are treated as 0, so a row without a type or length falls to
                // the textbox branch.
                if (HdnDataType.Value == "")
                {
                    hdnDataTypeValue = 0;
                }
                else
                {
                    hdnDataTypeValue = Convert.ToInt32(HdnDataType.Value);
                }

                int hdnDataLengthValue;
                if (HdnDataLength.Value == "")
                {
                    hdnDataLengthValue = 0;
                }
                else
                {
                    hdnDataLengthValue = Convert.ToInt32(HdnDataLength.Value);
                }
                // The dropdown is used for one-character strings and for DataType 10. For example,
                // type 1 with length 1 gives "1", type 1 with length 40 gives "0", and type 10
                // gives "1".
                if ((hdnDataTypeValue == 1 && hdnDataLengthValue == 1) || hdnDataTypeValue == 10)
                {
                    ddl.Visible = true;
                    txt_custom_field_student_data.Visible = false;
                    HdnShowingDdl.Value = "1";
                }
                else
                {
                    ddl.Visible = false;
                    txt_custom_field_student_data.Visible = true;
                    HdnShowingDdl.Value = "0";
                }
            }
        }

        /// <summary>
        /// Reads all medication columns for pStuRefNum from this year's table. When there are none,
        /// it returns an empty table with the columns the grid and its handlers use. This keeps
        /// rgv_meds bindable and gives the insert path columns to fill.
        /// </summary>
        protected DataTable GetStudentMedications()
        {
            string HealthCustomFields_Medications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + HealthCustomFields_Medications +
                                                                    " WHERE StuRefNum = " + pStuRefNum + ";");
            if(dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                // The columns in this empty table are untyped (string) DataColumns named to match
                // the database columns the handlers read.
                DataTable empty = new DataTable();
                empty.Columns.Add(new DataColumn("AutoSequenceID"));
                empty.Columns.Add(new DataColumn("Medication"));
                empty.Columns.Add(new DataColumn("Dosage"));
                empty.Columns.Add(new DataColumn("HowOften"));
                empty.Columns.Add(new DataColumn("Conditions"));

                return empty;
            }
        }
        /// <summary>
        /// Handles commands from rgv_meds, which is found through pRepeaterIdxMeds. Edit and
        /// InitInsert reload the grid, hide add, edit and delete, and show update and cancel; Edit
        /// also puts the clicked row into edit mode. Update hands off to rgv_meds_ItemUpdated, and
        /// Cancel restores the normal buttons. Delete removes the row by the AutoSequenceID found
        /// at the same index in dt_Meds.
        /// </summary>
        protected void rgv_meds_ItemCommand(object sender, GridCommandEventArgs e)
        {
            RadGrid rgvMedications = (RadGrid)rpt_custom.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
            string HealthCustomFields_Medications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");

            if (e.CommandName.ToString().Equals("Edit"))
            {
                RefreshRadGridMeds();
                rgvMedications.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgvMedications.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgvMedications.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgvMedications.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
                rgvMedications.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;


                // RefreshRadGridMeds has already cleared edit indexes, so only the clicked row is
                // put into edit mode.
                rgvMedications.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

                rgvMedications.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvMedications.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                RefreshRadGridMeds();
                rgvMedications.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgvMedications.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgvMedications.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgvMedications.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
                rgvMedications.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;

                rgvMedications.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvMedications.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                rgv_meds_ItemUpdated(e, e.Item);
                rgvMedications.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                RefreshRadGridMeds();
                rgvMedications.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgvMedications.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgvMedications.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgvMedications.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
                rgvMedications.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;
                rgvMedications.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvMedications.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The grid item index is used as a row index into dt_Meds, which holds because the
                // grid was bound from that table in the same order.
                string AutoSequenceID = dt_Meds.Rows[e.Item.ItemIndex]["AutoSequenceID"].ToString();
                DataAccess.RunNonQueryTransaction("DELETE FROM " + HealthCustomFields_Medications + " WHERE AutoSequenceID = " + AutoSequenceID + ";");

                // The in-memory row is marked deleted, and RefreshRadGridMeds then replaces
                // dt_Meds with a fresh read from the database.
                dt_Meds.Rows[e.Item.ItemIndex].BeginEdit();
                dt_Meds.Rows[e.Item.ItemIndex].Delete();

                RefreshRadGridMeds();
                rgvMedications.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgvMedications.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgvMedications.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                rgvMedications.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvMedications.MasterTableView.Rebind();

                rgvMedications.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            }
        }
        /// <summary>
        /// For rows in edit mode, shows the update and cancel links and normalizes the hidden
        /// AutoSequenceID, so a blank value, as on the insert form, becomes "0". For display rows,
        /// those links are hidden so only edit and delete remain. A non-blank ID must fit in a
        /// 16-bit integer (up to 32767) for Convert.ToInt16.
        /// </summary>
        protected void rgv_meds_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem gefi = e.Item as GridEditableItem;
                ((LinkButton)gefi["UpdateCommandColumn"].Controls[0]).Visible = true;
                ((LinkButton)gefi["CancelCommandColumn"].Controls[0]).Visible = true;

                HiddenField hdn_AutoSequenceID = (HiddenField)gefi.FindControl("hdn_AutoSequenceID");
                int AutoSequenceID = 0;
                if (hdn_AutoSequenceID.Value.Length > 0)
                    AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
                else
                    AutoSequenceID = 0;

                hdn_AutoSequenceID.Value = AutoSequenceID.ToString();
            }
            else if (e.Item is GridDataItem && !e.Item.IsInEditMode)
            {
                GridDataItem dataItem = e.Item as GridDataItem;
                ((LinkButton)((GridEditableItem)dataItem)["UpdateCommandColumn"].Controls[0]).Visible = false;
                ((LinkButton)((GridEditableItem)dataItem)["CancelCommandColumn"].Controls[0]).Visible = false;
            }
        }
        /// <summary>
        /// Saves the medication edit or insert form. Each of the four fields must be non-empty; the
        /// first empty one shows an alert, cancels the command and stops. A non-negative ItemIndex
        /// is treated as an existing row and updated by StuRefNum and AutoSequenceID. Anything else
        /// is inserted as a new row for pStuRefNum. Text is passed through StringCleaner before
        /// being quoted into the SQL.
        /// </summary>
        protected void rgv_meds_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
        {
            RadGrid rgvMedications = (RadGrid)rpt_custom.Items[pRepeaterIdxMeds].FindControl("rgv_meds");

            HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
            string HealthCustomFields_Medications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Medications");

            int AutoSequenceID = 0;
            if (hdn_AutoSequenceID.Value.Length > 0)
                AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);

            string ddlDataValue = ((TextBox)itemRow.FindControl("txt_new_medication")).Text;
            if(ddlDataValue.Length <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter a medication.'); </script>", false);
                Event.Canceled = true;
                return;
            }
            string newDosage = ((TextBox)itemRow.FindControl("txt_new_dosage")).Text;
            if (newDosage.Length <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter a dosage.'); </script>", false);
                Event.Canceled = true;
                return;
            }
            string newHowOften = ((TextBox)itemRow.FindControl("txt_new_howoften")).Text;
            if (newHowOften.Length <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter how often the med is taken.'); </script>", false);
                Event.Canceled = true;
                return;
            }
            string newCondition = ((TextBox)itemRow.FindControl("txt_new_conditions")).Text;
            if (newCondition.Length <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter the condition the medication is taken for.'); </script>", false);
                Event.Canceled = true;
                return;
            }

            // Both paths also change dt_Meds, but RefreshRadGridMeds below reloads it from the
            // database, so the grid ends up showing the stored rows.
            if (itemRow.ItemIndex >= 0)
            {
                dt_Meds.Rows[itemRow.ItemIndex]["Medication"] = ddlDataValue;
                dt_Meds.Rows[itemRow.ItemIndex]["Dosage"] = newDosage;
                dt_Meds.Rows[itemRow.ItemIndex]["HowOften"] = newHowOften;
                dt_Meds.Rows[itemRow.ItemIndex]["Conditions"] = newCondition;
                DataAccess.RunNonQueryTransaction("UPDATE " + HealthCustomFields_Medications + " SET Medication = '" + Common_thread_safe.StringCleaner(ddlDataValue) + "', Dosage = '" + Common_thread_safe.StringCleaner(newDosage) + "', HowOften = '" + Common_thread_safe.StringCleaner(newHowOften) + "', Conditions = '" + Common_thread_safe.StringCleaner(newCondition) + "' WHERE StuRefNum = '" + pStuRefNum + "' AND AutoSequenceID = '" + Convert.ToInt16(hdn_AutoSequenceID.Value).ToString() + "';");
            }
            else
            {
                DataRow insertRow = dt_Meds.NewRow();
                insertRow["Medication"] = ddlDataValue;
                insertRow["Dosage"] = newDosage;
                insertRow["Howoften"] = newHowOften;
                insertRow["Conditions"] = newCondition;
                DataAccess.RunNonQueryTransaction("INSERT INTO " + HealthCustomFields_Medications + " (StuRefNum, Medication, Dosage, HowOften, Conditions) VALUES( '" + pStuRefNum + "', '" + Common_thread_safe.StringCleaner(ddlDataValue) + "', '" + Common_thread_safe.StringCleaner(newDosage) + "', '" + Common_thread_safe.StringCleaner(newHowOften) + "', '" + Common_thread_safe.StringCleaner(newCondition) + "');");
                dt_Meds.Rows.Add(insertRow);
            }
            // The reload clears edit mode, and the edit and delete columns come back for the
            // normal view.
            RefreshRadGridMeds();
            rgvMedications.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgvMedications.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgvMedications.MasterTableView.Rebind();

            rgvMedications.MasterTableView.TableLayout = GridTableLayout.Auto;
        }

        /// <summary>
        /// Allergy counterpart of GetStudentMedications, reading this year's allergies table for
        /// pStuRefNum. When it is empty, it returns an empty table with AutoSequenceID, Allergy and
        /// Reaction columns so the grid can still bind and take inserts.
        /// </summary>
        protected DataTable GetStudentAllergies()
        {
            string HealthCustomFields_Medications = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + HealthCustomFields_Medications +
                                                                                                                " WHERE StuRefNum = " + pStuRefNum + ";");
            if (dt.Rows.Count > 0)
            {
                return dt;
            }
            else
            {
                DataTable empty = new DataTable();
                empty.Columns.Add(new DataColumn("AutoSequenceID"));
                empty.Columns.Add(new DataColumn("Allergy"));
                empty.Columns.Add(new DataColumn("Reaction"));

                return empty;
            }
        }
        /// <summary>
        /// Same command flow as rgv_meds_ItemCommand, for rgv_allergies found through
        /// pRepeaterIdxAllergy and backed by dt_Allergies.
        /// </summary>
        protected void rgv_allergies_ItemCommand(object sender, GridCommandEventArgs e)
        {
            RadGrid rgvAllergies = (RadGrid)rpt_custom.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
            string HealthCustomFields_Allergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");

            if (e.CommandName.ToString().Equals("Edit"))
            {
                RefreshRadGridAllergies();
                rgvAllergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgvAllergies.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgvAllergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgvAllergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
                rgvAllergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;

                // The clicked row goes into edit mode after the refresh has cleared other edit
                // indexes.
                rgvAllergies.MasterTableView.Items[e.Item.ItemIndex].Edit = true;

                rgvAllergies.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvAllergies.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                RefreshRadGridAllergies();
                rgvAllergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rgvAllergies.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rgvAllergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                rgvAllergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
                rgvAllergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;

                rgvAllergies.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvAllergies.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Update"))
            {
                rgv_allergies_ItemUpdated(e, e.Item);
                rgvAllergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            }

            if (e.CommandName.ToString().Equals("Cancel"))
            {
                RefreshRadGridAllergies();
                rgvAllergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgvAllergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgvAllergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rgvAllergies.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
                rgvAllergies.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;

                rgvAllergies.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvAllergies.MasterTableView.Rebind();
            }

            if (e.CommandName.ToString().Equals("Delete"))
            {
                // The AutoSequenceID comes from dt_Allergies at the grid item's index, relying on
                // the grid being bound from that table in order.
                string AutoSequenceID = dt_Allergies.Rows[e.Item.ItemIndex]["AutoSequenceID"].ToString();
                DataAccess.RunNonQueryTransaction("DELETE FROM " + HealthCustomFields_Allergies + " WHERE AutoSequenceID = " + AutoSequenceID + ";");

                dt_Allergies.Rows[e.Item.ItemIndex].BeginEdit();
                dt_Allergies.Rows[e.Item.ItemIndex].Delete();

                RefreshRadGridAllergies();
                rgvAllergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                rgvAllergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rgvAllergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

                rgvAllergies.MasterTableView.TableLayout = GridTableLayout.Auto;
                rgvAllergies.MasterTableView.Rebind();

                rgvAllergies.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            }
        }
        /// <summary>
        /// In edit mode it shows the update and cancel links and turns a blank hidden
        /// AutoSequenceID into "0". For display rows it hides both links, as in the medications
        /// grid.
        /// </summary>
        protected void rgv_allergies_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem gefi = e.Item as GridEditableItem;
                ((LinkButton)gefi["UpdateCommandColumn"].Controls[0]).Visible = true;
                ((LinkButton)gefi["CancelCommandColumn"].Controls[0]).Visible = true;

                HiddenField hdn_AutoSequenceID = (HiddenField)gefi.FindControl("hdn_AutoSequenceID");
                int AutoSequenceID = 0;
                if (hdn_AutoSequenceID.Value.Length > 0)
                    AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
                else
                    AutoSequenceID = 0;

                hdn_AutoSequenceID.Value = AutoSequenceID.ToString();
            }
            else if (e.Item is GridDataItem && !e.Item.IsInEditMode)
            {
                GridDataItem dataItem = e.Item as GridDataItem;
                ((LinkButton)((GridEditableItem)dataItem)["UpdateCommandColumn"].Controls[0]).Visible = false;
                ((LinkButton)((GridEditableItem)dataItem)["CancelCommandColumn"].Controls[0]).Visible = false;
            }
        }
        /// <summary>
        /// Saves the allergy form. Allergy and reaction must both be non-empty, and the first empty
        /// one alerts and cancels. A non-negative ItemIndex updates the row matched by StuRefNum
        /// and AutoSequenceID; otherwise a new row is inserted for pStuRefNum. The refresh then
        /// reloads dt_Allergies from the database.
        /// </summary>
        protected void rgv_allergies_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
        {
            RadGrid rgvAllergies = (RadGrid)rpt_custom.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");


            HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");
            string HealthCustomFields_Allergies = SqlTableDefinitions.GetAYearTablename("HealthCustomFields_Allergies");

            int AutoSequenceID = 0;
            if (hdn_AutoSequenceID.Value.Length > 0)
                AutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);

            string ddlAllergyValue = ((TextBox)itemRow.FindControl("txt_new_allergy")).Text;
            if (ddlAllergyValue.Length <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter an allergy.'); </script>", false);
                Event.Canceled = true;
                return;
            }
            string ddlReactionValue = ((TextBox)itemRow.FindControl("txt_new_reaction")).Text;
            if (ddlReactionValue.Length <= 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please enter a reaction.'); </script>", false);
                Event.Canceled = true;
                return;
            }

            // The in-memory change to dt_Allergies is replaced by RefreshRadGridAllergies below.
            if (itemRow.ItemIndex >= 0)
            {
                dt_Allergies.Rows[itemRow.ItemIndex]["Allergy"] = ddlAllergyValue;
                dt_Allergies.Rows[itemRow.ItemIndex]["Reaction"] = ddlReactionValue;
                DataAccess.RunNonQueryTransaction("UPDATE " + HealthCustomFields_Allergies + " SET Allergy = '" + Common_thread_safe.StringCleaner(ddlAllergyValue) + "', Reaction = '" + Common_thread_safe.StringCleaner(ddlReactionValue) + "' WHERE StuRefNum = '" + pStuRefNum + "' AND AutoSequenceID = '" + Convert.ToInt16(hdn_AutoSequenceID.Value).ToString() + "';");
            }
            else
            {
                DataRow insertRow = dt_Allergies.NewRow();
                insertRow["Allergy"] = ddlAllergyValue;
                insertRow["Reaction"] = ddlReactionValue;
                DataAccess.RunNonQueryTransaction("INSERT INTO " + HealthCustomFields_Allergies + " (StuRefNum, Allergy, Reaction) VALUES( '" + pStuRefNum + "', '" + Common_thread_safe.StringCleaner(ddlAllergyValue) + "', '" + Common_thread_safe.StringCleaner(ddlReactionValue) + "');");
                dt_Allergies.Rows.Add(insertRow);
            }
            RefreshRadGridAllergies();
            rgvAllergies.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgvAllergies.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgvAllergies.MasterTableView.Rebind();

            rgvAllergies.MasterTableView.TableLayout = GridTableLayout.Auto;
        }

        /// <summary>
        /// Reloads dt_Meds from the database and binds it to the grid in rpt_custom item
        /// pRepeaterIdxMeds. Clearing EditIndexes takes any row out of edit mode before the final
        /// Rebind.
        /// </summary>
        protected void RefreshRadGridMeds()
        {
            RadGrid rgvMedications = (RadGrid)rpt_custom.Items[pRepeaterIdxMeds].FindControl("rgv_meds");
            dt_Meds = GetStudentMedications();
            rgvMedications.DataSource = dt_Meds;
            rgvMedications.DataBind();
            rgvMedications.EditIndexes.Clear();

            rgvMedications.Rebind();
        }
        /// <summary>
        /// Allergy version of RefreshRadGridMeds, reloading dt_Allergies and taking the grid out of
        /// edit mode.
        /// </summary>
        protected void RefreshRadGridAllergies()
        {
            RadGrid rgvAllergies = (RadGrid)rpt_custom.Items[pRepeaterIdxAllergy].FindControl("rgv_allergies");
            dt_Allergies = GetStudentAllergies();
            rgvAllergies.DataSource = dt_Allergies;
            rgvAllergies.DataBind();
            rgvAllergies.EditIndexes.Clear();

            rgvAllergies.Rebind();
        }
        /// <summary>
        /// Writes every rpt_custom row back to the per-building StudentData table for pStuRefNum.
        /// It uses pStudentBuildingNumber, so LoadStudentData must already have run for this
        /// student. Existing field numbers are read once; each row then adds an UPDATE or an
        /// INSERT. All statements run together in one RunNonQueryTransaction call, with updates
        /// first.
        /// </summary>
        protected void UpdateCustomFieldData()
        {
            string HealthCustomFields_StudentData = SqlTableDefinitions_Thread_Safe.GetABuildingNumTablename("HealthCustomFields_StudentData", pStudentBuildingNumber);
            DataTable dt_CustomFieldData = DataAccess.RunSqlQuerywithDataTable("SELECT CustomFieldNum FROM " + HealthCustomFields_StudentData + " WHERE StuRefNum = " + pStuRefNum + ";");
            string insertSQL = "";
            string updateSQL = "";



            for (int i = 0; i < (this.rpt_custom.Items.Count); i++)
            {


                int data_type = Convert.ToInt32(((HiddenField)this.rpt_custom.Items[i].FindControl("hdn_data_type")).Value);
                // The custom field number is read from a textbox in the row and must parse as an
                // integer.
                int customFieldNum = Convert.ToInt32(((TextBox)this.rpt_custom.Items[i].FindControl("txt_custom_field_number")).Text);


                TextBox txt_custom_field_student_data = (TextBox)this.rpt_custom.Items[i].FindControl("txt_custom_field_student_data");
                DropDownList ddl = (DropDownList)this.rpt_custom.Items[i].FindControl("ddl_custom_field_student_data");

                //get the value from the proper control (showing dropdown or not)
                HiddenField hdnShowingDDL = (HiddenField)this.rpt_custom.Items[i].FindControl("hdn_showing_dll");
                string ddlDataValue = "";
                // hdn_showing_dll, set in rpt_custom_ItemDataBound, says where the value is: "0"
                // means the textbox and "1" means the dropdown. Any other value leaves it empty.
                if (hdnShowingDDL.Value == "0")
                {
                    ddlDataValue = txt_custom_field_student_data.Text;
                }
                if (hdnShowingDDL.Value == "1")
                {
                    ddlDataValue = ddl.SelectedValue;
                }

                // An empty value is written as the bare SQL keyword NULL; every other value ends
                // up single-quoted.
                if (ddlDataValue == "")
                {
                    ddlDataValue = "NULL";
                }
                else
                {
                    switch (data_type)
                    {
                        // Strings are passed through StringCleaner and then quoted.
                        case 1:// STRING
                            ddlDataValue = Common_thread_safe.StringCleaner(ddlDataValue);

                            ddlDataValue = "'" + ddlDataValue + "'";
                            break;
                        // Numbers must parse as a 32-bit integer, or the stored value becomes '0'.
                        // For example, "12" gives '12', while "12.5" or "abc" gives '0'.
                        case 2: // NUMERIC
                            ddlDataValue = Common_thread_safe.StringCleaner(ddlDataValue);
                            try
                            {
                                Convert.ToInt32(ddlDataValue);
                                ddlDataValue = "'" + ddlDataValue + "'";
                            }
                            catch
                            {
                                ddlDataValue = "'0'";
                            }
                            break;
                        // Dates are reformatted for MySQL. If that throws, today's date is stored
                        // instead, using DateTime.ToString in the server's culture.
                        case 3:// DATE
                            try
                            {
                                ddlDataValue = Common_thread_safe.ReformatDateForMySQL(ddlDataValue);
                                ddlDataValue = "'" + ddlDataValue + "'";
                            }
                            catch
                            {
                                ddlDataValue = "'" + DateTime.Today.ToString() + "'";
                            }
                            break;

                        // Any other type, including 10, is cleaned and quoted like a string.
                        default:
                            ddlDataValue = Common_thread_safe.StringCleaner(ddlDataValue);
                            ddlDataValue = "'" + ddlDataValue + "'";
                            break;
                    }
                }



                // A field number already in StudentData for this student becomes an UPDATE that
                // also stamps UpdateDate; otherwise it becomes an INSERT.
                if (dt_CustomFieldData.Select("CustomFieldNum = " + customFieldNum.ToString()).Length > 0) // if record exists in StudentData, update record
                {
                    updateSQL = updateSQL + "UPDATE " + HealthCustomFields_StudentData + " SET DataField = " + ddlDataValue + " , UpdateDate = NOW()"
                        + " WHERE StuRefNum = " + pStuRefNum + " AND CustomFieldNum = " + customFieldNum.ToString() + " ;";
                }
                else // record does not exist; insert new record
                {
                    insertSQL = insertSQL + "INSERT INTO " + HealthCustomFields_StudentData
                            + " (CustomFieldNum, StuRefNum, DataField, UpdateDate) VALUES ("
                            + customFieldNum.ToString() + ", "
                            + pStuRefNum + ", "
                            + ddlDataValue + ", NOW());";
                }

            }

            // The transaction runs only when at least one statement was built; with no rpt_custom
            // rows nothing is sent.
            if (updateSQL != "" || insertSQL != "")
            {
                DataAccess.RunNonQueryTransaction(updateSQL + insertSQL);
            }
        }

        /// <summary>
        /// Shows the info marker next to a read-only question only when its AdditionalInformation
        /// is non-empty. A null value converts to an empty string and also hides it.
        /// </summary>
        protected void rpt_questions_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                DataRowView drv = e.Item.DataItem as DataRowView;

                PlaceHolder ph_custom_field_additional_info = (PlaceHolder)e.Item.FindControl("ph_custom_field_additional_info");

                //Sets the PlaceHolder (The exclamation) to visible only if there is additional text
                if (drv.Row["AdditionalInformation"].ToString() != "")
                {
                    ph_custom_field_additional_info.Visible = true;
                }
                else
                {
                    ph_custom_field_additional_info.Visible = false;
                }
            }
        }
    }
}
