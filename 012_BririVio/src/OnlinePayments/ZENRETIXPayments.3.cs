/*
 * Registers a payer with a remote payments REST API and attaches payment methods to that payer.
 * CreateCustomer posts the name, email and token, saves the returned customer id in a Contacts
 * column chosen by payment type, and returns the id. UpdateCustomer posts a token to that
 * customer's methods endpoint and turns the JSON reply into a status object. Both treat payment
 * type 2 as type 1 before choosing the key.
 */
using TelmeLio;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Net;

namespace OnlinePayments
{
	public partial class ZENRETIXPayments
	{
		public static string CreateCustomer(string token, string FamRefNum, string first_name, string last_name, string email, string onlinePaymentType)
		{
			CreateCustomerWithTokenClass Customer = new CreateCustomerWithTokenClass();

			// Type 2 falls into type 1, so "2" uses the same key and the FeesCustomerPaymentID
			// column as "1".
			int method_type = System.Convert.ToInt16(onlinePaymentType);
			if (method_type == 2)
			{
				method_type = 1;
			}
			// Names the Contacts column that receives the new customer id.
			string field = "";

			if (method_type == 0)
			{
				field = "LunchCustomerPaymentID";
			}
			else if (method_type == 1)
			{
				field = "FeesCustomerPaymentID";
			}
			else if (method_type == 3)
			{
				field = "OtherCustomerPaymentID";
			}

			string net_private_key = GetPrivateKey(method_type);

            // This setting is process-wide, so every later connection in the process also uses TLS
            // 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			RestClient client = new RestClient(PP_API_URL);
			// The private key is the basic-auth user name, with an empty password.
			client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(net_private_key, "");
			var request = new RestRequest("api/v1/customers", Method.POST);

			Customer.first_name = first_name;
			Customer.last_name = last_name;
			Customer.email = email;
			Customer.Token = token;

			string inp = JsonConvert.SerializeObject(Customer, Formatting.Indented);

			request.AddParameter("application/json", inp, ParameterType.RequestBody);
			request.RequestFormat = RestSharp.DataFormat.Json;
			var response = client.Execute(request);
			dynamic json = JsonConvert.DeserializeObject(response.Content);

			// A reply without an id gives null here, and the update below then writes an empty
			// string.
			string customerId = json.id;

            // Every Contacts row with this FamRefNum gets the id.
            TelmeLio.DataAccess.RunNonQueryTransaction("UPDATE Contacts SET " + field + "='" + MySqlHelper.EscapeString(customerId ?? "") + "' " + "WHERE FamRefNum='" + MySqlHelper.EscapeString(FamRefNum ?? "") + "'" + ";");

			return json.id;
		}

		public static ReturnUpdatedPaymentClass UpdateCustomer(string customerID, string token, string method_type, string onlinePaymentType, bool make_default)
		{
			// Opens a fresh connection from the configured connection string.
			return UpdateCustomer(customerID, token, method_type, onlinePaymentType, new MySqlConnection(DataAccess.ConnectionString()), make_default);
		}

		public static ReturnUpdatedPaymentClass UpdateCustomer(string customerID, string token, string method_type, string onlinePaymentType, MySqlConnection myConnection, bool make_default = true)
		{
			ReturnUpdatedPaymentClass returnUpdatedPayment = new ReturnUpdatedPaymentClass();

			// onlinePaymentType only selects the key; the method_type argument is passed to the
			// API unchanged.
			int x = System.Convert.ToInt16(onlinePaymentType);
			if (x == 2)
			{
				x = 1;
			}

			string net_private_key = GetPrivateKey(myConnection, x);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

			RestClient client = new RestClient(PP_API_URL);
			client.Authenticator = new RestSharp.Authenticators.HttpBasicAuthenticator(net_private_key, "");
			var request = new RestRequest("api/v1/customers/" + customerID + "/methods", Method.POST);

			string strPayloadUpdate1 = "{\"token\": \"" + token + "\", ";
			strPayloadUpdate1 += "\"method_type\": \"" + method_type + "\", ";
			// make_default is written as a bare JSON true or false, not a quoted string.
			if (make_default == true)
			{
				strPayloadUpdate1 += "\"make_default\": true" + "}";
			}
			else
			{
				strPayloadUpdate1 += "\"make_default\": false" + "}";
			}
			request.AddParameter("application/json", strPayloadUpdate1, ParameterType.RequestBody);
			request.RequestFormat = RestSharp.DataFormat.Json;
			var response = client.Execute(request);
			dynamic json = JsonConvert.DeserializeObject(response.Content);
			// Success means the reply has no errors property; on failure only the first error's
			// code and message are kept.
			if (json.errors == null)
			{
				returnUpdatedPayment.statusCode = "OK";
				returnUpdatedPayment.method_id = json.method.id;
			}
			else
			{
				returnUpdatedPayment.statusCode = json.errors[0].code;
				returnUpdatedPayment.message = json.errors[0].message;
			}

			return returnUpdatedPayment;
		}
	}
}
