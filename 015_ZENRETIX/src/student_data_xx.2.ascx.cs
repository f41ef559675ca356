/*
 * Code-behind for a student data user control: it fills dropdowns from database queries and shows
 * the details of the selected contact or bus location. Student contacts are copied into
 * dt_ContactTable, given labels, padded with numbered placeholder rows to at least ten, and bound
 * to ddl_contact with values of the form type + "x" + family number. LoadContact parses that value
 * to decide whether a real contact, an unlinked typed slot or a placeholder was picked. Bus info
 * is built as three rows, one for each location type 0 to 2, in dt_BusInfoTable and bound to
 * ddl_location_type, and LoadBusInfo then copies the chosen row into text boxes. Both tables are
 * also assigned to SessionBusInfoTable and SessionContactTable, and LoadStudentContactTypes(Int16)
 * rebinds from the latter, so the load methods must run before the methods that read these tables.
 */
using System.Data;
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using ZENRETIXPopulateControls;
using ZENRETIXSharedCodeClassLib;
using TelmeLio;
using NorleTro;
using ZENRETIXUser;
using TalveLia;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Collections.Generic;
using ZENRETIXMessaging;

public partial class controls_student_data_xx : System.Web.UI.UserControl
{
    /// <summary>
    /// Runs one query for the languages, sorted by LanguageName, and binds that same DataTable to
    /// both ddl_MSG_Lang and ddl_MSG_Langc, so the two lists show identical entries in identical
    /// order, each item taking its value from the TwilioLangCode column.
    /// </summary>
    protected void LoadMessageCenterLangs()
    {
        string lv_static_message_center_langs_table_name = "static_message_center_languages";

        DataTable dt_MSG_Langs = DataAccess.RunSqlQuerywithDataTable("SELECT TwilioLangCode , LanguageName FROM " + lv_static_message_center_langs_table_name + " ORDER BY `LanguageName`;");

        ddl_MSG_Lang.DataValueField = "TwilioLangCode";
        ddl_MSG_Lang.DataTextField = "LanguageName";
        ddl_MSG_Lang.DataSource = dt_MSG_Langs;
        ddl_MSG_Lang.DataBind();

        ddl_MSG_Langc.DataValueField = "TwilioLangCode";
        ddl_MSG_Langc.DataTextField = "LanguageName";
        ddl_MSG_Langc.DataSource = dt_MSG_Langs;
        ddl_MSG_Langc.DataBind();
    }

    /// <summary>
    /// The table returned by Student.LoadGradeLevels must contain GradeLevel and
    /// GradeLevelDescription columns; DataBind fails on a missing field name.
    /// </summary>
    protected void LoadStudentGradeLevels()
    {
        //This method loads the grade levels from the district to the ddl
        DataTable dt = Student.LoadGradeLevels();

        ddl_student_grade.DataTextField = "GradeLevelDescription";
        ddl_student_grade.DataValueField = "GradeLevel";
        ddl_student_grade.DataSource = dt;
        ddl_student_grade.DataBind();
    }

