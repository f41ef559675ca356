/*
 * Shows a set of controls on one page: a date picker, a drop-down, a list box, a multi-select of
 * message-center groups, a student search box and a Telerik grid of coaches and advisors for the
 * activity in pActivityID. The grid is driven by LoadActivityCoachAdv, which queries year-suffixed
 * tables and binds rgv_CoachAdvisor, optionally appending a blank row in edit mode. When a row
 * enters edit mode, rgv_CoachAdvisor_ItemDataBound fills that row's drop-down from
 * LoadCoachAdvisors and restores its selection and checkbox. rgv_CoachAdvisor_ItemCommand and
 * btn_AddRow_Click rebuild the grid from the session value "schoolSpecsYear" and show or hide the
 * edit and delete columns to match the grid's state.
 */
using ZENRETIX.Material_UI_Controls;
using Material_UI_Controls;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using static TelmeLio.DataAccess;
using static NorleTro.Student;
using static GalmeNia.Common_thread_safe;
using ZENRETIX_SP_Daily_Lunch_Count;
using static EvroVex.Material_UI_Helpers;

using System.Diagnostics;
using ZENRETIX_Schedule_Events;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.IO.Compression;
using GalmeNia;
using System.Collections;
using BririVio;
using static SqlTableDefinitions_Thread_Safe;

namespace ZENRETIX.Material_ToolBox
{
    public partial class Material_Toolbox : Page
    {
        /// <summary>
        /// Used as the ActivityID filter in both halves of the grid query, so the grid only lists
        /// advisors linked to this activity.
        /// </summary>
        private int pActivityID = 2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                #region RadDate Picker Load

                // Setting MinDate to today blocks past dates, and today is also preselected.
                rad_ScheduleDate.ShowPopupOnFocus = true;
                rad_ScheduleDate.DatePopupButton.Visible = true;
                rad_ScheduleDate.MinDate = System.DateTime.Today;
                rad_ScheduleDate.SelectedDate = System.DateTime.Today;

                #endregion

                #region DropDown List Backup Control
                ddl_Material.Clear = true;

                ddl_Material.AddItem("1", "1");
                ddl_Material.AddItem("2", "2");


                #endregion

                #region Load Activity Grid
                    // GetCurrentYearVars returns both the table suffix and the year through out
                    // parameters; only the year is passed on to the grid.
                    var conn = new MySqlConnection(ConnectionString());
                    string currentSQLYearSemTblSfx = "";
                    short currentYr = 0;
                    GetCurrentYearVars(out currentSQLYearSemTblSfx, out currentYr, conn);

                    // The return value is ignored here, because LoadActivityCoachAdv binds the
                    // grid itself.
                    LoadActivityCoachAdv(currentYr);
                #endregion

                #region List Box
                lbox_radlistbox.Items.Add(new RadListBoxItem("-"));
                lbox_radlistbox.Items.Add(new RadListBoxItem("Alex"));
                lbox_radlistbox.Items.Add(new RadListBoxItem("Jordan"));
                lbox_radlistbox.Items.Add(new RadListBoxItem("Taylor"));
                lbox_radlistbox.DataBind();

                #endregion


                #region Community_Message_Center Groups

                string grp_tblName = "Community_Message_Center_Groups";

                // Only groups that are not deleted are listed, sorted by name. GroupName is shown
                // as the text and AutoSequenceID is submitted as the value.
                DataTable groupsDT = TelmeLio.DataAccess.RunSqlQuerywithDataTable($"SELECT AutoSequenceID, GroupName FROM {grp_tblName} WHERE IsDeleted=0 ORDER BY GroupName;");

 

                RadMultiSelect.DataTextField = "GroupName";
                RadMultiSelect.DataValueField = "AutoSequenceID";
                RadMultiSelect.DataSource = groupsDT;
                RadMultiSelect.DataBind();

                #endregion

                #region Hide Timestamp

                // Takes the first control of the search box's header template and hides it. The
                // cast throws InvalidCastException if that first control is not a LiteralControl.
                var header = (LiteralControl)txt_searchBox1.headertemplate.Controls[0];
                header.Visible = false;

