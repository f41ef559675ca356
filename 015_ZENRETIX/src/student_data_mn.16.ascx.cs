/*
 * Backs part of a student data screen: it prepares edit rows in the early education grid, reacts
 * to lunch status, price group and new-or-existing choices, shows siblings of a primary contact,
 * and enrolls a student by copying their record from an earlier school year into the current
 * year's tables. Enrolling takes three postbacks in order. The combo box's item request fills it
 * with prior-year matches. Selecting one loads that student and keeps the student number, grade
 * and year in hidden fields. The insert button reads those fields back, copies the rows and
 * reloads every section for the new student. The methods share the current student in pStuRefNum
 * and pStuIDNum, plus session values such as schoolSpecsYear.
 */
using System;
using System.Data;
using System.Linq;
using PrireTia;
using ZENRETIXFileManagement;
using GalmeNia;
using TelmeLio;
using TalveLia;
using TelmeLiobaseComparison;
using ZENRETIXGlobalDefs;
using ZENRETIXGroupResidence;
using ObvaDor;
using NorleTro;
using ZENRETIXUsers;
using ZENRETIXVehicles;
using BririVio;
using MySql.Data.MySqlClient;
using Telerik.Web.UI;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Xml.XPath;
using System.Web.Hosting;
using Ionic.Zlib;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// Runs once per grid item. Plain rows get edit and delete buttons only when stateRpt_Privs is
    /// 1. A row in edit mode turns the stored values in its hidden text boxes into selections on
    /// the real editors.
    /// </summary>
    protected void rlv_early_education_ItemDataBound(object sender, GridItemEventArgs e)
    {
        // Compares the item type by name, so only rows of type Item match. AlternatingItem, header
        // and edit rows keep the visibility set in the markup.
        if (e.Item.ItemType.ToString().Equals("Item"))
        {
            e.Item.FindControl("btnEdit").Visible = this.stateRpt_Privs == 1;
            e.Item.FindControl("btnDelete").Visible = this.stateRpt_Privs == 1;
        }

        // Each dropdown below follows one pattern: read the stored code from a hidden text box,
        // bind the list, then set SelectedValue. A DataBound DropDownList throws
        // ArgumentOutOfRangeException when the stored code is not among the bound values, so every
        // stored code must exist in its lookup table.
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem item = (GridEditableItem)e.Item;
            int index = item.ItemIndex;
            TextBox txtRecType = ((TextBox)item.FindControl("txt_record_type"));
            string initRecType = txtRecType.Text;
            DropDownList ddlRecType = ((DropDownList)item.FindControl("ddl_record_type"));
            // ddl_record_type is not bound here, so the stored record type must match one of the
            // items declared in the markup.
            ddlRecType.SelectedValue = initRecType;

            TextBox txtRegDate = (TextBox)item.FindControl("txt_registration_date");
            
            // The program list uses the ProgramCode column as value and ProgramName as display
            // text.
            DataTable dt = LoadEarlyEducationProgramNames();
            string initProgName = ((TextBox)item.FindControl("txt_program_name")).Text;
            DropDownList ddlProgName = (DropDownList)item.FindControl("ddl_program_name");
            ddlProgName.DataValueField = "ProgramCode";
            ddlProgName.DataTextField = "ProgramName";
            ddlProgName.DataSource = dt;
            ddlProgName.DataBind();
            ddlProgName.SelectedValue = initProgName;

            TextBox txtCountClasses = ((TextBox)item.FindControl("txt_count_of_classes"));
            string initCountClasses = txtCountClasses.Text;
            DropDownList ddlCountClasses = (DropDownList)item.FindControl("ddl_count_of_classes");
            ddlCountClasses.DataValueField = "DayNumber";
            ddlCountClasses.DataTextField = "DayName";
            // Fills the class count list with items "0" through "99" (100 items), text and value
            // the same. A stored count of 12 selects the item "12". A count above 99 or
            // non-numeric text has no matching item.
            for (int i = 0; i < 100; i++)
            {
                ddlCountClasses.Items.Insert(i, new System.Web.UI.WebControls.ListItem(i.ToString(), i.ToString()));
            }
            ddlCountClasses.SelectedValue = initCountClasses;

            DataTable dt2 = LoadEarlyEducationFeeStatus();
            string initFeeStatus = ((TextBox)item.FindControl("txt_fee_status")).Text;
            DropDownList ddlFeeStatus = (DropDownList)item.FindControl("ddl_fee_status");
            ddlFeeStatus.DataValueField = "FeeCode";
            ddlFeeStatus.DataTextField = "FeeName";
            ddlFeeStatus.DataSource = dt2;
            ddlFeeStatus.DataBind();
            ddlFeeStatus.SelectedValue = initFeeStatus;

            TextBox txtCountyOfResidence = (TextBox)item.FindControl("txt_county_of_residence");

            TextBox txtMckVentHomeless = ((TextBox)item.FindControl("txt_mckinney_vento_homeless"));
            CheckBox cbMckVentHomeless = ((CheckBox)item.FindControl("cb_mckinney_vento_homeless"));
            // Convert.ToBoolean on a string accepts only "True" or "False" in any letter case. So
            // the hidden text must hold one of those. Text such as "1", "0" or an empty string
            // throws FormatException. The same rule applies to every checkbox below.
            cbMckVentHomeless.Checked = Convert.ToBoolean(txtMckVentHomeless.Text);

            TextBox txtImmUpToDate = ((TextBox)item.FindControl("txt_immunizations_up_to_date"));
            CheckBox cbImmUpToDate = ((CheckBox)item.FindControl("cb_immunizations_up_to_date"));
            cbImmUpToDate.Checked = Convert.ToBoolean(txtImmUpToDate.Text);

            TextBox txtSpecNeeds = ((TextBox)item.FindControl("txt_special_needs"));
            CheckBox cbSpecNeeds = ((CheckBox)item.FindControl("cb_special_needs"));
            cbSpecNeeds.Checked = Convert.ToBoolean(txtSpecNeeds.Text);

            // The funding pathway dropdown is not bound here either, so its stored value must
            // match an item in the markup.
            string initFundPathway = ((TextBox)item.FindControl("txt_funding_source_pathway")).Text;
            ((DropDownList)item.FindControl("ddl_funding_source_pathway")).SelectedValue = initFundPathway;

            TextBox txtFundParentFee = ((TextBox)item.FindControl("txt_funding_source_parent_fee"));
            CheckBox cbFundParentFee = ((CheckBox)item.FindControl("cb_funding_source_parent_fee"));
            cbFundParentFee.Checked = Convert.ToBoolean(txtFundParentFee.Text);

            TextBox txtFundSR = ((TextBox)item.FindControl("txt_funding_source_sr"));
            CheckBox cbFundSR = ((CheckBox)item.FindControl("cb_funding_source_sr"));
            cbFundSR.Checked = Convert.ToBoolean(txtFundSR.Text);

            TextBox txtFundECFE = ((TextBox)item.FindControl("txt_funding_source_ecfe"));
            CheckBox cbFundECFE = ((CheckBox)item.FindControl("cb_funding_source_ecfe"));
            cbFundECFE.Checked = Convert.ToBoolean(txtFundECFE.Text);

            TextBox txtFundECSE = ((TextBox)item.FindControl("txt_funding_source_ecse"));
            CheckBox cbFundECSE = ((CheckBox)item.FindControl("cb_funding_source_ecse"));
            cbFundECSE.Checked = Convert.ToBoolean(txtFundECSE.Text);

            TextBox txtFundHeadStart = ((TextBox)item.FindControl("txt_funding_source_head_start"));
            CheckBox cbFundHeadStart = ((CheckBox)item.FindControl("cb_funding_source_head_start"));
            cbFundHeadStart.Checked = Convert.ToBoolean(txtFundHeadStart.Text);

            TextBox txtFundEHS = ((TextBox)item.FindControl("txt_funding_source_early_head_start"));
            CheckBox cbFundEHS = ((CheckBox)item.FindControl("cb_funding_source_early_head_start"));
            cbFundEHS.Checked = Convert.ToBoolean(txtFundEHS.Text);

            TextBox txtFundTitle1 = ((TextBox)item.FindControl("txt_funding_source_title1"));
            CheckBox cbFundTitle1 = ((CheckBox)item.FindControl("cb_funding_source_title1"));
            cbFundTitle1.Checked = Convert.ToBoolean(txtFundTitle1.Text);

            TextBox txtDHSFunded = ((TextBox)item.FindControl("txt_funding_source_non_dhs_funded_childcare"));
            CheckBox cbDHSFunded = ((CheckBox)item.FindControl("cb_funding_source_non_dhs_funded_childcare"));
            cbDHSFunded.Checked = Convert.ToBoolean(txtDHSFunded.Text);

            TextBox txtFundOtherDist = ((TextBox)item.FindControl("txt_funding_source_other_district"));
            CheckBox cbFundOtherDist = ((CheckBox)item.FindControl("cb_funding_source_other_district"));
            cbFundOtherDist.Checked = Convert.ToBoolean(txtFundOtherDist.Text);

            TextBox txtFundOtherCounty = ((TextBox)item.FindControl("txt_funding_source_other_county"));
            CheckBox cbFundOtherCounty = ((CheckBox)item.FindControl("cb_funding_source_other_county"));
            cbFundOtherCounty.Checked = Convert.ToBoolean(txtFundOtherCounty.Text);

            TextBox txtCommScholarship = ((TextBox)item.FindControl("txt_funding_source_community_scholarship"));
            CheckBox cbCommScholarship = ((CheckBox)item.FindControl("cb_funding_source_community_scholarship"));
            cbCommScholarship.Checked = Convert.ToBoolean(txtCommScholarship.Text);

            TextBox txtPrivFoundGrant = ((TextBox)item.FindControl("txt_funding_source_private_foundation_grant"));
            CheckBox cbPrivFoundGrant = ((CheckBox)item.FindControl("cb_funding_source_private_foundation_grant"));
            cbPrivFoundGrant.Checked = Convert.ToBoolean(txtPrivFoundGrant.Text);

            TextBox txtRP1RecInterAss = ((TextBox)item.FindControl("txt_rp1_receive_interpretive_assistance"));
            CheckBox cbRP1RecInterAss = ((CheckBox)item.FindControl("cb_rp1_receive_interpretive_assistance"));
            cbRP1RecInterAss.Checked = Convert.ToBoolean(txtRP1RecInterAss.Text);

            TextBox txtRP2RecInterAss = ((TextBox)item.FindControl("txt_rp2_receive_interpretive_assistance"));
            CheckBox cbRP2RecInterAss = ((CheckBox)item.FindControl("cb_rp2_receive_interpretive_assistance"));
            cbRP2RecInterAss.Checked = Convert.ToBoolean(txtRP2RecInterAss.Text);

            TextBox txtRP1LName = (TextBox)item.FindControl("txt_rp1_last_name");
            TextBox txtRP1FName = (TextBox)item.FindControl("txt_rp1_first_name");
            TextBox txtRP1DOB = (TextBox)item.FindControl("txt_rp1_date_of_birth");
            TextBox txtRP1HHNum = (TextBox)item.FindControl("txt_rp1_num_people_in_household");
            // Loads the relationship lookup for the first responsible person. The second
            // responsible person gets its own call to the same loader further down, so both lists
            // offer the same options.
            DataTable dtSifRelStu = LoadSIFRelationshipToStudent();
            string init_rp1_type = ((TextBox)item.FindControl("txt_rp1_type")).Text;
            DropDownList ddl_rp1_type = (DropDownList)item.FindControl("ddl_rp1_type");
            ddl_rp1_type.DataValueField = "TypeCode";
            ddl_rp1_type.DataTextField = "TypeName";
            ddl_rp1_type.DataSource = dtSifRelStu;
            ddl_rp1_type.DataBind();
            ddl_rp1_type.SelectedValue = init_rp1_type;

            DataTable dtSifEduBack1 = LoadSIFEducationBackground();
            string init_rp1_edu = ((TextBox)item.FindControl("txt_rp1_education_background")).Text;
            DropDownList ddl_rp1_edu = (DropDownList)item.FindControl("ddl_rp1_education_background");
            ddl_rp1_edu.DataValueField = "BackgroundCode";
            ddl_rp1_edu.DataTextField = "BackgroundName";
            ddl_rp1_edu.DataSource = dtSifEduBack1;
            ddl_rp1_edu.DataBind();
            ddl_rp1_edu.SelectedValue = init_rp1_edu;

            DataTable dtEmployStatus1 = LoadEmploymentStatus();
            string init_rp1_empstat = ((TextBox)item.FindControl("txt_rp1_employment_status")).Text;
            DropDownList ddl_rp1_empstat = (DropDownList)item.FindControl("ddl_rp1_employment_status");
            ddl_rp1_empstat.DataValueField = "EmploymentCode";
            ddl_rp1_empstat.DataTextField = "EmploymentName";
            ddl_rp1_empstat.DataSource = dtEmployStatus1;
            ddl_rp1_empstat.DataBind();
            ddl_rp1_empstat.SelectedValue = init_rp1_empstat;

            DataTable dtClassPart1 = LoadClassroomParticipation();
            string init_rp1_partType = ((TextBox)item.FindControl("txt_rp1_classroom_participation_type")).Text;
            DropDownList ddl_rp1_partType = (DropDownList)item.FindControl("ddl_rp1_classroom_participation_type");
            ddl_rp1_partType.DataValueField = "ParticipationCode";
            ddl_rp1_partType.DataTextField = "ParticipationName";
            ddl_rp1_partType.DataSource = dtClassPart1;
            ddl_rp1_partType.DataBind();
            ddl_rp1_partType.SelectedValue = init_rp1_partType;

            TextBox txtRP2LName = (TextBox)item.FindControl("txt_rp2_last_name");
            TextBox txtRP2FName = (TextBox)item.FindControl("txt_rp2_first_name");
            TextBox txtRP2DOB = (TextBox)item.FindControl("txt_rp2_date_of_birth");
            TextBox txtRP2HHNum = (TextBox)item.FindControl("txt_rp2_num_people_in_household");

            // Same four lookups as for the first responsible person, bound to the rp2 controls.
            // The value and text column names must match those used for rp1.
            DataTable dtSifRelStu2 = LoadSIFRelationshipToStudent();
            string init_rp2_type = ((TextBox)item.FindControl("txt_rp2_type")).Text;
            DropDownList ddl_rp2_type = (DropDownList)item.FindControl("ddl_rp2_type");
            ddl_rp2_type.DataValueField = "TypeCode";
            ddl_rp2_type.DataTextField = "TypeName";
            ddl_rp2_type.DataSource = dtSifRelStu2;
            ddl_rp2_type.DataBind();
            ddl_rp2_type.SelectedValue = init_rp2_type;

            DataTable dtSifEduBack2 = LoadSIFEducationBackground();
            string init_rp2_edu = ((TextBox)item.FindControl("txt_rp2_education_background")).Text;
            DropDownList ddl_rp2_edu = (DropDownList)item.FindControl("ddl_rp2_education_background");
            ddl_rp2_edu.DataValueField = "BackgroundCode";
            ddl_rp2_edu.DataTextField = "BackgroundName";
            ddl_rp2_edu.DataSource = dtSifEduBack2;
            ddl_rp2_edu.DataBind();
            ddl_rp2_edu.SelectedValue = init_rp2_edu;

            DataTable dtEmployStatus2 = LoadEmploymentStatus();
            string init_rp2_empstat = ((TextBox)item.FindControl("txt_rp2_employment_status")).Text;
            DropDownList ddl_rp2_empstat = (DropDownList)item.FindControl("ddl_rp2_employment_status");
            ddl_rp2_empstat.DataValueField = "EmploymentCode";
            ddl_rp2_empstat.DataTextField = "EmploymentName";
            ddl_rp2_empstat.DataSource = dtEmployStatus2;
            ddl_rp2_empstat.DataBind();
            ddl_rp2_empstat.SelectedValue = init_rp2_empstat;

            DataTable dtClassPart2 = LoadClassroomParticipation();
            string init_rp2_partType = ((TextBox)item.FindControl("txt_rp2_classroom_participation_type")).Text;
            DropDownList ddl_rp2_partType = (DropDownList)item.FindControl("ddl_rp2_classroom_participation_type");
            ddl_rp2_partType.DataValueField = "ParticipationCode";
            ddl_rp2_partType.DataTextField = "ParticipationName";
            ddl_rp2_partType.DataSource = dtClassPart2;
            ddl_rp2_partType.DataBind();
            ddl_rp2_partType.SelectedValue = init_rp2_partType;

            // Adds client-side blur validation. The rendered ClientID goes into the script call so
            // the browser function can find the exact input inside this grid row. The registration
            // date and both birth dates use IsDate.
            string id = txtRegDate.ClientID.ToString();
            txtRegDate.Attributes.Add("onblur", "return IsDate('" + id + "');");

            id = txtRP1DOB.ClientID.ToString();
            txtRP1DOB.Attributes.Add("onblur", "return IsDate('" + id + "');");

            id = txtRP2DOB.ClientID.ToString();
            txtRP2DOB.Attributes.Add("onblur", "return IsDate('" + id + "');");

            // Household income fields use IsIntegerTextBox instead, so they are checked as whole
            // numbers when focus leaves them.
            TextBox txtRP1HHIncome = (TextBox)item.FindControl("txt_rp1_household_income");
            id = txtRP1HHIncome.ClientID.ToString();
            txtRP1HHIncome.Attributes.Add("onblur", "return IsIntegerTextBox('" + id + "');");

            TextBox txtRP2HHIncome = (TextBox)item.FindControl("txt_rp2_household_income");
            id = txtRP2HHIncome.ClientID.ToString();
            txtRP2HHIncome.Attributes.Add("onblur", "return IsIntegerTextBox('" + id + "');");
        }

    }

    //EDUCATION
    protected void ddl_lunch_status_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Shows the status change section as soon as a different lunch status is picked.
        ph_status_change.Visible = true;
    }

    protected void ddl_price_group_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Changing the price group shows the lunch transaction update section and proposes an
        // effective date.
        ph_update_lunch_transactions.Visible = true;

        string DayTablename = SqlTableDefinitions.GetAYearTablename("DayNames");
        string SchoolInfoTablename = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", (short) 0);
        // Finds the calendar date of the first school day. It joins the year's DayNames rows to
        // the admin info of building 0 on FirstSchoolDayNumber. DATE_FORMAT with '%m/%d/%Y' gives
        // a zero-padded month and day and a four-digit year.
        string EffectivedateSQL = "SELECT DATE_FORMAT(c.DayDate, '%m/%d/%Y') AS DayDate FROM " + DayTablename + " c JOIN " + SchoolInfoTablename + " a ON c.DayNumber = a.FirstSchoolDayNumber;";
        DataTable dtEffectivedate = DataAccess.RunSqlQuerywithDataTable(EffectivedateSQL);
        if (dtEffectivedate.Rows.Count > 0)
        {
            string firstSchoolDate = dtEffectivedate.Rows[0]["DayDate"].ToString();
            txt_price_group_effective_date.Text = firstSchoolDate;
        }
        else
        {
            // When no first school day is found, it falls back to today's date without zero
            // padding. Month 9 and day 3 give "9/3/" followed by the year, unlike the padded
            // format from the query.
            txt_price_group_effective_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        }
        // Refreshes the partial-page region so the new visibility and date reach the browser
        // during an asynchronous postback.
        update_panel_students.Update();
    }

    //CONTACT
    protected void SetSiblingDisplay(string famRefNum, string contact_type)
    {
        // The sibling controls live in the master page's right-hand content placeholder, not in
        // this control. They are looked up there on each call.
        ContentPlaceHolder contentPlaceHolder = (ContentPlaceHolder)Page.Master.FindControl("ContentPlaceHolder_right");
        PlaceHolder ph_siblings = (PlaceHolder)contentPlaceHolder.FindControl("ph_siblings");
        Repeater rpt_siblings = (Repeater)contentPlaceHolder.FindControl("rpt_siblings");
        UpdatePanel up_QuickLinks = (UpdatePanel)contentPlaceHolder.FindControl("up_QuickLinks");

        // When either sibling control is missing, nothing changes. Otherwise up_QuickLinks is used
        // without a check, so it must exist whenever the other two do.
        if (ph_siblings != null && rpt_siblings != null)
        {
            // Siblings are listed only for contact type "1" with a non-empty family number. Any
            // other combination hides the list.
            if (famRefNum != "" && contact_type == "1")
            {
                // Looks up siblings for the current student (pStuRefNum) in the given family. An
                // empty result hides the section instead of showing an empty repeater.
                DataTable dt_siblings = Contact.LoadContactSiblings(pStuRefNum, famRefNum, contact_type);
                if (dt_siblings.Rows.Count > 0)
                {
                    ph_siblings.Visible = true;
                    rpt_siblings.DataSource = dt_siblings;
                    rpt_siblings.DataBind();
                }
                else
                {
                    ph_siblings.Visible = false;
                }

            }
            else
            {
                ph_siblings.Visible = false;
            }
            up_QuickLinks.Update();
        }
    }

    //ENROLL NEW STUDENT
    protected void rbl_NewExistingStu_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Value 1 selects the existing-student path and any other value selects the new-student
        // path. Both branches hide the year data and insert panels, so details from an earlier
        // lookup never stay visible after switching.
        if (Convert.ToInt16(rbl_NewExistingStu.SelectedValue) == 1)
        {
            pnl_ExistingStu.Visible = true;
            pnl_AcceptNewStu.Visible = false;

            pnl_StudentYearData.Visible = false;
            pnl_InsertExisting.Visible = false;
        }
        else
        {
            pnl_ExistingStu.Visible = false;
            pnl_AcceptNewStu.Visible = true;

            pnl_StudentYearData.Visible = false;
            pnl_InsertExisting.Visible = false;
        }
    }

    protected void wc_ExistingStus_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
    {
        // Called as the user types. The typed text is passed through StringCleaner before the
        // search, and the school year comes from the session.
        int schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
        string cleanTextInput = GalmeNia.Common_thread_safe.StringCleaner(e.Text);
        string limitBegin = "LIMIT ";
        // The limit goes to the loader as the SQL fragment "LIMIT 150", so at most 150 matches
        // come back per request.
        short limit = 150;

        DataTable dtPriorYearStus = Student.LoadPriorStudentNamesDistrict(limitBegin + limit.ToString(), cleanTextInput, schoolSpecsYear);
        // The display text is the Year column and the value is StuRefNum. The selection handler
        // therefore reads the school year from the combo's Text.
        wc_ExistingStus.DataTextField = "Year";
        wc_ExistingStus.DataValueField = "StuRefNum";
        wc_ExistingStus.DataSource = dtPriorYearStus;
        wc_ExistingStus.DataBind();
    }

    protected void wc_ExistingStus_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
    {
        // An empty SelectedValue means nothing usable was picked. The combo is reset and refocused
        // so the user can search again.
        if (!wc_ExistingStus.SelectedValue.Equals(""))
        {
            string stuRefNum = wc_ExistingStus.SelectedValue;
            string schoolYear = wc_ExistingStus.Text;

            // Loads the picked student's record from the picked year and shows it for
            // confirmation.
            LoadExistingStudentData(stuRefNum, schoolYear);

            //need to clear out selection -- for some reason after page called does not.
            wc_ExistingStus.SelectedValue = "";
            // The text is cleared together with the value, so the next search starts from an empty
            // box.
            wc_ExistingStus.Text = "";
        }
        else
        {
            wc_ExistingStus.SelectedValue = "";
            wc_ExistingStus.Focus();
        }
    }
    /// <summary>
    /// Both arguments are placed directly into SQL: the year forms the table name and the student
    /// number goes into the WHERE clause. Input that fails either check makes the method return
    /// silently and leave the panels as they were.
    /// </summary>
    protected void LoadExistingStudentData(string stuRefNum, string schoolYear)
    {
        long parsedStuRefNum;
        if (!long.TryParse(stuRefNum, out parsedStuRefNum))
        {
            return;
        }
        if (!IsNumericYear(schoolYear))
        {
            return;
        }

        string sqlStudentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", schoolYear);
        // Reads the student from that year's Students table. It left-joins the RecordType 1
        // contact reference and its contact to build ContactName. When no contact exists, the
        // IFNULLs turn ContactName into a single space instead of NULL.
        string sqlExistingStu = "SELECT s.StuRefNum, s.FirstName, s.LastName, s.MiddleName, s.Grade, s.Gender, CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName " +
                                "FROM " + sqlStudentTable + " s " +
                                "LEFT JOIN " + student_contact_ref_table_name + " scr ON s.stuRefNum = scr.stuRefNum AND scr.RecordType = 1 " +
                                "LEFT JOIN " + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum " +
                                "WHERE s.stuRefNum = " + parsedStuRefNum.ToString() + ";";
        DataTable dtExistingStu = DataAccess.RunSqlQuerywithDataTable(sqlExistingStu);
        // Only the first row is used. A student with several RecordType 1 references returns
        // several rows, and the first one wins.
        if (dtExistingStu != null && dtExistingStu.Rows.Count > 0)
        {
            // These hidden fields carry the chosen student across the postback to
            // InsertNewExistingStudent, which reads them instead of asking again.
            hdn_ExStuRefNum.Value = dtExistingStu.Rows[0]["StuRefNum"].ToString();
            hdn_ExGrade.Value = dtExistingStu.Rows[0]["Grade"].ToString();
            hdn_ExStuYear.Value = schoolYear;

            lbl_exStudentFName.Text = dtExistingStu.Rows[0]["FirstName"].ToString();
            lbl_exStudentLName.Text = dtExistingStu.Rows[0]["LastName"].ToString();
            lbl_exStudentGender.Text = dtExistingStu.Rows[0]["Gender"].ToString();
            lbl_exStudentContact.Text = dtExistingStu.Rows[0]["ContactName"].ToString();

            // Shows the confirmation details and the insert button only after a record was
            // actually found.
            pnl_StudentYearData.Visible = true;
            pnl_InsertExisting.Visible = true;
            btn_InsertExistingStu.Visible = true;
        }
    }

    protected void InsertNewExistingStudent()
    {
        //need to insert new student info from existing student data
        //use batch queries for transactionality

        string existingStuRefNum = hdn_ExStuRefNum.Value;
        // The hidden field values come back from the browser, so they are validated again before
        // use in SQL.
        string existingStuYear = hdn_ExStuYear.Value;
        string existingGrade = hdn_ExGrade.Value;

        long parsedStuRefNum;
        if (!long.TryParse(existingStuRefNum, out parsedStuRefNum))
        {
            return;
        }
        // Rewrites the student number in its parsed form, so "0042" becomes "42" in every
        // statement built below.
        existingStuRefNum = parsedStuRefNum.ToString();
        if (!IsNumericYear(existingStuYear))
        {
            return;
        }

        // A current building number of 0 falls back to the building at index 1 of the license
        // specs. That number is stamped onto the copied row.
        int dbBuildingNum = Convert.ToInt16(Lic_Specs.CurrentBuildingSpecs().lic_Number);
        if (dbBuildingNum == 0)
        {
            dbBuildingNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(1).lic_Number); //just take first
        }

        // The current-year table names use the default year. The source table uses the year of the
        // chosen record explicitly.
        string studentTable = SqlTableDefinitions.GetAYearTablename("Students");
        string existingStudentTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", existingStuYear);

        string sqlLunchTable = SqlTableDefinitions.GetAYearTablename("StudentLunch");
        string sqlHistoryTable = SqlTableDefinitions.GetAYearTablename("EnrollmentHistoryV3");
        string sqlSchedGradesOther = SqlTableDefinitions.GetAYearTablename("ScheduleGradesOther");
        string sqlAttLastLoc = SqlTableDefinitions.GetAYearTablename("AttLastLocation");

        string checkExisting = "SELECT * FROM " + studentTable + " WHERE StuRefNum = " + existingStuRefNum;
        DataTable dtCheck = DataAccess.RunSqlQuerywithDataTable(checkExisting);
        // Goes ahead only when the current-year Students table has no row for this student.
        // Otherwise the user gets an alert and nothing is written.
        if (dtCheck.Rows.Count == 0)
        {
            string currUserName = ((CurrentUserSettings)Session["currUserObject"]).UserName;
            // The user name is escaped because it is placed inside quoted SQL literals below. A
            // null name becomes an empty string.
            string currUserNameSql = MySqlHelper.EscapeString(currUserName ?? "");
            string nextPage = "0"; 
            int newStuID = 0;
            // The returned value becomes the StudentID written to the copied row and selected in
            // the student list afterwards.
            newStuID = CreateNewStudentID(newStuID, existingGrade, nextPage);

            //clear out potential dupes
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(studentTable, existingStuRefNum.ToString());
            // The lunch table is always cleared. The enrollment history is cleared only for state
            // "IA", and both schedule grade tables only when the license is not attendance-only.
            // Last location is always cleared.
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sqlLunchTable, existingStuRefNum.ToString());
            if(Lic_Specs.CurrentBuildingSpecs().lic_State == "IA")
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sqlHistoryTable, existingStuRefNum.ToString());
            if (!Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY)
            {
                string sqlSchedGrades = SqlTableDefinitions.GetAYearTablename("ScheduleGrades");
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sqlSchedGrades, existingStuRefNum.ToString());
                SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sqlSchedGradesOther, existingStuRefNum.ToString());
            }
            SqlGenericFunctions.CheckAndClearTableBeforeCreatingNewStudent(sqlAttLastLoc, existingStuRefNum.ToString());

            // Default companion rows: lunch status 'P' with charges allowed, zero earned,
            // attempted and grade points, and last location 0.
            string genSql = "INSERT INTO " + sqlLunchTable + "(StuRefNum, LunchStatus, IsAllowedCharges, UpdateUsername, UpdateDate) VALUES (" + existingStuRefNum + ", 'P', 1,'" + currUserNameSql + "', NOW()); ";
            genSql = genSql + "INSERT INTO " + sqlSchedGradesOther +    "(StuRefNum, Earned, Attempted, GradePoints, PrevNumRaisedGrades, UpdateUsername, UpdateDate) VALUES (" + existingStuRefNum + ", 0.000000, 0.000000, 0.000000, 0, '" + currUserNameSql + "', NOW()); ";
            genSql = genSql + "INSERT INTO " + sqlAttLastLoc +          " (StuRefNum, LastLocation, UpdateUsername, UpdateDate) VALUES (" + existingStuRefNum + ", 0, '" + currUserNameSql + "', NOW());";

            // The row copy and the default inserts run as one transaction. INSERT ... SELECT *
            // needs the old-year and current-year Students tables to have identical column order
            // and count.
            DataAccess.RunNonQueryTransaction("INSERT INTO " + studentTable + " SELECT * FROM " + existingStudentTable + " WHERE stuRefNum = " + existingStuRefNum + "; " + genSql);

            //set student ID
            DataAccess.RunNonQueryTransaction("UPDATE " + studentTable + " SET StudentID=" + newStuID.ToString() + " WHERE (StuRefNum=" + existingStuRefNum + ")");
            DataAccess.RunNonQueryTransaction("UPDATE " + studentTable + " SET DbBuildingNumber = " + dbBuildingNum.ToString() + " WHERE StuRefNum = " + existingStuRefNum + "; ");

            // Records each creation in the warning log with its StuRefNum.
            SqlGenericFunctions.WriteToErrorLogFile(SqlGenericFunctions.BuildWarningLogPath(),"New student created StuRefNum " + existingStuRefNum);

            // Only for state "MN": an ADD event is queued when Common.IsInterestingSifStudent
            // returns true, then Marss_Setup runs with the fixed value in sessionSchoolYear and
            // the current user.
            if(Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
            {
                if (Common.IsInterestingSifStudent(existingStuRefNum.ToString()))
                {
                    Common.Insert_SIF_Event(existingStuRefNum.ToString(), "ADD", "StudentPersonal", "A", "New Student");
                }

                //Marss setup
                short sessionSchoolYear = 11;
                Student.Marss_Setup(sessionSchoolYear, existingStuRefNum.ToString(), true, currUserName);
            }

            // Points the combo, the session and the control's student fields at the newly enrolled
            // student. This happens before the reload calls below, none of which take a student
            // argument.
            wc_students.SelectedValue = newStuID.ToString();
            Session["studentID"] = newStuID.ToString();
            pStuRefNum = existingStuRefNum;           
            pStuIDNum = newStuID.ToString(); 

            LoadStudentInfo();

            //direct admisssions
            short sessionSchoolYear2 = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            string currentSQLYear = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            bool tmp_bool;
            // Because && short-circuits, IsDamEnabled is called only when direct admissions are
            // ready for the session year and grade 11 or 12 is selected. ddl_student_grade is read
            // after LoadStudentInfo has run.
            ph_direct_admissions.Visible = Ralsavio.IsDAMReadyForTheYear(sessionSchoolYear2)
                && (ddl_student_grade.SelectedValue == "11" || ddl_student_grade.SelectedValue == "12")
                && Ralsavio.IsDamEnabled(conn, currentSQLYear, out tmp_bool);

            StudentOrAdultRecord();
            LoadContactTypes();
            LoadStudentContacts();           
            CheckForExistingContactTypes();
            LoadContact();
            LoadStudentBusInfo();
            LoadBusInfo();
            LoadStuPhoto();
            // Both grids leave edit mode before rebinding, so no row from the previous student
            // stays open for editing.
            gv_ancestryEthnicOrigin.EditIndex = -1;
            LoadStudentAncestryEthnicOrigin();
            LoadStudentMarssData(true, false);
            gv_custom_fields.EditIndex = -1;
            LoadStudentCustomFields();
            LoadSpecialEdHistory();
            LoadProgramHistory();
            LoadNeglectedOrDelinquentServices();
            LoadResponsibilityRecords();
            LoadDigitalEquity();
            LoadServiceHoursForStudent();
            LoadStudentLunchTransactions();
            LoadCrisisEvents();
            
            // After the reload, the contact label holds the family number. "0" leaves the contact
            // selectors untouched.
            string famRefNum = lbl_contact_famrefnum.Text;
            string stuRefNum = txt_student_id.Text;

            if (!famRefNum.Equals("0"))
            {
                wc_contact_names.SelectedValue = famRefNum;
                wc_students_contact.SelectedValue = stuRefNum;
            }

            wc_students.Focus();

            // Hides the insert controls so the same enrollment cannot be submitted twice from this
            // screen.
            pnl_StudentYearData.Visible = false;
            btn_InsertExistingStu.Visible = false;
        }
        else
        {
            // Shown when the student already has a current-year row.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this.Page, typeof(System.Web.UI.Page), "Students", "<script language='javascript'>alert('Student is already in system.'); </script>", false);
        }        
    }

    protected void btn_InsertExistingStu_Click(object sender, EventArgs e)
    {
        InsertNewExistingStudent();
    }

    private static bool IsNumericYear(string year)
    {
        // Accepts only non-empty strings of ASCII digits 0 to 9. "25" passes, while "25a", "-25"
        // and "" fail. There is no length limit, and other Unicode digits are rejected, unlike
        // char.IsDigit.
        return !string.IsNullOrEmpty(year) && year.All(c => c >= '0' && c <= '9');
    }

    protected bool PrimaryContactIsLunchContact(string FamRefNum)
    {
        // Returns true when at least one contact reference links this family to the current
        // student with RecordType 7. Both values are escaped and quoted, and nulls are searched as
        // empty strings.
        string sqlGetRec = "SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = '" + MySqlHelper.EscapeString(FamRefNum ?? "") + "' AND StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND RecordType = 7;";
        if(DataAccess.RunSqlQuerywithDataTable(sqlGetRec).Rows.Count == 0)
        {
            return false;
        }
        return true;
    }

    protected bool PrimaryContactIsFeeContact(string FamRefNum)
    {
        // Same check as the lunch contact, but for RecordType 8.
        string sqlGetRec = "SELECT * FROM " + student_contact_ref_table_name + " WHERE FamRefNum = '" + MySqlHelper.EscapeString(FamRefNum ?? "") + "' AND StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND RecordType = 8;";
        if (DataAccess.RunSqlQuerywithDataTable(sqlGetRec).Rows.Count == 0)
        {
            return false;
        }
        return true;
    }

    protected void LoadSpecialEdCommentFiles()
    {
        string sql = "", nameFieldInDBUploads = "uploadedfiles";
        string nameTableInDBUploads = "StuContactRefOther", nameSecColumnFieldInDbUploads = "SpecialEdComments";

        // Lists the current student's uploaded files that belong to the SpecialEdComments column
        // of StuContactRefOther. Rows marked isDeleted are excluded, and the rest come in
        // ascending SortOrder.
        sql = "SELECT FileUploadID , FileName , SortOrder FROM " + nameFieldInDBUploads + " WHERE StuRefNum = '" + MySqlHelper.EscapeString(pStuRefNum ?? "") + "' AND TableName = '" + nameTableInDBUploads + "' AND ColumnName = '" + nameSecColumnFieldInDbUploads + "' AND isDeleted = 0 ORDER BY SortOrder asc;";
        try
        {
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);
            // The grid gets no data source when there are no rows or when the first row's FileName
            // is DB null. In the second case the remaining rows are not shown either.
            if (dt.Rows.Count == 0)
                gv_sec_file.DataSource = null;
            else if (Convert.IsDBNull(dt.Rows[0]["FileName"]))
                gv_sec_file.DataSource = null;
            else
            {
                gv_sec_file.DataSource = dt;
            }
        }
        catch (Exception e)
        {
            // A failed query also leaves the grid without data, so it shows its empty state
            // instead of an error.
            gv_sec_file.DataSource = null;

        }
        // DataBind runs in every case, so results from a previous student never remain in the
        // grid.
        gv_sec_file.DataBind();
    }
}
