/*
 * Rebuilds a lookup table of tribal affiliation codes, creates a table linking student reference
 * numbers to those codes, and adds list categories and category items for tribal affiliation and
 * ancestry data. Each DoUpdate method hands its statements to ExecuteChange as a leading part and
 * a trailing part with the table name passed separately, one statement per call. The methods keep
 * one boolean, rtn, and run each later statement only while every earlier call has returned true.
 * The first result of false skips the rest and is returned to the caller. The category IDs 54 and
 * 55 written by DoUpdate_210309_7 are the same values carried as the second field of the items
 * inserted by DoUpdate_210309_6.
 */
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

/// <summary>
/// Update class to handling SQL database updates
/// </summary>
public partial class SqlDatabaseVersionUpdates {


    /// <summary>
    /// Replaces static_tribalAffiliationCodes with a fresh copy holding a fixed code list, in three
    /// steps: drop, create, insert. It returns true only if all three ExecuteChange calls return
    /// true. Any rows already in the table are discarded by the drop, so running it again leaves
    /// the same final contents.
    /// </summary>
    private static bool DoUpdate_210309_4()
    {
        // rtn starts true so the first step always runs. After that it holds the result of the
        // latest ExecuteChange call and gates every later step.
        bool rtn = true;
        // Holds the part of each statement that comes before the table name, such as the DROP,
        // CREATE or INSERT keywords. It is reassigned before every call.
        string strSQLUpdate = "";
        // Holds the part of each statement that comes after the table name: a lone semicolon, a
        // column definition list, or a VALUES list.
        string strSQLUpdateEnd = "";

        // This check is always true because rtn was just set. It keeps every step in the same
        // guarded shape, so a step can be moved or added without changing the pattern.
        if (rtn)
        {
            // IF EXISTS stops the drop from failing on a database where the table was never
            // created. That lets this update run on both new and existing installs.
            strSQLUpdate = "DROP TABLE IF EXISTS ";
            // The DROP statement needs nothing after the table name except the terminating
            // semicolon.
            strSQLUpdateEnd = ";";
            // If the drop fails, rtn becomes false and both the create and the insert are skipped.
            // The table is then left as it was before this method ran.
            rtn = ExecuteChange("static_tribalAffiliationCodes", 1, strSQLUpdate, strSQLUpdateEnd);
        }
        // Runs only after a successful drop. CREATE TABLE without IF NOT EXISTS would fail if the
        // table were still present, so the drop has to come first.
        if (rtn)
        {
            // Begins the CREATE TABLE statement that rebuilds the code table from scratch after
            // the drop.
            strSQLUpdate = "CREATE TABLE  ";
            // TribalCode is the primary key, so each code may appear only once, and it is limited
            // to 50 characters. TribalDescription allows up to 100 characters. For example, the
            // code 'Sac and Fox Nation of Missouri in KS and NE' is 43 characters and its
            // description 'Sac and Fox Nation of Missouri in Kansas and Nebraska' is 53, so both
            // fit. The table uses InnoDB with a latin1 default character set.
            strSQLUpdateEnd = " ( " +
                "  `TribalCode` varchar(50) NOT NULL, " +
                "  `TribalDescription` varchar(100) NOT NULL, " +
                "  PRIMARY KEY (`TribalCode`) " +
                ") ENGINE=InnoDB DEFAULT CHARSET=latin1;";

            // A failed create leaves the table missing, because the drop has already run. rtn
            // becomes false, so the insert below is skipped.
            rtn = ExecuteChange("static_tribalAffiliationCodes", 1, strSQLUpdate, strSQLUpdateEnd);
        }
        // Fills the table only if both the drop and the create succeeded, so the insert never
        // targets a missing or stale table.
        if (rtn)
        {
            // INSERT INTO with no column list, so each tuple below must supply values in the
            // table's column order: TribalCode first, then TribalDescription.
            strSQLUpdate = "INSERT INTO ";
            // Each tuple is a code and its display text. Most repeat the same text in both places,
            // but a few differ, such as 'Chickahominy Indian Tribe' with the description
            // 'Chickahominy Indian Tribe, Inc.'. The first row, 'not-specified', gives a code for
            // "Not Specified". In C#, \\' becomes \' in the SQL text, which MySQL reads as an
            // escaped quote inside a quoted string. So 'Clark\\'s Point' is stored as Clark's
            // Point, and 'Tolowa Dee-Ni\\'' as Tolowa Dee-Ni' with a trailing apostrophe. The
            // whole list is one statement, and with TribalCode as the primary key a repeated code
            // would make MySQL reject it.
            strSQLUpdateEnd = " VALUES  " +
                "('not-specified', 'Not Specified'), " +
            "('Absentee-Shawnee', 'Absentee-Shawnee'), " +
            "('Afognak', 'Afognak'), " +
            "('Agdaagux', 'Agdaagux'), " +
            "('Agua Caliente', 'Agua Caliente'), " +
            "('Ak Chin', 'Ak Chin'), " +
            "('Akhiok', 'Akhiok'), " +
            "('Akiachak', 'Akiachak'), " +
            "('Akiak', 'Akiak'), " +
            "('Akutan', 'Akutan'), " +
            "('Alabama-Coushatta', 'Alabama-Coushatta'), " +
            "('Alabama-Quassarte', 'Alabama-Quassarte'), " +
            "('Alakanuk', 'Alakanuk'), " +
            "('Alatna', 'Alatna'), " +
            "('Aleknagik', 'Aleknagik'), " +
            "('Algaaciq', 'Algaaciq'), " +
            "('Allakaket', 'Allakaket'), " +
            "('Alturas', 'Alturas'), " +
            "('Alutiiq Tribe of Old Harbor', 'Alutiiq Tribe of Old Harbor'), " +
            "('Ambler', 'Ambler'), " +
            "('Anaktuvuk Pass', 'Anaktuvuk Pass'), " +
            "('Andreafski', 'Andreafski'), " +
            "('Angoon', 'Angoon'), " +
            "('Aniak', 'Aniak'), " +
            "('Anvik', 'Anvik'), " +
            "('Apache', 'Apache'), " +
            "('Arctic Slope', 'Arctic Slope'), " +
            "('Arctic Village', 'Arctic Village'), " +
            "('Aroostok', 'Aroostok'), " +
            "('Asa\\'carsarmiut', 'Asa\\'carsarmiut'), " +
            "('Assiniboine and Gros Ventre Tribes', 'Assiniboine and Gros Ventre Tribes'), " +
            "('Assiniboine and Sioux', 'Assiniboine and Sioux'), " +
            "('Atka', 'Atka'), " +
            "('Atmautluak', 'Atmautluak'), " +
            "('Atqasuk', 'Atqasuk'), " +
            "('Augustine', 'Augustine'), " +
            "('Bad River Band', 'Bad River Band'), " +
            "('Barrow', 'Barrow'), " +
            "('Bay Mills', 'Bay Mills'), " +
            "('Bear River', 'Bear River'), " +
            "('Beaver', 'Beaver'), " +
            "('Belkofski', 'Belkofski'), " +
            "('Benton', 'Benton'), " +
            "('Berry Creek', 'Berry Creek'), " +
            "('Big Lagoon', 'Big Lagoon'), " +
            "('Big Pine', 'Big Pine'), " +
            "('Big Sandy', 'Big Sandy'), " +
            "('Big Valley Rancheria', 'Big Valley Rancheria'), " +
            "('Bill Moore\\'s Slough', 'Bill Moore\\'s Slough'), " +
            "('Birch Creek', 'Birch Creek'), " +
            "('Bishop Paiute', 'Bishop Paiute'), " +
            "('Blackfeet', 'Blackfeet'), " +
            "('Blue Lake', 'Blue Lake'), " +
            "('Bois Forte', 'Bois Forte'), " +
            "('Brevig Mission', 'Brevig Mission'), " +
            "('Bridgeport Indian Colony', 'Bridgeport Indian Colony'), " +
            "('Buckland', 'Buckland'), " +
            "('Buena Vista Rancheria', 'Buena Vista Rancheria'), " +
            "('Burns Paiute', 'Burns Paiute'), " +
            "('Cabazon', 'Cabazon'), " +
            "('Cachil DeHe', 'Cachil DeHe'), " +
            "('Caddo', 'Caddo'), " +
            "('Cahto', 'Cahto'), " +
            "('Cahuilla', 'Cahuilla'), " +
            "('California Valley', 'California Valley'), " +
            "('Campo', 'Campo'), " +
            "('Cantwell', 'Cantwell'), " +
            "('Capitan Grande', 'Capitan Grande'), " +
            "('Catawba', 'Catawba'), " +
            "('Cayuga Nation of New York', 'Cayuga Nation of New York'), " +
            "('Cedarville', 'Cedarville'), " +
            "('Chalkyitsik', 'Chalkyitsik'), " +
            "('Cheesh-Na', 'Cheesh-Na'), " +
            "('Chefornak', 'Chefornak'), " +
            "('Chehalis', 'Chehalis'), " +
            "('Chemehuevi', 'Chemehuevi'), " +
            "('Chenega', 'Chenega'), " +
            "('Cher-Ae Heights', 'Cher-Ae Heights'), " +
            "('Cherokee', 'Cherokee'), " +
            "('Chevak', 'Chevak'), " +
            "('Cheyenne River', 'Cheyenne River'), " +
            "('Cheyenne-Arapaho', 'Cheyenne-Arapaho'), " +
            "('Chickahominy Indian Tribe', 'Chickahominy Indian Tribe, Inc.'), " +
            "('Chickaloon', 'Chickaloon'), " +
            "('Chickasaw', 'Chickasaw'), " +
            "('Chicken Ranch', 'Chicken Ranch'), " +
            "('Chignik Bay', 'Chignik Bay'), " +
            "('Chignik Lagoon', 'Chignik Lagoon'), " +
            "('Chignik Lake', 'Chignik Lake'), " +
            "('Chilkat', 'Chilkat'), " +
            "('Chilkoot', 'Chilkoot'), " +
            "('Chinik', 'Chinik'), " +
            "('Chippewa-Cree', 'Chippewa-Cree'), " +
            "('Chitimacha', 'Chitimacha'), " +
            "('Chitina', 'Chitina'), " +
            "('Choctaw', 'Choctaw'), " +
            "('Chuathbaluk', 'Chuathbaluk'), " +
            "('Chuloonawick', 'Chuloonawick'), " +
            "('Circle', 'Circle'), " +
            "('Citizen Potawatomi', 'Citizen Potawatomi'), " +
            "('Clark\\'s Point', 'Clark\\'s Point'), " +
            "('Cloverdale', 'Cloverdale'), " +
            "('Cocopah', 'Cocopah'), " +
            "('Coeur D\\'Alene', 'Coeur D\\'Alene'), " +
            "('Cold Springs', 'Cold Springs'), " +
            "('Colorado River', 'Colorado River'), " +
            "('Comanche', 'Comanche'), " +
            "('Confederated Colville', 'Confederated Colville'), " +
            "('Confederated Coos', 'Confederated Coos'), " +
            "('Confederated Goshute', 'Confederated Goshute'), " +
            "('Confederated Salish', 'Confederated Salish'), " +
            "('Confederated Yakama', 'Confederated Yakama'), " +
            "('Coquille', 'Coquille'), " +
            "('Cortina', 'Cortina'), " +
            "('Council', 'Council'), " +
            "('Coushatta', 'Coushatta'), " +
            "('Cow Creek', 'Cow Creek'), " +
            "('Cowlitz', 'Cowlitz'), " +
            "('Coyote Valley', 'Coyote Valley'), " +
            "('Craig', 'Craig'), " +
            "('Crooked Creek', 'Crooked Creek'), " +
            "('Crow', 'Crow'), " +
            "('Crow Creek', 'Crow Creek'), " +
            "('Curyung', 'Curyung'), " +
            "('Deering', 'Deering'), " +
            "('Delaware Nation', 'Delaware Nation'), " +
            "('Delaware Tribe', 'Delaware Tribe'), " +
            "('Diomede', 'Diomede'), " +
            "('Dot Lake', 'Dot Lake'), " +
            "('Douglas', 'Douglas'), " +
            "('Dry Creek', 'Dry Creek'), " +
            "('Duckwater', 'Duckwater'), " +
            "('Eagle', 'Eagle'), " +
            "('Eastern Cherokee', 'Eastern Cherokee'), " +
            "('Eastern Shawnee', 'Eastern Shawnee'), " +
            "('Eastern Shoshone', 'Eastern Shoshone'), " +
            "('Eek', 'Eek'), " +
            "('Egegik', 'Egegik'), " +
            "('Eklutna', 'Eklutna'), " +
            "('Ekuk', 'Ekuk'), " +
            "('Ekwok', 'Ekwok'), " +
            "('Elem', 'Elem'), " +
            "('Elim IRA', 'Elim IRA'), " +
            "('Elk Valley', 'Elk Valley'), " +
            "('Ely Shoshone', 'Ely Shoshone'), " +
            "('Emmonak', 'Emmonak'), " +
            "('Enterprise', 'Enterprise'), " +
            "('Evansville', 'Evansville'), " +
            "('Ewiiaapaayp', 'Ewiiaapaayp'), " +
            "('Eyak', 'Eyak'), " +
            "('False Pass', 'False Pass'), " +
            "('Federated Indians of Graton', 'Federated Indians of Graton'), " +
            "('Flandreau', 'Flandreau'), " +
            "('Fond du Lac', 'Fond du Lac'), " +
            "('Forest County', 'Forest County'), " +
            "('Fort Bidwell', 'Fort Bidwell'), " +
            "('Fort Independence', 'Fort Independence'), " +
            "('Fort McDermitt', 'Fort McDermitt'), " +
            "('Fort McDowell', 'Fort McDowell'), " +
            "('Fort Mojave', 'Fort Mojave'), " +
            "('Fort Sill', 'Fort Sill'), " +
            "('Fort Yukon', 'Fort Yukon'), " +
            "('Gakona', 'Gakona'), " +
            "('Galena', 'Galena'), " +
            "('Gambell', 'Gambell'), " +
            "('Georgetown', 'Georgetown'), " +
            "('Gila River', 'Gila River'), " +
            "('Goodnews Bay', 'Goodnews Bay'), " +
            "('Grand Portage', 'Grand Portage'), " +
            "('Grand Ronde Tribes', 'Grand Ronde Tribes'), " +
            "('Grand Traverse', 'Grand Traverse'), " +
            "('Grayling', 'Grayling'), " +
            "('Greenville', 'Greenville'), " +
            "('Grindstone', 'Grindstone'), " +
            "('Guidiville', 'Guidiville'), " +
            "('Gulkana', 'Gulkana'), " +
            "('Habematolel', 'Habematolel'), " +
            "('Hamilton', 'Hamilton'), " +
            "('Hannahville', 'Hannahville'), " +
            "('Havasupai', 'Havasupai'), " +
            "('Healy Lake', 'Healy Lake'), " +
            "('Ho-Chunk', 'Ho-Chunk'), " +
            "('Hoh', 'Hoh'), " +
            "('Holy Cross', 'Holy Cross'), " +
            "('Hoonah', 'Hoonah'), " +
            "('Hoopa', 'Hoopa'), " +
            "('Hooper Bay', 'Hooper Bay'), " +
            "('Hopi', 'Hopi'), " +
            "('Hopland', 'Hopland'), " +
            "('Houlton', 'Houlton'), " +
            "('Hualapai', 'Hualapai'), " +
            "('Hughes', 'Hughes'), " +
            "('Huslia', 'Huslia'), " +
            "('Hydaburg', 'Hydaburg'), " +
            "('Igiugig', 'Igiugig'), " +
            "('Iipay', 'Iipay'), " +
            "('Iliamna', 'Iliamna'), " +
            "('Inaja', 'Inaja'), " +
            "('Ione', 'Ione'), " +
            "('Iowa of Kansas', 'Iowa of Kansas'), " +
            "('Iowa of Oklahoma', 'Iowa of Oklahoma'), " +
            "('Iqurmuit', 'Iqurmuit'), " +
            "('Ivanof Bay Tribe', 'Ivanof Bay Tribe'), " +
            "('Jackson', 'Jackson'), " +
            "('Jamestown', 'Jamestown'), " +
            "('Jamul', 'Jamul'), " +
            "('Jena', 'Jena'), " +
            "('Jicarilla', 'Jicarilla'), " +
            "('Kaguyuk', 'Kaguyuk'), " +
            "('Kaibab', 'Kaibab'), " +
            "('Kake', 'Kake'), " +
            "('Kaktovik', 'Kaktovik'), " +
            "('Kalispel', 'Kalispel'), " +
            "('Kalskag', 'Kalskag'), " +
            "('Kaltag', 'Kaltag'), " +
            "('Kanatak', 'Kanatak'), " +
            "('Karluk', 'Karluk'), " +
            "('Karuk', 'Karuk'), " +
            "('Kasaan', 'Kasaan'), " +
            "('Kashia', 'Kashia'), " +
            "('Kasigluk', 'Kasigluk'), " +
            "('Kaw', 'Kaw'), " +
            "('Kenaitze', 'Kenaitze'), " +
            "('Ketchikan', 'Ketchikan'), " +
            "('Kewa Pueblo', 'Kewa Pueblo'), " +
            "('Keweenaw', 'Keweenaw'), " +
            "('Kialegee', 'Kialegee'), " +
            "('Kiana', 'Kiana'), " +
            "('Kickapoo of Kansas', 'Kickapoo of Kansas'), " +
            "('Kickapoo of Oklahoma', 'Kickapoo of Oklahoma'), " +
            "('Kickapoo of Texas', 'Kickapoo of Texas'), " +
            "('King Island', 'King Island'), " +
            "('King Salmon', 'King Salmon'), " +
            "('Kiowa', 'Kiowa'), " +
            "('Kipnuk', 'Kipnuk'), " +
            "('Kivalina', 'Kivalina'), " +
            "('Klamath', 'Klamath'), " +
            "('Klawock', 'Klawock'), " +
            "('Kluti-Kaah', 'Kluti-Kaah'), " +
            "('Knik', 'Knik'), " +
            "('Kobuk', 'Kobuk'), " +
            "('Koi', 'Koi'), " +
            "('Kokhanok', 'Kokhanok'), " +
            "('Kongiganak', 'Kongiganak'), " +
            "('Kootenai', 'Kootenai'), " +
            "('Kotlik', 'Kotlik'), " +
            "('Kotzebue', 'Kotzebue'), " +
            "('Koyuk', 'Koyuk'), " +
            "('Koyukuk', 'Koyukuk'), " +
            "('Kwethluk', 'Kwethluk'), " +
            "('Kwigillingok', 'Kwigillingok'), " +
            "('Kwinhagak', 'Kwinhagak'), " +
            "('La Jolla', 'La Jolla'), " +
            "('La Posta', 'La Posta'), " +
            "('Lac Courte Oreilles', 'Lac Courte Oreilles'), " +
            "('Lac du Flambeau', 'Lac du Flambeau'), " +
            "('Lac Vieux', 'Lac Vieux'), " +
            "('Larsen Bay', 'Larsen Bay'), " +
            "('Las Vegas', 'Las Vegas'), " +
            "('Leech Lake', 'Leech Lake'), " +
            "('Levelock', 'Levelock'), " +
            "('Lime', 'Lime'), " +
            "('Little River', 'Little River'), " +
            "('Little Traverse', 'Little Traverse'), " +
            "('Lone Pine', 'Lone Pine'), " +
            "('Los Coyotes', 'Los Coyotes'), " +
            "('Lovelock', 'Lovelock'), " +
            "('Lower Brule', 'Lower Brule'), " +
            "('Lower Elwha', 'Lower Elwha'), " +
            "('Lower Kalskag', 'Lower Kalskag'), " +
            "('Lower Sioux', 'Lower Sioux'), " +
            "('Lummi', 'Lummi'), " +
            "('Lytton', 'Lytton'), " +
            "('Makah', 'Makah'), " +
            "('Manchester', 'Manchester'), " +
            "('Manley Hot Springs', 'Manley Hot Springs'), " +
            "('Manokotak', 'Manokotak'), " +
            "('Manzanita', 'Manzanita'), " +
            "('Marshall', 'Marshall'), " +
            "('Mary\\'s Igloo', 'Mary\\'s Igloo'), " +
            "('Mashantucket Pequot', 'Mashantucket Pequot'), " +
            "('Mashpee', 'Mashpee'), " +
            "('Match-e-be-nash-she-wish Band', 'Match-e-be-nash-she-wish Band'), " +
            "('Mcgrath', 'Mcgrath'), " +
            "('Mechoopda', 'Mechoopda'), " +
            "('Mekoryuk', 'Mekoryuk'), " +
            "('Menominee', 'Menominee'), " +
            "('Mentasta', 'Mentasta'), " +
            "('Mesa Grande', 'Mesa Grande'), " +
            "('Mescalero', 'Mescalero'), " +
            "('Metlakatla', 'Metlakatla'), " +
            "('Miami of Oklahoma', 'Miami of Oklahoma'), " +
            "('Miccosukee', 'Miccosukee'), " +
            "('Middletown', 'Middletown'), " +
            "('Mille Lacs', 'Mille Lacs'), " +
            "('Ralsavio Chippewa', 'Ralsavio Chippewa'), " +
            "('Minto', 'Minto'), " +
            "('Mississippi Choctaw', 'Mississippi Choctaw'), " +
            "('Moapa', 'Moapa'), " +
            "('Modoc', 'Modoc'), " +
            "('Mohegan', 'Mohegan'), " +
            "('Mooretown', 'Mooretown'), " +
            "('Morongo', 'Morongo'), " +
            "('Muckleshoot', 'Muckleshoot'), " +
            "('Muscogee', 'Muscogee'), " +
            "('Naknek', 'Naknek'), " +
            "('Nanwalek', 'Nanwalek'), " +
            "('Napaimute', 'Napaimute'), " +
            "('Napakiak', 'Napakiak'), " +
            "('Napaskiak', 'Napaskiak'), " +
            "('Narragansett', 'Narragansett'), " +
            "('Navajo', 'Navajo'), " +
            "('Nelson Lagoon', 'Nelson Lagoon'), " +
            "('Nenana', 'Nenana'), " +
            "('New Koliganek', 'New Koliganek'), " +
            "('New Stuyahok', 'New Stuyahok'), " +
            "('Newhalen', 'Newhalen'), " +
            "('Newtok', 'Newtok'), " +
            "('Nez Perce', 'Nez Perce'), " +
            "('Nightmute', 'Nightmute'), " +
            "('Nikolai', 'Nikolai'), " +
            "('Nikolski', 'Nikolski'), " +
            "('Ninilchik', 'Ninilchik'), " +
            "('Nisqually', 'Nisqually'), " +
            "('Noatak', 'Noatak'), " +
            "('Nome', 'Nome'), " +
            "('Nondalton', 'Nondalton'), " +
            "('Nooksack', 'Nooksack'), " +
            "('Noorvik', 'Noorvik'), " +
            "('Northern Arapaho', 'Northern Arapaho'), " +
            "('Northern Cheyenne', 'Northern Cheyenne'), " +
            "('Northfork', 'Northfork'), " +
            "('Northway', 'Northway'), " +
            "('Northwestern Shoshone', 'Northwestern Shoshone'), " +
            "('Nottawaseppi Potawatomi', 'Nottawaseppi Potawatomi'), " +
            "('Nuiqsut', 'Nuiqsut'), " +
            "('Nulato', 'Nulato'), " +
            "('Nunakauyarmiut', 'Nunakauyarmiut'), " +
            "('Nunam Iqua', 'Nunam Iqua'), " +
            "('Nunapitchuk', 'Nunapitchuk'), " +
            "('Oglala Sioux', 'Oglala Sioux'), " +
            "('Ohkay', 'Ohkay'), " +
            "('Ohogamuit', 'Ohogamuit'), " +
            "('Omaha', 'Omaha'), " +
            "('Oneida Nation of New York', 'Oneida Nation of New York'), " +
            "('Oneida Nation (Wisconsin)', 'Oneida Nation (Wisconsin)'), " +
            "('Onondaga', 'Onondaga'), " +
            "('Orutsararmiut', 'Orutsararmiut'), " +
            "('Osage', 'Osage'), " +
            "('Oscarville', 'Oscarville'), " +
            "('Otoe-Missouria', 'Otoe-Missouria'), " +
            "('Ottawa of Oklahoma', 'Ottawa of Oklahoma'), " +
            "('Ouzinkie', 'Ouzinkie'), " +
            "('Paimiut', 'Paimiut'), " +
            "('Paiute of Utah', 'Paiute of Utah'), " +
            "('Paiute-Shoshone', 'Paiute-Shoshone'), " +
            "('Pala', 'Pala'), " +
            "('Pamunkey Indian Tribe', 'Pamunkey Indian Tribe'), " +
            "('Pascua Yaqui', 'Pascua Yaqui'), " +
            "('Paskenta', 'Paskenta'), " +
            "('Passamaquaddy Pleasant Point', 'Passamaquaddy Pleasant Point'), " +
            "('Passamaquoddy Indian Township', 'Passamaquoddy Indian Township'), " +
            "('Pauloff Harbor', 'Pauloff Harbor'), " +
            "('Pauma', 'Pauma'), " +
            "('Pawnee', 'Pawnee'), " +
            "('Pechanga', 'Pechanga'), " +
            "('Pedro Bay', 'Pedro Bay'), " +
            "('Penobscot', 'Penobscot'), " +
            "('Peoria', 'Peoria'), " +
            "('Perryville', 'Perryville'), " +
            "('Petersburg', 'Petersburg'), " +
            "('Picayune', 'Picayune'), " +
            "('Pilot Point', 'Pilot Point'), " +
            "('Pilot Station', 'Pilot Station'), " +
            "('Pinoleville', 'Pinoleville'), " +
            "('Pit River', 'Pit River'), " +
            "('Pitka\\'s Point', 'Pitka\\'s Point'), " +
            "('Platinum', 'Platinum'), " +
            "('Poarch', 'Poarch'), " +
            "('Point Hope IRA', 'Point Hope IRA'), " +
            "('Point Lay IRA', 'Point Lay IRA'), " +
            "('Pokagon', 'Pokagon'), " +
            "('Ponca of Nebraska', 'Ponca of Nebraska'), " +
            "('Ponca of Oklahoma', 'Ponca of Oklahoma'), " +
            "('Port Gamble', 'Port Gamble'), " +
            "('Port Graham', 'Port Graham'), " +
            "('Port Heiden', 'Port Heiden'), " +
            "('Port Lions', 'Port Lions'), " +
            "('Portage Creek', 'Portage Creek'), " +
            "('Potter Valley', 'Potter Valley'), " +
            "('Prairie Band', 'Prairie Band'), " +
            "('Prairie Island', 'Prairie Island'), " +
            "('Pueblo of Acoma', 'Pueblo of Acoma'), " +
            "('Pueblo of Cochiti', 'Pueblo of Cochiti'), " +
            "('Pueblo of Isleta', 'Pueblo of Isleta'), " +
            "('Pueblo of Jemez', 'Pueblo of Jemez'), " +
            "('Pueblo of Laguna', 'Pueblo of Laguna'), " +
            "('Pueblo of Nambe', 'Pueblo of Nambe'), " +
            "('Pueblo of Picuris', 'Pueblo of Picuris'), " +
            "('Pueblo of Pojoaque', 'Pueblo of Pojoaque'), " +
            "('Pueblo of San Felipe', 'Pueblo of San Felipe'), " +
            "('Pueblo of San Ildefonso', 'Pueblo of San Ildefonso'), " +
            "('Pueblo of Sandia', 'Pueblo of Sandia'), " +
            "('Pueblo of Santa Ana', 'Pueblo of Santa Ana'), " +
            "('Pueblo of Santa Clara', 'Pueblo of Santa Clara'), " +
            "('Pueblo of Taos', 'Pueblo of Taos'), " +
            "('Pueblo of Tesuque', 'Pueblo of Tesuque'), " +
            "('Pueblo of Zia', 'Pueblo of Zia'), " +
            "('Puyallup', 'Puyallup'), " +
            "('Pyramid Lake', 'Pyramid Lake'), " +
            "('Qagan Tayagungin', 'Qagan Tayagungin'), " +
            "('Qawalangin', 'Qawalangin'), " +
            "('Quapaw', 'Quapaw'), " +
            "('Quartz Valley', 'Quartz Valley'), " +
            "('Quechan', 'Quechan'), " +
            "('Quileute', 'Quileute'), " +
            "('Quinault', 'Quinault'), " +
            "('Ramah', 'Ramah'), " +
            "('Ramona', 'Ramona'), " +
            "('Rampart', 'Rampart'), " +
            "('Red Cliff', 'Red Cliff'), " +
            "('Red Devil', 'Red Devil'), " +
            "('Red Lake', 'Red Lake'), " +
            "('Redding', 'Redding'), " +
            "('Redwood Valley', 'Redwood Valley'), " +
            "('Reno-Sparks', 'Reno-Sparks'), " +
            "('Resighini', 'Resighini'), " +
            "('Rincon', 'Rincon'), " +
            "('Robinson', 'Robinson'), " +
            "('Rosebud', 'Rosebud'), " +
            "('Round Valley', 'Round Valley'), " +
            "('Ruby', 'Ruby'), " +
            "('Sac & Fox of Mississippi', 'Sac & Fox of Mississippi'), " +
            "('Sac and Fox Nation of Missouri in KS and NE', 'Sac and Fox Nation of Missouri in Kansas and Nebraska'), " +
            "('Sac and Fox Nation', 'Sac and Fox Nation, Oklahoma'), " +
            "('Saginaw Chippewa', 'Saginaw Chippewa'), " +
            "('Saint Paul', 'Saint Paul'), " +
            "('Saint Regis', 'Saint Regis'), " +
            "('Salamatoff', 'Salamatoff'), " +
            "('Salt River', 'Salt River'), " +
            "('Samish', 'Samish'), " +
            "('San Carlos', 'San Carlos'), " +
            "('San Juan', 'San Juan'), " +
            "('San Manuel', 'San Manuel'), " +
            "('San Pasqual', 'San Pasqual'), " +
            "('Santa Rosa', 'Santa Rosa'), " +
            "('Santa Rosa of Chuilla', 'Santa Rosa of Chuilla'), " +
            "('Santa Ynez', 'Santa Ynez'), " +
            "('Santee Sioux', 'Santee Sioux'), " +
            "('Sauk-Suiattle', 'Sauk-Suiattle'), " +
            "('Sault Ste. Marie', 'Sault Ste. Marie'), " +
            "('Savoonga', 'Savoonga'), " +
            "('Saxman', 'Saxman'), " +
            "('Scammon Bay', 'Scammon Bay'), " +
            "('Scotts Valley', 'Scotts Valley'), " +
            "('Selawik', 'Selawik'), " +
            "('Seldovia', 'Seldovia'), " +
            "('Seminole', 'Seminole'), " +
            "('Seminole of Oklahoma', 'Seminole of Oklahoma'), " +
            "('Seneca', 'Seneca'), " +
            "('Seneca-Cayuga', 'Seneca-Cayuga'), " +
            "('Shageluk', 'Shageluk'), " +
            "('Shakopee', 'Shakopee'), " +
            "('Shaktoolik', 'Shaktoolik'), " +
            "('Shawnee', 'Shawnee'), " +
            "('Sherwood Valley', 'Sherwood Valley'), " +
            "('Shingle Springs', 'Shingle Springs'), " +
            "('Shinnecock', 'Shinnecock'), " +
            "('Shishmaref IRA', 'Shishmaref IRA'), " +
            "('Shoalwater', 'Shoalwater'), " +
            "('Shoshone-Bannock', 'Shoshone-Bannock'), " +
            "('Shoshone-Paiute', 'Shoshone-Paiute'), " +
            "('Shungnak', 'Shungnak'), " +
            "('Siletz Tribe', 'Siletz Tribe'), " +
            "('Sisseton-Wahpeton', 'Sisseton-Wahpeton'), " +
            "('Sitka', 'Sitka'), " +
            "('Skagway', 'Skagway'), " +
            "('Skokomish', 'Skokomish'), " +
            "('Skull Valley', 'Skull Valley'), " +
            "('Sleetmute', 'Sleetmute'), " +
            "('Snoqualmie', 'Snoqualmie'), " +
            "('Soboba', 'Soboba'), " +
            "('Sokaogon', 'Sokaogon'), " +
            "('Solomon', 'Solomon'), " +
            "('South Naknek', 'South Naknek'), " +
            "('Southern Ute', 'Southern Ute'), " +
            "('Spirit Lake', 'Spirit Lake'), " +
            "('Spokane', 'Spokane'), " +
            "('Squaxin', 'Squaxin'), " +
            "('St. Croix', 'St. Croix'), " +
            "('St. George', 'St. George'), " +
            "('St. Michael IRA', 'St. Michael IRA'), " +
            "('Standing Rock', 'Standing Rock'), " +
            "('Stebbins', 'Stebbins'), " +
            "('Stevens Village', 'Stevens Village'), " +
            "('Stillaguamish', 'Stillaguamish'), " +
            "('Stockbridge', 'Stockbridge'), " +
            "('Stony River', 'Stony River'), " +
            "('Summit Lake', 'Summit Lake'), " +
            "('Sun\\'aq', 'Sun\\'aq'), " +
            "('Suquamish', 'Suquamish'), " +
            "('Susanville', 'Susanville'), " +
            "('Swinomish', 'Swinomish'), " +
            "('Sycuan', 'Sycuan'), " +
            "('Table Mountain', 'Table Mountain'), " +
            "('Takotna', 'Takotna'), " +
            "('Tanacross', 'Tanacross'), " +
            "('Tanana', 'Tanana'), " +
            "('Tangirnaq', 'Tangirnaq'), " +
            "('Tatitlek', 'Tatitlek'), " +
            "('Tazlina', 'Tazlina'), " +
            "('Tejon', 'Tejon'), " +
            "('Telida', 'Telida'), " +
            "('Teller', 'Teller'), " +
            "('Te-Moak', 'Te-Moak'), " +
            "('Tetlin', 'Tetlin'), " +
            "('Thlopthlocco', 'Thlopthlocco'), " +
            "('Three Affiliated', 'Three Affiliated'), " +
            "('Timbi-sha Shoshone', 'Timbi-sha Shoshone'), " +
            "('Tlingit & Haida', 'Tlingit & Haida'), " +
            "('Togiak', 'Togiak'), " +
            "('Tohono O\\'odham', 'Tohono O\\'odham'), " +
            "('Tolowa Dee-Ni\\'', 'Tolowa Dee-Ni\\''), " +
            "('Tonawanda', 'Tonawanda'), " +
            "('Tonkawa', 'Tonkawa'), " +
            "('Tonto Apache', 'Tonto Apache'), " +
            "('Torres Martinez', 'Torres Martinez'), " +
            "('Tulalip', 'Tulalip'), " +
            "('Tule River', 'Tule River'), " +
            "('Tuluksak', 'Tuluksak'), " +
            "('Tunica-Biloxi', 'Tunica-Biloxi'), " +
            "('Tuntutuliak', 'Tuntutuliak'), " +
            "('Tununak', 'Tununak'), " +
            "('Tuolumne', 'Tuolumne'), " +
            "('Turtle Mountain', 'Turtle Mountain'), " +
            "('Tuscarora', 'Tuscarora'), " +
            "('Twenty-Nine Palms', 'Twenty-Nine Palms'), " +
            "('Twin Hills', 'Twin Hills'), " +
            "('Tyonek', 'Tyonek'), " +
            "('Ugashik', 'Ugashik'), " +
            "('Umatilla Tribe', 'Umatilla Tribe'), " +
            "('Umkumiut', 'Umkumiut'), " +
            "('Unalakleet', 'Unalakleet'), " +
            "('Unga', 'Unga'), " +
            "('United Auburn', 'United Auburn'), " +
            "('United Keetoowah', 'United Keetoowah'), " +
            "('Upper Sioux', 'Upper Sioux'), " +
            "('Upper Skagit', 'Upper Skagit'), " +
            "('Ute', 'Ute'), " +
            "('Ute Mountain', 'Ute Mountain'), " +
            "('Venetie', 'Venetie'), " +
            "('Venetie IRA', 'Venetie IRA'), " +
            "('Viejas', 'Viejas'), " +
            "('Wainwright', 'Wainwright'), " +
            "('Wales', 'Wales'), " +
            "('Walker River', 'Walker River'), " +
            "('Wampanoag', 'Wampanoag'), " +
            "('Warms Springs Tribe', 'Warms Springs Tribe'), " +
            "('Washoe', 'Washoe'), " +
            "('White Earth', 'White Earth'), " +
            "('White Mountain', 'White Mountain'), " +
            "('White Mountain AK', 'White Mountain AK'), " +
            "('Wichita', 'Wichita'), " +
            "('Wilton', 'Wilton'), " +
            "('Winnebago', 'Winnebago'), " +
            "('Winnemucca', 'Winnemucca'), " +
            "('Wiyot', 'Wiyot'), " +
            "('Wrangell', 'Wrangell'), " +
            "('Wyandotte', 'Wyandotte'), " +
            "('Yakutat', 'Yakutat'), " +
            "('Yankton', 'Yankton'), " +
            "('Yavapai-Apache', 'Yavapai-Apache'), " +
            "('Yavapai-Prescott', 'Yavapai-Prescott'), " +
            "('Yerington', 'Yerington'), " +
            "('Yocha Dehe', 'Yocha Dehe'), " +
            "('Yomba Shoshone', 'Yomba Shoshone'), " +
            "('Ysleta Del Sur', 'Ysleta Del Sur'), " +
            "('Yurok', 'Yurok'), " +
            "('Zuni', 'Zuni'), " +
            "('Brothertown', 'Brothertown'), " +
            "('Mendota Mdewakanton', 'Mendota Mdewakanton Dakota Community'); ";

            // Sends the entire VALUES list in one call, so it succeeds or fails as a unit. Its
            // result becomes the method's return value.
            rtn = ExecuteChange("static_tribalAffiliationCodes", 1, strSQLUpdate, strSQLUpdateEnd);
        }
        // True means the table was dropped, recreated and filled. False means some step failed and
        // every step after it was skipped.
        return rtn;
    }
    /// <summary>
    /// Recreates the empty tribalAffiliation table, which pairs a student reference number with a
    /// tribal code. Like the method above, it drops the table first, so any rows it held are lost
    /// each time this runs.
    /// </summary>
    private static bool DoUpdate_210309_5()
    {
        // Same gate as in the other updates. It starts true and then carries each ExecuteChange
        // result forward.
        bool rtn = true;
        // Leading statement text placed before the table name. It is reassigned for each step.
        string strSQLUpdate = "";
        // Trailing statement text placed after the table name. It is reassigned for each step.
        string strSQLUpdateEnd = "";

        // Always true at this point, because rtn was just initialised.
        if (rtn)
        {
            // IF EXISTS lets the drop succeed on a database that has no tribalAffiliation table
            // yet.
            strSQLUpdate = "DROP TABLE IF EXISTS ";
            // The DROP needs only a semicolon after the table name.
            strSQLUpdateEnd = ";";
            // A failed drop sets rtn to false and skips the create, so the existing table stays
            // untouched.
            rtn = ExecuteChange("tribalAffiliation", 1, strSQLUpdate, strSQLUpdateEnd);
        }

        // Create only after a successful drop, because CREATE TABLE here has no IF NOT EXISTS
        // guard.
        if (rtn)
        {
            // Begins the CREATE TABLE statement for the link table.
            strSQLUpdate = "CREATE TABLE  ";
            // AutoSequenceID is an unsigned auto-increment primary key, so each row gets its own
            // ID. StuRefNum has no unique constraint, so one student can have several rows, one
            // per code. TribalCode uses the same varchar(50) width as the code table, but no
            // foreign key is declared, so the database does not check that the code exists there.
            // UpdateUsername defaults to a fixed value when none is given. UpdateDate has no
            // default, so inserts are expected to supply it.
            strSQLUpdateEnd = " ( " +
                "`AutoSequenceID` int(10) unsigned NOT NULL AUTO_INCREMENT, " +
                " `StuRefNum` bigint(20) NOT NULL, `TribalCode` varchar(50) NOT NULL, " +
                " `UpdateUsername` varchar(33) NOT NULL DEFAULT 'JMCADMIN', " +
                " `UpdateDate` datetime NOT NULL,  " +
                " PRIMARY KEY (`AutoSequenceID`) ) ENGINE=InnoDB DEFAULT CHARSET=latin1;";
            // The result of the create is the method's result, because nothing follows it.
            rtn = ExecuteChange("tribalAffiliation", 1, strSQLUpdate, strSQLUpdateEnd);
        }

        // True only if both the drop and the create returned true.
        return rtn;
    }
    /// <summary>
    /// Adds four rows to static_studentlistcategoryitems: two ancestry items under category 55 and
    /// two tribal affiliation items under category 54. Unlike the earlier updates, nothing is
    /// dropped or deleted first, so the rows are added to whatever the table already holds.
    /// </summary>
    private static bool DoUpdate_210309_6()
    {
        // Single-step update, so rtn only guards the one insert and carries its result.
        bool rtn = true;
        // Leading text for the INSERT.
        string strSQLUpdate = "";
        // Trailing text holding the VALUES list.
        string strSQLUpdateEnd = "";

        // Always true here. It keeps the same shape as the multi-step updates.
        if (rtn)
        {
            // No column list follows the table name, so each nine-value tuple must match the
            // table's column count and order exactly.
            strSQLUpdate = "INSERT INTO ";
            // Each tuple carries an explicit leading ID (762 to 765), a category ID (55 for the
            // ancestry items, 54 for the tribal ones), a display name, a short tag, an expression,
            // two repeated alias names, a state value and a trailing 0. In C#, \\'\\' becomes \'\'
            // in the SQL, so the stored expression text is '' AS AncestryCodes. Read as a
            // select-list fragment, that gives an empty string column named AncestryCodes, and the
            // same pattern produces TribalCodes and TribalDescriptions. Because the IDs are fixed,
            // running this again may conflict with the existing rows.
            strSQLUpdateEnd = " VALUES " +
                "(762,55,'Ancestry Codes','ancestry','\\'\\' AS AncestryCodes','AncestryCodes','AncestryCodes','WI',0),(763,55,'Ancestry Descriptions','ancestry','\\'\\' AS AncestryDescriptions','AncestryDescriptions','AncestryDescriptions','WI',0),(764,54,'Tribal Affiliation Codes','tribal','\\'\\' AS TribalCodes','TribalCodes','TribalCodes','WI',0),(765,54,'Tribal Affiliation Descriptions','tribal','\\'\\' AS TribalDescriptions','TribalDescriptions','TribalDescriptions','WI',0);";
            // The result of this single insert is the method's result.
            rtn = ExecuteChange("static_studentlistcategoryitems", 1, strSQLUpdate, strSQLUpdateEnd);
        }

        // True if ExecuteChange reported success for the insert.
        return rtn;
    }
    /// <summary>
    /// Registers categories 54 (Tribal Affiliations) and 55 (Race-Ancestry) in
    /// static_studentlistcategory. These are the category IDs that the items added by
    /// DoUpdate_210309_6 carry as their second value.
    /// </summary>
    private static bool DoUpdate_210309_7()
    {
        // Gate for the single insert. It starts true and then holds ExecuteChange's result.
        bool rtn = true;
        // Leading text for the INSERT.
        string strSQLUpdate = "";
        // Trailing text: the column list and VALUES.
        string strSQLUpdateEnd = "";

        // Always true at this point, because rtn was just initialised.
        if (rtn)
        {
            // Plain INSERT with no prior delete, so existing rows are kept. If either CategoryID
            // is already present and that column is unique, the statement fails and the method
            // returns false.
            strSQLUpdate = "INSERT INTO ";
            // Unlike the item insert, this names its columns (CategoryID, CategoryName, State), so
            // any other columns in the table take their defaults. Both rows use the same state
            // value as the items.
            strSQLUpdateEnd = " (CategoryID, CategoryName, State) VALUES " +
                " (54, 'Tribal Affiliations', 'WI'), " +
                " (55, 'Race-Ancestry', 'WI'); ";
            // Sends both category rows as one statement, so they are added together or not at all.
            rtn = ExecuteChange("static_studentlistcategory", 1, strSQLUpdate, strSQLUpdateEnd);
        }

        // Closes this part of the partial class. The DoUpdate methods here are private static and
        // are called from elsewhere in the same class.
        return rtn;
    }
}
