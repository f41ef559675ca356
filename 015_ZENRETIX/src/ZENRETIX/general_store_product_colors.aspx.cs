/*
 * Manages product colors shown in the rg_colors grid, stored in the generalstore_colors table.
 * Each grid command in rg_colors_ItemCommand runs its SQL through TelmeLio.DataAccess and then
 * reloads the grid through LoadColors, which binds it to IxlaRex.GeneralStore.Detail.LoadColors.
 * The id of the row being added or edited is kept in pColorID across postbacks. Adding first
 * inserts an empty placeholder row and stores its identity there; Update writes the edit form back
 * to that id, and Cancel removes the placeholder if it still has no name. ItemDataBound fills the
 * parent dropdown, the color picker, the swatch and the delete confirmation for each row, while
 * the src query value picks the Apparel or Accessories breadcrumbs.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using System.Drawing;

namespace ZENRETIX
{
    public partial class general_store_product_colors : System.Web.UI.Page
    {
        #region session

        /// <summary>
        /// Id of the color row currently being added or edited, kept in ViewState so it survives
        /// postbacks; it reads as 0 until something sets it. UpdateColors and the Cancel branch act
        /// on this id rather than on the grid item's own key, so InitInsert or Edit must set it
        /// first.
        /// </summary>
        public int pColorID
        {
            get
            {
                if (ViewState["pColorID"] == null)
                {
                    return 0;
                }
                return (int)ViewState["pColorID"];
            }
            set { ViewState["pColorID"] = value; }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this block; the grid is then reloaded by each command branch through
            // LoadColors.
            if (!Page.IsPostBack)
            {
                SetBreadcrumbs();

                // Only "ap" and "ac" give the back arrow a target here; with no src or any other
                // value, no onclick is assigned.
                if (Request.QueryString["src"] == "ap")
                {
                    page_arrow.Attributes["onclick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                }
                if (Request.QueryString["src"] == "ac")
                {
                    page_arrow.Attributes["onclick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                }

                rg_colors.DataSource = IxlaRex.GeneralStore.Detail.LoadColors();
                rg_colors.DataBind();
            }
        }

        protected void rg_colors_ItemCommand(object sender, GridCommandEventArgs e)
        {
            // InitInsert: LoadColors(true) inserts a placeholder row and stores its id in
            // pColorID. While that row is open, the add button and the edit and delete columns are
            // hidden.
            if (e.CommandName.ToString().Equals("InitInsert"))
            {
                LoadColors(true);

                rg_colors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = false;
                rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.rg_colors.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Edit"))
            {
                // The row's ColorID data key becomes pColorID, which UpdateColors later uses in
                // its WHERE clause.
                pColorID = Convert.ToInt32(this.rg_colors.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ColorID"]);

                // LoadColors(false) shows the edit and delete columns and the add button again, so
                // the columns are hidden right after it; the add button stays visible during an
                // edit.
                LoadColors(false);

                rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                this.rg_colors.MasterTableView.Items[e.Item.ItemIndex].Edit = true;
                this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.rg_colors.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Delete"))
            {
                int ColorID = Convert.ToInt32(this.rg_colors.MasterTableView.DataKeyValues[e.Item.ItemIndex]["ColorID"]);
                // DeleteColors refuses a color that is still used in generalstore_item_pricing and
                // shows an alert instead. The reload below runs in either case, so a successful
                // delete loads the grid twice, once inside DeleteColors and once here.
                DeleteColors(ColorID);

                LoadColors(false);

                rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.rg_colors.MasterTableView.Rebind();
            }
            if (e.CommandName.ToString().Equals("Update"))
            {
                // A false result means a blank or duplicate name; UpdateColors has already
                // registered the matching alert.
                bool IsOK = UpdateColors(e.Item);

                if (IsOK)
                {
                    LoadColors(false);

                    rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                    rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                    rg_colors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                    // An item with a negative ItemIndex has no slot in Items, so its own Edit flag
                    // is cleared instead.
                    if (e.Item.ItemIndex >= 0)
                    {
                        this.rg_colors.MasterTableView.Items[e.Item.ItemIndex].Edit = false;
                    }
                    else
                    {
                        e.Item.Edit = false;
                    }
                    this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                    this.rg_colors.MasterTableView.Rebind();
                }
                else
                {
                    // Canceling the command keeps the edit form open with the user's input, so the
                    // name can be corrected and saved again.
                    e.Canceled = true;
                }
            }
            if (e.CommandName.ToString().Equals("Cancel"))
            {
                string csn_generalstore_colors = "generalstore_colors";

                // pColorID is the row last opened by InitInsert or Edit. An empty ColorName marks
                // the placeholder inserted by LoadColors(true), and that row is removed only while
                // its ColorParentID is still 0. For example, clicking add and then cancel deletes
                // the blank row, while canceling the edit of a named row deletes nothing.
                DataTable dt_color = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT color.ColorName , color.ColorParentID FROM " + csn_generalstore_colors + " color WHERE color.ColorID = " + pColorID + ";");
                if (dt_color.Rows[0]["ColorName"].ToString() == "")
                {
                    TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + csn_generalstore_colors + " WHERE ColorID = " + pColorID + " AND ColorParentID = 0;");
                }

                LoadColors(false);

                rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_colors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;

                this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.rg_colors.MasterTableView.Rebind();
            }

        }

        protected void rg_colors_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Only items in edit mode carry the dropdown and the picker, so each control is used
            // only when FindControl returns it.
            DropDownList dd_color_parent = (DropDownList)e.Item.FindControl("ddl_color_parent");
            TextBox txt_color_parent_id = (TextBox)e.Item.FindControl("txt_color_parent_id");
            if (dd_color_parent != null)
            {
                DataTable dt = IxlaRex.GeneralStore.Detail.LoadColorsParent(false);
                dd_color_parent.DataSource = dt;
                dd_color_parent.DataValueField = "ColorParentID";
                dd_color_parent.DataTextField = "ColorParentName";
                dd_color_parent.DataBind();
                // txt_color_parent_id carries the row's current ColorParentID; selecting it makes
                // the dropdown open on the saved parent.
                dd_color_parent.SelectedValue = txt_color_parent_id.Text;
            }
            if (e.Item.FindControl("rcp_color_value") != null)
            {
                RadColorPicker rcp_color = (RadColorPicker)e.Item.FindControl("rcp_color_value");
                HiddenField hdn_color_id = (HiddenField)e.Item.FindControl("hdn_color_id");
                // The row id is copied onto the picker as an attribute, so it is rendered with the
                // picker's HTML.
                rcp_color.Attributes.Add("ColorID", hdn_color_id.Value);
                HiddenField hdn_color_value = (HiddenField)e.Item.FindControl("hdn_color_value");
                // hdn_color_value holds the stored ColorValue as an HTML color string, the same
                // format UpdateColors writes with ColorTranslator.ToHtml.
                System.Drawing.Color set_color = System.Drawing.ColorTranslator.FromHtml(hdn_color_value.Value);
                rcp_color.SelectedColor = set_color;
            }
            if (e.Item.FindControl("div_color_value") != null)
            {
                HtmlGenericControl div_color = (HtmlGenericControl)e.Item.FindControl("div_color_value");
                HiddenField hdn_color_value = (HiddenField)e.Item.FindControl("hdn_color_value");
                System.Drawing.Color set_color = System.Drawing.ColorTranslator.FromHtml(hdn_color_value.Value);
                // The stored string is parsed and formatted again, and the result becomes the CSS
                // background of the swatch div in display mode.
                div_color.Style.Add("background-color", System.Drawing.ColorTranslator.ToHtml(set_color));
            }
            var item = e.Item as GridDataItem;
            if (item != null)
            {
                // Controls[0] of the delete column cell is cast to the image button shown for that
                // column. If the client-side confirm returns false, the click sends no postback,
                // so the Delete command never reaches the server.
                ImageButton imgDelete = (ImageButton)item["DeleteCommandColumn"].Controls[0];
                if (imgDelete != null)
                {
                    imgDelete.Attributes.Add("OnClick", "return AreYouSureDelete()");
                }
            }
        }

        /// <summary>
        /// With add_row true, inserts a placeholder row (parent 0, empty name and value), keeps its
        /// identity in pColorID, rebinds and hides the edit and delete columns. With false, it only
        /// rebinds and shows those columns and the add button. Every command branch that reloads
        /// the grid goes through this method.
        /// </summary>
        protected void LoadColors(bool add_row)
        {
            string csn_generalstore_colors = "generalstore_colors";

            if (add_row)
            {
                string insert_color_sql = "INSERT INTO " + csn_generalstore_colors + "(ColorParentID , ColorName , ColorValue) VALUES ( 0 , ''  , '');";
                // The returned identity is what Update and Cancel later act on.
                pColorID = TelmeLio.DataAccess.RunInsertTranReturnIdentity(insert_color_sql);

                rg_colors.DataSource = IxlaRex.GeneralStore.Detail.LoadColors();
                rg_colors.DataBind();

                // Clearing EditIndexes closes any row that was left in edit mode before the new
                // row opens.
                rg_colors.EditIndexes.Clear();
                rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = false;
                rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = false;
                this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.rg_colors.MasterTableView.Rebind();
            }
            else
            {
                rg_colors.DataSource = IxlaRex.GeneralStore.Detail.LoadColors();
                rg_colors.DataBind();

                rg_colors.MasterTableView.GetColumn("EditCommandColumn").Visible = true;
                rg_colors.MasterTableView.GetColumn("DeleteCommandColumn").Visible = true;
                rg_colors.MasterTableView.CommandItemSettings.ShowAddNewRecordButton = true;
                this.rg_colors.MasterTableView.TableLayout = GridTableLayout.Auto;
                this.rg_colors.MasterTableView.Rebind();
            }

        }

        protected void DeleteColors(int color_id)
        {
            string csn_generalstore_colors = "generalstore_colors";
            string csn_generalstore_item_pricing = "generalstore_item_pricing";

            // Any pricing row that refers to this color blocks the delete. For example, a color
            // used by one item returns one row, so the else branch shows the alert and nothing is
            // removed.
            DataTable dt_pricing = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + csn_generalstore_item_pricing + " WHERE ColorID = " + color_id.ToString() + ";");
            if (dt_pricing.Rows.Count == 0)
            {
                TelmeLio.DataAccess.RunNonQueryTransaction("DELETE FROM " + csn_generalstore_colors + " WHERE ColorID = " + color_id + ";");
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "UsedScript"
                , "<script language='javascript'>alert('This color cannot be deleted because it is assigned to at least one item in your store. Remove this color from all items in your store in order to delete it.'); </script>"
                , false);
                // Returning here skips the reload below; the Delete branch in ItemCommand reloads
                // the grid anyway.
                return;
            }

            LoadColors(false);
        }

        protected bool UpdateColors(GridItem itemRow)
        {
            bool IsOK = true;

            string csn_generalstore_colors = "generalstore_colors";

            // These controls come from the item's edit template, and the parent id is parsed as an
            // integer from the dropdown's selected value.
            String color_name = ((TextBox)itemRow.FindControl("txt_color_name")).Text;
            int color_parent = Convert.ToInt32(((DropDownList)itemRow.FindControl("ddl_color_parent")).SelectedValue);
            RadColorPicker rcp_color = (RadColorPicker)itemRow.FindControl("rcp_color_value");

            // A name of only spaces counts as blank, but a name that passes is stored untrimmed.
            if (color_name.Trim() != "")
            {
                // The name is cleaned before the duplicate check, so the comparison uses the same
                // text that gets stored.
                color_name = GalmeNia.Common_thread_safe.StringCleaner(color_name);

                // The duplicate check excludes the row being edited, so saving a color under its
                // own unchanged name passes. For example, editing ColorID 7 named "Red" finds no
                // other "Red" row, and the update runs.
                DataTable dt_check_color_name = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT * FROM " + csn_generalstore_colors + " WHERE ColorName = '" + color_name + "' AND ColorID <> " + pColorID + ";");
                if (dt_check_color_name.Rows.Count == 0)
                {
                    // The picker's color is saved as an HTML color string, and the row to change
                    // is chosen by pColorID, not by itemRow.
                    TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + csn_generalstore_colors + " SET ColorName = '" + color_name +
                        "' , ColorParentID = " + color_parent +
                        " , ColorValue = '" + System.Drawing.ColorTranslator.ToHtml(rcp_color.SelectedColor) +
                        "' WHERE ColorID = " + pColorID + ";");
                }
                else
                {
                    if (dt_check_color_name.Rows.Count > 0)
                    {
                        ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "duplicateScript"
                            , "<script language='javascript'>alert('This color already exists.'); </script>"
                            , false);
                    }
                    IsOK = false;
                }
            }
            else
            {
                DataTable dt_check_color_product = TelmeLio.DataAccess.RunSqlQuerywithDataTable("SELECT ColorName FROM " + csn_generalstore_colors + " WHERE ColorID = " + pColorID + ";");

                // A blank name shows this alert and returns false, so ItemCommand cancels the
                // update and the form stays open.
                ScriptManager.RegisterClientScriptBlock(this, typeof(Page), "BlankColorScript"
                    , "<script language='javascript'>alert('Enter a name for this color.'); </script>"
                    , false);
                IsOK = false;
            }

            return IsOK;
        }

        protected void SetBreadcrumbs()
        {
            // Each breadcrumb row holds its text and the script run on click; the table is bound
            // to rpt_Breadcrumbs at the end.
            DataTable dt = new DataTable();
            dt.Columns.Add("Breadcrumb", typeof(string));
            dt.Columns.Add("OnClick", typeof(string));

            DataRow row = dt.NewRow();
            row["Breadcrumb"] = "General Store";
            row["OnClick"] = "window.location.href='../../general_store_landing.aspx';";
            dt.Rows.Add(row);

            row = dt.NewRow();
            row["Breadcrumb"] = "Products";
            row["OnClick"] = "window.location.href='../general_store_products_landing.aspx';";
            dt.Rows.Add(row);

            // Apparel is also chosen when the URL has no query string at all. Any other query,
            // such as src=ac or an unknown src like "xy", gives the Accessories crumbs.
            if (Request.QueryString["src"] == "ap" || Request.QueryString.Count == 0)
            {
                row = dt.NewRow();
                row["Breadcrumb"] = "Apparel";
                row["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ap';";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["Breadcrumb"] = "Product colors";
                row["OnClick"] = "window.location.href='general_store_product_colors.aspx?src=ap';";
                dt.Rows.Add(row);
            }
            else
            {
                row = dt.NewRow();
                row["Breadcrumb"] = "Accessories";
                row["OnClick"] = "window.location.href='general_store_apparel_accessories.aspx?src=ac';";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["Breadcrumb"] = "Product colors";
                row["OnClick"] = "window.location.href='general_store_product_colors.aspx?src=ac';";
                dt.Rows.Add(row);
            }

            rpt_Breadcrumbs.DataSource = dt;
            rpt_Breadcrumbs.DataBind();
        }

    }
}
