/*
 * Master page code that every content page runs through. It ends requests whose session has lost
 * its "Specs" entry, writes a doctype that depends on the browser, and fills the building and
 * school-year dropdowns. It also registers an Intercom init script and prunes the navigation tree
 * node by node as it binds, using the login level, license flags, client state and school year.
 * Page_Init runs first; Page_Load then builds the selectors only on a first GET, reading the
 * session keys numOfZENRETIX_Buildings, buildingIndex and schoolSpecsYear plus two cookies. The
 * two SelectedIndexChanged handlers write those same session keys and cookies and then redirect to
 * the same URL, so the next first load rebuilds every control from the new values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using Telerik.Web.UI;
using PrireTia;
using GalmeNia;
using TelmeLio;
using ZENRETIXMobile;
using BririVio;
using RestSharp;

public partial class JMCmain : System.Web.UI.MasterPage
{
    /// <summary>
    /// Runs before any load logic on every request. A live session without "Specs" cannot be used:
    /// during a pending or running database update the user goes to the updating page, and
    /// otherwise the forms ticket and session are dropped and the request goes to login. When
    /// Session itself is null the whole check is skipped.
    /// </summary>
    protected void Page_Init(object sender, EventArgs e)
    {
        if ((System.Web.HttpContext.Current.Session != null) && (Session["Specs"] == null))
        {
            if (Global_Updating.DbUpdateRequired || Global_Updating.UpdatingDB)
            {
                // The true argument ends the response here, so the sign-out steps below run only
                // when no update is pending.
                Response.Redirect("~/AppUpdating.aspx", true);
            }
            FormsAuthentication.SignOut();
            Session.Abandon();
            FormsAuthentication.RedirectToLoginPage();
            // Ends the response so that neither Page_Load nor the content page runs against the
            // missing session data.
            Response.End();
        }
    }


    /// <summary>
    /// Runs on every request, postbacks included. The doctype and compatibility tags are set each
    /// time, while the selectors, build label and script are built only on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // For old IE builds Browser.Type is the two-letter prefix followed by the major version,
        // for example "IE9".
        string browser_type = Request.Browser.Type;
        if (browser_type.Contains("IE"))
        {
            // Remove(0, 2) strips the two-letter prefix before parsing, so "IE9" gives 9 and takes
            // the transitional XHTML doctype, while "IE10" gives 10 and takes the HTML5 doctype.
            if (Convert.ToInt16(browser_type.Remove(0, 2)) <= 9)
            {
                docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
            }
            else
            {
                docType.Text = "<!doctype html>";
                // A Trident/6.0 engine token gets a compatibility meta tag that asks the browser
                // to render in IE9 mode.
                if (Request.UserAgent.Contains("Trident/6.0") == true)
                {
                    compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
        }
        else if (browser_type.Contains("InternetExplorer"))
        {
            // Browser types of this family do not contain "IE" as a substring, so they reach this
            // branch; user agents with Trident/6.0 or Trident/7.0 get the IE9 compatibility tag.
            docType.Text = "<!doctype html>";
            string userAgent = Request.UserAgent;
            if (userAgent.Contains("Trident/6.0") || userAgent.Contains("Trident/7.0"))
            {
                compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
            }
        }
        else
        {
            // Every other browser gets the transitional XHTML doctype.
            docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
        }
        // Everything below runs only on a first GET, including the GET that follows each dropdown
        // handler's redirect; on postbacks the controls keep their state through view state.
        if (!Page.IsPostBack)
        {
            // The remote link placeholder stays visible only on pages whose app-relative path
            // contains "DEFAULT"; ToUpper makes the test ignore case.
            if (Page.AppRelativeVirtualPath.ToString().ToUpper().Contains("DEFAULT") == false)
            {
                ph_remote_link.Visible = false;
            }


            if (Request != null)
            {
                if (Request.UrlReferrer != null)
                {
                    // The referrer is kept in view state so the back button's postback can still
                    // reach the page the user came from, because the referrer of that postback is
                    // this page itself.
                    ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
                }
            }

            #region build date and building list

            // Application["BuildDate"] must be set, since ToString on a missing entry throws.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";

            #region populate ddl_buildings

            int numOfBuildings;
            // The session value is unboxed as a short, so it must have been stored as a short; a
            // boxed int would throw an InvalidCastException here.
            numOfBuildings = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            // Items are added by name only. Each item's value therefore equals its text, and the
            // item index equals the building index used by Lic_Specs.
            for (short index = 0; index < numOfBuildings; index++)
            {
                ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(index).lic_Name);
            }
            // The session index is checked against the count before it is used. For example, with
            // 3 buildings and a stored index of 5, index 1 is selected instead.
            if (Convert.ToInt16(Session["buildingIndex"]) >= numOfBuildings)
            {
                Session["buildingIndex"] = 1; //don't allow an invalid Index
            }
            ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
            // A saved building cookie takes precedence over the session index and is clamped the
            // same way. The final choice is written back to the session, so later requests and the
            // handlers start from it.
            if (Request.Cookies["Default_Office_Building_cookie"] != null)
            {
                if (Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value) >= numOfBuildings)
                {
                    ddl_buildings.SelectedIndex = (Int16)1; //don't allow an invalid Index
                }
                else
                {
                    ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value);
                }
                Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;
            }
            #endregion

            #endregion

            #region populate ddl_schoolYear

            // ZENRETIX-4719 - default to school year for current date
            int currentYear = 0;

            // School years start in July, and months 1 to 6 belong to the year that began the
            // previous calendar year. In month 3 of year N, currentYear is N-1; in month 7 it is
            // N.
            if ((DateTime.Now.Date.Month) < 7)
            {
                currentYear = DateTime.Now.Date.Year - 1;
            }
            else
            {
                currentYear = (DateTime.Now.Date.Year);
            }

            bool schoolYearToBeSelected = false;
            // Only years from 2009 through 2026 that have stored data are offered. Each item shows
            // "start-end" and carries the start year as its value, so 2024 appears as "2024-2025"
            // with the value "2024".
            for (int year = 2009; year <= 2026; year++)
            {
                if (SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(year)) == true)
                {
                    ddl_schoolyear.Items.Add(new ListItem((year).ToString() + "-" + (year + 1).ToString(), (year).ToString()));
                    if (currentYear == year)
                    {
                        schoolYearToBeSelected = true;
                    }
                }
            }

            // The current school year is preselected when it has data. Otherwise the last added
            // item is selected, which is the latest year with data.
            if (schoolYearToBeSelected)
            {
                ddl_schoolyear.SelectedValue = Convert.ToString(currentYear);
            }
            else
            {
                ddl_schoolyear.SelectedIndex = ddl_schoolyear.Items.Count - 1;
            }

            // A saved school-year cookie overrides both choices above; its value is a start year
            // such as "2024".
            if (Request.Cookies["Default_Office_School_Year_Cookie"] != null)
            {
                ddl_schoolyear.SelectedValue = Request.Cookies["Default_Office_School_Year_Cookie"].Value;
            }

            // The selected year colors the closed dropdown, and the call that follows also colors
            // each list item by its own year.
            ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));
            ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));
            #endregion

            #region Intercom

            // The Intercom script is built only for signed-in users, because it reads the current
            // user object from the session.
            if (Request.IsAuthenticated)
            {
                CurrentUserSettings currUser = (CurrentUserSettings)Session["currUserObject"];

                // Client number and company come from building index 0 rather than the selected
                // building, so a user keeps the same id across building switches; the current
                // building's name and state are sent separately.
                Lic_Specs_thread_safe.SchoolSpecsData bldg0SpecsInfo = Lic_Specs.GetABuildingSpecsByIndex(0);

                // The unique id joins client number and user ID with a dot, so client 12 and user
                // 345 give "12.345".
                string bldg0UniqueId = bldg0SpecsInfo.lic_ClientNum.ToString() + "." + currUser.UserID.ToString();
                string bldg0Name = currUser.UserName;
                string bldg0Company = (Lic_Specs.GetABuildingSpecsByIndex(0).lic_Name).ToString();

                string currentBuildingName = Lic_Specs.CurrentBuildingSpecs().lic_Name;
                string email = currUser.EmailAddress;
                string zenretixServer = System.Web.HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority);
                // The client number is left-padded with zeros to four characters before the
                // lookup, so 12 becomes "0012".
                string bldg0ClientServer = this.GetClientServer(bldg0SpecsInfo.lic_ClientNum.ToString().PadLeft(4, '0').ToString());
                string bldg0State = Lic_Specs.CurrentBuildingSpecs().lic_State;
                DateTime tempDate = DateTime.Now;
                // Today's date in yyyyMMdd form is the fallback; it is replaced below whenever the
                // application build date parses as a date.
                string currentDateAndTime = tempDate.ToString("yyyyMMdd");
                //check to see if Web.Config has a Build Date value
                if (DateTime.TryParse(Application["BuildDate"].ToString(), out tempDate))
                {
                    currentDateAndTime = tempDate.ToString("yyyyMMdd"); ;
                }
                // The two-factor flag is read once from the first row of the admin info table and
                // cached in the session, so later loads skip the query. The table must have at
                // least one row.
                if (Session["IsTwoFactorAuthentication"] == null)
                {
                    DataTable checkTwoFA = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT IsTwoFactorAuthentication FROM " + SqlTableDefinitions_Thread_Safe.Table_sysinfo_admininfo + ";");
                    Session["IsTwoFactorAuthentication"] = Convert.ToBoolean(checkTwoFA.Rows[0]["IsTwoFactorAuthentication"]);
                }
                // The flag is passed to the script as the lowercase text "true" or "false".
                string twoFA = (bool)Session["IsTwoFactorAuthentication"] ? "true" : "false";
            

                // Convert.ToBoolean returns false for a missing application entry, so the script
                // is registered unless DisableIntercom is explicitly true.
                if (!Convert.ToBoolean(Application["DisableIntercom"]))
                {
                    string intercomScript = Intercom_thread_safe.GetInitScript(bldg0UniqueId, bldg0Name, email, bldg0Company, currentBuildingName, zenretixServer, bldg0ClientServer, bldg0State, currentDateAndTime, twoFA);
                    // The fixed key "IntercomScript" stops the block from being registered twice
                    // on one page. The false argument means the returned text must already include
                    // its own script tags.
                    ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "IntercomScript", intercomScript, false);
                }
            }
            #endregion
        }
    }
    /// <summary>
    /// Looks up the name of the server hosting the given client through a REST service
    /// and caches it in the session.
    /// </summary>
    /// <param name="ClientID"></param>
    /// <returns></returns>
    protected string GetClientServer(string ClientID)
    {
        // Once a server name is cached, later calls return it without using ClientID. An empty
        // result or any exception yields "Unknown", and "Unknown" is never cached, so the next
        // call tries the lookup again.
        string result = "Unknown";
        if (Session["ClientServerName"] == null)
        {
            try
            {
                string URL = "https://services.example/ZENRETIX_Web_Services/ClientSiteLookUp.asmx/ClientServerLookUp";
                // Both values are sent as GetOrPost parameters, which RestSharp places in the
                // query string or the form body depending on the request method.
                Parameter key_param = new Parameter("ZENRETIXKey", MobileCommon.ZENRETIXAuthKey, ParameterType.GetOrPost, true);
                Parameter cient_id_param = new Parameter("ClientID", ClientID, ParameterType.GetOrPost, true);

                List<Parameter> ParameterList = new List<Parameter>();
                ParameterList.Add(key_param);
                ParameterList.Add(cient_id_param);
                // The response is read as a table, and only the ServerName column of its first row
                // is used.
                DataTable dt = RESTAPI_Common.RestAPIRequestJson(URL, ParameterList);
                if (dt.Rows.Count > 0)
                {
                    result = dt.Rows[0]["ServerName"].ToString();
                    Session["ClientServerName"] = result;
                }
                else
                {
                    result = "Unknown";
                }
            }
            catch
            {
                // Any failure in the request or in parsing returns the "Unknown" default without
                // touching the session.
                return result;
            }
        }
        else
        {
            result = Session["ClientServerName"].ToString();
        }
        return result;
    }

    /// <summary>
    /// Raised once for each tree node as it is bound from the site map source; each node is kept,
    /// removed or relabeled on its own.
    /// </summary>
    protected void RadTreeView1_DataBound(object sender, RadTreeNodeEventArgs e)
    {
        RadTreeView1RemoveChildNode(e);
    }

    /// <summary>
    /// Decides the visibility of one bound node from its DataItem text. License flags come from the
    /// current building, while lic_State comes from building index 0, so every building of a client
    /// follows that client's state rules. The checks run in sequence and do not stop after a
    /// removal, so several blocks can match one node. Matching always uses DataItem, never the Text
    /// that earlier blocks may have changed.
    /// </summary>
    void RadTreeView1RemoveChildNode(RadTreeNodeEventArgs e)
    {
        string lic_State = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        Lic_Specs_thread_safe.SchoolSpecsData currentBuildingDetails = Lic_Specs.CurrentBuildingSpecs();

        bool lic_PERIOD_ATT = currentBuildingDetails.lic_PERIOD_ATT;
        bool lic_Health = currentBuildingDetails.lic_Health;
        bool lic_Discipline = currentBuildingDetails.lic_Discipline;
        bool lic_Lunch = currentBuildingDetails.lic_Lunch;
        bool lic_StdsAndBenchmarks = currentBuildingDetails.lic_StdsAndBenchmarks;
        bool lic_ATTENDANCE_ONLY = currentBuildingDetails.lic_ATTENDANCE_ONLY;
        bool lic_Fees = Lic_Specs.Lic_Fees();
        bool lic_GeneralStore = currentBuildingDetails.lic_GeneralStore;
        Int16 lic_StateRpting = currentBuildingDetails.lic_StateRpting;
        // The school year loaded in the session, as a start year; the year rules below compare
        // against it, so 2021 means the 2021-2022 year.
        Int16 schoolSpecsYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        List<RadTreeNode> nodeList = new List<RadTreeNode>();
        RadTreeNode node = e.Node;
        // Nodes without a DataItem are left untouched and keep their default images.
        if (node.DataItem != null)
        {
            // Every data-bound node gets the arrow images. Home gets its own icon and is expanded
            // so the first level is visible.
            node.ExpandedImageUrl = "./images/arrowOpen.gif";
            node.ImageUrl = "./images/arrow.gif";
            if (node.DataItem.ToString() == "Home")
            {
                node.ExpandedImageUrl = "./images/home.gif";
                node.ImageUrl = "./images/home.gif";
                node.Expanded = true;
            }

            // At district login, items that only make sense inside a school are removed outright
            // and a few depend on license flags; the else branch holds the school-level rules.
            if (Lic_Specs.LoggedIntoDistrict())
            {
                //specific to district level
                switch (node.DataItem.ToString())
                {
                    // All of these school-level features are removed from the district menu
                    // unconditionally through this shared case block.
                    case "Schedules":
                    case "Period Attendance":
                    case "Student State IDs":
                    case "Grading":
                    case "Perkins":
                    case "Discipline":
                    case "Standards and Benchmarks":
                    case "MARSS":
                    case "MCCC":
                    case "STAR":
                    case "Iowa":
                    case "ISES":
                    case "WSLS":
                    case "CWCS":
                    case "Early Education":
                    case "Grad Assessments":
                        {
                            nodeList.Add(node);
                            node.Remove();
                            break;
                        }
                    case "Health":
                        if (!lic_Health)
                        {
                            nodeList.Add(node);
                            node.Remove();
                        }
                        break;
                    case "Lunch":
                        if (!lic_Lunch)
                        {
                            nodeList.Add(node);
                            node.Remove();
                        }
                        break;
                    // State reporting menus are dropped whenever lic_StateRpting is non-zero; the
                    // per-state checks further down still apply to the ones that remain.
                    case "Ralsavio":
                    case "Wisconsin":
                    case "Nebraska":
                        {
                            if (lic_StateRpting != 0)
                            {
                                node.Remove();
                            }
                            break;
                        }
                    case "Rooms":
                        {
                            node.Remove();
                            break;
                        }
                    case "Advisor List":
                        {
                            node.Remove();
                            break;
                        }
                    case "Assign Advisees":
                        {
                            node.Remove();
                            break;
                        }
                    case "Special Days":
                        {
                            node.Remove();
                            break;
                        }
                    case "cmERDC Export":
                        {
                            node.Remove();
                            break;
                        }
                    // The fees flag comes from Lic_Specs.Lic_Fees rather than from the current
                    // building's specs.
                    case "Tuition/Fees":
                        if (!lic_Fees)
                        {
                            node.Remove();
                        }
                        break;
                    // A UserID of -1 skips the relabel. Any other user without the staff list
                    // privilege sees this item as "User Profile".
                    case "Application Security":
                        if ((CurrentUserSettings.GetCurrentUserSettings().UserID != -1) && (!CurrentUserSettings.GetCurrentUserPrivNoRedirect((int)priviledges.perm_staff_list)))
                        {
                            node.Text = "User Profile";
                        }
                        break;
                    case "Teacher Conference Scheduler":
                        {
                            node.Remove();
                            break;
                        }
                    // Without the General Store license, the node itself stays in the district
                    // menu but all its children are cleared, leaving an empty entry.
                    case "General Store":
                        if (!lic_GeneralStore)
                        {
                            RadRemoveAllChildNodes(node);
                        }
                        break;
                    default:
                        break;
                }//end of switch - District level
            }
            else
            {
                //specific to school level
                switch (node.DataItem.ToString())
                {
                    // School-level rules: most items stay only when the matching license flag of
                    // the current building allows them.
                    case "Day Names":
                        node.Remove();
                        break;
                    // At school level this export is offered only to MN clients.
                    case "cmERDC Export":
                        if (lic_State != "MN")
                        {
                            node.Remove();
                        }
                        break;
                    case "Period Attendance":
                        if (!lic_PERIOD_ATT)
                        {
                            node.Remove();
                        }
                        break;
                    case "Health":
                        if (!lic_Health)
                        {
                            node.Remove();
                        }
                        break;
                    case "Discipline":
                        if (!lic_Discipline)
                        {
                            node.Remove();
                        }
                        break;
                    case "Lunch":
                        if (!lic_Lunch)
                        {
                            node.Remove();
                        }
                        break;
                    case "Standards and Benchmarks":
                        if (!lic_StdsAndBenchmarks)
                        {
                            node.Remove();
                        }
                        break;
                    case "Tuition/Fees":
                        if (!lic_Fees)
                        {
                            node.Remove();
                        }
                        break;
                    case "Application Security":
                        if ((CurrentUserSettings.GetCurrentUserSettings().UserID != -1) && (!CurrentUserSettings.GetCurrentUserPrivNoRedirect((int)priviledges.perm_staff_list)))
                        {
                            node.Text = "User Profile";
                        }
                        break;
                    case "Ralsavio":
                    case "Wisconsin":
                    case "Iowa":
                    case "Nebraska":
                        {
                            if (lic_StateRpting != 0)
                            {
                                node.Remove();
                            }
                            break;
                        }
                    case "Schedules":
                    case "Grading":
                        {
                            // Attendance-only licenses lose both the scheduling and the grading
                            // menus.
                            if (lic_ATTENDANCE_ONLY)//ZENRETIX-2832
                            {
                                node.Remove();
                            }
                            break;
                        }
                    case "Teacher Conference Scheduler":
                        if (!(Lic_Specs.Is_TeacherConferences_Client()))
                        {
                            node.Remove();
                        }
                        break;
                    // General Store is never shown at school level.
                    case "General Store":
                        node.Remove();
                        break;
                    case "MCCC":
                        // Outside the beta test, MCCC is removed from school year 2023 on; beta
                        // participants keep it in every year.
                        if (!(BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496")))
                        {
                            
                            if(schoolSpecsYear > 2022)
                            {
                                node.Remove();
                            }
                        }
                        
                        break;

                    default:
                        break;
                }//end of switch - School level
            }//end of if/else what user is looking at

            //
            //this section is specific for a school and all schools within a DV Building
            //
            if (node.DataItem.ToString() == "YY State")
            {
                // Each menu named for a state is kept only for clients whose lic_State has that
                // state code.
                if (lic_State != "YY")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "Kansas")
            {
                if (lic_State != "KS")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "Missouri")
            {
                if (lic_State != "MO")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "Iowa")
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "SIF Events")
            {
                // SIF items need both an IA client and SIF to be enabled; failing either test
                // removes them.
                if ((lic_State != "IA") || (!Lic_Specs.IsSIFEnabledClient()))
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "SIF Validations")
            {
                if ((lic_State != "IA") || (!Lic_Specs.IsSIFEnabledClient()))
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Hawki Insurance"))
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "Export ETranscripts")
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }

            // These Iowa file tools stay only for IA and only before school year 2021. For
            // example, IA with 2020 keeps them and IA with 2021 loses them.
            if (node.DataItem.ToString().Contains("Create File for Iowa"))
            {
                if ((lic_State != "IA") || (schoolSpecsYear >= 2021))
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString() == "Bar Code File")
            {
                if ((lic_State != "IA") || (schoolSpecsYear >= 2021))
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Combine Iowa"))
            {
                if ((lic_State != "IA") || (schoolSpecsYear >= 2021))
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Export Iowa"))
            {
                if ((lic_State != "IA") || (schoolSpecsYear >= 2021))
                {
                    node.Remove();
                }
            }
            // The IRIS, ISASP and threshold items are IA-only, with no year limit.
            if (node.DataItem.ToString().Contains("Export IRIS"))
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Import IRIS"))
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("ISASP File Extract"))
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("For a Threshold"))
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }

            // "Ralsavio" passes this check only for MN. For a school login it is also removed
            // when lic_StateRpting is non-zero.
            if (node.DataItem.ToString() == "Ralsavio")
            {
                if (lic_State != "MN")
                {
                    node.Remove();//Logo295 "Ralsavio" should only be in the menu if the clients state is Ralsavio
                }
            }

            // For MN, RalvoBex starts in 2020. The state list further below limits it to certain
            // states.
            if (node.DataItem.ToString() == "RalvoBex")
            {
                if (lic_State == "MN" && schoolSpecsYear < 2020)
                {
                    node.Remove();
                }
            }

            // Applies to children of the MN RalvoBex menu. The parent is cast to NavigationItem, so
            // these nodes must have a parent, which holds for any path below "Home/".
            if (lic_State == "MN" && node.FullPath.StartsWith("Home/") && (((NavigationItem)node.ParentNode).Text == "RalvoBex"))
            {
                // The beta flag picks one page of each pair: participants keep only the pages
                // whose URL ends in "_Aligned.aspx", and everyone else keeps only the pages that
                // do not. A non-participant, for example, drops "X_Aligned.aspx" and keeps
                // "X.aspx".
                if (BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17") == false && node.NavigateUrl.EndsWith("_Aligned.aspx") == true
                || BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17") == true && node.NavigateUrl.EndsWith("_Aligned.aspx") == false)
                {
                    node.Remove();
                }

                switch (node.DataItem.ToString())
                {
                    case "Update Course":
                    case "Delete Course":
                        {
                            if (node.FullPath.StartsWith("Home/"))
                            {
                                // Update and Delete Course need both school year 2021 or later and
                                // participation in the beta test; failing either test removes
                                // them.
                                if (schoolSpecsYear < 2021 || BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-3759") == false)
                                {
                                    node.Remove();
                                }
                            }
                            break;
                        }
                }
            }

            //MCCC 
            if (node.DataItem.ToString() == "Mass Assign Course Data")
            {
                // Under the MCCC menu for MN, mass assignment ends after school year 2022.
                if (lic_State == "MN" && (((NavigationItem)node.ParentNode).Text == "MCCC" && schoolSpecsYear > 2022))
                {
                    node.Remove();
                }
            }


            // Early Education student file items are removed after school year 2021, in every
            // state.
            if (node.DataItem.ToString().Contains("Early Education")
                && node.DataItem.ToString().Contains("Student File")
                && schoolSpecsYear > 2021)
            {
                node.Remove();
            }

            // The Old and New edit pages split at school year 2022 and get the same label, so the
            // menu shows one such entry whichever page is kept: 2021 keeps Old and 2022 keeps New.
            if (node.DataItem.ToString().Contains("Early Education Old")
                && node.DataItem.ToString().Contains("Edit Student"))
            {
                if (schoolSpecsYear >= 2022)
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student<br>Early Education";
                }
            }

            if (node.DataItem.ToString().Contains("Early Education New")
                && node.DataItem.ToString().Contains("Edit Student"))
            {
                if (schoolSpecsYear < 2022)
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student<br>Early Education";
                }
            }

            if (node.DataItem.ToString() == "Edit School Data")
            {
                // For MN only the copy under the "Edit" parent is removed; the same label under
                // any other parent stays.
                if (lic_State == "MN" && (((NavigationItem)node.ParentNode).Text == "Edit"))
                {
                    node.Remove();
                }
            }

            // Eligibility lists and the AISR import and export are kept for MN only.
            if (node.DataItem.ToString() == "Eligibility Lists")
            {
                if (lic_State != "MN")
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Export AISR"))
            {
                if (lic_State != "MN")
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Import AISR"))
            {
                if (lic_State != "MN")
                {
                    node.Remove();
                }
            }

            // The EBT file export is NE-only, while the SUN Bucks export below is MN-only.
            if (node.DataItem.ToString().Contains("EBT File Export"))
            {
                if (lic_State != "NE")
                {
                    node.Remove();
                }
            }

            // Contains is case-sensitive and the search text includes the part in parentheses, so
            // the DataItem must contain that full phrase to match.
            if (node.DataItem.ToString().Contains("SUN Bucks File Export (Formerly EBT)"))
            {
                if (lic_State != "MN")
                {
                    node.Remove();
                }
            }

            // The Nebraska student attendance file is NE-only, and its Iowa counterpart below is
            // IA-only.
            if (node.DataItem.ToString().Contains("Nebraska Student") && node.DataItem.ToString().Contains("School Attendance"))
            {
                if (lic_State != "NE")
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Iowa Student Attendance"))
            {
                if (lic_State != "IA")
                {
                    node.Remove();
                }
            }

            // Kept only for MN from school year 2023 on; every other state loses it.
            if (node.DataItem.ToString() == "Direct Admissions MN")
            {
                if (lic_State == "MN")
                {
                    if(schoolSpecsYear < 2023)
                    {
                        node.Remove();
                    }
                }
                else
                {
                    node.Remove();
                }
            }
            //Logo284
            if (node.DataItem.ToString() == "Wisconsin")
            {
                if (lic_State != "WI")
                {
                    node.Remove();//Logo284 "Wisconsin" should only be in the menu if the clients state is Wisconsin
                }
            }

            if (node.DataItem.ToString() == "Code Descriptor Mappings")
            {
                // Descriptor mappings are limited to WI, MO, KS and YY.
                if ((lic_State != "WI") && (lic_State != "MO") && (lic_State != "KS") && (lic_State != "YY"))
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString() == "RalvoBex")
            {
                // This is the list of states allowed to see RalvoBex; combined with the earlier MN
                // year check, an MN client sees it only from 2020.
                if ((lic_State != "WI") && (lic_State != "MN") && (lic_State != "MO") && (lic_State != "KS") && (lic_State != "YY") && (lic_State != "IL"))
                {
                    node.Remove();
                }
            }

            // Year cutoffs: Special Education Status needs 2016 or later, while WSLS, ISES, CWCS
            // and the ISL and OCL files are dropped after 2015.
            if (node.DataItem.ToString() == "Special Education Status")
            {
                if (schoolSpecsYear < 2016)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString() == "WSLS")
            {
                if (schoolSpecsYear > 2015)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString() == "ISES")
            {
                if (schoolSpecsYear > 2015)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString() == "CWCS")
            {
                if (schoolSpecsYear > 2015)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Count Date-ISL"))
            {
                if (schoolSpecsYear > 2015)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Year End-ISL"))
            {
                if (schoolSpecsYear > 2015)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Child Count File-OCL"))
            {
                if (schoolSpecsYear > 2015)
                {
                    node.Remove();
                }
            }
            //Package stuff ZENRETIX-3334
            if (node.DataItem.ToString().Contains("Update Terms"))
            {
                // Update Terms is withdrawn from school year 2019 on.
                if (schoolSpecsYear >= 2019)
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Import WIR"))
            {
                // WIR import needs a WI client and school year 2020 or later.
                if (lic_State != "WI" || schoolSpecsYear < 2020)
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Mass Create Student") && node.DataItem.ToString().Contains("Section Programs"))
            {
                // Kept for WI from 2021 through 2024; 2025 and later remove it.
                if (lic_State != "WI" || schoolSpecsYear < 2021 || schoolSpecsYear >= 2025)
                {
                    node.Remove();
                }
            }

            // The parent cast reads the parent's Text, so only the item under the WISEdata menu
            // matches; it needs WI and 2024 or later.
            if (node.DataItem.ToString().Contains("Update Attendance") && (((NavigationItem)node.ParentNode).Text == "WISEdata"))
            {
                if (lic_State != "WI" || schoolSpecsYear < 2024)
                {
                    node.Remove();
                }
            }

            // Kept only for WI from 2024 on; every other state loses it.
            if (node.DataItem.ToString() == "Direct Admit WI")
            {
                if (lic_State == "WI")
                {
                    if (schoolSpecsYear < 2024)
                    {
                        node.Remove();
                    }
                }
                else
                {
                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Direct Certification") && node.DataItem.ToString().Contains("Export"))
            {
                // Direct Certification exports stay for WI and MN only.
                if (lic_State != "WI" && lic_State != "MN")
                {
                    node.Remove();
                }
            }

            // The conditions run in order and the first match removes the node. For WI, NE and MN
            // the RalvoBex license is checked first, then the minimum year for NE (2017) and MN
            // (2018). Any state not in the final list is always removed.
            if (node.DataItem.ToString() == "RalvoBex Events")
            {
                // For example, MN with a license in year 2017 passes the three license checks and
                // the NE year check, then the 2018 minimum removes it. MO skips every
                // state-specific test and is kept because it is in the final list.
                if (lic_State == "WI" && !Lic_Specs.IsRalvoBexEnabledClient())
                {
                    node.Remove();
                }
                else
                if (lic_State == "NE" && !Lic_Specs.IsRalvoBexEnabledClient())
                {
                    node.Remove();
                }
                else
                if (lic_State == "MN" && !Lic_Specs.IsRalvoBexEnabledClient())
                {
                    node.Remove();
                }
                else
                if (lic_State == "NE" && schoolSpecsYear < 2017)
                {
                    node.Remove();
                }
                else
                if (lic_State == "MN" && schoolSpecsYear < 2018)
                {
                    node.Remove();
                }
                else
                if (lic_State != "NE" && lic_State != "WI" && lic_State != "MN" && lic_State != "MO" && lic_State != "KS" && lic_State != "YY" && lic_State != "IL")
                {
                    node.Remove();
                }
            }
            // Same order as above, but MN also keeps the item for beta participants without an
            // RalvoBex license, and fewer states pass the final list.
            if (node.DataItem.ToString().StartsWith("RalvoBex Scheduled"))
            {
                // An MN client without a license but in the beta test keeps the item, and MN has
                // no year minimum here. MO, KS and YY are missing from this final list, so they
                // always lose it.
                if (lic_State == "WI" && !Lic_Specs.IsRalvoBexEnabledClient())
                {
                    node.Remove();
                }
                else
                if (lic_State == "NE" && !Lic_Specs.IsRalvoBexEnabledClient())
                {
                    node.Remove();
                }
                else
                if (lic_State == "MN" && (!Lic_Specs.IsRalvoBexEnabledClient() && !BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17")))
                {
                    node.Remove();
                }
                else
                if (lic_State == "NE" && schoolSpecsYear < 2017)
                {
                    node.Remove();
                }
                else
                if (lic_State != "NE" && lic_State != "WI" && lic_State != "MN"  && lic_State != "IL")
                {

                    node.Remove();
                }
            }

            if (node.DataItem.ToString().Contains("Section Date Override"))
            {
                // Section Date Override is shown only to beta participants.
                if (!BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-8270"))
                {
                    node.Remove();
                }
            }
            // Kept for NE from 2021 through 2024, or for WI from 2022 on. Tracing: WI in 2023
            // fails the NE range, then passes the WI test and stays; NE in 2025 fails both tests
            // and is removed.
            if (node.DataItem.ToString().Contains("Learning Modality") && node.DataItem.ToString().Contains("Programs"))
            {
                if (lic_State != "NE" || schoolSpecsYear < 2021 || schoolSpecsYear >= 2025)
                {
                    if (lic_State != "WI" || schoolSpecsYear < 2022)
                    {
                        node.Remove();
                    }
                }
            }
            if (node.DataItem.ToString() == "Nebraska")
            {
                if (lic_State != "NE")
                {
                    node.Remove();
                }
            }
            // NSSRS is NE-only and ends after school year 2017, so NE in 2018 removes it.
            if (node.DataItem.ToString() == "NSSRS")
            {
                if (lic_State != "NE")
                {
                    node.Remove();
                }
                else
                {
                    if (schoolSpecsYear > 2017)
                    {
                        node.Remove();
                    }
                }
            }

            if (node.DataItem.ToString() == "Illinois")
            {
                if (lic_State != "IL")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Edit Schedules with"))
            {
                // Depends on a client-level setting read through Lic_Specs, not on the state.
                if (!Lic_Specs.IsShowEditSchedulesForDaySpanClient())
                {
                    node.Remove();
                }
            }
            // The discipline incident and DIRS school info editors are MN-only, with no beta
            // requirement.
            if (node.DataItem.ToString().Contains("Edit Discipline Incident"))
            {
                if (lic_State != "MN")
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Export DIRS File"))
            {
                // The DIRS export needs both MN and the beta test.
                if (lic_State != "MN" || !BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-9646"))
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Edit DIRS School Info"))
            {
                if (lic_State != "MN")
                {
                    node.Remove();
                }
            }
            // Contains also matches "Edit MN Student Discipline DIRS", so both MN entries are
            // relabeled here, and the exact-match blocks near the end choose one of them by year.
            // The list holds every other state code used in this method, so only MN or an unlisted
            // state keeps these entries at this point.
            if (node.DataItem.ToString().Contains("Edit MN Student Discipline"))
            {
                if (lic_State != "IA" && lic_State != "NE" && lic_State != "WI" && lic_State != "KS" && lic_State != "MO" && lic_State != "YY" && lic_State != "IL")
                {
                    node.Text = "Edit Student Discipline";
                }
                else
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Edit KS Student Discipline"))
            {
                // Each state's own discipline editor is kept only for that state and is shown
                // under the common label "Edit Student Discipline".
                if (lic_State != "KS")
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString().Contains("Edit MO Student Discipline"))
            {
                if (lic_State != "MO")
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString().Contains("Edit YY Student Discipline"))
            {
                if (lic_State != "YY")
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString().Contains("Edit IA Student Discipline"))
            {
                // Works by exclusion like the MN block: IA, and any state missing from the list,
                // keeps the item and gets the common label.
                if (lic_State != "MN" && lic_State != "NE" && lic_State != "WI" && lic_State != "MO" && lic_State != "KS" && lic_State != "IL" && lic_State != "YY")
                {
                    node.Text = "Edit Student Discipline";
                }
                else
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Edit NE Student Discipline Records"))
            {
                if (lic_State != "NE")
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString().Contains("Edit IL Student Discipline Records"))
            {
                if (lic_State != "IL")
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString().Contains("Edit WI Student Discipline Records"))
            {
                if (lic_State != "WI")
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString() == "Edit MN Student Discipline")
            {
                // For MN in school year 2023 this entry stays and the DIRS entry below is removed;
                // in 2024 it is the reverse, so exactly one editor remains.
                if (lic_State != "MN" || schoolSpecsYear >= 2024)
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            if (node.DataItem.ToString() == "Edit MN Student Discipline DIRS")
            {
                if (lic_State != "MN" || schoolSpecsYear < 2024)
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Edit Student Discipline";
                }
            }
            // An exact match, so "Discipline Query RalvoBex" is handled only by the next block. In
            // each state exactly one of the two is kept.
            if (node.DataItem.ToString() == "Discipline Query")
            {
                if (Common.IsRalvoBexDisciplineState() == true)
                {
                    node.Remove();
                }
            }
            if (node.DataItem.ToString().Contains("Discipline Query RalvoBex"))
            {
                // Kept only in RalvoBex discipline states, and relabeled to match the plain
                // Discipline Query item that it replaces there.
                if (Common.IsRalvoBexDisciplineState() == false)
                {
                    node.Remove();
                }
                else
                {
                    node.Text = "Discipline Query";
                }
            }
            
            if (node.DataItem.ToString().Contains("Family App Settings") || node.DataItem.ToString().Contains("Event Scheduler"))
            {
                // Both family app items depend on the same beta client check.
                if (Lic_Specs.Is_BetaTestFamilyApp_Client() == false)
                {
                    node.Remove();
                }
            }
        }//end of if not null

    }//end RadTreeView1RemoveChildNode


    /// <summary>
    /// Clears every child of the node while the node itself stays in the tree; the node ends
    /// collapsed with ServerSide expand mode.
    /// </summary>
    private void RadRemoveAllChildNodes(RadTreeNode parent_node)
    {
        parent_node.Expanded = true;
        parent_node.ExpandMode = TreeNodeExpandMode.ServerSide;
        parent_node.Expanded = true;
        parent_node.Nodes.Clear();
        parent_node.Expanded = false;
    }
    /// <summary>
    /// Removes each direct child whose DataItem text equals child_node_name. Matches are collected
    /// first and removed after the loop, because removing items from Nodes while enumerating it
    /// would break the enumeration. Every child must have a DataItem, since its ToString is called.
    /// </summary>
    private void RadRemoveAChildNode(RadTreeNode parent_node, string child_node_name)
    {
        int child_node_index = 0;
        List<RadTreeNode> nodes_to_remove = new List<RadTreeNode>();
        child_node_index = 0;
        foreach (RadTreeNode node1 in parent_node.Nodes)
        {
            if (node1.DataItem.ToString() == child_node_name)
            {
                nodes_to_remove.Add(node1);
            }
            child_node_index++;
        }
        foreach (RadTreeNode node2 in nodes_to_remove)
        {
            parent_node.Nodes.Remove(node2);
        }
    }

    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // Returns to the page recorded on the first load. With no stored referrer the click does
        // nothing beyond the postback.
        if (ViewState["ReferrerUrl"] != null)
        {
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
        }
    }

    protected void lb_logout_Click(object sender, EventArgs e)
    {
        // The forms ticket and the session are both cleared before the logout page is shown.
        FormsAuthentication.SignOut();
        Session.Abandon();

        Response.Redirect("~/Logout.aspx");
    }//end of lb_logout_click

    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        // A building switch is accepted only when the building's data has been moved up for the
        // session's school year. On success the user object is reloaded, the selected student is
        // reset, the choice is saved in a one-year cookie and the page is reloaded by a redirect,
        // after which Page_Load selects the building from that cookie. Otherwise the dropdown goes
        // back to the session index and a message is shown.
        if (Request.IsAuthenticated)
        {
            lbl_status.Text = "";
            // SelectedIndex is also the building index, because the list was filled in index
            // order.
            Int16 bldgNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
            Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            Session["MassagedDayNumber"] = ""; //force a refresh later
            //check for Bldg move up
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(bldgNum, schoolYear))
            {
                // Stored before the identity check, so the session already points at the new
                // building even when no forms identity is found and no redirect follows.
                Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;
                //if user and default user login as logged user
                string currLoginName = "";
                FormsIdentity id = this.Page.User.Identity as FormsIdentity;
                if (id != null)
                {
                    // The forms ticket's UserData holds the login name. For every login except
                    // "ZENRETIXSupport" it must be numeric, because it is passed to Convert.ToInt32
                    // below.
                    currLoginName = id.Ticket.UserData;
                    // The support login has no numeric id, so it skips the user reload and keeps
                    // its current user object.
                    if (currLoginName != "ZENRETIXSupport")
                    {
                        CurrentUserSettings tempUser = new CurrentUserSettings();

                        // A failed reload shows an alert, signs out and sends the user to the
                        // login page.
                        if (tempUser.LoadNewUser(Convert.ToInt32(currLoginName), schoolYear) == false)
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                            FormsAuthentication.SignOut();
                            Session.Abandon();
                            FormsAuthentication.RedirectToLoginPage();
                        }
                        Session["currUserObject"] = tempUser;
                    }

                    // Reset to "0" so pages open without a selected student in the new building.
                    Session["studentID"] = "0";

                    HttpCookie buildingCookie = new HttpCookie("Default_Office_Building_cookie");
                    buildingCookie.Value = ddl_buildings.SelectedIndex.ToString();
                    buildingCookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(buildingCookie);

                    // Redirecting to the same URL turns this postback into a first load, so
                    // Page_Load rebuilds both dropdowns, the menu and the script from the new
                    // session values.
                    Response.Redirect(this.Request.RawUrl);
                }
            }
            else
            {
                // Items were added by name only, so SelectedValue is the building name shown in
                // the message.
                string bldgYear = ddl_buildings.SelectedValue;
                //inform unable to change buildings and reset the Dropdown setting
                lbl_status.Text = bldgYear + "</br>This building may not have been moved up.";
                // Puts the dropdown back on the building still held in the session.
                ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
            }
        }
        else
        {
            // A sign-in that has expired during the postback ends the session and leads to the
            // logout page.
            FormsAuthentication.SignOut();
            Session.Abandon();
            Response.Redirect("~/Logout.aspx");
        }
    }//end of ddl_buildings_SelectedIndexChanged

    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Request.IsAuthenticated)
        {
            lbl_status.Text = "";
            // The chosen year's specs go into the session first, so the building list and the
            // move-up check below use that year. The rest of the flow matches the building
            // handler, with an extra check for an empty user and a school-year cookie in place of
            // the building cookie.
            Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(ddl_schoolyear.SelectedValue));

            #region Reload DropDownList
            //buildings
            ddl_buildings.Items.Clear();
            // Same rebuild and clamping as in Page_Load: the cookie index wins over the session
            // index and is written back.
            int numOfBuildings;
            numOfBuildings = (short)(HttpContext.Current.Session["numOfZENRETIX_Buildings"]);
            for (short index = 0; index < numOfBuildings; index++)
            {
                ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(index).lic_Name);
            }
            if (Convert.ToInt16(Session["buildingIndex"]) >= numOfBuildings)
            {
                Session["buildingIndex"] = 1; //don't allow an invalid Index
            }
            ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
            if (Request.Cookies["Default_Office_Building_cookie"] != null)
            {
                if (Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value) >= numOfBuildings)
                {
                    ddl_buildings.SelectedIndex = (Int16)1; //don't allow an invalid Index
                }
                else
                {
                    ddl_buildings.SelectedIndex = Convert.ToInt16(Request.Cookies["Default_Office_Building_cookie"].Value);
                }
                Session["buildingIndex"] = (short)ddl_buildings.SelectedIndex;
            }
            #endregion

            #region SchoolYear changed
            //Reload page with value in Session["buildingIndex"]
            Int16 bldgNum = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(ddl_buildings.SelectedIndex).lic_Number);
            // Read from the session after SetSessionSchoolSpecsForYear has run above.
            Int16 schoolYear = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(bldgNum, schoolYear))
            {
                Session["buildingIndex"] = (Int16)ddl_buildings.SelectedIndex;
                //if user and default user login as logged user
                string currLoginName = "";
                FormsIdentity id = this.Page.User.Identity as FormsIdentity;
                if (id != null)
                {
                    currLoginName = id.Ticket.UserData;
                    if (currLoginName != "ZENRETIXSupport")
                    {
                        CurrentUserSettings tempUser = new CurrentUserSettings();

                        if (tempUser.LoadNewUser(Convert.ToInt32(currLoginName), schoolYear) == false)
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                            FormsAuthentication.SignOut();
                            Session.Abandon();
                            FormsAuthentication.RedirectToLoginPage();
                        }
                        // A user id of 0 with an empty name is handled the same way as a failed
                        // load.
                        if (tempUser.UserID == 0 && tempUser.UserName == "") //check where they logged in and not on the client
                        {
                            ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "cannotestablishUserScript", "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                            FormsAuthentication.SignOut();
                            Session.Abandon();
                            FormsAuthentication.RedirectToLoginPage();
                        }
                        Session["currUserObject"] = tempUser;
                    }

                    Session["studentID"] = "0";

                    // Saves the start year, which Page_Load applies after the redirect as an
                    // override of the date-based default.
                    HttpCookie schoolYearCookie = new HttpCookie("Default_Office_School_Year_Cookie");
                    schoolYearCookie.Value = ddl_schoolyear.SelectedValue;
                    schoolYearCookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(schoolYearCookie);

                    // Reloads the same URL so the first load rebuilds the selectors, tree and
                    // script for the new year.
                    Response.Redirect(this.Request.RawUrl);
                }
            }
            else
            {
                // On failure only the building dropdown is reset; the message names the building
                // that has not been moved up.
                string bldgYear = ddl_buildings.SelectedValue;
                //inform unable to change buildings and reset the Dropdown setting
                lbl_status.Text = bldgYear + "</br>This building may not have been moved up.";
                ddl_buildings.SelectedIndex = Convert.ToInt16(Session["buildingIndex"]);
            }
            #endregion
        }
        else
        {
            FormsAuthentication.SignOut();
            Session.Abandon();
            Response.Redirect("~/Logout.aspx");
        }
    }//end of ddl_schoolyear_SelectedIndexChanged
    /// <summary>
    /// Colors the closed dropdown with the selected year and gives each item an inline background
    /// style for its own year. Only values 2009 through 2028 get a style; other values are left
    /// unstyled. Every item value must parse as Int16, which holds because Page_Load stores start
    /// years as values.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        ddl_schoolyear.BackColor = System.Drawing.ColorTranslator.FromHtml(GetYearColor(school_year));

        foreach (ListItem li in ddl_schoolyear.Items)
        {
            Int16 temp_year = Convert.ToInt16(li.Value);
            switch (temp_year)
            {
                case 2009:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2010:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2011:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2012:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2013:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2014:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2015:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2016:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2017:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2018:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2019:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2020:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2021:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2022:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2023:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2024:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2025:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2026:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2027:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
                case 2028:
                    li.Attributes.Add("style", "background-color:" + GetYearColor(temp_year)); break;
            }
        }
    }
    /// <summary>
    /// Maps a start year to an HTML color string for ColorTranslator.FromHtml. The colors repeat
    /// every ten years, so 2019 shares the color of 2009 and 2024 shares the color of 2014; any
    /// year outside 2009 to 2028 gets the default.
    /// </summary>
    protected string GetYearColor(Int16 school_year)
    {
        switch (school_year)
        {
            case 2009:
                return "#FFFF00";
            case 2010:
                return "#FAAFBA";
            case 2011:
                return "#348017";
            case 2012:
                return "#D4A017";
            case 2013:
                return "#FF6347";
            case 2014:
                return "#BA55D3";
            case 2015:
                return "#00FFFF";
            case 2016:
                return "#E9967A";
            case 2017:
                return "#4EEE94";
            case 2018:
                return "#EC7E1A";
            case 2019:
                return "#FFFF00";
            case 2020:
                return "#FAAFBA";
            case 2021:
                return "#348017";
            case 2022:
                return "#D4A017";
            case 2023:
                return "#FF6347";
            case 2024:
                return "#BA55D3";
            case 2025:
                return "#00FFFF";
            case 2026:
                return "#E9967A";
            case 2027:
                return "#4EEE94";
            case 2028:
                return "#EC7E1A";
            default:
                return "#FFFFFF";
        }
    }
}//end of main
