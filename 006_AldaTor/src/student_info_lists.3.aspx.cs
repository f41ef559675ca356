/*
 * Trims the category and category-item tables behind the student list builder according to the
 * user's privileges, district or school login and building licence flags. It then binds them into
 * nested repeaters, and clicking an item opens that item's filter popup. Chosen filters collect in
 * lbox_selected_items, each with a readable description in lbox_ranges, and the two entries share
 * a value tag so they belong together. The GPA criteria are carried in hidden fields between
 * opening the popup and confirming it. ResetButtons enables the save, search and clear buttons
 * only while lbox_selected_items holds something, and each SetDefaults method returns one popup's
 * controls to its starting values.
 */
#pragma warning disable 1591
#region using
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Net.Mail;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using System.Drawing.Drawing2D;
using Telerik.Web.UI;
using Telerik.Web.UI.PivotGridExport.OpenXml;
using Newtonsoft.Json;
#endregion using

public partial class student_info_lists : System.Web.UI.Page
{ 
    /// <summary>
    /// Mutates both tables in place. Each block marks matching rows Deleted, and the AcceptChanges
    /// calls at the end physically remove them, so the returned DataSet holds the same two table
    /// objects the caller passed in, now trimmed. DataTable.Select skips rows already marked
    /// Deleted, so a category targeted by more than one block (4, 13 and 16 each appear twice) is
    /// deleted only once. Both tables need a CategoryID column, and the items table also needs a
    /// CategoryItemId column, for the filter expressions to evaluate.
    /// </summary>
    protected DataSet remove_Category_by_user_privs_or_district_or_explicit_category_or_item(DataTable dt_categories, DataTable dt_category_items)
    {                 
        //remove_Category_by_user_privs_or_district_or_explicit_category_or_item
         
        //This function is only geared towards filtering lists, the else part may or may not produce desired output for report selection.


         
        DataSet ds = new DataSet();

        //first do user privs

        //general data
        if (view_StuGenDataPriv == false)
        {
            // Each privilege block follows the same pattern: delete the category rows, then the
            // item rows carrying the same CategoryID, so no surviving item points at a removed
            // category. Select returns an array snapshot, so deleting inside the loop does not
            // disturb the enumeration.
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 1");
            foreach (DataRow r1 in xrows1)
            {
                // A row still in the Added state is removed immediately by Delete. Any other row
                // is only marked Deleted until AcceptChanges runs at the end.
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 1");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }

        //schedules
        if (view_SchedulesPriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 4");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 4");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }

        //grades - report card
        if (view_GradesPriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 13");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 13");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }

        }

        //state reporting
        if (view_stateRpt == false)
        {
            // The unconditional state-reporting block further down removes 6, 7, 8 and 9 for every
            // user anyway, so this privilege check changes the result only for category 32.
            DataRow[] xrows1 = dt_categories.Select("CategoryID IN (6,7,8,9,32)");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID IN (6,7,8,9,32)");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }

        //health
        if (view_HealthPriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID IN (14,37,38)");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID IN (14,37,38)");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }

