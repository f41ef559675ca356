/*
 * Runs a meal point-of-sale screen. On first load it reads session values, the district time zone
 * and cookie-backed operator settings into ViewState, hidden fields and labels, and fills the
 * building list and meal header. The static web method lbox_ItemsRequested answers the search box:
 * LoadStudents returns matching students, and empty text returns the cash account list from
 * LoadCashAccounts. Picking an entry raises lbox_select_search_SelectedIndexChanged, which loads a
 * student through LoadStudentInfo or a cash account through LoadCashTransInfo; both fill hidden
 * meal prices through BuildMealPrices and the a la carte list through BuildAlaCarteList.
 * btn_Enter_Click turns the pending entries in hdn_student_Transactions into INSERT statements,
 * then reloads or clears the selection, so these methods depend on state that Page_Load and
 * earlier postbacks left in ViewState, hidden fields and the session.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Data;
using System.Linq;
using GalmeNia;
using SolviVex;
using Lunch = SelroTro.Lunch;
using PrireTia_Security;
using Telerik.Web.UI;
using JMCSDSPopConn;
using System.Web.UI;
using TelmeLio;
using System.Web;
using System.Drawing;
using System.Web.Services;
using MySql.Data.MySqlClient;
using SelroTro;
using GalvoNor;
using System.Web.UI.HtmlControls;

namespace ZENRETIX.LunchPOS
{
    public partial class LunchPOS : System.Web.UI.Page
    {
        #region ** Global Variables **
        /// <summary>
        /// User name written into the POSLocation column of every inserted transaction and passed
        /// to the meals-served count. It is set once in Page_Load and kept in ViewState across
        /// postbacks.
        /// </summary>
        public string POSUserName
        {
            // The ?? fallback makes an unset key read as an empty string, so comparisons with ""
            // work before the first assignment; the other string properties with the same fallback
            // behave the same way.
            get { return (string)ViewState["POSUserName"] ?? String.Empty; }
            set
            {
                ViewState["POSUserName"] = value;
            }
        }

        /// <summary>
        /// Key used for lookups and inserts. For a student it is the StuRefNum from the student
        /// query. For a cash account it is the whole selection value, such as "A|13". The ViewState
        /// key is "StuRefNum", not the property name, which matters when searching for where it is
        /// stored.
        /// </summary>
        public string pStuRefNum
        {
            get { return (string)ViewState["StuRefNum"] ?? String.Empty; }
            set
            {
                ViewState["StuRefNum"] = value;
            }
        }

        /// <summary>
        /// Raw value picked in the lookup list. It is either a numeric student ID, or
        /// "A|&lt;PricingGroupID&gt;" or "S|&lt;PricingGroupID&gt;" for the cash accounts built in
        /// LoadCashAccounts.
        /// </summary>
        public string pStuIDNum
        {
            get { return (string)ViewState["pStuIDNum"] ?? String.Empty; }
            set
            {
                ViewState["pStuIDNum"] = value;
            }
        }

        /// <summary>
        /// Cash sound flag read from a cookie in GetUserSettings. The getter unboxes ViewState
        /// directly, so reading it before GetUserSettings has set it throws a
        /// NullReferenceException. The other bool, double and short properties in this region
        /// follow the same rule.
        /// </summary>
        public bool Enable_Sounds
        {
            get { return (bool)ViewState["Enable_Sounds"]; }
            set
            {
                ViewState["Enable_Sounds"] = value;
            }
        }

        /// <summary>
        /// Low balance sound flag. Its cookie defaults to whatever the cash sound flag was just set
        /// to in GetUserSettings.
        /// </summary>
        public bool Enable_LowBal_Sounds
        {
            get { return (bool)ViewState["Enable_LowBal_Sounds"]; }
            set
            {
                ViewState["Enable_LowBal_Sounds"] = value;
            }
        }

        /// <summary>
        /// Balance threshold in dollars. LoadStudentInfo marks a balance strictly below it in red
        /// between asterisks. Without a cookie it is 0.00.
        /// </summary>
        public double Low_Balance_Cut
        {
            get { return (double)ViewState["Low_Balance_Cut"]; }
            set
            {
                ViewState["Low_Balance_Cut"] = value;
            }
        }

        /// <summary>
        /// Search mode used by LoadStudents: 0 name or student ID, 1 alternate ID, 2 password, 3
        /// locker number, 4 locker combination. Any other value adds no text filter.
        /// </summary>
        public short Lookup_Field
        {
            get { return (short)ViewState["Lookup_Field"]; }
            set
            {
                ViewState["Lookup_Field"] = value;
            }
        }

        /// <summary>
        /// Fall year of the school year, taken from the session in Page_Load. LoadStudentInfo reads
        /// balances through contacts when it is below 2016 and through families otherwise.
        /// </summary>
        public short school_year_as_of_fall
        {
            get { return (short)ViewState["school_year_as_of_fall"]; }
            set
            {
                ViewState["school_year_as_of_fall"] = value;
            }
        }

        /// <summary>
        /// POS date string taken from the session. It is used for the meals-served count, the
        /// first-meal check and as the date part of every transaction timestamp. It has no ??
        /// fallback, so it reads null until Page_Load sets it.
        /// </summary>
        public String trans_Date
        {
            get { return (String)ViewState["trans_Date"]; }
            set
            {
                ViewState["trans_Date"] = value;
            }
        }

        /// <summary>
        /// Held in Session rather than ViewState, so the value set on first load also reaches later
        /// requests of the same session. The name queries use it to decide whether non-member grade
        /// 98 rows are listed. Reading it before it is set throws, like the ViewState flags.
        /// </summary>
        public bool Include_Inactive_Adults
        {
            get { return (bool)Session["Include_Inactive_Adults"]; }
            set
            {
                Session["Include_Inactive_Adults"] = value;
            }
        }

        /// <summary>
        /// When true, selecting a student disables both cash buttons. Selecting a cash account
        /// always re-enables them.
        /// </summary>
        public bool Disable_Cash
        {
            get { return (bool)ViewState["Disable_Cash"]; }
            set
            {
                ViewState["Disable_Cash"] = value;
            }
        }

        /// <summary>
        /// Decides whether LoadStuPhoto looks up and shows a photo, or hides the whole photo
        /// placeholder instead.
        /// </summary>
        public bool Show_Photos
        {
            get { return (bool)ViewState["Show_Photos"]; }
            set
            {
                ViewState["Show_Photos"] = value;
            }
        }

        /// <summary>
        /// When true, btn_Enter_Click reloads the same student after saving instead of clearing the
        /// screen. Cash account sales always clear the screen, whatever this flag says.
        /// </summary>
        public bool Show_LastStuProc
        {
            get { return (bool)ViewState["Show_LastStuProc"]; }
            set
            {
                ViewState["Show_LastStuProc"] = value;
            }
        }

        /// <summary>
        /// Result of IsSouthNorvevel, computed once on first load. AdjustPricesIfTribe checks it
        /// before running its student query, so other clients skip that query.
        /// </summary>
        public bool South_Norvevel
        {
            get { return (bool)ViewState["South_Norvevel"]; }
            set
            {
                ViewState["South_Norvevel"] = value;
            }
        }

        /// <summary>
        /// Time zone value from the district admin table, copied to hdn_DistrictTimeZoneValue for
        /// the page.
        /// </summary>
        public string pDistrictTimeZoneValue
        {
            get { return (string)ViewState["pDistrictTimeZoneValue"] ?? String.Empty; }
            set
            {
                ViewState["pDistrictTimeZoneValue"] = value;
            }
        }

        /// <summary>
        /// Time zone text from the same row. btn_Enter_Click passes it to
        /// TimeZoneInfo.FindSystemTimeZoneById, so it must be a valid system time zone id or saving
        /// a sale throws.
        /// </summary>
        public string pDistrictTimeZoneText
        {
            get { return (string)ViewState["pDistrictTimeZoneText"] ?? String.Empty; }
            set
            {
                ViewState["pDistrictTimeZoneText"] = value;
            }
        }

        #endregion

        #region ** Page Events **
        // **** Page Load ****
        protected void Page_Load(object sender, EventArgs e)
        {
            // All setup runs only on the first request. Postbacks keep their state through
            // ViewState, hidden fields and the session, so none of this repeats; anything added
            // here that must refresh per postback needs to go elsewhere.
            if (!Page.IsPostBack)
            {
                
                // Select District's Time Zone for time placed in database
                int ClientNumber_TimeZone = 0;
                // Client number 0 asks for the district-wide admin table name. The query must
                // return at least one row because Rows[0] is read without a check.
                var queryStringYearName_TimeZone = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", ClientNumber_TimeZone);
                System.Data.DataTable lunch_pos_Prefs_tz = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + queryStringYearName_TimeZone + ";");
                // Both columns are read as text. The value goes to the hidden field and the text
                // later becomes the system time zone id used for timestamps.
                pDistrictTimeZoneValue = lunch_pos_Prefs_tz.Rows[0]["TimeZoneValue"].ToString();
                pDistrictTimeZoneText = lunch_pos_Prefs_tz.Rows[0]["TimeZoneText"].ToString();
                hdn_DistrictTimeZoneValue.Value = pDistrictTimeZoneValue;

                //  Inactive Adult Include/Exclude Municipals Check
                Include_Inactive_Adults = true;
                // The listed client numbers exclude non-member adult rows from the name queries
                // through Include_Inactive_Adults. Every other client keeps the true default
                // assigned just above.
                var ClientNumber = Lic_Specs.GetClientNumAsLong();
                switch (ClientNumber)
                {
                    case 360:
                    case 405:
                    case 470:
                    case 1038:
                    case 1088:
                    case 1512:
                    case 1688:
                    case 1762:
                    case 1782:
                    case 1789:
                    case 1996:
                    case 2909:
                        Include_Inactive_Adults = false;
                        break;
                    //no default case - all other client numbers keep the default
                }

                //  South Norvevel Check
                South_Norvevel = IsSouthNorvevel();

                //  Get user name from current userSettings
                POSUserName = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();

                //  Check the Meal Time Session - value must be Breakfast or Lunch Time Value
                string mealTime = (string)Session["MealTime"];
                // Both session values are set elsewhere before this page is opened. If either is
                // missing the user is sent to the home page. Response.Redirect with one argument
                // ends the request, so the setup below is not reached in that case.
                if(Session["MealTime"] == null || Session["POSDate"] == null ) { Response.Redirect("~/Default.aspx"); }
                else
                {
                    // Meal time "B" switches the page to breakfast below; any other value is
                    // treated as lunch, both here and in the price builders.
                    hdn_POSDate.Value = (string)Session["POSDate"];
                    hdn_MealTime.Value = (string)Session["MealTime"];
                }
                // end  Session["MealTime"]

                // Meal Time Check
                if(hdn_MealTime.Value == "B")
                {
                    // Breakfast
                    btn_LunchBreak.InnerHtml = "/<br />Breakfast";
                    // Breakfast relabels both keyboard layouts' meal keys and switches the panel
                    // class; lunch only sets the header and class and keeps the markup's key
                    // labels.
                    btn_mac_LunchBreak.InnerHtml = "=<br />Breakfast";
                    btn_mac_lunchExMilk.InnerHtml = "*<br />Breakfast Ex Milk";
                    btn_mac_lunchExMilk.Attributes.CssStyle.Add("font-size", "8pt");
                    lbl_NowServing.Text = "Now Serving Breakfast";
                    lbl_NowServing.Font.Bold = true;
                    lbl_NowServing.Font.Size = FontUnit.Point(20);
                    update_panel_main.Attributes["class"] = "breakfastBG";
                    // end Breakfast
                }
                else
                {
                    // Lunch
                    lbl_NowServing.Text = "Now Serving Lunch";
                    // Both meal times use the same bold 20 point header style, so a change to one
                    // should be matched in the other.
                    lbl_NowServing.Font.Bold = true;
                    lbl_NowServing.Font.Size = FontUnit.Point(20);
                    update_panel_main.Attributes["class"] = "lunchBG";
                    // end Lunch
                }
                //end Meal Time Check

                // Load Today's Date and Count of Meal
                trans_Date = hdn_POSDate.Value;
                // Shows the count returned for this meal time, user and POS date. btn_Enter_Click
                // recomputes it the same way after each sale.
                MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());
                lbl_mealsServedValue.Text = Lunch.GetCountOfMealsServed(hdn_MealTime.Value, POSUserName, trans_Date, myConnection).ToString();

                // Convert.ToDateTime parses the session date in the server culture and throws if
                // it can't.
                DateTime d = Convert.ToDateTime(hdn_POSDate.Value);
                // Builds "<weekday>, <full month name> <day>, <year>" from the POS date, using the
                // server culture's month name.
                lbl_todays_date.Text = d.DayOfWeek.ToString() + ", " + d.ToString("MMMM") + " " + d.Day.ToString() + ", " + d.Year.ToString();
                

                // Convert.ToInt16 turns a missing session value into 0, which LoadStudentInfo then
                // treats as a year before 2016.
                school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
                // Load Today's Date and Count of Meals - end

                GetUserSettings();

                // Clear Student Transactions
                DataTable mydt = new DataTable();
                // Binding an empty table with Name and Price columns lets the transaction grid
                // render its columns with no rows.
                mydt.Columns.Add("Name");
                mydt.Columns.Add("Price");
                gv_student_Transactions.DataSource = mydt;
                gv_student_Transactions.DataBind();
                // Clear Student Transactions - end

                // Load Buildings Into Recipient Dropdown

                ddl_buildings.Items.Clear();

                // The building count is unboxed from the session as a short, so the session must
                // hold a boxed short or this throws InvalidCastException.
                int number_of_buildings = (short)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // The current building number is taken from the session's building index and kept
                // in a hidden field.
                hdn_BuildingNumber.Value = Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt16(Session["buildingIndex"])).lic_Number;

                // Adds one list item for each building index from 0 to the count minus one.
                for (Int16 i = 0; i < number_of_buildings; i++)
                {
                    // Converting lic_Number to a short drops any leading zeros first, e.g. "07"
                    // becomes 7, before it is padded again below.
                    var building_number_index = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex((int)i).lic_Number);


                    string padded_building_number = building_number_index.ToString();
                    // PadLeft(3, '0') gives every value three digits: 7 becomes "007", 45 becomes
                    // "045", and 123 stays as it is.
                    padded_building_number = padded_building_number.PadLeft(3, '0');


                    ListItem li_buildings = new ListItem();
                    // The padded number is the item value, which is what the removal of "000"
                    // after the loop looks for.
                    li_buildings.Value = Convert.ToString(padded_building_number);
                    li_buildings.Text = Convert.ToString(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);

                    ddl_buildings.Items.Add(li_buildings);

                }

                // The building numbered "000" is taken out after the loop, so it is never offered
                // as a recipient choice.
                ddl_buildings.Items.Remove(ddl_buildings.Items.FindByValue("000"));

                // A nonzero session building index fixes the selection and hides the list. Index 0
                // leaves it visible so the user can choose the recipient building.
                if (Convert.ToInt16(Session["buildingIndex"]) != 0)
                {
                    // The session index is used directly as the list position.
                    ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);

                    ddl_buildings.Style.Add("display", "none");
                }
                else
                {
                    ddl_buildings.Style.Add("display", "block");
                }
                // Load Buildings Into Recipient Dropdown - end

                // Hide Student Photos Display and Setup Label - full screen mode
                img_StudentPhoto.Visible = false; // student photo
                // Student details stay hidden until LoadStudentInfo shows them for a selected
                // student. Cash selections hide them again.
                lbl_student_id.Visible = false; // student id
                lbl_student_NameDsp.Visible = false; // student name
                lbl_grade.Visible = false; // grade level
                lbl_Blanace.Visible = false; // student balance
                // Hide Student Photos - end 
            }
        }

        #endregion

        #region** Look Up Data **

        // **** load the cash accounts for display in lookup *****
        protected DataTable LoadCashAccounts()
        {

            // Builds one pseudo-account per pricing group for adults and one for students, keeping
            // only groups whose grade range overlaps the grades present in the current building.
            // StudentID carries "A|id" or "S|id", which lbox_select_search_SelectedIndexChanged
            // and LoadCashTransInfo later parse.
            DataTable cashDT = new DataTable();

            // columns used for LunchForm
            cashDT.Columns.Add("FullName");
            // DisplayGrade is declared but never filled here; lbox_ItemsRequested sends back only
            // FullName and StudentID.
            cashDT.Columns.Add("StudentID");

            // columns used for POS to show grade level
            cashDT.Columns.Add("DisplayGrade");

            // The session year selects the year-specific pricing table; a missing session value
            // throws on ToString.
            String SelectedSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();

            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // returns all adult pricing group, from grade, and to grade

            DataTable priceGroup = LoadCashPriceGroups(SelectedSQLYear, myConnection);

            // returns available KG groups and grades during reg
            DataTable availGrades = GetAvailableGrades();

            // Lowest and highest grade numbers present. The loops below test every integer between
            // them, not only the grades actually returned.
            Int16 min_avail_Grades = Convert.ToInt16(availGrades.AsEnumerable().Min(row => row["GradeNumber"]));
            Int16 max_avail_Grades = Convert.ToInt16(availGrades.AsEnumerable().Max(row => row["GradeNumber"]));

            // adult cash accounts
            foreach (DataRow row in priceGroup.Rows)
            {

                // get the from and to PK values - use for account display
                var fromGrade = Convert.ToInt16(row["FromGrade"]);
                // Despite its name this holds the number of grades, which Enumerable.Range takes
                // as its count. FromGrade 9 and ToGrade 12 give 12 - 9 + 1 = 4, so Range yields 9,
                // 10, 11, 12. A negative count makes Range throw.
                var toGrade = Convert.ToInt16(row["ToGrade"]) - fromGrade + 1; // this calculates the number of grades in range of grades
                

                // loop through range
                for (int i = min_avail_Grades; i <= max_avail_Grades; i++) {
                    // Example: group 9-12 with grades 0 to 5 present: no i falls in 9..12, so no
                    // entry. With grades 0 to 10 present, i = 9 matches and the entry is added
                    // once before the break.
                    if (Enumerable.Range(fromGrade, toGrade).Contains(i))
                    {
                        // full name for display list
                        DataRow newRow = cashDT.NewRow();
                        // Uses the description columns for the label, so a group whose from and to
                        // descriptions are "9" and "12" shows as "Cash Adult Gr 9-12".
                        newRow["FullName"] = "Cash Adult Gr " + row["FromGradeDescription"].ToString() + "-" + row["ToGradeDescription"].ToString();

                        // student id unique value - examples a|99, a|13
                        newRow["StudentID"] = "A|" + row["PricingGroupID"].ToString();
                        cashDT.Rows.Add(newRow);

                        break; // if we found a matching grade - get out of the for loop
                    }
                }

            }
 

            // student cash accounts
            foreach (DataRow row in priceGroup.Rows)
            {

                // get the from and to PK values - use for account display
                var fromGrade = Convert.ToInt16(row["FromGrade"]);
                // Second pass over the same groups with the same range test. Running it separately
                // places every "S|" entry after all "A|" entries in the returned list.
                var toGrade = Convert.ToInt16(row["ToGrade"]) - fromGrade + 1; // this calculates the number of grades in range of grades


                // loop through range
                for (int i = min_avail_Grades; i <= max_avail_Grades; i++)
                {
                    if (Enumerable.Range(fromGrade, toGrade).Contains(i))
                    {

                        // full name for display list
                        DataRow newRow = cashDT.NewRow();
                        // Student entries use the same label pattern as the adult ones, with
                        // "Student" in place of "Adult".
                        newRow["FullName"] = "Cash Student Gr " + row["FromGradeDescription"].ToString() + "-" + row["ToGradeDescription"].ToString();

                        // student id unique value - examples s|99, s|13
                        newRow["StudentID"] = "S|" + row["PricingGroupID"].ToString();
                        cashDT.Rows.Add(newRow);

                        break; // if we found a matching grade - get out of the for loop
                    }
                }

            }

            return cashDT;
        }

        // returns (loads) regular for both student and adult
        public static DataTable LoadCashPriceGroups(string yearXXYY, MySqlConnection myConnection)
        {
            // get the lunch Price groups
            string queryStringYearName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_PricingGroups", yearXXYY);
            // Only groups with both grade bounds set are returned. LoadCashAccounts relies on this
            // because it converts both columns to numbers without null checks, and Convert.ToInt16
            // throws on DBNull.
            string sqlString = "SELECT * FROM " + queryStringYearName + " WHERE " +
                            "FromGrade IS NOT NULL AND ToGrade IS NOT NULL;";
            // Runs on the caller's connection through the thread-safe helper, with the year passed
            // in rather than read from the session.
            DataTable priceGroupRec = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);

            return priceGroupRec;
        }

        // get available grades from Student Info table - so we dont display all the kindergarten grades to all
        // other buildings - just the ones applicable to the current building, and all other grade values
        public static DataTable GetAvailableGrades()
        {
            // Returns Grade as display text, GradeNumber and KindergartenGroupType, ordered by
            // GradeNumber. Member students give their own grades, except 0 and 98. Grade 0
            // students give their kindergarten group's description and grade value instead.
            string queryStringYearName = SqlTableDefinitions.GetAYearTablename("Students");
            string staticKGTable = "static_kindergartengroups";

            string whichBuilding = "";

            DataTable availGrades; // used for autocomplete

            // determines with building of the district you are querying
            if (!(Lic_Specs.CurrentBuildingSpecs().lic_Number.Equals("000")))
            {
                // Building "000" stands for a district-level login, so no filter is added. Any
                // other building limits both halves of the union to its students; the fragment
                // starts with AND and ends with a space so it fits between the neighboring
                // clauses.
                whichBuilding = "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " ";
            }


            // returns distinct values of grades, with kinder group names, and grades.  The kindergroups
            // dont belong to grades and get "0"
            string sqlString = "SELECT DISTINCT CAST(Grade AS CHAR) AS Grade ," + 
                                    "Grade AS GradeNumber , 0 AS KindergartenGroupType " +
                                    "FROM " + queryStringYearName + " " +
                                    "WHERE Grade NOT IN (0, 98) " + whichBuilding +
                                    "AND IsMember=1 " +
                                    "UNION " +
                                    "SELECT DISTINCT KindergartenGroupTypeDescription AS Grade ," +
                                    "x.KindergartenGroupGradeValue AS GradeNumber ," + 
                                    "x.KindergartenGroupType " +
                                    "FROM " + queryStringYearName + " s " +
                                    "JOIN " + staticKGTable + " x ON s.KindergartenGroup = x.KindergartenGroupType " +
                                    "WHERE s.Grade = 0 " + whichBuilding +
                                    "AND IsMember=1 " + 
                                    "ORDER BY GradeNumber;";
            // UNION drops duplicate rows, so each grade and each kindergarten group appears once
            // in the result.
            availGrades = DataAccess.RunSqlQuerywithDataTable(sqlString);

            return availGrades;
        }
        #endregion

        #region ** Student and Cash Info **

        protected void LoadCashTransInfo()
        {
            // A value such as "S|13" splits into "S" and "13". TrimEnd drops a trailing pipe first
            // so it doesn't yield an empty extra part. A value without a pipe has no second
            // element, and strArray[1] throws.
            string[] strArray = pStuIDNum.TrimEnd('|').Split('|');

            string sTypeFirst = strArray[0].ToString();
            Int16 sTypeSecond;
            int? intSecond = null;

            // always there no nulls there
            sTypeSecond = Convert.ToInt16(strArray[1]);
            // A value is always assigned here, so on this path the price loading further down
            // always runs.
            intSecond = sTypeSecond;

            // sets the StuRefNum
            pStuRefNum = pStuIDNum;
            // The cash key stored for btn_Enter_Click is the whole selection string. Its first
            // part later decides whether the row is written as an Adult or a Student account.
            hdn_sturefnum.Value = pStuRefNum;


            // check adult vs cash record
            if (sTypeFirst.Equals("A"))
            {
                // Shows the selected entry's list text, built in LoadCashAccounts as "Cash Adult
                // Gr <from>-<to>" or "Cash Student Gr <from>-<to>".
                lbl_student_Name_Display.Text = lbox_select_search.SelectedItem.Text;
            }
            else
            {
                lbl_student_Name_Display.Text = lbox_select_search.SelectedItem.Text;
            }

            // Hide Student Photos 
            img_StudentPhoto.Visible = false; // student photo

            lbl_student_id.Visible = false; // student id
            // Student-only details are blanked so nothing from a previously selected student stays
            // on screen.
            lbl_actual_student_id.Text = "";

            lbl_student_NameDsp.Visible = false; // student name

            lbl_grade.Visible = false; // grade level
            lbl_actual_grade.Text = "";

            lbl_Blanace.Visible = false; // student balance
            lbl_Blanace_Value.Text = "";

            lbl_actual_grade.Text = "";

            // Cash accounts have no per-student settings row, so meal and extra milk are marked
            // allowed, any message is cleared and the first-meal flag is reset to 0.
            hdn_IsMealAllowed.Value = "1";
            hdn_IsExtraMilkAllowed.Value = "1";
            lbl_pos_display_message.Text = "";

            hdn_IsSecondMeal.Value = "0";




            LoadStuPhoto();

            // set the lunch status
            if (!(sTypeFirst.Equals("A")))
            {
                // Student cash accounts get lunch status "P" and adult ones "A". BuildMealPrices
                // picks its meal IDs from this status, and btn_Enter_Click writes it with each
                // sale.
                hdn_LunchStatus.Value = "P";
            }
            else
            {
                hdn_LunchStatus.Value = "A";
            }





            // load prices from alaCarte table
            String SelectedSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            // A new connection object is created and handed to both price loaders below.
            MySqlConnection myConnection = new MySqlConnection(DataAccess.ConnectionString());

            if (intSecond != null)
            {
                // The pricing group taken from the cash key is stored as the price group written
                // with each sale.
                hdn_stuPriceGroupID.Value = intSecond.ToString();

                // load the alacarte prices
                DataTable dt_lunch_ala_carte_prices = LoadLunchAlaCartePrices((short)intSecond, SelectedSQLYear, myConnection);
                // Uses the same list builder as the student path, so the status-priced hidden
                // field and the grid are refreshed as well.
                BuildAlaCarteList(dt_lunch_ala_carte_prices);
                
                // build a transactiontype, mealname, allowed list - used for meal prices
                // this includes both student and adult/staff
                BuildMealPrices(hdn_LunchStatus.Value, (short)intSecond, myConnection);
            }

            // clear student transactions
            lbox_student_Transactions.Items.Clear();
            // Pending items belong to the previous selection and are dropped.
            hdn_student_Transactions.Value = "";

            // Requests a partial refresh of the main update panel so the cleared fields and new
            // prices reach the browser.
            update_panel_main.Update();
        }


        // Load Students Info for Transaction Entering
        protected void LoadStudentInfo()
        {
            // students variable
            string sStudentID = pStuIDNum;
            // only for cash is it not a student id
            if (Convert.ToBoolean(hdn_CashRec.Value)) { sStudentID = ""; }

            // gets student info by selected id and places into student form arrays
            DataTable stu_info = LoadStudentInfoByID(sStudentID);

            // With the cash flag set, the ID is blanked and LoadStudentInfoByID looks up ID 0.
            // When no row comes back the reference is cleared and the method returns, leaving
            // every other field as it was.
            if (stu_info.Rows.Count == 0) { pStuRefNum = ""; return; }

            // From here on pStuRefNum is the key for the photo, allowed meals, first-meal check,
            // price group and balance lookups, so it has to be set before any of those calls.
            pStuRefNum = stu_info.Rows[0]["StuRefNum"].ToString();
            hdn_sturefnum.Value = pStuRefNum;

            //  Display Student Photo
            LoadStuPhoto();
            //  end Display Student Photo

            LoadAllowedMeals();

            // set the lunch status
            if (Convert.ToInt16(stu_info.Rows[0]["Grade"]) != 98)
            {
                // LunchStatus falls back to "P" in the query when the student has no lunch row.
                // Grade 98 rows are always treated as adults, whatever status is stored.
                hdn_LunchStatus.Value = stu_info.Rows[0]["LunchStatus"].ToString();
            }
            else
            {
                hdn_LunchStatus.Value = "A"; // 98 is adult
            }

            // StudentID, FullName and Grade come from the first row; FullName has the form
            // "<Last>, <First> " from the query.
            lbl_actual_student_id.Text = stu_info.Rows[0]["StudentID"].ToString();
            lbl_student_Name_Display.Text = stu_info.Rows[0]["FullName"].ToString();
            if (Convert.ToInt16(stu_info.Rows[0]["Grade"]) != 98)
            {
                lbl_actual_grade.Text = stu_info.Rows[0]["Grade"].ToString();
            }
            else
            {
                // Grade 98 is shown as "Adult" here, matching the DisplayGrade rule of the name
                // queries.
                lbl_actual_grade.Text = "Adult";
            }
            
            // check if the student bought first meal
            String SelectedSQLYear = HttpContext.Current.Session["currentSQLYear"].ToString();
            // One connection object is shared by the first-meal check, price loads and balance
            // lookups below.
            var myConnection = new MySqlConnection(DataAccess.ConnectionString());

            // A meal already recorded for this student, meal time and POS date marks the next one
            // as a second meal in hdn_IsSecondMeal.
            if(Lunch.GetStudentServedFirstMeal(hdn_MealTime.Value, pStuRefNum, trans_Date, myConnection))
            {
                hdn_IsSecondMeal.Value = "1";
            }
            else
            {
                hdn_IsSecondMeal.Value = "0";
            }


            // The query supplies 1 when the student has no lunch row, so charges count as allowed
            // by default.
            hdn_IsAllowedCharges.Value = stu_info.Rows[0]["IsAllowedCharges"].ToString();

            // loads student price group id
            int? stuPriceGroupID = Lunch.LoadStudentPriceGroupID(pStuRefNum, SelectedSQLYear, myConnection);


            // load prices from alaCarte table, and prices
            if (stuPriceGroupID != null)
            {
                // When the lookup returns null, none of the price fields or the a la carte list
                // are rebuilt in this call.
                hdn_stuPriceGroupID.Value = stuPriceGroupID.ToString();

                // load the alacarte prices
                DataTable dt_lunch_ala_carte_prices = Lunch.LoadStudentAlaCartePrices(hdn_MealTime.Value, pStuRefNum, (short)stuPriceGroupID, hdn_LunchStatus.Value, SelectedSQLYear, myConnection);
                // Student a la carte rows come from the shared Lunch helper rather than
                // LoadLunchAlaCartePrices. BuildAlaCarteList handles an IsStatusPriced column if
                // the result has one.
                BuildAlaCarteList(dt_lunch_ala_carte_prices);

                // build a transactiontype, mealname, allowed list - used for meal prices
                BuildMealPrices(hdn_LunchStatus.Value, (short)stuPriceGroupID, myConnection);

                //handle tribal student price exception
                AdjustPricesIfTribe();
            }


            // load the remaining balanace & account status
            DataTable stuBalRec = Lunch.GetStudentLunchBalance(pStuRefNum, SelectedSQLYear, myConnection);
            // The query returned a placeholder balance of 0.00. It is replaced with the first row
            // of the balance lookup, which must return a row.
            stu_info.Rows[0]["StudentBalance"] = stuBalRec.Rows[0]["Balance"];

            // load the family balance if available
            DataTable famBalRec;
            // School years before 2016 read the balance through contacts and later years through
            // families; both take FamRefNum from the student query.
            if (school_year_as_of_fall < 2016)
            {
                famBalRec = Lunch.GetContactLunchBalance(stu_info.Rows[0]["FamRefNum"].ToString(), SelectedSQLYear, myConnection);
            }
            else
            {
                famBalRec = Lunch.GetFamilyLunchBalance(stu_info.Rows[0]["FamRefNum"].ToString(), SelectedSQLYear, myConnection);
            }

            // The family balance is filled in even when FamRefNum is 0; the check below decides
            // which of the two balances is shown.
            stu_info.Rows[0]["FamilyBalance"] = famBalRec.Rows[0]["Balance"];

            // students without a family record use their own balance
            double bTemp;
            // FamRefNum "0" comes from the query's IFNULL when no family link exists, so the
            // student's own balance is used; otherwise the family balance is shown.
            if (stu_info.Rows[0]["FamRefNum"].ToString()== "0") { bTemp = Convert.ToDouble(stu_info.Rows[0]["StudentBalance"]); }
            else { bTemp = Convert.ToDouble(stu_info.Rows[0]["FamilyBalance"]); }


            // The raw balance goes to a hidden field unformatted, in the server culture's number
            // format.
            hdn_CurrentBalance.Value = bTemp.ToString();
            // Example: with a cut of 0.00, a balance of -3.5 shows as "**$ -3.50 **" in red, while
            // exactly 0.00 is not below the cut and shows "$ 0.00" in black.
            if (bTemp < Low_Balance_Cut)
            {
                lbl_Blanace_Value.Text = "**" + string.Format("$ {0:f2}", bTemp) + " **";
                lbl_Blanace_Value.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbl_Blanace_Value.Text = string.Format("$ {0:f2}", bTemp);
                lbl_Blanace_Value.ForeColor = System.Drawing.Color.Black;
            }


            // Show Student Photo/Label - full screen mode
            img_StudentPhoto.Visible = true;

            // Details hidden on first load and by the cash path are shown again for a student.
            lbl_student_id.Visible = true;
            lbl_actual_student_id.Visible = true;

            lbl_student_NameDsp.Visible = true;

            lbl_grade.Visible = true;

            lbl_Blanace.Visible = true;


            // clear the transaction display list - diff student selected
            lbox_student_Transactions.Items.Clear();
            // Pending items belong to the previous selection, so both the visible list and the
            // hidden transaction string are emptied.
            hdn_student_Transactions.Value = "";
            // Show Student Photo/Label - end 

            update_panel_main.Update();
        }
        #endregion

        #region ** Load Meal and AlaCarte Prices **
        /// <summary>
        /// Selects exactly four priced rows for the given status and meal time, each tagged in its
        /// first column as MEAL, MILK, ALTMEAL1 or ALTMEAL2, and copies each row's name,
        /// transaction type and price into hidden fields. Lunch reads MealTimeId 1 and adds 200 to
        /// MealID; breakfast reads MealTimeId 0 and adds 100. For example, a regular lunch with
        /// MealID 1 becomes type 201.
        /// </summary>
        protected void BuildMealPrices(string lunchStatus, short priceGroup, MySqlConnection myConnection)
        {
            // The table name follows the current session year, not the year the caller used for
            // its other loads.
            string queryStringYearName = SqlTableDefinitions.GetAYearTablename("MealPrices_MealDefs");

            // Stays empty when the status is not P, R, F or A, or the meal time is neither L nor
            // B.
            string sqlString = "";

            // student or cash adult
            if (lunchStatus == "P")
            {
                
                // has to do this because breakfast transtype have their values starting at 100
                if (hdn_MealTime.Value == "L") {
                    // get the lunch meals data table first
                    sqlString = "SELECT 'MEAL', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 1 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 0 + " " +
                                
                                "UNION " +
                                
                                "SELECT 'MILK', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 1 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 3 + " " +
                                
                                "UNION " +
                                
                                "SELECT 'ALTMEAL1', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 1 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 6 + " " +

                                // lunch meal 2
                                "UNION " +

                                "SELECT 'ALTMEAL2', MealID + 200 AS TransactionType, 'Alternative Meal 2' AS MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 1 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 9 + ";";
                }
            }
            else
            {
                // regular student lunch
                if(lunchStatus == "R")
                {
                    // Meal IDs by status: P uses 0, 3, 6 and 9; R uses 1, 3, 7 and 10; F uses 2,
                    // 3, 8 and 11; A uses 4, 5, 6 and 9, in the order meal, milk, first and second
                    // alternative. R replaces the stored meal and alternative names with fixed
                    // text.
                    if (hdn_MealTime.Value == "L")
                    {
                        sqlString = "SELECT 'MEAL', MealID + 200 AS TransactionType, 'Student Lunch' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 1 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'MILK', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 3 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'ALTMEAL1', MealID + 200 AS TransactionType, 'Alternative Meal' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 7 + " " +

                                    // lunch meal 2
                                    "UNION " +

                                    "SELECT 'ALTMEAL2', MealID + 200 AS TransactionType, 'Alternative Meal 2' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 10 + ";";
                    }
                }

                // second lunch
                if (lunchStatus == "F")
                {
                    // F differs from R only in its IDs, 2, 8 and 11 in place of 1, 7 and 10; milk
                    // is 3 for both.
                    if (hdn_MealTime.Value == "L")
                    {
                        sqlString = "SELECT 'MEAL', MealID + 200 AS TransactionType, 'Student Lunch' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 2 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'MILK', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 3 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'ALTMEAL1', MealID + 200 AS TransactionType, 'Alternative Meal' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 8 + " " +

                                    // lunch meal 2
                                    "UNION " +

                                    "SELECT 'ALTMEAL2', MealID + 200 AS TransactionType, 'Alternative Meal 2' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 11 + ";";
                    }
                }

                // adult lunch
                if (lunchStatus == "A")
                {
                    // Adult rows keep their stored names except the main meal, which is labeled
                    // "Adult Lunch", and use milk ID 5 instead of 3.
                    if (hdn_MealTime.Value == "L")
                    {
                        sqlString = "SELECT 'MEAL', MealID + 200 AS TransactionType, 'Adult Lunch' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 4 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'MILK', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 5 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'ALTMEAL1', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 6 + " " +

                                    // lunch meal 2
                                    "UNION " +

                                    "SELECT 'ALTMEAL2', MealID + 200 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 1 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 9 + ";";
                    }
                }

            }

            // ***** breakfast ******
            // student or cash adult
            if (lunchStatus == "P")
            {
                // The breakfast block repeats the same ID pattern with MealTimeId 0 and base 100.
                // Only one of the two blocks assigns sqlString, because each one checks the meal
                // time.
                if (hdn_MealTime.Value == "B")
                {
                    // get the Breakfast meals data table first
                    sqlString = "SELECT 'MEAL', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 0 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 0 + " " +
                                
                                "UNION " +
                                
                                "SELECT  'MILK', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 0 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 3 + " " +
                                
                                "UNION " +
                                
                                "SELECT 'ALTMEAL1', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 0 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 6 + " " +

                                // breakfast meal 2
                                "UNION " +

                                "SELECT 'ALTMEAL2', MealID + 100 AS TransactionType, 'Alternative Breakfast 2' AS MealName, FORMAT(StuCost/100, 2) " +
                                "AS StuCost FROM " + queryStringYearName + " " +
                                "WHERE MealTimeId = " + 0 + " AND " +
                                "PriceGroupID = " + priceGroup + " AND " +
                                "MealID = " + 9 + ";";
                }
            }
            else
            {
                // regular student breakfast
                if(lunchStatus == "R")
                {
                    if (hdn_MealTime.Value == "B")
                    {
                        // StuCost is stored in cents, and FORMAT(StuCost/100, 2) returns text with
                        // two decimals, so 185 becomes "1.85"; that text is what goes into the
                        // hidden price fields.
                        sqlString = "SELECT 'MEAL', MealID + 100 AS TransactionType, 'Student Breakfast' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 1 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'MILK', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 3 + " " +
                                    
                                    "UNION " +
                                    
                                    "SELECT 'ALTMEAL1', MealID + 100 AS TransactionType, 'Alternative Breakfast' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 7 + " " +

                                    // breakfast meal 2
                                    "UNION " +

                                    "SELECT 'ALTMEAL2', MealID + 100 AS TransactionType, 'Alternative Breakfast 2' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 10 + ";";
                    }
                }

                // second breakfast
                if (lunchStatus == "F")
                {
                    if (hdn_MealTime.Value == "B")
                    {
                        // Second breakfast uses MealID 2 for the meal, so its type is 2 + 100 =
                        // 102.
                        sqlString = "SELECT 'MEAL', MealID + 100 AS TransactionType, 'Student Breakfast' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 2 + " " +
                                
                                    "UNION " +
                                
                                    "SELECT 'MILK', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 3 + " " +
                                
                                    "UNION " +
                                
                                    "SELECT 'ALTMEAL1', MealID + 100 AS TransactionType, 'Alternative Breakfast' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 8 + " " +

                                    // breakfast meal 2
                                    "UNION " +

                                    "SELECT 'ALTMEAL2', MealID + 100 AS TransactionType, 'Alternative Breakfast 2' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 11 + ";";
                    }
                }

                // adult breakfast
                if (lunchStatus == "A")
                {
                    if (hdn_MealTime.Value == "B")
                    {
                        // Adult breakfast reads milk ID 5, so its type is 105 rather than the 103
                        // used for the other statuses.
                        sqlString = "SELECT 'MEAL', MealID + 100 AS TransactionType, 'Adult Breakfast' AS MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 4 + " " +
                                
                                    "UNION " +
                                
                                    "SELECT 'MILK', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 5 + " " +
                                
                                    "UNION " +
                                
                                    "SELECT 'ALTMEAL1', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 6 + " " +

                                    // breakfast meal 2
                                    "UNION " +

                                    "SELECT 'ALTMEAL2', MealID + 100 AS TransactionType, MealName, FORMAT(StuCost/100, 2) " +
                                    "AS StuCost FROM " + queryStringYearName + " " +
                                    "WHERE MealTimeId = " + 0 + " AND " +
                                    "PriceGroupID = " + priceGroup + " AND " +
                                    "MealID = " + 9 + ";";
                    }
                }
            }

            // load the queried results into a table
            DataTable rows = DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);

            // The first column is named after its literal, so the filter MEAL = 'MEAL' picks the
            // main meal row. If no row carries the tag, indexing [0] throws
            // IndexOutOfRangeException, so each price group must define all four meal IDs for the
            // meal time.
            DataRow[] drMeal = rows.Select("MEAL = 'MEAL'", "MEAL ASC");
            // Name, transaction type and price of each row are copied as text; the price keeps the
            // two-decimal format from the query.
            hdn_MealName.Value = drMeal[0]["MealName"].ToString();
            hdn_MealTrasID.Value = drMeal[0]["TransactionType"].ToString();
            hdn_MealPrice.Value = drMeal[0]["StuCost"].ToString();


            //  ALTERNATIVE MEAL 1    
            DataRow[] drAltMeal1 = rows.Select("MEAL = 'ALTMEAL1'", "MEAL ASC");
            // The first alternative is filled the same way, and AdjustPricesIfTribe may later set
            // its price to 0.00.
            hdn_AltMealName1.Value = drAltMeal1[0]["MealName"].ToString();
            hdn_AltMealTrasID1.Value = drAltMeal1[0]["TransactionType"].ToString();
            hdn_AltMealPrice1.Value = drAltMeal1[0]["StuCost"].ToString();


            //  ALTERNATIVE MEAL 2    
            DataRow[] drAltMeal2 = rows.Select("MEAL = 'ALTMEAL2'", "MEAL ASC");
            // The second alternative has the same requirement of exactly one row.
            hdn_AltMealName2.Value = drAltMeal2[0]["MealName"].ToString();
            hdn_AltMealTrasID2.Value = drAltMeal2[0]["TransactionType"].ToString();
            hdn_AltMealPrice2.Value = drAltMeal2[0]["StuCost"].ToString();


            DataRow[] drExMilk = rows.Select("MEAL = 'MILK'", "MEAL ASC");
            // Extra milk uses milk ID 3, or 5 for adults, so its type ends in 03 or 05 after the
            // 100 or 200 offset.
            hdn_ExMilkName.Value = drExMilk[0]["MealName"].ToString();
            hdn_ExMilkTransID.Value = drExMilk[0]["TransactionType"].ToString();
            hdn_ExMilkPrice.Value = drExMilk[0]["StuCost"].ToString();
        }

        /// <summary>
        /// Fills the a la carte list box and grid from a price table and records which transaction
        /// types are status priced. It adds a column to the table it is given, so each call needs a
        /// freshly loaded table.
        /// </summary>
        protected void BuildAlaCarteList(DataTable dt_lunch_ala_carte_prices)
        {
            // Clearing first keeps items from a previous selection out of the list.
            lbl_AlaCarteItems.Items.Clear();

            // The same delimiter builds the status-priced string and has to match whatever splits
            // or searches it.
            const string SERVER_DELIMITER = ",";

            // if the status priced column doesn't exist, we don't need to handle status priced items
            bool	do_status_priced_items = dt_lunch_ala_carte_prices.Columns.Contains( "IsStatusPriced" ) ;

            // create column to replace numerical value 
            dt_lunch_ala_carte_prices.Columns.Add("DisplayCost", typeof(System.String));
            
            // a sentinel(trailing delimiter) separates individual tokens, so if we don't add it here for indexOf operation will match
            // partial transaction types (i.e. transactiontype value 240 would match 24 and 0)
            String does_status_deny_data = SERVER_DELIMITER; 

            // load the ala-carte items into the list

            foreach (DataRow row in dt_lunch_ala_carte_prices.Rows)
            {
                // An item counts as status priced only when the column exists and its value
                // converts to the integer 1.
                bool is_status_priced = do_status_priced_items && Convert.ToInt32(row["IsStatusPriced"]) == 1;
                
                // update display with blank cost
                row["DisplayCost"] = (is_status_priced ) ? "(Verify status)" : row["StuCost"].ToString();

                // store list of status priced transaction types (trailing delimiter also added, for futher reasoning see above) 
                if (is_status_priced)
                {
                    // Trace: starting from ",", types 240 and 21 give ",240," and then ",240,21,".
                    // A search for ",24," then finds nothing, while ",21," matches.
                    does_status_deny_data = does_status_deny_data + row["TransactionType"].ToString() + SERVER_DELIMITER;
                }

                // add item
                ListItem li_lbl_AlaCarte = new ListItem();

                // AlacarteID becomes the list value; the transaction type and price travel as item
                // attributes.
                li_lbl_AlaCarte.Value = row["AlacarteID"].ToString();
                li_lbl_AlaCarte.Text = row["ItemName"].ToString();

                string sDisplayName = row["ItemName"].ToString();
                string sAllowed = row["Allowed"].ToString();

                // Allowed comes from the query, where both price loaders in this class set it to 1
                // for every row.
                li_lbl_AlaCarte.Attributes.Add("Allowed", sAllowed);
                li_lbl_AlaCarte.Attributes.Add("DisplayName", sDisplayName);

                li_lbl_AlaCarte.Attributes.Add("TransactionType", row["TransactionType"].ToString());
                // Price is the formatted StuCost text even for status-priced items, whose display
                // text alone changes.
                li_lbl_AlaCarte.Attributes.Add("Price", row["StuCost"].ToString());

                lbl_AlaCarteItems.Items.Add(li_lbl_AlaCarte);

            }

            // store status priced items
            
            // add the status priced type to a hidden field which will be available for use in javascript
            // they will be delimited such as: ",21,45,60,84," the commas in front and back allow for reliable use of indexOf operator in javascript

            hdn_StatusPricedTransTypes.Value = does_status_deny_data ;

            // add ala carte items to radgrid
            rg_AlaCarteItems.DataSource = dt_lunch_ala_carte_prices;
            // The grid is bound to the same table, now with DisplayCost, which shows "(Verify
            // status)" instead of a price for status-priced rows.
            rg_AlaCarteItems.DataBind();
        }
        // returns available ala carte items and prices from the MealPrices_AlaCarteDefs table, Lunch
        protected DataTable LoadLunchAlaCartePrices(int price_group_id, string yearXXYY, MySqlConnection myConnection)
        {

            // Load Ala Carte for Adults/Students Depending on PriceGroup ID
            string queryStringYearName = SqlTableDefinitions_Thread_Safe.GetAYearTablename("MealPrices_AlaCarteDefs",yearXXYY);

            // Stays empty when the meal time is neither L nor B, and the empty statement is then
            // passed to the data helper.
            string sqlString = "";

            // ala-carte for lunch
            if (hdn_MealTime.Value == "L")
            {
                // Lunch rows start with a fixed Misc row: ID 0, type 220, price 0.00. Stored items
                // are shifted up by one so Misc keeps 0; AlacarteID 4 becomes ID 5 and type 4 + 1
                // + 220 = 225. Stored IDs 0 and 1 get fixed names, IDs from 2 to 59 need a
                // non-blank name, and IDs of 60 and up are left out.
                sqlString = // Miscellaneous
                            "SELECT " +
                                "0 AS 'AlacarteID' , " +
                                "220 AS 'TransactionType' , " +
                                "'Misc' AS ItemName , " +
                                "0.00 AS StuCost , " +
                                "1 AS Allowed " +

                            // lunch 2
                            "UNION " +
                            
                            "SELECT " +
                                "AlacarteID + 1 , AlacarteID + 1 + " + 220 + " , " +
                                "CASE WHEN AlaCarteID = 0 THEN 'Student Second Lunch' WHEN AlaCarteID = 1 THEN 'Program Lunch' ELSE ItemName END AS ItemName , " +
                                "FORMAT(StuCost/100, 2) AS StuCost , " +
                                "1 AS Allowed " +
                                "FROM " + queryStringYearName + " WHERE MealTimeId = " + 1 + " AND " +
                                "AlaCarteID < " + Convert.ToString(60) + " AND " +
                                "PriceGroupID = " + price_group_id + " AND " +
                                "AlaCarteID IN (0,1) " +
                            
                            // lunch items
                            "UNION " +                            
                            
                            "SELECT " +
                                "AlacarteID + 1 , " +
                                "AlacarteID + 1 + " + 220 + " , " +
                                "ItemName , " +
                                "FORMAT(StuCost/100, 2) AS StuCost , " +
                                "1 AS Allowed " +
                                "FROM " + queryStringYearName + " WHERE MealTimeId = " + 1 + " AND " +
                                "AlaCarteID < " + Convert.ToString(60) + " AND " +
                                "PriceGroupID = " + price_group_id + " AND " +
                                "AlaCarteID > 1 AND " +
                                "TRIM(ItemName) <> '' AND ItemName IS NOT NULL " +
                                "ORDER BY AlaCarteID;";
            }
            else if(hdn_MealTime.Value == "B") // ala-carte breakfast
            {
                // Breakfast uses the same shift with base 120, so stored AlacarteID 0 becomes ID 1
                // and type 121. There are no renamed entries, and blank names are skipped for
                // every ID.
                sqlString =     // Miscellaneous
                                "SELECT " +
                                    "0 AS 'AlacarteID' , " +
                                    "120 AS 'TransactionType' , " +
                                    "'Misc' AS ItemName , " +
                                    "0.00 AS StuCost , " +
                                    "1 AS Allowed " +

                                // breakfast items
                                "UNION " +
                                
                                "SELECT " +
                                        "AlacarteID + 1 , " +
                                        "AlacarteID + 1 + " + 120 + " , " +
                                        "ItemName , " +
                                        "FORMAT(StuCost/100, 2) AS StuCost , " +
                                        "1 AS Allowed " +
                                        "FROM " + queryStringYearName + " WHERE MealTimeId = " + 0 + " AND " +
                                        "AlaCarteID < " + Convert.ToString(60) + " AND " +
                                        "PriceGroupID = " + price_group_id + " AND " +
                                        "TRIM(ItemName) <> '' AND ItemName IS NOT NULL " +
                                        "ORDER BY AlaCarteID;";
            }
            

            // load the queried results into a table - ala-carte items
            return DataAccess_thread_safe.RunSqlQuerywithDataTable(sqlString, myConnection);
        }
        #endregion

        // function to load student's photo in the POS screen
        protected void LoadStuPhoto()
        {
            // Looks up the current pStuRefNum, so callers set or clear it before calling.
            if (Show_Photos)
            {
                // student photo
                var queryStringYearName = SqlTableDefinitions.GetAYearTablename("Students");
                // The reference is inserted into the statement as it is, so it has to be a plain
                // number for the lookup to return a row.
                var str = "SELECT FirstName, LastName, PhotoFilePath FROM " + queryStringYearName + " WHERE StuRefNum = " + pStuRefNum + ";";

                // Any exception here, including a lookup with no rows when Rows[0] is read, ends
                // in the catch below, which hides the image.
                try
                {
                    DataTable stuPhotoLookup = DataAccess.RunSqlQuerywithDataTable(str);
                    // Without a stored photo path an avatar is built from the names.
                    // Random.Next(0, 6) returns 0 to 5 because the upper bound is exclusive, so
                    // repeated calls for the same student may pass a different index.
                    if (Convert.IsDBNull(stuPhotoLookup.Rows[0]["PhotoFilePath"]))
                    {
                        string stuFirstName = stuPhotoLookup.Rows[0]["FirstName"].ToString();
                        string stuLastName = stuPhotoLookup.Rows[0]["LastName"].ToString();

                        Random randomGen = new Random();
                        int i = randomGen.Next(0, 6);

                        string base64String = Convert.ToBase64String(Graphics_Utilities.Generate_Avatar(stuFirstName, stuLastName, i));

                        // The generated bytes are embedded as a PNG data URI, so the image needs
                        // no stored file.
                        img_StudentPhoto.ImageUrl = "data:image/png;base64," + base64String;
                    }
                    else
                    {
                    
                        // A stored path is used as the image URL without change.
                        img_StudentPhoto.ImageUrl = stuPhotoLookup.Rows[0]["PhotoFilePath"].ToString();
                    
                    }
                    
                }
                catch
                {
                    // Only the image is hidden, so the placeholder keeps its layout.
                    img_StudentPhoto.Visible = false;

                }
                // student photo - end
            }
            else
            {
                // With photos turned off the whole placeholder is hidden, not only the image.
                ph_photo.Visible = false;
            }


            // The photo has its own update panel, so it is refreshed explicitly whichever branch
            // ran.
            up_photo.Update();

        }

        // returns requested student info
        protected DataTable LoadStudentInfoByID(string StudentID)
        {
            // Returns the rows for one StudentID with lunch settings, the family reference and two
            // zero balance columns that LoadStudentInfo fills in later.
            string stuQueryStringYearName = SqlTableDefinitions.GetAYearTablename("Students"); 
            string studentLunchYearName = SqlTableDefinitions.GetAYearTablename("StudentLunch");
            string stuContactXRefYearName = "StuContactRef";
            string contactsYearName = "Contacts";

            // prevent null or non-numeric student ids from being passed as string
            long studentIdNumber;
            // Empty or non-numeric input becomes "0", so the query still runs, and the caller sees
            // no row unless a student has ID 0.
            if (StudentID == "" || !long.TryParse(StudentID, out studentIdNumber)) { StudentID = "0"; }

                        // new sql statement after converting FND tables - does single query
                        var sqlString = "SELECT s.StudentID , " +
                                        "s.StuRefNum , " +
                                        "CONCAT(s.LastName, ', ', s.FirstName, ' ') AS FullName , " +
                                        "s.LastName , " +
                                        "s.FirstName , " +
                                        "s.Gender , " +
                                        "s.DbBuildingNumber , " +
                                        "s.Grade , " +
                                        "s.AdultPriceGroupID , " +
                                        "s.BuildingNumber , " +
                                        "s.PhotoFilePath , " +
                                        "IFNULL(l.IsAllowedCharges, 1) AS IsAllowedCharges , " +
                                        "IFNULL(l.LunchStatus,'P') AS LunchStatus , " +
                                        "CAST(0.00 AS DECIMAL(10,2)) AS StudentBalance , " +
                                        "CAST(0.00 AS DECIMAL(10,2)) AS FamilyBalance , " +
                                        "IFNULL(c.FamRefNum, 0) AS FamRefNum " +
                                "FROM " + stuQueryStringYearName + " s " +
                                "LEFT JOIN " + studentLunchYearName + " l ON s.StuRefNum = l.StuRefNum " +
                                "LEFT JOIN " + stuContactXRefYearName + " sc ON s.StuRefNum = sc.StuRefNum AND sc.RecordType = 7 " +
                                "LEFT JOIN " + contactsYearName + " c ON sc.FamRefNum = c.FamRefNum " +
                                "WHERE s.StudentID = " + StudentID + ";";

            // The LEFT JOINs keep students without lunch or contact rows; their defaults are
            // IsAllowedCharges 1, LunchStatus 'P' and FamRefNum 0. Only cross-reference rows with
            // RecordType 7 are joined to contacts.
            return DataAccess.RunSqlQuerywithDataTable(sqlString);

        }

        // load students for auto complete
        // rows.add - allows unions
        protected DataTable LoadStudents(String limit, String expression, Int16 Lookup_Field, bool IsExactNumberMatch)
        {
            // Builds two filter fragments for the chosen lookup mode and hands them to the
            // district or building name query. whereString wraps the text in % and matches it
            // anywhere; wildcardCondition has no % and matches whole values only.
            DataTable names = new DataTable();

            string whereString = "";
            string wildcardCondition = "";

            // The text is passed through the shared cleaner and then escaped for MySQL before it
            // goes into the LIKE patterns.
            string searchExpression = Common_thread_safe.StringCleaner( expression);
            string stringExpression = MySql.Data.MySqlClient.MySqlHelper.EscapeString(searchExpression);

            if (Lookup_Field == 0) // look up by name
            {
                ulong number = 0;

                string strNumber;

                // A purely numeric entry is reparsed so leading zeros drop out: "00123" becomes
                // "123" for the StudentID part, while the name part keeps the typed text.
                // Non-numeric text is used as it is.
                if (UInt64.TryParse(stringExpression, out number))
                {
                    strNumber = number.ToString();
                }
                else
                {
                    strNumber = stringExpression;
                }

                // Without exact matching the ID is compared with LIKE. With it, StudentID must
                // equal the digits, so "12" no longer finds 123 through the ID part.
                if(IsExactNumberMatch == false)
                {
                    // The name side matches the search text anywhere in "<Last>, <First>
                    // <Middle>*".
                    whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                        "s.StudentID LIKE '%" + strNumber + "%') ";

                    // The name side compares against the concatenation with its trailing "*".
                    // Without %, it matches only text typed as the whole string, such as "<Last>,
                    // <First> *" for a student with no middle name.
                    wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                        "s.StudentID LIKE '" + strNumber + "') ";
                }
                else
                {
                    whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                        "s.StudentID = '" + strNumber + "') ";

                    wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                        "s.StudentID = '" + strNumber + "') ";
                }



            }
            else if (Lookup_Field == 1)  // look up by ID
            {
                // Mode 1 compares cro.MarssAlternateID from the joined StuContactRefOther table
                // instead of StudentID, and requires equality when exact matching is on.
                if (IsExactNumberMatch == false)
                {
                    whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                     "cro.MarssAlternateID LIKE '%" + stringExpression + "%') ";

                    wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                     "cro.MarssAlternateID LIKE '" + stringExpression + "') ";
                }
                else
                {
                    // The exact form keeps the name LIKE and compares the alternate ID with =.
                    whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                     "cro.MarssAlternateID = '" + stringExpression + "') ";

                    wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                     "cro.MarssAlternateID = '" + stringExpression + "') ";

                }

            }
            else if (Lookup_Field == 2) // lookup by password
            {
                string eStringExpression = stringExpression;

                // Non-empty text is encrypted with the students' key id and escaped, then compared
                // with cro.StudentPassword; the name side still uses the plain text. This mode
                // ignores the exact match flag.
                if (stringExpression != "")
                {
                    eStringExpression = MySql.Data.MySqlClient.MySqlHelper.EscapeString(AESEncryption.EcryptPassword(searchExpression, Convert.ToInt16(AESEncryption.AppAESIDs.StudentsAppID)));
                }
                
                whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                "cro.StudentPassword LIKE '%" + eStringExpression + "%') ";

                wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                "cro.StudentPassword LIKE '" + eStringExpression + "') ";
            }
            else if (Lookup_Field == 3) // lookup by locker number
            {

                // Locker number and locker combination, modes 3 and 4, ignore the exact match flag
                // and always use LIKE.
                whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                 "s.LockerNumber LIKE '%" + stringExpression + "%') ";

                wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                 "s.LockerNumber LIKE '" + stringExpression + "') ";
            }
            else if (Lookup_Field == 4) // lookup by locker combination
            {

                whereString = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + stringExpression + "%' OR " +
                                 "s.LockerCombination LIKE '%" + stringExpression + "%') ";

                wildcardCondition = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + stringExpression + "' OR " +
                                 "s.LockerCombination LIKE '" + stringExpression + "') ";
            }

            // Any other Lookup_Field value leaves both fragments empty, so only membership and
            // non-blank names filter the rows. A district login searches every building, any other
            // login only the current one. whereString goes in as the wildcard argument and
            // wildcardCondition as the exact match argument.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                names = LoadStudentNamesDistrict(limit, expression, whereString, wildcardCondition);
            }
            else
            {
                names = LoadStudentNamesBuilding(limit, expression, whereString,wildcardCondition);
            }

            return names;
        }

        /// <summary>
        /// Runs the exact-match select unioned with the contains-match select for the current
        /// building. It returns StudentID, StuRefNum, the name parts, FullName, FullNameID,
        /// IsMember, Grade and DisplayGrade.
        /// </summary>
        protected DataTable LoadStudentNamesBuilding(String limit, String filterString, String wildcard_expression, String exact_match_expression)
        {
            // third table Name to join to
            string queryStringYearName = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRefOther = "StuContactRefOther";

            // With no search text, a non-empty limit becomes LIMIT 500 and an empty one LIMIT
            // 100000. With text, the caller's limit stands, e.g. "LIMIT 150" from the
            // autocomplete.
            if (filterString.Length == 0 && limit.Length > 0)
            {
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }

            // By default members are listed along with grade 98 rows that are not members. With
            // Include_Inactive_Adults false only members remain.
            string no_active_adults = " AND (IsMember=1 OR Grade=98) ";

            if(Include_Inactive_Adults == false)
            {
                no_active_adults = " AND (IsMember=1) ";
            }

            // the exact match and wildcard queries for the current building are unioned
            string sqlString = "SELECT CAST(StudentID AS CHAR) AS StudentID, " +
                                    "s.StuRefNum, " +
                                    "LastName, " +
                                    "FirstName, " +
                                    "MiddleName, " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , " +
                                    "IsMember , " +
                                    "Grade , " +
                                    "CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade " +
                                "FROM " + queryStringYearName +  " s " +
                                "LEFT JOIN " + StuContactRefOther + " cro ON " +
                                    "s.StuRefNum = cro.StuRefNum " +
                                "WHERE LastName <> '' AND FirstName <> '' " + no_active_adults +
                                "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                exact_match_expression +
                                "UNION (" +
                                "SELECT CAST(StudentID AS CHAR) AS StudentID, " +
                                    "s.StuRefNum, " +
                                    "LastName, " +
                                    "FirstName, " +
                                    "MiddleName, " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , " +
                                    "IsMember , " +
                                    "Grade , " +
                                    "CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade " +
                                "FROM " + queryStringYearName +  " s " +
                                "LEFT JOIN " + StuContactRefOther + " cro ON " +
                                    "s.StuRefNum = cro.StuRefNum " +
                                "WHERE LastName <> '' AND FirstName <> '' " + no_active_adults +
                                "AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number + " " +
                                wildcard_expression + 
                                "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + 
                                limit + ");";
            // ORDER BY and LIMIT sit inside the parenthesized second select, so they bound only
            // the contains-match rows; exact-match rows are added with no limit, and UNION drops
            // rows found by both. Non-members get a trailing "*", last names sort with apostrophes
            // removed, and grade 98 shows as "Adult".
            return DataAccess.RunSqlQuerywithDataTable(sqlString);

        }

        /// <summary>
        /// Same query as the building version without the DbBuildingNumber filter, so matches come
        /// from every building.
        /// </summary>
        protected DataTable LoadStudentNamesDistrict(String limit, String filterString, String wildcard_expression, String exact_match_expression)
        {
            

            // third table Name to join to
            string queryStringYearName = SqlTableDefinitions.GetAYearTablename("Students");
            string StuContactRefOther = "StuContactRefOther";

            if (filterString.Length == 0 && limit.Length > 0)
            {
                // The limit rules are the same as in the building version: 500 or 100000 rows with
                // no text, otherwise the caller's limit.
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }

            // was the Adult declaration string - moved to where statements of sql queries
            string no_active_adults = " AND (IsMember=1 OR Grade=98) ";

            if(Include_Inactive_Adults == false)
            {
                // Same membership rule as the building version, driven by the session value.
                no_active_adults = " AND (IsMember=1) ";
            }

            // the exact match and wildcard queries for the district are unioned
            string sqlString = "SELECT CAST(StudentID AS CHAR) AS StudentID, " +
                                    "s.StuRefNum, " +
                                    "LastName, " +
                                    "FirstName, " +
                                    "MiddleName , " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , " +
                                    "IsMember , " +
                                    "Grade , " +
                                    "CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade " +
                                "FROM " + queryStringYearName +  " s " +
                                "LEFT JOIN " + StuContactRefOther + " cro ON " +
                                    "s.StuRefNum = cro.StuRefNum " +
                                "WHERE LastName <> '' AND FirstName <> '' " + no_active_adults +
                                exact_match_expression +
                                "UNION (" +
                                "SELECT CAST(StudentID AS CHAR) AS StudentID, " +
                                    "s.StuRefNum, " +
                                    "LastName, " +
                                    "FirstName, " +
                                    "MiddleName, " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') END) AS FullName , " +
                                    "(CASE WHEN IsMember = 1 THEN " +
                                        "CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') " +
                                        "ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') END) AS FullNameID , " +
                                    "IsMember , " +
                                    "Grade , " +
                                    "CAST((CASE WHEN Grade=98 THEN 'Adult' ELSE Grade END) AS CHAR) AS DisplayGrade " +
                                "FROM " + queryStringYearName +  " s " +
                                "LEFT JOIN " + StuContactRefOther + " cro ON " +
                                    "s.StuRefNum = cro.StuRefNum " +
                                "WHERE LastName <> '' AND FirstName <> '' " + no_active_adults +
                                wildcard_expression + 
                                "ORDER BY REPLACE(LastName, '''', ''), FirstName, MiddleName " + 
                                limit + ");";
            return DataAccess.RunSqlQuerywithDataTable(sqlString);

        }

        // populate user settings from cookies, creating the cookies with defaults when missing
        protected void GetUserSettings()
        {
            // Keyboard Type
            string keyType = "";

            // Each setting follows the same pattern: read the cookie if it is present, otherwise
            // write a one-year cookie with a default and use that default. Values are parsed with
            // Convert, so a cookie holding text that isn't a valid boolean or number throws.
            if (Request.Cookies["ZENRETIX_POS_KeyBoard"] != null)
            {
                keyType = Request.Cookies["ZENRETIX_POS_KeyBoard"].Value;
            }
            else
            {
                // get keyboard type
                string usrAgent = Request.UserAgent;
                // User agents containing "Mac" get the Mac layout; anything else, including
                // Windows, gets the Windows layout.
                if (usrAgent.Contains("Mac"))
                {
                    keyType = "Mac";
                }
                else if (usrAgent.Contains("Windows"))
                {
                    keyType = "Windows";
                }
                else
                {
                    keyType = "Windows";
                }

                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_KeyBoard");
                myCookie.Value = keyType;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            // Hide and show keyboard types
            switch (keyType)
            {
                // A cookie value other than "Windows" or "Mac" matches no case, leaving
                // hdn_Keyboard and both keyboard placeholders as the markup set them.
                case "Windows":
                    hdn_Keyboard.Value = "Windows";
                    ph_windowsKeyboard.Visible = true;
                    ph_MacKeyboard.Visible = false;
                    break;
                case "Mac":
                    hdn_Keyboard.Value = "Mac";
                    ph_MacKeyboard.Visible = true;
                    ph_windowsKeyboard.Visible = false;
                    break;
            }
            // end hide and show keyboard types

            // Balance Shown
            if (Request.Cookies["ZENRETIX_POS_ShowBalance"] != null)
            {
                // Passing the value through Convert.ToBoolean normalizes it, so "true" is stored
                // as "True".
                hdn_Show_Balance.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_ShowBalance"].Value).ToString();
            }
            else
            {
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_ShowBalance");
                myCookie.Value = "false";
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                hdn_Show_Balance.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_ShowBalance"].Value).ToString();
            }

            // Sounds activation
            if (Request.Cookies["ZENRETIX_POS_Sounds"] != null)
            {
                // The flag is kept both in ViewState and in a hidden field for the page.
                Enable_Sounds = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Sounds"].Value);
                hdn_Enable_Cash_Sound.Value = Enable_Sounds.ToString();
            }
            else
            {
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Sounds");
                myCookie.Value = "false";
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                Enable_Sounds = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Sounds"].Value);
                hdn_Enable_Cash_Sound.Value = Enable_Sounds.ToString();
            }

            // Low Balance Sounds activation
            if (Request.Cookies["ZENRETIX_POS_LowBal_Sound"] != null)
            {
                Enable_LowBal_Sounds = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_LowBal_Sound"].Value);
                hdn_Enable_LowBal_Sound.Value = Enable_LowBal_Sounds.ToString();
            }
            else
            {
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_LowBal_Sound");
                // The low balance sound default copies the cash sound hidden field, which the
                // block above has just set.
                myCookie.Value = hdn_Enable_Cash_Sound.Value;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                Enable_LowBal_Sounds = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_LowBal_Sound"].Value);
                hdn_Enable_LowBal_Sound.Value = Enable_LowBal_Sounds.ToString();
            }

            // Low Balance Cut
            if (Request.Cookies["ZENRETIX_POS_LowLimit"] != null)
            {
                // The cut is parsed as a double in the server culture, and LoadStudentInfo
                // compares balances against it.
                Low_Balance_Cut = Convert.ToDouble(Request.Cookies["ZENRETIX_POS_LowLimit"].Value);
                hdn_Low_Balance_Cut.Value = Low_Balance_Cut.ToString();
            }
            else
            {
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_LowLimit");
                myCookie.Value = "0.00";
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                Low_Balance_Cut = Convert.ToDouble(Request.Cookies["ZENRETIX_POS_LowLimit"].Value);
                hdn_Low_Balance_Cut.Value = Low_Balance_Cut.ToString();
            }

            // Lookup Field
            if (Request.Cookies["ZENRETIX_POS_Lookup"] != null)
            {
                // The stored mode is parsed as a short; values outside 0 to 4 reach LoadStudents,
                // which then adds no text filter.
                Lookup_Field = Convert.ToInt16(Request.Cookies["ZENRETIX_POS_Lookup"].Value);
                hdn_Lookup_Field.Value = Lookup_Field.ToString();
            }
            else
            {
                // Default lookup mode 0 searches by name or student ID.
                Lookup_Field = 0;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Lookup");
                myCookie.Value = Lookup_Field.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                hdn_Lookup_Field.Value = Lookup_Field.ToString();
            }

            // Auto Mode Activated or Not
            if (Request.Cookies["ZENRETIX_POS_AutoMode"] != null)
            {
                
                // Auto mode lives only in the checkbox; no server property holds it.
                chk_AutoMode.Checked = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_AutoMode"].Value);
            }
            else
            {
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_AutoMode");
                myCookie.Value = "False";
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                chk_AutoMode.Checked = false;
            }

            // Disable Cash Activated or Not
            if (Request.Cookies["ZENRETIX_POS_Disable_Cash"] != null)
            {
                // Read here once per first load; lbox_select_search_SelectedIndexChanged uses the
                // ViewState value on later postbacks.
                Disable_Cash = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Disable_Cash"].Value);
                hdn_Disable_Cash.Value = Disable_Cash.ToString();
            }
            else
            {
                Disable_Cash = false;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Disable_Cash");
                myCookie.Value = Disable_Cash.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            // Font Size
            string fontSize = "Small";
            if (Request.Cookies["ZENRETIX_POS_Font_Size"] != null)
            {
                fontSize = Request.Cookies["ZENRETIX_POS_Font_Size"].Value;
            }
            else
            {
                fontSize = "Small";
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Font_Size");
                myCookie.Value = fontSize;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            // The font size text from the cookie is placed directly into the inline style, so
            // "Small" gives "font-size:Small" on the name, balance and message labels.
            lbl_student_Name_Display.Attributes.Add("style", "font-size:" + fontSize);
            lbl_Blanace_Value.Attributes.Add("style", "font-size:" + fontSize);
            lbl_pos_display_message.Attributes.Add("style", "font-size:" + fontSize);

            // Show Photo Activated or Not
            if (Request.Cookies["ZENRETIX_POS_Show_Photo"] != null)
            {
                // Must be set before any call to LoadStuPhoto, whose getter would otherwise throw.
                Show_Photos = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Show_Photo"].Value);
            }
            else
            {
                // Photos are shown by default when no cookie exists.
                Show_Photos = true;
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Show_Photo");
                myCookie.Value = Show_Photos.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            // Show Last Student Procesed Activated or Not
            if (Request.Cookies["ZENRETIX_POS_Show_LastStuProc"] != null)
            {
                Show_LastStuProc = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_Show_LastStuProc"].Value);
            }
            else
            {
                // Without a cookie, the listed client numbers default to clearing the screen after
                // each sale; every other client keeps the last student.
                if(Lic_Specs.GetClientNumAsLong() != 3 &&
                    Lic_Specs.GetClientNumAsLong() != 1253 &&
                    Lic_Specs.GetClientNumAsLong() != 1669 &&
                    Lic_Specs.GetClientNumAsLong() != 2696 &&
                    Lic_Specs.GetClientNumAsLong() != 1671 && 
                    Lic_Specs.GetClientNumAsLong() != 2898)
                {
                    Show_LastStuProc = true;
                }
                else
                {
                    Show_LastStuProc = false;
                }
                
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_Show_LastStuProc");
                myCookie.Value = Show_LastStuProc.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            // Second Lunch Default Key Activated or Not
            if (Request.Cookies["ZENRETIX_POS_SecondLunchDefaultkey"] != null)
            {
                hdn_SecondLunchDefaultkey.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_SecondLunchDefaultkey"].Value).ToString();
                
            }
            else
            {
                
                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_SecondLunchDefaultkey");
                // The second lunch default key starts as True.
                myCookie.Value = "True";
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
                hdn_SecondLunchDefaultkey.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_SecondLunchDefaultkey"].Value).ToString();
            }

            // Exact Number Match Active or Not
            if (Request.Cookies["ZENRETIX_POS_ExactNumberMatch"] != null)
            {
                hdn_ExactNumberMatch.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_ExactNumberMatch"].Value).ToString();
            }
            else
            {
                
                // Exact number matching starts off, so the autocomplete compares IDs with LIKE
                // until the setting is changed.
                hdn_ExactNumberMatch.Value = false.ToString();

                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_ExactNumberMatch");
                myCookie.Value = hdn_ExactNumberMatch.Value;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);

            }


            // Allow AltMeal Active or Not
            if (Request.Cookies["ZENRETIX_POS_AllowAltMeals"] != null)
            {
                hdn_IsAllowAltMeals.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_POS_AllowAltMeals"].Value).ToString();

            }
            else
            {

                // Alternative meals are allowed by default.
                hdn_IsAllowAltMeals.Value = true.ToString();

                HttpCookie myCookie = new HttpCookie("ZENRETIX_POS_AllowAltMeals");
                myCookie.Value = hdn_IsAllowAltMeals.Value;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);

            }
        }

        // method to add lunch transaction for current student
        protected void btn_Enter_Click(object sender, EventArgs e)
        {
 
            // load the trasactions table
            string sTable = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");

            // trim delimiter and split transaction line to array
            // add prices  transactionType, Price e.g. 999, 2.60
            string[] strArray = hdn_student_Transactions.Value.TrimEnd('|').Split('|');


            // don't bother with any processing if no values exist
            if (hdn_student_Transactions.Value.TrimEnd('|').Length == 0)
            {
                // hdn_student_Transactions holds entries of the form "type,price" joined by "|",
                // e.g. "201,2.60|203,0.50|". An empty or pipe-only value means nothing was rung
                // up, so the click does nothing.
                return;
            }

            // get the pos actual date combined with the current time
            string trans_start_Date= trans_Date;
            // The timestamp combines the POS date with the server's current time of day, so a POS
            // date other than today keeps that date with the current clock time.
            string trans_start_time = " " + DateTime.Now.ToLongTimeString();
            // Convert.ToDateTime parses the combined text in the server culture. The result is
            // then converted from the district zone to the server's local zone.
            DateTime tranDate = Convert.ToDateTime(trans_start_Date + trans_start_time);

            // convert from the district time zone to local time
            tranDate = TimeZoneInfo.ConvertTime(tranDate,
                                            TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText),
                                            TimeZoneInfo.Local);

            // The converted time is reformatted into the text form used inside the MySQL
            // statements.
            string sTransactionDate = Common_thread_safe.ReformatDateTimeForMySQL(tranDate.ToString());
            // end tranDate

            string sqlString = "";

            // tranNum numbers the statements from 0 and is written into RecordID, so the entries
            // of one sale get 0, 1, 2 in order.
            int tranNum = 0;

            // loop through array adding transactions
            foreach (string s in strArray)
            {
                // trim comma and split
                string[] strArray2 = s.Split(',');
                // Each entry needs a comma; without one strArray2[1] throws and no statement is
                // run.
                string sTransactionType = MySql.Data.MySqlClient.MySqlHelper.EscapeString(strArray2[0].ToString());
                string sPrice = strArray2[1].ToString();


                // add the transactions
                long lPrice;
                // Convert.ToInt64 rounds to the nearest whole cent, which absorbs floating error:
                // 0.29 * 100 is 28.999999999999996 and becomes 29.
                lPrice = Convert.ToInt64((Convert.ToDouble(sPrice) * 100));

                // add the minus symbol, and miscellaenous condition - item is 0
                string lunchST = MySql.Data.MySqlClient.MySqlHelper.EscapeString(hdn_LunchStatus.Value);
                // Lunch status and price group come from the hidden fields set when the student or
                // cash account was loaded.
                string sPriceGroup = MySql.Data.MySqlClient.MySqlHelper.EscapeString(hdn_stuPriceGroupID.Value);

                // Type "0" is stored as a positive amount with lunch status "C". Every other type
                // is stored negated, so "201,2.60" becomes -260.
                if (sTransactionType == "0")
                {
                    // misc item - add
                    lunchST = "C";
                }
                else
                {
                    // non-misc items - remove
                    lPrice = (Convert.ToInt64((Convert.ToDouble(sPrice) * 100)) * -1);
                }
                // ---------

                // set accountType based on FND or Student
                if (!Convert.ToBoolean(hdn_CashRec.Value))
                {
                    // Student sales go to the year's StudentLunchTransactions table keyed by
                    // pStuRefNum, with the loaded student's lunch status and price group.
                    sqlString = sqlString + "INSERT INTO "+ sTable + " (`StuRefNum`, `TransactionDate`, `Amount`, `TransactionType`, `LunchStatus`, "
                                                                        + "`IsBeenDeleted`, `POSLocation`, `IsPOSBeenProcessed`,`PriceGroup`, `RecordID`, `UpdateDate`) "

                                        + "VALUES('" + pStuRefNum + "', '" + sTransactionDate + "', '" + lPrice.ToString() + "', '" + sTransactionType + "', '"
                                        + lunchST + "', "+ "'0', '" + POSUserName + "', '0', '" + sPriceGroup + "', '" + tranNum.ToString() + "', NOW());";
                }
                else
                {
                    // current value of building selected in recipient dropdown
                    string building_num = hdn_CashBuilding.Value.ToString();

                    // Cash sales go to the CashAccounts table of the building in hdn_CashBuilding,
                    // and that value must parse as a short.
                    string sCashTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("CashAccounts", Convert.ToInt16(building_num));

                    // pStuRefNum here is the cash key such as "A|13"; a first part of "A" gives
                    // Adult and anything else Student.
                    string[] strArray3 = pStuRefNum.TrimEnd('|').Split('|');
                    // set default accountType to student
                    var accountType = "";

                    // update accountType if value Adult
                    if (strArray3[0].ToString().Trim().Equals("A"))
                    {
                        accountType = "Adult";
                    }
                    else
                    {
                        accountType = "Student";
                    }

                    // create the query
                    sqlString = sqlString + "INSERT INTO " + sCashTable + " (`AccountType`, `TransactionDate`, `Amount`, `IsUsed`, `TransactionType`, `LunchStatus`, "
                                                                        + "`IsBeenDeleted`, `POSLocation`, `IsPOSBeenProcessed`,`PriceGroup`, `RecordID`, `UpdateDate`) "

                                        + "VALUES('" + accountType + "', '" + sTransactionDate + "', '" + lPrice.ToString() + "', '1', '" + sTransactionType + "', '"
                                        + lunchST + "', " + "'0', '" + POSUserName + "', '0', '" + sPriceGroup + "', '" + tranNum.ToString() + "', NOW());";
                }

                // update the transaction vaiable
                tranNum++;
            }

            // run the insert statements
            DataAccess.RunNonQueryTransaction(sqlString);
            // All INSERT statements were joined into one string and passed in a single call above.
            // The served count is then read again so it includes them.
            var myConnection = new MySqlConnection(DataAccess.ConnectionString());
            lbl_mealsServedValue.Text = Lunch.GetCountOfMealsServed(hdn_MealTime.Value, POSUserName, trans_Date, myConnection).ToString();

            // load a user setting - keep the old student proccessed active?
            if (!Convert.ToBoolean(hdn_CashRec.Value) && Show_LastStuProc == true)
            {
                // keeps the current student, just clears fields
                LoadStudentInfo();
            }
            else
            {
                // clears student stuff
                pStuRefNum = "";
                // With the reference cleared, the photo lookup has no student to find, so the
                // image ends up hidden when photos are on.
                hdn_sturefnum.Value = pStuRefNum;

                // Load Student Photo - full screen mode
                LoadStuPhoto();

                // clear fields
                hdn_LunchStatus.Value = "";
                lbl_actual_student_id.Text = "";
                lbl_student_Name_Display.Text = "";
                lbl_actual_grade.Text = "";
                lbl_Blanace_Value.Text = "";

                hdn_student_Transactions.Value = "";
                lbl_pos_display_message.Text = "";
                // The a la carte list is emptied too, so the next selection has to rebuild it.
                lbl_AlaCarteItems.Items.Clear();
                lbox_student_Transactions.Items.Clear();
            }

        }
        #region ** Autocomplete for Lookup **
        /// <summary>
        /// Static page method that script on the page can call. EnableSession lets the lookups
        /// below read session values such as the SQL year.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<LoadLBox_Search> lbox_ItemsRequested(string searchText, string Lookup_Field, string ExactNumberMatch)
        {

            bool IsExactNumberMatch = false;

            // An empty flag string means no exact matching; any other text must be a valid
            // boolean.
            if(ExactNumberMatch.Length > 0)
            {
                IsExactNumberMatch = Convert.ToBoolean(ExactNumberMatch);
            }

            List<LoadLBox_Search> LoadLBox_SearchList = new List<LoadLBox_Search>();

            // row limit used for autocomplete results
            string limit = "LIMIT ";

             // Autocomplete results use LIMIT 150, which the name queries keep as long as the
             // cleaned search text is not empty.
             limit = limit + 150;

            // get lunch accounts or students

             DataTable rows = new DataTable();
             // creates instance to non static method for table loading
             LunchPOS LunchPOSObj = new LunchPOS();

            // Any typed text searches students. An empty box returns the cash account list, whose
            // StudentID values are the "A|" and "S|" keys.
            if (searchText.Length >= 1)
            {
                // A new page instance exists only so the instance methods can be called from
                // static code; it has no bound controls.
                rows = LunchPOSObj.LoadStudents(limit, Common_thread_safe.StringCleaner(searchText), Convert.ToInt16(Lookup_Field), IsExactNumberMatch);
            }
            else
            {
                rows = LunchPOSObj.LoadCashAccounts();
            }

            // create return list of objects
            for (int i = 0; i < rows.Rows.Count; i++)
            {

                // Only FullName and StudentID are sent back; the other columns of either table are
                // dropped.
                LoadLBox_SearchList.Add(new LoadLBox_Search
                {
                    FullName = rows.Rows[i]["FullName"].ToString(),
                    StudentID = rows.Rows[i]["StudentID"].ToString()
                });

            }

            return LoadLBox_SearchList;
        }

       
        // this is just to create a list of results
        public class LoadLBox_Search
        {
            /// <summary>
            /// Serialized for the client. StudentID carries either a numeric student ID or a cash
            /// key.
            /// </summary>
            public string FullName { get; set; }
            public string StudentID { get; set; }
        }
        #endregion

        // Load Student on selection - auto complete
        protected void lbox_select_search_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedValue = lbox_select_search.SelectedValue;

            // An empty selected value changes nothing, including the pending transactions.
            if (selectedValue != "")
            {
                pStuIDNum = selectedValue;
                // The first character decides the path: "A" or "S" means a cash account from
                // LoadCashAccounts, anything else a numeric student ID.
                string sType = selectedValue.Substring(0, 1);
                
                // cash account or student account
                if (!sType.Equals("A") && !sType.Equals("S"))
                {
                    // student
                    hdn_CashRec.Value = false.ToString(); // its a student
                    // hdn_CashRec is set just before this call because LoadStudentInfo reads it to
                    // decide whether to look up a student ID.
                    LoadStudentInfo(); // load student info

                    // check for school setting - if cash account are disabled
                    if(Disable_Cash == true)
                    {
                        // Cash buttons are disabled only for students, and only when the
                        // Disable_Cash setting is on.
                        btn_mac_Cash.Disabled = true;
                        btn_Cash.Disabled = true;
                    }
                }
                else
                {

                    // cash account or adult
                    // set default building
                    if (Convert.ToInt16(Session["buildingIndex"]) != 0)
                    {
                        ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]) - 1;

                        ddl_buildings.Style.Add("display", "none");
                    }
                    else
                    {
                        ddl_buildings.Style.Add("display", "block");
                    }

                    // Set before LoadCashTransInfo so btn_Enter_Click later writes the sale to the
                    // cash table.
                    hdn_CashRec.Value = true.ToString(); // its cash - used in post back
                    LoadCashTransInfo();  // load cash stuff

                    // Cash accounts always get the cash buttons back, undoing any Disable_Cash
                    // lock left by a previous student.
                    btn_mac_Cash.Disabled = false;
                    btn_Cash.Disabled = false;

                }

                // this needs here - as postback resets each time text is entered into field
                txt_find.Text = "";
                // The search box is cleared and refocused so the next lookup can start at once.
                txt_find.Focus();

                // Any pending items and purchase total from the previous selection are dropped.
                hdn_student_Transactions.Value = "";
                hdn_Purch_Total.Value = "";

            }
        }

        #region ** Control Display Btns **
        // Delete the transactions
        protected void btn_DeleteTransactions_Click(object sender, EventArgs e)
        {
            // Passing true ends the current response right after the redirect.
            Response.Redirect("~/LunchPOS/View_POS_Transactions.aspx", true);
        }
        #endregion

        #region ** AllowedMeals **
        /// <summary>
        /// Reads the per-student POS settings row by pStuRefNum and sets the meal, extra milk and
        /// message fields for the current meal time. Only the first row counts.
        /// </summary>
        protected void LoadAllowedMeals()
        {
            var sTable = "LunchPOSSettings";
            var qsTable = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
            DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT IsBreakfastAllowed , IsLunchAllowed , IsBreakfastMilkAllowed , IsLunchMilkAllowed , MessageToPOS " +
                "FROM " + sTable + " WHERE StuRefNum = " + pStuRefNum + ";");
            if (dt.Rows.Count > 0)
            {
                // Breakfast reads the breakfast flags; any other meal time reads the lunch flags.
                if (hdn_MealTime.Value == "B")
                {
                    hdn_IsExtraMilkAllowed.Value = dt.Rows[0]["IsBreakfastMilkAllowed"].ToString();
                    hdn_IsMealAllowed.Value = dt.Rows[0]["IsBreakfastAllowed"].ToString();
                }
                else
                {
                    hdn_IsMealAllowed.Value = dt.Rows[0]["IsLunchAllowed"].ToString();
                    hdn_IsExtraMilkAllowed.Value = dt.Rows[0]["IsLunchMilkAllowed"].ToString();
                }
                // The message is shown as stored, including an empty value.
                lbl_pos_display_message.Text = dt.Rows[0]["MessageToPOS"].ToString();
            }
            else
            {
                // No settings row means everything is allowed and no message is shown, the same
                // defaults LoadCashTransInfo sets for cash accounts.
                hdn_IsMealAllowed.Value = "1";
                hdn_IsExtraMilkAllowed.Value = "1";
                lbl_pos_display_message.Text = "";
            }
        }
        #endregion

        #region ** South Norvevel **
        protected bool IsSouthNorvevel()
        {
            // Returns true for the districts that use tribal student pricing
            var clientnum = Lic_Specs.GetClientNumAsLong();
            // True only for client 185 and the inclusive range 2640 to 2642; every other client
            // number returns false.
            if ((clientnum == 185) || ((clientnum >= 2640) && (clientnum <= 2642)))
            {
                return true;
            }
            return false;
        }

        protected bool IsStudentTribe()
        {
            var qsTable = SqlTableDefinitions.GetAYearTablename("Students");
            // True when the current student has a Homeroom2 value of 150, 151 or 152 in the
            // current session year's students table.
            var sqlString = "SELECT s.StudentID FROM " + qsTable + " s WHERE s.StuRefNum=" + pStuRefNum + " AND s.Homeroom2 IN (150,151,152);";
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(sqlString);
            return (dt.Rows.Count > 0);
        }

        protected void AdjustPricesIfTribe()
        {
            // 498/98 Special Handling. Student is a Tribal Student. Prices set to # 0.00 #.
            if (South_Norvevel && IsStudentTribe())
            {
                // Must run after BuildMealPrices, which sets these hidden prices. It zeroes the
                // meal, both alternatives and extra milk, while a la carte prices keep their
                // values. LoadStudentInfo calls it only when a price group was found, and the cash
                // path never calls it.
                hdn_MealPrice.Value = "0.00";
                hdn_AltMealPrice1.Value = "0.00";
                hdn_AltMealPrice2.Value = "0.00";
                hdn_ExMilkPrice.Value = "0.00";
            }
        }
        #endregion
    }
}
