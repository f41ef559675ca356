/*
 * Code-behind for the page that shows one community education class and takes a signed-in user
 * from choosing a section to putting family members in the cart. On the first request, Page_Load
 * reads ItemID and SessionID from the query string into ViewState and checks that the item is
 * still in the CommunityEd category. It then fills the labels, the breadcrumbs, the sections
 * repeater, the favorite heart and the grade dropdowns, and hides the details panel when there is
 * nothing to show. Later postbacks depend on that saved state: the user ID in Session, the item
 * and section IDs in ViewState, and the age or grade range plus the chosen section in hidden
 * fields. Picking a section runs LoadFamilyMembers, which marks each member as enrolled, in cart,
 * missing data, out of range or selectable. The waiver step then adds the checked members to the
 * cart.
 */
using ZENRETIX.Material_UI_Controls;
using GalmeNia;
using TelmeLio;
using IxlaRex;
using IxlaRex.GeneralStore;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using static IxlaRex.GeneralStore.Cart;
using static IxlaRex.GeneralStore.Detail;
using static IxlaRex.GeneralStore.Email;

namespace General_Store
{
    public partial class Community_ed_details : System.Web.UI.Page
    {
        /// <summary>
        /// Reads the signed-in user's ID from Session, returning an empty string instead of null.
        /// Every check in this page treats an empty value as "not logged in", and the ID is used to
        /// scope the favorites, children, waitlist and Contacts queries to that user.
        /// </summary>
        public string logged_in_UserID
        {
            get
            {
                string userID = (String)Session["GeneralStoreUserID"];

                if (userID != null)
                    return userID;
                else
                    return String.Empty;
            }
            set { Session["GeneralStoreUserID"] = value; }
        }

        /// <summary>
        /// The class being shown, kept in ViewState so postback handlers know it without rereading
        /// the query string. Returns 0 when nothing was stored, and Page_Load treats 0 as "no
        /// item".
        /// </summary>
        public int Current_ItemID
        {
            get
            {
                if (ViewState["CurrentItemID"] == null)
                    return 0;
                else
                    return (Int32)ViewState["CurrentItemID"];
            }
            set
            {
                ViewState["CurrentItemID"] = value;
            }
        }

        /// <summary>
        /// Section ID from the SessionID query string, kept in ViewState.
        /// rpt_sessions_ItemDataBound compares it with each section's SectionID to decide which
        /// section row starts expanded. It defaults to an empty string.
        /// </summary>
        public string Current_SessionID
        {
            get
            {
                if (ViewState["GeneralStoreCurrentSessionID"] == null)
                    return "";
                else
                    return (string)ViewState["GeneralStoreCurrentSessionID"];
            }
            set
            {
                ViewState["GeneralStoreCurrentSessionID"] = value;
            }
        }

        /// <summary>
        /// Category ID kept in ViewState. It reads as 0 until something stores a value.
        /// </summary>
        public int Current_CategoryID
        {
            get
            {
                if (ViewState["CurrentCategoryID"] == null)
                    return 0;
                else
                    return (Int32)ViewState["CurrentCategoryID"];
            }
            set
            {
                ViewState["CurrentCategoryID"] = value;
            }
        }

        /// <summary>
        /// Escapes a value with MySqlHelper.EscapeString before it is placed inside a quoted SQL
        /// literal, and turns null into an empty string first. Escaping does not add quotes, so
        /// every caller wraps the result in single quotes itself.
        /// </summary>
        private static string SqlText(string value)
        {
            return MySqlHelper.EscapeString(value ?? "");
        }

        /// <summary>
        /// All loading happens only on the first GET. Postbacks leave the page as ViewState, hidden
        /// fields and the update panels restore it, and each handler refreshes only the parts it
        /// changes.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                var qSttringCurrentItemID = HttpContext.Current.Request.QueryString["ItemID"];
                // A missing or empty ItemID becomes 0. A non-numeric one makes Convert.ToInt32
                // throw before any panel is chosen.
                Current_ItemID = !string.IsNullOrEmpty(qSttringCurrentItemID) ? Convert.ToInt32(qSttringCurrentItemID) : 0;
                Current_SessionID = !string.IsNullOrEmpty(HttpContext.Current.Request.QueryString["SessionID"]) ? HttpContext.Current.Request.QueryString["SessionID"] : "";

                if (Current_ItemID != 0)
                {
                    // The CommunityEd enum member is cast to its integer value and passed as a
                    // string. The item must still belong to this category, otherwise the page
                    // shows the "no content" panel.
                    var exists = IxlaRex.GeneralStore.Detail.ItemExists(Convert.ToInt32(IxlaRex.GeneralStore.Detail.GeneralStoreCategories.CommunityEd).ToString(), Current_ItemID.ToString());

                    if (exists)
                    {
                        // Order matters here. LoadCommunityEdDetails fills the hidden range fields
                        // and the waiver checkboxes, IsItemFavorite sets the heart, and LoadGrades
                        // fills the two grade dropdowns used later by the add-person and
                        // update-grade panels.
                        LoadCommunityEdDetails();
                        IsItemFavorite();
                        LoadGrades();
                        DateTime today = System.DateTime.Today;
                        // Both date pickers, one for a new person and one for updating a birth
                        // date, accept dates from exactly 100 years before today up to today,
                        // written as MM/dd/yyyy strings.
                        dp_update_dob.MaxDate = today.ToString("MM/dd/yyyy");
                        dp_birthdate.MaxDate = today.ToString("MM/dd/yyyy");
                        dp_update_dob.MinDate = today.AddYears(-100).ToString("MM/dd/yyyy");
                        dp_birthdate.MinDate = today.AddYears(-100).ToString("MM/dd/yyyy");
                    }
                    else
                    {
                        //No longer in this category
                        div_item_details.Attributes.Add("style", "display: none");
                        // The details block is hidden and the empty-state block is shown as a
                        // growing flex item.
                        div_no_content.Attributes.Add("style", "display:flex; flex-grow: 1;");

                    }
                }
                else
                {
                    // No ItemID or an unparsable zero gives the same empty state as an item that
                    // has left the category.
                    div_item_details.Attributes.Add("style", "display: none");
                    div_no_content.Attributes.Add("style", "display:flex; flex-grow: 1;");
                }

