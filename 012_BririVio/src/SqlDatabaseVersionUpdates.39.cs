public partial class SqlDatabaseVersionUpdates
{
	/// <summary>
	/// Rebuilds the generalstore_event table from scratch in two chained steps. Each ExecuteChange
	/// call gets the table name, 1, and a prefix and suffix that sit around that name, and its
	/// returned flag gates the next step. The method returns true only when both the drop and the
	/// create report success. A false from the drop skips the create and is returned as it is.
	/// </summary>
	private static bool DoUpdate_260623_17()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		// success starts true, so this first guard always passes. The guard only decides anything
		// for the steps that follow, where it stops the chain after the first failure.
		if (success)
		{
			// IF EXISTS lets the drop succeed on a database where the table was never created.
			// Where the table does exist, the drop discards every stored row, so running this
			// update against live data leaves the table empty.
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_event", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			// A plain CREATE TABLE without IF NOT EXISTS raises an error if the table is still
			// present. That is why the drop has to run first and has to have succeeded.
			sqlCommandPrefix = "CREATE TABLE ";
			// Under MySQL's leftmost-prefix rule, the composite key serves lookups by CategoryID,
			// by CategoryID plus IsDisplayed, and by those two plus a StartDate range or ordering,
			// but not a filter on StartDate alone. CreationDate and UpdateDate are NOT NULL with
			// no default, so under strict SQL mode every insert must supply them.
			suffix = " (`EventID` int NOT NULL AUTO_INCREMENT, `CategoryID` int NOT NULL DEFAULT '0', `CategorySubID` int NOT NULL DEFAULT '0', `TypeID` int NOT NULL DEFAULT '0', `EventName` text NOT NULL, `EventDescription` text, `EventImage` longblob, `Capacity` int DEFAULT NULL, `LocationID` int NOT NULL DEFAULT '0', `RoomNumber` varchar(17) DEFAULT NULL, `StartDate` datetime DEFAULT NULL, `EndDate` datetime DEFAULT NULL, `CreationDate` datetime NOT NULL, `StartDateOld` datetime DEFAULT NULL, `EndDateOld` datetime DEFAULT NULL, `RescheduleReason` text, `CancelReason` text, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`EventID`), KEY `idx_gse_category_display_start` (`CategoryID`,`IsDisplayed`,`StartDate`,`EventID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_event", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_event_locations with the same drop-then-create chain, and
	/// returns false as soon as either step reports failure.
	/// </summary>
	private static bool DoUpdate_260623_18()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_event_locations", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// These column definitions match generalstore_fundraiser_locations exactly, but the
			// two are separate tables, so a change made to one has to be repeated in the other to
			// keep them alike. State holds at most two characters and Zip at most ten.
			suffix = " (`LocationID` int NOT NULL AUTO_INCREMENT, `Title` varchar(50) NOT NULL, `Address1` varchar(50) DEFAULT NULL, `Address2` varchar(50) DEFAULT NULL, `City` varchar(31) DEFAULT NULL, `State` varchar(2) DEFAULT NULL, `Zip` varchar(10) DEFAULT NULL, `SortOrder` smallint NOT NULL DEFAULT '0', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`LocationID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_event_locations", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Replaces generalstore_event_ticket_tiers with an empty table through the same
	/// drop-then-create chain. The create is only attempted after a successful drop.
	/// </summary>
	private static bool DoUpdate_260623_19()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_event_ticket_tiers", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// Price is decimal(19,2), so amounts keep two fractional digits: 12.345 is stored
			// rounded to 12.35, and NULL is allowed. idx_gsett_event_tier lets all tiers of one
			// EventID be read from the index in TierID order.
			suffix = " (`TierID` int NOT NULL AUTO_INCREMENT, `EventID` int NOT NULL DEFAULT '0', `Name` varchar(45) NOT NULL, `Price` decimal(19,2) DEFAULT NULL, `SortOrder` smallint DEFAULT '0', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`TierID`), KEY `idx_gsett_event_tier` (`EventID`,`TierID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_event_ticket_tiers", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_event_types empty, dropping any existing copy first, and reports
	/// whether both statements succeeded.
	/// </summary>
	private static bool DoUpdate_260623_20()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_event_types", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// TypeName defaults to an empty string rather than NULL. New rows are displayed
			// (IsDisplayed 1) unless the insert sets otherwise.
			suffix = " (`TypeID` int NOT NULL AUTO_INCREMENT, `TypeName` varchar(50) NOT NULL DEFAULT '', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`TypeID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_event_types", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_events_display. The result is false if either ExecuteChange
	/// call returns false.
	/// </summary>
	private static bool DoUpdate_260623_21()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_events_display", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// EventsDisplayCategoryURL is NOT NULL with no default, so inserts must name it. The
			// image column is a nullable longblob that holds raw bytes.
			suffix = " (`EventsDisplayCategoryID` int NOT NULL AUTO_INCREMENT, `EventsDisplayCategoryName` varchar(128) NOT NULL, `EventsDisplayCategoryImage` longblob, `EventsDisplayCategoryURL` varchar(100) NOT NULL, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`EventsDisplayCategoryID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_events_display", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Unlike most updates in this class, this one has three chained steps: drop, create, then seed
	/// rows. Any failure stops the remaining steps and becomes the return value.
	/// </summary>
	private static bool DoUpdate_260623_22()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_faqs", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			suffix = " (`QuestionID` int NOT NULL AUTO_INCREMENT, `Question` text NOT NULL, `Answer` text, `IsRequired` tinyint(1) NOT NULL DEFAULT '0', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`QuestionID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_faqs", 1, sqlCommandPrefix, suffix);
		}
		// Seeding runs only after a successful create, so the rows always land in a freshly
		// emptied table. If this insert fails, the method returns false, but the table stays
		// created and empty.
		if (success)
		{
			sqlCommandPrefix = "INSERT INTO ";
			// QuestionID is left out, so the auto-increment counter numbers the rows. Answer is a
			// nullable text column with no default and stays NULL for both rows. Both rows are
			// marked IsRequired 1, and SortOrder 1 and 2 fix their order.
			suffix = " (Question, IsRequired, SortOrder) VALUES ('What is your privacy policy?', 1, 1), ('What are your terms & conditions?', 1, 2);";
			success = ExecuteChange("generalstore_faqs", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_fundraiser empty, using the same drop-then-create chain as the event
	/// table.
	/// </summary>
	private static bool DoUpdate_260623_23()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraiser", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// idx_gsf_category_display_dates starts with CategoryID and IsDisplayed. A range
			// condition on StartDate ends the index seek there, so EndDate in the key only narrows
			// rows already found. AllowCustomMessage and IsDisplayed default to 1.
			suffix = " (`FundraiserID` int NOT NULL AUTO_INCREMENT, `CategoryID` int NOT NULL DEFAULT '0', `CategorySubID` int NOT NULL DEFAULT '0', `TypeID` int NOT NULL DEFAULT '0', `FundraiserName` text NOT NULL, `FundraiserDescription` text, `FundraiserImage` longblob, `LocationID` int NOT NULL DEFAULT '0', `OrganizersID` int NOT NULL DEFAULT '0', `CauseID` int NOT NULL DEFAULT '0', `BuildingNumber` int NOT NULL DEFAULT '-1', `RoomNumber` varchar(17) DEFAULT NULL, `CustomMessage` text, `StartDate` datetime DEFAULT NULL, `EndDate` datetime DEFAULT NULL, `GoalAmount` decimal(19,2) DEFAULT NULL, `AllowCustomMessage` tinyint(1) NOT NULL DEFAULT '1', `MessageInstructions` text, `CreationDate` datetime NOT NULL, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint DEFAULT '0', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`FundraiserID`), KEY `idx_gsf_category_display_dates` (`CategoryID`,`IsDisplayed`,`StartDate`,`EndDate`,`FundraiserID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraiser", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_fundraiser_causes, returning false if either statement
	/// fails.
	/// </summary>
	private static bool DoUpdate_260623_24()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraiser_causes", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// Unlike the location and organizer tables, CauseID is unsigned and UpdateDate is
			// nullable, so a cause row can be inserted without a timestamp.
			suffix = " (`CauseID` int unsigned NOT NULL AUTO_INCREMENT, `Cause` varchar(150) NOT NULL, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime DEFAULT NULL, PRIMARY KEY (`CauseID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraiser_causes", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Rebuilds generalstore_fundraiser_locations with the same column layout as the event
	/// locations table, again dropping before creating.
	/// </summary>
	private static bool DoUpdate_260623_25()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraiser_locations", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			suffix = " (`LocationID` int NOT NULL AUTO_INCREMENT, `Title` varchar(50) NOT NULL, `Address1` varchar(50) DEFAULT NULL, `Address2` varchar(50) DEFAULT NULL, `City` varchar(31) DEFAULT NULL, `State` varchar(2) DEFAULT NULL, `Zip` varchar(10) DEFAULT NULL, `SortOrder` smallint NOT NULL DEFAULT '0', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`LocationID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraiser_locations", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_fundraiser_organizers empty. The create runs only if the drop
	/// reported success.
	/// </summary>
	private static bool DoUpdate_260623_26()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraiser_organizers", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// Every name and contact column is nullable, and the other NOT NULL columns have
			// defaults, so an organizer row needs only UpdateDate to be inserted.
			suffix = " (`OrganizersID` int NOT NULL AUTO_INCREMENT, `FirstName` varchar(50) DEFAULT NULL, `MiddleName` varchar(50) DEFAULT NULL, `LastName` varchar(50) DEFAULT NULL, `Email` varchar(200) DEFAULT NULL, `Phone` varchar(17) DEFAULT NULL, `SortOrder` smallint NOT NULL DEFAULT '0', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`OrganizersID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraiser_organizers", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_fundraiser_product_add_ons, chaining the two ExecuteChange
	/// results.
	/// </summary>
	private static bool DoUpdate_260623_27()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraiser_product_add_ons", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// Type is a smallint that defaults to 0. The ProductID-then-AddOnID key lets all
			// add-ons of one product be read from the index in AddOnID order.
			suffix = " (`AddOnID` int NOT NULL AUTO_INCREMENT, `ProductID` int NOT NULL DEFAULT '0', `Name` text NOT NULL, `Price` decimal(19,2) DEFAULT NULL, `Type` smallint DEFAULT '0', `CreationDate` datetime NOT NULL, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint DEFAULT '0', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`AddOnID`), KEY `idx_gsfpao_product_addon` (`ProductID`,`AddOnID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraiser_product_add_ons", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Replaces generalstore_fundraiser_products with an empty table through the drop-then-create
	/// chain.
	/// </summary>
	private static bool DoUpdate_260623_28()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraiser_products", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// Quantity and Price are nullable, so a product can exist without either.
			// idx_gsfp_fundraiser_product groups products under their FundraiserID for lookups by
			// fundraiser.
			suffix = " (`ProductID` int NOT NULL AUTO_INCREMENT, `FundraiserID` int NOT NULL DEFAULT '0', `ProductName` text NOT NULL, `Price` decimal(19,2) DEFAULT NULL, `Quantity` int DEFAULT NULL, `ProductImage` longblob, `CustomMessage` text, `AllowCustomMessage` tinyint(1) NOT NULL DEFAULT '1', `MessageInstructions` text, `CreationDate` datetime NOT NULL, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint DEFAULT '0', `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`ProductID`), KEY `idx_gsfp_fundraiser_product` (`FundraiserID`,`ProductID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraiser_products", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_fundraising_display, which has the same shape as the events display
	/// table but different column names.
	/// </summary>
	private static bool DoUpdate_260623_29()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_fundraising_display", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			suffix = " (`FundraisingDisplayCategoryID` int NOT NULL AUTO_INCREMENT, `FundraisingDisplayCategoryName` varchar(128) NOT NULL, `FundraisingDisplayCategoryImage` longblob, `FundraisingDisplayCategoryURL` varchar(100) NOT NULL, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`FundraisingDisplayCategoryID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_fundraising_display", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// A three-step chain: drop, create, then insert a fixed set of rows. The seed only runs when
	/// both earlier steps succeeded.
	/// </summary>
	private static bool DoUpdate_260623_30()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_gender", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// GenderID has no AUTO_INCREMENT, so each row must carry its own id, and an insert
			// that reuses an existing id fails on the primary key.
			suffix = " (`GenderID` int NOT NULL DEFAULT '0', `GenderName` varchar(50) NOT NULL DEFAULT '', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', PRIMARY KEY (`GenderID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_gender", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "INSERT INTO ";
			// Six rows are seeded with explicit ids 1 through 6. Columns elsewhere that default
			// GenderID to 0, such as in generalstore_inventory_items, match none of these rows
			// until they are set.
			suffix = " (GenderID, GenderName, IsDisplayed) VALUES (1, 'Mens', 1), (2, 'Womens', 1), (3, 'Kids', 1), (4, 'Unisex', 1), (5, 'Youth', 1), (6, 'Adult', 1);";
			success = ExecuteChange("generalstore_gender", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_inventory_items. The return value is the create's result,
	/// or false from the drop.
	/// </summary>
	private static bool DoUpdate_260623_31()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_inventory_items", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// UpdateDate defaults to CURRENT_TIMESTAMP, so an insert may leave it out, but
			// CreationDate has no default and must be given. Both idx_gsii keys begin with
			// CategoryID and IsDisplayed. One then orders by CreationDate, and the other narrows
			// by GenderID and then CategorySubID.
			suffix = " (`ItemID` int NOT NULL AUTO_INCREMENT, `CategoryID` int NOT NULL DEFAULT '0', `GenderID` int NOT NULL DEFAULT '0', `CategorySubID` int NOT NULL DEFAULT '0', `ItemName` varchar(128) NOT NULL, `ItemDescription` mediumtext, `Materials` mediumtext, `Care` mediumtext, `SizeAndFit` mediumtext, `EventLocation` varchar(200) NOT NULL DEFAULT '', `SizeGuideData` longblob, `BrandID` int NOT NULL DEFAULT '0', `SortOrder` smallint DEFAULT '0', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `CreationDate` datetime NOT NULL, `UpdateDate` datetime NOT NULL DEFAULT CURRENT_TIMESTAMP, PRIMARY KEY (`ItemID`), KEY `CategoryID` (`GenderID`) USING BTREE, KEY `idx_gsii_category_display_created` (`CategoryID`,`IsDisplayed`,`CreationDate`,`ItemID`), KEY `idx_gsii_category_display_gender_sub` (`CategoryID`,`IsDisplayed`,`GenderID`,`CategorySubID`,`ItemID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_inventory_items", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_item_brands empty, dropping any existing copy first.
	/// </summary>
	private static bool DoUpdate_260623_32()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_item_brands", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			suffix = " (`BrandID` int NOT NULL AUTO_INCREMENT, `BrandName` varchar(50) NOT NULL DEFAULT '', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`BrandID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_item_brands", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Rebuilds generalstore_item_collection_items, again gating the create on the drop's success.
	/// </summary>
	private static bool DoUpdate_260623_33()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_item_collection_items", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// The composite primary key on CollectionID and ItemID allows each item only once per
			// collection, so a duplicate pair fails to insert. CategoryID is not part of the key.
			suffix = " (`CollectionID` int NOT NULL DEFAULT '0', `CategoryID` int NOT NULL DEFAULT '0', `ItemID` int NOT NULL DEFAULT '0', PRIMARY KEY (`CollectionID`,`ItemID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_item_collection_items", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_item_collections, returning false on the first failed step.
	/// </summary>
	private static bool DoUpdate_260623_34()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_item_collections", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			suffix = " (`CollectionID` int NOT NULL AUTO_INCREMENT, `CollectionName` varchar(50) NOT NULL DEFAULT '', `CollectionImage` longblob, `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`CollectionID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_item_collections", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_item_photos empty through the drop-then-create chain.
	/// </summary>
	private static bool DoUpdate_260623_35()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_item_photos", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// PhotoData holds raw bytes and may be NULL. UpdateDate is NOT NULL with no default,
			// so every photo insert must supply it.
			suffix = " (`PhotoID` int NOT NULL AUTO_INCREMENT, `ItemID` int NOT NULL DEFAULT '0', `PhotoData` longblob, `ColorID` int DEFAULT '0', `SortOrder` smallint NOT NULL DEFAULT '0', `UpdateDate` datetime NOT NULL, PRIMARY KEY (`PhotoID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_item_photos", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_item_pricing. The result reflects both ExecuteChange calls.
	/// </summary>
	private static bool DoUpdate_260623_36()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_item_pricing", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// ItemID is NOT NULL with no default, unlike SizeID and ColorID, so every pricing row
			// must name its item. idx_gsip_item_size_color finds rows for one item, size and
			// color. Nothing makes that combination unique, so several rows may share it.
			suffix = " (`PricingID` int NOT NULL AUTO_INCREMENT, `ItemID` int NOT NULL, `SizeID` int NOT NULL DEFAULT '0', `ColorID` int NOT NULL DEFAULT '0', `Price` decimal(19,2) DEFAULT NULL, `SalePrice` decimal(19,2) DEFAULT NULL, `Quantity` int NOT NULL DEFAULT '0', `QuantitySold` int NOT NULL DEFAULT '0', `IsDisplayed` tinyint(1) NOT NULL DEFAULT '1', `SortOrder` smallint NOT NULL DEFAULT '0', PRIMARY KEY (`PricingID`), KEY `idx_gsip_item_size_color` (`ItemID`,`SizeID`,`ColorID`), KEY `idx_gsip_display_sale_item` (`IsDisplayed`,`SalePrice`,`ItemID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_item_pricing", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Replaces generalstore_order_details with an empty table through the same two chained
	/// statements.
	/// </summary>
	private static bool DoUpdate_260623_37()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_order_details", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// Quantity defaults to 1, and TotalCost and PerItemCost default to 0.00, so a row
			// given only OrderID, ItemID and UpdateDate describes one unit at zero cost.
			// idx_gsod_isitem_item serves lookups that filter on IsItem and then ItemID.
			suffix = " (`AutoSequenceID` int unsigned NOT NULL AUTO_INCREMENT, `OrderID` int NOT NULL, `ItemID` int NOT NULL, `SizeID` int unsigned NOT NULL DEFAULT '0', `ColorID` int unsigned NOT NULL DEFAULT '0', `Email` varchar(51) DEFAULT NULL, `TotalCost` decimal(19,2) DEFAULT '0.00', `PerItemCost` decimal(19,2) DEFAULT '0.00', `Quantity` int NOT NULL DEFAULT '1', `IsDelivered` tinyint(1) NOT NULL DEFAULT '0', `QuantityDelivered` int NOT NULL DEFAULT '0', `Status` tinyint(1) NOT NULL DEFAULT '0', `UpdateDate` datetime NOT NULL, `IsItem` tinyint(1) NOT NULL DEFAULT '1', `ReturnReason` varchar(51) DEFAULT NULL, `ReturnComment` mediumtext, `RefundAmount` decimal(19,2) DEFAULT NULL, PRIMARY KEY (`AutoSequenceID`), KEY `idx_gsod_order` (`OrderID`), KEY `idx_gsod_isitem_item` (`IsItem`,`ItemID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_order_details", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_order_details_community_education, gating the create on the
	/// drop.
	/// </summary>
	private static bool DoUpdate_260623_38()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_order_details_community_education", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// FamRefNum and StoreFamilyMemberID are bigint NOT NULL with no default, and
			// CommunityEducationID and SessionID must also be supplied. ReminderEmailSent stays
			// NULL until it is set.
			suffix = " (`AutoSequenceID` int unsigned NOT NULL AUTO_INCREMENT, `OrderID` int NOT NULL, `CommunityEducationID` int NOT NULL, `SessionID` int NOT NULL, `FamRefNum` bigint NOT NULL, `StoreFamilyMemberID` bigint NOT NULL, `Cost` decimal(19,2) DEFAULT '0.00', `isCanceled` smallint DEFAULT '0', `Status` tinyint(1) NOT NULL DEFAULT '0', `UpdateDate` datetime DEFAULT NULL, `ReturnComment` mediumtext, `RefundAmount` decimal(19,2) DEFAULT NULL, `ReminderEmailSent` datetime DEFAULT NULL, PRIMARY KEY (`AutoSequenceID`), KEY `idx_gsodce_ce_session` (`CommunityEducationID`,`SessionID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_order_details_community_education", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Recreates generalstore_order_details_events empty. It returns false if either step fails.
	/// </summary>
	private static bool DoUpdate_260623_39()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_order_details_events", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// TicketHolderID is required with no default, while TierID may be NULL. The id and
			// quantity columns are unsigned, so negative values are rejected under strict SQL
			// mode.
			suffix = " (`EventOrderID` int unsigned NOT NULL AUTO_INCREMENT, `OrderID` int unsigned NOT NULL, `EventID` int unsigned NOT NULL DEFAULT '0', `TierID` int unsigned DEFAULT NULL, `PerTicketCost` decimal(19,2) DEFAULT NULL, `TotalTicketCost` decimal(19,2) DEFAULT NULL, `Quantity` int unsigned NOT NULL DEFAULT '0', `UpdateDate` datetime DEFAULT NULL, `Status` tinyint(1) NOT NULL DEFAULT '0', `TicketHolderID` int unsigned NOT NULL, `RedeemedDate` datetime DEFAULT NULL, `ReturnComment` mediumtext, `RefundAmount` decimal(19,2) DEFAULT NULL, PRIMARY KEY (`EventOrderID`), KEY `idx_gsode_event` (`EventID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_order_details_events", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_order_details_fundraisers through the chained ExecuteChange
	/// calls.
	/// </summary>
	private static bool DoUpdate_260623_40()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_order_details_fundraisers", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// The per-item and total price columns are stored independently. Nothing in the table
			// ties TotalProductPrice to ProductPricePerItem times Quantity, so writers must keep
			// each pair consistent.
			suffix = " (`FundraiserOrderID` int unsigned NOT NULL AUTO_INCREMENT, `OrderID` int unsigned NOT NULL, `FundraiserID` int unsigned NOT NULL DEFAULT '0', `ProductID` int unsigned DEFAULT NULL, `CustomMessage` mediumtext, `CustomDonationPrice` decimal(19,2) DEFAULT NULL, `ProductPricePerItem` decimal(19,2) DEFAULT NULL, `TotalProductPrice` decimal(19,2) DEFAULT NULL, `ProductBasePricePerItem` decimal(19,2) DEFAULT NULL, `TotalProductBasePrice` decimal(19,2) DEFAULT NULL, `Quantity` int unsigned NOT NULL DEFAULT '0', `UpdateDate` datetime DEFAULT NULL, `Status` tinyint(1) NOT NULL DEFAULT '0', `ReturnComment` mediumtext, `RefundAmount` decimal(19,2) DEFAULT NULL, PRIMARY KEY (`FundraiserOrderID`), KEY `idx_gsodf_fundraiser_product` (`FundraiserID`,`ProductID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_order_details_fundraisers", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Rebuilds generalstore_order_details_fundraisers_product_add_ons, stopping after the drop if
	/// it fails.
	/// </summary>
	private static bool DoUpdate_260623_41()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_order_details_fundraisers_product_add_ons", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// OrderID, FundraiserOrderID, AddOnID and AddOnPrice are NOT NULL with no default, so
			// each insert must supply all four. FundraiserID and ProductID fall back to 0.
			suffix = " (`AutoSequenceID` int unsigned NOT NULL AUTO_INCREMENT, `OrderID` int unsigned NOT NULL, `FundraiserOrderID` int unsigned NOT NULL, `FundraiserID` int unsigned NOT NULL DEFAULT '0', `ProductID` int unsigned NOT NULL DEFAULT '0', `AddOnID` int unsigned NOT NULL, `AddOnPrice` int unsigned NOT NULL, `UpdateDate` datetime DEFAULT NULL, PRIMARY KEY (`AutoSequenceID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_order_details_fundraisers_product_add_ons", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}

	/// <summary>
	/// Drops and recreates generalstore_order_status_log, returning whether both statements
	/// succeeded.
	/// </summary>
	private static bool DoUpdate_260623_42()
	{
		bool success = true;
		string sqlCommandPrefix = "";
		string suffix = "";
		if (success)
		{
			sqlCommandPrefix = "DROP TABLE IF EXISTS ";
			suffix = ";";
			success = ExecuteChange("generalstore_order_status_log", 1, sqlCommandPrefix, suffix);
		}
		if (success)
		{
			sqlCommandPrefix = "CREATE TABLE ";
			// UpdateDate is filled with CURRENT_TIMESTAMP when omitted. Both status pairs, item
			// and order, are NOT NULL, so each log row has to record the old value and the new
			// one, while DetailAutoSequenceID may stay NULL.
			suffix = " (`AutoSequenceID` int NOT NULL AUTO_INCREMENT, `OrderID` int NOT NULL, `ItemID` int NOT NULL, `ItemType` int NOT NULL, `UpdateUserName` text NOT NULL, `ItemStatus` int NOT NULL, `OldItemStatus` int NOT NULL, `OrderStatus` int NOT NULL, `OldOrderStatus` int NOT NULL, `UpdateDate` datetime NOT NULL DEFAULT CURRENT_TIMESTAMP, `DetailAutoSequenceID` int DEFAULT NULL, PRIMARY KEY (`AutoSequenceID`) ) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;";
			success = ExecuteChange("generalstore_order_status_log", 1, sqlCommandPrefix, suffix);
		}
		return success;
	}
}
