/*
 * Narrows a DataTable of student account rows down to the accounts that should get a low-balance
 * notice, fills in advisor names, and draws the disclaimer block on a PDF page. Each filter takes
 * the table, marks unwanted rows deleted, commits with AcceptChanges and returns the same table,
 * so the filters can be chained one after another. The two balance filters work in two passes:
 * first they write a per-student CalculatedBalance threshold, then they compare balances against
 * it. Students without a family are judged alone, while a family is kept or removed as a whole.
 * Transaction history and price data come from year-specific MySQL tables read over the supplied
 * connection.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;

public partial class low_balance_notices_print {

private static float kFedDisclaimerBottom = 16f;
private static float kFedDisclaimerWithAddressBottom = 239f;

/////////////////// BEGIN Centralized Low Balance Filtering Logic ///////////////////
/// <summary>
/// Removes students and families that do not belong to the selected building
/// </summary>
protected static DataTable RemoveStudentsPerBuilding( DataTable dt_temp , string selected_building )
{
  // Rows.Count stays fixed while rows are only marked deleted, so the loop walks every original
  // position, including family members deleted on an earlier pass.
  for ( int i = 0; i < dt_temp.Rows.Count; i++ )
  {
    // Check for Deleted status to prevent DeletedRowInaccessibleException
    if ( dt_temp.Rows[i].RowState != DataRowState.Deleted )
    {
      int building_number = 0 ;
      int student_building_number = Convert.ToInt32(dt_temp.Rows[i]["DbBuildingNumber"]);
      long family_num = Convert.ToInt64( dt_temp.Rows[i]["FamRefNum"] ) ;
      int family_count = 1 ;
      
      // A positive FamRefNum groups students, and a family's building is taken from its member
      // with the lowest Grade, so all members share one decision.
      if ( family_num > 0 )
      {
        string conditions = "FamRefNum = " + family_num.ToString() ;
        DataRow[] family_dr_ary = dt_temp.Select( conditions , "Grade ASC" ) ;
        family_count = family_dr_ary.Length ;
        building_number = Convert.ToInt32( family_dr_ary[0]["DbBuildingNumber"] ) ;
      }
      else
      {
        building_number = student_building_number ;
      }    
      
      // selected_building must parse as an integer, or Convert.ToInt32 throws for every row.
      if ( building_number != Convert.ToInt32( selected_building ) )
      {
        if ( family_num > 0 )
        {
          // Deleting rows i through i + family_count - 1 relies on the family's rows sitting
          // together in the table, starting at the row where the family is first met.
          for ( int j = i; j < i + family_count; j++ )
          {
            dt_temp.Rows[j].Delete();
          }
        }
        else
        {
          dt_temp.Rows[i].Delete();
        }
      }
    }
    
  }
  
  // Committing here drops the deleted rows, so later filters see only the surviving rows.
  dt_temp.AcceptChanges();
  
  return dt_temp ;
  
} // End RemoveStudentsPerBuilding

/// <summary>
/// Removes students that are not members, except employees
/// </summary>
protected static DataTable RemoveInactiveStudents( DataTable dt_temp )
{
  // This loop has no deleted-row check, so it expects a table with no pending deletions, such as
  // the committed result of another filter.
  for ( int i = 0 ; i < dt_temp.Rows.Count; i++ )
  {
    bool is_member = Convert.ToBoolean ( dt_temp.Rows[i]["IsMember"] );
    
    int grade_level = Convert.ToInt32 ( dt_temp.Rows[i]["Grade"] );
    
    // A row is kept if it is a member or has grade value 98, whatever its membership flag says.
    if ( ! is_member && grade_level != 98 )
    {
      dt_temp.Rows[i].Delete();
    }

  }
  
  dt_temp.AcceptChanges();
  
  return dt_temp ;
  
} // End RemoveInactiveStudents

/// <summary>
/// Removes Accounts With Minimum Balances
/// </summary>
protected static DataTable RemoveAccountsMinimumBalances( DataTable dt_temp, double minimum_balance , double minimum_reduced_balance , int school_year_as_of_fall , string yearXXYY , MySqlConnection myConnection )
{
  // The pricing-group and meal-definition table names are built here but no query in this method
  // uses them.
  string studentLunchTransactions_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "StudentLunchTransactions" , yearXXYY ) ;
  string pricingGroups_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "MealPrices_PricingGroups" , yearXXYY ) ;
  string mealDefinition_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "MealPrices_MealDefs" , yearXXYY ) ;
  // finalMinimumBalance becomes the lowest of 0, minimum_balance and minimum_reduced_balance: for
  // -5.00 and -2.00 it is -5.00, and if both inputs are positive it stays 0.
  double finalMinimumBalance = 0.00 ;
  
  // Need to use the lowest amount for criteria
  if ( minimum_balance < finalMinimumBalance )
  {
    finalMinimumBalance = minimum_balance ;
  }
  
  if ( minimum_reduced_balance < finalMinimumBalance )
  {
    finalMinimumBalance  = minimum_reduced_balance ;
  }
  
  // will be used for criteria for families
  double familyMinimumBalance = finalMinimumBalance ;
  
  // Reads every non-deleted transaction for the year, except the listed transaction types, and
  // uses it only to test whether a student has any remaining transaction.
  string query = "SELECT AutoSequenceId , StuRefNum , TransactionDate , Amount FROM " + studentLunchTransactions_yearXXYY +
              " WHERE IsBeenDeleted = 0 " +
              "AND TransactionType NOT IN " +
                "(0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20,15,16)" + ";" ;
  
  DataTable dt_student_transactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable( query, myConnection ) ;
  
  // Calculate all accounts with minimum balances
  for ( int i = 0; i < dt_temp.Rows.Count; i++ ) 
  {
    long family_num = Convert.ToInt64( dt_temp.Rows[i]["FamRefNum"] ) ;
    long student_family_num = family_num ;
    long student_number = Convert.ToInt64( dt_temp.Rows[i]["StuRefNum"] ) ;
    string student_status = dt_temp.Rows[i]["LunchStatus"].ToString() ;
    double student_balance = Convert.ToDouble( dt_temp.Rows[i]["StudentBalance"] ) ;
    double family_balance = Convert.ToDouble( dt_temp.Rows[i]["ContactBalance"] );
    double daily_maximum = 0 ;
    
    bool has_transactions = false ;
    string conditions = "StuRefNum = " + student_number.ToString() ;
    DataRow[] temp_dr_ary = dt_student_transactions.Select( conditions ) ;

    if ( temp_dr_ary.Length > 0 )
    {
      has_transactions = true ;
    }
    
    // A student with no counted transactions gets the lowest threshold, while the others get one
    // picked by lunch status.
    if ( ! has_transactions )
    {
      daily_maximum = finalMinimumBalance ;
    }
    else
    {
      // Statuses P, A and any unlisted value use minimum_balance, R uses minimum_reduced_balance,
      // and F uses the lowest threshold.
      switch ( student_status )
      {
        case "P" :
          daily_maximum = minimum_balance ;
          break;
        
        case "R" :
          daily_maximum = minimum_reduced_balance ;
          break ;
        
        case "F" :
          daily_maximum = finalMinimumBalance ;
          break ;
        
        case "A" :
          daily_maximum = minimum_balance ;
          break ;
        
        default :
          daily_maximum = minimum_balance ;
          break ;
      }
    }
    
    // The threshold is written on every row, so the family pass below can read it from each
    // member's row.
    dt_temp.Rows[i]["CalculatedBalance"] = daily_maximum  ;
  }
  
  // Removal of Students and Families from table with calculated values
  for ( int i = 0; i < dt_temp.Rows.Count; i++ )
  {
    // Check for Deleted status to prevent DeletedRowInaccessibleException
    if ( dt_temp.Rows[i].RowState != DataRowState.Deleted )
    {
      // family first
      long family_num = Convert.ToInt64( dt_temp.Rows[i]["FamRefNum"] ) ;
      double difference = 0.00 ;
      
      if ( family_num == 0 )
      {
        // student-specific comparison
        string student_number_string = dt_temp.Rows[i]["StuRefNum"].ToString() ;
        double actual_balance = Convert.ToDouble ( dt_temp.Rows[i]["StudentBalance"] ) ;
        double deserved_balance = Convert.ToDouble ( dt_temp.Rows[i]["CalculatedBalance"] );
        
        // Rounding to cents keeps floating-point noise from deciding the result: a balance of 3.00
        // against a threshold of -5.00 gives 8.00 and the student is removed, while -6.25 against
        // -5.00 gives -1.25 and the student is kept.
        difference = Math.Round( actual_balance - deserved_balance , 2 , MidpointRounding.AwayFromZero );
        
        if ( difference >= 0 )
        {
          // balance is sufficient, remove this student
          dt_temp.Rows[i].Delete();
        }
      }
      else
      {
        // The family balance is read from this row only, so every member's row is expected to
        // carry the same ContactBalance.
        double actual_family_balance = Convert.ToDouble( dt_temp.Rows[i]["ContactBalance"] );
        
        // family filtering
        DataRow[] family_dr_ary ;
        string conditions = "FamRefNum = " + family_num.ToString() ;
        // Select without a row-state argument returns only current rows, so members already marked
        // deleted are not counted again.
        family_dr_ary = dt_temp.Select( conditions ) ;
        int family_count = family_dr_ary.Length ;
        
        // family-specific comparison
        double family_difference = 0.00 ;
        double actual_balance = 0.00 ;
        double deserved_balance = 0.00 ;
        
        // For fall years before 2016, only members whose own balance falls below their threshold
        // count, and their shortfalls are added to the family balance.
        if (school_year_as_of_fall < 2016 )
        {
          foreach ( DataRow temp_dr in family_dr_ary )
          {
            actual_balance = Convert.ToDouble( temp_dr["StudentBalance"] ) ;
            deserved_balance = Convert.ToDouble( temp_dr["CalculatedBalance"] ) ;
            
            double current_difference = actual_balance - deserved_balance ;
      
            // Checks for low balances
            if ( current_difference < 0 )
            {
              family_difference = family_difference + current_difference ;
            }
          }    
          
          // For example, shortfalls of -2.00 and 0 with a family balance of 1.50 give -0.50, which
          // is at or above a familyMinimumBalance of -5.00, so the family is removed.
          if ( Math.Round( family_difference + actual_family_balance , 2 , MidpointRounding.AwayFromZero ) >= familyMinimumBalance )
          {
            for ( int j = i; j < i + family_count; j++ )
            {
              dt_temp.Rows[j].Delete();
            }
          }
        }
        else // Regular pre-paid accounts
        {
          // From 2016 on, the member balances are ignored, and the negated thresholds of all
          // members are added to the family balance.
          foreach (DataRow temp_dr in family_dr_ary)
          {    
            deserved_balance = Convert.ToDouble( temp_dr["CalculatedBalance"] ) * -1;
            family_difference = family_difference + deserved_balance ;
          }
          
          // For example, thresholds of -5.00 and -3.00 add 8.00, and a family balance of -10.00
          // gives -2.00, which is below 0, so the family stays on the list.
          if ( Math.Round( family_difference + actual_family_balance , 2 , MidpointRounding.AwayFromZero ) >= 0 )
          {
            // delete family from list
            for ( int j = i; j < i + family_count; j++ )
            {
              dt_temp.Rows[j].Delete();
            }
          }
        }
      }
    }
  }
  
  dt_temp.AcceptChanges();
  
  return dt_temp;
  
} // End RemoveAccountsMinimumBalances


/// <summary>
/// Removes accounts whose balance covers the entered number of days of spending
/// </summary>
protected static DataTable RemoveAccountsDays( DataTable dt_temp, int entered_days , int school_year_as_of_fall , string yearXXYY , MySqlConnection myConnection )
{
  // Only the Students, transactions, pricing-group and meal-definition table names are needed
  // here, for the adult price-group and meal-cost lookups further down.
  string students_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "Students" , yearXXYY ) ;
  string studentLunchTransactions_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "StudentLunchTransactions" , yearXXYY ) ;
  string pricingGroups_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "MealPrices_PricingGroups" , yearXXYY ) ;
  string mealDefinition_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "MealPrices_MealDefs", yearXXYY ) ;
  // today_date is the reference point for the days that have passed since a student's first
  // counted transaction.
  DateTime today_date = Convert.ToDateTime( DateTime.Now.Date.Month + "/" + DateTime.Now.Date.Day + "/" + DateTime.Now.Date.Year ) ; ;
  
  // Loads the year's spending transactions once, leaving out the listed types and any Amount at or
  // below -2000, so each student can be filtered in memory.
  DataTable dt_all_transactions = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable( "SELECT AutoSequenceId , StuRefNum , TransactionDate , Amount FROM " + studentLunchTransactions_yearXXYY + 
                                                                                                         " WHERE IsBeenDeleted = 0 AND Amount > -2000 " +
                                                                                                         "AND TransactionType NOT IN (0,21,22,23,1,2,3,4,5,6,7,8,9,10,11,12,13,14,20,15,16);", myConnection) ;
                                                                                                        

  // Transactions of type 2 are read separately, because they mark lunch status changes that limit
  // which spending is counted.
  DataTable dt_all_student_status_changes = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable( "SELECT AutoSequenceId , StuRefNum , TransactionDate , TransactionType FROM " + studentLunchTransactions_yearXXYY + 
                                                                                                                 " WHERE IsBeenDeleted = 0 AND TransactionType=2;",
                                                                                                                myConnection );

  for ( int i = 0; i < dt_temp.Rows.Count; i++ )
  {

    long student_number = Convert.ToInt64( dt_temp.Rows[i]["StuRefNum"] ) ;
    string student_status = dt_temp.Rows[i]["LunchStatus"].ToString() ;
    int student_grade = Convert.ToInt32( dt_temp.Rows[i]["Grade"] );
    int student_grade_group = Convert.ToInt32( dt_temp.Rows[i]["KindergartenGroupGradeValue"] ) ;

    // Clone copies only the schema, giving an empty per-student table for ImportRow to fill with
    // that student's rows in date order.
    DataTable dt_one_student_transactions = dt_all_transactions.Clone();
    DataTable dt_one_student_status_changes = dt_all_student_status_changes.Clone();

    string conditions = "StuRefNum = " + student_number.ToString() ;
    string sort_order_for_rows = "TransactionDate ASC" ;
    DataRow[] temp_dr_ary = dt_all_transactions.Select( conditions, sort_order_for_rows ) ;
    DataRow[] temp_status_change_dr_ary = dt_all_student_status_changes.Select( conditions, sort_order_for_rows ) ;

    foreach ( DataRow temp_dr in temp_dr_ary )
    {
      dt_one_student_transactions.ImportRow( temp_dr );
    }

    foreach ( DataRow temp_dr in temp_status_change_dr_ary )
    {
      dt_one_student_status_changes.ImportRow( temp_dr );
    }

    int counted_transactions = 0 ;

    double transactions_total = 0.00 ;
    double actual_daily_avg = 0.00 ;
    double calculated_daily_avg = 0.00 ;
    double cost_of_one_meal = 0.00 ;
    
    DateTime last_transaction_date = today_date ;
    
    // Removes Transactions with "Prior Lunch Status" Applied
    RemoveTransactionsWithPriorLunchStatus( ref dt_one_student_transactions, dt_one_student_status_changes );

    if ( dt_one_student_transactions.Rows.Count > 0 )
    {
      // Rows were imported in ascending date order, so row 0 holds the earliest transaction that
      // remains.
      last_transaction_date = Convert.ToDateTime( dt_one_student_transactions.Rows[0]["TransactionDate"] );
      // Amounts are stored in hundredths and are divided by 100 to get currency, and the sign is
      // flipped so the spending total comes out positive.
      transactions_total = Math.Round( Convert.ToDouble ( dt_one_student_transactions.Compute( "SUM(Amount)" , "" ) ) / 100 , 2 , MidpointRounding.AwayFromZero );
      transactions_total = transactions_total * -1 ;
      counted_transactions = Convert.ToInt32( dt_one_student_transactions.Compute( "COUNT(AutoSequenceId)" , "" ) );
    }

    TimeSpan result = today_date - last_transaction_date ;
    // The span is rounded to whole days and forced to be at least 1 below: 45.00 spent over 30
    // days gives a daily average of 1.50.
    int days_elapsed = Math.Abs ( Convert.ToInt32( result.TotalDays ) ) ;
    
    // Check for days of 0 for divide by 0 error
    if ( days_elapsed == 0 )
    {
      days_elapsed = 1 ;
    }

    actual_daily_avg = Math.Round( Convert.ToDouble( transactions_total ) / Convert.ToDouble( days_elapsed ), 2 , MidpointRounding.AwayFromZero ) ;

    // Checks for number of transactions
    if ( counted_transactions >= 10 )
    {
      calculated_daily_avg = actual_daily_avg * entered_days ;
    }
    else
    {
      int sfsf_meal_id = 0 ;
      string lunch_status_query = "" ;
      
      // With fewer transactions, the projection is only used if it covers at least one meal, so a
      // price group and meal id are chosen by lunch status.
      switch ( student_status )
      {
        case "P" :
          sfsf_meal_id = 0;
          lunch_status_query = "SELECT PricingGroupID FROM " + pricingGroups_yearXXYY + " WHERE FromGrade <= " + student_grade_group.ToString() + " AND ToGrade >= " + student_grade_group.ToString() + ";" ;
          break;
        
        case "R" :
          sfsf_meal_id = 1;
          lunch_status_query = "SELECT PricingGroupID FROM " + pricingGroups_yearXXYY + " WHERE FromGrade <= " + student_grade_group.ToString() + " AND ToGrade >= " + student_grade_group.ToString() + ";" ;
          break ;
        
        case "F" :
          sfsf_meal_id = 2;
          lunch_status_query = "SELECT PricingGroupID FROM " + pricingGroups_yearXXYY + " WHERE FromGrade <= " + student_grade_group.ToString() + " AND ToGrade >= " + student_grade_group.ToString() + ";" ;
          break ;
        
        case "A" :
          sfsf_meal_id = 4;
          lunch_status_query = "SELECT AdultPriceGroupID AS PricingGroupID FROM " + students_yearXXYY + " WHERE StuRefNum = " + student_number.ToString() + ";" ;
          break ;

        default :
          // An unlisted status with grade 98 gets the adult meal id and the student's own adult
          // price group, and any other grade gets the status-P lookup.
          if (student_grade == 98)
          {
            sfsf_meal_id = 4;
            lunch_status_query = "SELECT AdultPriceGroupID AS PricingGroupID FROM " + students_yearXXYY + " WHERE StuRefNum = " + student_number.ToString() + ";" ;
          }
          else
          {
            sfsf_meal_id = 0;
            lunch_status_query = "SELECT PricingGroupID FROM " + pricingGroups_yearXXYY + " WHERE FromGrade <= " + student_grade_group.ToString() + " AND ToGrade >= " + student_grade_group.ToString() + ";" ;
          }
          break;
      }

      DataTable dt_pricing_groups = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable(lunch_status_query, myConnection );

      int account_pricing_group = 0 ;

      if ( dt_pricing_groups.Rows.Count > 0 )
      {
        account_pricing_group = Convert.ToInt32( dt_pricing_groups.Rows[0]["PricingGroupID"] );
        
        // The meal cost comes from the row for MealTimeId 1, and indexing Rows[0] expects a
        // matching meal-definition row for this price group.
        cost_of_one_meal = Math.Round( Convert.ToDouble ( SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable( "SELECT StuCost FROM " + mealDefinition_yearXXYY + " WHERE MealTimeId = 1 AND MealId = " + sfsf_meal_id.ToString() + " AND PriceGroupID = " + account_pricing_group.ToString() + ";", myConnection ).Rows[0]["StuCost"] ) / 100 , 2 , MidpointRounding.AwayFromZero ) ;
        
        // Checks for Maximum Day Limit
        if ( ( entered_days * actual_daily_avg ) >= cost_of_one_meal )
        {
          calculated_daily_avg = ( actual_daily_avg * entered_days ) ;
        }
        else
        {
          calculated_daily_avg = 0.00 ;
        }

      }
      else
      {
        // If no price group is found, the threshold is 0, so any balance of zero or more removes
        // the student.
        calculated_daily_avg = 0.00 ;
      }

    }

    dt_temp.Rows[i]["CalculatedBalance"] = calculated_daily_avg  ;
  }

  // Calculate all sales of privilege with days
  for ( int i = 0; i < dt_temp.Rows.Count; i++ )
  {
    // Check for Deleted status to prevent DeletedRowInaccessibleException
    if ( dt_temp.Rows[i].RowState != DataRowState.Deleted )
    {      
      // Family First
      long family_num = Convert.ToInt64( dt_temp.Rows[i]["FamRefNum"] );
      
      // This pass mirrors the minimum-balance comparison, but without rounding to cents, and here
      // CalculatedBalance is the expected spending, not a floor.
      if ( family_num == 0 )
      {
        // student specific comparison
        string student_number_string = dt_temp.Rows[i]["StuRefNum"].ToString() ;
        double actual_balance = Convert.ToDouble( dt_temp.Rows[i]["StudentBalance"] ) ;
        double deserved_balance = Convert.ToDouble( dt_temp.Rows[i]["CalculatedBalance"] ) ;
        
        // The student is removed when the balance covers the projected spending, for example 10.00
        // against 7.50.
        double difference = actual_balance - deserved_balance ;
        
        if ( difference >= 0 )
        {
          // balance is sufficient, remove this student
          dt_temp.Rows[i].Delete();
        }
      }
      else
      {
        double actual_family_balance = Convert.ToDouble( dt_temp.Rows[i]["ContactBalance"] );
        
        // family filtering
        DataRow[] family_dr_ary ;
        string conditions = "FamRefNum = " + family_num.ToString() ;
        family_dr_ary = dt_temp.Select( conditions ) ;
        int family_count = family_dr_ary.Length ;
        
        // family-specific Comparison
        double actual_balance = 0.00 ;
        double deserved_balance = 0.00 ;
        double family_difference = 0.00 ;
        
        // For fall years before 2016, only member shortfalls are added to the family balance, and
        // the total must reach 0 rather than a minimum.
        if ( school_year_as_of_fall < 2016 )
        {
          double current_difference ;
          
          foreach ( DataRow temp_dr in family_dr_ary )
          {
            actual_balance = Convert.ToDouble( temp_dr["StudentBalance"] );
            deserved_balance = Convert.ToDouble ( temp_dr["CalculatedBalance"] );
            current_difference = actual_balance - deserved_balance ;
            
            // Checks for low balances
            if ( current_difference < 0 )
            {
              family_difference = family_difference + current_difference ;
            }
          }
          
          if ( family_difference + actual_family_balance >= 0 )
          {
            for ( int j = i; j < i + family_count; j++ )
            {
              dt_temp.Rows[j].Delete();
            }
          }
        }
        else // Regular pre-paid accounts
        {
          // From 2016 on, the family balance must cover the projected spending of every member:
          // projections of 7.50 and 3.00 need a family balance of at least 10.50.
          foreach ( DataRow temp_dr in family_dr_ary )
          {
            deserved_balance = Convert.ToDouble( temp_dr["CalculatedBalance"] ) * -1;

            family_difference = family_difference + deserved_balance ;
          }
          
          if ( family_difference + actual_family_balance >= 0 )
          {
            // delete family from list
            for ( int j = i; j < i + family_count; j++ )
            {
              dt_temp.Rows[j].Delete();
            }
          }
        }
      }
    }
    
  }
  
  dt_temp.AcceptChanges();
  
  return dt_temp;
  
} // End RemoveAccountsDays
/////////////////// END Centralized Low Balance Filtering Logic ///////////////////

/// <summary>
/// Gets Student Advisors
/// </summary>
protected static DataTable GetStudentAdvisors( DataTable dt_temp , string yearXXYY , MySqlConnection myConnection )
{
  // Teachers are joined to their buildings, because a homeroom number is matched together with a
  // building number.
  string teachers_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "SysInfo_Teachers" , yearXXYY ) ;
  string teacherssBuildings_yearXXYY = SqlTableDefinitions_Thread_Safe.GetAYearTablename( "SysInfo_Teachers_Buildings" , yearXXYY ) ;
  
  DataTable dt_teachers = SolviVex.DataAccess_thread_safe.RunSqlQuerywithDataTable( "SELECT tb.BuildingNumber , t.TeacherNumber , t.Teacher FROM " + teachers_yearXXYY + " t JOIN " + teacherssBuildings_yearXXYY + " tb ON t.TeacherNumber = tb.TeacherNumber;" , myConnection );
  
  // With no teacher rows, the table comes back unchanged.
  if ( dt_teachers.Rows.Count > 0 )
  {
    for ( int i = 0; i < dt_temp.Rows.Count; i++ )
    {
      int building_number = Convert.ToInt32( dt_temp.Rows[i]["DbBuildingNumber"] );
      int teacher_number = Convert.ToInt32( dt_temp.Rows[i]["Homeroom"] );

      DataRow[] dr_teachers;
      // Both numbers must match, and the first matching teacher's name is used; rows with no match
      // keep whatever AdvisorName they already had.
      string conditions = "BuildingNumber = " + building_number.ToString() + " AND TeacherNumber = " + teacher_number.ToString() ;
      dr_teachers = dt_teachers.Select( conditions ) ;

      if ( dr_teachers.Length > 0 )
      {
        dt_temp.Rows[i]["AdvisorName"] = dr_teachers[0]["Teacher"].ToString() ;
      }
    }
  }
  
  return dt_temp;
  
} // End GetStudentAdvisors

/// <summary>
/// Removes transactions dated on or before the most recent lunch status change
/// </summary>
protected static void RemoveTransactionsWithPriorLunchStatus( ref DataTable dt_one_student_transactions, DataTable dt_one_student_status_changes )
{
  bool has_more_rows = false;
  DateTime datestamp = new DateTime( 0 );

  // The search runs from the last row backwards and stops at the first type-2 row, so datestamp
  // ends up as the latest such change when rows are in ascending date order.
  for ( int i = dt_one_student_status_changes.Rows.Count - 1; i >= 0; i-- )
  {
    short switch_on_me = Convert.ToInt16( dt_one_student_status_changes.Rows[i]["TransactionType"] );
    datestamp = Convert.ToDateTime( dt_one_student_status_changes.Rows[i]["TransactionDate"] );
    
    if ( switch_on_me == 2 )
    {
      has_more_rows = true;
      break;
    }
  }

  // Without any status change, every transaction is kept.
  if ( has_more_rows )
  {
    for ( int i = 0; i < dt_one_student_transactions.Rows.Count; i++ )
    {
      DateTime my_temp_date = Convert.ToDateTime( dt_one_student_transactions.Rows[i]["TransactionDate"] );

      // Need to filter those that are on the same day and those before...
      if ( my_temp_date.Date.CompareTo( datestamp.Date ) <= 0 )
      {
        dt_one_student_transactions.Rows[i].Delete();
      }
    }
    // Committing removes the deleted rows, so the caller's Rows.Count and Rows[0] see only the
    // transactions that remain.
    dt_one_student_transactions.AcceptChanges();
  }

}  // End RemoveTransactionsWithPriorLunchStatus



/// <summary>
/// Draws a disclaimer section at the bottom of PDF page
/// </summary>
protected static void DrawDisclaimerSection( PdfContentByte canvas , Rectangle pageSize , float in_bottom , MySqlConnection myConnection , string yearXXYY )
{
  float bottom = in_bottom;
  
  // The statement is drawn up from the given bottom, and its returned height tells where its top
  // edge lies.
  float statementHeight = SelroTro.Lunch.FederalNonDiscriminationStatement_PDF( canvas , pageSize , bottom , myConnection , yearXXYY , false ) ;
  
  // draw horizontal line
  canvas.SaveState();
  canvas.SetLineWidth( 0.5f );
  // The rule sits 2 units above the top of the statement and spans the page width minus 30 units
  // on each side.
  canvas.MoveTo( pageSize.GetLeft( 30 ) , bottom + statementHeight + 2 );
  canvas.LineTo( pageSize.GetRight( 30 ) , bottom + statementHeight + 2 );
  canvas.Stroke();
  canvas.RestoreState();
  
} // End DrawDisclaimerSection
}
