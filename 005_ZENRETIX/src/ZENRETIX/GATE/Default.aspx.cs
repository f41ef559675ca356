/*
 * Runs a gate check-in screen: staff search for a person by name or by one of several ID-like
 * fields, pick a match, see their photo, grade and activity eligibility, and press Enter to record
 * a gate transaction row. The search list box calls the static lbox_ItemsRequested page method,
 * which goes through LoadStudents to one of two UNION queries, one scoped to the building and one
 * district-wide. Picking a result posts back to lbox_select_search_SelectedIndexChanged, which
 * stores the StudentID and calls LoadStudentInfo. LoadStudentInfo resolves that ID to a StuRefNum,
 * which LoadStuPhoto and btn_Enter_Click then use. Per-user options come from long-lived cookies
 * read once in GetUserSettings and held in ViewState, with one flag kept in Session, and
 * btn_Enter_Click decides what it stores from the eligibility label text that LoadStudentInfo
 * sets.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using PrireTia;
using System.Web.Services;
using System.Collections.Generic;
using Telerik.Web.UI;
using BririVio;
using TelmeLio;
using GalvoNor;
using MySql.Data.MySqlClient;

namespace ZENRETIX.GATE
{
    public partial class Event_GATE : System.Web.UI.Page
    {
        /// <summary>
        /// Name of the logged-in user, copied from Session on first load and written into each gate
        /// transaction. Keeping it in ViewState carries it with the page across postbacks. It
        /// returns an empty string when nothing has been stored.
        /// </summary>
        public string POSUserName
        {
            get
            {
                var _val = (string)ViewState["POSUserName"];
                if (_val != null) return _val;
                return string.Empty;
            }
            set
            {
                ViewState["POSUserName"] = value;
            }
        }
        /// <summary>
        /// Internal reference number of the student currently shown, stored under the ViewState key
        /// "StuRefNum". The photo query and the inserted transaction row are both keyed on it. An
        /// empty string means no student is loaded.
        /// </summary>
        public string pStuRefNum
        {
            get
            {
                var _val = (string)ViewState["StuRefNum"];
                if (_val != null) return _val;
                return string.Empty;
            }
            set
            {
                ViewState["StuRefNum"] = value;
            }
        }
        /// <summary>
        /// StudentID picked from the search list. LoadStudentInfo reads it to find the student, and
        /// the reload path in btn_Enter_Click reads it again, so it has to survive between
        /// postbacks. It is empty when unset.
        /// </summary>
        public string pStuIDNum
        {
            get
            {
                var _val = (string)ViewState["pStuIDNum"];
                if (_val != null) return _val;
                return string.Empty;
            }
            set
            {
                ViewState["pStuIDNum"] = value;
            }
        }

        /// <summary>
        /// Chooses which column the search matches besides the name: 0 StudentID, 1
        /// MarssAlternateID, 2 Password, 3 LockerNumber, 4 LockerCombination (see LoadStudents).
        /// The getter unboxes directly, so it relies on GetUserSettings having stored a value on
        /// first load.
        /// </summary>
        public Int16 Lookup_Field
        {
            get
            {
                return (Int16)ViewState["Lookup_Field"];
            }
            set
            {
                ViewState["Lookup_Field"] = value;
            }
        }

        /// <summary>
        /// School year taken from the session's schoolSpecsYear on first load. Convert.ToInt16
        /// turns a missing session value into 0. The getter unboxes directly, so it needs that
        /// first-load assignment.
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

        /// <summary>
        /// Kept in Session rather than ViewState, so it is shared by every page in the user's
        /// session. Page_Load sets it to true on each first load. When it is false, the search
        /// queries drop non-member adults (Grade 98).
        /// </summary>
        public bool Include_Inactive_Adults
        {
            get
            {
                return (bool)Session["Include_Inactive_Adults"];
            }
            set
            {
                Session["Include_Inactive_Adults"] = value;
            }
        }

        /// <summary>
        /// Whether photos are shown, read from the Show_Photo cookie with a default of true.
        /// LoadStuPhoto branches on it.
        /// </summary>
        public bool Show_Photos
        {
            get
            {
                return (bool)ViewState["Show_Photos"];
            }
            set
            {
                ViewState["Show_Photos"] = value;
            }
        }

        /// <summary>
        /// When true, pressing Enter reloads the same student after recording the entry. When
        /// false, the display is cleared instead. The default depends on the client number (see
        /// GetUserSettings).
        /// </summary>
        public bool Show_LastStuProc
        {
            get
            {
                return (bool)ViewState["Show_LastStuProc"];
            }
            set
            {
                ViewState["Show_LastStuProc"] = value;
            }
        }
        /// <summary>
        /// Setup runs only on the first GET; postbacks keep their values from ViewState. Order
        /// matters here: the user name check comes before anything reads the session user.
        /// GetUserSettings must also run before anything reads Lookup_Field, Show_Photos or
        /// Show_LastStuProc, whose getters unbox directly.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                Include_Inactive_Adults = true;

                // Response.Redirect with one argument ends the current response, so the ToString
                // below is not reached when the session has lost its user name.
                if (Session["UserName"] == null)
                {
                    HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                }
                POSUserName = Session["UserName"].ToString();

                lbl_PageHeader.Text = "Event GATE";
                lbl_PageHeader.Font.Bold = true;
                lbl_PageHeader.Font.Size = FontUnit.Point(20);

                DateTime dt = Convert.ToDateTime(DateTime.Now);
                // Builds the date label as weekday, comma, full month name, day, comma, four-digit
                // year, using the server clock and culture.
                lbl_todays_date.Text = dt.DayOfWeek.ToString() + ", " + dt.ToString("MMMM") + " " + dt.Day.ToString() + ", " + dt.Year.ToString();

                school_year_as_of_fall = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

                GetUserSettings();

                Int16 numOfZENRETIX_Buildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];

                // Puts into the hidden field the license number of the building at the session's
                // buildingIndex. Convert.ToInt16 treats a missing index as 0.
                hdn_BuildingNumber.Value = Lic_Specs.GetABuildingSpecsByIndex(Convert.ToInt16(this.Session["buildingIndex"])).lic_Number;

                // The student detail controls start hidden. LoadStudentInfo makes them visible
                // once a student is found.
                img_StudentPhoto.Visible = false;
                lbl_student_id.Visible = false;
                ph_IsEligible.Visible = false;
                ph_InEligible.Visible = false;
                lbl_student_NameDsp.Visible = false;
                lbl_grade.Visible = false;
            }
        }
        /// <summary>
        /// Looks up the row for pStuIDNum, fills the detail labels and decides eligibility, using
        /// only the first row if several come back. When no row comes back it clears pStuRefNum and
        /// returns early. In that case labels and visibility are left untouched, so the previous
        /// student's details stay on screen.
        /// </summary>
        protected void LoadStudentInfo()
        {
            string id = this.pStuIDNum;

            DataTable getStudentInfo = LoadStudentInfoByID(id);
            if (getStudentInfo.Rows.Count == 0)
            {
                this.pStuRefNum = "";
                return;
            }

            // The hidden field and pStuRefNum must be set before LoadStuPhoto, which queries by
            // pStuRefNum.
            this.pStuRefNum = getStudentInfo.Rows[0]["StuRefNum"].ToString();
            hdn_sturefnum.Value = this.pStuRefNum;
            LoadStuPhoto();
           
            lbl_actual_student_id.Text = getStudentInfo.Rows[0]["StudentID"].ToString();
            lbl_student_Name_Display.Text = getStudentInfo.Rows[0]["FullName"].ToString();
            // Grade 98 is shown as "Adult", the same mapping the search queries use for their
            // DisplayGrade column.
            if (Convert.ToInt16(getStudentInfo.Rows[0]["Grade"]) != 98)
            {
                lbl_actual_grade.Text = getStudentInfo.Rows[0]["Grade"].ToString();
            }
            else
            {
                lbl_actual_grade.Text = "Adult";
            }
            // Either flag marks the person ineligible. LoadStudentInfoByID selects
            // IsIneligibleActivityParticipation as a literal 0, so with that query the entry flag
            // alone decides which branch runs.
            if( Convert.ToBoolean(getStudentInfo.Rows[0]["IsIneligibleActivityEntry"]) 
                || Convert.ToBoolean(getStudentInfo.Rows[0]["IsIneligibleActivityParticipation"]) )
            {
                ph_IsEligible.Visible = true;
                ph_InEligible.Visible = true;
                // btn_Enter_Click compares this label text exactly, and any text other than
                // "Eligible to Enter" is stored as Eligible = 0.
                lbl_Iseligible.Text = "Ineligible to Enter";
                lbl_Iseligible.Font.Bold = true;
                lbl_Iseligible.Font.Size = FontUnit.Point(20);
                lbl_Iseligible.ForeColor = System.Drawing.Color.Red;

                // Picks the most specific message: first both flags, then entry only, then
                // participation only.
                if (Convert.ToBoolean(getStudentInfo.Rows[0]["IsIneligibleActivityEntry"])
                 && Convert.ToBoolean(getStudentInfo.Rows[0]["IsIneligibleActivityParticipation"]))

                    lbl_ActivityInEligipility.Text = "Ineligible for Activity Entry and Ineligible for Activity Participation";

                else if (Convert.ToBoolean(getStudentInfo.Rows[0]["IsIneligibleActivityEntry"]))

                    lbl_ActivityInEligipility.Text = "Ineligible for Activity Entry";

                else if (Convert.ToBoolean(getStudentInfo.Rows[0]["IsIneligibleActivityParticipation"]))

                    lbl_ActivityInEligipility.Text = "Ineligible for Activity Participation";

                lbl_Activity_Comment.Text = getStudentInfo.Rows[0]["IneligibleActivityComments"].ToString();

            }
            else
            {
                ph_IsEligible.Visible = true;
                ph_InEligible.Visible = false;
                // This string must stay exactly equal to the one btn_Enter_Click tests. Otherwise
                // every entry would be recorded with Eligible = 0.
                lbl_Iseligible.Text = "Eligible to Enter";
                lbl_Iseligible.Font.Bold = true;
                lbl_Iseligible.Font.Size = FontUnit.Point(20);
                lbl_Iseligible.ForeColor = System.Drawing.Color.Green;
            }

            string current_year = System.Web.HttpContext.Current.Session["currentSQLYear"].ToString();

            img_StudentPhoto.Visible = true;
            lbl_student_id.Visible = true;
            lbl_actual_student_id.Visible = true;
            lbl_student_NameDsp.Visible = true;
            lbl_grade.Visible = true;

            // Calls the page script's EnableEnter once the partial postback completes, after a
            // student has loaded.
            ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "EnableEnter", "<script language='javascript'>EnableEnter();</script>", false);

            // Refreshes the main UpdatePanel so the changed labels and visibility reach the
            // browser.
            update_panel_main.Update();
        }

        /// <summary>
        /// Sets the photo for pStuRefNum from the current-year students table. A NULL PhotoFilePath
        /// gets a generated avatar embedded as a base64 PNG data URI; otherwise the stored path
        /// becomes the image URL. Any exception, including an empty result where Rows[0] fails,
        /// hides the image instead of failing the page. up_photo is refreshed in every case.
        /// </summary>
        protected void LoadStuPhoto()
        {
            if (this.Show_Photos)
            {
                string current_year_sql_table = SqlTableDefinitions.GetAYearTablename("Students");
                string getStudentPhoto = "SELECT FirstName, LastName,  PhotoFilePath FROM " + current_year_sql_table + " "
                                       + "WHERE StuRefNum = " + this.pStuRefNum + ";";
                try
                {
                    DataTable getCurrentYearStudentInformation = DataAccess.RunSqlQuerywithDataTable(getStudentPhoto);
                    if(Convert.IsDBNull(getCurrentYearStudentInformation.Rows[0]["PhotoFilePath"]))
                    {
                        string first_name = getCurrentYearStudentInformation.Rows[0]["FirstName"].ToString();
                        string last_name = getCurrentYearStudentInformation.Rows[0]["LastName"].ToString();
                        Random randomizer = new Random();
                        // Picks one of six avatar variants at random on each load, so the same
                        // person can get a different avatar next time.
                        int random_num = randomizer.Next(0,6); // upper bounds is exclusive, so that gives us 0 - 5
                        img_StudentPhoto.ImageUrl = "data:image/png;base64," + Convert.ToBase64String(Graphics_Utilities.Generate_Avatar(first_name, last_name, random_num));                    
                    }
                    else
                    {
                        // The stored value is used unchanged as the image URL, so it must be
                        // something the browser can load.
                        img_StudentPhoto.ImageUrl = getCurrentYearStudentInformation.Rows[0]["PhotoFilePath"].ToString();
                    }
                }
                catch
                {
                    img_StudentPhoto.Visible = false;
                }

            }
            else
            {
                // With photos switched off, the whole photo placeholder is hidden, not just the
                // image.
                ph_photo.Visible = false;
            }

            up_photo.Update();

        }

        /// <summary>
        /// Returns the current-year student joined to StuContactRefOther. Empty input or input that
        /// does not parse as a long becomes "0", so only parseable text reaches the query; for
        /// example "00123" stays as written and "12a" becomes 0. The inner JOIN means a student
        /// with no contact row returns no rows, which LoadStudentInfo treats as not found.
        /// </summary>
        protected DataTable LoadStudentInfoByID(string StudentID)
        {
            string current_year_sql_table = SqlTableDefinitions.GetAYearTablename("Students");
            string current_year_sql_contact_info_table = "StuContactRefOther";

            if (StudentID == "")
            {
                StudentID = "0";
            }
            long numeric_student_id;
            if (!long.TryParse(StudentID, out numeric_student_id))
            {
                StudentID = "0";
            }

            string getCurrentYearStudentInformation = "SELECT s.StudentID "
                                  + ", s.StuRefNum "
                                  + ", CONCAT(s.LastName, ', ', s.FirstName, ' ') AS FullName "
                                  + ", s.LastName "
                                  + ", s.FirstName "
                                  + ", s.Gender "
                                  + ", s.DbBuildingNumber "
                                  + ", s.Grade "
                                  + ", s.AdultPriceGroupID "
                                  + ", s.BuildingNumber "
                                  + ", s.PhotoFilePath "
                                  + ", scro.IsIneligibleActivityEntry "
                                  + ",0 AS IsIneligibleActivityParticipation"
                                  + ", scro.IneligibleActivityComments " 
                                  + " FROM " + current_year_sql_table + " s JOIN " + current_year_sql_contact_info_table + " scro ON s.StuRefNum = scro.StuRefNum "
                                  + " WHERE s.StudentID = " + StudentID + ";";

            DataTable studentInformation = DataAccess.RunSqlQuerywithDataTable(getCurrentYearStudentInformation);

            return studentInformation;
        }

        /// <summary>
        /// Builds two extra WHERE predicates from the search text and passes them to the building
        /// or district query. wildcard_expression wraps the text in % for substring matching;
        /// exact_match_expression uses it bare. Both compare the name string "Last, First Middle*"
        /// plus one column chosen by Lookup_Field. The parameter shadows the property of the same
        /// name, so the page's cookie value is not consulted here. A value outside 0-4 leaves both
        /// predicates empty.
        /// </summary>
        protected DataTable LoadStudents(string limit, string expression, Int16 Lookup_Field, bool IsExactNumberMatch)
        {
            DataTable dt = new DataTable();
            string wildcard_expression = "";
            string exact_match_expression = "";
            // The text is cleaned and escaped before any predicate is built. The raw expression is
            // still passed on below, where only its length is used.
            string filterString = MySqlHelper.EscapeString(GalmeNia.Common_thread_safe.StringCleaner(expression));

            if (Lookup_Field == 0)
            {
                // A numeric entry goes through UInt64 so the ID comparison drops leading zeros:
                // "00042" compares as "42", while the name comparison still uses "00042". Text
                // that does not parse is used unchanged.
                UInt64 alt_id;
                String nice_id;
                if (UInt64.TryParse(filterString, out alt_id))
                {
                    nice_id = alt_id.ToString();
                }
                else
                {
                    nice_id = filterString;
                }

                // With exact number match off, the ID is matched as a substring, so "42" finds 142
                // and 420. With it on, only a StudentID equal to "42" matches, though names still
                // match by substring either way.
                if (!IsExactNumberMatch)
                {
                    wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR s.StudentID LIKE '%" + nice_id + "%') ";
                    exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR s.StudentID LIKE '" + nice_id + "') ";
                }
                else
                {
                    wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR s.StudentID = '" + nice_id + "') ";
                    exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR s.StudentID = '" + nice_id + "') ";
                }
            }
            else if (Lookup_Field == 1)
            {
                // Makes the same exact-or-substring choice for MarssAlternateID, without numeric
                // normalization.
                if (!IsExactNumberMatch)
                {
                    wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR cro.MarssAlternateID LIKE '%" + filterString + "%') ";
                    exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR cro.MarssAlternateID LIKE '" + filterString + "') ";
                }
                else
                {
                    wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR cro.MarssAlternateID = '" + filterString + "') ";
                    exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR cro.MarssAlternateID = '" + filterString + "') ";
                }
            }
            else if (Lookup_Field == 2)
            {
                // The Password, LockerNumber and LockerCombination lookups have no exact-match
                // variant, so the number toggle has no effect for them.
                wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR cro.Password LIKE '%" + filterString + "%') ";
                exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR cro.Password LIKE '" + filterString + "') ";
            }
            else if (Lookup_Field == 3)
            {
                wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR s.LockerNumber LIKE '%" + filterString + "%') ";
                exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR s.LockerNumber LIKE '" + filterString + "') ";
            }
            else if (Lookup_Field == 4)
            {
                wildcard_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '%" + filterString + "%' OR s.LockerCombination LIKE '%" + filterString + "%') ";
                exact_match_expression = "AND (CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') LIKE '" + filterString + "' OR s.LockerCombination LIKE '" + filterString + "') ";
            }

            // District logins search every building. Otherwise the query restricts
            // DbBuildingNumber to the current building.
            if (Lic_Specs.LoggedIntoDistrict()) //if district, load from all buildings
            {
                dt = LoadStudentNamesDistrict(limit, expression, wildcard_expression, exact_match_expression);
            }
            else //  no multi buildings, load from just current one
            {
                dt = LoadStudentNamesBuilding(limit, expression, wildcard_expression, exact_match_expression);
            }
            return dt;
        }

        /// <summary>
        /// Returns rows from the current building whose name or chosen column matches. An
        /// exact-match SELECT with no limit is UNIONed with an ordered, limited wildcard SELECT.
        /// UNION drops duplicate rows, so a person found by both appears once.
        /// </summary>
        protected DataTable LoadStudentNamesBuilding(string limit, string filterString, string wildcard_expression, string exact_match_expression)
        {
            string current_year_sql_table = SqlTableDefinitions.GetAYearTablename("Students");
            string current_year_sql_contact_info_table = "StuContactRefOther";

            // An empty filter replaces the caller's limit: LIMIT 500 when one was given, LIMIT
            // 100000 when none was. For example, the search method passes LIMIT 150, and if
            // cleaning leaves the text empty this becomes LIMIT 500.
            if (filterString.Length == 0 && limit.Length > 0)
            {
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }

            // Members are always included. Non-members are included only when they are adults
            // (Grade 98), and those are dropped as well when Include_Inactive_Adults is false.
            string adult_filter_exp = "AND (IsMember=1 OR Grade=98) ";
            if (!Include_Inactive_Adults)
            {
                adult_filter_exp = "AND (IsMember=1) ";
            }

            // Non-member rows get a trailing '*' on FullName and FullNameID, as in "Lee, Ann
            // (42)*". DisplayGrade uses the same grade 98 to "Adult" mapping as LoadStudentInfo.
            string studentNames = "SELECT CAST(StudentID AS CHAR) AS StudentID, s.StuRefNum, LastName, FirstName, MiddleName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') "
                            + "    END) AS FullName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') "
                            + "    END) AS FullNameID,  "
                            + "IsMember, "
                            + "Grade, "
                            + "(	CASE "
                            + "        WHEN Grade=98 "
                            + "        THEN CAST('Adult' AS CHAR) "
                            + "        ELSE CAST(Grade AS CHAR) "
                            + "     END) AS DisplayGrade "
                            + "FROM " + current_year_sql_table + " s  "
                            + "LEFT JOIN " + current_year_sql_contact_info_table + " cro "
                            + "    ON s.StuRefNum = cro.StuRefNum "
                            + "WHERE LastName <> '' AND FirstName <> '' "
                            +  adult_filter_exp 
                            + "    AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
                            + " "
                            + exact_match_expression
                            + "UNION "
                            + "(SELECT CAST(StudentID AS CHAR) AS StudentID, s.StuRefNum, LastName, FirstName, MiddleName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') "
                            + "    END) AS FullName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') "
                            + "    END) AS FullNameID,  "
                            + "IsMember, "
                            + "Grade, "
                            + "(	CASE "
                            + "        WHEN Grade=98 "
                            + "        THEN CAST('Adult' AS CHAR) "
                            + "        ELSE CAST(Grade AS CHAR) "
                            + "     END) AS DisplayGrade "
                            + "FROM " + current_year_sql_table + " s  "
                            + "LEFT JOIN " + current_year_sql_contact_info_table + " cro "
                            + "    ON s.StuRefNum = cro.StuRefNum "
                            + "WHERE LastName <> '' AND FirstName <> '' "
                            + adult_filter_exp 
                            + "    AND DbBuildingNumber = " + Lic_Specs.CurrentBuildingSpecs().lic_Number
                            + " "
                            + wildcard_expression
                            + "ORDER BY REPLACE(LastName,'''','') ASC, FirstName ASC, MiddleName ASC "
                            + limit + ");";

            // ORDER BY and LIMIT sit inside the parenthesized second SELECT, so they sort and cap
            // only the wildcard branch. REPLACE strips apostrophes for sorting, so O'Brien sorts
            // as OBrien.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(studentNames);
            return dt;
        }

        /// <summary>
        /// Runs the same query as LoadStudentNamesBuilding without the DbBuildingNumber condition,
        /// so matches come from all buildings. The limit defaults and the adult filter work the
        /// same way, and the two query texts are otherwise identical.
        /// </summary>
        protected DataTable LoadStudentNamesDistrict(string limit, string filterString, string wildcard_expression, string exact_match_expression)
        {
            string current_year_sql_table = SqlTableDefinitions.GetAYearTablename("Students");
            string current_year_sql_contact_info_table = "StuContactRefOther";

            if (filterString.Length == 0 && limit.Length > 0)
            {
                limit = "LIMIT 500";
            }
            else if (filterString.Length == 0 && limit.Length == 0)
            {
                limit = "LIMIT 100000";
            }
            string adult_filter_exp = "AND (IsMember=1 OR Grade=98) ";
            if (!Include_Inactive_Adults)
            {
                adult_filter_exp = "AND (IsMember=1) ";
            }

            string studentNames = "SELECT CAST(StudentID AS CHAR) AS StudentID, s.StuRefNum, LastName, FirstName, MiddleName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') "
                            + "    END) AS FullName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') "
                            + "    END) AS FullNameID,  "
                            + "IsMember, "
                            + "Grade, "
                            + "(	CASE "
                            + "        WHEN Grade=98 "
                            + "        THEN CAST('Adult' AS CHAR) "
                            + "        ELSE CAST(Grade AS CHAR) "
                            + "     END) AS DisplayGrade "
                            + "FROM " + current_year_sql_table + " s  "
                            + "LEFT JOIN " + current_year_sql_contact_info_table + " cro "
                            + "    ON s.StuRefNum = cro.StuRefNum "
                            + "WHERE LastName <> '' AND FirstName <> '' "
                            + adult_filter_exp
                            + exact_match_expression
                            + "UNION "
                            + "(SELECT CAST(StudentID AS CHAR) AS StudentID, s.StuRefNum, LastName, FirstName, MiddleName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, '')) "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), '*') "
                            + "    END) AS FullName, "
                            + "(	CASE "
                            + "        WHEN IsMember = 1  "
                            + "        THEN CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')') "
                            + "        ELSE CONCAT(LastName, ', ', FirstName, ' ', IFNULL(MiddleName, ''), ' (', CAST(StudentID AS CHAR), ')*') "
                            + "    END) AS FullNameID,  "
                            + "IsMember, "
                            + "Grade, "
                            + "(	CASE "
                            + "        WHEN Grade=98 "
                            + "        THEN CAST('Adult' AS CHAR) "
                            + "        ELSE CAST(Grade AS CHAR) "
                            + "     END) AS DisplayGrade "
                            + "FROM " + current_year_sql_table + " s  "
                            + "LEFT JOIN " + current_year_sql_contact_info_table + " cro "
                            + "    ON s.StuRefNum = cro.StuRefNum "
                            + "WHERE LastName <> '' AND FirstName <> '' "
                            + adult_filter_exp
                            + wildcard_expression
                            + "ORDER BY REPLACE(LastName,'''','') ASC, FirstName ASC, MiddleName ASC "
                            + limit + ");";

            // The rows include StuRefNum and grade columns, but the search method forwards only
            // FullName and StudentID.
            DataTable dt = DataAccess.RunSqlQuerywithDataTable(studentNames);

            return dt;
        }
        /// <summary>
        /// Reads each per-user option from its cookie. A missing cookie gets a default, which is
        /// applied and also written back as a cookie that expires in one year, so later visits
        /// reuse it. The values go into ViewState properties and hidden fields for the page script.
        /// This must run on first load, before any getter that unboxes Lookup_Field, Show_Photos or
        /// Show_LastStuProc.
        /// </summary>
        protected void GetUserSettings()
        {
            // Keyboard
            string Keyboard = "";
            if (Request.Cookies["ZENRETIX_Event_GATE_KeyBoard"] != null)
            {
                Keyboard = Request.Cookies["ZENRETIX_Event_GATE_KeyBoard"].Value;
            }
            else
            {
                // With no cookie, a user agent containing "Mac" picks the Mac keypad. Anything
                // else, Windows included, gets the Windows keypad.
                string userAgent = Request.UserAgent;
                if (userAgent.Contains("Mac"))
                    Keyboard = "Mac";
                else if (userAgent.Contains("Windows"))
                    Keyboard = "Windows";
                else
                    Keyboard = "Windows";

                HttpCookie myCookie = new HttpCookie("ZENRETIX_Event_GATE_KeyBoard");
                myCookie.Value = Keyboard.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);

            }

            // A cookie value other than "Windows" or "Mac" matches no case. Then neither the
            // placeholders nor hdn_Keyboard are changed, and both keypads keep their markup
            // visibility.
            switch (Keyboard)
            {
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

            // Lookup field
            if (Request.Cookies["ZENRETIX_Event_GATE_Lookup"] != null)
            {
                // Convert.ToInt16 accepts any numeric cookie text. The number is mirrored into
                // hdn_Lookup_Field as text.
                this.Lookup_Field = Convert.ToInt16(Request.Cookies["ZENRETIX_Event_GATE_Lookup"].Value);
                this.hdn_Lookup_Field.Value = this.Lookup_Field.ToString();
            }
            else
            {
                this.Lookup_Field = 0;

                HttpCookie myCookie = new HttpCookie("ZENRETIX_Event_GATE_Lookup");
                myCookie.Value = this.Lookup_Field.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);

                this.hdn_Lookup_Field.Value = this.Lookup_Field.ToString();
            }

            // Font Size
            string Font_Size = "Small";
            if (Request.Cookies["ZENRETIX_Event_GATE_Font_Size"] != null)
            {
                Font_Size = Request.Cookies["ZENRETIX_Event_GATE_Font_Size"].Value;
            }
            else
            {
                Font_Size = "Small";

                HttpCookie myCookie = new HttpCookie("ZENRETIX_Event_GATE_Font_Size");
                myCookie.Value = Font_Size.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            // The cookie text goes straight into an inline font-size style, so it must be a CSS
            // size such as Small.
            lbl_actual_student_id.Attributes.Add("style", "font-size:" + Font_Size);
            lbl_student_Name_Display.Attributes.Add("style", "font-size:" + Font_Size);
            lbl_actual_grade.Attributes.Add("style", "font-size:" + Font_Size);

            if (Request.Cookies["ZENRETIX_Event_GATE_Show_Photo"] != null)
            {
                // Convert.ToBoolean accepts "True" or "False" in any case, which matches what
                // bool.ToString writes into the default cookie.
                this.Show_Photos = Convert.ToBoolean(Request.Cookies["ZENRETIX_Event_GATE_Show_Photo"].Value);
            }
            else
            {
                this.Show_Photos = true;

                HttpCookie myCookie = new HttpCookie("ZENRETIX_Event_GATE_Show_Photo");
                myCookie.Value = this.Show_Photos.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            if (Request.Cookies["ZENRETIX_Event_GATE_Show_LastStuProc"] != null)
            {
                this.Show_LastStuProc = Convert.ToBoolean(Request.Cookies["ZENRETIX_Event_GATE_Show_LastStuProc"].Value);
            }
            else
            {
                // With no cookie, a fixed set of six client numbers defaults to not keeping the
                // last student, and every other client defaults to keeping it.
                if (Lic_Specs.GetClientNumAsLong() != 3
                    && Lic_Specs.GetClientNumAsLong() != 1253
                    && Lic_Specs.GetClientNumAsLong() != 1669
                    && Lic_Specs.GetClientNumAsLong() != 2696
                    && Lic_Specs.GetClientNumAsLong() != 1671
                    && Lic_Specs.GetClientNumAsLong() != 2898)
                {
                    this.Show_LastStuProc = true;
                }
                else
                {
                    this.Show_LastStuProc = false;
                }
                HttpCookie myCookie = new HttpCookie("ZENRETIX_Event_GATE_Show_LastStuProc");
                myCookie.Value = this.Show_LastStuProc.ToString();
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }

            if (Request.Cookies["ZENRETIX_Event_GATE_ExactNumberMatch"] != null)
            {
                // Passing the cookie through Convert.ToBoolean normalizes it to "True" or "False"
                // before it reaches the hidden field. Non-boolean text throws here.
                this.hdn_ExactNumberMatch.Value = Convert.ToBoolean(Request.Cookies["ZENRETIX_Event_GATE_ExactNumberMatch"].Value).ToString();
            }
            else
            {
                this.hdn_ExactNumberMatch.Value = false.ToString();

                HttpCookie myCookie = new HttpCookie("ZENRETIX_Event_GATE_ExactNumberMatch");
                myCookie.Value = this.hdn_ExactNumberMatch.Value;
                myCookie.Expires = DateTime.Now.AddYears(1);
                Response.SetCookie(myCookie);
            }
        }

        /// <summary>
        /// Records one gate transaction for pStuRefNum in the current-year StudentGATEtransactions
        /// table, then reloads or clears the display. Eligibility comes from the label text set by
        /// LoadStudentInfo rather than a new query, so the stored value reflects what was on
        /// screen.
        /// </summary>
        protected void btn_Enter_Click(object sender, EventArgs e)
        {
            string current_year_sql_table = SqlTableDefinitions.GetAYearTablename("StudentGATEtransactions");
            // The current time in long time format, with a leading space, is reformatted for MySQL
            // by a helper. UpdateDate is set separately from the database server's NOW().
            string row1 = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(" " + DateTime.Now.ToLongTimeString());
            Int16 Eligible =0 ;
            string IsEligible = lbl_Iseligible.Text;
            // Only the exact eligible text yields 1. Ineligible text and an empty label after a
            // clear both yield 0.
            if(IsEligible=="Eligible to Enter")
            {
                Eligible = 1;
            }

            string sqlInsert = "";
            int comm_count = 0;

            //then store the participant 
            sqlInsert += "INSERT INTO "+ current_year_sql_table + " (`StuRefNum`, `Date` , `IsBeenDeleted`, `Eligible`, `GateUSER`, `UpdateDate`) "
                         +"VALUES('" + MySqlHelper.EscapeString(this.pStuRefNum) + "', '" + row1 + "', '0'," 
                         + Eligible.ToString() + ",'"  + MySqlHelper.EscapeString(this.POSUserName) + "', NOW());";
            comm_count++;
            
            // The single INSERT goes through the transaction helper, and the display changes below
            // run only if that call returns normally.
            DataAccess.RunNonQueryTransaction(sqlInsert);
            if (Show_LastStuProc)
            {
                // pStuIDNum is unchanged, so this reloads the same person. DisableEnter is
                // registered after LoadStudentInfo's EnableEnter, so the button ends up disabled
                // until a new selection runs LoadStudentInfo again.
                LoadStudentInfo();
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "DisableEnter", "<script language='javascript'>DisableEnter();</script>", false);
            }
            else
            {
                // Clears the current student. pStuIDNum keeps the old ID, but only LoadStudentInfo
                // reads it. LoadStuPhoto then runs with an empty reference, and any failure in its
                // query lands in its catch, which hides the image.
                this.pStuRefNum = "";
                hdn_sturefnum.Value = this.pStuRefNum;
                LoadStuPhoto();               
                lbl_actual_student_id.Text = "";
                lbl_student_Name_Display.Text = "";
                lbl_actual_grade.Text = "";
                lbl_Iseligible.Text = "";
                lbl_ActivityInEligipility.Text="";
                lbl_Activity_Comment.Text = "";
            }
        }

        /// <summary>
        /// The shape of each search result returned by lbox_ItemsRequested. The page method
        /// serializes the list as JSON using these two property names.
        /// </summary>
        public class LoadLBox_Search
        {
            public string FullName { get; set; }
            public string StudentID { get; set; }
        }
     
        /// <summary>
        /// Static page method the search list box calls, with EnableSession making
        /// HttpContext.Current.Session available during the call. It creates an Event_GATE instance
        /// only to reach the instance query methods. That instance never runs Page_Load, and this
        /// path reads none of the ViewState-backed properties. An empty searchText returns an empty
        /// list without querying.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static List<LoadLBox_Search> lbox_ItemsRequested(string searchText, string Lookup_Field
                                                                , string ExactNumberMatch)
        {

            bool IsExactNumberMatch = false;
            // An empty flag means false. Any other text must parse as a boolean or the call
            // throws.
            if (ExactNumberMatch.Length > 0)
            {
                IsExactNumberMatch = Convert.ToBoolean(ExactNumberMatch);
            }
            List<LoadLBox_Search> rtnLookUp = new List<LoadLBox_Search>();

            // Caps the wildcard branch at 150 rows; exact matches are added on top without a cap.
            string limit = "LIMIT ";
            Int16 ROWS_LIMIT = 150;
            limit += ROWS_LIMIT.ToString();
            DataTable getStudentNames = new DataTable();
            Event_GATE Findstudent = new Event_GATE();

            if (searchText.Length >= 1)
            {
                // Lookup_Field arrives as text and must parse as Int16.
                getStudentNames = Findstudent.LoadStudents(limit, GalmeNia.Common_thread_safe.StringCleaner(searchText), Convert.ToInt16(Lookup_Field), IsExactNumberMatch);
            }

            foreach (DataRow dr in getStudentNames.Rows)
            {
                rtnLookUp.Add(new LoadLBox_Search { FullName = dr["FullName"].ToString(), StudentID = dr["StudentID"].ToString() });
            }

            return rtnLookUp;
        }

        /// <summary>
        /// Runs when a row is picked; SelectedValue is the StudentID from the search result. It
        /// stores the ID in ViewState for later Enter clicks, loads the student, then empties and
        /// refocuses the search box for the next lookup. An empty selection does nothing.
        /// </summary>
        protected void lbox_select_search_SelectedIndexChanged(object sender, EventArgs e)
        {
            string StuIDNum = this.lbox_select_search.SelectedValue;
            if (StuIDNum != "")
            {
                pStuIDNum = StuIDNum;

                LoadStudentInfo();

                txt_find.Text = "";
                txt_find.Focus();
            }
        }

    }
}
