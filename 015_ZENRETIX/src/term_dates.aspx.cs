/*
 * Lets a user view and edit one building's term dates: a year, two sem, four qtr, three tri and
 * six hex periods. They are stored as sixteen rows keyed by TermCode 1 through 16 in a table named
 * for the current year and building. On first load, Page_Load checks district login and privilege
 * 8, shows the school name, calls LoadTermDates to fill every start/end textbox and day-number
 * label, and attaches client-side date checks. The save handler turns each textbox into a MySQL
 * date literal or NULL, runs one UPDATE per TermCode, then calls LoadTermDates again.
 * LoadTermDates maps rows by position, so TermCodes 1 through 16 must all be present.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using MySql.Data.MySqlClient;
using TelmeLio;

public partial class term_dates : System.Web.UI.Page
{
    /// <summary>
    /// Does all setup on the first GET only; saving happens in e_Save_TermDates on a later
    /// postback, and the controls then keep their posted values for that handler to read.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Skipping this block on postback matters: running LoadTermDates here would overwrite the
        // user's edits with database values before the save handler reads the textboxes.
        if (!Page.IsPostBack)
        {

            // Returning here leaves both the school name and the date fields unfilled and runs no
            // query, so the term-date and day-name tables are never touched without a district.
            if (!BririVio.Lic_Specs.LoggedIntoDistrict()) //If we are not logged into a district, don't load anything. First time users will be automatically Logged in to a district on opening the site
            {
                // The two panels are always set as opposites, so exactly one of the
                // not-in-district message or the editing form is shown.
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
                return; //if not logged into a district, Bail
            }
            else
            {
                // When a district is set, the editing panel is shown even before the privilege
                // check; a user without privilege 8 is redirected below before the page renders.
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;
            }

            // Only users for whom GetCurrentUserPriv(8) is true get the form filled; everyone else
            // goes to NotAuth.aspx.
            if (CurrentUserSettings.GetCurrentUserPriv(8))
            {
                // The school name comes from the current building's specs, the same building whose
                // term-date table LoadTermDates reads.
                string newlbl_school_name = BririVio.Lic_Specs.CurrentBuildingSpecs().lic_Name;
                txt_school_name.Text = newlbl_school_name;

                // Fills the textboxes and day-number labels from the database; this needs the
                // sixteen TermCode rows to exist or the row indexing inside it throws.
                LoadTermDates();

                // ClientID is used rather than the server ID because the id rendered in HTML can
                // carry a naming-container prefix, and the client script has to find the element
                // by its rendered id.
                string FieldClientId = txt_year_start_date.ClientID.ToString();
                // Builds an onblur handler that passes the field's rendered id to a page script
                // named IsDate and returns its result; for a ClientID of X the attribute reads
                // onblur="return IsDate('X');". The same pattern repeats for each field below.
                txt_year_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_year_end_date.ClientID.ToString();
                txt_year_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                // Semester fields get the same blur check; each line pair re-uses FieldClientId,
                // so the variable must be reassigned before every Attributes.Add.
                FieldClientId = txt_sem1_start_date.ClientID.ToString();
                txt_sem1_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                
                FieldClientId = txt_sem2_end_date.ClientID.ToString();
                txt_sem2_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                // Quarter start and end fields, TermCodes 4 to 7 in the table, follow the same
                // pattern.
                FieldClientId = txt_qtr1_start_date.ClientID.ToString();
                txt_qtr1_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr1_end_date.ClientID.ToString();
                txt_qtr1_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr2_start_date.ClientID.ToString();
                txt_qtr2_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr2_end_date.ClientID.ToString();
                txt_qtr2_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr3_start_date.ClientID.ToString();
                txt_qtr3_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr3_end_date.ClientID.ToString();
                txt_qtr3_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr4_start_date.ClientID.ToString();
                txt_qtr4_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_qtr4_end_date.ClientID.ToString();
                txt_qtr4_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                // Trimester fields, TermCodes 8 to 10 in the table, get the same blur check.
                FieldClientId = txt_tri1_start_date.ClientID.ToString();
                txt_tri1_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_tri1_end_date.ClientID.ToString();
                txt_tri1_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_tri2_start_date.ClientID.ToString();
                txt_tri2_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_tri2_end_date.ClientID.ToString();
                txt_tri2_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_tri3_start_date.ClientID.ToString();
                txt_tri3_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_tri3_end_date.ClientID.ToString();
                txt_tri3_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                // Hex fields, TermCodes 11 to 16 in the table, get the same blur check through to
                // the last end date.
                FieldClientId = txt_hex1_start_date.ClientID.ToString();
                txt_hex1_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex1_end_date.ClientID.ToString();
                txt_hex1_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex2_start_date.ClientID.ToString();
                txt_hex2_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex2_end_date.ClientID.ToString();
                txt_hex2_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");


                FieldClientId = txt_hex3_start_date.ClientID.ToString();
                txt_hex3_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex3_end_date.ClientID.ToString();
                txt_hex3_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex4_start_date.ClientID.ToString();
                txt_hex4_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex4_end_date.ClientID.ToString();
                txt_hex4_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex5_start_date.ClientID.ToString();
                txt_hex5_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex5_end_date.ClientID.ToString();
                txt_hex5_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex6_start_date.ClientID.ToString();
                txt_hex6_start_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");

                FieldClientId = txt_hex6_end_date.ClientID.ToString();
                txt_hex6_end_date.Attributes.Add("onblur", "return IsDate('" + FieldClientId + "');");
            }
            else
            {
                // Response.Redirect with one argument ends the current response, so nothing after
                // this runs for an unauthorised user.
                Response.Redirect("~/NotAuth.aspx");
            }

        }//if not Ispostback
    }


    /// <summary>
    /// Reads every start/end textbox, converts each to a SQL value, then updates one row per
    /// TermCode: year is 1, semesters 2 and 3, quarters 4 to 7, trimesters 8 to 10 and hex periods
    /// 11 to 16. Each UPDATE sets both StartDate and EndDate of its row, so every date on the form
    /// is written back, blanks included. It finishes by calling LoadTermDates so the form shows
    /// what the table now holds.
    /// </summary>
    protected void e_Save_TermDates(Object sender, EventArgs e)
    {

             //process dates so they can be uploaded to the database
            //if the field is empty, the date will be set to NULL
            string TermDateTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");

            // The year start date (TermCode 1). Every field below goes through the same three
            // steps: trim, then either reformat, escape and quote it, or replace it with NULL.
            string field = txt_year_start_date.Text;
            // Trimming first means a box holding only spaces counts as empty and is saved as NULL
            // rather than passed to the date reformatter.
            field = field.Trim();
            if (field != "")
            {
                // Converts the typed date into the form the MySQL date column expects; the boxes
                // are filled in m/d/yyyy form by LoadTermDates, so that is the usual input here.
                field = GalmeNia.Common_thread_safe.ReformatDateForMySQL(field);
                // The reformatted text is escaped and then wrapped in single quotes, so the value
                // drops straight into the UPDATE string as a string literal; a result Y becomes
                // 'Y'.
                field = "'" + MySqlHelper.EscapeString(field) + "'";
            }
            else
            {
                // The unquoted word NULL goes into the SQL as a real NULL, so clearing a box
                // removes that date from the table instead of storing an empty string.
                field = "NULL";
            }

            // The year end date; together with field this fills the TermCode 1 row.
            string field_2 = txt_year_end_date.Text;
            field_2 = field_2.Trim();
            if (field_2 != "")
            {
                field_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(field_2);
                field_2 = "'" + MySqlHelper.EscapeString(field_2) + "'";
            }
            else
            {
                field_2 = "NULL";
            }     



            // Semester 1 start; sem1 and sem1_2 fill the TermCode 2 row.
            string sem1 = txt_sem1_start_date.Text;
            sem1 = sem1.Trim();
            if (sem1 != "")
            {
                sem1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sem1);
                sem1 = "'" + MySqlHelper.EscapeString(sem1) + "'";
            }
            else
            {
                sem1 = "NULL";
            }

            string sem1_2 = txt_sem1_end_date.Text;
            sem1_2 = sem1_2.Trim();
            if (sem1_2 != "")
            {
                sem1_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sem1_2);
                sem1_2 = "'" + MySqlHelper.EscapeString(sem1_2) + "'";
            }
            else
            {
                sem1_2 = "NULL";
            }

            // Semester 2 start; sem2 and sem2_2 fill the TermCode 3 row.
            string sem2 = txt_sem2_start_date.Text;
            sem2 = sem2.Trim();
            if (sem2 != "")
            {
                sem2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sem2);
                sem2 = "'" + MySqlHelper.EscapeString(sem2) + "'";
            }
            else
            {
                sem2 = "NULL";
            }

            string sem2_2 = txt_sem2_end_date.Text;
            sem2_2 = sem2_2.Trim();
            if (sem2_2 != "")
            {
                sem2_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(sem2_2);
                sem2_2 = "'" + MySqlHelper.EscapeString(sem2_2) + "'";
            }
            else
            {
                sem2_2 = "NULL";
            }

            // Quarter 1 start; qtr1 and qtr1_2 fill TermCode 4, and qtr2 to qtr4 follow as
            // TermCodes 5 to 7.
            string qtr1 = txt_qtr1_start_date.Text;
            qtr1 = qtr1.Trim();
            if (qtr1 != "")
            {
                qtr1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr1);
                qtr1 = "'" + MySqlHelper.EscapeString(qtr1) + "'";
            }
            else
            {
                qtr1 = "NULL";
            }

            string qtr1_2 = txt_qtr1_end_date.Text;
            qtr1_2 = qtr1_2.Trim();
            if (qtr1_2 != "")
            {
                qtr1_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr1_2);
                qtr1_2 = "'" + MySqlHelper.EscapeString(qtr1_2) + "'";
            }
            else
            {
                qtr1_2 = "NULL";
            }

            string qtr2 = txt_qtr2_start_date.Text;
            qtr2 = qtr2.Trim();
            if (qtr2 != "")
            {
                qtr2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr2);
                qtr2 = "'" + MySqlHelper.EscapeString(qtr2) + "'";
            }
            else
            {
                qtr2 = "NULL";
            }

            string qtr2_2 = txt_qtr2_end_date.Text;
            qtr2_2 = qtr2_2.Trim();
            if (qtr2_2 != "")
            {
                qtr2_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr2_2);
                qtr2_2 = "'" + MySqlHelper.EscapeString(qtr2_2) + "'";
            }
            else
            {
                qtr2_2 = "NULL";
            }

            // Quarter 3 pair, written to TermCode 6.
            string qtr3 = txt_qtr3_start_date.Text;
            qtr3 = qtr3.Trim();
            if (qtr3 != "")
            {
                qtr3 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr3);
                qtr3 = "'" + MySqlHelper.EscapeString(qtr3) + "'";
            }
            else
            {
                qtr3 = "NULL";
            }

            string qtr3_2 = txt_qtr3_end_date.Text;
            qtr3_2 = qtr3_2.Trim();
            if (qtr3_2 != "")
            {
                qtr3_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr3_2);
                qtr3_2 = "'" + MySqlHelper.EscapeString(qtr3_2) + "'";
            }
            else
            {
                qtr3_2 = "NULL";
            }

            // Quarter 4 pair, written to TermCode 7, the last quarter row.
            string qtr4 = txt_qtr4_start_date.Text;
            qtr4 = qtr4.Trim();
            if (qtr4 != "")
            {
                qtr4 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr4);
                qtr4 = "'" + MySqlHelper.EscapeString(qtr4) + "'";
            }
            else
            {
                qtr4 = "NULL";
            }

            string qtr4_2 = txt_qtr4_end_date.Text;
            qtr4_2 = qtr4_2.Trim();
            if (qtr4_2 != "")
            {
                qtr4_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(qtr4_2);
                qtr4_2 = "'" + MySqlHelper.EscapeString(qtr4_2) + "'";
            }
            else
            {
                qtr4_2 = "NULL";
            }

            // Trimester 1 start; tri1 through tri3 pairs fill TermCodes 8, 9 and 10 in that order.
            string tri1 = txt_tri1_start_date.Text;
            tri1 = tri1.Trim();
            if (tri1 != "")
            {
                tri1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tri1);
                tri1 = "'" + MySqlHelper.EscapeString(tri1) + "'";
            }
            else
            {
                tri1 = "NULL";
            }

            string tri1_2 = txt_tri1_end_date.Text;
            tri1_2 = tri1_2.Trim();
            if (tri1_2 != "")
            {
                tri1_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tri1_2);
                tri1_2 = "'" + MySqlHelper.EscapeString(tri1_2) + "'";
            }
            else
            {
                tri1_2 = "NULL";
            }

            string tri2 = txt_tri2_start_date.Text;
            tri2 = tri2.Trim();
            if (tri2 != "")
            {
                tri2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tri2);
                tri2 = "'" + MySqlHelper.EscapeString(tri2) + "'";
            }
            else
            {
                tri2 = "NULL";
            }

            string tri2_2 = txt_tri2_end_date.Text;
            tri2_2 = tri2_2.Trim();
            if (tri2_2 != "")
            {
                tri2_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tri2_2);
                tri2_2 = "'" + MySqlHelper.EscapeString(tri2_2) + "'";
            }
            else
            {
                tri2_2 = "NULL";
            }

            string tri3 = txt_tri3_start_date.Text;
            tri3 = tri3.Trim();
            if (tri3 != "")
            {
                tri3 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tri3);
                tri3 = "'" + MySqlHelper.EscapeString(tri3) + "'";
            }
            else
            {
                tri3 = "NULL";
            }

            string tri3_2 = txt_tri3_end_date.Text;
            tri3_2 = tri3_2.Trim();
            if (tri3_2 != "")
            {
                tri3_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(tri3_2);
                tri3_2 = "'" + MySqlHelper.EscapeString(tri3_2) + "'";
            }
            else
            {
                tri3_2 = "NULL";
            }

            // Hex 1 start; hex1 through hex6 pairs fill TermCodes 11 through 16 in that order.
            string hex1 = txt_hex1_start_date.Text;
            hex1 = hex1.Trim();
            if (hex1 != "")
            {
                hex1 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex1);
                hex1 = "'" + MySqlHelper.EscapeString(hex1) + "'";
            }
            else
            {
                hex1 = "NULL";
            }

            string hex1_2 = txt_hex1_end_date.Text;
            hex1_2 = hex1_2.Trim();
            if (hex1_2 != "")
            {
                hex1_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex1_2);
                hex1_2 = "'" + MySqlHelper.EscapeString(hex1_2) + "'";
            }
            else
            {
                hex1_2 = "NULL";
            }

            string hex2 = txt_hex2_start_date.Text;
            hex2 = hex2.Trim();
            if (hex2 != "")
            {
                hex2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex2);
                hex2 = "'" + MySqlHelper.EscapeString(hex2) + "'";
            }
            else
            {
                hex2 = "NULL";
            }

            string hex2_2 = txt_hex2_end_date.Text;
            hex2_2 = hex2_2.Trim();
            if (hex2_2 != "")
            {
                hex2_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex2_2);
                hex2_2 = "'" + MySqlHelper.EscapeString(hex2_2) + "'";
            }
            else
            {
                hex2_2 = "NULL";
            }

            string hex3 = txt_hex3_start_date.Text;
            hex3 = hex3.Trim();
            if (hex3 != "")
            {
                hex3 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex3);
                hex3 = "'" + MySqlHelper.EscapeString(hex3) + "'";
            }
            else
            {
                hex3 = "NULL";
            }

            string hex3_2 = txt_hex3_end_date.Text;
            hex3_2 = hex3_2.Trim();
            if (hex3_2 != "")
            {
                hex3_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex3_2);
                hex3_2 = "'" + MySqlHelper.EscapeString(hex3_2) + "'";
            }
            else
            {
                hex3_2 = "NULL";
            }

            // Hex 4 pair, written to TermCode 14.
            string hex4 = txt_hex4_start_date.Text;
            hex4 = hex4.Trim();
            if (hex4 != "")
            {
                hex4 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex4);
                hex4 = "'" + MySqlHelper.EscapeString(hex4) + "'";
            }
            else
            {
                hex4 = "NULL";
            }

            string hex4_2 = txt_hex4_end_date.Text;
            hex4_2 = hex4_2.Trim();
            if (hex4_2 != "")
            {
                hex4_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex4_2);
                hex4_2 = "'" + MySqlHelper.EscapeString(hex4_2) + "'";
            }
            else
            {
                hex4_2 = "NULL";
            }

            string hex5 = txt_hex5_start_date.Text;
            hex5 = hex5.Trim();
            if (hex5 != "")
            {
                hex5 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex5);
                hex5 = "'" + MySqlHelper.EscapeString(hex5) + "'";
            }
            else
            {
                hex5 = "NULL";
            }

            string hex5_2 = txt_hex5_end_date.Text;
            hex5_2 = hex5_2.Trim();
            if (hex5_2 != "")
            {
                hex5_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex5_2);
                hex5_2 = "'" + MySqlHelper.EscapeString(hex5_2) + "'";
            }
            else
            {
                hex5_2 = "NULL";
            }

            // Hex 6 start, the last field read; hex6 and hex6_2 fill TermCode 16.
            string hex6 = txt_hex6_start_date.Text;
            hex6 = hex6.Trim();
            if (hex6 != "")
            {
                hex6 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex6);
                hex6 = "'" + MySqlHelper.EscapeString(hex6) + "'";
            }
            else
            {
                hex6 = "NULL";
            }

            // After this final conversion the sixteen UPDATEs run in TermCode order 1 to 16, one
            // call each, and then LoadTermDates re-reads the table so the boxes show the stored
            // dates in m/d/yyyy form and the day-number labels match them.
            string hex6_2 = txt_hex6_end_date.Text;
            hex6_2 = hex6_2.Trim();
            if (hex6_2 != "")
            {
                hex6_2 = GalmeNia.Common_thread_safe.ReformatDateForMySQL(hex6_2);
                hex6_2 = "'" + MySqlHelper.EscapeString(hex6_2) + "'";
            }
            else
            {
                hex6_2 = "NULL";
            }

            //======================================================
            //------------Update database with contents of fields
            //======================================================

            //year

            string result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + field + ", EndDate = " + field_2 + " WHERE TermCode = 1"); //request string using encapsulation


            //semester 1

            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + sem1 + ", EndDate = " + sem1_2 + " WHERE TermCode = 2"); //request string using encapsulation


            //semester 2

            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + sem2 + ", EndDate = " + sem2_2 + " WHERE TermCode = 3"); //request string using encapsulation

            //Quarter 1
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + qtr1 + ", EndDate = " + qtr1_2 + " WHERE TermCode = 4"); //request string using encapsulation

            //Q2
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + qtr2 + ", EndDate = " + qtr2_2 + " WHERE TermCode = 5"); //request string using encapsulation

            //Q3
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + qtr3 + ", EndDate = " + qtr3_2 + " WHERE TermCode = 6"); //request string using encapsulation

            //Q4
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + qtr4 + ", EndDate = " + qtr4_2 + " WHERE TermCode = 7"); //request string using encapsulation

            //Tri1
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + tri1 + ", EndDate = " + tri1_2 + " WHERE TermCode = 8"); //request string using encapsulation

            //T2
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + tri2 + ", EndDate = " + tri2_2 + " WHERE TermCode = 9"); //request string using encapsulation

            //T3
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + tri3 + ", EndDate = " + tri3_2 + " WHERE TermCode = 10"); //request string using encapsulation

            //H1
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + hex1 + ", EndDate = " + hex1_2 + " WHERE TermCode = 11"); //request string using encapsulation

            //H2
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + hex2 + ", EndDate = " + hex2_2 + " WHERE TermCode = 12"); //request string using encapsulation

            //H3
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + hex3 + ", EndDate = " + hex3_2 + " WHERE TermCode = 13"); //request string using encapsulation

            //H4
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + hex4 + ", EndDate = " + hex4_2 + " WHERE TermCode = 14"); //request string using encapsulation

            //H5
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + hex5 + ", EndDate = " + hex5_2 + " WHERE TermCode = 15"); //request string using encapsulation

            //H6
            result = DataAccess.RunNonQueryTransaction("UPDATE " + TermDateTable + " SET StartDate = " + hex6 + ", EndDate = " + hex6_2 + " WHERE TermCode = 16"); //request string using encapsulation

            //======================================================
            //---------------Reload fields just updated
            //======================================================
            LoadTermDates();

    }



    /// <summary>
    /// Fills all 32 date textboxes and their day-number labels from one query. Row n of the result
    /// feeds the controls for TermCode n+1, relying on ORDER BY TermCode and on TermCodes 1 through
    /// 16 all being present. Called on first load and again at the end of every save.
    /// </summary>
    protected void LoadTermDates()
    {
        //Load data from database
        string TermDateTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("Sysinfo_TermDates");
        // The day-name table is chosen by year only, while the term-date table is chosen by year
        // and building, so every building in a year looks up day numbers in the same table.
        string DayNamesTable = SqlTableDefinitions.GetAYearTablename("DayNames");

        // Date_Format with '%c/%e/%Y' gives month and day without leading zeros, so 2024-09-03
        // comes back as 9/3/2024. Each LEFT JOIN looks up the school day number for the start and
        // end date. A date with no DayNames match still returns its row, with a NULL day number.
        // GROUP BY TermCode keeps one row per term even if a date matches more than one day-name
        // row.
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT stt.TermCode, Date_Format(stt.StartDate, '%c/%e/%Y') AS StartDate, dn1.DayNumber AS StartDayNum,  Date_Format(stt.EndDate, '%c/%e/%Y') AS EndDate, dn2.DayNumber AS EndDayNum " +
                    " FROM " + TermDateTable + " stt " +
                    " LEFT JOIN " + DayNamesTable + " dn1 " +
                    " ON stt.StartDate = dn1.DayDate " +
                    " LEFT JOIN " + DayNamesTable + " dn2 " +
                    " ON stt.EndDate = dn2.DayDate " +
                    " GROUP BY TermCode ORDER BY TermCode");

        // Rows[0] is TermCode 1, the year. A NULL StartDate arrives as DBNull, whose ToString is
        // an empty string, so an unset date shows as a blank box and is saved back as NULL.
        txt_year_start_date.Text = dt.Rows[0]["StartDate"].ToString();
        txt_year_end_date.Text = dt.Rows[0]["EndDate"].ToString();

        // The day-number labels are display only; they come from the DayNames join, so a date that
        // is not in that table leaves its label blank.
        lbl_year_start_daynum.Text = dt.Rows[0]["StartDayNum"].ToString();
        lbl_year_end_daynum.Text = dt.Rows[0]["EndDayNum"].ToString();
   
        // Rows[1] is TermCode 2, semester 1; indexing by position means a missing TermCode would
        // shift every later term into the wrong boxes.
        txt_sem1_start_date.Text = dt.Rows[1]["StartDate"].ToString();       
        txt_sem1_end_date.Text = dt.Rows[1]["EndDate"].ToString();

        lbl_sem1_start_daynum.Text = dt.Rows[1]["StartDayNum"].ToString();
        lbl_sem1_end_daynum.Text = dt.Rows[1]["EndDayNum"].ToString();

        // Rows[2] is TermCode 3, semester 2.
        txt_sem2_start_date.Text = dt.Rows[2]["StartDate"].ToString();
        txt_sem2_end_date.Text = dt.Rows[2]["EndDate"].ToString();

        lbl_sem2_start_daynum.Text = dt.Rows[2]["StartDayNum"].ToString();
        lbl_sem2_end_daynum.Text = dt.Rows[2]["EndDayNum"].ToString();

        // Rows[3] to Rows[6] are TermCodes 4 to 7, the four quarters.
        txt_qtr1_start_date.Text = dt.Rows[3]["StartDate"].ToString();
        txt_qtr1_end_date.Text = dt.Rows[3]["EndDate"].ToString();

        lbl_qtr1_start_daynum.Text = dt.Rows[3]["StartDayNum"].ToString();
        lbl_qtr1_end_daynum.Text = dt.Rows[3]["EndDayNum"].ToString();

        txt_qtr2_start_date.Text = dt.Rows[4]["StartDate"].ToString();
        txt_qtr2_end_date.Text = dt.Rows[4]["EndDate"].ToString();

        lbl_qtr2_start_daynum.Text = dt.Rows[4]["StartDayNum"].ToString();
        lbl_qtr2_end_daynum.Text = dt.Rows[4]["EndDayNum"].ToString();

        txt_qtr3_start_date.Text = dt.Rows[5]["StartDate"].ToString();
        txt_qtr3_end_date.Text = dt.Rows[5]["EndDate"].ToString();

        lbl_qtr3_start_daynum.Text = dt.Rows[5]["StartDayNum"].ToString();
        lbl_qtr3_end_daynum.Text = dt.Rows[5]["EndDayNum"].ToString();

        txt_qtr4_start_date.Text = dt.Rows[6]["StartDate"].ToString();
        txt_qtr4_end_date.Text = dt.Rows[6]["EndDate"].ToString();

        lbl_qtr4_start_daynum.Text = dt.Rows[6]["StartDayNum"].ToString();
        lbl_qtr4_end_daynum.Text = dt.Rows[6]["EndDayNum"].ToString();

        //Term 1
        txt_tri1_start_date.Text = dt.Rows[7]["StartDate"].ToString();
        // Rows[7] is TermCode 8, trimester 1; Rows[8] and Rows[9] follow for trimesters 2 and 3.
        txt_tri1_end_date.Text = dt.Rows[7]["EndDate"].ToString();

        lbl_tri1_start_daynum.Text = dt.Rows[7]["StartDayNum"].ToString();
        lbl_tri1_end_daynum.Text = dt.Rows[7]["EndDayNum"].ToString();

        //Term 2
        txt_tri2_start_date.Text = dt.Rows[8]["StartDate"].ToString();
        txt_tri2_end_date.Text = dt.Rows[8]["EndDate"].ToString();

        lbl_tri2_start_daynum.Text = dt.Rows[8]["StartDayNum"].ToString();
        lbl_tri2_end_daynum.Text = dt.Rows[8]["EndDayNum"].ToString();

        //Term 3
        txt_tri3_start_date.Text = dt.Rows[9]["StartDate"].ToString();
        txt_tri3_end_date.Text = dt.Rows[9]["EndDate"].ToString();

        lbl_tri3_start_daynum.Text = dt.Rows[9]["StartDayNum"].ToString();
        lbl_tri3_end_daynum.Text = dt.Rows[9]["EndDayNum"].ToString();

        //Term 1
        txt_hex1_start_date.Text = dt.Rows[10]["StartDate"].ToString();
        // Rows[10] is TermCode 11, hex 1; Rows[11] through Rows[15] follow for hex 2 through 6.
        txt_hex1_end_date.Text = dt.Rows[10]["EndDate"].ToString();

        lbl_hex1_start_daynum.Text = dt.Rows[10]["StartDayNum"].ToString();
        lbl_hex1_end_daynum.Text = dt.Rows[10]["EndDayNum"].ToString();

        //Term 2
        txt_hex2_start_date.Text = dt.Rows[11]["StartDate"].ToString();
        txt_hex2_end_date.Text = dt.Rows[11]["EndDate"].ToString();

        lbl_hex2_start_daynum.Text = dt.Rows[11]["StartDayNum"].ToString();
        lbl_hex2_end_daynum.Text = dt.Rows[11]["EndDayNum"].ToString();

        //Term 3
        txt_hex3_start_date.Text = dt.Rows[12]["StartDate"].ToString();
        txt_hex3_end_date.Text = dt.Rows[12]["EndDate"].ToString();

        lbl_hex3_start_daynum.Text = dt.Rows[12]["StartDayNum"].ToString();
        lbl_hex3_end_daynum.Text = dt.Rows[12]["EndDayNum"].ToString();

        //Term 4
        txt_hex4_start_date.Text = dt.Rows[13]["StartDate"].ToString();
        txt_hex4_end_date.Text = dt.Rows[13]["EndDate"].ToString();

        lbl_hex4_start_daynum.Text = dt.Rows[13]["StartDayNum"].ToString();
        lbl_hex4_end_daynum.Text = dt.Rows[13]["EndDayNum"].ToString();

        //Term 5
        txt_hex5_start_date.Text = dt.Rows[14]["StartDate"].ToString();
        txt_hex5_end_date.Text = dt.Rows[14]["EndDate"].ToString();

        lbl_hex5_start_daynum.Text = dt.Rows[14]["StartDayNum"].ToString();
        lbl_hex5_end_daynum.Text = dt.Rows[14]["EndDayNum"].ToString();

        //Term 6
        txt_hex6_start_date.Text = dt.Rows[15]["StartDate"].ToString();
        // Rows[15] is TermCode 16, the last row read; if the query returns fewer than sixteen
        // rows, DataRowCollection throws IndexOutOfRangeException on the first missing index and
        // the remaining boxes stay unfilled.
        txt_hex6_end_date.Text = dt.Rows[15]["EndDate"].ToString();

        // Last day-number labels; nothing here checks that an end date falls after its start date,
        // it only shows what is stored.
        lbl_hex6_start_daynum.Text = dt.Rows[15]["StartDayNum"].ToString();
        lbl_hex6_end_daynum.Text = dt.Rows[15]["EndDayNum"].ToString();

    }


}