    /// <summary>
    /// Rebuilds dt_BusInfoTable from the database and binds it to ddl_location_type. LoadBusInfo
    /// later reads from this table rather than from the database.
    /// </summary>
    protected void LoadStudentBusInfo()
    {
        //This method loads the student's bus info to the drop down list
        string student_BusInfo_table_name = SqlTableDefinitions.GetAYearTablename("studentbusinfo");
        string static_locationTypes_table_name = "static_buslocationtypes";

        // Fetches every saved bus row for pStuRefNum from the table whose name
        // SqlTableDefinitions.GetAYearTablename returns. UpdateDate is formatted to text by
        // DATE_FORMAT in the query.
        string lv_sql = "SELECT bus.StuRefNum , bus.LocationType , bus.Description , bus.RouteBusNumber , bus.RouteBusDriver , bus.ShuttleBus , bus.ShuttleBusDriver , bus.AuthorizedBy , bus.DateAuthorized , bus.RouteBusPickupTimeAM , bus.RouteBusPickupLocationAM , bus.RouteBusPickupTimePM , bus.RouteBusPickupLocationPM , bus.HardSurfacePickupTimeAM , bus.HardSurfacePickupLocationAM , bus.HardSurfacePickupTimePM , bus.HardSurfacePickupLocationPM , bus.BusNote , DATE_FORMAT(bus.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + student_BusInfo_table_name + " bus  LEFT JOIN " + static_locationTypes_table_name + " blt  ON bus.LocationType = blt.LocationType WHERE StuRefNum = " + pStuRefNum + ";";
        DataTable student_bus_info_table = DataAccess.RunSqlQuerywithDataTable(lv_sql);

        // The location descriptions come from this separate list and are read by position below.
        // The list must have at least three rows, and its first three rows give the descriptions
        // for location types 0, 1 and 2.
        string lv_location_list_sql = "SELECT LocationType , LocationDescription FROM " + static_locationTypes_table_name + ";";
        DataTable location_list = DataAccess.RunSqlQuerywithDataTable(lv_location_list_sql);

        // Clearing first keeps rows from an earlier load from piling up, because the same table is
        // rebuilt on each call.
        dt_BusInfoTable.Clear();
        // Always produces exactly three rows, whether or not the student has saved data. i serves
        // both as the LocationType value and as the index into location_list.
        for (int i = 0; i < 3; i++)
        {
            DataRow dr;
            dr = dt_BusInfoTable.NewRow();
            dr["StuRefNum"] = pStuRefNum;
            dr["LocationType"] = i;
            dr["LocationDescription"] = location_list.Rows[i]["LocationDescription"];
            dr["IsDirty"] = false;

            // Matches the saved row by LocationType, and only the first match is copied. For
            // example, a saved row with LocationType 1 fills the second built row.
            string strExpr = "LocationType = " + i;
            DataRow[] foundRows = student_bus_info_table.Select(strExpr);

            if (foundRows.Length != 0)
            {
                dr["Description"] = foundRows[0]["Description"];
                dr["RouteBusNumber"] = foundRows[0]["RouteBusNumber"];
                dr["RouteBusDriver"] = foundRows[0]["RouteBusDriver"];
                dr["ShuttleBus"] = foundRows[0]["ShuttleBus"];
                dr["ShuttleBusDriver"] = foundRows[0]["ShuttleBusDriver"];
                dr["AuthorizedBy"] = foundRows[0]["AuthorizedBy"];
                dr["DateAuthorized"] = foundRows[0]["DateAuthorized"];
                dr["RouteBusPickupTimeAM"] = foundRows[0]["RouteBusPickupTimeAM"];
                dr["RouteBusPickupLocationAM"] = foundRows[0]["RouteBusPickupLocationAM"];
                dr["RouteBusPickupTimePM"] = foundRows[0]["RouteBusPickupTimePM"];
                dr["RouteBusPickupLocationPM"] = foundRows[0]["RouteBusPickupLocationPM"];
                dr["HardSurfacePickupTimeAM"] = foundRows[0]["HardSurfacePickupTimeAM"];
                dr["HardSurfacePickupLocationAM"] = foundRows[0]["HardSurfacePickupLocationAM"];
                dr["HardSurfacePickupTimePM"] = foundRows[0]["HardSurfacePickupTimePM"];
                dr["HardSurfacePickupLocationPM"] = foundRows[0]["HardSurfacePickupLocationPM"];
                dr["BusNote"] = foundRows[0]["BusNote"];
            }
            else
            {
                // With no saved data for this location, every detail column is set to null. The
                // row still appears in the dropdown, and LoadBusInfo then shows empty fields for
                // it.
                dr["Description"] = null;
                dr["RouteBusNumber"] = null;
                dr["RouteBusDriver"] = null;
                dr["ShuttleBus"] = null;
                dr["ShuttleBusDriver"] = null;
                dr["AuthorizedBy"] = null;
                dr["DateAuthorized"] = null;
                dr["RouteBusPickupTimeAM"] = null;
                dr["RouteBusPickupLocationAM"] = null;
                dr["RouteBusPickupTimePM"] = null;
                dr["RouteBusPickupLocationPM"] = null;
                dr["HardSurfacePickupTimeAM"] = null;
                dr["HardSurfacePickupLocationAM"] = null;
                dr["HardSurfacePickupTimePM"] = null;
                dr["HardSurfacePickupLocationPM"] = null;
                dr["BusNote"] = null;
            }

            dt_BusInfoTable.Rows.Add(dr);
        }

        // Assigned after all three rows are added, so the table handed over always has three rows.
        SessionBusInfoTable = dt_BusInfoTable;


        // The items are the three built rows in order, so item index i corresponds to LocationType
        // i.
        ddl_location_type.DataValueField = "LocationType";
        ddl_location_type.DataTextField = "LocationDescription";
        ddl_location_type.DataSource = dt_BusInfoTable;
        ddl_location_type.DataBind();
    }

