/*
 * Code-behind for a meals application page that keeps household members in DataTables shared by
 * its methods: dt_Adults, dt_Children and dt_Application. Init_dt_Adults builds the adult table's
 * schema and parks it in Session, and AdultApplicant then copies the applicant's name into row 0.
 * The Telerik grid rgv_Adults edits the other adults: ItemCommand moves the grid between browse
 * and edit modes, ItemUpdated checks the names and writes or appends a row, and LoadNewAdults
 * rebinds after each change. StudentSummary and OtherChildrenSummary render nested lists from
 * dt_Children, with the first pNumStudents rows taken as students.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Web.Configuration;
using System.Data.SqlClient;

using System.Web.Script.Serialization;

using System.Web.Services;
using System.Drawing.Drawing2D;
using MySql.Data.MySqlClient;

using RestSharp;

using Newtonsoft.Json;

using System.Net.Mail;

using Telerik;
using Telerik.Web.UI;


using System.Drawing;
using BririVio.Helpers;



public partial class meals_application : System.Web.UI.Page
{
    /// <summary>
    /// Shows or hides the label, amount box and frequency list for a child's other income as one
    /// group, so the amount and its frequency always appear or vanish together.
    /// </summary>
    protected void cb_child_has_other_CheckedChanged(object sender, EventArgs e)
    {
        if (cb_child_has_other.Checked)
        {
            lbl_child_income_other.Visible = true;
            txt_child_income_other.Visible = true;
            ddl_frequency_other.Visible = true;
        }
        else
        {
            lbl_child_income_other.Visible = false;
            txt_child_income_other.Visible = false;
            ddl_frequency_other.Visible = false;
        }
    }
    /// <summary>
    /// Builds the summary: household size, yearly income, then one bold list item per student with
    /// a nested list of that student's income sources and program flags.
    /// </summary>
    protected void StudentSummary()
    {
        // Counts every row of both tables; for example, 2 adults and 3 children give "Household
        // Size - 5".
        int pNumInHousehold = dt_Adults.Rows.Count + dt_Children.Rows.Count;
        lbl_household_size.Text = "Household Size - " + pNumInHousehold.ToString();

        // The amount is already text from the "$#,##0.00" pattern, which sets the dollar sign
        // whatever the culture; 32500 becomes "$32,500.00". The {0:C} wrapper leaves a string
        // argument unchanged.
        lbl_household_income.Text = "Annual Household Income - " + string.Format("{0:C}", TotalHouseholdIncome().ToString("$#,##0.00"));


        // The outer list is added to the placeholder before it is filled; children appended later
        // still render because controls are emitted at render time.
        HtmlGenericControl ul = new HtmlGenericControl("ul");
        ph_student_names.Controls.Add(ul);
        // Only the first pNumStudents rows of dt_Children are read, so students must sit ahead of
        // the other children in that table; OtherChildrenSummary picks up where this loop stops.
        for (int i = 0; i < pNumStudents; i++)
        {
            DataRow drChild = dt_Children.Rows[i];

            HtmlGenericControl li = new HtmlGenericControl("li");
            // The child's name goes through InnerText and is HTML-encoded, while the fixed labels
            // below use InnerHtml.
            li.InnerText = drChild["FirstName"].ToString();
            li.Attributes.Add("style", "font-weight:bold;");
            ul.Controls.Add(li);


            HtmlGenericControl innerUl = new HtmlGenericControl("ul");
            // Object.Equals matches only a value equal to the exact string "true", so "True",
            // DBNull or anything else skips the item.
            if (drChild["HasJob"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Job : " + string.Format("{0:C}", Convert.ToDouble(drChild["JobIncome"])) + " " + drChild["JobFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasSocialSecurity"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Social Security : " + string.Format("{0:C}", Convert.ToDouble(drChild["SocialSecurityIncome"])) + " " + drChild["SocialSecurityFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasFriendsFamily"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Income from Friends/Family : " + string.Format("{0:C}", Convert.ToDouble(drChild["FriendsFamilyIncome"])) + " " + drChild["FriendsFamilyFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasPension"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Pension : " + string.Format("{0:C}", Convert.ToDouble(drChild["PensionIncome"])) + " " + drChild["PensionFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasOther"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Other : " + string.Format("{0:C}", Convert.ToDouble(drChild["OtherIncome"])) + " " + drChild["OtherFrequency"].ToString();
                innerUl.Controls.Add(li);
            }


            // The next five checks add fixed labels for program or status flags. They carry no
            // amounts, so no number conversion happens in them.
            if (drChild["FosterCare"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Foster child";
                innerUl.Controls.Add(li);
            }

            if (drChild["MckinneyVento"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Homeless youth";
                innerUl.Controls.Add(li);
            }
            if (drChild["Mep"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Migrant youth";
                innerUl.Controls.Add(li);
            }
            if (drChild["RunawayHomeless"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Runaway youth";
                innerUl.Controls.Add(li);
            }
            if (drChild["HeadStart"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Head Start program";
                innerUl.Controls.Add(li);
            }
            ul.Controls.Add(innerUl);
            ul.Controls.Add(innerUl);
        }
    }
    /// <summary>
    /// Lists the children who are not students: dt_Children rows from pNumStudents up to
    /// pNumChildren. Only the earned-income sources are shown, not the program flags.
    /// </summary>
    protected void OtherChildrenSummary()
    {
        HtmlGenericControl ul = new HtmlGenericControl("ul");
        ph_other_children_names.Controls.Add(ul);
        // When every child is a student, a single bold "(none)" item is shown and the loop below
        // runs zero times. If pNumChildren were below pNumStudents, neither would print.
        if (pNumChildren == pNumStudents)
        {
            HtmlGenericControl li = new HtmlGenericControl("li");
            li.Attributes.Add("style", "font-weight:bold;");
            li.InnerHtml = "(none)";
            ul.Controls.Add(li);

        }
        for (int i = pNumStudents; i < pNumChildren; i++)
        {
            DataRow drChild = dt_Children.Rows[i];

            HtmlGenericControl li = new HtmlGenericControl("li");
            li.InnerText = drChild["FirstName"].ToString();
            li.Attributes.Add("style", "font-weight:bold;");
            ul.Controls.Add(li);

            HtmlGenericControl innerUl = new HtmlGenericControl("ul");
            // Uses the same exact-"true" flag test and numeric-amount rule as StudentSummary.
            if (drChild["HasJob"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Job  " + string.Format("{0:C}", Convert.ToDouble(drChild["JobIncome"])) + " " + drChild["JobFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasSocialSecurity"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Social Security : " + string.Format("{0:C}", Convert.ToDouble(drChild["SocialSecurityIncome"])) + " " + drChild["SocialSecurityFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasFriendsFamily"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Income from Friends/Family : " + string.Format("{0:C}", Convert.ToDouble(drChild["FriendsFamilyIncome"])) + " " + drChild["FriendsFamilyFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasPension"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Pension : " + string.Format("{0:C}", Convert.ToDouble(drChild["PensionIncome"])) + " " + drChild["PensionFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            if (drChild["HasOther"].Equals("true"))
            {
                li = new HtmlGenericControl("li");
                li.InnerHtml = "Other : " + string.Format("{0:C}", Convert.ToDouble(drChild["OtherIncome"])) + " " + drChild["OtherFrequency"].ToString();
                innerUl.Controls.Add(li);
            }
            ul.Controls.Add(innerUl);
        }
    }
    /// <summary>
    /// Builds an empty adult table and stores it in Session["dt_Adults"], so the same instance
    /// survives postbacks. The returned table is the one stored.
    /// </summary>
    public DataTable Init_dt_Adults()
    {
        DataTable dtAdults;
        dtAdults = new DataTable();
        // The columns are created without a type, so each one holds strings. The flags use the
        // text "true" or "false" rather than booleans.
        dtAdults.Columns.Add(new DataColumn("AutoSequenceID"));

        dtAdults.Columns.Add(new DataColumn("FirstName"));
        dtAdults.Columns.Add(new DataColumn("MiddleName"));
        dtAdults.Columns.Add(new DataColumn("LastName"));
        dtAdults.Columns.Add(new DataColumn("Suffix"));
        dtAdults.Columns.Add(new DataColumn("School"));
        dtAdults.Columns.Add(new DataColumn("Grade"));

        // From here on, each income source is a triple: a flag column, its "Amount" column and its
        // "Frequency" column. ItemUpdated and AdultApplicant set only the flag columns to "false",
        // leaving amounts and frequencies null.
        dtAdults.Columns.Add(new DataColumn("HasIncome"));
        dtAdults.Columns.Add(new DataColumn("MilitaryBasicPay"));
        dtAdults.Columns.Add(new DataColumn("MilitaryBasicPayAmount"));
        dtAdults.Columns.Add(new DataColumn("MilitaryBasicPayFrequency"));
        dtAdults.Columns.Add(new DataColumn("MilitaryCashBonus"));
        dtAdults.Columns.Add(new DataColumn("MilitaryCashBonusAmount"));
        dtAdults.Columns.Add(new DataColumn("MilitaryCashBonusFrequency"));
        dtAdults.Columns.Add(new DataColumn("MilitaryAllowance"));
        dtAdults.Columns.Add(new DataColumn("MilitaryAllowanceAmount"));
        dtAdults.Columns.Add(new DataColumn("MilitaryAllowanceFrequency"));

        dtAdults.Columns.Add(new DataColumn("Job"));
        dtAdults.Columns.Add(new DataColumn("JobAmount"));
        dtAdults.Columns.Add(new DataColumn("JobFrequency"));

        dtAdults.Columns.Add(new DataColumn("Tips"));
        dtAdults.Columns.Add(new DataColumn("TipsAmount"));
        dtAdults.Columns.Add(new DataColumn("TipsFrequency"));

        dtAdults.Columns.Add(new DataColumn("Commission"));
        dtAdults.Columns.Add(new DataColumn("CommissionAmount"));
        dtAdults.Columns.Add(new DataColumn("CommissionFrequency"));

        dtAdults.Columns.Add(new DataColumn("CashBonus"));
        dtAdults.Columns.Add(new DataColumn("CashBonusAmount"));
        dtAdults.Columns.Add(new DataColumn("CashBonusFrequency"));

        dtAdults.Columns.Add(new DataColumn("SelfEmployment"));
        dtAdults.Columns.Add(new DataColumn("SelfEmploymentAmount"));
        dtAdults.Columns.Add(new DataColumn("SelfEmploymentFrequency"));

        dtAdults.Columns.Add(new DataColumn("SSI"));
        dtAdults.Columns.Add(new DataColumn("SSIAmount"));
        dtAdults.Columns.Add(new DataColumn("SSIFrequency"));

        dtAdults.Columns.Add(new DataColumn("CashAssistance"));
        dtAdults.Columns.Add(new DataColumn("CashAssistanceAmount"));
        dtAdults.Columns.Add(new DataColumn("CashAssistanceFrequency"));

        dtAdults.Columns.Add(new DataColumn("AlimonyIncome"));
        dtAdults.Columns.Add(new DataColumn("AlimonyIncomeAmount"));
        dtAdults.Columns.Add(new DataColumn("AlimonyIncomeFrequency"));

        dtAdults.Columns.Add(new DataColumn("ChildSupport"));
        dtAdults.Columns.Add(new DataColumn("ChildSupportAmount"));
        dtAdults.Columns.Add(new DataColumn("ChildSupportFrequency"));

        dtAdults.Columns.Add(new DataColumn("UnemploymentBenefits"));
        dtAdults.Columns.Add(new DataColumn("UnemploymentBenefitsAmount"));
        dtAdults.Columns.Add(new DataColumn("UnemploymentBenefitsFrequency"));

        dtAdults.Columns.Add(new DataColumn("WorkComp"));
        dtAdults.Columns.Add(new DataColumn("WorkCompAmount"));
        dtAdults.Columns.Add(new DataColumn("WorkCompFrequency"));

        dtAdults.Columns.Add(new DataColumn("StrikeBenefits"));
        dtAdults.Columns.Add(new DataColumn("StrikeBenefitsAmount"));
        dtAdults.Columns.Add(new DataColumn("StrikeBenefitsFrequency"));

        dtAdults.Columns.Add(new DataColumn("SSDI"));
        dtAdults.Columns.Add(new DataColumn("SSDIAmount"));
        dtAdults.Columns.Add(new DataColumn("SSDIFrequency"));

        dtAdults.Columns.Add(new DataColumn("VetBenefits"));
        dtAdults.Columns.Add(new DataColumn("VetBenefitsAmount"));
        dtAdults.Columns.Add(new DataColumn("VetBenefitsFrequency"));

        dtAdults.Columns.Add(new DataColumn("SocialSecurity"));
        dtAdults.Columns.Add(new DataColumn("SocialSecurityAmount"));
        dtAdults.Columns.Add(new DataColumn("SocialSecurityFrequency"));

        dtAdults.Columns.Add(new DataColumn("Pension"));
        dtAdults.Columns.Add(new DataColumn("PensionAmount"));
        dtAdults.Columns.Add(new DataColumn("PensionFrequency"));

        dtAdults.Columns.Add(new DataColumn("CashPayments"));
        dtAdults.Columns.Add(new DataColumn("CashPaymentsAmount"));
        dtAdults.Columns.Add(new DataColumn("CashPaymentsFrequency"));

        dtAdults.Columns.Add(new DataColumn("RentalIncome"));
        dtAdults.Columns.Add(new DataColumn("RentalIncomeAmount"));
        dtAdults.Columns.Add(new DataColumn("RentalIncomeFrequency"));

        dtAdults.Columns.Add(new DataColumn("EarnedInterest"));
        dtAdults.Columns.Add(new DataColumn("EarnedInterestAmount"));
        dtAdults.Columns.Add(new DataColumn("EarnedInterestFrequency"));

        dtAdults.Columns.Add(new DataColumn("InvestmentIncome"));
        dtAdults.Columns.Add(new DataColumn("InvestmentIncomeAmount"));
        dtAdults.Columns.Add(new DataColumn("InvestmentIncomeFrequency"));

        dtAdults.Columns.Add(new DataColumn("Annuity"));
        dtAdults.Columns.Add(new DataColumn("AnnuityAmount"));
        dtAdults.Columns.Add(new DataColumn("AnnuityFrequency"));

        dtAdults.Columns.Add(new DataColumn("OtherIncome"));
        dtAdults.Columns.Add(new DataColumn("OtherIncomeAmount"));
        dtAdults.Columns.Add(new DataColumn("OtherIncomeFrequency"));

        // Callers that later read Session["dt_Adults"] get this exact table, not a copy made at
        // this point.
        Session["dt_Adults"] = dtAdults;
        return dtAdults;
    }
    /// <summary>
    /// Handles the grid's command buttons by name. Edit and InitInsert enter an edit state, Update
    /// saves, Cancel restores browsing and Delete removes a row. Each case toggles the same set of
    /// command columns.
    /// </summary>
    protected void rgv_Adults_ItemCommand(object sender, GridCommandEventArgs e)
    {
        if (e.CommandName.ToString().Equals("Edit"))
        {
            // Next and Back stay disabled and the warning stays visible while a row is open. This
            // keeps the user from leaving the step with an unsaved edit.
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            // LoadNewAdults clears EditIndexes, so the line that sets Edit on the chosen item must
            // come after it, or the row would not open.
            LoadNewAdults();



            // Swaps the row buttons: the Edit and Delete columns are hidden and the Update and
            // Cancel columns are shown while a row is open.
            rgv_Adults.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_Adults.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Adults.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Adults.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_Adults.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;
            // ItemIndex matches the row position in dt_Adults because the grid is bound straight
            // to that table.
            rgv_Adults.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
            rgv_Adults.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_Adults.MasterTableView.Rebind();
            update_pnl_2.Update();
        }
        if (e.CommandName.ToString().Equals("InitInsert"))
        {
            // Opens the grid's insert row. ItemUpdated later treats that row's negative ItemIndex
            // as an add.
            LoadNewAdults();
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            rgv_Adults.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
            rgv_Adults.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
            rgv_Adults.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
            rgv_Adults.MasterTableView.GetColumn("UpdateCommandColumn").Visible = true;
            rgv_Adults.MasterTableView.GetColumn("CancelCommandColumn").Visible = true;


            rgv_Adults.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_Adults.MasterTableView.Rebind();
            update_pnl_2.Update();
        }
        if (e.CommandName.ToString().Equals("Update"))
        {
            // The buttons are re-enabled before saving. If ItemUpdated rejects a blank name, it
            // disables them again and shows the warning, so this order leaves the failed case
            // locked.
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            lbl_warning5.Attributes.Add("style", "display: none");
            // Passes the event args so ItemUpdated can set Canceled when a name is missing.
            rgv_Adults_ItemUpdated(e, e.Item);

            rgv_Adults.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

            update_pnl_2.Update();
        }
        if (e.CommandName.ToString().Equals("Cancel"))
        {
            btn_next.Enabled = true;
            btn_back.Enabled = true;
            lbl_warning5.Attributes.Add("style", "display: none");
            // Rebinding from dt_Adults discards whatever was typed into the open row, since
            // nothing is written to the table on Cancel.
            LoadNewAdults();



            rgv_Adults.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_Adults.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Adults.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
            rgv_Adults.MasterTableView.GetColumn("UpdateCommandColumn").Visible = false;
            rgv_Adults.MasterTableView.GetColumn("CancelCommandColumn").Visible = false;

            rgv_Adults.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_Adults.MasterTableView.Rebind();

            update_pnl_2.Update();
        }
        if (e.CommandName.ToString().Equals("Delete"))
        {
            // Removes the row at the same position the grid shows, then pNumAdults is lowered by
            // one to keep the adult count in step.
            dt_Adults.Rows[e.Item.ItemIndex].BeginEdit();
            dt_Adults.Rows[e.Item.ItemIndex].Delete();
            pNumAdults--;
            LoadNewAdults();


            rgv_Adults.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
            rgv_Adults.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
            rgv_Adults.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;

            rgv_Adults.MasterTableView.TableLayout = GridTableLayout.Auto;
            rgv_Adults.MasterTableView.Rebind();

            rgv_Adults.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
        }
        // The adults panel is refreshed after every command, including names not matched above.
        update_panel_adults.Update();
    }

    /// <summary>
    /// Styles each grid row as it binds. Row 0 loses its Edit and Delete buttons, an open row gets
    /// red Update and Cancel links, and closed rows hide those links.
    /// </summary>
    protected void rgv_Adults_ItemDataBound(object sender, GridItemEventArgs e)
    {
        if (e.Item is GridEditableItem)
        {
            GridEditableItem editedItem = (GridEditableItem)e.Item;
            // Row 0 is the applicant filled by AdultApplicant, so it can't be edited or removed
            // from the grid.
            if (editedItem.ItemIndex == 0)
            {
                editedItem["DeleteCommandColumn"].Controls[0].Visible = false;
                editedItem["EditCommandColumn"].Controls[0].Visible = false;
            }

        }
        if (e.Item is GridEditableItem && e.Item.IsInEditMode)
        {
            GridEditableItem item = (GridEditableItem)e.Item;
            LinkButton updateButton = (LinkButton)item["UpdateCommandColumn"].Controls[0];

            updateButton.ForeColor = System.Drawing.Color.Red;
            updateButton.Visible = true;

            LinkButton cancelButton = (LinkButton)item["CancelCommandColumn"].Controls[0];
            cancelButton.ForeColor = System.Drawing.Color.Red;
            cancelButton.Visible = true;

            // Normalises the row's hidden id so it always holds a number, with an empty value
            // becoming "0". Convert.ToInt16 throws on text that is not a number or lies outside
            // -32768..32767.
            HiddenField hdn_AutoSequenceID = (HiddenField)item.FindControl("hdn_AutoSequenceID");            
            Int16 intAutoSequenceID = 0;
            if (hdn_AutoSequenceID.Value.Length > 0)
            {
                intAutoSequenceID = Convert.ToInt16(hdn_AutoSequenceID.Value);
            }
            else
            {
                intAutoSequenceID = 0;
            }
            hdn_AutoSequenceID.Value = intAutoSequenceID.ToString();

            // Returning here keeps the block below, which hides Update and Cancel, from running on
            // a row that is open.
            return;
        }

        if (e.Item is GridDataItem && !e.Item.IsInEditMode)
        {
            GridDataItem item = e.Item as GridDataItem;

            LinkButton updateButton2 = (LinkButton)((item["UpdateCommandColumn"] as GridTableCell).Controls[0]);
            updateButton2.Visible = false;

            LinkButton cancelButton2 = (LinkButton)((item["CancelCommandColumn"] as GridTableCell).Controls[0]);
            cancelButton2.Visible = false;
        }
    }


    /// <summary>
    /// Checks the open row's names and writes them to dt_Adults, either over the existing row or as
    /// a new row, then rebinds. It is called from the Update branch of rgv_Adults_ItemCommand, not
    /// wired to a grid event.
    /// </summary>
    protected void rgv_Adults_ItemUpdated(GridCommandEventArgs Event, GridItem itemRow)
    {

        HiddenField hdn_AutoSequenceID = (HiddenField)itemRow.FindControl("hdn_AutoSequenceID");

        if (hdn_AutoSequenceID.Value.Length > 0)
        {
            int i = Convert.ToInt16(hdn_AutoSequenceID.Value);
        }
        string FirstName = ((TextBox)itemRow.FindControl("txt_new_adult_first_name")).Text;
        // A blank first name stops the save: an alert script is registered, navigation stays
        // locked, Event.Canceled is set and dt_Adults is left untouched.
        if (FirstName.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please Enter a First Name.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            Event.Canceled = true;
            return;
        }


        string MiddleName = ((TextBox)itemRow.FindControl("txt_new_adult_middle_name")).Text;

        string LastName = ((TextBox)itemRow.FindControl("txt_new_adult_last_name")).Text;
        // Same rule for the last name. Both checks use the script key "NameLength", and the early
        // return means at most one alert is registered per request.
        if (LastName.Length <= 0)
        {
            ScriptManager.RegisterClientScriptBlock((Page)this, typeof(Page), "NameLength", "<script language='javascript'>alert('Please Enter a Last Name.'); </script>", false);
            btn_next.Enabled = false;
            btn_back.Enabled = false;
            lbl_warning5.Attributes.Add("style", "display: block");
            Event.Canceled = true;
            return;
        }


        string Suffix = ((TextBox)itemRow.FindControl("txt_new_adult_suffix")).Text;




        // A zero or positive ItemIndex is an existing row and only its four name fields change, so
        // its income data survives. A negative index comes from the insert row and appends a new
        // row.
        if (itemRow.ItemIndex >= 0)
        {
            //UPDATE
            dt_Adults.Rows[itemRow.ItemIndex]["FirstName"] = FirstName;
            dt_Adults.Rows[itemRow.ItemIndex]["MiddleName"] = MiddleName;
            dt_Adults.Rows[itemRow.ItemIndex]["LastName"] = LastName;
            dt_Adults.Rows[itemRow.ItemIndex]["Suffix"] = Suffix;



        }
        else
        {
            //ADD
            pNumAdults++;
            // New adults start with the "HasIncome" flag and every income-source flag set to
            // "false". Their amount and frequency columns stay null until filled elsewhere.
            DataRow dr;
            dr = dt_Adults.NewRow();
            dr["FirstName"] = FirstName;
            dr["MiddleName"] = MiddleName;
            dr["LastName"] = LastName;
            dr["Suffix"] = Suffix;
            dr["HasIncome"] = "false";
            dr["MilitaryBasicPay"] = "false";
            dr["MilitaryCashBonus"] = "false";
            dr["MilitaryAllowance"] = "false";

            dr["Job"] = "false";

            dr["Tips"] = "false";

            dr["Commission"] = "false";

            dr["CashBonus"] = "false";

            dr["SelfEmployment"] = "false";

            dr["SSI"] = "false";

            dr["CashAssistance"] = "false";

            dr["AlimonyIncome"] = "false";

            dr["ChildSupport"] = "false";

            dr["UnemploymentBenefits"] = "false";

            dr["WorkComp"] = "false";

            dr["StrikeBenefits"] = "false";

            dr["SSDI"] = "false";

            dr["VetBenefits"] = "false";

            dr["SocialSecurity"] = "false";

            dr["Pension"] = "false";

            dr["CashPayments"] = "false";

            dr["RentalIncome"] = "false";

            dr["EarnedInterest"] = "false";

            dr["InvestmentIncome"] = "false";

            dr["Annuity"] = "false";

            dr["OtherIncome"] = "false";
            dt_Adults.Rows.Add(dr);
        }
        // Rebinding from the table drops the grid's edit state and brings back the Edit and Delete
        // columns for browsing.
        LoadNewAdults();
        rgv_Adults.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
        rgv_Adults.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
        rgv_Adults.MasterTableView.Rebind();
        rgv_Adults.MasterTableView.TableLayout = GridTableLayout.Auto;
    }
    /// <summary>
    /// Rebinds the adult grid from dt_Adults with no row left in edit mode. Every grid command and
    /// ItemUpdated calls it after changing the table or the grid state.
    /// </summary>
    protected void LoadNewAdults()
    {
        rgv_Adults.DataSource = dt_Adults;
        rgv_Adults.DataBind();
        rgv_Adults.EditIndexes.Clear();
        rgv_Adults.Rebind();
    }
    /// <summary>
    /// Copies the applicant's typed name into row 0 of both dt_Adults and dt_Application. Both
    /// tables must already have a row 0, or the row indexer throws.
    /// </summary>
    protected void AdultApplicant()
    {

        dt_Adults.Rows[0]["FirstName"] = txt_first_name.Text;
        dt_Adults.Rows[0]["MiddleName"] = txt_middle_name.Text;
        dt_Adults.Rows[0]["LastName"] = txt_last_name.Text;
        dt_Adults.Rows[0]["Suffix"] = txt_suffix.Text;

        dt_Application.Rows[0]["FirstName"] = txt_first_name.Text;
        dt_Application.Rows[0]["MiddleName"] = txt_middle_name.Text;
        dt_Application.Rows[0]["LastName"] = txt_last_name.Text;
        dt_Application.Rows[0]["Suffix"] = txt_suffix.Text;

        // Resets every income flag for the applicant to "false". Calling this again after flags
        // were set clears them, while the amount and frequency columns are left as they were.
        dt_Adults.Rows[0]["HasIncome"] = "false";
        dt_Adults.Rows[0]["MilitaryBasicPay"] = "false";
        dt_Adults.Rows[0]["MilitaryCashBonus"] = "false";
        dt_Adults.Rows[0]["MilitaryAllowance"] = "false";

        dt_Adults.Rows[0]["Job"] = "false";

        dt_Adults.Rows[0]["Tips"] = "false";

        dt_Adults.Rows[0]["Commission"] = "false";

        dt_Adults.Rows[0]["CashBonus"] = "false";

        dt_Adults.Rows[0]["SelfEmployment"] = "false";

        dt_Adults.Rows[0]["SSI"] = "false";

        dt_Adults.Rows[0]["CashAssistance"] = "false";

        dt_Adults.Rows[0]["AlimonyIncome"] = "false";

        dt_Adults.Rows[0]["ChildSupport"] = "false";

        dt_Adults.Rows[0]["UnemploymentBenefits"] = "false";

        dt_Adults.Rows[0]["WorkComp"] = "false";

        dt_Adults.Rows[0]["StrikeBenefits"] = "false";

        dt_Adults.Rows[0]["SSDI"] = "false";

        dt_Adults.Rows[0]["VetBenefits"] = "false";

        dt_Adults.Rows[0]["SocialSecurity"] = "false";

        dt_Adults.Rows[0]["Pension"] = "false";

        dt_Adults.Rows[0]["CashPayments"] = "false";

        dt_Adults.Rows[0]["RentalIncome"] = "false";

        dt_Adults.Rows[0]["EarnedInterest"] = "false";

        dt_Adults.Rows[0]["InvestmentIncome"] = "false";

        dt_Adults.Rows[0]["Annuity"] = "false";

        dt_Adults.Rows[0]["OtherIncome"] = "false";

        // Same rebind steps as LoadNewAdults, so the grid's row 0 shows the updated name.
        rgv_Adults.DataSource = dt_Adults;
        rgv_Adults.DataBind();
        rgv_Adults.EditIndexes.Clear();
        rgv_Adults.Rebind();
    }



}
