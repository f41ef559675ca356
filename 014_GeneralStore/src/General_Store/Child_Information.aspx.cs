/*
 * Manages the signed-in family's list of children on the store's child information page, with a
 * popup for adding, editing and removing them. Each list load first syncs the store's child table
 * with the family's current students from the central Contacts, StuContactRef and yearly Students
 * tables, then binds the result to the repeater. Rows with a StuRefNum above 0 come from that sync
 * and open read-only. Rows with StuRefNum 0 are kept by the family and can be saved or deleted.
 * The hidden AutoSequenceID field carries the row being edited between the popup-opening click and
 * the save or delete postback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;

namespace General_Store
{
    public partial class Child_Information : Page
    {
        public string logged_in_UserID
        {
            // A missing session entry reads as an empty string, which IsLoggedIn treats as not
            // signed in.
            get { return (string)Session["GeneralStoreUserID"] == null ? "" : (string)Session["GeneralStoreUserID"]; }
            set { Session["GeneralStoreUserID"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; later postbacks rely on view state and on each
            // handler reloading the list itself.
            if (Page.IsPostBack == false)
            {
                if (IsLoggedIn() == true)
                {
                    LoadChildrenOfUser();
                    LoadGrades();

                    DateTime n = DateTime.Today;

                    // Birth dates are limited to the last 100 years up to today, in the MM/dd/yyyy
                    // form the date picker is given.
                    dp_birthdate.MaxDate = n.ToString("MM/dd/yyyy");
                    dp_birthdate.MinDate = n.AddYears(-100).ToString("MM/dd/yyyy");
                }
                // Clears the page numbers stored by the products and order-history pages; this
                // runs whether or not the user is signed in.
                Session.Remove("ProductsPagePageNumber");
                Session.Remove("OrderHistoryPagePageNumber");
            }
        }

        protected bool IsLoggedIn()
        {
            bool r = false;
            // Only a non-empty session user ID counts as signed in; any other value passes this
            // check unchanged.
            if (string.IsNullOrEmpty(logged_in_UserID) == false)
            {
                r = true;
            }
            else
            {
                // Saves the current path and query under LoginRedirect before redirecting to the
                // not-authenticated page.
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                // Redirect with true ends the response, so the code after it in this branch does
                // not run.
                Response.Redirect("~/Not_Authenticated.aspx", true);
            }
            return r;
        }

        private static void RunParameterizedNonQuery(string sql, params MySqlParameter[] parameters)
        {
            // Each call opens its own connection and disposes it with the command, so separate
            // calls never share a transaction.
            using (MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString()))
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        protected void LoadChildrenOfUser()
        {
            string table_name = "generalstore_users_children";
            DataTable dt;  //query ZENRETIX to get the families children.

            // The sync must come first so the query below sees corrected StuRefNum values and
            // newly inserted students.
            CleanUserChildren(); //cleans it .. updates deleted references  .. and adds any potentially new ones

            // Grade 98 shows as Adult, 0 as K and -1 as Not set. CurrentAge is whole days since
            // birth divided by 365.25 and truncated, so 3652 days gives 9 and 3653 gives 10; a
            // missing birth date gives 0. In MySQL's ascending order, NULL birth dates come first.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AutoSequenceID, FamRefNum, StuRefNum, CONCAT(FirstName, ' ', LastName) AS FullName, Grade, CASE WHEN Grade = 98 THEN 'Adult' WHEN Grade = 0 THEN 'K' WHEN Grade = -1 THEN 'Not set' ELSE Grade END AS GradeName, IF(DateOfBirth IS NULL, 0, TRUNCATE(DATEDIFF(CURDATE(), DateOfBirth) / 365.25, 0)) AS CurrentAge , DATE_FORMAT(DateOfBirth, '%c/%e/%Y') AS DateOfBirth , ShirtSize FROM " + table_name + " WHERE FamRefNum = " + logged_in_UserID + " ORDER BY " + table_name + ".DateOfBirth ASC, FullName ASC;");

            // With no rows the list is hidden and the empty-state block is shown; otherwise
            // display:contents shows the list and the empty state is hidden.
            if (dt.Rows.Count == 0)
            {
                div_children.Attributes.Add("style", "display:none");
                div_no_content.Attributes.Add("style", "display:flex");
            }
            else
            {
                div_children.Attributes.Add("style", "display:contents");
                div_no_content.Attributes.Add("style", "display:none");
            }

            //bind the child to the page
            rpt_Children.DataSource = dt;
            rpt_Children.DataBind();

            // update the page
            up_no_data.Update();
            // Both update panels are refreshed so that a partial postback redraws the list and the
            // empty state together.
            update_children.Update();
        }

        protected void CleanUserChildren()
        {
            MySqlConnection conn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string child_table = "generalstore_users_children";
            string contact_table = "Contacts";
            string stugrelation_table = "StuContactRef";
            string a_year = "";
            Int16 school_year = 0;
            // Supplies the academic-year string used below to pick the yearly Students table.
            GalmeNia.Common_thread_safe.GetCurrentYearVars(out a_year, out school_year, conn);
            // The students table name depends on a_year, so the sync only sees students in the
            // current year's table.
            string student_table = SqlTableDefinitions_Thread_Safe.GetAYearTablename("Students", a_year);

            //from gs - get the gs children - we need to assume that this may be an outdated children list
            DataTable dt_stu = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AutoSequenceID, FamRefNum, StuRefNum, Grade, IF(DateOfBirth IS NULL, 0, TRUNCATE(DATEDIFF(CURDATE(), DateOfBirth) / 365.25, 0)) AS CurrentAge , DateOfBirth , ShirtSize FROM " + child_table + " WHERE FamRefNum = " + logged_in_UserID + ";");

            //from ZENRETIX - get a cleaned list current children - these are the only ones we want to deal with for this family. 
            DataTable dt_zenretix = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT CAST(sc.StuRefNum AS SIGNED ) AS StuRefNum  , s.StudentID , s.DbBuildingNumber , s.Grade , IF(s.DateOfBirth IS NULL, 0, TRUNCATE(DATEDIFF(CURDATE(), s.DateOfBirth) / 365.25, 0)) AS CurrentAge , s.DateOfBirth, s.FirstName , IFNULL(s.MiddleName,'') AS MiddleName , s.LastName FROM " + stugrelation_table + " sc JOIN " + contact_table + " c ON c.FamRefNum = sc.FamRefNum JOIN " + student_table + " s ON sc.StuRefNum = s.StuRefNum WHERE s.LastName <> '' AND s.FirstName <> '' AND sc.RecordType = 1 AND sc.FamRefNum = " + logged_in_UserID + " AND s.IsMember = 1 ORDER BY REPLACE(s.LastName, '''', ''), s.FirstName, s.MiddleName;");

            // 1  delete any no longer valid StuRefNum references from GS child table
            //    ***** this allows for students that have changed schools (i.e. promotions or missing students)
            foreach (DataRow dr in dt_stu.Rows)
            {
                if (Convert.ToInt32(dr["StuRefNum"]) > 0)
                {
                    // Compares this row's StuRefNum with the central list through a DataTable
                    // filter; StuRefNum is cast to a signed integer in the query above.
                    if (dt_zenretix.Select("StuRefNum = '" + dr["StuRefNum"].ToString() + "'").Length == 0)
                    {
                        // they are in GS, but not in ZENRETIX - remove the stuudent reference so they are treated as independent from the central datat
                        TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + child_table + " SET `SturefNum`='0', UpdateDate=NOW() WHERE (AutoSequenceID='" + dr["AutoSequenceID"] + "')");
                    }
                }
            }

            // 2  for the remaining ZENRETIX entries, update or insert the child table values for the entries
            foreach (DataRow dr in dt_zenretix.Rows)
            {
                // Matches against the snapshot read before step 1. Step 1 only clears references
                // missing from the central list, so a match here is not affected. With duplicate
                // matches, only the first row is updated.
                DataRow[] sql_results = dt_stu.Select("StuRefNum = '" + dr["StuRefNum"].ToString() + "'");
                String birthdate = dr["DateOfBirth"].ToString().Trim();
                if (birthdate != "")
                {
                    birthdate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(birthdate);
                }
                else
                {
                    birthdate = "NULL";
                }
                // An empty birth date becomes a database NULL rather than the text NULL.
                object birthdate_value = birthdate == "NULL" ? (object)DBNull.Value : birthdate;

                // Sync updates only names, grade and birth date; ShirtSize and the family link are
                // left as they are.
                if (sql_results.Length > 0)
                {
                    // existing - update
                    RunParameterizedNonQuery("UPDATE " + child_table + " SET `FirstName`=@FirstName, `LastName`=@LastName, `Grade`=@Grade, `DateOfBirth`=@DateOfBirth, UpdateDate=NOW() WHERE (AutoSequenceID=@AutoSequenceID)",
                        new MySqlParameter("@FirstName", dr["FirstName"].ToString()),
                        new MySqlParameter("@LastName", dr["LastName"].ToString()),
                        new MySqlParameter("@Grade", dr["Grade"].ToString()),
                        new MySqlParameter("@DateOfBirth", birthdate_value),
                        new MySqlParameter("@AutoSequenceID", sql_results[0]["AutoSequenceID"].ToString()));
                }
                else
                {
                    //new - insert
                    RunParameterizedNonQuery("INSERT INTO " + child_table + " (FamRefNum, SturefNum, FirstName, LastName, Grade, DateOfBirth, UpdateDate) VALUES(@FamRefNum, @SturefNum, @FirstName, @LastName, @Grade, @DateOfBirth, NOW())",
                        new MySqlParameter("@FamRefNum", logged_in_UserID),
                        new MySqlParameter("@SturefNum", dr["StuRefNum"].ToString()),
                        new MySqlParameter("@FirstName", dr["FirstName"].ToString()),
                        new MySqlParameter("@LastName", dr["LastName"].ToString()),
                        new MySqlParameter("@Grade", dr["Grade"].ToString()),
                        new MySqlParameter("@DateOfBirth", birthdate_value));
                }
            }
        }

        protected void rpt_Children_ItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            //Structure to support future features
        }

        protected void btn_save_child_Click(object sender, EventArgs e)
        {
            string table_name = "generalstore_users_children";
            // The hidden field is 0 when the popup was opened by the add button, which sends the
            // save to the insert branch.
            int rid = Convert.ToInt32(hdn_AutoSequenceID.Value);
            string fname = txt_firstName.Text.Trim();
            string lname = txt_lastName.Text.Trim();
            string birthdate = dp_birthdate.SelectedDate;
            string grade = ddl_gradeLevel_popup.SelectedValue.Trim();
            string shirtsize = "0"; // unset

            birthdate = birthdate.Trim();
            if (birthdate != "")
            {
                birthdate = GalmeNia.Common_thread_safe.ReformatDateForMySQL(birthdate);
            }
            else
            {
                birthdate = "NULL";
            }
            // An empty grade is stored as 0, which the list shows as K.
            if (grade.Length < 1) { grade = "0"; }
            object birthdate_value = birthdate == "NULL" ? (object)DBNull.Value : birthdate;

            // The update also matches FamRefNum, so a row ID from another family changes nothing.
            if (rid > 0)
            {
                //update
                RunParameterizedNonQuery("UPDATE " + table_name + " SET FirstName=@FirstName, LastName=@LastName, Grade=@Grade, DateOfBirth=@DateOfBirth, ShirtSize = @ShirtSize,  UpdateDate=NOW() WHERE (AutoSequenceID=@AutoSequenceID AND FamRefNum=@FamRefNum)",
                    new MySqlParameter("@FirstName", fname),
                    new MySqlParameter("@LastName", lname),
                    new MySqlParameter("@Grade", grade),
                    new MySqlParameter("@DateOfBirth", birthdate_value),
                    new MySqlParameter("@ShirtSize", shirtsize),
                    new MySqlParameter("@AutoSequenceID", rid.ToString()),
                    new MySqlParameter("@FamRefNum", logged_in_UserID));
            }
            else
            {
                //insert
                RunParameterizedNonQuery("INSERT INTO " + table_name + " (FamRefNum, SturefNum, FirstName, LastName, Grade, DateOfBirth, ShirtSize, UpdateDate) VALUES(@FamRefNum, @SturefNum, @FirstName, @LastName, @Grade, @DateOfBirth, @ShirtSize, NOW())",
                    new MySqlParameter("@FamRefNum", logged_in_UserID),
                    new MySqlParameter("@SturefNum", rid.ToString()),
                    new MySqlParameter("@FirstName", fname),
                    new MySqlParameter("@LastName", lname),
                    new MySqlParameter("@Grade", grade),
                    new MySqlParameter("@DateOfBirth", birthdate_value),
                    new MySqlParameter("@ShirtSize", shirtsize));
            }

            // Reloading runs the sync again before redrawing the list.
            LoadChildrenOfUser();

            //set the client side call on the update panel, within the javascript. 
            string js = "CloseEditChild();";
            // The startup script runs in the browser after this postback completes; the key keeps
            // it from being registered twice in one response.
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "CloseEditChild", js, true);
        }

        protected void btn_Add_child_Click(object sender, EventArgs e)
        {
            // ID 0 marks the popup as adding, so a later save inserts.
            hdn_AutoSequenceID.Value = "0";
            lbl_edit_title.Text = "Add a family member";
            lbl_edit_body.Text = "We use this information when registering for Community Education classes or purchasing tickets.";
            txt_firstName.Text = "";
            txt_lastName.Text = "";
            dp_birthdate.SelectedDate = "";
            ddl_gradeLevel_popup.SelectedValue = "-1";
            // The remove button and disabled inputs may be left over from an earlier edit of a
            // synced child, so they are reset here.
            btn_remove_family_member.Visible = false;
            btn_save_child.Enabled = true;
            txt_firstName.Enabled = true;
            txt_lastName.Enabled = true;
            dp_birthdate.Enabled = true;
            ddl_gradeLevel_popup.Enabled = true;
            
            
            LoadChildrenOfUser();
            up_edit_popup.Update();

            //set the client side call on the update panel, within the javascript. 
            string js = "OpenEditChild();";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenEditChild", js, true);
        }

        protected void btn_Edit_Click(object sender, EventArgs e)
        {
            string table_name = "generalstore_users_children";
            // Both IDs come from attributes on the clicked repeater button, not from the hidden
            // field.
            string rid = ((Button)sender).Attributes["AutoSequenceID"];
            hdn_AutoSequenceID.Value = rid;
            string stuid = ((Button)sender).Attributes["StuRefNum"];
            DataTable dt;  //query ZENRETIX to get the families children.
            // Filtering by FamRefNum means a row ID that does not belong to this family returns no
            // rows and the popup stays closed.
            dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT AutoSequenceID, FamRefNum, StuRefNum, FirstName, LastName, Grade, CASE WHEN Grade = 98 THEN 'Adult' WHEN Grade = 0 THEN 'K' WHEN Grade = -1 THEN 'Not set' ELSE Grade END AS GradeName, IF(DateOfBirth IS NULL, 0, TRUNCATE(DATEDIFF(CURDATE(), DateOfBirth) / 365.25, 0)) AS CurrentAge , DateOfBirth, ShirtSize FROM " + table_name + " WHERE AutoSequenceID = " + Convert.ToInt32(rid) + " AND FamRefNum = " + logged_in_UserID + ";");
            if (dt.Rows.Count > 0)
            {
                lbl_edit_title.Text = "Edit family member";
                txt_firstName.Text = dt.Rows[0]["FirstName"].ToString();
                txt_lastName.Text = dt.Rows[0]["LastName"].ToString();
                dp_birthdate.SelectedDate = dt.Rows[0]["DateOfBirth"].ToString();
                ddl_gradeLevel_popup.SelectedValue = dt.Rows[0]["Grade"].ToString();
                
                //handles synced students
                if (Convert.ToInt32(stuid) > 0)
                {
                    //synced - ready only mode... the child doesn't belong to the account and cannot be edited directly
                    lbl_edit_body.Text = "This child’s information comes from your zenretix Family account.  To make changes, contact your school office.";
                    txt_firstName.Enabled = false;
                    txt_lastName.Enabled = false;
                    dp_birthdate.Enabled = false;
                    ddl_gradeLevel_popup.Enabled = false;
                    btn_remove_family_member.Visible = false;
                    btn_save_child.Enabled = false;        
                }
                else
                {
                    //non-synced - read/write mode
                    lbl_edit_body.Text = "Make any changes to this family member’s details here.";
                    txt_firstName.Enabled = true;
                    txt_lastName.Enabled = true;
                    dp_birthdate.Enabled = true;
                    ddl_gradeLevel_popup.Enabled = true;
                    btn_remove_family_member.Visible = true;
                    btn_save_child.Enabled = true;
                }

                // The popup's update panel must be refreshed so the new values and enabled states
                // reach the browser before OpenEditChild runs.
                up_edit_popup.Update();

                //set the client side call on the update panel, within the javascript. 
                string js = "OpenEditChild();";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenEditChild", js, true);
            }
            
        }

        private void LoadGrades()
        {
            // Clears existing items first, so calling this more than once does not duplicate the
            // list.
            ddl_gradeLevel_popup.Clear = true;
            // The blank -1 entry matches the Not set grade shown in the list; the popup offers no
            // entry for 98.
            ddl_gradeLevel_popup.AddItem("&nbsp;", "-1");
            ddl_gradeLevel_popup.AddItem("K", "0");
            ddl_gradeLevel_popup.AddItem("1", "1");
            ddl_gradeLevel_popup.AddItem("2", "2");
            ddl_gradeLevel_popup.AddItem("3", "3");
            ddl_gradeLevel_popup.AddItem("4", "4");
            ddl_gradeLevel_popup.AddItem("5", "5");
            ddl_gradeLevel_popup.AddItem("6", "6");
            ddl_gradeLevel_popup.AddItem("7", "7");
            ddl_gradeLevel_popup.AddItem("8", "8");
            ddl_gradeLevel_popup.AddItem("9", "9");
            ddl_gradeLevel_popup.AddItem("10", "10");
            ddl_gradeLevel_popup.AddItem("11", "11");
            ddl_gradeLevel_popup.AddItem("12", "12");
            ddl_gradeLevel_popup.SelectedValue = "-1";
        }

        protected void btn_delete_member_Click(object sender, EventArgs e)
        {
            string table_name = "generalstore_users_children";
            int rid = Convert.ToInt32(hdn_AutoSequenceID.Value);
            // An ID of 0 or less, as set by the add button, skips the delete.
            if (rid > 0)
            {
                // The FamRefNum condition limits deletion to this family's rows. A deleted row
                // whose StuRefNum is still in the central list is inserted again by the sync on
                // the next load.
                RunParameterizedNonQuery("DELETE FROM " + table_name + " WHERE AutoSequenceID = @AutoSequenceID AND FamRefNum = @FamRefNum;",
                    new MySqlParameter("@AutoSequenceID", rid.ToString()),
                    new MySqlParameter("@FamRefNum", logged_in_UserID));
            }

            //reload the list whether we deleted anything or not to make sure we have the latest results.
            LoadChildrenOfUser();

            //set the client side call on the update panel, within the javascript. 
            string js = "CloseEditChild();";
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), "CloseEditChild", js, true);

        }
    }
}
