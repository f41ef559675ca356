/*
 * Maintains one school-year-and-building table of licensed staff records through a web form: a
 * filterable list box of names on one side and a detail editor on the other. LoadStaffNames fills
 * the list and chooses a selection, LoadStaff copies one record into the controls, and the button
 * handlers insert a default row, write the edited fields back, or delete a record with its staff
 * assignments, each then reloading the list. Edit rights come from user privilege 7 and are kept
 * in ViewState, while curRecNum is a per-request field that handlers set just before
 * LoadStaffNames to decide which item ends up selected. Saves are guarded by comparing the
 * UpdateDate shown on the form with the one currently stored.
 */
using System;
using System.Data;
using System.Web.UI;
using GalmeNia;
using NorleTro;
using MySql.Data.MySqlClient;

public partial class STAR_Licensed_Staff : System.Web.UI.Page
{
    /// <summary>
    /// Record ID that LoadStaffNames should reselect. It is a plain field, so it starts null on
    /// every request and only matters when a handler sets it before calling LoadStaffNames;
    /// Convert.ToInt16 turns null into 0, which LoadStaffNames treats as "select the first item".
    /// </summary>
    private string curRecNum;
    /// <summary>
    /// A nonzero value makes btn_update_Click compare UpdateDate before saving; 0 would skip that
    /// comparison.
    /// </summary>
    private int concurrency_check_flag = 1;
    /// <summary>
    /// Stored in ViewState so the privilege read on first load survives postbacks; it reads as
    /// false until something has set it.
    /// </summary>
    public bool edit_allowed
    {
        get
        {
            if (ViewState["edit_allowed"] == null)
            {
                return false;
            }
            else
            {
                return (bool)ViewState["edit_allowed"];
            }
        }
        set
        {
            ViewState["edit_allowed"] = value;
        }
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup here runs only on the first request. Later postbacks rely on control state and
        // ViewState restored by ASP.NET.
        if (!Page.IsPostBack)
        {
            if (!Lic_Specs.LoggedIntoDistrict())
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
                return;
            }

            // priv 7 determines whether the user can edit this page
            edit_allowed = CurrentUserSettings.GetCurrentUserPriv(7);
            if (!edit_allowed)
            {
                lbl_Read_Only.Visible = true;
            }

            // set the buttons above appropriately
            btn_new_staff.Visible = edit_allowed;
            btn_delete.Visible = edit_allowed;
            btn_update.Visible = edit_allowed;

            // similarly adjust the textboxes below, on both panels:

            // Left Panel:
            txt_StaffL_Name.Enabled = edit_allowed;
            txt_staffF_Name.Enabled = edit_allowed;
            txt_middle_name.Enabled = edit_allowed;
            txt_file_folder.Enabled = edit_allowed;
            txt_soc_sec.Enabled = edit_allowed;
            txt_birth.Enabled = edit_allowed;
            txt_ethnicity.Enabled = edit_allowed;
            txt_gender.Enabled = edit_allowed;
            txt_full_part_time.Enabled = edit_allowed;
            txt_new_lic_staff.Enabled = edit_allowed;
            txt_inac_tran_ter.Enabled = edit_allowed;
            txt_base_salary.Enabled = edit_allowed;
            txt_highest_edu.Enabled = edit_allowed;
            txt_contract_days.Enabled = edit_allowed;
            txt_superintendent.Enabled = edit_allowed;
            txt_principal.Enabled = edit_allowed;
            txt_class_teacher.Enabled = edit_allowed;
            txt_other.Enabled = edit_allowed;
            txt_out_of_dist_assign.Enabled = edit_allowed;

            // Right Panel:
            cb_ZENRETIX_teacher.Enabled = edit_allowed;
            ddl_ZENRETIX_teacher.Enabled = edit_allowed;
            txt_update_date.Enabled = edit_allowed;
            cb_hispanic.Enabled = edit_allowed;
            cb_american_indian.Enabled = edit_allowed;
            cb_asian.Enabled = edit_allowed;
            cb_black.Enabled = edit_allowed;
            cb_pacific.Enabled = edit_allowed;
            cb_white.Enabled = edit_allowed;

            // Only the text boxes and the teacher drop-down are given read-only CSS classes; the
            // check boxes rely on Enabled alone.
            if (!edit_allowed)
            {
                // Left Panel:
                txt_StaffL_Name.CssClass = "textbox_readonly";
                txt_staffF_Name.CssClass = "textbox_readonly";
                txt_middle_name.CssClass = "textbox_readonly";
                txt_file_folder.CssClass = "textbox_readonly";
                txt_soc_sec.CssClass = "textbox_readonly";
                txt_birth.CssClass = "textbox_readonly";
                txt_ethnicity.CssClass = "textbox_readonly";
                txt_gender.CssClass = "textbox_readonly";
                txt_full_part_time.CssClass = "textbox_readonly";
                txt_new_lic_staff.CssClass = "textbox_readonly";
                txt_inac_tran_ter.CssClass = "textbox_readonly";
                txt_base_salary.CssClass = "textbox_readonly";
                txt_highest_edu.CssClass = "textbox_readonly";
                txt_contract_days.CssClass = "textbox_readonly";
                txt_superintendent.CssClass = "textbox_readonly";
                txt_principal.CssClass = "textbox_readonly";
                txt_class_teacher.CssClass = "textbox_readonly";
                txt_other.CssClass = "textbox_readonly";
                txt_out_of_dist_assign.CssClass = "textbox_readonly";

                // Right Panel: (cb's are handled above)
                ddl_ZENRETIX_teacher.CssClass = "dropdownlist_readonly";
            }

            // Set the focus to do the filtering
            string tb_textsearch_clientID = txt_find.ClientID.ToString();
            string lb_studentlist_clientID = lbox_staff_names.ClientID.ToString();
            // ClientID is used because ASP.NET rewrites control IDs inside naming containers. The
            // client-side ListBoxFind receives both rendered IDs on every key release in the find
            // box.
            txt_find.Attributes.Add("onkeyup", "return ListBoxFind('" + tb_textsearch_clientID + "' , '" + lb_studentlist_clientID + "');");

            // Adjust visible outputs based on the Education Year
            short Iyear = Convert.ToInt16(Session["schoolSpecsYear"]);
            if (Iyear >= 2022)
            {
                lbl_new_lic_staff.Text = "Employment Status:";
            }

            // Hide or show the hire or return from leave date and termination or leave effective date fields.
            ph_hire_and_termination_dates.Visible = Iyear >= 2023;

            // curRecNum is still null here, so when any rows exist LoadStaffNames selects and
            // loads the first name. This happens before LoadTeacherNames binds the teacher
            // drop-down.
            LoadStaffNames();
            LoadTeacherNames();

            this.btn_delete.Enabled = edit_allowed;
            this.btn_delete.Enabled = edit_allowed;
            this.btn_new_staff.Enabled = edit_allowed;
        }
    }


    protected void LoadTeacherNames()
    {
        DataTable dt = new DataTable();
        // Teachers come from the advisor list for the current building's lic_Number. Each item
        // shows the Teacher column and stores TeacherNumber, the value LoadStaff and
        // btn_update_Click use for ZENRETIXTeacherNum.
        dt = NorleTro.Student.LoadAdvisors(Convert.ToInt32(Lic_Specs.CurrentBuildingSpecs().lic_Number));

        ddl_ZENRETIX_teacher.DataTextField = "Teacher";
        ddl_ZENRETIX_teacher.DataValueField = "TeacherNumber";
        ddl_ZENRETIX_teacher.DataSource = dt;
        ddl_ZENRETIX_teacher.DataBind();
    }



    protected void LoadStaffNames()
    {
        // The table name is resolved per school year and building, the same way as in the other
        // handlers, so every staff query on this page targets one table.
        string Staff_Licensed_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
        DataTable dt_STARThirteen = new DataTable();
        // Rows are sorted by last name, then first name. FullName is displayed as "Last, First",
        // while AutoSequenceID is the value used to load, update and delete.
        dt_STARThirteen = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT AutoSequenceID , StaffLastName , StaffFirstName , CONCAT(StaffLastName, ', ', StaffFirstName) AS FullName FROM " + Staff_Licensed_tablename + " ORDER BY StaffLastName, StaffFirstName;");
        int iRows = dt_STARThirteen.Rows.Count;
        lbox_staff_names.DataTextField = "FullName";
        lbox_staff_names.DataValueField = "AutoSequenceID";
        lbox_staff_names.DataSource = dt_STARThirteen;
        lbox_staff_names.DataBind();

        if (iRows > 0)
        {
            // A positive curRecNum means a handler asked to keep that record selected, as after an
            // update. The matching item is marked selected without calling LoadStaff. Otherwise
            // the first item is selected and loaded.
            if (Convert.ToInt16(curRecNum) > 0)
            {
                for (int i = 0; i < dt_STARThirteen.Rows.Count; i++)
                {
                    for (int j = 0; j < lbox_staff_names.Items.Count; j++)
                    {
                        if ((Convert.ToInt16(lbox_staff_names.Items[j].Value)) == (Convert.ToInt16(curRecNum)))
                        {
                            lbox_staff_names.Items[j].Selected = true;
                        }
                    }
                }
            }
            else
            {
                lbox_staff_names.SelectedIndex = 0;
                // AutoSequenceID values above 32767 make Convert.ToInt16 throw an
                // OverflowException, here and in the other handlers that convert the list value.
                LoadStaff(Convert.ToInt16(lbox_staff_names.SelectedValue));
            }
        }
        else
        {
            // An empty table clears and disables every detail control.
            LoadStaff(0);
        }
        // The list sits in its own update panel and is refreshed explicitly here so that a partial
        // postback redraws it.
        update_panel_staff_list.Update();
    }


    protected void lbox_staff_names_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Loads whichever record the user picked; LoadStaff refreshes the detail panels itself.
        int rnum = Convert.ToInt16(lbox_staff_names.SelectedValue);
        LoadStaff(rnum);

        // Set focus back to the listbox (stays lit up)
        lbox_staff_names.Focus();
    }


    protected void btn_new_staff_Click(object sender, EventArgs e)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");

        // insert into table new staff
        string sqlStatement = "INSERT INTO " + tablename +
                 " (StaffLastName" +
                 ", StaffFirstName" +
                 ", StaffMiddleName" +
                 ", FileFolderNum" +
                 ", SSN" +
                 ", Gender" +
                 ", EthnicityNum" +
                 ", NewLicStaffNum" +
                 ", InacTerminateNum" +
                 ", BaseSalaryNum" +
                 ", HighEducLvlNum" +
                 ", WeeksWorkedNum" +
                 ", YrsSuperNum" +
                 ", YrsPrincNum" +
                 ", YrsClassTeacherNum" +
                 ", YrsOtherNum" +
                 ", OutOfDistAssg" +
                 ", FullOrPartTime" +
                 ", ZENRETIXTeacher" +
                 ", ZENRETIXTeacherNum" +
                 ", EthnicityHispanic" +
                 ", EthnicityIndian" +
                 ", EthnicityAsian" +
                 ", EthnicityBlack" +
                 ", EthnicityPacificIslander" +
                 ", EthnicityWhite" +
                 ", UpdateDate) " +
                 "VALUES (" +
                 "'', " +
                 "'', " +
                 "'', " +
                 "0, " +
                 "'', " +
                 "'F', " +
                 "5, " +
                 "0, " +
                 "0, " +
                 "0, " +
                 "3, " +
                 "180, " +
                 "0, " +
                 "0, " +
                 "0, " +
                 "0, " +
                 "'N', " +
                 "'F', " +
                 "'0', " +
                 "'0', " +
                 "1, " +
                 "1, " +
                 "1, " +
                 "1, " +
                 "1, " +
                 "2, " +
                 "NOW());";

        // Every new row starts with empty names, file folder 0 and fixed defaults. With the
        // ethnicity flags as written, Hispanic through Pacific Islander (stored as 1) load
        // unchecked and White (stored as 2) loads checked, following Convert_SQLTo_MN_Boolean.
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlStatement);

        // Resetting to 0 makes LoadStaffNames select and load the first list item. Because the new
        // row's last name is empty, it sorts ahead of any non-empty last name and usually becomes
        // that first item.
        curRecNum = "0";
        LoadStaffNames();
    }


    /// <summary>
    /// Updates the appropriate textboxes (and label) with the staff_number passed to it.
    /// </summary>
    /// <param name="staffRecNum">The 'AutoSequenceID' corresponding to the record to be loaded.</param>
    protected void LoadStaff(int staffRecNum)
    {
        // An ID of 0 or less takes the clearing branch. A positive ID must match an existing row,
        // because Rows[0] is read without a count check.
        if (staffRecNum > 0)
        {
            string Staff_Licensed_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
            DataTable dt_STARThirteen = new DataTable();
            // The three dates come back as month/day/year text, e.g. 03/07/1980. That is what the
            // date boxes show and what btn_update_Click later passes to ReformatDateForMySQL.
            string strsql = "SELECT StaffLastName , StaffFirstName , StaffMiddleName , FileFolderNum , SSN , Gender , EthnicityNum , NewLicStaffNum , InacTerminateNum , BaseSalaryNum , HighEducLvlNum , WeeksWorkedNum , YrsSuperNum , YrsPrincNum , YrsClassTeacherNum , YrsOtherNum , OutOfDistAssg , FullOrPartTime , ZENRETIXTeacher , ZENRETIXTeacherNum , EthnicityHispanic , EthnicityIndian , EthnicityAsian , EthnicityBlack , EthnicityPacificIslander , EthnicityWhite , DATE_FORMAT(Birthdate, '%m/%d/%Y') AS BirthDate , DATE_FORMAT(HireOrReturnFromLeaveDate, '%m/%d/%Y') AS HireOrReturnFromLeaveDate , DATE_FORMAT(TerminationOrLeaveEffectiveDate, '%m/%d/%Y') AS TerminationOrLeaveEffectiveDate , UpdateDate FROM " + Staff_Licensed_tablename + " WHERE AutoSequenceID = " + staffRecNum.ToString() + ";";
            dt_STARThirteen = TelmeLio.DataAccess.RunSqlQuerywithDataTable(strsql);

            txt_StaffL_Name.Text = dt_STARThirteen.Rows[0]["StaffLastName"].ToString();
            txt_StaffL_Name.Enabled = true;
            txt_staffF_Name.Text = dt_STARThirteen.Rows[0]["StaffFirstName"].ToString();
            txt_staffF_Name.Enabled = true;
            txt_middle_name.Text = dt_STARThirteen.Rows[0]["StaffMiddleName"].ToString();
            txt_middle_name.Enabled = true;
            txt_file_folder.Text = dt_STARThirteen.Rows[0]["FileFolderNum"].ToString();
            txt_file_folder.Enabled = true;
            txt_soc_sec.Text = dt_STARThirteen.Rows[0]["SSN"].ToString();
            txt_soc_sec.Enabled = true;
            txt_birth.Text = dt_STARThirteen.Rows[0]["BirthDate"].ToString();
            txt_birth.Enabled = true;

            txt_hire_or_return_from_leave_date.Text = dt_STARThirteen.Rows[0]["HireOrReturnFromLeaveDate"].ToString();
            txt_hire_or_return_from_leave_date.Enabled = true;
            txt_termination_or_leave_effective_date.Text = dt_STARThirteen.Rows[0]["TerminationOrLeaveEffectiveDate"].ToString();
            txt_termination_or_leave_effective_date.Enabled = true;

            txt_ethnicity.Text = dt_STARThirteen.Rows[0]["EthnicityNum"].ToString();
            txt_ethnicity.Enabled = true;
            txt_gender.Text = dt_STARThirteen.Rows[0]["Gender"].ToString();
            txt_gender.Enabled = true;
            txt_full_part_time.Text = dt_STARThirteen.Rows[0]["FullOrPartTime"].ToString();
            txt_full_part_time.Enabled = true;
            txt_new_lic_staff.Text = dt_STARThirteen.Rows[0]["NewLicStaffNum"].ToString();
            txt_new_lic_staff.Enabled = true;
            txt_inac_tran_ter.Text = dt_STARThirteen.Rows[0]["InacTerminateNum"].ToString();
            txt_inac_tran_ter.Enabled = true;
            txt_base_salary.Text = dt_STARThirteen.Rows[0]["BaseSalaryNum"].ToString();
            txt_base_salary.Enabled = true;
            txt_highest_edu.Text = dt_STARThirteen.Rows[0]["HighEducLvlNum"].ToString();
            txt_highest_edu.Enabled = true;
            txt_contract_days.Text = dt_STARThirteen.Rows[0]["WeeksWorkedNum"].ToString();
            txt_contract_days.Enabled = true;
            txt_superintendent.Text = dt_STARThirteen.Rows[0]["YrsSuperNum"].ToString();
            txt_superintendent.Enabled = true;
            txt_principal.Text = dt_STARThirteen.Rows[0]["YrsPrincNum"].ToString();
            txt_principal.Enabled = true;
            txt_class_teacher.Text = dt_STARThirteen.Rows[0]["YrsClassTeacherNum"].ToString();
            txt_class_teacher.Enabled = true;
            txt_other.Text = dt_STARThirteen.Rows[0]["YrsOtherNum"].ToString();
            txt_other.Enabled = true;
            txt_out_of_dist_assign.Text = dt_STARThirteen.Rows[0]["OutOfDistAssg"].ToString();
            txt_out_of_dist_assign.Enabled = true;
            // Convert.ToBoolean treats a numeric column as true when it is nonzero. Setting
            // SelectedValue on a list that already holds items needs a matching value; ASP.NET
            // list controls throw ArgumentOutOfRangeException otherwise.
            cb_ZENRETIX_teacher.Checked = Convert.ToBoolean(dt_STARThirteen.Rows[0]["ZENRETIXTeacher"]);
            cb_ZENRETIX_teacher.Enabled = true;
            ddl_ZENRETIX_teacher.SelectedValue = dt_STARThirteen.Rows[0]["ZENRETIXTeacherNum"].ToString();
            ddl_ZENRETIX_teacher.Enabled = true;
            // Race flags go through the helper, so a stored 2 checks the box and 0, 1 or any other
            // value leaves it unchecked.
            cb_hispanic.Checked = Convert_SQLTo_MN_Boolean(dt_STARThirteen.Rows[0], "EthnicityHispanic");
            cb_american_indian.Checked = Convert_SQLTo_MN_Boolean(dt_STARThirteen.Rows[0], "EthnicityIndian");
            cb_asian.Checked = Convert_SQLTo_MN_Boolean(dt_STARThirteen.Rows[0], "EthnicityAsian");
            cb_black.Checked = Convert_SQLTo_MN_Boolean(dt_STARThirteen.Rows[0], "EthnicityBlack");
            cb_pacific.Checked = Convert_SQLTo_MN_Boolean(dt_STARThirteen.Rows[0], "EthnicityPacificIslander");
            cb_white.Checked = Convert_SQLTo_MN_Boolean(dt_STARThirteen.Rows[0], "EthnicityWhite");
            cb_hispanic.Enabled = true;
            cb_american_indian.Enabled = true;
            cb_asian.Enabled = true;
            cb_black.Enabled = true;
            cb_pacific.Enabled = true;
            cb_white.Enabled = true;
            // This text acts as the concurrency token: btn_update_Click compares it with the
            // stored UpdateDate before saving.
            txt_update_date.Text = dt_STARThirteen.Rows[0]["UpdateDate"].ToString();
            btn_update.Enabled = true;
        }
        else
        {
            // With no record, every field is blanked and disabled and the update button is
            // disabled, so a save cannot be started from this state.
            txt_StaffL_Name.Text = "";
            txt_StaffL_Name.Enabled = false;
            txt_staffF_Name.Text = "";
            txt_staffF_Name.Enabled = false;
            txt_middle_name.Text = "";
            txt_middle_name.Enabled = false;
            txt_file_folder.Text = "";
            txt_file_folder.Enabled = false;
            txt_soc_sec.Text = "";
            txt_soc_sec.Enabled = false;
            txt_birth.Text = "";
            txt_birth.Enabled = false;

            txt_hire_or_return_from_leave_date.Text = "";
            txt_hire_or_return_from_leave_date.Enabled = false;
            txt_termination_or_leave_effective_date.Text = "";
            txt_termination_or_leave_effective_date.Enabled = false;

            txt_ethnicity.Text = "";
            txt_ethnicity.Enabled = false;
            txt_gender.Text = "";
            txt_gender.Enabled = false;
            txt_full_part_time.Text = "";
            txt_full_part_time.Enabled = false;
            txt_new_lic_staff.Text = "";
            txt_new_lic_staff.Enabled = false;
            txt_inac_tran_ter.Text = "";
            txt_inac_tran_ter.Enabled = false;
            txt_base_salary.Text = "";
            txt_base_salary.Enabled = false;
            txt_highest_edu.Text = "";
            txt_highest_edu.Enabled = false;
            txt_contract_days.Text = "";
            txt_contract_days.Enabled = false;
            txt_superintendent.Text = "";
            txt_superintendent.Enabled = false;
            txt_principal.Text = "";
            txt_principal.Enabled = false;
            txt_class_teacher.Text = "";
            txt_class_teacher.Enabled = false;
            txt_other.Text = "";
            txt_other.Enabled = false;
            txt_out_of_dist_assign.Text = "";
            txt_out_of_dist_assign.Enabled = false;
            cb_ZENRETIX_teacher.Checked = false;
            cb_ZENRETIX_teacher.Enabled = false;
            // Relies on the bound teacher list holding an item whose value is 0.
            ddl_ZENRETIX_teacher.SelectedValue = "0";
            ddl_ZENRETIX_teacher.Enabled = false;

            cb_hispanic.Checked = false;
            cb_hispanic.Enabled = false;
            cb_american_indian.Checked = false;
            cb_american_indian.Enabled = false;
            cb_asian.Checked = false;
            cb_asian.Enabled = false;
            cb_black.Checked = false;
            cb_black.Enabled = false;
            cb_pacific.Checked = false;
            cb_pacific.Enabled = false;
            cb_white.Checked = false;
            cb_white.Enabled = false;

            btn_update.Enabled = false;
        }
        // Both detail panels are refreshed after either branch so that partial postbacks redraw
        // them.
        update_panel_staff_info_left.Update();
        update_panel_staff_info_right.Update();
    }


    protected void cb_ZENRETIX_teacher_CheckedChanged(object sender, EventArgs e)
    {
        // Checking enables the teacher choice and may prefill blank name fields. Unchecking
        // disables it and falls back to the first teacher item, which the next save stores as
        // ZENRETIXTeacherNum.
        if (cb_ZENRETIX_teacher.Checked == true)
        {
            ddl_ZENRETIX_teacher.Enabled = true;
            SlugInTeacherDeetsIfApplicable();
        }
        else
        {
            ddl_ZENRETIX_teacher.Enabled = false;
            ddl_ZENRETIX_teacher.SelectedIndex = 0;
        }
        update_panel_staff_info_left.Update();
        update_panel_staff_info_right.Update();
    }


    protected void ddl_ZENRETIX_teacher_Changed(object sender, EventArgs e)
    {
        // Choosing another teacher reruns the prefill, which does nothing unless the checkbox is
        // checked.
        SlugInTeacherDeetsIfApplicable();
    }


    protected void SlugInTeacherDeetsIfApplicable()
    {
        if (cb_ZENRETIX_teacher.Checked == true)
        {
            // Prefill runs only when the last name, first name or file folder is still blank; a
            // file folder of 0 counts as blank because new rows start at 0. Each field is then
            // filled only if it is itself blank, so typed values are kept. For example, a fresh
            // row with empty names and folder 0 gets all three from the selected teacher.
            if (txt_StaffL_Name.Text.Trim().Length == 0 ||
                txt_staffF_Name.Text.Trim().Length == 0 ||
                txt_file_folder.Text.Trim().Length == 0 ||
                txt_file_folder.Text.Trim() == "0")
            {
                string teacher_number_to_find = ddl_ZENRETIX_teacher.SelectedValue;
                DataTable dt_find_my_teachers = LoadTeacherDeets(teacher_number_to_find);
                // When no teacher matches the number, the fields are left untouched.
                if (dt_find_my_teachers.Rows.Count > 0)
                {
                    if (txt_StaffL_Name.Text.Trim().Length == 0)
                    {
                        txt_StaffL_Name.Text = dt_find_my_teachers.Rows[0]["LastName"].ToString();
                    }
                    if (txt_staffF_Name.Text.Trim().Length == 0)
                    {
                        txt_staffF_Name.Text = dt_find_my_teachers.Rows[0]["FirstName"].ToString();
                    }
                    if (txt_file_folder.Text.Trim().Length == 0 || txt_file_folder.Text.Trim() == "0")
                    {
                        txt_file_folder.Text = dt_find_my_teachers.Rows[0]["FileFolder"].ToString();
                    }
                    update_panel_staff_info_left.Update();
                }
            }
        }
    }


    protected DataTable LoadTeacherDeets(string teacher_number)
    {
        DataTable dt_return = new DataTable();
        string tablename = SqlTableDefinitions.GetAYearTablename("SysInfo_Teachers");
        // Reads a per-year teacher table rather than the building-scoped staff table. The teacher
        // number comes straight from the drop-down value, and the result may be empty.
        dt_return = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT LastName, FirstName, FileFolder FROM " + tablename + " t WHERE TeacherNumber = " + teacher_number + ";");
        return dt_return;
    }


    protected void DeleteStaffAssignementRecords(int rnum)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Assignments");
        // Removes every assignment whose ParentStaffRecNum is this staff ID. btn_delete_Click
        // calls this before deleting the staff row itself.
        string sqlStatement = "DELETE FROM " + tablename + " WHERE ParentStaffRecNum = '" + rnum.ToString() + "' ;";
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlStatement);
    }


    protected void DeleteLicensedStaffRecord(int rnum)
    {
        string tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
        string sqlStatement = "DELETE FROM " + tablename + " WHERE AutoSequenceID=" + rnum.ToString() + ";";
        TelmeLio.DataAccess.RunNonQueryTransaction(sqlStatement);

        // After deletion the list reloads with the first remaining name selected and loaded, or
        // with the form cleared when no names remain.
        curRecNum = "0";
        LoadStaffNames();
        update_panel_staff_info_left.Update();
        update_panel_staff_info_right.Update();
    }


    protected void btn_update_Click(object sender, EventArgs e)
    {
        string Staff_Licensed_tablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("Staff_Licensed");
        // The record being saved is the list's current selection; no separately stored ID is used.
        string staffRecNum = lbox_staff_names.SelectedValue;

        // This is the UpdateDate text LoadStaff placed on the form when the record was shown.
        string tsvDate = txt_update_date.Text;

        // Concurrency Check
        // The below check prevents users from opening multiple browsers to edit records and blindly overwriting.
        if (concurrency_check_flag != 0)
        {
            DataTable dt_tsv_check = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT UpdateDate FROM " + Staff_Licensed_tablename + " WHERE AutoSequenceID = " + staffRecNum + ";");
            string new_tsv_date = dt_tsv_check.Rows[0]["UpdateDate"].ToString();
            // Both strings come from ToString of the same column, so they match only if nobody has
            // saved since this form was loaded; every save sets UpdateDate to NOW(), which makes
            // them differ. On a mismatch the user is alerted and the form is reloaded with the
            // stored values, dropping the edits.
            if ((tsvDate.CompareTo(new_tsv_date)) != 0)
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
                LoadStaff(Convert.ToInt16(staffRecNum));
                return;
            }
        }
        string StaffBirthDate = txt_birth.Text;
        StaffBirthDate = StaffBirthDate.Trim();
        // All three dates follow one rule: blank text writes SQL NULL, and any other text is
        // reformatted, escaped and quoted. For example, an empty birth box yields Birthdate=NULL.
        if (StaffBirthDate != "")
        {
            StaffBirthDate = Common_thread_safe.ReformatDateForMySQL(StaffBirthDate);
            StaffBirthDate = "'" + MySqlHelper.EscapeString(StaffBirthDate ?? "") + "'";
        }
        else
        {
            StaffBirthDate = "NULL";
        }

        string hire_or_return_from_leave_date = txt_hire_or_return_from_leave_date.Text;
        hire_or_return_from_leave_date = hire_or_return_from_leave_date.Trim();
        if (hire_or_return_from_leave_date != "")
        {
            hire_or_return_from_leave_date = Common_thread_safe.ReformatDateForMySQL(hire_or_return_from_leave_date);
            hire_or_return_from_leave_date = "'" + MySqlHelper.EscapeString(hire_or_return_from_leave_date ?? "") + "'";
        }
        else
        {
            hire_or_return_from_leave_date = "NULL";
        }

        string termination_or_leave_effective_date = txt_termination_or_leave_effective_date.Text;
        termination_or_leave_effective_date = termination_or_leave_effective_date.Trim();
        if (termination_or_leave_effective_date != "")
        {
            termination_or_leave_effective_date = Common_thread_safe.ReformatDateForMySQL(termination_or_leave_effective_date);
            termination_or_leave_effective_date = "'" + MySqlHelper.EscapeString(termination_or_leave_effective_date ?? "") + "'";
        }
        else
        {
            termination_or_leave_effective_date = "NULL";
        }

        // Convert Hispanic/Non-Hispanic Race/Ethnicities
        short sIhispanic = Convert_MN_Boolean_To_SQL(cb_hispanic.Checked, "EthnicityHispanic");
        short sIamerican_indian = Convert_MN_Boolean_To_SQL(cb_american_indian.Checked, "EthnicityIndian");
        short sIasian = Convert_MN_Boolean_To_SQL(cb_asian.Checked, "EthnicityAsian");
        short sIblack = Convert_MN_Boolean_To_SQL(cb_black.Checked, "EthnicityBlack");
        short sIpacific = Convert_MN_Boolean_To_SQL(cb_pacific.Checked, "EthnicityPacificIslander");
        short sIwhite = Convert_MN_Boolean_To_SQL(cb_white.Checked, "EthnicityWhite");

        // Apostrophe and other chars revisions
        string slast_name = Common_thread_safe.StringCleaner(txt_StaffL_Name.Text);
        string sfirst_name = Common_thread_safe.StringCleaner(txt_staffF_Name.Text);
        string smiddle_name = Common_thread_safe.StringCleaner(txt_middle_name.Text);

        // A single UPDATE writes every field and sets UpdateDate to NOW(), which moves the
        // concurrency token. Names go through StringCleaner, most other text goes through
        // MySqlHelper.EscapeString, and ZENRETIXTeacher is written as 0 or 1 from the checkbox.
        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + Staff_Licensed_tablename + " SET StaffLastName='" + slast_name + "', StaffFirstName='" + sfirst_name + "', StaffMiddleName='" + smiddle_name + "', FileFolderNum='" + MySqlHelper.EscapeString(txt_file_folder.Text) + "', SSN='" + MySqlHelper.EscapeString(txt_soc_sec.Text) + "', Gender='" + MySqlHelper.EscapeString(txt_gender.Text) + "', Birthdate=" + StaffBirthDate + ", HireOrReturnFromLeaveDate=" + hire_or_return_from_leave_date + ", TerminationOrLeaveEffectiveDate=" + termination_or_leave_effective_date + ", EthnicityNum='" + MySqlHelper.EscapeString(txt_ethnicity.Text) + "', NewLicStaffNum='" + MySqlHelper.EscapeString(txt_new_lic_staff.Text) + "', InacTerminateNum='" + MySqlHelper.EscapeString(txt_inac_tran_ter.Text) + "', BaseSalaryNum='" + MySqlHelper.EscapeString(txt_base_salary.Text) + "', HighEducLvlNum='" + MySqlHelper.EscapeString(txt_highest_edu.Text) + "', WeeksWorkedNum='" + MySqlHelper.EscapeString(txt_contract_days.Text) + "', YrsSuperNum='" + MySqlHelper.EscapeString(txt_superintendent.Text) + "', YrsPrincNum='" + MySqlHelper.EscapeString(txt_principal.Text) + "', YrsClassTeacherNum='" + MySqlHelper.EscapeString(txt_class_teacher.Text) + "', YrsOtherNum='" + MySqlHelper.EscapeString(txt_other.Text) + "', OutOfDistAssg='" + MySqlHelper.EscapeString(txt_out_of_dist_assign.Text) + "', FullOrPartTime='" + MySqlHelper.EscapeString(txt_full_part_time.Text) + "', ZENRETIXTeacher='" + Convert.ToInt16(cb_ZENRETIX_teacher.Checked).ToString() + "', ZENRETIXTeacherNum='" + ddl_ZENRETIX_teacher.SelectedValue + "', EthnicityHispanic='" + sIhispanic.ToString() + "', EthnicityIndian='" + sIamerican_indian.ToString() + "', EthnicityAsian='" + sIasian.ToString() + "', EthnicityBlack='" + sIblack.ToString() + "', EthnicityPacificIslander='" + sIpacific.ToString() + "', EthnicityWhite='" + sIwhite.ToString() + "', UpdateDate=NOW() WHERE AutoSequenceID = " + staffRecNum + ";");

        // Keeping the saved ID makes LoadStaffNames reselect that record after the list reloads.
        curRecNum = staffRecNum;
        LoadStaffNames();
    }


    protected void btn_delete_Click(object sender, EventArgs e)
    {
        // Delete all related records first
        int rnum = Convert.ToInt16(lbox_staff_names.SelectedValue);
        // Assignments are deleted first and then the staff row; the second call also reloads the
        // list.
        DeleteStaffAssignementRecords(rnum);
        DeleteLicensedStaffRecord(rnum);
    }


    /// <summary>
    /// Converts a stored race/ethnicity value (0,1,2) to a checkbox value: only 2 gives true.
    /// </summary>
    protected bool Convert_SQLTo_MN_Boolean(DataRow dr_students, string raceFieldName)
    {
        // Only the six ethnicity column names are accepted. Any other name prompts the programmer
        // and returns false.
        if (raceFieldName == "EthnicityHispanic" || raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
        {
            // The cell must convert to a short; a DBNull cell makes Convert.ToInt16 throw
            // InvalidCastException.
            short sIfield1 = Convert.ToInt16(dr_students[raceFieldName]);
            switch (sIfield1)
            {
                case 0:
                    return false;
                case 1:
                    return false;
                case 2:
                    return true;
                default:
                    return false;
            }
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return false;
        }
    }

    /// <summary>
    /// Converts a checkbox value to a stored race/ethnicity value: unchecked gives 1, checked gives 2.
    /// </summary>
    protected short Convert_MN_Boolean_To_SQL(bool checkBoxValue, string raceFieldName)
    {
        // Accepts the same six names as the reverse helper. An unknown name prompts the programmer
        // and yields 0, which Convert_SQLTo_MN_Boolean reads back as unchecked.
        if (raceFieldName == "EthnicityHispanic" || raceFieldName == "EthnicityIndian" || raceFieldName == "EthnicityAsian" || raceFieldName == "EthnicityBlack" || raceFieldName == "EthnicityPacificIslander" || raceFieldName == "EthnicityWhite")
        {
            if (checkBoxValue == false)
            {
                return 1;
            }
            else if (checkBoxValue == true)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
        else
        {
            SqlGenericFunctions.PromptProgrammer("Invalid type to pass in here.");
            return 0;
        }
    }
}
