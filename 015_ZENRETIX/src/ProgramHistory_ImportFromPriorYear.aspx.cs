/*
 * Carries open program-history entries from the prior school year into the current one for
 * selected program codes. On the first request it checks a user privilege and reports how many
 * current-year ProgramsFact rows exist. It pre-fills the effective date from the first configured
 * school day and disables the import button if the day list or last year's tables are missing. An
 * import click loads current-year students and both years' ProgramHistory rows once, inserts rows
 * where needed, and fills three summary tables for repeaters. A second routine builds starting
 * rows from student flags, and small helpers map type and participation codes.
 */
using PrireTia;
using GalmeNia;
using TelmeLio;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

/// <summary>
/// Methods share state through the page controls, the session entry schoolSpecsYear and the
/// ProgramHistory and yearly Students tables rather than through fields.
/// </summary>
public class ProgramHistory_ImportFromPriorYear : System.Web.UI.Page
{
    /// <summary>
    /// Built when the page instance is created, as month/day/year with no zero padding, so the
    /// ninth day of the third month gives "3/9/" followed by the four-digit year.
    /// </summary>
    private string todays_date = DateTime.Now.Date.Month.ToString() + "/" +
            DateTime.Now.Date.Day.ToString() + "/" +
            DateTime.Now.Date.Year.ToString();

    /// <summary>
    /// ASP.NET assigns these protected fields from controls with matching IDs in the page markup,
    /// so renaming a field requires the same ID change in the markup or the field stays null.
    /// </summary>
    protected Panel pnl_adviser_precertification;
    protected Label Label2;
    protected Panel pnl_normal;
    protected UpdatePanel update_panel_import;
    protected PlaceHolder ph_import;
    protected Label lbl_initial_message;
    protected Label lbl_initial_message_2;
    protected Label lbl_initial_message_3;
    protected Label lbl_date_description;
    protected Label lbl_prerun_check;
    protected Label lbl_effective_date;
    protected TextBox txt_effective_date;
    protected ImageButton img_btn1;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender1;
    protected ListBox lbox_select_search;
    protected Label lbl_end_date;
    protected TextBox txt_end_date;
    protected ImageButton img_btn2;
    protected AjaxControlToolkit.CalendarExtender CalendarExtender2;
    protected Label lbl_no_date_set;
    protected Label lbl_checkboxes;
    protected CheckBox cb_ell;
    protected CheckBox cb_504;
    protected CheckBox cb_ceis;
    protected CheckBox cb_third_party_cesa;
    protected CheckBox cb_third_party_other;
    protected Button btn_import;
    protected Label lbl_summary_no_records_changed;
    protected PlaceHolder ph_summary;
    protected Button bn_summary_print;
    protected Button bn_summary_cancel;
    protected Panel pnl_summary;
    protected Label lbl_summary;
    protected Label lbl_program_history_records_created;
    protected Label lbl_effective_date_in_summary;
    protected Label lbl_record_types_specified;
    protected Label lbl_program_history_records_existed;
    protected Label lbl_program_history_records_exited;
    protected Label lbl_records_created;
    protected Repeater rpt_records_created;
    protected Label lbl_records_existed;
    protected Repeater rpt_records_existed;
    protected Label lbl_records_exited;
    protected Repeater rpt_records_exited;

