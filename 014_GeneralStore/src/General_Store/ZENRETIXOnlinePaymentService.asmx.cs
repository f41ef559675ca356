/*
 * Exposes ZENRETIXPayments customer and charge operations as ASMX web methods that can also be
 * called from script through ScriptService. Each method is session-enabled. Each one passes its
 * arguments to the static ZENRETIXPayments method of the same name and returns that result. Any
 * validation, payment-provider calls and errors therefore come from ZENRETIXPayments.
 */
using System.Security.Cryptography;
using System.Web;
using System.Web.Services;
using OnlinePayments;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Filters;
using Haley.Rest.Interfaces;
using Microsoft.IdentityModel.Tokens;

namespace General_Store
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class ZENRETIXOnlinePaymentService : System.Web.Services.WebService
    {
        #region OnlinePayments
        /// <summary>
        /// Unlike CreateCustomer, this takes no token and returns a ReturnCustomerClass object
        /// instead of a string.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public ZENRETIXPayments.ReturnCustomerClass CreateCustomerNoToken(string famRefNum, string first_name, string last_name, string email, string onlinePaymentType)
        {
            return ZENRETIXPayments.CreateCustomerNoToken(famRefNum, first_name, last_name, email, onlinePaymentType);
        }                       

        [WebMethod(EnableSession = true)]
        public string CreateCustomer(string token, string FamRefNum, string first_name, string last_name, string email, string onlinePaymentType)
        {
            return ZENRETIXPayments.CreateCustomer(token, FamRefNum, first_name, last_name, email, onlinePaymentType);
        }

        [WebMethod(EnableSession = true)]
        public ZENRETIXPayments.ReturnUpdatedPaymentClass UpdateCustomer(string customerID, string token, string method_type, string onlinePaymentType)
        {
            // This adds a fixed true as the last argument, which web callers cannot set.
            return ZENRETIXPayments.UpdateCustomer(customerID, token, method_type, onlinePaymentType, true);
        }

        /// <summary>
        /// Looks up by token, not by the customer ID that UpdateCustomer and ChargeCustomer use.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string RetrieveCustomer(string token, string onlinePaymentType)
        {
            return ZENRETIXPayments.RetrieveCustomer(token, onlinePaymentType);
        }

        /// <summary>
        /// Amounts travel as strings, so their format is whatever ZENRETIXPayments.ChargeCustomer
        /// expects.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public ZENRETIXPayments.ChargeReturnObject ChargeCustomer(string customer_id, string charge_amount, string deposit_amount, string amount, string method_id, string onlinePaymentType, string famRefNum, string stuRefNum, string generalStoreUserID, string familyName, string yearXXYY, string feeItems, string fee_Payment_type, string comment)
        {

            return ZENRETIXPayments.ChargeCustomer(customer_id, charge_amount, deposit_amount, method_id, onlinePaymentType, famRefNum, stuRefNum, generalStoreUserID, familyName, yearXXYY, feeItems, fee_Payment_type, comment);

        }

        /// <summary>
        /// Charges a token directly instead of a stored customer and method. Unlike ChargeCustomer,
        /// it takes an email and has no comment parameter.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public ZENRETIXPayments.ChargeReturnObject ChargeToken(string token, string charge_amount, string deposit_amount, string email, string onlinePaymentType, string famRefNum, string stuRefNum, string generalStoreUserID, string familyName, string yearXXYY, string feeItems, string fee_Payment_type)
        {

            return ZENRETIXPayments.ChargeToken(token, charge_amount, deposit_amount, email, onlinePaymentType, famRefNum, stuRefNum, generalStoreUserID, familyName, yearXXYY, feeItems, fee_Payment_type);

        }

        #endregion
    }
}
