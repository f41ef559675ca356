/*
 * Loads the dropdowns and form fields of a student data control. It also applies the current
 * user's read-only rules to the control tree and copies five privilege flags into fields. Bus
 * details are built into a fixed three-row table, dt_BusInfoTable, with one row per location type.
 * Contacts are built into dt_ContactTable, whose gaps and free slots are filled with "Empty
 * Contact n" rows until it holds at least ten. Both tables are also handed to SessionBusInfoTable
 * and SessionContactTable. LoadBusInfo reads dt_BusInfoTable, so LoadStudentBusInfo must have
 * filled it and bound ddl_location_type first.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JMCDB;
using TelmeLio;
using ZENRETIXFeeTransactions;
using SelroTro;
using NorleTro;
using ZENRETIXWeb;
using System.Net.Mail;
using Telerik.Web.UI;
using AjaxControlToolkit;



public partial class controls_student_data_mn : System.Web.UI.UserControl
{
    /// <summary>
    /// When GetCurrentUserPriv(8) is false, the control turns read-only. Write buttons are hidden,
    /// and a few controls stay enabled. Every other top-level WebControl in update_panel_students
    /// is disabled, and so are the WebControls nested under the tab container. The five privilege
    /// flags at the end are copied for every user, read-only or not.
    /// </summary>
    protected void LoadUserPrivs()
    {
        if (!CurrentUserSettings.GetCurrentUserPriv(8))
        {
            lbl_Read_Only.Visible = true;
            foreach (Control c in update_panel_students.ContentTemplateContainer.Controls)
            {
                if (c is WebControl)
                {
                    // The contact panel is kept enabled by the else-if below, so only its four
                    // editing buttons inside update_panel_contact are hidden here.
                    if (c.ID.ToString() == "panel_contact")
                    {
                        foreach (Control sub in update_panel_contact.ContentTemplateContainer.Controls)
                        {
                            if (sub is WebControl)
                            {
                                if (sub.ID.ToString() == "btn_contact_copy" || sub.ID.ToString() == "btn_contact_change" || sub.ID.ToString() == "btn_contact_clear" || sub.ID.ToString() == "btn_contact_edit")
                                {
                                    (sub as WebControl).Visible = false;
                                }
                            }
                        }
                    }


                    // Buttons that would create or save data are hidden, not just disabled, so
                    // they do not render at all.
                    if (c.ID.ToString() == "btn_new_student" || c.ID.ToString() == "btn_save" || c.ID.ToString() == "btn_save_top" || c.ID.ToString() == "btn_sturefnum")
                    {
                        (c as WebControl).Visible = false;
                    }
                    else if (c.ID.ToString() == "btn_print" || c.ID.ToString() == "panel_contact" || c.ID.ToString() == "img_redcross" || c.ID.ToString() == "img_redcross2")
                    {
                        (c as WebControl).Enabled = true;
                    }
                    else
                    {
                        (c as WebControl).Enabled = false;
                    }


                    if (c.ID.ToString() == "tab_container1")
                    {
                        TabContainer t = (TabContainer)c;
                        t.Enabled = true;
                        foreach (Object item in t.Controls)
                        {
                            if (item is TabPanel)
                            {
                                foreach (Object obj in (item as TabPanel).Controls)
                                {
                                    if (obj is Control)
                                    {
                                        // This reaches only two levels under each TabPanel: the
                                        // panel's child controls and their children. WebControls
                                        // nested deeper than that are not changed by this loop.
                                        foreach (Object w in (obj as Control).Controls)
                                        {
                                            if (w is WebControl)
                                            {
                                                (w as WebControl).Enabled = false;

                                                // ddl_location_type is re-enabled after the blanket
                                                // disable, so a read-only user can still switch
                                                // which bus location LoadBusInfo shows.
                                                if (w is DropDownList && (w as DropDownList).ID == "ddl_location_type")
                                                {
                                                    (w as DropDownList).Enabled = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The kindergarten group list is disabled directly here in read-only mode, apart from
            // the control-tree walk above.
            ddl_kindergarten_group.Enabled = false;
        }

        // Each flag makes its own GetCurrentUserSettings call, and all five run whether or not the
        // read-only branch above was taken.
        StuGenData_Privs = CurrentUserSettings.GetCurrentUserSettings().StuGenDataPriv;
        passwords_Privs = CurrentUserSettings.GetCurrentUserSettings().PasswordsPriv;
        stateRpt_Privs = CurrentUserSettings.GetCurrentUserSettings().StateRptPriv;
        discipline_Privs = CurrentUserSettings.GetCurrentUserSettings().DisciplinePriv;
        sensitive_Privs = CurrentUserSettings.GetCurrentUserSettings().SensitivePriv;
    }

    /// <summary>
    /// Binds ddl_price_group to the pricing groups from Lunch, posting PricingGroupID and showing
    /// GroupDescription.
    /// </summary>
    protected void LoadPricingGroups()
    {
        DataTable dt_pricing_groups = Lunch.LoadPricingGroups();

        ddl_price_group.DataValueField = "PricingGroupID";
        ddl_price_group.DataTextField = "GroupDescription";
        ddl_price_group.DataSource = dt_pricing_groups;
        ddl_price_group.DataBind();
    }

    /// <summary>
    /// Chooses district-wide or building-only grades by Lic_Specs.LoggedIntoDistrict(), binds them,
    /// then adds filter entries. Example: with 5 grades bound, "All Active", "All Inactive" and
    /// "All" take indexes 0 to 2, the grades move to 3 to 7, and "Adults" is added at index 8 when
    /// any adult grade rows exist.
    /// </summary>
    protected void LoadGrades()
    {
        DataTable dt_grades;
        DataTable dt_Adults;

        Boolean pOrderbyname = true;

        if (Lic_Specs.LoggedIntoDistrict())
        {
            dt_grades = Student.LoadGradesAllDistrict(pOrderbyname);
            dt_Adults = Student.LoadAdultGradeDistrict();
        }
        else
        {
            dt_grades = Student.LoadGradesAllBuilding(pOrderbyname);
            dt_Adults = Student.LoadAdultGradeBuilding();

        }

        ddl_grades.DataTextField = "Grade";
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dt_grades;
        ddl_grades.DataBind();

        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        // The count is read after the three inserts, so "Adults" always lands after the last bound
        // grade.
        int i = ddl_grades.Items.Count;

        if (dt_Adults.Rows.Count > 0)
        {
            ddl_grades.Items.Insert(i, "Adults");
        }
    }

    /// <summary>
    /// Fills both ddl_MSG_Lang and its popup copy ddl_MSG_Langc from the same language query. Each
    /// posts TwilioLangCode and shows LanguageName, sorted by name.
    /// </summary>
    protected void LoadMessageCenterLangs()
    {

        string tableName = "static_message_center_languages";
        DataTable dt_languages = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT TwilioLangCode , LanguageName FROM " + tableName + " ORDER BY `LanguageName`;"
        );

        ddl_MSG_Lang.DataValueField = "TwilioLangCode";
        ddl_MSG_Lang.DataTextField = "LanguageName";
        ddl_MSG_Lang.DataSource = dt_languages;
        ddl_MSG_Lang.DataBind();

        //Schweet popup copy of dropdown
        ddl_MSG_Langc.DataValueField = "TwilioLangCode";
        ddl_MSG_Langc.DataTextField = "LanguageName";

        ddl_MSG_Langc.DataSource = dt_languages;
        ddl_MSG_Langc.DataBind();
    }

    protected void LoadStudentGradeLevels()
    {
        DataTable dt_grade_levels = Student.LoadGradeLevels();

        ddl_student_grade.DataTextField = "GradeLevelDescription";
        ddl_student_grade.DataValueField = "GradeLevel";
        ddl_student_grade.DataSource = dt_grade_levels;
        ddl_student_grade.DataBind();
    }

    /// <summary>
    /// Builds dt_BusInfoTable with exactly three rows, for LocationType 0, 1 and 2. Each row
    /// combines the type description with the student's saved details for that type, or nulls when
    /// none exist. The table is then handed to SessionBusInfoTable and bound to ddl_location_type.
    /// Each row starts with IsDirty false.
    /// </summary>
    protected void LoadStudentBusInfo()
    {
        string busInfoTable = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string needsLocationTable = "static_buslocationtypes";

        long stuRefNum;
        // If pStuRefNum does not parse, stuRefNum stays 0 and the query filters on StuRefNum = 0.
        long.TryParse(pStuRefNum, out stuRefNum);

        DataTable dt_busInfo = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT bus.StuRefNum , bus.LocationType , bus.Description , bus.RouteBusNumber , bus.RouteBusDriver , bus.ShuttleBus , bus.ShuttleBusDriver , bus.AuthorizedBy , bus.DateAuthorized , bus.RouteBusPickupTimeAM , bus.RouteBusPickupLocationAM , bus.RouteBusPickupTimePM , bus.RouteBusPickupLocationPM , bus.HardSurfacePickupTimeAM , bus.HardSurfacePickupLocationAM , bus.HardSurfacePickupTimePM , bus.HardSurfacePickupLocationPM , bus.BusNote , DATE_FORMAT(bus.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate " +
            "FROM " + busInfoTable + " bus  LEFT JOIN " + needsLocationTable + " blt " +
            " ON bus.LocationType = blt.LocationType " +
            "WHERE StuRefNum = " + stuRefNum + ";"
        );

        // The loop below reads rows 0 to 2 of this result by position, so the location types table
        // must return at least three rows or the indexer throws.
        DataTable dt_Types = DataAccess.RunSqlQuerywithDataTable
        (
            "SELECT LocationType , LocationDescription FROM " + needsLocationTable + ";"
        );

        // Clear removes the old rows but keeps the columns, so a reload does not stack a second
        // set of three rows.
        dt_BusInfoTable.Clear();

        for (int i = 0; i < 3; i++)
        {
            DataRow btRow = dt_BusInfoTable.NewRow();
            btRow["StuRefNum"] = pStuRefNum;
            btRow["LocationType"] = i;
            // The description comes from the i-th returned type row by position, not by matching
            // its LocationType value against i.
            btRow["LocationDescription"] = dt_Types.Rows[i]["LocationDescription"];
            btRow["IsDirty"] = false;

            string selectSQL = "LocationType = " + i.ToString();
            // If the student has more than one saved row for the same location type, only the
            // first match is copied.
            DataRow[] foundRow = dt_busInfo.Select(selectSQL);
            if (foundRow.Length > 0)
            {
                btRow["Description"] = foundRow[0]["Description"];
                btRow["RouteBusNumber"] = foundRow[0]["RouteBusNumber"];
                btRow["RouteBusDriver"] = foundRow[0]["RouteBusDriver"];
                btRow["ShuttleBus"] = foundRow[0]["ShuttleBus"];
                btRow["ShuttleBusDriver"] = foundRow[0]["ShuttleBusDriver"];
                btRow["AuthorizedBy"] = foundRow[0]["AuthorizedBy"];
                btRow["DateAuthorized"] = foundRow[0]["DateAuthorized"];
                btRow["RouteBusPickupTimeAM"] = foundRow[0]["RouteBusPickupTimeAM"];
                btRow["RouteBusPickupLocationAM"] = foundRow[0]["RouteBusPickupLocationAM"];
                btRow["RouteBusPickupTimePM"] = foundRow[0]["RouteBusPickupTimePM"];
                btRow["RouteBusPickupLocationPM"] = foundRow[0]["RouteBusPickupLocationPM"];
                btRow["HardSurfacePickupTimeAM"] = foundRow[0]["HardSurfacePickupTimeAM"];
                btRow["HardSurfacePickupLocationAM"] = foundRow[0]["HardSurfacePickupLocationAM"];
                btRow["HardSurfacePickupTimePM"] = foundRow[0]["HardSurfacePickupTimePM"];
                btRow["HardSurfacePickupLocationPM"] = foundRow[0]["HardSurfacePickupLocationPM"];
                btRow["BusNote"] = foundRow[0]["BusNote"];
            }
            else
            {
                // No saved details exist for this location type, so the row keeps its type and
                // description but no bus details.
                btRow["Description"] = null;
                btRow["RouteBusNumber"] = null;
                btRow["RouteBusDriver"] = null;
                btRow["ShuttleBus"] = null;
                btRow["ShuttleBusDriver"] = null;
                btRow["AuthorizedBy"] = null;
                btRow["DateAuthorized"] = null;
                btRow["RouteBusPickupTimeAM"] = null;
                btRow["RouteBusPickupLocationAM"] = null;
                btRow["RouteBusPickupTimePM"] = null;
                btRow["RouteBusPickupLocationPM"] = null;
                btRow["HardSurfacePickupTimeAM"] = null;
                btRow["HardSurfacePickupLocationAM"] = null;
                btRow["HardSurfacePickupTimePM"] = null;
                btRow["HardSurfacePickupLocationPM"] = null;
                btRow["BusNote"] = null;
            }

            dt_BusInfoTable.Rows.Add(btRow);
        }
        // The same dt_BusInfoTable that LoadBusInfo later filters is also assigned to
        // SessionBusInfoTable before the dropdown is bound.
        SessionBusInfoTable = dt_BusInfoTable;

        ddl_location_type.DataValueField = "LocationType";
        ddl_location_type.DataTextField = "LocationDescription";
        ddl_location_type.DataSource = dt_BusInfoTable;
        ddl_location_type.DataBind();
    }

    /// <summary>
    /// Loads the student's contacts into dt_ContactTable and labels them for ddl_contact. It then
    /// inserts placeholder rows so FamilyNumbers run 1, 2, 3 and so on without gaps, and pads the
    /// list to ten slots. Finally it binds ddl_contact and refreshes update_panel_contact.
    /// </summary>
    protected void LoadStudentContacts()
    {
        string sqlstr;

        long stuRefNum;
        long.TryParse(pStuRefNum, out stuRefNum);

        // The two queries are identical except that, when Lic_Fees() returns false, contacts with
        // RecordType 8 or 9 are left out. Both sort by FamilyNumber, and the gap filling below
        // relies on that order.
        if (!Lic_Specs.Lic_Fees())
        {
            sqlstr =
            "SELECT scr.StuRefNum , scr.FamilyNumber , scr.FamRefNum , scr.IsUsed , scr.IsIncludeInReports , scr.IsIncludeInMailings , scr.HasLunchAccess , scr.HasFeesAccess , scr.RecordType , scr.Description , CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber , (CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , c.FirstName , c.LastName , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, c.Address , c.Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, c.Email , c.UserName , c.ParentPassword , scr.UpdateDate " +
            "FROM " + student_contact_ref_table_name + " scr JOIN " + contacts_table_name + " c " +
            "ON c.FamRefNum = scr.FamRefNum " +
            "JOIN " + static_contact_types_table_name + " x " +
            "ON scr.RecordType = x.ContactType " +
            "WHERE scr.StuRefNum = " + stuRefNum + " AND scr.RecordType NOT IN (8, 9) ORDER BY scr.FamilyNumber;";
        }
        else
        {
            sqlstr =
            "SELECT scr.StuRefNum , scr.FamilyNumber , scr.FamRefNum , scr.IsUsed , scr.IsIncludeInReports , scr.IsIncludeInMailings , scr.HasLunchAccess , scr.HasFeesAccess , scr.RecordType , scr.Description , CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber , (CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , c.FirstName , c.LastName , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, c.Address , c.Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, c.Email , c.UserName , c.ParentPassword , scr.UpdateDate " +
            "FROM " + student_contact_ref_table_name + " scr JOIN " + contacts_table_name + " c " +
            "ON c.FamRefNum = scr.FamRefNum " +
            "JOIN " + static_contact_types_table_name + " x " +
            "ON scr.RecordType = x.ContactType " +
            "WHERE scr.StuRefNum = " + stuRefNum + " ORDER BY scr.FamilyNumber;";
        }
        DataTable dt_contacts = DataAccess.RunSqlQuerywithDataTable(sqlstr);

        dt_ContactTable.Clear();

        if (dt_contacts.Rows.Count > 0)
        {
            // count the number of primary contacts currently in the session contacts table. we'll use this
            // number to include primary contact numbers in thier on the drop down list. i.e. Primary 1, Primary 2 etc...""
            string expr = "RecordType = 1";
            // numRows counts RecordType 1 rows, and j numbers them in FamilyNumber order. Example:
            // three such rows become "Primary (1/3)", "Primary (2/3)" and "Primary (3/3)", each
            // followed by " - Description" when a description exists. With only one, the plain
            // FullDescription from the query is used instead.
            int numRows = dt_contacts.Select(expr).Length;
            int j = 1;

            for (int i = 0; i < dt_contacts.Rows.Count; i++)
            {
                DataRow row = dt_ContactTable.NewRow();

                row["StuRefNum"] = dt_contacts.Rows[i]["StuRefNum"];
                row["FamilyNumber"] = dt_contacts.Rows[i]["FamilyNumber"];
                row["FamRefNum"] = dt_contacts.Rows[i]["FamRefNum"];
                row["IsUsed"] = dt_contacts.Rows[i]["IsUsed"];
                row["IsIncludeInReports"] = dt_contacts.Rows[i]["IsIncludeInReports"];
                row["IsIncludeInMailings"] = dt_contacts.Rows[i]["IsIncludeInMailings"];
                row["HasLunchAccess"] = dt_contacts.Rows[i]["HasLunchAccess"];
                row["HasFeesAccess"] = dt_contacts.Rows[i]["HasFeesAccess"];

                row["RecordType"] = dt_contacts.Rows[i]["RecordType"];
                if (Convert.ToInt16(row["RecordType"]) == 1 && numRows > 1)
                {
                    row["RecordTypeDescription"] = "Primary (" + j + "/" + numRows + ")";

                    if (!string.IsNullOrEmpty(dt_contacts.Rows[i]["Description"].ToString()))
                    {
                        row["RecordTypeDescription"] += " - " + dt_contacts.Rows[i]["Description"].ToString();
                    }

                    j++;
                }
                else
                {
                    row["RecordTypeDescription"] = dt_contacts.Rows[i]["FullDescription"];
                }

                // The dropdown value combines RecordType and FamilyNumber, such as "1x2".
                // Placeholder rows use "0x" plus their number, so every slot has its own value.
                row["RecordTypePlusFamilyNumber"] = dt_contacts.Rows[i]["RecordType"] + "x" + dt_contacts.Rows[i]["FamilyNumber"];
                row["Description"] = dt_contacts.Rows[i]["Description"];
                row["ContactName"] = dt_contacts.Rows[i]["ContactName"];
                row["Address"] = dt_contacts.Rows[i]["Address"];
                row["Address2"] = dt_contacts.Rows[i]["Address2"];
                row["CSZ"] = dt_contacts.Rows[i]["CSZ"];
                row["Email"] = dt_contacts.Rows[i]["Email"];
                row["UserName"] = dt_contacts.Rows[i]["UserName"];
                row["ParentPassword"] = dt_contacts.Rows[i]["ParentPassword"];
                row["IsDirty"] = false;

                dt_ContactTable.Rows.Add(row);
            }
        }
        // SessionContactTable is assigned here, before the placeholder rows below are inserted
        // into dt_ContactTable.
        SessionContactTable = dt_ContactTable;

        //cycle through each row to fill in blank spots
        for (int g = 0; g < dt_ContactTable.Rows.Count; g++)
        {
            // Row g is expected to hold FamilyNumber g+1. Where it does not, a placeholder is
            // inserted at g, pushing the real row down to be checked again at g+1. Rows.Count is
            // re-read each pass, so the loop covers the inserted rows too. Example: numbers 1 and
            // 3 get "Empty Contact 2" inserted between them.
            int j = g + 1;

            //insert new temp contact
            if (Convert.ToInt32(dt_ContactTable.Rows[g]["FamilyNumber"]) != j)
            {
                DataRow temp_new = dt_ContactTable.NewRow();

                temp_new["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                temp_new["FamilyNumber"] = j;
                temp_new["RecordTypeDescription"] = "Empty Contact " + j;
                temp_new["RecordTypePlusFamilyNumber"] = "0x" + j;

                //insert rows;
                dt_ContactTable.Rows.InsertAt(temp_new, g);
            }
        }

        //if less than 10 rows, create new ones so user can add
        int visable_Limit = 10;
        // Inserting at index i equal to the current count appends to the end. Example: 4 rows gain
        // "Empty Contact 5" through "Empty Contact 10", while 10 or more rows gain nothing.
        for (int i = dt_ContactTable.Rows.Count; i < visable_Limit; i++)
        {
            int j = i + 1;
            DataRow temp_new = dt_ContactTable.NewRow();

            temp_new["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            temp_new["FamilyNumber"] = j;
            temp_new["RecordTypeDescription"] = "Empty Contact " + j;
            temp_new["RecordTypePlusFamilyNumber"] = "0x" + j;

            //insert rows;
            dt_ContactTable.Rows.InsertAt(temp_new, i);
        }

        // Binds after all placeholders are in place, so the dropdown index matches the row index
        // in dt_ContactTable.
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";
        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        update_panel_contact.Update();
    }

    /// <summary>
    /// Runs the same gap-filling and padding on the existing dt_ContactTable without reloading it,
    /// then rebinds ddl_contact. It selects the first row with no FamRefNum, meaning the first
    /// empty slot. If no row is empty, x stays 0, the first entry is selected and the label shows
    /// 1.
    /// </summary>
    protected void LoadStudentContactTypes()
    {
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";

        //cycle through each row to fill in blank spots
        for (int g = 0; g < dt_ContactTable.Rows.Count; g++)
        {
            int j = g + 1;

            //insert new temp contact
            if (Convert.ToInt32(dt_ContactTable.Rows[g]["FamilyNumber"]) != j)
            {
                //insert temp row  
                DataRow temp_new = dt_ContactTable.NewRow();

                temp_new["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                temp_new["FamilyNumber"] = j;
                temp_new["RecordTypeDescription"] = "Empty Contact " + j;
                temp_new["RecordTypePlusFamilyNumber"] = "0x" + j;

                //insert rows;
                dt_ContactTable.Rows.InsertAt(temp_new, g);
            }
        }

        int visable_Limit = 10;

        //if less than 10 rows, create new ones so user can add
        for (int i = dt_ContactTable.Rows.Count; i < visable_Limit; i++)
        {
            int j = i + 1;
            DataRow temp_new = dt_ContactTable.NewRow();

            temp_new["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            temp_new["FamilyNumber"] = j;
            temp_new["RecordTypeDescription"] = "Empty Contact " + j;
            temp_new["RecordTypePlusFamilyNumber"] = "0x" + j;

            //insert rows;
            dt_ContactTable.Rows.InsertAt(temp_new, i);
        }

        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        //select the first empty contact slot
        int x = 0;

        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            //Found first one
            if (dt_ContactTable.Rows[i]["FamRefNum"].ToString() == "")
            {
                x = i;
                break;
            }
        }
        ddl_contact.SelectedIndex = x;

        // The label shows the 1-based slot number. Example: the first empty slot at index 3 shows
        // "4".
        int z = x + 1;

        lbl_contact_family_number.Text = z.ToString();
        update_panel_contact.Update();
    }

    /// <summary>
    /// Takes dt_ContactTable from SessionContactTable and rebinds ddl_contact without adding any
    /// placeholders, then restores the given selection. The index must fall within the bound rows,
    /// or setting SelectedIndex throws.
    /// </summary>
    protected void LoadStudentContactTypes(Int16 ddl_Selected_index)
    {
        dt_ContactTable = SessionContactTable;
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";
        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        ddl_contact.SelectedIndex = ddl_Selected_index;
    }

    /// <summary>
    /// Binds kindergarten groups using their Text and Value columns.
    /// </summary>
    protected void LoadKindergartenCodes()
    {
        ddl_kindergarten_group.DataTextField = "Text";
        ddl_kindergarten_group.DataValueField = "Value";

        DataTable dt_kinder_codes = Student.LoadKindergartenGroups();
        ddl_kindergarten_group.DataSource = dt_kinder_codes;
        ddl_kindergarten_group.DataBind();
    }

    /// <summary>
    /// Shows the saved bus details for the selected location type and stores its dropdown index in
    /// hdn_bus_info_location_index. The Bus tab header is highlighted when any of the sixteen
    /// fields has a value. It reads dt_BusInfoTable as it is at the time of the call.
    /// </summary>
    protected void LoadBusInfo()
    {
        string pLocationType = ddl_location_type.SelectedValue;
        hdn_bus_info_location_index.Value = ddl_location_type.SelectedIndex.ToString();

        // The filter needs a numeric SelectedValue, which holds once LoadStudentBusInfo has bound
        // ddl_location_type with LocationType values.
        string selectSQL = "LocationType = " + pLocationType;

        DataRow[] foundRow = dt_BusInfoTable.Select(selectSQL);
        if (foundRow.Length > 0)
        {
            // DBNull columns turn into empty strings through ToString, so missing details show as
            // blank text boxes.
            txt_bus_location_description.Text = foundRow[0]["Description"].ToString();
            txt_route_bus_num.Text = foundRow[0]["RouteBusNumber"].ToString();
            txt_route_bus_driver.Text = foundRow[0]["RouteBusDriver"].ToString();
            txt_shuttle_bus.Text = foundRow[0]["ShuttleBus"].ToString();
            txt_shuttle_bus_driver.Text = foundRow[0]["ShuttleBusDriver"].ToString();
            txt_authorized_by.Text = foundRow[0]["AuthorizedBy"].ToString();
            txt_date_authorized.Text = foundRow[0]["DateAuthorized"].ToString();
            txt_bus_note.Text = foundRow[0]["BusNote"].ToString();
            txt_route_bus_pickup_time_am.Text = foundRow[0]["RouteBusPickupTimeAM"].ToString();
            txt_route_bus_pickup_location_am.Text = foundRow[0]["RouteBusPickupLocationAM"].ToString();
            txt_route_bus_pickup_time_pm.Text = foundRow[0]["RouteBusPickupTimePM"].ToString();
            txt_route_bus_pickup_location_pm.Text = foundRow[0]["RouteBusPickupLocationPM"].ToString();
            txt_hard_surface_pickup_time_am.Text = foundRow[0]["HardSurfacePickupTimeAM"].ToString();
            txt_hard_surface_pickup_location_am.Text = foundRow[0]["HardSurfacePickupLocationAM"].ToString();
            txt_hard_surface_pickup_time_pm.Text = foundRow[0]["HardSurfacePickupTimePM"].ToString();
            txt_hard_surface_pickup_location_pm.Text = foundRow[0]["HardSurfacePickupLocationPM"].ToString();

            // A single non-empty field is enough to highlight the header. For example, only a bus
            // note set still gives the cyan "Bus" label.
            if (String.IsNullOrEmpty(txt_bus_location_description.Text) == false || String.IsNullOrEmpty(txt_route_bus_num.Text) == false || String.IsNullOrEmpty(txt_route_bus_driver.Text) == false || String.IsNullOrEmpty(txt_shuttle_bus.Text) == false || String.IsNullOrEmpty(txt_shuttle_bus_driver.Text) == false || String.IsNullOrEmpty(txt_authorized_by.Text) == false || String.IsNullOrEmpty(txt_date_authorized.Text) == false || String.IsNullOrEmpty(txt_bus_note.Text) == false || String.IsNullOrEmpty(txt_route_bus_pickup_time_am.Text) == false || String.IsNullOrEmpty(txt_route_bus_pickup_location_am.Text) == false || String.IsNullOrEmpty(txt_route_bus_pickup_time_pm.Text) == false || String.IsNullOrEmpty(txt_route_bus_pickup_location_pm.Text) == false || String.IsNullOrEmpty(txt_hard_surface_pickup_time_am.Text) == false || String.IsNullOrEmpty(txt_hard_surface_pickup_location_am.Text) == false || String.IsNullOrEmpty(txt_hard_surface_pickup_time_pm.Text) == false || String.IsNullOrEmpty(txt_hard_surface_pickup_location_pm.Text) == false)
            {
                div_bus_tab_header.InnerHtml = "<span style='background:#00FFFF'>Bus</span>";
            }
            else
            {
                // Clearing the style and writing plain text removes any earlier highlight when
                // every field is empty.
                div_bus_tab_header.Style.Clear();
                div_bus_tab_header.InnerHtml = "Bus";
            }
        }
        else
        {
            // When no row matches the selected type, the text boxes are emptied, but the tab
            // header keeps whatever it showed before.
            txt_bus_location_description.Text = null;
            txt_route_bus_num.Text = null;
            txt_route_bus_driver.Text = null;
            txt_shuttle_bus.Text = null;
            txt_shuttle_bus_driver.Text = null;
            txt_authorized_by.Text = null;
            txt_date_authorized.Text = null;
            txt_bus_note.Text = null;
            txt_route_bus_pickup_time_am.Text = null;
            txt_route_bus_pickup_location_am.Text = null;
            txt_route_bus_pickup_time_pm.Text = null;
            txt_route_bus_pickup_location_pm.Text = null;
            txt_hard_surface_pickup_time_am.Text = null;
            txt_hard_surface_pickup_location_am.Text = null;
            txt_hard_surface_pickup_time_pm.Text = null;
            txt_hard_surface_pickup_location_pm.Text = null;
        }
    }
}
