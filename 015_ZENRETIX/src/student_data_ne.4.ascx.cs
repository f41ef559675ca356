using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using GalmeNia;
using PelvoDex;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.OleDb;

public partial class controls_student_data_ne : System.Web.UI.UserControl
{
    //----------------------------------------------------------------------------------------------------------------------------------
    // Returns the value as a quoted MySQL string literal
    private static string SqlLiteral(object value)
    {
        // Convert.ToString turns a null argument into an empty string, so null becomes '' rather
        // than SQL NULL. Callers that need NULL must test for it before calling.
        // MySqlHelper.EscapeString escapes quotes and backslashes, so the result can be placed
        // straight into concatenated SQL.
        return "'" + MySqlHelper.EscapeString(Convert.ToString(value)) + "'";
    }
    //----------------------------------------------------------------------------------------------------------------------------------
    // This function adds a blank record for special ed history into database
    protected void AddStudentSpecialEducationHistoryData()
    {
        // The history table name is fixed, while the students table name is resolved per academic
        // year by SqlTableDefinitions.
        string historyTableName = "SpecialEdHistory";
        string studentsTableName = SqlTableDefinitions.GetAYearTablename("Students");

        short schoolSession = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        // Builds a four-digit year span from the last two digits of this year and the next. For
        // example, 2023 gives "2324" and 2099 gives "9900". This value picks the year-specific
        // Integrations table.
        string schoolYearRange = String.Format("{0:00}{1:00}", schoolSession % 100, (schoolSession + 1) % 100);

        string selectCondition = "SELECT VendorID, VendorName, IsEnabled, IsSpecialEdEnabled, IsIDEAEventsEnabled, OauthUrl, ApiUrl, ClientKey, ClientSecret ";
        selectCondition += "FROM " + SqlTableDefinitions_Thread_Safe.GetAYearTablename("Integrations", schoolYearRange) + " ";
        // Only an enabled row for vendor 5 is read, and only the first returned row is used below.
        selectCondition += "WHERE IsEnabled=1 AND VendorID=" + 5 + ";";

        DataTable vendorData = TelmeLio.DataAccess.RunSqlQuerywithDataTable(selectCondition);

        string oauthURL = "";
        string apiURL = "";
        string clientKey = "";
        string clientSecret = "";
        bool isEnabled = false;
        bool isSpecialEdEnabled = false;
        bool isIDEAEventsEnabled = false;

        // When no enabled vendor row exists, every flag stays false, so recordType stays empty and
        // is later written as SQL NULL.
        if (vendorData.Rows.Count > 0)
        {
            apiURL = vendorData.Rows[0]["ApiUrl"].ToString();
            oauthURL = vendorData.Rows[0]["OauthUrl"].ToString();
            clientKey = vendorData.Rows[0]["ClientKey"].ToString();
            clientSecret = vendorData.Rows[0]["ClientSecret"].ToString();
            isEnabled = Convert.ToBoolean(vendorData.Rows[0]["IsEnabled"]);
            isSpecialEdEnabled = Convert.ToBoolean(vendorData.Rows[0]["IsSpecialEdEnabled"]);
            isIDEAEventsEnabled = Convert.ToBoolean(vendorData.Rows[0]["IsIDEAEventsEnabled"]);
        }

        string recordType = "";

        // The special-ed flag is checked first, so if both flags are set the record type is
        // "SSEPA". Otherwise "IDEAEvent" is used when IDEA events are enabled.
        if (isSpecialEdEnabled)
        {
            recordType = "SSEPA";
        }
        else if (isIDEAEventsEnabled)
        {
            recordType = "IDEAEvent";
        }

        // These defaults are written as-is when the student has no history rows for the year and
        // the 2016/2017 fallback below does not apply. The quoted defaults become the string '0',
        // not NULL.
        string specialEdStatus = "0";
        string iepBeginDate = null;
        string iepEndDate = null;

        string setting = "0";
        string reasonExited = "0";
        string programParticipationLevel = "0";
        string placementType = "0";
        string service = "0";
        string percentage = "0";
        string isTakingAlternateTest = "0";
        string primaryDisability = "0";

        // Reads every history row for this student and school year, joined to the year's students
        // table for the building number. The rows are ordered by the SpecialEdBeginDateSort
        // column, and the last row in that order becomes the source for the new record.
        DataTable dataStudent = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT h.AutoSequenceID " +
            ", h.RecordType " +
            ", h.SpecialEdStatus " +
            ", DATE_FORMAT(h.SpecialEdBeginDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
            ", DATE_FORMAT(h.SpecialEdBeginDate, '%Y/%c/%e') AS SpecialEdBeginDateSort " +
            ", DATE_FORMAT(h.SpecialEdEndDate, '%c/%e/%Y') AS SpecialEdEndDate " +
            ", DATE_FORMAT(h.IepBeginDate, '%c/%e/%Y') AS IepBeginDate " +
            ", DATE_FORMAT(h.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
            ", DATE_FORMAT(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            ", h.PrimaryDisability " +
            ", h.Setting " +
            ", h.ReasonExited " +
            ", h.ProgramParticipationLevel " +
            ", h.PlacementType " +
            ", h.Service " +
            ", h.Percentage " +
            ", h.IsTakingAlternateTest " +
            ", s.DbBuildingNumber " +
            " FROM " + historyTableName + " h " +
            " LEFT JOIN " + studentsTableName + " s " +
            " ON s.StuRefNum = h.StuRefNum " +
            " WHERE h.StuRefNum = " + SqlLiteral(pStuRefNum) + " " +
            " AND h.YearAsOfFall=" + schoolSession + " ORDER BY SpecialEdBeginDateSort;");
            
