/*
 * Backs a Telerik RadScheduler page that lists, adds, edits and deletes flex schedule time blocks
 * kept in a per-year, per-building MySQL table. Page_Load checks the user's privilege and district
 * login. LoadFlexSchedule queries the table and binds it to the scheduler together with the
 * period, repeat and edit-type lists built by LoadPeriods, LoadRecurrences and LoadEditTypes. The
 * insert handler writes one row and, for a daily, weekly or monthly repeat, child rows whose
 * ParentFlexScheduleID points at it. The update handler follows that parent link to change one,
 * the following or all occurrences, FormCreated shapes the advanced forms to match, and each
 * data-changing handler ends by reloading the schedule.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;  //Telerik namespace for reference
using System.Data;
using System.Globalization;

public partial class flex_scheduler :System.Web.UI.Page
{
    /// <summary>
    /// The privilege check runs on every request. On first load only, it shows one of two panels
    /// depending on whether the user is logged into a district.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //page security
        if (CurrentUserSettings.GetCurrentUserSettings().UserID != -1)
        {
            // A user whose settings report any ID other than -1 needs privilege 18 or is
            // redirected to the not-authorised page. An ID of -1 skips this check.
            if (CurrentUserSettings.GetCurrentUserPriv(18) == false)
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }

        //we should have a way to get the user into the district before you get to this point - but we don't have one yet so you have to check again
        if (Page.IsPostBack == false)
        {
            if (Lic_Specs.LoggedIntoDistrict() == false)
            {
                pnl_notindistrict.Visible = true;
                pnl_indistrict.Visible = false;
            }
            else
            {
                pnl_notindistrict.Visible = false;
                pnl_indistrict.Visible = true;

                //have to populate with a start so the scheduler doesn't throw an exception
                TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT 0 AS FlexScheduleID, '2020-04-17' AS StartDateTimeString, '2020-04-17' AS EndDateTimeString, '' AS Title;");

                RadScheduler1.DataKeyField = "FlexScheduleID";
                RadScheduler1.DataStartField = "StartDateTimeString";
                RadScheduler1.DataEndField = "EndDateTimeString";
                RadScheduler1.DataSubjectField = "Title";
                RadScheduler1.DataBind();

                RadScheduler1.Visible = false;
                return;
            }

            LoadFlexSchedule();

            //set current date
            RadScheduler1.SelectedDate = DateTime.Now;
        }
    }

    /// <summary>
    /// Rebuilds the scheduler's data from the database. The insert, update and delete handlers all
    /// call it after writing, so the view always reflects the stored rows.
    /// </summary>
    protected void LoadFlexSchedule()
    {
        // The table name is resolved on each call from the current year and building, so every
        // query in this class targets that same scoped table.
        string strTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        //appointment query to get periods with no offerings
        DataTable dtblAll = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParentFlexScheduleID" +
                                                                            " , FlexScheduleID" +
                                                                            " , Title" +
                                                                            " , DATE_FORMAT(StartDate, '%c/%e/%Y %T %p') AS StartDateTimeString" +
                                                                            " , DATE_FORMAT(EndDate, '%c/%e/%Y %T %p') AS EndDateTimeString" +
                                                                            " , CAST(Period AS UNSIGNED INTEGER) AS Period" +
                                                                            " , CONCAT(Title, ': ', DATE_FORMAT(StartDate, '%h:%i %p'), ' - ', DATE_FORMAT(EndDate, '%h:%i %p')) AS TitleAndTime" +
                                                                            " , '' AS RecurrenceType" +
                                                                            " , '' AS EditType" +
                                                                            " , UpdateUserName" +
                                                                            " , DATE_FORMAT(UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate" +
                                                                        " FROM " + strTable +
                                                                        " ORDER BY StartDate, EndDate;");

        // Each row becomes one appointment. StartDate and EndDate are formatted as month/day/year
        // strings for the scheduler's start and end fields, and rows arrive sorted by start, then
        // end.
        RadScheduler1.DataSource = dtblAll;
        RadScheduler1.DataKeyField = "FlexScheduleID";
        RadScheduler1.DataStartField = "StartDateTimeString";
        RadScheduler1.DataEndField = "EndDateTimeString";
        // The subject is bound to TitleAndTime, for example "Lunch: 11:30 AM - 12:00 PM". This is
        // why FormCreated cuts the subject at the first colon to recover the bare title.
        RadScheduler1.DataSubjectField = "TitleAndTime";

        //populate period list
        DataTable dtblPeriods = LoadPeriods();
        // Resource lists are found by name, so "Period", "Repeat Every" and "Edit Type" must match
        // the resource types defined on the scheduler.
        RadScheduler1.ResourceTypes.FindByName("Period").DataSource = dtblPeriods;

        //populate recurrence list
        DataTable dtblRecurrences = LoadRecurrences();
        RadScheduler1.ResourceTypes.FindByName("Repeat Every").DataSource = dtblRecurrences;

        //populate edit list
        DataTable dtblEdits = LoadEditTypes();
        RadScheduler1.ResourceTypes.FindByName("Edit Type").DataSource = dtblEdits;

        // Binding happens only after the appointment source and all three resource sources are
        // assigned, so they bind together.
        RadScheduler1.DataBind();

        // Refreshing the update panel sends the rebound scheduler back to the browser on a partial
        // postback.
        up_main.Update();
    }

    /// <summary>
    /// Deletes a single appointment row, unless any offering still references its FlexScheduleID.
    /// </summary>
    protected void RadScheduler1_AppointmentDelete(object sender, Telerik.Web.UI.AppointmentDeleteEventArgs e)
    {
        string strTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");
        string strTableOffs = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule_Offerings");

        // The appointment ID is the FlexScheduleID value bound as the key field in
        // LoadFlexSchedule.
        int id = Convert.ToInt32(e.Appointment.ID);

        //check for offerings
        if (TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT OfferingID FROM " + strTableOffs + " WHERE FlexScheduleID = " + id.ToString() + ";").Rows.Count > 0)
        {
            // The alert is registered through ScriptManager so it also runs after a partial
            // postback. Reloading puts the appointment back in the view, since nothing was
            // removed.
            System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "OfferingsExist", "<script language='javascript'>alert('Cannot delete, offering(s) exist for this time.');</script>", false);
            LoadFlexSchedule();
            return;
        }

        //delete
        TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + strTable + " WHERE FlexScheduleID = " + id.ToString() + ";");

        // The reload drops the deleted appointment from the scheduler.
        LoadFlexSchedule();
    }
       
    /// <summary>
    /// Inserts the new appointment as a parent row, then queues one child row per repeat and writes
    /// all children in a single transaction.
    /// </summary>
    protected void RadScheduler1_AppointmentInsert(object sender, Telerik.Web.UI.AppointmentInsertEventArgs e)
    {
        string strTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        // The user name and the title both pass through StringCleaner before being placed inside
        // quotes in the SQL text.
        string strUserName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
        string strTitle = GalmeNia.Common_thread_safe.StringCleaner(e.Appointment.Subject.ToString());
        DateTime objStart = Convert.ToDateTime(e.Appointment.Start);
        DateTime objEnd = Convert.ToDateTime(e.Appointment.End);

        //set student access on insert
        bool blnStudAccess = false;

        //get period, from the resource
        Telerik.Web.UI.Resource res = e.Appointment.Resources.GetResourceByType("Period");
        // "NULL" goes into the SQL unquoted, so the Period column gets SQL NULL when there is no
        // period resource or its key is not an integer. The invariant culture keeps the digits in
        // plain form.
        string strPeriod = "NULL";
        if (res != null)
        {
            int intPeriod;
            if (int.TryParse(res.Key.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intPeriod))
            {
                strPeriod = intPeriod.ToString(CultureInfo.InvariantCulture);
            }
        }
        //get recurrence
        Telerik.Web.UI.Resource resRec = e.Appointment.Resources.GetResourceByType("Repeat Every");
        int intOccurrences = 0;
        // Occurrences is the number of extra copies after the first appointment. A blank or
        // non-numeric value gives 0, meaning no copies.
        string strOccurrences = e.Appointment.Attributes["Occurrences"].ToString();
        if (strOccurrences != "")
        {
            if (int.TryParse(strOccurrences, out intOccurrences))
            {
                intOccurrences = Convert.ToInt32(strOccurrences);

                //restrict limit
                if (intOccurrences > 50)
                {
                    // A larger request is clipped, so an entry of 75 becomes 50 copies.
                    intOccurrences = 50;
                }
            }
            else
            {
                intOccurrences = 0;
            }
        }


        //parse date objects
        string strSDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objStart.ToString());
        // The start and end are reformatted separately because each child row shifts both by the
        // same offset.
        string strEDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objEnd.ToString());

        //run insert
        int intID = TelmeLio.DataAccess.RunInsertTranReturnIdentity("INSERT INTO " + strTable + " (ParentFlexScheduleID, Title, StartDate, EndDate, Period, IsStudentAccess, UpdateUserName, UpdateDate) " +
                                                                   "VALUES (0,'" + strTitle + "','" + strSDate + "','" + strEDate + "', " + strPeriod + ", " + blnStudAccess.ToString() + ", '" + strUserName + "', NOW());");

        // The row just inserted has ParentFlexScheduleID 0, which marks it as a parent, and
        // IsStudentAccess gets the text False. Its returned identity, intID, becomes the
        // ParentFlexScheduleID of every child queued into strSQL.
        string strSQL = "";

        //check recurrence to determine if we need to double/triple/quadruple insert
        if (resRec != null)
        {
            // The key is a RecurrenceType value from LoadRecurrences: 1 for daily, 2 for weekly, 3
            // for monthly.
            string strRecType = resRec.Key.ToString();

            switch (strRecType)
            {
                case "1": //"Daily":
                    // Weekend days raise the loop bound, so the count still yields that many
                    // weekday copies. For example, a Friday start with 2 occurrences skips
                    // Saturday (bound 3) and Sunday (bound 4), then inserts Monday and Tuesday.
                    for (int i = 1; i <= intOccurrences; i++)
                    {
                        DateTime objNewStart = objStart.AddDays(i);
                        DateTime objNewEnd = objEnd.AddDays(i);

                        //do not insert on Sat/Sun
                        if (objNewStart.DayOfWeek.ToString() == "Saturday" || objNewStart.DayOfWeek.ToString() == "Sunday")
                        {
                            //don't count
                            intOccurrences++;
                            // Skips the weekend day. The bound was already raised above, so the
                            // day does not use up an occurrence.
                            continue;
                        }

                        //parse date objects
                        strSDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objNewStart.ToString());
                        strEDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objNewEnd.ToString());

                        //add to query(s)
                        strSQL += "INSERT INTO " + strTable + " (ParentFlexScheduleID, Title, StartDate, EndDate, Period, IsStudentAccess, UpdateUserName, UpdateDate) " +
                                  "VALUES (" + intID.ToString() + ",'" + strTitle + "','" + strSDate + "','" + strEDate + "', " + strPeriod + ", " + blnStudAccess.ToString() + ", '" + strUserName + "', NOW());";
                    }
                    break;
                case "2": //"Weekly":
                    for (int i = 1; i <= intOccurrences; i++)
                    {
                        // Each copy lands 7·i days after the original, for example 21 days later
                        // for i = 3, always on the same weekday.
                        int intInc = (i * 7);
                        DateTime objNewStart = objStart.AddDays(intInc);
                        DateTime objNewEnd = objEnd.AddDays(intInc);

                        //do not insert on Sat/Sun - every weekly repeat falls on the same weekday
                        if (objNewStart.DayOfWeek.ToString() == "Saturday" || objNewStart.DayOfWeek.ToString() == "Sunday")
                        {
                            // If the first weekly copy falls on a weekend, every copy would too,
                            // so the loop ends and that series gets no children.
                            break;
                        }

                        //parse date objects
                        strSDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objNewStart.ToString());
                        strEDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objNewEnd.ToString());

                        //add to query(s)
                        strSQL += "INSERT INTO " + strTable + " (ParentFlexScheduleID, Title, StartDate, EndDate, Period, IsStudentAccess, UpdateUserName, UpdateDate) " +
                                  "VALUES (" + intID.ToString() + ",'" + strTitle + "','" + strSDate + "','" + strEDate + "', " + strPeriod + ", " + blnStudAccess.ToString() + ", '" + strUserName + "', NOW());";
                    }
                    break;
                case "3": //"Monthly":
                    for (int i = 1; i <= intOccurrences; i++)
                    {
                        // AddMonths keeps the day of the month where it can and otherwise clamps
                        // to the month's last day. For example, January 31 plus one month gives
                        // the last day of February.
                        DateTime objNewStart = objStart.AddMonths(i);
                        DateTime objNewEnd = objEnd.AddMonths(i);

                        //do not insert on Sat/Sun
                        if (objNewStart.DayOfWeek.ToString() == "Saturday" || objNewStart.DayOfWeek.ToString() == "Sunday")
                        {
                            // A month whose copy falls on a weekend is skipped, and the bound is
                            // raised so the number of weekday copies stays the same.
                            intOccurrences++;
                            continue;
                        }

                        //parse date objects
                        strSDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objNewStart.ToString());
                        strEDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(objNewEnd.ToString());

                        //add to query(s)
                        strSQL += "INSERT INTO " + strTable + " (ParentFlexScheduleID, Title, StartDate, EndDate, Period, IsStudentAccess, UpdateUserName, UpdateDate) " +
                                  "VALUES (" + intID.ToString() + ",'" + strTitle + "','" + strSDate + "','" + strEDate + "', " + strPeriod + ", " + blnStudAccess.ToString() + ", '" + strUserName + "', NOW());";
                    }
                    break;
                // Any other key adds no children, so only the parent row exists.
                default: //"None" -- do nothing
                    break;
            }
        }

        //check recurrence statement 
        if (strSQL != "")
        {
            // All child inserts go in one call. This is skipped when there is no repeat,
            // occurrences is 0, or the weekly loop stopped on its first pass.
            TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);
        }

        LoadFlexSchedule();
        DateTime dt = e.Appointment.Start;

        // Moving the selected date to the appointment's start keeps the view on the day that was
        // just added.
        RadScheduler1.SelectedDate = dt;
    }
    
    /// <summary>
    /// Updates the edited row and, depending on the chosen edit type, copies its title, period and
    /// times onto related rows in the same series.
    /// </summary>
    protected void RadScheduler1_AppointmentUpdate(object sender, Telerik.Web.UI.AppointmentUpdateEventArgs e)
    {
        string strTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

        string strUserName = GalmeNia.Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);

        // The ID is the FlexScheduleID key of the edited row.
        int id = Convert.ToInt32(e.ModifiedAppointment.ID);
        string strTitle = GalmeNia.Common_thread_safe.StringCleaner(e.ModifiedAppointment.Subject.ToString());
        string strSDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(e.ModifiedAppointment.Start.ToString());
        string strEDate = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(e.ModifiedAppointment.End.ToString());

        //get timeofday to others update  (othrews days will update too)
        string strSTime = e.ModifiedAppointment.Start.TimeOfDay.ToString();
        string strETime = e.ModifiedAppointment.End.TimeOfDay.ToString();

        //get period, from the resource
        Telerik.Web.UI.Resource res = e.ModifiedAppointment.Resources.GetResourceByType("Period");
        // Same period rule as the insert handler: an unquoted NULL unless the resource key parses
        // as an integer.
        string strPeriod = "NULL";
        if (res != null)
        {
            int intPeriod;
            if (int.TryParse(res.Key.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intPeriod))
            {
                strPeriod = intPeriod.ToString(CultureInfo.InvariantCulture);
            }
        }

        //get edit type, from the resource
        Telerik.Web.UI.Resource resType = e.ModifiedAppointment.Resources.GetResourceByType("Edit Type");
        // The "NULL" text here is never written to SQL. It only sends the switch to its default
        // case.
        string strEditType = "NULL";
        if (resType != null)
        {
            strEditType = resType.Key.ToString();
        }

        string strSQL = "";

        //get the PARENT id for others update call
        int intPARENTid = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParentFlexScheduleID FROM " + strTable + " WHERE FlexScheduleID = " + id.ToString() + ";").Rows[0]["ParentFlexScheduleID"]);
        // A ParentFlexScheduleID of 0 marks a parent, so intPARENTid always ends up as the series
        // root. For child 12 of parent 10 it is 10, and for parent 10 itself it is also 10.
        if (intPARENTid == 0)
        {
            intPARENTid = id;
        }

        // The keys match the EditType values from LoadEditTypes: 0 for this event only, 1 for this
        // and following events, 2 for all events.
        switch (strEditType)
        {
            // Only the edited row takes the new title, dates and period.
            case "0": //"appt only":
                strSQL = "UPDATE " + strTable + " " +
                                          "SET Title = '" + strTitle + "' " +
                                          ", StartDate = '" + strSDate + "' " +
                                          ", EndDate = '" + strEDate + "' " +
                                          ", Period = " + strPeriod + " " +
                                          ", UpdateUserName = '" + strUserName + "' " +
                                          ", UpdateDate = NOW() " +
                                      "WHERE FlexScheduleID = " + id.ToString() + ";";
                break;
            // Later siblings are the rows with the same parent and a higher ID. Children are
            // queued in date order, so a higher ID means a later occurrence. When the parent
            // itself is edited, every child has a higher ID and all of them are updated.
            case "1": //"Daily":
                strSQL = "UPDATE " + strTable + " " +
                                          "SET Title = '" + strTitle + "' " +
                                          ", StartDate = '" + strSDate + "' " +
                                          ", EndDate = '" + strEDate + "' " +
                                          ", Period = " + strPeriod + " " +
                                          ", UpdateUserName = '" + strUserName + "' " +
                                          ", UpdateDate = NOW() " +
                                      "WHERE FlexScheduleID = " + id.ToString() + ";";

                //create the other update query
                strSQL += "UPDATE " + strTable + " " +
                            "SET Title = '" + strTitle + "' " +
                              ", StartDate = CONCAT(DATE(StartDate), ' ', '" + strSTime + "') " +
                              ", EndDate = CONCAT(DATE(EndDate), ' ', '" + strETime + "') " +
                              ", Period = " + strPeriod + " " +
                              ", UpdateUserName = '" + strUserName + "' " +
                              ", UpdateDate = NOW() " +
                        "WHERE ParentFlexScheduleID = " + intPARENTid.ToString() + " AND FlexScheduleID > " + id.ToString() + ";";
                break;
            // The parent and all its children, except the edited row, take the new title, period
            // and times, while each keeps its own date.
            case "2": //"All":
                strSQL = "UPDATE " + strTable + " " +
                                          "SET Title = '" + strTitle + "' " +
                                          ", StartDate = '" + strSDate + "' " +
                                          ", EndDate = '" + strEDate + "' " +
                                          ", Period = " + strPeriod + " " +
                                          ", UpdateUserName = '" + strUserName + "' " +
                                          ", UpdateDate = NOW() " +
                                      "WHERE FlexScheduleID = " + id.ToString() + ";";
                //create the other update query
                strSQL += "UPDATE " + strTable + " " +
                            "SET Title = '" + strTitle + "' " +
                              ", StartDate = CONCAT(DATE(StartDate), ' ', '" + strSTime + "') " +
                              ", EndDate = CONCAT(DATE(EndDate), ' ', '" + strETime + "') " +
                              ", Period = " + strPeriod + " " +
                              ", UpdateUserName = '" + strUserName + "' " +
                              ", UpdateDate = NOW() " +
                        "WHERE (ParentFlexScheduleID = " + intPARENTid.ToString() + " OR FlexScheduleID = " + intPARENTid.ToString() + ") AND FlexScheduleID <> " + id.ToString() + ";";
                break;
            // Without an edit type, only the edited row changes.
            default: //nothing in the resource, don't add one for safe measure
                strSQL = "UPDATE " + strTable + " " +
                                          "SET Title = '" + strTitle + "' " +
                                          ", StartDate = '" + strSDate + "' " +
                                          ", EndDate = '" + strEDate + "' " +
                                          ", Period = " + strPeriod + " " +
                                          ", UpdateUserName = '" + strUserName + "' " +
                                          ", UpdateDate = NOW() " +
                                      "WHERE FlexScheduleID = " + id.ToString() + ";";
                break;
        }

        //run the query 
        TelmeLio.DataAccess.RunNonQueryTransaction(strSQL);
        
        // Reloads the schedule and moves the view to the edited appointment's new start date.
        LoadFlexSchedule();
        DateTime dt = e.ModifiedAppointment.Start;

        RadScheduler1.SelectedDate = dt;
    }

    /// <summary>
    /// Adjusts the advanced insert and edit forms, which the scheduler builds before showing them.
    /// </summary>
    protected void RadScheduler1_FormCreated(object sender, Telerik.Web.UI.SchedulerFormCreatedEventArgs e)
    {
        //fill drop downs
        if (e.Container.Mode == Telerik.Web.UI.SchedulerFormMode.AdvancedEdit || e.Container.Mode == Telerik.Web.UI.SchedulerFormMode.AdvancedInsert)
        {
            //clear out description box and set the all day event control
            CheckBox cbAllDay = (CheckBox)e.Container.FindControl("AllDayEvent");
            // The all-day checkbox loses its label text and starts unchecked.
            cbAllDay.Text = "";
            cbAllDay.Checked = false;

            //clear out period from title box
            RadTextBox txtSub = (RadTextBox)e.Container.FindControl("Subject");
            string strSubj = txtSub.Text;
            // The subject shows TitleAndTime, so cutting at the first colon recovers the stored
            // title. For example, "Lunch: 11:30 AM - 12:00 PM" becomes "Lunch", and a title that
            // itself holds a colon is cut there too.
            int iIndexOf = strSubj.IndexOf(":");

            //use index
            if (iIndexOf >= 0)
            {
                txtSub.Text = strSubj.Substring(0, iIndexOf);
            }

            //period drop-down
            Telerik.Web.UI.RadDropDownList cbPeriod = (Telerik.Web.UI.RadDropDownList)e.Container.FindControl("ResPeriod");

            //advance insert
            if (e.Container.Mode == Telerik.Web.UI.SchedulerFormMode.AdvancedInsert)
            {
                //trigger a cb event
                cbPeriod.SelectedIndex = 1;
                // Ends with the first period selected.
                cbPeriod.SelectedIndex = 0;

                //set max length on occurrences text box
                RadTextBox txtOcc = (RadTextBox)e.Container.FindControl("AttrOccurrences");
                // Two characters allow at most 99 to be typed, and the insert handler then caps
                // the value at 50.
                txtOcc.MaxLength = 2;
                txtOcc.Width = Unit.Pixel(50);
                txtOcc.Enabled = true;
                txtOcc.ToolTip = "Enter a number less than or equal to 50";

                //turn off edit type drop down
                WebControl owdcPeriod = (WebControl)e.Container.FindControl("LblResEdit Type");
                // The edit type choice is hidden on insert, because it only applies when changing
                // an existing series.
                owdcPeriod.Visible = false;

                RadDropDownList cbRecType = (RadDropDownList)e.Container.FindControl("ResEdit Type");
                cbRecType.Visible = false;
            }

            //turn off occurrences
            if (e.Container.Mode == Telerik.Web.UI.SchedulerFormMode.AdvancedEdit)
            {
                //turn off recurrence type, we can't change that
                WebControl owdcRecType = (WebControl)e.Container.FindControl("LblResRepeat Every");
                // On edit, the repeat type and occurrence count are hidden, because the update
                // handler reads neither.
                owdcRecType.Visible = false;

                RadDropDownList cbRecType = (RadDropDownList)e.Container.FindControl("ResRepeat Every");
                cbRecType.Visible = false;

                //turn off occurrences text box
                Control ctrltxtOcc = (Control)e.Container.FindControl("AttrOccurrences");
                ctrltxtOcc.Visible = false;

                //clears attribute label text
                LiteralControl lc = (LiteralControl)ctrltxtOcc.Parent.Controls[0].Controls[0];
                // This depends on the form layout placing the occurrences label as the first
                // literal inside the text box's container. A different layout would break the cast
                // above.
                lc.Text = "";

                //mysql part

                string strTable = SqlTableDefinitions.GetYearAndBuildingNumTablename("FlexSchedule");

                //get id
                int id = Convert.ToInt32(e.Appointment.ID);

                // Same parent lookup as the update handler: 0 means the edited row is itself a
                // parent.
                int intPARENTid = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ParentFlexScheduleID FROM " + strTable + " WHERE FlexScheduleID = " + id.ToString() + ";").Rows[0]["ParentFlexScheduleID"]);

                //get count of children
                DataTable dtblChildren = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + strTable + " WHERE ParentFlexScheduleID = " + id.ToString() + ";");

                WebControl owdcRecEdType = (WebControl)e.Container.FindControl("LblResEdit Type");
                RadDropDownList cbRecEdType = (RadDropDownList)e.Container.FindControl("ResEdit Type");

                //only parents get all options for update
                if (dtblChildren.Rows.Count == 0 && intPARENTid == 0)
                {
                    // A standalone appointment, with no children and a parent of 0, gets no edit
                    // type choice. A parent with children, or any child, does.
                    owdcRecEdType.Visible = false;
                    cbRecEdType.Visible = false;
                }
                else
                {
                    // Index 1 selects the second row of LoadEditTypes, "This and following events"
                    // when the rows come back in the order listed.
                    owdcRecEdType.Visible = true;
                    cbRecEdType.Visible = true;

                    //preselect
                    cbRecEdType.SelectedIndex = 1;
                }
            }
        }
    }

    /// <summary>
    /// Builds the period list as one UNION query, with rows from period 0 up to the configured
    /// school period count.
    /// </summary>
    protected DataTable LoadPeriods()
    {            
        string strSysAdmin = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo");

        // SchoolPeriods is read from the first row of the admin info table for the current year
        // and building.
        int SchoolPeriods = Convert.ToInt32(TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(SchoolPeriods AS UNSIGNED INTEGER) AS SchoolPeriods FROM " + strSysAdmin + ";").Rows[0]["SchoolPeriods"]);

        string periodQuery = "";

        // Each threshold the count reaches adds one row. For example, 4 gives periods 0 through 4
        // (five rows), and a count above 9 still stops at period 9.
        if (SchoolPeriods >= 0)
        {
            periodQuery += "SELECT CAST(0 AS UNSIGNED INTEGER) AS Period , 'Period - 0' AS PeriodName ";
        }

        if (SchoolPeriods >= 1)
        {
            periodQuery += "UNION SELECT CAST(1 AS UNSIGNED INTEGER) AS Period , 'Period - 1' AS PeriodName ";
        }

        if (SchoolPeriods >= 2)
        {
            periodQuery += "UNION SELECT CAST(2 AS UNSIGNED INTEGER) AS Period , 'Period - 2' AS PeriodName ";
        }

        if (SchoolPeriods >= 3)
        {
            periodQuery += "UNION SELECT CAST(3 AS UNSIGNED INTEGER) AS Period , 'Period - 3' AS PeriodName ";
        }

        if (SchoolPeriods >= 4)
        {
            periodQuery += "UNION SELECT CAST(4 AS UNSIGNED INTEGER) AS Period , 'Period - 4' AS PeriodName ";
        }

        if (SchoolPeriods >= 5)
        {
            periodQuery += "UNION SELECT CAST(5 AS UNSIGNED INTEGER) AS Period , 'Period - 5' AS PeriodName ";
        }

        if (SchoolPeriods >= 6)
        {
            periodQuery += "UNION SELECT CAST(6 AS UNSIGNED INTEGER) AS Period , 'Period - 6' AS PeriodName ";
        }

        if (SchoolPeriods >= 7)
        {
            periodQuery += "UNION SELECT CAST(7 AS UNSIGNED INTEGER) AS Period , 'Period - 7' AS PeriodName ";
        }

        if (SchoolPeriods >= 8)
        {
            periodQuery += "UNION SELECT CAST(8 AS UNSIGNED INTEGER) AS Period , 'Period - 8' AS PeriodName ";
        }

        if (SchoolPeriods >= 9)
        {
            periodQuery += "UNION SELECT CAST(9 AS UNSIGNED INTEGER) AS Period , 'Period - 9' AS PeriodName ";
        }

        //populate period list
        DataTable dtblPeriods = TelmeLio.DataAccess.RunSqlQuerywithDataTable(periodQuery);

        // The Period column supplies the values the handlers parse from the "Period" resource key.
        return dtblPeriods;
    }

    /// <summary>
    /// The RecurrenceType keys 1, 2 and 3 are the values the insert handler's switch compares
    /// against.
    /// </summary>
    protected DataTable LoadRecurrences()
    {
        //populate recurrence list
        DataTable dtblRecs = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(1 AS UNSIGNED INTEGER) AS RecurrenceType , 'Daily' AS RecurrenceName " +
                                                                            "UNION " +
                                                                         "SELECT  CAST(2 AS UNSIGNED INTEGER) AS RecurrenceType , 'Weekly' AS RecurrenceName " +
                                                                            "UNION " +
                                                                         "SELECT  CAST(3 AS UNSIGNED INTEGER) AS RecurrenceType , 'Monthly' AS RecurrenceName;");

        return dtblRecs;
    }

    /// <summary>
    /// The EditType keys 0, 1 and 2 are the values the update handler's switch compares against.
    /// </summary>
    protected DataTable LoadEditTypes()
    {
        //populate edit type list
        DataTable dtblEdits = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(0 AS UNSIGNED INTEGER) AS EditType , 'This Event Only' AS EditName " +
                                                                            "UNION " +
                                                                         "SELECT CAST(1 AS UNSIGNED INTEGER) AS EditType , 'This and following events' AS EditName " +
                                                                            "UNION " +
                                                                         "SELECT CAST(2 AS UNSIGNED INTEGER) AS EditType , 'All Events' AS EditName ");

        return dtblEdits;
    }
}
