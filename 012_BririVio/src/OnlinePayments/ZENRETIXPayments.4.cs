/*
 * Wraps the payment provider's customer REST endpoints: setting a customer's default payment
 * method, creating a customer from a token, fetching a customer and deleting a stored method. Each
 * method follows the same path. It folds payment type 2 into 1 and loads the private key for that
 * type. It then switches the whole process to TLS 1.2 and sends one request with HTTP Basic auth,
 * using the key as user name and an empty password. Finally it parses the reply into a dynamic
 * JSON object. Where a result is judged, success means the reply has no "errors" member.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Linq;
using System.Web;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {
        /// <summary>
        /// Sets the customer's default payment method
        /// </summary>
        public static ReturnUpdatedPaymentClass UpdateCustomerDefaultPaymentMethod(string customerID, string method_ID, int paymentType)
        {
            ReturnUpdatedPaymentClass RetValue = new ReturnUpdatedPaymentClass();

            // Open Bid and Premium share one key, so type 2 is remapped before the key lookup; any
            // other value passes through unchanged.
            if (paymentType == 2) //Treat Open Bid like Premium
            {
                paymentType = 1;
            }
            string privatekey = GetPrivateKey(paymentType);
            // This assignment is process-wide, so it also affects every other outgoing connection
            // made after it.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            var client = new RestClient(PP_API_URL);

            client.Authenticator = new HttpBasicAuthenticator(privatekey, "");

            var request = new RestRequest("api/v1/customers/" + customerID, Method.POST);

            // The JSON body is built by string concatenation, so method_ID is inserted verbatim
            // between the quotes.
            string auth = "{\"default_method_id\": \"" + method_ID + "\"}";
            request.AddParameter("application/json", auth, ParameterType.RequestBody); //This adds a json body to the request
            request.RequestFormat = DataFormat.Json;
            var response = client.Execute(request);
            dynamic WebhooksResults = JsonConvert.DeserializeObject(response.Content); //Return back the Payment Points results parsed from JSON to dynamic objects


            // A reply without an "errors" member counts as success, and the requested method id is
            // echoed back.
            if (WebhooksResults.errors == null)
            {
                RetValue.statusCode = "OK";
                RetValue.method_id = method_ID;
            }
            else
            {
                // Only the first reported error is kept; any further errors in the array are
                // dropped.
                RetValue.statusCode = WebhooksResults.errors[ 0 ].code;
                RetValue.message = WebhooksResults.errors[ 0 ].message;
            }
            return RetValue;

        }
        public static string RetrieveCustomer(string token, string onlinePaymentType)
        {
            CreateCustomerWithTokenClass RetValue = new CreateCustomerWithTokenClass();
            // The string type is parsed as a 16-bit integer, so a non-numeric value throws
            // FormatException and one outside the short range throws OverflowException.
            int onlinePaymentTypeInt = Convert.ToInt16(onlinePaymentType);
            if (onlinePaymentTypeInt == 2) //Treat Open Bid like Premium
            {
                onlinePaymentTypeInt = 1;
            }
            string privatekey = GetPrivateKey(onlinePaymentTypeInt);

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            var client = new RestClient(PP_API_URL);

            client.Authenticator = new HttpBasicAuthenticator(privatekey, "");

            var request = new RestRequest("api/v1/customers", Method.POST);
            // The token is posted as the new customer's "id".
            string requestBody = "{\"id\": \"" + token + "\"}";
            request.AddParameter("application/json", requestBody, ParameterType.RequestBody);
            request.RequestFormat = DataFormat.Json;
            var response = client.Execute(request);
            dynamic WebhooksResults = JsonConvert.DeserializeObject(response.Content); //Return back the Payment Points results parsed from JSON to dynamic objects

            // Returns the "id" field of the parsed reply through the dynamic binder; an error
            // reply without "id" yields null rather than an exception.
            return WebhooksResults.id;

        }
        public static object RetrieveCustomerPaymentMethods(string customerID, int paymentType)
        {
            MySqlConnection myConnection = new MySqlConnection(TelmeLio.DataAccess.ConnectionString());
            // Opens nothing itself; it only builds a connection from the shared connection string
            // for the key lookup in the overload below.
            return RetrieveCustomerPaymentMethods(customerID, paymentType, myConnection);
        }
        public static object RetrieveCustomerPaymentMethods(string customerID, int paymentType, MySqlConnection myConnection)
        {

            if (paymentType == 2) //Treat Open Bid like Premium
            {
                paymentType = 1;
            }
            // The key is read through the supplied connection instead of the parameterless lookup
            // the other methods use.
            string privatekey = GetPrivateKey(myConnection, paymentType);

            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

            var client = new RestClient(PP_API_URL);

            client.Authenticator = new HttpBasicAuthenticator(privatekey, "");
            // Create new request and send GET to the 'customers' endpoint
            var request = new RestRequest("api/v1/customers/" + customerID, Method.GET);
            request.RequestFormat = DataFormat.Json;
            var response = client.Execute(request);
            dynamic ReturnResult = JsonConvert.DeserializeObject(response.Content); //Return back the Payment Points results parsed from JSON to dynamic objects

            // The whole parsed customer object is returned without checking for errors, so callers
            // must inspect it themselves.
            return ReturnResult;
        }
        public static bool DeleteCustomerPaymentMethod(string customerID, string method_id, int onlinePaymentType)
        {
            bool RetValue = false;

            // An empty customerID skips the request and returns false, while a null customerID
            // throws here.
            if (customerID.Length > 0)
            {
                if (onlinePaymentType == 2) //Treat Open Bid like Premium
                {
                    onlinePaymentType = 1;
                }
                string privatekey = GetPrivateKey(onlinePaymentType);


                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                var client = new RestClient(PP_API_URL);

                client.Authenticator = new HttpBasicAuthenticator(privatekey, "");
                var request = new RestRequest("api/v1/customers/" + customerID + "/methods/" + method_id, Method.DELETE);
                request.RequestFormat = DataFormat.Json;
                var response = client.Execute(request);
                dynamic WebhooksResults = JsonConvert.DeserializeObject(response.Content); //Return back the Payment Points results parsed from JSON to dynamic objects

                // True only when the delete reply contains no "errors" member.
                if (WebhooksResults.errors == null)
                {
                    RetValue = true;
                }
                else
                {
                    RetValue = false;
                }
            }

            return RetValue;

        }


    }

}