    /// <summary>
    /// Setup runs only on the first request; postbacks skip it and rely on the control state kept
    /// from that first render, so nothing here is recomputed after an import.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      if (!IsPostBack)
      {
        // Redirect with a single argument ends the response, so a user without this privilege
        // never reaches the queries below.
        if (!CurrentUserSettings.GetCurrentUserPriv(7))
        {
          HttpContext.Current.Response.Redirect("~/NotAuth.aspx");
        }
        // Year labels are "2" followed by the fall year padded to three digits; a lic_yearAsOfFall
        // of 19 gives "2019/2020" for this year and "2018/2019" for last year. The specs object is
        // fetched again for each of the four pieces.
        string this_year_display = "2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall).ToString().PadLeft(3, '0');
        this_year_display += "/2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall + 1).ToString().PadLeft(3, '0');
        string last_year_display = "2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall - 1).ToString().PadLeft(3, '0');
        last_year_display += "/2" + (Lic_Specs.CurrentBuildingSpecs().lic_yearAsOfFall).ToString().PadLeft(3, '0');
        string overwriteMessage = "This process updates the " + this_year_display + " Program History for each student from " + last_year_display + " Program History. Proceed?";
        string current_year_tablename = SqlTableDefinitions.GetAYearTablename("ProgramsFact");
        lbl_date_description.Visible = false;
        lbl_prerun_check.Text = "";
        lbl_prerun_check.Visible = false;
        // Every StuRefNum in the current-year ProgramsFact table is selected only to count rows,
        // so the prompt can warn that records already exist before the user proceeds.
        DataTable check_for_existing_records = DataAccess.RunSqlQuerywithDataTable("SELECT StuRefNum FROM " + current_year_tablename + ";");
        if (check_for_existing_records.Rows.Count > 0)
        {
          lbl_initial_message.Text = check_for_existing_records.Rows.Count.ToString() + " Program History records exist for the year " + this_year_display +
            ". " + overwriteMessage;
          lbl_initial_message.Visible = true;
        }
        else
        {
          lbl_initial_message.Text = overwriteMessage;
          lbl_initial_message.Visible = true;
        }

        // The button is enabled first, then each of the two checks below may disable and gray it;
        // both checks always run, so both explanatory labels can appear together.
        btn_import.Enabled = true;
        btn_import.ForeColor = System.Drawing.Color.Black;
        bool enabled = LoadDays();
        if (!enabled)
        {
          lbl_date_description.Visible = true;
          btn_import.Enabled = false;
          btn_import.ForeColor = System.Drawing.Color.Gray;
        }

        // The label is passed by ref so DataReadyForImport can write its reason into it; it
        // becomes visible only when the check fails.
        bool ready = DataReadyForImport(ref lbl_prerun_check);
        if (!ready)
        {
          lbl_prerun_check.Visible = true;
          btn_import.Enabled = false;
          btn_import.ForeColor = System.Drawing.Color.Gray;
        }
      }
    }

    /// <summary>
    /// Binds the hidden day list from PrireTia.Common.LoadDays and derives the effective date from
    /// the first listed day's text. Returns true only when a date was extracted. An empty days
    /// table raises a browser alert and returns false, as does a list with no selected item or a
    /// day name of one character or less.
    /// </summary>
    protected bool LoadDays()
    {
      bool FirstLastEnabled = false;
      DataTable daysTable = new DataTable();
      daysTable = PrireTia.Common.LoadDays();
      if (daysTable.Rows.Count == 0)
      {
        // Registered as client script so the alert appears when the page renders; the caller then
        // disables the import button because false is returned.
        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "FirstLastDaysNotDefined", "<script language='javascript'>alert('Please log into the District and define the First and Last Day of School in Attendance->Calendar->Days.'); </script>", false);
      }
      else
      {
        // DayNumber becomes each item's value and DayName its text; only the text is parsed below.
        lbox_select_search.DataValueField = "DayNumber";
        lbox_select_search.DataTextField = "DayName";
        lbox_select_search.Items.Clear();
        lbox_select_search.DataSource = daysTable;
        lbox_select_search.DataBind();
        // The first bound row is the source of the start date, so the row order returned by
        // LoadDays decides which day is used.
        lbox_select_search.SelectedIndex = 0;
        // The list and the date box are hidden here; the box becomes visible again only after a
        // date is extracted.
        lbox_select_search.Visible = false;
        txt_effective_date.Visible = false;
        string temp_first_last_for_textbox = "";
        try
        {
          // SelectedItem is null when binding produced no items, and reading Text then throws; the
          // catch turns that into a false result.
          temp_first_last_for_textbox = lbox_select_search.SelectedItem.Text;
        }
        catch
        {
          return false;
        }

        //start date defined in first/last day setup
        if (temp_first_last_for_textbox.Length > 1)
        {
          //strip off first part of day description
          int index_of_dash = temp_first_last_for_textbox.IndexOf("-");
          // The start stays 0 when the dash sits at index 10 or later. With no dash, IndexOf
          // returns -1, which is below 10, so the start becomes 1. With a dash at index 5, reading
          // starts at index 7, skipping the dash and the character after it.
          int index_of_start_date_description = 0;
          if (index_of_dash < 10)
          {
            index_of_start_date_description = index_of_dash + 2;
          }
          // Exactly ten characters from the chosen start, the length of a two-digit month and day
          // with a four-digit year, go to ReformatDateForMySQL. Fewer than ten remaining
          // characters make Substring throw, and that exception is not caught here.
          txt_effective_date.Text = Common_thread_safe.ReformatDateForMySQL(temp_first_last_for_textbox.Substring(index_of_start_date_description, 10));
          FirstLastEnabled = true;
          txt_effective_date.Visible = true;
        }
        else
        {
          // A day name too short to hold a date leaves FirstLastEnabled false and shows the
          // explanation label.
          lbl_date_description.Visible = true;
        }
      }

      return FirstLastEnabled;
    }

    /// <summary>
    /// Return true / false if there are prior year Student Program History records to import.
    /// </summary>
    protected bool DataReadyForImport(ref Label errorMessage)
    {
      // Table names come from the last-year naming helper, and only their existence is tested, so
      // an existing but empty table still passes.
      string last_year_Student_table = SqlTableDefinitions.GetALastYearTablename("Students");
      string last_year_Program_History_table = SqlTableDefinitions.GetALastYearTablename("EnrollmentHistoryV3");

      // if no prior year Student records
      if (!SqlGenericFunctions.TableExists(last_year_Student_table))
      {
        // The Students check runs first and returns at once, so when both tables are missing only
        // this message is shown.
        errorMessage.Text = "Unable to import Program History because there is no Student data for last year.";
        return false;
      }

      // if no prior year Student Program History records
      if (!SqlGenericFunctions.TableExists(last_year_Program_History_table))
      {
        errorMessage.Text = "Unable to import Program History because there is no Program History data for last year.";
        return false;
      }

      return true;
    }

    #region "Imports Year 2016 and below"

    protected void btn_import_Click(object sender, EventArgs e)
    {
      // Convert.ToInt16 returns 0 for a missing session value, so with no schoolSpecsYear or a
      // year before 2017 the click inserts nothing and shows no message. A non-numeric value
      // throws.
      if (Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) >= 2017)
      {
        ImportProgramHistoryPriorYear();
      }
    }

    /// <summary>
    /// True only for the exact string "301"; comparison is ordinal and case-sensitive, so a padded
    /// value such as " 301" gives false.
    /// </summary>
    protected bool IsHomeless( string type)
    {
      bool return_value = false;
      if( type == "301")
      {
        return_value = true;
      }
      return return_value;
    }

    /// <summary>
    /// True only for "201" or "202"; any other value, including null, gives false.
    /// </summary>
    protected bool IsEarlyEd( string type)
    {
      bool return_value = false;
      if( type == "201" || type == "202")
      {
        return_value = true;
      }
      return return_value;
    }

    /// <summary>
    /// Matches the seventeen codes 101 through 117. Case order does not matter because all fall
    /// through to one assignment. This is the same set that GetProgramCodeFromProgramsFactType maps
    /// to "6" and GetCareerPathwayFromProgramsFactType recognises.
    /// </summary>
    protected bool IsCTE( string type)
    {
      bool return_value = false;
      switch (type)
      {
        case ("101"):
        case ("111"):
        case ("102"):
        case ("112"):
        case ("103"):
        case ("113"):
        case ("104"):
        case ("114"):
        case ("105"):
        case ("115"):
        case ("106"):
        case ("116"):
        case ("107"):
        case ("117"):
        case ("108"):
        case ("109"):
        case ("110"):
          return_value = true;
          break;
        default:
          break;
      }
      return return_value;
    }

    /// <summary>
    /// Keeps the last two digits of four listed codes: "3001" gives "01" and "3005" gives "05".
    /// "3004" and any other input give an empty string, which callers must treat as no match.
    /// </summary>
    protected string GetHomelessSettingFromProgramHistoryParticipation(string participation)
    {
      string student_record = "";
      switch ( participation)
      {
        case ("3001"):
          student_record = "01";
          break;
        case ("3002"):
          student_record = "02";
          break;
        case ("3003"):
          student_record = "03";
          break;
        case ("3005"):
          student_record = "05";
          break;
        default:
          break;
      }
      return student_record;
    }

    /// <summary>
    /// Maps "2001" through "2006" to "01" through "06"; anything else returns an empty string.
    /// </summary>
    protected string GetEarlyEdSettingFromProgramHistoryParticipation(string participation)
    {
      string student_record = "";
      switch ( participation)
      {
        case ("2001"):
          student_record = "01";
          break;
        case ("2002"):
          student_record = "02";
          break;
        case ("2003"):
          student_record = "03";
          break;
        case ("2004"):
          student_record = "04";
          break;
        case ("2005"):
          student_record = "05";
          break;
        case ("2006"):
          student_record = "06";
          break;
        default:
          break;
      }
      return student_record;
    }

    /// <summary>
    /// Maps "1001" through "1004" to "01" through "04". "1005" returns an empty string here, unlike
    /// GetTechSkillsFromProgramsFactTechSkills, which also accepts it.
    /// </summary>
    protected string GetParticipationLevelFromProgramsFactParticipation( string particpation)
    {
      string student_record = "";
      switch ( particpation)
      {
        case ("1001"):
          student_record = "01";
          break;
        case ("1002"):
          student_record = "02";
          break;
        case ("1003"):
          student_record = "03";
          break;
        case ("1004"):
          student_record = "04";
          break;
        default:
          break;
      }
      return student_record;
    }

    /// <summary>
    /// Same pattern as the participation mapping plus a fifth code, so "1005" gives "05"; unlisted
    /// values give an empty string.
    /// </summary>
    protected string GetTechSkillsFromProgramsFactTechSkills( string tech_skills_pf)
    {
      string tech_skills_ph = "";
      switch ( tech_skills_pf)
      {
        case ("1001"):
          tech_skills_ph = "01";
          break;
        case ("1002"):
          tech_skills_ph = "02";
          break;
        case ("1003"):
          tech_skills_ph = "03";
          break;
        case ("1004"):
          tech_skills_ph = "04";
          break;
        case ("1005"):
          tech_skills_ph = "05";
          break;
        default:
          break;
      }
      return tech_skills_ph;
    }

    /// <summary>
    /// Returns a fixed code of at most eight characters for each type from 101 to 117. Any other
    /// type, such as "201", returns an empty string.
    /// </summary>
    protected string GetCareerPathwayFromProgramsFactType( string type)
    {
      string src = "";
      switch (type)
      {
        case ("101"):
          src = "CEAGFNRS";
          break;
        case ("102"):
          src = "CEARCCON";
          break;
        case ("103"):
          src = "CEAVCOMM";
          break;
        case ("104"):
          src = "CEBUSMGT";
          break;
        case ("105"):
          src = "CEEDUCAT";
          break;
        case ("106"):
          src = "CEFINANC";
          break;
        case ("107"):
          src = "CEFOUND";
          break;
        case ("108"):
          src = "CEGOVTPA";
          break;
        case ("109"):
          src = "CEHEALTH";
          break;
        case ("110"):
          src = "CEHSPTOR";
          break;
        case ("111"):
          src = "CEHUMAN";
          break;
        case ("112"):
          src = "CEINFOTE";
          break;
        case ("113"):
          src = "CELPSSC";
          break;
        case ("114"):
          src = "CEMANUFA";
          break;
        case ("115"):
          src = "CEMARKET";
          break;
        case ("116"):
          src = "CEENEG";
          break;
        case ("117"):
          src = "CETDWL";
          break;
        default:
          break;
      }
      return src;
    }

    /// <summary>
    /// Collapses all seventeen types accepted by IsCTE to "6" and maps 201, 202, 301 and 401 to
    /// their own values; unlisted types return an empty string. "401" is the only type here that
    /// none of the Is tests accepts.
    /// </summary>
    protected string GetProgramCodeFromProgramsFactType( string type)
    {
      string src = "";
      switch (type)
      {
        case ("101"):
        case ("111"):
        case ("102"):
        case ("112"):
        case ("103"):
        case ("113"):
        case ("104"):
        case ("114"):
        case ("105"):
        case ("115"):
        case ("106"):
        case ("116"):
        case ("107"):
        case ("117"):
        case ("108"):
        case ("109"):
        case ("110"):
          src = "6";
          break;
        case ("201"):
          src = "44";
          break;
        case ("202"):
          src = "14";
          break;
        case ("301"):
          src = "99";
          break;
        case ("401"):
          src = "37";
          break;
        default:
          break;
      }
      return src;
    }

    /// <summary>
    /// Reverses the placeholder swap made after an import with results. Counts and repeaters are
    /// left as they are until the next import rebuilds them.
    /// </summary>
    protected void btn_cancel_summary_Click(object sender, EventArgs e)
    {
      ph_import.Visible = true;
      ph_summary.Visible = false;
    }

    /// <summary>
    /// Creates starting ProgramHistory rows for year_as_of_fall from a year's Students flags,
    /// running one query per student. Rows are added only when the student has no ProgramHistory
    /// row for that year. Up to three inserts can follow, in this order: CEIS, one third-party row,
    /// then ELL.
    /// </summary>
    protected void ProgramHistory_Setup(short year_as_of_fall)
    {
      // Builds the two-year table suffix from the last two digits of each year: 2016 gives "16"
      // plus "17", or "1617". Digits are not zero-padded, so a year ending in 09 gives "910".
      string from_year_as_of_fall = (year_as_of_fall % 100).ToString() + ((year_as_of_fall % 100) + 1).ToString();
      string ProgramHistoryTable = "ProgramHistory";
      string ThirdPartyCodes = "static_thirdpartycodes_wi";
      // Students come from the year-suffixed table, while ProgramHistory is a single table
      // separated by its YearAsOfFall column.
      string studentsTable = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", from_year_as_of_fall);
      string program_code = "N";
      // begin_date and end_date hold SQL fragments, either the bare keyword null or a quoted date,
      // and each branch overwrites them before its insert.
      string begin_date = null;
      string end_date = null;

      
      // The left join keeps students without a third-party code; their ThirdPartyCode is DBNull,
      // which ToString turns into an empty string, so the CESA/OTHER test fails. Dates come back
      // as unpadded month/day/year and are reformatted before insert.
      DataTable seq_table = DataAccess.RunSqlQuerywithDataTable("SELECT s.StudentID , s.StuRefNum , CONCAT(s.LastName, ', ', s.FirstName, ' ', " +
                                                                    "IFNULL(s.MiddleName, '')) AS FullName , s.EarlyIntServCheck , " +
                                                                    "Date_Format(s.EarlyInterveningServicesDate, '%c/%e/%Y') AS EarlyInterveningServicesDate " +
                                                                    ", s.ThirdParty , tpc.AgencyCode as ThirdPartyCode , " +
                                                                    "Date_Format(s.ThirdPartyDate, '%c/%e/%Y') AS ThirdPartyDate , " +
                                                                    "s.LepPart , " +
                                                                    "Date_Format(s.EllPlacementDate, '%c/%e/%Y') AS EllPlacementDate , " +
                                                                    "Date_Format(s.EllExitDate, '%c/%e/%Y') AS EllExitDate  FROM " + studentsTable + " s  " +
                                                                    "LEFT JOIN " + ThirdPartyCodes + " tpc  ON tpc.ThirdPartyCode =  s.ThirdParty;");

      for (int index = 0; index < seq_table.Rows.Count; index++)
      {
        string stuRefNum = seq_table.Rows[index]["StuRefNum"].ToString();
        // Only the row count of this per-student query is used, to decide whether the student
        // already has any row for the year.
        DataTable ers_table = DataAccess.RunSqlQuerywithDataTable("SELECT h.AutoSequenceID , h.ProgramCode , Date_Format(h.BeginDate, '%c/%e/%Y') AS BeginDate " +
                                                                      ", Date_Format(h.EndDate, '%c/%e/%Y') AS EndDate , " +
                                                                      "Date_Format(h.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate  FROM " + ProgramHistoryTable + " h  " +
                                                                      "WHERE h.StuRefNum = " + stuRefNum + " " +
                                                                      "AND h.YearAsOfFall=" + year_as_of_fall + ";");

        // Insert new record only if there is not one already.
        if (ers_table.Rows.Count == 0)
        {
          // 1) if early intervening services then create a ProgramHistory record
          if (Convert.ToBoolean(seq_table.Rows[index]["EarlyIntServCheck"]) == true)
          {
            // The quotes are part of the value because it is spliced directly into the VALUES
            // list.
            program_code = "'CEIS'";
            begin_date = seq_table.Rows[index]["EarlyInterveningServicesDate"].ToString().Trim();
            // An empty date becomes unquoted null; otherwise the date is reformatted and wrapped
            // in single quotes. The same pattern repeats for each program below.
            if (begin_date == "")
            {
              begin_date = "null";
            }
            else
            {
              begin_date = Common_thread_safe.ReformatDateForMySQL(begin_date);
              begin_date = "'" + begin_date + "'";
            }

            // CEIS and third-party rows always start with no end date; only the ELL row takes an
            // end date from the student record.
            end_date = "null";

            DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) " +
                                              "VALUES (" + stuRefNum + ", " + program_code + ", " + begin_date + ", " + end_date +
                                              ", " + year_as_of_fall + ", Now())");
          }

          // 2) third party records
          // 2.1) if CESA
          string studentThirdPartyCode = seq_table.Rows[index]["ThirdPartyCode"].ToString();
          // An exact, case-sensitive match on the joined agency code, so only these two values
          // produce a row, and the program code equals the agency code.
          if (studentThirdPartyCode == "CESA" || studentThirdPartyCode == "OTHER")
          {
            program_code = "'" + studentThirdPartyCode + "'";
            begin_date = seq_table.Rows[index]["ThirdPartyDate"].ToString().Trim();
            if (begin_date == "")
            {
              begin_date = "null";
            }
            else
            {
              begin_date = Common_thread_safe.ReformatDateForMySQL(begin_date);
              begin_date = "'" + begin_date + "'";
            }

            end_date = "null";

            DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) " +
                                              "VALUES (" + stuRefNum + ", " + program_code + ", " + begin_date + ", " + end_date + ", " + year_as_of_fall + ", Now())");
          }

          // 3) EllPart
          string studentEllPart = seq_table.Rows[index]["LepPart"].ToString();
          // LepPart values "1" through "5" qualify; any other value, including empty, skips the
          // ELL row.
          if (studentEllPart == "1" || studentEllPart == "2" || studentEllPart == "3" || studentEllPart == "4" || studentEllPart == "5")
          {
            program_code = "'ELL'";
            begin_date = seq_table.Rows[index]["EllPlacementDate"].ToString().Trim();
            if (begin_date == "")
            {
              begin_date = "null";
            }
            else
            {
              begin_date = Common_thread_safe.ReformatDateForMySQL(begin_date);
              begin_date = "'" + begin_date + "'";
            }

            // EllExitDate becomes EndDate, so a student with an exit date gets an already closed
            // ELL row for the year.
            end_date = seq_table.Rows[index]["EllExitDate"].ToString().Trim();
            if (end_date == "")
            {
              end_date = "null";
            }
            else
            {
              end_date = Common_thread_safe.ReformatDateForMySQL(end_date);
              end_date = "'" + end_date + "'";
            }

            DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable + " (StuRefNum, ProgramCode, BeginDate, EndDate, YearAsOfFall, UpdateDate) " +
                                              "VALUES (" + stuRefNum + ", " + program_code + ", " + begin_date + ", " + end_date +
                                              ", " + year_as_of_fall + ", Now())");
          }
        }
      }
    }

    #endregion "Imports Year 2016 and below"

    #region "Imports Year 2017 and above"

    /// <summary>
    /// Validates the effective date first and returns before any query if it is blank. It then
    /// loads three tables once and, for each current-year student and each checked box, chooses one
    /// of three outcomes: create, already exists or exited. Rows are inserted as it goes, and the
    /// three result tables are bound to the summary at the end.
    /// </summary>
    protected void ImportProgramHistoryPriorYear()
    {
      // variable definitions
      short year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

      // The prior year is the session year minus one, placed as a number in the prior-year WHERE
      // clause.
      string FROM_YEAR_AS_OF_FALL = (year_as_of_fall - 1).ToString();
      // Both ProgramHistory queries join to this one Students table, so prior-year history is seen
      // only for students present in it.
      string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
      string ProgramHistoryTable = "ProgramHistory";

      int records_created_workcount = 0;
      int records_existed_workcount = 0;
      int records_exited_workcount = 0;

      string begin_date;
      if( txt_effective_date.Text.ToString() != "" && txt_effective_date.Text.ToString() != null)
      {
        lbl_no_date_set.Text = "";
        // Refreshes the update panel during the partial postback so the cleared message is
        // rendered.
        update_panel_import.Update();
        // Splits the entry on its first and last slash. For "9/3/yyyy" the slashes are at 1 and 3,
        // so month is "9", day is Substring(2, 1) = "3", and padding yields "yyyy-09-03" for
        // ReformatDateTimeForMySQL. An entry without a slash makes Substring throw.
        int index_of_first_slash = txt_effective_date.Text.ToString().IndexOf('/');
        int index_of_last_slash = txt_effective_date.Text.ToString().LastIndexOf('/');
        string year = txt_effective_date.Text.ToString().Substring(index_of_last_slash + 1);
        string day = txt_effective_date.Text.ToString().Substring(index_of_first_slash + 1, index_of_last_slash - (index_of_first_slash + 1));
        string month = txt_effective_date.Text.ToString().Substring(0, index_of_first_slash);
        begin_date = year.ToString() + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0');
        begin_date = Common_thread_safe.ReformatDateTimeForMySQL(begin_date);
        // Backslashes and single quotes are doubled before the value is wrapped in quotes, making
        // it a string literal reused unchanged in every insert.
        begin_date = "'" + begin_date.Replace("\\", "\\\\").Replace("'", "''") + "'";
      }
      else
      {
        // A blank effective date stops the import here, before any query or insert.
        lbl_no_date_set.Text = "Please specify the effective date for these new Program History records.";
        update_panel_import.Update();
        return;
      }

      // The end date is optional; when present it goes through the same slash parsing as the
      // effective date.
      string end_date = txt_end_date.Text.ToString();
      if (end_date != "" && end_date != null)
      {
        int index_of_first_slash = end_date.IndexOf('/');
        int index_of_last_slash = end_date.LastIndexOf('/');
        string year = end_date.Substring(index_of_last_slash + 1);
        string day = end_date.Substring(index_of_first_slash + 1, index_of_last_slash - (index_of_first_slash + 1));
        string month = end_date.Substring(0, index_of_first_slash);
        end_date = year.ToString() + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0');
        end_date = Common_thread_safe.ReformatDateTimeForMySQL(end_date);
      }

      // An empty result becomes unquoted null, so inserted rows stay open-ended.
      if (end_date != "")
      {
        end_date = "'" + end_date.Replace("\\", "\\\\").Replace("'", "''") + "'";
      }
      else
      {
        end_date = "null";
      }
      // Orders by last name with apostrophes removed, then first and middle name. This sets the
      // loop order, but the result tables are re-sorted by FULL_NAME before display.
      string query = "SELECT StuRefNum, LastName , FirstName , CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) AS FullNameLF " +
        " FROM " + studentsTable + " ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName";

      DataTable students_from_year_table = DataAccess.RunSqlQuerywithDataTable(query);

      // Current-year rows of every code, used only to test whether a student already has a row of
      // the code being carried forward. It is read once, so rows inserted during the loop are not
      // added to it.
      query = "SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, Date_Format(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort " +
        ", Date_Format(ph.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ph.EndDate, '%m/%d/%Y') AS EndDate " +
        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  " +
        "FROM " + ProgramHistoryTable + " ph JOIN " + studentsTable + " s " +
        " ON s.StuRefNum = ph.StuRefNum " +
        " WHERE YearAsOfFall=" + year_as_of_fall.ToString() + " ORDER BY ph.StuRefNum, ph.AutoSequenceID DESC;";

      DataTable start_ends_for_to_table = DataAccess.RunSqlQuerywithDataTable(query);

      // Prior-year rows that have a begin date and a code other than 'N'. BeginDateSort is
      // zero-padded year/month/day, so the string sort used by Select below is chronological.
      query = "SELECT ph.StuRefNum, ph.AutoSequenceID, ph.ProgramCode, Date_Format(ph.BeginDate, '%Y/%m/%d') AS BeginDateSort " +
        ", Date_Format(ph.BeginDate, '%m/%d/%Y') AS BeginDate , Date_Format(ph.EndDate, '%m/%d/%Y') AS EndDate " +
        ", CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullNameLF  " +
        "FROM " + ProgramHistoryTable + " ph JOIN " + studentsTable + " s " +
        " ON s.StuRefNum = ph.StuRefNum " +
        " WHERE YearAsOfFall=" + FROM_YEAR_AS_OF_FALL + " AND ph.BeginDate IS NOT NULL AND ph.ProgramCode != 'N' " +
        " ORDER BY s.LastName, s.FirstName, ph.StuRefNum, ph.AutoSequenceID DESC;";

      DataTable start_ends_for_from_table = DataAccess.RunSqlQuerywithDataTable(query);

      // records created
      System.Data.DataTable records_created_table = new System.Data.DataTable();
      // All three result tables get the same two string columns, FULL_NAME and CHANGED, which the
      // repeaters bind to; column_name is reassigned before each Add.
      System.Data.DataColumn column_name;
      column_name = new System.Data.DataColumn();
      column_name.DataType = System.Type.GetType("System.String");
      column_name.ColumnName = "FULL_NAME";
      records_created_table.Columns.Add( column_name);
      column_name = new System.Data.DataColumn();
      column_name.DataType = System.Type.GetType("System.String");
      column_name.ColumnName = "CHANGED";
      records_created_table.Columns.Add( column_name);

      // records existed
      System.Data.DataTable records_existed_table = new System.Data.DataTable();
      column_name = new System.Data.DataColumn();
      column_name.DataType = System.Type.GetType("System.String");
      column_name.ColumnName = "FULL_NAME";
      records_existed_table.Columns.Add( column_name);
      column_name = new System.Data.DataColumn();
      column_name.DataType = System.Type.GetType("System.String");
      column_name.ColumnName = "CHANGED";
      records_existed_table.Columns.Add( column_name);

      // students exited
      System.Data.DataTable records_exited_table = new System.Data.DataTable();
      column_name = new System.Data.DataColumn();
      column_name.DataType = System.Type.GetType("System.String");
      column_name.ColumnName = "FULL_NAME";
      records_exited_table.Columns.Add( column_name);
      column_name = new System.Data.DataColumn();
      column_name.DataType = System.Type.GetType("System.String");
      column_name.ColumnName = "CHANGED";
      records_exited_table.Columns.Add( column_name);
      
      // variable definitions
      string temp_field_to_query = "";
      string temp_student_id = "";
      string temp_student_name = "";

      // adding records

      for ( int index = 0; index < students_from_year_table.Rows.Count; index++)
      {
        // Each student is checked against up to five codes. The five blocks below differ only in
        // the checkbox and the code string, so any change to the decision must be made in all
        // five.
        temp_student_id = students_from_year_table.Rows[index]["StuRefNum"].ToString();
        temp_student_name = students_from_year_table.Rows[index]["FullNameLF"].ToString();

        // ell
        // ell
        // ell
        if (this.cb_ell.Checked == true)
        {
          // The filter matches this student's ELL rows and is reused against the current-year
          // table. Sorting by BeginDateSort ascending puts the earliest prior-year row first, and
          // only that row's EndDate decides the outcome, even when later rows exist.
          temp_field_to_query = "StuRefNum = " + temp_student_id + " AND ProgramCode = 'ELL'";
          DataRow[] rows_from = start_ends_for_from_table.Select(temp_field_to_query, "BeginDateSort ASC");
          // yes this student had the record existed in prior year
          if (rows_from.Count() != 0)
          {
            // did not have an end date
            if (rows_from[0]["EndDate"].ToString().Trim() == "")
            {
              // if this one doesn't exist then create it
              if (start_ends_for_to_table.Select(temp_field_to_query).Length == 0)
              {
                // The insert uses the shared effective begin date and optional end date, not the
                // prior-year dates; both are already SQL literals or null.
                DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable +
                                                 " SET  YearAsOfFall = " + year_as_of_fall.ToString() +
                                                 ", StuRefNum = " + temp_student_id +
                                                 ", ProgramCode = 'ELL'" +
                                                 ", BeginDate = " + begin_date +
                                                 ", EndDate = " + end_date +
                                                 ", UpdateDate = Now();");

                // The summary row and its counter are updated together, so each counter equals the
                // row count of its table.
                DataRow row = records_created_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "ELL";
                records_created_table.Rows.Add(row);
                records_created_workcount++;
              }

              // this one already exists
              else
              {
                // A student who already has a current-year row of this code is only counted and
                // listed, never updated.
                records_existed_workcount++;
                DataRow row = records_existed_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "ELL";
                records_existed_table.Rows.Add(row);
              }
            }

            // student exited the program last year, don't add
            else
            {
              // Any end date on the earliest prior-year row counts as exited, so an entry reopened
              // later in that year is not carried forward.
              records_exited_workcount++;
              DataRow row = records_exited_table.NewRow();
              row["FULL_NAME"] = temp_student_name;
              row["CHANGED"] = "ELL";
              records_exited_table.Rows.Add(row);
            }
          }
        }

        // 504
        // 504
        // 504
        if (this.cb_504.Checked == true)
        {
          // Same decision as the ELL block, for code '504': an open earliest prior-year row plus
          // no current-year row means insert.
          temp_field_to_query = "StuRefNum = " + temp_student_id + " AND ProgramCode = '504'";
          DataRow[] rows_from = start_ends_for_from_table.Select(temp_field_to_query, "BeginDateSort ASC");
          // yes this student had the record existed in prior year
          if (rows_from.Count() != 0)
          {
            // did not have an end date
            if (rows_from[0]["EndDate"].ToString().Trim() == "")
            {
              // if this one doesn't exist then create it
              if (start_ends_for_to_table.Select(temp_field_to_query).Length == 0)
              {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable +
                                                 " SET  YearAsOfFall = " + year_as_of_fall.ToString() + ", StuRefNum = " + temp_student_id +
                                                 ", ProgramCode = '504', BeginDate = " + begin_date + ", EndDate = " + end_date + ", UpdateDate = Now();");

                DataRow row = records_created_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "504";
                records_created_table.Rows.Add(row);
                records_created_workcount++;
              }

              // this one already exists
              else
              {
                records_existed_workcount++;
                DataRow row = records_existed_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "504";
                records_existed_table.Rows.Add(row);
              }
            }

            // student exited the program last year, don't add
            else
            {
              records_exited_workcount++;
              DataRow row = records_exited_table.NewRow();
              row["FULL_NAME"] = temp_student_name;
              row["CHANGED"] = "504";
              records_exited_table.Rows.Add(row);
            }
          }
        }

        //  ceis
        //  ceis
        //  ceis
        if (this.cb_ceis.Checked == true)
        {
          // Same flow for CEIS. ProgramHistory_Setup also creates CEIS rows, and such a
          // current-year row is counted here as already existing.
          temp_field_to_query = "StuRefNum = " + temp_student_id + " AND ProgramCode = 'CEIS'";
          DataRow[] rows_from = start_ends_for_from_table.Select(temp_field_to_query, "BeginDateSort ASC");
          // yes this student had the record existed in prior year
          if (rows_from.Count() != 0)
          {
            // did not have an end date
            if (rows_from[0]["EndDate"].ToString().Trim() == "")
            {
              // if this one doesn't exist then create it
              if (start_ends_for_to_table.Select(temp_field_to_query).Length == 0)
              {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable +
                                                 " SET  YearAsOfFall = " + year_as_of_fall.ToString() +
                                                 ", StuRefNum = " + temp_student_id +
                                                 ", ProgramCode = 'CEIS'" +
                                                 ", BeginDate = " + begin_date +
                                                 ", EndDate = " + end_date +
                                                 ", UpdateDate = Now();");

                DataRow row = records_created_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "CEIS";
                records_created_table.Rows.Add(row);
                records_created_workcount++;
              }

              // this one already exists
              else
              {
                records_existed_workcount++;
                DataRow row = records_existed_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "CEIS";
                records_existed_table.Rows.Add(row);
              }
            }

            // student exited the program last year, don't add
            else
            {
              records_exited_workcount++;
              DataRow row = records_exited_table.NewRow();
              row["FULL_NAME"] = temp_student_name;
              row["CHANGED"] = "CEIS";
              records_exited_table.Rows.Add(row);
            }
          }
        }

        //  third party cesa
        //  third party cesa
        //  third party cesa
        if (this.cb_third_party_cesa.Checked == true)
        {
          // CESA rows are carried forward with code 'CESA' only; a student with both CESA and
          // OTHER rows can get both inserted when both boxes are checked.
          temp_field_to_query = "StuRefNum = " + temp_student_id + " AND ProgramCode = 'CESA'";
          DataRow[] rows_from = start_ends_for_from_table.Select(temp_field_to_query, "BeginDateSort ASC");
          // yes this student had the record existed in prior year
          if (rows_from.Count() != 0)
          {
            // did not have an end date
            if (rows_from[0]["EndDate"].ToString().Trim() == "")
            {
              // if this one doesn't exist then create it
              if (start_ends_for_to_table.Select(temp_field_to_query).Length == 0)
              {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable +
                                                 " SET  YearAsOfFall = " + year_as_of_fall.ToString() + ", StuRefNum = " + temp_student_id +
                                                 ", ProgramCode = 'CESA', BeginDate = " + begin_date + ", EndDate = " + end_date + ", UpdateDate = Now();");

                DataRow row = records_created_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "CESA";
                records_created_table.Rows.Add(row);
                records_created_workcount++;
              }

              // this one already exists
              else
              {
                records_existed_workcount++;
                DataRow row = records_existed_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "CESA";
                records_existed_table.Rows.Add(row);
              }
            }

            // student exited the program last year, don't add
            else
            {
              records_exited_workcount++;
              DataRow row = records_exited_table.NewRow();
              row["FULL_NAME"] = temp_student_name;
              row["CHANGED"] = "CESA";
              records_exited_table.Rows.Add(row);
            }
          }
        }

        //  third party other
        //  third party other
        //  third party other
        if (this.cb_third_party_other.Checked == true)
        {
          // OTHER block, the last per-student check. Unchecked boxes skip their block entirely, so
          // a run with no boxes checked inserts nothing and ends with the no-records message.
          temp_field_to_query = "StuRefNum = " + temp_student_id + " AND ProgramCode = 'OTHER'";
          DataRow[] rows_from = start_ends_for_from_table.Select(temp_field_to_query, "BeginDateSort ASC");
          // yes this student had the record existed in prior year
          if (rows_from.Count() != 0)
          {
            // did not have an end date
            if (rows_from[0]["EndDate"].ToString().Trim() == "")
            {
              // if this one doesn't exist then create it
              if (start_ends_for_to_table.Select(temp_field_to_query).Length == 0)
              {
                DataAccess.RunNonQueryTransaction("INSERT INTO " + ProgramHistoryTable +
                                                 " SET  YearAsOfFall = " + year_as_of_fall.ToString() + ", StuRefNum = " + temp_student_id +
                                                 ", ProgramCode = 'OTHER', BeginDate = " + begin_date + ", EndDate = " + end_date + ", UpdateDate = Now();");

                DataRow row = records_created_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "OTHER";
                records_created_table.Rows.Add(row);
                records_created_workcount++;
              }

              // this one already exists
              else
              {
                records_existed_workcount++;
                DataRow row = records_existed_table.NewRow();
                row["FULL_NAME"] = temp_student_name;
                row["CHANGED"] = "OTHER";
                records_existed_table.Rows.Add(row);
              }
            }

            // student exited the program last year, don't add
            else
            {
              records_exited_workcount++;
              DataRow row = records_exited_table.NewRow();
              row["FULL_NAME"] = temp_student_name;
              row["CHANGED"] = "OTHER";
              records_exited_table.Rows.Add(row);
            }
          }
        }
        // end if
      }
      // end for

      // summary description
      string listBoxItemsSelected = "Program History records added: " + records_created_workcount.ToString();
      // The summary labels show the three counters; the effective-date label shows begin_date as
      // built above, including its surrounding quotes.
      lbl_program_history_records_created.Text = listBoxItemsSelected;

      string effectiveDateValue = "Program Begin Date used Program History records: " + begin_date;
      lbl_effective_date_in_summary.Text = effectiveDateValue;
      listBoxItemsSelected = "Program History records that already existed (not imported): " + records_existed_workcount.ToString();
      lbl_program_history_records_existed.Text = listBoxItemsSelected;
      listBoxItemsSelected = "Students who exited a Program in prior year (not imported): " + records_exited_workcount.ToString();
      lbl_program_history_records_exited.Text = listBoxItemsSelected;

      // Rows were appended in the query's apostrophe-stripped name order; sorting on FULL_NAME
      // lists them alphabetically by the displayed name, and ToTable copies the sorted rows back.
      DataView view = records_created_table.AsDataView();
      view.Sort = "FULL_NAME Asc";
      records_created_table = view.ToTable();

      DataView view2 = records_existed_table.AsDataView();
      view2.Sort = "FULL_NAME Asc";
      records_existed_table = view2.ToTable();

      DataView view3 = records_exited_table.AsDataView();
      view3.Sort = "FULL_NAME Asc";
      records_exited_table = view3.ToTable();

      // Repeaters are bound even when empty; their visibility is decided below.
      rpt_records_created.DataSource = records_created_table;
      rpt_records_created.DataBind();

      rpt_records_existed.DataSource = records_existed_table;
      rpt_records_existed.DataBind();

      rpt_records_exited.DataSource = records_exited_table;
      rpt_records_exited.DataBind();

      // Any nonzero counter replaces the import form with the summary. A section's heading and
      // repeater are hidden when its count is zero: 3 created, 0 existed and 1 exited shows only
      // the created and exited sections.
      if (records_created_workcount > 0 || records_existed_workcount > 0 || records_exited_workcount > 0)
      {
        ph_summary.Visible = true;
        ph_import.Visible = false;
        this.lbl_records_created.Visible = !records_created_workcount.Equals(0);
        rpt_records_created.Visible = !records_created_workcount.Equals(0);
        this.lbl_records_existed.Visible = !records_existed_workcount.Equals(0);
        rpt_records_existed.Visible = !records_existed_workcount.Equals(0);
        this.lbl_records_exited.Visible = !records_exited_workcount.Equals(0);
        rpt_records_exited.Visible = !records_exited_workcount.Equals(0);
      }
      else
      {
        // With all counters zero the import form stays, the initial prompt is hidden, and the
        // update panel is refreshed so the partial postback shows the message.
        lbl_summary_no_records_changed.Text = "No records required updating.";
        lbl_summary_no_records_changed.Visible = true;
        lbl_initial_message.Visible = false;
        update_panel_import.Update();
      }
    }

    #endregion "Imports Year 2017 and above"
  }