        // No history rows for this year: the student table's own special-ed fields are used, but
        // only when the session year is 2016 or 2017. Any other year keeps the defaults above.
        if(dataStudent.Rows.Count == 0)
        {
            if(schoolSession == 2016 || schoolSession == 2017)
            {
                DataTable dataTable16and17 = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
                "SELECT s.StudentID " +
                ", s.StuRefNum " +
                ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName " +
                ", s.IsSpecialEducation " +
                ", DATE_FORMAT(s.IepDate, '%c/%e/%Y') AS IepBeginDate " +
                ", DATE_FORMAT(s.IepEndDate, '%c/%e/%Y') AS IepEndDate " +
                ", DATE_FORMAT(s.SpecialEducationDate, '%c/%e/%Y') AS SpecialEdBeginDate " +
                ", DATE_FORMAT(s.SpecialEdExitDate, '%c/%e/%Y') AS SpecialEdEndDate " +
                ", s.EducationEnvironment " +
                ", s.IsParentPlacedPrivateCheck " +
                ", s.DbBuildingNumber " +
                " FROM " + studentsTableName + " s " +
                " WHERE s.StuRefNum = " + SqlLiteral(pStuRefNum) + ";"); 

                // Only the status and the IEP dates are taken from the student row here. Setting,
                // service and the other detail fields keep their "0" defaults.
                if(dataTable16and17.Rows.Count > 0)
                {
                    string dbBuildingNumber = dataTable16and17.Rows[0]["DbBuildingNumber"].ToString();

                    specialEdStatus = dataTable16and17.Rows[0]["IsSpecialEducation"].ToString();
                    string specialEdBeginDate = dataTable16and17.Rows[0]["SpecialEdBeginDate"].ToString().Trim();
                    string specialEdEndDate = dataTable16and17.Rows[0]["SpecialEdEndDate"].ToString().Trim();
                    iepBeginDate = dataTable16and17.Rows[0]["IepBeginDate"].ToString().Trim();
                    iepEndDate = dataTable16and17.Rows[0]["IepEndDate"].ToString().Trim();
                }
            }
        }
        else
        {
            string dbBuildingNumber = dataStudent.Rows[0]["DbBuildingNumber"].ToString();

            // The last row in the ordered result provides every value that is carried forward into
            // the new record.
            int lastRow = dataStudent.Rows.Count - 1;
            specialEdStatus = dataStudent.Rows[lastRow]["SpecialEdStatus"].ToString();
            iepBeginDate = dataStudent.Rows[lastRow]["IepBeginDate"].ToString().Trim();
            iepEndDate = dataStudent.Rows[lastRow]["IepEndDate"].ToString().Trim();
            
            setting = dataStudent.Rows[lastRow]["Setting"].ToString().Trim();
            reasonExited = dataStudent.Rows[lastRow]["ReasonExited"].ToString().Trim();
            programParticipationLevel = dataStudent.Rows[lastRow]["ProgramParticipationLevel"].ToString().Trim();
            placementType = dataStudent.Rows[lastRow]["PlacementType"].ToString().Trim();
            service = dataStudent.Rows[lastRow]["Service"].ToString().Trim();
            percentage = dataStudent.Rows[lastRow]["Percentage"].ToString().Trim();
            isTakingAlternateTest = dataStudent.Rows[lastRow]["IsTakingAlternateTest"].ToString().Trim();
            primaryDisability = dataStudent.Rows[lastRow]["PrimaryDisability"].ToString().Trim();
        }

        // An empty string, the text "null", or a real null all become the unquoted SQL keyword
        // null. Any other date is first passed through Common_thread_safe.ReformatDateForMySQL and
        // then quoted.
        if (iepBeginDate == "" || iepBeginDate == "null" || iepBeginDate == null)
        {
            iepBeginDate = "null";
        }
        else
        {
            iepBeginDate = Common_thread_safe.ReformatDateForMySQL(iepBeginDate);
            iepBeginDate = SqlLiteral(iepBeginDate);
        }

        if (iepEndDate == "" || iepEndDate == "null" || iepEndDate == null)
        {
            iepEndDate = "null";
        }
        else
        {
            iepEndDate = Common_thread_safe.ReformatDateForMySQL(iepEndDate);
            iepEndDate = SqlLiteral(iepEndDate);
        }

        // recordType can only be empty, "SSEPA" or "IDEAEvent" here, so it is wrapped in quotes
        // directly without SqlLiteral.
        if (recordType == "" || recordType == "null")
        {
            recordType = "null";
        }
        else
        {
            recordType = "'" + recordType + "'";
        }

        // Only an empty value becomes SQL NULL. A value of "0", whether it is the default or read
        // from a row, stays non-empty and is written as the quoted string '0'.
        if (primaryDisability == "") { primaryDisability = "null"; }
        else { primaryDisability = SqlLiteral(primaryDisability); }
        if (setting == "") { setting = "null"; }
        else { setting = SqlLiteral(setting); }
        if (reasonExited == "") { reasonExited = "null"; }
        else { reasonExited = SqlLiteral(reasonExited); }
        if (programParticipationLevel == "") { programParticipationLevel = "null"; }
        else { programParticipationLevel = SqlLiteral(programParticipationLevel); }
        if (placementType == "") { placementType = "null"; }
        else { placementType = SqlLiteral(placementType); }
        if (service == "") { service = "null"; }
        else { service = SqlLiteral(service); }
        if (percentage == "") { percentage = "null"; }
        else { percentage = SqlLiteral(percentage); }

        // Inserts a new history row that carries the chosen values forward. The row's
        // SpecialEdBeginDate and UpdateDate are set to the database's Now(), and its end date to
        // NULL. specialEdStatus, isTakingAlternateTest and schoolSession are placed into the
        // statement unquoted.
        TelmeLio.DataAccess.RunNonQueryTransaction(
            "INSERT INTO " + historyTableName + " " +
            "(StuRefNum, " +
            "RecordType, " +
            "SpecialEdStatus, " +
            "SpecialEdBeginDate, " +
            "SpecialEdEndDate, " +
            "IepBeginDate, " +
            "IepEndDate, " +
            "PrimaryDisability " +
            ", Setting " +
            ", ProgramParticipationLevel " +
            ", PlacementType " +
            ", Service " +
            ", Percentage " +
            ", IsTakingAlternateTest " +
            ", YearAsOfFall, " +
            "UpdateDate) " +
            "VALUES " +
            "(" + SqlLiteral(pStuRefNum) + ", " +
            recordType + ", " +
            specialEdStatus + ", " +
            "Now(), " +
            "null, " +
            iepBeginDate + ", " +
            iepEndDate + ", " +
            primaryDisability +  ", " +
            setting + ", " +
            programParticipationLevel + ", " +
            placementType + ", " +
            service + ", " +
            percentage + ", " +
            isTakingAlternateTest + ", " +
            schoolSession + ", " +
            "Now())");

        // Reloads the displayed special-ed history so the new row appears.
        LoadSpecialEdHistory();
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function occurs when a the primary disability dropdown selected index changes
    //-----------------------------------------------------------------------------------------------------------------
    protected void ddl_primary_disability_selectedIndexChanged(object sender, EventArgs e)
    {
        // The dropdown sits inside an editable RadListView item, so its NamingContainer is the
        // item whose sibling controls are looked up.
        DropDownList primary_disability = (DropDownList)sender;
        RadListViewEditableItem display_item = (RadListViewEditableItem)primary_disability.NamingContainer;
        string selected_disability = primary_disability.SelectedValue;

        ((TextBox)display_item.FindControl("txt_primary_disability_special_ed_history")).Text = selected_disability;

        // Each secondary disability whose code matches the new primary disability is unchecked and
        // disabled, so one code cannot be both primary and secondary. Every other code is
        // re-enabled, which also restores a code that was disabled for an earlier primary choice.
        foreach (RadComboBoxItem item in ((RadComboBox)display_item.FindControl("rcb_secondary_disabilities")).Items)
        {
            string disability_code = item.Value;
            if (disability_code == selected_disability)
            {
                item.Checked = false;
            }
            item.Enabled = (disability_code != selected_disability);
        }
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function occurs when the program history record is added
    //-----------------------------------------------------------------------------------------------------------------
    protected void btn_add_program_history_Click(object sender, EventArgs e)
    {
        // Inserts a default program history record under the "NE" code for this student, then
        // rebinds the list so the new record shows.
        ProgramHistory.AddDefaultStudentProgramHistoryRecord(pStuRefNum, "NE");
        DisplayProgramHistory();
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function gets the string that displays all of the service codes
    //-----------------------------------------------------------------------------------------------------------------
    protected string GetStudentTitleIServices(string stu_ref_num, string parent_auto_sequence_id)
    {
        string services_return = "";

        //LOOK UP CURRENT TITLE I SERVICES
        string student_titleI_services_table = "student_titleI_services";
        string static_programs_title_i_service_ralvobex_table = "static_programs_titleI_service_ralvobex_ne";

        // This uses the schoolSpecsYear session key, the same key used when services are saved in
        // rcb_title_I_services_ItemChecked.
        short session = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        // Services are linked to their program history row through ParentAutosequenceID. The inner
        // join drops any stored service code that has no description in the static table.
        DataTable data_table = TelmeLio.DataAccess.RunSqlQuerywithDataTable(
            "SELECT s_TI_s.ServiceCode, sst.ServiceDescription " +
            " FROM " + student_titleI_services_table + " s_TI_s " +
            " JOIN " + static_programs_title_i_service_ralvobex_table + " sst " +
            " ON s_TI_s.ServiceCode = sst.ServiceCode " +
            " WHERE s_TI_s.YearAsOfFall = " + session + " " +
            " AND s_TI_s.StuRefNum = " + SqlLiteral(stu_ref_num) + " " +
            " AND s_TI_s.ParentAutosequenceID = " + SqlLiteral(parent_auto_sequence_id) + ";");

        for (int x = 0; x < data_table.Rows.Count; x++)
        {
            string service_description = data_table.Rows[x]["ServiceDescription"].ToString();

            services_return += (service_description + ";");
        }

        // Removes the trailing separator. For example, "Reading;Math;" becomes "Reading;Math". An
        // empty string is left unchanged.
        if (services_return.Length > 0)
        {
            services_return = services_return.Substring(0, services_return.Length - 1);
        }

        return services_return;
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function pulls up program history data
    //-----------------------------------------------------------------------------------------------------------------
    protected void DisplayProgramHistory()
    {
        // The program history year comes from currentSQLYear, not schoolSpecsYear. ToString on a
        // missing session value throws a NullReferenceException.
        string session = HttpContext.Current.Session["currentSQLYear"].ToString();

        DataTable data_table = new DataTable();
        data_table = ProgramHistory.GetAllRecordsForStudent(session, pStuRefNum, "NE", sensitive_Privs);

        for (int x = 0; x < data_table.Rows.Count; x++)
        {
            string program_code = data_table.Rows[x]["ProgramCode"].ToString();
            string auto_sequence_id = data_table.Rows[x]["AutoSequenceID"].ToString();

            // Only rows with program code "54" get their TitleI_Services column filled. This
            // assumes the table returned by ProgramHistory.GetAllRecordsForStudent includes that
            // column.
            if(program_code == "54")
            {
                //TITLE I SERVICES
                data_table.Rows[x]["TitleI_Services"] = GetStudentTitleIServices(pStuRefNum, auto_sequence_id);
            }
        }

        rlv_program_history.DataSource = data_table;
        rlv_program_history.DataBind();
        // Clearing EditIndexes takes every item out of edit mode. That is why the Edit command
        // calls this method first and then sets its own item to edit.
        rlv_program_history.EditIndexes.Clear();
        rlv_program_history.Rebind();

        // The header is shown highlighted when the student has at least one program history
        // record. Otherwise the style is cleared and plain text is shown.
        if (data_table.Rows.Count > 0)
        {
            div_program_history_header.InnerHtml = "<span style='background:#f2d671'>ProgHist</span>";
        }
        else
        {
            div_program_history_header.Style.Clear();
            div_program_history_header.InnerHtml = "ProgHist";
        }

        //CHECK PRIVILEGES IF VIEW
        if (stateRpt_Privs == 2)
        {
            foreach (RadListViewDataItem list_item in rlv_program_history.Items)
            {
                list_item.FindControl("btnEdit").Visible = false;
                list_item.FindControl("btnDelete").Visible = false;
            }
        }

        foreach (RadListViewItem list_item in rlv_program_history.Items)
        {
            // Read-only items take their program code from txt_program. Each field pair (heading
            // plus value) is shown only for the program codes tested on its line.
            if (list_item.IsInEditMode == false)
            {
                string program_code = ((TextBox)list_item.FindControl("txt_program")).Text;

                bool display_reason_exited = true;
                // Reason exited is hidden for the codes LM, BSS, BSG, N and IRIP, and shown for
                // every other code.
                if(program_code == "LM" || program_code == "BSS" || program_code == "BSG" || program_code == "N" || program_code == "IRIP") { display_reason_exited = false; }

                ((Label)list_item.FindControl("lbl_Head_reason_exited")).Visible = display_reason_exited;
                ((Label)list_item.FindControl("lbl_program_reason_exited")).Visible = display_reason_exited;

                ((Label)list_item.FindControl("lbl_Head_early_learning_setting")).Visible = (program_code == "14" || program_code == "44" || program_code == "2020_14" || program_code == "2020_44");
                ((Label)list_item.FindControl("lbl_early_learning_setting")).Visible = (program_code == "14" || program_code == "44" || program_code == "2020_14" || program_code == "2020_44");

                ((Label)list_item.FindControl("lbl_Head_title_I_service")).Visible = (program_code == "54");
                ((Label)list_item.FindControl("lbl_title_I_service")).Visible = (program_code == "54");

                ((Label)list_item.FindControl("lbl_Head_title_I_participant")).Visible = (program_code == "54");
                ((Label)list_item.FindControl("lbl_title_I_participant")).Visible = (program_code == "54");

                ((CheckBox)list_item.FindControl("cb_Head_unaccompanied_youth")).Visible = (program_code == "99");
                ((Label)list_item.FindControl("lbl_Head_unaccompanied_youth")).Visible = (program_code == "99");

                ((Label)list_item.FindControl("lbl_Head_primary_night_time_residence")).Visible = (program_code == "99");
                ((Label)list_item.FindControl("lbl_primary_night_time_residence")).Visible = (program_code == "99");

                ((Label)list_item.FindControl("lbl_Head_learning_modality")).Visible = (program_code == "LM");
                ((Label)list_item.FindControl("lbl_learning_modality")).Visible = (program_code == "LM");

                ((Label)list_item.FindControl("lbl_Head_rule_18_location")).Visible = (program_code == "37");
                ((Label)list_item.FindControl("lbl_rule_18_location")).Visible = (program_code == "37");

                ((Label)list_item.FindControl("lbl_Head_primary_program")).Visible = (program_code == "6");
                ((CheckBox)list_item.FindControl("cb_Head_primary_program")).Visible = (program_code == "6");

                ((Label)list_item.FindControl("lbl_Head_program_completion")).Visible = (program_code == "6");
                ((CheckBox)list_item.FindControl("cb_Head_program_completion")).Visible = (program_code == "6");

                ((Label)list_item.FindControl("lbl_Head_career_pathway")).Visible = (program_code == "6");
                ((Label)list_item.FindControl("lbl_career_pathway")).Visible = (program_code == "6");

                ((Label)list_item.FindControl("lbl_Head_tech_skill_attainment")).Visible = (program_code == "6");
                ((Label)list_item.FindControl("lbl_tech_skill_attainment")).Visible = (program_code == "6");

                ((Label)list_item.FindControl("lbl_Head_program_participation_level")).Visible = (program_code == "6");
                ((Label)list_item.FindControl("lbl_program_participation_level")).Visible = (program_code == "6");

                ((Label)list_item.FindControl("lbl_biliteracy_language_label")).Visible = (program_code == "BSS" || program_code == "BSG");
                ((Label)list_item.FindControl("lbl_lbl_biliteracy_language")).Visible = (program_code == "BSS" || program_code == "BSG");
            }
            else
            {
                // Edit-mode items read txt_edit_program, which ddl_program_selectedIndexChanged
                // keeps in step with the program dropdown. The edit controls follow the same code
                // rules as the read-only ones.
                string program_code_edit = ((TextBox)list_item.FindControl("txt_edit_program")).Text;

                bool display_reason_exited = true;
                if (program_code_edit == "LM" || program_code_edit == "BSS" || program_code_edit == "BSG" || program_code_edit == "N" || program_code_edit == "IRIP") { display_reason_exited = false; }

                ((Label)list_item.FindControl("lbl_Head_Edit_reason_exited")).Visible = display_reason_exited;
                ((DropDownList)list_item.FindControl("ddl_program_reason_exited")).Visible = display_reason_exited;

                ((Label)list_item.FindControl("lbl_Head_Edit_early_learning_setting")).Visible = (program_code_edit == "14" || program_code_edit == "44" || program_code_edit == "2020_14" || program_code_edit == "2020_44");
                ((DropDownList)list_item.FindControl("ddl_early_learning_setting")).Visible = (program_code_edit == "14" || program_code_edit == "44" || program_code_edit == "2020_14" || program_code_edit == "2020_44");

                ((Label)list_item.FindControl("lbl_Head_Edit_title_I_service")).Visible = (program_code_edit == "54");
                ((DropDownList)list_item.FindControl("ddl_title_I_service")).Visible = (program_code_edit == "54");

                ((Label)list_item.FindControl("lbl_Head_Edit_title_I_participant")).Visible = (program_code_edit == "54");
                ((DropDownList)list_item.FindControl("ddl_title_I_participant")).Visible = (program_code_edit == "54");

                ((CheckBox)list_item.FindControl("cb_unaccompanied_youth")).Visible = (program_code_edit == "99");
                ((Label)list_item.FindControl("lbl_Head_Edit_unaccompanied_youth")).Visible = (program_code_edit == "99");

                ((Label)list_item.FindControl("lbl_Head_Edit_primary_night_time_residence")).Visible = (program_code_edit == "99");
                ((DropDownList)list_item.FindControl("ddl_primary_night_time_residence")).Visible = (program_code_edit == "99");

                ((Label)list_item.FindControl("lbl_Head_Edit_learning_modality")).Visible = (program_code_edit == "LM");
                ((DropDownList)list_item.FindControl("ddl_learning_modality")).Visible = (program_code_edit == "LM");

                ((Label)list_item.FindControl("lbl_Head_Edit_rule_18_location")).Visible = (program_code_edit == "37");
                ((DropDownList)list_item.FindControl("ddl_rule_18_location")).Visible = (program_code_edit == "37");

                ((Label)list_item.FindControl("lbl_Head_Edit_primary_program")).Visible = (program_code_edit == "6");
                ((CheckBox)list_item.FindControl("cb_primary_program")).Visible = (program_code_edit == "6");

                ((Label)list_item.FindControl("lbl_Head_Edit_program_completion")).Visible = (program_code_edit == "6");
                ((CheckBox)list_item.FindControl("cb_program_completion")).Visible = (program_code_edit == "6");

                ((Label)list_item.FindControl("lbl_Head_Edit_career_pathway")).Visible = (program_code_edit == "6");
                ((DropDownList)list_item.FindControl("ddl_career_pathway")).Visible = (program_code_edit == "6");

                ((Label)list_item.FindControl("lbl_Head_Edit_tech_skill_attainment")).Visible = (program_code_edit == "6");
                ((DropDownList)list_item.FindControl("ddl_tech_skill_attainment")).Visible = (program_code_edit == "6");

                ((Label)list_item.FindControl("lbl_Head_Edit_program_participation_level")).Visible = (program_code_edit == "6");
                ((DropDownList)list_item.FindControl("ddl_program_participation_level")).Visible = (program_code_edit == "6");

                ((Label)list_item.FindControl("lbl_biliteracy_seal")).Visible = (program_code_edit == "BSS" || program_code_edit == "BSG");
                ((RadComboBox)list_item.FindControl("wc_biliteracy_seal")).Visible = (program_code_edit == "BSS" || program_code_edit == "BSG");
                ((RadComboBox)list_item.FindControl("wc_biliteracy_seal")).SelectedValue = data_table.Rows[0]["Language"].ToString();
            }
        }

        // Refreshes the update panel so a partial postback shows the rebound list.
        update_panel_program_history.Update();
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function occurs when a title i services check box is checked
    //-----------------------------------------------------------------------------------------------------------------
    protected void rcb_title_I_services_ItemChecked(object sender, EventArgs e)
    {
        RadComboBox rcb = (RadComboBox)sender;
        // The combo box's direct Parent is cast to the list item. lbl_SequenceID in that item
        // holds the program history row ID that stored services are keyed by.
        RadListViewItem myListViewItem = (RadListViewItem)rcb.Parent;

        string parent_auto_sequence_id = ((Label)myListViewItem.FindControl("lbl_SequenceID")).Text;

        short session = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string student_titleI_services_table = "student_titleI_services";

        // The row's stored services are replaced rather than merged. All existing services for
        // this student, year and parent row are deleted, then one row is inserted for each checked
        // item. Unchecking every item therefore leaves no services.
        TelmeLio.DataAccess.RunNonQueryTransaction(
                "DELETE FROM " + student_titleI_services_table +
                " WHERE YearAsOfFall = " + session + 
                " AND StuRefNum = " + SqlLiteral(pStuRefNum) +
                " AND ParentAutosequenceID = " + SqlLiteral(parent_auto_sequence_id) + ";");

        foreach (RadComboBoxItem item in rcb.Items)
        {
            string service_code = item.Value.Trim();
            // Items with a value of "0" or an empty value are skipped even when checked. Each
            // insert is sent as its own RunNonQueryTransaction call.
            if (service_code != "0" && service_code != "" && item.Checked == true)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction(
                    "INSERT INTO " + student_titleI_services_table + " " +
                    "(YearAsOfFall, StuRefNum, ParentAutosequenceID, ServiceCode) " +
                    "VALUES " +
                    "(" + session + ", " + SqlLiteral(pStuRefNum) + ", " + SqlLiteral(parent_auto_sequence_id) + ", " + SqlLiteral(service_code) + ");");

            }
        }
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function occurs when the edit program dropdown selected index changes
    //-----------------------------------------------------------------------------------------------------------------
    protected void ddl_program_selectedIndexChanged(Object sender, EventArgs e)
    {
        DropDownList ddl = (DropDownList)sender;
        RadListViewEditableItem ListViewItem = (RadListViewEditableItem)ddl.NamingContainer;

        // Copies the chosen code into txt_edit_program, which DisplayProgramHistory reads to
        // decide which edit fields to show.
        string program_code = ddl.SelectedValue;

        ((TextBox)ListViewItem.FindControl("txt_edit_program")).Text = program_code;
    }

    //-----------------------------------------------------------------------------------------------------------------
    // This function is called when the listview item is in edit/delete mode
    //-----------------------------------------------------------------------------------------------------------------
    protected void rlv_program_history_ItemCommand(object sender, RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // DisplayProgramHistory clears all edit indexes, so this item is put into edit mode
            // afterwards and the list is rebound to render its edit template.
            DisplayProgramHistory();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_program_history.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            // Delete and Update pass the list item to their row handlers, which receive the item
            // itself rather than a key.
            RadListViewDataItem item = (RadListViewDataItem)e.ListViewItem;

            //PERFORM THE DELETE
            rlv_program_history_RowDelete(item);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem item = (RadListViewEditableItem)e.ListViewItem;

            //PERFORM THE UPDATE
            rlv_program_history_RowUpdating(item);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel rebinds through DisplayProgramHistory, which clears edit mode without saving
            // anything.
            DisplayProgramHistory();
        }
    }
}