                #endregion






            }



        }

        /// <summary>
        /// Fires when the student search box asks for items. The text typed so far is cleaned by
        /// StringCleaner and used to search all students, with at most 150 rows returned.
        /// </summary>
        protected void txt_searchBox1_ItemsRequested(object sender, EventArgs e)
        {
            Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs args =
                (Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs)e;

            // A fixed value is written into the session under "currentSQLYear" before the student
            // loaders run.
            HttpContext.Current.Session["currentSQLYear"] = 2223.ToString();

            string limit = "LIMIT " + 150.ToString();

            DataTable dtStudents = new DataTable();
            dtStudents = LoadStudents(limit, StringCleaner(args.Text), "All");

            // Each student is shown by FullName and identified by StudentID.
            txt_searchBox1.BindDataTable(dtStudents, "FullName", "StudentID");
        }

        protected void wc_students_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {



        }


        /// <summary>
        /// Picks a student loader from the grade string. The three "All" cases call either the
        /// district or the building loader, depending on Lic_Specs.LoggedIntoDistrict(), and differ
        /// only in the last two flags: (true, true) for "All", (true, false) for "All Active" and
        /// (false, true) for "All Inactive". Any other value goes to LoadStudentNamesByGrade:
        /// "Adults" is sent as grade "98" with false, and every other string is passed through
        /// unchanged with true.
        /// </summary>
        protected DataTable LoadStudents(string limit, string expression, string grade)
        {
            DataTable dt;
            switch (grade)
            {
                case "All":
                    if (Lic_Specs.LoggedIntoDistrict())
                    {   //Returns all students that are District
                        dt = LoadStudentNamesDistrict(true, limit, expression, true, true);
                    }
                    else
                    {
                        //Returns all students that are Building
                        dt = LoadStudentNamesBuilding(true, limit, expression, true, true);
                    }
                    break;

                case "All Active":
                    if (Lic_Specs.LoggedIntoDistrict())
                    {   //Returns all students that are District
                        dt = LoadStudentNamesDistrict(true, limit, expression, true, false);
                    }
                    else
                    {   //Returns all students that are Building
                        dt = LoadStudentNamesBuilding(true, limit, expression, true, false);
                       
                    }
                    break;

                case "All Inactive":
                    if (Lic_Specs.LoggedIntoDistrict())
                    {   //Returns all students that are District
                        dt = LoadStudentNamesDistrict(true, limit, expression, false, true);
                    }
                    else
                    {   //Returns all students that are Building
     
                            dt = LoadStudentNamesBuilding(true, limit, expression, false, true);
                     }
                    break;

                default:
                    if (grade == "Adults")
                    {
                        //This function returns active and inactive staff                       
                        dt = LoadStudentNamesByGrade("98", limit, expression, false);
                    }
                    else
                    {
                        //This function only returns active students
                        dt = LoadStudentNamesByGrade(grade, limit, expression, true);
                    }
                    break;
            }

            return dt;
        }

        /// <summary>
        /// Builds the coach and advisor list for pActivityID in the given school year and binds it
        /// to rgv_CoachAdvisor. With add_row set, it also appends an empty row and opens it for
        /// editing. It returns the table it bound.
        /// </summary>
        public DataTable LoadActivityCoachAdv(short schoolYear, bool add_row = false)
        {

                // Makes a four-digit year key from two two-digit parts. For example, 2023 gives
                // 2023 % 100 = 23 and 2024 % 100 = 24, so the result is "2324".
                string schoolYearStr = string.Format("{0:00}{1:00}", schoolYear % 100, (schoolYear + 1) % 100);
                //Just a temp fix.
                var buildingStr = "000";


                // PadLeft makes the building number at least three digits, so "7" would become
                // "007". "000" stays unchanged.
                buildingStr = buildingStr.PadLeft(3, '0');

                // Each base table name is combined with the year key to get that year's table
                // name.
                var Activity_CoachAdvisor = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor", schoolYearStr);
                var Activity_CoachAdvisor_Link = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Activities_CoachAdvisor_Link", schoolYearStr);
                var Teachers = SqlTableDefinitions_Thread_Safe.GetAYearTablename("SysInfo_Teachers", schoolYearStr);

                    // The first half of the UNION lists advisors with TeacherNumber 0 using their
                    // own name, login and email fields. The second half lists advisors that are
                    // teachers and takes those fields from the teachers table; the last name falls
                    // back to the trimmed Teacher column when it is empty or NULL. Both halves
                    // keep only links for this activity and building.
                    DataTable dtAdv = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        $@"SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate , 
	CONCAT(a.FirstName, ' ', a.LastName) AS coachAdvName , l.AutoSequenceID , l.Position , l.HasGradeAccess FROM {Activity_CoachAdvisor} a JOIN {Activity_CoachAdvisor_Link} l ON a.CoachAdvisorID = l.CoachAdvisorID WHERE TeacherNumber=0 AND l.ActivityID='{pActivityID.ToString()}' AND l.BuildingNum = '{buildingStr}' UNION SELECT a.CoachAdvisorID,t.FirstName, (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   ELSE TRIM(t.LastName) END) AS LastName ,t.Username,t.TeacherPassword,t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate , 
	CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName , l.AutoSequenceID , l.Position , l.HasGradeAccess FROM {Activity_CoachAdvisor} a JOIN {Teachers} t ON a.TeacherNumber = t.TeacherNumber JOIN {Activity_CoachAdvisor_Link} l ON a.CoachAdvisorID = l.CoachAdvisorID WHERE   a.TeacherNumber <> 0 AND l.ActivityID='{pActivityID.ToString()}' AND l.BuildingNum = '{buildingStr}' ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;");


                // The blank row uses ID 0 and AutoSequenceID 0. After binding, the edit and delete
                // columns are hidden, and the item at index Rows.Count - 1, which is the appended
                // row, is put into edit mode.
                if (add_row)
                {
                    DataRow row = dtAdv.NewRow();
                    row["CoachAdvisorID"] = "0";
                    row["FirstName"] = "";
                    row["LastName"] = "";
                    row["Username"] = "";
                    row["AdvisorPassword"] = "";
                    row["Email"] = "";
                    row["TeacherNumber"] = "0";
                    row["AutoSequenceID"] = "0";
                    dtAdv.Rows.Add(row);
                    rgv_CoachAdvisor.DataSource = dtAdv;
                    rgv_CoachAdvisor.DataBind();
                    rgv_CoachAdvisor.EditIndexes.Clear();
                    rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                    rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                    rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Auto;
                    rgv_CoachAdvisor.MasterTableView.Items[dtAdv.Rows.Count - 1].Edit = true;
                    rgv_CoachAdvisor.MasterTableView.Rebind();
                }
                else
                {
                    rgv_CoachAdvisor.DataSource = dtAdv;
                    rgv_CoachAdvisor.DataBind();
                    // Clearing EditIndexes before Rebind leaves no row in edit mode after a normal
                    // reload.
                    rgv_CoachAdvisor.EditIndexes.Clear();
                    rgv_CoachAdvisor.Rebind();
                }

                return dtAdv;
            

        }

        /// <summary>
        /// Lists every coach and advisor for the drop-down, with no activity filter. The last UNION
        /// adds a placeholder row with ID 0 and name "-". Because UNION removes duplicates, that
        /// row appears once even though it is selected from every row of Teachers; if Teachers has
        /// no rows, the placeholder is missing. Sorting by CoachAdvisorID puts ID 0 ahead of all
        /// positive IDs.
        /// </summary>
        public static DataTable LoadCoachAdvisors()
        {
            string Activity_CoachAdvisor = SqlTableDefinitions.GetAYearTablename("Activities_CoachAdvisor");
            string Teachers = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                                        $@"SELECT a.CoachAdvisorID,a.FirstName,a.LastName,a.Username,a.AdvisorPassword,a.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate , 
	CONCAT(a.FirstName, ' ', a.LastName) AS coachAdvName FROM {Activity_CoachAdvisor} a WHERE TeacherNumber=0 UNION SELECT a.CoachAdvisorID,t.FirstName, (CASE WHEN t.LastName='' THEN TRIM(t.Teacher)   WHEN t.LastName IS NULL THEN TRIM(t.Teacher)   ELSE TRIM(t.LastName) END) AS LastName ,t.Username,t.TeacherPassword,t.Email,a.PhoneNumber,a.TeacherNumber,a.UpdateDate , 
	CONCAT(t.FirstName, ' ', t.LastName) AS coachAdvName FROM {Activity_CoachAdvisor} a JOIN {Teachers} t ON a.TeacherNumber = t.TeacherNumber WHERE a.TeacherNumber <> 0 UNION SELECT 0 AS CoachAdvisorID , '' AS FirstName , '' AS LastName , '' AS Username , '' AS AdvisorPassword , '' AS Email , '' AS PhoneNumber , 0 AS TeacherNumber , '' AS UpdateDate , '-' AS coachAdvName FROM {Teachers} ORDER BY CoachAdvisorID, LastName, FirstName, TeacherNumber;");

            return dt;
        }

        protected void rgv_CoachAdvisor_ItemDataBound(object sender, GridItemEventArgs e)
        {
            short schoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // Only rows in edit mode get the drop-down and checkbox set up; rows that are only
            // displayed pass through unchanged.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                GridEditableItem item = (GridEditableItem)e.Item;

                HiddenField hidCoachAdvisorID = (HiddenField)item.FindControl("hdn_CoachAdvisorID");

                short CoachAdvisorID = 0;

                // An empty hidden ID, as on the blank row from add_row, is written back as "0".
                // Convert.ToInt16 throws OverflowException for values above 32767.
                if (hidCoachAdvisorID.Value.Length > 0)
                {
                    CoachAdvisorID = Convert.ToInt16(hidCoachAdvisorID.Value);
                }
                else
                {
                    hidCoachAdvisorID.Value = "0";
                }

                Material_DropDownList ddlCoachAdv = (Material_DropDownList)item.FindControl("ddl_coachAdv");

                ddlCoachAdv.BindDataTable(LoadCoachAdvisors(), "coachAdvName", "CoachAdvisorID");

                // An ID of 0 selects the "-" placeholder that LoadCoachAdvisors adds, so new rows
                // start with no advisor chosen.
                if (CoachAdvisorID > 0)
                {
                    ddlCoachAdv.SelectedValue = CoachAdvisorID.ToString();
                }
                else
                {
                    ddlCoachAdv.SelectedValue = "0";
                }

                HiddenField hidHasGradeAccess = (HiddenField)item.FindControl("hdn_HasGradeAccess");
                CheckBox HasGradeAccess = (CheckBox)item.FindControl("chk_HasGradeAccess");
                // Only the exact string "1" checks the box; empty or any other value leaves it
                // unchecked.
                if (hidHasGradeAccess.Value == "1")
                {
                    HasGradeAccess.Checked = true;
                }
                else
                {
                    HasGradeAccess.Checked = false;
                }

            }

        }

        /// <summary>
        /// Each command reloads the grid for the session year "schoolSpecsYear", which must be set
        /// or ToString throws. It then sets the add button and the edit and delete columns for the
        /// state the grid is moving into.
        /// </summary>
        protected void rgv_CoachAdvisor_ItemCommand(object sender, GridCommandEventArgs e)
        {

            string schoolSpecsYear = HttpContext.Current.Session["schoolSpecsYear"].ToString();


                    // Editing hides the add button and the edit and delete columns, then opens
                    // only the clicked item for editing.
                    if (e.CommandName.ToString().Equals("Edit"))
                    {
                        LoadActivityCoachAdv(Convert.ToInt16(schoolSpecsYear));
                        rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                        rgv_CoachAdvisor.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                        rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Auto;
                        rgv_CoachAdvisor.MasterTableView.Rebind();
                    }

                    // After an update, the grid is reloaded and the edit and delete columns and
                    // the add button are shown again.
                    if (e.CommandName.ToString().Equals("Update"))
                    {

                        LoadActivityCoachAdv(Convert.ToInt16(schoolSpecsYear));

                    rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                        rgv_CoachAdvisor.MasterTableView.Rebind();
                        rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Auto;
                        rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    }

                    // Cancel restores the same normal view as Update.
                    if (e.CommandName.ToString().Equals("Cancel"))
                    {

                        LoadActivityCoachAdv(Convert.ToInt16(schoolSpecsYear));
                        rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                        rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Auto;
                        rgv_CoachAdvisor.MasterTableView.Rebind();
                    }

                    if (e.CommandName.ToString().Equals("Delete"))
                    {

                        // The clicked row's AutoSequenceID is read from the grid's data keys, so
                        // AutoSequenceID must be one of the grid's key fields.
                        Hashtable advKeys = (Hashtable)rgv_CoachAdvisor.MasterTableView.DataKeyValues[e.Item.ItemIndex];
                        string id = advKeys["AutoSequenceID"].ToString();

                        LoadActivityCoachAdv(Convert.ToInt16(schoolSpecsYear));
                        rgv_CoachAdvisor.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                        rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                        rgv_CoachAdvisor.MasterTableView.TableLayout = GridTableLayout.Auto;
                        rgv_CoachAdvisor.MasterTableView.Rebind();
                    }

        }

        /// <summary>
        /// Reloads the grid with add_row set, so a blank row opens in edit mode, and hides the edit
        /// and delete columns again while that row is being filled in.
        /// </summary>
        protected void btn_AddRow_Click(object sender, EventArgs e)
        {
            string schoolSpecsYear = HttpContext.Current.Session["schoolSpecsYear"].ToString();
            LoadActivityCoachAdv(Convert.ToInt16(schoolSpecsYear), true);
            rgv_CoachAdvisor.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_CoachAdvisor.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
        }

        protected void sw_test_SwitchChange(object sender, EventArgs e)
        {

        }

        protected void usrDrp_DrpChange(object sender, EventArgs e)
        {

        }

        protected void btn_test2Factor_Click(object sender, EventArgs e)
        {
          

            
        }

        protected void fileUploaded(object sender, EventArgs e)
        {


            // Reads the uploaded content as base64 from the FileUploader control.
            var str = FileUploader.Getbase64Data;
          
        }
    }

}