    protected void LoadStudentContacts()
    {
        //This method loads the students contact info into a table that is then linked as a data source for the contact drop down list
        string sql;
        // When Lic_Specs.Lic_Fees() returns false, the query drops contact rows whose RecordType
        // is 8 or 9; apart from that the two queries are identical. Rows come back ordered by
        // FamilyNumber, and the primary numbering and the gap filling below depend on that order.
        if (!Lic_Specs.Lic_Fees())
            sql = "SELECT scr.StuRefNum , scr.FamilyNumber , scr.FamRefNum , scr.IsUsed , scr.IsIncludeInReports , scr.IsIncludeInMailings , scr.HasLunchAccess , scr.HasFeesAccess , scr.RecordType , scr.Description , CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber , (CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , c.FirstName , c.LastName , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, c.Address , c.Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, c.Email , c.UserName , c.ParentPassword , scr.UpdateDate FROM "
                    + student_contact_ref_table_name + " scr JOIN "
                    + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum JOIN "
                    + static_contact_types_table_name + " x ON scr.RecordType = x.ContactType WHERE scr.StuRefNum = "
                    + pStuRefNum + " AND scr.RecordType NOT IN (8, 9) ORDER BY scr.FamilyNumber;";
        else
            sql = "SELECT scr.StuRefNum , scr.FamilyNumber , scr.FamRefNum , scr.IsUsed , scr.IsIncludeInReports , scr.IsIncludeInMailings , scr.HasLunchAccess , scr.HasFeesAccess , scr.RecordType , scr.Description , CONCAT(CAST(x.ContactType AS CHAR), 'x', CAST(scr.FamilyNumber AS CHAR)) AS TypePlusFamilyNumber , (CASE WHEN scr.Description IS NOT NULL THEN CONCAT(x.ContactTypeDescription, ' - ', scr.Description) ELSE x.ContactTypeDescription END) AS FullDescription , c.FirstName , c.LastName , CONCAT(IFNULL(c.FirstName,''), ' ', IFNULL(c.LastName,'')) AS ContactName, c.Address , c.Address2 , CONCAT(c.City, ', ', c.State, '  ', c.Zip) AS CSZ, c.Email , c.UserName , c.ParentPassword , scr.UpdateDate FROM "
                    + student_contact_ref_table_name + " scr JOIN "
                    + contacts_table_name + " c ON c.FamRefNum = scr.FamRefNum JOIN "
                    + static_contact_types_table_name + " x ON scr.RecordType = x.ContactType WHERE scr.StuRefNum = "
                    + pStuRefNum + " ORDER BY scr.FamilyNumber;";
        DataTable student_contact_table = DataAccess.RunSqlQuerywithDataTable(sql);

        // Emptied before refilling. With no contacts the table stays empty, and the padding below
        // then creates ten placeholders.
        dt_ContactTable.Clear();
        if (student_contact_table.Rows.Count > 0)
        {
            //Count the contacts to see if there is more than one primary contact
            string strExpr = "RecordType = 1";
            // pctsFound counts the primary rows (RecordType 1), and pcTypeCount numbers them in
            // FamilyNumber order as the loop meets them.
            int pctsFound = student_contact_table.Select(strExpr).Length;

            int pcTypeCount = 1;

            //Loop through the contacts to put the relevant information into the ddl and accompanying table
            for (int i = 0; i < student_contact_table.Rows.Count; i++)
            {
                DataRow dr;
                dr = dt_ContactTable.NewRow();
                dr["StuRefNum"] = student_contact_table.Rows[i]["StuRefNum"];
                dr["FamilyNumber"] = student_contact_table.Rows[i]["FamilyNumber"];
                dr["FamRefNum"] = student_contact_table.Rows[i]["FamRefNum"];
                dr["IsUsed"] = student_contact_table.Rows[i]["IsUsed"];
                dr["IsIncludeInReports"] = student_contact_table.Rows[i]["IsIncludeInReports"];
                dr["IsIncludeInMailings"] = student_contact_table.Rows[i]["IsIncludeInMailings"];
                dr["HasLunchAccess"] = student_contact_table.Rows[i]["HasLunchAccess"];
                dr["HasFeesAccess"] = student_contact_table.Rows[i]["HasFeesAccess"];
                dr["RecordType"] = student_contact_table.Rows[i]["RecordType"];
                //put together Primary (n/m) - description
                if (Convert.ToInt16(dr["RecordType"]) == 1 && pctsFound > 1)
                {
                    // With two primaries, the first becomes "Primary (1/2)" and the second
                    // "Primary (2/2)", each followed by " - " and the row's Description when it
                    // has one. A lone primary and every other type use FullDescription from the
                    // query instead.
                    dr["RecordTypeDescription"] = "Primary (" + pcTypeCount + "/" + pctsFound + ")";
                    if (!String.IsNullOrEmpty(student_contact_table.Rows[i]["Description"].ToString()))
                    {
                        dr["RecordTypeDescription"] += " - " + student_contact_table.Rows[i]["Description"].ToString();
                    }
                    pcTypeCount += 1;
                }
                else
                {
                    // The query builds FullDescription as the type description, followed by " - "
                    // and the row's Description when that is not null.
                    dr["RecordTypeDescription"] = student_contact_table.Rows[i]["FullDescription"];
                }
                // Builds a key such as "1x3" for a primary in family slot 3. LoadContact reads the
                // first character as the type and the text after the two-character prefix as the
                // family number.
                dr["RecordTypePlusFamilyNumber"] = student_contact_table.Rows[i]["RecordType"] + "x" + student_contact_table.Rows[i]["FamilyNumber"];
                dr["Description"] = student_contact_table.Rows[i]["Description"];
                dr["ContactName"] = student_contact_table.Rows[i]["ContactName"];
                dr["Address"] = student_contact_table.Rows[i]["Address"];
                dr["Address2"] = student_contact_table.Rows[i]["Address2"];
                dr["CSZ"] = student_contact_table.Rows[i]["CSZ"];
                dr["Email"] = student_contact_table.Rows[i]["Email"];
                dr["UserName"] = student_contact_table.Rows[i]["UserName"];
                dr["ParentPassword"] = student_contact_table.Rows[i]["ParentPassword"];
                dr["IsDirty"] = false;

                dt_ContactTable.Rows.Add(dr);
            }
        }

        // Assigned here, before the placeholder rows below are inserted.
        SessionContactTable = dt_ContactTable;

        //In the interest of the contact DDL UI appearance, if there is a break in the sequence of family numbers, put a blank row in the gap
        //This loop is used to add the new row before an existing row
        DataRow new_dr;
        // Row i is expected to hold FamilyNumber i+1. On a mismatch a placeholder is inserted at
        // i, which pushes the real row down one place and raises Count, so the loop checks that
        // row again at the next position. Example: family numbers 1, 3, 4 become 1, Empty Contact
        // 2, 3, 4.
        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            int j = i + 1;
            if (Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"]) != j)
            {
                new_dr = dt_ContactTable.NewRow();
                new_dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                new_dr["FamilyNumber"] = j;
                new_dr["RecordTypeDescription"] = "Empty Contact " + j;
                // A placeholder's value starts with "0x" and it has no FamRefNum. LoadContact
                // reads the "0" as type 0 and sends such rows to its empty-slot branch.
                new_dr["RecordTypePlusFamilyNumber"] = "0x" + j;
                dt_ContactTable.Rows.InsertAt(new_dr, i);
            }
        }
        //In the interest of the contact DDL UI appearance, keep adding contacts until there are 10
        int r = 10;
        // Appends placeholders numbered on from the current count until there are ten rows. With
        // four rows, Empty Contact 5 through 10 are added; with ten or more rows, nothing is
        // added.
        for (int i = dt_ContactTable.Rows.Count; i < r; i++)
        {
            int j = i + 1;
            new_dr = dt_ContactTable.NewRow();
            new_dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            new_dr["FamilyNumber"] = j;
            new_dr["RecordTypeDescription"] = "Empty Contact " + j;
            new_dr["RecordTypePlusFamilyNumber"] = "0x" + j;
            dt_ContactTable.Rows.InsertAt(new_dr, i);
        }

        //Bind the table info into the contact ddl
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";
        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        // Refreshes the contact update panel so the rebound dropdown is sent back in a partial
        // postback.
        update_panel_contact.Update();
    }

