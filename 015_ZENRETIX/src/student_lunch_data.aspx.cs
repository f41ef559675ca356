/*
 * Runs the staff page for one student's or adult's lunch account. It lets staff pick a person,
 * shows contact details and balances, and lists every lunch transaction with a running balance. It
 * also records deposits, refunds, lunch-status changes, eligibility details, allowed POS meals and
 * low-balance notices. First load works out privileges, state and year rules, picks the person,
 * then calls LoadStudentInfo before LoadStudentLunchTransactions and LoadAllowedMeals, and most
 * handlers repeat that reload pair after writing. Per-page values live in ViewState properties,
 * while the selected student and a refresh token live in Session. Amounts are stored as integer
 * cents and turned into dollars only for display.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Configuration;
using AjaxControlToolkit;
using MySql.Data.MySqlClient;
using OnlinePayments;
using TelmeLio;
using PrireTia;
using GalmeNia;
using SelroTro;
using NorleTro;
using PrinoTec;
using DalmeVia;

public partial class student_lunch_data : System.Web.UI.Page
{
  #region  Global Variable Declarations

  /// <summary>
  /// Month/day/year with no leading zeros, built from the server clock. It is recomputed on first
  /// load and used as the default for the page's date boxes, and again to reset the deposit, refund
  /// and new-transaction dialogs after they post.
  /// </summary>
  public string todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

  /// <summary>
  /// Whether the user may edit lunch data. It is kept in ViewState so it survives postbacks, and it
  /// reads false until Page_Load sets it from privilege 9. Grid column 0 and the allowed-meal
  /// checkboxes also follow it.
  /// </summary>
  public bool lunch_edit_allowed
  {
    get
    {
      if (ViewState["lunch_edit_allowed"] == null)
      {
        return false;
      }
      else
      {
        return (bool)ViewState["lunch_edit_allowed"];
      }
    }
    set
    {
      ViewState["lunch_edit_allowed"] = value;
    }
  }

  /// <summary>
  /// Sensitive-data privilege level taken from the user settings, 0 until set. Page_Load treats 3
  /// as hiding the lunch-status, economic-indicator and date controls, 2 as showing them read-only,
  /// and any other value as full access.
  /// </summary>
  public int sensitive_edit_allowed
  {
    get
    {
      if (ViewState["sensitive_edit_allowed"] == null)
      {
        return 0;
      }
      else
      {
        return (int)ViewState["sensitive_edit_allowed"];
      }
    }
    set
    {
      ViewState["sensitive_edit_allowed"] = value;
    }
  }

  /// <summary>
  /// Family (contact) reference of the shown student, set by LoadStudentInfo. "0" means no contact
  /// is linked, which switches the page to student-only balances, hides the account choice in the
  /// dialogs and allows the student online deposit. It is empty before any student has loaded.
  /// </summary>
  public string pFamRefNum
  {
    get
    {
      string returnValue = (string)ViewState["FamRefNum"];
      if (returnValue != null)
      {
        return returnValue;
      }
      else
      {
        return string.Empty;
      }
    }
    set
    {
      ViewState["FamRefNum"] = value;
    }
  }

  /// <summary>
  /// Student reference number that keys the lunch-table queries, inserts and updates on this page.
  /// It is set by LoadStudentInfo, and the previous/next handlers also set it just before
  /// reloading.
  /// </summary>
  public string pStuRefNum
  {
    get
    {
      string returnValue = (string)ViewState["StuRefNum"];
      if (returnValue != null)
      {
        return returnValue;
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
  /// StudentID of the loaded person, a different key from pStuRefNum. Handlers pass it back into
  /// LoadStudentInfo to refresh the top panel after a write.
  /// </summary>
  public string pStuID
  {
    get
    {
      string returnValue = (string)ViewState["StuID"];
      if (returnValue != null)
      {
        return returnValue;
      }
      else
      {
        return string.Empty;
      }
    }
    set
    {
      ViewState["StuID"] = value;
    }
  }

  /// <summary>
  /// Fall year of the school year, copied from the session on first load. Several cut-offs compare
  /// against it: 2016 moves balances from contact to family, 2022 renames the Iowa SNAP caption,
  /// and 2024 ties lunch-status editing to the prior-year import. The getter casts without a null
  /// check, so it holds a value only once first load has stored it.
  /// </summary>
  public Int16 school_year_as_of_fall
  {
    get
    {
      return (Int16)ViewState["school_year_as_of_fall"];
    }
    set
    {
      ViewState["school_year_as_of_fall"] = value;
    }
  }
  #endregion

  /// <summary>
  /// Runs on every request before rendering. It copies the Session refresh token into ViewState so
  /// each rendered page carries the token that was current when it was drawn; the deposit and
  /// refund handlers later compare the two. A missing Session token means the session has ended, so
  /// the user is sent to the time-out page.
  /// </summary>
  protected void Page_PreRender(object sender, EventArgs e)
  {
    //This is ensuring this page is not on back button lookup
    //It may not be neccesary for all pages
    if (Session["CheckRefreshStudentLunch"] != null)
    {
      ViewState["CheckRefreshStudentLunch"] = Session["CheckRefreshStudentLunch"];
    }
    else
    {
      HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }
  }

  #region  DistrictTimeZone

  /// <summary>
  /// District time zone identifier, read once from the admin-info table on first load. The
  /// transaction queries pass it to MySQL CONVERT_TZ as the target zone for the display date and
  /// time column.
  /// </summary>
  public string pDistrictTimeZoneValue
  {
    get
    {
      string returnValue = (string)ViewState["pDistrictTimeZoneValue"];
      if (returnValue != null)
      {
        return returnValue;
      }
      else
      {
        return string.Empty;
      }
    }
    set
    {
      ViewState["pDistrictTimeZoneValue"] = value;
    }
  }
  /// <summary>
  /// Display text for the district time zone, loaded together with pDistrictTimeZoneValue from the
  /// same row.
  /// </summary>
  public string pDistrictTimeZoneText
  {
    get
    {
      string returnValue = (string)ViewState["pDistrictTimeZoneText"];
      if (returnValue != null)
      {
        return returnValue;
      }
      else
      {
        return string.Empty;
      }
    }
    set
    {
      ViewState["pDistrictTimeZoneText"] = value;
    }
  }
  #endregion

  /// <summary>
  /// First load builds the whole page. Every request, postbacks included, registers the
  /// print-notice button for full postback and re-adds the cash/check radio handlers at the end.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {

    // State of the first building licence. Iowa-only checks below use it, while the label and
    // economic-indicator rules use the current building's state instead.
    string licenseState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    string student_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);

    ScriptManager sm = ScriptManager.GetCurrent(this.Page);
    // The print-notice button is registered for a full postback instead of a partial update, so
    // its handler can send the generated PDF as the response.
    sm.RegisterPostBackControl(btn_ok_print_notice);

    if (!Page.IsPostBack)
    {
      int buildingIndex = 0;
      string prefixTable = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_AdminInfo, buildingIndex);
      // Reads row 0 of building 0's admin info, so that table must hold at least one row or the
      // indexing below fails.
      DataTable tzDT = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + prefixTable + ";");
      // The zone value feeds CONVERT_TZ in both transaction queries; the text is stored beside it
      // from the same row.
      pDistrictTimeZoneValue = tzDT.Rows[0]["TimeZoneValue"].ToString();
      pDistrictTimeZoneText = tzDT.Rows[0]["TimeZoneText"].ToString();

      // The session school year, e.g. 2024, is stored for later postbacks. budget_year is the
      // following year (2025 in that case), which the rollover and import checks further down take
      // as their argument.
      school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

      int budget_year = Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1;
      // New refresh token, the current server time as text. Page_PreRender copies it into
      // ViewState. A deposit or refund replaces it after writing, so a page posted again with the
      // older token skips the insert.
      Session["CheckRefreshStudentLunch"] = Server.UrlDecode(System.DateTime.Now.ToString());

      //default date to todays date
      todays_date = System.DateTime.Now.Date.Month.ToString() + "/" + System.DateTime.Now.Date.Day.ToString() + "/" + System.DateTime.Now.Date.Year.ToString();

      //set the current user privledge
      lunch_edit_allowed = CurrentUserSettings.GetCurrentUserPriv(9);

      // Privilege 9, read just above, decides the read-only label and, below, the visibility of
      // deposit, refund and new buttons and the enabled state of the charge and meal checkboxes.
      if (lunch_edit_allowed == false)
      {
        lbl_Read_Only.Visible = true;
      }

      //set the buttons visibility
      btn_deposit.Visible = lunch_edit_allowed;
      btn_refund.Visible = lunch_edit_allowed;
      btn_new.Visible = lunch_edit_allowed;

      //set the checkbox and some text editable or uneditable
      cb_allow_charges.Enabled = lunch_edit_allowed;

      //set allowed meals editable or uneditable
      cb_breakfast.Enabled = lunch_edit_allowed;
      cb_lunch.Enabled = lunch_edit_allowed;
      cb_breakfast_milk.Enabled = lunch_edit_allowed;
      cb_lunch_milk.Enabled = lunch_edit_allowed;
      btn_save_allowed.Visible = lunch_edit_allowed;
      // The POS display message box follows the same flag, and gets read-only styling when editing
      // is off.
      txt_pos_display_message.Enabled = lunch_edit_allowed;
      if (lunch_edit_allowed == false)
      {
        txt_pos_display_message.CssClass = "textbox_readonly";
      }

      //set the sensitive priv
      sensitive_edit_allowed = CurrentUserSettings.GetCurrentUserSettings().SensitivePriv;

      // Level 3 hides the save button and every lunch-status, economic-indicator, effective-date
      // and determination-date control, both on the main tab and in the new-transaction dialog.
      if (sensitive_edit_allowed == 3)
      {
        btn_save.Visible = false;
        lbl_lunch_status.Visible = false;
        ddl_lunch_status.Visible = false;
        lbl_econ_ind.Visible = false;
        ddl_econ_ind.Visible = false;
        cb_economically_disadvantaged.Visible = false;

        lbl_effective_date.Visible = false;
        txt_effective_date.Visible = false;
        img_btn1.Visible = false;

        lbl_Determination_date.Visible = false;
        txt_Determination_date.Visible = false;
        img_btn2.Visible = false;

        lbl_lunch_status_new.Visible = false;
        ddl_lunch_status_new.Visible = false;
        lbl_determination_date_new.Visible = false;
        txt_determination_date_new.Visible = false;
        img_btn2_new.Visible = false;
      }
      else if (sensitive_edit_allowed == 2)
      {
        // Level 2 keeps the status and economic controls visible but disabled with read-only
        // styling. It hides the determination date, the disadvantaged checkbox and the
        // new-transaction status fields.
        btn_save.Visible = false;

        lbl_lunch_status.Enabled = false;
        ddl_lunch_status.Enabled = false;
        lbl_econ_ind.Enabled = false;
        ddl_econ_ind.Enabled = false;
        cb_economically_disadvantaged.Visible = false;

        lbl_effective_date.Enabled = false;
        txt_effective_date.Enabled = false;
        img_btn1.Enabled = false;

        lbl_Determination_date.Visible = false;
        txt_Determination_date.Visible = false;
        img_btn2.Visible = false;

        txt_effective_date.CssClass = "textbox_readonly";
        ddl_lunch_status.CssClass = "dropdownlist_readonly";
        ddl_econ_ind.CssClass = "dropdownlist_readonly";
        cb_economically_disadvantaged.CssClass = "checkbox_readonly";

        lbl_lunch_status_new.Visible = false;
        ddl_lunch_status_new.Visible = false;
        lbl_determination_date_new.Visible = false;
        txt_determination_date_new.Visible = false;
        img_btn2_new.Visible = false;
        txt_trans_date_new.CssClass = "textbox_readonly";
        ddl_lunch_status_new.CssClass = "dropdownlist_readonly";
      }

      //set the economic indicator etc based on states
      if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN") == false)
      {
        // The economic indicator dropdown stays only for Minnesota buildings; LoadEconInd binds it
        // and btn_save_Click writes it only there.
        lbl_econ_ind.Visible = false;
        ddl_econ_ind.Visible = false;
      }

      if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI") == false)
      {
        // The economically disadvantaged checkbox stays only for Wisconsin buildings, matching the
        // Wisconsin-only write in btn_save_Click.
        cb_economically_disadvantaged.Visible = false;
      }

      if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("IA"))
      {
        // Iowa relabels the eligibility checkboxes, and the SNAP caption depends on the year:
        // before 2022 it reads FoodAssistance, from 2022 on SNAP. Rad_gv_main_OnItemBound applies
        // the same rule to the grid's checkboxes.
        if (school_year_as_of_fall < 2022)
          cb_SNAP.Text = "FoodAssistance";
        else
          cb_SNAP.Text = "SNAP";
        cb_TANF.Text = "FIP";
      }
      else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
      {
        cb_TANF.Text = "MFIP";
      }

      else if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
      {
        cb_SNAP.Text = "FoodShare";
        cb_TANF.Text = "W-2 Cash Benefits";
      }

      //add clientside validation for the scripts
      string eff_date = txt_effective_date.ClientID.ToString();
      // IsRequiredDate gets the effective-date box's client ID; if it returns false, the onclick
      // cancels the save postback.
      btn_save.Attributes.Add("onclick", "return IsRequiredDate('" + eff_date + "');");

      //put todays default date into the dates
      txt_effective_date.Text = todays_date;
      // Effective and determination dates default to today, so a status change taking effect the
      // same day needs no typing.
      txt_Determination_date.Text = todays_date;

      //set the check box to charging lunch
      cb_allow_charges.Checked = true;

      //load the grades and set the color
      LoadGrades();
      // Colours the grade filter now, because LoadGrades has just rebuilt its items and their
      // styles.
      ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

      //load_first_student
      string stuSelected = LoadFirstStudent();

      //determine which student to display based on the session variable or not
      string sessionStudent = "0";
      // The session's studentID is the person to show. When it is absent, "0" stands for no
      // request, and the first student of the filter is used.
      if (Session["studentID"] == null)
      {
        sessionStudent = "0";
      }
      else
      {
        sessionStudent = Session["studentID"].ToString();
      }

      //allow the 'studentID' to be set from a query string 
      long queryStudentId;
      // A numeric StudentID in the query string overrides the session value and is written back to
      // the session. TryParse makes non-numeric values leave the session untouched.
      if (Request.QueryString["StudentID"] != null && long.TryParse(Request.QueryString["StudentID"], out queryStudentId))
      {
        Session["studentID"] = Request.QueryString["StudentID"].ToString();
        sessionStudent = Session["studentID"].ToString();
      }


      // "0" here means neither the session nor the query string asked for anyone.
      if (sessionStudent == "0")
      {
        // The first student of the current filter is shown, or nobody when LoadFirstStudent
        // returned an empty string.
        wc_students.SelectedValue = stuSelected;
      }
      else //handle the case where the session student has been promoted and is no longer active
      {
        // The code treats an empty SelectedValue after this assignment as the requested student
        // not being selectable in the combo box, and falls back to the first student of the
        // filter.
        wc_students.SelectedValue = sessionStudent;
        if (wc_students.SelectedValue == "")
        {
          wc_students.SelectedValue = stuSelected;
        }
        else
        {
          // IsMember decides whether the student is active. No row means the student no longer
          // exists in this year's table, so the session value is cleared and the page redirects to
          // its own URL to start over with the default student.
          DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsMember FROM " + student_table + " WHERE StudentID = " + wc_students.SelectedValue + ";");

          //if for some reason the student was deleted, set student id session var to null, refresh and redirect
          if (dt.Rows.Count == 0)
          {
            Session["studentID"] = null;
            Response.Redirect(Request.Url.AbsoluteUri);
            return;
          }

          // An inactive student would not belong in the default first filter entry, All Active, so
          // the filter is widened below.
          bool isActive = Convert.ToBoolean(dt.Rows[0]["IsMember"]);
          if (isActive == false)
          {
            //set the datasource for the grade drop down to be all inactive
            ddl_grades.SelectedIndex = 2;
            ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
          }
        }
      }
      // Whatever ended up selected becomes the session student, so later postbacks, filter changes
      // and navigation start from it.
      Session["studentID"] = wc_students.SelectedValue;

      //load lunch status visible invisible
      LoadLunchStatus();

      //load the econ indicatorr
      LoadEconInd();

      // "0" means no student was found. The else branch then disables the tabs, money buttons and
      // status dropdown.
      if (wc_students.SelectedValue != "0")
      {
        // LoadStudentInfo must run first. It sets pStuRefNum, pFamRefNum, the price group hidden
        // field and the original-status field that the grid, the notice, allowed meals and the
        // dialogs read.
        LoadStudentInfo(wc_students.SelectedValue);
        // true binds the grid at once instead of waiting for NeedDataSource.
        LoadStudentLunchTransactions(true);
        // The notice text is loaded only here and again after a notice is printed.
        LoadLunchNoticeMessage();
        LoadAllowedMeals();

        //show the controls since data has been loaded
        tbc.Enabled = true;
        cb_allow_charges.Enabled = true;

        //get the current year tables to check wehter or not lunch status
        //transactions can take place.   this is based on a several step process
        //and is here to ensure that trans cannot take place with incomplete data
        MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());
        string lunch_task_complete = "";

        // Three readiness flags for budget_year: prior-year balances imported, balances already
        // imported into the next year, and a preference key that records the prior-year
        // lunch-status import. The connection is handed to the preference lookup only.
        bool HaveLunchBalancesBeenImportedFromPriorYear = Lunch.HaveLunchBalancesBeenImportedFromPriorYear(budget_year);
        bool HaveLunchBalancesBeenImportedInTheNextYear = Lunch.HaveLunchBalancesBeenImportedInTheNextYear(budget_year);
        string IsLunchStatusPreviousYearImported = Common_thread_safe.LoadKeyValueFromPreference(budget_year, -1, "import_lunch_status_prior_year", "", con, ref lunch_task_complete);
        // Any non-empty preference value counts as the prior-year statuses having been imported.
        bool HaveLunchStatusesBeenImportedFromPriorYear = IsLunchStatusPreviousYearImported != "";

        //for 2024 and later years track this with a preference key
        //for prior years dont enable the dropdown
        ddl_lunch_status.Enabled = (IsLunchStatusPreviousYearImported != "" || school_year_as_of_fall < 2024);

        //for student deposits and refunds we need to know if rollover
        //has been completed;  otherwise we could put in a transaction in the
        //wrong schoola year table
        btn_deposit.Enabled = HaveLunchBalancesBeenImportedFromPriorYear && !HaveLunchBalancesBeenImportedInTheNextYear;
        btn_refund.Enabled = HaveLunchBalancesBeenImportedFromPriorYear && !HaveLunchBalancesBeenImportedInTheNextYear;

        //for new we need to know if the "Lunch Statuses Import" has occurrred
        //this prevents a student lunch transaction with a default of paid since we dont know
        //until the import has happeneded
        if (licenseState == "IA" && budget_year == 2026)
        {
          //our production database for IA at the district level is not registering imported lunch statuses.  This check ignores it.
          btn_new.Enabled = true;
        }
        else
        {
          // A new eligibility transaction needs all three: prior balances imported, prior statuses
          // imported, and no balances yet imported into the next year.
          btn_new.Enabled = HaveLunchBalancesBeenImportedFromPriorYear && HaveLunchStatusesBeenImportedFromPriorYear && !HaveLunchBalancesBeenImportedInTheNextYear;
        }

        //showing which things are disabled (because of unimported lunch status)
        lbl_lunch_status_disabled.Visible = !HaveLunchStatusesBeenImportedFromPriorYear && school_year_as_of_fall >= 2024;

        //showing which things are disabled (because of unimported balances)
        if (school_year_as_of_fall >= 2024)
        {
          // From 2024 on, one explanatory label appears. The balance message wins because missing
          // balances already disable deposit, refund and new. Only when balances are in but
          // statuses are not does the message about New alone appear.
          if (!HaveLunchBalancesBeenImportedFromPriorYear)
          {
            lbl_3_buttons_disabled.Visible = true;
          }
          else if (!HaveLunchStatusesBeenImportedFromPriorYear)
          {
            lbl_new_disabled.Visible = true;
          }
        }
      }
      else
      {
        //hide the controls since data has NOT been loaded
        tbc.Enabled = false;
        // Without a student, tabs and money actions are disabled whatever the privileges.
        btn_deposit.Enabled = false;
        btn_refund.Enabled = false;
        cb_allow_charges.Enabled = false;
        ddl_lunch_status.Enabled = false;
      }

      //default these to false
      lbl_effective_date.Visible = false;
      // Effective and determination dates and the save button start hidden.
      // ddl_lunch_status_SelectedIndexChanged and the other change handlers reveal them once the
      // user edits something.
      txt_effective_date.Visible = false;
      img_btn1.Visible = false;
      cal_extender_effective.Enabled = false;

      lbl_Determination_date.Visible = false;
      txt_Determination_date.Visible = false;
      img_btn2.Visible = false;
      cal_extender_effective2.Enabled = false;

      btn_save.Enabled = false;
      btn_save.Visible = false;

      //deposit modal stuff
      rbl_account_deposit.SelectedValue = "Student";
      // Deposit dialog defaults are the Student account and Cash, with the check-number field
      // disabled until the client cash/check handler switches it on.
      rbl_payment_deposit.SelectedValue = "Cash";
      lbl_check_number_deposit.Enabled = false;
      txt_check_number_deposit.Enabled = false;

      //default date to todays date
      txt_deposit_date.Text = todays_date;

      //clientside validation for deposit dialog
      string js_deposit_date = txt_deposit_date.ClientID.ToString();
      string js_deposit_amount = txt_deposit_amount.ClientID.ToString();
      string js_check_number_deposit = txt_check_number_deposit.ClientID.ToString();

      txt_check_number_deposit.Text = "";
      txt_deposit_comment.Text = "";
      lbl_deposit_CharLeft.Text = "";

      // MaxLengthCheck gets the comment box and the characters-left label by client ID and runs on
      // each key release.
      txt_deposit_comment.Attributes.Add("onkeyup", "MaxLengthCheck('" + txt_deposit_comment.ClientID.ToString() + "', '" + lbl_deposit_CharLeft.ClientID.ToString() + "' );");

      // ValidateDeposit gets the date, amount and check-number client IDs. Returning false cancels
      // the deposit postback.
      btn_ok_deposit.Attributes.Add(
        "onclick", "return ValidateDeposit('"
            + js_deposit_date + "', '"
            + js_deposit_amount + "', '"
            + js_check_number_deposit
            + "');");

      //refund modal stuff
      rbl_account_refund.SelectedValue = "Student";
      rbl_payment_refund.SelectedValue = "Cash";
      lbl_check_number_refund.Enabled = false;
      txt_check_number_refund.Enabled = false;

      //default date to todays date
      txt_refund_date.Text = todays_date;

      //clientside validation for refund dialog
      string js_refund_date = txt_refund_date.ClientID.ToString();
      string js_refund_amount = txt_refund_amount.ClientID.ToString();
      string js_check_number_refund = txt_check_number_refund.ClientID.ToString();

      txt_check_number_refund.Text = "";
      txt_refund_comment.Text = "";
      lbl_refund_CharLeft.Text = "";

      txt_refund_comment.Attributes.Add("onkeyup", "MaxLengthCheck('" + txt_refund_comment.ClientID.ToString() + "', '" + lbl_refund_CharLeft.ClientID.ToString() + "' );");

      // Same client-side gate for the refund dialog, through ValidateRefund with the refund box
      // IDs.
      btn_ok_refund.Attributes.Add(
        "onclick", "return ValidateRefund('"
            + js_refund_date + "', '"
            + js_refund_amount + "', '"
            + js_check_number_refund
            + "');");

      //print tranactions stuff
      txt_Trans_From.Text = todays_date;
      // Both ends of the print range default to today; btn_print_trans_Click filters the printed
      // rows by these two boxes.
      txt_Trans_To.Text = todays_date;

      //clientside validation for print trans dialog
      string txt_trans_form_clientsid = txt_Trans_From.ClientID.ToString();
      string txt_trans_to_clientsid = txt_Trans_To.ClientID.ToString();

      // ValidateTransDates gets the From and To client IDs and can cancel the print postback.
      btn_print_trans.Attributes.Add(
        "onclick", "return ValidateTransDates('"
            + txt_trans_form_clientsid + "', '"
            + txt_trans_to_clientsid
            + "');");

      //NEW stuff
      lbl_determination_date_new.Visible = false;
      txt_determination_date_new.Visible = false;
      img_btn2_new.Visible = false;
      // The new-transaction determination date starts hidden. ManageNewTransactionLunchStatus
      // reveals it when a status other than the loaded one, and not P, is chosen.
      cal_extender_effective2_new.Enabled = false;

      //put todays default date into the dates
      txt_trans_date_new.Text = todays_date;
      string js_trans_date_new = txt_trans_date_new.ClientID.ToString();

      btn_ok_new.Attributes.Add("onclick", "return IsRequiredDate('" + js_trans_date_new + "');");


      txt_determination_date_new.Text = todays_date;
      string js_determination_date_new = txt_determination_date_new.ClientID.ToString();

      btn_ok_new.Attributes.Add("onclick", "return IsRequiredDate('" + js_determination_date_new + "');");

      //load the new transaction type list
      DataTable dtTTypes = Lunch.LoadLunchStatusTransactionTypes(licenseState);
      ddl_trans_type_new.DataTextField = "text";
      ddl_trans_type_new.DataValueField = "value";
      ddl_trans_type_new.DataSource = dtTTypes;
      ddl_trans_type_new.DataBind();

      //set this before other default for load...if it's P no effective date etc
      ManageNewTransactionLunchStatus();

      if (licenseState == "IA")
      {
        //For Iowa you will never need to used removed transaction types
        ddl_trans_type_new.Items.Remove(ddl_trans_type_new.Items.FindByValue("20"));
      }

      //default
      ddl_trans_type_new.SelectedIndex = 0;
      // The first remaining type is preselected on each first load.
      ddl_trans_type_new.Enabled = true;

      //load online payment dialog
      LoadOnlinePaymentDialog();
      // The online deposit button's visibility depends on pFamRefNum, which LoadStudentInfo has
      // already set when a student was loaded.
      LoadOnlinePaymentSettings();

      wc_students.Focus();

      //refresh the up panels
      update_panel_top.Update();
      // The three update panels whose contents changed during first load are refreshed explicitly.
      update_panel_main.Update();
      update_panel_allowed.Update();
    }

    //deposit and refund radion button events to show or hide likr/date contro
    foreach (ListItem l in rbl_payment_deposit.Items)
    {
      // ListItem attributes are not saved in view state, so these client handlers are added again
      // on every request, postbacks included.
      l.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Deposit('" + l.Value + "');");
    }

    foreach (ListItem l in rbl_payment_refund.Items)
    {
      l.Attributes.Add("onclick", "CashOrCheckRadioClickHandler_Refund('" + l.Value + "');");
    }

  }

  /// <summary>
  /// Any choice in the status dropdown reveals the effective date and the save button. The
  /// determination date appears only for statuses other than P, matching btn_save_Click, which adds
  /// a determination transaction only for those statuses.
  /// </summary>
  protected void ddl_lunch_status_SelectedIndexChanged(object sender, EventArgs e)
  {
    lbl_effective_date.Visible = true;
    txt_effective_date.Visible = true;
    img_btn1.Visible = true;
    cal_extender_effective.Enabled = true;

    // P needs no determination date, so its field and calendar stay off.
    if (ddl_lunch_status.SelectedValue == "P")
    {
      lbl_Determination_date.Visible = false;
      txt_Determination_date.Visible = false;
      img_btn2.Visible = false;
      cal_extender_effective2.Enabled = false;
    }
    else
    {
      lbl_Determination_date.Visible = true;
      txt_Determination_date.Visible = true;
      img_btn2.Visible = true;
      cal_extender_effective2.Enabled = true;
    }

    btn_save.Enabled = true;
    btn_save.Visible = true;

    update_panel_top.Update();
  }

  /// <summary>
  /// Shows the new-transaction determination date only when the chosen status differs from the
  /// loaded one kept in hdn_lunch_status_code_original and is not P. btn_ok_new_Click takes the
  /// transaction date from that field when it saves a status change to anything other than P.
  /// </summary>
  protected void ManageNewTransactionLunchStatus()
  {
    string currStatus = hdn_lunch_status_code_original.Value;
    string newStatus = ddl_lunch_status_new.SelectedValue;

    if (newStatus != currStatus)
    {
      if (newStatus == "P")
      {
        lbl_determination_date_new.Visible = false;
        txt_determination_date_new.Visible = false;
        img_btn2_new.Visible = false;
        cal_extender_effective2_new.Enabled = false;
      }
      else
      {
        lbl_determination_date_new.Visible = true;
        txt_determination_date_new.Visible = true;
        img_btn2_new.Visible = true;
        cal_extender_effective2_new.Enabled = true;
      }
    }
    else  //same status
    {
      // With the status unchanged, no status change will be recorded, so no determination date is
      // needed.
      lbl_determination_date_new.Visible = false;
      txt_determination_date_new.Visible = false;
      img_btn2_new.Visible = false;
      cal_extender_effective2_new.Enabled = false;
    }
  }


  /// <summary>
  /// Recomputes the determination-date fields for the new choice.
  /// </summary>
  protected void ddl_lunch_status_new_SelectedIndexChanged(object sender, EventArgs e)
  {
    ManageNewTransactionLunchStatus();

    // Show is called again on the modal extender so the dialog stays open after the dropdown's
    // postback, and the main panel is refreshed to redraw it.
    mpe_new.Show();
    update_panel_main.Update();
  }


  /// <summary>
  /// Changing the economic indicator, the charges checkbox or the disadvantaged checkbox only
  /// reveals the save button; nothing is written until btn_save_Click.
  /// </summary>
  protected void ddl_econ_ind_SelectedIndexChanged(object sender, EventArgs e)
  {
    btn_save.Enabled = true;
    btn_save.Visible = true;
    update_panel_top.Update();
  }

  protected void cb_allow_charges_OnCheckedChanged(object sender, EventArgs e)
  {
    btn_save.Enabled = true;
    btn_save.Visible = true;
    update_panel_top.Update();
  }

  protected void cb_economically_disadvantaged_OnCheckedChanged(object sender, EventArgs e)
  {
    btn_save.Enabled = true;
    btn_save.Visible = true;
    update_panel_top.Update();
  }

  #region  Top Controls

  /// <summary>
  /// An empty value from the combo box, such as typed text matching no item, restores the session
  /// student so the page keeps showing the previous person. With a value, pending edit controls are
  /// hidden and the info, transactions and allowed meals reload for the new ID.
  /// </summary>
  protected void wc_students_SelectedIndexChanged(object o, RadComboBoxSelectedIndexChangedEventArgs e)
  {
    string newID = "";
    newID = wc_students.SelectedValue;

    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

    if (newID != "")
    {
      // The chosen student becomes the session student, and the typed search text is cleared.
      Session["studentID"] = newID;
      wc_students.Text = "";

      wc_students.Focus();
    }
    else
    {
      // Session["studentID"] is set on first load, so it is present here to restore the previous
      // choice.
      wc_students.SelectedValue = Session["studentID"].ToString();
      wc_students.Focus();
      newID = Session["studentID"].ToString();
    }

    if (newID != "")
    {
      //set buttons not visible since lunch status was not yet changed
      lbl_effective_date.Visible = false;
      txt_effective_date.Visible = false;
      img_btn1.Visible = false;
      cal_extender_effective.Enabled = false;

      lbl_Determination_date.Visible = false;
      txt_Determination_date.Visible = false;
      img_btn2.Visible = false;
      cal_extender_effective2.Enabled = false;

      btn_save.Enabled = false;
      btn_save.Visible = false;

      lbl_determination_date_new.Visible = false;
      txt_determination_date_new.Visible = false;
      img_btn2_new.Visible = false;
      cal_extender_effective2_new.Enabled = false;

      // Reload order matters: LoadStudentInfo sets the references and price group that the next
      // two calls read.
      LoadStudentInfo(newID);
      LoadStudentLunchTransactions(true);
      LoadAllowedMeals();
    }

    wc_students.Focus();
  }

  /// <summary>
  /// Loads one person by StudentID into the top panel and the ViewState keys. It makes sure a lunch
  /// row exists, reads student, primary contact, first-ranked phone and lunch settings in one
  /// query, fills in balances, resolves the price group, and sets labels, status dropdowns and
  /// account options. It also records the lunch row's UpdateDate for the concurrency checks in
  /// btn_save_Click and btn_ok_new_Click.
  /// </summary>
  protected void LoadStudentInfo(string stuID)
  {
    // Per-year tables come from GetAYearTablename. Contacts, phones, phone types, contact
    // references and kindergarten groups use fixed table names.
    string student_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);

    string stu_student_lunch = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunch);

    string contacts_table = SqlTableDefinitions.TableName.Contacts.ToString();

    string contact_phone_numbers = SqlTableDefinitions.TableName.ContactsPhones.ToString();
    string static_phonetypes = SqlTableDefinitions.TableName.static_phonetypes.ToString();
    string stu_contact_ref = SqlTableDefinitions.TableName.StuContactRef.ToString();

    string meal_prices_pricing_groups = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.MealPrices_PricingGroups);
    string grades_table = SqlTableDefinitions.TableName.static_kindergartengroups.ToString();

    // The user name from the session user object is stamped on any lunch row inserted below.
    string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

    string studentID = stuID;

    //create a paid student lunch row for a student that does not have one yet
    DataTable dtCheckLunch = DataAccess.RunSqlQuerywithDataTable("SELECT s.StuRefNum FROM " + student_table + " s JOIN " + stu_student_lunch + " l ON s.StuRefNum = l.StuRefNum WHERE s.StudentID = " + studentID + ";");
    // With no lunch row yet, one is inserted with status P and charges allowed, so the LEFT JOIN
    // below and the later UpdateDate comparisons find a row. Nothing is inserted if the StudentID
    // is missing from this year's student table.
    if (dtCheckLunch.Rows.Count == 0)
    {
      DataTable dtCheckId = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + student_table + " WHERE StudentID = " + studentID + ";");
      if (dtCheckId.Rows.Count > 0)
      {
        string getid_id = dtCheckId.Rows[0]["StuRefNum"].ToString();
        // StuRefNum is taken from the student lookup just above, not from ViewState, because
        // pStuRefNum may still belong to the previous student.
        DataAccess.RunNonQueryTransaction("INSERT INTO " + stu_student_lunch + " SET StuRefNum = " + getid_id + " , LunchStatus = 'P' , IsAllowedCharges = 1 , UpdateUsername = '" + usrName + "' , UpdateDate = NOW();");
      }
    }

    //get the student info
    string grade_subquery = "CASE WHEN s.Grade=0 THEN s.KindergartenGroup ELSE 0 END";
    // Grade 0 shows the kindergarten group's description, grade 98 shows Adult, and any other
    // grade shows its number as text.
    string kindergartengrouptype_subquery = "CAST((CASE WHEN s.Grade=0 THEN xk.KindergartenGroupTypeDescription WHEN s.Grade=98 THEN 'Adult' ELSE s.Grade END) AS CHAR)";

    // The contact comes from the reference row with RecordType 7; the phone is that contact's row
    // with the lowest Rank. The inner join to the kindergarten group table requires a matching
    // KindergartenGroup. Balance columns start as 0.00 placeholders filled in afterwards, and
    // IsAllowedCharges defaults to 1 without a lunch row.
    string sql = "" +

      "SELECT s.StudentID , s.StuRefNum , CONCAT(s.FirstName, ' ', s.LastName) AS FullName , s.Grade" +
      " , " + grade_subquery + " AS KindergartenGroup" +
      " , (CASE WHEN s.Grade=0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS KindergartenGroupGradeValue" +
      " , " + kindergartengrouptype_subquery + " AS KindergartenGroupTypeDescription" +
      " , s.DateOfBirth , s.AdultPriceGroupID , s.MN_EconomicIndicator , s.IsEconomicallyDisadvanted" +
      " , CONCAT(IFNULL(c.LastName,''), ', ', IFNULL(c.FirstName,'')) AS ContactName , c.Address , c.Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip)  AS CSZ" +
      " , CONCAT(cp.number, ' - ', x.PhoneTypeDescription) AS PhoneNumber" +
      " , IFNULL(l.IsAllowedCharges, 1) AS IsAllowedCharges , l.LunchStatus" +
      " , CAST(0.00 AS DECIMAL(10,2)) AS StudentBalance" +
      " , CAST(0.00 AS DECIMAL(10,2)) AS FamilyBalance" +
      " , IFNULL(c.FamRefNum, 0) AS FamRefNum" +
      " , DATE_FORMAT(l.UpdateDate, '%c/%e/%Y %T %p') AS LunchStatusUpdateDate" +
      " FROM " + student_table + " s" +
      " LEFT JOIN " + stu_contact_ref + " sc ON s.StuRefNum = sc.StuRefNum AND sc.RecordType = 7" +
      " LEFT JOIN " + contacts_table + " c ON sc.FamRefNum = c.FamRefNum" +
      " LEFT JOIN " + contact_phone_numbers + " cp ON cp.FamRefNum = c.FamRefNum AND cp.`Rank` = (SELECT MIN(`Rank`) FROM " + contact_phone_numbers + " WHERE FamRefNum = c.FamRefNum)" +
      " LEFT JOIN " + static_phonetypes + " x ON cp.Type = x.PhoneType" +
      " LEFT JOIN " + stu_student_lunch + " l ON s.StuRefNum = l.StuRefNum" +
      " JOIN " + grades_table + " xk ON xk.KindergartenGroupType = s.KindergartenGroup" +
      " WHERE s.StudentID = " + studentID + ";";

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

    // Row 0 is taken as the single match for the StudentID. FamRefNum comes back as 0 through
    // IFNULL when no contact is linked, which the rest of the page reads as student-only.
    pStuID = dt.Rows[0]["StudentID"].ToString();
    pStuRefNum = dt.Rows[0]["StuRefNum"].ToString();
    pFamRefNum = dt.Rows[0]["FamRefNum"].ToString();

    // The sibling list is rebuilt for the new family reference each time a person loads.
    SetSiblingDisplay(pFamRefNum);

    //get current year
    string currentSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

    //calcule the student and contact balances
    MySqlConnection con = new MySqlConnection(DataAccess.ConnectionString());

    // The Lunch helpers compute balances for the current SQL year, and the results are written
    // into the placeholder columns.
    DataTable dtStuLB = Lunch.GetStudentLunchBalance(pStuRefNum, currentSQLYear, con);
    dt.Rows[0]["StudentBalance"] = dtStuLB.Rows[0]["Balance"];


    DataTable dtFamLB = null;
    // School years before 2016 read the contact balance; from 2016 on the family balance is used
    // instead.
    if (school_year_as_of_fall < 2016)
    {
      dtFamLB = Lunch.GetContactLunchBalance(pFamRefNum, currentSQLYear, con);
    }
    else
    {
      dtFamLB = Lunch.GetFamilyLunchBalance(pFamRefNum, currentSQLYear, con);
    }

    dt.Rows[0]["FamilyBalance"] = dtFamLB.Rows[0]["Balance"];

    //store update date
    hdn_lunch_status_update_date.Value = dt.Rows[0]["LunchStatusUpdateDate"].ToString();

    //heat all fields
    if (dt.Rows[0]["DateOfBirth"].ToString() == "")
    {
      lbl_birthdate_age_data.Text = "N/A";
    }
    else
    {
      int age = Common_thread_safe.CalculateAge(Convert.ToDateTime(dt.Rows[0]["DateOfBirth"].ToString()));
      lbl_birthdate_age_data.Text = dt.Rows[0]["DateOfBirth"].ToString() + " (" + Convert.ToString(age) + ")";
    }

    lbl_student_name_data.Text = dt.Rows[0]["FullName"].ToString();
    string grade = dt.Rows[0]["Grade"].ToString();
    // The grade value turns a kindergarten group into its numeric grade for the price-group range
    // check; other grades pass through unchanged.
    string gradeValue = dt.Rows[0]["KindergartenGroupGradeValue"].ToString();
    string gradeDescription = dt.Rows[0]["KindergartenGroupTypeDescription"].ToString();

    // Grade 98 marks an adult. The price group then comes from AdultPriceGroupID and the
    // lunch-status section is hidden. A student gets the pricing group whose FromGrade–ToGrade
    // range contains the grade value, e.g. value 3 matches FromGrade 1 to ToGrade 5. With no
    // match, an exception stops the load and asks for price groups to be edited.
    if (grade == "98")  //this is a adult
    {
      lbl_student_name.Text = "Adult Name:";
      // The hidden price group is read later by deposits, refunds, status-change and new
      // transactions, and by LoadAllowedMeals to choose the a-la-carte items.
      hdn_price_group_id.Value = dt.Rows[0]["AdultPriceGroupID"].ToString();
      ph_lunch_status.Visible = false;
    }
    else //this is a student
    {
      lbl_student_name.Text = "Student Name:";

      //find the correct price group id for this grade
      string tempSql = "SELECT PricingGroupID FROM " + meal_prices_pricing_groups + " WHERE FromGrade <= " + gradeValue + " AND ToGrade >= " + gradeValue + ";";
      DataTable dtTemp = DataAccess.RunSqlQuerywithDataTable(tempSql);

      if (dtTemp.Rows.Count > 0)
      {
        hdn_price_group_id.Value = dtTemp.Rows[0]["PricingGroupID"].ToString();
        ph_lunch_status.Visible = true;
      }
      else
      {
        throw new Exception("Price group definitions do not include grade " + gradeDescription + ".  Please edit price groups.");
      }
    }

    lbl_student_grade_data.Text = gradeDescription;

    lbl_student_id_data.Text = dt.Rows[0]["StudentID"].ToString();

    string contact = dt.Rows[0]["ContactName"].ToString();
    string add1 = dt.Rows[0]["Address"].ToString();
    string add2 = dt.Rows[0]["Address2"].ToString();
    string csz = dt.Rows[0]["CSZ"].ToString();
    string phone = dt.Rows[0]["PhoneNumber"].ToString();

    // Shows the stored charges flag; the query's default of 1 applies only without a lunch row.
    cb_allow_charges.Checked = Convert.ToBoolean(dt.Rows[0]["IsAllowedCharges"]);

    //put the balances in
    double s_balance = Convert.ToDouble(dt.Rows[0]["StudentBalance"]);
    // Balances arrive in dollars from the helpers and are read as doubles for formatting and sign
    // checks.
    double f_balance = Convert.ToDouble(dt.Rows[0]["FamilyBalance"]);

    // Two decimals after a dollar sign, e.g. -3.5 shows as "$ -3.50". Negative balances turn red
    // and others black, so a previous student's colour does not linger.
    lbl_student_balance_data.Text = string.Format("$ {0:f2}", s_balance);
    lbl_family_balance_data.Text = string.Format("$ {0:f2}", f_balance);

    if (s_balance < 0)
    {
      lbl_student_balance_data.ForeColor = Color.Red;
    }
    else
    {
      lbl_student_balance_data.ForeColor = Color.Black;
    }

    if (f_balance < 0)
    {
      lbl_family_balance_data.ForeColor = Color.Red;
    }
    else
    {
      lbl_family_balance_data.ForeColor = Color.Black;
    }

    //heat contact fields if they contact not null
    if (contact == "")
    {
      lbl_lunch_contact_data.Text = "N/A";
    }
    else
    {
      lbl_lunch_contact_data.Text = contact;
      lbl_address.Text = add1;
      lbl_CSZ.Text = csz;
      lbl_phone.Text = phone;
    }

    //set the lunch status dropdown
    string lunch_status = dt.Rows[0]["LunchStatus"].ToString();
    // The loaded status goes into a hidden field. btn_save_Click, btn_ok_new_Click and
    // ManageNewTransactionLunchStatus compare against it to tell whether the status changed.
    hdn_lunch_status_code_original.Value = lunch_status;

    // An empty status shows as P. LoadLunchStatus removes A from both dropdowns, so for A they
    // keep their previous selection, and the save handlers hold the status at A.
    if (lunch_status == "")
    {
      ddl_lunch_status.SelectedValue = "P";
      ddl_lunch_status_new.SelectedValue = "P";
    }
    else if (lunch_status != "A")
    {
      ddl_lunch_status.SelectedValue = lunch_status;
      ddl_lunch_status_new.SelectedValue = lunch_status;
    }

    //heat the econ indicator
    if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
    {
      // For status A the stored indicator is not loaded, matching btn_save_Click, which also skips
      // writing it for A.
      if (lunch_status != "A")
      {
        ddl_econ_ind.SelectedValue = dt.Rows[0]["MN_EconomicIndicator"].ToString();
      }
    }

    //heat wisconsin economic indicator
    if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
    {
      if (lunch_status != "A")
      {
        // Same A rule for the Wisconsin checkbox.
        cb_economically_disadvantaged.Checked = Convert.ToBoolean(dt.Rows[0]["IsEconomicallyDisadvanted"]);
      }
    }


    //disable contact fields if they do not have a contact
    if (pFamRefNum == "0")
    {
      // Without a contact only the student balance exists. Contact and family labels hide, and
      // both dialogs are forced to post to the Student account with the choice hidden.
      lbl_lunch_contact.Visible = false;
      lbl_lunch_contact_data.Visible = false;
      lbl_family_balance.Visible = false;
      lbl_family_balance_data.Visible = false;

      //stu balance is visible when there is no contact associated
      lbl_student_balance.Visible = true;
      lbl_student_balance_data.Visible = true;

      //deposit modal "Accounts To" hidden and STUDENT
      rbl_account_deposit.Visible = false;
      rbl_account_deposit.SelectedValue = "Student";

      //refund modal "Accounts To" hidden and STUDENT
      rbl_account_refund.Visible = false;
      rbl_account_refund.SelectedValue = "Student";
    }
    else
    {
      // With a contact the family labels show; the dialogs offer both accounts and default to
      // Student.
      lbl_lunch_contact.Visible = true;
      lbl_lunch_contact_data.Visible = true;
      lbl_family_balance.Visible = true;
      lbl_family_balance_data.Visible = true;

      //after 2016 pay are contact only
      if (school_year_as_of_fall >= 2016)
      {
        // From 2016 on, a linked student's balance is hidden and only the family balance shows.
        lbl_student_balance.Visible = false;
        lbl_student_balance_data.Visible = false;
      }

      //deposit modal "Accounts To" visible and STUDENT
      rbl_account_deposit.Visible = true;
      rbl_account_deposit.SelectedValue = "Student";

      //refund modal "Accounts To" visible and STUDENT
      rbl_account_refund.Visible = true;
      rbl_account_refund.SelectedValue = "Student";
    }

    //load online payment settings if required
    LoadOnlinePaymentSettings();

    // Clears typed search text from the combo box once a person has loaded.
    wc_students.Text = "";
    update_panel_top.Update();
  }

  /// <summary>
  /// Changing the grade filter discards pending status edits, selects the first person of the new
  /// filter, stores that person in the session and reloads info, transactions and allowed meals.
  /// </summary>
  protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
  {
    //set buttons not visible since lunch status was not yet changed
    lbl_effective_date.Visible = false;
    txt_effective_date.Visible = false;
    img_btn1.Visible = false;
    cal_extender_effective.Enabled = false;

    lbl_Determination_date.Visible = false;
    txt_Determination_date.Visible = false;
    img_btn2.Visible = false;
    cal_extender_effective2.Enabled = false;

    btn_save.Enabled = false;
    btn_save.Visible = false;

    lbl_determination_date_new.Visible = false;
    txt_determination_date_new.Visible = false;
    img_btn2_new.Visible = false;
    cal_extender_effective2_new.Enabled = false;

    // LoadFirstStudent may switch the filter to All when the chosen one is empty, so the colouring
    // is applied only after it.
    string stuSelected = LoadFirstStudent();

    wc_students.SelectedValue = stuSelected;

    //set the session
    Session["studentID"] = stuSelected;

    // The colour reflects whatever filter LoadFirstStudent left selected.
    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

    LoadStudentInfo(stuSelected);
    LoadStudentLunchTransactions(true);
    LoadAllowedMeals();

    wc_students.Focus();
  }

  /// <summary>
  /// Fills the grade filter and inserts the fixed entries at the top in the order All Active, All
  /// Inactive, All, then appends Adults when adult records exist. The inserted items use their text
  /// as value, which is what LoadStudents and LoadFirstStudent switch on.
  /// </summary>
  protected void LoadGrades()
  {
    bool isActive = true;
    DataTable dt = null;
    DataTable dt2 = null;
    // A district log-in lists grades across the district, a building log-in only the current
    // building's.
    if (Lic_Specs.LoggedIntoDistrict())
    {
      dt = Student.LoadGradesAllDistrict(isActive);
      dt2 = Student.LoadAdultGradeDistrict();
    }
    else
    {
      dt = Student.LoadGradesAllBuilding(isActive);
      dt2 = Student.LoadAdultGradeBuilding();
    }

    ddl_grades.DataTextField = "Grade";
    ddl_grades.DataValueField = "GradeNumber";
    ddl_grades.DataSource = dt;
    ddl_grades.DataBind();

    //put in the all active, all inactive and all option
    ddl_grades.Items.Insert(0, "All Active");
    ddl_grades.Items.Insert(1, "All Inactive");
    ddl_grades.Items.Insert(2, "All");

    // The Adults entry is added only when the adult lookup returns rows.
    if (dt2.Rows.Count > 0)
    {
      int n = ddl_grades.Items.Count;
      ddl_grades.Items.Insert(n, "Adults");
    }
  }


  /// <summary>
  /// Builds the transaction grid for pStuRefNum. It reads all transactions oldest first, fills in
  /// names for a-la-carte, miscellaneous, transfer and deposit rows, converts cents to dollars and
  /// keeps a running balance over rows that are not deleted. It then sorts the view newest first.
  /// bindData false is used from NeedDataSource, where the grid binds by itself.
  /// </summary>
  protected void LoadStudentLunchTransactions(bool bindData)
  {
    string students_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);
    string meal_prices_ala_carte_defs = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.MealPrices_AlaCarteDefs);
    string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
    string student_lunch_transactions_detail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);
    string contact_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.ContactLunchTransactions);

    string contacts_table = SqlTableDefinitions.TableName.Contacts.ToString();
    string static_lunchtransactiontypes_table = SqlTableDefinitions.TableName.static_lunchtransactiontypes.ToString();

    // Stored times are converted from the configured system zone to the district zone for
    // TransactionDisplayDateTime only; the other date columns keep the stored time.
    string districtTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

    // LunchStatus and LunchStatusOrig are the same expression. The loop below blanks LunchStatus
    // on deposit-type rows for display, while LunchStatusOrig keeps the value so
    // Rad_gv_main_OnItemBound can still test it. The ascending order is needed because the balance
    // is summed in row order.
    string sql =
      "SELECT t.AutoSequenceID" +
      " , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate" +
      " , DATE_FORMAT(t.TransactionDate, '%c/%e/%Y %T') AS TransactionDateTime" +
      " , DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + districtTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %r') AS TransactionDisplayDateTime" +
      " , DATE(t.TransactionDate) AS TransactionDateOrderBy" +
      " , CAST(t.Amount AS Decimal) AS Amount" +
      " , t.TransactionType" +
      " , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName" +
      " , x.LunchTransactionTypeDescription AS TransactionTypeDescription" +
      " , (CASE WHEN t.TransactionType IN (0,21,22,23,2,100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN t.LunchStatus ELSE '' END) AS LunchStatus" +
      " , (CASE WHEN t.TransactionType IN (0,21,22,23,2,100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN t.LunchStatus ELSE '' END) AS LunchStatusOrig" +
      " , t.IsBeenDeleted" +
      " , t.POSLocation" +
      " , t.IsPOSBeenProcessed" +
      " , t.PriceGroup" +
      " , t.CheckNumber" +
      " , t.DetailID" +
      " , d.SNAP" +
      " , d.SNAPLetterMethod" +
      " , d.TANF" +
      " , d.FDPIR" +
      " , d.Medicaid" +
      " , d.Other" +
      " , d.HeadStart" +
      " , d.EarlyStart" +
      " , d.Migrant" +
      " , d.Runaway" +
      " , d.Homeless" +
      " , d.FosterChild" +
      " , d.ApprovedBasedOnIncomeAndOrHouseholdSize" +
      " , d.ErrorProne" +
      " , d.Contact" +
      " , d.Comment" +
      " , d.CaseNumber" +
      " , d.POSLocation AS DetailPOSLocation" +

      " ,DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
      " ,0.0 AS Balance" +

      " ,t.Comment AS TransComment" +

      " FROM " + student_lunch_transactions + " t" +
      " JOIN " + students_table + " s ON t.StuRefNum = s.StuRefNum" +
      " LEFT JOIN " + static_lunchtransactiontypes_table + " x ON x.LunchTransactionType = t.TransactionType" +
      " LEFT JOIN " + student_lunch_transactions_detail + " d ON d.DetailID = t.DetailID" +
      " WHERE t.StuRefNum = " + pStuRefNum +
      " ORDER BY TransactionDateOrderBy ASC, t.AutoSequenceID ASC, TransactionType ASC, Amount ASC;";

    DataTable dtDep = DataAccess.RunSqlQuerywithDataTable(sql);

    //get the contact lunch transactions for a looked up file (since 2013-2014 family link)
    DataTable dtContactTrans = new DataTable();
    // Contact transfer rows load only for years before 2016; they supply the contact name for type
    // 1 transfer rows.
    if (school_year_as_of_fall < 2016)
    {
      dtContactTrans = DataAccess.RunSqlQuerywithDataTable("SELECT clt.AutoSequenceID , clt.FamRefNum , clt.StuRefNum"
              + " , DATE_FORMAT(clt.TransactionDate, '%m/%d/%Y') AS TransactionDate"
              + " , CAST(clt.Amount AS Decimal) AS Amount , clt.TransactionType , CONCAT(c.LastName, ', ', c.FirstName) AS ContactName , clt.Comment AS TransComment "
              + " FROM " + contact_lunch_transactions + " clt"
              + " JOIN " + contacts_table + " c ON clt.FamRefNum = c.FamRefNum"
              + " WHERE clt.StuRefNum = " + pStuRefNum
              + " AND clt.TransactionType = 1;");
    }

    //get the a la carte and miscellaneous trans type descriptions
    DataTable dtAlaCarteMiscellaneousDescriptions = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID ,"
       + " (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName , t.Comment AS TransComment "
       + " FROM " + student_lunch_transactions + " t"
       + " LEFT JOIN " + meal_prices_ala_carte_defs + " a ON t.TransactionType = a.AlaCarteID + 121"
        + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0"
       + " WHERE t.TransactionType >= 120"
       + " AND t.TransactionType <= 180"
       + " AND t.StuRefNum = " + pStuRefNum + ";");

    // Breakfast items (types 120–180, loaded just above) match the definition whose AlaCarteID
    // plus 121 equals the type, for the same price group and meal time 0; e.g. AlaCarteID 5 gives
    // type 126, and 120 is Miscellaneous. This lunch query uses offset 221 and meal time 1 for
    // types 220 and up, and the CASE names 220, 221 and 222 before any item.
    DataTable dtLunchMiscellaneousDescriptions = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID ,"
        + " (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN t.TransactionType = 221 THEN 'Student Second Lunch' "
        + " WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName , t.Comment AS TransComment "
        + " FROM " + student_lunch_transactions + " t"
        + " LEFT JOIN " + meal_prices_ala_carte_defs + " a ON t.TransactionType = a.AlaCarteID + 221"
         + " AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1"
         + " WHERE t.TransactionType >= 220"
         + " AND t.StuRefNum = " + pStuRefNum + ";");

    // Running balance in cents.
    int bal = 0;

    System.Data.DataView dw;
    // The a-la-carte tables are matched by AutoSequenceID; a hit replaces the generic type
    // description, and the two type ranges do not overlap.
    for (int i = 0; i < dtDep.Rows.Count; i++)
    {
      //do the lookups
      int row_auto_seq_id = Convert.ToInt32(dtDep.Rows[i]["AutoSequenceID"]);
      // Amount is still in cents here; it is divided by 100 further down.
      int amt = Convert.ToInt32(dtDep.Rows[i]["Amount"]);
      string trans_date = dtDep.Rows[i]["TransactionDate"].ToString();

      //do the lookups for a la carte meal trans type text
      string expression = "AutoSequenceID = " + row_auto_seq_id.ToString();
      // results[0] is used if the LEFT JOIN produced more than one row for the transaction.
      DataRow[] results = dtAlaCarteMiscellaneousDescriptions.Select(expression);
      if (results.Length > 0)
      {
        dtDep.Rows[i]["TransactionTypeDescription"] = results[0]["ItemName"].ToString();
      }

      results = dtLunchMiscellaneousDescriptions.Select(expression);
      if (results.Length > 0)
      {
        dtDep.Rows[i]["TransactionTypeDescription"] = results[0]["ItemName"].ToString();
      }

      //do a check for a either a "No Charging" or a Deposist/Refund text 0 or (21,22,23)
      //If the transaction is a CEP no charging or a deposit, refund, or carry over, don't
      //allow a delete check box
      int TransType = Convert.ToInt32(dtDep.Rows[i]["TransactionType"]);
      string chk_number = dtDep.Rows[i]["CheckNumber"].ToString();
      string lunch_status = dtDep.Rows[i]["LunchStatus"].ToString();
      bool isDeleted = Convert.ToBoolean(dtDep.Rows[i]["IsBeenDeleted"]);

      switch (TransType)
      {
        case 0:
        case 21:
        case 22:
        case 23:

          // Deposit-type rows (0 and 21–23) get a label built from type, sign, stored status,
          // check number and deleted flag; the status column is then blanked for display.
          dtDep.Rows[i]["TransactionTypeDescription"] = Lunch.BuildDepositLabel(false, TransType, (amt < 0), lunch_status, chk_number, isDeleted);

          dtDep.Rows[i]["LunchStatus"] = "";

          break;

        default:
          // A transfer (type 1) is paired with a contact transaction on the same date for the
          // opposite amount.
          if (TransType == 1)
          {
            string desc = "";
            // Example: a student row of -500 cents looks for a contact row dated the same with
            // Amount 500.
            DataRow[] results2 = dtContactTrans.Select("TransactionDate = '" + trans_date + "' AND Amount = " + (amt * -1).ToString());
            if (results2.Length > 0)
            {
              desc = results2[0]["ContactName"].ToString();
            }
            else
            {
              // No matching contact row leaves the transfer labelled as an unknown contact.
              desc = "(unknown contact)";
            }
            dtDep.Rows[i]["TransactionTypeDescription"] = "Transfer:  " + desc;
          }
          // For Iowa, type 10 is relabelled when its detail row marks Migrant, and its status
          // column is blanked. Each type-10 row costs one extra query.
          if (TransType == 10)
          {
            //if other and categorical eligbility is Migrant for Iowa
            string detailId = dtDep.Rows[i]["DetailID"].ToString();
            //need to qualify Other and Migrant
            DataTable dtOtherDetail = DataAccess.RunSqlQuerywithDataTable("SELECT SNAP, TANF, Medicaid, FDPIR, Other, HeadStart, EarlyStart, Migrant, Runaway, Homeless, FosterChild  FROM " + student_lunch_transactions_detail + " WHERE DetailID = " + detailId + ";");
            if (dtOtherDetail.Rows.Count == 1 && dtOtherDetail.Rows[0]["Migrant"].ToString() == "True" && Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString() == "IA")
            {
              dtDep.Rows[i]["TransactionTypeDescription"] = "Other Categorically Eligible";
              dtDep.Rows[i]["LunchStatus"] = "";
            }
          }
          break;
      }

      // Cents become dollars, with halves rounded away from zero; e.g. -350 becomes -3.5.
      double temp_amt = Math.Round((Convert.ToDouble((double)amt) / 100.0), 2, MidpointRounding.AwayFromZero);
      dtDep.Rows[i]["Amount"] = temp_amt;

      // Deleted rows still show their amount but do not move the balance. Example: deposit 1000,
      // deleted charge -200, then charge -350 give balances 10.00, 10.00 and 6.50.
      if (isDeleted == false)
      {
        bal += amt;
      }

      double temp_bal = Math.Round((Convert.ToDouble((double)bal) / 100.0), 2, MidpointRounding.AwayFromZero);
      // Balance holds the running total after this row, in dollars.
      dtDep.Rows[i]["Balance"] = temp_bal;
    }


    if (dtDep.Rows.Count > 0)
    {
      // The print button needs at least one transaction.
      btn_print.Enabled = true;
    }
    else
    {
      btn_print.Enabled = false;
    }

    //default to desc...but sort by date as we loop over..
    dw = dtDep.DefaultView;
    // Display order is the exact reverse of the query order, so balances read downward from the
    // latest total.
    dw.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC, TransactionType DESC, Amount DESC";

    //show the balance column for no contacts..
    if (pFamRefNum == "0")
    {
      // Column 7 shows when no contact is linked and is hidden from 2016 on for linked students.
      // Before 2016 with a contact it keeps its markup setting.
      Rad_gv_main.Columns[7].Visible = true;
    }
    else if (school_year_as_of_fall >= 2016)  //if we are at least 2016 the contact balance column is removed
    {
      Rad_gv_main.Columns[7].Visible = false;
    }

    // Column 0 follows the edit privilege.
    Rad_gv_main.Columns[0].Visible = lunch_edit_allowed;

    this.Rad_gv_main.DataSource = dw;
    // Without binding, only the data source is set, for NeedDataSource callers.
    if (bindData)
    {
      Rad_gv_main.DataBind();
    }

    update_panel_main.Update();

  }


  /// <summary>
  /// Dynamically builds the student names for the data display based
  /// on user selections.   Can search on various string parts, and can display active,
  /// active and inactive, or just inactive.  Works for either buildings or districts as well
  /// </summary>
  /// <param name="limit"></param>
  /// <param name="expression"></param>
  /// <param name="grade"></param>
  /// <returns></returns>
  protected DataTable LoadStudents(string limit, string expression, string grade)
  {

    DataTable dt = new DataTable();
    bool forNameOrID = true;
    bool isActive = true;
    bool isInActive = true;

    // The value is the grade item's text. The three fixed entries search active, inactive or both
    // for district or building, and fall back to adults (grade 98) when nothing matches. Adults
    // lists grade 98, and anything else is treated as a numeric grade. limit and expression apply
    // only to the three fixed entries.
    switch (grade)
    {
      case "All":
        isActive = true;
        isInActive = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
          dt = Student.LoadStudentNamesDistrict(forNameOrID, limit, expression, isActive, isInActive);
        }
        else
        {
          dt = Student.LoadStudentNamesBuilding(forNameOrID, limit, expression, isActive, isInActive);
        }

        // An empty search result falls back to adults, so the combo box can still offer someone.
        if (dt.Rows.Count == 0)
        {
          dt = Student.LoadStudentNamesByGrade("98", false);
        }

        break;

      case "All Active":
        isActive = true;
        isInActive = false;
        if (Lic_Specs.LoggedIntoDistrict())
        {
          dt = Student.LoadStudentNamesDistrict(forNameOrID, limit, expression, isActive, isInActive);
        }
        else
        {
          dt = Student.LoadStudentNamesBuilding(forNameOrID, limit, expression, isActive, isInActive);
        }

        if (dt.Rows.Count == 0)
        {
          dt = Student.LoadStudentNamesByGrade("98", false);
        }

        break;

      case "All Inactive":
        isActive = false;
        isInActive = true;
        if (Lic_Specs.LoggedIntoDistrict())
        {
          dt = Student.LoadStudentNamesDistrict(forNameOrID, limit, expression, isActive, isInActive);
        }
        else
        {
          dt = Student.LoadStudentNamesBuilding(forNameOrID, limit, expression, isActive, isInActive);
        }

        if (dt.Rows.Count == 0)
        {
          dt = Student.LoadStudentNamesByGrade("98", false);
        }

        break;

      case "Adults":
        isActive = true;
        // Adults are listed with the second argument false, the same call the fallbacks use.
        dt = Student.LoadStudentNamesByGrade("98", false);
        break;

      default:   //this is for the numeric grade values (0, 1, 2, 3, 4, etc).
        isActive = true;
        // A numeric grade filter lists only active students of that grade.
        dt = Student.LoadStudentNamesByGrade(grade, isActive);
        break;

    }

    return dt;

  }

  /// <summary>
  /// Mainly used for the Dynamic Data displays agaisnt search textbox to look for matches
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  protected void wc_student_ItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
  {
    // At most 150 matches go back to the combo box.
    int limitInt = 150;
    string limit = "LIMIT " + limitInt.ToString();

    // The typed text passes through StringCleaner before it reaches the search.
    DataTable dt = LoadStudents(limit, Common_thread_safe.StringCleaner(e.Text), ddl_grades.SelectedValue);

    wc_students.DataTextField = "FullName";
    wc_students.DataValueField = "StudentID";
    wc_students.DataSource = dt;
    wc_students.DataBind();
  }

  /// <summary>
  /// Mainly used for the Dynamic Data displays agaisnt search textbox to look for matches.  load the very first student
  /// </summary>
  /// <returns></returns>
  protected string LoadFirstStudent()
  {
    // Makes the same choice as LoadStudents but without a limit or search text. For All Active and
    // All Inactive, if neither students nor adults are found, the filter itself switches to All
    // and is searched again, which changes what the user sees in ddl_grades. It returns the first
    // StudentID, or an empty string when nothing is found.
    string grade = ddl_grades.SelectedValue;

    DataTable dt = new DataTable();
    bool forNameOrID = true;
    bool isActive = true;
    bool isInActive = true;

    switch (grade)
    {

      case "All":

        isActive = true;
        isInActive = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
          dt = Student.LoadStudentNamesDistrict(forNameOrID, isActive, isInActive);
        }
        else
        {
          dt = Student.LoadStudentNamesBuilding(forNameOrID, isActive, isInActive);
        }

        if (dt.Rows.Count == 0)
        {
          dt = Student.LoadStudentNamesByGrade("98", false);
        }

        break;

      case "All Active":

        isActive = true;
        isInActive = false;

        if (Lic_Specs.LoggedIntoDistrict())
        {
          dt = Student.LoadStudentNamesDistrict(forNameOrID, isActive, isInActive);
        }
        else
        {
          dt = Student.LoadStudentNamesBuilding(forNameOrID, isActive, isInActive);
        }

        if (dt.Rows.Count == 0)
        {
          dt = Student.LoadStudentNamesByGrade("98", false);
        }

        if (dt.Rows.Count == 0)
        {
          // Falling back changes the user's filter, not just the result, so later list navigation
          // also uses All.
          ddl_grades.SelectedValue = "All";

          isActive = true;
          isInActive = true;

          if (Lic_Specs.LoggedIntoDistrict())
          {
            dt = Student.LoadStudentNamesDistrict(forNameOrID, isActive, isInActive);
          }
          else
          {
            dt = Student.LoadStudentNamesBuilding(forNameOrID, isActive, isInActive);
          }
        }

        break;

      case "All Inactive":

        isActive = false;
        isInActive = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
          dt = Student.LoadStudentNamesDistrict(forNameOrID, isActive, isInActive);
        }
        else
        {
          dt = Student.LoadStudentNamesBuilding(forNameOrID, isActive, isInActive);
        }

        if (dt.Rows.Count == 0)
        {
          dt = Student.LoadStudentNamesByGrade("98", false);
        }

        if (dt.Rows.Count == 0)
        {
          ddl_grades.SelectedValue = "All";

          isActive = true;
          isInActive = true;

          if (Lic_Specs.LoggedIntoDistrict())
          {
            dt = Student.LoadStudentNamesDistrict(forNameOrID, isActive, isInActive);
          }
          else
          {
            dt = Student.LoadStudentNamesBuilding(forNameOrID, isActive, isInActive);
          }
        }

        break;

      case "Adults":
        isActive = true;
        dt = Student.LoadStudentNamesByGrade("98", false);
        break;

      default:   //this is for the numeric grade values (0, 1, 2, 3, 4, etc).
        // isActive is still true here, so a numeric grade lists active students only.
        dt = Student.LoadStudentNamesByGrade(grade, isActive);
        break;

    }

    // Callers store the result as the selected and session student; an empty string leaves nobody
    // selected.
    if (dt.Rows.Count > 0)
    {
      return dt.Rows[0]["StudentID"].ToString();
    }
    else
    {
      return "";
    }

  }

  #endregion

  #region  Main tab "Transactions" controls

  /// <summary>
  /// Deletes or undeletes a transaction row based on auto Seq ID.  For transfers it also marks the corresponding
  /// entry in the contacts table.
  /// </summary>
  /// <param name="row"></param>
  protected void Rad_gv_main_RowDeleting(GridDataItem row)
  {
    // Toggles the soft-delete flag of one transaction. cb_deleted holds the row's current state,
    // so a live row is deleted and a deleted row restored. Rows are never removed; POSLocation
    // gets the user name and UpdateDate the current time.
    string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
    string contact_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.ContactLunchTransactions);

    //student bool
    bool isIt = ((CheckBox)row.FindControl("cb_deleted")).Checked;

    //get the trans type
    int trans_type = Convert.ToInt32(((TextBox)row.FindControl("txt_transaction_type_code")).Text);

    //get the amount
    double amt = Convert.ToDouble(((Label)row.FindControl("lbl_amount_number")).Text);

    //get the AutoSequence ID
    string pk = Convert.ToInt64(((TextBox)row.FindControl("txt_sequence_id")).Text).ToString();

    //get the transaction date
    string trans_date = ((Label)row.FindControl("lbl_transaction_date_time")).Text;

    // The user name passes through StringCleaner before it goes into the SQL and the log.
    string userName = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

    //delete using the auto seq id as the index
    if (isIt == false)
    {
      // The WHERE also requires the page's StuRefNum, so the sequence ID changes only a row of the
      // loaded student.
      string insertSql = "UPDATE " + student_lunch_transactions
        + " SET IsBeenDeleted = 1, POSLocation = '" + userName + "', UpdateDate = NOW()"
        + " WHERE AutoSequenceID = " + pk + " AND StuRefNum = " + pStuRefNum + ";";

      //need to delete the "cloned" contact lunch transaction
      if (trans_type == 1)
      {
        // The label holds dollars, and the student side of a transfer is the negative of the
        // contact clone, so multiplying by -100 gives the clone's cents; e.g. a label of -5
        // becomes 500. The clone must also match family, student, type 1, the opposite deleted
        // flag and the same transaction date.
        amt = amt * -100;

        insertSql = insertSql + "UPDATE " + contact_lunch_transactions
          + " SET IsBeenDeleted = 1"
          + " WHERE FamRefNum = " + pFamRefNum
          + " AND StuRefNum = " + pStuRefNum
          + " AND TransactionType = 1"
          + " AND IsBeenDeleted = 0"
          + " AND Amount = " + amt.ToString()
          + " AND TransactionDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(trans_date) + "';";
      }

      // Both statements run in one call. The change is then written to the warning log with user,
      // client address, transaction ID and student reference.
      DataAccess.RunNonQueryTransaction(insertSql);
      SqlGenericFunctions.WriteToErrorLogFile(
        SqlGenericFunctions.BuildWarningLogPath(),
        "Deleted Student lunch Transaction by Username: " + userName
        + " IP Address: " + Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString())
        + " transactionID: " + pk
        + " for StuRefNum: " + pStuRefNum
        + " DateTime: " + System.DateTime.Now.ToString());
    }
    else
    {
      // Undelete mirrors the delete: the flag goes back to 0, and for transfers the clone
      // currently flagged deleted is restored.
      string insertSql = "UPDATE " + student_lunch_transactions
        + " SET IsBeenDeleted = 0, POSLocation = '" + userName + "', UpdateDate = NOW()"
        + " WHERE AutoSequenceID = " + pk + " AND StuRefNum = " + pStuRefNum + ";";

      //need to UNdelete the "cloned" contact lunch transaction
      if (trans_type == 1)
      {
        amt = amt * -100;

        insertSql = insertSql + "UPDATE " + contact_lunch_transactions
          + " SET IsBeenDeleted = 0"
          + " WHERE FamRefNum = " + pFamRefNum
          + " AND StuRefNum = " + pStuRefNum
          + " AND TransactionType = 1"
          + " AND IsBeenDeleted = 1"
          + " AND Amount = " + amt.ToString()
          + " AND TransactionDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(trans_date) + "';";
      }

      DataAccess.RunNonQueryTransaction(insertSql);
      SqlGenericFunctions.WriteToErrorLogFile(
        SqlGenericFunctions.BuildWarningLogPath(),
        "UnDeleted Student lunch Transaction by Username: " + userName
        + " IP Address: " + Common_thread_safe.StringCleaner(HttpContext.Current.Request.UserHostAddress.ToString())
        + " transactionID: " + pk
        + " for StuRefNum: " + pStuRefNum
        + " DateTime: " + System.DateTime.Now.ToString());
    }

    //update the balances
    LoadStudentInfo(pStuID);
    // Balances depend on the flag, so info and grid reload together.
    LoadStudentLunchTransactions(true);

    update_panel_top.Update();
    update_panel_main.Update();
  }

  /// <summary>
  /// Update the lunch status an adds detail (if required) and creates
  /// state reporting events if warranted too
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="e"></param>
  protected void btn_save_Click(object sender, EventArgs e)
  {
    // Saves the top-panel edits: charges flag, lunch status with its determination transaction,
    // and the state economic fields, then raises the state reporting event. An optimistic check
    // guards it all. The lunch row's UpdateDate must still equal the value captured when the
    // student loaded; otherwise another user changed it, and the save is dropped with an alert.
    string student_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);
    string student_lunch_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunch);
    string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
    string student_lunch_transactions_detail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);

    string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

    //check if value is changed
    string get_update_date = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_lunch_table + " WHERE StuRefNum = " + pStuRefNum + ";";
    DataTable dt_check = DataAccess.RunSqlQuerywithDataTable(get_update_date);

    // Both sides use the same DATE_FORMAT pattern as LoadStudentInfo, so the strings are equal
    // when the row is untouched.
    string updated = dt_check.Rows[0]["UpdateDate"].ToString();

    //if it's unchanged proceed
    if (hdn_lunch_status_update_date.Value == updated)
    {
      //update character lunch 
      long kStu = Convert.ToInt64(pStuRefNum);
      // The charges flag is written first, on every save that passes the check, even without a
      // status change.
      int isAllowedCharges = Convert.ToInt32(cb_allow_charges.Checked);
      // This update stamps UpdateDate with NOW, so the reload afterwards captures a fresh value
      // for the next concurrency check.
      DataAccess.RunNonQueryTransaction("UPDATE " + student_lunch_table + " SET IsAllowedCharges = " + isAllowedCharges.ToString() + " , UpdateUsername = '" + usrName + "' , UpdateDate = NOW() WHERE StuRefNum = " + kStu.ToString() + ";");

      //get the effective date
      string effDate = Common_thread_safe.ReformatDateForMySQL(txt_effective_date.Text);

      //change check for changed, towards default
      string currStatus = hdn_lunch_status_code_original.Value;
      string newStatus = "";

      if (currStatus == "A")  //can never have a Review status change
      {
        newStatus = "A"; //hold at A
      }
      else
      {
        newStatus = ddl_lunch_status.SelectedValue;
      }

      // A status change goes through Lunch.StudentLunchStatusChange with the effective date. For
      // any status but P, a zero-amount transaction dated by the determination date is added as
      // well, linked to a new detail row.
      if (newStatus != currStatus)
      {
        Lunch.StudentLunchStatusChange(kStu, newStatus, effDate, usrName);

        //if not Paid then insert a 0 amount transaction with a "lunch status determination" date
        //set the lunch status determination date
        if (newStatus != "P")
        {
          //set the lunch status determination date
          string determDate = Common_thread_safe.ReformatDateForMySQL(txt_Determination_date.Text);

          // Determination type defaults to 7, with 4 for F and 5 for R; e.g. a change to R stores
          // a type-5 row with Amount 0.
          int trans_typ = 7;
          switch (newStatus)
          {
            case "F":
              trans_typ = 4;
              break;
            case "R":
              trans_typ = 5;
              break;
            default:
              break;
          }

          // The price group resolved by LoadStudentInfo is stored on the determination
          // transaction.
          int gp = Convert.ToInt32(hdn_price_group_id.Value);

          //insert a detail table row that we can use for single seq ids
          int detailRowId = DataAccess.RunInsertTranReturnIdentity(
            "INSERT INTO " + student_lunch_transactions_detail
            + " (ApprovedBasedOnIncomeAndOrHouseholdSize, ErrorProne, POSLocation, UpdateDate) "
            + " VALUES (0, 0, '" + usrName + "', Now());");

          //record the lunch status change as a zero amount transaction
          DataAccess.RunNonQueryTransaction("INSERT INTO " + student_lunch_transactions
            + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) "
            + " VALUES(" + pStuRefNum + ", '" + determDate + "', 0, " + trans_typ.ToString() + ", '" + newStatus + "', 0, '" + usrName + "', 0, " + gp.ToString() + ", 0, NULL, " + detailRowId.ToString() + ", Now());");
        }
      }

      //heat the econ indicator for mn or checkbox for wisconsin
      if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
      {
        if (newStatus != "A")
        {
          // Minnesota writes the dropdown's indicator value onto the student row unless the status
          // is held at A.
          DataAccess.RunNonQueryTransaction("UPDATE " + student_table + " SET MN_EconomicIndicator = " + ddl_econ_ind.SelectedValue + " WHERE StuRefNum = " + pStuRefNum + ";");
        }
      }

      if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("WI"))
      {
        if (newStatus != "A")
        {
          // The Wisconsin checkbox is written as True or False text inside the SQL, which MySQL
          // reads as a boolean.
          DataAccess.RunNonQueryTransaction("UPDATE " + student_table + " SET IsEconomicallyDisadvanted = " + cb_economically_disadvantaged.Checked.ToString() + " WHERE StuRefNum = " + pStuRefNum + ";");
        }
      }

        //create a state reporting event for the change
        string licenseState = Lic_Specs.CurrentBuildingSpecs().lic_State;
      // Iowa emits a SIF change event for students that IsInterestingSifStudent accepts. Other
      // states flagged by IsRalvoBexState log an update event keyed by a prefix of two two-digit
      // years, e.g. fall 2024 gives "2425".
      if (licenseState.Equals("IA"))
      {
        if (Common.IsInterestingSifStudent(pStuRefNum))
        {
          Common.Insert_SIF_Event(pStuRefNum, SifEvent.eventType.CHANGE.ToString(), State_Rep_SIF_Objects.objectType.StudentSchoolEnrollment.ToString(), "A", "Edit Student Lunch Data");
        }
      }
      else if (Common.IsRalvoBexState())
      {
        Int16 schyear_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        string syearPrefix = string.Format("{0:00}{1:00}", schyear_as_of_fall % 100, (schyear_as_of_fall + 1) % 100);

        MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

        string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

        if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, syearPrefix))
        {
          string stateID = Utilities.GetStateIdFromRefNum(conn, pStuRefNum, syearPrefix, state);
          RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, RalvoBexEvents.opType.UPDATE.ToString(), RalvoBexEvents.tableName.StudentExpanded.ToString(), true, stateID, pStuRefNum, usrName, syearPrefix, "Student Lunch Data (status change): ");
        }
      }

    }
    else
    {
      // When the concurrency check fails, an alert is queued and the current data is reloaded;
      // nothing from this save was written.
      System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The data has already been updated by another user.'); </script>", false);

      //get and display the current data
      LoadStudentInfo(pStuID);
      LoadStudentLunchTransactions(true);
      return;
    }


    //reset vals to not allow save and refresh data (since save may have actually changed things)
    lbl_effective_date.Visible = false;
    // After a save the pending-edit controls close again, as on a fresh load.
    txt_effective_date.Visible = false;
    img_btn1.Visible = false;
    cal_extender_effective.Enabled = false;

    lbl_Determination_date.Visible = false;
    txt_Determination_date.Visible = false;
    img_btn2.Visible = false;
    cal_extender_effective2.Enabled = false;

    btn_save.Enabled = false;
    btn_save.Visible = false;

    //get and display the current data
    LoadStudentInfo(pStuID);
    LoadStudentLunchTransactions(true);
  }


  /// <summary>
  /// Binds both status dropdowns from the static status table and removes A from each, so A can be
  /// held but never chosen.
  /// </summary>
  protected void LoadLunchStatus()
  {
    string lunch_status_lookup = SqlTableDefinitions.TableName.static_lunchstatus.ToString();
    string lunch_status_query_sql = "SELECT LunchStatusCode AS value, LunchStatusCodeDescription AS text FROM " + lunch_status_lookup + ";";

    DataTable dt = DataAccess.RunSqlQuerywithDataTable(lunch_status_query_sql);

    //Tab main
    ddl_lunch_status.DataTextField = "text";
    ddl_lunch_status.DataValueField = "value";
    ddl_lunch_status.DataSource = dt;
    ddl_lunch_status.DataBind();

    //remove "Review"
    ddl_lunch_status.Items.Remove(ddl_lunch_status.Items.FindByValue("A"));

    //New Transactions
    ddl_lunch_status_new.DataTextField = "text";
    ddl_lunch_status_new.DataValueField = "value";
    ddl_lunch_status_new.DataSource = dt;
    ddl_lunch_status_new.DataBind();

    //remove "Review"
    ddl_lunch_status_new.Items.Remove(ddl_lunch_status_new.Items.FindByValue("A"));
  }

  /// <summary>
  /// Binds the indicator list only for Minnesota; elsewhere the dropdown stays empty and hidden.
  /// </summary>
  protected void LoadEconInd()
  {
    if (Lic_Specs.CurrentBuildingSpecs().lic_State.Equals("MN"))
    {
      DataTable dt = Student.LoadEconomicIndicator_MN();

      ddl_econ_ind.DataTextField = "text";
      ddl_econ_ind.DataValueField = "value";
      ddl_econ_ind.DataSource = dt;
      ddl_econ_ind.DataBind();
    }
  }

  /// <summary>
  /// Adjusts each grid row after binding: detail buttons, state captions, red amounts, and which
  /// actions show for the transaction type and deleted state. Nested detail rows get the
  /// state-specific checkbox captions.
  /// </summary>
  protected void Rad_gv_main_OnItemBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
  {
    string licenseState = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;

    if (e.Item is GridDataItem)
    {
      GridDataItem dataItem = (GridDataItem)e.Item;

      TextBox txt_DetailID = (TextBox)dataItem.FindControl("txt_DetailID");

      // Empty DetailID text counts as 0, meaning no detail row is linked.
      int DetailID = 0;
      if (txt_DetailID.Text.Length > 0)
      {
        DetailID = Convert.ToInt32(txt_DetailID.Text);
      }
      else
      {
        DetailID = 0;
      }

      //hide the expandable arrow
      Rad_gv_main.MasterTableView.ExpandCollapseColumn.Display = false;

      //Find the linkbutton by id and cast as a web control wth text
      LinkButton lb_delete = (LinkButton)dataItem.FindControl("lb_Delete");
      bool isDeleted = ((CheckBox)dataItem.FindControl("cb_deleted")).Checked;

      CheckBox tool_cb_SNAP = (CheckBox)dataItem.FindControl("tool_cb_SNAP");
      CheckBox tool_cb_TANF = (CheckBox)dataItem.FindControl("tool_cb_TANF");

      // Same Iowa, Minnesota and Wisconsin caption rules as Page_Load, applied to the row's
      // tooltip checkboxes.
      if (licenseState == "IA")
      {
        //replaces txt_Other (just a text change to make checkboxes that work for two different items)
        // SNAP = Food assistance   F1
        // TANF = FIP
        // OTHER = Other
        if (school_year_as_of_fall < 2022)
          tool_cb_SNAP.Text = "Food Assistance";
        else
          tool_cb_SNAP.Text = "SNAP";
        tool_cb_TANF.Text = "FIP";
      }
      else if (licenseState == "MN")
      {
        tool_cb_TANF.Text = "MFIP";
      }
      else if (licenseState == "WI")
      {
        tool_cb_SNAP.Text = "Food Share";
        tool_cb_TANF.Text = "W-2 Cash Benefits";
      }

      Label lblAmt = (Label)dataItem.FindControl("lbl_amount");
      string amt = lblAmt.Text;

      Label lblBal = (Label)dataItem.FindControl("lbl_balance");
      string bal = lblBal.Text;

      int trans_type = Convert.ToInt32(((TextBox)dataItem.FindControl("txt_transaction_type_code")).Text);

      // Read from LunchStatusOrig, because LunchStatus was blanked for deposit-type rows before
      // binding.
      string lunchStatus = ((Label)dataItem.FindControl("lbl_lunch_status_orig")).Text;

      string description = ((Label)dataItem.FindControl("lbl_transaction_type")).Text;

      int itemIndex = dataItem.ItemIndex;

      ImageButton lb_AddDetail = (ImageButton)dataItem.FindControl("lb_AddDetail");

      ImageButton lb_DetailInfo = (ImageButton)dataItem.FindControl("btn_info");

      if (lb_DetailInfo != null)
      {
        // With a detail row the info button shows and the tooltip is attached to it. Without one,
        // an add-detail button appears only for eligibility types 3–17 and 20.
        if (DetailID > 0)
        {
          lb_AddDetail.Visible = false;
          lb_DetailInfo.Visible = true;

          ((RadToolTip)dataItem.FindControl("RadToolTipDetail")).TargetControlID = lb_DetailInfo.ClientID;
        }
        else
        {
          ((RadToolTip)dataItem.FindControl("RadToolTipDetail")).Visible = false;
          lb_DetailInfo.Visible = false;

          //only display the add button for eligibility transaction types
          if ((trans_type >= 3 && trans_type <= 17) || trans_type == 20)
          {
            //show the add detail link button and refresh the entire page on mouse click
            lb_AddDetail.Visible = true;
          }
          else
          {
            lb_AddDetail.Visible = false;
          }
        }
      }

      LinkButton lb_receipt = (LinkButton)dataItem.FindControl("lb_receipt");
      if (lb_receipt != null)
      {
        // PrintReceipt gets the row index; return false keeps the link from posting back.
        lb_receipt.Attributes.Add("onclick", String.Format("PrintReceipt('{0}'); return false;", itemIndex));
      }

      // Negative values are detected in the formatted text and turn red only on live rows.
      if (amt.Contains("-") && isDeleted == false)
      {
        lblAmt.ForeColor = Color.Red;
      }

      if (bal.Contains("-") && isDeleted == false)
      {
        lblBal.ForeColor = Color.Red;
      }

      Label lblCommentTool = (Label)dataItem.FindControl("lbl_Comment_Tool");
      PlaceHolder phDetail = (PlaceHolder)dataItem.FindControl("ph_details");

      if (lblCommentTool != null && phDetail != null)
      {
        // The detail placeholder shows only when the tooltip's comment label has text.
        if (String.IsNullOrEmpty(lblCommentTool.Text))
        {
          phDetail.Visible = false;
        }
        else
        {
          phDetail.Visible = true;
        }
      }

      //once deleted it's deleted..you can reinstate and rearrage but you can't behold a "double" delete
      if (isDeleted)
      {
        // Deleted rows offer Undelete, render in italics and hide balance and receipt.
        lb_delete.Text = "Undelete";
        dataItem.Font.Italic = true;
        lblBal.Visible = false;

        if (lb_receipt != null)
        {
          lb_receipt.Visible = false;
        }
      }

      //NO charge, NO balance for eligibility trans types
      if ((trans_type >= 2 && trans_type <= 17) || trans_type == 20)
      {
        // Eligibility types carry no money, so amount and balance are hidden.
        lblAmt.Visible = false;
        lblBal.Visible = false;
      }

      //No receipt for deposit, refund or carry over
      if (trans_type != 0 || description.Contains("Refund") || description.Contains("Carryover"))
      {
        // A receipt remains only for type 0 rows whose label mentions neither Refund nor
        // Carryover, which depends on the text from Lunch.BuildDepositLabel.
        if (lb_receipt != null)
        {
          lb_receipt.Visible = false;
        }
      }

      //No delete allowed for system generated transactions such as
      //categorical eligibility transfers to contact
      //Or deposit alamode import tool - Statuses outstanding
      if ((trans_type == 0 || (trans_type >= 21 && trans_type <= 23)) && lunchStatus == "O")
      {
        // lunchStatus here is the original status, and the grid hides delete for these types only
        // when it is "O".
        lb_delete.Visible = false;
      }
    }
    else if (e.Item is GridNestedViewItem)
    {
      // Nested detail view: its checkbox captions follow the same state and year rules, with the
      // spellings used inside the detail editor.
      Control nestedDataItem = (GridNestedViewItem)e.Item;
      CheckBox tool_cb_SNAP = (CheckBox)nestedDataItem.FindControl("Rad_cb_SNAP");
      CheckBox tool_cb_TANF = (CheckBox)nestedDataItem.FindControl("Rad_cb_TANF");
      if (licenseState == "IA")
      {
        //replaces txt_Other (just a text change to make checkboxes that work for two different items)
        // SNAP = Food assistance   F1
        // TANF = FIP
        // OTHER = Other
        if (school_year_as_of_fall < 2022)
          tool_cb_SNAP.Text = "FoodAssistance";
        else
          tool_cb_SNAP.Text = "SNAP";
        tool_cb_TANF.Text = "FIP";

      }
      else if (licenseState == "MN")
      {
        tool_cb_TANF.Text = "MFIP";
      }

      else if (licenseState == "WI")
      {
        tool_cb_SNAP.Text = "Foodshare";
        tool_cb_TANF.Text = "W-2 Cash Benefits";
      }

    }

  }
  #endregion

  #region  Print transaction Tab Controls

  /// <summary>
  /// Formats each print-grid row with the same red, deleted and eligibility rules as the main grid.
  /// The delete link is found by its command name "Delete" and relabelled for deleted rows.
  /// </summary>
  protected void gv_Print_OnRowDataBound(Object sender, GridViewRowEventArgs e)
  {

    if (e.Row.RowType == DataControlRowType.DataRow)
    {
      //student bool
      bool isIt = ((CheckBox)e.Row.FindControl("cb_deleted")).Checked;

      Label lblAmt = (Label)e.Row.FindControl("lbl_amount");
      string amt = lblAmt.Text;

      Label lblBal = (Label)e.Row.FindControl("lbl_balance");
      string bal = lblBal.Text;

      int TransType = Convert.ToInt32(((TextBox)e.Row.FindControl("txt_transaction_type_code")).Text);

      Label lblDescription = (Label)e.Row.FindControl("lbl_transaction_type");
      string description = lblDescription.Text;

      string detailid = ((Label)e.Row.FindControl("lbl_transaction_detail_id")).Text;

      LinkButton lb_receipt = (LinkButton)e.Row.FindControl("lb_receipt");

      //current row index
      int row_index = e.Row.RowIndex;

      if (lb_receipt != null)
      {
        lb_receipt.Attributes.Add("onclick", String.Format("PrintReceipt('{0}')", row_index));
      }

      if (amt.Contains("-") && isIt == false)
      {
        lblAmt.ForeColor = Color.Red;
      }

      if (bal.Contains("-") && isIt == false)
      {
        lblBal.ForeColor = Color.Red;
      }

      //once deleted it's deleted..you can reinstate and rearrage but you can't behold a "double" delete
      if (isIt)
      {
        // Print rows have no named delete control, so every cell's controls are scanned for the
        // link.
        foreach (TableCell cell in e.Row.Cells)
        {
          foreach (Control c in cell.Controls)
          {
            LinkButton linkDelete = c as LinkButton;
            if (linkDelete != null && linkDelete.CommandName == "Delete")
            {
              linkDelete.Text = "Undelete";
            }
          }
        }

        e.Row.Font.Italic = true;
        lblBal.Visible = false;

        if (lb_receipt != null)
        {
          lb_receipt.Visible = false;
        }

      }

      //NO charge, NO balance for eligibility trans types
      if ((TransType >= 2 && TransType <= 17) || TransType == 20)
      {
        lblAmt.Visible = false;
        lblBal.Visible = false;
      }

      //No receipt for deposit, refund or carry over
      if ((TransType != 0 && TransType != 10) || description.Contains("Refund") || description.Contains("Carryover"))
      {
        // Unlike the main grid, type 10 keeps its receipt here. For type 10 the detail row is read
        // and, for Iowa with Migrant set, the description becomes Other Categorically Eligible.
        if (lb_receipt != null)
        {
          lb_receipt.Visible = false;
        }
      }
      else if (TransType == 10)  //check if targeted for ia only "Other - Migrant" --> "Other Cat Eligible"
      {
        string student_lunch_transactions_detail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);
        DataTable dtOtherDetail = DataAccess.RunSqlQuerywithDataTable("SELECT SNAP, TANF, Medicaid, FDPIR, Other, HeadStart, EarlyStart, Migrant, Runaway, Homeless, FosterChild  FROM " + student_lunch_transactions_detail + " WHERE DetailID = " + detailid + ";");
        if (dtOtherDetail.Rows.Count == 1 && dtOtherDetail.Rows[0]["Migrant"].ToString() == "True" && Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString() == "IA")
        {
          lblDescription.Text = "Other Categorically Eligible";
        }
      }
    }
  }

  /// <summary>
  /// Rebuilds the transactions the same way as LoadStudentLunchTransactions but without the detail
  /// columns. It binds them to the print grid filtered to the From–To range, then queues the client
  /// Print() script once the print panel has refreshed.
  /// </summary>
  protected void btn_print_trans_Click(object sender, EventArgs e)
  {
    string students_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);
    string meal_prices_ala_carte_defs = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.MealPrices_AlaCarteDefs);
    string studentLunchTransTable = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
    string contactLunchTransTable = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.ContactLunchTransactions);
    string contactsTable = SqlTableDefinitions.TableName.Contacts.ToString();
    string sws_LunchTransactionTypeDescriptions = SqlTableDefinitions.TableName.static_lunchtransactiontypes.ToString();

    // The print header shows the range exactly as entered.
    lbl_FromDate_p.Text = txt_Trans_From.Text;
    lbl_ToDate_p.Text = txt_Trans_To.Text;

    //save the original dates
    string orgFrom = txt_Trans_From.Text;
    string orgTo = txt_Trans_To.Text;

    string districtTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();

    string sql =
      "SELECT t.AutoSequenceID"
      + " , DATE_FORMAT(t.TransactionDate, '%m/%d/%Y') AS TransactionDate"
      + " , DATE(t.TransactionDate) AS TransactionDateOrderBy"
      + " , DATE_FORMAT(CONVERT_TZ(t.TransactionDate, '" + districtTimeZone + "', '" + pDistrictTimeZoneValue + "'), '%c/%e/%Y %r') AS TransactionDisplayDateTime"
      + " , CAST(t.Amount AS Decimal) AS Amount"
      + " , t.TransactionType"
      + " , CONCAT(s.FirstName, ' ', s.LastName) AS StudentName"
      + " , x.LunchTransactionTypeDescription AS TransactionTypeDescription"
      + " , (CASE WHEN t.TransactionType IN (0,21,22,23,2,100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN t.LunchStatus ELSE '' END) AS LunchStatus"
      + " , (CASE WHEN t.TransactionType IN (0,21,22,23,2,100,101,102,103,104,105,106,107,108,109,110,111,200,201,202,203,204,205,206,207,208,209,210,211) THEN t.LunchStatus ELSE '' END) AS LunchStatusOrig"
      + " , t.IsBeenDeleted" +
      " , t.POSLocation"
      + " , t.IsPOSBeenProcessed"
      + " , t.PriceGroup"
      + " , t.CheckNumber"
      + " , t.DetailID"
      + " ,DATE_FORMAT(t.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate"
      + " ,0.0 AS Balance"
      + " FROM " + studentLunchTransTable + " t"
      + " JOIN " + students_table + " s ON t.StuRefNum = s.StuRefNum"
      + " LEFT JOIN " + sws_LunchTransactionTypeDescriptions + " x ON x.LunchTransactionType = t.TransactionType"
      + " WHERE t.StuRefNum = " + pStuRefNum + " ";

    string order_by = "ORDER BY TransactionDateOrderBy ASC, t.AutoSequenceID ASC, TransactionType ASC, Amount ASC;";
    // All transactions are read, not just the range, so each printed balance includes the history
    // before the From date.
    DataTable dtDep = DataAccess.RunSqlQuerywithDataTable(sql + " " + order_by);

    //get the contact lunch transactions for a looked up file (since 2013-2014 family link)
    DataTable dtContactTrans = new DataTable();
    // As in the grid, transfer names come from contact rows only before 2016.
    if (school_year_as_of_fall < 2016)
    {
      dtContactTrans = DataAccess.RunSqlQuerywithDataTable("SELECT clt.AutoSequenceID , clt.FamRefNum , clt.StuRefNum"
              + " , DATE_FORMAT(clt.TransactionDate, '%m/%d/%Y') AS TransactionDate"
              + " , CAST(clt.Amount AS Decimal) AS Amount , clt.TransactionType , CONCAT(c.LastName, ', ', c.FirstName) AS ContactName "
              + " FROM " + contactLunchTransTable + " clt"
              + " JOIN " + contactsTable + " c ON clt.FamRefNum = c.FamRefNum"
              + " WHERE clt.StuRefNum = " + pStuRefNum
              + " AND clt.TransactionType = 1;");
    }

    //get the a la carte and miscellaneous trans type descriptions
    DataTable dtAlaCarteMiscellaneousDescriptions = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = 120 THEN 'Miscellaneous' ELSE a.ItemName END) AS ItemName FROM " + studentLunchTransTable + " t LEFT JOIN " + meal_prices_ala_carte_defs + " a ON t.TransactionType = a.AlaCarteID + 121 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 0 WHERE t.TransactionType >= 120 AND t.TransactionType <= 180 AND t.StuRefNum = " + pStuRefNum + ";");
    // Same a-la-carte and lunch description lookups as the grid, with offsets 121 and 221.
    DataTable dtLunchMiscellaneousDescriptions = DataAccess.RunSqlQuerywithDataTable("SELECT t.AutoSequenceID , t.TransactionDate , t.TransactionType , a.MealTimeID , a.AlaCarteID , (CASE WHEN t.TransactionType = 220 THEN 'Miscellaneous' WHEN t.TransactionType = 221 THEN 'Student Second Lunch' WHEN t.TransactionType = 222 THEN 'Program Lunch' ELSE a.ItemName END) AS ItemName FROM " + studentLunchTransTable + " t LEFT JOIN " + meal_prices_ala_carte_defs + " a ON t.TransactionType = a.AlaCarteID + 221 AND t.PriceGroup = a.PriceGroupID AND a.MealTimeID = 1 WHERE t.TransactionType >= 220 AND t.StuRefNum = " + pStuRefNum + ";");


    // Running balance in cents, built up exactly as in LoadStudentLunchTransactions.
    int bal = 0;

    for (int i = 0; i < dtDep.Rows.Count; i++)
    {
      //do the lookups
      int row_auto_seq_id = Convert.ToInt32(dtDep.Rows[i]["AutoSequenceID"]);
      int amt = Convert.ToInt32(dtDep.Rows[i]["Amount"]);
      string trans_date = dtDep.Rows[i]["TransactionDate"].ToString();

      //do the lookups for a la carte meal trans type text
      string expression = "AutoSequenceID = " + row_auto_seq_id.ToString();
      DataRow[] results = dtAlaCarteMiscellaneousDescriptions.Select(expression);
      if (results.Length > 0)
      {
        dtDep.Rows[i]["TransactionTypeDescription"] = results[0]["ItemName"].ToString();
      }

      results = dtLunchMiscellaneousDescriptions.Select(expression);
      if (results.Length > 0)
      {
        dtDep.Rows[i]["TransactionTypeDescription"] = results[0]["ItemName"].ToString();
      }

      //do a check for a either a "No Charging" or a Deposist/Refund text 0 or (21,22,23)
      //If the transaction is a CEP no charging or a depostt, refund, or carry over, don't
      //allow a delete check box
      int TransType = Convert.ToInt32(dtDep.Rows[i]["TransactionType"]);
      string chk_number = dtDep.Rows[i]["CheckNumber"].ToString();
      string lunch_status = dtDep.Rows[i]["LunchStatus"].ToString();
      bool isDeleted = Convert.ToBoolean(dtDep.Rows[i]["IsBeenDeleted"]);

      switch (TransType)
      {
        case 0:
        case 21:
        case 22:
        case 23:

          dtDep.Rows[i]["TransactionTypeDescription"] = Lunch.BuildDepositLabel(false, TransType, (amt < 0), lunch_status, chk_number, isDeleted);

          dtDep.Rows[i]["LunchStatus"] = "";

          break;

        default:
          if (TransType == 1)
          {
            string desc = "";
            DataRow[] results2 = dtContactTrans.Select("TransactionDate = '" + trans_date + "' AND Amount = " + (amt * -1).ToString());
            if (results2.Length > 0)
            {
              desc = results2[0]["ContactName"].ToString();
            }
            else
            {
              desc = "(unknown contact)";
            }
            dtDep.Rows[i]["TransactionTypeDescription"] = "Transfer:  " + desc;
          }

          if (TransType == 10)
          {
            //if other and categorical eligbility is Migrant for Iowa
            string StudentLunchTransactionsDetail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);
            string detailId = dtDep.Rows[i]["DetailID"].ToString();
            //need to qualify Other and Migrant
            DataTable dtOtherDetail = DataAccess.RunSqlQuerywithDataTable("SELECT SNAP, TANF, Medicaid, FDPIR, Other, HeadStart, EarlyStart, Migrant, Runaway, Homeless, FosterChild  FROM " + StudentLunchTransactionsDetail + " WHERE DetailID = " + detailId + ";");
            if (dtOtherDetail.Rows.Count == 1 && dtOtherDetail.Rows[0]["Migrant"].ToString() == "True" && Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString() == "IA")
            {
              dtDep.Rows[i]["TransactionTypeDescription"] = "Other Categorically Eligible";
              dtDep.Rows[i]["LunchStatus"] = "";
            }
          }

          break;
      }

      double temp_amt = Math.Round((Convert.ToDouble((double)amt) / 100.0), 2, MidpointRounding.AwayFromZero);
      dtDep.Rows[i]["Amount"] = temp_amt;

      if (isDeleted == false)
      {
        bal += amt;
      }

      double temp_bal = Math.Round((Convert.ToDouble((double)bal) / 100.0), 2, MidpointRounding.AwayFromZero);
      dtDep.Rows[i]["Balance"] = temp_bal;
    }

    //work some print magic

    //default to desc
    System.Data.DataView dw = dtDep.DefaultView;
    // Newest first for printing, the same order as the screen grid.
    dw.Sort = "TransactionDateOrderBy DESC, AutoSequenceID DESC, TransactionType DESC, Amount DESC";
    // The range filter applies to the view after balances are computed, and both ends are
    // inclusive.
    dw.RowFilter = "TransactionDate >= #" + orgFrom + "# AND TransactionDate <= #" + orgTo + "#";

    if (pFamRefNum == "0")
    {
      // The balance column prints only for students without a contact, and column 0 is never
      // printed.
      gv_Print.Columns[7].Visible = true;
    }
    else
    {
      gv_Print.Columns[7].Visible = false;
    }
    gv_Print.Columns[0].Visible = false;

    gv_Print.DataSource = dw;
    gv_Print.DataBind();

    Update_Print_Panel.Update();

    // Print() is registered against the print panel so it runs after that panel's content arrives.
    ScriptManager.RegisterStartupScript(Update_Print_Panel, this.GetType(), "click", "Print()", true);
  }

  #endregion

  #region  Deposit and refund tabs

  /// <summary>
  /// Posts a deposit to the student or the contact account. The Session token must match the one
  /// rendered into ViewState; a page posted with an older token skips the insert but still resets
  /// the dialog and reloads. With no Session token the user is sent to the time-out page.
  /// </summary>
  protected void btn_ok_deposit_Click(object sender, EventArgs e)
  {
    //This is ensuring this page is not on back button lookup
    //It may not be neccesary for all pages
    if (Session["CheckRefreshStudentLunch"] != null)
    {
      // The tokens are equal only for the most recently rendered page since the last deposit or
      // refund.
      if (Session["CheckRefreshStudentLunch"].ToString() == ViewState["CheckRefreshStudentLunch"].ToString())
      {
        string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
        string contact_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.ContactLunchTransactions);

        //get the username
        string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        //get the price group
        int kPriceGroup = Convert.ToInt32(hdn_price_group_id.Value);

        //which account will it apply to
        string account_text = rbl_account_deposit.SelectedValue;

        //how was it paid
        string pay_cash_check = rbl_payment_deposit.SelectedValue;

        //get the date together with the current time of day
        string curr_time = System.DateTime.Now.TimeOfDay.Hours.ToString() + ":" + System.DateTime.Now.TimeOfDay.Minutes.ToString() + ":" + System.DateTime.Now.TimeOfDay.Seconds.ToString();
        // The chosen date gets the current server time of day attached. The amount typed in
        // dollars is then turned into cents, e.g. 12.50 becomes 1250.
        string trans_date = Common_thread_safe.ReformatDateForMySQL(txt_deposit_date.Text, curr_time);

        //convert to cents
        Int64 amt = Convert.ToInt64((Convert.ToDouble(txt_deposit_amount.Text) * 100.0));

        //get the check number
        string chk_num = txt_check_number_deposit.Text;
        // A blank check number becomes SQL NULL; otherwise the StringCleaner result is quoted.
        chk_num = Common_thread_safe.StringCleaner(chk_num.Trim());
        if (chk_num != "")
        {
          chk_num = "'" + chk_num + "'";
        }
        else
        {
          chk_num = "NULL";
        }

        //get the comment
        string comment = txt_deposit_comment.Text;
        comment = Common_thread_safe.StringCleaner(comment.Trim());
        // The comment follows the same rule: blank becomes NULL, otherwise it is quoted after
        // StringCleaner.
        if (comment != "")
        {
          comment = "'" + comment + "'";
        }
        else
        {
          comment = "NULL";
        }

        //set the trans_type
        int kTrans_type = 0;

        string lunch_status = "";

        // Deposits use type 0 and record the payment method in LunchStatus, C for cash and K for
        // check; BuildDepositLabel later receives that status to name the row.
        if (pay_cash_check == "Cash")
        {
          lunch_status = "C";
        }
        else
        {
          lunch_status = "K";      //check
        }

        // The Student account writes to the student transaction table with the price group. The
        // contact account writes to the contact table for pFamRefNum, still tagged with the
        // student and with IsUsed set to 1.
        if (account_text == "Student")
        {
          DataAccess.RunNonQueryTransaction("INSERT INTO " + student_lunch_transactions
            + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, Comment, UpdateDate) "
            + " VALUES(" + pStuRefNum + ", '" + trans_date + "', " + amt.ToString() + ", " + kTrans_type.ToString() + ", '" + lunch_status + "', 0, '" + usrName + "', 0, "
            + kPriceGroup.ToString() + ", 0, " + chk_num + ", " + comment + ", Now());");

        }
        else //contact
        {
          DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_lunch_transactions
            + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, Comment, UpdateDate) "
            + " VALUES(" + pFamRefNum + ", '" + trans_date + "', " + pStuRefNum + ", " + amt.ToString() + ", 1, " + kTrans_type.ToString() + ", '" + lunch_status + "', 0, '" + usrName + "', 0, " + chk_num + ", " + comment + ", Now());");

        }

        //refresh the page so that the back button routing doesn't happen
        Session["CheckRefreshStudentLunch"] = Server.UrlDecode(System.DateTime.Now.ToString());

      }

      //reset the dialog pop up stuff
      txt_deposit_date.Text = todays_date;
      // Dialog fields reset to defaults whether or not the insert ran.
      txt_deposit_amount.Text = "";
      txt_check_number_deposit.Text = "";
      txt_deposit_comment.Text = "";
      lbl_deposit_CharLeft.Text = "";

      //get and display the current data
      LoadStudentInfo(pStuID);
      LoadStudentLunchTransactions(true);

      //refresh the up panels
      update_panel_top.Update();
      update_panel_main.Update();


    }
    else
    {
      // Reached when the Session token is gone, which the page treats as an ended session.
      HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }
  }

  /// <summary>
  /// Same flow as a deposit with two differences: the amount is negated, e.g. 2.00 becomes -200
  /// cents, and the date is stored without a time of day.
  /// </summary>
  protected void btn_ok_refund_Click(object sender, EventArgs e)
  {

    //This is ensuring this page is not on back button lookup
    //It may not be neccesary for all pages
    if (Session["CheckRefreshStudentLunch"] != null)
    {
      // Same token comparison as the deposit, which stops a resubmitted page from refunding twice.
      if (Session["CheckRefreshStudentLunch"].ToString() == ViewState["CheckRefreshStudentLunch"].ToString())
      {
        string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
        string contact_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.ContactLunchTransactions);

        //get the username
        string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

        //get the price group
        int kPriceGroup = Convert.ToInt32(hdn_price_group_id.Value);

        //which account will it apply to
        string account_text = rbl_account_refund.SelectedValue;

        //how was it paid
        string pay_cash_check = rbl_payment_refund.SelectedValue;

        //get the date
        string trans_date = Common_thread_safe.ReformatDateForMySQL(txt_refund_date.Text);

        //Do a refund type conversion to cents
        Int64 amt = Convert.ToInt64((Convert.ToDouble(txt_refund_amount.Text) * 100.0)) * -1;

        //get the check number
        string chk_num = txt_check_number_refund.Text;
        // Check number and comment follow the deposit rules: blank becomes NULL, otherwise the
        // StringCleaner result is quoted.
        chk_num = Common_thread_safe.StringCleaner(chk_num.Trim());
        if (chk_num != "")
        {
          chk_num = "'" + chk_num + "'";
        }
        else
        {
          chk_num = "NULL";
        }

        //get the comment
        string comment = txt_refund_comment.Text;
        comment = Common_thread_safe.StringCleaner(comment.Trim());
        if (comment != "")
        {
          comment = "'" + comment + "'";
        }
        else
        {
          comment = "NULL";
        }

        //set the trans_type
        int kTrans_type = 0;

        string lunch_status = "";

        if (pay_cash_check == "Cash")
        {
          lunch_status = "C";
        }
        else
        {
          lunch_status = "K";
        }

        // As with deposits, type 0 with status C or K goes to the student table with the price
        // group, or to the contact table with IsUsed 1.
        if (account_text == "Student")
        {
          DataAccess.RunNonQueryTransaction("INSERT INTO " + student_lunch_transactions
            + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, Comment, UpdateDate) "
            + " VALUES(" + pStuRefNum + ", '" + trans_date + "', " + amt.ToString() + ", " + kTrans_type.ToString() + ", '" + lunch_status + "', 0, '" + usrName + "', 0, "
            + kPriceGroup.ToString() + ", 0, " + chk_num + ", " + comment + ", Now());");

        }
        else
        {
          DataAccess.RunNonQueryTransaction("INSERT INTO " + contact_lunch_transactions
            + " (FamRefNum, TransactionDate, StuRefNum, Amount, IsUsed, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, CheckNumber, Comment, UpdateDate) "
            + " VALUES(" + pFamRefNum + ", '" + trans_date + "', " + pStuRefNum + ", " + amt.ToString() + ", 1, " + kTrans_type.ToString() + ", '" + lunch_status + "', 0, '" + usrName + "', 0, " + chk_num + ", " + comment + ", Now());");

        }

        //refresh the page so that the back button routing doesn't happen
        Session["CheckRefreshStudentLunch"] = Server.UrlDecode(System.DateTime.Now.ToString());

      }

      //reset the dialog pop up stuff
      txt_refund_date.Text = todays_date;
      txt_refund_amount.Text = "";
      txt_check_number_refund.Text = "";
      txt_refund_comment.Text = "";
      lbl_refund_CharLeft.Text = "";

      //get and display the current data
      LoadStudentInfo(pStuID);
      LoadStudentLunchTransactions(true);

      //refresh the up panels
      update_panel_top.Update();
      update_panel_main.Update();

    }
    else
    {
      HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
    }
  }

  #endregion

  #region  New transaction dialog

  /// <summary>
  /// Records a new eligibility transaction. If the status changed and is not held at A, it first
  /// runs the same UpdateDate check as btn_save_Click, applies the change and raises the state
  /// event. Then, unless that check failed, it inserts a detail row with the checked flags and a
  /// zero-amount transaction of the chosen type that points at it.
  /// </summary>
  protected void btn_ok_new_Click(object sender, EventArgs e)
  {

    string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
    string student_lunch_transactions_detail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);
    string student_lunch_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunch);

    //get the username
    string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;


    // The status loaded with the student is the basis for deciding whether anything changed.
    string currStatus = hdn_lunch_status_code_original.Value;
    string newStatus = "";

    //do lunch status first...edit if different than before
    if (currStatus == "A")    //can never have a Review status change
    {
      newStatus = "A"; //hold at A
    }
    else
    {
      newStatus = ddl_lunch_status_new.SelectedValue;
    }

    // The transaction date defaults to the dialog's date. A status change to anything but P
    // replaces it with the determination date, which also becomes the change's effective date.
    string trans_date = Common_thread_safe.ReformatDateForMySQL(txt_trans_date_new.Text);
    // The type comes from ddl_trans_type_new, bound on first load from
    // Lunch.LoadLunchStatusTransactionTypes.
    int trans_type = Convert.ToInt32(ddl_trans_type_new.SelectedValue);

    // The concurrency check runs only when the status changes; an eligibility-only entry skips it.
    if (newStatus != currStatus)
    {
      //check if value is changed
      string get_update_date = "SELECT DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_lunch_table + " WHERE StuRefNum = " + pStuRefNum + ";";
      DataTable dt_check = DataAccess.RunSqlQuerywithDataTable(get_update_date);
      string updated = dt_check.Rows[0]["UpdateDate"].ToString();

      //if it's unchanged proceed
      if (hdn_lunch_status_update_date.Value == updated)
      {
        //set the determination date on the transaction if lunch status is not Paid
        if (newStatus != "P")
        {
          // This same date is then stored on the zero-amount transaction below.
          trans_date = Common_thread_safe.ReformatDateForMySQL(txt_determination_date_new.Text);
        }

        //default the effective date and update the 
        Lunch.StudentLunchStatusChange(Convert.ToInt64(pStuRefNum), newStatus, trans_date, usrName);


        //create a state reporting event for the change
        string licenseState = Lic_Specs.CurrentBuildingSpecs().lic_State;
        if (licenseState.Equals("IA"))
        {
          if (Common.IsInterestingSifStudent(pStuRefNum))
          {
            Common.Insert_SIF_Event(pStuRefNum, SifEvent.eventType.CHANGE.ToString(), State_Rep_SIF_Objects.objectType.StudentSchoolEnrollment.ToString(), "A", "Edit Student Lunch Data");
          }
        }
        else if (Common.IsRalvoBexState())
        {
          Int16 schyear_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
          string syearPrefix = string.Format("{0:00}{1:00}", schyear_as_of_fall % 100, (schyear_as_of_fall + 1) % 100);

          MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());

          string state = Lic_Specs.CurrentBuildingSpecs().lic_State;

          if (Common_thread_safe.IsInterestingRalvoBexStudent(pStuRefNum, syearPrefix))
          {
            string stateID = Utilities.GetStateIdFromRefNum(conn, pStuRefNum, syearPrefix, state);
            RalvoBexEvents.LogRalvoBexStudentEvent_realTime(conn, RalvoBexEvents.opType.UPDATE.ToString(), RalvoBexEvents.tableName.StudentExpanded.ToString(), true, stateID, pStuRefNum, usrName, syearPrefix, "Student Lunch Data: ");
          }
        }

      }
      else
      {
        System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "concurrencyScript", "<script language='javascript'>alert('The student lunch data has already been updated by another user.'); </script>", false);

        //get and display the current data
        LoadStudentInfo(pStuID);
        LoadStudentLunchTransactions(true);
        return;
      }

    }

    //if lunch status is free cep of reduced insert eligibility x rows
    bool SNAP = cb_SNAP.Checked;
    bool SNAPLM = cb_SNAPLetterMethod.Checked;
    bool TANF = cb_TANF.Checked;
    bool FDPIR = cb_FDPIR.Checked;
    bool Other = cb_Other.Checked;
    bool Medicaid = cb_Medicaid.Checked;
    bool ErrorProne = cb_ErrorProne.Checked;
    bool HeadStart = cb_HeadStart.Checked;
    bool EarlyStart = cb_EarlyStart.Checked;
    bool Migrant = cb_Migrant.Checked;
    bool Runaway = cb_Runaway.Checked;
    bool Homeless = cb_Homeless.Checked;
    bool FosterChild = cb_FosterChild.Checked;
    bool ApprovedBasedOnIncomeAndOrHouseholdSize = cb_ApprovedBasedOnIncomeAndOrHouseholdSize.Checked;
    string Contact = Common_thread_safe.StringCleaner(txt_Contact.Text);
    string Comment = Common_thread_safe.StringCleaner(txt_Comment.Text);
    string CaseNumber = Common_thread_safe.StringCleaner(txt_CaseNumber.Text);

    // The bool flags go in as True or False text, which MySQL reads as booleans. The call returns
    // the new row's identity, which the transaction insert stores in DetailID.
    int detailRowId = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + student_lunch_transactions_detail
      + " ( SNAP , SNAPLetterMethod , TANF , FDPIR , Medicaid , Other , HeadStart , EarlyStart , Migrant , Runaway , Homeless , FosterChild , ErrorProne"
        + ", ApprovedBasedOnIncomeAndOrHouseholdSize , Contact , Comment , CaseNumber , POSLocation, UpdateDate) "
      + " VALUES ( "
        + SNAP.ToString() + ", " + SNAPLM.ToString() + ", " + TANF.ToString() + ", " + FDPIR.ToString() + ", " + Medicaid.ToString() + ", " + Other.ToString() + ", " + HeadStart.ToString() + ", " + EarlyStart.ToString()
        + ", " + Migrant.ToString() + ", " + Runaway.ToString() + ", " + Homeless.ToString() + ", " + FosterChild.ToString() + ", " + ErrorProne.ToString()
        + ", " + ApprovedBasedOnIncomeAndOrHouseholdSize.ToString()
        + ",'" + Contact + "','" + Comment + "','" + CaseNumber + "', '" + usrName + "', NOW());");

    //insert the transaction
    int kPriceGroup = Convert.ToInt32(hdn_price_group_id.Value);

    //deposit amount must be 0
    int amt = 0;

    // LunchStatus is NULL on these rows; LoadStudentLunchTransactions shows a status only for the
    // types listed in its CASE.
    DataAccess.RunNonQueryTransaction("INSERT INTO " + student_lunch_transactions
        + " (StuRefNum, TransactionDate, Amount, TransactionType, LunchStatus, IsBeenDeleted, POSLocation, IsPOSBeenProcessed, PriceGroup, RecordID, CheckNumber, DetailID, UpdateDate) "
        + " VALUES(" + pStuRefNum + ", '" + trans_date + "', " + amt.ToString() + ", " + trans_type.ToString() + ", NULL, 0, '" + usrName + "', 0, "
        + kPriceGroup.ToString() + ", 0, NULL, " + detailRowId.ToString() + ", Now());");

    //put todays default date into transaction date
    txt_trans_date_new.Text = todays_date;
    // Flags and text fields are cleared so the next use of the dialog starts empty.
    cb_SNAP.Checked = false;
    cb_SNAPLetterMethod.Checked = false;
    cb_TANF.Checked = false;
    cb_FDPIR.Checked = false;
    cb_Medicaid.Checked = false;
    cb_Other.Checked = false;
    cb_ErrorProne.Checked = false;
    cb_HeadStart.Checked = false;
    cb_EarlyStart.Checked = false;
    cb_Migrant.Checked = false;
    cb_Runaway.Checked = false;
    cb_Homeless.Checked = false;
    cb_FosterChild.Checked = false;
    cb_ApprovedBasedOnIncomeAndOrHouseholdSize.Checked = false;
    txt_Contact.Text = "";
    txt_Comment.Text = "";
    txt_CaseNumber.Text = "";


    //hide / diable the extenders
    lbl_determination_date_new.Visible = false;
    txt_determination_date_new.Visible = false;
    img_btn2_new.Visible = false;
    cal_extender_effective2_new.Enabled = false;

    //get and display the current data
    LoadStudentInfo(pStuID);
    LoadStudentLunchTransactions(true);
  }

  #endregion

  #region  Allowded Meals stuff

  /// <summary>
  /// Loads the student's POS permissions: the four meal and milk flags plus the POS message, all
  /// allowed when no settings row exists. Items for the price group with IDs below 60 are joined to
  /// the student's saved choices, or all listed as allowed when none are saved. A DataSet relation
  /// on MealTimeID lets rpt_meals bind each meal's items as a child view.
  /// </summary>
  protected void LoadAllowedMeals()
  {
    string lunch_pos_settings = "LunchPOSSettings";
    string lunch_pos_allowed = "LunchPOSAllowedAlaCartes";
    string meal_prices_ala_carte_defs = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.MealPrices_AlaCarteDefs);
    // hdn_price_group_id must already be set by LoadStudentInfo; the items offered depend on it.
    int g_p_id = Convert.ToInt32(hdn_price_group_id.Value);

    // The settings and allowed-item table names are fixed strings, unlike the per-year a-la-carte
    // definitions.
    DataTable dtLP = DataAccess.RunSqlQuerywithDataTable("SELECT IsBreakfastAllowed , IsLunchAllowed , IsBreakfastMilkAllowed , IsLunchMilkAllowed , MessageToPOS FROM " + lunch_pos_settings + " WHERE StuRefNum = " + pStuRefNum + ";");
    if (dtLP.Rows.Count > 0)
    {
      cb_breakfast.Checked = Convert.ToBoolean(dtLP.Rows[0]["IsBreakfastAllowed"]);
      cb_lunch.Checked = Convert.ToBoolean(dtLP.Rows[0]["IsLunchAllowed"]);
      cb_breakfast_milk.Checked = Convert.ToBoolean(dtLP.Rows[0]["IsBreakfastMilkAllowed"]);
      cb_lunch_milk.Checked = Convert.ToBoolean(dtLP.Rows[0]["IsLunchMilkAllowed"]);
      txt_pos_display_message.Text = dtLP.Rows[0]["MessageToPOS"].ToString();
    }
    else  //if there's no record...set all to true
    {
      cb_breakfast.Checked = true;
      cb_lunch.Checked = true;
      cb_breakfast_milk.Checked = true;
      cb_lunch_milk.Checked = true;
      txt_pos_display_message.Text = "";
    }

    // One row per meal time found in the definitions; 0 is named breakfast and any other value
    // lunch.
    DataTable dt_options = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT MealTimeID , (CASE WHEN MealTimeID = 0 THEN 'Breakfast A La Cartes' ELSE 'Lunch A La Cartes' END) AS MealName , 0 AS Selected FROM " + meal_prices_ala_carte_defs + ";");

    // Only items the student has a saved row for are listed, with their saved allowed flag as 1 or
    // 0.
    string sql = "SELECT DISTINCT IFNULL(a.ItemName, 'Not defined') AS ItemName, a.MealTimeID, a.AlaCarteID, IF(p.IsItemAllowed,1,0) AS IsItemAllowed " +
      " FROM " + meal_prices_ala_carte_defs + " a" +
      " JOIN " + lunch_pos_allowed + " p ON a.AlaCarteID = p.AlaCarteID AND a.MealTimeID = p.MealTimeID WHERE a.PriceGroupID = " + g_p_id +
      " AND a.AlaCarteID < " + 60 +
      " AND p.StuRefNum = " + pStuRefNum +
      " ORDER BY a.MealTimeID, a.AlaCarteID;";


    DataTable dt_list = DataAccess.RunSqlQuerywithDataTable(sql);

    //if there's no record...set all to true
    if (dt_list.Rows.Count == 0)
    {
      // With nothing saved, every item of the price group is listed as allowed, and the meal rows
      // are rebuilt with Selected 1.
      string sql2 = "SELECT DISTINCT IFNULL(ItemName, 'Not defined') AS ItemName, MealTimeID, AlaCarteID, 1 AS IsItemAllowed FROM " + meal_prices_ala_carte_defs + " WHERE PriceGroupID = " + g_p_id + " AND AlaCarteID < " + 60 + " ORDER BY MealTimeID, AlaCarteID;";

      dt_list = DataAccess.RunSqlQuerywithDataTable(sql2);

      dt_options = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT MealTimeID , (CASE WHEN MealTimeID = 0 THEN 'Breakfast A La Cartes' ELSE 'Lunch A La Cartes' END) AS MealName , 1 AS Selected FROM " + meal_prices_ala_carte_defs + ";");
    }

    dt_options.TableName = "meals";
    dt_list.TableName = "ala_carte";

    DataSet ds = new DataSet();
    ds.Tables.Add(dt_options);
    ds.Tables.Add(dt_list);

    // The relation name meal_time_id is the one rpt_meals_ItemDataBound passes to CreateChildView.
    DataRelation relation = new DataRelation("meal_time_id", ds.Tables[0].Columns["MealTimeID"], ds.Tables[1].Columns["MealTimeID"]);
    ds.Relations.Add(relation);

    // Binding the parent repeater triggers rpt_meals_ItemDataBound for each meal, which binds that
    // meal's items.
    rpt_meals.DataSource = ds.Tables[0].DefaultView;
    rpt_meals.DataBind();

    update_panel_allowed.Update();
  }



  /// <summary>
  /// Binds each meal's child items and sets the meal checkbox, which is checked only when all its
  /// items are checked. MealAlaCarteCheckChanged is attached to the meal box on the client.
  /// </summary>
  protected void rpt_meals_ItemDataBound(object sender, RepeaterItemEventArgs e)
  {
    if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
    {
      Repeater rptMapper = ((Repeater)e.Item.FindControl("rpt_ala_carte"));
      rptMapper.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("meal_time_id");
      rptMapper.DataBind();

      CheckBox cb_meal = (CheckBox)e.Item.FindControl("cb_meal");
      string cb_meal_cs = cb_meal.ClientID.ToString();
      cb_meal.Attributes.Add("onclick", "MealAlaCarteCheckChanged('" + cb_meal_cs + "');");
      // The box starts checked and the loop below clears it at the first unchecked item.
      cb_meal.Checked = true;  //default the meal to true

      foreach (RepeaterItem ri in ((Repeater)e.Item.FindControl("rpt_ala_carte")).Items)
      {
        CheckBox cb_ala = (CheckBox)ri.FindControl("cb_ala");

        bool chk = cb_ala.Checked;

        // Enabled is set inside the loop, so a meal with no items keeps the checkbox's markup
        // default.
        cb_meal.Enabled = lunch_edit_allowed;
        cb_ala.Enabled = lunch_edit_allowed;

        if (chk == false)
        {
          cb_meal.Checked = false;
          break;
        }
      }
    }
  }

  /// <summary>
  /// Each item checkbox calls AlaCarteChildCheckChanged with its own client ID.
  /// </summary>
  protected void rpt_ala_carte_ItemDataBound(object sender, RepeaterItemEventArgs e)
  {
    CheckBox cb_ala = (CheckBox)e.Item.FindControl("cb_ala");
    string cb_ala_cs = cb_ala.ClientID.ToString();
    cb_ala.Attributes.Add("onclick", "AlaCarteChildCheckChanged('" + cb_ala_cs + "');");
  }

  /// <summary>
  /// Replaces the student's POS settings as a whole. It deletes the settings row and all item rows,
  /// inserts the new settings row, then inserts one item row per checkbox on the form, all in one
  /// RunNonQueryTransaction call.
  /// </summary>
  protected void btn_save_allowed_Click(object sender, EventArgs e)
  {
    string lunch_pos_settings = "LunchPOSSettings";
    string lunch_pos_allowed = "LunchPOSAllowedAlaCartes";


    //checkboxes
    bool b1 = cb_breakfast.Checked;
    // b1 and b2 are breakfast and lunch, l1 and l2 breakfast milk and lunch milk; the INSERT below
    // lists the columns in that order.
    bool l1 = cb_breakfast_milk.Checked;
    bool b2 = cb_lunch.Checked;
    bool l2 = cb_lunch_milk.Checked;

    //display mesage text

    string msg = txt_pos_display_message.Text;
    msg = msg.Trim();
    // After trimming, a blank message is stored as NULL; otherwise the StringCleaner result is
    // quoted.
    if (msg != "")
    {
      msg = Common_thread_safe.StringCleaner(msg);
      msg = "'" + msg + "'";
    }
    else
    {
      msg = "NULL";
    }

    //1 reset
    string resetOverall = "DELETE FROM " + lunch_pos_settings + " WHERE StuRefNum = " + pStuRefNum + ";";
    // Both deletes are keyed only by StuRefNum, so every earlier choice for the student is removed
    // before the inserts.
    string resetManyIndividual = "DELETE FROM " + lunch_pos_allowed + " WHERE StuRefNum = " + pStuRefNum + ";";

    //2 new part A
    string newOverall = "INSERT INTO " + lunch_pos_settings + " (StuRefNum, IsBreakfastAllowed, IsLunchAllowed, IsBreakfastMilkAllowed, IsLunchMilkAllowed, MessageToPOS) VALUES (" + pStuRefNum + ", " + b1.ToString() + ", " + b2.ToString() + ", " + l1.ToString() + ", " + l2.ToString() + ", " + msg + ");";

    //2 new part B
    string newManyIndividual = "";

    // Walks every meal row and its item rows, so each item rendered on the page is rewritten,
    // checked or not.
    foreach (RepeaterItem ri in rpt_meals.Items)
    {
      Repeater rA = (Repeater)ri.FindControl("rpt_ala_carte");

      foreach (RepeaterItem ri_inside in rA.Items)
      {
        bool cb_check = ((CheckBox)ri_inside.FindControl("cb_ala")).Checked;
        // Meal time and item IDs come from hidden text boxes in each item row and must parse as
        // integers.
        int meal_time_id = Convert.ToInt32(((TextBox)ri_inside.FindControl("txt_meal_time_id")).Text);
        int ala_carte_id = Convert.ToInt32(((TextBox)ri_inside.FindControl("txt_ala_carte_id")).Text);

        //foreach individual item
        newManyIndividual = newManyIndividual + "INSERT INTO " + lunch_pos_allowed + " (StuRefNum, AlaCarteID, MealTimeID, IsItemAllowed) VALUES (" + pStuRefNum + ", " + ala_carte_id.ToString() + ", " + meal_time_id.ToString() + ", " + cb_check.ToString() + ");";

      }

    }

    /*execut the result
     * 1) DELETE FROM LunchPOSSettings WHERE StuRefNum = xxx;
     * 2) INSERT INTO LunchPOSSettings (StuRefNum, IsBreakfastAllowed, IsLunchAllowed, IsBreakfastMilkAllowed, IsLunchMilkAllowed) VALUES (xx, false, true, false, true);
     * 3) DELETE FROM LunchPOSAllowedAlaCartes WHERE StuRefNum = xxx;
     * 4) INSERT INTO LunchPOSAllowedAlaCartes (StuRefNum, AlaCarteID, MealTimeID, IsItemAllowed) VALUES (xx, 1002, '0001', true);     (for each on the form)
     */
    DataAccess.RunNonQueryTransaction(
      resetOverall
      + newOverall
      + resetManyIndividual
      + newManyIndividual
      );


    //this will refresh the meals list control
    LoadAllowedMeals();

  }

  #endregion

  /// <summary>
  /// Reads the notice text from row 0, so the notice table needs a row; btn_ok_print_notice_Click
  /// inserts one when it is empty.
  /// </summary>
  protected void LoadLunchNoticeMessage()
  {
    string sysInfo_LunchNoticeMsg = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_LunchNoticeMsg);
    DataTable dt_msg = DataAccess.RunSqlQuerywithDataTable("SELECT LunchNoticeMessage FROM " + sysInfo_LunchNoticeMsg + ";");
    txt_notice_message.Text = dt_msg.Rows[0]["LunchNoticeMessage"].ToString();
  }



  #region  Print Notice Controls
  //print overdraft low balance notice
  protected void btn_ok_print_notice_Click(object sender, EventArgs e)
  {

    //get the notice out of the textbox and save in sys info table
    string sysInfo_LunchNoticeMsg = SqlTableDefinitions.GetYearAndBuildingNumTablename(SqlTableDefinitions.TableName.SysInfo_LunchNoticeMsg);

    // Saves the edited notice text, inserting when the table is empty and updating otherwise, then
    // builds the PDF for this student and school year. That response is why the button is
    // registered for full postback.
    string msg = txt_notice_message.Text;
    msg = msg.Trim();
    if (msg != "")
    {
      msg = Common_thread_safe.StringCleaner(msg);
      msg = "'" + msg + "'";
    }
    else
    {
      msg = "NULL";
    }

    // Only the row count matters here; the text itself is replaced.
    DataTable dt_temp = DataAccess.RunSqlQuerywithDataTable("SELECT LunchNoticeMessage FROM " + sysInfo_LunchNoticeMsg + ";");
    string sql_temp = "";

    if (dt_temp.Rows.Count == 0)
    {
      sql_temp = "INSERT INTO " + sysInfo_LunchNoticeMsg + " VALUES (" + msg + ");";
    }
    else
    {
      sql_temp = "UPDATE " + sysInfo_LunchNoticeMsg + " SET LunchNoticeMessage = " + msg + ";";
    }

    // The saved text is written before the PDF is built.
    DataAccess.RunNonQueryTransaction(sql_temp);

    //generate the PDF and push as a response
    low_balance_notices_print pdfPrint = new low_balance_notices_print();
    // The PDF is produced by low_balance_notices_print for this student and year.
    pdfPrint.Do_One_Stu_low_balance_notice_print(pStuRefNum, school_year_as_of_fall);


    //update the screen due to the DB update to the notice date
    LoadStudentInfo(pStuID);
    LoadStudentLunchTransactions(true);

    //refresh this message
    LoadLunchNoticeMessage();

  }
  #endregion

  #region  NEXT / PREVIOUS  STUD button controls
  /// <summary>
  /// Finds the current student by StuRefNum in the filter's full list and moves one row up,
  /// wrapping from the first row to the last. A student not in the list counts as row 0, so
  /// Previous goes to the last row.
  /// </summary>
  protected void btn_previous_student_Click(object sender, EventArgs e)
  {
    // An empty limit and expression give the full list for the filter, in the order the Student
    // loaders return it.
    DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);

    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

    // n is the index of the last row.
    int n = dt.Rows.Count - 1;
    int currRow = 0;

    string currStuRefID = "";

    //loop through
    for (int i = 0; i < dt.Rows.Count; i++)
    {
      currStuRefID = dt.Rows[i]["StuRefNum"].ToString();

      // Matching is by StuRefNum, not StudentID.
      if (pStuRefNum == currStuRefID)
      {
        currRow = i;
        break;
      }
    }

    string id = "";
    string stuID = "";
    // From row 0, e.g. with 5 rows, the move wraps to index 4.
    if (currRow == 0)
    {
      id = dt.Rows[n]["StuRefNum"].ToString();
      stuID = dt.Rows[n]["StudentID"].ToString();
    }
    else
    {
      id = dt.Rows[currRow - 1]["StuRefNum"].ToString();
      stuID = dt.Rows[currRow - 1]["StudentID"].ToString();
    }

    //set the ddl
    wc_students.SelectedValue = stuID;

    //set the current session student
    Session["studentID"] = stuID;

    //set the ref num
    pStuRefNum = id;

    //load the data
    LoadStudentInfo(stuID);
    LoadStudentLunchTransactions(true);
    LoadAllowedMeals();

    wc_students.Focus();

  }

  /// <summary>
  /// Moves one row down, wrapping from the last row to the first. A student not in the list counts
  /// as row 0, so Next goes to row 1, or row 0 when the list has one row.
  /// </summary>
  protected void btn_next_student_Click(object sender, EventArgs e)
  {
    DataTable dt = LoadStudents("", "", ddl_grades.SelectedValue);

    ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);

    int n = dt.Rows.Count - 1;
    int currRow = 0;

    string currStuRefID = "";

    //loop through
    for (int i = 0; i < dt.Rows.Count; i++)
    {
      currStuRefID = dt.Rows[i]["StuRefNum"].ToString();

      if (pStuRefNum == currStuRefID)
      {
        currRow = i;
        break;
      }
    }

    string id = "";
    string stuID = "";
    // At the last row, e.g. index 4 of 5, the move wraps to index 0.
    if (currRow == n)
    {
      id = dt.Rows[0]["StuRefNum"].ToString();
      stuID = dt.Rows[0]["StudentID"].ToString();
    }
    else
    {
      id = dt.Rows[currRow + 1]["StuRefNum"].ToString();
      stuID = dt.Rows[currRow + 1]["StudentID"].ToString();
    }

    //set the ddl
    wc_students.SelectedValue = stuID;

    //set the current session student
    Session["studentID"] = stuID;

    //set the ref num
    pStuRefNum = id;

    //load the data
    LoadStudentInfo(stuID);
    LoadStudentLunchTransactions(true);
    LoadAllowedMeals();

    wc_students.Focus();

  }

  #endregion
  
  #region Daya Display Link Button Codes

  /// <summary>
  /// Routes grid commands. Expand and collapse reload the data first and then toggle the item at
  /// the same index, so that index must still point at the same transaction after rebinding. Save
  /// writes the nested detail view before the reload.
  /// </summary>
  protected void Rad_gv_main_ItemCommand(object sender, GridCommandEventArgs e)
  {
    if (e.CommandName.ToString().Equals("Delete") == true)
    {
      GridDataItem item = (GridDataItem)e.Item;
      Rad_gv_main_RowDeleting(item);
    }
    else if (e.CommandName.ToString().Equals("Save") == true)
    {
      GridNestedViewItem item = (GridNestedViewItem)e.Item;
      GridDataItem masterdataitem = item.ParentItem;
      Rad_gv_main_Save_Detail(item);
      LoadStudentLunchTransactions(true);
      // After the reload, the parent is toggled relative to its state before the save.
      Rad_gv_main.MasterTableView.Items[masterdataitem.ItemIndex].Expanded = !masterdataitem.Expanded;
    }
    else if (e.CommandName == "ExpandCollapse")
    {
      GridDataItem item = (GridDataItem)e.Item;
      LoadStudentLunchTransactions(true);
      // The new expanded state is the opposite of the clicked item's previous state.
      Rad_gv_main.MasterTableView.Items[item.ItemIndex].Expanded = !e.Item.Expanded;
    }
    else if (e.CommandName == "ExpandCollapseNested")
    {
      GridDataItem masterdataitem = ((GridNestedViewItem)e.Item).ParentItem;
      LoadStudentLunchTransactions(true);
      Rad_gv_main.MasterTableView.Items[masterdataitem.ItemIndex].Expanded = !masterdataitem.Expanded;
    }
    else if (e.CommandName == "Add_Detail")
    {
      GridDataItem item = (GridDataItem)e.Item;
      Rad_gv_main_Add_Detail(item);
    }

  }

  /// <summary>
  /// Creates an empty detail row and links it to the transaction by AutoSequenceID and student.
  /// Without a positive identity the link is skipped. The row is expanded after the reload so its
  /// detail editor shows.
  /// </summary>
  protected void Rad_gv_main_Add_Detail(GridDataItem row)
  {
    string student_lunch_transactions = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactions);
    string student_lunch_transactions_detail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);

    string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

    //get the AutoSequence ID
    string pk = Convert.ToInt64(((TextBox)row.FindControl("txt_sequence_id")).Text).ToString();

    //insert a detail table row that we can use for single seq ids
    int detailRowId = DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + student_lunch_transactions_detail + " (POSLocation, UpdateDate)  VALUES ('" + usrName + "', Now());");

    // Only a positive identity is linked to the transaction.
    if (detailRowId > 0)
    {

      //update the AutoSequence ID row with this as the new DetailID
      DataAccess.RunNonQueryTransaction(
         "UPDATE " + student_lunch_transactions
        + " SET DetailID = " + detailRowId.ToString()
        + " WHERE AutoSequenceID = " + pk + " AND StuRefNum = " + pStuRefNum + ";");

    }

    //update the balances
    LoadStudentInfo(pStuID);
    LoadStudentLunchTransactions(true);

    //expand the view again after the refresh
    Rad_gv_main.MasterTableView.Items[row.ItemIndex].Expanded = true;

    // Both panels refresh because balances and the grid were reloaded.
    update_panel_top.Update();
    update_panel_main.Update();

  }

  /// <summary>
  /// Writes the nested editor's eligibility checkboxes as 0 or 1, plus the StringCleaner results
  /// for contact, comment and case number, onto the linked detail row.
  /// </summary>
  protected void Rad_gv_main_Save_Detail(GridNestedViewItem item)
  {
    string student_lunch_transactions_detail = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.StudentLunchTransactionsDetail);

    // The DetailID comes from a hidden field and is parsed as a 16-bit short, so it must fit that
    // range.
    short kId = Convert.ToInt16(((HiddenField)item.FindControl("hdn_DetailID")).Value);
    short snap = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_SNAP")).Checked);
    short snapLetterMethod = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_SNAPLetterMethod")).Checked);
    short tanf = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_TANF")).Checked);
    short fdpir = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_FDPIR")).Checked);
    short medicaid = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_Medicaid")).Checked);
    short other = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_Other")).Checked);
    short headStart = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_HeadStart")).Checked);
    short earlyStart = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_EarlyStart")).Checked);
    short migrant = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_Migrant")).Checked);
    short kRunaway = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_Runaway")).Checked);
    short homeless = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_Homeless")).Checked);
    short fosterChild = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_FosterChild")).Checked);
    short approvedIncome = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_ApprovedBasedOnIncomeAndOrHouseholdSize")).Checked);
    short errorProne = Convert.ToInt16(((CheckBox)item.FindControl("Rad_cb_ErrorProne")).Checked);

    // The three text fields pass through StringCleaner before they are placed in quotes in the
    // UPDATE.
    string contact = Common_thread_safe.StringCleaner(((TextBox)item.FindControl("rad_txt_Contact")).Text);
    string comment = Common_thread_safe.StringCleaner(((TextBox)item.FindControl("rad_txt_Comment")).Text);
    string caseNumber = Common_thread_safe.StringCleaner(((TextBox)item.FindControl("rad_txt_CaseNumber")).Text);

    string usrName = ((CurrentUserSettings)Session["currUserObject"]).UserName;

    // The row is matched only by DetailID; POSLocation and UpdateDate record who saved it and
    // when.
    DataAccess.RunNonQueryTransaction("UPDATE " + student_lunch_transactions_detail
      + " SET SNAP = " + snap.ToString() + ", SNAPLetterMethod = " + snapLetterMethod.ToString() + ", TANF = " + tanf.ToString() + ", FDPIR = " + fdpir.ToString()
      + " , Medicaid = " + medicaid.ToString() + ", Other = " + other.ToString() + ", HeadStart = " + headStart.ToString() + ", EarlyStart = " + earlyStart.ToString()
      + " , Migrant = " + migrant.ToString() + ", Runaway = " + kRunaway.ToString() + ", Homeless = " + homeless.ToString() + ", FosterChild = " + fosterChild.ToString()
      + " , ApprovedBasedOnIncomeAndOrHouseholdSize = " + approvedIncome.ToString() + ", ErrorProne = " +   errorProne.ToString()
      + " , Contact = '" + contact + "' , Comment = '" + comment + "' , CaseNumber = '" + caseNumber + "' , POSLocation = '" + usrName + "' , UpdateDate = NOW()"
      + " WHERE DetailID = " + kId.ToString() + ";");

  }

  /// <summary>
  /// Called when the grid asks for data on its own; only the data source is set, and the grid binds
  /// after this event.
  /// </summary>
  protected void Rad_gv_main_NeedDataSource(object sender, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
  {
    LoadStudentLunchTransactions(false);
  }

  #endregion

  /// <summary>
  /// Styles each filter item by its text, then the dropdown box by the selected text. All Active
  /// and All Inactive each get their own background, and every other entry the plain default.
  /// </summary>
  protected void ChangeGradeDropdownColor(string grade)
  {
    foreach (ListItem li in ddl_grades.Items)
    {
      switch (li.Text)
      {
        case "All Active":
          li.Attributes.Add("style", "background-color:#00FFFF");
          break;
        case "All Inactive":
          li.Attributes.Add("style", "background-color:#FF6347");
          break;
        default:
          li.Attributes.Add("style", "background-color:#FFFFFF");
          break;
      }
    }

    // The box colour follows the selected entry, so the active or inactive filter is visible while
    // closed.
    switch (grade)
    {
      case "All Active":
        ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
        break;
      case "All Inactive":
        ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
        break;
      default:
        ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
        break;
    }
  }

  /// <summary>
  /// The student online deposit button shows only when online payments are enabled, the student has
  /// no linked contact (pFamRefNum "0"), and payments are allowed for the selected year.
  /// </summary>
  protected void LoadOnlinePaymentSettings()
  {
    btn_StudentOnlineDeposit.Visible = false;
    if (ZENRETIXPayments.GetIsEnabled(0) && pFamRefNum.Equals("0") && ZENRETIXPayments.AllowOnlinePaymentsForSelectedYear(0))
    {
      btn_StudentOnlineDeposit.Visible = true;
    }
  }

  /// <summary>
  /// Loads the payment user control with the student reference and payment type 0 on first load.
  /// </summary>
  public void LoadOnlinePaymentDialog()
  {
    Control UserControl = LoadControl("controls/ZENRETIXOnlinePayments.ascx");
    ((HiddenField)UserControl.FindControl("hdn_StuRefNum")).Value = pStuRefNum;
    ((HiddenField)UserControl.FindControl("hdn_PaymentType")).Value = 0.ToString();

    PaymentPlaceHolder.Controls.Add(UserControl);
  }


  /// <summary>
  /// Replaces the payment control with a new one carrying the year, student, payment type 0 and the
  /// calling page, with empty family fields for a student-only payment. It then refreshes the
  /// payment panel and calls the client ShowDeposit script.
  /// </summary>
  protected void btn_StudentOnlineDeposit_Click(object sender, EventArgs e)
  {
    //Remove controls before loading new ones
    PaymentPlaceHolder.Controls.Clear();

    // Any earlier control was cleared just above, so only this instance is in the placeholder.
    Control UserControl = LoadControl("controls/ZENRETIXOnlinePayments.ascx");

    ((HiddenField)UserControl.FindControl("hdn_FamilyName")).Value = "";
    ((HiddenField)UserControl.FindControl("hdn_FamRefNum")).Value = "";

    string yearXXYY = HttpContext.Current.Session["currentSQLYear"].ToString();
    ((HiddenField)UserControl.FindControl("hdn_YearXXYY")).Value = yearXXYY;
    ((HiddenField)UserControl.FindControl("hdn_StuRefNum")).Value = pStuRefNum;
    ((HiddenField)UserControl.FindControl("hdn_PaymentType")).Value = 0.ToString();
    ((HiddenField)UserControl.FindControl("hdn_CallingPage")).Value = "student_lunch_data.aspx";

    PaymentPlaceHolder.Controls.Add(UserControl);

    //refresh the div
    update_panel_Payment.Update();
    // ShowDeposit runs on the client once the refreshed panel arrives.
    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ShowStudentChange", "<script language='javascript'>ShowDeposit(); </script>", false);

  }

  /**
  SIBLING CONTROLS
  **/
  protected void SetSiblingDisplay(string famRefNum)
  {
    //land the siblings container, repeater and uppanel

    ContentPlaceHolder cph = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");

    // The sibling controls live in the master page's right-hand content placeholder; if the
    // placeholder or the repeater is missing, nothing happens.
    PlaceHolder ph = (PlaceHolder)cph.FindControl("ph_siblings");
    Repeater rpt = (Repeater)cph.FindControl("rpt_siblings");
    UpdatePanel up_QuickLinks = (UpdatePanel)cph.FindControl("up_QuickLinks");

    // banana is the contact-reference RecordType used for siblings, the same value 7 that
    // LoadStudentInfo uses to find the lunch contact.
    string banana = "7";

    if (ph != null && rpt != null)
    {
      // An empty family reference hides the sibling section; "0" still runs the query.
      if (famRefNum != "")
      {
        string student_table = SqlTableDefinitions.GetAYearTablename(SqlTableDefinitions.TableName.Students);
        string stu_contact_ref = SqlTableDefinitions.TableName.StuContactRef.ToString();

        // Siblings are the other students with non-empty first and last names linked to the same
        // family reference, ordered by grade and then name, with grade 98 shown as Adult.
        string sql = "SELECT s.StudentID"
          + " , CONCAT(s.FirstName, ' ', s.LastName"
          + ", ' (', (CASE WHEN s.Grade=98 THEN 'Adult' ELSE CAST(s.Grade AS CHAR) END), ')') AS StudentNameGrade"
          + " FROM " + student_table + " s"
          + " JOIN " + stu_contact_ref + " scf ON s.StuRefNum = scf.StuRefNum"

          + " WHERE s.LastName <> ''"
          + " AND s.FirstName <> ''"
          + " AND scf.FamRefNum = " + famRefNum
          + " AND s.StuRefNum <> " + pStuRefNum
          + " AND scf.RecordType = " + banana

          + " ORDER BY s.Grade ASC, s.LastName ASC, s.FirstName ASC;";

        DataTable dt = DataAccess.RunSqlQuerywithDataTable(sql);

        // The section shows only when at least one sibling is found.
        if (dt.Rows.Count > 0)
        {
          ph.Visible = true;
          rpt.DataSource = dt;
          rpt.DataBind();
        }
        else
        {
          ph.Visible = false;
        }
      }
      else
      {
        ph.Visible = false;

      }

      //refresh
      up_QuickLinks.Update();

    }

  }


}
