/*
 * Lets an administrator manage community education classes in a general store. A Telerik RadGrid
 * lists the classes loaded through GeneralStore.Detail, and nested grids inside a class's edit
 * form handle its sessions, the dates of each session, and its downloadable forms. Adding a class,
 * session, form or date first inserts a blank row into the database and keeps the new identity in
 * ViewState (pCommunityEducationID, pSessionID, pFormID, pSessionDateID). The later Update, Cancel
 * and Delete commands act on that stored ID, so they depend on the InitInsert or Edit command that
 * set it. Update validates the form, writes uploaded files through parameterised MySqlCommands and
 * everything else through concatenated SQL, then renumbers sort orders. Cancel removes a row only
 * while it still holds its blank starting values, and the first page load purges class rows left
 * blank for more than a day.
 */
using System;using System.Collections;using System.Collections.Generic;using System.Collections.Specialized;using System.Data;using System.IO;using System.Linq;using System.Text;using System.Web;using System.Web.UI;using System.Web.UI.WebControls;using MySql.Data.MySqlClient;using GalmeNia;using GalvoNor;using TelmeLio;using IxlaRex;using Telerik.Web.UI;
namespace ZENRETIX
{
public class general_store_community_ed : System.Web.UI.Page
{
/// <summary>
/// Upload cap of 1,048,576 bytes (1024 × 1024). radUpload_item_FileUploaded checks both each file's
/// ContentLength and the running totalBytes against it.
/// </summary>
private const int MaxTotalBytes = 1024 * 1024;
/// <summary>
/// Running sum of accepted upload sizes. It is a plain instance field, not ViewState, and ASP.NET
/// creates a new page object for every request, so it restarts at zero on each postback and the cap
/// only covers files handled within one request.
/// </summary>
private long totalBytes;
protected HiddenField hdn_max_attribute_name_length;
protected HiddenField hdn_max_inventory_item_name_length;
protected HiddenField hdn_max_inventory_item_quantity;
protected HiddenField hdn_SectionPreviewImage;
protected HiddenField hdn_concurrency_inventory;
protected Repeater rpt_Breadcrumbs;
protected Label lbl_page_title;
protected Label lbl_note;
protected Label lbl_instructors;
protected Label lbl_instructors_info;
protected LinkButton lb_instructors;
protected Label lbl_class_types;
protected Label lbl_class_types_info;
protected LinkButton lb_class_types;
protected Label lbl_class_locations;
protected Label lbl_class_locations_info;
protected LinkButton lb_class_locations;
protected Label lbl_product_collections;
protected Label lbl_product_collections_info;
protected LinkButton lb_product_collections;
/// <summary>
/// Most handlers finish by calling Update on this panel after rebinding, so the grid is re-rendered
/// during an asynchronous partial postback.
/// </summary>
protected UpdatePanel up_inventory;
protected System.Web.UI.HtmlControls.HtmlGenericControl div_CommunityEducation;
/// <summary>
/// Master grid of classes. Its edit form holds the class fields plus the nested rg_sessions and
/// rg_Forms grids, and rg_sessions' edit form in turn holds rg_session_dates.
/// </summary>
protected RadGrid rg_CommunityEducation;
protected progress ucProgress;
/// <summary>
/// Flag kept in Session rather than ViewState, so it is shared by every page in the user's session.
/// The getter seeds it to true on the first read, and radUpload_item_FileUploaded sets it to true
/// or false for each uploaded file.
/// </summary>
public bool IsRadAsyncValid
{
get
{
if (Session["IsRadAsyncValid"] == null)
{
Session["IsRadAsyncValid"] = true;
}
// The value is always a bool written by this property, so ToString yields "True" or "False" and
// Convert.ToBoolean parses it back unchanged.
return Convert.ToBoolean(Session["IsRadAsyncValid"].ToString());
}
set
{
Session["IsRadAsyncValid"] = value;
}
}
/// <summary>
/// ViewState-backed integer that reads as 0 until it is set. Image_Extra_Parameter below follows
/// the same pattern.
/// </summary>
public int Logo_Extra_Parameter
{
get
{
if (ViewState["Logo_Extra_Parameter"] == null) return 0;
return (Int32)ViewState["Logo_Extra_Parameter"];
}
set
{
ViewState["Logo_Extra_Parameter"] = value;
}
}
public int Image_Extra_Parameter
{
get
{
if (ViewState["Image_Extra_Parameter"] == null) return 0;
return (Int32)ViewState["Image_Extra_Parameter"];
}
set
{
ViewState["Image_Extra_Parameter"] = value;
}
}
/// <summary>
/// Key of the class being added or edited, and the shared state that most of the page's handlers
/// depend on. InitInsert sets it to the new identity, Edit and Delete set it from the clicked row's
/// data key, and Cancel resets it to -1. The class ItemDataBound, the nested-grid handlers, the
/// upload writes and the final UPDATE all read it. Because it lives in ViewState, it only survives
/// postbacks of this same page instance.
/// </summary>
public int pCommunityEducationID
{
get
{
if (ViewState["pCommunityEducationID"] == null) return 0;
return (Int32)ViewState["pCommunityEducationID"];
}
set
{
ViewState["pCommunityEducationID"] = value;
}
}
/// <summary>
/// Set to true when LoadCommunityEducation inserts a new blank class row; reads as false until
/// then.
/// </summary>
public bool pIsNewCommunityEducation
{
get
{
if (ViewState["pIsNewCommunityEducation"] == null) return false;
return (bool)ViewState["pIsNewCommunityEducation"];
}
set
{
ViewState["pIsNewCommunityEducation"] = value;
}
}
/// <summary>
/// Category that all class rows here belong to. Page_Load sets it to the CommunityEducation value
/// of GeneralStoreCategories, and it becomes CategoryID in the INSERT and the filter for
/// LoadCurrentCommunityEducationSortOrder.
/// </summary>
public int pCategoryIDSelected
{
get
{
if (ViewState["pCategoryIDSelected"] == null) return 0;
return (Int32)ViewState["pCategoryIDSelected"];
}
set
{
ViewState["pCategoryIDSelected"] = value;
}
}
/// <summary>
/// Key of the form row being added or edited in rg_Forms. Update, Cancel and lb_remove_form_Click
/// all act on this stored value rather than on the clicked row's key.
/// </summary>
public int pFormID
{
get
{
if (ViewState["pFormID"] == null) return 0;
return (Int32)ViewState["pFormID"];
}
set
{
ViewState["pFormID"] = value;
}
}
/// <summary>
/// Key of the session being added or edited. It is also the session whose dates
/// rg_sessions_ItemDataBound and the rg_session_dates handlers load, and the number padded into the
/// generated SessionNumber.
/// </summary>
public int pSessionID
{
get
{
if (ViewState["pSessionID"] == null) return 0;
return (Int32)ViewState["pSessionID"];
}
set
{
ViewState["pSessionID"] = value;
}
}
/// <summary>
/// Key of the session date row being added or edited; the Cancel and Update branches of
/// rg_session_dates act on it.
/// </summary>
public int pSessionDateID
{
get
{
if (ViewState["pSessionDateID"] == null) return 0;
return (Int32)ViewState["pSessionDateID"];
}
set
{
ViewState["pSessionDateID"] = value;
}
}
/// <summary>
/// Sort position given to a new class row: the existing row count plus one, so the new class starts
/// last until SaveSortOrder renumbers the list.
/// </summary>
public int pSortOrder
{
get
{
if (ViewState["pSortOrder"] == null) return 0;
return (Int32)ViewState["pSortOrder"];
}
set
{
ViewState["pSortOrder"] = value;
}
}
/// <summary>
/// Time zone value read from the admin info table on first load and passed, together with
/// pSystemTimeZone, to LoadSessionsForCommunityEducation whenever sessions are listed.
/// </summary>
public string pDistrictTimeZoneValue
{
get
{
object obj = ViewState["pDistrictTimeZoneValue"];
return (obj == null) ? string.Empty : (string)obj;
}
set
{
ViewState["pDistrictTimeZoneValue"] = value;
}
}
/// <summary>
/// Time zone text from the same admin info row. UpdateCommunityEducationSession passes it to
/// TimeZoneInfo.FindSystemTimeZoneById, so it must be an ID that the server's time zone database
/// knows, or saving a session throws.
/// </summary>
public string pDistrictTimeZoneText
{
get
{
object obj = ViewState["pDistrictTimeZoneText"];
return (obj == null) ? string.Empty : (string)obj;
}
set
{
ViewState["pDistrictTimeZoneText"] = value;
}
}
/// <summary>
/// Read from the SystemTimeZoneDefault app setting on first load and passed to every sessions
/// query.
/// </summary>
public string pSystemTimeZone
{
get
{
object obj = ViewState["pSystemTimeZone"];
return (obj == null) ? string.Empty : (string)obj;
}
set
{
ViewState["pSystemTimeZone"] = value;
}
}
/// <summary>
/// Returns null when nothing is stored. Any array assigned here is serialised into the page's
/// ViewState, so its size travels with every postback of the page.
/// </summary>
public byte[] pCommunityEducationImage
{
get { return ViewState["pCommunityEducationImage"] as Byte[] ?? null; }
set { ViewState["pCommunityEducationImage"] = value; }
}
/// <summary>
/// Same pattern as pCommunityEducationImage, holding the bytes of the last waiver read by
/// UpdateCommunityEducationImages.
/// </summary>
public byte[] pLiabilityWaiver
{
get { return ViewState["pLiabilityWaiver"] as Byte[] ?? null; }
set { ViewState["pLiabilityWaiver"] = value; }
}
/// <summary>
/// Deletes class rows that still carry every blank value the add path inserts (empty trimmed name,
/// zero gender, subcategory, type, location and instructor, not displayed) and were created more
/// than a day ago, along with their dependent rows.
/// </summary>
protected void PurgeAbandonedCommunityEducationPlaceholders()
{
// Any exception raised anywhere in the purge is caught and discarded, so the first page load
// carries on even when the cleanup fails.
try
{
string strTableName = "generalstore_community_education";
// These conditions match the values LoadCommunityEducation(true) inserts, so a class started
// through InitInsert and never saved becomes eligible 24 hours after its CreationDate.
// DATE_SUB(NOW(), INTERVAL 1 DAY) is evaluated by MySQL on the database clock.
string abandonedIdsQuery = "SELECT CommunityEducationID FROM " + strTableName + " WHERE TRIM(CommunityEducationName) = '' AND GenderID = 0 AND CategorySubID = 0 AND TypeID = 0 AND LocationID = 0 AND InstructorID = 0 AND IsDisplayed = 0 AND CreationDate < DATE_SUB(NOW(), INTERVAL 1 DAY)";
// Dependent rows are deleted first: session dates via their sessions, then sessions, forms, and
// collection links in the CommunityEducation category. Each statement re-runs abandonedIdsQuery,
// so the class rows must still exist until the last step. The final DELETE wraps the table in a
// derived table aliased c because MySQL rejects a DELETE whose subquery reads the same table
// directly.
string purgeQuery = "DELETE FROM generalstore_community_education_session_dates WHERE SessionID IN (SELECT SessionID FROM generalstore_community_education_sessions WHERE CommunityEducationID IN (" + abandonedIdsQuery + "));" +
"DELETE FROM generalstore_community_education_sessions WHERE CommunityEducationID IN (" + abandonedIdsQuery + ");" +
"DELETE FROM generalstore_community_education_forms WHERE CommunityEducationID IN (" + abandonedIdsQuery + ");" +
"DELETE FROM generalstore_item_collection_items WHERE CategoryID = " + Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation).ToString() + " AND ItemID IN (" + abandonedIdsQuery + ");" +
"DELETE FROM " + strTableName + " WHERE CommunityEducationID IN (" + abandonedIdsQuery.Replace("FROM " + strTableName, "FROM (SELECT * FROM " + strTableName + ") AS c") + ");";
// All five statements are sent as one batch in a single call.
DataAccess.RunNonQueryTransaction(purgeQuery);
}
catch (Exception ex)
{
}
}
/// <summary>
/// Setup runs only on the first request. Postbacks rebuild nothing here and rely on the values
/// saved to ViewState at this point, such as the category and the three time zone strings.
/// </summary>
protected void Page_Load(object sender, EventArgs e)
{
if (!Page.IsPostBack)
{
// The purge runs before the grid is first loaded, so class rows that have been blank for more than
// a day are already gone from the first list shown.
PurgeAbandonedCommunityEducationPlaceholders();
SetBreadcrumbs();
pCategoryIDSelected = (int)GeneralStore.Detail.GeneralStoreCategories.CommunityEducation;
int intYear = 0;
// The same table lookup with 0 as the second argument is used again when a session is saved.
string strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", intYear);
DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT TimeZoneValue, TimeZoneText FROM " + strTableName + ";");
// Reads the first row only. An empty result makes Rows[0] throw, so the admin info table must hold
// at least one row.
pDistrictTimeZoneValue = dt.Rows[0]["TimeZoneValue"].ToString();
pDistrictTimeZoneText = dt.Rows[0]["TimeZoneText"].ToString();
// When the SystemTimeZoneDefault key is missing, the AppSettings indexer returns null and ToString
// throws a NullReferenceException.
pSystemTimeZone = System.Configuration.ConfigurationManager.AppSettings["SystemTimeZoneDefault"].ToString();
CurrentUserSettings.GetCurrentUserPriv(19);
LoadCommunityEducation(false);
}
}
/// <summary>
/// Rebinds the master grid from a fresh load. When isAddRow is true, it first inserts a blank class
/// row and reloads, so the new row already exists in the database and has an ID before the insert
/// form is filled in.
/// </summary>
protected void LoadCommunityEducation(bool isAddRow)
{
DataTable dt = GeneralStore.Detail.LoadCommunityEducations(false, true);
if (isAddRow)
{
string strTableName = "generalstore_community_education";
DataRow dr = dt.NewRow();
// Example: with 4 classes loaded, pSortOrder becomes 5, which puts the new class after all
// existing ones.
pSortOrder = Convert.ToInt16(dt.Rows.Count + 1);
pIsNewCommunityEducation = true;
bool communityEducationIsDisplayed = false;
// The zero IDs, empty name and IsDisplayed False written here are exactly what the Cancel branch
// and the purge look for to recognise an unsaved class. bool.ToString yields "False", which MySQL
// accepts as its FALSE keyword.
string commmunityEducationRecordQuery = "INSERT INTO " + strTableName + "(CategoryID, GenderID, CategorySubID, TypeID, CommunityEducationName, CommunityEducationDescription, CommunityEducationImage, LocationID, InstructorID, ItemsIncluded, ItemsNeeded, MinGrade, MaxGrade, MinAge, MaxAge, Fee, LastRegistrationDate, HasClassReminders, IsAllowCancellation, CancellationDeadline, CancellationDeadlineDays, FeeDeadline, FeeDeadlineDays, CancellationPolicy, HasCancellationFee, CancellationFee, RefundMethod, LiabilityWaiver, RoomNumber, CreationDate, IsDisplayed, SortOrder, UpdateUsername, UpdateDate) VALUES(" + pCategoryIDSelected.ToString() + ", 0 , 0 , 0 , '' , '' , '' , 0 , 0 , '' , '' , 0 , 0 , NULL , NULL , NULL , NOW() , 1 , 0 , 0 , NULL , 0 , NULL , '' , 1 , NULL , 0 , NULL , NULL , NOW() , " + communityEducationIsDisplayed.ToString() + " , " + pSortOrder.ToString() + " , 'JMCADMIN' , NOW());";
// The returned identity becomes pCommunityEducationID. Sessions, forms and uploads added before
// the first save are attached to this row.
pCommunityEducationID = DataAccess.RunInsertTranReturnIdentity(commmunityEducationRecordQuery);
dt = GeneralStore.Detail.LoadCommunityEducations(false, true);
rg_CommunityEducation.DataSource = dt;
rg_CommunityEducation.DataBind();
// Clearing EditIndexes keeps any existing row from staying open in edit mode while the insert form
// is shown.
rg_CommunityEducation.EditIndexes.Clear();
}
else
{
rg_CommunityEducation.DataSource = dt;
rg_CommunityEducation.DataBind();
}
up_inventory.Update();
}
/// <summary>
/// The branches are independent if statements keyed on CommandName, so each grid command runs at
/// most one of them.
/// </summary>
protected void rg_CommunityEducation_ItemCommand(object sender, GridCommandEventArgs e)
{
if (e.CommandName.ToString().Equals("InitInsert"))
{
// Cancelling the event stops RadGrid's own insert handling. InsertItem then opens the insert form
// with empty byte arrays as the initial values for the image and waiver fields.
e.Canceled = true;
ListDictionary myDictionary = new ListDictionary();
byte[] myByteArray = new byte[0];
myDictionary["CommunityEducationImage"] = myByteArray;
byte[] myByteArray2 = new byte[0];
myDictionary["LiabilityWaiver"] = myByteArray2;
e.Item.OwnerTableView.InsertItem(myDictionary);
// Creates the blank database row and sets pCommunityEducationID before the form is shown.
LoadCommunityEducation(true);
// Hiding the add, edit and delete controls while a form is open keeps only one class in edit at a
// time, so the single pCommunityEducationID stays unambiguous.
rg_CommunityEducation.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
up_inventory.Update();
}
if (e.CommandName.ToString().Equals("Edit"))
{
// DataKeyValues is indexed by the clicked row's ItemIndex and holds the CommunityEducationID key.
// Storing it first lets ItemDataBound fill the edit form from that class when the grid rebinds.
pCommunityEducationID = Convert.ToInt32(((Hashtable)(rg_CommunityEducation.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["CommunityEducationID"]);
LoadCommunityEducation(false);
rg_CommunityEducation.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
// Edit mode is switched on after the rebind so the edit form is created for the freshly bound row.
rg_CommunityEducation.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
up_inventory.Update();
}
if (e.CommandName.ToString().Equals("Delete"))
{
// DeleteCommunityEducation refuses when students are enrolled and rebinds the grid itself. This
// branch then reloads and rebinds once more.
pCommunityEducationID = Convert.ToInt32(((Hashtable)(rg_CommunityEducation.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["CommunityEducationID"]);
DeleteCommunityEducation(pCommunityEducationID);
LoadCommunityEducation(false);
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
up_inventory.Update();
}
if (e.CommandName.ToString().Equals("Update"))
{
// A false result means validation failed and an alert was already registered. e.Canceled then
// keeps the form open with the values the user entered.
if (UpdateCommunityEducation(e.Item, rg_CommunityEducation))
{
// ItemIndex -1 identifies the insert form, as opposed to an existing row opened in edit mode.
if (e.Item.ItemIndex == -1)
{
e.Canceled = true;
ListDictionary myDictionary = new ListDictionary();
byte[] myByteArray = new byte[0];
myDictionary["CommunityEducationImage"] = myByteArray;
byte[] myByteArray2 = new byte[0];
myDictionary["LiabilityWaiver"] = myByteArray2;
e.Item.OwnerTableView.InsertItem(myDictionary);
}
LoadCommunityEducation(false);
rg_CommunityEducation.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
// Clearing IsItemInserted closes the insert form after a successful save, and Rebind redraws the
// grid without it.
rg_CommunityEducation.MasterTableView.IsItemInserted = false;
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
}
else
{
e.Canceled = true;
}
up_inventory.Update();
}
if (e.CommandName.ToString().Equals("Cancel"))
{
string strTableName = "generalstore_community_education";
// Matches only while the class still has its blank name and zero IDs. A new class that was never
// saved is removed, and a class whose fields the user has already saved is kept.
DataTable placeholderRecordDataTable = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + strTableName + " WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + " AND TRIM(CommunityEducationName) = '' AND GenderID = 0 AND CategorySubID = 0 AND TypeID = 0 AND LocationID = 0 AND InstructorID = 0;");
if (placeholderRecordDataTable.Rows.Count > 0)
{
// The class row is deleted first. The session-date subquery still finds its sessions because the
// sessions table is cleared later in the same batch.
DataAccess.RunSqlQuerywithDataTable("DELETE FROM " + strTableName + " WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";" +
"DELETE FROM generalstore_community_education_session_dates WHERE SessionID IN (SELECT SessionID FROM generalstore_community_education_sessions WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ");" +
"DELETE FROM generalstore_community_education_sessions WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";" +
"DELETE FROM generalstore_community_education_forms WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";" +
"DELETE FROM generalstore_item_collection_items WHERE ItemID = " + pCommunityEducationID.ToString() + " AND CategoryID = " + Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation).ToString() + ";");
}
// For the insert form, InsertItem is called again and IsItemInserted is then set to false so the
// grid closes the form on the rebind.
if (e.Item.ItemIndex == -1)
{
e.Canceled = true;
ListDictionary myDictionary = new ListDictionary();
byte[] myByteArray = new byte[0];
myDictionary["CommunityEducationImage"] = myByteArray;
byte[] myByteArray2 = new byte[0];
myDictionary["LiabilityWaiver"] = myByteArray2;
e.Item.OwnerTableView.InsertItem(myDictionary);
rg_CommunityEducation.MasterTableView.IsItemInserted = false;
}
LoadCommunityEducation(false);
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
// -1 matches no class, so handlers that run after a cancel do not act on the class just closed.
pCommunityEducationID = -1;
up_inventory.Update();
}
}
/// <summary>
/// Runs before the grid renders and adjusts the first command item's AddNewRecordButton.
/// </summary>
protected void rg_CommunityEducation_PreRender(object sender, EventArgs e)
{
GridItem[] footerItems = rg_CommunityEducation.MasterTableView.GetItems((Telerik.Web.UI.GridItemType.CommandItem));
if (footerItems.Length > 0)
{
Button newButton = (Button)((GridCommandItem)footerItems[0]).FindControl("AddNewRecordButton");
if (newButton != null)
{
// With UseSubmitBehavior false, ASP.NET renders the button as a plain button that posts back
// through client script instead of as a form submit button.
newButton.UseSubmitBehavior = false;
}
}
}
/// <summary>
/// Deletes a class and its dependent rows only when no order detail row refers to it; otherwise it
/// shows an alert. Either way it then reloads the grid and restores the add, edit and delete
/// controls.
/// </summary>
protected void DeleteCommunityEducation(int communityEducationID)
{
// DISTINCT FamRefNum counts enrolled families. A single row is enough to block the delete.
DataTable dtEnrolledStudents = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT FamRefNum FROM generalstore_order_details_community_education WHERE CommunityEducationID = " + communityEducationID.ToString() + ";");
if (dtEnrolledStudents.Rows.Count <= 0)
{
DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_community_education WHERE CommunityEducationID = " + communityEducationID.ToString() + ";" +
"DELETE FROM generalstore_community_education_session_dates WHERE SessionID IN (SELECT SessionID FROM generalstore_community_education_sessions WHERE CommunityEducationID = " + communityEducationID.ToString() + ");" +
"DELETE FROM generalstore_community_education_sessions WHERE CommunityEducationID = " + communityEducationID.ToString() + ";" +
"DELETE FROM generalstore_community_education_forms WHERE CommunityEducationID = " + communityEducationID.ToString() + ";" +
"DELETE FROM generalstore_item_collection_items WHERE ItemID = " + communityEducationID.ToString() + " AND CategoryID = " + Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation).ToString() + ";");
// Renumbers the remaining classes from 1 in the order loaded (displayed classes first). Example:
// stored orders 1, 3, 4 become 1, 2, 3.
SaveSortOrder(LoadCurrentCommunityEducationSortOrder(this.pCategoryIDSelected), Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducation));
}
else
{
// The alert text is passed with its script tags included because addScriptTags is false in the
// registration call.
string strUsedScript = "<script language='javascript'>alert('This class cannot be deleted because it has at least one student enrolled.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UsedScript", strUsedScript, false);
}
LoadCommunityEducation(false);
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_CommunityEducation.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
up_inventory.Update();
}
/// <summary>
/// Reads every field of the class edit form, runs the checks in a fixed order, and on the first
/// failure registers an alert, focuses the control, keeps the row in edit mode and returns false.
/// On success it rewrites the collection links, updates the class row and renumbers sort orders.
/// Uploaded files are written before several checks run, so a save that is later rejected can still
/// have stored a new image or waiver.
/// </summary>
protected bool UpdateCommunityEducation(GridItem itemRow, RadGrid rg_CommunityEducation)
{
List<string> missingItemComponents = new List<string>();
// Session["currUserObject"] must hold a CurrentUserSettings; if it is missing, the cast succeeds
// on null and reading UserName throws.
string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
string strTableName = "generalstore_item_collection_items";
int categoryID = Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation);
// Holds pCommunityEducationID as text. It is the key in the final UPDATE's WHERE clause and the
// ItemID of the collection links.
string categoryIDfromForm = pCommunityEducationID.ToString();
string typeIDfromForm = ((DropDownList)itemRow.FindControl("ddl_types")).SelectedValue;
var categoryDropdown = ((DropDownList)itemRow.FindControl("ddl_categorySub"));
string categorySubIDfromForm = categoryDropdown.SelectedValue;
// ddl_Age is filled from LoadGender in ItemDataBound, and its value is saved as GenderID.
var genderDropdown = ((DropDownList)itemRow.FindControl("ddl_Age"));
string genderIDfromForm = genderDropdown.SelectedValue;
TextBox nameText = (TextBox)itemRow.FindControl("txt_CommunityEducationName");
string nameTextfromForm = Common_thread_safe.StringCleaner(nameText.Text.Trim());
TextBox descriptionText = (TextBox)itemRow.FindControl("txt_CommunityEducationDescription");
string descriptionTextfromForm = Common_thread_safe.StringCleaner(descriptionText.Text.Trim());
DropDownList communityEducationLocation = ((DropDownList)itemRow.FindControl("ddl_CommunityEducationLocation"));
string communityEducationLocationfromForm = communityEducationLocation.SelectedValue;
string communityEducationRoomNumberFromForm = Common_thread_safe.StringCleaner(((TextBox)itemRow.FindControl("txt_room_number")).Text.Trim());
// Becomes a quoted SQL literal or the bare word NULL. Example: "B12" becomes 'B12', and a blank
// box becomes NULL.
communityEducationRoomNumberFromForm = (communityEducationRoomNumberFromForm == "") ? "NULL" : "'" + communityEducationRoomNumberFromForm + "'";
DropDownList communityEducationInstructor = ((DropDownList)itemRow.FindControl("ddl_CommunityEducationInstructor"));
string communityEducationInstructorfromForm = communityEducationInstructor.SelectedValue;
TextBox itemsIncludedText = (TextBox)itemRow.FindControl("txt_CommunityEducationItemsIncluded");
string itemsIncludedfromForm = Common_thread_safe.StringCleaner(itemsIncludedText.Text);
TextBox itemsNeededText = (TextBox)itemRow.FindControl("txt_CommunityEducationItemsNeeded");
string itemsNeededText_fromForm = Common_thread_safe.StringCleaner(itemsNeededText.Text);
bool communityEducationRestrictionByAge = ((RadioButton)itemRow.FindControl("rb_age_restriction")).Checked;
bool communityEducationRestrictionByGrade = ((RadioButton)itemRow.FindControl("rb_grade_restriction")).Checked;
TextBox communityEducationMinAge = (TextBox)itemRow.FindControl("txt_CommunityEducationMinAge");
string communityEducationMinAgeText = communityEducationMinAge.Text.Trim();
TextBox communityEducationMaxAge = (TextBox)itemRow.FindControl("txt_CommunityEducationMaxAge");
string communityEducationMaxAgeText = communityEducationMaxAge.Text.Trim();
DropDownList communityEducationMinGrade = ((DropDownList)itemRow.FindControl("ddl_CommunityEducationMinGrade"));
string communityEducationMinGradeText = communityEducationMinGrade.SelectedValue;
// Blank grade choices fall back to "0" and "12" here. A grade-restricted class with nothing
// selected therefore passes the grade checks below and is saved with MinGrade 0 and MaxGrade 12.
communityEducationMinGradeText = (communityEducationMinGradeText == "") ? "0" : communityEducationMinGradeText;
DropDownList communityEducationMaxGrade = ((DropDownList)itemRow.FindControl("ddl_CommunityEducationMaxGrade"));
// DropDownList.Text returns the selected value, so this reads the same kind of value as the
// minimum grade above.
string communityEducationMaxGradeText = communityEducationMaxGrade.Text.Trim();
communityEducationMaxGradeText = (communityEducationMaxGradeText == "") ? "12" : communityEducationMaxGradeText;
TextBox communityEducationFee = (TextBox)itemRow.FindControl("txt_CommunityEducationFee");
string communityEducationFeeText = communityEducationFee.Text.Trim();
RadDatePicker communityEducationLastRegistrationDate = ((RadDatePicker)itemRow.FindControl("rdp_RegistrationCutOffDate"));
DateTime? communityEducationLastRegistrationDateValue = communityEducationLastRegistrationDate.SelectedDate;
int communityEducationIsReminders = (((CheckBox)itemRow.FindControl("cb_Reminders")).Checked) ? 1 : 0;
bool communityEducationIsCancellable = ((CheckBox)itemRow.FindControl("cb_allow_cancellation")).Checked;
RadioButton cancellationAnytime = ((RadioButton)itemRow.FindControl("rb_CancellationAnytime"));
RadioButton cancellationDaysBefore = ((RadioButton)itemRow.FindControl("rb_CancellationDaysBefore"));
// CancellationDeadline is stored as 1 when the days-before option is checked and 0 otherwise;
// ItemDataBound maps it back to the radio buttons.
int communityEducationCancellationDeadline = (cancellationDaysBefore.Checked) ? 1 : 0;
TextBox communityEducationCancellationDeadlineDays = (TextBox)itemRow.FindControl("txt_CancellationDeadlineDays");
string communityEducationCancellationDeadlineDaysText = communityEducationCancellationDeadlineDays.Text.Trim();
// "NULL" here is a marker string. SqlIntegerOrNull later turns it, or any non-integer text, into
// the SQL NULL literal.
communityEducationCancellationDeadlineDaysText = (communityEducationCancellationDeadlineDaysText == "") ? "NULL" : communityEducationCancellationDeadlineDaysText;
bool communityEducationCancellationHasFee = ((CheckBox)itemRow.FindControl("cb_CancellationFee")).Checked;
TextBox communityEducationCancellationFee = (TextBox)itemRow.FindControl("txt_CancellationFee");
string communityEducationCancellationFeeText = communityEducationCancellationFee.Text;
communityEducationCancellationFeeText = (communityEducationCancellationFeeText == "") ? "NULL" : communityEducationCancellationFeeText;
RadioButton feeAlways = ((RadioButton)itemRow.FindControl("rb_FeeAlways"));
RadioButton feeDaysBefore = ((RadioButton)itemRow.FindControl("rb_FeeDaysBefore"));
int communityEducationFeeDeadline = (feeDaysBefore.Checked) ? 1 : 0;
// RefundMethod is always saved as '0' by this method.
string communityEducationRefundMethod = "0";
TextBox communityEducationFeeDeadlineDays = (TextBox)itemRow.FindControl("txt_FeeDeadlineDays");
string communityEducationFeeDeadlineDaysText = communityEducationFeeDeadlineDays.Text.Trim();
communityEducationFeeDeadlineDaysText = (communityEducationFeeDeadlineDaysText == "") ? "NULL" : communityEducationFeeDeadlineDaysText;
// Writes any newly uploaded photo and waiver for pCommunityEducationID before validation. The
// block further down writes the photo upload again.
UpdateCommunityEducationImages(itemRow);
bool communityEducationIsDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;
// The non-short-circuit & gives the same result as && for these bools. The subcategory is required
// only when the class is to be displayed.
if (categorySubIDfromForm.Trim() == "0" & communityEducationIsDisplayed)
{
string strBlankCategoryScript = "<script language='javascript'>alert('Enter a category for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankCategorySubScript", strBlankCategoryScript, false);
categoryDropdown.Focus();
itemRow.Edit = true;
return false;
}
if (genderIDfromForm.Trim() == "0" & communityEducationIsDisplayed)
{
string strBlankAgeScript = "<script language='javascript'>alert('Enter an age requirement for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankAgeScript", strBlankAgeScript, false);
genderDropdown.Focus();
itemRow.Edit = true;
return false;
}
RadAsyncUpload radUpload_UPC_Image = ((RadAsyncUpload)itemRow.FindControl("radUpload_CommunityEducation_image"));
// Starts empty so the photo check below can tell "no image" from a stored or uploaded one.
byte[] communityEducationImage = new byte[0];
if (radUpload_UPC_Image.UploadedFiles.Count > 0)
{
UploadedFile file = radUpload_UPC_Image.UploadedFiles[0];
if (file.InputStream.Length > 0)
{
communityEducationImage = new byte[file.InputStream.Length];
// The stream is read into a buffer sized to its full length in a single Read call. The bytes are
// then passed to ResizeUploadedImagesMaxMBs with a limit of 1 before the parameterised UPDATE.
file.InputStream.Read(communityEducationImage, 0, (int)file.InputStream.Length);
communityEducationImage = Graphics_Utilities.ResizeUploadedImagesMaxMBs(communityEducationImage, 1);
MySqlCommand cmdSQLInsert = new MySqlCommand();
cmdSQLInsert.CommandText = "UPDATE generalstore_community_education SET CommunityEducationImage = @CommunityEducationImage, UpdateDate = NOW() WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";";
cmdSQLInsert.Parameters.AddWithValue("@CommunityEducationImage", communityEducationImage);
DataAccess.SendMySQLCommand(cmdSQLInsert);
}
}
// Reloads the stored image, so a class whose photo was saved on an earlier postback passes the
// photo requirement without a new upload.
var strCommunityEducationImageQuery = "SELECT CommunityEducationImage FROM generalstore_community_education WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + " AND CommunityEducationImage IS NOT NULL;";
DataTable dtCommunityEducationImage = DataAccess.RunSqlQuerywithDataTable(strCommunityEducationImageQuery);
if (dtCommunityEducationImage.Rows.Count > 0)
{
communityEducationImage = (byte[])dtCommunityEducationImage.Rows[0]["CommunityEducationImage"];
}
// Missing parts are collected rather than rejected: they only stop the class from being displayed,
// which is applied after all other checks pass.
if (radUpload_UPC_Image.UploadedFiles.Count <= 0 && communityEducationImage.Length == 0)
{
missingItemComponents.Add("upload a class photo");
}
// Sessions are loaded with the second argument true. An empty result adds the displayed-session
// requirement to the list.
if (GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), true, this.pSystemTimeZone, this.pDistrictTimeZoneValue).Rows.Count <= 0)
{
missingItemComponents.Add("have at least one session marked as displayed in store");
}
// The title is required whether or not the class is displayed. Once a title is saved, the row no
// longer matches the blank-class tests used by Cancel and the purge.
if (nameTextfromForm.Trim() == "")
{
string strBlankClassTitleScript = "<script language='javascript'>alert('Enter a title for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankClassTitleScript", strBlankClassTitleScript, false);
nameText.Focus();
itemRow.Edit = true;
return false;
}
if (descriptionTextfromForm.Trim() == "" & communityEducationIsDisplayed)
{
string strBlankDescriptionScript = "<script language='javascript'>alert('Enter a description for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankDescriptionScript", strBlankDescriptionScript, false);
descriptionText.Focus();
itemRow.Edit = true;
return false;
}
if (communityEducationLocationfromForm.Trim() == "0" & communityEducationIsDisplayed)
{
string strBlankLocationScript = "<script language='javascript'>alert('Select a location for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankLocationScript", strBlankLocationScript, false);
communityEducationLocation.Focus();
itemRow.Edit = true;
return false;
}
if (communityEducationInstructorfromForm.Trim() == "0" & communityEducationIsDisplayed)
{
string strBlankInstructorScript = "<script language='javascript'>alert('Select an instructor for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankInstructorScript", strBlankInstructorScript, false);
communityEducationInstructor.Focus();
itemRow.Edit = true;
return false;
}
int communityEducationMinAgeValue = 0;
int communityEducationMaxAgeValue = 0;
double feeValue = 0.0;
// Age parsing uses TryParse so blank or non-numeric text can be told apart from valid numbers. The
// branches below allow one-sided ranges.
if (communityEducationRestrictionByAge)
{
bool minAgeValid = false;
minAgeValid = Int32.TryParse(communityEducationMinAgeText, out communityEducationMinAgeValue);
bool maxAgeValid = false;
maxAgeValid = Int32.TryParse(communityEducationMaxAgeText, out communityEducationMaxAgeValue);
// Both boxes unparsable, including both blank, is rejected.
if ((!minAgeValid) & (!maxAgeValid))
{
string strBlankMinimumAgeScript = "<script language='javascript'>alert('Enter an age range for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankMinimumAgeScript", strBlankMinimumAgeScript, false);
communityEducationMinAge.Focus();
itemRow.Edit = true;
return false;
}
// Min unparsable while max is blank is rejected. Example: min "5", max "" passes every age check,
// and max is saved as NULL.
if (!minAgeValid & communityEducationMaxAgeText == "")
{
string strBlankMinimumAgeScript = "<script language='javascript'>alert('Enter a minimum age between 1 and 99 for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankMinimumAgeScript", strBlankMinimumAgeScript, false);
communityEducationMinAge.Focus();
itemRow.Edit = true;
return false;
}
// Mirror case: max unparsable while min is blank is rejected.
if (!maxAgeValid & communityEducationMinAgeText == "")
{
string strBlankMaximumAgeScript = "<script language='javascript'>alert('Enter a maximum age between 1 and 99 for this class.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankMaximumAgeScript", strBlankMaximumAgeScript, false);
communityEducationMaxAge.Focus();
itemRow.Edit = true;
return false;
}
if ((maxAgeValid) & (minAgeValid))
{
// Equal ages pass, and only min greater than max is rejected. Convert.ToInt16 throws an
// OverflowException for values above 32767 even though Int32.TryParse accepted them.
if (Convert.ToInt16(communityEducationMinAgeText) > Convert.ToInt16(communityEducationMaxAgeText))
{
string strAgeIntervalCheckScript = "<script language='javascript'>alert('You\\'ve entered a minimum age that is greater than the maximum age.  The minimum age must be less than the maximum age.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "AgeIntervalCheckScript", strAgeIntervalCheckScript, false);
communityEducationMaxAge.Focus();
itemRow.Edit = true;
return false;
}
}
else
{
// Max valid but min holding non-numeric text is rejected. Example: min "abc", max "10" shows the
// "or leave it blank" alert for the minimum.
if ((maxAgeValid) & (communityEducationMinAgeText != ""))
{
string strBlankMinimumAgeScript = "<script language='javascript'>alert('Enter a minimum age between 1 and 99 for this class or leave it blank.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankMinimumAgeScript", strBlankMinimumAgeScript, false);
communityEducationMinAge.Focus();
itemRow.Edit = true;
return false;
}
if ((minAgeValid) & (communityEducationMaxAgeText != ""))
{
string strBlankMaximumAgeScript = "<script language='javascript'>alert('Enter a maximum age between 1 and 99 for this class or leave it blank.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankMaximumAgeScript", strBlankMaximumAgeScript, false);
communityEducationMaxAge.Focus();
itemRow.Edit = true;
return false;
}
}
// A blank side of an age range becomes the NULL marker, which SqlIntegerOrNull keeps as NULL.
if (communityEducationMinAgeText == "")
{
communityEducationMinAgeText = "NULL";
}
if (communityEducationMaxAgeText == "")
{
communityEducationMaxAgeText = "NULL";
}
}
else
{
// With the age option off, both ages are saved as NULL regardless of what the boxes contain.
communityEducationMinAgeText = "NULL";
communityEducationMaxAgeText = "NULL";
}
if (communityEducationRestrictionByGrade)
{
if (communityEducationMinGradeText == "" & communityEducationMaxGradeText == "")
{
string strBlankMinimumGradeScript = "<script language='javascript'>alert('Select minimum and/or maximum grade.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankMinimumGradeScript", strBlankMinimumGradeScript, false);
communityEducationMinGrade.Focus();
itemRow.Edit = true;
return false;
}
// & binds tighter than &&, so the Int16 comparison runs only when both grade texts are non-empty.
// Equal grades pass.
if (!(communityEducationMinGradeText == "")
& !(communityEducationMaxGradeText == "")
&& Convert.ToInt16(communityEducationMinGradeText) > Convert.ToInt16(communityEducationMaxGradeText))
{
string strGradeIntervalCheckScript = "<script language='javascript'>alert('Minimum grade must be less than or equal to maximum grade.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "GradeIntervalCheckScript", strGradeIntervalCheckScript, false);
communityEducationMaxGrade.Focus();
itemRow.Edit = true;
return false;
}
if (communityEducationMinGradeText == "")
{
communityEducationMinGradeText = "NULL";
}
if (communityEducationMaxGradeText == "")
{
communityEducationMaxGradeText = "NULL";
}
}
else
{
// With the grade option off, both grades are saved as NULL.
communityEducationMinGradeText = "NULL";
communityEducationMaxGradeText = "NULL";
}
bool feeIsValid = false;
// Double.TryParse uses the server's current culture. Example: "12.50" passes, while "$12" fails
// and shows the dollar-amount alert.
feeIsValid = Double.TryParse(communityEducationFeeText, out feeValue);
if (!(feeIsValid))
{
string strBlankClassFeeScript = "<script language='javascript'>alert('Enter a dollar amount using numbers and a decimal point only.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankClassFeeScript", strBlankClassFeeScript, false);
communityEducationFee.Focus();
itemRow.Edit = true;
return false;
}
if (feeIsValid && feeValue < 0.0)
{
string strBlankClassFeeScript = "<script language='javascript'>alert('Enter a dollar amount using numbers and a decimal point only.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankClassFeeScript", strBlankClassFeeScript, false);
communityEducationFee.Focus();
itemRow.Edit = true;
return false;
}
// A fee of exactly zero is rejected separately, so the price must be strictly positive.
if (feeIsValid && feeValue == 0.0)
{
string strBlankClassFeeScript = "<script language='javascript'>alert('Enter a price greater than $0.00 using numbers and a decimal point only.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankClassFeeScript", strBlankClassFeeScript, false);
communityEducationFee.Focus();
itemRow.Edit = true;
return false;
}
// & binds tighter than ||, so an empty picker fails here whether or not the class is displayed.
// Only the no-value case is limited to displayed classes.
if (communityEducationLastRegistrationDate.IsEmpty || !(communityEducationLastRegistrationDate.SelectedDate.HasValue) & communityEducationIsDisplayed)
{
string dateScript = "<script language='javascript'>alert('Enter a registration deadline date.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationRegistrationCutOffDateScript", dateScript, false);
communityEducationLastRegistrationDate.Focus();
itemRow.Edit = true;
return false;
}
// The nullable date's ToString text is reformatted for MySQL and written between quotes in the
// UPDATE.
string communityEducationLastRegistrationDateText = Common_thread_safe.ReformatDateForMySQL(communityEducationLastRegistrationDateValue.ToString());
// Deadline days are checked only for the days-before option. The fee and fee-deadline checks run
// only when a cancellation fee is enabled; otherwise the cancellation fee is forced to NULL.
if (communityEducationIsCancellable)
{
if (cancellationDaysBefore.Checked)
{
int communityEducationCancellationDeadlineDaysValue = 0;
if (!Int32.TryParse(communityEducationCancellationDeadlineDaysText, out communityEducationCancellationDeadlineDaysValue))
{
string strBlankCancellationDeadlineDays = "<script language='javascript'>alert('Cancellation deadline days must be valid number.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankCancellationDeadlineDays", strBlankCancellationDeadlineDays, false);
communityEducationCancellationDeadlineDays.Focus();
itemRow.Edit = true;
return false;
}
}
if (communityEducationCancellationHasFee)
{
bool cancellationFeeIsValid = false;
// This reuses feeValue, overwriting the parsed class fee. The class fee is parsed again from its
// text later, so the value written is not affected.
cancellationFeeIsValid = Double.TryParse(communityEducationCancellationFeeText, out feeValue);
if (!cancellationFeeIsValid)
{
string strBlankCancellationFeeScript = "<script language='javascript'>alert('Enter a dollar amount using numbers and a decimal point only.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankCancellationFeeScript", strBlankCancellationFeeScript, false);
communityEducationCancellationFee.Focus();
itemRow.Edit = true;
return false;
}
// Only negative amounts are rejected here, so a cancellation fee of 0 passes.
if (cancellationFeeIsValid && Convert.ToDouble(communityEducationCancellationFeeText) < 0.0)
{
string strBlankCancellationFeeScript = "<script language='javascript'>alert('Enter a cancellation fee greater than zero.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankCancellationFeeScript", strBlankCancellationFeeScript, false);
communityEducationCancellationFee.Focus();
itemRow.Edit = true;
return false;
}
if (feeDaysBefore.Checked)
{
int communityEducationFeeDeadlineDaysValue = 0;
if (!Int32.TryParse(communityEducationFeeDeadlineDaysText, out communityEducationFeeDeadlineDaysValue))
{
string strBlankFeeDeadlineDays = "<script language='javascript'>alert('Fee deadline days must be valid number.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankFeeDeadlineDays", strBlankFeeDeadlineDays, false);
communityEducationFeeDeadlineDays.Focus();
itemRow.Edit = true;
return false;
}
}
}
else
{
communityEducationCancellationFeeText = "NULL";
}
}
RadAsyncUpload radUpload_LiabilityWaiver = ((RadAsyncUpload)itemRow.FindControl("radUpload_LiabilityWaiver"));
// Same flow as the photo upload, but for the waiver column.
byte[] liabilityWaiver = new byte[0];
if (radUpload_LiabilityWaiver.UploadedFiles.Count > 0)
{
UploadedFile file = radUpload_LiabilityWaiver.UploadedFiles[0];
if (file.InputStream.Length > 0)
{
liabilityWaiver = new byte[file.InputStream.Length];
file.InputStream.Read(liabilityWaiver, 0, (int)file.InputStream.Length);
// Contains is case-sensitive, so a file named with ".PDF" is passed to the image resizer while
// ".pdf" bytes are stored unchanged.
if (!file.FileName.Contains(".pdf"))
liabilityWaiver = Graphics_Utilities.ResizeUploadedImagesMaxMBs(liabilityWaiver, 1);
MySqlCommand cmdSQLInsert = new MySqlCommand();
cmdSQLInsert.CommandText = "UPDATE generalstore_community_education SET LiabilityWaiver = @LiabilityWaiver, UpdateDate = NOW() WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";";
cmdSQLInsert.Parameters.AddWithValue("@LiabilityWaiver", liabilityWaiver);
DataAccess.SendMySQLCommand(cmdSQLInsert);
}
}
// The class is still saved, but IsDisplayed is forced to false. Example: no photo and no displayed
// session produce "upload a class photo and have at least one session marked as displayed in
// store" in the alert.
if (communityEducationIsDisplayed && missingItemComponents.Count > 0)
{
var missingFieldsMessage = string.Join(" and ", missingItemComponents);
string strMissingDataScript = "<script language='javascript'>alert('This community education is not yet displayed.\\n\\nThe community education has been saved but it is not yet visible in your store.\\n\\nBefore you can display this community education in the store, please " + missingFieldsMessage + ".'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "MissingData", strMissingDataScript, false);
communityEducationIsDisplayed = false;
}
// From here on, every numeric text is normalised into a SQL literal: integers through
// SqlIntegerOrNull, decimals through the invariant culture, and anything unparsable as NULL.
communityEducationCancellationDeadlineDaysText = SqlIntegerOrNull(communityEducationCancellationDeadlineDaysText);
communityEducationFeeDeadlineDaysText = SqlIntegerOrNull(communityEducationFeeDeadlineDaysText);
double parsedCancellationFee;
communityEducationCancellationFeeText = Double.TryParse(communityEducationCancellationFeeText, out parsedCancellationFee) ? parsedCancellationFee.ToString(System.Globalization.CultureInfo.InvariantCulture) : "NULL";
// Formatting with the invariant culture always gives a "." decimal separator in the SQL, whatever
// the server culture. Example: 12.5 becomes "12.5".
communityEducationFeeText = Double.Parse(communityEducationFeeText).ToString(System.Globalization.CultureInfo.InvariantCulture);
communityEducationMinGradeText = SqlIntegerOrNull(communityEducationMinGradeText);
communityEducationMaxGradeText = SqlIntegerOrNull(communityEducationMaxGradeText);
communityEducationMinAgeText = SqlIntegerOrNull(communityEducationMinAgeText);
communityEducationMaxAgeText = SqlIntegerOrNull(communityEducationMaxAgeText);
// Converting the dropdown values through Convert.ToInt32 means only integer text reaches the SQL.
// A non-numeric value throws a FormatException and aborts the save.
genderIDfromForm = Convert.ToInt32(genderIDfromForm).ToString();
categorySubIDfromForm = Convert.ToInt32(categorySubIDfromForm).ToString();
typeIDfromForm = Convert.ToInt32(typeIDfromForm).ToString();
communityEducationLocationfromForm = Convert.ToInt32(communityEducationLocationfromForm).ToString();
communityEducationInstructorfromForm = Convert.ToInt32(communityEducationInstructorfromForm).ToString();
// bool.ToString gives "True" or "False", which MySQL reads as its boolean keywords.
// HasClassReminders is quoted as '1' or '0'.
string commmunityEducationUpdateQuery = "UPDATE generalstore_community_education SET CategoryID = " + categoryID.ToString() + " , GenderID = " + genderIDfromForm + " , CategorySubID = " + categorySubIDfromForm + " , TypeID = " + typeIDfromForm + " , CommunityEducationName = '" + nameTextfromForm + "' , CommunityEducationDescription = '" + descriptionTextfromForm + "' , LocationID = " + communityEducationLocationfromForm + " , InstructorID = " + communityEducationInstructorfromForm + " , ItemsIncluded = '" + itemsIncludedfromForm + "' , ItemsNeeded = '" + itemsNeededText_fromForm + "' , MinGrade = " + communityEducationMinGradeText + " , MaxGrade = " + communityEducationMaxGradeText + " , MinAge = " + communityEducationMinAgeText + " , MaxAge = " + communityEducationMaxAgeText + " , Fee = " + communityEducationFeeText + " , LastRegistrationDate = '" + communityEducationLastRegistrationDateText + "' , HasClassReminders = '" + communityEducationIsReminders.ToString() + "' , IsAllowCancellation = " + communityEducationIsCancellable.ToString() + " , CancellationDeadline = " + communityEducationCancellationDeadline.ToString() + " , CancellationDeadlineDays = " + communityEducationCancellationDeadlineDaysText + " , FeeDeadline = " + communityEducationFeeDeadline.ToString() + " , FeeDeadlineDays = " + communityEducationFeeDeadlineDaysText + " , HasCancellationFee = " + communityEducationCancellationHasFee.ToString() + " , CancellationFee = " + communityEducationCancellationFeeText + " , RefundMethod = '" + communityEducationRefundMethod + "' , IsDisplayed = " + communityEducationIsDisplayed.ToString() + " , UpdateUsername = '" + Common_thread_safe.StringCleaner(username) + "' , UpdateDate = NOW() , RoomNumber = " + communityEducationRoomNumberFromForm + " WHERE CommunityEducationID = " + categoryIDfromForm + ";";
// The collection links are replaced rather than merged: all links for this item in the
// CommunityEducation category are deleted, then one row is inserted for each selected list item.
DataAccess.RunNonQueryTransaction("DELETE FROM " + strTableName + " WHERE ItemID = " + categoryIDfromForm + " AND CategoryID = " + categoryID.ToString() + ";");
var communityEducationSelectedCollections = (ListBox)itemRow.FindControl("rad_lbox_collectionsCommunityEducation");
var communityEducationSelectedCollectionsQuery = "";
for (int i = 0; i < communityEducationSelectedCollections.Items.Count; i++)
{
if (communityEducationSelectedCollections.Items[i].Selected)
{
int collectionID = Convert.ToInt32(communityEducationSelectedCollections.Items[i].Value);
// The INSERT has no column list, so the values (collection, category, item) depend on the table's
// column order.
communityEducationSelectedCollectionsQuery += "INSERT INTO " + strTableName + " VALUES (" + collectionID.ToString() + ", " + categoryID.ToString() + ", " + categoryIDfromForm + ");";
}
}
if (communityEducationSelectedCollectionsQuery != "")
{
DataAccess.RunNonQueryTransaction(communityEducationSelectedCollectionsQuery);
}
// The link changes and the class UPDATE are sent as separate calls, so a failure here leaves the
// new links in place.
DataAccess.RunNonQueryTransaction(commmunityEducationUpdateQuery);
SaveSortOrder(LoadCurrentCommunityEducationSortOrder(pCategoryIDSelected), Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducation));
return true;
}
/// <summary>
/// Returns canonical integer text or the literal NULL. Examples: "007" becomes "7", " 7 " becomes
/// "7" because default integer parsing allows surrounding spaces, and "7.5", "" or "NULL" become
/// NULL.
/// </summary>
private static string SqlIntegerOrNull(string value)
{
int parsed;
return Int32.TryParse(value, out parsed) ? parsed.ToString() : "NULL";
}
/// <summary>
/// Despite its parameter name, this accepts any container. The nested-grid handlers pass the class
/// edit form, so a photo or waiver chosen there is written to pCommunityEducationID whenever a
/// sessions or forms command posts back.
/// </summary>
public void UpdateCommunityEducationImages(System.Web.UI.Control rad_grid)
{
RadGrid rg_CommunityEducation = ((RadGrid)rad_grid.FindControl("rg_CommunityEducation"));
RadAsyncUpload radUpload_CommunityEducation_image = ((RadAsyncUpload)rad_grid.FindControl("radUpload_CommunityEducation_image"));
byte[] communityEducationImage = new byte[0];
if (radUpload_CommunityEducation_image.UploadedFiles.Count > 0)
{
UploadedFile file = radUpload_CommunityEducation_image.UploadedFiles[0];
if (file.InputStream.Length > 0)
{
communityEducationImage = new byte[file.InputStream.Length];
// The buffer is stored in ViewState before Read fills it, so the property ends up holding the raw
// uploaded bytes, not the resized array assigned two lines later.
pCommunityEducationImage = communityEducationImage;
file.InputStream.Read(communityEducationImage, 0, (int)file.InputStream.Length);
communityEducationImage = Graphics_Utilities.ResizeUploadedImagesMaxMBs(communityEducationImage, 1);
MySqlCommand cmdSQLInsert = new MySqlCommand();
cmdSQLInsert.CommandText = "UPDATE generalstore_community_education SET CommunityEducationImage = @CommunityEducationImage, UpdateDate = NOW() WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";";
cmdSQLInsert.Parameters.AddWithValue("@CommunityEducationImage", communityEducationImage);
DataAccess.SendMySQLCommand(cmdSQLInsert);
}
}
RadAsyncUpload radUpload_UPC_Image = ((RadAsyncUpload)rad_grid.FindControl("radUpload_LiabilityWaiver"));
byte[] liabilityWaiver = new byte[0];
if (radUpload_UPC_Image.UploadedFiles.Count > 0)
{
UploadedFile file = radUpload_UPC_Image.UploadedFiles[0];
if (file.InputStream.Length > 0)
{
liabilityWaiver = new byte[file.InputStream.Length];
// As with the photo, pLiabilityWaiver keeps the raw bytes, and only the bytes sent to the database
// go through the resize step for non-PDF names.
pLiabilityWaiver = liabilityWaiver;
file.InputStream.Read(liabilityWaiver, 0, (int)file.InputStream.Length);
if (!file.FileName.Contains(".pdf"))
liabilityWaiver = Graphics_Utilities.ResizeUploadedImagesMaxMBs(liabilityWaiver, 1);
MySqlCommand cmdSQLInsert = new MySqlCommand();
cmdSQLInsert.CommandText = "UPDATE generalstore_community_education SET LiabilityWaiver = @LiabilityWaiver, UpdateDate = NOW() WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";";
cmdSQLInsert.Parameters.AddWithValue("@LiabilityWaiver", liabilityWaiver);
DataAccess.SendMySQLCommand(cmdSQLInsert);
}
}
}
/// <summary>
/// Expands each session row into the dates inside its StartDate to EndDate range that fall on the
/// weekdays flagged in that row, appending rows in table order. Example: a Monday-to-Sunday range
/// with only IsMonday and IsWednesday true yields two dates.
/// </summary>
public static List<DateTime> CreateSessionDates(DataTable dt)
{
List<DateTime> sessionDates = new List<DateTime>();
for (int x = 0; x < dt.Rows.Count; x++)
{
// The direct casts throw when a column holds DBNull, so every row needs both dates and all seven
// flags set.
DateTime startDate = (DateTime)dt.Rows[x]["StartDate"];
DateTime endDate = (DateTime)dt.Rows[x]["EndDate"];
bool isSunday = (bool)dt.Rows[x]["IsSunday"];
bool isMonday = (bool)dt.Rows[x]["IsMonday"];
bool isTuesday = (bool)dt.Rows[x]["IsTuesday"];
bool isWednesday = (bool)dt.Rows[x]["IsWednesday"];
bool isThursday = (bool)dt.Rows[x]["IsThursday"];
bool isFriday = (bool)dt.Rows[x]["IsFriday"];
bool isSaturday = (bool)dt.Rows[x]["IsSaturday"];
// Each step keeps StartDate's time of day and compares it with EndDate including time. Example:
// start Monday 10:00, end Wednesday 09:00 stops before Wednesday, because Wednesday 10:00 is later
// than the end.
for (DateTime zDate = startDate; zDate <= endDate; zDate = zDate.AddDays(1))
{
switch (zDate.DayOfWeek)
{
case DayOfWeek.Sunday:
if (isSunday)
sessionDates.Add(zDate);
break;
case DayOfWeek.Monday:
if (isMonday)
sessionDates.Add(zDate);
break;
case DayOfWeek.Tuesday:
if (isTuesday)
sessionDates.Add(zDate);
break;
case DayOfWeek.Wednesday:
if (isWednesday)
sessionDates.Add(zDate);
break;
case DayOfWeek.Thursday:
if (isThursday)
sessionDates.Add(zDate);
break;
case DayOfWeek.Friday:
if (isFriday)
sessionDates.Add(zDate);
break;
case DayOfWeek.Saturday:
if (isSaturday)
sessionDates.Add(zDate);
break;
default:
break;
}
}
}
return sessionDates;
}
/// <summary>
/// Shows an italic grey "(blank)" in a read-only row whose cell is empty. HtmlDecode turns an
/// encoded non-breaking space into a character that IsNullOrWhiteSpace treats as whitespace.
/// </summary>
private static void ShowBlankNamePlaceholder(GridItemEventArgs e, string columnUniqueName)
{
if (e.Item is GridDataItem && !e.Item.IsInEditMode)
{
System.Web.UI.WebControls.TableCell cell = ((GridDataItem)e.Item)[columnUniqueName];
if (string.IsNullOrWhiteSpace(System.Net.WebUtility.HtmlDecode(cell.Text)))
{
cell.Text = "(blank)";
cell.Style["font-style"] = "italic";
cell.Style["color"] = "#757575";
}
}
}
/// <summary>
/// Called for every grid item. Only items containing hdn_CommunityEducationNumber (the edit form)
/// are filled, and they are filled from the class whose ID is in pCommunityEducationID rather than
/// from the item's own data. The delete confirmation is attached to every data row.
/// </summary>
protected void rg_CommunityEducation_ItemDataBound(object sender, GridItemEventArgs e)
{
ShowBlankNamePlaceholder(e, "CommunityEducationName");
GridItem itemRow = e.Item;
if (((HiddenField)itemRow.FindControl("hdn_CommunityEducationNumber")) != null)
{
// The full class list is reloaded for each matching item and filtered in memory by the stored ID.
DataTable communityEducation = GeneralStore.Detail.LoadCommunityEducations(false, true);
DataRow[] dr = communityEducation.Select("CommunityEducationID = " + pCommunityEducationID.ToString());
if (dr.Length != 0)
{
DataTable communityEducationTypes = GeneralStore.Detail.LoadCommunityEducationTypes(true);
DataTable categoriesSub = GeneralStore.Detail.LoadCategoriesSub(Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation), false);
Label lbl_nameCharLeft = ((Label)itemRow.FindControl("lbl_nameCharLeft"));
// Shows how many characters the stored name uses, out of 100.
lbl_nameCharLeft.Text = dr[0]["CommunityEducationName"].ToString().Length.ToString() + "/100 characters";
int communityEducationGenderId = Convert.ToInt32(dr[0]["GenderID"]);
int communityEducationLocationId = Convert.ToInt32(dr[0]["LocationID"]);
int communityEducationInstructorId = Convert.ToInt32(dr[0]["InstructorID"]);
var communityEducationRefundMethod = dr[0]["RefundMethod"].ToString();
int communityEducationCategorySubID = Convert.ToInt32(dr[0]["CategorySubID"]);
int communityEducationTypeID = Convert.ToInt32(dr[0]["TypeID"]);
var minGradeValue = dr[0]["MinGrade"].ToString();
var maxGradeValue = dr[0]["MaxGrade"].ToString();
var communityEducationIsAllowCancellation = Convert.ToBoolean(dr[0]["IsAllowCancellation"]);
int communityEducationCancellationDeadline = Convert.ToInt32(dr[0]["CancellationDeadline"]);
var communityEducationIsHasCancellationFee = Convert.ToBoolean(dr[0]["HasCancellationFee"]);
// These three columns are read directly from the table. DBNull becomes empty text for the day
// counts and 0 for FeeDeadline.
var CancellationDeadlineDaysDataQuery = "SELECT CancellationDeadlineDays, FeeDeadline, FeeDeadlineDays FROM generalstore_community_education WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";";
DataTable dtResults = DataAccess.RunSqlQuerywithDataTable(CancellationDeadlineDaysDataQuery);
int communityEducationFeeDeadline = 0;
string CancellationDeadlineDaysValue = "";
string FeeDeadlineDaysValue = "";
if (dtResults.Rows.Count > 0)
{
CancellationDeadlineDaysValue = dtResults.Rows[0]["CancellationDeadlineDays"] == DBNull.Value ? "" : dtResults.Rows[0]["CancellationDeadlineDays"].ToString();
communityEducationFeeDeadline = dtResults.Rows[0]["FeeDeadline"] == DBNull.Value ? 0 : Convert.ToInt32(dtResults.Rows[0]["FeeDeadline"]);
FeeDeadlineDaysValue = dtResults.Rows[0]["FeeDeadlineDays"] == DBNull.Value ? "" : dtResults.Rows[0]["FeeDeadlineDays"].ToString();
}
DropDownList type = (DropDownList)itemRow.FindControl("ddl_types");
DropDownList categorySub = (DropDownList)itemRow.FindControl("ddl_categorySub");
DropDownList gender = (DropDownList)itemRow.FindControl("ddl_Age");
DropDownList communityEducationLocation = (DropDownList)itemRow.FindControl("ddl_CommunityEducationLocation");
DropDownList communityEducationInstructor = (DropDownList)itemRow.FindControl("ddl_CommunityEducationInstructor");
ListBox communityEducationSelectedCollections = (ListBox)itemRow.FindControl("rad_lbox_collectionsCommunityEducation");
TextBox communityEducationRegistrationCutOffDateText = (TextBox)itemRow.FindControl("txt_RegistrationCutOffDate");
RadDatePicker communityEducationRegistrationCutOffDate = (RadDatePicker)itemRow.FindControl("rdp_RegistrationCutOffDate");
RadioButton communityEducationRestrictionByAge = (RadioButton)itemRow.FindControl("rb_age_restriction");
TextBox communityEducationMinAge = (TextBox)itemRow.FindControl("txt_CommunityEducationMinAge");
TextBox communityEducationMaxAge = (TextBox)itemRow.FindControl("txt_CommunityEducationMaxAge");
PlaceHolder ph_newPhoto = (PlaceHolder)itemRow.FindControl("ph_newPhoto");
// The photo panel is shown only when the stored image has at least one byte, so the empty image of
// a new class keeps it hidden.
if (ph_newPhoto != null)
{
ph_newPhoto.Visible = false;
byte[] myByteArray = new byte[0];
myByteArray = (byte[])dr[0]["CommunityEducationImage"];
if (myByteArray.Length != 0)
{
ph_newPhoto.Visible = true;
}
}
PlaceHolder ph_newLiabilityWaiver = (PlaceHolder)itemRow.FindControl("ph_newLiabilityWaiver");
if (ph_newLiabilityWaiver != null)
{
ph_newLiabilityWaiver.Visible = false;
byte[] myByteArray = new byte[0];
myByteArray = (byte[])dr[0]["LiabilityWaiver"];
if (myByteArray.Length != 0)
{
ph_newLiabilityWaiver.Visible = true;
}
}
// The age option is checked when either age box already has text from the row's binding, and the
// boxes are enabled to match.
if (communityEducationMinAge.Text != "" | communityEducationMaxAge.Text != "")
{
communityEducationRestrictionByAge.Checked = true;
communityEducationMinAge.Enabled = true;
communityEducationMaxAge.Enabled = true;
}
else
{
communityEducationRestrictionByAge.Checked = false;
communityEducationMinAge.Enabled = false;
communityEducationMaxAge.Enabled = false;
}
RadioButton communityEducationRestrictionByGrade = (RadioButton)itemRow.FindControl("rb_grade_restriction");
DropDownList communityEducationMinGrade = (DropDownList)itemRow.FindControl("ddl_CommunityEducationMinGrade");
DropDownList communityEducationMaxGrade = (DropDownList)itemRow.FindControl("ddl_CommunityEducationMaxGrade");
// Stored grades are selected directly. A NULL grade gives "", which the grade option check below
// treats as no restriction.
communityEducationMinGrade.SelectedValue = minGradeValue;
communityEducationMaxGrade.SelectedValue = maxGradeValue;
if (communityEducationMinGrade.SelectedValue != "" | communityEducationMaxGrade.SelectedValue != "")
{
communityEducationRestrictionByGrade.Checked = true;
communityEducationMinGrade.Enabled = true;
communityEducationMaxGrade.Enabled = true;
}
else
{
communityEducationRestrictionByGrade.Checked = false;
communityEducationMinGrade.Enabled = false;
communityEducationMaxGrade.Enabled = false;
}
CheckBox EnableCancellation = (CheckBox)itemRow.FindControl("cb_allow_cancellation");
Panel pnlCancellation = (Panel)itemRow.FindControl("pnl_cancellation");
RadioButton rbCancellationAnytime = (RadioButton)itemRow.FindControl("rb_CancellationAnytime");
RadioButton rbCancellationDaysBefore = (RadioButton)itemRow.FindControl("rb_CancellationDaysBefore");
TextBox txtCancellationDeadlineDays = (TextBox)itemRow.FindControl("txt_CancellationDeadlineDays");
CheckBox EnableCancellationFee = (CheckBox)itemRow.FindControl("cb_CancellationFee");
TextBox txtCancellationFee = (TextBox)itemRow.FindControl("txt_CancellationFee");
RadioButton rbFeeAlways = (RadioButton)itemRow.FindControl("rb_FeeAlways");
RadioButton rbFeeDaysBefore = (RadioButton)itemRow.FindControl("rb_FeeDaysBefore");
TextBox txtFeeDeadlineDays = (TextBox)itemRow.FindControl("txt_FeeDeadlineDays");
// The radio buttons are set by comparing the stored deadline codes with the
// GeneralStoreCancellationDeadline and GeneralStoreFeeDeadline values.
rbCancellationAnytime.Checked = (communityEducationCancellationDeadline == (int)GeneralStore.Detail.GeneralStoreCancellationDeadline.Anytime? true : false);
rbCancellationDaysBefore.Checked = (communityEducationCancellationDeadline == (int)GeneralStore.Detail.GeneralStoreCancellationDeadline.DaysPriorTo? true : false);
txtCancellationDeadlineDays.Text = CancellationDeadlineDaysValue;
rbFeeAlways.Checked = (communityEducationFeeDeadline == (int)GeneralStore.Detail.GeneralStoreFeeDeadline.Always? true : false);
rbFeeDaysBefore.Checked = (communityEducationFeeDeadline == (int)GeneralStore.Detail.GeneralStoreFeeDeadline.DaysPriorTo? true : false);
txtFeeDeadlineDays.Text = FeeDeadlineDaysValue;
// Brings the cancellation controls into line with the bound checkbox states: day boxes are enabled
// only for their days-before option, and fee controls only when the fee checkbox is ticked.
// Disabled sections are cleared and reset to anytime and always.
if (EnableCancellation.Checked)
{
pnlCancellation.Enabled = true;
txtCancellationDeadlineDays.Enabled = rbCancellationDaysBefore.Checked;
if (!rbCancellationDaysBefore.Checked)
{
txtCancellationDeadlineDays.Text = "";
}
if (EnableCancellationFee.Checked)
{
txtCancellationFee.Enabled = true;
rbFeeAlways.Enabled = true;
rbFeeDaysBefore.Enabled = true;
txtFeeDeadlineDays.Enabled = rbFeeDaysBefore.Checked;
if (!rbFeeDaysBefore.Checked)
{
txtFeeDeadlineDays.Text = "";
}
}
else
{
txtCancellationFee.Enabled = false;
txtCancellationFee.Text = "";
rbFeeAlways.Enabled = false;
rbFeeDaysBefore.Enabled = false;
rbFeeAlways.Checked = true;
rbFeeDaysBefore.Checked = false;
txtFeeDeadlineDays.Enabled = false;
txtFeeDeadlineDays.Text = "";
}
}
else
{
pnlCancellation.Enabled = false;
rbCancellationAnytime.Checked = true;
rbCancellationDaysBefore.Checked = false;
txtCancellationDeadlineDays.Text = "";
EnableCancellationFee.Checked = false;
txtCancellationFee.Text = "";
rbFeeAlways.Checked = true;
rbFeeDaysBefore.Checked = false;
txtFeeDeadlineDays.Text = "";
}
if (categorySub != null)
{
type.DataSource = communityEducationTypes;
type.DataValueField = "TypeID";
type.DataTextField = "TypeName";
type.DataBind();
// Each list gets a "-" entry with value "0" at the top. That "0" is the value
// UpdateCommunityEducation rejects for displayed classes, and a new class's zero IDs select it.
type.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-", "0"));
// Setting SelectedValue to a value missing from the bound list throws an
// ArgumentOutOfRangeException, so stored IDs must still exist in the loaded lists.
type.SelectedValue = communityEducationTypeID.ToString();
categorySub.DataSource = categoriesSub;
categorySub.DataValueField = "CategorySubID";
categorySub.DataTextField = "CategorySubName";
categorySub.DataBind();
categorySub.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-", "0"));
categorySub.SelectedValue = communityEducationCategorySubID.ToString();
bool includeGender = true;
gender.DataSource = GeneralStore.Detail.LoadGender(" WHERE GenderID IN(5, 6) ", includeGender);
gender.DataValueField = "GenderID";
gender.DataTextField = "GenderName";
gender.DataBind();
gender.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-", "0"));
gender.SelectedValue = communityEducationGenderId.ToString();
communityEducationLocation.DataSource = GeneralStore.Detail.LoadLocations();
communityEducationLocation.DataValueField = "LocationID";
communityEducationLocation.DataTextField = "TitlePlusFullAddress";
communityEducationLocation.DataBind();
communityEducationLocation.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-", "0"));
communityEducationLocation.SelectedValue = communityEducationLocationId.ToString();
communityEducationInstructor.DataSource = GeneralStore.Detail.LoadInstructors();
communityEducationInstructor.DataValueField = "InstructorID";
communityEducationInstructor.DataTextField = "FullName";
communityEducationInstructor.DataBind();
communityEducationInstructor.Items.Insert(0, new System.Web.UI.WebControls.ListItem("-", "0"));
communityEducationInstructor.SelectedValue = communityEducationInstructorId.ToString();
// The registration cut-off is copied from the bound text box into the date picker, dropping the
// time of day.
if (communityEducationRegistrationCutOffDateText.Text != "")
{
var cutOffdate = Convert.ToDateTime(communityEducationRegistrationCutOffDateText.Text);
communityEducationRegistrationCutOffDate.SelectedDate = cutOffdate.Date;
}
communityEducationSelectedCollections.DataSource = GeneralStore.Detail.LoadItemCollections(includeGender, -1);
communityEducationSelectedCollections.DataTextField = "CollectionName";
communityEducationSelectedCollections.DataValueField = "CollectionID";
communityEducationSelectedCollections.DataBind();
// Collection links in the CommunityEducation category are loaded once, and each list item is
// marked selected when a link for this class exists.
var allItems = GeneralStore.Detail.LoadItemCollectionItems(Convert.ToInt32(GeneralStore.Detail.GeneralStoreCategories.CommunityEducation).ToString());
for (int i = 0; i < communityEducationSelectedCollections.Items.Count; i++)
{
int collectionID = Convert.ToInt32(communityEducationSelectedCollections.Items[i].Value);
DataRow[] foundRows = allItems.Select("CollectionID = " + collectionID.ToString() + "AND ItemID = " + pCommunityEducationID.ToString());
if (foundRows.Length != 0)
{
communityEducationSelectedCollections.Items[i].Selected = true;
}
}
// The nested sessions and forms grids are bound for the stored class each time the edit form is
// bound.
RadGrid rg_sessions = (RadGrid)itemRow.FindControl("rg_sessions");
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(this.pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rg_sessions.DataSource = dtSessions;
rg_sessions.DataBind();
RadGrid rg_Forms = (RadGrid)itemRow.FindControl("rg_Forms");
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
}
}
}
GridDataItem gridRow = e.Item as GridDataItem;
if (gridRow != null)
{
// Assumes the first control in the delete column is an ImageButton. The client script must return
// true for the delete postback to go ahead.
ImageButton btnDelete = (ImageButton)gridRow["DeleteCommandColumn"].Controls[0];
if (btnDelete != null)
btnDelete.Attributes.Add("OnClick", "return AreYouSureDeleteClass()");
}
}
/// <summary>
/// Handles drag-and-drop reordering of classes. Only drops onto a data row of this same grid are
/// accepted.
/// </summary>
protected void rg_CommunityEducation_RowDrop(object sender, GridDragDropEventArgs e)
{
if (string.IsNullOrEmpty(e.HtmlElement))
{
if (e.DestDataItem != null)
{
if (e.DraggedItems[0].OwnerGridID == rg_CommunityEducation.ClientID)
{
// The list is in loaded order (displayed classes first), not grid order, so droppedIndex is a
// position in the whole list.
IList<SortOrderList> items = LoadCurrentCommunityEducationSortOrder(pCategoryIDSelected);
SortOrderList destOrder = GetOrder(items, Convert.ToInt32((e.DestDataItem.GetDataKeyValue("CommunityEducationID")).ToString()));
int droppedIndex = items.IndexOf(destOrder);
// The index is adjusted for the removal of the dragged item. Example: rows A,B,C,D; dragging A
// above D gives droppedIndex 3-1=2; after removal B,C,D, inserting gives B,C,A,D.
if (e.DropPosition == GridItemDropPosition.Above)
{
if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
droppedIndex--;
}
// Example: dragging D below A gives droppedIndex 0+1=1; after removal A,B,C, inserting gives
// A,D,B,C.
if (e.DropPosition == GridItemDropPosition.Below)
{
if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
droppedIndex++;
}
var orderedList = new List<SortOrderList>();
int draggedItemID = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("CommunityEducationID").ToString());
SortOrderList order = GetOrder(items, draggedItemID);
// When no entry matches the dragged ID, orderedList stays empty and nothing moves, though the list
// is still saved.
if (order != null)
{
orderedList.Add(order);
int countID = order.SortOrder;
}
foreach (SortOrderList itemOrder in orderedList)
{
items.Remove(itemOrder);
items.Insert(droppedIndex, itemOrder);
}
// Saving renumbers every class from 1 in the new list order.
SaveSortOrder(items, Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducation));
LoadCommunityEducation(false);
// Converts the list position back into a row on the current page. Example: PageSize 10 on page
// index 1 with droppedIndex 13 selects row 3.
var selectedIndex = droppedIndex - (rg_CommunityEducation.PageSize * rg_CommunityEducation.CurrentPageIndex);
e.DestinationTableView.Items[selectedIndex].Selected = true;
}
}
}
}
/// <summary>
/// Command handler for the forms grid nested in a class edit form. The sender's NamingContainer is
/// that edit form; the grid is found inside it, and every branch first writes any photo or waiver
/// chosen in the form.
/// </summary>
protected void rg_Forms_ItemCommand(object sender, GridCommandEventArgs e)
{
Control uc = ((Control)sender).NamingContainer;
RadGrid rg_Forms = (RadGrid)uc.FindControl("rg_Forms");
var strTableName = "generalstore_community_education_forms";
var username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
if (e.CommandName.ToString().Equals("InitInsert"))
{
UpdateCommunityEducationImages(uc);
// Inserts a blank form row (empty FormName, NULL Form) and keeps its identity in pFormID for the
// following Update or Cancel.
var strcategoryInsertNewItemQuery = "INSERT INTO " + strTableName + "  (CommunityEducationID , FormName , Form , UpdateUserName , UpdateDate) VALUES  (" + this.pCommunityEducationID.ToString() + ", '' , NULL , '" + username + "' , NOW());";
this.pFormID = DataAccess.RunInsertTranReturnIdentity(strcategoryInsertNewItemQuery);
e.Canceled = true;
ListDictionary myDictionary = new ListDictionary();
byte[] myByteArray = new byte[0];
myDictionary["Form"] = myByteArray;
e.Item.OwnerTableView.InsertItem(myDictionary);
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
rg_Forms.EditIndexes.Clear();
rg_Forms.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_Forms.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_Forms.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_Forms.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_Forms.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Edit"))
{
UpdateCommunityEducationImages(uc);
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
// The grid is rebound before DataKeyValues is read, so the clicked row's FormID comes from current
// data.
this.pFormID = Convert.ToInt32(((Hashtable)(rg_Forms.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["FormID"]);
rg_Forms.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_Forms.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_Forms.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
rg_Forms.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_Forms.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Delete"))
{
UpdateCommunityEducationImages(uc);
int id = Convert.ToInt32(((Hashtable)(rg_Forms.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["FormID"]);
DeleteCommunityEducationForm(id);
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
rg_Forms.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_Forms.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_Forms.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_Forms.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Update"))
{
UpdateCommunityEducationImages(uc);
// A false result leaves the form open through e.Canceled, and the alert is already registered.
if (UpdateCommunityEducationForm(e.Item, rg_Forms))
{
if (e.Item.ItemIndex == -1)
{
e.Canceled = true;
ListDictionary myDictionary = new ListDictionary();
byte[] myByteArray = new byte[0];
myDictionary["Form"] = myByteArray;
e.Item.OwnerTableView.InsertItem(myDictionary);
}
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
rg_Forms.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_Forms.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_Forms.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
if (e.Item.ItemIndex >= 0)
{
rg_Forms.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
}
else
{
e.Item.Edit = false;
}
rg_Forms.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_Forms.MasterTableView.Rebind();
}
else
{
e.Canceled = true;
}
}
if (e.CommandName.ToString().Equals("Cancel"))
{
// The form row is deleted only while it is still blank, so cancelling an edit of a saved form
// keeps it.
var queryToDeletePreviousPlaceholderRecord = "SELECT * FROM " + strTableName + " WHERE FormName = '' AND Form IS NULL AND FormID = " + this.pFormID.ToString() + ";";
DataTable dtToDeletePreviousPlaceholderRecord = DataAccess.RunSqlQuerywithDataTable(queryToDeletePreviousPlaceholderRecord);
if (dtToDeletePreviousPlaceholderRecord.Rows.Count > 0)
{
DeleteCommunityEducationForm(this.pFormID);
}
if (e.Item.ItemIndex == -1)
{
e.Canceled = true;
ListDictionary myDictionary = new ListDictionary();
byte[] myByteArray = new byte[0];
myDictionary["Form"] = myByteArray;
e.Item.OwnerTableView.InsertItem(myDictionary);
rg_Forms.MasterTableView.IsItemInserted = false;
}
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
rg_Forms.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_Forms.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_Forms.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
rg_Forms.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_Forms.MasterTableView.Rebind();
}
// Focus returns to the forms grid after every command.
rg_Forms.Focus();
}
protected void rg_Forms_RowDrop(object sender, GridDragDropEventArgs e)
{
}
protected void DeleteCommunityEducationForm(int id)
{
DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_community_education_forms WHERE FormID = " + id.ToString() + ";");
}
/// <summary>
/// Requires a non-empty name and a stored or newly uploaded file. An upload is written with
/// parameters for the file bytes, name, user and pFormID.
/// </summary>
protected bool UpdateCommunityEducationForm(GridItem itemRow, RadGrid rg_Forms)
{
var strTableName = "generalstore_community_education_forms";
string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
TextBox formName = ((TextBox)itemRow.FindControl("txt_FormName"));
string formNameText = Common_thread_safe.StringCleaner(formName.Text);
if (formNameText.Trim() == "")
{
string strBlankFormNameScript = "<script language='javascript'>alert('Enter a name for this form.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankFormNameScript", strBlankFormNameScript, false);
formName.Focus();
itemRow.Edit = true;
return false;
}
var controlImage = (RadBinaryImage)itemRow.FindControl("img_Form");
RadAsyncUpload radUpload_Image = ((RadAsyncUpload)itemRow.FindControl("radUpload_Form"));
byte[] image = new byte[0];
if (radUpload_Image.UploadedFiles.Count > 0)
{
UploadedFile file = radUpload_Image.UploadedFiles[0];
if (file.InputStream.Length > 0)
{
image = new byte[file.InputStream.Length];
file.InputStream.Read(image, 0, (int)file.InputStream.Length);
// The uploaded bytes go through ResizeUploadedImagesMaxMBs with a limit of 1 before being stored.
byte[] resizedImage = Graphics_Utilities.ResizeUploadedImagesMaxMBs(image, 1);
MySqlCommand cmdSQLInsert = new MySqlCommand();
cmdSQLInsert.CommandText = "UPDATE " + strTableName + " SET Form = @Form , FormName = @FormName , UpdateUsername = @UpdateUsername , UpdateDate = NOW() WHERE FormID = @FormID;";
cmdSQLInsert.Parameters.AddWithValue("@Form", resizedImage);
cmdSQLInsert.Parameters.AddWithValue("@UpdateUsername", username);
cmdSQLInsert.Parameters.AddWithValue("@FormName", formNameText);
cmdSQLInsert.Parameters.AddWithValue("@FormID", pFormID);
DataAccess.SendMySQLCommand(cmdSQLInsert);
}
}
DataTable dtForms = DataAccess.RunSqlQuerywithDataTable("SELECT Form FROM generalstore_community_education_forms WHERE FormID = " + pFormID.ToString() + " AND Form IS NOT NULL;");
// Passes when a file was uploaded in this request or the row already holds one.
if (radUpload_Image.UploadedFiles.Count == 0 && dtForms.Rows.Count == 0)
{
string strMissingFormImageScript = "<script language='javascript'>alert('Upload a PDF for this form.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "MissingFormImage", strMissingFormImageScript, false);
controlImage.Focus();
itemRow.Edit = true;
return false;
}
return true;
}
/// <summary>
/// Command handler for the sessions grid nested in a class edit form, following the same
/// blank-row-then-update pattern as the forms grid but keyed by pSessionID.
/// </summary>
protected void rg_sessions_ItemCommand(object sender, GridCommandEventArgs e)
{
Control uc = ((Control)sender).NamingContainer;
RadGrid rg_sessions = (RadGrid)uc.FindControl("rg_sessions");
var strTableName = "generalstore_community_education_sessions";
var username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
if (e.CommandName.ToString().Equals("InitInsert"))
{
UpdateCommunityEducationImages(uc);
// The new session's SortOrder is the number of rows currently in the grid plus one. Example: 2
// sessions give 3.
int sessionNumber = Convert.ToInt32(((GridItemCollection)rg_sessions.Items).Count + 1);
bool isDisplayed = false;
// The empty SessionNumber and zero Capacity are the values the Cancel branch tests to recognise an
// unsaved session.
var strcategoryInsertNewItemQuery = "INSERT INTO " + strTableName + "(CommunityEducationID , SessionNumber , Capacity , HasWaitList , StartDate , EndDate , UpdateUsername , UpdateDate , IsDisplayed , SortOrder) VALUES (" + this.pCommunityEducationID.ToString() + ", '' , 0 , 0 , NOW() , NOW() , '" + username + "' , NOW() , " + isDisplayed.ToString() + ", " + sessionNumber.ToString() + ");";
this.pSessionID = DataAccess.RunInsertTranReturnIdentity(strcategoryInsertNewItemQuery);
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rg_sessions.DataSource = dtSessions;
rg_sessions.DataBind();
rg_sessions.EditIndexes.Clear();
rg_sessions.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_sessions.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_sessions.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_sessions.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_sessions.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Edit"))
{
UpdateCommunityEducationImages(uc);
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rg_sessions.DataSource = dtSessions;
rg_sessions.DataBind();
this.pSessionID = Convert.ToInt32(((Hashtable)(rg_sessions.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["SessionID"]);
rg_sessions.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_sessions.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_sessions.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
rg_sessions.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_sessions.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Delete"))
{
UpdateCommunityEducationImages(uc);
int id = Convert.ToInt32(((Hashtable)(rg_sessions.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["SessionID"]);
DeleteCommunityEducationSession(id);
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rg_sessions.DataSource = dtSessions;
rg_sessions.DataBind();
rg_sessions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_sessions.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_sessions.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_sessions.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Update"))
{
UpdateCommunityEducationImages(uc);
// The class edit form is passed along so the session code can read the age group from ddl_Age.
if (UpdateCommunityEducationSession(e.Item, rg_sessions, uc))
{
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rg_sessions.DataSource = dtSessions;
rg_sessions.DataBind();
rg_sessions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_sessions.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_sessions.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
if (e.Item.ItemIndex >= 0)
{
rg_sessions.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
}
else
{
e.Item.Edit = false;
}
}
else
{
e.Canceled = true;
}
}
if (e.CommandName.ToString().Equals("Cancel"))
{
// A session whose number was generated by a save no longer matches, so cancelling an edit of a
// saved session keeps it.
var queryToDeletePreviousPlaceholderRecord = "SELECT * FROM " + strTableName + " WHERE SessionNumber = '' AND Capacity = 0 AND SessionID = " + this.pSessionID.ToString() + ";";
DataTable dtToDeletePreviousPlaceholderRecord = DataAccess.RunSqlQuerywithDataTable(queryToDeletePreviousPlaceholderRecord);
if (dtToDeletePreviousPlaceholderRecord.Rows.Count > 0)
{
DeleteCommunityEducationSession(this.pSessionID);
}
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rg_sessions.DataSource = dtSessions;
rg_sessions.DataBind();
rg_sessions.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_sessions.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_sessions.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
rg_sessions.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_sessions.MasterTableView.Rebind();
}
rg_sessions.Focus();
}
/// <summary>
/// Same reordering arithmetic as the class grid, applied to the sessions of pCommunityEducationID
/// and saved through the sessions branch of SaveSortOrder.
/// </summary>
protected void rg_sessions_RowDrop(object sender, GridDragDropEventArgs e)
{
RadGrid rad_grid = (RadGrid)sender;
if (string.IsNullOrEmpty(e.HtmlElement))
{
if (e.DestDataItem != null)
{
if (e.DraggedItems[0].OwnerGridID == rad_grid.ClientID)
{
// The loader numbers positions 1..n itself, so gaps or duplicates in the stored values are
// flattened when the list is saved.
IList<SortOrderList> items = LoadCurrentCommunityEducationSessionSortOrder(pCommunityEducationID);
SortOrderList destOrder = GetOrder(items, Convert.ToInt32((e.DestDataItem.GetDataKeyValue("SessionID")).ToString()));
int droppedIndex = items.IndexOf(destOrder);
if (e.DropPosition == GridItemDropPosition.Above)
{
if (e.DestDataItem.ItemIndex > e.DraggedItems[0].ItemIndex)
droppedIndex--;
}
if (e.DropPosition == GridItemDropPosition.Below)
{
if (e.DestDataItem.ItemIndex < e.DraggedItems[0].ItemIndex)
droppedIndex++;
}
var orderedList = new List<SortOrderList>();
int draggedItemID = Convert.ToInt32(e.DraggedItems[0].GetDataKeyValue("SessionID").ToString());
SortOrderList order = GetOrder(items, draggedItemID);
if (order != null)
{
orderedList.Add(order);
int countID = order.SortOrder;
}
foreach (SortOrderList itemOrder in orderedList)
{
items.Remove(itemOrder);
items.Insert(droppedIndex, itemOrder);
}
SaveSortOrder(items, Convert.ToInt16(GeneralStoreSortOrderSelection.CommunityEducationSessions));
DataTable dtSessions = GeneralStore.Detail.LoadSessionsForCommunityEducation(pCommunityEducationID.ToString(), false, this.pSystemTimeZone, this.pDistrictTimeZoneValue);
rad_grid.DataSource = dtSessions;
rad_grid.DataBind();
// Converts the list position into a row index on the grid's current page before selecting it.
var selectedIndex = droppedIndex - (rad_grid.PageSize * rad_grid.CurrentPageIndex);
e.DestinationTableView.Items[selectedIndex].Selected = true;
}
}
}
}
/// <summary>
/// For a session edit form (identified by hdn_session_id), copies the seven bound checkboxes into
/// cbl_Days, splits the stored start and end into date and time pickers, and binds the session
/// dates grid.
/// </summary>
protected void rg_sessions_ItemDataBound(object sender, GridItemEventArgs e)
{
GridItem itemRow = e.Item;
if (((HiddenField)itemRow.FindControl("hdn_session_id")) != null)
{
var cblDays = ((CheckBoxList)itemRow.FindControl("cbl_Days"));
var isSundayID = ((CheckBox)itemRow.FindControl("cb_Sunday"));
var isMondayID = ((CheckBox)itemRow.FindControl("cb_Monday"));
var isTuesdayID = ((CheckBox)itemRow.FindControl("cb_Tuesday"));
var isWednesdayID = ((CheckBox)itemRow.FindControl("cb_Wednesday"));
var isThursdayID = ((CheckBox)itemRow.FindControl("cb_Thursday"));
var isFridayID = ((CheckBox)itemRow.FindControl("cb_Friday"));
var isSaturdayID = ((CheckBox)itemRow.FindControl("cb_Saturday"));
// Items are matched by index, 0 for Sunday through 6 for Saturday, while
// UpdateCommunityEducationSession matches them by text. Both depend on the markup keeping this
// order and these labels.
cblDays.Items[0].Selected = isSundayID.Checked;
cblDays.Items[1].Selected = isMondayID.Checked;
cblDays.Items[2].Selected = isTuesdayID.Checked;
cblDays.Items[3].Selected = isWednesdayID.Checked;
cblDays.Items[4].Selected = isThursdayID.Checked;
cblDays.Items[5].Selected = isFridayID.Checked;
cblDays.Items[6].Selected = isSaturdayID.Checked;
TextBox startDateHtml = ((TextBox)itemRow.FindControl("txt_StartDate"));
TextBox endDateHtml = ((TextBox)itemRow.FindControl("txt_EndDate"));
RadDatePicker startDatePicker = ((RadDatePicker)itemRow.FindControl("rdp_start_date"));
RadDatePicker endDatePicker = ((RadDatePicker)itemRow.FindControl("rdp_end_date"));
RadTimePicker startTimePicker = ((RadTimePicker)itemRow.FindControl("rtp_start_time"));
RadTimePicker endTimePicker = ((RadTimePicker)itemRow.FindControl("rtp_end_time"));
var startDateValue = startDateHtml.Text;
var endDateValue = endDateHtml.Text;
if (startDateValue != "")
{
// Convert.ToDateTime parses the bound text with the current culture; the date goes to the date
// picker and the time of day to the time picker.
var startDate = Convert.ToDateTime(startDateValue);
startDatePicker.SelectedDate = startDate.Date;
startTimePicker.SelectedTime = startDate.TimeOfDay;
}
if (endDateValue != "")
{
var endDate = Convert.ToDateTime(endDateValue);
endDatePicker.SelectedDate = endDate.Date;
endTimePicker.SelectedTime = endDate.TimeOfDay;
}
RadGrid rg_session_dates = (RadGrid)itemRow.FindControl("rg_session_dates");
// Dates are loaded for pSessionID, the session set by the last InitInsert or Edit, not for this
// row's own key.
DataTable dt = GeneralStore.Detail.LoadCommunityEducationSessionDates(this.pSessionID);
rg_session_dates.DataSource = dt;
rg_session_dates.DataBind();
}
GridDataItem gridRow = e.Item as GridDataItem;
if (gridRow != null)
{
ImageButton btnDelete = (ImageButton)gridRow["DeleteCommandColumn"].Controls[0];
if (btnDelete != null)
btnDelete.Attributes.Add("OnClick", "return AreYouSureDeleteSession()");
}
}
/// <summary>
/// Deletes a session and its dates unless an order detail row exists for this class and session, in
/// which case it shows an alert instead.
/// </summary>
protected void DeleteCommunityEducationSession(int id)
{
var strTableName = "generalstore_community_education_sessions";
var strTableNameSessionsDates = "generalstore_community_education_session_dates";
var dtToDelete = DataAccess.RunSqlQuerywithDataTable("SELECT * FROM generalstore_order_details_community_education WHERE CommunityEducationID = " + this.pCommunityEducationID.ToString() + " AND SessionID = " + id.ToString() + ";");
if (dtToDelete.Rows.Count == 0)
{
DataAccess.RunNonQueryTransaction("DELETE FROM " + strTableName + " WHERE SessionID = " + id.ToString() + ";" + "DELETE FROM " + strTableNameSessionsDates + " WHERE SessionID = " + id.ToString() + ";");
}
else
{
string strUsedScript = "<script language='javascript'>alert('This session cannot be deleted because it has at least one student enrolled.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "UsedScript", strUsedScript, false);
}
}
/// <summary>
/// Validates capacity, weekdays, the date range and the time range in that order, converts both
/// start and end from the district time zone to server local time, builds a SessionNumber code, and
/// updates the row for pSessionID.
/// </summary>
protected bool UpdateCommunityEducationSession(GridItem itemRow, RadGrid rg_sessions, Control rad_grid)
{
string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
TextBox capacity = ((TextBox)itemRow.FindControl("txt_Capacity"));
string capacityText = capacity.Text;
int capacityValue = 0;
// Any integer passes, including 0 or a negative number.
if (!Int32.TryParse(capacityText, out capacityValue))
{
string strBlankCapacityScript = "<script language='javascript'>alert('Enter the number of available seats for this session.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankCapacityScript", strBlankCapacityScript, false);
capacity.Focus();
itemRow.Edit = true;
return false;
}
bool hasWaitList = ((CheckBox)itemRow.FindControl("cb_HasWaitList")).Checked;
var days = ((CheckBoxList)itemRow.FindControl("cbl_Days"));
bool isSunday = false;
bool isMonday = false;
bool isTuesday = false;
bool isWednesday = false;
bool isThursday = false;
bool isFriday = false;
bool isSaturday = false;
foreach (ListItem day in days.Items)
{
if (day.Selected)
{
// Weekday flags are set by each list item's display text, so changing a label in the markup would
// leave its day unset.
switch (day.Text)
{
case "Su":
isSunday = true;
break;
case "M":
isMonday = true;
break;
case "Tu":
isTuesday = true;
break;
case "W":
isWednesday = true;
break;
case "Th":
isThursday = true;
break;
case "Fr":
isFriday = true;
break;
case "Sa":
isSaturday = true;
break;
default:
break;
}
}
}
if (isSunday == false && isMonday == false && isTuesday == false && isWednesday == false && isThursday == false && isFriday == false && isSaturday == false)
{
string strBlankDaysScript = "<script language='javascript'>alert('Select at least one day for this session.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "BlankDaysScript", strBlankDaysScript, false);
days.Focus();
itemRow.Edit = true;
return false;
}
RadDatePicker startDatePicker = ((RadDatePicker)itemRow.FindControl("rdp_start_date"));
RadDatePicker endDatePicker = ((RadDatePicker)itemRow.FindControl("rdp_end_date"));
RadTimePicker startTimePicker = ((RadTimePicker)itemRow.FindControl("rtp_start_time"));
RadTimePicker endTimePicker = ((RadTimePicker)itemRow.FindControl("rtp_end_time"));
// A blank end date is set to the start date, giving a one-day session.
if (!startDatePicker.IsEmpty && endDatePicker.IsEmpty)
{
endDatePicker.SelectedDate = startDatePicker.SelectedDate;
}
if (!startDatePicker.IsEmpty && !endDatePicker.IsEmpty)
{
if (startDatePicker.SelectedDate.HasValue && endDatePicker.SelectedDate.HasValue)
{
if (startDatePicker.SelectedDate > endDatePicker.SelectedDate)
{
string strSessionDatesScript = "<script language='javascript'>alert('Enter a start date that comes before the end date.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationDateRangeScript", strSessionDatesScript, false);
startDatePicker.Focus();
itemRow.Edit = true;
return false;
}
DateTime rangeStart = startDatePicker.SelectedDate.Value;
DateTime rangeEnd = endDatePicker.SelectedDate.Value;
// A range of 6 days or more covers all seven weekdays, so only shorter ranges are checked.
// Example: Thursday to Saturday with Monday selected fails, because Monday does not occur.
if ((rangeEnd.Date - rangeStart.Date).TotalDays < 6)
{
List<DayOfWeek> foundDays = new List<DayOfWeek>();
for (DateTime zDate = rangeStart.Date; zDate <= rangeEnd.Date; zDate = zDate.AddDays(1))
{
if (!foundDays.Contains(zDate.DayOfWeek))
{
foundDays.Add(zDate.DayOfWeek);
}
}
if (((!isSunday || foundDays.Contains(DayOfWeek.Sunday)) && (!isMonday || foundDays.Contains(DayOfWeek.Monday)) && (!isTuesday || foundDays.Contains(DayOfWeek.Tuesday)) && (!isWednesday || foundDays.Contains(DayOfWeek.Wednesday)) && (!isThursday || foundDays.Contains(DayOfWeek.Thursday)) && (!isFriday || foundDays.Contains(DayOfWeek.Friday)) && (!isSaturday || foundDays.Contains(DayOfWeek.Saturday))) == false)
{
string strBlankDaysScript = "<script language='javascript'>alert('Session schedule conflict: The selected days of the week do not occur between the session start and end dates. Adjust the dates or the session schedule so the selected days fall within the date range.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "SessionScheduleConflict", strBlankDaysScript, false);
startDatePicker.Focus();
itemRow.Edit = true;
return false;
}
}
}
else
{
string strSessionDatesScript = "<script language='javascript'>alert('Enter the session date in this format: MM/DD/YYYY (example: 1/12/2026).'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationDateScript", strSessionDatesScript, false);
startDatePicker.Focus();
itemRow.Edit = true;
return false;
}
}
else
{
string strSessionDatesScript = "<script language='javascript'>alert('Enter a start date for this session.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationDateTimeScript", strSessionDatesScript, false);
startDatePicker.Focus();
itemRow.Edit = true;
return false;
}
if (!(startTimePicker.IsEmpty) && !(endTimePicker.IsEmpty))
{
if (startTimePicker.SelectedTime.HasValue && endTimePicker.SelectedTime.HasValue)
{
// Only times of day are compared, and they must be strictly increasing. Equal start and end times
// are rejected even when the end date is later.
if (startTimePicker.SelectedTime >= endTimePicker.SelectedTime)
{
string strSessionTimesScript = "<script language='javascript'>alert('Enter a start time that comes before the end time.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationTimeRangeScript", strSessionTimesScript, false);
startTimePicker.Focus();
itemRow.Edit = true;
return false;
}
}
else
{
string strSessionTimesScript = "<script language='javascript'>alert('Enter the session start and end times in this format: HH:MM AM/PM (example: 9:50 AM).'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationTimeScript", strSessionTimesScript, false);
if (!endTimePicker.SelectedTime.HasValue)
{
endTimePicker.Focus();
}
if (!startTimePicker.SelectedTime.HasValue)
{
startTimePicker.Focus();
}
itemRow.Edit = true;
return false;
}
}
else
{
string strSessionTimesScript = "<script language='javascript'>alert('Enter the session start and end times in this format: HH:MM AM/PM (example: 9:50 AM).'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationTimeScript", strSessionTimesScript, false);
if (!endTimePicker.SelectedTime.HasValue)
{
endTimePicker.Focus();
}
if (!startTimePicker.SelectedTime.HasValue)
{
startTimePicker.Focus();
}
itemRow.Edit = true;
return false;
}
var startDateValue = startDatePicker.SelectedDate;
var startDateValueText = "";
var startTimeValue = startTimePicker.SelectedTime;
var startTimeValueText = "";
var endDateValue = endDatePicker.SelectedDate;
var endDateValueText = "";
var endTimeValue = endTimePicker.SelectedTime;
var endTimeValueText = "";
// The date and time are joined as text and parsed back with the same culture. Example: 9:05 gives
// "9:5:0", which Convert.ToDateTime accepts.
startDateValueText = startDateValue.Value.ToShortDateString() + " " + startTimeValue.Value.Hours.ToString() + ":" + startTimeValue.Value.Minutes.ToString() + ":" + startTimeValue.Value.Seconds.ToString();
endDateValueText = endDateValue.Value.ToShortDateString() + " " + endTimeValue.Value.Hours.ToString() + ":" + endTimeValue.Value.Minutes.ToString() + ":" + endTimeValue.Value.Seconds.ToString();
DateTime startDateTime = Convert.ToDateTime(startDateValueText);
DateTime endDateTime = Convert.ToDateTime(endDateValueText);
// FindSystemTimeZoneById throws a TimeZoneNotFoundException when pDistrictTimeZoneText is not a
// known ID. Both times are stored in the server's local zone; for example 9:00 in a zone one hour
// ahead of the server becomes 8:00.
TimeZoneInfo currentDistrictTimeZone = TimeZoneInfo.FindSystemTimeZoneById(pDistrictTimeZoneText);
startDateTime = TimeZoneInfo.ConvertTime(startDateTime, currentDistrictTimeZone, TimeZoneInfo.Local);
endDateTime = TimeZoneInfo.ConvertTime(endDateTime, currentDistrictTimeZone, TimeZoneInfo.Local);
bool sessionIsDisplayed = ((CheckBox)itemRow.FindControl("cb_is_displayed")).Checked;
string communityEducationAgeCodes = "";
// rad_grid is the class edit form, whose age dropdown gives the code prefix: "Youth" adds Y,
// "Adult" adds A, and any other text adds nothing.
DropDownList genderDropdown = (DropDownList)rad_grid.FindControl("ddl_Age");
String groupName = genderDropdown.SelectedItem.Text;
if (groupName == "Youth")
{
communityEducationAgeCodes += "Y";
}
if (groupName == "Adult")
{
communityEducationAgeCodes += "A";
}
string strTableName = SqlTableDefinitions.GetYearAndBuildingNumTablename("SysInfo_AdminInfo", 0);
string strTableName2 = SqlTableDefinitions.GetAYearTablename("DayNames");
// Joins the admin info row to DayNames twice to turn the first and last school day numbers into
// dates. At least one row is required, or Rows[0] throws.
DataTable dtResults = DataAccess.RunSqlQuerywithDataTable("SELECT a.FirstSchoolDayNumber , a.LastSchoolDayNumber , d1.DayDate AS FirstSchoolDayDate , d2.DayDate AS LastSchoolDayDate FROM " + strTableName + " a JOIN " + strTableName2 + " d1 ON a.FirstSchoolDayNumber = d1.DayNumber JOIN " + strTableName2 + " d2 ON a.LastSchoolDayNumber = d2.DayNumber;");
DateTime firstSchoolDay = Convert.ToDateTime(dtResults.Rows[0]["FirstSchoolDayDate"]);
DateTime lastSchoolDay = Convert.ToDateTime(dtResults.Rows[0]["LastSchoolDayDate"]);
var currentSchoolYear = HttpContext.Current.Session["schoolSpecsYear"].ToString();
// Session["schoolSpecsYear"] must hold a year number. Substring(2, 2) below takes characters 3 and
// 4 of the year text, which requires at least four characters.
var nextSchoolYear = (Convert.ToInt32(HttpContext.Current.Session["schoolSpecsYear"]) + 1).ToString();
// Season codes come from the converted start: F from the first school day up to January 1 of the
// next year, S from that January 1 through the last school day, and Su after it. A start before
// the first school day gets no season code.
if (startDateTime >= firstSchoolDay && startDateTime < Convert.ToDateTime("1/1/" + nextSchoolYear))
{
communityEducationAgeCodes = communityEducationAgeCodes + "F" + currentSchoolYear.Substring(2, 2) + "-";
}
if (startDateTime >= Convert.ToDateTime("1/1/" + nextSchoolYear) && startDateTime <= lastSchoolDay)
{
communityEducationAgeCodes = communityEducationAgeCodes + "S" + nextSchoolYear.Substring(2, 2) + "-";
}
if (startDateTime > lastSchoolDay)
{
communityEducationAgeCodes = communityEducationAgeCodes + "Su" + nextSchoolYear.Substring(2, 2) + "-";
}
// Example: a youth session starting in the fall with pSessionID 42 gets a code built from Y, F,
// the year digits, a dash and 00042. PadLeft does not truncate IDs longer than five digits.
communityEducationAgeCodes = communityEducationAgeCodes + this.pSessionID.ToString().PadLeft(5, '0');
var strSessionsUpdateQuery = "UPDATE generalstore_community_education_sessions SET CommunityEducationID = " + this.pCommunityEducationID.ToString() + " , SessionNumber = '" + communityEducationAgeCodes + "' , Capacity = " + capacityValue.ToString() + " , HasWaitList = " + hasWaitList.ToString() + " , IsSunday = " + isSunday.ToString() + " , IsMonday = " + isMonday.ToString() + " , IsTuesday = " + isTuesday.ToString() + " , IsWednesday = " + isWednesday.ToString() + " , IsThursday = " + isThursday.ToString() + " , IsFriday = " + isFriday.ToString() + " , IsSaturday = " + isSaturday.ToString() + " , StartDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(startDateTime.ToString()) + "' , EndDate = '" + Common_thread_safe.ReformatDateTimeForMySQL(endDateTime.ToString()) + "' , IsDisplayed = " + sessionIsDisplayed.ToString() + " , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE SessionID = " + this.pSessionID.ToString() + ";";
DataAccess.RunNonQueryTransaction(strSessionsUpdateQuery);
return true;
}
/// <summary>
/// Returns the sessions of one class in stored SortOrder order, but numbers them 1..n by position
/// instead of copying the stored values. Example: stored 1, 1, 4 become 1, 2, 3.
/// </summary>
public static IList<SortOrderList> LoadCurrentCommunityEducationSessionSortOrder(int id)
{
var query = "SELECT SortOrder , SessionID FROM generalstore_community_education_sessions WHERE CommunityEducationID = " + id.ToString() + " ORDER BY SortOrder;";
DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
List<SortOrderList> items = new List<SortOrderList>();
if (dt.Rows.Count > 0)
{
int index = 1;
foreach (DataRow dr in dt.Rows)
{
SortOrderList order = new SortOrderList();
order.SessionID = Convert.ToInt32(dr["SessionID"]);
order.SortOrder = index;
items.Add(order);
index++;
}
}
return items;
}
/// <summary>
/// Command handler for the dates grid nested in a session edit form. It follows the same blank-row
/// pattern keyed by pSessionDateID, with all date lists loaded for pSessionID.
/// </summary>
protected void rg_session_dates_ItemCommand(object sender, GridCommandEventArgs e)
{
Control uc = ((Control)sender).NamingContainer;
RadGrid rg_session_dates = (RadGrid)uc.FindControl("rg_session_dates");
var strTableName = "generalstore_community_education_session_dates";
var username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
if (e.CommandName.ToString().Equals("InitInsert"))
{
// The new date row starts with SessionDate NULL, which the Cancel branch uses to recognise an
// unsaved date.
var strcategoryInsertNewItemQuery = "INSERT INTO " + strTableName + "(SessionID , SessionDate , UpdateUsername , UpdateDate) VALUES (" + this.pSessionID.ToString() + ", NULL , '" + username + "' , NOW());";
this.pSessionDateID = DataAccess.RunInsertTranReturnIdentity(strcategoryInsertNewItemQuery);
DataTable dt = GeneralStore.Detail.LoadCommunityEducationSessionDates(this.pSessionID);
rg_session_dates.DataSource = dt;
rg_session_dates.DataBind();
rg_session_dates.EditIndexes.Clear();
rg_session_dates.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_session_dates.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_session_dates.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_session_dates.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_session_dates.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Edit"))
{
DataTable dt = GeneralStore.Detail.LoadCommunityEducationSessionDates(this.pSessionID);
rg_session_dates.DataSource = dt;
rg_session_dates.DataBind();
this.pSessionDateID = Convert.ToInt32(((Hashtable)(rg_session_dates.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["DateID"]);
rg_session_dates.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_session_dates.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_session_dates.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
rg_session_dates.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_session_dates.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Delete"))
{
int id = Convert.ToInt32(((Hashtable)(rg_session_dates.MasterTableView.DataKeyValues[e.Item.ItemIndex]))["DateID"]);
DeleteCommunityEducationSessionDates(id);
DataTable dt = GeneralStore.Detail.LoadCommunityEducationSessionDates(this.pSessionID);
rg_session_dates.DataSource = dt;
rg_session_dates.DataBind();
rg_session_dates.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_session_dates.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_session_dates.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_session_dates.MasterTableView.Rebind();
}
if (e.CommandName.ToString().Equals("Update"))
{
// The session edit form is passed along so the new date can be checked against that form's start
// and end pickers.
if (UpdateCommunityEducationSessionDate(e.Item, rg_session_dates, uc))
{
DataTable dt = GeneralStore.Detail.LoadCommunityEducationSessionDates(this.pSessionID);
rg_session_dates.DataSource = dt;
rg_session_dates.DataBind();
rg_session_dates.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_session_dates.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_session_dates.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
rg_session_dates.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_session_dates.MasterTableView.Rebind();
if (e.Item.ItemIndex >= 0)
{
rg_session_dates.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
}
else
{
e.Item.Edit = false;
}
}
else
{
e.Canceled = true;
}
}
if (e.CommandName.ToString().Equals("Cancel"))
{
// Only a date row that never received a date is deleted on cancel.
var queryToDeletePreviousPlaceholderRecord = "SELECT * FROM " + strTableName + " WHERE SessionDate IS NULL AND DateID = " + this.pSessionDateID.ToString() + ";";
DataTable dtToDeletePreviousPlaceholderRecord = DataAccess.RunSqlQuerywithDataTable(queryToDeletePreviousPlaceholderRecord);
if (dtToDeletePreviousPlaceholderRecord.Rows.Count > 0)
{
DeleteCommunityEducationSessionDates(this.pSessionDateID);
}
DataTable dt = GeneralStore.Detail.LoadCommunityEducationSessionDates(this.pSessionID);
rg_session_dates.DataSource = dt;
rg_session_dates.DataBind();
rg_session_dates.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
rg_session_dates.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
rg_session_dates.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
rg_session_dates.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_session_dates.MasterTableView.Rebind();
}
rg_session_dates.Focus();
}
/// <summary>
/// Copies the bound date text into the date picker of a date row, dropping the time, and attaches
/// the delete confirmation to each data row.
/// </summary>
protected void rg_session_dates_ItemDataBound(object sender, GridItemEventArgs e)
{
GridItem itemRow = e.Item;
if (((HiddenField)itemRow.FindControl("hdn_session_date_id")) != null)
{
TextBox zDateText = ((TextBox)itemRow.FindControl("txt_session_date"));
RadDatePicker zDate = ((RadDatePicker)itemRow.FindControl("rdp_session_date"));
var zDateValue = zDateText.Text;
if (zDateValue != "")
{
var zDateTime = Convert.ToDateTime(zDateValue);
zDate.SelectedDate = zDateTime.Date;
}
}
GridDataItem gridRow = e.Item as GridDataItem;
if (gridRow != null)
{
ImageButton btnDelete = (ImageButton)gridRow["DeleteCommandColumn"].Controls[0];
if (btnDelete != null)
btnDelete.Attributes.Add("OnClick", "return AreYouSureDeleteSessionDate()");
}
}
protected void DeleteCommunityEducationSessionDates(int id)
{
var strTableName = "generalstore_community_education_session_dates";
DataAccess.RunNonQueryTransaction("DELETE FROM " + strTableName + " WHERE DateID = " + id.ToString() + ";");
}
/// <summary>
/// Checks that the picked date lies within the session's start and end pickers, rejects a date
/// already stored for pSessionID, then writes it to the row in pSessionDateID.
/// </summary>
protected bool UpdateCommunityEducationSessionDate(GridItem itemRow, RadGrid rg_session_dates, Control rad_grid)
{
var strTableName = "generalstore_community_education_session_dates";
string username = Common_thread_safe.StringCleaner(((CurrentUserSettings)Session["currUserObject"]).UserName);
RadDatePicker beginDate = (RadDatePicker)rad_grid.FindControl("rdp_start_date");
RadDatePicker endDate = (RadDatePicker)rad_grid.FindControl("rdp_end_date");
RadDatePicker currentSessionDate = ((RadDatePicker)itemRow.FindControl("rdp_session_date"));
if (!currentSessionDate.IsEmpty || currentSessionDate.SelectedDate != null)
{
// The comparisons use lifted nullable operators, which return false when either side is null, so
// an unset session start or end date skips the range check.
if (currentSessionDate.SelectedDate < beginDate.SelectedDate || currentSessionDate.SelectedDate > endDate.SelectedDate)
{
string strInvalidDateRange = "<script language='javascript'>alert('Enter dates that fall between the start and end dates of this session.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationSessionDateRangeScript", strInvalidDateRange, false);
currentSessionDate.Focus();
itemRow.Edit = true;
return false;
}
// Looks for the same day already stored for this session. Any match, including one found on the
// row being edited, stops the save.
string dateExistsQuery = "SELECT * FROM " + strTableName + " WHERE SessionDate = '" + Common_thread_safe.ReformatDateForMySQL(currentSessionDate.SelectedDate.ToString()) + "' AND SessionID = " + this.pSessionID.ToString() + ";";
DataTable dtDateExists = DataAccess.RunSqlQuerywithDataTable(dateExistsQuery);
if (dtDateExists.Rows.Count > 0)
{
string strDuplicateDate = "<script language='javascript'>alert('This date has already been added to this session.'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationDuplicateDateScript", strDuplicateDate, false);
currentSessionDate.Focus();
itemRow.Edit = true;
return false;
}
}
else
{
string strSessionDatesScript = "<script language='javascript'>alert('Enter the date in this format: MM/DD/YYYY (example: 1/12/2026).'); </script>";
System.Web.UI.ScriptManager.RegisterClientScriptBlock(this, typeof(System.Web.UI.Page), "ValidationSessionDateScript", strSessionDatesScript, false);
currentSessionDate.Focus();
itemRow.Edit = true;
return false;
}
string strSessionDateUpdateQuery = "UPDATE " + strTableName + " SET SessionDate = '" + Common_thread_safe.ReformatDateForMySQL(currentSessionDate.SelectedDate.ToString()) + "' , UpdateUsername = '" + username + "' , UpdateDate = NOW() WHERE DateID = " + this.pSessionDateID.ToString() + ";";
DataAccess.RunNonQueryTransaction(strSessionDateUpdateQuery);
return true;
}
protected static void FixSortOrder()
{
}
/// <summary>
/// Returns the classes of one category with displayed ones first, then by stored SortOrder. Because
/// SaveSortOrder numbers the list by position, saving it moves hidden classes after displayed ones.
/// </summary>
public static IList<SortOrderList> LoadCurrentCommunityEducationSortOrder( int categoryID)
{
var tableName = "generalstore_community_education";
var query = "SELECT CommunityEducationID , SortOrder FROM " + tableName + " WHERE CategoryID = " + categoryID.ToString() + " ORDER BY IsDisplayed DESC, SortOrder;";
DataTable dt = DataAccess.RunSqlQuerywithDataTable(query);
List<SortOrderList> items = new List<SortOrderList>();
if (dt.Rows.Count > 0)
{
foreach (DataRow dr in dt.Rows)
{
SortOrderList order = new SortOrderList();
order.CommunityEducationID = Convert.ToInt32(dr["CommunityEducationID"]);
order.SortOrder = Convert.ToInt32(dr["SortOrder"]);
items.Add(order);
}
}
return items;
}
/// <summary>
/// Selects which table SaveSortOrder updates; callers pass these values through Convert.ToInt16.
/// </summary>
public enum GeneralStoreSortOrderSelection : int
{
CommunityEducation = 12,
CommunityEducationSessions = 17
}
/// <summary>
/// Plain field bag shared by both sort lists. The loaders here fill CommunityEducationID or
/// SessionID together with SortOrder, and every other field stays 0.
/// </summary>
public class SortOrderList
{
public int InventoryItemID;
public int GenderID;
public int categoryID;
public int CategorySubID;
public int SortOrder;
public int CommunityEducationID;
public int SessionID;
}
/// <summary>
/// Writes positions 1..n in list order as one batch of UPDATE statements, to the table chosen by
/// the selection value. Example: class IDs [7, 3, 9] get SortOrder 1, 2 and 3. Other values and
/// empty lists write nothing.
/// </summary>
protected static void SaveSortOrder(IList<SortOrderList> newSortOrderList, int isInventory)
{
switch (isInventory)
{
case (int)GeneralStoreSortOrderSelection.CommunityEducation:
int sortIndex = 1;
string strQuery = "";
foreach (SortOrderList myList in newSortOrderList)
{
strQuery += "UPDATE generalstore_community_education SET SortOrder = " + sortIndex.ToString() + " WHERE CommunityEducationID = " + myList.CommunityEducationID.ToString() + ";";
sortIndex++;
}
if (strQuery.Length > 0)
{
DataAccess.RunNonQueryTransaction(strQuery);
}
break;
case (int)GeneralStoreSortOrderSelection.CommunityEducationSessions:
int sortIndex2 = 1;
string strQuery2 = "";
foreach (SortOrderList myList in newSortOrderList)
{
strQuery2 += "UPDATE generalstore_community_education_sessions SET SortOrder = " + sortIndex2.ToString() + " WHERE SessionID = " + myList.SessionID.ToString() + ";";
sortIndex2++;
}
if (strQuery2.Length > 0)
{
DataAccess.RunNonQueryTransaction(strQuery2);
}
break;
}
}
/// <summary>
/// Returns the first entry whose categoryID, CommunityEducationID or SessionID equals itemID, or
/// null. A null result gives IndexOf -1 in the drop handlers.
/// </summary>
private static SortOrderList GetOrder(IEnumerable<SortOrderList> ordersToSearchIn, int itemID)
{
foreach (var order in ordersToSearchIn)
{
if (order.categoryID == itemID)
{
return order;
}
if (order.CommunityEducationID == itemID)
{
return order;
}
if (order.SessionID == itemID)
{
return order;
}
}
return null;
}
/// <summary>
/// Accepts a file only when the total accepted so far and the file itself are each under 1 MiB. The
/// total is checked before adding, so it can end above the cap. Example: 900 KB then 500 KB are
/// both accepted (1.4 MB in total), and a third file is rejected.
/// </summary>
protected void radUpload_item_FileUploaded(object sender, FileUploadedEventArgs e)
{
if (totalBytes < MaxTotalBytes && e.File.ContentLength < MaxTotalBytes)
{
e.IsValid = true;
totalBytes += e.File.ContentLength;
IsRadAsyncValid = true;
}
else
{
e.IsValid = false;
IsRadAsyncValid = false;
}
}
/// <summary>
/// Shows the form's placeholder only when the bound binary image has data, and attaches the delete
/// confirmation to each data row.
/// </summary>
protected void rg_Forms_ItemDataBound(object sender, GridItemEventArgs e)
{
GridItem itemRow = e.Item;
PlaceHolder placeholderForm = (PlaceHolder)itemRow.FindControl("ph_form");
if (placeholderForm != null)
{
RadBinaryImage img_Form = ((RadBinaryImage)itemRow.FindControl("img_Form"));
byte[] myByteArray = new byte[0];
myByteArray = img_Form.DataValue;
if (myByteArray.Length != 0)
{
placeholderForm.Visible = true;
}
else
{
placeholderForm.Visible = false;
}
}
GridDataItem gridRow = e.Item as GridDataItem;
if (gridRow != null)
{
ImageButton btnDelete = (ImageButton)gridRow["DeleteCommandColumn"].Controls[0];
if (btnDelete != null)
btnDelete.Attributes.Add("OnClick", "return AreYouSureDeleteForm()");
}
}
/// <summary>
/// Goes through DeleteCommunityEducation, so the enrollment check and the grid reload apply here as
/// well.
/// </summary>
protected void lb_cancel_Click(object sender, EventArgs e)
{
DeleteCommunityEducation(pCommunityEducationID);
}
/// <summary>
/// Builds the three breadcrumb entries, each with a relative URL to navigate to when clicked.
/// </summary>
protected void SetBreadcrumbs()
{
DataTable dtBreadcrumbs = new DataTable();
dtBreadcrumbs.Columns.Add("Breadcrumb", typeof(string));
dtBreadcrumbs.Columns.Add("OnClick", typeof(string));
DataRow drBreadcrumb = dtBreadcrumbs.NewRow();
drBreadcrumb["Breadcrumb"] = "General Store";
drBreadcrumb["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
dtBreadcrumbs.Rows.Add(drBreadcrumb);
drBreadcrumb = dtBreadcrumbs.NewRow();
drBreadcrumb["Breadcrumb"] = "Products";
drBreadcrumb["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
dtBreadcrumbs.Rows.Add(drBreadcrumb);
drBreadcrumb = dtBreadcrumbs.NewRow();
drBreadcrumb["Breadcrumb"] = "Manage Community Education";
drBreadcrumb["OnClick"] = "window.location.href='general_store_community_ed.aspx';";
dtBreadcrumbs.Rows.Add(drBreadcrumb);
rpt_Breadcrumbs.DataSource = dtBreadcrumbs;
rpt_Breadcrumbs.DataBind();
}
/// <summary>
/// Switching to an age restriction clears and enables both age boxes, and clears and disables the
/// grade lists. Focus moves to the minimum age box even when the button is unchecked.
/// </summary>
protected void rb_age_restriction_CheckedChanged(object sender, EventArgs e)
{
RadioButton rb_age_restriction = (RadioButton)sender;
RadioButton rb_grade_restriction = (RadioButton)rb_age_restriction.NamingContainer.FindControl("rb_grade_restriction");
DropDownList ddl_CommunityEducationMinGrade = (DropDownList)rb_age_restriction.NamingContainer.FindControl("ddl_CommunityEducationMinGrade");
DropDownList ddl_CommunityEducationMaxGrade = (DropDownList)rb_age_restriction.NamingContainer.FindControl("ddl_CommunityEducationMaxGrade");
TextBox txt_CommunityEducationMinAge = (TextBox)rb_age_restriction.NamingContainer.FindControl("txt_CommunityEducationMinAge");
TextBox txt_CommunityEducationMaxAge = (TextBox)rb_age_restriction.NamingContainer.FindControl("txt_CommunityEducationMaxAge");
if (rb_age_restriction.Checked)
{
txt_CommunityEducationMinAge.Text = "";
txt_CommunityEducationMinAge.Enabled = true;
txt_CommunityEducationMaxAge.Text = "";
txt_CommunityEducationMaxAge.Enabled = true;
rb_grade_restriction.Checked = false;
// Setting SelectedValue to "" requires a list item with an empty value; otherwise it throws.
ddl_CommunityEducationMinGrade.SelectedValue = "";
ddl_CommunityEducationMinGrade.Enabled = false;
ddl_CommunityEducationMaxGrade.SelectedValue = "";
ddl_CommunityEducationMaxGrade.Enabled = false;
}
txt_CommunityEducationMinAge.Focus();
}
/// <summary>
/// Mirror of the age handler: the grade lists are cleared and enabled, and the age boxes are
/// cleared and disabled.
/// </summary>
protected void rb_grade_restriction_CheckedChanged(object sender, EventArgs e)
{
RadioButton rb_grade_restriction = (RadioButton)sender;
RadioButton rb_age_restriction = (RadioButton)rb_grade_restriction.NamingContainer.FindControl("rb_age_restriction");
DropDownList ddl_CommunityEducationMinGrade = (DropDownList)rb_grade_restriction.NamingContainer.FindControl("ddl_CommunityEducationMinGrade");
DropDownList ddl_CommunityEducationMaxGrade = (DropDownList)rb_grade_restriction.NamingContainer.FindControl("ddl_CommunityEducationMaxGrade");
TextBox txt_CommunityEducationMinAge = (TextBox)rb_grade_restriction.NamingContainer.FindControl("txt_CommunityEducationMinAge");
TextBox txt_CommunityEducationMaxAge = (TextBox)rb_grade_restriction.NamingContainer.FindControl("txt_CommunityEducationMaxAge");
if (rb_grade_restriction.Checked)
{
ddl_CommunityEducationMinGrade.SelectedValue = "";
ddl_CommunityEducationMinGrade.Enabled = true;
ddl_CommunityEducationMaxGrade.SelectedValue = "";
ddl_CommunityEducationMaxGrade.Enabled = true;
rb_age_restriction.Checked = false;
txt_CommunityEducationMinAge.Text = "";
txt_CommunityEducationMinAge.Enabled = false;
txt_CommunityEducationMaxAge.Text = "";
txt_CommunityEducationMaxAge.Enabled = false;
ddl_CommunityEducationMinGrade.Focus();
}
}
/// <summary>
/// Clears the stored waiver of pCommunityEducationID, then reopens the same row in edit mode after
/// rebinding so the form stays on screen.
/// </summary>
protected void lb_remove_liability_waiver_Click(object sender, EventArgs e)
{
GridItem row = (GridItem)((LinkButton)sender).NamingContainer;
string strTableName = "generalstore_community_education";
DataAccess.RunNonQueryTransaction("UPDATE " + strTableName + " SET LiabilityWaiver = NULL , UpdateDate = NOW() WHERE CommunityEducationID = " + pCommunityEducationID.ToString() + ";");
LoadCommunityEducation(false);
rg_CommunityEducation.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_CommunityEducation.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_CommunityEducation.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_CommunityEducation.MasterTableView.Items[row.ItemIndex].Edit = true;
rg_CommunityEducation.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_CommunityEducation.MasterTableView.Rebind();
up_inventory.Update();
}
protected void lb_remove_form_Click(object sender, EventArgs e)
{
// The forms grid is reached through the clicked row. The file is removed from the row in pFormID,
// and the row at the clicked index is reopened for editing.
GridItem row = (GridItem)((LinkButton)sender).NamingContainer;
RadGrid rg_Forms = row.OwnerTableView.OwnerGrid;
string strTableName = "generalstore_community_education_forms";
DataAccess.RunNonQueryTransaction("UPDATE " + strTableName + " SET Form = NULL , UpdateDate = NOW() WHERE FormID = " + pFormID.ToString() + ";");
DataTable dtForms = GeneralStore.Detail.LoadFormsForCommunityEducation(pCommunityEducationID.ToString(), false);
rg_Forms.DataSource = dtForms;
rg_Forms.DataBind();
rg_Forms.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
rg_Forms.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
rg_Forms.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
rg_Forms.MasterTableView.Items[row.ItemIndex].Edit = true;
rg_Forms.MasterTableView.TableLayout = GridTableLayout.Auto;
rg_Forms.MasterTableView.Rebind();
up_inventory.Update();
}
/// <summary>
/// The NamingContainer cast throws an InvalidCastException unless the checkbox sits directly in a
/// grid edit form. Checking it resets the section to anytime with no fee; unchecking also disables
/// the panel.
/// </summary>
protected void cb_allow_cancellation_CheckedChanged(object sender, EventArgs e)
{
CheckBox checkbox = (CheckBox)sender;
Control row = (GridEditFormItem)checkbox.NamingContainer;
Panel pnlCancellation = (Panel)row.FindControl("pnl_cancellation");
RadioButton rbCancellationAnytime = (RadioButton)row.FindControl("rb_CancellationAnytime");
RadioButton rbCancellationDaysBefore = (RadioButton)row.FindControl("rb_CancellationDaysBefore");
TextBox txtCancellationDeadlineDays = (TextBox)row.FindControl("txt_CancellationDeadlineDays");
CheckBox EnableCancellationFee = (CheckBox)row.FindControl("cb_CancellationFee");
TextBox txtCancellationFee = (TextBox)row.FindControl("txt_CancellationFee");
RadioButton rbFeeAlways = (RadioButton)row.FindControl("rb_FeeAlways");
RadioButton rbFeeDaysBefore = (RadioButton)row.FindControl("rb_FeeDaysBefore");
TextBox txtFeeDeadlineDays = (TextBox)row.FindControl("txt_FeeDeadlineDays");
if (checkbox.Checked)
{
pnlCancellation.Enabled = true;
rbCancellationAnytime.Checked = true;
rbCancellationDaysBefore.Checked = false;
txtCancellationDeadlineDays.Enabled = false;
txtCancellationDeadlineDays.Text = "";
EnableCancellationFee.Checked = false;
txtCancellationFee.Enabled = false;
txtCancellationFee.Text = "";
rbFeeAlways.Enabled = false;
rbFeeDaysBefore.Enabled = false;
rbFeeAlways.Checked = true;
rbFeeDaysBefore.Checked = false;
txtFeeDeadlineDays.Enabled = false;
txtFeeDeadlineDays.Text = "";
}
else
{
pnlCancellation.Enabled = false;
rbCancellationAnytime.Checked = true;
rbCancellationDaysBefore.Checked = false;
txtCancellationDeadlineDays.Text = "";
EnableCancellationFee.Checked = false;
txtCancellationFee.Text = "";
rbFeeAlways.Checked = true;
rbFeeDaysBefore.Checked = false;
txtFeeDeadlineDays.Text = "";
}
}
/// <summary>
/// Enables or disables the fee amount and fee deadline options together. In both cases the fee
/// timing resets to always and the fee deadline days box is cleared and disabled.
/// </summary>
protected void cb_CancellationFee_CheckedChanged(object sender, EventArgs e)
{
CheckBox checkbox = (CheckBox)sender;
Control row = (GridEditFormItem)checkbox.NamingContainer;
TextBox txtCancellationFee = (TextBox)row.FindControl("txt_CancellationFee");
RadioButton rbFeeAlways = (RadioButton)row.FindControl("rb_FeeAlways");
RadioButton rbFeeDaysBefore = (RadioButton)row.FindControl("rb_FeeDaysBefore");
TextBox txtFeeDeadlineDays = (TextBox)row.FindControl("txt_FeeDeadlineDays");
if (checkbox.Checked)
{
txtCancellationFee.Enabled = true;
rbFeeAlways.Enabled = true;
rbFeeDaysBefore.Enabled = true;
rbFeeAlways.Checked = true;
rbFeeDaysBefore.Checked = false;
txtFeeDeadlineDays.Enabled = false;
txtFeeDeadlineDays.Text = "";
}
else
{
txtCancellationFee.Enabled = false;
txtCancellationFee.Text = "";
rbFeeAlways.Enabled = false;
rbFeeDaysBefore.Enabled = false;
rbFeeAlways.Checked = true;
rbFeeDaysBefore.Checked = false;
txtFeeDeadlineDays.Enabled = false;
txtFeeDeadlineDays.Text = "";
}
}
/// <summary>
/// Forwards to the radio handler, which returns at once unless the sender is a RadioButton.
/// </summary>
protected void rbl_cancellation_deadline_SelectedIndexChanged(object sender, EventArgs e)
{
CancellationDeadline_CheckedChanged(sender, e);
}
protected void rbl_fee_deadline_SelectedIndexChanged(object sender, EventArgs e)
{
FeeDeadline_CheckedChanged(sender, e);
}
/// <summary>
/// Enables the deadline-days box only while its days-before option is checked, and clears it
/// otherwise. Missing controls leave everything unchanged.
/// </summary>
protected void CancellationDeadline_CheckedChanged(object sender, EventArgs e)
{
RadioButton rb = sender as RadioButton;
if (rb == null) return;
Control row = rb.NamingContainer;
TextBox txtCancellationDeadlineDays = (TextBox)row.FindControl("txt_CancellationDeadlineDays");
RadioButton rbCancellationDaysBefore = (RadioButton)row.FindControl("rb_CancellationDaysBefore");
if (txtCancellationDeadlineDays != null && rbCancellationDaysBefore != null)
{
txtCancellationDeadlineDays.Enabled = rbCancellationDaysBefore.Checked;
if (!rbCancellationDaysBefore.Checked)
txtCancellationDeadlineDays.Text = "";
}
}
/// <summary>
/// Same rule for the fee deadline: the fee days box is enabled only while its days-before option is
/// checked and is cleared otherwise.
/// </summary>
protected void FeeDeadline_CheckedChanged(object sender, EventArgs e)
{
RadioButton rb = sender as RadioButton;
if (rb == null) return;
Control row = rb.NamingContainer;
TextBox txtFeeDeadlineDays = (TextBox)row.FindControl("txt_FeeDeadlineDays");
RadioButton rbFeeDaysBefore = (RadioButton)row.FindControl("rb_FeeDaysBefore");
if (txtFeeDeadlineDays != null && rbFeeDaysBefore != null)
{
txtFeeDeadlineDays.Enabled = rbFeeDaysBefore.Checked;
if (!rbFeeDaysBefore.Checked)
txtFeeDeadlineDays.Text = "";
}
}
}
}
