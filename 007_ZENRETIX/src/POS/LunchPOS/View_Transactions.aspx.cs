using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Web.UI.WebControls;
using Telerik.Web.UI.Calendar;
using Telerik.Web.UI;
using Telerik.Web.UI.Grid;
using Telerik.Web.UI.GridExcelBuilder;
using ZENRETIX.DateTimeClasses;
using GalmeNia;

namespace POS.LunchPOS {
    public partial class View_POS_Transactions : System.Web.UI.Page {
        // State Variables //
        public string POSUserName {
            get {
                string value = (string)ViewState["POSUserName"];
                if(value != null) {
                    return value;
                }
                return string.Empty;
            }
            set {
                ViewState["POSUserName"] = value;
            }
        }

        #region public properties
        public bool lunch_edit_allowed {
            get {
                if(ViewState["lunch_edit_allowed"] == null) {
                    return false;
                } else {
                    return (bool)ViewState["lunch_edit_allowed"];
                }
            }
            set {
                ViewState["lunch_edit_allowed"] = value;
            }
        }
        #endregion
        protected void Page_Load(object sender, EventArgs e) {
            if(!Page.IsPostBack) {
                lunch_edit_allowed = CurrentUserSettings.GetCurrentUserPriv(17);
                if(Session["POSDate"] == null) {
                    System.Web.HttpContext.Current.Response.Redirect("~/Default.aspx");
                    return;
                } else {
                    //Figure out if we should show the breakfast related buttons or lunch related buttons after the change breakfast/Lunch
                    if(Session["MealTime"].ToString() == "B") {
                        btn_Breakfast.Visible = true;
                        btn_Breakfast_Bottom.Visible = true;
                        btn_lunch.Visible = false;
                        btn_lunch_Bottom.Visible = false;
                    } else if(Session["MealTime"].ToString() == "L") {
                        btn_Breakfast.Visible = false;
                        btn_Breakfast_Bottom.Visible = false;
                        btn_lunch.Visible = true;
                        btn_lunch_Bottom.Visible = true;
                    }
                    date_Picker.SelectedDate = DateTime.Parse((string)System.Web.HttpContext.Current.Session["POSDate"]);     
                }

                POSUserName = CurrentUserSettings.GetCurrentUserSettings().UserName.ToString();               
            }
        }
        /// <summary>
        /// Loads the meal transaction data
        /// </summary>
        /// <param name="bindData">if set to <c>true</c> [bind data].</param>
        protected void LoadUserLunchTransactions(bool bindData) {
            MySqlConnection newConn = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            string date = date_Picker.SelectedDate.ToString();

            DataTable dt = SelroTro.Lunch.GetPOSUserDayTransactions(POSUserName, date, newConn);
            //hide view if not allowed
            Rad_gv_main.Columns[0].Visible = lunch_edit_allowed;



            Rad_gv_main.DataSource = dt;
            if(bindData) {
                Rad_gv_main.DataBind();
            }
            update_panel_main.Update();
        }
        /// <summary>
        /// Handles the NeedDataSource event of the Rad_gv_main control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridNeedDataSourceEventArgs"/> instance containing the event data.</param>
        protected void Rad_gv_main_NeedDataSource(object sender, GridNeedDataSourceEventArgs e) {
            LoadUserLunchTransactions(false);
        }
        /// <summary>
        /// Handles the ItemDataBound event of the Rad_gv_main control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GridItemEventArgs"/> instance containing the event data.</param>
        protected void Rad_gv_main_ItemDataBound(object sender, GridItemEventArgs e) {
            if(e.Item is GridDataItem) {
                GridDataItem DataItem = (GridDataItem)e.Item;

                Label lblRowNumber = (Label)DataItem.FindControl("lbl_RowNumber");
                lblRowNumber.Text = (DataItem.ItemIndex + 1).ToString();
                //handle smarties empty string when a status code 
                Label myAmount = (Label)DataItem.FindControl("lbl_amount");
                TextBox typeObj = (TextBox)DataItem.FindControl("txt_transaction_type_code");
                int transaction_type_code = Convert.ToInt16(typeObj.Text);
                if(new int[] { 100, 101, 102, 106, 107, 108, 109, 110, 111, 200, 201, 202, 206, 207, 208, 209, 210, 211 }.Contains(transaction_type_code)) {
                    myAmount.Text = "";
                }

                LinkButton myButton = (LinkButton)DataItem.FindControl("lb_Delete");

                //handle cancelled transactions
                CheckBox cbDeleted = (CheckBox)DataItem.FindControl("cb_deleted");
                if(cbDeleted.Checked) {
                    myButton.Text = "Undelete";
                    DataItem.Font.Italic = true;
                }


            }
        }
        protected void Rad_gv_main_ItemCommand(object sender, GridCommandEventArgs e) {
            if(e.CommandName.ToString().Equals("Delete")) {
                GridDataItem DataItem = (GridDataItem)e.Item;

                Rad_gv_main_RowDeleting(DataItem);
            } else if(e.CommandName == "ExportToExcel") {
                LoadUserLunchTransactions(true);
                //I  like this and it will work.  I'm not exactly sure why it needs to be done this way
                // since the telerik code has overrided grids...maybe their code is not thread safe
                Rad_gv_main.MasterTableView.Rebind();
                Rad_gv_main.ExportSettings.ExportOnlyData = true;
                Rad_gv_main.ExportSettings.IgnorePaging = true;
                Rad_gv_main.ExportSettings.OpenInNewWindow = true;
                Rad_gv_main.ExportSettings.UseItemStyles = false;
                Rad_gv_main.MasterTableView.ExportToExcel();
            }
        }
        protected void Rad_gv_main_RowDeleting(GridDataItem row) {
            string studentLunchTransactions = SqlTableDefinitions.GetAYearTablename("StudentLunchTransactions");
            string contactLunchTransactions = SqlTableDefinitions.GetAYearTablename("ContactLunchTransactions");
            bool isCancelledTransaction = ((CheckBox)row.FindControl("cb_deleted")).Checked;
            string autoSequenceID = ((TextBox)row.FindControl("txt_sequence_id")).Text;
            long sequenceID;
            if(!long.TryParse(autoSequenceID, out sequenceID)) {
                return;
            }
            if(!isCancelledTransaction) {
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + studentLunchTransactions + " SET IsBeenDeleted = 1 WHERE AutoSequenceID = " + sequenceID +  ";");
            } else {
                TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE " + studentLunchTransactions + " SET IsBeenDeleted = 0 WHERE AutoSequenceID = " + sequenceID + ";");
            }
            //Update grid to reflect changes
            LoadUserLunchTransactions(true);
            update_panel_main.Update();
        }
        /// <summary>
        /// Handles the SelectedDateChanged event of the date_Picker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectedDateChangedEventArgs"/> instance containing the event data.</param>
        protected void date_Picker_SelectedDateChanged(object sender, SelectedDateChangedEventArgs e) {
            LoadUserLunchTransactions(true);
        }
        /// <summary>
        /// Handles the Click event of the btn_Breakfast control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_Breakfast_Click(object sender, EventArgs e) {
            Session["MealTime"] = "B";
            System.Web.HttpContext.Current.Response.Redirect("~/LunchPOS/LunchPOS.aspx");
        }
        /// <summary>
        /// Handles the Click event of the btn_lunch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected void btn_lunch_Click(object sender, EventArgs e) {
            Session["MealTime"] = "L";
            System.Web.HttpContext.Current.Response.Redirect("~/LunchPOS/LunchPOS.aspx");
        }
    }
}
