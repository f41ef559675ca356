/*
 * Shows a calendar of scheduled events for the current year and building, and lets users add, edit
 * and delete them. Page_Load checks access and then calls LoadEventSchedule. That method queries
 * the event table and binds it to RadScheduler1, along with two resource lists: event types from
 * LoadEvents and activities from LoadActivities. The delete, insert and update handlers each run
 * one SQL statement against the same table and then call LoadEventSchedule again, so the calendar
 * is rebuilt from the database after every change. All-day events are stored with their last
 * included day as EndDate: saving subtracts a day from the scheduler's end and loading adds it
 * back. FormCreated adjusts the advanced insert and edit forms: time picker ranges, sample text
 * hints, and which resource lists are shown.
 */
using System;
using System.Data;
using System.Resources;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using Telerik.Web.UI;

public partial class event_scheduler : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Access is granted when the user ID is -1 or either privilege 18 or 10 is held; every
            // other user is redirected to the not-authorized page.
            if (CurrentUserSettings.GetCurrentUserSettings().UserID == -1 || CurrentUserSettings.GetCurrentUserPriv(18) == true || CurrentUserSettings.GetCurrentUserPriv(10) == true)
            {
                // Data is bound only on the first request; later postbacks depend on the change
                // handlers, each of which reloads the schedule itself.
                if (!Page.IsPostBack)
                {
                    LoadEventSchedule();
                    // Opens the calendar on the current date.
                    RadScheduler1.SelectedDate = System.DateTime.Now;
                }
            }
            else
            {
                Response.Redirect("~/NotAuth.aspx");
            }
        }

        protected void LoadEventSchedule()
        {
            // The event table is resolved by year and building, while the activity definitions
            // table is resolved by building only.
            string tbl_EventSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("EventSchedule");
            string tblActivities_DefsMain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
            // Start and end come back as formatted strings, and the scheduler fields below point
            // at those aliases. For all-day rows a day is added to the stored inclusive EndDate to
            // give the exclusive end the scheduler shows: a row stored 3/4 to 3/5 displays as
            // ending 3/6. The LEFT JOIN keeps events whose activity code matches no activity. Rows
            // are ordered by start, then end.
            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT e.AutoSequenceID , e.Title , CAST(e.EventType AS UNSIGNED INTEGER) AS EventType , DATE_FORMAT(e.StartDate, '%c/%e/%Y %T %p') AS StartDateTimeString , DATE_FORMAT((CASE WHEN e.IsAllDay = 1 THEN DATE_ADD(e.EndDate, INTERVAL 1 DAY) ELSE e.EndDate END), '%c/%e/%Y %T %p') AS EndDateTimeString , e.IsAllDay , CAST(e.ActivityCodeID AS UNSIGNED INTEGER) AS ActivityCodeID , e.Location , e.Description , e.ContactPhone AS Phone, e.UpdateUserName , DATE_FORMAT(e.UpdateDate, '%c/%e/%Y %T %p') AS UpdateDate FROM " + tbl_EventSchedule + " e LEFT JOIN " + tblActivities_DefsMain + " a1 ON e.ActivityCodeID = a1.AutoSequenceID ORDER BY e.StartDate, e.EndDate;");
            RadScheduler1.DataSource = dt;
            // These field names must match the column aliases in the query above; AutoSequenceID
            // becomes each appointment's ID, which the delete and update handlers use as the row
            // key.
            RadScheduler1.DataKeyField = "AutoSequenceID";
            RadScheduler1.DataStartField = "StartDateTimeString";
            RadScheduler1.DataEndField = "EndDateTimeString";
            RadScheduler1.DataDescriptionField = "Description";
            RadScheduler1.DataSubjectField = "Title";

            DataTable dtActivities = LoadActivities();
            DataTable dtEvents = LoadEvents();

            // With no activities defined, the Activity resource gets no data source and the first
            // event-type row returned by LoadEvents is removed. AcceptChanges turns the row's
            // deleted state into an actual removal from Rows before binding.
            if (dtActivities.Rows.Count == 0)
            {
                dtEvents.Rows[0].Delete();
                dtEvents.AcceptChanges();
            }
            else { RadScheduler1.ResourceTypes.FindByName("Activity").DataSource = dtActivities; }
            RadScheduler1.ResourceTypes.FindByName("Event").DataSource = dtEvents;

            // Binding happens only after the appointments and both resource lists are set, so they
            // appear together; up_main.Update then refreshes the partial-page region holding the
            // scheduler.
            RadScheduler1.DataBind();
            up_main.Update();
        }

        /// <summary>
        /// Returns one row per activity definition with a non-empty, non-null name, sorted by name.
        /// The key is exposed as ActivityCodeID, the same name the schedule query uses for an
        /// event's activity.
        /// </summary>
        protected DataTable LoadActivities()
        {
            string tblActivities_DefsMain = SqlTableDefinitions.GetABuildingNumTablename("Activities_DefsMain");
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(AutoSequenceID AS UNSIGNED INTEGER) AS ActivityCodeID , ActivityName FROM " + tblActivities_DefsMain + " WHERE ActivityName <> '' AND ActivityName IS NOT NULL ORDER BY ActivityName;");
        }

        /// <summary>
        /// Builds the event-type list from constants, with no table read. Three SELECTs joined by
        /// UNION turn the integer values of ActivityEvent, MealChangeEvent and NewsEvent into rows
        /// of EventType and EventName ('Activity', 'Meal Change', 'School News'). UNION drops
        /// duplicate rows, so three distinct values give three rows.
        /// </summary>
        protected DataTable LoadEvents()
        {
            return TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT CAST(" + Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardEvents.ActivityEvent).ToString() + " AS UNSIGNED INTEGER) AS EventType , 'Activity' AS EventName UNION SELECT CAST(" + Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardEvents.MealChangeEvent).ToString() + " AS UNSIGNED INTEGER) AS EventType , 'Meal Change' AS EventName UNION SELECT CAST(" + Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardEvents.NewsEvent).ToString() + " AS UNSIGNED INTEGER) AS EventType , 'School News' AS EventName;");
        }

        protected void RadScheduler1_NavigationComplete(object sender, SchedulerNavigationCompleteEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the row whose AutoSequenceID equals the appointment's ID and then rebuilds the
        /// calendar from the table.
        /// </summary>
        protected void RadScheduler1_AppointmentDelete(object sender, AppointmentDeleteEventArgs e)
        {
            string tbl_EventSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("EventSchedule");
            int AutoSequenceID = Convert.ToInt32(e.Appointment.ID);
            TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + tbl_EventSchedule + " WHERE AutoSequenceID = " + AutoSequenceID.ToString() + ";");
            LoadEventSchedule();
        }

        protected void RadScheduler1_AppointmentInsert(object sender, AppointmentInsertEventArgs e)
        {
            RadScheduler RadScheduler2 = (RadScheduler)sender;
            string tbl_EventSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("EventSchedule");
            // The user name is taken from the session's currUserObject, replaced by an empty
            // string when null, and escaped for MySQL before it is placed inside quotes.
            string UpdateUserName = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");

            // The Event resource key is the EventType value from LoadEvents. An activity code is
            // read only for activity events that carry an Activity resource; all other cases store
            // ActivityCodeID 0.
            int EventType = Convert.ToInt32(e.Appointment.Resources.GetResourceByType("Event").Key);
            int ActivityCodeID = 0;
            if (EventType == Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardEvents.ActivityEvent))
            {
                Resource objActivity = e.Appointment.Resources.GetResourceByType("Activity");
                if (objActivity != null)
                {
                    ActivityCodeID = Convert.ToInt32(objActivity.Key);
                }
            }
            string StartDateTimeString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(e.Appointment.Start.ToString());
            string EndDateTimeString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(e.Appointment.End.ToString());
            bool IsAllDay = false;
            // Any appointment lasting 24 hours or more is saved as all-day, with its end moved
            // back one day so that EndDate holds the last included day. Example: start 3/4 00:00
            // and end 3/6 00:00 give Duration.Days 2, IsAllDay true and a stored end of 3/5 00:00.
            // LoadEventSchedule adds the day back.
            if (e.Appointment.Duration.Days >= 1)
            {
                IsAllDay = true;
                System.DateTime LastDayOfAppt = e.Appointment.End;
                LastDayOfAppt = LastDayOfAppt.AddDays(-1);
                EndDateTimeString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(LastDayOfAppt.ToString());
            }
            // Each text value passes through StringCleaner. Empty Location, Description and Phone
            // are written as SQL NULL and the others are wrapped in single quotes; Title is always
            // quoted, so an empty title is stored as an empty string.
            string Title = GalmeNia.Common_thread_safe.StringCleaner(e.Appointment.Subject.ToString());
            string Location = GalmeNia.Common_thread_safe.StringCleaner(e.Appointment.Attributes["Location"].ToString());
            if (Location != "") { Location = "'" + Location + "'"; } else { Location = "NULL"; }
            string Description = GalmeNia.Common_thread_safe.StringCleaner(e.Appointment.Description.ToString());
            if (Description != "") { Description = "'" + Description + "'"; } else { Description = "NULL"; }
            string Phone = GalmeNia.Common_thread_safe.StringCleaner(e.Appointment.Attributes["Phone"].ToString());
            if (Phone != "") { Phone = "'" + Phone + "'"; } else { Phone = "NULL"; }

            // IsAllDay.ToString() yields True or False, which MySQL reads as boolean literals.
            // NOW() stamps the update time, and the reload that follows picks up the new row with
            // its database-assigned key.
            TelmeLio.DataAccess.RunNonQueryTransaction("INSERT INTO " + tbl_EventSchedule + " (EventType, ActivityCodeID, Title, Location, Description, StartDate, EndDate, IsAllDay, ContactPhone, UpdateUserName, UpdateDate) VALUES (" + EventType.ToString() + "," + ActivityCodeID.ToString() + ",'" + Title + "'," + Location + "," + Description + ",'" +StartDateTimeString + "','" + EndDateTimeString + "'," + IsAllDay.ToString() + "," + Phone + ",'" + UpdateUserName + "', NOW());");

            LoadEventSchedule();
            
        }
        
        /// <summary>
        /// Follows the same steps as insert, but for the modified appointment and keyed by its ID.
        /// The Activity resource is fetched up front but only used when the event type is the
        /// activity event.
        /// </summary>
        protected void RadScheduler1_AppointmentUpdate(object sender, AppointmentUpdateEventArgs e)
        {
            RadScheduler RadScheduler2 = (RadScheduler)sender;
            string tbl_EventSchedule = SqlTableDefinitions.GetYearAndBuildingNumTablename("EventSchedule");
            string UpdateUserName = MySql.Data.MySqlClient.MySqlHelper.EscapeString(((CurrentUserSettings)Session["currUserObject"]).UserName ?? "");
            int AutoSequenceID = Convert.ToInt32(e.ModifiedAppointment.ID);

            int EventType = Convert.ToInt32(e.ModifiedAppointment.Resources.GetResourceByType("Event").Key);
            Resource objActivity = e.ModifiedAppointment.Resources.GetResourceByType("Activity");
            int ActivityCodeID = 0;
            if (EventType == Convert.ToInt32(CallaVio.ParentCommon.ParentDashBoardEvents.ActivityEvent) && objActivity != null)
            {
                ActivityCodeID = Convert.ToInt32(objActivity.Key);
            }
            string StartDateTimeString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(e.ModifiedAppointment.Start.ToString());
            string EndDateTimeString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(e.ModifiedAppointment.End.ToString());
            bool IsAllDay = false;
            if (e.ModifiedAppointment.Duration.Days >= 1)
            {
                IsAllDay = true;
                System.DateTime LastDayOfAppt = e.ModifiedAppointment.End;
                LastDayOfAppt = LastDayOfAppt.AddDays(-1);
                EndDateTimeString = GalmeNia.Common_thread_safe.ReformatDateTimeForMySQL(LastDayOfAppt.ToString());
            }
            string Title = GalmeNia.Common_thread_safe.StringCleaner(e.ModifiedAppointment.Subject.ToString());
            string Location = GalmeNia.Common_thread_safe.StringCleaner(e.ModifiedAppointment.Attributes["Location"].ToString());
            if (Location != "") { Location = "'" + Location + "'"; } else { Location = "NULL"; }
            string Description = GalmeNia.Common_thread_safe.StringCleaner(e.ModifiedAppointment.Description.ToString());
            if (Description != "") { Description = "'" + Description + "'"; } else { Description = "NULL"; }
            string Phone = GalmeNia.Common_thread_safe.StringCleaner(e.ModifiedAppointment.Attributes["Phone"].ToString());
            if (Phone != "") { Phone = "'" + Phone + "'"; } else { Phone = "NULL"; }

            // Besides the edited fields, this statement resets IsImportedEvent to 0 and records
            // the editing user and time.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + tbl_EventSchedule + " SET EventType = " + EventType.ToString() + " , ActivityCodeID = " + ActivityCodeID.ToString() + " , Title = '" + Title + "' , Location = " + Location + " , Description = " + Description + " , StartDate = '" + StartDateTimeString + "' , EndDate = '" + EndDateTimeString + "' , IsAllDay = " + IsAllDay.ToString() + " , ContactPhone = " + Phone + " , UpdateUserName = '" + UpdateUserName + "' , IsImportedEvent = 0 , UpdateDate = NOW() WHERE AutoSequenceID = " + AutoSequenceID.ToString() + ";");

            LoadEventSchedule();
        }

        protected void RadScheduler1_FormCreated(object sender, SchedulerFormCreatedEventArgs e)
        {
            // Only the advanced insert and edit forms are changed; other form modes are left as
            // the scheduler builds them.
            if (e.Container.Mode == SchedulerFormMode.AdvancedInsert || e.Container.Mode == SchedulerFormMode.AdvancedEdit)
            {
                //Set up the start time and end time pickers
                RadTimePicker startTimePicker = e.Container.FindControl("StartTime") as RadTimePicker;
                // Both time pickers are limited to the scheduler's DayStartTime to DayEndTime
                // range in one-hour steps, and are then rebound.
                startTimePicker.TimeView.StartTime = RadScheduler1.DayStartTime;
                startTimePicker.TimeView.EndTime = RadScheduler1.DayEndTime;
                startTimePicker.TimeView.Interval = new System.TimeSpan(1, 0, 0);
                startTimePicker.TimeView.DataList.DataSource = null;
                startTimePicker.DataBind();
                RadTimePicker endTimePicker = e.Container.FindControl("EndTime") as RadTimePicker;
                endTimePicker.TimeView.StartTime = RadScheduler1.DayStartTime;
                endTimePicker.TimeView.EndTime = RadScheduler1.DayEndTime;
                endTimePicker.TimeView.Interval = new System.TimeSpan(1, 0, 0);
                endTimePicker.TimeView.DataList.DataSource = null;
                endTimePicker.DataBind();

                //Set default placeholders & other values to controls
                WebControl subjectTextBox = (WebControl)e.Container.FindControl("Subject") as RadTextBox;
                RadTextBox descriptionTextbox = (RadTextBox)e.Container.FindControl("Description") as RadTextBox;
                RadTextBox AttributeLocationTextbox = (RadTextBox)e.Container.FindControl("AttrLocation") as RadTextBox;
                RadTextBox AttributePhoneTextbox = (RadTextBox)e.Container.FindControl("AttrPhone") as RadTextBox;
                RadDropDownList lstEventType = (RadDropDownList)e.Container.FindControl("ResEvent") as RadDropDownList;
                WebControl lblActivityResource = (WebControl)e.Container.FindControl("LblResActivity") as WebControl;
                RadDropDownList lstActivityType = (RadDropDownList)e.Container.FindControl("ResActivity") as RadDropDownList;
                
                // Each text box gets a placeholder plus click and blur handlers that pass the same
                // sample text to page script functions. The phone box also gets a focus handler,
                // the PhoneNumber CSS class and a width of 90.
                subjectTextBox.Attributes.Add("placeholder", "Environmental Learning Workshop");
                subjectTextBox.Attributes.Add("onclick", "SetPlaceHolderTextClick(this,'Environmental Learning Workshop')");
                subjectTextBox.Attributes.Add("onblur", "SetPlaceHolderTextBlur(this,'Environmental Learning Workshop')");
                
                descriptionTextbox.Attributes.Add("placeholder", "The Student Leadership Club is hosting an Environmental Learning Workshop that is open to siblings and families.");
                descriptionTextbox.Attributes.Add("onclick", "SetPlaceHolderTextClick(this,'The Student Leadership Club is hosting an Environmental Learning Workshop that is open to siblings and families.')");
                descriptionTextbox.Attributes.Add("onblur", "SetPlaceHolderTextBlur(this,'The Student Leadership Club is hosting an Environmental Learning Workshop that is open to siblings and families.')");
                
                AttributeLocationTextbox.Attributes.Add("placeholder", "123 Main Street, Anytown, MN 55555");
                AttributeLocationTextbox.Attributes.Add("onclick", "SetPlaceHolderTextClick(this,'123 Main Street, Anytown, MN 55555')");
                AttributeLocationTextbox.Attributes.Add("onblur", "SetPlaceHolderTextBlur(this,'123 Main Street, Anytown, MN 55555')");
                
                AttributePhoneTextbox.Attributes.Add("placeholder", "555-555-0100");
                AttributePhoneTextbox.Attributes.Add("onclick", "SetPlaceHolderTextClick(this,'555-555-0100')");
                AttributePhoneTextbox.Attributes.Add("onblur", "SetPlaceHolderTextBlur(this,'555-555-0100')");
                AttributePhoneTextbox.Attributes.Add("onfocus", "AddMaskFillter(this)");
                AttributePhoneTextbox.CssClass = "PhoneNumber";
                AttributePhoneTextbox.Width = 90;

                //Specific to Insert only
                if (e.Container.Mode == SchedulerFormMode.AdvancedInsert)
                {
                    //Default Event type will be activity so don't allow to select the "-" option and default to the second item which is "Activity"
                    if (lstEventType != null) //Could be an old custom form then skip this
                    {
                        lstEventType.Items.Remove(lstEventType.FindItemByText("-")); //Remove the "-" option from being selectable
                        lstEventType.SelectedIndex = 2;
                        lstEventType.SelectedIndex = 0; //Forces a OnSelectIndexChanged event to be called if changed (no event if reselecting already selected index
                    }

                    //Default Activity resource will be the first item, but don't allow to select the "-" option
                    if (lstActivityType != null && lstActivityType.Items.Count > 1)
                    {
                        // Runs only when the activity list has more than one item; with one item
                        // or none, the activity label and list are hidden instead.
                        int ItemCount = lstActivityType.Items.Count;
                        lstActivityType.SelectedIndex = ItemCount -1;
                        lstActivityType.SelectedIndex = 0; //Forces a OnSelectIndexChanged event to be called if changed (no event if reselecting already selected index
                    }
                    else
                    {
                        //No Activities setup in DB, do not show
                        lblActivityResource.Visible = false;
                        lstActivityType.Visible = false;
                    }
                }

                //Specific to Edit Only
                if (e.Container.Mode == SchedulerFormMode.AdvancedEdit)
                {
                    //Event resource can't have blank option and if it isn't Activity then hide the Activity option in the resourceType
                    if (lstEventType != null)
                    {
                        // On edit, "-" is removed the same way. When the selected event type's
                        // text is not "Activity", the activity label and list are hidden, so only
                        // activity events offer an activity choice.
                        lstEventType.Items.Remove(lstEventType.FindItemByText("-"));
                        if (lstEventType.SelectedItem.Text != "Activity")
                        {
                            lblActivityResource.Visible = false;
                            lstActivityType.Visible = false;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Fills ddl_events and ddl_activities on the advanced insert form from LoadEvents and
        /// LoadActivities, using the same columns for value and text. Both tables are queried on
        /// every call, whatever the form mode.
        /// </summary>
        protected void RadScheduler1_FormCreatedNEW(object sender, SchedulerFormCreatedEventArgs e)
        {
            DataTable dt_Events = LoadEvents();
            DataTable dt_Activities = LoadActivities();

            //Specific to Insert only
            if (e.Container.Mode == SchedulerFormMode.AdvancedInsert)
            {
                RadDropDownList ddl_events = (RadDropDownList)e.Container.FindControl("ddl_events") as RadDropDownList;
                if (ddl_events != null) //Could be an old custom form then skip this
                {
                    ddl_events.DataSource = dt_Events;
                    ddl_events.DataValueField = "EventType";
                    ddl_events.DataTextField = "EventName";
                    ddl_events.DataBind();
                    ddl_events.Items.Remove(ddl_events.FindItemByText("-")); //Remove the "-" option from being selectable
                    ddl_events.SelectedValue = "1";
                }
                RadDropDownList ddl_activities = (RadDropDownList)e.Container.FindControl("ddl_activities") as RadDropDownList;
                if (ddl_activities != null) //Could be an old custom form then skip this
                {
                    ddl_activities.DataSource = dt_Activities;
                    ddl_activities.DataValueField = "ActivityCodeID";
                    ddl_activities.DataTextField = "ActivityName";
                    ddl_activities.DataBind();
                }

                
            }

            //Specific to Edit Only
            if (e.Container.Mode == SchedulerFormMode.AdvancedEdit)
            {
                RadDropDownList lstEventType = (RadDropDownList)e.Container.FindControl("ddl_events") as RadDropDownList;
                RadDropDownList lstActivityType = (RadDropDownList)e.Container.FindControl("ddl_activities") as RadDropDownList;
            }
        }

        protected void ddl_events_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        protected void ddl_activities_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
    }