    /// <summary>
    /// Repeats the gap filling and padding from LoadStudentContacts on dt_ContactTable. A table
    /// already padded there has every row in its expected position and at least ten rows, so
    /// nothing is added again.
    /// </summary>
    protected void LoadStudentContactTypes()
    {
        //This method binds the students' contact types that have been covered in LoadStudentContacts() to the ddl and selects the first empty contact.
        ddl_contact.DataValueField = "RecordTypePlusFamilyNumber";
        ddl_contact.DataTextField = "RecordTypeDescription";

        //In the interest of the contact DDL UI appearance, if there is a break in the sequence of family numbers, put a blank row in the gap
        //This loop is used to add the new row before an existing row
        DataRow new_dr;
        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            int j = i + 1;
            if (Convert.ToInt32(dt_ContactTable.Rows[i]["FamilyNumber"]) != j)
            {
                new_dr = dt_ContactTable.NewRow();
                new_dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
                new_dr["FamilyNumber"] = j;
                new_dr["RecordTypeDescription"] = "Empty Contact " + j;
                new_dr["RecordTypePlusFamilyNumber"] = "0x" + j;
                dt_ContactTable.Rows.InsertAt(new_dr, i);
            }
        }
        //In the interest of the contact DDL UI appearance, keep adding contacts until there are 10
        int r = 10;
        for (int i = dt_ContactTable.Rows.Count; i < r; i++)
        {
            int j = i + 1;
            new_dr = dt_ContactTable.NewRow();
            new_dr["StuRefNum"] = Convert.ToInt64(pStuRefNum);
            new_dr["FamilyNumber"] = j;
            new_dr["RecordTypeDescription"] = "Empty Contact " + j;
            new_dr["RecordTypePlusFamilyNumber"] = "0x" + j;
            dt_ContactTable.Rows.InsertAt(new_dr, i);
        }

        ddl_contact.DataSource = dt_ContactTable;
        ddl_contact.DataBind();

        // FamRefNum of a placeholder is DBNull, whose ToString is "", so this finds the first
        // placeholder. If every row has a FamRefNum, k stays 0 and the first item is selected.
        int k = 0;
        for (int i = 0; i < dt_ContactTable.Rows.Count; i++)
        {
            if (dt_ContactTable.Rows[i]["FamRefNum"].ToString() == "")
            {
                k = i;
                break;
            }
        }

        ddl_contact.SelectedIndex = k;
        // Rows run 1..n in order after the padding, so index k holds family number k+1. For
        // example, a first placeholder at index 2 shows family number 3.
        int ddlFamNum = k + 1;
        lbl_contact_family_number.Text = ddlFamNum.ToString();