        //lunch
        if (view_LunchPriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 15");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 15");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }

        //period att
        if (view_PeriodAttendancePriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 16");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 16");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }
         

        //discipline
        if (view_disciplinePriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID IN (18,33,34,36)");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID IN (18,33,34,36)");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }
              
        // These item ids are removed for every user, whatever the privileges. The categories they
        // belong to stay in the category table.
        DataRow[] irows2 = dt_category_items.Select("CategoryItemId IN (53,181,212,243,260,277,308,565,600)");
         
        foreach (DataRow r2 in irows2)
        {
            r2.Delete();
        }

        #region sensitive
        //C2, C11, C14, C15, C18, C19, C20  FIRE ONLY
        if (view_sensitive == false)
        {
            // Only item rows go here. Their categories remain listed even if they end up with no
            // items left.
            DataRow[] irows3 = dt_category_items.Select("CategoryItemId IN (28,309,1818,1819,1853,5000,5001,5002,5003,5006)");
         
            foreach (DataRow r3 in irows3)
            {
                r3.Delete();
            }
        }
        #endregion

        #region student history

        //remove extracurriculars
        if (view_ActivitiesPriv == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 2");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 2");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }

        #endregion

        #region must be district

        // A district login drops category 5 and every item whose CategoryID is 10000 or more. The
        // range test is applied to the items table only.
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 5");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID >= 10000");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }
        #endregion

        #region no schedules in district or attendance only license
        // Category 4 may already be gone because of the schedules privilege. Running the delete
        // again is harmless because Select returns only rows not yet deleted.
        if (Lic_Specs.LoggedIntoDistrict() == true || Lic_Specs.CurrentBuildingSpecs().lic_ATTENDANCE_ONLY == true)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 4");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 4");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
        }
        #endregion

        #region only schools have grade report tables
        // District logins lose category 13 and item 3 even when view_GradesPriv is true.
        if (Lic_Specs.LoggedIntoDistrict() == true)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 13");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 13");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }
             
            //disbale force report gen
            DataRow[] xrows3 = dt_category_items.Select("CategoryItemID = 3");
         
            // This filter spells the column CategoryItemID while others use CategoryItemId.
            // DataTable resolves column names case-insensitively when no two columns differ only
            // by case, so both reach the same column.
            foreach (DataRow r3 in xrows3)
            {
                r3.Delete();
            }

        }

        //universal fire flags
        DataRow[] xrows4 = dt_category_items.Select("CategoryID = 13 AND CategoryItemID = 1498");
        // This delete sits outside the district check, so item 1498 of category 13 is removed for
        // every login.
        foreach (DataRow r4 in xrows4)
        {
            r4.Delete();
        }

        #endregion

        #region must be school with period att
        // Category 16 is removed for a district login, or when the current building's licence flag
        // lic_PERIOD_ATT is false. This is in addition to the earlier removal when
        // view_PeriodAttendancePriv is false.
        if (Lic_Specs.LoggedIntoDistrict() == true || Lic_Specs.CurrentBuildingSpecs().lic_PERIOD_ATT == false)
        {
            DataRow[] xrows1 = dt_categories.Select("CategoryID = 16");
            foreach (DataRow r1 in xrows1)
            {
                r1.Delete();
            }

            DataRow[] xrows2 = dt_category_items.Select("CategoryID = 16");
            foreach (DataRow r2 in xrows2)
            {
                r2.Delete();
            }

        }
        #endregion

        #region state reporting categories

        int usingYear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

        string sstate = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State.ToString();

        // Every category in this list, together with its items, is removed for all users with no
        // condition attached.
        DataRow[] arows = dt_categories.Select("CategoryID IN (6,7,8,9,10,19,41,44,21,23,24,25,26,27,28,30,31,40,17,12,11,46,47,42,45,48,20,49,43,50)");

        foreach (DataRow r in arows)
        {
            r.Delete();
        }
        DataRow[] irows = dt_category_items.Select("CategoryID IN (6,7,8,9,10,19,41,44,21,23,24,25,26,27,28,30,31,40,17,12,11,46,47,42,45,48,20,49,43,50)");
        foreach (DataRow r in irows)
        {
            r.Delete();
        }

        #endregion

        #region do not allow fire only
        // An item survives only if its CategoryID is in the first list or its CategoryItemId is in
        // the second. For example, CategoryID 14 with CategoryItemId 54 is kept through the id
        // list, while CategoryID 14 with CategoryItemId 28 matches both NOT IN clauses and is
        // deleted. Category rows are not touched here, so a category can remain with no items.
        DataRow[] prows = dt_category_items.Select("CategoryID NOT IN (1,2,3,4,5,13,16,22,29,35,39,52) " +
            "AND CategoryItemId NOT IN (1,2,3,4,5,6,7,9,14,15,16,17,19,21,22,23,24,25,26,27,29,54,55,56,57,58,59,61,62,64,65,66,67,323,324,325,326,327,328,329,363,366,367,368,369,529,530,601,627,628,630,632,633,634,635,636,637,659,660,661,662,663,664,693,718,724,725,730,731,732,733,757,758,759,1800,1834,1839,1840,1841,1842,1843,1844,1845,1848,1849,1850,1851,1852,6000,6001,6002,6003,6004,6005,6006,6007,6008,6009)"
        );
        foreach (DataRow r in prows)
        {
            r.Delete();
        }
        #endregion

        // AcceptChanges turns the Deleted marks into real removals, so anything bound later sees
        // only the surviving rows.
        dt_categories.AcceptChanges();
        dt_category_items.AcceptChanges();
        // DataSet.Tables.Add throws ArgumentException for a table that already belongs to another
        // DataSet, so the caller must pass tables that no DataSet owns. The returned DataSet has
        // no relations, but the repeaters call CreateChildView("CategoryID"), so a relation of
        // that name must be added before binding.
        ds.Tables.Add(dt_categories);
        ds.Tables.Add(dt_category_items);
        return ds;
    }

    #region category repeater
    /// <summary>
    /// Binds the nested rpt_category_items repeater to each category's child rows through the
    /// DataRelation named "CategoryID". Header, footer and separator items carry no data row and
    /// are skipped.
    /// </summary>
    protected void rpt_category_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {
        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater items = (Repeater)e.Item.FindControl("rpt_category_items");
            items.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");
            items.DataBind();
        }
    }

    /// <summary>
    /// Dispatches on the clicked LinkButton's visible text, so the item names bound in the repeater
    /// must match these literals exactly. The texts are distinct, so at most one branch fires per
    /// click. Popups open only when ddl_selection is 1; when it is 2 a click opens nothing here.
    /// The cast throws InvalidCastException if any control other than a LinkButton raises the
    /// command.
    /// </summary>
    protected void rpt_category_items_ItemCommand(object sender, RepeaterCommandEventArgs e)
    {
        int selectionIndex = Convert.ToInt32(ddl_selection.SelectedItem.Value);
        //1 = Student List Search
        //2 = Reports
         

        if (((LinkButton)e.CommandSource).Text == "GPA" && selectionIndex == 1)
        {
            #region GPA
             
            // Empties every GPA hidden field before showing the popup, so closing it without
            // confirming leaves them blank rather than holding an earlier filter's values.
            // btn_ok_gpa_Click refills them on confirm.
            hdn_gpa_min.Value = "";
            hdn_gpa_from.Value = "";
            hdn_gpa_to.Value = "";
            hdn_gpa_term_type.Value = "";
            hdn_gpa_term.Value = "";
            hdn_gpa_type.Value = "";
            hdn_is_gpa_min.Value = "";
            hdn_is_gpa_interval.Value = "";
            mpe_gpa.Show(); 
            #endregion
        }

        #region atttendance popups
        if (((LinkButton)e.CommandSource).Text == "Days Absent" && selectionIndex == 1)
        {
            // Absence-count fields are cleared the same way before their popup opens.
            hdn_daynumber_from_a.Value = "";
            hdn_daynumber_to_a.Value = "";
            hdn_excused_unexcused_a.Value = "";
            hdn_compare_type_a.Value = "";
            hdn_compare_number_a.Value = "";
            mpe_absent.Show();
             
        }

        if (((LinkButton)e.CommandSource).Text == "Days Tardy" && selectionIndex == 1)
        {
            hdn_daynumber_from_t.Value = "";
            hdn_daynumber_to_t.Value = "";
            hdn_excused_unexcused_t.Value = "";
            hdn_compare_type_t.Value = "";
            hdn_compare_number_t.Value = "";
            mpe_tardy.Show();
             
        }
        #endregion

        if (((LinkButton)e.CommandSource).Text == "EH Status" && selectionIndex == 1)
        {
            // This popup opens without any hidden fields being cleared first.
            mpe_enroll.Show();

        }

        // "Test Score" and "Test Score 1" both lead to the first test popup. The selection check
        // is nested inside rather than part of the condition, which has the same effect.
        if ((((LinkButton)e.CommandSource).Text == "Test Score" ||
            ((LinkButton)e.CommandSource).Text == "Test Score 1"))
        {
            if (selectionIndex == 1)
            {
                // The popup opens only if no selected item's text already contains "Test1:", so
                // each test slot holds at most one filter. Clicking a slot that is already in use
                // does nothing.
                bool foundTestType1 = false;
                for (int i = 0; i < lbox_selected_items.Items.Count; i++)
                {
                    if (lbox_selected_items.Items[i].Text.Contains("Test1:"))
                    {
                        foundTestType1 = true;
                        break;
                    }
                }

                if (foundTestType1 == false)
                {
                    mpe_test1_unfiltered.Show();

                }
            }
            
        }

        // Slots 2 to 8 repeat the slot 1 check, each with its own "TestN:" marker and popup.
        if (((LinkButton)e.CommandSource).Text == "Test Score 2" && selectionIndex == 1)
        {
            bool foundTestType2 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test2:"))
                {
                    foundTestType2 = true;
                    break;
                }
            }
            if (foundTestType2 == false)
            { 
                mpe_test2_unfiltered.Show();
            }

        }

        if (((LinkButton)e.CommandSource).Text == "Test Score 3" && selectionIndex == 1)
        {
            bool foundTestType3 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test3:"))
                {
                    foundTestType3 = true;
                    break;
                }
            }

            if (foundTestType3 == false)
            { 
                mpe_test3_unfiltered.Show();
            }
        }

        if (((LinkButton)e.CommandSource).Text == "Test Score 4" && selectionIndex == 1)
        {
            bool foundTestType4 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test4:"))
                {
                    foundTestType4 = true;
                    break;
                }
            }


            if (foundTestType4 == false)
            { 
                mpe_test4_unfiltered.Show();
            }

        }

        if (((LinkButton)e.CommandSource).Text == "Test Score 5" && selectionIndex == 1)
        {
            bool foundTestType5 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test5:"))
                {
                    foundTestType5 = true;
                    break;
                }
            }
            if (foundTestType5 == false)
            { 
                mpe_test5_unfiltered.Show();
            }

        }

        if (((LinkButton)e.CommandSource).Text == "Test Score 6" && selectionIndex == 1)
        {
            bool foundTestType6 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test6:"))
                {
                    foundTestType6 = true;
                    break;
                }
            }

            if (foundTestType6 == false)
            { 
                mpe_test6_unfiltered.Show();
            }

        }

        if (((LinkButton)e.CommandSource).Text == "Test Score 7" && selectionIndex == 1)
        {
            bool foundTestType7 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test7:"))
                {
                    foundTestType7 = true;
                    break;
                }
            }

            if (foundTestType7 == false)
            { 
                mpe_test7_unfiltered.Show();
            }

        }

        if (((LinkButton)e.CommandSource).Text == "Test Score 8" && selectionIndex == 1)
        {
            bool foundTestType8 = false;
            for (int i = 0; i < lbox_selected_items.Items.Count; i++)
            {
                if (lbox_selected_items.Items[i].Text.Contains("Test8:"))
                {
                    foundTestType8 = true;
                    break;
                }
            }


            if (foundTestType8 == false)
            { 
                mpe_test8_unfiltered.Show();
            }

        }

        #region period att popups
        // Period attendance popups open directly, with no hidden fields reset beforehand.
        if (((LinkButton)e.CommandSource).Text == "Absences" && selectionIndex == 1)
        {
            mpe_period_absent.Show();
             
        }

        if (((LinkButton)e.CommandSource).Text == "Tardies" && selectionIndex == 1)
        {
            mpe_period_tardy.Show();
             
        }

        if (((LinkButton)e.CommandSource).Text == "Absences/Tardies" && selectionIndex == 1)
        {
            mpe_period_both.Show();
        }
        #endregion
    }

    /// <summary>
    /// Uses the same nested binding as rpt_category_ItemDataBound, here for the sort repeater's
    /// child rpt_category_items_sort.
    /// </summary>
    protected void rpt_category_sort_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater items = (Repeater)e.Item.FindControl("rpt_category_items_sort");
            items.DataSource = ((DataRowView)e.Item.DataItem).CreateChildView("CategoryID");
            items.DataBind();
        }
    }

    /// <summary>
    /// Empty: clicks on sort items take no server-side action in this handler.
    /// </summary>
    protected void rpt_category_items_sort_ItemCommand(object sender, RepeaterCommandEventArgs e)
    {

    }

    /// <summary>
    /// Disables the attendance-count and test-score links in the sort list, matched by exact link
    /// text, so those entries render but cannot be clicked.
    /// </summary>
    protected void rpt_category_items_sort_ItemDataBound(object sender, RepeaterItemEventArgs e)
    {

        if (e.Item.ItemType == ListItemType.Item ||
            e.Item.ItemType == ListItemType.AlternatingItem)
        {
            Repeater items = (Repeater)e.Item.FindControl("rpt_category_items_sort");

            LinkButton lb = (LinkButton)e.Item.FindControl("lb_category_item_name_sort");
            if (lb.Text == "Absences" || lb.Text == "Tardies" || lb.Text == "Absences/Tardies"
                || lb.Text == "Test Score" || lb.Text == "Test Score 1" ||
                lb.Text == "Test Score 2" || lb.Text == "Test Score 3" ||
                lb.Text == "Test Score 4" || lb.Text == "Test Score 5" ||
                lb.Text == "Test Score 6" || lb.Text == "Test Score 7" ||
                lb.Text == "Test Score 8")
            {
                lb.Enabled = false;
            }
        }
    }

    #endregion category repeater

    /// <summary>
    /// Enables save, search and clear together when at least one item is selected, and disables all
    /// three when the list is empty. It then refreshes update_panel_main so the new states reach
    /// the browser on an asynchronous postback.
    /// </summary>
    protected void ResetButtons()
    {
        //first count all items in available lists, disable buttons if count is 0
        if (lbox_selected_items.Items.Count > 0)
        {
            btn_save_report.Enabled = true;
            btn_search.Enabled = true;
            btn_clear.Enabled = true;
        }
        else
        {
            btn_save_report.Enabled = false;
            btn_search.Enabled = false;
            btn_clear.Enabled = false;
        }
        
        update_panel_main.Update();
    }

    protected void btn_clear_Click(object sender, EventArgs e)
    {
          
        // The lists are reloaded first so that ResetButtons counts the restored contents rather
        // than the old selection.
        LoadDefaultStudentListBoxes();
         
        ResetButtons();

        update_panel_main.Update();
    }

    /// <summary>
    /// Rebuilds the GPA filter from the popup. It removes the selected range line and the "GPA"
    /// selected item, reads the thresholds, calculation mode and term, and writes them to hidden
    /// fields. It then adds a fresh "GPA" item and a description line, both carrying value "20".
    /// </summary>
    protected void btn_ok_gpa_Click(object sender, EventArgs e)
    {
        // Only the range line currently selected in lbox_ranges is removed, along with the
        // selected item whose text is "GPA". With no selection (index -1) nothing is removed, and
        // a second GPA entry is added beside any existing one.
        int rboxIdx = lbox_ranges.SelectedIndex;
        if (rboxIdx > -1)
        {
            lbox_ranges.Items.RemoveAt(rboxIdx);

            RadListBoxItem foundgpaItem = lbox_selected_items.FindItemByText("GPA");
            lbox_selected_items.Items.Remove(foundgpaItem);

        }

        // Index 0 of rbl_scores is the minimum mode and index 1 the interval mode. Thresholds for
        // the mode not chosen stay 0.00.
        bool gpa_min_report = rbl_scores.Items[0].Selected;

        bool gpa_interval_report = rbl_scores.Items[1].Selected;

        double gpa_from = 0.00, gpa_to = 0.00, gpa_min = 0.00;

        if (gpa_min_report == true)
        {
            gpa_min = Convert.ToDouble(txt_gpa_min.Text);
        }
        if (gpa_interval_report == true)
        {
            gpa_from = Convert.ToDouble(txt_gpa_from.Text);
            gpa_to = Convert.ToDouble(txt_gpa_to.Text);
        }

        int term_type;

        // Throws NullReferenceException if ddl_term_types has no selected item, and
        // FormatException if its value is not an integer.
        term_type = Convert.ToInt32(ddl_term_types.SelectedItem.Value);
        
        int term = 0;// 0 is not used;
        string termString = "";
        
        //for cumulative
        bool calcCum = rbl_gpa.Items[0].Selected;
        bool calcTerm = rbl_gpa.Items[1].Selected;
        bool calcYear = rbl_gpa.Items[2].Selected;

        string calcTypeString = "";

        // CHANGED SO WE CAN DO NEW FIRE FLAGS, "C" = CHUM CALC
        string calcType="C";

        // The three flags are checked in C, T, Y order, so if several are selected the last match
        // wins. With none selected, calcType stays "C" and calcTypeString stays empty.
        if (calcCum==true)
        {
            calcType = "C";
            calcTypeString = "Cum Calc";
        }
 
        if (calcTerm == true)
        {
            calcType = "T";
            calcTypeString = "Term Calc";
        }

        if (calcYear == true)
        {
            calcType = "Y";
            calcTypeString = "Year Calc";
        }


        // Maps the term type to its radio list: 4 to rbl_Quarters, 2 to rbl_Semesters, 8 to
        // rbl_Trimesters and 11 to rbl_Weeks. Any other value leaves term at 0 and termString
        // empty. For a matched type, that list needs a selected item, otherwise SelectedItem is
        // null and reading its Value throws.
        switch (term_type)
        {
             
            case (4):
                term = Convert.ToInt32(rbl_Quarters.SelectedItem.Value); termString = rbl_Quarters.SelectedItem.Text.ToString();
                break;
            case (2):
                term = Convert.ToInt32(rbl_Semesters.SelectedItem.Value); termString = rbl_Semesters.SelectedItem.Text.ToString();
                break;
            case (8):
                term = Convert.ToInt32(rbl_Trimesters.SelectedItem.Value); termString = rbl_Trimesters.SelectedItem.Text.ToString();
                break;
            case (11):
                term = Convert.ToInt32(rbl_Weeks.SelectedItem.Value); termString = rbl_Weeks.SelectedItem.Text;
                break;
        }



        // "N3" formats with three decimals and the current culture's group separators, so 3.5
        // becomes "3.500".
        hdn_gpa_from.Value = gpa_from.ToString("N3");
        hdn_gpa_to.Value = gpa_to.ToString("N3");
        hdn_gpa_min.Value = gpa_min.ToString("N3");
        hdn_gpa_type.Value = calcType.ToString();
        hdn_gpa_term_type.Value = term_type.ToString();
        hdn_gpa_term.Value = term.ToString();
        // bool.ToString() stores "True" or "False".
        hdn_is_gpa_min.Value = rbl_scores.Items[0].Selected.ToString();
        hdn_is_gpa_interval.Value = rbl_scores.Items[1].Selected.ToString();

        // The same tag is the value of both the selected item and its description line, which ties
        // the two entries together.
        string gpatag = "20";
        lbox_selected_items.Items.Add(new RadListBoxItem("GPA", gpatag));

        // In minimum mode with 3.5 and cumulative calc, the line reads "GPA: Cum Calc " followed
        // by the term text and " At Least: 3.500". Interval mode from 2 to 3 ends with " From
        // 2.000 To 3.000".
        if (rbl_scores.Items[0].Selected == true)
        {
            lbox_ranges.Items.Add(new ListItem("GPA: " + 
                calcTypeString + " "+termString + " At Least: " + 
                gpa_min.ToString("N3"), gpatag));
        }
        else
        {
            lbox_ranges.Items.Add(new ListItem("GPA: " + calcTypeString+" "+ 
                termString + " From " + gpa_from.ToString("N3") + 
                " To " + gpa_to.ToString("N3"), gpatag));
        }

        // Runs after the lists change, so dropdown enabling and button states see the new GPA
        // entry. The popup is reset to defaults before it hides, so its next opening starts from
        // minimum mode.
        SelectionDropDownEnabling();
        SetDefaultsGPAPopup();
        ResetButtons();
        mpe_gpa.Hide();
        update_panel_main.Update();
    }

    #region popup setups

    /// <summary>
    /// Restores minimum mode with 0.00 and empty, disabled interval boxes. It selects term type "2"
    /// and passes that value to ManageTerms with an empty second argument.
    /// </summary>
    protected void SetDefaultsGPAPopup()
    {
        txt_gpa_min.Text = "0.00";
        txt_gpa_from.Text = "";
        txt_gpa_to.Text = "";
        txt_gpa_min.Enabled = true;
        txt_gpa_from.Enabled = false;
        txt_gpa_to.Enabled = false;
        rbl_scores.Items[0].Selected = true;
        rbl_scores.Items[1].Selected = false;
        ddl_term_types.SelectedValue = "2";//semester
        ManageTerms(Convert.ToInt32(ddl_term_types.SelectedValue), "");
    }

    

    protected void SetDefaultsEnrollPopup()
    {
        // Builds the date month first without zero padding, so month 3, day 5 gives "3/5/"
        // followed by the four-digit year.
        txt_enroll_date.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();
        update_panel_enroll.Update();
    }

    

    /// <summary>
    /// Stores the result of ReformatDateForMySQL back into the todays_date field, then looks up the
    /// closest day number for it. A result of 0 is replaced by 1, and the from and to listboxes
    /// both start on that same day value.
    /// </summary>
    protected void SetDefaultsAbsentPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);

        string daynumber = PrireTia.Common.FindClosestDayNumber(todays_date, false).ToString();

        if (daynumber == "0")
        {
            daynumber = "1";
        }

        lbox_days_from_a.SelectedValue = daynumber;
        lbox_days_to_a.SelectedValue = daynumber;
        //default an and and during this school year
       
        rbl_excused_unexcused_a.Items[0].Selected = true;
        rbl_excused_unexcused_a.Items[1].Selected = false;
        rbl_excused_unexcused_a.Items[2].Selected = false;

        // The compare operator starts on its first entry with count 0. The view text matches the
        // first radio option, which was just selected.
        ddl_compare_a.SelectedIndex = 0;
        txt_compare_number_a.Text = "0";
        
        //FOR STU. LIST
        txt_compare_view_a.Text = "excused absences";
    }

    /// <summary>
    /// Mirrors the absent popup defaults for the tardy controls, with "excused tardies" as the
    /// summary text.
    /// </summary>
    protected void SetDefaultsTardyPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);

        string daynumber = PrireTia.Common.FindClosestDayNumber(todays_date, false).ToString();

        if (daynumber == "0")
        {
            daynumber = "1";
        }

        lbox_days_from_t.SelectedValue = daynumber;
        lbox_days_to_t.SelectedValue = daynumber;
        //default an and and during this school year
         
        rbl_excused_unexcused_t.Items[0].Selected = true;
        rbl_excused_unexcused_t.Items[1].Selected = false;
        rbl_excused_unexcused_t.Items[2].Selected = false;

        ddl_compare_t.SelectedIndex = 0;
        txt_compare_number_t.Text = "0";
        
        //FOR STU. LIST
        txt_compare_view_t.Text = "excused tardies";
    }

    /// <summary>
    /// Beyond the absent defaults, this picks the first amount and period entries and selects every
    /// reason name. It then ticks the select-all box so it agrees with the full reason selection.
    /// </summary>
    protected void SetDefaultsPeriodAbsentPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);

        string daynumber = PrireTia.Common.FindClosestDayNumber(todays_date, false).ToString();

        if (daynumber == "0")
        {
            daynumber = "1";
        }

        lbox_period_days_from_a.SelectedValue = daynumber;
        lbox_period_days_to_a.SelectedValue = daynumber;
        //default an and and during this school year
        rbl_period_excused_unexcused_a.Items[0].Selected = true;
        rbl_period_excused_unexcused_a.Items[1].Selected = false;
        rbl_period_excused_unexcused_a.Items[2].Selected = false;

        ddl_period_compare_a.SelectedIndex = 0;
        txt_period_compare_number_a.Text = "0";

        //FOR STU. LIST
        txt_period_compare_view_a.Text = "excused absences";

        ddl_period_amount_a.SelectedIndex = 0;
        ddl_periods_a.SelectedIndex = 0;

        // With an empty reason list nothing is selected, yet the select-all box is still ticked
        // below.
        for (int i = 0; i < lbox_period_reason_names_a.Items.Count; i++)
        {
            lbox_period_reason_names_a.Items[i].Selected = true;
        }

        cb_period_select_all_a.Checked = true;
    }

    /// <summary>
    /// Mirrors the period absent defaults for the tardy controls.
    /// </summary>
    protected void SetDefaultsPeriodTardyPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);

        string daynumber = PrireTia.Common.FindClosestDayNumber(todays_date, false).ToString();

        if (daynumber == "0")
        {
            daynumber = "1";
        }

        lbox_period_days_from_t.SelectedValue = daynumber;
        lbox_period_days_to_t.SelectedValue = daynumber;
        //default an and and during this school year
        rbl_period_excused_unexcused_t.Items[0].Selected = true;
        rbl_period_excused_unexcused_t.Items[1].Selected = false;
        rbl_period_excused_unexcused_t.Items[2].Selected = false;

        ddl_period_compare_t.SelectedIndex = 0;
        txt_period_compare_number_t.Text = "0";

        //FOR STU. LIST
        txt_period_compare_view_t.Text = "excused tardies";

        ddl_period_amount_t.SelectedIndex = 0;
        ddl_periods_t.SelectedIndex = 0;

        for (int i = 0; i < lbox_period_reason_names_t.Items.Count; i++)
        {
            lbox_period_reason_names_t.Items[i].Selected = true;
        }

        cb_period_select_all_t.Checked = true;
    }

    /// <summary>
    /// Mirrors the period absent defaults for the combined controls ending in _b, with "excused
    /// absences/tardies" as the summary text.
    /// </summary>
    protected void SetDefaultsPeriodBothPopup()
    {
        todays_date = GalmeNia.Common_thread_safe.ReformatDateForMySQL(todays_date);

        string daynumber = PrireTia.Common.FindClosestDayNumber(todays_date, false).ToString();

        if (daynumber == "0")
        {
            daynumber = "1";
        }

        lbox_period_days_from_b.SelectedValue = daynumber;
        lbox_period_days_to_b.SelectedValue = daynumber;
        //default an and and during this school year
        rbl_period_excused_unexcused_b.Items[0].Selected = true;
        rbl_period_excused_unexcused_b.Items[1].Selected = false;
        rbl_period_excused_unexcused_b.Items[2].Selected = false;

        ddl_period_compare_b.SelectedIndex = 0;
        txt_period_compare_number_b.Text = "0";

        //FOR STU. LIST
        txt_period_compare_view_b.Text = "excused absences/tardies";

        ddl_period_amount_b.SelectedIndex = 0;
        ddl_periods_b.SelectedIndex = 0;

        for (int i = 0; i < lbox_period_reason_names_b.Items.Count; i++)
        {
            lbox_period_reason_names_b.Items[i].Selected = true;
        }

        cb_period_select_all_b.Checked = true;
    }

    
    

    /// <summary>
    /// Resets test slot 1 to minimum mode with 0.00, clears and disables the range boxes, and
    /// selects the first test in the dropdown.
    /// </summary>
    protected void SetDefaultsTestScoresPopup1Unfiltered()
    {
        ddl_test_1_unfiltered.SelectedIndex = 0;

        txt_test_min_1_unfiltered.Enabled = true;

        txt_test_from_1_unfiltered.Enabled = false;
        txt_test_to_1_unfiltered.Enabled = false;

        rbl_test_scores_1_unfiltered.Items[0].Selected = true;
        rbl_test_scores_1_unfiltered.Items[1].Selected = false;

        txt_test_min_1_unfiltered.Text = "0.00"; ;
        txt_test_from_1_unfiltered.Text = "";
        txt_test_to_1_unfiltered.Text = "";

        // The default date window runs from the same month and day one year earlier up to today,
        // both written month first without zero padding.
        txt_test_date_from_1_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString()
            + "/" + (DateTime.Now.Date.Year - 1).ToString();

        txt_test_date_to_1_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

        ddl_test_grade_from_1_unfiltered.SelectedIndex = 0;
        // The grade range spans the whole dropdown, from the first item to the last.
        ddl_test_grade_to_1_unfiltered.SelectedIndex = ddl_test_grade_to_1_unfiltered.Items.Count - 1;
    }

    /// <summary>
    /// Applies the same defaults to test slot 2's controls.
    /// </summary>
    protected void SetDefaultsTestScoresPopup2Unfiltered()
    {
        ddl_test_2_unfiltered.SelectedIndex = 0;

        txt_test_min_2_unfiltered.Enabled = true;

        txt_test_from_2_unfiltered.Enabled = false;
        txt_test_to_2_unfiltered.Enabled = false;

        rbl_test_scores_2_unfiltered.Items[0].Selected = true;
        rbl_test_scores_2_unfiltered.Items[1].Selected = false;

        txt_test_min_2_unfiltered.Text = "0.00"; ;
        txt_test_from_2_unfiltered.Text = "";
        txt_test_to_2_unfiltered.Text = "";

        txt_test_date_from_2_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString()
            + "/" + (DateTime.Now.Date.Year - 1).ToString();

        txt_test_date_to_2_unfiltered.Text = DateTime.Now.Date.Month.ToString() + "/" + DateTime.Now.Date.Day.ToString() + "/" + DateTime.Now.Date.Year.ToString();

        ddl_test_grade_from_2_unfiltered.SelectedIndex = 0;
        ddl_test_grade_to_2_unfiltered.SelectedIndex = ddl_test_grade_to_2_unfiltered.Items.Count - 1;
    }

    #endregion popup setups
}
#pragma warning restore 1591
