using System;
using System.Web;
using System.Web.Services;

[WebService(Namespace = "http://www.ZENRETIX.example")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.ComponentModel.ToolboxItem(false)]
 [System.Web.Script.Services.ScriptService]
public class ZENRETIXOnlinePaymentService : WebService
{
    [WebMethod(EnableSession = true)]
    public OnlinePayments.ZENRETIXPayments.ReturnCustomerClass CreateCustomerNoToken(string famRefNum, string first_name, string last_name, string email, string onlinePaymentType)
    {
        return OnlinePayments.ZENRETIXPayments.CreateCustomerNoToken(famRefNum, first_name, last_name, email, onlinePaymentType);
    }

    /// <summary>
    /// Creates the customer.
    /// </summary>
    /// <param name="token">The token.</param>
    /// <param name="FamRefNum">The fam reference number.</param>
    /// <param name="first_name">The first_name.</param>
    /// <param name="last_name">The last_name.</param>
    /// <param name="email">The email.</param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public string CreateCustomer(string token, string FamRefNum, string first_name, string last_name, string email, string onlinePaymentType)
    {
        return OnlinePayments.ZENRETIXPayments.CreateCustomer(token, FamRefNum, first_name, last_name, email, onlinePaymentType);
    }

    /// <summary>
    /// Updates the customer.
    /// </summary>
    /// <param name="customerID">The customer ID.</param>
    /// <param name="token">The token.</param>
    /// <param name="method_type">Type of the method.</param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public OnlinePayments.ZENRETIXPayments.ReturnUpdatedPaymentClass UpdateCustomer(string customerID, string token, string method_type, string onlinePaymentType)
    {
        return OnlinePayments.ZENRETIXPayments.UpdateCustomer(customerID, token, method_type, onlinePaymentType, true);
    }

    /// <summary>
    /// Retrieves the customer.
    /// </summary>
    /// <param name="token">The token.</param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public string RetrieveCustomer(string token, string onlinePaymentType)
    {
        return OnlinePayments.ZENRETIXPayments.RetrieveCustomer(token, onlinePaymentType);
    }

    /// <summary>
    /// Charges the customer.
    /// </summary>
    /// <param name="customer_id">The customer_id.</param>
    /// <param name="charge_amount">The charge_amount.</param>
    /// <param name="deposit_amount">The deposit_amount.</param>
    /// <param name="amount">The amount.</param>
    /// <param name="method_id">The method_id.</param>
    /// <param name="onlinePaymentType">Type of the online payment.</param>
    /// <param name="famRefNum">The fam reference number.</param>
    /// <param name="stuRefNum">The stu reference number.</param>
    /// <param name="generalStoreUserID">The general store user identifier.</param>
    /// <param name="familyName">Name of the family.</param>
    /// <param name="yearXXYY">The year XXYY.</param>
    /// <param name="feeItems">The fee items.</param>
    /// <param name="fee_Payment_type">Type of the fee payment.</param>
    /// <param name="comment">The comment.</param>
    /// <returns></returns>
    [WebMethod(EnableSession = true)]
    public OnlinePayments.ZENRETIXPayments.ChargeReturnObject ChargeCustomer(string customer_id, string charge_amount, string deposit_amount, string amount, string method_id, string onlinePaymentType,
                                                    string famRefNum, string stuRefNum, string generalStoreUserID, string familyName, string yearXXYY, string feeItems
                                                    , string fee_Payment_type, string comment)
    {
        return OnlinePayments.ZENRETIXPayments.ChargeCustomer(customer_id, charge_amount, deposit_amount,  method_id, onlinePaymentType,
                                                    famRefNum, stuRefNum, generalStoreUserID, familyName, yearXXYY, feeItems, fee_Payment_type, comment);
    }

    [WebMethod(EnableSession = true)]
    public OnlinePayments.ZENRETIXPayments.ChargeReturnObject ChargeToken (string token, string charge_amount, string deposit_amount, string email, string onlinePaymentType,
    string famRefNum, string stuRefNum, string familyName, string yearXXYY, string feeItems, string fee_Payment_type)
    {
        return OnlinePayments.ZENRETIXPayments.ChargeToken(token, charge_amount, deposit_amount, email, onlinePaymentType, famRefNum, stuRefNum, "", familyName, yearXXYY, feeItems, fee_Payment_type);
    }
   
}