        update_panel_contact.Update();
    }

    /// <summary>
    /// Rebinds ddl_contact from SessionContactTable without any gap filling or padding, then
    /// restores the given index. The index must fall within the bound items, or setting
    /// SelectedIndex throws ArgumentOutOfRangeException.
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
    /// Binds the groups from Student.LoadKindergartenGroups using its Text and Value columns.
    /// </summary>
    protected void LoadKindergartenCodes()
    {
        ddl_kindergarten_group.DataTextField = "Text";
        ddl_kindergarten_group.DataValueField = "Value";

        DataTable dt = Student.LoadKindergartenGroups();
        ddl_kindergarten_group.DataSource = dt;
        ddl_kindergarten_group.DataBind();
    }

    protected void LoadBusInfo()
    {
        //This method loads the student's bus info from the table that has been formed already into the UI

        string LocationType = ddl_location_type.SelectedValue;
        // Stores the selected position in a hidden field so that it travels with the page to the
        // client and back.
        hdn_bus_info_location_index.Value = ddl_location_type.SelectedIndex.ToString();

        // Looks the row up in dt_BusInfoTable, not in the database, so LoadStudentBusInfo must
        // have filled the table earlier.
        string strExpr = "LocationType = " + LocationType;
        DataRow[] foundRows = dt_BusInfoTable.Select(strExpr);

        if (foundRows.Length != 0)
        {
            txt_bus_location_description.Text = foundRows[0]["Description"].ToString();
            txt_route_bus_num.Text = foundRows[0]["RouteBusNumber"].ToString();
            txt_route_bus_driver.Text = foundRows[0]["RouteBusDriver"].ToString();
            txt_shuttle_bus.Text = foundRows[0]["ShuttleBus"].ToString();
            txt_shuttle_bus_driver.Text = foundRows[0]["ShuttleBusDriver"].ToString();
            txt_authorized_by.Text = foundRows[0]["AuthorizedBy"].ToString();
            txt_date_authorized.Text = foundRows[0]["DateAuthorized"].ToString();
            txt_bus_note.Text = foundRows[0]["BusNote"].ToString();
            txt_route_bus_pickup_time_am.Text = foundRows[0]["RouteBusPickupTimeAM"].ToString();
            txt_route_bus_pickup_location_am.Text = foundRows[0]["RouteBusPickupLocationAM"].ToString();
            txt_route_bus_pickup_time_pm.Text = foundRows[0]["RouteBusPickupTimePM"].ToString();
            txt_route_bus_pickup_location_pm.Text = foundRows[0]["RouteBusPickupLocationPM"].ToString();
            txt_hard_surface_pickup_time_am.Text = foundRows[0]["HardSurfacePickupTimeAM"].ToString();
            txt_hard_surface_pickup_location_am.Text = foundRows[0]["HardSurfacePickupLocationAM"].ToString();
            txt_hard_surface_pickup_time_pm.Text = foundRows[0]["HardSurfacePickupTimePM"].ToString();
            txt_hard_surface_pickup_location_pm.Text = foundRows[0]["HardSurfacePickupLocationPM"].ToString();

            // Sixteen fields are checked. If any of them has text, the Bus tab header is wrapped
            // in a cyan-backgrounded span; if all are empty, the header's style is cleared and it
            // shows plain "Bus".
            if (txt_bus_location_description.Text != "" || txt_route_bus_num.Text != "" || txt_route_bus_driver.Text != "" || txt_shuttle_bus.Text != "" || txt_shuttle_bus_driver.Text != "" || txt_authorized_by.Text != "" || txt_date_authorized.Text != "" || txt_bus_note.Text != "" || txt_route_bus_pickup_time_am.Text != "" || txt_route_bus_pickup_location_am.Text != "" || txt_route_bus_pickup_time_pm.Text != "" || txt_route_bus_pickup_location_pm.Text != "" || txt_hard_surface_pickup_time_am.Text != "" || txt_hard_surface_pickup_location_am.Text != "" || txt_hard_surface_pickup_time_pm.Text != "" || txt_hard_surface_pickup_location_pm.Text != "")
            {
                div_bus_tab_header.InnerHtml = "<span style='background:#00FFFF'>Bus</span>";
            }
            else
            {
                div_bus_tab_header.Style.Clear();
                div_bus_tab_header.InnerHtml = "Bus";
            }
        }
        else
        {
            // With no matching row, every field is cleared and the tab header is left unchanged.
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

    /// <summary>
    /// Fills the contact detail area, the master page's quick links and the checkbox and warning
    /// state for the item selected in ddl_contact. It takes one of three paths: a real contact, a
    /// typed slot with no linked contact, or a placeholder of type 0.
    /// </summary>
    protected void LoadContact()
    {
        string contactValue = ddl_contact.SelectedValue;
        // The first character gives the contact type. For example, "7x4" yields type 7 and,
        // further down, family number "4", and a placeholder such as "0x5" yields type 0.
        string contactType = contactValue.Substring(0, 1);
        int intContactType = Convert.ToInt32(contactType);
        // FamRefNum stays "0" unless a real contact row is found, and the primary warning checks
        // below receive that value.
        string FamRefNum = "0";
        string famNum = "0";
        string contactsTableName = "Contacts";


        if (intContactType > 0)
        {
            famNum = contactValue.Substring(2);
            // Requiring a non-null FamRefNum means a slot with a type but no linked contact falls
            // through to the empty-row branch.
            string strExpr = "FamilyNumber = " + famNum + " AND FamRefNum IS NOT NULL";
            DataRow[] foundRows = dt_ContactTable.Select(strExpr);

            if (foundRows.Length != 0)
            {
                #region Do stuff if there is a contact chosen from dropdown
                lbl_contact_name.Text = foundRows[0]["ContactName"].ToString();
                FamRefNum = foundRows[0]["FamRefNum"].ToString();

                // Address parts come from a new query on the Contacts table, not from the cached
                // row. Rows[0] is read directly, so the contact must exist in that table.
                DataTable dtAddress = DataAccess.RunSqlQuerywithDataTable("SELECT Address, Address2, City, State, Zip FROM " + contactsTableName + " WHERE FamRefNum = '" + FamRefNum + "';");

                lbl_contact_famrefnum.Text = FamRefNum;
                lbl_contact_family_number.Text = foundRows[0]["FamilyNumber"].ToString();
                txt_contact_description.Text = foundRows[0]["Description"].ToString();
                lbl_contact_address1.Text = dtAddress.Rows[0]["Address"].ToString();
                lbl_contact_address2.Text = dtAddress.Rows[0]["Address2"].ToString();
                lbl_contact_CSZ.Text = dtAddress.Rows[0]["City"] + ", " + dtAddress.Rows[0]["State"] + " " + dtAddress.Rows[0]["Zip"];
                // With no email, the label shows only the "Email:" prefix; otherwise the address
                // is wrapped in a mailto link.
                if (foundRows[0]["Email"].ToString() == "")
                {
                    lbl_contact_email.Text = "Email:  " + foundRows[0]["Email"].ToString();
                }
                else
                {
                    lbl_contact_email.Text = "Email:  <a href=mailto:" + foundRows[0]["Email"].ToString() + ">" + foundRows[0]["Email"].ToString() + "</a>";
                }
                lbl_contact_userName.Text = "Username:  " + foundRows[0]["UserName"].ToString();
                // The stored password is decrypted only when it is non-empty. If passwords_Privs
                // equals 3, the label text is then replaced with "xxxx".
                string encryptPassword = foundRows[0]["ParentPassword"].ToString();
                string decryptPassword = "";
                if (encryptPassword != "")
                {
                    decryptPassword = AESEncryption.DecryptPassword(encryptPassword, Convert.ToInt16(AESEncryption.AppAESIDs.ODBC_DC));
                }
                lbl_contact_password.Text = "Password:  " + decryptPassword;
                if (passwords_Privs == 3)
                {
                    lbl_contact_password.Text = "Password:  xxxx";
                }

                if (FamRefNum != "")
                {
                    rpt_contact_phones.DataSource = Contact.LoadContactPhones(FamRefNum);
                    rpt_contact_phones.DataBind();
                }

                // Convert.ToBoolean on a string accepts only "True" or "False" text, so all four
                // flag columns must hold non-null booleans in every real contact row.
                cb_in_reports.Checked = Convert.ToBoolean(foundRows[0]["IsIncludeInReports"].ToString());
                cb_in_mailings.Checked = Convert.ToBoolean(foundRows[0]["IsIncludeInMailings"].ToString());
                cb_lunch_access.Checked = Convert.ToBoolean(foundRows[0]["HasLunchAccess"].ToString());
                cb_fees_access.Checked = Convert.ToBoolean(foundRows[0]["HasFeesAccess"].ToString());


                // These controls live in the master page's ContentPlaceHolder_right. FindControl
                // returns null for a missing ID, and the property accesses below would then throw.
                ContentPlaceHolder ph = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hl = (HyperLink)ph.FindControl("hpl_EditContacts");
                LinkButton lb_Email = (LinkButton)ph.FindControl("lb_emailContact");
                UpdatePanel up_QuickLinks = (UpdatePanel)ph.FindControl("up_QuickLinks");

                LoadEditContact(foundRows[0]["FamRefNum"].ToString());

                hl.Enabled = true;
                // The result of GetCurrentUserPriv(8) decides whether the edit panel is enabled
                // and the save button visible.
                if (!CurrentUserSettings.GetCurrentUserPriv(8))
                {
                    pnl_EditContact.Enabled = false;
                    btn_Save_Contact.Visible = false;
                }
                else
                {
                    pnl_EditContact.Enabled = true;
                    btn_Save_Contact.Visible = true;
                }
                hl.Text = "Edit Contact";
                // Only a primary contact (RecordType "1") gets an active email link to
                // MessageCenter.aspx carrying its FamRefNum. Any other type gets the link
                // disabled, with FamRefNum=0.
                if (foundRows[0]["RecordType"].ToString() == "1")
                {
                    lb_Email.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=" + FamRefNum;
                    lb_Email.ToolTip = "Email " + lbl_contact_name.Text;
                    lb_Email.Enabled = true;
                    lb_Email.CssClass = "linkbutton";
                }
                else
                {
                    lb_Email.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                    lb_Email.ToolTip = "Please select a primary contact to utilize this link";
                    lb_Email.Enabled = false;
                    lb_Email.CssClass = "data";
                }
                ddl_contact_type.Enabled = true;
                btn_contact_clear.Enabled = true;
                // Receives the found FamRefNum and the one-character type taken from the dropdown
                // value.
                SetSiblingDisplay(FamRefNum, contactType);

                up_QuickLinks.Update();
                up_EditContact.Update();


                #endregion
            }
            else
            {
                #region Do stuff if there is an empty row chosen from the dropdown
                // Reached when the type is above 0 but no row in that family slot has a FamRefNum.
                // The labels revert to placeholder captions.
                lbl_contact_name.Text = "Contact Name";
                lbl_contact_name.ToolTip = "";
                lbl_contact_famrefnum.Text = "0";
                txt_contact_description.Text = "";
                lbl_contact_address1.Text = "Contact Address";
                lbl_contact_address2.Text = "Contact Address2";
                lbl_contact_CSZ.Text = "Contact City, State, Zip";
                lbl_contact_email.Text = "Contact Email";
                lbl_contact_userName.Text = "Contact UserName";
                lbl_contact_password.Text = "Contact Password";

                // An empty string used as the data source enumerates no items, so the repeater
                // binds only its header and footer, and the footer shows the no-phones label.
                rpt_contact_phones.DataSource = "";
                rpt_contact_phones.DataBind();


                // This setting is followed by the unconditional re-enable after both branches, so
                // the list ends up enabled on this path too.
                ddl_contact_type.Enabled = false;

                ContentPlaceHolder ph1 = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
                HyperLink hl1 = (HyperLink)ph1.FindControl("hpl_EditContacts");
                LinkButton lb_email1 = (LinkButton)ph1.FindControl("lb_emailContact");
                UpdatePanel up_quicklinks1 = (UpdatePanel)ph1.FindControl("up_QuickLinks");

                if (!CurrentUserSettings.GetCurrentUserPriv(8))
                {
                    hl1.Enabled = false;
                }
                else
                {
                    hl1.Enabled = true;
                }
                btn_Save_Contact.Enabled = true;
                hl1.Text = "Add New Contact";
                btn_contact_clear.Enabled = false;
                lb_email1.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
                lb_email1.ToolTip = "Please select a primary contact to utilize this link";
                lb_email1.Enabled = false;
                lb_email1.CssClass = "data";

                LoadNewContact();
                SetSiblingDisplay("", "");

                up_quicklinks1.Update();
                up_EditContact.Update();
            #endregion
            }

            // Runs after both inner branches, for any type above 0.
            ddl_contact_type.Enabled = true;
            txt_contact_description.Enabled = true;
            #region Checkboxes
            //This section handles the disabling/enabling of the checkboxes that shouldn't be used for non-primary contacts and the visibility of the warning based on whether or not there is a primary contact designated for the students
            if (intContactType == 1)
            {
                #region Do the stuff if the selected dropdown is a primary
                // A primary gets all four checkboxes enabled and the primary-only note shown.
                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;

                ph_primary_only.Visible = true;

                string rt1ExprSel = "RecordType = 1";
                string rt7ExprSel = "RecordType = 7";
                string rt8ExprSel = "RecordType = 8";
                DataRow[] foundReg = dt_ContactTable.Select(rt1ExprSel);
                DataRow[] foundLunch = dt_ContactTable.Select(rt7ExprSel);
                DataRow[] foundFee = dt_ContactTable.Select(rt8ExprSel);

                // The lunch and fee warnings can appear only when the student has more than one
                // primary. Example: with two primaries and one lunch contact, ph_primary_no_lunch
                // shows when PrimaryContactIsLunchContact returns false for this FamRefNum. With
                // no lunch contact it stays hidden.
                if (foundReg.Length > 1)
                {
                    if (PrimaryContactIsLunchContact(FamRefNum) || foundLunch.Length == 0)
                    {
                        ph_primary_no_lunch.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_lunch.Visible = true;
                    }
                    if (PrimaryContactIsFeeContact(FamRefNum) || foundFee.Length == 0)
                    {
                        ph_primary_no_fee.Visible = false;
                    }
                    else
                    {
                        ph_primary_no_fee.Visible = true;
                    }
                }
                else
                {
                    ph_primary_no_lunch.Visible = false;
                    ph_primary_no_fee.Visible = false;
                }
                #endregion
            }
            else
            {
                #region Do the stuff if the selected dropdown is not a primary
                // For a non-primary type, the four checkboxes are disabled and unchecked,
                // overriding the values loaded from the row above, and all three notes are hidden.
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;

                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

                ph_primary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
                #endregion
            }
            #endregion

        }
        else
        {
            #region Do stuff if there is an empty row chosen from the dropdown - dropdown index 0
            // Reached for type 0, meaning a placeholder row.
            lbl_contact_name.Text = "Contact Name";
            lbl_contact_name.ToolTip = "";
            lbl_contact_famrefnum.Text = "0";
            txt_contact_description.Text = "";
            lbl_contact_address1.Text = "Contact Address";
            lbl_contact_address2.Text = "Contact Address2";
            lbl_contact_CSZ.Text = "Contact City, State, Zip";
            lbl_contact_email.Text = "Contact Email";
            lbl_contact_userName.Text = "Contact UserName";
            lbl_contact_password.Text = "Contact Password";

            rpt_contact_phones.DataSource = "";
            rpt_contact_phones.DataBind();

            btn_contact_clear.Enabled = false;
            btn_contact_change.Enabled = true;
            btn_contact_copy.Enabled = true;

            #region Clear the checkboxes based on if there is not a primary contact assigned to the student already
            string strExpr = "RecordType = 1";
            DataRow[] foundRows1 = dt_ContactTable.Select(strExpr);
            // If the student already has a primary, the new slot defaults to type "6" and takes
            // its text from the entry at index 5 of ddl_contact_type. Otherwise it defaults to a
            // primary, with reports and mailings checked, and takes its text from index 0. Both
            // indexes depend on the order LoadContactTypes binds.
            if (foundRows1.Length != 0)
            {
                contactType = "6";
                cb_in_mailings.Checked = false;
                cb_in_reports.Checked = false;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

                // Changes only the visible text of the selected item; its value keeps the "0x"
                // prefix.
                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[5].Text;
                
                cb_in_mailings.Enabled = false;
                cb_in_reports.Enabled = false;
                cb_lunch_access.Enabled = false;
                cb_fees_access.Enabled = false;

                ph_primary_only.Visible = false;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }
            else
            {
                contactType = "1";
                cb_in_mailings.Checked = true;
                cb_in_reports.Checked = true;
                cb_lunch_access.Checked = false;
                cb_fees_access.Checked = false;

                ddl_contact.Items[ddl_contact.SelectedIndex].Text = ddl_contact_type.Items[0].Text;

                cb_in_mailings.Enabled = true;
                cb_in_reports.Enabled = true;
                cb_lunch_access.Enabled = true;
                cb_fees_access.Enabled = true;

                ph_primary_only.Visible = true;
                ph_primary_no_lunch.Visible = false;
                ph_primary_no_fee.Visible = false;
            }
            #endregion

            ContentPlaceHolder ph = (ContentPlaceHolder)this.Page.Master.FindControl("ContentPlaceHolder_right");
            HyperLink hl = (HyperLink)ph.FindControl("hpl_EditContacts");
            LinkButton lb_Email = (LinkButton)ph.FindControl("lb_emailContact");
            UpdatePanel up_QuickLinks = (UpdatePanel)ph.FindControl("up_QuickLinks");

            // The privilege check here affects only whether the quick-link hyperlink is enabled;
            // the save button is enabled either way.
            if (!CurrentUserSettings.GetCurrentUserPriv(8))
            {
                hl.Enabled = false;
            }
            else
            {
                hl.Enabled = true;
            }
            btn_Save_Contact.Enabled = true;
            hl.Text = "Add New Contact";
            lb_Email.PostBackUrl = "~/MessageCenter.aspx?FamRefNum=0";
            lb_Email.ToolTip = "Please select a primary contact to utilize this link";
            lb_Email.Enabled = false;
            lb_Email.CssClass = "data";

            // The new-contact form is loaded, and the sibling display is called with empty strings
            // because no contact is linked yet.
            LoadNewContact();
            SetSiblingDisplay("", "");

            up_QuickLinks.Update();
            up_EditContact.Update();
            #endregion
        }

        //This finds the length of the items in the ddl and then checks to see if that index is actually an item in the ddl.  (7) and (8) are not always items in the ddl
        int contactTypeIndex = ddl_contact_type.Items.Count - 1;
        // Lunch ("7") and Fee ("8") are added only when the chosen contact has that type and the
        // list lacks it, so the SelectedValue assignment below finds a match. Fee also requires
        // Lic_Specs.Lic_Fees() to return true. Insert at index 6 needs at least six items already
        // in the list.
        if (contactType == "7" && ddl_contact_type.Items.FindByValue("7") == null)
        {
            ddl_contact_type.Items.Insert(6, new System.Web.UI.WebControls.ListItem("Lunch", "7"));
        }
        if (Lic_Specs.Lic_Fees() && contactType == "8" && ddl_contact_type.Items.FindByValue("8") == null)
        {
            ddl_contact_type.Items.Insert(contactTypeIndex, new System.Web.UI.WebControls.ListItem("Fee", "8"));
        }
        // Setting a value that no item has throws ArgumentOutOfRangeException; this is why the
        // insertions above come first.
        ddl_contact_type.SelectedValue = contactType;


        update_panel_contact.Update();
    }

    /// <summary>
    /// Binds the contact types from Student.LoadContactTypes, whose table must supply Text and
    /// Value columns.
    /// </summary>
    protected void LoadContactTypes()
    {
        //This method loads the types of contacts from the district to the drop down list
        ddl_contact_type.DataTextField = "Text";
        ddl_contact_type.DataValueField = "Value";

        DataTable dt = Student.LoadContactTypes();
        ddl_contact_type.DataSource = dt;
        ddl_contact_type.DataBind();

        // When Lic_Specs.Lic_Fees() returns false, the items with values "8" and "9" are removed.
        // This mirrors the RecordType filter that LoadStudentContacts applies to its query in the
        // same case.
        if (!Lic_Specs.Lic_Fees())
        {
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("8"));
            ddl_contact_type.Items.Remove(ddl_contact_type.Items.FindByValue("9"));
        }
    }

    /// <summary>
    /// The footer is bound after every data item, so Items.Count is final at this point. Zero items
    /// makes lbl_no_data_a visible; otherwise it keeps its markup setting.
    /// </summary>
    protected void rpt_contact_phones_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        //This method shows the No Phones Found words in the repeater if there are no phones in it
        if (((Repeater)sender).Items.Count < 1 && e.Item.ItemType == ListItemType.Footer)
        {
            Label lbl_no_data_a = (Label)e.Item.FindControl("lbl_no_data_a");
            lbl_no_data_a.Visible = true;
        }
    }
}
