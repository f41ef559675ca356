/*
 * Serves session-enabled script web methods for a store: checking whether a username already
 * belongs to another contact, toggling a user's favorites, and quick-adding a product to the cart.
 * The session value GeneralStoreUserID decides where the cart lives. A logged-in user's cart is
 * read and changed through Cart in the database. A guest's cart is a DataTable kept in session
 * under GeneralStoreCart and reached through dt_Cart. QuickAddToCart gets its price from
 * GetCombinedFeaturePrice and its stock limit from Detail before it adds or increments a row.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GalmeNia;
using TelmeLio;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Web.Services;
using IxlaRex.GeneralStore;
using MySql.Data.MySqlClient;

namespace General_Store
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [ScriptService]
    public class AjaxWebMethodService : System.Web.Services.WebService
    {
        /// <summary>
        /// When the session holds no cart, the getter returns a new table from
        /// BuildUserCartDataTable without storing it, so only the setter puts a table into session.
        /// </summary>
        public DataTable dt_Cart
        {
            get
            {
                DataTable dt = (DataTable)Session["GeneralStoreCart"];
                if(dt != null)
                {
                    return dt;
                }
                else
                {
                    return IxlaRex.GeneralStore.Cart.BuildUserCartDataTable();
                }
                
            }
            set
            {
                Session["GeneralStoreCart"] = value;
            }
        }
        /// <summary>
        /// famRefNum holds every matching FamRefNum joined by "|", or an empty string when nothing
        /// matches.
        /// </summary>
        public class UsedUsername
        {
            public string famRefNum;
        }


        /// <summary>
        /// When a user is logged in, their own FamRefNum is left out, so a user keeping their own
        /// username finds no match; FamRefNum '0' is always left out.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public UsedUsername CheckIfUserNameUsed(string username)
        {
            UsedUsername result = new UsedUsername();
            result.famRefNum = "";
            string adtlQuery = "AND (c.FamRefNum <> '0')";
            // Concatenating with "" turns a missing session value into an empty string, so the
            // check also works when nobody is logged in.
            if(!string.IsNullOrEmpty(Session["GeneralStoreUserID"] + ""))
            {
                adtlQuery = "AND (c.FamRefNum <> '0' AND c.FamRefNum <> '" + MySqlHelper.EscapeString(Session["GeneralStoreUserID"] + "") + "')";
            }
            username = MySqlHelper.EscapeString(Common_thread_safe.StringCleaner(username.Trim()));
            
            string tableName = "Contacts";
            
            // DISTINCT removes the duplicate rows the LEFT JOIN gives when a contact has several
            // StuContactRef rows.
            DataTable dtStudents = DataAccess.RunSqlQuerywithDataTable("SELECT DISTINCT c.FamRefNum " +
                    "FROM " + tableName + " c " +
                    "LEFT JOIN StuContactRef scr ON c.FamRefNum = scr.FamRefNum " +
                    "WHERE c.Username = '" + username + "' "
            + adtlQuery + "; ");
            if (dtStudents.Rows.Count > 0)
            {
                string tempRefNum = dtStudents.Rows[0]["FamRefNum"] + "";
                // Row 0 seeds the string, so the loop starts at 1 and no leading separator
                // appears; matches 12 and 40 give "12|40".
                for(int index = 1; index < dtStudents.Rows.Count; index++)
                {
                    tempRefNum = tempRefNum + "|" + dtStudents.Rows[index]["FamRefNum"];
                }
                result.famRefNum = tempRefNum;
            }
            else
            {
                result.famRefNum = "";
            }
            
            return result;
        }

        /// <summary>
        /// isFavorite is the current state: true deletes the favorite row and false inserts one;
        /// with no user in session nothing is written and "not_logged_in" is returned.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ToggleFavorite(string itemId, string categoryID, bool isFavorite)
        {
            string userId = (string)Context.Session["GeneralStoreUserID"];
            if (!String.IsNullOrEmpty(userId))
            {
                // The category ID string is compared with each enum value converted to its integer
                // text; any other category keeps the ItemID column.
                string column = " ItemID ";
                if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Community_Education).ToString())
                    column = " CommunityEducationID ";
                if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Fundraisers).ToString())
                    column = " FundraiserID ";
                if (categoryID == Convert.ToInt32(Detail.GeneralStoreCategories.Events).ToString())
                    column = " EventID ";

                string safeUserId = MySqlHelper.EscapeString(userId);
                string safeItemId = MySqlHelper.EscapeString(itemId ?? "");

                if (isFavorite) 
                {
                    DataAccess.RunNonQueryTransaction("DELETE FROM generalstore_users_favorites WHERE (UserID = '" + safeUserId + "' AND " + column + " = '" + safeItemId + "')");
                } else {
                    DataAccess.RunNonQueryTransaction("INSERT INTO generalstore_users_favorites (UserID, " + column + ") VALUES ('" + safeUserId + "', '" + safeItemId + "')");
                }

                return "success";
            } else {
                return "not_logged_in";
            }
             
        }
        
        /// <summary>
        /// Returns "success", or "Quantity_failed" when the cart already holds as many units as the
        /// stock quantity allows.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string QuickAddToCart(string itemName, string itemId, string sizeId, string colorId)
        {
            MySql.Data.MySqlClient.MySqlConnection mconn = new MySql.Data.MySqlClient.MySqlConnection(DataAccess.ConnectionString());
            string userId = (string)Context.Session["GeneralStoreUserID"];
            string output = "success";
            double price = 0.0;
            // The price is parsed as en-US currency; if parsing fails it stays 0.0, and
            // GetCombinedFeaturePrice returns "0" when no pricing row exists.
            double.TryParse(GetCombinedFeaturePrice(itemId, sizeId, colorId), System.Globalization.NumberStyles.Currency, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out price);
            //Find quantity
            int quantity = Detail.LoadItemQuantity(Convert.ToInt32(itemId), Convert.ToInt32(sizeId), Convert.ToInt32(colorId));
            //This handles it if there is a user logged in
            if (!string.IsNullOrEmpty(userId))
            {
                // Only exactly one matching row counts as existing; zero matches, or more than
                // one, go to the insert branch.
                DataRow[] checkExisting = Cart.LoadUserCartItems(userId, false).Select("ItemID = '" + itemId + "' AND SizeID = '" + sizeId + "' AND ColorID = '" + colorId +"'");
                if(checkExisting.Length == 1)
                {
                    //Update
                    if(quantity > Convert.ToInt16(checkExisting[0]["Quantity"].ToString()))
                    {
                        int intCartItemID = Convert.ToInt32(checkExisting[0]["CartItemID"]);
                        short quantVal = Convert.ToInt16(Convert.ToInt16(checkExisting[0]["Quantity"].ToString()) + 1);
                        Cart.UpdateQuanity(intCartItemID, Convert.ToInt32(Detail.GeneralStoreCategories.Products), (int)quantVal);
                    }
                    else
                    {
                        output = "Quantity_failed";
                    }
                }
                else
                {
                    //Insert
                    Cart.AddItemToCart(userId ,itemId, "", sizeId, colorId);
                    
                }
                
            } else {
                //handle Session dt_Cart
                DataRow[] checkExisting = dt_Cart.Select("ItemID = '" + itemId + "' AND SizeID = '" + sizeId + "' AND ColorID = '" + colorId + "'");
                // Same one-match rule and stock check as the logged-in path, but applied to the
                // session table.
                if (checkExisting.Length == 1)
                {
                    if(quantity > Convert.ToInt16(checkExisting[0]["Quantity"].ToString()))
                    {
                        // The row is changed in place on the table the getter returned, and the
                        // setter is not called.
                        checkExisting[0]["Quantity"] = Convert.ToInt16(checkExisting[0]["Quantity"]) + 1;//update
                    }
                    else
                    {
                        output = "Quantity_failed";
                    }
                        
                }
                else
                {
                   // The new row is added to a copy (Clone copies the schema, ImportRow copies
                   // each row), and the copy is then stored back through the setter.
                   DataTable dt = dt_Cart.Clone();
                    foreach (DataRow dr in dt_Cart.Rows)
                            dt.ImportRow(dr);
                    DataRow drValues = dt.NewRow();
                    // The first guest item gets ID 1, and later items get the current maximum plus
                    // one; IDs 1, 2 and 5 give 6.
                    if (dt_Cart.Rows.Count == 0)
                    {
                        drValues["CartItemID"] = 1;
                    }
                    else
                    {
                        //use max cartID 
                        int iSessionCart = Convert.ToInt32(dt_Cart.Compute("MAX(CartItemID)", ""));
                        drValues["CartItemID"] = iSessionCart + 1;
                    }

                    drValues["ItemID"] = itemId;
                    drValues["ItemName"] = itemName;
                    drValues["SizeID"] = sizeId;
                    drValues["Price"] = price;
                    drValues["ColorID"] = colorId;
                    drValues["Quantity"] = 1;
                    int intImageRefNum;
                    string ss;
                    string st;
                    // The image reference number filled here builds the thumbnail URL below.
                    Cart.LoadCartItemDetails(Convert.ToInt32(drValues["ItemID"]), Convert.ToInt32(drValues["ColorID"]), Convert.ToInt32(drValues["SizeID"]), out intImageRefNum, out ss, out st, mconn);
                    // Appending the current tick count makes each generated URL distinct.
                    drValues["ImageURL"] = "GetSpecificLogo.asmx/GetProductImage?photoID=" + intImageRefNum + "&width=" + IxlaRex.ProductImageSizes.Thumb.Width + "&height=" + IxlaRex.ProductImageSizes.Thumb.Height + "&t=" + DateTime.Now.Ticks;
                    dt.Rows.Add(drValues);
                    dt_Cart = dt;

                }
            }
            return output;

        }

        /// <summary>
        /// The first pricing row for the item, size and colour is used; a sale price applies only
        /// when it is positive, and the lower price wins: 20 and 15 give "15", 20 and 0 give "20",
        /// 20 and 25 give "20".
        /// </summary>
        private string GetCombinedFeaturePrice(string itemID, string sizeID, string colorID)
        {
            string result = "0";
            DataTable dtPrice = DataAccess.RunSqlQuerywithDataTable("SELECT Price, SalePrice FROM generalstore_item_pricing WHERE ItemID = '" + MySqlHelper.EscapeString(itemID ?? "") + "' AND SizeID = '" + MySqlHelper.EscapeString(sizeID ?? "") + "' AND ColorID = '" + MySqlHelper.EscapeString(colorID ?? "") + "'  ; ");
            if (dtPrice.Rows.Count > 0)
            {
                // Convert.ToInt32 makes both prices whole numbers before they are compared.
                int price = Convert.ToInt32(dtPrice.Rows[0]["Price"]);
                int salePrice = Convert.ToInt32(dtPrice.Rows[0]["SalePrice"]);
                if (salePrice > 0)
                    result = Math.Min(price, salePrice).ToString();
                else
                    result = price.ToString();
            }
            return result;

        }
    }

    
}
