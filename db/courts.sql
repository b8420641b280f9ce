-- Tables and stored procedures of the court records indexing database, in MariaDB's dialect.
-- Parameters are named as DAL_Login names its SqlParameters; inside a procedure, columns are
-- qualified with a table alias, because an unqualified name that is also a parameter is the parameter.
-- Running it again keeps the data and replaces the procedures.

CREATE TABLE IF NOT EXISTS Users (
    Username VARCHAR(100) PRIMARY KEY,
    Password VARCHAR(100) COLLATE utf8mb4_bin NOT NULL
);

-- The three indexing forms' records. Name columns take up to 4000 characters, so they are TEXT.
CREATE TABLE IF NOT EXISTS Inheritance (
    RecId INT AUTO_INCREMENT PRIMARY KEY,
    Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME,
    Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT,
    HeirName2 TEXT, HeirName3 TEXT, HeirName4 TEXT, HeirName5 TEXT, HeirName6 TEXT,
    HeirName7 TEXT, HeirName8 TEXT, HeirName9 TEXT, HeirName10 TEXT
);

CREATE TABLE IF NOT EXISTS Authentication (
    RecId INT AUTO_INCREMENT PRIMARY KEY,
    Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME,
    Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT,
    Boxbarcode TEXT
);

CREATE TABLE IF NOT EXISTS FamilyGuidance (
    RecId INT AUTO_INCREMENT PRIMARY KEY,
    Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME,
    Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT
);

-- Every record of the three forms, with the form's name, for the checks that span them.
CREATE OR REPLACE VIEW AllRecords AS
    SELECT 'Inheritance' AS Form, i.RecId, i.Filebarcode, i.Case_No, i.Created_User FROM Inheritance i
    UNION ALL SELECT 'Authentication', a.RecId, a.Filebarcode, a.Case_No, a.Created_User FROM Authentication a
    UNION ALL SELECT 'FamilyGuidance', f.RecId, f.Filebarcode, f.Case_No, f.Created_User FROM FamilyGuidance f;

-- Civil court batches and the primary court files in them.
CREATE TABLE IF NOT EXISTS CivilCourtBatches (
    RecId INT AUTO_INCREMENT PRIMARY KEY,
    CourtType VARCHAR(500), CreatedUser VARCHAR(500), CreatedDate DATETIME
);

