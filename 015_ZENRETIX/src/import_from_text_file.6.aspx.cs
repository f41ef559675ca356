/*
 * Prepares a DataTable of imported contact rows in three separate steps. The first sends each
 * row's address through the address validation service. The second merges or removes rows that
 * describe the same contact. The third packs each phone number together with its description and
 * type into one cell. Every step finds its columns by passing a display label to
 * GetColumnNameByName and treats an empty result as the column being absent, so any field it
 * touches may be missing. All three edit the passed table in place, and the merge step deletes
 * rows and calls AcceptChanges while its outer loop is still running.
 */
using ZENRETIXAddressValidation;
using GalmeNia;
using BririVio;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

public partial class Utilities_import_from_text_file : System.Web.UI.Page
{
    #region SendInformationThroughAddressAPI

    // This update will take addresses and send them through our address validation API to standardize them no matter
    // what the user enters to import.
    protected DataTable SendInformationThroughAddressAPI(DataTable dt)
    {
        // An empty table skips every validation call and is handed back exactly as it came in.
        if (dt.Rows.Count > 0)
        {
            string contactAddress1 = "Contact Address";
            // The label is resolved to the table's real column name. An empty string marks a
            // column the file did not supply, and every read and write for that field below is
            // guarded on it.
            string contactAddress1Column = GetColumnNameByName(contactAddress1);

            string contactCity = "Contact City";
            string contactCityColumn = GetColumnNameByName(contactCity);

            string contactState = "Contact State";
            string contactStateColumn = GetColumnNameByName(contactState);

            string contactZip = "Contact Zip";
            string contactZipColumn = GetColumnNameByName(contactZip);

            // Addresses are sent one at a time.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A missing column contributes an empty string, so the validator is still called
                // with whatever parts exist. A table with none of the four columns sends four
                // empty strings for each row.
                string address = "";
                if(contactAddress1Column != "")
                {
                    // ToString on a DBNull cell gives an empty string, so null cells behave the
                    // same as blank ones from here on.
                    address = dt.Rows[i][contactAddress1Column].ToString();
                }

                string city = "";
                if(contactCityColumn != "")
                {
                    city = dt.Rows[i][contactCityColumn].ToString();
                }

                string state = "";
                if(contactStateColumn != "")
                {
                    state = dt.Rows[i][contactStateColumn].ToString();
                }

                string zip = "";
                if(contactZipColumn != "")
                {
                    zip = dt.Rows[i][contactZipColumn].ToString();
                }

                // Create new address object based on the values that were pulled from this row.
                AddressValidation.Address addressValidationAddress = new AddressValidation.Address();
                // The service is called once per row and this loop keeps no cache, so a file with
                // 500 rows makes 500 calls even when many rows share an address. The four fields
                // of the returned object are what the branches below compare against the empty
                // string.
                addressValidationAddress = AddressValidation.ValidateAddress(address, city, state, zip);

                // We want to check first if the value that was received back from the address API
                // is empty or not.  If it's not empty then we will want to go ahead and use the value that
                // was sent through the API.  If the value is empty that means the API wasn't able to validate
                // or standardize the values and we will want to just keep the values the way they show in
                // the file as they are all we have to go off of.
                if(contactAddress1Column != "")
                {
                    // Worked example: a cell holding "12 elm st" for which the service returns an
                    // empty Address1 is rewritten as "12 ELM ST". When the service does return a
                    // value, that value is stored exactly as returned, with no change of case in
                    // this method.
                    string tempAddress1 = addressValidationAddress.Address1;
                    if (tempAddress1 != "")
                    {
                        dt.Rows[i][contactAddress1Column] = tempAddress1;
                    }
                    else
                    {
                        // The fallback is the row's own text uppercased, so even a row the service
                        // could not match is changed by this step.
                        dt.Rows[i][contactAddress1Column] = address.ToUpper();
                    }
                }

                // City, state and zip each follow the same rule independently. One row can
                // therefore end up with a validated city next to its own uppercased zip.
                if(contactCityColumn != "")
                {
                    string tempCity = addressValidationAddress.City;
                    if (tempCity != "")
                    {
                        dt.Rows[i][contactCityColumn] = tempCity;
                    }
                    else
                    {
                        dt.Rows[i][contactCityColumn] = city.ToUpper();
                    }
                }

                if(contactStateColumn != "")
                {
                    string tempState = addressValidationAddress.State;
                    if (tempState != "")
                    {
                        dt.Rows[i][contactStateColumn] = tempState;
                    }
                    else
                    {
                        dt.Rows[i][contactStateColumn] = state.ToUpper();
                    }
                }

                if(contactZipColumn != "")
                {
                    string tempZip = addressValidationAddress.Zip;
                    // For a purely numeric zip such as "12345-6789", the ToUpper fallback leaves
                    // the text unchanged. It only has a visible effect on letters.
                    if (tempZip != "")
                    {
                        dt.Rows[i][contactZipColumn] = tempZip;
                    }
                    else
                    {
                        dt.Rows[i][contactZipColumn] = zip.ToUpper();
                    }
                }
            }
        }
        // The same DataTable instance that was passed in is returned, already modified in place.
        return dt;
    }

    #endregion SendInformationThroughAddressAPI

    #region CheckForDuplicates

    // This section will combine contacts that the file sent through that have the same information
    // and combine their names, email addresses and phone numbers into one contact.
    protected DataTable CheckForDuplicates(DataTable dt)
    {
        // An empty table is returned untouched, and nothing is merged or deleted.
        if (dt.Rows.Count > 0)
        {
            string contactFirstName = "Contact FirstName";
            // All labels are resolved up front. Whether any work happens depends on the contact
            // first name column, and whether the student first name column was found decides which
            // matching strategy runs.
            string contactFirstNameColumn = GetColumnNameByName(contactFirstName);

            string contactLastName = "Contact LastName";
            string contactLastNameColumn = GetColumnNameByName(contactLastName);

            string contactEmail = "Contact Email";
            string contactEmailColumn = GetColumnNameByName(contactEmail);

            string contactPhoneNumber = "Contact Phone Number";
            string contactPhoneNumberColumn = GetColumnNameByName(contactPhoneNumber);

            string contactAddress = "Contact Address";
            string contactAddressColumn = GetColumnNameByName(contactAddress);

            string contactAddress2 = "Contact Address 2";
            string contactAddress2Column = GetColumnNameByName(contactAddress2);

            string contactCity = "Contact City";
            string contactCityColumn = GetColumnNameByName(contactCity);

            string uniqueStudentId = "Unique Student Identifier";
            string uniqueStudentIdColumn = GetColumnNameByName(uniqueStudentId);

            string contactState = "Contact State";
            string contactStateColumn = GetColumnNameByName(contactState);

            string contactZip = "Contact Zip";
            string contactZipColumn = GetColumnNameByName(contactZip);

            string studentFirstName = "Student FirstName";
            string studentFirstNameColumn = GetColumnNameByName(studentFirstName);

            string studentLastName = "Student LastName";
            string studentLastNameColumn = GetColumnNameByName(studentLastName);

            // Without a contact first name column the whole method does nothing. Both strategies
            // below read that column for the current row before matching.
            if(contactFirstNameColumn != "")
            {
                // Loop through the information that was sent through here.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The loop bound is re-read on each pass. This matters because the merges
                    // below delete rows and AcceptChanges removes them from dt.Rows, so the count
                    // shrinks while i is still advancing. StringCleaner is applied to the key
                    // values before they are tested or quoted into a filter.
                    string contactAddressValue = Common_thread_safe.StringCleaner(dt.Rows[i][contactAddressColumn].ToString());
                    string contactLastNameValue = Common_thread_safe.StringCleaner(dt.Rows[i][contactLastNameColumn].ToString());
                    string contactFirstNameValue = Common_thread_safe.StringCleaner(dt.Rows[i][contactFirstNameColumn].ToString());

                    // When the file carries student names, contacts are matched by address plus
                    // student name, or by unique student identifier when the address is blank.
                    // Otherwise the else branch at the end removes exact repeats instead of
                    // merging them.
                    if (studentFirstNameColumn != "")
                    {
                        // This will combine duplicate contact addresses.  It will look at the student first name and last name as well as their address
                        // and if there are contacts who all have the same student first name and last name and their contact address is the same as this contact address
                        // then we know they are the same contact and need to be combined and it will combine their email address and phone numbers if they exist.

                        string studentFirstNameValue = Common_thread_safe.StringCleaner(dt.Rows[i][studentFirstNameColumn].ToString());
                        // Apostrophes are removed from the student last name before it is wrapped
                        // in single quotes inside the Select filter below. The address and student
                        // first name are quoted as cleaned.
                        string studentLastNameValue = Common_thread_safe.StringCleaner(dt.Rows[i][studentLastNameColumn].ToString()).Replace("\'", "");

                        contactAddressValue = Common_thread_safe.StringCleaner(contactAddressValue);
                        contactFirstNameValue = Common_thread_safe.StringCleaner(contactFirstNameValue);

                        // A first name containing "&" or "*" is skipped by both branches below.
                        // Those are the separators that merging writes into first names, so a row
                        // already holding a merged name, or a file value already in that form, is
                        // left as it is when the loop reaches it.
                        bool contactFirstNameValueHasAmpersand = contactFirstNameValue.Contains("&");
                        bool contactFirstNameValueHasStar = contactFirstNameValue.Contains("*");

                        // This branch needs a non-blank address. A row with a blank address falls
                        // through to the unique identifier branch instead.
                        if (contactAddressValue != "" && contactFirstNameValueHasAmpersand == false && contactFirstNameValueHasStar == false)
                        {
                            // This will select the list of contacts that have the exact same contact address value as the contact we are looking at
                            // as well as the same student first name and last name.
                            DataRow[] rows = dt.Select(contactAddressColumn + " = " + "'" + contactAddressValue + "'" + " AND " + studentFirstNameColumn + " = " + "'" + studentFirstNameValue + "'" +
                                " AND " + studentLastNameColumn + " = " + "'" + studentLastNameValue + "'");

                            // If there are more than one contact with this exact info then we want to go through them.
                            if (rows.Length > 1)
                            {
                                // Should be mostly one contact but availability for more than two contacts was there.
                                if (rows.Length % 2 == 0)
                                {
                                    string contactFirstNameColumnValue = "";
                                    string contactEmailColumnValue = "";
                                    string contactPhoneNumberColumnValue = "";

                                    // Each pass consumes a pair: the body adds one to c and takes
                                    // one from d. For two matches the single pass leaves c at 1
                                    // and d at 1, and the loop's own c++ takes c to 2, which ends
                                    // the loop.
                                    for (int c = 0, d = rows.Length; c <= d; c++)
                                    {
                                        // tempC holds the pass's starting index, copied before the
                                        // body moves c ahead.
                                        int tempC = c;

                                        // These will be the indexes for the current contacts we are going to combine.
                                        DataRow thisDataRow = rows[tempC];
                                        // The position is looked up in dt.Rows at this moment
                                        // rather than taken from the Select result, because
                                        // AcceptChanges calls can move rows between the Select and
                                        // this point.
                                        int thisRowIndex = dt.Rows.IndexOf(thisDataRow);

                                        // The partner is the next entry of the Select result, so
                                        // rows are paired in the order Select returned them.
                                        DataRow otherDataRow = rows[tempC + 1];
                                        int otherRowIndex = dt.Rows.IndexOf(otherDataRow);

                                        // The combined values are built only while c is 0, from
                                        // the first two matches.
                                        if (c == 0)
                                        {
                                            if (contactFirstNameColumn != "")
                                            {
                                                // The kept row's own first name is the starting
                                                // value, so an empty second name leaves it
                                                // unchanged.
                                                string firstRowValue = thisDataRow[contactFirstNameColumn].ToString();
                                                string secondRowValue = otherDataRow[contactFirstNameColumn].ToString();
                                                contactFirstNameColumnValue = firstRowValue;

                                                // Don't add this part if the value was empty
                                                if (secondRowValue != "")
                                                {
                                                    if (firstRowValue != "")
                                                    {
                                                        contactFirstNameColumnValue = firstRowValue + " & " + secondRowValue;
                                                        // The joined name is cleaned again. The " & " it now
                                                        // contains is what the check before Select uses to
                                                        // skip this row if the outer loop reaches it.
                                                        contactFirstNameColumnValue = Common_thread_safe.StringCleaner(contactFirstNameColumnValue);
                                                    }
                                                    else
                                                    {
                                                        // If only the second row had a first name, the kept
                                                        // row takes that name over.
                                                        contactFirstNameColumnValue = secondRowValue;
                                                        contactFirstNameColumnValue = Common_thread_safe.StringCleaner(contactFirstNameColumnValue);
                                                    }
                                                }
                                            }

                                            if (contactEmailColumn != "")
                                            {
                                                string firstRowValue = thisDataRow[contactEmailColumn].ToString();
                                                string secondRowValue = otherDataRow[contactEmailColumn].ToString();

                                                if (secondRowValue != "")
                                                {
                                                    if (firstRowValue != "")
                                                    {
                                                        // Emails and phones are joined with "*" rather than
                                                        // " & ", so several addresses or numbers can sit in
                                                        // one cell and stay separable.
                                                        contactEmailColumnValue = firstRowValue + "*" + secondRowValue;
                                                    }
                                                    else
                                                    {
                                                        contactEmailColumnValue = secondRowValue;
                                                    }
                                                }
                                                else
                                                {
                                                    // When the second email is empty, the kept row's own
                                                    // value is carried over as it is, which may itself
                                                    // be empty.
                                                    contactEmailColumnValue = firstRowValue;
                                                }
                                            }

                                            if (contactPhoneNumberColumn != "")
                                            {
                                                string firstRowValue = thisDataRow[contactPhoneNumberColumn].ToString();
                                                string secondRowValue = otherDataRow[contactPhoneNumberColumn].ToString();

                                                // Phones use the same three cases as emails: both
                                                // present are joined with "*", only the second is
                                                // taken as is, and only the first is kept.
                                                if (secondRowValue != "")
                                                {
                                                    if (firstRowValue != "")
                                                    {
                                                        contactPhoneNumberColumnValue = firstRowValue + "*" + secondRowValue;
                                                    }
                                                    else
                                                    {
                                                        contactPhoneNumberColumnValue = secondRowValue;
                                                    }
                                                }
                                                else
                                                {
                                                    contactPhoneNumberColumnValue = firstRowValue;
                                                }
                                            }
                                        }

                                        // These will mostly all be set for - of this size, but there were opportunities to put two contacts and have it set for
                                        // that length, so it would be easy to update in the future if needed.
                                        if (contactFirstNameColumn != "")
                                        {
                                            // This branch rewrites just the first name, email and
                                            // phone of the kept row. Last name, address and every
                                            // other field stay as the kept row already had them.
                                            dt.Rows[thisRowIndex][contactFirstNameColumn] = contactFirstNameColumnValue;
                                        }

                                        if (contactEmailColumn != "")
                                        {
                                            dt.Rows[thisRowIndex][contactEmailColumn] = contactEmailColumnValue;
                                        }

                                        if (contactPhoneNumberColumn != "")
                                        {
                                            dt.Rows[thisRowIndex][contactPhoneNumberColumn] = contactPhoneNumberColumnValue;
                                        }

                                        // Now remove the row that is left over since we combined its information into one contact.
                                        dt.Rows[otherRowIndex].Delete();
                                        rows[tempC + 1].Delete();

                                        // Together with the loop's c++, these two steps move past
                                        // the partner that was just merged.
                                        d -= 1;
                                        c += 1;
                                        // AcceptChanges commits the deletion so the row leaves
                                        // dt.Rows. Later IndexOf lookups and the outer loop's row
                                        // count then reflect the merge.
                                        dt.AcceptChanges();
                                    }
                                }
                                // This mostly will just be of size three since they combined the mother, father and the actual contact themselves into one line
                                // so they are seen as one contact.  Seems fairly rare but can still be done and the functionality is there for it.
                                else if (rows.Length % 3 == 0)
                                {
                                    // Because the even test comes first, this branch only sees odd
                                    // multiples of three, such as 3 or 9. A count like 5 or 7
                                    // matches neither branch, and those rows are left as they are.
                                    for (int c = 0, d = rows.Length; c < d; c++)
                                    {
                                        int tempC = c;

                                        // These will be the indexes for the current contacts we are going to combine.
                                        DataRow thisDataRow = rows[tempC];
                                        int thisRowIndex = dt.Rows.IndexOf(thisDataRow);

                                        DataRow secondDataRow = rows[tempC + 1];
                                        int secondRowIndex = dt.Rows.IndexOf(secondDataRow);

                                        DataRow thirdDataRow = rows[tempC + 2];
                                        int thirdRowIndex = dt.Rows.IndexOf(thirdDataRow);

                                        if (c == 0)
                                        {
                                            if (contactFirstNameColumn != "")
                                            {
                                                // Three matches are treated as one contact listed
                                                // three times. The first row receives every field
                                                // joined with "*", and the other two rows are
                                                // deleted afterwards.
                                                string firstValue = thisDataRow[contactFirstNameColumn].ToString();
                                                string secondValue = secondDataRow[contactFirstNameColumn].ToString();
                                                string thirdValue = thirdDataRow[contactFirstNameColumn].ToString();

                                                // Name and address parts are cleaned before joining.
                                                // The email and phone parts further down are joined
                                                // raw.
                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                // We will add them all together and idenfity them all with a star in case user needs to update this information
                                                // if it was not formatted correctly by them.
                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;

                                                dt.Rows[thisRowIndex][contactFirstNameColumn] = value;
                                            }

                                            if (contactLastNameColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactLastNameColumn].ToString();
                                                string secondValue = secondDataRow[contactLastNameColumn].ToString();
                                                string thirdValue = thirdDataRow[contactLastNameColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;
                                                dt.Rows[thisRowIndex][contactLastNameColumn] = value;
                                            }

                                            // This branch also rewrites the address even though
                                            // all three rows matched on it. A shared address "12
                                            // ELM ST" therefore becomes "12 ELM ST*12 ELM ST*12
                                            // ELM ST" on the kept row.
                                            if (contactAddressColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactAddressColumn].ToString();
                                                string secondValue = secondDataRow[contactAddressColumn].ToString();
                                                string thirdValue = thirdDataRow[contactAddressColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;
                                                dt.Rows[thisRowIndex][contactAddressColumn] = value;
                                            }

                                            if (contactAddress2Column != "")
                                            {
                                                string firstValue = thisDataRow[contactAddress2Column].ToString();
                                                string secondValue = secondDataRow[contactAddress2Column].ToString();
                                                string thirdValue = thirdDataRow[contactAddress2Column].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;
                                                dt.Rows[thisRowIndex][contactAddress2Column] = value;
                                            }

                                            if (contactEmailColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactEmailColumn].ToString();
                                                string secondValue = secondDataRow[contactEmailColumn].ToString();
                                                string thirdValue = thirdDataRow[contactEmailColumn].ToString();
                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;
                                                dt.Rows[thisRowIndex][contactEmailColumn] = value;
                                            }

                                            if (contactPhoneNumberColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactPhoneNumberColumn].ToString();
                                                string secondValue = secondDataRow[contactPhoneNumberColumn].ToString();
                                                string thirdValue = thirdDataRow[contactPhoneNumberColumn].ToString();

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;
                                                dt.Rows[thisRowIndex][contactPhoneNumberColumn] = value;
                                            }
                                        }

                                        // Both absorbed rows are deleted, and the first row of the
                                        // Select result keeps the combined values.
                                        dt.Rows[secondRowIndex].Delete();
                                        dt.Rows[thirdRowIndex].Delete();
                                        rows[tempC + 1].Delete();

                                        // For three matches the body moves c to 2 and d to 1, and
                                        // the loop's c++ then ends it after a single pass.
                                        d -= 2;
                                        c += 2;
                                        // Committing here removes both absorbed rows from dt.Rows
                                        // before the outer loop continues.
                                        dt.AcceptChanges();
                                    }
                                }
                            }
                        }
                        else if (contactAddressValue == "" && contactFirstNameValueHasAmpersand == false && contactFirstNameValueHasStar == false)
                        {
                            // This is for duplicate contacts without a contact address who have the same unique student identifier.
                            // They will be combined into one contact.
                            string contactUniqueStudentIdentifier = dt.Rows[i][uniqueStudentIdColumn].ToString();

                            // A blank identifier gives nothing to match on, so the row is left
                            // alone.
                            if (contactUniqueStudentIdentifier != "")
                            {
                                // The identifier is quoted into the filter as read, without
                                // removing apostrophes. The current row is always among the
                                // results, so a lone row gives a count of 1, which is neither even
                                // nor a multiple of three, and neither branch below runs.
                                DataRow[] rows = dt.Select(uniqueStudentIdColumn + " = " + "'" + contactUniqueStudentIdentifier + "'");

                                if (rows.Length % 2 == 0)
                                {
                                    // Each pair is joined with "*" in every field, names and
                                    // addresses included, and then the second row is deleted. For
                                    // two matches the loop makes one pass, with c ending at 2 and
                                    // d at 1.
                                    for (int c = 0, d = rows.Length; c < d; c++)
                                    {
                                        int tempC = c;
                                        DataRow thisDataRow = rows[tempC];
                                        int thisRowIndex = dt.Rows.IndexOf(thisDataRow);

                                        DataRow secondDataRow = rows[tempC + 1];
                                        int secondRowIndex = dt.Rows.IndexOf(secondDataRow);

                                        if (c == 0)
                                        {
                                            if (contactFirstNameColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactFirstNameColumn].ToString();
                                                string secondValue = secondDataRow[contactFirstNameColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                // we will combine parent first names since the contact address is not being checked.
                                                // combine them and identify them in case they need to update them.
                                                string value = firstValue + "*" + secondValue;

                                                // Unlike the address branch, first names here are
                                                // joined with "*" instead of " & ". Empty parts are
                                                // not dropped, so "Ann" and "" become "Ann*".
                                                dt.Rows[thisRowIndex][contactFirstNameColumn] = value;
                                            }

                                            if (contactLastNameColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactLastNameColumn].ToString();
                                                string secondValue = secondDataRow[contactLastNameColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);

                                                // Worked example: last names "Lee" and "Park" become
                                                // "Lee*Park". Two rows that both hold "Lee" give
                                                // "Lee*Lee", because this branch joins without
                                                // comparing.
                                                string value = firstValue + "*" + secondValue;
                                                dt.Rows[thisRowIndex][contactLastNameColumn] = value;
                                            }

                                            if (contactAddressColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactAddressColumn].ToString();
                                                string secondValue = secondDataRow[contactAddressColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);

                                                // When both matched rows have a blank address, the
                                                // joined value is the single character "*".
                                                string value = firstValue + "*" + secondValue;
                                                dt.Rows[thisRowIndex][contactAddressColumn] = value;
                                            }

                                            if (contactAddress2Column != "")
                                            {
                                                string firstValue = thisDataRow[contactAddress2Column].ToString();
                                                string secondValue = secondDataRow[contactAddress2Column].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);

                                                string value = firstValue + "*" + secondValue;
                                                dt.Rows[thisRowIndex][contactAddress2Column] = value;
                                            }

                                            if (contactEmailColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactEmailColumn].ToString();
                                                string secondValue = secondDataRow[contactEmailColumn].ToString();
                                                // Email and phone parts are joined without cleaning,
                                                // exactly as ToString returned them.
                                                string value = firstValue + "*" + secondValue;
                                                dt.Rows[thisRowIndex][contactEmailColumn] = value;
                                            }

                                            if (contactPhoneNumberColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactPhoneNumberColumn].ToString();
                                                string secondValue = secondDataRow[contactPhoneNumberColumn].ToString();

                                                string value = firstValue + "*" + secondValue;
                                                dt.Rows[thisRowIndex][contactPhoneNumberColumn] = value;
                                            }
                                        }

                                        // Only the second row is removed. The first row of the
                                        // Select result keeps the combined values.
                                        dt.Rows[secondRowIndex].Delete();

                                        rows[tempC + 1].Delete();

                                        // With the loop's c++, these steps move past the absorbed
                                        // partner, as in the address branch.
                                        d -= 1;
                                        c += 1;
                                        // The commit removes the absorbed row from dt.Rows, so the
                                        // outer loop's bound shrinks by one.
                                        dt.AcceptChanges();
                                    }
                                }
                                else if (rows.Length % 3 == 0)
                                {
                                    // The three-match case mirrors the address branch's version:
                                    // all six fields are joined with "*" on the first row, and the
                                    // other two rows are deleted.
                                    for (int c = 0, d = rows.Length; c < d; c++)
                                    {
                                        int tempC = c;
                                        DataRow thisDataRow = rows[tempC];
                                        int thisRowIndex = dt.Rows.IndexOf(thisDataRow);

                                        DataRow secondDataRow = rows[tempC + 1];
                                        int secondRowIndex = dt.Rows.IndexOf(secondDataRow);

                                        DataRow thirdDataRow = rows[tempC + 2];
                                        int thirdRowIndex = dt.Rows.IndexOf(thirdDataRow);

                                        if (c == 0)
                                        {
                                            if (contactFirstNameColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactFirstNameColumn].ToString();
                                                string secondValue = secondDataRow[contactFirstNameColumn].ToString();
                                                string thirdValue = thirdDataRow[contactFirstNameColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                // For example, "Ann", "" and "Cy" become "Ann**Cy".
                                                // An empty middle part still leaves both of its
                                                // separators.
                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;

                                                dt.Rows[thisRowIndex][contactFirstNameColumn] = value;
                                            }

                                            if (contactLastNameColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactLastNameColumn].ToString();
                                                string secondValue = secondDataRow[contactLastNameColumn].ToString();
                                                string thirdValue = thirdDataRow[contactLastNameColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;

                                                dt.Rows[thisRowIndex][contactLastNameColumn] = value;
                                            }

                                            if (contactAddressColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactAddressColumn].ToString();
                                                string secondValue = secondDataRow[contactAddressColumn].ToString();
                                                string thirdValue = thirdDataRow[contactAddressColumn].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;

                                                dt.Rows[thisRowIndex][contactAddressColumn] = value;
                                            }

                                            if (contactAddress2Column != "")
                                            {
                                                string firstValue = thisDataRow[contactAddress2Column].ToString();
                                                string secondValue = secondDataRow[contactAddress2Column].ToString();
                                                string thirdValue = thirdDataRow[contactAddress2Column].ToString();

                                                firstValue = Common_thread_safe.StringCleaner(firstValue);
                                                secondValue = Common_thread_safe.StringCleaner(secondValue);
                                                thirdValue = Common_thread_safe.StringCleaner(thirdValue);

                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;

                                                dt.Rows[thisRowIndex][contactAddress2Column] = value;
                                            }

                                            if (contactEmailColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactEmailColumn].ToString();
                                                string secondValue = secondDataRow[contactEmailColumn].ToString();
                                                string thirdValue = thirdDataRow[contactEmailColumn].ToString();
                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;
                                                dt.Rows[thisRowIndex][contactEmailColumn] = value;
                                            }

                                            if (contactPhoneNumberColumn != "")
                                            {
                                                string firstValue = thisDataRow[contactPhoneNumberColumn].ToString();
                                                string secondValue = secondDataRow[contactPhoneNumberColumn].ToString();
                                                string thirdValue = thirdDataRow[contactPhoneNumberColumn].ToString();
                                                string value = firstValue + "*" + secondValue + "*" + thirdValue;

                                                dt.Rows[thisRowIndex][contactPhoneNumberColumn] = value;
                                            }
                                        }

                                        // Both absorbed rows are removed from the table, leaving
                                        // only the first match.
                                        dt.Rows[secondRowIndex].Delete();

                                        dt.Rows[thirdRowIndex].Delete();

                                        rows[tempC + 1].Delete();

                                        // For three matches the body moves c to 2 and d to 1, so
                                        // the loop ends after one pass.
                                        d -= 2;
                                        c += 2;
                                        // The commit takes the two deleted rows out of dt.Rows
                                        // before the outer loop reads its bound again.
                                        dt.AcceptChanges();
                                    }
                                }
                            }
                        }
                    }
                    // When there is no student first name, remove contacts that have the same contact address, first name and last name
                    // so that only one of them is kept.
                    else
                    {
                        // Without student names, apostrophes are stripped from both name values
                        // before they go inside the single-quoted filter. The address is quoted as
                        // cleaned.
                        contactLastNameValue = contactLastNameValue.Replace("\'", "");
                        contactFirstNameValue = contactFirstNameValue.Replace("\'", "");

                        // A row matches when its address, first name and last name columns equal
                        // these three values. DataTable.Select compares them according to the
                        // table's CaseSensitive setting.
                        DataRow[] rows = dt.Select(contactAddressColumn + " = " + "'" + contactAddressValue + "'" + " AND " + contactFirstNameColumn + " = " + "'" + contactFirstNameValue +
                            "'" + " AND " + contactLastNameColumn + " = " + "'" + contactLastNameValue + "'");

                        if (rows.Length == 1) // only this contact, so there are no duplicates
                        {
                            // Moves on to the next row without touching the table.
                            continue;
                        }
                        else
                        {
                            // Delete all duplicate rows except the first one
                            for (int c = 1, d = rows.Length; c < d; c++)
                            {
                                // Starting at 1 keeps rows[0], the first row Select returned, and
                                // removes every other match in one sweep. With three matches,
                                // rows[1] and rows[2] are deleted and only rows[0] remains.
                                int tempC = c;

                                // This will be the index of the duplicate contact we are going to remove.
                                DataRow thisDataRow = rows[tempC];
                                int thisRowIndex = dt.Rows.IndexOf(thisDataRow);

                                // Rows are deleted one at a time, and the AcceptChanges call after
                                // the loop commits them together.
                                dt.Rows[thisRowIndex].Delete();
                            }
                            // After this commit dt.Rows.Count drops by the number of rows removed,
                            // and the outer loop's bound picks that up.
                            dt.AcceptChanges();
                        }
                    }
                }
            }
        }
        // Returns the same instance that was passed in, with merged rows rewritten and absorbed
        // rows removed.
        return dt;
    }
    #endregion

    #region CombinePhoneNumsDescriptionsAndTypes

    // This will combine phone numbers with descriptions and types.  Instead of just sending
    // the clean value in we will also send the phone number type and phone number description so we can separate them in our next
    // steps.  Using the ^ and % symbol so these will be unique symbols that would not occur in anyones else's phone number,
    // phone number description or phone number type.
    protected void CombinePhoneNumsDescriptionsAndTypes(DataTable dt)
    {
        // Number, type and description columns are resolved by label for up to eight phone slots
        // of the contact and eight of a second contact. An empty name means that part of a slot is
        // absent and is not read.
        string contactPhoneNumber = "Contact Phone Number";
        string contactPhoneNumberColumn = GetColumnNameByName(contactPhoneNumber);

        string contactPhoneNumber2 = "Contact Phone Number 2";
        string contactPhoneNumber2Column = GetColumnNameByName(contactPhoneNumber2);

        string contactPhoneNumber3 = "Contact Phone Number 3";
        string contactPhoneNumber3Column = GetColumnNameByName(contactPhoneNumber3);

        string contactPhoneNumber4 = "Contact Phone Number 4";
        string contactPhoneNumber4Column = GetColumnNameByName(contactPhoneNumber4);

        string contactPhoneNumber5 = "Contact Phone Number 5";
        string contactPhoneNumber5Column = GetColumnNameByName(contactPhoneNumber5);

        string contactPhoneNumber6 = "Contact Phone Number 6";
        string contactPhoneNumber6Column = GetColumnNameByName(contactPhoneNumber6);

        string contactPhoneNumber7 = "Contact Phone Number 7";
        string contactPhoneNumber7Column = GetColumnNameByName(contactPhoneNumber7);

        string contactPhoneNumber8 = "Contact Phone Number 8";
        string contactPhoneNumber8Column = GetColumnNameByName(contactPhoneNumber8);

        // Type labels carry their slot number; "Contact Phone Type 3" is read for the same slot as
        // "Contact Phone Number 3".
        string contactPhoneType = "Contact Phone Type";
        string contactPhoneTypeColumn = GetColumnNameByName(contactPhoneType);

        string contactPhoneType2 = "Contact Phone Type 2";
        string contactPhoneType2Column = GetColumnNameByName(contactPhoneType2);

        string contactPhoneType3 = "Contact Phone Type 3";
        string contactPhoneType3Column = GetColumnNameByName(contactPhoneType3);

        string contactPhoneType4 = "Contact Phone Type 4";
        string contactPhoneType4Column = GetColumnNameByName(contactPhoneType4);

        string contactPhoneType5 = "Contact Phone Type 5";
        string contactPhoneType5Column = GetColumnNameByName(contactPhoneType5);

        string contactPhoneType6 = "Contact Phone Type 6";
        string contactPhoneType6Column = GetColumnNameByName(contactPhoneType6);

        string contactPhoneType7 = "Contact Phone Type 7";
        string contactPhoneType7Column = GetColumnNameByName(contactPhoneType7);

        string contactPhoneType8 = "Contact Phone Type 8";
        string contactPhoneType8Column = GetColumnNameByName(contactPhoneType8);

        string contactPhoneDescription = "Contact Phone Description";
        string contactPhoneDescriptionColumn = GetColumnNameByName(contactPhoneDescription);

        string contactPhoneDescription2 = "Contact Phone Description";
        string contactPhoneDescription2Column = GetColumnNameByName(contactPhoneDescription2);

        string contactPhoneDescription3 = "Contact Phone Description";
        string contactPhoneDescription3Column = GetColumnNameByName(contactPhoneDescription3);

        string contactPhoneDescription4 = "Contact Phone Description";
        string contactPhoneDescription4Column = GetColumnNameByName(contactPhoneDescription4);

        string contactPhoneDescription5 = "Contact Phone Description";
        string contactPhoneDescription5Column = GetColumnNameByName(contactPhoneDescription5);

        string contactPhoneDescription6 = "Contact Phone Description";
        string contactPhoneDescription6Column = GetColumnNameByName(contactPhoneDescription6);

        string contactPhoneDescription7 = "Contact Phone Description";
        string contactPhoneDescription7Column = GetColumnNameByName(contactPhoneDescription7);

        string contactPhoneDescription8 = "Contact Phone Description";
        string contactPhoneDescription8Column = GetColumnNameByName(contactPhoneDescription8);

        // The second contact's columns use the "Contact 2" prefix and are resolved the same way.
        // Any the file lacks come back empty, and those slots are skipped on every row.
        string contact2PhoneNumber = "Contact 2 Phone Number";
        string contact2PhoneNumberColumn = GetColumnNameByName(contact2PhoneNumber);

        string contact2PhoneNumber2 = "Contact 2 Phone Number 2";
        string contact2PhoneNumber2Column = GetColumnNameByName(contact2PhoneNumber2);

        string contact2PhoneNumber3 = "Contact 2 Phone Number 3";
        string contact2PhoneNumber3Column = GetColumnNameByName(contact2PhoneNumber3);

        string contact2PhoneNumber4 = "Contact 2 Phone Number 4";
        string contact2PhoneNumber4Column = GetColumnNameByName(contact2PhoneNumber4);

        string contact2PhoneNumber5 = "Contact 2 Phone Number 5";
        string contact2PhoneNumber5Column = GetColumnNameByName(contact2PhoneNumber5);

        string contact2PhoneNumber6 = "Contact 2 Phone Number 6";
        string contact2PhoneNumber6Column = GetColumnNameByName(contact2PhoneNumber6);

        string contact2PhoneNumber7 = "Contact 2 Phone Number 7";
        string contact2PhoneNumber7Column = GetColumnNameByName(contact2PhoneNumber7);

        string contact2PhoneNumber8 = "Contact 2 Phone Number 8";
        string contact2PhoneNumber8Column = GetColumnNameByName(contact2PhoneNumber8);

        string contact2PhoneType = "Contact 2 Phone Type";
        string contact2PhoneTypeColumn = GetColumnNameByName(contact2PhoneType);

        string contact2PhoneType2 = "Contact 2 Phone Type 2";
        string contact2PhoneType2Column = GetColumnNameByName(contact2PhoneType2);

        string contact2PhoneType3 = "Contact 2 Phone Type 3";
        string contact2PhoneType3Column = GetColumnNameByName(contact2PhoneType3);

        string contact2PhoneType4 = "Contact 2 Phone Type 4";
        string contact2PhoneType4Column = GetColumnNameByName(contact2PhoneType4);

        string contact2PhoneType5 = "Contact 2 Phone Type 5";
        string contact2PhoneType5Column = GetColumnNameByName(contact2PhoneType5);

        string contact2PhoneType6 = "Contact 2 Phone Type 6";
        string contact2PhoneType6Column = GetColumnNameByName(contact2PhoneType6);

        string contact2PhoneType7 = "Contact 2 Phone Type 7";
        string contact2PhoneType7Column = GetColumnNameByName(contact2PhoneType7);

        string contact2PhoneType8 = "Contact 2 Phone Type 8";
        string contact2PhoneType8Column = GetColumnNameByName(contact2PhoneType8);

        string contact2PhoneDescription = "Contact 2 Phone Description";
        string contact2PhoneDescriptionColumn = GetColumnNameByName(contact2PhoneDescription);

        string contact2PhoneDescription2 = "Contact 2 Phone Description";
        string contact2PhoneDescription2Column = GetColumnNameByName(contact2PhoneDescription2);

        string contact2PhoneDescription3 = "Contact 2 Phone Description";
        string contact2PhoneDescription3Column = GetColumnNameByName(contact2PhoneDescription3);

        string contact2PhoneDescription4 = "Contact 2 Phone Description";
        string contact2PhoneDescription4Column = GetColumnNameByName(contact2PhoneDescription4);

        string contact2PhoneDescription5 = "Contact 2 Phone Description";
        string contact2PhoneDescription5Column = GetColumnNameByName(contact2PhoneDescription5);

        string contact2PhoneDescription6 = "Contact 2 Phone Description";
        string contact2PhoneDescription6Column = GetColumnNameByName(contact2PhoneDescription6);

        string contact2PhoneDescription7 = "Contact 2 Phone Description";
        string contact2PhoneDescription7Column = GetColumnNameByName(contact2PhoneDescription7);

        string contact2PhoneDescription8 = "Contact 2 Phone Description";
        string contact2PhoneDescription8Column = GetColumnNameByName(contact2PhoneDescription8);


        // There is no empty-table check here; with no rows the loop simply does not run. The row
        // count never changes in this method, because cells are only rewritten.
        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // Description and type default to empty strings. A slot with only a number column
            // therefore becomes "555-0100^%" when a number is present.
            string phoneNum = "";
            string phoneDesc = "";
            string phoneType = "";
            if (!String.IsNullOrEmpty(contactPhoneNumberColumn))
            {
                phoneNum = dt.Rows[i][contactPhoneNumberColumn].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescriptionColumn))
            {
                phoneDesc = dt.Rows[i][contactPhoneDescriptionColumn].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneTypeColumn))
            {
                phoneType = dt.Rows[i][contactPhoneTypeColumn].ToString();
            }

            // A cell is rewritten only when its number column exists and holds a value. A blank
            // number stays blank even if a description or type was supplied, and those other cells
            // are left in place either way. Worked example: number "555-0100", description "Home"
            // and type "Landline" become "555-0100^Home%Landline".
            if (!String.IsNullOrEmpty(contactPhoneNumberColumn) && !string.IsNullOrEmpty(phoneNum))
            {
                dt.Rows[i][contactPhoneNumberColumn] = phoneNum + "^" + phoneDesc + "%" + phoneType;
            }

            string phoneNum2 = "";
            string phoneDesc2 = "";
            string phoneType2 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber2Column))
            {
                phoneNum2 = dt.Rows[i][contactPhoneNumber2Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription2Column))
            {
                phoneDesc2 = dt.Rows[i][contactPhoneDescription2Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType2Column))
            {
                phoneType2 = dt.Rows[i][contactPhoneType2Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber2Column) && !string.IsNullOrEmpty(phoneNum2))
            {
                // Slot 2 repeats the slot 1 steps with its own number and type columns and the
                // description column resolved for it. The packed value overwrites only the number
                // cell.
                dt.Rows[i][contactPhoneNumber2Column] = phoneNum2 + "^" + phoneDesc2 + "%" + phoneType2;
            }

            string phoneNum3 = "";
            string phoneDesc3 = "";
            string phoneType3 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber3Column))
            {
                phoneNum3 = dt.Rows[i][contactPhoneNumber3Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription3Column))
            {
                phoneDesc3 = dt.Rows[i][contactPhoneDescription3Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType3Column))
            {
                phoneType3 = dt.Rows[i][contactPhoneType3Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber3Column) && !string.IsNullOrEmpty(phoneNum3))
            {
                dt.Rows[i][contactPhoneNumber3Column] = phoneNum3 + "^" + phoneDesc3 + "%" + phoneType3;
            }

            string phoneNum4 = "";
            string phoneDesc4 = "";
            string phoneType4 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber4Column))
            {
                phoneNum4 = dt.Rows[i][contactPhoneNumber4Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription4Column))
            {
                phoneDesc4 = dt.Rows[i][contactPhoneDescription4Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType4Column))
            {
                phoneType4 = dt.Rows[i][contactPhoneType4Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber4Column) && !string.IsNullOrEmpty(phoneNum4))
            {
                dt.Rows[i][contactPhoneNumber4Column] = phoneNum4 + "^" + phoneDesc4 + "%" + phoneType4;
            }

            string phoneNum5 = "";
            string phoneDesc5 = "";
            string phoneType5 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber5Column))
            {
                phoneNum5 = dt.Rows[i][contactPhoneNumber5Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription5Column))
            {
                phoneDesc5 = dt.Rows[i][contactPhoneDescription5Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType5Column))
            {
                phoneType5 = dt.Rows[i][contactPhoneType5Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber5Column) && !string.IsNullOrEmpty(phoneNum5))
            {
                dt.Rows[i][contactPhoneNumber5Column] = phoneNum5 + "^" + phoneDesc5 + "%" + phoneType5;
            }

            string phoneNum6 = "";
            string phoneDesc6 = "";
            string phoneType6 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber6Column))
            {
                phoneNum6 = dt.Rows[i][contactPhoneNumber6Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription6Column))
            {
                phoneDesc6 = dt.Rows[i][contactPhoneDescription6Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType6Column))
            {
                phoneType6 = dt.Rows[i][contactPhoneType6Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber6Column) && !string.IsNullOrEmpty(phoneNum6))
            {
                dt.Rows[i][contactPhoneNumber6Column] = phoneNum6 + "^" + phoneDesc6 + "%" + phoneType6;
            }

            string phoneNum7 = "";
            string phoneDesc7 = "";
            string phoneType7 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber7Column))
            {
                phoneNum7 = dt.Rows[i][contactPhoneNumber7Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription7Column))
            {
                phoneDesc7 = dt.Rows[i][contactPhoneDescription7Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType7Column))
            {
                phoneType7 = dt.Rows[i][contactPhoneType7Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber7Column) && !string.IsNullOrEmpty(phoneNum7))
            {
                dt.Rows[i][contactPhoneNumber7Column] = phoneNum7 + "^" + phoneDesc7 + "%" + phoneType7;
            }

            string phoneNum8 = "";
            string phoneDesc8 = "";
            string phoneType8 = "";
            if (!String.IsNullOrEmpty(contactPhoneNumber8Column))
            {
                phoneNum8 = dt.Rows[i][contactPhoneNumber8Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneDescription8Column))
            {
                phoneDesc8 = dt.Rows[i][contactPhoneDescription8Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneType8Column))
            {
                phoneType8 = dt.Rows[i][contactPhoneType8Column].ToString();
            }

            if (!String.IsNullOrEmpty(contactPhoneNumber8Column) && !string.IsNullOrEmpty(phoneNum8))
            {
                dt.Rows[i][contactPhoneNumber8Column] = phoneNum8 + "^" + phoneDesc8 + "%" + phoneType8;
            }

            // The second contact's eight slots follow the same pattern against the "Contact 2"
            // columns, in the same row pass as the first contact's slots.
            string contact2PhoneNum = "";
            string contact2PhoneDesc = "";
            string contact2PhoneTp = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumberColumn))
            {
                contact2PhoneNum = dt.Rows[i][contact2PhoneNumberColumn].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescriptionColumn))
            {
                contact2PhoneDesc = dt.Rows[i][contact2PhoneDescriptionColumn].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneTypeColumn))
            {
                contact2PhoneTp = dt.Rows[i][contact2PhoneTypeColumn].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumberColumn) && !string.IsNullOrEmpty(contact2PhoneNum))
            {
                // Each slot is independent, so a row can have some numbers packed and others left
                // blank.
                dt.Rows[i][contact2PhoneNumberColumn] = contact2PhoneNum + "^" + contact2PhoneDesc + "%" + contact2PhoneTp;
            }

            string contact2PhoneNum2 = "";
            string contact2PhoneDesc2 = "";
            string contact2PhoneTp2 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber2Column))
            {
                contact2PhoneNum2 = dt.Rows[i][contact2PhoneNumber2Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription2Column))
            {
                contact2PhoneDesc2 = dt.Rows[i][contact2PhoneDescription2Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType2Column))
            {
                contact2PhoneTp2 = dt.Rows[i][contact2PhoneType2Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber2Column) && !string.IsNullOrEmpty(contact2PhoneNum2))
            {
                dt.Rows[i][contact2PhoneNumber2Column] = contact2PhoneNum2 + "^" + contact2PhoneDesc2 + "%" + contact2PhoneTp2;
            }

            string contact2PhoneNum3 = "";
            string contact2PhoneDesc3 = "";
            string contact2PhoneTp3 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber3Column))
            {
                contact2PhoneNum3 = dt.Rows[i][contact2PhoneNumber3Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription3Column))
            {
                contact2PhoneDesc3 = dt.Rows[i][contact2PhoneDescription3Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType3Column))
            {
                contact2PhoneTp3 = dt.Rows[i][contact2PhoneType3Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber3Column) && !string.IsNullOrEmpty(contact2PhoneNum3))
            {
                dt.Rows[i][contact2PhoneNumber3Column] = contact2PhoneNum3 + "^" + contact2PhoneDesc3 + "%" + contact2PhoneTp3;
            }

            string contact2PhoneNum4 = "";
            string contact2PhoneDesc4 = "";
            string contact2PhoneTp4 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber4Column))
            {
                contact2PhoneNum4 = dt.Rows[i][contact2PhoneNumber4Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription4Column))
            {
                contact2PhoneDesc4 = dt.Rows[i][contact2PhoneDescription4Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType4Column))
            {
                contact2PhoneTp4 = dt.Rows[i][contact2PhoneType4Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber4Column) && !string.IsNullOrEmpty(contact2PhoneNum4))
            {
                dt.Rows[i][contact2PhoneNumber4Column] = contact2PhoneNum4 + "^" + contact2PhoneDesc4 + "%" + contact2PhoneTp4;
            }

            string contact2PhoneNum5 = "";
            string contact2PhoneDesc5 = "";
            string contact2PhoneTp5 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber5Column))
            {
                contact2PhoneNum5 = dt.Rows[i][contact2PhoneNumber5Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription5Column))
            {
                contact2PhoneDesc5 = dt.Rows[i][contact2PhoneDescription5Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType5Column))
            {
                contact2PhoneTp5 = dt.Rows[i][contact2PhoneType5Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber5Column) && !string.IsNullOrEmpty(contact2PhoneNum5))
            {
                dt.Rows[i][contact2PhoneNumber5Column] = contact2PhoneNum5 + "^" + contact2PhoneDesc5 + "%" + contact2PhoneTp5;
            }

            string contact2PhoneNum6 = "";
            string contact2PhoneDesc6 = "";
            string contact2PhoneTp6 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber6Column))
            {
                contact2PhoneNum6 = dt.Rows[i][contact2PhoneNumber6Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription6Column))
            {
                contact2PhoneDesc6 = dt.Rows[i][contact2PhoneDescription6Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType6Column))
            {
                contact2PhoneTp6 = dt.Rows[i][contact2PhoneType6Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber6Column) && !string.IsNullOrEmpty(contact2PhoneNum6))
            {
                dt.Rows[i][contact2PhoneNumber6Column] = contact2PhoneNum6 + "^" + contact2PhoneDesc6 + "%" + contact2PhoneTp6;
            }

            string contact2PhoneNum7 = "";
            string contact2PhoneDesc7 = "";
            string contact2PhoneTp7 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber7Column))
            {
                contact2PhoneNum7 = dt.Rows[i][contact2PhoneNumber7Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription7Column))
            {
                contact2PhoneDesc7 = dt.Rows[i][contact2PhoneDescription7Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType7Column))
            {
                contact2PhoneTp7 = dt.Rows[i][contact2PhoneType7Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber7Column) && !string.IsNullOrEmpty(contact2PhoneNum7))
            {
                dt.Rows[i][contact2PhoneNumber7Column] = contact2PhoneNum7 + "^" + contact2PhoneDesc7 + "%" + contact2PhoneTp7;
            }

            string contact2PhoneNum8 = "";
            string contact2PhoneDesc8 = "";
            string contact2PhoneTp8 = "";
            if (!String.IsNullOrEmpty(contact2PhoneNumber8Column))
            {
                contact2PhoneNum8 = dt.Rows[i][contact2PhoneNumber8Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneDescription8Column))
            {
                contact2PhoneDesc8 = dt.Rows[i][contact2PhoneDescription8Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneType8Column))
            {
                contact2PhoneTp8 = dt.Rows[i][contact2PhoneType8Column].ToString();
            }

            if (!String.IsNullOrEmpty(contact2PhoneNumber8Column) && !string.IsNullOrEmpty(contact2PhoneNum8))
            {
                // Nothing checks for an existing "^" before packing. Calling this method again on
                // the same table would pack cells a second time, turning "555-0100^Home%Landline"
                // into "555-0100^Home%Landline^Home%Landline".
                dt.Rows[i][contact2PhoneNumber8Column] = contact2PhoneNum8 + "^" + contact2PhoneDesc8 + "%" + contact2PhoneTp8;
            }
        }
    }
 #endregion
}
