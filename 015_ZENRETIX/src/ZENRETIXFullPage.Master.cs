using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using Telerik.Web.UI.ExportInfrastructure;


public partial class ZENRETIXFullPage : System.Web.UI.MasterPage //MasterPage
{


    /// <summary>
    /// Runs on every request, postbacks included, so the doctype and compatibility meta are written
    /// each time; the referrer and build date are only captured on the first GET.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        string lv_browser = Request.Browser.Type;
        // Browser types such as "IE9" end in a version number, so dropping the first two
        // characters leaves a number that Convert.ToInt16 can parse. Any other type that happens
        // to contain "IE" would throw a FormatException here.
        if (lv_browser.Contains("IE")) {
            // IE9 and older get the XHTML Transitional doctype, while IE10 and newer fall through
            // to the HTML5 doctype.
            if (Convert.ToInt16(lv_browser.Remove(0, 2)) <= 9) {
                // Old doctype
                docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
            } else {
                // New doctype
                docType.Text = @"<!doctype html>";
                // A Trident/6.0 user agent is forced back to IE9 document mode with the
                // x-ua-compatible meta. Request.UserAgent is read without a null check.
                if (Request.UserAgent.Contains("Trident/6.0")) {
                    // Force compatibility mode (back to version 9) for Win8.x IE until it's fixed with the Ajax Control Toolkit
                    compatible.Text = @"<meta http-equiv=""x-ua-compatible"" content=""IE=9"">";
                }
            }
        } else if (lv_browser.Contains("InternetExplorer")) {
            // Cannot detect version using Request.Browser.Version - it always returns 11.0 even with compatibility mode...
            // Request.Browser.Version returns 7.0 (spoofed) with meta to IE8
            // New doctype
            docType.Text = @"<!doctype html>";
            // IE11 reports its type as "InternetExplorer" with no usable version, so the user
            // agent's Trident token is used to decide on the compatibility meta instead.
            string lv_UserAgent = Request.UserAgent;
            if (lv_UserAgent.Contains("Trident/6.0") || lv_UserAgent.Contains("Trident/7.0")) {
                // Force compatibility mode (back to version 9) for Win8.x IE or Win 7.x IE until it's fixed with the Ajax Control Toolkit
                compatible.Text = @"<meta http-equiv=""x-ua-compatible"" content=""IE=9"">";
            }
        } else {
            // Old doctype
            docType.Text = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">";
        }
        // ViewState keeps only the first referrer. A postback would otherwise report this page as
        // its own referrer, and Back would go nowhere.
        if (!Page.IsPostBack) {
            // Return Back URL 
            if (Request != null && Request.UrlReferrer != null) {
                // Stored as a string so it can be serialized into ViewState and later passed
                // straight to Response.Redirect.
                ViewState["ReferrerUrl"] = Request.UrlReferrer.ToString();
            }
            // Throws a NullReferenceException if Application["BuildDate"] has not been set before
            // the first page load.
            lbl_BuildDate.Text = "Build Date: " + Application["BuildDate"].ToString() + " ";
        }
    }

    /// <summary>
    /// Runs once for each node as it is bound from the site map, so every node is judged on its own
    /// by the filters below.
    /// </summary>
    protected void RadTreeView1_DataBound(object sender, Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        RadTreeView1RemoveChildNode(e);
    }
    /// <summary>
    /// Hides or renames one bound menu node based on license flags, the state code, the school year
    /// in session and beta-test membership. Because several checks run one after another on the
    /// same node, a later check can still rename a node or read its ParentNode after an earlier one
    /// has removed it.
    /// </summary>
    private void RadTreeView1RemoveChildNode(Telerik.Web.UI.RadTreeNodeEventArgs e)
    {
        // The state code always comes from building index 0, while the license flags below come
        // from the current building.
        string _LocationID = Lic_Specs.GetABuildingSpecsByIndex(0).lic_State;
        Lic_Specs_thread_safe.SchoolSpecsData _currentBuildingSpecs = Lic_Specs.CurrentBuildingSpecs();
        bool _Attendance = _currentBuildingSpecs.lic_PERIOD_ATT;
        bool _Health = _currentBuildingSpecs.lic_Health;
        bool _Discipline = _currentBuildingSpecs.lic_Discipline;
        bool _Lunch = _currentBuildingSpecs.lic_Lunch;
        bool _StdsAndBenchmarks = _currentBuildingSpecs.lic_StdsAndBenchmarks;
        bool _OnlyAttendance = _currentBuildingSpecs.lic_ATTENDANCE_ONLY;
        // Tuition Fee License
        bool _TuitionFees = Lic_Specs.Lic_Fees();
        bool _GenStore = _currentBuildingSpecs.lic_GeneralStore;
        short _StateRpting = _currentBuildingSpecs.lic_StateRpting;
        // A missing session year becomes 0, because Convert.ToInt16(null) returns 0. Year 0 fails
        // every ">" check and passes every "<" check, so for example Special Education Status
        // (under 2016) would be hidden.
        short _Year = Convert.ToInt16(System.Web.HttpContext.Current.Session["schoolSpecsYear"]);

        // This list is filled in the district branch but never read; the removal itself happens
        // through nodeItem.Remove().
        List<RadTreeNode> nodesToRemove = new List<RadTreeNode>();
        RadTreeNode nodeItem = e.Node;

        // Nodes without a DataItem are left untouched. Every ToString comparison below relies on
        // this check.
        if (nodeItem.DataItem != null) {
            // Set arrow images for nodes
            nodeItem.ExpandedImageUrl = "./images/arrowOpen.gif";
            nodeItem.ImageUrl = "./images/arrow.gif";
            // Home keeps the home icon and starts expanded, so the first level of the menu is
            // visible.
            if (nodeItem.DataItem.ToString() == "Home") {
                nodeItem.ExpandedImageUrl = "./images/home.gif";
                nodeItem.ImageUrl = "./images/home.gif";
                nodeItem.Expanded = true;
            }

            // Super admin loggeed into district
            // 
            // This will allow all "non key" admins to see all the menu items
            // that are turned on and off via the licensing...
            if (Lic_Specs.LoggedIntoDistrict()) {
                // Hide menu items based on license/nodes//DataItem.ToString()
                switch (nodeItem.DataItem.ToString()) {
                    // These menu items are always removed for a district login, whatever the
                    // license flags say.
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
                    case "NE NSRSS":
                        nodesToRemove.Add(nodeItem);
                        nodeItem.Remove();
                        break;

                    case "Health":
                        if (_Health != true) {
                            nodesToRemove.Add(nodeItem);
                            nodeItem.Remove();
                        }
                        break;

                    case "Lunch":
                        if (_Lunch != true) {
                            nodesToRemove.Add(nodeItem);
                            nodeItem.Remove();
                        }
                        break;

                    // The district branch leaves Iowa out of this group, because Iowa is already
                    // removed in the unconditional list above.
                    case "Ralsavio":
                    case "Wisconsin":
                    case "Nebraska":
                        if (_StateRpting == 0) {
                            // All (0) state reporting removed for all state level menu items
                            nodeItem.Remove();
                        }
                        break;

                    case "Rooms":
                        // until Block 2.0 (09/17/2010) not used
                        nodeItem.Remove();
                        break;

                    case "Advisor List":
                        // no SpawnGroups = no Advisory; so no Advisor pages needed 
                        nodeItem.Remove();
                        break;

                    case "Assign Advisees":
                        // no SpawnGroups = no Advisory; so no Advisor pages needed 
                        nodeItem.Remove();
                        break;

                    case "Special Days":
                        nodeItem.Remove();
                        break;

                    case "cmERDC Export":
                        nodeItem.Remove();
                        break;

                    case "Tuition/Fees":
                        if (_TuitionFees != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Application Security":
                        // Super Admin will allow viewing these - anyone with the priv will see
                        if (CurrentUserSettings.GetCurrentUserSettings().UserID != -1) {
                            // No priv for app security - change menu item to User Profile
                            if (!CurrentUserSettings.GetCurrentUserPrivNoRedirect(18)) {
                                // The node is renamed rather than removed, so it still points to
                                // the same page. 18 is the privilege id checked here, and the
                                // NoRedirect variant returns false instead of redirecting.
                                nodeItem.Text = "User Profile";
                            }
                        }
                        break;

                    case "Teacher Conference Scheduler":
                        // In testing process
                        nodeItem.Remove();
                        break;

                    // The General Store node itself stays visible, but its children are cleared
                    // when the license is missing.
                    case "General Store":
                        if (_GenStore != true) {
                            // In this branch the child nodes are cleared rather than the node
                            // being removed.
                            RadRemoveAllChildNodes(nodeItem);
                        }
                        break;
                }
            } else {
                // Logged into a building - now go through all menu items
                switch (nodeItem.DataItem.ToString()) {
                    // In the building branch, each case removes a node only when the matching
                    // license flag is not set.
                    case "Day Names":
                        nodeItem.Remove();
                        break;

                    case "cmERDC Export":
                        if (_LocationID != "MN") {       // Only Ralsavio
                            nodeItem.Remove();
                        }
                        break;

                    case "Period Attendance":
                        if (_Attendance != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Health":
                        if (_Health != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Discipline":
                        if (_Discipline != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Lunch":
                        if (_Lunch != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Standards and Benchmarks":
                        if (_StdsAndBenchmarks != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Tuition/Fees":
                        if (_TuitionFees != true) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Application Security":
                        // Super Admin will allow viewing these - anyone with the priv will see
                        if (CurrentUserSettings.GetCurrentUserSettings().UserID != -1) {
                            // No priv for app security - change menu item to User Profile
                            if (!CurrentUserSettings.GetCurrentUserPrivNoRedirect(18)) {
                                nodeItem.Text = "User Profile";
                            }
                        }
                        break;

                    case "Ralsavio":
                    case "Wisconsin":
                    // The building branch also includes Iowa, unlike the district branch above.
                    case "Iowa":
                    case "Nebraska":
                        if (_StateRpting == 0) {
                            // All (0) state reporting removed for all state level menu items
                            nodeItem.Remove();
                        }
                        break;

                    case "Schedules":
                    case "Grading":
                        // 12/03/2020
                        // Attendance Only Users: Grading: Going through grades to take attendance is a click too far - we removed Grading as well
                        // Attendance Only Users: Schedule: It's really just a waste of space, but teachers do like to see their schedule.
                        //      They do not need to "do anthing" with this page as an attendance only user.
                        if(_OnlyAttendance) {
                            nodeItem.Remove();
                        }
                        break;

                    case "Teacher Conference Scheduler":
                        if (!Lic_Specs.Is_TeacherConferences_Client()) {
                            nodeItem.Remove();
                        }
                        break;

                    case "General Store":
                        nodeItem.Remove();
                        break;

                    case "MCCC":
                        // 03/12/2022 - Added check for MCCC licensed browser testers
                        if (!BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-6496") 
                            && _Year > 2022) {
                            nodeItem.Remove();
                        }
                        break;
                }
            }

                // Need to not show some links for student public portal state level

                if (nodeItem.DataItem.ToString() == "YY State") {
                    if (_LocationID != "YY") {       // Only YY
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Kansas") {
                    if (_LocationID != "KS") {       // Only Kansas
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Missouri") {
                    if (_LocationID != "MO") {       // Only Missouri
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Iowa") {
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "SIF Events") {
                    // added check if SIF is a licensed client and only IF client
                    if (_LocationID != "IA" 
                        || Lic_Specs.IsSIFEnabledClient() != true) {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "SIF Validations") {
                    // added check if SIF is a licensed client and only IF client
                    if (_LocationID != "IA" 
                        || Lic_Specs.IsSIFEnabledClient() != true) {
                        nodeItem.Remove();
                    }
                }

                // Contains is used instead of equality, so any menu text with this substring is
                // affected.
                if (nodeItem.DataItem.ToString().Contains("Hawki Insurance")) {
                    // In Beta Testing - Schools will be able to submit a HAWKI id for the student whenever they add or edit the student, 
                    //  or they can populate the HAWKI ID field using an import.
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Export ETranscripts") {
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Create File for Iowa")) {
                    // Shown only for Iowa school years 2020 and earlier. For example, _Year 2021
                    // in IA hides it.
                    if (_LocationID != "IA" || _Year >= 2021) {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Bar Code File") {
                    if (_LocationID != "IA" || _Year >= 2021) {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Combine Iowa")) {
                    if (_LocationID != "IA" || _Year >= 2021) {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Export Iowa")) { //"Export Iowa - Student Data for IWA Box Card")
                    if (_LocationID != "IA" || _Year >= 2021) {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Export IRIS")) { //"Export IRIS - Student Data for Accessibility Supports")
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Import IRIS")) { //"Import IRIS - District/Building Accessibility Features")
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("ISASP File Extract")) {
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("For a Threshold")) {     // Runs ISASP Test Batch Automation
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Ralsavio") {
                    if (_LocationID != "MN") {       // Only Ralsavio
                        nodeItem.Remove();
                    }
                }
                if(nodeItem.DataItem.ToString() == "RalvoBex"
                    && _LocationID == "MN" 
                    && _Year < 2020) {
                    // Ralsavio 2019 and earlier does not have this 
                    nodeItem.Remove();
                }
                // ZENRETIX-3648 Remove MN_Aligned for non beta people only
                // ZENRETIX-3708 - 03/06/2019 even if the building level licensing is off, state level will need the Aligned pages while doing UAT 
                if(_LocationID == "MN"
                    && nodeItem.FullPath.StartsWith("Home/") == true 
                    && nodeItem.ParentNode.Text == "RalvoBex") {
                    if ((!BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17")
                        && nodeItem.NavigateUrl.EndsWith("_Aligned.aspx") == true)
                      || (BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17")
                        && nodeItem.NavigateUrl.EndsWith("_Aligned.aspx") == false)) {
                        nodeItem.Remove();
                    }
                    if(nodeItem.DataItem.ToString() == "Update Course"
                        || nodeItem.DataItem.ToString() == "Delete Course") {
                        // Update and Delete Course are kept only from 2021 on and only for beta
                        // participants; failing either condition removes them.
                        if (nodeItem.FullPath.StartsWith("Home/") == true && (_Year < 2021 || BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-3759") == false)) {
                            // 2021 only
                            nodeItem.Remove();
                        }
                    }
                }

                if(nodeItem.DataItem.ToString() == "Mass Assign Course Data"
                    && _LocationID == "MN"
                    && nodeItem.ParentNode.Text == "MCCC"
                    && _Year > 2022) {
                    // ZENRETIX - MCCC 2023 Remove this from being displayed //Home/MCCC/Mass Assign Course Data
                    nodeItem.Remove();
                }

                if (nodeItem.DataItem.ToString().Contains("Early Education")
                    && nodeItem.DataItem.ToString().Contains("Student File")
                    && _Year > 2021) {
                    // School Files are no longer used
                    nodeItem.Remove();
                }

                // The Old and New Edit Student holders swap over at 2022, so exactly one of them
                // is shown under the same label in any year.
                if (nodeItem.DataItem.ToString().Contains("Early Education Old")
                    && nodeItem.DataItem.ToString().Contains("Edit Student")) {
                    // Old Menu item holder
                    if (_Year >= 2022) {
                        // Hide for 2022 and above
                        nodeItem.Remove();
                    } else {
                        // change the display text for the old menu item holder (2021 and below)
                        nodeItem.Text = "Edit Student<br>Early Education";
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Early Education New")
                    && nodeItem.DataItem.ToString().Contains("Edit Student")) {
                    // New Menu item holder
                    if (_Year < 2022) {
                        // Hide for 2021 and below
                        nodeItem.Remove();
                    } else {
                        // change the display text for the new menu item holder (2022 and above)
                        nodeItem.Text = "Edit Student<br>Early Education";
                    }
                }

                if (nodeItem.DataItem.ToString() == "Edit School Data" 
                    && _LocationID == "MN"
                    && nodeItem.ParentNode.Text == "Edit") {
                    // MN not used for DIRS license - Any DIRS users can use the pages we gave them (Edit Student Discipline,Edit DIRS School Info)
                    nodeItem.Remove();
                }

                if (nodeItem.DataItem.ToString() == "Eligibility Lists") {
                    if (_LocationID != "MN") {       // Only Ralsavio
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Export AISR")) {
                    if (_LocationID != "MN") {       // Only Ralsavio
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Import AISR")) {
                    if (_LocationID != "MN") {       // Only Ralsavio
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("EBT File Export")) {
                    if (_LocationID != "NE") {       // Only Nebraska
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("SUN Bucks File Export (Formerly EBT)")) {
                    if (_LocationID != "MN") {       // Only Ralsavio
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Nebraska Student") 
                    && nodeItem.DataItem.ToString().Contains("School Attendance")) {     
                    if (_LocationID != "NE") {       // Only Nebraska
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Iowa Student Attendance")) {     
                    if (_LocationID != "IA") {       // Only Iowa
                        nodeItem.Remove();
                    }
                }
                
                // Kept only when the state is MN and the year is 2023 or later.
                if (nodeItem.DataItem.ToString() == "Direct Admissions MN") {
                    // Only Ralsavio 2023 and later
                    if (_LocationID == "MN"){
                        if (_Year < 2023) {
                            nodeItem.Remove();
                        }
                    } else {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Wisconsin") {
                    if (_LocationID != "WI") {       // Only Wisconsin
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Code Descriptor Mappings") {
                    if (_LocationID != "WI" && _LocationID != "MO" && _LocationID != "KS" && _LocationID != "YY") {       // Only Wisconsin / Missouri / YY / KS
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "RalvoBex") {
                    if (_LocationID != "WI" && _LocationID != "MN" && _LocationID != "MO" && _LocationID != "KS" && _LocationID != "YY" && _LocationID != "IL") {       // Only Wisconsin, Ralsavio, Missouri, KS, YY and IL
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Special Education Status") {
                    if (_Year < 2016) {       // All years after 2015 use "Student File"
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "WSLS") {
                    // only used for 2015 and below
                    if (_Year > 2015) { 
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "ISES") {
                    // only used for 2015 and below
                    if (_Year > 2015) { 
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "CWCS") {
                    // only used for 2015 and below
                    if (_Year > 2015) {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Count Date-ISL")) {
                    // only used for 2015 and below
                    if (_Year > 2015) {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Year End-ISL")) {
                    // only used for 2015 and below
                    if (_Year > 2015) {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Child Count File-OCL")) {
                    // only used for 2015 and below
                    if (_Year > 2015) {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Update Terms")) {
                    if (_Year >= 2019) {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Import WIR")) {
                    if (_LocationID != "WI" || _Year < 2020) { // Only Wisconsin
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Mass Create Student") 
                    && nodeItem.DataItem.ToString().Contains("Section Programs")) {
                    // Kept for Wisconsin only when 2021 <= _Year < 2025.
                    if (_LocationID != "WI" || (_Year < 2021 || _Year >= 2025)) { // Only Wisconsin
                        nodeItem.Remove();
                    }
                }
                if (nodeItem.DataItem.ToString().Contains("Update Attendance")
                    && nodeItem.ParentNode.Text == "WISEdata") {
                    if (_LocationID != "WI" || _Year < 2024) { // Only Wisconsin 2024+
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString() == "Direct Admit WI") {
                    // Only Wisconsin 2024 + 
                    if (_LocationID == "WI") {
                        if (_Year < 2024) {
                            nodeItem.Remove();
                        }
                    } else {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Direct Certification") 
                    && nodeItem.DataItem.ToString().Contains("Export")) {
                    if (_LocationID != "WI" 
                        && _LocationID != "MN") {       
                        // Wisconsin and MN
                        nodeItem.Remove();
                    }
                }

                // Checks run in order and stop at the first match: an unlicensed WI, NE or MN
                // building is removed first, then NE before 2017 and MN before 2018, and last any
                // state outside the listed set.
                if (nodeItem.DataItem.ToString() == "RalvoBex Events") {
                    // Wisconsin being turned on for 2017
                    if (_LocationID == "WI" && Lic_Specs.IsRalvoBexEnabledClient() != true) {
                        nodeItem.Remove();
                    }
                    else if (_LocationID == "NE" && Lic_Specs.IsRalvoBexEnabledClient() != true) {
                        nodeItem.Remove();
                    } else if (_LocationID == "MN" && Lic_Specs.IsRalvoBexEnabledClient() != true) {
                        nodeItem.Remove();
                    } else if (_LocationID == "NE" && _Year < 2017) {
                        // Nebraska being turned on for 2017
                        nodeItem.Remove();
                    } else if (_LocationID == "MN" && _Year < 2018) {
                        // MN being turned on for 2018
                        nodeItem.Remove();
                    }
                    else if (_LocationID != "NE" 
                             && _LocationID != "WI" 
                             && _LocationID != "MN"
                             && _LocationID != "MO"
                             && _LocationID != "KS"
                             && _LocationID != "YY"
                             && _LocationID != "IL") {
                        // any other sate
                        nodeItem.Remove();
                    }
                }

                // The list of allowed states is shorter than for RalvoBex Events, and an MN beta
                // participant keeps the item without an RalvoBex license.
                if (nodeItem.DataItem.ToString().StartsWith("RalvoBex Scheduled")) {
                    if (_LocationID == "WI" && Lic_Specs.IsRalvoBexEnabledClient() != true) {
                        nodeItem.Remove();
                    } else if (_LocationID == "NE" && Lic_Specs.IsRalvoBexEnabledClient() != true) {
                        nodeItem.Remove();
                    } else if (_LocationID == "MN" && Lic_Specs.IsRalvoBexEnabledClient() != true
                                                   && BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-17") != true) {
                        nodeItem.Remove();
                    } else if (_LocationID == "NE" && _Year < 2017) {
                        // Nebraska being turned on for 2017
                        nodeItem.Remove();
                    }
                    else if (_LocationID != "NE" 
                             && _LocationID != "WI" 
                             && _LocationID != "MN"
                             && _LocationID != "IL") {
                        // any other sate
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Section Date Override")
                    && BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-8270") != true) {
                    nodeItem.Remove();
                }

                if (nodeItem.DataItem.ToString().Contains("Learning Modality")
                    && nodeItem.DataItem.ToString().Contains("Programs")) {
                    // The node is removed only when it fits neither allowance: NE for 2021 to
                    // 2024, or WI for 2022 and later.
                    if(_LocationID != "NE" || (_Year < 2021 || _Year >= 2025)) { // Only Nebraska
                        if(_LocationID != "WI" || _Year < 2022) { // Only Wisconsin
                            nodeItem.Remove();
                        }
                    }
                }

                if (nodeItem.DataItem.ToString() == "Nebraska") {
                    if (_LocationID != "NE") {       // Only Nebraska
                        nodeItem.Remove();
                    }
                }
                if (nodeItem.DataItem.ToString() == "NSSRS") {
                    if (_LocationID != "NE") {       // Only Nebraska
                        nodeItem.Remove();
                    } else if (_Year > 2017) {
                        // Nebraska 2017 and earlier have NSSRS as WSLS is 2018+
                        nodeItem.Remove();
                    }
                }
                if (nodeItem.DataItem.ToString() == "Illinois") {
                    if (_LocationID != "IL") {       // Only illinois
                        nodeItem.Remove();
                    }
                }
                if(nodeItem.DataItem.ToString().Contains("Edit Schedules with") == true
                    && Lic_Specs.IsShowEditSchedulesForDaySpanClient() == false) {
                    nodeItem.Remove();
                }
                if (nodeItem.DataItem.ToString().Contains("Edit Discipline Incident") == true && _LocationID != "MN") {
                    nodeItem.Remove();
                }



                if (nodeItem.DataItem.ToString().Contains("Export DIRS File")) {
                    if (_LocationID != "MN" || BririVio.BetaTesting.isParticipatingInTest_applicationMem("ZENRETIX-9646") == false) {       // Only Ralsavio; under development
                        nodeItem.Remove();
                    }
                }
                if (nodeItem.DataItem.ToString().Contains("Edit DIRS School Info") == true && _LocationID != "MN") {
                    nodeItem.Remove();
                }

                // Any state not in this list, MN included, keeps the node under the shared label
                // "Edit Student Discipline".
                if (nodeItem.DataItem.ToString().Contains("Edit MN Student Discipline")) {
                    if (_LocationID == "IA" || _LocationID == "NE" || _LocationID == "WI" || _LocationID == "KS" || _LocationID == "MO" || _LocationID == "YY" || _LocationID == "IL") {
                        // Remove the link..
                        nodeItem.Remove();
                    } else {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit KS Student Discipline")) {
                    if (_LocationID == "KS") {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        // Remove the link..
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit MO Student Discipline")) {
                    if (_LocationID == "MO") {
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit YY Student Discipline")) {
                    if (_LocationID == "YY") {
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit IA Student Discipline")) {
                    if (_LocationID == "MN" || _LocationID == "NE" || _LocationID == "WI" || _LocationID == "MO" || _LocationID == "KS" || _LocationID == "IL" || _LocationID == "YY") {
                        // Remove the link..
                        nodeItem.Remove();
                    } else {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline"; 
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit NE Student Discipline Records")) { //Edit NE Student Performance Records 
                    if (_LocationID == "NE") {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        // Remove the link..
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit IL Student Discipline Records")) {
                    if (_LocationID == "IL") {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        // Remove the link..
                        nodeItem.Remove();
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Edit WI Student Discipline Records")) {
                    if (_LocationID == "WI") {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        // Remove the link..
                        nodeItem.Remove();
                    }
                }

                // Because "Edit MN Student Discipline" is also matched by Contains above, this
                // exact match runs second and can still remove an MN node that was just renamed.
                // That leaves the pre-2024 item for those years and the DIRS item from 2024.
                if (nodeItem.DataItem.ToString() == "Edit MN Student Discipline") { // Edit MN Student Performance Records
                    // Was used for both DIRS and Discipline
                    if (_LocationID == "MN" && _Year < 2024) {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        // Remove the link..
                        nodeItem.Remove();
                    }
                }
                if (nodeItem.DataItem.ToString() == "Edit MN Student Discipline DIRS") { // Edit MN Student Performance Records
                    // Used only for DIRS
                    if (_LocationID == "MN" && _Year >= 2024) {
                        // Change Heading - for WI,NE,IA,KS,MN - they all use this page...
                        nodeItem.Text = "Edit Student Discipline";
                    } else {
                        // Remove the link..
                        nodeItem.Remove();
                    }
                }
                // The old query and the RalvoBex query take turns: in RalvoBex discipline states only the
                // RalvoBex one is shown, renamed to "Discipline Query".
                if (nodeItem.DataItem.ToString() == "Discipline Query" && PrireTia.Common.IsRalvoBexDisciplineState()) {
                    // Remove the old Query on the discipline side of things...
                    nodeItem.Remove();
                }
                // This isn't turned on for everyone yet...
                if (nodeItem.DataItem.ToString().Contains("Discipline Query RalvoBex")) {       // master_SpecificNames
                    if (!PrireTia.Common.IsRalvoBexDisciplineState()) {
                        nodeItem.Remove();
                    } else {
                        // Change text now for all the others...
                        nodeItem.Text = "Discipline Query";
                    }
                }

                if (nodeItem.DataItem.ToString().Contains("Family App Settings") 
                    || nodeItem.DataItem.ToString().Contains("Event Scheduler")) {
                    if(Lic_Specs.Is_BetaTestFamilyApp_Client() != true) {
                        nodeItem.Remove();
                    }
                }
        }
    }

    /// <summary>
    /// The node is expanded and switched to server-side expand before its children are cleared,
    /// then collapsed again. This leaves an empty, collapsed node behind.
    /// </summary>
    private void RadRemoveAllChildNodes(RadTreeNode parent_node)
    {
        // the remove all method for some reason wouldn't go fully...
        parent_node.Expanded = true;
        parent_node.ExpandMode = TreeNodeExpandMode.ServerSide;
        parent_node.Expanded = true;
        parent_node.Nodes.Clear();
        parent_node.Expanded = false;

    }

    /// <summary>
    /// Matches are collected first and removed afterwards, because removing from Nodes while the
    /// foreach is running would invalidate the enumerator. Each child's DataItem must be non-null.
    /// x is counted but never used.
    /// </summary>
    private void RadRemoveAChildNode(RadTreeNode parent_node, string child_node_name)
    {
        int x;

        List<RadTreeNode> nodesToRemove = new List<RadTreeNode>();

        x = 0;
        foreach (RadTreeNode nodeItem in parent_node.Nodes) {
            if (nodeItem.DataItem.ToString() == child_node_name) {
                nodesToRemove.Add(nodeItem);
            }
            x++;
        }

        foreach (RadTreeNode r in nodesToRemove) {
            parent_node.Nodes.Remove(r);
        }
    }

    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // Does nothing when no referrer was captured on the first load.
        if (ViewState["ReferrerUrl"] != null) {
            Response.Redirect((string)ViewState["ReferrerUrl"]);
        }
    }

    protected void lb_logout_Click(object sender, EventArgs e)
    {
        // Signs out of forms authentication and abandons the session before redirecting, so the
        // logout page loads without the old session.
        System.Web.Security.FormsAuthentication.SignOut();
        Session.Abandon();
        Response.Redirect("~/Logout.aspx");
    }
}
