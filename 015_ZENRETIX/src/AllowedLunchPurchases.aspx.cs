/*
 * Builds a printable report of each student's allowed and restricted meal purchases for a chosen
 * grade filter. On first load the page checks privilege 9, fills the grade dropdown and shows the
 * empty-report panel. A search runs one joined query over lunch POS settings, contacts and
 * students, and folds its rows into one report row per student. It then adds each student's à la
 * carte items, optionally drops students with nothing to show, and binds the result to a repeater
 * whose ItemDataBound handler fills five nested repeaters from per-row lists. The allowed,
 * restricted and email checkboxes decide both which lists are filled and which column headers
 * appear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENRETIXFusionFX.UserControls;
using KALLM.POS;
using KALLM.WI;
using KALLM.Refunds;
using KALLM.Miscellaneous;
using System.Collections;
using NorleTro;
using TelmeLio;

public partial class AllowedLunchPurchases : System.Web.UI.Page
{
    //---  Page Load  ---//
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first GET; postbacks keep the dropdown items and panel state
        // through view state.
        if (!Page.IsPostBack)
        {
            // Users without privilege 9 are sent to the not-authorized page, and Redirect ends the
            // response here, so nothing below runs for them.
            if (!CurrentUserSettings.GetCurrentUserPriv(9))
                HttpContext.Current.Response.Redirect("~/NotAuth.aspx");

            // LoadGrades always inserts three fixed entries, so SelectedItem is non-null for the
            // color pass at the end of Page_Load.
            LoadGrades();

            NoReport();
        }

        // Runs on every request because ListItem attributes are not kept in view state; without
        // this, the item backgrounds would be lost after any postback.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
    }

    //---  Index Changed  ---//
    protected void ddl_grades_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Keeps the closed dropdown's own background in step with the newly chosen entry.
        ChangeGradeDropdownColor(ddl_grades.SelectedItem.Text);
    }

    //---  Load Drop Downs  ---//
    protected void LoadGrades()
    {
        DataTable dtGrade;
        DataTable dtAdultGrade;

        bool includeAdults = true;

        // District logins list grades across all buildings, other logins only the current
        // building. includeAdults is true for either grade loader, and the separate adult query
        // only decides whether an Adults entry is appended.
        if (Lic_Specs.LoggedIntoDistrict())
        {
            dtGrade = NorleTro.Student.LoadGradesAllDistrict(includeAdults);

            dtAdultGrade = NorleTro.Student.LoadAdultGradeDistrict();
        }
        else
        {
            dtGrade = NorleTro.Student.LoadGradesAllBuilding(includeAdults);

            dtAdultGrade = NorleTro.Student.LoadAdultGradeBuilding();
        }

        ddl_grades.DataTextField = "Grade";
        // Item values come from GradeNumber, and these are what the default branch of the report's
        // where switch parses as an integer.
        ddl_grades.DataValueField = "GradeNumber";
        ddl_grades.DataSource = dtGrade;
        ddl_grades.DataBind();

        // The three fixed entries get the same text and value, and the report's switch compares
        // against those values.
        ddl_grades.Items.Insert(0, "All Active");
        ddl_grades.Items.Insert(1, "All Inactive");
        ddl_grades.Items.Insert(2, "All");

        // Adults goes last, at index Count, and only when the adult-grade query returned rows; its
        // value maps to Grade 98 in the report.
        if (dtAdultGrade.Rows.Count > 0)
        {
            int lastGradeIndex = ddl_grades.Items.Count;

            ddl_grades.Items.Insert(lastGradeIndex, "Adults");
        }
    }

    //---  Change Drop Down Color  ---//
    protected void ChangeGradeDropdownColor(string grade)
    {
        // Each item gets an inline style so the open list shows the two status entries in their
        // own colors and every other entry in plain white.
        foreach (ListItem li in ddl_grades.Items)
        {
            if (li.Text == "All Active")
                li.Attributes.Add("style", "background-color:#00FFFF");
            else if (li.Text == "All Inactive")
                li.Attributes.Add("style", "background-color:#FF6347");
            else
                li.Attributes.Add("style", "background-color:#FFFFFF");
        }

        // The closed control takes the same background as its selected entry, matched on the
        // entry's text.
        if (grade == "All Active")
            ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#00FFFF");
        else if (grade == "All Inactive")
            ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FF6347");
        else
            ddl_grades.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
    }

    //---  Search  ---//
    protected void btn_search_Click(object sender, EventArgs e)
    {
        // Each search rebuilds the whole report from the current filter, order and checkbox
        // values.
        AllowedPurchasesReport();
    }

    //---  Load Allowed Purchases Report  ---//
    protected void AllowedPurchasesReport()
    {
        // With neither allowed nor restricted requested there are no columns to show, so the
        // empty-report panel is shown and no query runs.
        if (!cb_showAllowed.Checked && !cb_showRestricted.Checked)
        {
            NoReport();
            return;
        }

        // Only the students table name is year-specific; the other four names are used as given.
        string studentsTable = SqlTableDefinitions.GetAYearTablename("Students");
        string contactsTable = "Contacts";
        string contactRefTable = "StuContactRef";
        string kg = "static_kindergartengroups";
        string lunchPOSSettings = "LunchPOSSettings";

        string whereClause;
        string orderClause;

        //---  Where clause  ---//
        string value = ddl_grades.SelectedValue;
        // Maps the dropdown value to a SQL filter. All applies none, the two status entries filter
        // on IsMember, and Adults is grade 98. K0 to K6 each select grade 0 students in one
        // kindergarten group description. Any other value is parsed as a grade number, and a
        // non-numeric one becomes -1 so the clause stays numeric.
        switch (value)
        {
            case "All":
                whereClause = "";
                break;
            case "All Active":
                whereClause = " WHERE IsMember = 1 ";
                break;
            case "All Inactive":
                whereClause = " WHERE IsMember = 0 ";
                break;
            case "Adults":
                whereClause = " WHERE s.Grade = 98 ";
                break;
            case "K0":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'KG' ";
                break;
            case "K1":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'KA' ";
                break;
            case "K2":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'KB' ";
                break;
            case "K3":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'KC' ";
                break;
            case "K4":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'KD' ";
                break;
            case "K5":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'EC' ";
                break;
            case "K6":
                whereClause = " WHERE s.Grade = 0 AND xk.KindergartenGroupTypeDescription = 'HK' ";
                break;
            default:
                int gradeNumber;
                if (!int.TryParse(ddl_grades.SelectedValue, out gradeNumber))
                    gradeNumber = -1;
                whereClause = " WHERE s.Grade = " + gradeNumber + " ";
                break;
        }

        //---  Order Clause  ---//
        value = rbl_orderBy.SelectedValue;
        // L and F sort by last or first name first. G sorts by grade and then by kindergarten
        // group: FIND_IN_SET gives groups 1 to 6 positions 1 to 6 and group 0 position 7, so group
        // 0 comes last within grade 0. Any other value leaves the order to the database.
        switch (value)
        {
            case "L":
                orderClause = " ORDER BY s.LastName, s.FirstName, s.Grade ";
                break;
            case "F":
                orderClause = " ORDER BY s.FirstName, s.LastName, s.Grade ";
                break;
            case "G":
                orderClause = " ORDER BY s.Grade, FIND_IN_SET(s.KindergartenGroup, '1,2,3,4,5,6,0'), s.LastName, s.FirstName ";
                break;
            default:
                orderClause = "";
                break;
        }

        // Yields one row per student and linked contact. The StuContactRef join is limited to
        // RecordType 1, so a student with two such contacts yields two rows with the same settings
        // but different Email columns. DisplayGrade shows Adult for 98, the group description for
        // 0 and the number otherwise. PricingGroupGrade swaps grade 0 for the group's grade value,
        // which is used for the price-group lookup.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT l.StuRefNum, scr.FamRefNum, CONCAT(s.LastName, ', ', s.FirstName, ' ', IFNULL(s.MiddleName, '')) AS FullName, CAST((CASE WHEN s.Grade=98 THEN 'Adult' WHEN s.Grade=0 THEN xk.KindergartenGroupTypeDescription ELSE s.Grade END) AS CHAR) AS DisplayGrade, (CASE WHEN s.Grade = 0 THEN xk.KindergartenGroupGradeValue ELSE s.Grade END) AS PricingGroupGrade, s.AdultPriceGroupID, l.IsBreakfastAllowed, l.IsLunchAllowed, l.IsBreakfastMilkAllowed, l.IsLunchMilkAllowed, c.Email, c.Email2, c.Email3, c.Email4, c.Email5, c.Email6, c.Email7, c.Email8 FROM " + lunchPOSSettings + " l " +
        " LEFT JOIN " + contactRefTable + " scr ON l.StuRefNum = scr.StuRefNum " +
        " AND scr.RecordType = 1" +
        " LEFT JOIN " + contactsTable + " c ON scr.FamRefNum = c.FamRefNum " +
        " LEFT JOIN " + studentsTable + " s ON s.StuRefNum = l.StuRefNum " +
        " JOIN " + kg + " xk ON xk.KindergartenGroupType = s.KindergartenGroup " +
        whereClause +
        orderClause +
        "; ");

        // These five list columns hold ArrayLists that the nested repeaters bind directly, so
        // every row must hold a list in each of them.
        DataTable dtAlphaList = new DataTable();
        dtAlphaList.Columns.Add("StudentName", typeof(String));
        dtAlphaList.Columns.Add("Grade", typeof(String));
        dtAlphaList.Columns.Add("AllowedBreakfast", typeof(ArrayList));
        dtAlphaList.Columns.Add("RestrictedBreakfast", typeof(ArrayList));
        dtAlphaList.Columns.Add("AllowedLunch", typeof(ArrayList));
        dtAlphaList.Columns.Add("RestrictedLunch", typeof(ArrayList));
        dtAlphaList.Columns.Add("ContactEmails", typeof(ArrayList));

        // Tracks the last student seen. Grouping merges only rows of one student that arrive one
        // after another, so a student whose rows were split apart would get a second report row.
        string currentStuRefNum = "";
        foreach (DataRow row in dt.Rows)
        {
            // The first row of a new student builds the report row from its settings; later rows
            // of the same student only contribute emails.
            if (currentStuRefNum != row["StuRefNum"].ToString())
            {
                DataRow newRow = dtAlphaList.NewRow();
                ArrayList allowedBreakfast = new ArrayList();
                ArrayList restrictedBreakfast = new ArrayList();
                ArrayList allowedLunch = new ArrayList();
                ArrayList restrictedLunch = new ArrayList();
                ArrayList contactEmails = new ArrayList();

                newRow["StudentName"] = row["FullName"].ToString();

                newRow["Grade"] = row["DisplayGrade"].ToString();

                // Each of the four flags puts its label in exactly one of the allowed or
                // restricted lists for its meal. For example, IsLunchAllowed false with
                // IsLunchMilkAllowed true gives RestrictedLunch [Lunch] and AllowedLunch [Lunch
                // Milk].
                if (Convert.ToBoolean(row["IsBreakfastAllowed"]))
                    allowedBreakfast.Add("Breakfast");
                else
                    restrictedBreakfast.Add("Breakfast");

                if (Convert.ToBoolean(row["IsBreakfastMilkAllowed"]))
                    allowedBreakfast.Add("Breakfast Milk");
                else
                    restrictedBreakfast.Add("Breakfast Milk");

                if (Convert.ToBoolean(row["IsLunchAllowed"]))
                    allowedLunch.Add("Lunch");
                else
                    restrictedLunch.Add("Lunch");

                if (Convert.ToBoolean(row["IsLunchMilkAllowed"]))
                    allowedLunch.Add("Lunch Milk");
                else
                    restrictedLunch.Add("Lunch Milk");

                // Hidden kinds get fresh empty lists rather than no value, so the nested repeaters
                // still receive an ArrayList and RemoveStudents sees a count of zero.
                if (cb_showAllowed.Checked)
                {
                    newRow["AllowedBreakfast"] = allowedBreakfast;
                    newRow["AllowedLunch"] = allowedLunch;
                }
                else
                {
                    newRow["AllowedBreakfast"] = new ArrayList();
                    newRow["AllowedLunch"] = new ArrayList();
                }

                if (cb_showRestricted.Checked)
                {
                    newRow["RestrictedBreakfast"] = restrictedBreakfast;
                    newRow["RestrictedLunch"] = restrictedLunch;
                }
                else
                {
                    newRow["RestrictedBreakfast"] = new ArrayList();
                    newRow["RestrictedLunch"] = new ArrayList();
                }

                // Emails are gathered only when requested; otherwise the stored list stays empty.
                if (cb_includeEmail.Checked)
                    AddContactEmails(ref contactEmails, row);

                newRow["ContactEmails"] = contactEmails;

                dtAlphaList.Rows.Add(newRow);

                // Must follow Rows.Add, because AddAlaCarte appends items to the last row of the
                // table. The boolean passed is whether DisplayGrade equals Adult.
                AddAlaCarte(row["StuRefNum"].ToString(), row["DisplayGrade"].ToString() == "Adult", row["PricingGroupGrade"].ToString(), row["AdultPriceGroupID"].ToString(), ref dtAlphaList);

                currentStuRefNum = row["StuRefNum"].ToString();
            }
            else
            {
                // A repeated row for the same student adds that contact's emails to the list
                // already stored in the last report row.
                if (cb_includeEmail.Checked)
                {
                    ArrayList contactEmails = (ArrayList)dtAlphaList.Rows[dtAlphaList.Rows.Count - 1]["ContactEmails"];
                    AddContactEmails(ref contactEmails, row);
                    dtAlphaList.Rows[dtAlphaList.Rows.Count - 1]["ContactEmails"] = contactEmails;
                }
            }
        }

        // Runs only when exactly one of the two kinds is shown. With both shown, each student has
        // all four base labels in some list, so none would be removed.
        if ((cb_showAllowed.Checked && !cb_showRestricted.Checked) || (!cb_showAllowed.Checked && cb_showRestricted.Checked))
            RemoveStudents(ref dtAlphaList);

        //---  Set Headers Visible  ---//
        if (cb_showAllowed.Checked)
            lbl_allowedBreakfastHeader.Visible = lbl_allowedLunchHeader.Visible = true;
        else
            lbl_allowedBreakfastHeader.Visible = lbl_allowedLunchHeader.Visible = false;

        // Header labels follow the same checkboxes as the lists, so headers and their columns
        // appear together.
        if (cb_showRestricted.Checked)
            lbl_restrictedBreakfastHeader.Visible = lbl_restrictedLunchHeader.Visible = true;
        else
            lbl_restrictedBreakfastHeader.Visible = lbl_restrictedLunchHeader.Visible = false;

        if (cb_includeEmail.Checked)
            lbl_contactEmailHeader.Visible = true;
        else
            lbl_contactEmailHeader.Visible = false;

        //---  Show Data  ---//
        pnl_data.Visible = true;
        // Swaps the empty-report panel for the data panel and enables printing, the reverse of
        // NoReport.
        pnl_noReport.Visible = false;

        rpt_alllowedLunchReport.DataSource = dtAlphaList;
        rpt_alllowedLunchReport.DataBind();

        btn_print.Enabled = true;
    }

    //---  Add A La Carte Purchases  ---//
    protected void AddAlaCarte(string stuRefNum, bool notAdult, string pricingGroupGrade, string adultPriceGroupID, ref DataTable dtAllowedPurchases)
    {
        // Appends to the last row of dtAllowedPurchases, so the caller must have just added this
        // student's row.
        string alCarAllowedPur = "LunchPOSAllowedAlaCartes";
        string alCarDefs = SqlTableDefinitions.GetAYearTablename("MealPrices_AlaCarteDefs");
        string priceGroups = SqlTableDefinitions.GetAYearTablename("MealPrices_PricingGroups");

        // The price group starts at 0 and stays 0 if no grade range matches.
        string priceGroupID = "0";

        // When the flag is true, the group is the first PricingGroups row whose FromGrade to
        // ToGrade range contains pricingGroupGrade. For grade 7 with ranges 6 to 8 and 9 to 12,
        // the first range's id is used. Otherwise adultPriceGroupID is used as passed.
        if (notAdult)
        {
            DataTable dtPriceGroupID = DataAccess.RunSqlQuerywithDataTable("SELECT PricingGroupID FROM " + priceGroups + " WHERE FromGrade <= " + pricingGroupGrade + " AND ToGrade >= " + pricingGroupGrade + ";");

            if(dtPriceGroupID.Rows.Count > 0)
            {
                priceGroupID = dtPriceGroupID.Rows[0]["PricingGroupID"].ToString();
            }
        }
        else
            priceGroupID = adultPriceGroupID;

        // Selects items defined for the chosen price group with an id below 60 and a non-null
        // name. Each is joined to this student's allow flag on both item id and meal time, and the
        // ordering keeps each resulting list in item id order.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT a.ItemName " +
            ", a.MealTimeID, a.AlaCarteID, p.IsItemAllowed " +
            " FROM " +
            alCarDefs +
            " a JOIN " +
            alCarAllowedPur +
            " p ON a.AlaCarteID = p.AlaCarteID " +
            " AND a.MealTimeID = p.MealTimeID" +
            " WHERE a.PriceGroupID = " +
            priceGroupID +
            " AND a.AlaCarteID < " +
            ((short)60).ToString() +
            " AND p.StuRefNum = " +
            stuRefNum +
            " AND a.ItemName IS NOT NULL " +
            " ORDER BY a.MealTimeID, a.AlaCarteID;");

        // Meal time 0 goes to the breakfast lists and any other value to lunch. An item lands in
        // the allowed or restricted list by its flag, and only if that kind is shown, so lists of
        // a hidden kind stay empty for RemoveStudents.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            if ((bool)dt.Rows[i]["IsItemAllowed"] && cb_showAllowed.Checked)
            {
                if (dt.Rows[i]["MealTimeID"].ToString() == "0")
                    ((ArrayList)dtAllowedPurchases.Rows[dtAllowedPurchases.Rows.Count - 1]["AllowedBreakfast"]).Add(dt.Rows[i]["ItemName"].ToString());
                else
                    ((ArrayList)dtAllowedPurchases.Rows[dtAllowedPurchases.Rows.Count - 1]["AllowedLunch"]).Add(dt.Rows[i]["ItemName"].ToString());
            }
            else if (!(bool)dt.Rows[i]["IsItemAllowed"] && cb_showRestricted.Checked)
            {
                if (dt.Rows[i]["MealTimeID"].ToString() == "0")
                    ((ArrayList)dtAllowedPurchases.Rows[dtAllowedPurchases.Rows.Count - 1]["RestrictedBreakfast"]).Add(dt.Rows[i]["ItemName"].ToString());
                else
                    ((ArrayList)dtAllowedPurchases.Rows[dtAllowedPurchases.Rows.Count - 1]["RestrictedLunch"]).Add(dt.Rows[i]["ItemName"].ToString());
            }
        }
    }

    //---  Add Contact Emails  ---//
    protected void AddContactEmails(ref ArrayList emails, DataRow row)
    {
        // Appends Email through Email8 in column order. Only DBNull values are skipped; empty
        // strings are still added.
        if (!Convert.IsDBNull(row["Email"]))
            emails.Add(row["Email"].ToString());

        if (!Convert.IsDBNull(row["Email2"]))
            emails.Add(row["Email2"].ToString());

        if (!Convert.IsDBNull(row["Email3"]))
            emails.Add(row["Email3"].ToString());

        if (!Convert.IsDBNull(row["Email4"]))
            emails.Add(row["Email4"].ToString());

        if (!Convert.IsDBNull(row["Email5"]))
            emails.Add(row["Email5"].ToString());

        if (!Convert.IsDBNull(row["Email6"]))
            emails.Add(row["Email6"].ToString());

        if (!Convert.IsDBNull(row["Email7"]))
            emails.Add(row["Email7"].ToString());

        if (!Convert.IsDBNull(row["Email8"]))
            emails.Add(row["Email8"].ToString());
    }

    //---  Remove Students  ---//
    protected void RemoveStudents(ref DataTable dt)
    {
        // Walks backward so removing row i does not shift the rows still to be checked.
        for(int i = dt.Rows.Count - 1; i >= 0; i--)
        {
            // A row is kept when any list of a shown kind is non-empty; lists of the hidden kind
            // were left empty and are not checked.
            bool remove = true;

            if (cb_showAllowed.Checked)
            {
                if (((ArrayList)dt.Rows[i]["AllowedBreakfast"]).Count > 0)
                    remove = false;
                if (((ArrayList)dt.Rows[i]["AllowedLunch"]).Count > 0)
                    remove = false;
            }
            if (cb_showRestricted.Checked)
            {
                if (((ArrayList)dt.Rows[i]["RestrictedBreakfast"]).Count > 0)
                    remove = false;
                if (((ArrayList)dt.Rows[i]["RestrictedLunch"]).Count > 0)
                    remove = false;
            }

            if(remove)
            {
                dt.Rows.Remove(dt.Rows[i]);
                dt.AcceptChanges();
            }
        }
    }

    //---  Report Item Data Bound  ---//
    protected void rpt_alllowedLunchReport_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        // Header, footer and separator items carry no data row, so only data items bind the nested
        // lists.
        if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater rptAlBreakfast = (Repeater)e.Item.FindControl("rpt_allowedBreakfast");
            Repeater rptRestBreakfast = (Repeater)e.Item.FindControl("rpt_restrictedBreakfast");
            Repeater rptAlLunch = (Repeater)e.Item.FindControl("rpt_allowedLunch");
            Repeater rptRestLunch = (Repeater)e.Item.FindControl("rpt_restrictedLunch");
            Repeater rptContactEmails = (Repeater)e.Item.FindControl("rpt_contactEmail");

            // Each nested repeater gets the matching ArrayList from the report row; the casts
            // depend on every list column having been set.
            DataRowView drv = e.Item.DataItem as DataRowView;

            rptAlBreakfast.DataSource = (ArrayList)drv.Row["AllowedBreakfast"];
            rptAlBreakfast.DataBind();

            rptRestBreakfast.DataSource = (ArrayList)drv.Row["RestrictedBreakfast"];
            rptRestBreakfast.DataBind();

            rptAlLunch.DataSource = (ArrayList)drv.Row["AllowedLunch"];
            rptAlLunch.DataBind();

            rptRestLunch.DataSource = (ArrayList)drv.Row["RestrictedLunch"];
            rptRestLunch.DataBind();

            rptContactEmails.DataSource = (ArrayList)drv.Row["ContactEmails"];
            rptContactEmails.DataBind();
        }
    }

    //---  No Report  ---//
    protected void NoReport()
    {
        // Shows the placeholder panel and disables printing until a report has been built.
        pnl_noReport.Visible = true;
        pnl_data.Visible = false;

        btn_print.Enabled = false;
    }

    //---  Export  ---//
    protected void btn_export_Click(object sender, EventArgs e)
    {
    }
}
