/*
 * Drives the Wisconsin enrollment-history list on a student page: before rendering, it adjusts
 * every row's controls, and it deletes a single row on request. The PreRender handler reads the
 * session year and the funding profile once, then goes row by row. Display rows get their
 * visibility, colour and "-Override" suffixes set; edit rows get their count-date checkboxes and
 * override dropdowns enabled or disabled. That edit-row check compares the row's entry and exit
 * dates against the count dates stored for the selected building. The delete handler builds its
 * DELETE statement with ToSqlNumberLiteral, uses the pStuRefNum member and the row's sequence ID,
 * and then rebinds the list through LoadEnrollment.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TelmeLio;
using System.Data;
using System.Web.UI.HtmlControls;
using MySql.Data.MySqlClient;
using System.Globalization;
using Telerik.Web.UI;
using System.Drawing;
using SolviVex;
using RalvoBexSchema_MN;
using RalvoBexSchool_MN;
using RalvoBexSchoolRequest_MN;
using ZENRETIXFinance;
using LantaVoPortal;
using static TelmeLio.DataAccess;
using PrireTia;
using NewCommon;
using ZENRETIXPaymentProcessor;
using ParentPortal;
using static NewCommon.Common_ParentPortal;
using static NewCommon.Common_StatAnalysis;
using ZENRETIXFinance.Model;
using ZENRETIXFinance.Utilities;
using static ZENRETIXFinance.Utilities.Helper;
using static ZENRETIXFinance.Utilities.Helper.Constants;
using Telerik.Web.UI.Calendar;
using FinancialSQL;
using NorleTro;
using Telerik.Windows.Documents.Fixed.Model.Fonts;
using System.Runtime.Remoting.Lifetime;
using JMCINI;
using RalvoBexSchema;
using System.Data.SqlClient;
using static NewCommon.Common_StateReports;
using static NewCommon.Common_ECSE;
using static NewCommon.Common_PowerSchool;
using static NewCommon.Common_ClassSchedule;
using NewCommon.Models;
using System.Security.Cryptography;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using Google.Apis.Classroom.v1.Data;
using static NewCommon.Common_Enrollment;
using RalvoBexSchema_WI;
using System.Buffers.Text;
using static NewCommon.Common_Extracurriculars;
using RalvoBexSchema_ND;
using NewCommon.Model;

public partial class controls_student_data_wi : System.Web.UI.UserControl
{
    #region "Event Handlers"

    #region "rlv_Enrollment"

    protected void rlv_Enrollment_PreRender(object sender, EventArgs e)
    {
        // Convert.ToInt16 turns a missing session value into 0, so with no year set the
        // repeat-grade section shows and the 2022-only residency sections stay hidden.
        var schoolSpecsYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        var licFeeSpecs = Lic_Specs.GetClientNumAsLong();
        var schoolFundingSettings = PrireTia.Common.GetWisconsinRalvoBexProfile();

        // && binds tighter than ||, so this reads as Public AND ((2022 AND in the named test) OR
        // year after 2022). Example: a Public profile in 2024 gives true; a Public profile in 2022
        // outside the test gives false; any Choice profile gives false.
        var welvavikShowCalculatedMembership = schoolFundingSettings == "Public" && (schoolSpecsYear == 2022 && BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-2470") || schoolSpecsYear > 2022);
        // This flag only sets the FFM membership placeholders, and it matters only inside branches
        // already gated by welvavikShowCalculatedMembership.
        var welvavikHideCalculatedMembership =  schoolSpecsYear >= 2022 && BririVio.BetaTesting.isParticipatingInTest_applicationMem("0");

        // The editing setup for the first edit item runs before the loop, so the loop's edit-mode
        // adjustments below are applied after it.
        if (rlv_Enrollment.EditItems.Count > 0)
        {
            var editDataItem = rlv_Enrollment.EditItems[0] as RadListViewEditableItem;
            rlv_enrollment_RowEditing(editDataItem);
        }
        if (rlv_Enrollment.Items.Count > 0)
        {
            for (int i = 0; i < rlv_Enrollment.Items.Count; i++)
            {
                // Declared per row so that an exit date parsed for one edit row never carries over
                // to the next row.
                DateTime? exit_date = null;
                if (!rlv_Enrollment.Items[i].IsInEditMode)
                {

                    rlv_Enrollment.Items[i].FindControl("ph_include_in_SRI").Visible = true;
                    // The attendance checkbox only greys out the field headers in display mode;
                    // the values stay visible either way.
                    var calculatedAttendance = ((CheckBox)rlv_Enrollment.Items[i].FindControl("cb_calculated_attendance")).Checked;
                    var actualDays = ((Label)rlv_Enrollment.Items[i].FindControl("lbl_actual_days_attendance"));
                    actualDays.Visible = true;
                    var actualdaysLabel = ((Label)rlv_Enrollment.Items[i].FindControl("lbl_head_actual_days_attendance"));                    
                    if (calculatedAttendance)
                    {
                        actualdaysLabel.ForeColor = Color.Gray;
                    }
                    else
                    {
                        actualdaysLabel.ForeColor = Color.Black;
                    }

                    var possibleDays= ((Label)rlv_Enrollment.Items[i].FindControl("lbl_possible_days_attendance"));
                    possibleDays.Visible = true;
                    var possibledaysLabel = ((Label)rlv_Enrollment.Items[i].FindControl("lbl_head_possible_days_attendance"));
                    if (calculatedAttendance)
                    {
                        possibledaysLabel.ForeColor = Color.Gray;
                    }
                    else
                    {
                        possibledaysLabel.ForeColor = Color.Black;
                    }
                    ((PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_private_choice_student")).Visible = schoolFundingSettings == "Choice";
                    ((PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_repeat_grade")).Visible = schoolSpecsYear < 2025;
                    ((PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_next_year_grade")).Visible = schoolSpecsYear >= 2025;

                    // The completed-school-term checkbox and its header appear only on rows whose
                    // enrollment type label reads "Primary".
                    if (((Label)rlv_Enrollment.Items[i].FindControl("lbl_enrollment_type")).Text != "Primary")
                    {
                        rlv_Enrollment.Items[i].FindControl("cb_completed_school_term").Visible = false;
                        rlv_Enrollment.Items[i].FindControl("lbl_head_completed_school_term").Visible = false;
                    }

                    CheckBox cb_calculated_tfs_countdate_status = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_calculated_tfs_countdate_status");
                    CheckBox cb_calculated_oct1_countdate_status = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_calculated_oct1_countdate_status");
                    CheckBox cb_calculated_tfs_membership_status = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_calculated_tfs_membership_status");
                    CheckBox cb_calculated_sfj_membership_status = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_calculated_sfj_membership_status");
                    CheckBox cb_calculated_ffm_membership_status = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_calculated_ffm_membership_status");

                    // The calculated-status checkboxes are hidden in display mode, but their
                    // Checked values still decide below which labels get the "-Override" suffix.
                    cb_calculated_tfs_countdate_status.Visible = false;
                    cb_calculated_oct1_countdate_status.Visible = false;
                    cb_calculated_tfs_membership_status.Visible = false;
                    cb_calculated_sfj_membership_status.Visible = false;
                    cb_calculated_ffm_membership_status.Visible = false;                  

                    Label lbl_TFS_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_TFS_override");
                    Label lbl_head_TFS_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_head_OCT1_override");
                    Label lbl_OCT1_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_OCT1_override");
                    Label lbl_tfs_membership_override= (Label)rlv_Enrollment.Items[i].FindControl("lbl_tfs_membership_override");
                    Label lbl_sfj_membership_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_sfj_membership_override");
                    Label lbl_ffm_membership_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_ffm_membership_override");
                    // An unchecked calculated box means the stored value was entered by hand, so
                    // the label text is suffixed, for example "Yes" becomes "Yes-Override".
                    if (!cb_calculated_tfs_countdate_status.Checked)
                    {
                        lbl_TFS_override.Text = lbl_TFS_override.Text + "-Override"; ;
                    }
                    PlaceHolder ph_residency_status = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_residency_status");
                    // The residency placeholder shows only when the session year is exactly 2022.
                    ph_residency_status.Visible = schoolSpecsYear == 2022;

                    PlaceHolder ph_MembershipCountDates = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_Membership_count_dates");
                    PlaceHolder ph_ffm_membership = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_ffm_membership");
                    PlaceHolder ph_membership_items = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_membership_items");

                    // Choice-funded rows hide the October 1 count-date header and label and both
                    // membership placeholders, so only the third-Friday count date remains
                    // visible.
                    if (schoolFundingSettings == "Choice")
                    {
                        cb_calculated_oct1_countdate_status.Visible = false;
                        lbl_head_TFS_override.Visible = false;
                        rlv_Enrollment.Items[i].FindControl("lbl_OCT1_override").Visible = false;
                        ph_MembershipCountDates.Visible = false;
                        ph_membership_items.Visible = false;
                    }
                    else
                    {
                        lbl_head_TFS_override.Visible = true;
                        if (!cb_calculated_oct1_countdate_status.Checked)
                        {
                            lbl_OCT1_override.Text = lbl_OCT1_override.Text + "-Override"; ;
                        }
                        rlv_Enrollment.Items[i].FindControl("lbl_OCT1_override").Visible = true;
                        // For non-Choice rows, both membership placeholders follow
                        // welvavikShowCalculatedMembership, and their suffixes are applied only
                        // when that flag is true.
                        ph_MembershipCountDates.Visible = welvavikShowCalculatedMembership;
                        ph_membership_items.Visible = welvavikShowCalculatedMembership;
                        if (welvavikShowCalculatedMembership)
                        {
                            if (!cb_calculated_tfs_membership_status.Checked)
                            {
                                lbl_tfs_membership_override.Text = lbl_tfs_membership_override.Text + "-Override"; ;
                            }
                            if (!cb_calculated_sfj_membership_status.Checked)
                            {
                                lbl_sfj_membership_override.Text = lbl_sfj_membership_override.Text + "-Override"; ;
                            }
                            // The FFM placeholder and its suffix depend on both flags, so FFM
                            // shows only when the row is non-Choice and both welvavik flags are
                            // true.
                            ph_ffm_membership.Visible = welvavikHideCalculatedMembership;
                            
                            if (welvavikHideCalculatedMembership && !cb_calculated_ffm_membership_status.Checked)
                            {
                                lbl_ffm_membership_override.Text = lbl_ffm_membership_override.Text + "-Override"; ;
                            }
                        }
                    }
                }
                else
                {
                    // int.Parse throws if the building dropdown has an empty or non-numeric
                    // selected value, so an edit row needs a building chosen.
                    string buildingNumber = ((DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_zenretix_building_marss")).SelectedValue;
                    var tableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_SchoolData", int.Parse(buildingNumber));
                    // Only Rows[0] is read, so the year-and-building SysInfo table must contain at
                    // least one row or the indexer throws.
                    var dtC = DataAccess.RunSqlQuerywithDataTable("SELECT ThirdFridayDate , OctoberOneChildCountDate, MembershipThirdFridayDate, MembershipSecondFridayJanDate, MembershipFirstFridayMayDate FROM " + tableName + ";");
                    string tfsCountDateString = dtC.Rows[0]["ThirdFridayDate"].ToString();
                    string oct1DateString = dtC.Rows[0]["OctoberOneChildCountDate"].ToString();
                    
                    string lbl_MembershipThirdFridayDate = dtC.Rows[0]["MembershipThirdFridayDate"].ToString();
                    string lbl_MembershipSecondFridayJan = dtC.Rows[0]["MembershipSecondFridayJanDate"].ToString();
                    string lbl_MembershipFirstFridayMay = dtC.Rows[0]["MembershipFirstFridayMayDate"].ToString();

                    // tfsCountDate is reused as the scratch out-variable for every TryParse below;
                    // each call overwrites it, so its initial DateTime.Now value is never kept.
                    DateTime tfsCountDate = DateTime.Now;
                    DateTime? lsttfsCountDate = null;
                    // The TFS and October 1 dates use DateTime.Parse, which stays null only on an
                    // empty string and throws on other unreadable text. The three membership dates
                    // use TryParse and become null on any unreadable text.
                    if (tfsCountDateString != "")
                        lsttfsCountDate = DateTime.Parse(tfsCountDateString);
                    DateTime? lstOct1Date = null;
                    if (oct1DateString != "")
                        lstOct1Date = DateTime.Parse(oct1DateString);

                    DateTime? lsttfsMembershipDate = null;
                    DateTime? lstsfjMembershipDate = null;
                    DateTime? lstffmMembershipDate = null;
                    if (DateTime.TryParse(lbl_MembershipThirdFridayDate, out tfsCountDate))
                        lsttfsMembershipDate = tfsCountDate;
                    if (DateTime.TryParse(lbl_MembershipSecondFridayJan, out tfsCountDate))
                        lstsfjMembershipDate = tfsCountDate;
                    if (DateTime.TryParse(lbl_MembershipFirstFridayMay, out tfsCountDate))
                        lstffmMembershipDate = tfsCountDate;
                    //================================== end membership dates
                    DropDownList ddlEnrollmentType = (DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_enrollment_type");
                    TextBox txt_entry_date = (TextBox)rlv_Enrollment.Items[i].FindControl("txt_entry_date");
                    TextBox txt_exit_date = (TextBox)rlv_Enrollment.Items[i].FindControl("txt_exit_date");
                    CheckBox cb_edit_calculated_tfs_countdate= (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_edit_calculated_tfs");
                    CheckBox cb_edit_calculated_oct1_countdate = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_edit_calculated_oct1");
                    CheckBox cb_edit_calculated_tfs_membership = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_edit_calculated_tfs_membership_status");
                    CheckBox cb_edit_calculated_sfj_membership = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_edit_calculated_sfj_membership_status");
                    CheckBox cb_edit_calculated_ffm_membership = (CheckBox)rlv_Enrollment.Items[i].FindControl("cb_edit_calculated_ffm_membership_status");
                    DropDownList ddl_edit_TFS_override = (DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_edit_TFS_override");
                    DropDownList ddl_edit_oct1_override = (DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_edit_oct1_override");
                    DropDownList ddl_edit_tfs_membership = (DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_edit_tfs_membership");
                    DropDownList ddl_edit_sfj_membership = (DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_edit_sfj_membership");
                    DropDownList ddl_edit_ffm_membership = (DropDownList)rlv_Enrollment.Items[i].FindControl("ddl_edit_ffm_membership");
                    Label lbl_head_edit_TFS_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_head_edit_TFS_override");
                    Label lbl_head_edit_OCT1_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_head_edit_OCT1_override");
                    Label lbl_edit_head_tfs_membership_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_edit_head_tfs_membership_override");
                    Label lbl_edit_head_sfj_membership_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_edit_head_sfj_membership_override");
                    Label lbl_edit_head_ffm_membership_override = (Label)rlv_Enrollment.Items[i].FindControl("lbl_edit_head_ffm_membership_override");                    
                    PlaceHolder ph_Edit_Membership_count_dates = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_Edit_Membership_count_dates");
                    PlaceHolder ph_edit_ffm_membership = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_edit_ffm_membership");
                    PlaceHolder ph_edit_membership_items = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_edit_membership_items");
                    PlaceHolder ph_edit_residency_status = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_edit_residency_status");
                    ph_edit_residency_status.Visible = schoolSpecsYear == 2022;

                    PlaceHolder ph_Edit_private_choice_student = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_Edit_private_choice_student");
                    PlaceHolder ph_edit_repeat_grade = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_edit_repeat_grade");
                    PlaceHolder ph_edit_next_year_grade = (PlaceHolder)rlv_Enrollment.Items[i].FindControl("ph_edit_next_year_grade");
                    ph_Edit_private_choice_student.Visible = schoolFundingSettings == "Choice";
                    ph_edit_repeat_grade.Visible = schoolSpecsYear < 2025;
                    ph_edit_next_year_grade.Visible = schoolSpecsYear >= 2025;

                    DateTime? entryDate;
                    // An empty or unreadable entry date leaves entryDate null, which makes every
                    // date-window test below false.
                    if (DateTime.TryParse(txt_entry_date.Text, out tfsCountDate))
                    {
                        entryDate = tfsCountDate;
                    }
                    else
                    {
                        entryDate = (DateTime?)null;
                    }


                    // An empty or unreadable exit date gives null, and the window tests treat null
                    // as still enrolled.
                    if (DateTime.TryParse(txt_exit_date.Text, out tfsCountDate))
                    {
                        exit_date = tfsCountDate;
                    }
                    else
                    {
                        exit_date = (DateTime?)null;
                    }


                    //This sets the calculated TFS Count Date checkbox. The only membership type that the 3rd Friday in September applies to is Primary [1].
                    if (!((entryDate <= lsttfsCountDate) && (((exit_date >= lsttfsCountDate)) || (exit_date == null)) && ((ddlEnrollmentType.SelectedValue != "PPP"))))
                    {
                        // Reached when the student is not enrolled on the TFS count date. Lifted
                        // comparisons with a null operand are false, so a missing entry date or
                        // count date also lands here, as does type "PPP". Example: count date 20
                        // Sep, entry 3 Sep and no exit keeps the controls enabled; an exit on 15
                        // Sep disables them.
                        cb_edit_calculated_tfs_countdate.Enabled = false;
                        ddl_edit_TFS_override.Enabled = false;
                    }
                    else
                    {
                        // Inside the window, the override dropdown can be used only while the
                        // calculated box is unchecked. A manual value is offered only when the
                        // calculation is switched off.
                        ddl_edit_TFS_override.Enabled = cb_edit_calculated_tfs_countdate.Checked == false;
                    }
                    
                    if (schoolFundingSettings == "Choice")
                    {
                        rlv_Enrollment.Items[i].FindControl("lbl_head_edit_calculated_oct1").Visible = false;
                        cb_edit_calculated_oct1_countdate.Visible = false;
                        // For Choice rows the October 1 checkbox is forced to checked while
                        // hidden, so the edit form carries the calculated state rather than an
                        // override.
                        cb_edit_calculated_oct1_countdate.Checked = true;
                        ddl_edit_oct1_override.Visible = false;
                        rlv_Enrollment.Items[i].FindControl("lbl_head_edit_OCT1_override").Visible = false;
                        ph_Edit_Membership_count_dates.Visible = false;
                        ph_edit_membership_items.Visible = false;
                    }
                    else
                    {
                        rlv_Enrollment.Items[i].FindControl("lbl_head_edit_calculated_oct1").Visible = true;
                        cb_edit_calculated_oct1_countdate.Visible = true;
                        ddl_edit_oct1_override.Visible = true;
                        rlv_Enrollment.Items[i].FindControl("lbl_head_edit_OCT1_override").Visible = true;
                        ph_Edit_Membership_count_dates.Visible = welvavikShowCalculatedMembership;
                        ph_edit_ffm_membership.Visible = welvavikHideCalculatedMembership;
                        ph_edit_membership_items.Visible = welvavikShowCalculatedMembership;
                        // The October 1 window uses the same entry/exit test as TFS but with no
                        // enrollment-type exclusion.
                        if (!((entryDate <= lstOct1Date) && ((exit_date >= lstOct1Date) || (exit_date == null))))
                        {
                            cb_edit_calculated_oct1_countdate.Enabled = false;
                            ddl_edit_oct1_override.Enabled = false;
                        }
                        else
                        {
                            ddl_edit_oct1_override.Enabled = cb_edit_calculated_oct1_countdate.Checked == false;
                        }

                        // Each membership date gets its own window test. A null date from a failed
                        // TryParse makes the comparison false and disables that pair of controls.
                        if (!((entryDate <= lsttfsMembershipDate) && ((exit_date >= lsttfsMembershipDate) || (exit_date == null))))
                        {
                            cb_edit_calculated_tfs_membership.Enabled = false;
                            ddl_edit_tfs_membership.Enabled = false;
                        }
                        else
                        {
                            ddl_edit_tfs_membership.Enabled = cb_edit_calculated_tfs_membership.Checked == false;
                        }

                        if (!((entryDate <= lstsfjMembershipDate) && ((exit_date >= lstsfjMembershipDate) || (exit_date == null))))
                        {
                            cb_edit_calculated_sfj_membership.Enabled = false;
                            ddl_edit_sfj_membership.Enabled = false;
                        }
                        else
                        {
                            ddl_edit_sfj_membership.Enabled = cb_edit_calculated_sfj_membership.Checked == false;
                        }

                        // The FFM controls are enabled or disabled here even when
                        // welvavikHideCalculatedMembership hides their placeholder.
                        if (!((entryDate <= lstffmMembershipDate) && ((exit_date >= lstffmMembershipDate) || (exit_date == null)))) 
                        {
                            cb_edit_calculated_ffm_membership.Enabled = false;
                            ddl_edit_ffm_membership.Enabled = false;
                        }
                        else
                        {
                            ddl_edit_ffm_membership.Enabled = cb_edit_calculated_ffm_membership.Checked == false;
                        }
                        
                    }
                }

                // Attendance handling runs in a separate edit-mode check after the count-date
                // logic, and it applies to every edit row regardless of funding profile.
                if (rlv_Enrollment.Items[i].IsInEditMode)
                {
                    CheckBox cb_calculated_attendance = ((CheckBox)rlv_Enrollment.Items[i].FindControl("cb_Edit_calculated_attendance"));
                    TextBox txt_actual_days_attendance = (TextBox)rlv_Enrollment.Items[i].FindControl("txt_actual_days_attendance");
                    TextBox txt_possible_days_attendance = (TextBox)rlv_Enrollment.Items[i].FindControl("txt_possible_days_attendance");
                    Label lbl_head_actual_days_attendance = ((Label)rlv_Enrollment.Items[i].FindControl("lbl_Head_Edit_head_actual_days_attendance"));
                    Label lbl_head_possible_days_attendance = ((Label)rlv_Enrollment.Items[i].FindControl("lbl_Head_Edit_head_possible_days_attendance"));
                    // When calculated, the attendance boxes are greyed and locked and the headers
                    // say "Calculated". When not calculated, the boxes are editable and the
                    // headers say "Override", so the headers always match whether the numbers can
                    // be typed.
                    if (cb_calculated_attendance.Checked)
                    {                        
                        txt_actual_days_attendance.ForeColor = Color.Gray;
                        txt_possible_days_attendance.ForeColor = Color.Gray;
                        txt_actual_days_attendance.Enabled = false;
                        txt_possible_days_attendance.Enabled = false;
                        lbl_head_actual_days_attendance.Text = "Calculated Actual Days Attendance:";
                        lbl_head_possible_days_attendance.Text = "Calculated Possible Days Attendance:";
                    }
                    else
                    {                      
                        txt_actual_days_attendance.Enabled = true;
                        txt_possible_days_attendance.Enabled = true;
                        txt_actual_days_attendance.ForeColor = Color.Black;
                        txt_possible_days_attendance.ForeColor = Color.Black;
                        lbl_head_actual_days_attendance.Text = "Override Actual Days Attendance:";
                        lbl_head_possible_days_attendance.Text = "Override Possible Days Attendance:";
                    }
                }
            }

        }
    }

    protected void rlv_enrollment_RowDelete(RadListViewDataItem row)
    {
        string strSQLEnrollmentHistory = "";
        // Both table names are resolved through GetAYearTablename, so the delete and the building
        // lookup work on that helper's year-specific tables.
        string enrollmentHistoryTablename = SqlTableDefinitions.GetAYearTablename("EnrollmentHistory_WI");
        var studentsTablename = SqlTableDefinitions.GetAYearTablename("Students");
        // Session["currUserObject"] must hold a CurrentUserSettings; the user name is passed on
        // only if the row being removed is the last one.
        string strLoggedInUser = ((CurrentUserSettings)Session["currUserObject"]).UserName;
        string lblsequenceid = ((Label)row.FindControl("lbl_SequenceID")).Text;

        // The count is taken before the delete and includes the row being removed, so a value of 1
        // means the student's final enrollment row is being deleted.
        int enrollementCount = rlv_Enrollment.Items.Count;
        // Both keys pass through ToSqlNumberLiteral. A non-numeric sequence ID becomes NULL, and
        // since "= NULL" is never true in SQL, the statement then deletes nothing.
        strSQLEnrollmentHistory = "DELETE FROM " + enrollmentHistoryTablename + " WHERE StuRefNum = " + ToSqlNumberLiteral(pStuRefNum) + " AND SequenceID = " + ToSqlNumberLiteral(lblsequenceid) + ";";
        try
        {

            DataAccess.RunNonQueryTransaction(strSQLEnrollmentHistory);
            // After the last row is deleted, an enrollment record is loaded again from the
            // student's DbBuildingNumber, so the list is not left empty.
            if(enrollementCount == 1)
            {
                string lngBuildingNumber = "";
                DataTable dtStudentData = DataAccess.RunSqlQuerywithDataTable("Select DbBuildingNumber FROM " + studentsTablename + " WHERE StuRefNum = " + ToSqlNumberLiteral(pStuRefNum) + ";");
                // If the student row is missing from the Students table, no reload happens and the
                // list simply rebinds with whatever remains.
                if (dtStudentData.Rows.Count > 0)
                {
                    lngBuildingNumber = dtStudentData.Rows[0]["DbBuildingNumber"].ToString();
                    NorleTro.Student.LoadEnrollmentRecord_WI(this.pStuRefNum, lngBuildingNumber, true, strLoggedInUser);
                }
            
            }
            // The list is rebound after any successful delete so that the displayed rows and the
            // count used on the next delete match the table.
            this.LoadEnrollment();
        }
        catch
        {
            // Any exception from the delete, lookup or reload lands here. The error details are
            // read from DataAccess_thread_safe, and the user sees a browser alert that points to
            // the error log.
            int DatabaseErrorCode = DataAccess_thread_safe.DatabaseErrorCode;
            int DatabaseErrorNumber = DataAccess_thread_safe.DatabaseErrorNumber;
            string DatabaseErrorMessage = DataAccess_thread_safe.DatabaseErrorMessage;
            string DatabaseStackTrace = DataAccess_thread_safe.DatabaseStackTrace;
            string DatabaseSource = DataAccess_thread_safe.DatabaseSource;
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DeleteEnrollment", "<script language='javascript'>alert('There was an error while trying to delete this Enrollment History row.  Please see error log file.'); </script>", false);
        }
    }

    #endregion
    #endregion

    /// <summary>
    /// Turns text into a plain integer literal for SQL concatenation, or the word NULL. With
    /// NumberStyles.Integer, surrounding spaces and a leading sign are accepted: " 0042 " gives
    /// "42", "-5" gives "-5", and "12a", "" or null give "NULL". Values outside the range of long
    /// also give "NULL".
    /// </summary>
    private static string ToSqlNumberLiteral(string value)
    {
        long number;
        // The invariant culture on both parse and format keeps the digits free of culture-specific
        // signs and separators, whatever the server's culture setting.
        return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number.ToString(CultureInfo.InvariantCulture) : "NULL";
    }

}
