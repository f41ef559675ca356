/*
 * Opens a charge on a new MySQL connection and checks the processor's reply before anyone reads
 * it. The short ChargeCustomer overload builds a connection from DataAccess.ConnectionString() and
 * passes every argument through to the overload that also takes a connection.
 * TryParseChargeResponse sorts a RestSharp response into a usable JSON object or a failure code
 * and message. It works through a fixed order of checks: missing response, transport error, empty
 * body, JSON parsing, object shape, then required fields.
 */
using RestSharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using TelmeLio;
using MySql.Data.MySqlClient;

namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {


        public static ChargeReturnObject ChargeCustomer(string customer_id, string charge_amount, string deposit_amount, string method_id, string onlinePaymentType, string famRefNum, string stuRefNum, string generalStoreUserID, string familyName, string yearXXYY, string feeItems, string fee_Payment_type, string comment)
        {
            // Each call creates a separate MySqlConnection, so the callee gets a connection no
            // other caller shares.
            return ChargeCustomer(customer_id, charge_amount, deposit_amount, method_id, onlinePaymentType, famRefNum, stuRefNum, generalStoreUserID,
                familyName, yearXXYY, feeItems, fee_Payment_type, comment, new MySqlConnection(DataAccess.ConnectionString()));
        }

        // Checks the processor's response. Returns true only for a JSON object
        // that carries errors, or both an id and a receipt; otherwise outputs a
        // null object with failure details for the caller to present.
        private static bool TryParseChargeResponse(IRestResponse response, out dynamic myObj, out string failureStatusCode, out string failureMessage)
        {
            // C# requires every out parameter to be assigned before any return, so all three start
            // as null.
            myObj = null;
            failureStatusCode = null;
            failureMessage = null;
            string problem = null;

            if (response == null)
            {
                problem = "no response";
            }
            else if (response.ErrorException != null)
            {
                // Transport/REST-request failure (DNS, connection, timeout).
                problem = "transport error: " + response.ErrorMessage;
            }
            else if (string.IsNullOrWhiteSpace(response.Content))
            {
                problem = "empty response body";
            }
            else
            {
                try
                {
                    // Untyped deserialization also accepts arrays and bare values without
                    // throwing, which is why the JObject check below is still needed.
                    myObj = JsonConvert.DeserializeObject(response.Content);
                }
                catch (Newtonsoft.Json.JsonException jsonEx)
                {
                    problem = "non-JSON response body: " + jsonEx.Message;
                }

                if (problem == null)
                {
                    if (!(myObj is JObject))
                    {
                        problem = "unexpected response body";
                    }
                    else
                    {
                        if (myObj.errors != null || (myObj.id != null && myObj.receipt != null))
                        {
                            return true;
                        }

                        problem = "response has neither errors nor id/receipt";
                    }
                }
            }

            myObj = null;
            // The raw response.Content is never included in the surfaced message.
            int statusCode = response == null ? 0 : (int)response.StatusCode;
            failureStatusCode = statusCode == 0 ? "NO_RESPONSE" : "HTTP_" + statusCode;
            failureMessage = "No usable response from the payment processor (" + problem + "; HTTP status " + statusCode + " " + (response == null ? "" : response.StatusDescription) + "). The transaction may or may not have gone through; verify with the processor before retrying.";
            return false;
        }

    }
}
