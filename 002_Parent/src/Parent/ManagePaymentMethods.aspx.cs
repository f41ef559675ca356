/*
 * Lets a signed-in parent view and manage stored payment methods for the category chosen in a
 * dropdown: value 0 reads the LunchCustomerPaymentID column and 1 reads the FeesCustomerPaymentID
 * column of the parent's Contacts row. On first load and on every dropdown change, the stored
 * customer ID is read, its methods are fetched through ZENRETIXPayments and bound to the grid, and
 * the customer's email is fetched from the payments API into the billing panel. Grid commands set
 * a default or delete a method and then rebind the grid. The default method ID is kept in
 * ViewState so the per-row binding can flag the default row across postbacks.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Web.Configuration;
using RestSharp;
using System.Net;
using Newtonsoft.Json;
using LantaVo;
using System.Data.SqlClient;
using TelmeLio;
using OnlinePayments;
using MySql.Data.MySqlClient;

namespace Parent
{
  public partial class ManagePaymentMethods : System.Web.UI.Page
  {
    /// <summary>
    /// Default payment method ID of the loaded customer, stored in ViewState so it survives
    /// postbacks; reads return an empty string until it is first set.
    /// </summary>
    public string defaultAccount
    {
      get
      {
        var result = ViewState["defaultAccount"];
        if (result != null)
          return (string)result;
        else
          return string.Empty;
      }
      set
      {
        ViewState["defaultAccount"] = value;
      }
    }
    /// <summary>
    /// Runs setup only on the first request; later postbacks rely on ViewState and the dropdown and
    /// grid event handlers.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      if (!Page.IsPostBack)
      {
        // An onlinePaymentType query value preselects the category; without one the page falls
        // back to category 0.
        var onlinePaymentType = Request.QueryString["onlinePaymentType"];
        if (onlinePaymentType != null)
        {
          ddl_paymentTypes.SelectedValue = onlinePaymentType;
        }
        else
        {
          ddl_paymentTypes.SelectedValue = "0";
        }
        SetQuickLink();
        LoadCustomerData(LantaVo.Parent.GetOnlineParentRefNum());
      }
    }

    /// <summary>
    /// Points the back link at the page for the selected category: lunch for 0, fees for any other
    /// value.
    /// </summary>
    public void SetQuickLink()
    {
      if (ddl_paymentTypes.SelectedValue == "0")
      {
        lbl_QuickLinkBack.Text = "Back to Lunch";
        lbl_QuickLinkBack.PostBackUrl = "~/online_parent_lunch.aspx";
      }
      else
      {
        lbl_QuickLinkBack.Text = "Back to Fees";
        lbl_QuickLinkBack.PostBackUrl = "~/online_parent_fees.aspx";
      }
    }

    /// <summary>
    /// Maps the category to its ID column; any category other than 0 or 1 leaves the field empty,
    /// so nothing is queried and the grid keeps its previous data.
    /// </summary>
    public void LoadCustomerData(string FamRefNum)
    {
      string sTable = "Contacts";
      string sPaymentIDField = "";

      var onlinePaymentType = Convert.ToInt16(ddl_paymentTypes.SelectedValue);
      if (onlinePaymentType == 0)
      {
        sPaymentIDField = "LunchCustomerPaymentID";
      }
      else if (onlinePaymentType == 1)
      {
        sPaymentIDField = "FeesCustomerPaymentID";
      }

      if (sPaymentIDField.Length > 0)
      {
        DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT FamRefNum, " + sPaymentIDField + " as CustomerPaymentID FROM " + sTable + " WHERE FamRefNum='" + MySqlHelper.EscapeString(LantaVo.Parent.GetOnlineParentRefNum() ?? "") + "';");

        // A NULL column reads back as an empty string, so LoadCustomerPaymentMethods gets "" and
        // returns false, which sends this row down the reset branch.
        if (dt.Rows.Count > 0 && dt.Rows[0]["CustomerPaymentID"] != null)
        {
          // The grid is bound inside this call whether or not it succeeds, so the email lookup
          // only runs once the customer is known to exist.
          if (LoadCustomerPaymentMethods(dt.Rows[0]["CustomerPaymentID"].ToString()))
          {
            hdn_CustomerPaymentID.Value = dt.Rows[0]["CustomerPaymentID"].ToString();
            RetrieveLoadCustomer(dt.Rows[0]["CustomerPaymentID"].ToString(), ddl_paymentTypes.SelectedValue);
          }
          else
          {
            //Customer ID saved not valid in CustomerPayments table, reset it.
            DataAccess.RunNonQueryTransaction("UPDATE " + sTable + " SET " + sPaymentIDField + "=NULL WHERE FamRefNum='" + MySqlHelper.EscapeString(FamRefNum ?? "") + "';");
            // Clears the hidden field so the page no longer holds the discarded customer ID.
            hdn_CustomerPaymentID.Value = "";
          }
        }
      }
    }

    /// <summary>
    /// Builds a table of display rows from the customer's stored methods, binds it to the grid and
    /// returns true only when the retrieval reports no errors. An empty customerID skips the remote
    /// call, so an empty grid is bound and false is returned.
    /// </summary>
    public bool LoadCustomerPaymentMethods(string customerID)
    {
      bool customerExists = false;
      var customerPaymentMethodsList = new DataTable();
      customerPaymentMethodsList.Columns.Add("IsDefault", typeof(bool));
      customerPaymentMethodsList.Columns.Add("PaymentMethodID", typeof(string));
      customerPaymentMethodsList.Columns.Add("AccountData", typeof(string));
      customerPaymentMethodsList.Columns.Add("Expires", typeof(string));
      customerPaymentMethodsList.Columns.Add("PaymentImage", typeof(string));

      var onlinePaymentType = Convert.ToInt16(ddl_paymentTypes.SelectedValue);
      // Reset before each lookup so a previous customer's default cannot carry over when the
      // retrieval fails or is skipped.
      defaultAccount = "0";

      if (customerID.Length > 0)
      {
        var retrieveCustomerPaymentMethodsResult = ZENRETIXPayments.RetrieveCustomerPaymentMethods(customerID, onlinePaymentType);
        if (retrieveCustomerPaymentMethodsResult.errors == null)
        {
          customerExists = true;

          defaultAccount = retrieveCustomerPaymentMethodsResult.default_method_id;
          dynamic methods = JsonConvert.DeserializeObject<dynamic>(retrieveCustomerPaymentMethodsResult.methods.ToString());
          // Only bank_account and credit_card methods are listed, and each one only when its
          // last-four field is present; every other method type is skipped.
          for (int i = 0; i < methods.Count; i++)
          {
            if (methods[i].method_type.ToString() == "bank_account")
            {
              //Get Last4 values.
              if (methods[i].bank_account_number_last_4 != null)
              {
                DataRow row = customerPaymentMethodsList.NewRow();
                row["PaymentImage"] = ZENRETIXPayments.GetPaymentMethodIcon(methods[i].method_type.ToString().ToUpper());
                row["Expires"] = "";
                row["IsDefault"] = false;
                // The row whose id equals default_method_id is flagged so the sort below can place
                // it first.
                if (defaultAccount.Equals(methods[i].id.ToString()))
                {
                  row["IsDefault"] = true;
                }
                row["AccountData"] = methods[i].bank_account_type.ToString().ToUpper() + " account ending in " + methods[i].bank_account_number_last_4.ToString();
                row["PaymentMethodID"] = methods[i].id.ToString();
                customerPaymentMethodsList.Rows.Add(row);
              }
            }
            else if (methods[i].method_type.ToString() == "credit_card")
            {
              //Get Last4 values.
              if (methods[i].last_4 != null)
              {
                DataRow row = customerPaymentMethodsList.NewRow();
                row["PaymentImage"] = ZENRETIXPayments.GetPaymentMethodIcon(methods[i].card_type.ToString().ToUpper());
                // Shows expiry as the month and year joined by a slash, in that order.
                row["Expires"] = methods[i].card_exp_month.ToString() + "/" + methods[i].card_exp_year.ToString();
                row["IsDefault"] = false;
                if (defaultAccount.Equals(methods[i].id.ToString()))
                {
                  row["IsDefault"] = true;
                }
                row["AccountData"] = methods[i].card_type.ToString().ToUpper() + " ending in " + methods[i].last_4.ToString();
                row["PaymentMethodID"] = methods[i].id.ToString();
                customerPaymentMethodsList.Rows.Add(row);
              }
            }
          }
        }
      }
      // Sorting IsDefault descending puts true before false, and ToTable copies the rows in that
      // order, so the default method is bound as the first grid row.
      customerPaymentMethodsList.DefaultView.Sort = "IsDefault DESC";
      customerPaymentMethodsList = customerPaymentMethodsList.DefaultView.ToTable();
      rgv_paymentMethods.DataSource = customerPaymentMethodsList;
      rgv_paymentMethods.DataBind();
      // Refreshes the partial-page region so the rebound grid reaches the browser during an
      // asynchronous postback.
      update_panel_paymentMethods.Update();
      return customerExists;
    }

    /// <summary>
    /// Each command reads the customer ID from the database again, performs its action, then
    /// reloads the methods. The reload refreshes defaultAccount as well as the rows, so the grid
    /// reflects the new default or the removed method.
    /// </summary>
    protected void rgv_paymentMethods_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
    {
      if (e.CommandName.ToString().Equals("DefaultMethod"))
      {
        string CustomerID = GetCustomerPaymentID();
        rgv_paymentMethods_UpdateDefaultPayment(e, e.Item, CustomerID);
        LoadCustomerPaymentMethods(CustomerID);
      }
      else if (e.CommandName.ToString().Equals("DeleteMethod"))
      {
        string CustomerID = GetCustomerPaymentID();
        rgv_paymentMethods_DeletePaymentMethod(e, e.Item, CustomerID);
        LoadCustomerPaymentMethods(CustomerID);
      }
    }

    #region Payment Method functions.
    protected void rgv_paymentMethods_DeletePaymentMethod(GridCommandEventArgs Event, GridItem itemRow, string customerID)
    {
      // The row's method ID comes from the hidden field in the grid template, not from the command
      // arguments.
      string paymentMethodID = ((HiddenField)itemRow.FindControl("hdn_PaymentMethodID")).Value;
      var onlinePaymentType = Convert.ToInt16(ddl_paymentTypes.SelectedValue);
      var deleteCustomPayment = ZENRETIXPayments.DeleteCustomerPaymentMethod(customerID, paymentMethodID, onlinePaymentType);
      if (!deleteCustomPayment)
      {
        //ERROR: Unable to delete payment method.
        ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "NameLength", "<script language='javascript'>alert('Unable to delete payment method.'); </script>", false);
      }
    }

    protected void rgv_paymentMethods_UpdateDefaultPayment(GridCommandEventArgs Event, GridItem itemRow, string customerID)
    {
      string paymentMethodID = ((HiddenField)itemRow.FindControl("hdn_PaymentMethodID")).Value;
      var onlinePaymentType = Convert.ToInt16(ddl_paymentTypes.SelectedValue);
      var updateDefault = ZENRETIXPayments.UpdateCustomerDefaultPaymentMethod(customerID, paymentMethodID, onlinePaymentType);
      // Success is judged only by a statusCode text of "OK"; any other value shows the alert, and
      // the grid is still reloaded by the caller.
      if (!updateDefault.statusCode.Equals("OK"))
      {
        //ERROR: Unable to set payment method as default.
        ScriptManager.RegisterClientScriptBlock(Page, typeof(Page), "NameLength", "<script language='javascript'>alert('Unable to set payment method as default.'); </script>", false);
      }
    }
    #endregion

    /// <summary>
    /// Compares each data row's method ID with the ViewState default. For the default row it shows
    /// the default marker and hides the make-default and delete buttons, so the default method
    /// cannot be removed or re-selected from the grid.
    /// </summary>
    protected void rgv_paymentMethods_ItemDataBound(object sender, GridItemEventArgs e)
    {
      if (e.Item is GridDataItem && !e.Item.IsInEditMode)
      {
        GridDataItem dataItem = e.Item as GridDataItem;
        PlaceHolder plh_defaultAccount = (PlaceHolder)dataItem.FindControl("plh_defaultAccount");
        if (((HiddenField)dataItem.FindControl("hdn_PaymentMethodID")).Value == defaultAccount)
        {
          plh_defaultAccount.Visible = true;
          ((ElasticButton)dataItem["MakeDefaultCommandColumn"].Controls[0]).Visible = false;
          ((ElasticButton)dataItem["DeleteColumn"].Controls[0]).Visible = false;
        }
        else
        {
          plh_defaultAccount.Visible = false;
        }
      }
    }

    /// <summary>
    /// Changing the category rebuilds the back link and reloads the customer, grid and email for
    /// the newly selected ID column.
    /// </summary>
    protected void ddl_paymentTypes_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetQuickLink();
      LoadCustomerData(LantaVo.Parent.GetOnlineParentRefNum());
    }

    #region billing methods

    /// <summary>
    /// Posts to the customer endpoint with the category's private key as the basic-auth user name
    /// and an empty password, then copies the returned email into the text box. Category 2 uses the
    /// same key as category 1.
    /// </summary>
    public void RetrieveLoadCustomer(string token, string onlinePaymentType)
    {
      //ZENRETIXPayments.PPC retrieve customer, load billing.
      var payment_type = Convert.ToInt16(onlinePaymentType);
      if (payment_type == 2)
      {
        payment_type = 1;
      }
      string PRIVATE_KEY = ZENRETIXPayments.GetPrivateKey(payment_type);
      // ServicePointManager is process-wide, so this forces TLS 1.2 for every later outgoing
      // connection in the application, not just this request.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      var client = new RestClient(ZENRETIXPayments.PP_API_URL);
      client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(PRIVATE_KEY, "");
      var request = new RestRequest("api/v1/customers/" + token, Method.POST);
      request.RequestFormat = DataFormat.Json;
      var response = client.Execute(request);
      var content = response.Content;
      dynamic jsonObject = JsonConvert.DeserializeObject<dynamic>(content);
      // The email box is only filled when the response has no errors field; the billing panel is
      // refreshed either way.
      if (jsonObject.errors == null)
      {
        txt_emailAddress.Text = jsonObject.email;
      }
      //End of actions, update last operations.
      up_billingData.Update();
    }

    /// <summary>
    /// Sends the trimmed text-box email as a JSON body to the same customer endpoint. When no
    /// errors come back, it fetches the customer again so the box shows the stored value.
    /// </summary>
    public void UpdateCustomer(string customerID, string onlinePaymentType)
    {
      //ZENRETIXPayments.PPC Update Customer 
      var payment_type = Convert.ToInt16(onlinePaymentType);
      if (payment_type == 2)
      {
        payment_type = 1;
      }
      string PRIVATE_KEY = ZENRETIXPayments.GetPrivateKey(payment_type);
      string emailAddress = txt_emailAddress.Text.Trim();
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      var client = new RestClient(ZENRETIXPayments.PP_API_URL);
      client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(PRIVATE_KEY, "");
      var request = new RestRequest("api/v1/customers/" + customerID, Method.POST);
      // The body is built by string concatenation, so the email text is inserted into the JSON
      // exactly as typed after trimming.
      var body = "{\"email\": \"" + emailAddress + "\"}";
      request.AddParameter("application/json", body, ParameterType.RequestBody);
      request.RequestFormat = DataFormat.Json;
      var response = client.Execute(request);
      var content = response.Content;
      dynamic jsonObject = JsonConvert.DeserializeObject<dynamic>(content);

      //Check errors existing, only get data if no errors.
      if (jsonObject.errors == null)
      {
        // Passes the original category value on, and the 2-to-1 key mapping is applied again
        // inside RetrieveLoadCustomer.
        RetrieveLoadCustomer(customerID, onlinePaymentType);
      }
    }
    #endregion
    /// <summary>
    /// Saves the email against the customer ID currently stored for the selected category. If none
    /// is stored, the ID is empty and the request goes to the bare customers path.
    /// </summary>
    protected void btn_Save_Click(object sender, EventArgs e)
    {
      string CustomerID = GetCustomerPaymentID();
      UpdateCustomer(CustomerID, ddl_paymentTypes.SelectedValue);
    }

    /// <summary>
    /// Uses the same category-to-column mapping as LoadCustomerData, but only reads the ID; it
    /// returns an empty string for an unknown category or a missing Contacts row.
    /// </summary>
    private string GetCustomerPaymentID()
    {
      var onlinePaymentType = Convert.ToInt16(ddl_paymentTypes.SelectedValue);
      string sPaymentIDField = onlinePaymentType == 0 ? "LunchCustomerPaymentID" : (onlinePaymentType == 1 ? "FeesCustomerPaymentID" : "");
      if (sPaymentIDField.Length == 0)
        return string.Empty;
      DataTable dt = DataAccess.RunSqlQuerywithDataTable("SELECT " + sPaymentIDField + " as CustomerPaymentID FROM Contacts WHERE FamRefNum='" + MySqlHelper.EscapeString(LantaVo.Parent.GetOnlineParentRefNum() ?? "") + "';");
      if (dt.Rows.Count > 0 && dt.Rows[0]["CustomerPaymentID"] != null)
        return dt.Rows[0]["CustomerPaymentID"].ToString();
      return string.Empty;
    }
  }
}
