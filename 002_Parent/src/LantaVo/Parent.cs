using System;
using System.Web;
using System.Data;
using TelmeLio;
using BririVio.Security;

namespace LantaVo
{
    public class Parent
    {
        /// <summary>
        /// Redirects to the time-out page when the session key is missing; the 0 after it is only
        /// returned if the redirect does not end the request.
        /// </summary>
        public static object GetSessionObj(string SessionName)
        {
            if (HttpContext.Current.Session[SessionName] == null)
            {
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                return 0;
            }
            return HttpContext.Current.Session[SessionName];
        }
        public static string GetOnlineParentRefNum()
        {
            // Convert.ToString turns a missing session value into an empty string, so null and
            // empty are both treated as a lost session.
            string FamRefNum = Convert.ToString(HttpContext.Current.Session["FamRefNum"]);

            if (string.IsNullOrEmpty(FamRefNum))
            {
                // No return follows; if the redirect lets execution continue, the empty value is
                // what the caller gets.
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");
                
            }
            return FamRefNum;
        }

        /// <summary>
        /// Many pages check IsAuthenticated but not whether they actually have a session.
        /// For example after an idle session expires: authentication persists purely in cookies. 
        /// Checking for IsAuthenticated is enough to run through ASP.NET page lifecycle and 
        /// this manifests in strange ways that request elements which are no longer available.
        /// </summary>
        public static void SendToLoginIfSessionLost(System.Web.UI.Page page)
        {
            HttpContext context = HttpContext.Current;

            //Session not available
            if (context.Session == null)
            {
                return;
            }

            // Either no Specs in session, or a still-valid forms-auth cookie without a FamRefNum,
            // counts as a lost session.
            if (context.Session["Specs"] == null || 
                (context.Request.IsAuthenticated && context.Session["FamRefNum"] == null ))
            {
                // Sign-out and abandon come before the redirect so the stale authentication cookie
                // does not send the user straight back into a half-empty session.
                System.Web.Security.FormsAuthentication.SignOut();
                context.Session.Abandon();

                // Passing false leaves the request running, so the Response.End below is what
                // stops the page.
                if ((string.Equals(page.AppRelativeVirtualPath, "~/error.aspx", StringComparison.OrdinalIgnoreCase)))
                {
                    //don't return to error page; that's likely just where we've ended up after a previous spurious login redirect
                    context.Response.Redirect(System.Web.Security.FormsAuthentication.LoginUrl, false);
                }
                else
                {
                    //we will return to the page they started on
                    System.Web.Security.FormsAuthentication.RedirectToLoginPage();
                }

                //stop processing page and go to redirect that's just been set
                context.Response.End();
            }

        }

        public static DataTable GetOnlineParentStudents(bool IncludeAdults = false)
        {
            // The cached table is never changed here: the filtered copy comes from a DataView and
            // ToTable.
            DataTable dt = (DataTable)HttpContext.Current.Session["StudentsOfParent"];
            
            if (dt != null)
            {
                DataView dv = new DataView(dt);
                if (!IncludeAdults)
                {
                    // Rows with Grade 98 are left out unless IncludeAdults is true.
                    dv.RowFilter = "Grade <> 98";
                }
                dt = dv.ToTable();


            }
            else
            {
                // With no cached table the caller still gets null back after the redirect is set.
                HttpContext.Current.Response.Redirect("~/Session_Time_out.aspx");

            }
            return dt;
        }


    /// <summary>
    /// Reads one building's portal settings from that building's own table for the current academic
    /// year.
    /// </summary>
    public static DataTable LoadAdminInfo(string building_number)
        {
            string tableName = SqlTableDefinitions.GetAYearTablename("SysInfo_AdminInfo");

            // Only letters and digits stay in the building number, since it becomes part of the
            // table name in the SQL below.
            building_number = System.Text.RegularExpressions.Regex.Replace(building_number, "[^0-9A-Za-z]", "");
            // Numbers shorter than three characters are zero-filled, e.g. "7" becomes "007" and
            // the table "007_" plus the year table name; longer ones stay as they are.
            building_number = building_number.PadLeft(3, '0');
            tableName = building_number + "_" + tableName;

            DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsStudentAttendanceCheck , IsStudentLunchCheck , IsStudentReportCardCheck , IsStudentHighStandardsCheck , IsStudentProgressReportsCheck , IsStudentLessonPlanCheck , IsScheduleCheck , IsLunchCheck , IsFeeCheck , IsAttendanceCheck , IsReportCardCheck , IsDisciplineCheck , IsBusInfoCheck , IsCreditDetailCheck , IsTestScoresCheck , IsTranscriptsCheck , IsAllowClassRankCheck , IsSBReportCardsCheck , IsGPATermCheck , IsGPAYearCheck , IsGPACumulativeCheck , IsParentInfoCheck , IsAllowChangeSubmissionCheck , IsHighStandCheck , IsProgressReportsCheck , IsLessonPlanCheck , LessonPlanLabel , ParentReportCardTerm , Date_Format(AlertCheckDateGrade, '%m/%d/%Y') AS AlertCheckDateGrade , Date_Format(AlertCheckDateAttendance, '%m/%d/%Y') AS AlertCheckDateAttendance , IsTeacherEmailAddress , AlertReplyToEmailAddress , ParentHomepageNote , ParentFeePaymentLinkText , ParentFeePaymentURL , IsParentMealsApplication , IsParentMealsAppwaiver , ParentLunchPaymentLinkText , ParentLunchPaymentURL FROM " + tableName + ";");

            // Only the first row is changed, in memory; for a spec year before 2016 the schedule
            // is always shown, whatever is stored.
            if (dt.Rows.Count > 0 && Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]) < 2016)
            {
                dt.Rows[0]["IsScheduleCheck"] = true;
            }


            return dt;
        }
    }

}
