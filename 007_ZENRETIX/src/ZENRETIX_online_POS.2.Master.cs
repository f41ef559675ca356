/*
 * Master page for the online POS section. It sets up the page shell, the building and school-year
 * dropdowns, and the Telerik navigation tree, which it trims to what the license, state and school
 * year allow. On first load it picks a doctype from the browser type. It then fills the building
 * list from Lic_Specs and the year list from years that have data, taking selections from session
 * values and then from the Default_POS_* cookies. As each tree node is bound,
 * RadTreeView1RemoveChildNode removes or relabels it by name. Changing either dropdown rebuilds
 * Session["currUserObject"], saves the choice in a one-year cookie and redirects to the same URL
 * so everything reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ZENRETIX_regular_classes;
using System.Web.SessionState;
using System.Drawing;
using System.Data.SqlClient;
using Telerik.Web.UI;

public partial class ZENRETIX_online_POS : System.Web.UI.MasterPage
{
    /****************************** Initial Loading *********************************************/
    protected void Page_Load(object sender, EventArgs e)
    {
        // Browser.Type is the browser name plus its major version, such as "IE8". It decides which
        // doctype and compatibility meta text are written into the page.
        String s = this.Request.Browser.Type;

        if (s.Contains("IE"))
        {
            // Removing the first two characters leaves the version number. "IE8" gives 8, so it
            // gets the XHTML 1.0 Transitional doctype; "IE10" gives 10 and falls to the else
            // branch.
            if (Convert.ToInt16(s.Remove(0, 2)) <= 9) //e.g. IE6, IE7
            {
                this.docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
            }
            else
            {
                this.docType.Text = "<!doctype html>";
                // For an "IE" type above 9 whose user agent reports Trident/6.0, an
                // X-UA-Compatible meta asks for IE9 rendering mode.
                if (Request.UserAgent.Contains("Trident/6.0"))
                {
                    this.compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
                }
            }
        }
        else if (s.Contains("InternetExplorer"))
        {
            // Type strings of "InternetExplorer", rather than "IE" plus a number, get the HTML5
            // doctype. When the user agent shows Trident 6.0 or 7.0 they also get the IE9
            // compatibility meta.
            this.docType.Text = "<!doctype html>";
            String userAgent = Request.UserAgent;
            if (userAgent.Contains("Trident/6.0") || userAgent.Contains("Trident/7.0"))
            {
                this.compatible.Text = "<meta http-equiv=\"x-ua-compatible\" content=\"IE=9\">";
            }
        }
        else
        {
            // Every other browser type gets the XHTML 1.0 Transitional doctype.
            this.docType.Text = "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">";
        }
        // The rest runs only on the first GET. On postbacks the dropdowns keep their items and
        // selection through view state, and the change handlers rebuild what they need themselves.
        if (!Page.IsPostBack)
        {
            if (Request != null && Request.UrlReferrer != null)
            {
                // Kept in view state so it survives postbacks; btn_Back_Click redirects to it. If
                // the first request had no referrer, nothing is stored.
                ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
            }
            // Application["BuildDate"] must already be set at application level before this page
            // loads.
            this.lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
            // The unboxing cast needs the session value to be stored as an Int16 exactly; a boxed
            // Int32 would fail the cast.
            Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (Int16 i = 0; i < numOfBuildings; i++)
            {
                // Items are added in index order, so a dropdown index equals the Lic_Specs
                // building index passed to GetABuildingSpecsByIndex elsewhere.
                ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
            }
            // A stored index past the end is reset to 1, not 0. For example, an index of 3 with
            // only three buildings (indexes 0–2) becomes 1.
            if (Convert.ToInt16(this.Session["buildingIndex"]) >= numOfBuildings) { this.Session["buildingIndex"] = 1; }
            ddl_buildings.SelectedIndex = Convert.ToInt16(this.Session["buildingIndex"]);
            // The saved building cookie overrides the session index. An out-of-range cookie value
            // falls back to index 1 in the same way, and the final choice is written back to
            // session.
            if (this.Request.Cookies["Default_POS_Building_cookie"] != null)
            {
                if (Convert.ToInt16(this.Request.Cookies["Default_POS_Building_cookie"].Value) >= numOfBuildings)
                {
                    ddl_buildings.SelectedIndex = 1;
                }
                else
                {
                    ddl_buildings.SelectedIndex = Convert.ToInt16(this.Request.Cookies["Default_POS_Building_cookie"].Value);
                }
                this.Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
            }
            Int32 start_show_year_2 = 0;
            DateTime dt = DateTime.Now;
            // The school year rolls over in July. In March 2015 the start year is 2014
            // ("2014-2015"); in September 2015 it is 2015.
            if (dt.Date.Month < 7)
            {
                start_show_year_2 = DateTime.Now.Date.Year - 1;
            }
            else
            {
                start_show_year_2 = DateTime.Now.Date.Year;
            }
            Boolean already_added_current_year = false;
            // Only years from 2009 through 2027 that SqlGenericFunctions reports data for become
            // items. Each has text like "2014-2015" and the start year, such as "2014", as its
            // value.
            for (int i = 2009; i <= 2027; i++)
            {
                if (!SqlGenericFunctions.DoesSchoolYearDataExist(Convert.ToInt16(i))) { continue; }
                this.ddl_schoolyear.Items.Add(new ListItem(i.ToString() + "-" + (i + 1).ToString(), i.ToString()));
                if (start_show_year_2 == i)
                {
                    already_added_current_year = true;
                }
            }
            // If the computed current year has no data, the last item added is selected, which is
            // the latest year with data.
            if (already_added_current_year == false)
            {
                this.ddl_schoolyear.SelectedIndex = this.ddl_schoolyear.Items.Count - 1;
            }
            else
            {
                this.ddl_schoolyear.SelectedValue = Convert.ToString(start_show_year_2);
            }
            // puts a cookie override on the selectedvalues
            if (this.Request.Cookies["Default_POS_School_Year_Cookie"] != null)
            {
                // The cookie holds a start year as text, as written by
                // ddl_schoolyear_SelectedIndexChanged, so it must match one of the item values
                // just added.
                this.ddl_schoolyear.SelectedValue = this.Request.Cookies["Default_POS_School_Year_Cookie"].Value;
            }
            // Colors the closed dropdown for the selected year. ChangeSchoolYearDropdownColor sets
            // this again and also colors each option.
            this.ddl_schoolyear.BackColor = ColorTranslator.FromHtml(GetYearColor(Convert.ToInt16(ddl_schoolyear.SelectedValue)));
            ChangeSchoolYearDropdownColor(Convert.ToInt16(ddl_schoolyear.SelectedValue));
        }
    }
    /// <summary>
    /// Runs for each node as the tree is bound, with that node in e.Node. All per-node filtering is
    /// done in the helper.
    /// </summary>
    protected void RadTreeView1_DataBound(object sender, RadTreeNodeEventArgs e)
    {
        RadTreeView1RemoveChildNode(e);
    }
    private void RadTreeView1RemoveChildNode(RadTreeNodeEventArgs e)
    {
        // The state code comes from the first building (index 0), while the module flags below
        // come from the current building's specs. So state rules apply district-wide, and license
        // rules apply per building.
        String lic_state = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        Lic_Specs_thread_safe.SchoolSpecsData ssd = Lic_Specs.CurrentBuildingSpecs();
        Boolean lic_PERIOD_ATT = ssd.lic_PERIOD_ATT;
        Boolean lic_Health = ssd.lic_Health;
        Boolean lic_Discipline = ssd.lic_Discipline;
        Boolean lic_Lunch = ssd.lic_Lunch;
        Boolean lic_StdsAndBenchmarks = ssd.lic_StdsAndBenchmarks;
        Boolean lic_ATTENDANCE_ONLY = ssd.lic_ATTENDANCE_ONLY;
        Int16 lic_StateRpting = ssd.lic_StateRpting;
        Int16 schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
        Boolean lic_FeesOn = Lic_Specs.Lic_Fees();    // sets for entire district to show on or off
        List<RadTreeNode> nodesToRemove = new List<RadTreeNode>();
        RadTreeNode rtn = e.Node;
        // Nodes without a data item are left alone. Every rule below matches on
        // DataItem.ToString(), the bound name, not on Text, so relabelling a node does not change
        // which later rules match it.
        if (rtn.DataItem != null)
        {
            rtn.ExpandedImageUrl = "./images/arrowOpen.gif";  // arrows for the top level nodes
            rtn.ImageUrl = "./images/arrow.gif"; // arrows for the top level nodes
            if (rtn.DataItem.ToString() == "Home") // Home only for the default screen.
            {
                rtn.ExpandedImageUrl = "./images/home.gif";
                rtn.ImageUrl = "./images/home.gif";
                rtn.Expanded = true;
            }
            
            /***********************
             * Now do mutually exclusive removal sections first. "This has priority" over the rest of code.
             ***********************/
            if (Lic_Specs.LoggedIntoDistrict())
            {
                // In a district login, the module screens listed first are always removed. Health
                // and Lunch follow their license flags, several other items are always dropped,
                // and Tuition/Fees follows the district-wide fee flag.
                switch (rtn.DataItem.ToString())
                {
                    case "Schedules":
                    case "Ralsavio":
                    case "Period Attendance":
                    case "Grading":
                    case "Discipline":
                    case "Standards and Benchmarks":
                    case "Iowa":
                    case "WSLS":
                    // can add other per state here
                    case "ISES":
                    case "CWCS":
                    case "NE NSRSS":
                        nodesToRemove.Add(rtn);
                        rtn.Remove();   // stops looking further
                        break;
                    case "Health":
                        if (lic_Health == true)
                            break;
                        nodesToRemove.Add(rtn);
                        rtn.Remove();   // stops looking further
                        break;
                    case "Lunch":
                        if (lic_Lunch == true)
                            break;
                        nodesToRemove.Add(rtn);
                        rtn.Remove();   // stops looking further
                        break;

                    // remove the rooms menu items- rooms not used at moment
                    case "Rooms":
                        rtn.Remove();   // stops looking further
                        break;

                    case "Advisor List":
                        rtn.Remove();
                        break;

                    // currently hidden since can reuse generic assistance student entry page.
                    case "Assign Advisees":
                         rtn.Remove();
                        break;

                    case "Special Days":
                        rtn.Remove();
                        break;

                    case "cmERDC Export":
                        rtn.Remove();
                        break;         
                    // Special school might not have fees for students- above shows accordingly to the Admin->Edit Schools->Edit School Data
                    case "Tuition/Fees":
                        if (lic_FeesOn == true)
                            break;  //exit
                        rtn.Remove();
                        break;
                    default:
                        break;
                } // end switch
            } // end if                                    
            else // Default for not logged into district
            {
                // Outside a district login, each optional module stays only when the current
                // building's license turns it on. Day Names is always removed, and cmERDC Export
                // stays only when the state is MN.
                switch (rtn.DataItem.ToString())
                {
                    case "Day Names":
                        // building setting overrides the nodes
                        rtn.Remove(); 
                        break;

                    case "cmERDC Export":
                        if (lic_state == "MN")
                            break;  //exit
                        rtn.Remove(); 
                        break;

                    case "Period Attendance":
                        if (lic_PERIOD_ATT == true)
                            break;  //exit
                        rtn.Remove(); 
                        break;

                    case "Health":
                        if (lic_Health == true)
                            break;  //exit
                        rtn.Remove(); 
                        break;

                    case "Discipline":
                        if (lic_Discipline == true)
                            break;  
                        rtn.Remove(); 
                        break;

                    case "Lunch":
                        if (lic_Lunch == true)
                            break;  
                        rtn.Remove(); 
                        break;

                    case "Standards and Benchmarks":
                        if (lic_StdsAndBenchmarks == true)
                            break;  //exit
                        rtn.Remove(); 
                        break;

                    case "Tuition/Fees":
                        if (lic_FeesOn == true)
                            break;
                        rtn.Remove();
                        break;

                    case "Ralsavio":
                    case "Wisconsin":
                    case "Iowa":
                    case "NE NSRSS":
                        // Any nonzero lic_StateRpting keeps these state reporting menus at this
                        // point. The state checks further down still remove any that do not match
                        // lic_state.
                        if (lic_StateRpting != 0)
                            break;
                        rtn.Remove(); 
                        break;

                    /* here if there is no Period Attendance then leave Schedules alone use Grading anyways. */
                    case "Schedules":
                    case "Grading":
                        // For an attendance-only license both Schedules and Grading are removed;
                        // for any other license both stay.
                        if (lic_ATTENDANCE_ONLY)
                        {
                            rtn.Remove();
                        }
                        break;

                    default:
                        break;
                } // end switch
            } // end if

            /******************** do following checks regardless of if logged into district or not *******************/
            if (rtn.DataItem.ToString() == "Iowa" && lic_state != "IA")
            {
                // Iowa menus show only when the state is IA, whatever the login type.
                rtn.Remove();
            }
            if (rtn.DataItem.ToString() == "SIF Events")
            {
                // SIF Events needs both the IA state and a client that
                // Lic_Specs.IsSIFEnabledClient() reports as enabled.
                if ((lic_state != "IA") || (!Lic_Specs.IsSIFEnabledClient()))
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "Hawki Insurance Requests")
            {
                if (lic_state != "IA")
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "Export ETranscripts")
            {
                if (lic_state != "IA")
                {
                    rtn.Remove();
                }
            }
            // These IRIS checks use Contains rather than equality, so any item whose name includes
            // "Export IRIS" or "Import IRIS" is covered.
            if (rtn.DataItem.ToString().Contains("Export IRIS"))
            {
                if (lic_state != "IA")
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString().Contains("Import IRIS"))
            {
                if (lic_state != "IA")
                {
                    rtn.Remove();
                }
            }

            if (rtn.DataItem.ToString() == "Ralsavio")
            {
                if (lic_state != "MN")
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "Edit School Data")
            {
                // In MN, "Edit School Data" is removed only when its parent node's text is "Edit";
                // an item of the same name under another parent stays.
                if (lic_state == "MN" && rtn.ParentNode.Text == "Edit")
                {
                    rtn.Remove();
                }
            }            
            if (rtn.DataItem.ToString() == "Eligibility Lists")
            {
                if (lic_state != "MN")
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "Wisconsin")
            {
                if (lic_state != "WI")
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "RalvoBex")
            {
                if (lic_state != "WI")
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "Special Education Status")
            {
                // Special Education Status needs the WI state and a school year of 2016 or later;
                // for example, WI viewing 2015 loses it.
                if ((lic_state != "WI") || (schoolyear < 2016))
                {
                    rtn.Remove();
                }
            }
            // Aspire removed in 2016
            if (rtn.DataItem.ToString() == "WSLS")
            {
                if ((schoolyear > 2015) )
                {
                    rtn.Remove();
                }
            }
            // Like WSLS, these three ISL and OCL items are dropped for school years after 2015, in
            // every state.
            if ((rtn.DataItem.ToString().Contains("Count Date-ISL")))
            {
                if ((schoolyear > 2015))
                {
                    rtn.Remove();
                }
            }
            if ((rtn.DataItem.ToString().Contains("Year End-ISL")))
            {
                if ((schoolyear > 2015))
                {
                    rtn.Remove();
                }
            }
            if ((rtn.DataItem.ToString().Contains("Child Count File-OCL")))
            {
                if ((schoolyear > 2015))
                {
                    rtn.Remove();
                }
            }
            if (rtn.DataItem.ToString() == "Export Aspire Roster")
            {
                if ((lic_state != "WI"))
                {
                    rtn.Remove();
                }
            }
            // Matched on two substrings, so any name containing both "Direct Certification" and
            // "Export" stays only in WI or MN.
            if (rtn.DataItem.ToString().Contains("Direct Certification") && rtn.DataItem.ToString().Contains("Export"))
            {
                if ((lic_state != "WI") && (lic_state != "MN"))
                {
                    rtn.Remove();
                }
            }
            // RalvoBex Events shows only in WI or NE for clients enabled for RalvoBex, and in NE only
            // from 2017 on. Every other state hides it.
            if (rtn.DataItem.ToString() == "RalvoBex Events")
            {
                    if (lic_state == "WI")
                    {
                        if (!Lic_Specs.IsRalvoBexEnabledClient())
                        {
                            rtn.Remove();
                        }
                    }
                    else if (lic_state == "NE")
                    {
                        if (!Lic_Specs.IsRalvoBexEnabledClient())
                        {
                            rtn.Remove();
                        }
                        else if (schoolyear < 2017)
                        {
                            rtn.Remove();
                        }
                    }
                    else if (lic_state != "NE" && lic_state != "WI")
                        rtn.Remove();   //makes all states nonedfi default to non-showing menu
            }

            if (rtn.DataItem.ToString() == "Nebraska")
            {
                if ((lic_state != "NE"))
                {
                    rtn.Remove();
                }
            }            
            if (rtn.DataItem.ToString() == "RalvoBex Nebraska")
            {
                // RalvoBex Nebraska needs the NE state and a school year of 2017 or later. Other
                // states, and NE before 2017, lose it.
                if (lic_state != "NE")
                {
                    rtn.Remove();
                }
                else if (schoolyear < 2017)
                {
                    rtn.Remove();
                }
            }
            // Any item whose name contains "Edit Schedules with" stays only when
            // Lic_Specs.IsShowEditSchedulesForDaySpanClient() returns true.
            if ((rtn.DataItem.ToString().Contains("Edit Schedules with")) && (!Lic_Specs.IsShowEditSchedulesForDaySpanClient()))
            {
                rtn.Remove();
            }

            if (rtn.DataItem.ToString() == "Edit Student Discipline" && PrireTia.Common.IsRalvoBexDisciplineState())
            {
                rtn.Remove();
            }
            // In NE the RalvoBex discipline editor is relabelled as the plain item. The plain "Edit
            // Student Discipline" item is removed above when the state is an RalvoBex discipline
            // state, so only one such entry shows.
            if (rtn.DataItem.ToString().Contains("Edit RalvoBex Student Discipline Records"))
            {
                if (lic_state == "NE")
                {
                    rtn.Text = "Edit Student Discipline";
                }
                else
                {
                    rtn.Remove();
                }                
            }
            /* for wi ralvobex */
            if (rtn.DataItem.ToString().Contains("Edit WI RalvoBex Student Discipline Records"))
            {
                // The WI variant is relabelled in WI and removed in every other state. Whether the
                // plain "Edit Student Discipline" item also shows in WI depends on what
                // PrireTia.Common.IsRalvoBexDisciplineState() returns there.
                if (lic_state == "WI" )
                {
                    rtn.Text = "Edit Student Discipline";
                }
                else
                {
                    rtn.Remove();
                }
            }

            // Exactly one Discipline Query entry remains. The plain one is removed when
            // PrireTia.Common.IsRalvoBexDisciplineState() is true. The RalvoBex one is removed
            // when it is false, and otherwise renamed to "Discipline Query".
            if (rtn.DataItem.ToString() == "Discipline Query" && PrireTia.Common.IsRalvoBexDisciplineState())
            {
                rtn.Remove();
            }
            if (rtn.DataItem.ToString().Contains("Discipline Query RalvoBex"))
            {
                if (!PrireTia.Common.IsRalvoBexDisciplineState())
                {
                    rtn.Remove();
                    return;
                }
                rtn.Text = "Discipline Query";
            }
        }  // end if
    }
    /************************** routines ****************************************/
    private void RadRemoveAChildNode(RadTreeNode parent_node, String child_node_name)
    {
        Int32 i = 0;
        // Matches are collected first and removed in a second loop, because removing from
        // parent_node.Nodes inside the foreach over it would invalidate the enumerator. Every
        // child whose bound name equals child_node_name is removed, so duplicates all go. Each
        // child needs a non-null DataItem.
        List<RadTreeNode> nodesToRemove = new List<RadTreeNode>();
        i = 0;
        foreach (RadTreeNode node in parent_node.Nodes)
        {
            if (node.DataItem.ToString() == child_node_name)
            {
                nodesToRemove.Add(node);
            }
            i++;
        }
        foreach (RadTreeNode node in nodesToRemove)
        {
            parent_node.Nodes.Remove(node);
        }
    }
    /*************************************************** Event Handlers *******************************/
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // The referrer is saved only on first load, so if the page was reached without one, the
        // click does nothing.
        if (ViewState["ReferrerUrl"] != null)
        {
            Response.Redirect(ViewState["ReferrerUrl"].ToString());
        }
    }
    protected void lb_logout_Click(object sender, EventArgs e)
    {
        // The forms ticket is cleared and the session abandoned before leaving, so no session
        // values carry over to the logout page.
        FormsAuthentication.SignOut();
        // added to keep from going back to main portal 2013-10-8
        Session.Abandon();
        Response.Redirect("~/Logout.aspx");
    }
    protected void ddl_buildings_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.Request.IsAuthenticated) // error check to see if timeout session is still there.
        {
            this.lbl_status.Text = "";
            // The dropdown index maps directly to the Lic_Specs building index, because the items
            // were added in that order.
            Int16 build_num = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(this.ddl_buildings.SelectedIndex).lic_Number);
            Int16 numeric_schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);
            // The switch goes ahead only when the selected building has been moved up to the
            // school year now in session. Otherwise the else branch shows a message and restores
            // the earlier selection.
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(build_num, numeric_schoolyear) == true)
            {
                this.Session["buildingIndex"] = Convert.ToInt16(this.ddl_buildings.SelectedIndex);
                String s = ""; // GET user id from authentication ticket.
                FormsIdentity ident = User.Identity as FormsIdentity;
                if (ident != null)
                {
                    // UserData on the forms ticket holds the user id as text, and Convert.ToInt32
                    // requires it to be numeric.
                    s = ident.Ticket.UserData;
                    CurrentUserSettings currUser = new CurrentUserSettings();
                    // If no user can be loaded for this id and year, an alert script is
                    // registered, the ticket and session are cleared, and the browser is sent to
                    // the login page.
                    if (currUser.LoadNewUser(Convert.ToInt32(s), Convert.ToInt32(numeric_schoolyear)) == false)
                    {
                        ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "cannotestablishUserScript",
                              "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                        FormsAuthentication.SignOut();
                        // added to keep from going back to main portal 2013-10-8
                        Session.Abandon();
                        FormsAuthentication.RedirectToLoginPage();
                    }
                    this.Session["currUserObject"] = currUser;
                    // The selected student is reset to "0" so that no student from the earlier
                    // building selection stays selected.
                    this.Session["studentID"] = "0";
                    // The cookie stores the dropdown index. Page_Load and the year handler read it
                    // back as the default building for up to a year.
                    HttpCookie cookie = new HttpCookie("Default_POS_Building_cookie");
                    cookie.Value = this.ddl_buildings.SelectedIndex.ToString();
                    cookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(cookie);
                    // Redirecting to the same URL makes a fresh GET, so Page_Load and the content
                    // page rerun with the new session values.
                    this.Response.Redirect(Request.RawUrl);    // do callback to root page like portal or otherwise
                }
            }
            else
            {
                String building_name_bad = this.ddl_buildings.SelectedValue;
                this.lbl_status.Text = building_name_bad + "</br>This building may not have been moved up.";
                // The dropdown goes back to the index still in session, which has not changed on
                // this path.
                this.ddl_buildings.SelectedIndex = Convert.ToInt16(this.Session["buildingIndex"]);  // put back dropdown
            }
        }
        else
        {
            // If authentication has expired, the user is signed out and sent to the logout page
            // instead of switching buildings.
            FormsAuthentication.SignOut();
            // added to keep from going back to main portal 2013-10-8
            Session.Abandon();
            Response.Redirect("~/Logout.aspx");
        }
    }
    protected void ddl_schoolyear_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (this.Request.IsAuthenticated) // error check to see if timeout session is still there.
        {
            this.lbl_status.Text = "";
            // this changes out route to source as well as recreates the viewing user through the session based on request parameter.
            Lic_Specs.SetSessionSchoolSpecsForYear(Convert.ToInt16(this.ddl_schoolyear.SelectedValue));
            // this sets up the building drop down after the new data is in place
            this.ddl_buildings.Items.Clear();
            // The building list is refilled from the specs just loaded for the new year. It uses
            // the same selection rules as Page_Load: an index past the end becomes 1, and the
            // building cookie overrides the session index.
            Int16 numOfBuildings = (Int16)HttpContext.Current.Session["numOfZENRETIX_Buildings"];
            for (Int16 i = 0; i < numOfBuildings; i++)
            {
                ddl_buildings.Items.Add(Lic_Specs.GetABuildingSpecsByIndex(i).lic_Name);
            }
            if (Convert.ToInt16(this.Session["buildingIndex"]) >= numOfBuildings) { this.Session["buildingIndex"] = 1; }
            ddl_buildings.SelectedIndex = Convert.ToInt16(this.Session["buildingIndex"]);
            if (this.Request.Cookies["Default_POS_Building_cookie"] != null)
            {
                if (Convert.ToInt16(this.Request.Cookies["Default_POS_Building_cookie"].Value) >= numOfBuildings)
                {
                    ddl_buildings.SelectedIndex = 1;
                }
                else
                {
                    ddl_buildings.SelectedIndex = Convert.ToInt16(this.Request.Cookies["Default_POS_Building_cookie"].Value);
                }
                this.Session["buildingIndex"] = Convert.ToInt16(ddl_buildings.SelectedIndex);
            }
            Int16 build_num = Convert.ToInt16(Lic_Specs.GetABuildingSpecsByIndex(this.ddl_buildings.SelectedIndex).lic_Number);
            // Read from session after SetSessionSchoolSpecsForYear has run for the chosen year.
            Int16 numeric_schoolyear = Convert.ToInt16(HttpContext.Current.Session["schoolSpecsYear"]);

            // If the chosen building was not moved up into the new year, the year specs have
            // already been switched in session. Even so, no year cookie is written and no redirect
            // happens; only the building dropdown is restored.
            if (SqlGenericFunctions.HasBuildingMoveUpOccurred(build_num, numeric_schoolyear) == true)
            {
                this.Session["buildingIndex"] = Convert.ToInt16(this.ddl_buildings.SelectedIndex);
                String s = ""; // GET user id from authentication ticket.
                FormsIdentity ident = User.Identity as FormsIdentity;
                if (ident != null)
                {
                    s = ident.Ticket.UserData;
                    CurrentUserSettings currUser = new CurrentUserSettings();
                    if (currUser.LoadNewUser(Convert.ToInt32(s), Convert.ToInt32(numeric_schoolyear)) == false)
                    {
                        ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "cannotestablishUserScript",
                              "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                        FormsAuthentication.SignOut();
                        // added to keep from going back to main portal 2013-10-8
                        Session.Abandon();
                        FormsAuthentication.RedirectToLoginPage();
                    }
                    // A second check beyond the LoadNewUser result: a user with id 0 and an empty
                    // name counts as not loaded and gets the same alert and sign-out.
                    if ((currUser.UserID == 0 && currUser.UserName == ""))
                    {
                        ScriptManager.RegisterClientScriptBlock((Control)this, typeof(Page), "cannotestablishUserScript",
                              "<script language='javascript'>alert('Unable to create new user session please login again.'); </script>", false);
                        FormsAuthentication.SignOut();
                        // added to keep from going back to main portal 2013-10-8
                        Session.Abandon();
                        FormsAuthentication.RedirectToLoginPage();
                    }
                    this.Session["currUserObject"] = currUser;
                    this.Session["studentID"] = "0";
                    // The year cookie stores the start-year value, such as "2014", which Page_Load
                    // assigns to SelectedValue on later first loads.
                    HttpCookie cookie = new HttpCookie("Default_POS_School_Year_Cookie");
                    cookie.Value = this.ddl_schoolyear.SelectedValue;
                    cookie.Expires = DateTime.Now.AddYears(1);
                    Response.SetCookie(cookie);
                    this.Response.Redirect(Request.RawUrl);    // do callback to root page like portal or otherwise
                }
            }
            else
            {
                String building_name_bad = this.ddl_buildings.SelectedValue;
                this.lbl_status.Text = building_name_bad + "</br>This building may not have been moved up.";
                this.ddl_buildings.SelectedIndex = Convert.ToInt16(this.Session["buildingIndex"]);  // put back dropdown
            }
        }
        else
        {
            FormsAuthentication.SignOut();
            // added to keep from going back to main portal 2013-10-8
            Session.Abandon();
            Response.Redirect("~/Logout.aspx");
        }
    }
    /// <summary>
    /// Option colors are written as inline style attributes from GetYearColor, but only for 2009
    /// through 2016. Items for 2017 on get no style, even though GetYearColor has colors for 2017
    /// and 2018. The closed dropdown itself takes the selected year's color for any year.
    /// </summary>
    protected void ChangeSchoolYearDropdownColor(Int16 school_year)
    {
        this.ddl_schoolyear.BackColor = ColorTranslator.FromHtml(GetYearColor(school_year));
        foreach (ListItem lit in this.ddl_schoolyear.Items)
        {
            // Item values are start years as text, so "2014" becomes 2014 here.
            Int16 year = Convert.ToInt16(lit.Value);
            switch (year)
            {
                case 2009:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2010:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2011:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2012:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2013:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2014:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2015:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                case 2016:
                    {
                        lit.Attributes.Add("style", "background-color:" + GetYearColor(year));
                        break;
                    }
                default:
                    {
                        // no class needed.
                        break;
                    }
            }
        }
    }
    /// <summary>
    /// Maps a start year to an HTML hex color that ColorTranslator.FromHtml can parse; for example,
    /// 2014 gives "#BA55D3". Years outside 2009–2018 get white, "#FFFFFF".
    /// </summary>
    protected String GetYearColor(Int16 school_year)
    {
        switch (school_year)
        {
            case 2009: // Yellow
                {
                    return "#FFFF00";
                }
            case 2010: // Pink
                {
                    return "#FAAFBA";
                }
            case 2011: // Algae
                {
                    return "#348017";
                }
            case 2012: // Mustard
                {
                    return "#D4A017";
                }
            case 2013: // Tomato
                {
                    return "#FF6347";
                }
            case 2014: // Orchid
                {
                    return "#BA55D3";
                }
            case 2015: // Aqua
                {
                    return "#00FFFF";
                }
            case 2016: // Salmon
                {
                    return "#E9967A";
                }
            case 2017: // Green Lime
                {
                    return "#4EEE94";
                }
            case 2018: // Carrot
                {
                    return "#EC7E1A";
                }
            default:
                {
                    return "#FFFFFF";
                }
        }
    }
}
