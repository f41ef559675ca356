/*
 * Pages through the payment service's transaction list 100 entries at a time and, for lunch
 * payments of the requested school year, recreates any deposit missing from the online-payments
 * table or from the lunch/fee tables. Payment settings are loaded first, and when they are
 * disabled nothing is queried and 0 is returned. Each page is parsed as dynamic JSON, and
 * transactions are filtered by class, status, metadata year, age and required metadata fields
 * before the two existence checks run. Repairs go through DepositTransactionInZENRETIX, and each
 * deposit it reports as written is counted and logged. Paging stops on an empty list or a non-OK
 * response.
 */
using System;
using System.Linq;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Net;
using Telerik.Web.UI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using RestSharp;

using OnlinePayments;


using Google.Apis.Auth.OAuth2;
using Google.Cloud.Translate.V3;
using Google.Protobuf.WellKnownTypes;


namespace OnlinePayments
{
    public partial class ZENRETIXPayments
    {


		/// <summary>
		/// Returns how many deposits were written by this run, so 0 means disabled settings,
		/// nothing missing, or nothing written.
		/// </summary>
		public static int SyncOnlinePaymentTransactionsWithPP_Lunch(MySqlConnection myConnection, string in_yearXXYY, bool inSession)
		{
			int iReturn = 0;

			// Get the settings and private key from the database
			PaymentSettings settings = LoadPaymentSettings(myConnection, 0);
			if (settings.IsEnabled <= 0)
			{
				return 0;
			}

			string privateKey = settings.private_key;

			// The offset grows by pageSize after every pass, so requests go 0, 100, 200 and so on
			// until a page comes back empty or not OK.
			int pageSize = 100;
			int offset = 0;

			string json = "";
			HttpStatusCode ListTransactionsResponse = ListTransactions(privateKey, pageSize, offset, out json);



			// A do-while is used, so even when the first request is not OK the body still runs
			// once, skips processing, and requests the next page at offset 100.
			do
			{

				if (ListTransactionsResponse == System.Net.HttpStatusCode.OK)
				{
					dynamic data = JsonConvert.DeserializeObject(json);
					// Check if "list" is empty
					if (data.list.Count == 0)
					{
						// The list is empty, break the loop
						break;
					}

					foreach (dynamic txn in data.list)
					{
						// List entries of any other class are ignored.
						if (txn["class"].Value == "transaction")
						{
							String status = txn["status"].Value;
							// A null or failed status means no money moved, so there is nothing to
							// record.
							if (status == null || StatusIsFailed(status))
							{
								continue;
							}

							String trans_yearXXYY = "";

							// skip if we don't have metadata yet (transaction started but not finished)
							dynamic md = txn["metadata"];
							if (md == null || md.ToString() == "")
							{
								continue;
							}

							dynamic metadata = JsonConvert.DeserializeObject(txn["metadata"].ToString());
							// Transactions whose metadata has no yearXXYY are skipped along with
							// those from other years.
							if (metadata["yearXXYY"] != null)
							{
								trans_yearXXYY = metadata["yearXXYY"].ToString();
								if (in_yearXXYY != trans_yearXXYY)
								{
									continue;
								}

								string transId = txn["id"].ToString();
								bool bExistsInOnlinePayments = TransactionExistsInOnlinePayments(transId, myConnection, trans_yearXXYY);
								bool bExistsInLunchOrFee = DepositExistsInLunchOrFeeTables(transId, myConnection, trans_yearXXYY);
								// A deposit is repaired when it is missing from either table; the
								// two flags tell DepositTransactionInZENRETIX which side to create,
								// so both are passed negated.
								if ((!bExistsInOnlinePayments) || (!bExistsInLunchOrFee))
								{
									string txn_payment_method = txn["payment_method"].Value;

									DateTime created_at = Convert.ToDateTime(txn["created_at"].Value);

									// skip transactions from the last ten minutes
									if (created_at.ToLocalTime() > DateTime.Now.AddMinutes(-10))
									{
										continue;
									}

									string amount_settled = txn["amount_settled"].Value.ToString();

									if (metadata["famRefNum"] == null || metadata["stuRefNum"] == null || metadata["paymentType"] == null || metadata["deposit_amount"] == null)
									{
										continue;
									}

									string famRefNum = metadata["famRefNum"].ToString();
									string stuRefNum = metadata["stuRefNum"].ToString();
									string paymentType = metadata["paymentType"].ToString();
									string familyName = metadata["familyName"].ToString();
									string deposit_amount = metadata["deposit_amount"].ToString();

									// Only LUNCH payments are repaired here; other payment types
									// pass through untouched.
									if (paymentType == "LUNCH")
									{
										bool bSettleValue = DepositIsSettled(txn_payment_method, status);
										if (DepositTransactionInZENRETIX(transId, bSettleValue, famRefNum, stuRefNum, "",
											txn_payment_method, amount_settled, deposit_amount, created_at.ToLocalTime(), !bExistsInOnlinePayments, !bExistsInLunchOrFee, false, "0",
										  myConnection,
										  trans_yearXXYY,
										  "",
										  "",
										  ""))
										{
											// The count covers only deposits that
											// DepositTransactionInZENRETIX reports as written;
											// skipped or failed ones are not counted.
											iReturn++;

											string sLogMsg = "";
											string sLogAlert = "";
											// At least one flag is false here, so exactly one of
											// these three messages applies.
											if ((!bExistsInOnlinePayments) && (!bExistsInLunchOrFee))
											{
												// deposit_amount is in cents: "1250" becomes 12.5
												// and is printed as $12.50.
												sLogMsg = "Created missing Online Payment transaction and" + ((stuRefNum.Length > 0) ? " Student" : " Family") + " Lunch transaction: " + transId + "," + created_at.ToLocalTime().ToString() + "," + familyName + "," + txn_payment_method + "," + string.Format("${0:f2}", Math.Round(Convert.ToDouble(deposit_amount) / 100, 2, MidpointRounding.AwayFromZero));
												sLogAlert = "";
											}
											else if ((bExistsInOnlinePayments) && (!bExistsInLunchOrFee))
											{
												sLogMsg = "Created missing" + ((stuRefNum.Length > 0) ? " Student" : " Family") + " Lunch transaction: " + transId + "," + created_at.ToLocalTime().ToString() + "," + familyName + "," + txn_payment_method + "," + string.Format("${0:f2}", Math.Round(Convert.ToDouble(deposit_amount) / 100, 2, MidpointRounding.AwayFromZero));
												sLogAlert = "";
											}
											else if ((!bExistsInOnlinePayments) && (bExistsInLunchOrFee))
											{
												sLogMsg = "Created missing Online Payment transaction: " + transId + "," + created_at.ToLocalTime().ToString() + "," + familyName + "," + txn_payment_method + "," + string.Format("${0:f2}", Math.Round(Convert.ToDouble(deposit_amount) / 100, 2, MidpointRounding.AwayFromZero));
												sLogAlert = "";
											}


											LogOnlinePaymentsMessage_NoSession(sLogMsg, sLogAlert, myConnection, inSession);
										}
									}
								}
							}
						}
					}
				}

				// The offset moves on whether or not this page parsed, so a bad page is not
				// retried.
				offset += pageSize;

				// Call the API again to list transactions
				ListTransactionsResponse = ListTransactions(privateKey, pageSize, offset, out json);

			} while (ListTransactionsResponse == System.Net.HttpStatusCode.OK);

			return iReturn;
		}
	}
}
