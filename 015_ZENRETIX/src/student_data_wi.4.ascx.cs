/*
 * Handles postbacks for the contact and enrollment parts of a student record control. The contact
 * handlers read the current family number from lbl_contact_family_number and use it to find that
 * family's row in dt_ContactTable. Each one writes the changed value into that row, sets IsDirty
 * and assigns the table back to SessionContactTable, so later postbacks see the edits.
 * LoadEnrollment queries the student's enrollment history for the session school year and binds it
 * to rlv_Enrollment. It then hides the edit and delete buttons depending on day setup, an import
 * preference, the RalvoBex profile and stateRpt_Privs. rlv_Enrollment_ItemCommand routes list
 * commands, reloading through LoadEnrollment where the list needs a fresh bind.
 */
using Ionic.Zip;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Telerik.Web;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using System.ServiceProcess;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    /// <summary>
    /// Applies the chosen contact type to the checkboxes, the placeholders and the family's row in
    /// dt_ContactTable. Type "1" turns on reports, mailings, lives-with and guardian and enables
    /// every checkbox. Type "2" only enables lives-with and legal guardian, leaving all of them
    /// unchecked. Any other type disables and clears every checkbox. Lunch and fees always start
    /// unchecked here.
    /// </summary>
    protected void ddl_contact_type_OnSelectedIndexChanged(object sender, EventArgs e)
    {
        // An empty label falls back to family 1, while non-numeric label text makes
        // Convert.ToInt32 throw.
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string type = ddl_contact_type.SelectedValue;
        string descr = ddl_contact_type.SelectedItem.Text;
        bool reports = false;
        bool mailings = false;
        bool live = false;
        bool guardian = false;
        bool lunch = false;
        bool fees = false;

        if (type == "1")
        {
            reports = true;
            mailings = true;
            live = true;
            guardian = true;

            cb_in_mailings.Enabled = true;
            cb_in_reports.Enabled = true;
            cb_lives_with.Enabled = true;
            cb_legal_guardian.Enabled = true;
            cb_lunch_access.Enabled = true;
            cb_fees_access.Enabled = true;

            ph_primary_only.Visible = true;
            ph_primary_and_secondary_only.Visible = true;
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
        }
        else
        {
            cb_in_mailings.Enabled = false;
            cb_in_reports.Enabled = false;
            // Type "2" can still set lives-with and guardian by hand, through the checkbox
            // handlers below, even though this handler leaves them unchecked.
            cb_lives_with.Enabled = (type == "2");
            cb_legal_guardian.Enabled = (type == "2");
            cb_lunch_access.Enabled = false;
            cb_fees_access.Enabled = false;

            cb_in_mailings.Checked = false;
            cb_in_reports.Checked = false;
            cb_lives_with.Checked = false;
            cb_legal_guardian.Checked = false;
            cb_lunch_access.Checked = false;
            cb_fees_access.Checked = false;

            ph_primary_only.Visible = false;
            ph_primary_and_secondary_only.Visible = (type == "2");
            ph_primary_no_lunch.Visible = false;
            ph_primary_no_fee.Visible = false;
        }

        // These lines set the final checkbox state from the local flags, so the clears in the else
        // branch end up with the same false values.
        cb_in_mailings.Checked = mailings;
        cb_in_reports.Checked = reports;
        cb_lives_with.Checked = live;
        cb_legal_guardian.Checked = guardian;
        cb_lunch_access.Checked = lunch;
        cb_fees_access.Checked = fees;

        string filter = "FamilyNumber = " + family_number.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        // A row for the family number must already exist, because index 0 is read without checking
        // the count. An empty FamRefNum skips every row update below, but the two calls at the end
        // still run.
        string famRefNum = foundRows[0]["FamRefNum"].ToString();

        if (famRefNum != "")
        {
            if (type == "1")
            {
                // If this is a Primary contact, get the family reference number and check
                // to see if the family has a PRIMARY LUNCH CONTACT, if not display it.
                if (PrimaryContactIsLunchContact(famRefNum))
                {
                    ph_primary_no_lunch.Visible = false;
                }
                else
                {
                    ph_primary_no_lunch.Visible = true;
                }

                // If this is a Primary contact, get the family reference number and check to see
                // if the family has a PRIMARY FEES CONTACT, if not display it.
                if (PrimaryContactIsFeeContact(famRefNum))
                {
                    ph_primary_no_fee.Visible = false;
                }
                else
                {
                    ph_primary_no_fee.Visible = true;
                }

                // Check to see if the family already has a Primary contact
                if (TalveLia.Contact.CheckForDuplicatePrimaryContacts(famRefNum, dt_ContactTable))
                {
                    // Alert the user that they have selected a family with a Primary contact already defined.
                    ScriptManager.RegisterStartupScript(update_panel_contact, this.GetType(), "duplicateContact",
                        "<script language='javascript'>alert('The selected contact is already a Primary contact to this student.'); </script>", false);

                    // Reset the record type back to OTHER.
                    ddl_contact_type.SelectedValue = "6";

                    // The type and description are read again after the reset to "6", so the row
                    // update and SetSiblingDisplay record the reset type instead of "1".
                    type = ddl_contact_type.SelectedValue;
                    descr = ddl_contact_type.SelectedItem.Text;
                    // Reports, mailings, lunch and fees are cleared so the row written below
                    // matches the unchecked, disabled checkboxes.
                    reports = false;
                    mailings = false;
                    lunch = false;
                    fees = false;

                    cb_in_mailings.Enabled = false;
                    cb_in_reports.Enabled = false;
                    cb_lives_with.Enabled = false;
                    cb_legal_guardian.Enabled = false;
                    cb_lunch_access.Enabled = false;
                    cb_fees_access.Enabled = false;

                    cb_in_mailings.Checked = false;
                    cb_in_reports.Checked = false;
                    cb_lives_with.Checked = false;
                    cb_legal_guardian.Checked = false;
                    cb_lunch_access.Checked = false;
                    cb_fees_access.Checked = false;

                    ph_primary_only.Visible = false;
                    ph_primary_and_secondary_only.Visible = false;
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;
                }
            }

            // The index of the chosen contact type is used to copy both its text and its value
            // onto the item currently selected in ddl_contact.
            int idx = ddl_contact_type.SelectedIndex;
            string text = txt_contact_description.Text;

            // Always start with the record type - then concatenate - set the value to the contact type and family number.
            if (text == "")
            {
                // With no description, the contact item shows only the type text. With a
                // description, it shows the type text, then " - ", then the description text.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[idx].Text;
            }
            else
            {
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[idx].Text + " - " + text;
            }

            ddl_contact.Items[ddl_contact.SelectedIndex].Value = ddl_contact_type.Items[idx].Value + "x" + family_number.ToString();

            // Set the records accordingly in the data table.
            foundRows[0]["IsIncludeInReports"] = reports;
            foundRows[0]["IsIncludeInMailings"] = mailings;
            foundRows[0]["IsLivesWith"] = live;
            foundRows[0]["IsLegalGuardian"] = guardian;
            foundRows[0]["HasLunchAccess"] = lunch;
            foundRows[0]["HasFeesAccess"] = fees;
            foundRows[0]["RecordType"] = type;
            foundRows[0]["RecordTypeDescription"] = descr;
            foundRows[0]["RecordTypePlusFamilyNumber"] = type + "x" + family_number.ToString();
            if (text == "")
            {
                // An empty description is stored as DBNull here. The text-change handler below
                // stores the empty string as it is.
                foundRows[0]["Description"] = DBNull.Value;
            }
            else
            {
                foundRows[0]["Description"] = text;
            }
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;

            // Assigning the table back keeps the edited row for the next postback.
            SessionContactTable = dt_ContactTable;
        }

        // These two calls run even when FamRefNum is empty, and they get the type as it stands
        // after any reset to "6".
        CheckForExistingContactTypes();
        SetSiblingDisplay(famRefNum, type);
    }

    /// <summary>
    /// Each checkbox handler from here follows the same pattern: find the family's row, copy one
    /// checkbox into one column and mark the row dirty.
    /// </summary>
    protected void cb_in_mailings_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + family_number.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        // When no row matches, nothing is changed, but the table is still assigned back below.
        if (foundRows.Length > 0)
        {
            // Set the mailings flag.
            foundRows[0]["IsIncludeInMailings"] = cb_in_mailings.Checked;
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Copies cb_lives_with into IsLivesWith for the current family's row.
    /// </summary>
    protected void cb_lives_with_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + family_number.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        if (foundRows.Length > 0)
        {
            // Set the lives with flag.
            foundRows[0]["IsLivesWith"] = cb_lives_with.Checked;
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;
        }

        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Copies cb_legal_guardian into IsLegalGuardian for the current family's row.
    /// </summary>
    protected void cb_legal_guardian_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + family_number.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        if (foundRows.Length > 0)
        {
            // Set the legal guardian flag.
            foundRows[0]["IsLegalGuardian"] = cb_legal_guardian.Checked;
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;
        }

        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Copies cb_in_reports into IsIncludeInReports for the current family's row.
    /// </summary>
    protected void cb_in_reports_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + family_number.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        if (foundRows.Length > 0)
        {
            // Set the reports flag.
            foundRows[0]["IsIncludeInReports"] = cb_in_reports.Checked;
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Copies cb_lunch_access into HasLunchAccess. The contact-type handler always resets this
    /// column to false, so this checkbox is the only place in these handlers that can set it true.
    /// </summary>
    protected void cb_lunch_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int family_number = 1;
        if (lbl_contact_family_number.Text != "")
        {
            family_number = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + family_number.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        if (foundRows.Length > 0)
        {
            // Set the lunch access flag.
            foundRows[0]["HasLunchAccess"] = cb_lunch_access.Checked;
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Copies cb_fees_access into HasFeesAccess. As with lunch access, the contact-type handler
    /// resets it to false on every type change.
    /// </summary>
    protected void cb_fees_access_OnCheckedChanged(object sender, EventArgs e)
    {
        int famNo = 1;
        if (lbl_contact_family_number.Text != "")
        {
            famNo = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + famNo.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);
        if (foundRows.Length > 0)
        {
            // Set the fees access flag.
            foundRows[0]["HasFeesAccess"] = cb_fees_access.Checked;
            // Finally set it to dirty
            foundRows[0]["IsDirty"] = true;
        }
        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Stores the typed description directly in the row. Unlike the checkbox handlers, it reads row
    /// 0 without checking the count, so a matching row must exist.
    /// </summary>
    protected void txt_contact_description_OnTextChanged(object sender, EventArgs e)
    {
        int famNo = 1;
        if (lbl_contact_family_number.Text != "")
        {
            famNo = Convert.ToInt32(lbl_contact_family_number.Text);
        }

        string filter = "FamilyNumber = " + famNo.ToString();
        DataRow[] foundRows = dt_ContactTable.Select(filter);

        // The description is saved without rebuilding the ddl_contact item text. That text only
        // picks up the description on the next contact-type change.
        foundRows[0]["Description"] = txt_contact_description.Text;
        // Finally set it to dirty
        foundRows[0]["IsDirty"] = true;

        SessionContactTable = dt_ContactTable;
    }

    /// <summary>
    /// Binds both advisor dropdowns to the same advisor table for the building, using Teacher as
    /// the displayed text and TeacherNumber as the value.
    /// </summary>
    protected void LoadAdvisors(int building_number)
    {
        DataTable dt_Advisors = NorleTro.Student.LoadAdvisors(building_number);

        ddl_advisor.DataTextField = "Teacher";
        ddl_advisor.DataValueField = "TeacherNumber";
        ddl_advisor.DataSource = dt_Advisors;
        ddl_advisor.DataBind();

        ddl_advisor2.DataTextField = "Teacher";
        ddl_advisor2.DataValueField = "TeacherNumber";
        ddl_advisor2.DataSource = dt_Advisors;
        ddl_advisor2.DataBind();
    }

    protected void LoadEnrollment()
    {
        string EnrollmentHistory_WI = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        string static_RalvoBex_schools = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_schools");
        string static_RalvoBex_LEAs = SqlTableDefinitions.GetAYearTablename("static_RalvoBex_LEAs");
        string static_enrollmenttypes_ralvobex_wi = "static_enrollmenttypes_ralvobex_wi";

        // A missing session value converts to 0, so both years are then derived from 0.
        Int16 thisSchoolYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        Int16 nextSchoolYear = (Int16)(thisSchoolYear + 1);

        long stuRefNum;
        // If pStuRefNum does not parse, stuRefNum stays 0 and the query filters on StuRefNum = 0.
        long.TryParse(pStuRefNum, out stuRefNum);

        // MySQL DATE_FORMAT with %c/%e/%Y gives dates without leading zeros, for example 9/5/2024.
        // IFNULL turns a missing expected transfer organization or school into '0'. Rows come back
        // in SequenceID order.
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT "
            + $"e.SequenceID , e.DbBuildingNumber , e.EntryCode , x1.AddCodeDesc AS EnrollmentEntryCodeDescription , e.ExitCode , x2.DropCodeDesc AS EnrollmentExitCodeDescription , "
            + $"DATE_FORMAT(e.EntryDate, '%c/%e/%Y') AS EntryDate , DATE_FORMAT(e.ExitDate, '%c/%e/%Y') AS ExitDate , "
            + $"DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate , e.EnrollmentType , et.EnrollmentTypeDescription , "
            + $"e.IsRepeatGrade , e.NextYearGrade , e.IsCompletedSchoolTerm , e.IsPrivateSchoolChoiceParticipant , e.IsCalculatedAttendance , "
            + $"e.ActualDaysAttendance , e.PossibleDaysAttendance , e.IsCalculatedTFS , e.OverrideTFS , e.IsCalculatedOCT1 , e.OverrideOCT1 , "
            + $"IFNULL(e.ExpectedTransferEducationOrganization,'0') AS ExpectedTransferEducationOrganization , edorg.NameOfInstitution as ExpectedTransferEducationOrganizationName, "
            + $"IFNULL(e.ExpectedTransferSchool,'0') AS ExpectedTransferSchool , school.NameOfInstitution as ExpectedTransferSchoolName, "
            + $"e.IsCalculatedMembershipTFS, e.OverrideMembershipTFS , e.IsCalculatedMembershipSFJ , e.OverrideMembershipSFJ , "
            + $"e.IsCalculatedMembershipFFM , e.OverrideMembershipFFM , e.ResidencyStatus , e.FTE , e.partTimeInstructionalMinutes , e.IncludeInSR "
            + $" FROM {EnrollmentHistory_WI} e "
            + $" LEFT JOIN {static_enrollment_entry_codes_table_name} x1 ON e.EntryCode = x1.AddCode "
            + $" LEFT JOIN {static_enrollment_exit_codes_table_name} x2 ON e.ExitCode = x2.DropCode "
            + $" LEFT JOIN {static_RalvoBex_schools} school ON school.schoolID=e.ExpectedTransferSchool "
            + $" LEFT JOIN {static_RalvoBex_LEAs} edorg ON edorg.LEA_ID=e.ExpectedTransferEducationOrganization "
            + $" LEFT JOIN {static_enrollmenttypes_ralvobex_wi} et ON et.EnrollmentTypeCode=e.EnrollmentType"
            + $" WHERE StuRefNum = {stuRefNum} ORDER BY e.SequenceID ASC;");

        rlv_Enrollment.DataSource = dt;
        rlv_Enrollment.DataBind();
        // Clearing EditIndexes before rebinding makes sure no item stays in edit mode after a
        // reload.
        rlv_Enrollment.EditIndexes.Clear();
        rlv_Enrollment.Rebind();

        // The header gets a highlighted span only when history rows exist. Otherwise its style is
        // cleared and it shows plain text.
        if (dt.Rows.Count > 0)
        {
            div_enrollment_history_header.InnerHtml = "<span style='background:#f2d671'>Enrollment</span>";
        }
        else
        {
            div_enrollment_history_header.Style.Clear();
            div_enrollment_history_header.InnerHtml = "Enrollment";
        }

        // Editing stays allowed for school years before 2024. From 2024 on, it depends on whether
        // the import_enrollment_history_prior_year preference for the next year is non-empty.
        bool editAllowed = true;

        // This one connection object is passed to the preference lookup, the profile lookup and
        // the prior-year data check below.
        MySqlConnection connection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());

        // check for edit privileges with import_enrollment_history_prior_year flag
        string import_enrollment_history_prior_year = "";

        if (thisSchoolYear >= 2024)
        {
            import_enrollment_history_prior_year = GalmeNia.Common_thread_safe.LoadKeyValueFromPreference(nextSchoolYear, -1, "import_enrollment_history_prior_year", "", connection, ref import_enrollment_history_prior_year);

            if (!string.IsNullOrEmpty(import_enrollment_history_prior_year))
            {
                editAllowed = true;
            }
            else
            {
                editAllowed = false;
            }
        }

        // The prefix is the two-digit current year followed by the two-digit next year, so 2024
        // gives "2425" and 2099 gives "9900".
        string schoolYearPrefix = string.Format("{0:00}{1:00}", thisSchoolYear % 100, (thisSchoolYear + 1) % 100);
        string ralvoBexProfile = GalmeNia.Common_thread_safe.GetWisconsinRalvoBexProfile(connection, schoolYearPrefix);

        // Across every branch below, lbl_days_not_set always ends up visible exactly when days are
        // not set.
        bool daysSet = checkDaysSet();
        lbl_days_not_set.Visible = !daysSet;

        if (!daysSet || !editAllowed)
        {
            // If we don't have days set, then display that text
            // And if we don't have permissions to edit
            if (daysSet)
            {
                lbl_days_not_set.Visible = false;
            }
            else
            {
                lbl_days_not_set.Visible = true;
            }

            // Without days set, edit and delete are hidden on every row, whatever the other
            // conditions are.
            if (!daysSet)
            {
                foreach (Telerik.Web.UI.RadListViewDataItem rowItem in rlv_Enrollment.Items)
                {
                    rowItem.FindControl("btnEdit").Visible = false;
                    rowItem.FindControl("btnDelete").Visible = false;
                }
            }
            else if (daysSet && thisSchoolYear >= 2024 && DateTime.Today < new DateTime(thisSchoolYear, 10, 15) && !editAllowed && ralvoBexProfile == "Choice")
            {
                // When days are set, the buttons are hidden only if all of these hold: the year is
                // 2024 or later, today is before October 15 of that year, editing is not allowed,
                // and the profile is "Choice".
                foreach (Telerik.Web.UI.RadListViewDataItem rowItem in rlv_Enrollment.Items)
                {
                    rowItem.FindControl("btnEdit").Visible = false;
                    rowItem.FindControl("btnDelete").Visible = false;
                }
            }
        }
        else
        {
            lbl_days_not_set.Visible = false;
        }

        // This check runs after the ones above, so privilege level 2 hides the buttons even when
        // those checks left them visible.
        if (stateRpt_Privs == 2)
        {
            // Is a state reporting user, cannot make any changes - no matter what.
            foreach (Telerik.Web.UI.RadListViewDataItem rowItem in rlv_Enrollment.Items)
            {
                rowItem.FindControl("btnEdit").Visible = false;
                rowItem.FindControl("btnDelete").Visible = false;
            }
        }
        
        Int16 prevSchoolYear = Convert.ToInt16(thisSchoolYear - 1);
        // The notice appears for 2024 or later when editing is not allowed, the profile is
        // "Choice" and the previous year's data exists.
        if (thisSchoolYear >= 2024 && !editAllowed && ralvoBexProfile == "Choice" && SqlGenericFunctions_thread_safe.DoesSchoolYearDataExist(prevSchoolYear, connection))
        {
            lbl_import_not_run.Visible = true;
        }

        // A non-negative value marks the item at that index in red. The value has to be numeric
        // and a valid index into the bound items.
        int newIndex = Convert.ToInt32(hdn_concurrency_enrollment.Value);

        if (newIndex >= 0)
        {
            HtmlTable clsTable = (HtmlTable)rlv_Enrollment.Items[newIndex].FindControl("EnrollMainTable");
            clsTable.Style.Add("background-color", "red");
        }

        // If any row has an exit code that is neither empty nor "0", cb_attendance is disabled and
        // given a tooltip. Rows whose codes are all "0" or empty leave it enabled with an empty
        // tooltip.
        bool studentDroppedAgain = false;
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            string EnrolleExitCode = dt.Rows[i]["ExitCode"].ToString();

            if (EnrolleExitCode != "0" && !string.IsNullOrEmpty(EnrolleExitCode))
            {
                studentDroppedAgain = true;
            }
        }

        cb_attendance.Enabled = studentDroppedAgain ? false : true;
        cb_attendance.ToolTip = studentDroppedAgain ? "Attendance flag is disabled whenever a student was dropped but attended at some point during the school year" : "";

        // Refreshing the update panel sends these changes to the browser during an asynchronous
        // postback.
        update_panel_enrollment.Update();
    }

    /// <summary>
    /// Routes the list's commands by name. Edit and Cancel reload through LoadEnrollment, while
    /// Delete and Update pass the item to the row methods.
    /// </summary>
    protected void rlv_Enrollment_ItemCommand(object sender, Telerik.Web.UI.RadListViewCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // The reload clears EditIndexes first, so setting Edit afterwards leaves only the
            // clicked item in edit mode. Reversing this order would cancel the edit.
            LoadEnrollment();
            ((RadListViewDataItem)e.ListViewItem).Edit = true;
            rlv_Enrollment.Rebind();
        }
        else if (e.CommandName.ToString().Equals("Delete"))
        {
            RadListViewDataItem dataItem = (RadListViewDataItem)e.ListViewItem;
            rlv_enrollment_RowDelete(dataItem);
        }
        else if (e.CommandName.ToString().Equals("Update"))
        {
            RadListViewEditableItem dataItem = (RadListViewEditableItem)e.ListViewItem;
            rlv_enrollment_RowUpdating(dataItem);
        }
        else if (e.CommandName.ToString().Equals("Cancel"))
        {
            // Cancel needs only the reload, because LoadEnrollment clears the edit indexes and
            // rebinds the list.
            LoadEnrollment();
        }
    }
}
