/*
 * Saves one edited enrollment-history row from a Telerik list view back to a MySQL table. It reads
 * each edit control in the row and turns it into a SQL literal, either quoted and escaped or NULL.
 * It then loads the school's reference dates and checks whether the enrollment spans each one. If
 * it does not, the matching "calculated" flag is forced on and its override is cleared. Before
 * writing, it compares the row's saved update stamp with the database copy. On a match it runs the
 * UPDATE and may queue a SIF event; otherwise it alerts the user and records the row index in
 * hdn_concurrency_enrollment. Either way the list is reloaded through LoadEnrollment.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;
using MySql.Data.MySqlClient;
using PrireTia;  

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    protected void rlv_enrollment_RowUpdating(RadListViewEditableItem row)
    {
        string log_history_table = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        // The session must hold a CurrentUserSettings object; if it is missing, the cast yields
        // null and reading UserName throws before anything is saved.
        string strUsername = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        long index = row.DataItemIndex;
        // "-1" means no row is in conflict; only the mismatch branch at the end replaces it with
        // this row's index, so a successful save always leaves it at "-1".
        hdn_concurrency_enrollment.Value = "-1";

        string strSeqId = ((Label)row.FindControl("lbl_SequenceID")).Text;
        bool in_sr = ((CheckBox)row.FindControl("cb_edit_include_in_sr")).Checked;
        string building_num = ((DropDownList)row.FindControl("ddl_zenretix_building_marss")).SelectedValue;
        TextBox textbox_entry_date;
        textbox_entry_date = (TextBox)row.FindControl("txt_entry_date");
        string entry_date = textbox_entry_date.Text;
        // A non-empty date is reformatted for MySQL, escaped and quoted; if the reformat returns
        // null, the ?? turns it into an empty quoted literal. Blank text becomes the unquoted
        // keyword NULL so the column is cleared.
        if (entry_date != "")
        {
            entry_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(entry_date);
            entry_date = "'" + MySqlHelper.EscapeString(entry_date ?? "") + "'";
        }
        else
        {
            entry_date = "NULL";
        }
        string entry_code = ((DropDownList)row.FindControl("ddl_entry_code")).SelectedValue;
        // The same pattern is used for every optional drop-down below: an empty selection becomes
        // SQL NULL, and anything else becomes an escaped, single-quoted string.
        if (entry_code == "")
        {
            entry_code = "NULL";
        }
        else
        {
            entry_code = "'" + MySqlHelper.EscapeString(entry_code) + "'";
        }

        TextBox textbox_exit_date;
        textbox_exit_date = (TextBox)row.FindControl("txt_exit_date");
        string exit_date = textbox_exit_date.Text;
        if (exit_date != "")
        {
            exit_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(exit_date);
            exit_date = "'" + MySqlHelper.EscapeString(exit_date ?? "") + "'";
        }
        else
        {
            exit_date = "NULL";
        }
        string exit_code = ((DropDownList)row.FindControl("ddl_exit_code")).SelectedValue;
        if (exit_code == "")
        {
            exit_code = "NULL";
        }
        else
        {
            exit_code = "'" + MySqlHelper.EscapeString(exit_code) + "'";
        }

        string ExpectedTransferEducationOrganization = ((DropDownList)row.FindControl("ddl_expected_transfer_education_organization")).SelectedValue;
        if (ExpectedTransferEducationOrganization == "")
        {
            ExpectedTransferEducationOrganization = "NULL";
        }
        else
        {
            ExpectedTransferEducationOrganization = "'" + MySqlHelper.EscapeString(ExpectedTransferEducationOrganization) + "'";
        }
        string ExpectedTransferSchool = ((DropDownList)row.FindControl("ddl_expected_transfer_school")).SelectedValue;
        if (ExpectedTransferSchool == "")
        {
            ExpectedTransferSchool = "NULL";
        }
        else
        {
            ExpectedTransferSchool = "'" + MySqlHelper.EscapeString(ExpectedTransferSchool) + "'";
        }

        DropDownList ddl_enrollment_type;
        ddl_enrollment_type = (DropDownList)row.FindControl("ddl_enrollment_type");
        string StrSelectedVaue = ddl_enrollment_type.SelectedValue;

        if (StrSelectedVaue == "")
        {
            StrSelectedVaue = "NULL";
        }
        else
        {
            StrSelectedVaue = "'" + MySqlHelper.EscapeString(StrSelectedVaue) + "'";
        }

        bool private_choice_student = ((CheckBox)row.FindControl("cb_Edit_private_choice_student")).Checked;

        bool is_repeat_grade = ((CheckBox)row.FindControl("cb_Edit_repeat_grade")).Checked;

        string next_grade = ((DropDownList)row.FindControl("ddl_next_year_grade")).SelectedValue;

        CheckBox cb_Edit_completed_school_term_Checked;
        cb_Edit_completed_school_term_Checked = (CheckBox)row.FindControl("cb_Edit_completed_school_term");
        bool completedSchoolTerm = cb_Edit_completed_school_term_Checked.Checked;
        // A disabled checkbox may still post its last checked state, so its value is ignored and
        // false is stored.
        if (cb_Edit_completed_school_term_Checked.Enabled == false) //A disabled checkbox counts as "false"
        {
            completedSchoolTerm = false;
        }

        bool cal_attendance_counts = ((CheckBox)row.FindControl("cb_Edit_calculated_attendance")).Checked;
        TextBox txt_actual_days_attendance =(TextBox)row.FindControl("txt_actual_days_attendance");
        string actual_days_attendance = "null";

        if (!cal_attendance_counts)
        {
            double dAdance = 0;
            try
            {
                dAdance = Convert.ToDouble(txt_actual_days_attendance.Text);
                actual_days_attendance = dAdance.ToString(); 
            }
            catch
            {
                //not to update attendance counts;
            }
        }

        TextBox txt_possible_days_attendance = (TextBox)row.FindControl("txt_possible_days_attendance");
        string possible_days_attendance = "null";

        // Possible days follow the same rule as actual days, so each one can be NULL on its own
        // when only its text fails to parse.
        if (!cal_attendance_counts)
        {
            double dpos = 0;
            try
            {
                dpos = Convert.ToDouble(txt_possible_days_attendance.Text);
                possible_days_attendance = dpos.ToString();
            }
            catch
            {
                //not to update attendance counts;
            }
        }

      
        // Hidden copy of the row's UpdateDate taken when the row was bound; it is compared with
        // the database further down for the concurrency check.
        string enrollment_update_date = ((TextBox)row.FindControl("txt_enrollment_update_date")).Text;

        // building_num must be an integer string; an empty or non-numeric selection makes
        // int.Parse throw before any database work.
        string year_table = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", int.Parse(building_num));
        DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ThirdFridayDate, OctoberOneChildCountDate, MembershipThirdFridayDate, MembershipSecondFridayJanDate, MembershipFirstFridayMayDate FROM " + year_table + ";");
        // Only the first row of the per-building SysInfo_SchoolData table is used, and the table
        // must have at least one row or Rows[0] throws.
        var third_friday_date = dt.Rows[0]["ThirdFridayDate"].ToString();
        var october_one_child_cout_date = dt.Rows[0]["OctoberOneChildCountDate"].ToString();
        string membership_3rd_friday_sep = dt.Rows[0]["MembershipThirdFridayDate"].ToString();
        var membership_2nd_friday_jan_date = dt.Rows[0]["MembershipSecondFridayJanDate"].ToString();
        var membership_1st_friday_may_date = dt.Rows[0]["MembershipFirstFridayMayDate"].ToString();

        DateTime? edate = null;
        DateTime? xdate = null;
        DateTime? friday = null;
        DateTime? Oct_1_child = null;
        DateTime? membership3frisep = null;
        DateTime? membership2fridayJan = null;
        DateTime? membership1stfridayMay = null;

        DateTime d;
       

        PlaceHolder ph_Edit_Membership_count_dates = (PlaceHolder)row.FindControl("ph_Edit_Membership_count_dates");
        PlaceHolder ph_edit_ffm_membership = (PlaceHolder)row.FindControl("ph_edit_ffm_membership");

        // Parsed from the raw textbox text rather than the MySQL-formatted string, using the
        // current culture; text that does not parse leaves the value null.
        edate = (DateTime.TryParse(textbox_entry_date.Text, out d))
                             ? (DateTime?)d
                             : null;


        xdate = (DateTime.TryParse(textbox_exit_date.Text, out d))
                              ? (DateTime?)d
                              : null;


        friday = (DateTime.TryParse(third_friday_date, out d))
                              ? (DateTime?)d
                              : null;


        Oct_1_child = (DateTime.TryParse(october_one_child_cout_date, out d))
                       ? (DateTime?)d
                       : null;

        membership3frisep = (DateTime.TryParse(membership_3rd_friday_sep, out d))
                      ? (DateTime?)d
                      : null;

        membership2fridayJan = (DateTime.TryParse(membership_2nd_friday_jan_date, out d))
                     ? (DateTime?)d
                     : null;

        membership1stfridayMay = (DateTime.TryParse(membership_1st_friday_may_date, out d))
                     ? (DateTime?)d
                     : null;

        bool in_tfs_third_friday = false;
        
        // Lifted comparisons on DateTime? return false when either side is null, so a missing
        // entry date or reference date never counts as in window. A null exit date means the
        // enrollment is still open. Example: entry before the third-Friday date with no exit gives
        // true, unless the enrollment type is "PPP"; an exit before that Friday gives false.
        if ((edate <= friday) && ((xdate == null) || (xdate >= friday))
            && ddl_enrollment_type.SelectedValue != "PPP")
        {
            in_tfs_third_friday = true;
        }
        else
        {
            in_tfs_third_friday = false;
        }

        bool in_oct1_membership = false;

        if ((edate <= Oct_1_child) && ((xdate == null) || (xdate >= Oct_1_child)))
        {
            in_oct1_membership = true;           
        }

        bool in_sep_part_1_membership = false;

        // The September and January membership checks run only when their placeholder is visible;
        // otherwise they stay false, which later forces calculated status and a NULL override.
        if (ph_Edit_Membership_count_dates.Visible)
        {
            if ((edate <= membership3frisep) && ((xdate == null) || (xdate >= membership3frisep)))
            {
                in_sep_part_1_membership = true;
            }
        }

        bool in_jan_part_1_membership = false;

        if (ph_Edit_Membership_count_dates.Visible)
        {
            if ((edate <= membership2fridayJan) && ((xdate == null) || (xdate >= membership2fridayJan)))
            {
                in_jan_part_1_membership = true;
            }
        }

        bool in_may_part_1_membership = false;
        // The May check is gated by its own placeholder, ph_edit_ffm_membership, not by the one
        // used for September and January.
        if (ph_edit_ffm_membership.Visible)
        {
            if ((edate <= membership1stfridayMay) && ((xdate == null) || (xdate >= membership1stfridayMay)))
            {
                in_may_part_1_membership = true;
            }
        }

        bool is_calc_TFS = ((CheckBox)row.FindControl("cb_edit_calculated_tfs")).Checked;

        // An enrollment that does not span the third Friday cannot carry a manual value, so it is
        // forced back to calculated whatever the checkbox says.
        if (!in_tfs_third_friday)
        {
            is_calc_TFS = true;
        }

        string override_TFS = ((DropDownList)row.FindControl("ddl_edit_TFS_override")).SelectedValue;

        // An override is written only when calculation is off and a value was chosen; either an
        // empty selection or a calculated flag stores NULL.
        if (string.IsNullOrEmpty(override_TFS) || is_calc_TFS)
        {
            override_TFS = "NULL";
        }
        else
        {
            override_TFS = "'" + MySqlHelper.EscapeString(override_TFS) + "'"; 
        }

        bool is_calc_oct1 = ((CheckBox)row.FindControl("cb_edit_calculated_oct1")).Checked;

        if (!in_oct1_membership)
        {
            is_calc_oct1 = true;
        }

        string override_oct1 = ((DropDownList)row.FindControl("ddl_edit_oct1_override")).SelectedValue;

        if (string.IsNullOrEmpty(override_oct1) || is_calc_oct1)
        {
            override_oct1 = "NULL";
        }
        else
        {
            override_oct1 = "'" + MySqlHelper.EscapeString(override_oct1) + "'"; 
        }

        bool is_membership_tfs_calc = ((CheckBox)row.FindControl("cb_edit_calculated_tfs_membership_status")).Checked;
        string membership_tfs_override = ((DropDownList)row.FindControl("ddl_edit_tfs_membership")).SelectedValue;
        // Besides forcing calculated status, the override is set to null so that the next test
        // always writes SQL NULL for rows outside the September window.
        if (!in_sep_part_1_membership)
        {
            is_membership_tfs_calc = true;
            membership_tfs_override = null;
        }

        if (string.IsNullOrEmpty(membership_tfs_override) || is_membership_tfs_calc)
        {
            membership_tfs_override = "NULL";
        }
        else
        {
            membership_tfs_override = "'" + MySqlHelper.EscapeString(membership_tfs_override) + "'"; 
        }

        bool is_membership_sfj_calc = ((CheckBox)row.FindControl("cb_edit_calculated_sfj_membership_status")).Checked;
        string membership_sfj_override = ((DropDownList)row.FindControl("ddl_edit_sfj_membership")).SelectedValue;
        if (!in_jan_part_1_membership)
        {
            is_membership_sfj_calc = true;
            membership_sfj_override = null;
        }
        if (string.IsNullOrEmpty(membership_sfj_override) || is_membership_sfj_calc)
        {
            membership_sfj_override = "NULL";
        }
        else
        {
            membership_sfj_override = "'" + MySqlHelper.EscapeString(membership_sfj_override) + "'";
        }

        bool is_membership_ffm_calc = ((CheckBox)row.FindControl("cb_edit_calculated_ffm_membership_status")).Checked;
        string membership_ffm_override = ((DropDownList)row.FindControl("ddl_edit_ffm_membership")).SelectedValue;
        if (!in_may_part_1_membership)
        {
            is_membership_ffm_calc = true;
            membership_ffm_override = null;
        }

        if (string.IsNullOrEmpty(membership_ffm_override) || is_membership_ffm_calc)
        {
            membership_ffm_override = "NULL";
        }
        else
        {
            membership_ffm_override = "'" + MySqlHelper.EscapeString(membership_ffm_override) + "'";
        }

        string residency_status = ((DropDownList)row.FindControl("ddl_residency_status")).SelectedValue;

        if (string.IsNullOrEmpty(residency_status))
        {
            residency_status = "NULL";
        }
        else
        {
            residency_status = "'" + MySqlHelper.EscapeString(residency_status) + "'";
        }

        string cal_fte = ((TextBox)row.FindControl("txt_Edit_fte")).Text.Trim();
        if (string.IsNullOrEmpty(cal_fte))
        {
            cal_fte = "NULL";
        }
        else
        {
            cal_fte = "'" + MySqlHelper.EscapeString(cal_fte) + "'";
        }

        string partTimeInstructionalMinutes = ((TextBox)row.FindControl("txt_Edit_partTimeInstructionalMinutes")).Text.Trim();
        if (string.IsNullOrEmpty(partTimeInstructionalMinutes))
        {
            partTimeInstructionalMinutes = "NULL";
        }
        else
        {
            double minutes;
            // Only text that parses as an invariant-culture float is kept, and it goes into the
            // SQL unquoted exactly as typed. Example: "45.5" is written as 45.5, while "45,5" or
            // "abc" falls back to NULL.
            if (!double.TryParse(partTimeInstructionalMinutes, NumberStyles.Float, CultureInfo.InvariantCulture, out minutes))
            {
                partTimeInstructionalMinutes = "NULL";
            }
        }

        // The date is formatted as month/day/year without leading zeros, 24-hour time and AM/PM.
        // The check is plain string equality, so the hidden update-date text must have been
        // produced in exactly this format.
        DataTable dt_concurrency = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate"
                                                                                + " FROM " + log_history_table + " WHERE StuRefNum = "
                                                                                 + pStuRefNum + " AND SequenceID = " + strSeqId + ";");


        // The row identified by pStuRefNum and strSeqId must exist; an empty result makes Rows[0]
        // throw.
        var update_date_from_database_for_concurrency = dt_concurrency.Rows[0]["UpdateDate"].ToString();
        if (enrollment_update_date == update_date_from_database_for_concurrency) //No concurrency problems.
        {
            // Booleans are written through ToString() as True/False, which MySQL reads as its
            // TRUE/FALSE keywords. UpdateDate is set to NOW(), so any other open editor still
            // holding the old stamp fails the comparison on its next save.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + log_history_table + " SET StuRefNum = " + pStuRefNum + " , DbBuildingNumber = " + building_num +
            " , ExpectedTransferEducationOrganization = " + ExpectedTransferEducationOrganization + " , ExpectedTransferSchool = " + ExpectedTransferSchool +
            " , IsRepeatGrade = " + is_repeat_grade.ToString() + " , NextYearGrade = '" + MySqlHelper.EscapeString(next_grade) +
            "', IsCompletedSchoolTerm = " + completedSchoolTerm.ToString() + 
            " , IsPrivateSchoolChoiceParticipant = " + private_choice_student.ToString() + " , IsCalculatedAttendance = " + cal_attendance_counts.ToString() +
            " , ActualDaysAttendance = " + actual_days_attendance + " , PossibleDaysAttendance = " + possible_days_attendance 

            + " , IsCalculatedTFS = " + is_calc_TFS.ToString() + " , OverrideTFS = " + override_TFS + " , IsCalculatedOCT1 = " + is_calc_oct1.ToString() + " , OverrideOCT1 = " + override_oct1 + 
       
            " , EntryCode = " + entry_code + " , ExitCode = " + exit_code + " , EntryDate = " + entry_date + " , ExitDate = " + exit_date +
            " , EnrollmentType = " + StrSelectedVaue +
            ", IncludeInSR = " + in_sr.ToString() +
            " , UpdateUsername = '" + MySqlHelper.EscapeString(strUsername ?? "") + "' , UpdateDate = NOW() , IsCalculatedMembershipTFS= " + is_membership_tfs_calc.ToString() + " , OverrideMembershipTFS = " + membership_tfs_override +
            " , IsCalculatedMembershipSFJ = " + is_membership_sfj_calc.ToString() + " , OverrideMembershipSFJ = " + membership_sfj_override +
            " , IsCalculatedMembershipFFM = " + is_membership_ffm_calc.ToString() + " , OverrideMembershipFFM = " + membership_ffm_override +
            " , ResidencyStatus = " + residency_status + " , FTE = " + cal_fte + " , partTimeInstructionalMinutes = " + partTimeInstructionalMinutes + " "
            + " WHERE StuRefNum = " + pStuRefNum + " " +
            " AND SequenceID = " + strSeqId + ";");

            // A SIF change event is queued only after the update branch has run, and only for
            // students that IsInterestingSifStudent accepts.
            if (PrireTia.Common.IsInterestingSifStudent(pStuRefNum) == true)
            {
                PrireTia.Common.Insert_SIF_Event(pStuRefNum, "CHANGE", "StudentSchoolEnrollment", "A", "Update Enrollment History");
            }
        }
        else //Another user has updated this enrollment item during remaining time user access this pop up window.
        {
            // In the conflict branch nothing is written. The alert goes out with the response, and
            // the stored index tells later page code which row was rejected.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);
            hdn_concurrency_enrollment.Value = index.ToString();
        }

        // The reload runs in both branches, so the list shows the current database values whether
        // the edit was saved or rejected.
        LoadEnrollment();
    }
}
