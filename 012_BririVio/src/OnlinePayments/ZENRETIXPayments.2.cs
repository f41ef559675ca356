/*
 * Registers a family contact as a customer with a remote payments API and records the customer id
 * that comes back. The payment type string chooses which Contacts column to update and which key
 * GetPrivateKey returns. That key is the basic-auth username on a JSON POST. A response without
 * errors writes the new id to Contacts through the shared connection; otherwise the first error's
 * code and message are returned.
 */
using System;
using System.Web;
using SolviVex;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Extensions;
using RestSharp.Authenticators;
using Newtonsoft.Json.Linq;
using System.Text.Json.Serialization;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Xml.Serialization;
using static System.Collections.Specialized.BitVector32;
using System.Net;
using System.Timers;
using System.Linq.Expressions;
using Telerik.Web.UI;
using System.Data.Common;
using System.Xml;
using System.Web.UI;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        public static ReturnCustomerClass CreateCustomerNoToken(string famRefNum, String first_name, String last_name, String email, string onlinePaymentType, MySqlConnection myConnection)
        {
            CreateCustomerClass Input = new CreateCustomerClass();
            ReturnCustomerClass Output = new ReturnCustomerClass();

            //PaymentsOnlineType 0 is Lunch
            //PaymentsOnlineType 1 is Deposits or Fees
            //PaymentsOnlineType 2 is Deposits or Fees Saved Tokens (so makes the same as Fees)
            //PaymentsOnlineType 3 is Other

            int PaymentsOnlineType = Convert.ToInt16(onlinePaymentType); //0 Lunch or 1 School Fees or 2 School Fee Saved Tokens

            // Saved-token fees fold into plain fees, so both use the same key and the same
            // Contacts column.
            if (PaymentsOnlineType == 2) //School Fees saved Tokens
            {
                PaymentsOnlineType = 1;
            }

            String CustomerPaymentID = "";
            // Example: "2" becomes 1, which selects FeesCustomerPaymentID; after this fold, only
            // 0, 1 and 3 set a column name.
            if (PaymentsOnlineType == 0)
                CustomerPaymentID = "LunchCustomerPaymentID";
            else if (PaymentsOnlineType == 1)
                CustomerPaymentID = "FeesCustomerPaymentID";
            else if (PaymentsOnlineType == 3)
                CustomerPaymentID = "OtherCustomerPaymentID";

            // The key is passed as the basic-auth username with an empty password.
            string paymentProcessor = GetPrivateKey(myConnection, PaymentsOnlineType);


            // This sets TLS 1.2 on the static ServicePointManager, so it applies process-wide, not
            // just to this client.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new RestClient(PP_API_URL);
            client.Authenticator = new HttpBasicAuthenticator(paymentProcessor, "");

            var request = new RestRequest("api/v1/customers", Method.POST);

            Input.first_name = first_name;
            Input.last_name = last_name;
            Input.email = email;

            string json = JsonConvert.SerializeObject(Input, Newtonsoft.Json.Formatting.Indented);
            // The serialized customer goes out as the raw request body with the application/json
            // content type.
            request.AddParameter("application/json", json, ParameterType.RequestBody);

            request.RequestFormat = DataFormat.Json;

            var Response = client.Execute(request);
            var Response_Output = JsonConvert.DeserializeObject<dynamic>(Response.Content);

            // The reply counts as a success only when it has no errors property, and the id is
            // then read from it.
            if (Response_Output.errors == null)
            {
                Output.statusCode = "OK";
                Output.customerID = Response_Output.id.ToString();
                string TableName2 = "Contacts";
                // Both values are escaped before being concatenated into the UPDATE; the column
                // name comes only from the fixed choices above.
                string safeFamRefNum = famRefNum == null ? null : MySqlHelper.EscapeString(famRefNum);
                string escapedCustomerID = Output.customerID == null ? null : MySqlHelper.EscapeString(Output.customerID);
                DataAccess_thread_safe.RunNonQueryTransaction("UPDATE " + TableName2 + " SET " + CustomerPaymentID + "='" + escapedCustomerID + "' " + "WHERE FamRefNum='" + safeFamRefNum + "'" + ";", myConnection);
            }
            else
            {
                // Only the first reported error is returned, and customerID stays unset.
                Output.statusCode = Response_Output.errors[0].code;
                Output.message = Response_Output.errors[0].message;
            }
            return Output;
        }

    }
}