CREATE TABLE IF NOT EXISTS PrimaryCourt (
    RecId INT AUTO_INCREMENT PRIMARY KEY,
    BatchrefId INT, Filebarcode VARCHAR(50), PrimaryCaseNo VARCHAR(500), NameofParty1 TEXT,
    CreatedUser VARCHAR(50), CreatedDate DATETIME, IsVerified VARCHAR(50), Status VARCHAR(50),
    NameofParty2 TEXT, NameofParty3 TEXT, NameofParty4 TEXT, NameofParty5 TEXT, NameofParty6 TEXT,
    NameofParty7 TEXT, NameofParty8 TEXT, NameofParty9 TEXT, NameofParty10 TEXT,
    Boxbarcode TEXT, CaseOpeningDate DATE, CaseClosingDate DATE, barcodenumber TEXT,
    Stage VARCHAR(500), Department VARCHAR(500), PoliceCaseNo TEXT, PoliceProclamationNo TEXT,
    CourtType VARCHAR(500), CaseType VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS CaseTypes (
    CaseType VARCHAR(500) PRIMARY KEY
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE DD_Validate_Login(Username VARCHAR(4000), Password VARCHAR(4000))
    SELECT u.Username FROM Users u WHERE u.Username = Username AND u.Password = Password$$

CREATE OR REPLACE PROCEDURE DD_GetAllUsers()
    SELECT u.Username FROM Users u ORDER BY u.Username$$

CREATE OR REPLACE PROCEDURE DD_Save_Inheritance(Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME, Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT,
    HeirName2 TEXT, HeirName3 TEXT, HeirName4 TEXT, HeirName5 TEXT, HeirName6 TEXT, HeirName7 TEXT, HeirName8 TEXT, HeirName9 TEXT, HeirName10 TEXT)
    INSERT INTO Inheritance (Filebarcode, Case_No, File_Opening_Date, Name_Of_The_Party1, Heir_Name, Created_User, Created_date_Time,
        Is_Quality_Checked, Status, Name_Of_The_Party2, Name_Of_The_Party3, Name_Of_The_Party4, Name_Of_The_Party5, Name_Of_The_Party6,
        Name_Of_The_Party7, Name_Of_The_Party8, Name_Of_The_Party9, Name_Of_The_Party10,
        HeirName2, HeirName3, HeirName4, HeirName5, HeirName6, HeirName7, HeirName8, HeirName9, HeirName10)
    VALUES (Filebarcode, Case_No, File_Opening_Date, Name_Of_The_Party1, Heir_Name, Created_User, Created_date_Time,
        Is_Quality_Checked, Status, Name_Of_The_Party2, Name_Of_The_Party3, Name_Of_The_Party4, Name_Of_The_Party5, Name_Of_The_Party6,
        Name_Of_The_Party7, Name_Of_The_Party8, Name_Of_The_Party9, Name_Of_The_Party10,
        HeirName2, HeirName3, HeirName4, HeirName5, HeirName6, HeirName7, HeirName8, HeirName9, HeirName10)$$

CREATE OR REPLACE PROCEDURE DD_Update_Inheritance(Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME, Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    RecId INT, Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT,
    HeirName2 TEXT, HeirName3 TEXT, HeirName4 TEXT, HeirName5 TEXT, HeirName6 TEXT, HeirName7 TEXT, HeirName8 TEXT, HeirName9 TEXT, HeirName10 TEXT)
    UPDATE Inheritance t SET t.Filebarcode = Filebarcode, t.Case_No = Case_No, t.File_Opening_Date = File_Opening_Date,
        t.Name_Of_The_Party1 = Name_Of_The_Party1, t.Heir_Name = Heir_Name, t.Created_User = Created_User, t.Created_date_Time = Created_date_Time,
        t.Is_Quality_Checked = Is_Quality_Checked, t.Status = Status, t.Name_Of_The_Party2 = Name_Of_The_Party2,
        t.Name_Of_The_Party3 = Name_Of_The_Party3, t.Name_Of_The_Party4 = Name_Of_The_Party4, t.Name_Of_The_Party5 = Name_Of_The_Party5,
        t.Name_Of_The_Party6 = Name_Of_The_Party6, t.Name_Of_The_Party7 = Name_Of_The_Party7, t.Name_Of_The_Party8 = Name_Of_The_Party8,
        t.Name_Of_The_Party9 = Name_Of_The_Party9, t.Name_Of_The_Party10 = Name_Of_The_Party10,
        t.HeirName2 = HeirName2, t.HeirName3 = HeirName3, t.HeirName4 = HeirName4, t.HeirName5 = HeirName5, t.HeirName6 = HeirName6,
        t.HeirName7 = HeirName7, t.HeirName8 = HeirName8, t.HeirName9 = HeirName9, t.HeirName10 = HeirName10
    WHERE t.RecId = RecId$$

CREATE OR REPLACE PROCEDURE DD_Save_Authentication(Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME, Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT, Boxbarcode TEXT)
    INSERT INTO Authentication (Filebarcode, Case_No, File_Opening_Date, Name_Of_The_Party1, Heir_Name, Created_User, Created_date_Time,
        Is_Quality_Checked, Status, Name_Of_The_Party2, Name_Of_The_Party3, Name_Of_The_Party4, Name_Of_The_Party5, Name_Of_The_Party6,
        Name_Of_The_Party7, Name_Of_The_Party8, Name_Of_The_Party9, Name_Of_The_Party10, Boxbarcode)
    VALUES (Filebarcode, Case_No, File_Opening_Date, Name_Of_The_Party1, Heir_Name, Created_User, Created_date_Time,
        Is_Quality_Checked, Status, Name_Of_The_Party2, Name_Of_The_Party3, Name_Of_The_Party4, Name_Of_The_Party5, Name_Of_The_Party6,
        Name_Of_The_Party7, Name_Of_The_Party8, Name_Of_The_Party9, Name_Of_The_Party10, Boxbarcode)$$

-- The update sends no Boxbarcode, so the stored one stays.
CREATE OR REPLACE PROCEDURE DD_Update_Authentication(Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME, Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    RecId INT, Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT)
    UPDATE Authentication t SET t.Filebarcode = Filebarcode, t.Case_No = Case_No, t.File_Opening_Date = File_Opening_Date,
        t.Name_Of_The_Party1 = Name_Of_The_Party1, t.Heir_Name = Heir_Name, t.Created_User = Created_User, t.Created_date_Time = Created_date_Time,
        t.Is_Quality_Checked = Is_Quality_Checked, t.Status = Status, t.Name_Of_The_Party2 = Name_Of_The_Party2,
        t.Name_Of_The_Party3 = Name_Of_The_Party3, t.Name_Of_The_Party4 = Name_Of_The_Party4, t.Name_Of_The_Party5 = Name_Of_The_Party5,
        t.Name_Of_The_Party6 = Name_Of_The_Party6, t.Name_Of_The_Party7 = Name_Of_The_Party7, t.Name_Of_The_Party8 = Name_Of_The_Party8,
        t.Name_Of_The_Party9 = Name_Of_The_Party9, t.Name_Of_The_Party10 = Name_Of_The_Party10
    WHERE t.RecId = RecId$$

CREATE OR REPLACE PROCEDURE DD_Save_FamilyGuidance(Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME, Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT)
    INSERT INTO FamilyGuidance (Filebarcode, Case_No, File_Opening_Date, Name_Of_The_Party1, Heir_Name, Created_User, Created_date_Time,
        Is_Quality_Checked, Status, Name_Of_The_Party2, Name_Of_The_Party3, Name_Of_The_Party4, Name_Of_The_Party5, Name_Of_The_Party6,
        Name_Of_The_Party7, Name_Of_The_Party8, Name_Of_The_Party9, Name_Of_The_Party10)
    VALUES (Filebarcode, Case_No, File_Opening_Date, Name_Of_The_Party1, Heir_Name, Created_User, Created_date_Time,
        Is_Quality_Checked, Status, Name_Of_The_Party2, Name_Of_The_Party3, Name_Of_The_Party4, Name_Of_The_Party5, Name_Of_The_Party6,
        Name_Of_The_Party7, Name_Of_The_Party8, Name_Of_The_Party9, Name_Of_The_Party10)$$

CREATE OR REPLACE PROCEDURE DD_Update_FamilyGuidance(Filebarcode VARCHAR(50), Case_No VARCHAR(500), File_Opening_Date DATETIME,
    Name_Of_The_Party1 TEXT, Heir_Name TEXT, Created_User VARCHAR(50), Created_date_Time DATETIME, Is_Quality_Checked VARCHAR(50), Status VARCHAR(50),
    RecId INT, Name_Of_The_Party2 TEXT, Name_Of_The_Party3 TEXT, Name_Of_The_Party4 TEXT, Name_Of_The_Party5 TEXT, Name_Of_The_Party6 TEXT,
    Name_Of_The_Party7 TEXT, Name_Of_The_Party8 TEXT, Name_Of_The_Party9 TEXT, Name_Of_The_Party10 TEXT)
    UPDATE FamilyGuidance t SET t.Filebarcode = Filebarcode, t.Case_No = Case_No, t.File_Opening_Date = File_Opening_Date,
        t.Name_Of_The_Party1 = Name_Of_The_Party1, t.Heir_Name = Heir_Name, t.Created_User = Created_User, t.Created_date_Time = Created_date_Time,
        t.Is_Quality_Checked = Is_Quality_Checked, t.Status = Status, t.Name_Of_The_Party2 = Name_Of_The_Party2,
        t.Name_Of_The_Party3 = Name_Of_The_Party3, t.Name_Of_The_Party4 = Name_Of_The_Party4, t.Name_Of_The_Party5 = Name_Of_The_Party5,
        t.Name_Of_The_Party6 = Name_Of_The_Party6, t.Name_Of_The_Party7 = Name_Of_The_Party7, t.Name_Of_The_Party8 = Name_Of_The_Party8,
        t.Name_Of_The_Party9 = Name_Of_The_Party9, t.Name_Of_The_Party10 = Name_Of_The_Party10
    WHERE t.RecId = RecId$$

-- Listing: Type 'Single' is one barcode, 'Range' barcodes from FileBarcode to FileBarcodeRange, 'All' every record.
CREATE OR REPLACE PROCEDURE DD_GetAllInheritance(Type VARCHAR(500), FileBarcode VARCHAR(500), FileBarcodeRange VARCHAR(500))
    SELECT t.* FROM Inheritance t
    WHERE (Type = 'Single' AND t.Filebarcode = FileBarcode) OR (Type = 'Range' AND t.Filebarcode BETWEEN FileBarcode AND FileBarcodeRange) OR Type = 'All'
    ORDER BY t.RecId$$

CREATE OR REPLACE PROCEDURE DD_GetAuth(Type VARCHAR(500), FileBarcode VARCHAR(500), FileBarcodeRange VARCHAR(500))
    SELECT t.* FROM Authentication t
    WHERE (Type = 'Single' AND t.Filebarcode = FileBarcode) OR (Type = 'Range' AND t.Filebarcode BETWEEN FileBarcode AND FileBarcodeRange) OR Type = 'All'
    ORDER BY t.RecId$$

CREATE OR REPLACE PROCEDURE DD_GetFamilyGuidance(Type VARCHAR(500), FileBarcode VARCHAR(500), FileBarcodeRange VARCHAR(500))
    SELECT t.* FROM FamilyGuidance t
    WHERE (Type = 'Single' AND t.Filebarcode = FileBarcode) OR (Type = 'Range' AND t.Filebarcode BETWEEN FileBarcode AND FileBarcodeRange) OR Type = 'All'
    ORDER BY t.RecId$$

CREATE OR REPLACE PROCEDURE IsfileBarcodeExists(FileBarcode VARCHAR(4000), OUT ResultOut VARCHAR(500))
    SET ResultOut = IF(EXISTS(SELECT 1 FROM AllRecords r WHERE r.Filebarcode = FileBarcode), 'Exists', 'Not Exists')$$

CREATE OR REPLACE PROCEDURE IscaseNoExists(CaseNo VARCHAR(4000), Formname VARCHAR(4000), OUT ResultOut VARCHAR(500))
    SET ResultOut = IF(EXISTS(SELECT 1 FROM AllRecords r WHERE r.Form = Formname AND r.Case_No = CaseNo), 'Exists', 'Not Exists')$$

-- The record being edited (record RecId of type Form) is not counted against itself.
CREATE OR REPLACE PROCEDURE IsfileBarcodeExistsUpdate(FileBarcode VARCHAR(4000), OUT ResultOut VARCHAR(500), Form VARCHAR(500), RecId INT)
    SET ResultOut = IF(EXISTS(SELECT 1 FROM AllRecords r WHERE r.Filebarcode = FileBarcode AND NOT (r.Form = Form AND r.RecId = RecId)),
        'Exists', 'Not Exists')$$

-- FileBarcode carries the case number here, as DAL_Login names it.
CREATE OR REPLACE PROCEDURE IsCaseNoExistsUpdate(FileBarcode VARCHAR(4000), OUT ResultOut VARCHAR(500), Form VARCHAR(500), RecId INT)
    SET ResultOut = IF(EXISTS(SELECT 1 FROM AllRecords r WHERE r.Form = Form AND r.Case_No = FileBarcode AND r.RecId <> RecId),
        'Exists', 'Not Exists')$$

CREATE OR REPLACE PROCEDURE DD_GetAllInheritanceByRecId(frm VARCHAR(500), Recid INT)
BEGIN
    IF frm = 'Inheritance' THEN SELECT t.* FROM Inheritance t WHERE t.RecId = Recid;
    ELSEIF frm = 'Authentication' THEN SELECT t.* FROM Authentication t WHERE t.RecId = Recid;
    ELSEIF frm = 'FamilyGuidance' THEN SELECT t.* FROM FamilyGuidance t WHERE t.RecId = Recid;
    END IF;
END$$

CREATE OR REPLACE PROCEDURE DD_GetLastRecord(frm VARCHAR(50), CurrentUser VARCHAR(50))
BEGIN
    DECLARE LastRecId INT DEFAULT (SELECT MAX(r.RecId) FROM AllRecords r WHERE r.Form = frm AND r.Created_User = CurrentUser);
    CALL DD_GetAllInheritanceByRecId(frm, LastRecId);
END$$

-- MODE 'Insert' registers a new batch, 'Update' changes batch RECID; any other MODE leaves BATCHREFID empty.
CREATE OR REPLACE PROCEDURE DD_SAVE_CIVILCOURTREGISTRATION(MODE VARCHAR(50), RECID INT, COURTTYPE VARCHAR(500), CREATEDUSER VARCHAR(500), OUT BATCHREFID INT)
BEGIN
    IF MODE = 'Insert' THEN
        INSERT INTO CivilCourtBatches (CourtType, CreatedUser, CreatedDate) VALUES (COURTTYPE, CREATEDUSER, NOW());
        SET BATCHREFID = LAST_INSERT_ID();
    ELSEIF MODE = 'Update' THEN
        UPDATE CivilCourtBatches b SET b.CourtType = COURTTYPE WHERE b.RecId = RECID;
        SET BATCHREFID = RECID;
    END IF;
END$$

CREATE OR REPLACE PROCEDURE DD_GETALLBATCHES_CIVILCOURT()
    SELECT b.* FROM CivilCourtBatches b ORDER BY b.RecId$$

-- The batches holding a file of that department whose batch id, barcode or case number (Searchtype) is SearchValue.
CREATE OR REPLACE PROCEDURE DD_GETALLBATCHES_CIVILCOURT_SearchValue(Searchtype VARCHAR(50), SearchValue VARCHAR(500), department VARCHAR(500))
    SELECT b.* FROM CivilCourtBatches b
    WHERE EXISTS (SELECT 1 FROM PrimaryCourt p WHERE p.BatchrefId = b.RecId AND p.Department = department
        AND ((Searchtype = 'BatchId' AND CAST(b.RecId AS CHAR) = SearchValue)
            OR (Searchtype = 'FileBarcode' AND p.Filebarcode = SearchValue)
            OR (Searchtype = 'CaseNo' AND p.PrimaryCaseNo = SearchValue)))
    ORDER BY b.RecId$$

-- Mode 'Insert' adds a file to batch BatchrefId, 'Update' rewrites file RecId; RES_OUT gives the file's RecId.
-- The case dates come as 'yyyy-MM-dd' text, and empty text is no date.
CREATE OR REPLACE PROCEDURE DD_INSERT_PRIMARY_COURT(BatchrefId INT, Filebarcode VARCHAR(50), PrimaryCaseNo VARCHAR(500), NameofParty1 TEXT,
    OUT RES_OUT INT, CreatedUser VARCHAR(50), CreatedDate DATETIME, IsVerified VARCHAR(50), Status VARCHAR(50),
    NameofParty2 TEXT, NameofParty3 TEXT, NameofParty4 TEXT, NameofParty5 TEXT, NameofParty6 TEXT,
    NameofParty7 TEXT, NameofParty8 TEXT, NameofParty9 TEXT, NameofParty10 TEXT, Boxbarcode TEXT,
    CaseOpeningDate VARCHAR(4000), CaseClosingDate VARCHAR(4000), barcodenumber TEXT, Mode VARCHAR(4000), RecId INT,
    Stage VARCHAR(500), Department VARCHAR(500), PoliceCaseNo TEXT, PoliceProclamationNo TEXT, CourtType VARCHAR(500), CaseType VARCHAR(500))
BEGIN
    IF Mode = 'Insert' THEN
        INSERT INTO PrimaryCourt (BatchrefId, Filebarcode, PrimaryCaseNo, NameofParty1, CreatedUser, CreatedDate, IsVerified, Status,
            NameofParty2, NameofParty3, NameofParty4, NameofParty5, NameofParty6, NameofParty7, NameofParty8, NameofParty9, NameofParty10,
            Boxbarcode, CaseOpeningDate, CaseClosingDate, barcodenumber, Stage, Department, PoliceCaseNo, PoliceProclamationNo, CourtType, CaseType)
        VALUES (BatchrefId, Filebarcode, PrimaryCaseNo, NameofParty1, CreatedUser, CreatedDate, IsVerified, Status,
            NameofParty2, NameofParty3, NameofParty4, NameofParty5, NameofParty6, NameofParty7, NameofParty8, NameofParty9, NameofParty10,
            Boxbarcode, STR_TO_DATE(NULLIF(CaseOpeningDate, ''), '%Y-%m-%d'), STR_TO_DATE(NULLIF(CaseClosingDate, ''), '%Y-%m-%d'),
            barcodenumber, Stage, Department, PoliceCaseNo, PoliceProclamationNo, CourtType, CaseType);
        SET RES_OUT = LAST_INSERT_ID();
    ELSEIF Mode = 'Update' THEN
        UPDATE PrimaryCourt p SET p.BatchrefId = BatchrefId, p.Filebarcode = Filebarcode, p.PrimaryCaseNo = PrimaryCaseNo,
            p.NameofParty1 = NameofParty1, p.CreatedUser = CreatedUser, p.CreatedDate = CreatedDate, p.IsVerified = IsVerified, p.Status = Status,
            p.NameofParty2 = NameofParty2, p.NameofParty3 = NameofParty3, p.NameofParty4 = NameofParty4, p.NameofParty5 = NameofParty5,
            p.NameofParty6 = NameofParty6, p.NameofParty7 = NameofParty7, p.NameofParty8 = NameofParty8, p.NameofParty9 = NameofParty9,
            p.NameofParty10 = NameofParty10, p.Boxbarcode = Boxbarcode,
            p.CaseOpeningDate = STR_TO_DATE(NULLIF(CaseOpeningDate, ''), '%Y-%m-%d'), p.CaseClosingDate = STR_TO_DATE(NULLIF(CaseClosingDate, ''), '%Y-%m-%d'),
            p.barcodenumber = barcodenumber, p.Stage = Stage, p.Department = Department, p.PoliceCaseNo = PoliceCaseNo,
            p.PoliceProclamationNo = PoliceProclamationNo, p.CourtType = CourtType, p.CaseType = CaseType
        WHERE p.RecId = RecId;
        SET RES_OUT = RecId;
    END IF;
END$$

CREATE OR REPLACE PROCEDURE DD_GetPrimaryCourtDateByRecID(RecID INT)
    SELECT p.* FROM PrimaryCourt p WHERE p.RecId = RecID$$

CREATE OR REPLACE PROCEDURE LookUp_Primary_Court(CaseNo VARCHAR(500), Casetype VARCHAR(500))
    SELECT p.* FROM PrimaryCourt p WHERE p.PrimaryCaseNo = CaseNo AND p.CaseType = Casetype ORDER BY p.RecId$$

CREATE OR REPLACE PROCEDURE DD_GETCIVILCOURTFILES_BYREFID(COURT_TYPE VARCHAR(500), REFID INT)
    SELECT p.* FROM PrimaryCourt p WHERE p.BatchrefId = REFID AND p.CourtType = COURT_TYPE ORDER BY p.RecId$$

CREATE OR REPLACE PROCEDURE DD_GETReferences(COURT_TYPE VARCHAR(500), REFID INT, Department VARCHAR(500))
    SELECT p.RecId, p.Filebarcode, p.PrimaryCaseNo, p.Boxbarcode FROM PrimaryCourt p
    WHERE p.BatchrefId = REFID AND p.CourtType = COURT_TYPE AND p.Department = Department ORDER BY p.RecId$$

-- The case types that begin with caseType; empty text gives them all.
CREATE OR REPLACE PROCEDURE DD_GetCasetypes(caseType VARCHAR(50))
    SELECT c.CaseType FROM CaseTypes c WHERE LEFT(c.CaseType, CHAR_LENGTH(caseType)) = caseType ORDER BY c.CaseType$$

-- Files per creating user at Stage ('All': any), made by User ('All': anyone), whose date named by datetype
-- lies from Datefrom1 to dateTo1 ('yyyy-MM-dd', both days included).
CREATE OR REPLACE PROCEDURE Dd_Report_FileCount(Stage VARCHAR(50), Datefrom1 VARCHAR(500), dateTo1 VARCHAR(500), User VARCHAR(50), datetype VARCHAR(50))
    SELECT p.CreatedUser, COUNT(*) AS FileCount FROM PrimaryCourt p
    WHERE (Stage = 'All' OR p.Stage = Stage) AND (User = 'All' OR p.CreatedUser = User)
        AND DATE(CASE datetype WHEN 'CreatedDate' THEN p.CreatedDate WHEN 'CaseOpeningDate' THEN p.CaseOpeningDate
            WHEN 'CaseClosingDate' THEN p.CaseClosingDate END) BETWEEN STR_TO_DATE(Datefrom1, '%Y-%m-%d') AND STR_TO_DATE(dateTo1, '%Y-%m-%d')
    GROUP BY p.CreatedUser ORDER BY p.CreatedUser$$

DELIMITER ;