                // Clears the post-login return path that IsLoggedIn stores, and the saved
                // order-history page number, so stale values do not carry into later navigation.
                Session.Remove("LoginRedirect");
                Session.Remove("OrderHistoryPagePageNumber");
            }
        }

        /// <summary>
        /// Loads the class and fills every detail label, the address, the price, the extras, the
        /// sections repeater and the waiver/cancellation step. An item that is null or has no
        /// sections gets the empty-state panel instead. The update panel is refreshed either way.
        /// </summary>
        protected void LoadCommunityEdDetails()
        {
            GeneralStore_Community_Ed item = GeneralStore_Community_Ed.LoadGeneralStoreCommunityEdItem(Current_ItemID.ToString());

            // A class with zero sections has nothing that can be bought, so it is treated the same
            // as a missing item.
            if (item == null || item.ClassSections.Count == 0)
            {
                div_item_details.Attributes.Add("style", "display: none");
                div_no_content.Attributes.Add("style", "display:flex; flex-grow: 1;");
            }
            else
            {

                // SetBreadcrumbs reads the category, gender and subcategory fields of the loaded
                // item, so it can only run after the load above.
                SetBreadcrumbs(item); //Set breadcrums after you load the item

                lbl_item_name_mobile.Text = item.Name;

                // Removing the style first stops a repeated load from leaving two background-image
                // entries. btn_add_to_cart_final_Click later reads this value back and strips
                // url(, ) and double quotes from it to get the image address.
                div_main_item.Style.Remove("background-image");
                div_main_item.Style.Add("background-image", item.ClassImage);
                // Kept in a hidden field so btn_share_item_Click can put the image in the share
                // email on a later postback.
                hdn_ProductImageURL.Value = item.ClassImage;

                lbl_item_name.Text = item.Name;

                //AGE/GRADE RANGE
                hdn_uses_grade.Value = item.IsGradeRange.ToString();
                // Only one pair of hidden fields is filled, depending on whether the class limits
                // by grade or by age. hdn_uses_grade holds "True" or "False", and
                // LoadFamilyMembers and rpt_family_members_ItemDataBound parse it with
                // Convert.ToBoolean on later postbacks.
                if (item.IsGradeRange)  //GRADE RANGE
                {
                    hdn_min_grade.Value = item.MinGrade;
                    hdn_max_grade.Value = item.MaxGrade;
                }
                else        //AGE RANGE
                {
                    hdn_min_age.Value = item.MinAge;
                    hdn_max_age.Value = item.MaxAge;
                }
                lbl_age_range.Text = item.ClassRange;
                lbl_age_range_mobile.Text = item.ClassRange;

                // Every line-break style becomes <br />. "\r\n" is replaced first, so a Windows
                // break turns into one tag and not two.
                lbl_item_details.Text = item.ClassDescription.Replace("\r\n", "<br />").Replace("\n", "<br />").Replace("\r", "<br />");

                lbl_instuctor_data.Text = item.InstructorName;
                // Clicking the instructor block opens a mailto link to the instructor's email
                // address.
                div_instuctor.Attributes["onclick"] = "location.href='mailto:" + item.InstructorEmail + "'";
                div_instuctor.Style["cursor"] = "pointer";

                // Any earlier display value is removed before one is added, so the style holds a
                // single display entry. The room row is hidden when the room is empty.
                lbl_room.Style.Remove("display");
                lbl_room_data.Style.Remove("display");
                lbl_room_data.Text = item.Room;
                if (lbl_room_data.Text == "")
                {
                    lbl_room.Style.Add("display", "none");
                    lbl_room_data.Style.Add("display", "none");
                }
                else
                {
                    lbl_room.Style.Add("display", "flex");
                    lbl_room_data.Style.Add("display", "flex");
                }

                // Blank or whitespace-only address lines are skipped, so no empty <br /> lines
                // appear. For example, one filled line plus one blank line gives a single line
                // with no break.
                List<string> addressLines = new List<string>();
                if (!string.IsNullOrWhiteSpace(item.EventLocationAddress))
                {
                    addressLines.Add(item.EventLocationAddress);
                }
                if (!string.IsNullOrWhiteSpace(item.EventLocationAddress2))
                {
                    addressLines.Add(item.EventLocationAddress2);
                }

                string addressHTML = string.Join("<br />", addressLines);

                lbl_Address_name.Text = item.EventLocationTitle;
                lbl_Address.Text = addressHTML;
                lbl_CSZ.Text = item.EventLocationCityStateZip;

                var TempAddress = SafeBase64UrlEncoder.DecodeBase64Url("http://maps.google.com/?q=" + lbl_Address.Text + ", " + lbl_CSZ.Text);
                addressLink.Attributes["onclick"] = "window.open('" + TempAddress + "', '_blank');";

                // The price string is parsed as a double with the current culture and shown with
                // two decimals and group separators. For example, "1234.5" becomes "$1,234.50".
                lbl_price_info_data.Text = String.Format("${0:N2}", Convert.ToDouble(item.ClassPrice));

                // When the includes text is blank, both the heading and the value label are
                // hidden. Otherwise line breaks become <br /> in the same way as the description.
                if (item.ClassIncludes.Trim() != "")
                {
                    lbl_whats_included_data.Text = item.ClassIncludes.Replace("\r\n", "<br />").Replace("\n", "<br />").Replace("\r", "<br />");
                }
                else
                {
                    lbl_whats_included.Visible = false;
                    lbl_whats_included_data.Visible = false;
                }

                if (item.ItemsNeeded.Trim() != "")
                {
                    // Items-needed text is shown as is, without the line-break conversion used for
                    // the description and includes.
                    lbl_items_needed_data.Text = item.ItemsNeeded;
                }
                else
                {
                    lbl_items_needed.Visible = false;
                    lbl_items_needed_data.Visible = false;
                }

                //ClassSections Rpt
                rpt_sessions.DataSource = item.ClassSections;
                // DataBind raises rpt_sessions_ItemDataBound once for each section, which sets the
                // calendar, the open spots and the cart/waitlist buttons.
                rpt_sessions.DataBind();

                //LiabilityWaiver
                var StoreName = Session["StoreName"] != null ? Session["StoreName"].ToString() : "store";

                // Uses the StoreName from Session when it is present and the word "store"
                // otherwise.
                lbl_liability_copy.Text = "By checking the box below, you agree that a parent, guardian, or participant accepts the terms of the " + StoreName + " liability waiver.";
                hl_liability_form_link.Text = StoreName + " liability waiver";
                // The waiver link opens a handler that is given this item's ID.
                hl_liability_form_link.NavigateUrl = "ViewWaver.ashx?id=" + item.ItemID;


                // These flags record which legal steps have nothing to show, so the code can
                // decide whether the waiver step is needed at all.
                bool waiverEmpty = false;
                bool cancelationEmpty = false;

                //CHECK IF WAIVER IS NULL
                if (item.LiabilityWaiver == null || item.LiabilityWaiver.Length == 0)
                {
                    waiverEmpty = true;
                    // The checkbox is pre-checked because btn_add_to_cart_final_Click needs both
                    // checkboxes checked. A class with no waiver must not block the final add.
                    cb_liablity_waiver.Checked = true;
                    div_LiablityWaiver.Style.Add("display", "none");
                    div_LiablityWaiverCheckbox.Style.Add("display", "none");
                }
                //CHECK IF CANCELATION POLICY IS EMPTY
                if (item.HasCancellationFee && item.CancellationFee != "" && item.CancellationDeadline != "")
                {
                    // The cancellation text is shown only when the fee flag is set and both the
                    // fee and the deadline are non-empty. For example, fee "15" and deadline "7"
                    // give "...a $15 cancellation fee if cancelled less than 7 days before...".
                    lbl_cancelation_policy.Text = "In the event you need to cancel your class, we charge a $" + item.CancellationFee + " cancellation fee if cancelled less than " + item.CancellationDeadline + " days before the class is scheduled to start.";
                }
                else
                {
                    // As with the waiver, a missing policy pre-checks its checkbox and hides its
                    // section.
                    cancelationEmpty = true;
                    cb_cancelation_policy.Checked = true;
                    div_CancelationPolicy.Style.Add("display", "none");
                    div_CancelationPolicyCheckbox.Style.Add("display", "none");
                }

                // With neither a waiver nor a policy, the "next" button that leads to the waiver
                // step is hidden and the direct add-to-cart button stays. If either exists, the
                // direct button is hidden instead.
                if (waiverEmpty && cancelationEmpty)
                {
                    btn_next_to_waivers.Style.Add("display", "none");
                }
                else
                {
                    btn_add_to_cart_skip.Style.Add("display", "none");
                }
            }

            up_community_ed.Update();
        }

        /// <summary>
        /// Builds the breadcrumb rows as a two-column DataTable of label and onclick script,
        /// linking to Products.aspx with more query parameters at each level. A GenderID of "0"
        /// falls back to the category. For example, category 3 "Classes" with subcategory 7 gives
        /// "Classes" (Category=3), "Classes" (Category=3&amp;Gender=3), then the subcategory
        /// (Category=3&amp;Gender=3&amp;SubCategory=7).
        /// </summary>
        protected void SetBreadcrumbs(GeneralStore_Community_Ed commEd)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));
            DataRow dr;

            string GenderID;
            string GenderName;

            if (commEd.GenderID == "0")
            {
                GenderID = commEd.CategoryID;
                GenderName = commEd.CategoryName;
            }
            else
            {
                GenderID = commEd.GenderID;
                GenderName = IxlaRex.GeneralStore.Detail.GetGenderName(commEd.GenderID);
            }


            // With no category, the table stays empty and the repeater shows no breadcrumbs.
            if (commEd.CategoryID != "")
            {
                dr = dt.NewRow();
                dr["Breadcrumb"] = commEd.CategoryName;
                dr["OnClick"] = "window.location.href='Products.aspx?Category=" + commEd.CategoryID + "';";
                dt.Rows.Add(dr);

                if (GenderID != "")
                {
                    dr = dt.NewRow();
                    dr["Breadcrumb"] = GenderName;
                    dr["OnClick"] = "window.location.href='Products.aspx?Category=" + commEd.CategoryID + "&Gender=" + GenderID + "';";
                    dt.Rows.Add(dr);

                    // The subcategory crumb under a gender keeps the gender parameter in its link.
                    if (commEd.SubcategoryID != "")
                    {
                        dr = dt.NewRow();
                        dr["Breadcrumb"] = commEd.SubcategoryName;
                        dr["OnClick"] = "window.location.href='Products.aspx?Category=" + commEd.CategoryID + "&Gender=" + GenderID + "&SubCategory=" + commEd.SubcategoryID + "';";
                        dt.Rows.Add(dr);
                    }
                }
                else if (commEd.SubcategoryID != "")
                {
                    dr = dt.NewRow();
                    dr["Breadcrumb"] = commEd.SubcategoryName;
                    dr["OnClick"] = "window.location.href='Products.aspx?Category=" + commEd.CategoryID + "&SubCategory=" + commEd.SubcategoryID + "';";
                    dt.Rows.Add(dr);
                }
            }

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

        /// <summary>
        /// Lists the signed-in user's family members for the chosen section and decides who can be
        /// picked. It also shows the family step, hides the other steps and disables both add
        /// buttons until a checkbox is checked. The section comes from hdn_selected_section and the
        /// range from the hidden fields, so btn_add_to_cart_Click or a save/update handler must
        /// have set them first.
        /// </summary>
        protected void LoadFamilyMembers()
        {
            string familyMemberFields = "generalstore_users_children";
            // Age is whole days divided by 365.25 and truncated. For example, 3652 days is 9.998,
            // which gives 9. A null DateOfBirth gives 0. InOrderDetails flags a non-cancelled
            // order line for this item and section, and InCart flags a cart row for it that is not
            // saved for later. Both match the member on either FamRefNum or StoreFamilyMemberID.
            string loadPotentialFamilyMembers = $"SELECT DISTINCT " +
                                                $"  AutoSequenceID, " +
                                                $"  FamRefNum, " +
                                                $"  AutoSequenceID AS StoreFamilyMemberID, " +
                                                $"  CONCAT(FirstName, ' ', LastName) AS FullName, " +
                                                $"  IF(DateOfBirth IS NULL, 0, TRUNCATE(DATEDIFF(CURDATE(), DateOfBirth) / 365.25, 0)) AS CurrentAge, " +
                                                $"  Grade, " +
                                                $"  DATE_FORMAT(DateOfBirth, '%m/%d/%Y') AS GeneralStoreDateOfBirth,   " +
                                                $"CASE\r\n        WHEN EXISTS (\r\n            SELECT 1\r\n            FROM generalstore_order_details_community_education od\r\n            WHERE od.CommunityEducationID = {Current_ItemID.ToString()} \t\t\t   AND od.IsCanceled = 0              AND od.SessionID = '{SqlText(hdn_selected_section.Value)}'              AND (od.FamRefNum = {familyMemberFields}.AutoSequenceID OR od.StoreFamilyMemberID = {familyMemberFields}.AutoSequenceID)        ) THEN 1 ELSE 0    END AS InOrderDetails,   \r\n        CASE\r\n            WHEN EXISTS (\r\n            SELECT 1 \r\n\t\t\tFROM generalstore_users_cart uc \t\t\tLEFT JOIN generalstore_users_cart_community_education ucce \t\t\t\tON  uc.CartItemID = ucce.CartItemID            WHERE ucce.CommunityEducationID = {Current_ItemID.ToString()} \t\t\tAND ucce.SessionID = '{SqlText(hdn_selected_section.Value)}' \t\t\tAND uc.IsSavedForLater = 0 \t\t\tAND (ucce.FamRefNum = {familyMemberFields}.AutoSequenceID OR ucce.StoreFamilyMemberID = {familyMemberFields}.AutoSequenceID)        ) THEN 1 ELSE 0    END AS InCart" +
                                                $" FROM {familyMemberFields} " +
                                                $"WHERE FamRefNum = '{SqlText(logged_in_UserID)}';";

            DataTable dataTable = DataAccess.RunSqlQuerywithDataTable(loadPotentialFamilyMembers);

            // Depends on LoadCommunityEdDetails having stored "True" or "False" in this hidden
            // field on the first load.
            bool uses_grade = Convert.ToBoolean(hdn_uses_grade.Value);

            // A null bound means no limit on that side. A hidden value that does not parse as an
            // integer leaves its bound null.
            int? minValue = null;
            int? maxValue = null;

            if (uses_grade)
            {
                if (int.TryParse(hdn_min_grade.Value, out int grade))
                {
                    minValue = grade;
                }
                if (int.TryParse(hdn_max_grade.Value, out int min_grade))
                {
                    maxValue = min_grade;
                }
            }
            else
            {
                if (int.TryParse(hdn_min_age.Value, out int age))
                {
                    minValue = age;
                }
                if (int.TryParse(hdn_max_age.Value, out int max_age))
                {
                    maxValue = max_age;
                }
            }

            // The added column is read by rpt_family_members_ItemDataBound during the DataBind
            // below.
            dataTable.Columns.Add("IsInAgeRange", typeof(bool));
            bool atleast_one_selectable = false;

            // Loop through each row in the DataTable to determine if it's in age range
            foreach (DataRow row in dataTable.Rows)
            {
                // CurrentAge and Grade are converted for every row, whichever range mode the class
                // uses.
                int currentAge = Convert.ToInt32(row["CurrentAge"]);
                int grade = Convert.ToInt32(row["Grade"]);

                // The flag starts true and each bound that exists is ANDed in. For example, grades
                // 3 to 5: grade 4 stays true, grade 6 becomes false.
                bool isInAgeRange = true;

                if (uses_grade)
                {
                    if (minValue.HasValue)
                    {
                        isInAgeRange &= (grade) >= minValue;
                    }
                    if (maxValue.HasValue)
                    {
                        isInAgeRange &= (grade) <= maxValue;
                    }
                    // A grade value of 98 is always out of range, whatever the bounds are.
                    if (grade == 98)
                    {
                        isInAgeRange = false;
                    }
                }
                else
                {
                    // Age mode works the same way. For example, ages 6 to 10: a member aged 9 is
                    // in range, one aged 11 is not.
                    if (minValue.HasValue)
                    {
                        isInAgeRange &= currentAge >= minValue;
                    }
                    if (maxValue.HasValue)
                    {
                        isInAgeRange &= currentAge <= maxValue;
                    }
                }

                row["IsInAgeRange"] = isInAgeRange;

                // Check for atleast one selectable
                bool inCart = Convert.ToBoolean(row["InCart"]);
                bool inOrderDetails = Convert.ToBoolean(row["InOrderDetails"]);

                // A member is selectable only when in range and not already in the cart or
                // enrolled in this section. One selectable member is enough to enable the next
                // button.
                if (isInAgeRange && !inCart && !inOrderDetails)
                {
                    atleast_one_selectable = true;
                }
            }

            // Shows the family list and hides the waiver and add-person panels. This is how the
            // save and update handlers return to the list.
            div_family_members.Attributes.Add("style", "display: flex");
            div_waivers.Attributes.Add("style", "display: none");
            div_add_new_person.Attributes.Add("style", "display: none;");

            // With nobody selectable, the user cannot go on to the waiver step.
            btn_next_to_waivers.Enabled = atleast_one_selectable;

            rpt_family_members.DataSource = dataTable;
            rpt_family_members.DataBind();

            // cb_select_family_member_CheckedChanged enables these buttons again as soon as any
            // member checkbox is checked.
            btn_add_to_cart_skip.Enabled = false;
            btn_add_to_cart_final.Enabled = false;

            up_community_ed_details.Update();
        }

        /// <summary>
        /// Returns true when a user ID is in Session. Otherwise it saves the current path and query
        /// in LoginRedirect so the login flow can come back here, then redirects to the
        /// not-authenticated page.
        /// </summary>
        protected bool IsLoggedIn()
        {
            bool logged_in = false;

            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                logged_in = true;
            }
            else
            {
                Session["LoginRedirect"] = Request.Url.PathAndQuery;
                Response.Redirect("~/Not_Authenticated.aspx");
            }

            return logged_in;
        }

        /// <summary>
        /// Toggles the favorite for a signed-in user. Anonymous users get the login/signup dialog
        /// instead.
        /// </summary>
        protected void img_Favorite_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            // The IsFavorite attribute ("1" or "0", set by IsItemFavorite) is converted to a bool
            // and negated to get the wanted state. For example, "1" becomes true, then false,
            // which means remove.
            bool favorite_state = !Convert.ToBoolean(Convert.ToInt16(((ImageButton)sender).Attributes["IsFavorite"]));

            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                //LOGGED IN

                //alway remove item, just makes it easier
                DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_users_favorites WHERE (UserID='" + SqlText(logged_in_UserID) + "' AND CommunityEducationID='" + Current_ItemID + "' )");

                //only add if we want it to be a favorite
                if (favorite_state == true)
                {
                    // The insert runs only when the wanted state is favorite. Because the delete
                    // always runs first, there is never more than one row for this pair.
                    DataAccess.RunNonQueryTransaction("INSERT INTO generalstore_users_favorites (UserID, CommunityEducationID) VALUES ('" + SqlText(logged_in_UserID) + "', '" + Current_ItemID + "' )");
                }

                // Reads the row back so the heart icon and its IsFavorite attribute match what is
                // now stored.
                IsItemFavorite(); //check if item is favorited and mark the heart accordingly
            }
            else //NOT LOGGED IN 'load login/signup'
            {
                // The script runs once after the partial postback finishes and then unregisters
                // itself, so later async loads do not open the dialog again.
                string scriptString = "function f(){OpenLoginSignup(false); Sys.Application.remove_load(f);}Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "key", scriptString, true);
            }
        }

        /// <summary>
        /// Sets the heart icon, CSS class and IsFavorite attribute from whether a favorites row
        /// exists for this user and item. Anonymous users are left with the markup defaults.
        /// </summary>
        protected void IsItemFavorite()
        {
            if (!string.IsNullOrEmpty(logged_in_UserID))
            {
                bool is_favorite = false;
                string isFavoriteString = "SELECT FavoriteID FROM generalstore_users_favorites WHERE UserID = '" + SqlText(logged_in_UserID) + "' AND CommunityEducationID = " + Current_ItemID + " ORDER BY FavoriteID;";
                DataTable dt = DataAccess.RunSqlQuerywithDataTable(isFavoriteString);

                // Any matching row, however many, counts as favorite.
                is_favorite = (dt.Rows.Count > 0) ? true : false;

                if (is_favorite == true)
                {
                    img_Favorite.ImageUrl = "./ZENRETIX_Styles/material_ui/favorite_fill.svg";
                    img_Favorite.Attributes["IsFavorite"] = "1";
                    img_Favorite.Attributes["Class"] = "school_Primary_svg";
                }
                else
                {
                    img_Favorite.ImageUrl = "./ZENRETIX_Styles/material_ui/favorite_outline.svg";
                    img_Favorite.Attributes["IsFavorite"] = "0";
                    img_Favorite.Attributes["Class"] = "";
                }
            }
        }

        /// <summary>
        /// Builds a public link to this item and emails it using the share form's names, addresses
        /// and message. The link uses the /Store path except on localhost with a non-default port.
        /// A non-default port is added to the host.
        /// </summary>
        protected void btn_share_item_Click(object sender, EventArgs e)
        {
            string ProductURL;
            if (Request.Url.IsDefaultPort)
            {
                ProductURL = Request.Url.Scheme + "://" + Request.Url.Host + "/Store/Community_ed_details.aspx?ItemID=" + Current_ItemID;
            }
            else
            {
                if (Request.Url.Host.Contains("localhost"))
                {
                    ProductURL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Community_ed_details.aspx?ItemID=" + Current_ItemID;
                }
                else
                {
                    ProductURL = Request.Url.Scheme + "://" + Request.Url.Host + ":" + Request.Url.Port + "/Store/Community_ed_details.aspx?ItemID=" + Current_ItemID;
                }
            }

            // GetProductSharedEmail receives the connection and outputs the recipient address and
            // the message body used by SendEmail below.
            MySqlConnection conn = new MySqlConnection(DataAccess.ConnectionString());
            IxlaRex.GeneralStore.Email.GetProductSharedEmail(txt_share_sender_name.Text, txt_share_recipients_name.Text, txt_share_Message.Text, hdn_ProductImageURL.Value, lbl_item_name.Text, lbl_item_details.Text, ProductURL, out string to_email, out string email_message, conn);

            // Only a successful send switches the popup to its confirmation view and closes it
            // after 5000 ms. On failure the form stays as it was.
            if (Email.SendEmail(to_email, email_message, txt_share_recipients_email.Text, txt_share_sender_email.Text))
            {
                div_share_item_main.Attributes.Add("style", "display:none");
                div_share_item_confirm.Attributes.Add("style", "display:block");

                string scriptString = "setTimeout(function () { SharePopupDone(); }, 5000);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "Close Share", scriptString, true);
            }
        }

        /// <summary>
        /// Sets up one section row: whether it starts expanded, the no-class days, a read-only
        /// calendar of meeting dates, the open-spot text, and which cart or waitlist button shows.
        /// </summary>
        protected void rpt_sessions_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                var item = e.Item.DataItem as GeneralStore_Community_Ed_Section;

                if (item != null)
                {
                    // Only the section named in the SessionID query string has its second row
                    // shown, by removing its display style.
                    if (Current_SessionID == item.SectionID)
                    {
                        var DetailSecondRow = (HtmlGenericControl)e.Item.FindControl("product_details_second_row");
                        DetailSecondRow.Style.Remove("display");
                    }

                    // When DatesNotMeeting is empty, the whole no-class placeholder is hidden, not
                    // just left blank.
                    if (item.DatesNotMeeting.Length > 0)
                    {
                        (e.Item.FindControl("lbl_session_no_class_days_data") as Label).Text = item.DatesNotMeeting;
                    }
                    else
                    {
                        (e.Item.FindControl("ph_session_no_class") as PlaceHolder).Visible = false;
                    }

                    // The calendar only shows the meeting dates. It is disabled so nothing can be
                    // picked.
                    Material_Calendar matCalandar = e.Item.FindControl("cal_test") as Material_Calendar;
                    List<DateTime> ClassDates = item.ClassDates;
                    matCalandar.SetSelectedDates(ClassDates);
                    matCalandar.IsCalendarEnabled(false);


                    //Waitlist & open spots control
                    Label lbl_remaining_spots = e.Item.FindControl("lbl_session_openings") as Label;
                    Button btn_add_waitlist = e.Item.FindControl("btn_add_to_waitlist") as Button;
                    Button btn_add_to_cart = e.Item.FindControl("btn_add_to_cart") as Button;

                    // The spot and button logic runs only when all three controls exist in the row
                    // template.
                    if (lbl_remaining_spots != null && btn_add_to_cart != null && btn_add_waitlist != null)
                    {
                        // Open spots are class size minus enrolled. For example, 20 and 18 give "2
                        // spots left", and 20 and 20 give 0, which means full.
                        int open_spots = Convert.ToInt32(item.ClassSize) - Convert.ToInt32(item.EnrolledCount);

                        if (open_spots <= 0)
                        {
                            lbl_remaining_spots.Text = "Class is full";

                            // A full class with a waitlist swaps the cart button for the waitlist
                            // button. Without a waitlist, the cart button stays visible but
                            // disabled.
                            if (item.HasWaitList)
                            {
                                btn_add_waitlist.Visible = true;
                                btn_add_to_cart.Visible = false;
                            }
                            else
                            {
                                btn_add_waitlist.Visible = false;
                                btn_add_to_cart.Visible = true;
                                btn_add_to_cart.Enabled = false;
                            }
                        }
                        else
                        {
                            lbl_remaining_spots.Text = open_spots.ToString() + " spots left";
                            btn_add_waitlist.Visible = false;
                            btn_add_to_cart.Visible = true;
                            btn_add_to_cart.Enabled = true;
                        }

                        // For anonymous users, both buttons open the login dialog and return
                        // false, which cancels the postback.
                        if (string.IsNullOrEmpty(logged_in_UserID))
                        {
                            btn_add_waitlist.OnClientClick = "OpenLoginSignup(false); return false;";
                            btn_add_to_cart.OnClientClick = "OpenLoginSignup(false); return false;";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the clicked section and opens the checkout dialog on the family-member step.
        /// IsLoggedIn redirects anonymous users.
        /// </summary>
        protected void btn_add_to_cart_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                Button thisButton = (Button)sender;
                // The button's CommandArgument is the section ID. Storing it in a hidden field
                // lets the family, save-child, update and final-add postbacks all use the same
                // section.
                hdn_selected_section.Value = thisButton.CommandArgument;

                LoadFamilyMembers();

                // Runs once after the partial postback finishes, opening the checkout dialog and
                // attaching the checkbox listeners to the newly bound rows.
                string scriptString = "function f() { OpenCheckoutProcess(); initRepeaterCheckboxListener(); Sys.Application.remove_load(f); } Sys.Application.add_load(f);";
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), "OpenCheckoutProcess", scriptString, true);
            }
        }

        /// <summary>
        /// Sets each family row's message and checkbox from the columns built in LoadFamilyMembers.
        /// The checks run in a fixed order: enrolled, then in cart, then missing birth date (age
        /// mode), then missing grade (grade mode), then out of range, and otherwise selectable. The
        /// first match wins.
        /// </summary>
        protected void rpt_family_members_ItemDataBound(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // Ensure you're accessing the DataRowView from the item being bound
                DataRowView item = (DataRowView)e.Item.DataItem;

                bool grade_range = Convert.ToBoolean(hdn_uses_grade.Value);
                HtmlGenericControl div_out_of_bounds_text = (HtmlGenericControl)e.Item.FindControl("div_out_of_bounds_text");
                HtmlGenericControl div_add_dob_wrapper = (HtmlGenericControl)e.Item.FindControl("div_add_dob_wrapper");
                HtmlGenericControl div_add_grade_wrapper = (HtmlGenericControl)e.Item.FindControl("div_add_grade_wrapper");
                CheckBox cb_select_family_member = (CheckBox)e.Item.FindControl("cb_select_family_member");
                Label lbl_out_of_bounds_text = (Label)e.Item.FindControl("lbl_out_of_bounds_text");

                // DBNull counts as false, so a missing value never makes a member look in range or
                // in the cart.
                bool IsInAgeRange = item["IsInAgeRange"] != DBNull.Value && Convert.ToBoolean(item["IsInAgeRange"]);
                bool InCart = item["InCart"] != DBNull.Value && Convert.ToBoolean(item["InCart"]);

                if (item["InOrderDetails"] != DBNull.Value && Convert.ToBoolean(item["InOrderDetails"]))
                {
                    div_out_of_bounds_text.Style["display"] = "flex";
                    div_add_dob_wrapper.Style["display"] = "none";
                    div_add_grade_wrapper.Style["display"] = "none";
                    lbl_out_of_bounds_text.Text = item["FullName"].ToString() + " is already enrolled in this session.";
                    // Already enrolled or already in the cart shows as checked but disabled.
                    // btn_add_to_cart_final_Click skips disabled checkboxes, so these members are
                    // not added again.
                    cb_select_family_member.Checked = true;
                    cb_select_family_member.Enabled = false;
                }
                else if (InCart)
                {
                    div_out_of_bounds_text.Style["display"] = "flex";
                    div_add_dob_wrapper.Style["display"] = "none";
                    div_add_grade_wrapper.Style["display"] = "none";
                    lbl_out_of_bounds_text.Text = "You’ve already added this session for " + item["FullName"].ToString() + " to your cart.";
                    cb_select_family_member.Checked = true;
                    cb_select_family_member.Enabled = false;
                }
                else if (string.IsNullOrEmpty(item["GeneralStoreDateOfBirth"].ToString()) && grade_range == false)
                {
                    div_add_dob_wrapper.Style["display"] = "flex";
                    cb_select_family_member.Enabled = false;
                }
                else if (string.IsNullOrEmpty(item["Grade"].ToString()) && grade_range == true)
                {
                    div_add_grade_wrapper.Style["display"] = "flex";
                    cb_select_family_member.Enabled = false;
                }
                else if (!IsInAgeRange)
                {
                    // The message names grade or age to match the kind of range the class uses.
                    if (Convert.ToBoolean(hdn_uses_grade.Value))
                    {
                        lbl_out_of_bounds_text.Text = item["FullName"].ToString() + " doesn't meet the grade requirement.";
                    }
                    else
                    {
                        lbl_out_of_bounds_text.Text = item["FullName"].ToString() + " doesn't meet the age requirement.";
                    }

                    div_out_of_bounds_text.Style["display"] = "flex";
                    div_add_dob_wrapper.Style["display"] = "none";
                    cb_select_family_member.Enabled = false;
                }
                else
                {
                    div_out_of_bounds_text.Style["display"] = "none";
                    div_add_dob_wrapper.Style["display"] = "none";
                    cb_select_family_member.Enabled = true;
                    cb_select_family_member.Visible = true;
                }

                // Refreshes the details update panel as each row is bound.
                up_community_ed_details.Update();
            }
        }

        /// <summary>
        /// Adds every member whose checkbox is both checked and enabled to the cart for the chosen
        /// section. Nothing happens unless both waiver checkboxes are checked, and those are
        /// pre-checked when the class has no waiver or policy. Afterwards it refreshes the master
        /// page's cart and switches the dialog to the cart.
        /// </summary>
        protected void btn_add_to_cart_final_Click(object sender, EventArgs e)
        {
            if (cb_liablity_waiver.Checked && cb_cancelation_policy.Checked)
            {
                bool signed_waivers = true;

                foreach (RepeaterItem item in rpt_family_members.Items)
                {
                    CheckBox cb_select_family_member = item.FindControl("cb_select_family_member") as CheckBox;
                    HiddenField hdn_FamRefNum = item.FindControl("hdn_FamRefNum") as HiddenField;
                    HiddenField hdn_StoreFamilyMemberID = item.FindControl("hdn_StoreFamilyMemberID") as HiddenField;

                    if (cb_select_family_member != null && cb_select_family_member.Checked)
                    {
                        string FamRefNum = hdn_FamRefNum != null ? hdn_FamRefNum.Value : null;
                        string StoreFamilyMemberID = hdn_StoreFamilyMemberID != null ? hdn_StoreFamilyMemberID.Value : null;
                        // Turns the stored background-image style back into a plain address. For
                        // example, url("a.jpg") becomes a.jpg. A missing style gives null through
                        // the ?. operator.
                        string item_img_url = div_main_item.Style["background-image"]?.Replace("url(", "")
                                             .Replace(")", "")
                                             .Replace("\"", "");

                        if (cb_select_family_member.Enabled)
                        {
                            Cart.AddCommunityEducationToCart(logged_in_UserID, Current_ItemID.ToString(), item_img_url, hdn_selected_section.Value, FamRefNum, StoreFamilyMemberID);
                        }


                    }
                }

                // When the page runs inside GeneralStoreMaster, the master reloads its cart
                // display so the new items show.
                GeneralStoreMaster generalStoreMaster = this.Master as GeneralStoreMaster;
                if (generalStoreMaster != null)
                {
                    (generalStoreMaster as GeneralStoreMaster).LoadUsersCart();
                }

                if (signed_waivers == true)
                {
                    // Reset the checkbox since this page is reused in the recommended items.
                    cb_cancelation_policy.Checked = false;
                    cb_liablity_waiver.Checked = false;

                    // Reloads the item to restore the same checkbox defaults as
                    // LoadCommunityEdDetails, so a class with no waiver or policy keeps those
                    // boxes checked for the next add.
                    GeneralStore_Community_Ed item = GeneralStore_Community_Ed.LoadGeneralStoreCommunityEdItem(Current_ItemID.ToString());
                    if (item.LiabilityWaiver == null || item.LiabilityWaiver.Length == 0)
                    {
                        cb_liablity_waiver.Checked = true;
                    }

                    if (!item.HasCancellationFee || item.CancellationFee == "" || item.CancellationDeadline == "")
                    {
                        cb_cancelation_policy.Checked = true;
                    }

                    // Closes the checkout dialog and opens the cart on the client after the
                    // postback.
                    string scriptString = $"CloseCheckoutProcess(); OpenCart();";
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "Open Cart", scriptString, true);

                }
            }
        }


        /// <summary>
        /// Fills both grade dropdowns with a blank entry valued -1, K valued 0, and grades 1 to 12
        /// valued 1 to 12, then selects the blank. Clear is set first so the items are not added
        /// twice.
        /// </summary>
        private void LoadGrades()
        {
            // Add child rpt gradeLevel state default
            ddl_gradeLevel_popup.Clear = true;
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

            // Do this for update grade section
            ddl_add_gradeLevel.Clear = true;
            ddl_add_gradeLevel.AddItem("&nbsp;", "-1");
            ddl_add_gradeLevel.AddItem("k", "0");
            ddl_add_gradeLevel.AddItem("1", "1");
            ddl_add_gradeLevel.AddItem("2", "2");
            ddl_add_gradeLevel.AddItem("3", "3");
            ddl_add_gradeLevel.AddItem("4", "4");
            ddl_add_gradeLevel.AddItem("5", "5");
            ddl_add_gradeLevel.AddItem("6", "6");
            ddl_add_gradeLevel.AddItem("7", "7");
            ddl_add_gradeLevel.AddItem("8", "8");
            ddl_add_gradeLevel.AddItem("9", "9");
            ddl_add_gradeLevel.AddItem("10", "10");
            ddl_add_gradeLevel.AddItem("11", "11");
            ddl_add_gradeLevel.AddItem("12", "12");
            ddl_add_gradeLevel.SelectedValue = "-1";
        }

        /// <summary>
        /// Switches the dialog to the add-person panel with an empty form and enabled inputs, and
        /// shows the back button that returns to the family list.
        /// </summary>
        protected void btn_Add_child_Click(object sender, EventArgs e)
        {
            ib_back_to_family_members.Attributes.Add("style", "display: flex");
            div_family_members.Attributes.Add("style", "display: none");
            div_waivers.Attributes.Add("style", "display: none");
            div_add_new_person.Attributes.Add("style", "display: flex;");

            // Clear all existing data 
            resetNewFamilyMemberForm();
            //enable all input fields
            txt_firstName.Enabled = true;
            txt_lastName.Enabled = true;
            dp_birthdate.Enabled = true;
            ddl_gradeLevel_popup.Enabled = true;

            up_community_ed_details.Update();
        }

        /// <summary>
        /// Empties the add-person form and sets the grade dropdown back to its blank -1 entry.
        /// </summary>
        protected void resetNewFamilyMemberForm()
        {
            txt_firstName.Text = "";
            txt_lastName.Text = "";
            dp_birthdate.SelectedDate = "";

            ddl_gradeLevel_popup.SelectedValue = "-1";
        }

        /// <summary>
        /// Adds a new family member row for the signed-in user, reloads the family list so its
        /// eligibility is worked out for the current section, and goes back to the list view.
        /// </summary>
        protected void btn_save_child_Click(object sender, EventArgs e)
        {
            string tableName = "generalstore_users_children";

            string fname = txt_firstName.Text.Trim();
            string lname = txt_lastName.Text.Trim();
            string dbirth = dp_birthdate.SelectedDate;
            string grade = ddl_gradeLevel_popup.SelectedValue.Trim();
            string shirtsize = "0";

            // A blank birth date becomes the unquoted SQL NULL. Otherwise the date is reformatted
            // for MySQL, escaped and quoted.
            dbirth = dbirth.Trim();
            if (dbirth != "")
            {
                dbirth = "'" + SqlText(Common_thread_safe.ReformatDateForMySQL(dbirth)) + "'";
            }
            else
            {
                dbirth = "NULL";
            }

            // Only an empty grade becomes "0". The blank dropdown entry has the value -1, which is
            // stored as is.
            if (grade.Length < 1) { grade = "0"; }

            // SturefNum and ShirtSize are always written as '0', and UpdateDate is set by the
            // server with NOW().
            DataAccess.RunNonQueryTransaction("INSERT INTO " + tableName + " (FamRefNum, SturefNum, FirstName, LastName, Grade, DateOfBirth, ShirtSize, UpdateDate) VALUES('" + SqlText(logged_in_UserID) + "', '0', '" + SqlText(fname) + "', '" + SqlText(lname) + "', '" + SqlText(grade) + "', " + dbirth + ", '" + shirtsize + "', NOW())");

            resetNewFamilyMemberForm();

            LoadFamilyMembers();

            ib_back_to_family_members.Attributes.Add("style", "display: none");
            div_family_members.Attributes.Add("style", "display: flex");
            div_waivers.Attributes.Add("style", "display: none");
            div_add_new_person.Attributes.Add("style", "display: none;");

            up_community_ed_details.Update();
        }

        /// <summary>
        /// Opens the update-birth-date panel for the row whose button was clicked. Its
        /// NamingContainer is that repeater row. The member's two IDs go into hidden fields for
        /// btn_update_dob_Click, and the checkbox text gives the name shown in the panel.
        /// </summary>
        protected void btn_select_person_for_dob_Click(object sender, System.EventArgs e)
        {
            Button selectButton = (Button)sender;
            RepeaterItem item = (RepeaterItem)selectButton.NamingContainer;


            HiddenField hdn_FamRefNum = item.FindControl("hdn_FamRefNum") as HiddenField;
            HiddenField hdn_StoreFamilyMemberID = item.FindControl("hdn_StoreFamilyMemberID") as HiddenField;
            CheckBox cb_select_family_member = item.FindControl("cb_select_family_member") as CheckBox;

            string FamRefNum = hdn_FamRefNum != null ? hdn_FamRefNum.Value : null;
            string StoreFamilyMemberID = hdn_StoreFamilyMemberID != null ? hdn_StoreFamilyMemberID.Value : null;
            string FullName = cb_select_family_member?.Text;

            lbl_dob_name.Text = FullName;
            hdn_FamRefNum_dob.Value = FamRefNum;
            hdn_StoreFamilyMemberID_dob.Value = StoreFamilyMemberID;

            ib_back_to_family_members.Attributes.Add("style", "display: flex");
            div_family_members.Attributes.Add("style", "display: none");
            div_update_dob.Attributes.Add("style", "display: flex");

            up_community_ed_details.Update();

        }

        /// <summary>
        /// Saves a birth date, or NULL when the picker is blank, for the member picked in
        /// btn_select_person_for_dob_Click, then clears the picker and returns to a reloaded family
        /// list.
        /// </summary>
        protected void btn_update_dob_Click(object sender, EventArgs e)
        {
            string dob = dp_update_dob.SelectedDate;
            dob = dob.Trim();
            if (dob != "")
            {
                dob = "'" + SqlText(Common_thread_safe.ReformatDateForMySQL(dob)) + "'";
            }
            else
            {
                dob = "NULL";
            }

            string tableName = "generalstore_users_children";
            string queryString;

            // A StoreFamilyMemberID of "0" means the main contact, so the Contacts row is updated.
            // Its WHERE clause requires the hidden FamRefNum to equal the signed-in user's ID as
            // well, so any other value changes no rows.
            if (hdn_StoreFamilyMemberID_dob.Value == "0")
            {
                // Update the main contact
                queryString = $"UPDATE Contacts SET GeneralStoreDateOfBirth = {dob} WHERE famRefNum = '{SqlText(hdn_FamRefNum_dob.Value)}' AND famRefNum = '{SqlText(logged_in_UserID)}';";
            }
            else
            {
                // Update the store family member
                queryString = $"UPDATE {tableName} SET DateOfBirth = {dob} WHERE AutoSequenceID = '{SqlText(hdn_StoreFamilyMemberID_dob.Value)}' AND FamRefNum = '{SqlText(logged_in_UserID)}';";
            }

            DataAccess.RunNonQueryTransaction(queryString);

            dp_update_dob.SelectedDate = "";

            LoadFamilyMembers();
            ib_back_to_family_members.Attributes.Add("style", "display: none");
            div_family_members.Attributes.Add("style", "display: flex");
            div_update_dob.Attributes.Add("style", "display: none");
        }

        /// <summary>
        /// Puts the signed-in user, with StoreFamilyMemberID '0', on the waitlist for the clicked
        /// section, unless a matching row already exists. Either way the confirmation window opens
        /// with a message that matches the result.
        /// </summary>
        protected void btn_add_to_waitlist_Click(object sender, EventArgs e)
        {
            if (IsLoggedIn())
            {
                Button thisButton = (Button)sender;
                hdn_selected_section.Value = thisButton.CommandArgument;
                var waitlistQuery = $"SELECT AutoSequenceID FROM generalstore_community_education_waitlist \r\n\t\t\t\t\t\t\t\t\t\t\t\tWHERE CommunityEducationID = {Current_ItemID} \r\n\t\t\t\t\t\t\t\t\t\t\t\tAND SessionID = '{SqlText(hdn_selected_section.Value)}' \r\n\t\t\t\t\t\t\t\t\t\t\t\tAND FamRefNum = '{SqlText(logged_in_UserID)}' \r\n\t\t\t\t\t\t\t\t\t\t\t\tAND StoreFamilyMemberID = '0';";
                var ds = DataAccess.RunSqlQuerywithDataTable(waitlistQuery);

                // On a duplicate, the "already on the waitlist" message is shown and the method
                // returns before inserting.
                if (ds.Rows.Count > 0)
                {
                    //Update RadWindow UI
                    lbl_waitlist_confirmation_body.Text = "You are already on the waitlist";
                    up_waitlist_confirmation.Update();

                    string scriptString = "function f() { OpenWaitlistConfirmationWindow(); Sys.Application.remove_load(f); } Sys.Application.add_load(f); ";
                    ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCheckoutProcess", scriptString, true);

                    return;
                }

                var query = $@"INSERT INTO generalstore_community_education_waitlist
										(CommunityEducationID, SessionID, FamRefNum, StoreFamilyMemberID)
										VALUES
										({Current_ItemID}, '{SqlText(hdn_selected_section.Value)}', '{SqlText(logged_in_UserID)}', '0')";
                DataAccess.RunNonQueryTransaction(query);

                //Update RadWindow UI
                lbl_waitlist_confirmation_body.Text = "If a spot opens up, we’ll email you right away. Open spots are filled on a first-come, first-served basis.";
                up_waitlist_confirmation.Update();

                string scriptString2 = "function f() { OpenWaitlistConfirmationWindow(); Sys.Application.remove_load(f); } Sys.Application.add_load(f); ";
                ScriptManager.RegisterStartupScript(this.Page, this.Page.GetType(), "OpenCheckoutProcess", scriptString2, true);
            }
        }


        /// <summary>
        /// The grade version of btn_select_person_for_dob_Click. It fills the grade hidden fields
        /// and the name, then shows the update-grade panel.
        /// </summary>
        protected void btn_select_person_for_grade_Click(object sender, System.EventArgs e)
        {
            Button selectButton = (Button)sender;
            RepeaterItem item = (RepeaterItem)selectButton.NamingContainer;


            HiddenField hdn_FamRefNum = item.FindControl("hdn_FamRefNum") as HiddenField;
            HiddenField hdn_StoreFamilyMemberID = item.FindControl("hdn_StoreFamilyMemberID") as HiddenField;
            CheckBox cb_select_family_member = item.FindControl("cb_select_family_member") as CheckBox;

            string FamRefNum = hdn_FamRefNum != null ? hdn_FamRefNum.Value : null;
            string StoreFamilyMemberID = hdn_StoreFamilyMemberID != null ? hdn_StoreFamilyMemberID.Value : null;
            string FullName = cb_select_family_member?.Text;

            lbl_grade_name.Text = FullName;
            hdn_FamRefNum_grade.Value = FamRefNum;
            hdn_StoreFamilyMemberID_grade.Value = StoreFamilyMemberID;

            ib_back_to_family_members.Attributes.Add("style", "display: flex");
            div_family_members.Attributes.Add("style", "display: none");
            div_update_grade.Attributes.Add("style", "display: flex");

            up_community_ed_details.Update();
        }


        /// <summary>
        /// Saves the chosen grade for the picked member, using the same main-contact and
        /// family-member split and the same user scoping as the birth-date update, then returns to
        /// a reloaded family list.
        /// </summary>
        protected void btn_update_grade_Click(object sender, EventArgs e)
        {
            // The value comes straight from the dropdown, so leaving it blank saves -1.
            string grade = ddl_add_gradeLevel.SelectedValue;
            string tableName = "generalstore_users_children";
            string queryString;

            if (hdn_StoreFamilyMemberID_grade.Value == "0")
            {
                // Update the main contact
                queryString = $"UPDATE Contacts SET GeneralStoreGrade = '{SqlText(grade)}' WHERE famRefNum = '{SqlText(hdn_FamRefNum_grade.Value)}' AND famRefNum = '{SqlText(logged_in_UserID)}';";
            }
            else
            {
                // Update the store family member
                queryString = $"UPDATE {tableName} SET Grade = '{SqlText(grade)}' WHERE AutoSequenceID = '{SqlText(hdn_StoreFamilyMemberID_grade.Value)}' AND FamRefNum = '{SqlText(logged_in_UserID)}';";
            }

            DataAccess.RunNonQueryTransaction(queryString);

            LoadFamilyMembers();
            ib_back_to_family_members.Attributes.Add("style", "display: none");
            div_family_members.Attributes.Add("style", "display: flex");
            div_update_grade.Attributes.Add("style", "display: none");
        }

        /// <summary>
        /// Both add-to-cart buttons are enabled only while at least one member checkbox is checked.
        /// The loop stops at the first checked one. Disabled rows that show as checked (enrolled or
        /// in cart) also count here.
        /// </summary>
        protected void cb_select_family_member_CheckedChanged(object sender, EventArgs e)
        {
            btn_add_to_cart_skip.Enabled = false;
            btn_add_to_cart_final.Enabled = false;

            foreach (RepeaterItem item in rpt_family_members.Items)
            {
                if (item.ItemType == ListItemType.Item || item.ItemType == ListItemType.AlternatingItem)
                {
                    CheckBox cb_select_family_member = (CheckBox)item.FindControl("cb_select_family_member");

                    if (cb_select_family_member.Checked == true)
                    {
                        btn_add_to_cart_skip.Enabled = true;
                        btn_add_to_cart_final.Enabled = true;

                        break;
                    }
                }
            }
            up_community_ed_details.Update();
        }
    }
}
