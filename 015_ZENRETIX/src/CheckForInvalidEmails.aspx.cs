/*
 * On the first request, reads each contact's eight email columns and each current-year student's
 * two contact emails, then checks every address with Common_thread_safe.IsValidEmailAddress. Each
 * query adds a literal 'True' flag column beside every email, and the check loops set only the
 * failing flags to false in the DataTable before binding it to a grid. The row-bound handlers read
 * each flag back from a label in the row and turn the matching email label red when the flag is
 * false and the address is not blank. update_main is refreshed once both grids are bound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.Web.UI;
using MySql.Data;
using MySql.Data.MySqlClient;

using GalmeNia;
using TelmeLio;
using Lic_Specs;


public partial class CheckForInvalidEmails : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Checking and binding happen only on the first request; nothing here rebinds the grids on
        // a postback.
        if (!Page.IsPostBack)
        {
            CheckContactEmails();
            CheckStudentEmails();

            // Refreshes the UpdatePanel so the content of both bound grids is sent to the client.
            update_main.Update();
        }
    }

    protected void CheckContactEmails()
    {
        string currtable = "Contacts";
        // Every EmailN_IsValid column starts as 'True' for all rows, so the loop below only has to
        // mark failures. IFNULL inside CONCAT keeps ContactName non-null when one part is missing,
        // e.g. LastName 'Ray' with a null FirstName gives 'Ray, '.
        DataTable contactdata = DataAccess.RunSqlQuerywithDataTable(
            "SELECT FamRefNum " +
            ", CONCAT(IFNULL(LastName,''), ', ', IFNULL(FirstName,'')) AS ContactName " +
            ", Email AS Email1 , 'True' AS Email1_IsValid " +
            ", Email2 , 'True' AS Email2_IsValid " +
            ", Email3 , 'True' AS Email3_IsValid " +
            ", Email4 , 'True' AS Email4_IsValid " +
            ", Email5 , 'True' AS Email5_IsValid " +
            ", Email6 , 'True' AS Email6_IsValid " +
            ", Email7 , 'True' AS Email7_IsValid " +
            ", Email8 , 'True' AS Email8_IsValid " +
            "FROM " + currtable + " " +
            "ORDER BY ContactName;"
        );
        for (int i = 0; i < contactdata.Rows.Count; i++)
        {
            // ToString on a DBNull value gives an empty string, so a null column is validated as
            // ''.
            string email1 = contactdata.Rows[i]["Email1"].ToString();
            string email2 = contactdata.Rows[i]["Email2"].ToString();
            string email3 = contactdata.Rows[i]["Email3"].ToString();
            string email4 = contactdata.Rows[i]["Email4"].ToString();
            string email5 = contactdata.Rows[i]["Email5"].ToString();
            string email6 = contactdata.Rows[i]["Email6"].ToString();
            string email7 = contactdata.Rows[i]["Email7"].ToString();
            string email8 = contactdata.Rows[i]["Email8"].ToString();

            // Blank addresses can end up flagged here too; the row handler leaves blank labels
            // uncoloured, so only non-empty failures show red.
            if (!Common_thread_safe.IsValidEmailAddress(email1)) { contactdata.Rows[i]["Email1_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email2)) { contactdata.Rows[i]["Email2_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email3)) { contactdata.Rows[i]["Email3_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email4)) { contactdata.Rows[i]["Email4_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email5)) { contactdata.Rows[i]["Email5_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email6)) { contactdata.Rows[i]["Email6_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email7)) { contactdata.Rows[i]["Email7_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email8)) { contactdata.Rows[i]["Email8_IsValid"] = false; }
        }

        // Binding comes after the loop, so the grid receives the updated flags.
        gv_contacts.DataSource = contactdata;
        gv_contacts.DataBind();
    }

    protected void CheckStudentEmails()
    {
        // need "this" school year's Students table
        string s_yearStudents = SqlTableDefinitions.GetAYearTablename("Students");
        // The inner join on StuRefNum drops students with no StuContactRefOther row, and a student
        // with several such rows appears once per row.
        string othertable = "StuContactRefOther";
        DataTable emaildata = DataAccess.RunSqlQuerywithDataTable(
            "SELECT s.StuRefNum " +
            ", CONCAT(IFNULL(s.LastName,''), ', ', IFNULL(s.FirstName,'')) AS StudentName " +
            ", scro.EmailAddress AS Email1 , 'True' AS Email1_IsValid " +
            ", scro.EmailAddress2 AS Email2 , 'True' AS Email2_IsValid " +
            "FROM " + s_yearStudents + " s JOIN " + othertable + " scro ON s.StuRefNum = scro.StuRefNum " +
            "ORDER BY StudentName;"
        );
        // This is the same flag-setting pass as for contacts, over the two student email columns.
        for (int i = 0; i < emaildata.Rows.Count; i++)
        {
            string email1 = emaildata.Rows[i]["Email1"].ToString();
            string email2 = emaildata.Rows[i]["Email2"].ToString();
        
            if (!Common_thread_safe.IsValidEmailAddress(email1)) { emaildata.Rows[i]["Email1_IsValid"] = false; }
            if (!Common_thread_safe.IsValidEmailAddress(email2)) { emaildata.Rows[i]["Email2_IsValid"] = false; }
        }

        gv_students.DataSource = emaildata;
        gv_students.DataBind();
    }

    protected void gv_contacts_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        // Only data rows carry the email and flag labels; header, footer and pager rows are
        // skipped.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            Label lbl_email1 = (Label) e.Row.FindControl("lbl_email1");
            string email1 = lbl_email1.Text;
            // Red is applied only when the flag converts to false and the text is non-empty. A
            // 'False' flag with empty text stays plain, and a 'True' flag is never coloured.
            // Convert.ToBoolean throws a FormatException for text other than a boolean string.
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email1_isvalid")).Text) == false && email1 != "") { lbl_email1.BackColor = System.Drawing.Color.Red; }

            Label lbl_email2 = (Label) e.Row.FindControl("lbl_email2");
            string email2 = lbl_email2.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email2_isvalid")).Text) == false && email2 != "") { lbl_email2.BackColor = System.Drawing.Color.Red; }
            
            Label lbl_email3 = (Label) e.Row.FindControl("lbl_email3");
            string email3 = lbl_email3.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email3_isvalid")).Text) == false && email3 != "") { lbl_email3.BackColor = System.Drawing.Color.Red; }
            
            Label lbl_email4 = (Label) e.Row.FindControl("lbl_email4");
            string email4 = lbl_email4.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email4_isvalid")).Text) == false && email4 != "") { lbl_email4.BackColor = System.Drawing.Color.Red; }
            
            Label lbl_email5 = (Label) e.Row.FindControl("lbl_email5");
            string email5 = lbl_email5.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email5_isvalid")).Text) == false && email5 != "") { lbl_email5.BackColor = System.Drawing.Color.Red; }
            
            Label lbl_email6 = (Label) e.Row.FindControl("lbl_email6");
            string email6 = lbl_email6.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email6_isvalid")).Text) == false && email6 != "") { lbl_email6.BackColor = System.Drawing.Color.Red; }
            
            Label lbl_email7 = (Label) e.Row.FindControl("lbl_email7");
            string email7 = lbl_email7.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email7_isvalid")).Text) == false && email7 != "") { lbl_email7.BackColor = System.Drawing.Color.Red; }
            
            Label lbl_email8 = (Label) e.Row.FindControl("lbl_email8");
            string email8 = lbl_email8.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email8_isvalid")).Text) == false && email8 != "") { lbl_email8.BackColor = System.Drawing.Color.Red; }
        }
    }

    protected void gv_students_OnRowDataBound(Object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The rule is the same as in the contacts grid, applied to the two student email
            // labels.
            Label lbl_email1 = (Label) e.Row.FindControl("lbl_email1");
            string email1 = lbl_email1.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email1_isvalid")).Text) == false && email1 != "") { lbl_email1.BackColor = System.Drawing.Color.Red; }

            Label lbl_email2 = (Label) e.Row.FindControl("lbl_email2");
            string email2 = lbl_email2.Text;
            if (Convert.ToBoolean(((Label) e.Row.FindControl("lbl_email2_isvalid")).Text) == false && email2 != "") { lbl_email2.BackColor = System.Drawing.Color.Red; }
        }
    }
}
