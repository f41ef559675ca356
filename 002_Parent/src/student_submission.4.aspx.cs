/*
 * Collects the primary contact fields from a web form and writes them as one row per family to a
 * contact submission table. The fields are title, name, address, eight email slots, and eight
 * phone slots, each phone with a type, a description and four checkbox flags.
 * SavePrimaryContactInfo turns each value into a ready-to-paste SQL literal, either quoted cleaned
 * text or a bare NULL. It then looks up the most recent row for the family reference number and
 * builds either an UPDATE of that row or an INSERT of a new one, which it runs with one non-query
 * transaction call. SqlIntegerOrNull turns dropdown selections into integer literals or NULL, and
 * the back button handler saves the current page before stepping back to the previously visited
 * progress step.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

using GalmeNia;

/// <summary>
/// Page >Student_Submission< for Incoming Student Contact Information
/// </summary>
public partial class student_submission : System.Web.UI.Page
{
	/// <summary>
	/// This SavePrimaryContactInfo method takes the primary contact data on the page
	/// and pushes it to the database via SQL.
	/// </summary>
	protected void SavePrimaryContactInfo(int incoming_student_submission_id)
	{
		// The table name is concatenated into both the lookup SELECT and the final write
		// statement, so changing it here moves both at once.
		string tableName = "IncomingContactSubmissions";

		long famRefNum;
		// The family reference number comes from page state as text and must parse as a whole
		// number that fits in a long. For example "12345" gives 12345, while an empty, null or
		// "12a" value makes the method return silently with nothing written and no error raised.
		if (!long.TryParse(pFamRefNum, out famRefNum))
		{
			return;
		}

		// Every text field follows the same pattern: trim, then turn blank into the bare word
		// NULL, or pass the text through StringCleaner and wrap it in single quotes. For example "
		// Smith " becomes a quoted literal of the cleaned Smith, and "   " becomes NULL. From here
		// on the variables hold SQL literals, so later tests compare against the text "NULL"
		// rather than against an empty string.
		string v_title_pc = txt_title_pc.Text.Trim();
		if (v_title_pc != "")
		{
			v_title_pc = "'" + Common_thread_safe.StringCleaner(v_title_pc) + "'";
		}
		else
		{
			v_title_pc = "NULL";
		}

		string v_first_name_pc = txt_first_name_pc.Text.Trim();
		if (v_first_name_pc != "")
		{
			v_first_name_pc = "'" + Common_thread_safe.StringCleaner(v_first_name_pc) + "'";
		}
		else
		{
			v_first_name_pc = "NULL";
		}

		string v_last_name_pc = txt_last_name_pc.Text.Trim();
		if (v_last_name_pc != "")
		{
			v_last_name_pc = "'" + Common_thread_safe.StringCleaner(v_last_name_pc) + "'";
		}
		else
		{
			v_last_name_pc = "NULL";
		}

		string v_address_pc = txt_address_pc.Text.Trim();
		if (v_address_pc != "")
		{
			v_address_pc = "'" + Common_thread_safe.StringCleaner(v_address_pc) + "'";
		}
		else
		{
			v_address_pc = "NULL";
		}

		string v_address2_pc = txt_address2_pc.Text.Trim();
		if (v_address2_pc != "")
		{
			v_address2_pc = "'" + Common_thread_safe.StringCleaner(v_address2_pc) + "'";
		}
		else
		{
			v_address2_pc = "NULL";
		}

		string v_city_pc = txt_city_pc.Text.Trim();
		if (v_city_pc != "")
		{
			v_city_pc = "'" + Common_thread_safe.StringCleaner(v_city_pc) + "'";
		}
		else
		{
			v_city_pc = "NULL";
		}

		// The state comes from the dropdown's SelectedValue without trimming, so an empty selected
		// value is what produces NULL here.
		string v_state_pc = ddl_states_pc.SelectedValue;
		if (v_state_pc != "")
		{
			v_state_pc = "'" + Common_thread_safe.StringCleaner(v_state_pc) + "'";
		}
		else
		{
			v_state_pc = "NULL";
		}

		string v_zip_pc = txt_zip_pc.Text.Trim();
		if (v_zip_pc != "")
		{
			v_zip_pc = "'" + Common_thread_safe.StringCleaner(v_zip_pc) + "'";
		}
		else
		{
			v_zip_pc = "NULL";
		}

		// The eight email slots map one to one onto the Email to Email8 columns; a blank slot is
		// stored as NULL in its own column, and later values are not shifted up to fill the gap.
		string v_email1_pc = txt_email1_pc.Text.Trim();
		if (v_email1_pc != "")
		{
			v_email1_pc = "'" + Common_thread_safe.StringCleaner(v_email1_pc) + "'";
		}
		else
		{
			v_email1_pc = "NULL";
		}

		string v_email2_pc = txt_email2_pc.Text.Trim();
		if (v_email2_pc != "")
		{
			v_email2_pc = "'" + Common_thread_safe.StringCleaner(v_email2_pc) + "'";
		}
		else
		{
			v_email2_pc = "NULL";
		}

		string v_email3_pc = txt_email3_pc.Text.Trim();
		if (v_email3_pc != "")
		{
			v_email3_pc = "'" + Common_thread_safe.StringCleaner(v_email3_pc) + "'";
		}
		else
		{
			v_email3_pc = "NULL";
		}

		string v_email4_pc = txt_email4_pc.Text.Trim();
		if (v_email4_pc != "")
		{
			v_email4_pc = "'" + Common_thread_safe.StringCleaner(v_email4_pc) + "'";
		}
		else
		{
			v_email4_pc = "NULL";
		}

		string v_email5_pc = txt_email5_pc.Text.Trim();
		if (v_email5_pc != "")
		{
			v_email5_pc = "'" + Common_thread_safe.StringCleaner(v_email5_pc) + "'";
		}
		else
		{
			v_email5_pc = "NULL";
		}

		string v_email6_pc = txt_email6_pc.Text.Trim();
		if (v_email6_pc != "")
		{
			v_email6_pc = "'" + Common_thread_safe.StringCleaner(v_email6_pc) + "'";
		}
		else
		{
			v_email6_pc = "NULL";
		}

		string v_email7_pc = txt_email7_pc.Text.Trim();
		if (v_email7_pc != "")
		{
			v_email7_pc = "'" + Common_thread_safe.StringCleaner(v_email7_pc) + "'";
		}
		else
		{
			v_email7_pc = "NULL";
		}

		string v_email8_pc = txt_email8_pc.Text.Trim();
		if (v_email8_pc != "")
		{
			v_email8_pc = "'" + Common_thread_safe.StringCleaner(v_email8_pc) + "'";
		}
		else
		{
			v_email8_pc = "NULL";
		}


		// Phone slot 1 of 8; every slot gathers the same parts: a number literal, a type as
		// integer or NULL, a description literal, and four flags from checkboxes.
		string v_phone_1_pc = txt_phone_1_pc.Text.Trim();
		if (v_phone_1_pc != "")
		{
			v_phone_1_pc = "'" + Common_thread_safe.StringCleaner(v_phone_1_pc) + "'";
		}
		else
		{
			v_phone_1_pc = "NULL";
		}
		// The type goes through SqlIntegerOrNull, so a non-numeric selection such as an empty
		// placeholder becomes NULL instead of quoted text.
		string v_phone_type_1_pc = SqlIntegerOrNull(ddl_phone_type_1_pc.SelectedValue);

		string v_phone_desc_1_pc = txt_phone_desc_1_pc.Text.Trim();
		if (v_phone_desc_1_pc != "")
		{
			v_phone_desc_1_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_1_pc) + "'";
		}
		else
		{
			v_phone_desc_1_pc = "NULL";
		}

		string v_phone_id_1_pc = txt_phone_id_1_pc.Text;

		// Convert.ToInt16 of a bool gives 1 when checked and 0 when not, and these digits are
		// written into the SQL bare, without quotes.
		int v_phone_IsSMS_1 = Convert.ToInt16(cb_phone_IsSMS_1.Checked);
		int v_phone_IsEmergency_1 = Convert.ToInt16(cb_phone_IsEmergency_1.Checked);
		int v_phone_IsStudentrelated_1 = Convert.ToInt16(cb_phone_IsStudentRelated_1.Checked);
		int v_phone_IsGeneralInfo_1 = Convert.ToInt16(cb_phone_IsGeneralInfo_1.Checked);


		string v_phone_2_pc = txt_phone_2_pc.Text.Trim();
		if (v_phone_2_pc != "")
		{
			v_phone_2_pc = "'" + Common_thread_safe.StringCleaner(v_phone_2_pc) + "'";
		}
		else
		{
			v_phone_2_pc = "NULL";
		}
		string v_phone_type_2_pc = SqlIntegerOrNull(ddl_phone_type_2_pc.SelectedValue);

		string v_phone_desc_2_pc = txt_phone_desc_2_pc.Text.Trim();
		if (v_phone_desc_2_pc != "")
		{
			v_phone_desc_2_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_2_pc) + "'";
		}
		else
		{
			v_phone_desc_2_pc = "NULL";
		}

		string v_phone_id_2_pc = txt_phone_id_2_pc.Text;

		int v_phone_IsSMS_2 = Convert.ToInt16(cb_phone_IsSMS_2.Checked);
		int v_phone_IsEmergency_2 = Convert.ToInt16(cb_phone_IsEmergency_2.Checked);
		int v_phone_IsStudentrelated_2 = Convert.ToInt16(cb_phone_IsStudentRelated_2.Checked);
		int v_phone_IsGeneralInfo_2 = Convert.ToInt16(cb_phone_IsGeneralInfo_2.Checked);


		string v_phone_3_pc = txt_phone_3_pc.Text.Trim();
		if (v_phone_3_pc != "")
		{
			v_phone_3_pc = "'" + Common_thread_safe.StringCleaner(v_phone_3_pc) + "'";
		}
		else
		{
			v_phone_3_pc = "NULL";
		}
		string v_phone_type_3_pc = SqlIntegerOrNull(ddl_phone_type_3_pc.SelectedValue);

		string v_phone_desc_3_pc = txt_phone_desc_3_pc.Text.Trim();
		if (v_phone_desc_3_pc != "")
		{
			v_phone_desc_3_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_3_pc) + "'";
		}
		else
		{
			v_phone_desc_3_pc = "NULL";
		}

		string v_phone_id_3_pc = txt_phone_id_3_pc.Text;

		int v_phone_IsSMS_3 = Convert.ToInt16(cb_phone_IsSMS_3.Checked);
		int v_phone_IsEmergency_3 = Convert.ToInt16(cb_phone_IsEmergency_3.Checked);
		int v_phone_IsStudentrelated_3 = Convert.ToInt16(cb_phone_IsStudentRelated_3.Checked);
		int v_phone_IsGeneralInfo_3 = Convert.ToInt16(cb_phone_IsGeneralInfo_3.Checked);


		string v_phone_4_pc = txt_phone_4_pc.Text.Trim();
		if (v_phone_4_pc != "")
		{
			v_phone_4_pc = "'" + Common_thread_safe.StringCleaner(v_phone_4_pc) + "'";
		}
		else
		{
			v_phone_4_pc = "NULL";
		}
		string v_phone_type_4_pc = SqlIntegerOrNull(ddl_phone_type_4_pc.SelectedValue);

		string v_phone_desc_4_pc = txt_phone_desc_4_pc.Text.Trim();
		if (v_phone_desc_4_pc != "")
		{
			v_phone_desc_4_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_4_pc) + "'";
		}
		else
		{
			v_phone_desc_4_pc = "NULL";
		}

		string v_phone_id_4_pc = txt_phone_id_4_pc.Text;

		int v_phone_IsSMS_4 = Convert.ToInt16(cb_phone_IsSMS_4.Checked);
		int v_phone_IsEmergency_4 = Convert.ToInt16(cb_phone_IsEmergency_4.Checked);
		int v_phone_IsStudentrelated_4 = Convert.ToInt16(cb_phone_IsStudentRelated_4.Checked);
		int v_phone_IsGeneralInfo_4 = Convert.ToInt16(cb_phone_IsGeneralInfo_4.Checked);


		string v_phone_5_pc = txt_phone_5_pc.Text.Trim();
		if (v_phone_5_pc != "")
		{
			v_phone_5_pc = "'" + Common_thread_safe.StringCleaner(v_phone_5_pc) + "'";
		}
		else
		{
			v_phone_5_pc = "NULL";
		}
		string v_phone_type_5_pc = SqlIntegerOrNull(ddl_phone_type_5_pc.SelectedValue);

		string v_phone_desc_5_pc = txt_phone_desc_5_pc.Text.Trim();
		if (v_phone_desc_5_pc != "")
		{
			v_phone_desc_5_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_5_pc) + "'";
		}
		else
		{
			v_phone_desc_5_pc = "NULL";
		}

		string v_phone_id_5_pc = txt_phone_id_5_pc.Text;

		int v_phone_IsSMS_5 = Convert.ToInt16(cb_phone_IsSMS_5.Checked);
		int v_phone_IsEmergency_5 = Convert.ToInt16(cb_phone_IsEmergency_5.Checked);
		int v_phone_IsStudentrelated_5 = Convert.ToInt16(cb_phone_IsStudentRelated_5.Checked);
		int v_phone_IsGeneralInfo_5 = Convert.ToInt16(cb_phone_IsGeneralInfo_5.Checked);


		string v_phone_6_pc = txt_phone_6_pc.Text.Trim();
		if (v_phone_6_pc != "")
		{
			v_phone_6_pc = "'" + Common_thread_safe.StringCleaner(v_phone_6_pc) + "'";
		}
		else
		{
			v_phone_6_pc = "NULL";
		}
		string v_phone_type_6_pc = SqlIntegerOrNull(ddl_phone_type_6_pc.SelectedValue);

		string v_phone_desc_6_pc = txt_phone_desc_6_pc.Text.Trim();
		if (v_phone_desc_6_pc != "")
		{
			v_phone_desc_6_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_6_pc) + "'";
		}
		else
		{
			v_phone_desc_6_pc = "NULL";
		}

		string v_phone_id_6_pc = txt_phone_id_6_pc.Text;

		int v_phone_IsSMS_6 = Convert.ToInt16(cb_phone_IsSMS_6.Checked);
		int v_phone_IsEmergency_6 = Convert.ToInt16(cb_phone_IsEmergency_6.Checked);
		int v_phone_IsStudentrelated_6 = Convert.ToInt16(cb_phone_IsStudentRelated_6.Checked);
		int v_phone_IsGeneralInfo_6 = Convert.ToInt16(cb_phone_IsGeneralInfo_6.Checked);


		string v_phone_7_pc = txt_phone_7_pc.Text.Trim();
		if (v_phone_7_pc != "")
		{
			v_phone_7_pc = "'" + Common_thread_safe.StringCleaner(v_phone_7_pc) + "'";
		}
		else
		{
			v_phone_7_pc = "NULL";
		}
		string v_phone_type_7_pc = SqlIntegerOrNull(ddl_phone_type_7_pc.SelectedValue);

		string v_phone_desc_7_pc = txt_phone_desc_7_pc.Text.Trim();
		if (v_phone_desc_7_pc != "")
		{
			v_phone_desc_7_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_7_pc) + "'";
		}
		else
		{
			v_phone_desc_7_pc = "NULL";
		}

		string v_phone_id_7_pc = txt_phone_id_7_pc.Text;

		int v_phone_IsSMS_7 = Convert.ToInt16(cb_phone_IsSMS_7.Checked);
		int v_phone_IsEmergency_7 = Convert.ToInt16(cb_phone_IsEmergency_7.Checked);
		int v_phone_IsStudentrelated_7 = Convert.ToInt16(cb_phone_IsStudentRelated_7.Checked);
		int v_phone_IsGeneralInfo_7 = Convert.ToInt16(cb_phone_IsGeneralInfo_7.Checked);


		string v_phone_8_pc = txt_phone_8_pc.Text.Trim();
		if (v_phone_8_pc != "")
		{
			v_phone_8_pc = "'" + Common_thread_safe.StringCleaner(v_phone_8_pc) + "'";
		}
		else
		{
			v_phone_8_pc = "NULL";
		}
		string v_phone_type_8_pc = SqlIntegerOrNull(ddl_phone_type_8_pc.SelectedValue);

		string v_phone_desc_8_pc = txt_phone_desc_8_pc.Text.Trim();
		if (v_phone_desc_8_pc != "")
		{
			v_phone_desc_8_pc = "'" + Common_thread_safe.StringCleaner(v_phone_desc_8_pc) + "'";
		}
		else
		{
			v_phone_desc_8_pc = "NULL";
		}

		string v_phone_id_8_pc = txt_phone_id_8_pc.Text;

		int v_phone_IsSMS_8 = Convert.ToInt16(cb_phone_IsSMS_8.Checked);
		int v_phone_IsEmergency_8 = Convert.ToInt16(cb_phone_IsEmergency_8.Checked);
		int v_phone_IsStudentrelated_8 = Convert.ToInt16(cb_phone_IsStudentRelated_8.Checked);
		int v_phone_IsGeneralInfo_8 = Convert.ToInt16(cb_phone_IsGeneralInfo_8.Checked);

		// Written to the Version column only by the INSERT; the UPDATE path leaves the stored
		// Version of an existing row as it was.
		int v_version_number_2_9_2023 = 1;


		// These three accumulators build the comma-terminated value lists for Phone1..8,
		// PhoneType1..8 and Description1..8 in the INSERT, in slot order. Each slot appends
		// exactly one item, so after eight slots each list holds eight items. For example, with
		// only phone 1 filled and type 2, the type list reads "2,NULL,NULL,NULL,0,0,0,0,".
		string update_multi_numbers_phone = "";
		string update_multi_numbers_phone_type = "";
		string update_multi_numbers_phone_desc = "";

		// Because && binds tighter than ||, this reads as (not "NULL") or (not empty and longer
		// than 7). A blank field holds "NULL", which fails both parts since it is 4 characters,
		// and a filled field holds a quoted literal, which passes the first part. So the branch
		// depends only on whether the field was blank. The same test is repeated for slots 2 to 8.
		if (v_phone_1_pc != "NULL" || v_phone_1_pc != "" && v_phone_1_pc.Length > 7)
		{
			update_multi_numbers_phone += v_phone_1_pc + ",";
			update_multi_numbers_phone_type += v_phone_type_1_pc + ",";
			update_multi_numbers_phone_desc += v_phone_desc_1_pc + ",";
		}
		else
		{
			// For a blank slot, NULL placeholders keep the list positions aligned, and the slot's
			// four flags are cleared. A box ticked beside an empty number is therefore stored as 0
			// by both the INSERT and the UPDATE.
			update_multi_numbers_phone += "NULL,";
			update_multi_numbers_phone_type += "NULL,";
			update_multi_numbers_phone_desc += "NULL,";
			v_phone_IsSMS_1 = 0;
			v_phone_IsEmergency_1 = 0;
			v_phone_IsStudentrelated_1 = 0;
			v_phone_IsGeneralInfo_1 = 0;
		}
		if (v_phone_2_pc != "NULL" || v_phone_2_pc != "" && v_phone_2_pc.Length > 7)
		{
			update_multi_numbers_phone += v_phone_2_pc + ",";
			update_multi_numbers_phone_type += v_phone_type_2_pc + ",";
			update_multi_numbers_phone_desc += v_phone_desc_2_pc + ",";
		}
		else
		{
			update_multi_numbers_phone += "NULL,";
			update_multi_numbers_phone_type += "NULL,";
			update_multi_numbers_phone_desc += "NULL,";
			v_phone_IsSMS_2 = 0;
			v_phone_IsEmergency_2 = 0;
			v_phone_IsStudentrelated_2 = 0;
			v_phone_IsGeneralInfo_2 = 0;
		}
		if (v_phone_3_pc != "NULL" || v_phone_3_pc != "" && v_phone_3_pc.Length > 7)
		{
			update_multi_numbers_phone += v_phone_3_pc + ",";
			update_multi_numbers_phone_type += v_phone_type_3_pc + ",";
			update_multi_numbers_phone_desc += v_phone_desc_3_pc + ",";
		}
		else
		{
			update_multi_numbers_phone += "NULL,";
			update_multi_numbers_phone_type += "NULL,";
			update_multi_numbers_phone_desc += "NULL,";
			v_phone_IsSMS_3 = 0;
			v_phone_IsEmergency_3 = 0;
			v_phone_IsStudentrelated_3 = 0;
			v_phone_IsGeneralInfo_3 = 0;
		}
		if (v_phone_4_pc != "NULL" || v_phone_4_pc != "" && v_phone_4_pc.Length > 7)
		{
			update_multi_numbers_phone += v_phone_4_pc + ",";
			update_multi_numbers_phone_type += v_phone_type_4_pc + ",";
			update_multi_numbers_phone_desc += v_phone_desc_4_pc + ",";
		}
		else
		{
			update_multi_numbers_phone += "NULL,";
			update_multi_numbers_phone_type += "NULL,";
			update_multi_numbers_phone_desc += "NULL,";
			v_phone_IsSMS_4 = 0;
			v_phone_IsEmergency_4 = 0;
			v_phone_IsStudentrelated_4 = 0;
			v_phone_IsGeneralInfo_4 = 0;
		}
		if (v_phone_5_pc != "NULL" || v_phone_5_pc != "" && v_phone_5_pc.Length > 7)
		{
				update_multi_numbers_phone += v_phone_5_pc + ",";
				update_multi_numbers_phone_type += v_phone_type_5_pc + ",";
				update_multi_numbers_phone_desc += v_phone_desc_5_pc + ",";
		}
		else
		{
				update_multi_numbers_phone += "NULL,";
				// For slots 5 to 8 the blank-slot type placeholder is 0 rather than NULL. This
				// only reaches the INSERT, because the UPDATE writes the per-slot type variables
				// directly.
				update_multi_numbers_phone_type += "0,";
				update_multi_numbers_phone_desc += "NULL,";
				v_phone_IsSMS_5 = 0;
				v_phone_IsEmergency_5 = 0;
				v_phone_IsStudentrelated_5 = 0;
			v_phone_IsGeneralInfo_5 = 0;
		}
		if (v_phone_6_pc != "NULL" || v_phone_6_pc != "" && v_phone_6_pc.Length > 7)
		{
				update_multi_numbers_phone += v_phone_6_pc + ",";
				update_multi_numbers_phone_type += v_phone_type_6_pc + ",";
				update_multi_numbers_phone_desc += v_phone_desc_6_pc + ",";
		}
		else
		{
				update_multi_numbers_phone += "NULL,";
				update_multi_numbers_phone_type += "0,";
				update_multi_numbers_phone_desc += "NULL,";
				v_phone_IsSMS_6 = 0;
				v_phone_IsEmergency_6 = 0;
				v_phone_IsStudentrelated_6 = 0;
			v_phone_IsGeneralInfo_6 = 0;
		}
		if (v_phone_7_pc != "NULL" || v_phone_7_pc != "" && v_phone_7_pc.Length > 7)
		{
				update_multi_numbers_phone += v_phone_7_pc + ",";
				update_multi_numbers_phone_type += v_phone_type_7_pc + ",";
				update_multi_numbers_phone_desc += v_phone_desc_7_pc + ",";
		}
		else
		{
				update_multi_numbers_phone += "NULL,";
				update_multi_numbers_phone_type += "0,";
				update_multi_numbers_phone_desc += "NULL,";
				v_phone_IsSMS_7 = 0;
				v_phone_IsEmergency_7 = 0;
				v_phone_IsStudentrelated_7 = 0;
			v_phone_IsGeneralInfo_7 = 0;
		}
		if (v_phone_8_pc != "NULL" || v_phone_8_pc != "" && v_phone_8_pc.Length > 7)
		{
				update_multi_numbers_phone += v_phone_8_pc + ",";
				update_multi_numbers_phone_type += v_phone_type_8_pc + ",";
				update_multi_numbers_phone_desc += v_phone_desc_8_pc + ",";
		}
		else
		{
				update_multi_numbers_phone += "NULL,";
				update_multi_numbers_phone_type += "0,";
				update_multi_numbers_phone_desc += "NULL,";
				v_phone_IsSMS_8 = 0;
				v_phone_IsEmergency_8 = 0;
				v_phone_IsStudentrelated_8 = 0;
			v_phone_IsGeneralInfo_8 = 0;
		}

		// The comment uses the same literal rule as the other text fields, with the branches in
		// reverse order: blank becomes NULL, anything else is cleaned and quoted.
		string v_comment = txt_comment.Text.Trim();
		if (v_comment == "")
		{
			v_comment = "NULL";
		}
		else
		{
			v_comment = "'" + Common_thread_safe.StringCleaner(v_comment) + "'";
		}

		// famRefNum is a parsed long, so only digits and an optional sign reach this statement.
		// ORDER BY DateTime DESC LIMIT 1 selects only the latest row for the family, so any older
		// rows for the same family are never touched by the update.
		string sql = "SELECT AutoSequenceID FROM " + tableName + " WHERE FamRefNum = " + famRefNum + " ORDER BY DateTime DESC LIMIT 1;";
		DataTable dt = TelmeLio.DataAccess.RunSqlQuerywithDataTable(sql);
		// An existing row for the family is overwritten in place; with no row found, a new row is
		// inserted instead.
		if (dt.Rows.Count > 0)
		{
			int autoSequenceID = Convert.ToInt32(dt.Rows[0]["AutoSequenceID"]);
			// The UPDATE stamps DateTime with NOW() and rewrites every contact column from the
			// current form, so a field cleared on the page clears the stored value to NULL. Phone
			// types here come straight from the dropdowns, so a blank number slot can still keep a
			// selected type id.
			sql =
			"UPDATE " + tableName + " SET DateTime = NOW()" +
			" , Title = " + v_title_pc +
			" , FirstName = " + v_first_name_pc +
			" , LastName = " + v_last_name_pc +
			" , Address = " + v_address_pc +
			" , Address2 = " + v_address2_pc +
			" , City = " + v_city_pc +
			" , State = " + v_state_pc +
			" , Zip = " + v_zip_pc +
			" , Email = " + v_email1_pc +
			" , Email2 = " + v_email2_pc +
			" , Email3 = " + v_email3_pc +
			" , Email4 = " + v_email4_pc +
			" , Email5 = " + v_email5_pc +
			" , Email6 = " + v_email6_pc +
			" , Email7 = " + v_email7_pc +
			" , Email8 = " + v_email8_pc +
			" , Phone1 = " + v_phone_1_pc +
			" , Phone2 = " + v_phone_2_pc +
			" , Phone3 = " + v_phone_3_pc +
			" , Phone4 = " + v_phone_4_pc +
			" , Phone5 = " + v_phone_5_pc +
			" , Phone6 = " + v_phone_6_pc +
			" , Phone7 = " + v_phone_7_pc +
			" , Phone8 = " + v_phone_8_pc +
			" , PhoneType1 = " + v_phone_type_1_pc +
			" , PhoneType2 = " + v_phone_type_2_pc +
			" , PhoneType3 = " + v_phone_type_3_pc +
			" , PhoneType4 = " + v_phone_type_4_pc +
			" , PhoneType5 = " + v_phone_type_5_pc +
			" , PhoneType6 = " + v_phone_type_6_pc +
			" , PhoneType7 = " + v_phone_type_7_pc +
			" , PhoneType8 = " + v_phone_type_8_pc +
			" , Description1 = " + v_phone_desc_1_pc +
			" , Description2 = " + v_phone_desc_2_pc +
			" , Description3 = " + v_phone_desc_3_pc +
			" , Description4 = " + v_phone_desc_4_pc +
			" , Description5 = " + v_phone_desc_5_pc +
			" , Description6 = " + v_phone_desc_6_pc +
			" , Description7 = " + v_phone_desc_7_pc +
			" , Description8 = " + v_phone_desc_8_pc +
			" , IsSMS1 = " + v_phone_IsSMS_1 +
			" , IsSMS2 = " + v_phone_IsSMS_2 +
			" , IsSMS3 = " + v_phone_IsSMS_3 +
			" , IsSMS4 = " + v_phone_IsSMS_4 +
			" , IsSMS5 = " + v_phone_IsSMS_5 +
			" , IsSMS6 = " + v_phone_IsSMS_6 +
			" , IsSMS7 = " + v_phone_IsSMS_7 +
			" , IsSMS8 = " + v_phone_IsSMS_8 +
			" , IsEmergency1 = " + v_phone_IsEmergency_1 +
			" , IsEmergency2 = " + v_phone_IsEmergency_2 +
			" , IsEmergency3 = " + v_phone_IsEmergency_3 +
			" , IsEmergency4 = " + v_phone_IsEmergency_4 +
			" , IsEmergency5 = " + v_phone_IsEmergency_5 +
			" , IsEmergency6 = " + v_phone_IsEmergency_6 +
			" , IsEmergency7 = " + v_phone_IsEmergency_7 +
			" , IsEmergency8 = " + v_phone_IsEmergency_8 +
			" , IsStudentRelated1 = " + v_phone_IsStudentrelated_1 +
			" , IsStudentRelated2 = " + v_phone_IsStudentrelated_2 +
			" , IsStudentRelated3 = " + v_phone_IsStudentrelated_3 +
			" , IsStudentRelated4 = " + v_phone_IsStudentrelated_4 +
			" , IsStudentRelated5 = " + v_phone_IsStudentrelated_5 +
			" , IsStudentRelated6 = " + v_phone_IsStudentrelated_6 +
			" , IsStudentRelated7 = " + v_phone_IsStudentrelated_7 +
			" , IsStudentRelated8 = " + v_phone_IsStudentrelated_8 +
			" , IsGeneralInfo1 = " + v_phone_IsGeneralInfo_1 +
			" , IsGeneralInfo2 = " + v_phone_IsGeneralInfo_2 +
			" , IsGeneralInfo3 = " + v_phone_IsGeneralInfo_3 +
			" , IsGeneralInfo4 = " + v_phone_IsGeneralInfo_4 +
			" , IsGeneralInfo5 = " + v_phone_IsGeneralInfo_5 +
			" , IsGeneralInfo6 = " + v_phone_IsGeneralInfo_6 +
			" , IsGeneralInfo7 = " + v_phone_IsGeneralInfo_7 +
			" , IsGeneralInfo8 = " + v_phone_IsGeneralInfo_8 +
			" , Comment = " + v_comment +
			" WHERE AutoSequenceID = " + autoSequenceID + ";";
		}
		else
		{
			// Column names and values must stay in the same order. Phones, types and descriptions
			// come from the three accumulated lists, each already ending in a comma, so only a
			// space separates them from the first IsSMS value. Adding a column means adding its
			// name and its value at the same position.
			sql =
			"INSERT INTO " + tableName +
			" (DateTime , FamRefNum , Version , Title , FirstName , LastName , Address , Address2 , City , State , Zip , Email, Email2, Email3, Email4, Email5, Email6, Email7, Email8 , Phone1, Phone2, Phone3, Phone4, Phone5, Phone6, Phone7, Phone8 , PhoneType1, PhoneType2, PhoneType3, PhoneType4, PhoneType5, PhoneType6, PhoneType7, PhoneType8 , Description1, Description2, Description3, Description4, Description5, Description6, Description7, Description8 , IsSMS1, IsSMS2, IsSMS3, IsSMS4, IsSMS5, IsSMS6, IsSMS7, IsSMS8 , IsEmergency1, IsEmergency2, IsEmergency3, IsEmergency4, IsEmergency5, IsEmergency6, IsEmergency7, IsEmergency8 , IsStudentRelated1, IsStudentRelated2, IsStudentRelated3, IsStudentRelated4, IsStudentRelated5, IsStudentRelated6, IsStudentRelated7, IsStudentRelated8 , IsGeneralInfo1, IsGeneralInfo2, IsGeneralInfo3, IsGeneralInfo4, IsGeneralInfo5, IsGeneralInfo6, IsGeneralInfo7, IsGeneralInfo8 , Comment) " +
			"VALUES (NOW(), " +
			famRefNum + ", " + v_version_number_2_9_2023 + ", " +
			v_title_pc + ", " +
			v_first_name_pc + ", " +
			v_last_name_pc +
			", " + v_address_pc + ", " + v_address2_pc + ", " + v_city_pc + ", " + v_state_pc + ", " + v_zip_pc +
			", " + v_email1_pc + ", " + v_email2_pc + ", " + v_email3_pc + ", " + v_email4_pc + ", " + v_email5_pc + ", " + v_email6_pc + ", " + v_email7_pc + ", " + v_email8_pc +
			", " + update_multi_numbers_phone + update_multi_numbers_phone_type + update_multi_numbers_phone_desc + " " + v_phone_IsSMS_1 + ", " + v_phone_IsSMS_2 + ", " + v_phone_IsSMS_3 + ", " + v_phone_IsSMS_4 + ", " + v_phone_IsSMS_5 + ", " + v_phone_IsSMS_6 + ", " + v_phone_IsSMS_7 + ", " + v_phone_IsSMS_8 + 
			", " + v_phone_IsEmergency_1 + ", " + v_phone_IsEmergency_2 + ", " + v_phone_IsEmergency_3 + ", " + v_phone_IsEmergency_4 + ", " + v_phone_IsEmergency_5 + ", " + v_phone_IsEmergency_6 + ", " + v_phone_IsEmergency_7 + ", " + v_phone_IsEmergency_8 +
			", " + v_phone_IsStudentrelated_1 + ", " + v_phone_IsStudentrelated_2 + ", " + v_phone_IsStudentrelated_3 + ", " + v_phone_IsStudentrelated_4 + ", " + v_phone_IsStudentrelated_5 + ", " + v_phone_IsStudentrelated_6 + ", " + v_phone_IsStudentrelated_7 + ", " + v_phone_IsStudentrelated_8 +
			", " + v_phone_IsGeneralInfo_1 + ", " + v_phone_IsGeneralInfo_2 + ", " + v_phone_IsGeneralInfo_3 + ", " + v_phone_IsGeneralInfo_4 + ", " + v_phone_IsGeneralInfo_5 + ", " + v_phone_IsGeneralInfo_6 + ", " + v_phone_IsGeneralInfo_7 + ", " + v_phone_IsGeneralInfo_8 +
			", " + v_comment + ");";
		}

		// Only one of the two statements is run, whichever branch built it. Nothing here catches
		// an exception from this call or checks its outcome.
		TelmeLio.DataAccess.RunNonQueryTransaction(sql);
	}

	/// <summary>
	/// Turns a dropdown value into an integer SQL literal, or the bare word NULL when it does not
	/// parse. Parsing uses the invariant culture with NumberStyles.Integer, which allows
	/// surrounding whitespace and a leading sign.
	/// </summary>
	private static string SqlIntegerOrNull(string value)
	{
		long number;
		if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
		{
			// Re-formatting the parsed number yields plain digits with an optional minus,
			// independent of server culture; for example " 007" becomes "7" and "+3" becomes "3".
			return number.ToString(CultureInfo.InvariantCulture);
		}
		// Null, empty, non-numeric text, decimals such as "2.5", and numbers outside the long
		// range all fall through to NULL.
		return "NULL";
	}

	/// <summary>
	/// This method saves the current page and then moves back to the previously visited page, taken from the
	/// stack of previous progress keys, so the user can always move back and forth to change things.
	/// </summary>
	protected void btn_back_Click(object sender, EventArgs e)
	{
		// The page only moves back when the save reports success; otherwise the user stays on the
		// current step and nothing else changes.
		if (SaveDataFromCurrentPage() == true)
		{
			int v_cur_progress = pCurProgress;
			// Pop removes the entry, so pressing back repeatedly walks further back through
			// history. With an empty history the current progress stays as it is.
			if (pPrevProgress.Count > 0)
			{
				pCurProgress = pPrevProgress.Pop();
			}
			// The redraw runs whether or not a previous step was popped, so the screen always
			// matches pCurProgress after a successful save.
			SetScreenToCurProgress();
		}
	}
}
