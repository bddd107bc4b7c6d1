-- IxnoLio database: schemas, tables, views, functions, stored procedures and the seed rows the
-- program needs at start-up. Run it in a new, empty database with a case-insensitive collation
-- (for example Arabic_CI_AS): the code names some columns in another case (TransTYpeEName).
-- Batches are separated by GO. The dbo schema exists in every database and is not created here.
-- Keys are supplied by the program (dbo.GetMaxID and MAX + 1 serials), so no column is IDENTITY.
-- Process types (@ProsessType, @ProcessType in Production orders): 1 = save (insert when the key is
-- new, otherwise update), 2 = delete, 3 = list, 4 = read one record, 5 = delete all lines (or, for
-- Inventory.sp_TransHead, find a receipt from production).

CREATE SCHEMA Accounts
GO
CREATE SCHEMA Branches
GO
CREATE SCHEMA Financial
GO
CREATE SCHEMA Inventory
GO
CREATE SCHEMA Production
GO

-- ============================================================================================
-- Tables
-- ============================================================================================

-- Record locks taken by clsFunctions.ProtectRecord: INSERT without a column list, so exactly these
-- four columns in this order. A second station locking the same record meets the primary key (2627).
CREATE TABLE dbo.NetworkProtector
(
    FormName nvarchar(200) NOT NULL,
    FormValue nvarchar(100) NOT NULL,
    SystemName nvarchar(50) NOT NULL,
    StationName nvarchar(200) NULL,
    CONSTRAINT PK_NetworkProtector PRIMARY KEY (FormName, FormValue, SystemName)
)
GO

CREATE TABLE Accounts.Settings
(
    SettingID int NOT NULL,
    SystemLanguage nvarchar(2) NOT NULL,
    ActivePeriod int NOT NULL,
    CONSTRAINT PK_Settings PRIMARY KEY (SettingID)
)
GO

CREATE TABLE Accounts.AccountingPeriods
(
    PeriodID int NOT NULL,
    StartsIn datetime NOT NULL,
    EndsIn datetime NOT NULL,
    IsActive bit NOT NULL DEFAULT 0,
    IsClosed bit NOT NULL DEFAULT 0,
    CONSTRAINT PK_AccountingPeriods PRIMARY KEY (PeriodID)
)
GO

-- Read with SELECT *: the logo must stay at ordinal 13.
CREATE TABLE Accounts.CompanyData
(
    CompanyID int NOT NULL,
    CompanyAName nvarchar(200) NULL,
    CompanyEName nvarchar(200) NULL,
    CompanyAddress nvarchar(300) NULL,
    Tel1 nvarchar(50) NULL,
    Tel2 nvarchar(50) NULL,
    Mobile1 nvarchar(50) NULL,
    Mobile2 nvarchar(50) NULL,
    Fax nvarchar(50) NULL,
    Email nvarchar(100) NULL,
    WebSite nvarchar(100) NULL,
    TaxNo nvarchar(50) NULL,
    CommercialRegNo nvarchar(50) NULL,
    CompanyLogo varbinary(max) NULL,
    CONSTRAINT PK_CompanyData PRIMARY KEY (CompanyID)
)
GO

CREATE TABLE Accounts.AccountNature
(
    ID int NOT NULL,
    ArabicName nvarchar(100) NULL,
    EnglishName nvarchar(100) NULL,
    CONSTRAINT PK_AccountNature PRIMARY KEY (ID)
)
GO

CREATE TABLE Accounts.FinalAccount
(
    ID int NOT NULL,
    ArabicName nvarchar(100) NULL,
    EnglishName nvarchar(100) NULL,
    CONSTRAINT PK_FinalAccount PRIMARY KEY (ID)
)
GO

CREATE TABLE Accounts.AccountType
(
    ID int NOT NULL,
    ArabicName nvarchar(100) NULL,
    EnglishName nvarchar(100) NULL,
    CONSTRAINT PK_AccountType PRIMARY KEY (ID)
)
GO

-- The account form reads the read-one result by ordinal (2-8, 11, 12), so keep this order.
CREATE TABLE Accounts.AccountsTree
(
    AccountSerial int NOT NULL,
    AccountCode nvarchar(50) NOT NULL,
    AccountArabicName nvarchar(200) NULL,
    AccountEnglishName nvarchar(200) NULL,
    AccountNature int NULL,
    ParentID int NULL,
    AccountSortLevel int NULL,
    FinalAccount int NULL,
    AccountLevel int NULL,
    AccountType int NULL,
    UserID int NULL,
    IsLocked bit NOT NULL DEFAULT 0,
    Notes nvarchar(1000) NULL,
    CONSTRAINT PK_AccountsTree PRIMARY KEY (AccountSerial),
    CONSTRAINT UQ_AccountsTree_AccountCode UNIQUE (AccountCode),
    CONSTRAINT FK_AccountsTree_AccountNature FOREIGN KEY (AccountNature) REFERENCES Accounts.AccountNature (ID) ON DELETE NO ACTION,
    CONSTRAINT FK_AccountsTree_FinalAccount FOREIGN KEY (FinalAccount) REFERENCES Accounts.FinalAccount (ID) ON DELETE NO ACTION,
    CONSTRAINT FK_AccountsTree_Parent FOREIGN KEY (ParentID) REFERENCES Accounts.AccountsTree (AccountSerial) ON DELETE NO ACTION
)
GO

-- Voucher headers, read with SELECT * by ordinal (2, 3, 5, 6, 13, 14). The posted flag is spelt
-- Poested, as the code's own SQL spells it.
CREATE TABLE Accounts.Journal
(
    EntryID int NOT NULL,
    CompanyID int NULL,
    EntryValue decimal(18, 2) NULL,
    EntryDate datetime NULL,
    EntryHijriDate nvarchar(20) NULL,
    EntryDescription nvarchar(500) NULL,
    Poested bit NOT NULL DEFAULT 0,
    PostedBy int NULL,
    PostedIn datetime NULL,
    UserID int NULL,
    AccountingPeriod int NULL,
    DeletedBy int NULL,
    DeletedIn datetime NULL,
    IsDeleted bit NOT NULL DEFAULT 0,
    Notes nvarchar(1000) NULL,
    CONSTRAINT PK_Journal PRIMARY KEY (EntryID),
    CONSTRAINT FK_Journal_AccountingPeriods FOREIGN KEY (AccountingPeriod) REFERENCES Accounts.AccountingPeriods (PeriodID) ON DELETE NO ACTION
)
GO

CREATE TABLE Accounts.JournalDetails
(
    EntryID int NOT NULL,
    LineID int NOT NULL,
    AccountID int NOT NULL,
    DebitValue decimal(18, 2) NULL,
    CreditValue decimal(18, 2) NULL,
    LineDescription nvarchar(500) NULL,
    Supported bit NOT NULL DEFAULT 0,
    IsBeginningBalance bit NOT NULL DEFAULT 0,
    CONSTRAINT PK_JournalDetails PRIMARY KEY (EntryID, LineID),
    CONSTRAINT FK_JournalDetails_Journal FOREIGN KEY (EntryID) REFERENCES Accounts.Journal (EntryID) ON DELETE CASCADE,
    CONSTRAINT FK_JournalDetails_AccountsTree FOREIGN KEY (AccountID) REFERENCES Accounts.AccountsTree (AccountSerial) ON DELETE NO ACTION
)
GO

CREATE TABLE Accounts.ReportsDictionary
(
    ReportId int NOT NULL,
    ReportArabicName nvarchar(200) NULL,
    ReportEnglishName nvarchar(200) NULL,
    CONSTRAINT PK_ReportsDictionary PRIMARY KEY (ReportId)
)
GO

-- RangeName is one of Account, Date, AccType, BalNature, TransID, StoreID, TransType
-- (frmReportRanges); the parameter names are those of the report files.
CREATE TABLE Accounts.ReportRanges
(
    ReportId int NOT NULL,
    SortOrder int NOT NULL,
    RangeName nvarchar(20) NOT NULL,
    FromParamName nvarchar(50) NULL,
    FromArabicName nvarchar(100) NULL,
    FromEnglishName nvarchar(100) NULL,
    ToParamName nvarchar(50) NULL,
    ToArabicName nvarchar(100) NULL,
    ToEnglishName nvarchar(100) NULL,
    CONSTRAINT PK_ReportRanges PRIMARY KEY (ReportId, SortOrder)
)
GO

CREATE TABLE Accounts.ReportGenerator
(
    ReportID int NOT NULL,
    ArabicReportName nvarchar(200) NULL,
    EnglishReportName nvarchar(200) NULL,
    CONSTRAINT PK_ReportGenerator PRIMARY KEY (ReportID)
)
GO

-- FieldType: 1 title, 2 empty row, 3 single line, 4 double line, 5 specific account, 6 summation.
-- FieldValue: 1 empty, 2 account balance, 3 formula.
CREATE TABLE Accounts.ReportGeneratorDetails
(
    ReportID int NOT NULL,
    RowID int NOT NULL,
    ArabicFieldName nvarchar(200) NULL,
    EnglishFieldName nvarchar(200) NULL,
    FieldType int NULL,
    FieldValue int NULL,
    FieldFormula nvarchar(1000) NULL,
    IsBold bit NOT NULL DEFAULT 0,
    SpaceCount int NULL,
    CONSTRAINT PK_ReportGeneratorDetails PRIMARY KEY (ReportID, RowID)
)
GO

-- The computed rows of a designed statement (clsReportGenerator), which the statement's report reads.
CREATE TABLE Accounts.ReportGeneratorValues
(
    ReportID int NOT NULL,
    RowID int NOT NULL,
    ArabicFieldName nvarchar(200) NULL,
    EnglishFieldName nvarchar(200) NULL,
    FieldType int NULL,
    IsBold bit NOT NULL DEFAULT 0,
    SpaceCount int NULL,
    RowValue decimal(18, 4) NULL,
    CONSTRAINT PK_ReportGeneratorValues PRIMARY KEY (ReportID, RowID)
)
GO

-- A basic-data record's Arabic name is its own: a second record with the same name (for a
-- subgroup, in the same group) is refused with 2627, which the forms report as a duplicate.
CREATE TABLE Branches.Branches
(
    BranchID int NOT NULL,
    BranchArabicName nvarchar(200) NULL,
    BranchEnglishName nvarchar(200) NULL,
    BranchAddress nvarchar(300) NULL,
    BranchPhone nvarchar(50) NULL,
    BranchAdmin nvarchar(200) NULL,
    CONSTRAINT PK_Branches PRIMARY KEY (BranchID),
    CONSTRAINT UQ_Branches_ArabicName UNIQUE (BranchArabicName)
)
GO

CREATE TABLE Financial.Banks
(
    BankID int NOT NULL,
    BankArabicName nvarchar(200) NULL,
    BankEnglishName nvarchar(200) NULL,
    CONSTRAINT PK_Banks PRIMARY KEY (BankID),
    CONSTRAINT UQ_Banks_ArabicName UNIQUE (BankArabicName)
)
GO

CREATE TABLE Financial.Coffers
(
    CofferID int NOT NULL,
    CofferArabicName nvarchar(200) NULL,
    CofferEnglishName nvarchar(200) NULL,
    CofferTeller nvarchar(200) NULL,
    BranchID int NULL,
    CONSTRAINT PK_Coffers PRIMARY KEY (CofferID),
    CONSTRAINT UQ_Coffers_ArabicName UNIQUE (CofferArabicName),
    CONSTRAINT FK_Coffers_Branches FOREIGN KEY (BranchID) REFERENCES Branches.Branches (BranchID) ON DELETE NO ACTION
)
GO

-- Exactly three columns: two queries append Units.* to ItemsUnit columns and order by SortID.
CREATE TABLE Inventory.Units
(
    UnitID int NOT NULL,
    UnitArabicName nvarchar(100) NULL,
    UnitEnglishName nvarchar(100) NULL,
    CONSTRAINT PK_Units PRIMARY KEY (UnitID),
    CONSTRAINT UQ_Units_ArabicName UNIQUE (UnitArabicName)
)
GO

CREATE TABLE Inventory.ItemsGroups
(
    GroupID int NOT NULL,
    GroupArabicName nvarchar(200) NULL,
    GroupEnglishName nvarchar(200) NULL,
    CONSTRAINT PK_ItemsGroups PRIMARY KEY (GroupID),
    CONSTRAINT UQ_ItemsGroups_ArabicName UNIQUE (GroupArabicName)
)
GO

CREATE TABLE Inventory.ItemsSubGroups
(
    SubGroupID int NOT NULL,
    SubGroupArabicName nvarchar(200) NULL,
    SubGroupEnglishName nvarchar(200) NULL,
    GroupID int NULL,
    CONSTRAINT PK_ItemsSubGroups PRIMARY KEY (SubGroupID),
    CONSTRAINT UQ_ItemsSubGroups_ArabicName UNIQUE (GroupID, SubGroupArabicName),
    CONSTRAINT FK_ItemsSubGroups_ItemsGroups FOREIGN KEY (GroupID) REFERENCES Inventory.ItemsGroups (GroupID) ON DELETE NO ACTION
)
GO

CREATE TABLE Inventory.ItemsColors
(
    ColorID int NOT NULL,
    ColorArabicName nvarchar(100) NULL,
    ColorEnglishName nvarchar(100) NULL,
    CONSTRAINT PK_ItemsColors PRIMARY KEY (ColorID),
    CONSTRAINT UQ_ItemsColors_ArabicName UNIQUE (ColorArabicName)
)
GO

-- IsItem = 1: a manufactured item (with materials and stages); 0: a raw material.
CREATE TABLE Inventory.Items
(
    ItemID int NOT NULL,
    ItemBarcode nvarchar(50) NULL,
    ItemArabicName nvarchar(200) NULL,
    ItemEnglishName nvarchar(200) NULL,
    ItemGroup int NULL,
    ItemHeight decimal(18, 4) NULL,
    ItemWidth decimal(18, 4) NULL,
    ItemArea decimal(18, 4) NULL,
    ItemCost decimal(18, 4) NULL,
    ReOrderPoint decimal(18, 4) NULL,
    MaxQuantity decimal(18, 4) NULL,
    HasSerial bit NOT NULL DEFAULT 0,
    HasExpireDate bit NOT NULL DEFAULT 0,
    ItemSubGroup int NULL,
    IsItem bit NOT NULL DEFAULT 0,
    CONSTRAINT PK_Items PRIMARY KEY (ItemID),
    CONSTRAINT FK_Items_ItemsGroups FOREIGN KEY (ItemGroup) REFERENCES Inventory.ItemsGroups (GroupID) ON DELETE NO ACTION,
    CONSTRAINT FK_Items_ItemsSubGroups FOREIGN KEY (ItemSubGroup) REFERENCES Inventory.ItemsSubGroups (SubGroupID) ON DELETE NO ACTION
)
GO

CREATE TABLE Production.EmploymentCosts
(
    EmploymentID int NOT NULL,
    EmploymentArabicName nvarchar(200) NULL,
    EmploymentEnglishName nvarchar(200) NULL,
    EmploymentWork nvarchar(200) NULL,
    EmploymentHourCost decimal(18, 2) NULL,
    EmploymentDayCost decimal(18, 2) NULL,
    EmploymentMonthCost decimal(18, 2) NULL,
    CONSTRAINT PK_EmploymentCosts PRIMARY KEY (EmploymentID)
)
GO

CREATE TABLE Production.Employees
(
    EmployeeID int NOT NULL,
    EmployeeArabicName nvarchar(200) NULL,
    EmployeeEnglishName nvarchar(200) NULL,
    EmployeeAddress nvarchar(300) NULL,
    EmployeeNationality nvarchar(100) NULL,
    EmployeeNationalID nvarchar(50) NULL,
    EmploymentID int NULL,
    CONSTRAINT PK_Employees PRIMARY KEY (EmployeeID),
    CONSTRAINT FK_Employees_EmploymentCosts FOREIGN KEY (EmploymentID) REFERENCES Production.EmploymentCosts (EmploymentID) ON DELETE NO ACTION
)
GO

CREATE TABLE Production.Machines
(
    MachineID int NOT NULL,
    MachineArabicName nvarchar(200) NULL,
    MachineEnglishName nvarchar(200) NULL,
    MachineHomeCountry nvarchar(100) NULL,
    MachineWork nvarchar(200) NULL,
    MachinePurchasingDate datetime NULL,
    MachinePurchasingHijriDate nvarchar(20) NULL,
    MachinePurchasingPrice decimal(18, 2) NULL,
    MachineWorkHour decimal(18, 4) NULL,
    MachineHourCosts decimal(18, 2) NULL,
    MachineDailyCosts decimal(18, 2) NULL,
    MachineMonthlyCosts decimal(18, 2) NULL,
    OthersCosts decimal(18, 2) NULL,
    CONSTRAINT PK_Machines PRIMARY KEY (MachineID)
)
GO

-- Read with SELECT *: the cost must stay at ordinal 3.
CREATE TABLE Production.ProductionStages
(
    StageID int NOT NULL,
    StageArabicName nvarchar(200) NULL,
    StageEnglishName nvarchar(200) NULL,
    StageCost decimal(18, 2) NULL,
    CONSTRAINT PK_ProductionStages PRIMARY KEY (StageID)
)
GO

-- A stage's workers and machines belong to the stage: they go with it when it is deleted.
CREATE TABLE Production.StageEmployment
(
    StageID int NOT NULL,
    EmploymentID int NOT NULL,
    EmployeesCount int NULL,
    CONSTRAINT PK_StageEmployment PRIMARY KEY (StageID, EmploymentID),
    CONSTRAINT FK_StageEmployment_ProductionStages FOREIGN KEY (StageID) REFERENCES Production.ProductionStages (StageID) ON DELETE CASCADE,
    CONSTRAINT FK_StageEmployment_EmploymentCosts FOREIGN KEY (EmploymentID) REFERENCES Production.EmploymentCosts (EmploymentID) ON DELETE NO ACTION
)
GO

CREATE TABLE Production.StageMachines
(
    StageID int NOT NULL,
    MachineID int NOT NULL,
    MachineWorkHours decimal(18, 4) NULL,
    CONSTRAINT PK_StageMachines PRIMARY KEY (StageID, MachineID),
    CONSTRAINT FK_StageMachines_ProductionStages FOREIGN KEY (StageID) REFERENCES Production.ProductionStages (StageID) ON DELETE CASCADE,
    CONSTRAINT FK_StageMachines_Machines FOREIGN KEY (MachineID) REFERENCES Production.Machines (MachineID) ON DELETE NO ACTION
)
GO

CREATE TABLE Production.RawMaterials
(
    MaterialID int NOT NULL,
    MaterialBarcode nvarchar(50) NULL,
    MaterialArabicName nvarchar(200) NULL,
    MaterialEnglishName nvarchar(200) NULL,
    MaterialGroup int NULL,
    MaterialHeight decimal(18, 4) NULL,
    MaterialWidth decimal(18, 4) NULL,
    MaterialArea decimal(18, 4) NULL,
    ReOrderPoint decimal(18, 4) NULL,
    MaxQuantity decimal(18, 4) NULL,
    MaterialSubGroup int NULL,
    CONSTRAINT PK_RawMaterials PRIMARY KEY (MaterialID),
    CONSTRAINT FK_RawMaterials_ItemsGroups FOREIGN KEY (MaterialGroup) REFERENCES Inventory.ItemsGroups (GroupID) ON DELETE NO ACTION,
    CONSTRAINT FK_RawMaterials_ItemsSubGroups FOREIGN KEY (MaterialSubGroup) REFERENCES Inventory.ItemsSubGroups (SubGroupID) ON DELETE NO ACTION
)
GO

-- INSERT without a column list (frmMaterials): exactly these five columns in this order. The
-- material is deleted before its units, so they cascade.
CREATE TABLE Production.RawMaterialUnits
(
    MaterialID int NOT NULL,
    UnitID int NULL,
    EquivalentQuantity decimal(18, 4) NULL,
    UnitPrice decimal(18, 2) NULL,
    SortID int NOT NULL,
    CONSTRAINT PK_RawMaterialUnits PRIMARY KEY (MaterialID, SortID),
    CONSTRAINT FK_RawMaterialUnits_RawMaterials FOREIGN KEY (MaterialID) REFERENCES Production.RawMaterials (MaterialID) ON DELETE CASCADE,
    CONSTRAINT FK_RawMaterialUnits_Units FOREIGN KEY (UnitID) REFERENCES Inventory.Units (UnitID) ON DELETE NO ACTION
)
GO

-- INSERT without a column list (frmItems): exactly these five columns in this order.
-- SortID 1 is the retail (base) unit, 2 and 3 the wholesale units.
CREATE TABLE Inventory.ItemsUnit
(
    ItemID int NOT NULL,
    UnitID int NOT NULL,
    EquivalentQuantity decimal(18, 4) NULL,
    UnitPrice decimal(18, 2) NULL,
    SortID int NOT NULL,
    CONSTRAINT PK_ItemsUnit PRIMARY KEY (ItemID, UnitID),
    CONSTRAINT UQ_ItemsUnit_SortID UNIQUE (ItemID, SortID),
    CONSTRAINT FK_ItemsUnit_Items FOREIGN KEY (ItemID) REFERENCES Inventory.Items (ItemID) ON DELETE CASCADE,
    CONSTRAINT FK_ItemsUnit_Units FOREIGN KEY (UnitID) REFERENCES Inventory.Units (UnitID) ON DELETE NO ACTION
)
GO

-- Bill of materials of a manufactured item (ItemsID, spelt so by the code); MaterialID is an item
-- too, and an item used as a material elsewhere cannot be deleted.
CREATE TABLE Inventory.ItemsMaterials
(
    ItemsID int NOT NULL,
    MaterialID int NOT NULL,
    UnitID int NULL,
    EquivalentQuantity decimal(18, 4) NULL,
    SortID int NOT NULL,
    CONSTRAINT PK_ItemsMaterials PRIMARY KEY (ItemsID, SortID),
    CONSTRAINT FK_ItemsMaterials_Items FOREIGN KEY (ItemsID) REFERENCES Inventory.Items (ItemID) ON DELETE CASCADE,
    CONSTRAINT FK_ItemsMaterials_Materials FOREIGN KEY (MaterialID) REFERENCES Inventory.Items (ItemID) ON DELETE NO ACTION,
    CONSTRAINT FK_ItemsMaterials_Units FOREIGN KEY (UnitID) REFERENCES Inventory.Units (UnitID) ON DELETE NO ACTION
)
GO

CREATE TABLE Inventory.ItemsStages
(
    ItemID int NOT NULL,
    StageID int NOT NULL,
    SortID int NOT NULL,
    CONSTRAINT PK_ItemsStages PRIMARY KEY (ItemID, SortID),
    CONSTRAINT FK_ItemsStages_Items FOREIGN KEY (ItemID) REFERENCES Inventory.Items (ItemID) ON DELETE CASCADE,
    CONSTRAINT FK_ItemsStages_ProductionStages FOREIGN KEY (StageID) REFERENCES Production.ProductionStages (StageID) ON DELETE NO ACTION
)
GO

CREATE TABLE Inventory.Stores
(
    StoreID int NOT NULL,
    StoreArabicName nvarchar(200) NULL,
    StoreEnglishName nvarchar(200) NULL,
    StoreAddress nvarchar(300) NULL,
    StorePhone nvarchar(50) NULL,
    StoreAdmin nvarchar(200) NULL,
    BranchID int NULL,
    CONSTRAINT PK_Stores PRIMARY KEY (StoreID),
    CONSTRAINT UQ_Stores_ArabicName UNIQUE (StoreArabicName),
    CONSTRAINT FK_Stores_Branches FOREIGN KEY (BranchID) REFERENCES Branches.Branches (BranchID) ON DELETE NO ACTION
)
GO

CREATE TABLE Inventory.Customers
(
    CustomerID int NOT NULL,
    CustomerArabicName nvarchar(200) NULL,
    CustomerEnglishName nvarchar(200) NULL,
    Address nvarchar(300) NULL,
    Phone nvarchar(50) NULL,
    Mobile nvarchar(50) NULL,
    PostalCode nvarchar(20) NULL,
    Notes nvarchar(1000) NULL,
    CONSTRAINT PK_Customers PRIMARY KEY (CustomerID)
)
GO

CREATE TABLE Inventory.Suppliers
(
    SupplierID int NOT NULL,
    SupplierArabicName nvarchar(200) NULL,
    SupplierEnglishName nvarchar(200) NULL,
    Address nvarchar(300) NULL,
    Phone nvarchar(50) NULL,
    Mobile nvarchar(50) NULL,
    PostalCode nvarchar(20) NULL,
    Notes nvarchar(1000) NULL,
    CONSTRAINT PK_Suppliers PRIMARY KEY (SupplierID)
)
GO

-- StockEffect: 1 adds to the document's store, -1 takes from it, 0 leaves it alone.
CREATE TABLE Inventory.TransTypes
(
    TransTypeID int NOT NULL,
    TransTypeAName nvarchar(100) NULL,
    TransTypeEName nvarchar(100) NULL,
    StockEffect int NOT NULL DEFAULT 0,
    CONSTRAINT PK_TransTypes PRIMARY KEY (TransTypeID)
)
GO

-- Header of every stock document, numbered per type and store. Read by ordinal 0-18.
-- CustomerID and SupplierID hold NULL where the program sends 0 (none); IssueStoreID is the
-- receiving store of a transfer and OrderID the production order, 0 when none.
CREATE TABLE Inventory.TransHead
(
    TransType int NOT NULL,
    StoreID int NOT NULL,
    TransID int NOT NULL,
    TransDate datetime NULL,
    TransHijriDate nvarchar(20) NULL,
    CustomerID int NULL,
    SupplierID int NULL,
    DealerName nvarchar(200) NULL,
    TransTotal decimal(18, 2) NULL,
    DiscountPercent decimal(18, 4) NULL,
    DiscountVal decimal(18, 2) NULL,
    MiscValue decimal(18, 2) NULL,
    TransNet decimal(18, 2) NULL,
    Notes nvarchar(1000) NULL,
    IsPost bit NOT NULL DEFAULT 0,
    IssueStoreID int NOT NULL DEFAULT 0,
    UserID int NULL,
    EmployeeName nvarchar(200) NULL,
    OrderID int NOT NULL DEFAULT 0,
    CONSTRAINT PK_TransHead PRIMARY KEY (TransType, StoreID, TransID),
    CONSTRAINT FK_TransHead_TransTypes FOREIGN KEY (TransType) REFERENCES Inventory.TransTypes (TransTypeID) ON DELETE NO ACTION,
    CONSTRAINT FK_TransHead_Stores FOREIGN KEY (StoreID) REFERENCES Inventory.Stores (StoreID) ON DELETE NO ACTION,
    CONSTRAINT FK_TransHead_Customers FOREIGN KEY (CustomerID) REFERENCES Inventory.Customers (CustomerID) ON DELETE NO ACTION,
    CONSTRAINT FK_TransHead_Suppliers FOREIGN KEY (SupplierID) REFERENCES Inventory.Suppliers (SupplierID) ON DELETE NO ACTION
)
GO

-- Lines of a stock document; Qty is in base (retail) units. Most forms delete the head before the
-- lines, so the lines cascade.
CREATE TABLE Inventory.TransDetail
(
    TransType int NOT NULL,
    StoreID int NOT NULL,
    TransID int NOT NULL,
    Serial int NOT NULL,
    ItemID int NOT NULL,
    UnitID int NOT NULL,
    UnitQty decimal(18, 4) NULL,
    Qty decimal(18, 4) NOT NULL DEFAULT 0,
    UnitPrice decimal(18, 2) NULL,
    DiscountPercent decimal(18, 4) NULL,
    DiscountVal decimal(18, 2) NULL,
    TotalVal decimal(18, 2) NULL,
    CONSTRAINT PK_TransDetail PRIMARY KEY (TransType, StoreID, TransID, Serial),
    CONSTRAINT FK_TransDetail_TransHead FOREIGN KEY (TransType, StoreID, TransID) REFERENCES Inventory.TransHead (TransType, StoreID, TransID) ON DELETE CASCADE,
    CONSTRAINT FK_TransDetail_Items FOREIGN KEY (ItemID) REFERENCES Inventory.Items (ItemID) ON DELETE NO ACTION,
    CONSTRAINT FK_TransDetail_Units FOREIGN KEY (UnitID) REFERENCES Inventory.Units (UnitID) ON DELETE NO ACTION
)
GO

-- Stock count documents, numbered per store. AdditionTransID / IssueTransID are the TransID of
-- the type 8 / type 9 settlement documents the count created (0 when none).
CREATE TABLE Inventory.InvHead
(
    StoreID int NOT NULL,
    DocNo int NOT NULL,
    [Date] datetime NULL,
    HijriDate nvarchar(20) NULL,
    Settlement bit NOT NULL DEFAULT 0,
    AdditionTransID int NULL,
    IssueTransID int NULL,
    Notes nvarchar(1000) NULL,
    UserID int NULL,
    CONSTRAINT PK_InvHead PRIMARY KEY (StoreID, DocNo),
    CONSTRAINT FK_InvHead_Stores FOREIGN KEY (StoreID) REFERENCES Inventory.Stores (StoreID) ON DELETE NO ACTION
)
GO

CREATE TABLE Inventory.InvDetail
(
    StoreID int NOT NULL,
    DocNo int NOT NULL,
    Serial int NOT NULL,
    ItemID int NOT NULL,
    UnitID int NOT NULL,
    UnitQty decimal(18, 4) NULL,
    Qty decimal(18, 4) NULL,
    BalanceQty decimal(18, 4) NULL,
    Difference decimal(18, 4) NULL,
    CONSTRAINT PK_InvDetail PRIMARY KEY (StoreID, DocNo, Serial),
    CONSTRAINT FK_InvDetail_Items FOREIGN KEY (ItemID) REFERENCES Inventory.Items (ItemID) ON DELETE NO ACTION,
    CONSTRAINT FK_InvDetail_Units FOREIGN KEY (UnitID) REFERENCES Inventory.Units (UnitID) ON DELETE NO ACTION
)
GO

-- Column names spelt as the code spells them (BeginingDate, EquvilentQuantity).
CREATE TABLE Production.ProductionOrders
(
    OrderID int NOT NULL,
    OrderNumber nvarchar(200) NULL,
    CustomerID int NULL,
    DelegatedManID nvarchar(50) NULL,
    GalleryID nvarchar(50) NULL,
    ConfirmationDate datetime NULL,
    ConfirmationHijriDate nvarchar(20) NULL,
    BeginingDate datetime NULL,
    BeginingHijriDate nvarchar(20) NULL,
    DeliveringDays decimal(18, 4) NULL,
    IsEnd bit NOT NULL DEFAULT 0,
    EndedIn datetime NULL,
    CONSTRAINT PK_ProductionOrders PRIMARY KEY (OrderID),
    CONSTRAINT FK_ProductionOrders_Customers FOREIGN KEY (CustomerID) REFERENCES Inventory.Customers (CustomerID) ON DELETE NO ACTION
)
GO

CREATE TABLE Production.ProductionOrderDetails
(
    ProductionOrderID int NOT NULL,
    SortID int NOT NULL,
    ItemID int NOT NULL,
    UnitID int NOT NULL,
    Quantity decimal(18, 4) NULL,
    EquvilentQuantity decimal(18, 4) NULL,
    UnitCost decimal(18, 4) NULL,
    ItemTotalCost decimal(18, 2) NULL,
    StartDate datetime NULL,
    StartHijriDate nvarchar(20) NULL,
    EndDate datetime NULL,
    EndHijriDate nvarchar(20) NULL,
    CONSTRAINT PK_ProductionOrderDetails PRIMARY KEY (ProductionOrderID, SortID),
    CONSTRAINT FK_ProductionOrderDetails_ProductionOrders FOREIGN KEY (ProductionOrderID) REFERENCES Production.ProductionOrders (OrderID) ON DELETE CASCADE,
    CONSTRAINT FK_ProductionOrderDetails_Items FOREIGN KEY (ItemID) REFERENCES Inventory.Items (ItemID) ON DELETE NO ACTION,
    CONSTRAINT FK_ProductionOrderDetails_Units FOREIGN KEY (UnitID) REFERENCES Inventory.Units (UnitID) ON DELETE NO ACTION
)
GO

-- ============================================================================================
-- Views
-- ============================================================================================

CREATE VIEW Inventory.vw_ItemsSubGroups
AS
SELECT S.SubGroupID, S.SubGroupArabicName, S.SubGroupEnglishName, G.GroupArabicName, G.GroupEnglishName, S.GroupID
FROM Inventory.ItemsSubGroups AS S
LEFT JOIN Inventory.ItemsGroups AS G ON G.GroupID = S.GroupID
GO

-- Stock on hand per item and store, in base units: every line counts Qty times the stock effect of
-- its document's type at the document's store; a document that names a receiving store
-- (IssueStoreID, a transfer) also adds Qty there. No row means a balance of 0.
CREATE VIEW Inventory.ItemBalance
AS
SELECT M.ItemID, M.StoreID, SUM(M.Qty) AS Balance
FROM
(
    SELECT D.ItemID, H.StoreID, D.Qty * T.StockEffect AS Qty
    FROM Inventory.TransHead AS H
    INNER JOIN Inventory.TransDetail AS D ON D.TransType = H.TransType AND D.StoreID = H.StoreID AND D.TransID = H.TransID
    INNER JOIN Inventory.TransTypes AS T ON T.TransTypeID = H.TransType
    UNION ALL
    SELECT D.ItemID, H.IssueStoreID AS StoreID, D.Qty AS Qty
    FROM Inventory.TransHead AS H
    INNER JOIN Inventory.TransDetail AS D ON D.TransType = H.TransType AND D.StoreID = H.StoreID AND D.TransID = H.TransID
    WHERE H.IssueStoreID > 0
) AS M
GROUP BY M.ItemID, M.StoreID
GO

-- ============================================================================================
-- Functions
-- ============================================================================================

-- Balance of an account (debit - credit over the lines of vouchers not deleted), its sub-accounts'
-- lines included: their codes begin with its code.
CREATE FUNCTION Accounts.GetAccountBalance (@AccountID int)
RETURNS decimal(18, 2)
AS
BEGIN
    DECLARE @Balance decimal(18, 2)
    SELECT @Balance = SUM(D.DebitValue - D.CreditValue)
    FROM Accounts.JournalDetails AS D
    INNER JOIN Accounts.Journal AS J ON J.EntryID = D.EntryID
    INNER JOIN Accounts.AccountsTree AS A ON A.AccountSerial = D.AccountID
    INNER JOIN Accounts.AccountsTree AS P ON A.AccountCode LIKE P.AccountCode + N'%'
    WHERE P.AccountSerial = @AccountID AND J.IsDeleted = 0
    RETURN ISNULL(@Balance, 0)
END
GO

-- AccountSerial of the account with this code (NULL when there is none).
CREATE FUNCTION Accounts.GetAccountSerialByCode (@Code nvarchar(50))
RETURNS int
AS
BEGIN
    DECLARE @Serial int
    SELECT @Serial = AccountSerial FROM Accounts.AccountsTree WHERE AccountCode = @Code
    RETURN @Serial
END
GO

-- True when other accounts have this one as their parent (postings to it are refused).
CREATE FUNCTION Accounts.IsAccountHaveChildren (@AccountSerial int)
RETURNS bit
AS
BEGIN
    DECLARE @Count int
    SELECT @Count = COUNT(*) FROM Accounts.AccountsTree WHERE ParentID = @AccountSerial
    IF @Count > 0
        RETURN CAST(1 AS bit)
    RETURN CAST(0 AS bit)
END
GO

-- ============================================================================================
-- Procedures: dbo
-- ============================================================================================

-- Runs the SQL text it is given and returns every result set of it.
CREATE PROCEDURE dbo.ExecuteSQL
    @strSQL nvarchar(max)
AS
BEGIN
    EXEC sp_executesql @strSQL
END
GO

-- Next free key of a table: MAX(field) + 1, or 1 for an empty table, as a one-row result.
CREATE PROCEDURE dbo.GetMaxID
    @TableName nvarchar(256),
    @FieldName nvarchar(128)
AS
BEGIN
    DECLARE @strSQL nvarchar(1000)
    SET @strSQL = N'SELECT ISNULL(MAX([' + @FieldName + N']), 0) + 1 AS MaxID FROM ' + @TableName
    EXEC sp_executesql @strSQL
END
GO

-- Releases the record locks a station holds on one form.
CREATE PROCEDURE dbo.spClearPrivateNetworkProtector
    @Section nvarchar(200),
    @StationName nvarchar(200),
    @SystemName nvarchar(200)
AS
BEGIN
    DELETE FROM dbo.NetworkProtector
    WHERE FormName = @Section AND StationName = @StationName AND SystemName = @SystemName
END
GO

-- ============================================================================================
-- Procedures: Accounts
-- ============================================================================================

CREATE PROCEDURE Accounts.sp_AccountsTree
    @ProsessType int,
    @AccountSerial int = NULL,
    @AccountCode nvarchar(50) = NULL,
    @AccountArabicName nvarchar(200) = NULL,
    @AccountEnglishName nvarchar(200) = NULL,
    @AccountNature int = NULL,
    @ParentID int = NULL,
    @AccountSortLevel int = NULL,
    @FinalAccount int = NULL,
    @AccountLevel int = NULL,
    @IsLocked bit = 0,
    @Notes nvarchar(1000) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Accounts.AccountsTree WHERE AccountSerial = @AccountSerial
        IF @Count = 0
            INSERT INTO Accounts.AccountsTree (AccountSerial, AccountCode, AccountArabicName, AccountEnglishName, AccountNature, ParentID, AccountSortLevel, FinalAccount, AccountLevel, IsLocked, Notes)
            VALUES (@AccountSerial, @AccountCode, @AccountArabicName, @AccountEnglishName, @AccountNature, @ParentID, @AccountSortLevel, @FinalAccount, @AccountLevel, @IsLocked, @Notes)
        ELSE
            UPDATE Accounts.AccountsTree
            SET AccountCode = @AccountCode, AccountArabicName = @AccountArabicName, AccountEnglishName = @AccountEnglishName,
                AccountNature = @AccountNature, ParentID = @ParentID, AccountSortLevel = @AccountSortLevel,
                FinalAccount = @FinalAccount, AccountLevel = @AccountLevel, IsLocked = @IsLocked, Notes = @Notes
            WHERE AccountSerial = @AccountSerial
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Accounts.AccountsTree WHERE AccountSerial = @AccountSerial
    ELSE IF @ProsessType = 4
        SELECT AccountSerial, AccountCode, AccountArabicName, AccountEnglishName, AccountNature, ParentID, AccountSortLevel,
               FinalAccount, AccountLevel, AccountType, UserID, IsLocked, Notes
        FROM Accounts.AccountsTree
        WHERE AccountSerial = @AccountSerial
END
GO

-- 1 saves the header; 2 moves the voucher to the deleted vouchers (IsDeleted = 1);
-- 3 deletes it for good, with its lines. The posting parameters are sent only when vouchers are
-- posted on saving; without them an existing voucher keeps its posting.
CREATE PROCEDURE Accounts.sp_JournalHeader
    @ProsessType int,
    @EntryID int = NULL,
    @CompanyID int = NULL,
    @EntryValue decimal(18, 2) = NULL,
    @EntryDate datetime = NULL,
    @EntryHijriDate nvarchar(20) = NULL,
    @EntryDiscription nvarchar(500) = NULL,
    @User int = NULL,
    @Notes nvarchar(1000) = NULL,
    @AccountingPeriod int = NULL,
    @Posted bit = NULL,
    @PostedBy int = NULL,
    @PostedIn datetime = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Accounts.Journal WHERE EntryID = @EntryID
        IF @Count = 0
            INSERT INTO Accounts.Journal (EntryID, CompanyID, EntryValue, EntryDate, EntryHijriDate, EntryDescription, Poested, PostedBy, PostedIn, UserID, AccountingPeriod, IsDeleted, Notes)
            VALUES (@EntryID, @CompanyID, @EntryValue, @EntryDate, @EntryHijriDate, @EntryDiscription, ISNULL(@Posted, 0), @PostedBy, @PostedIn, @User, @AccountingPeriod, 0, @Notes)
        ELSE
            UPDATE Accounts.Journal
            SET CompanyID = @CompanyID, EntryValue = @EntryValue, EntryDate = @EntryDate, EntryHijriDate = @EntryHijriDate,
                EntryDescription = @EntryDiscription, Poested = ISNULL(@Posted, Poested), PostedBy = ISNULL(@PostedBy, PostedBy),
                PostedIn = ISNULL(@PostedIn, PostedIn), UserID = @User, AccountingPeriod = @AccountingPeriod, Notes = @Notes
            WHERE EntryID = @EntryID
    END
    ELSE IF @ProsessType = 2
        UPDATE Accounts.Journal SET IsDeleted = 1, DeletedIn = GETDATE() WHERE EntryID = @EntryID
    ELSE IF @ProsessType = 3
        DELETE FROM Accounts.Journal WHERE EntryID = @EntryID
END
GO

-- 1 adds one line; 3 deletes every line of the voucher.
CREATE PROCEDURE Accounts.sp_JournalDetails
    @ProsessType int,
    @EntryID int = NULL,
    @LineID int = NULL,
    @AccountID int = NULL,
    @DebitValue decimal(18, 2) = NULL,
    @CreditValue decimal(18, 2) = NULL,
    @LineDescription nvarchar(500) = NULL,
    @Supported bit = 0,
    @IsBeginningBalance bit = 0
AS
BEGIN
    IF @ProsessType = 1
        INSERT INTO Accounts.JournalDetails (EntryID, LineID, AccountID, DebitValue, CreditValue, LineDescription, Supported, IsBeginningBalance)
        VALUES (@EntryID, @LineID, @AccountID, ISNULL(@DebitValue, 0), ISNULL(@CreditValue, 0), @LineDescription, ISNULL(@Supported, 0), ISNULL(@IsBeginningBalance, 0))
    ELSE IF @ProsessType = 3
        DELETE FROM Accounts.JournalDetails WHERE EntryID = @EntryID
END
GO

-- The balance of the account after a new amount on its side ('D' adds it, 'C' takes it off),
-- debit - credit.
CREATE PROCEDURE Accounts.CheckBalance
    @AccountID int,
    @NewAmount decimal(18, 2),
    @AccType nvarchar(1),
    @Balance float OUTPUT
AS
BEGIN
    DECLARE @Current decimal(18, 2)
    SELECT @Current = SUM(D.DebitValue - D.CreditValue)
    FROM Accounts.JournalDetails AS D
    INNER JOIN Accounts.Journal AS J ON J.EntryID = D.EntryID
    WHERE D.AccountID = @AccountID AND J.IsDeleted = 0
    SET @Current = ISNULL(@Current, 0)
    IF @AccType = N'D'
        SET @Balance = @Current + ISNULL(@NewAmount, 0)
    ELSE
        SET @Balance = @Current - ISNULL(@NewAmount, 0)
END
GO

-- 1 adds one row of a report design; 2 lists the rows of a report; 3 deletes them all.
CREATE PROCEDURE Accounts.sp_ReportGeneratorDetails
    @ProsessType int,
    @ReportID int = NULL,
    @RowID int = NULL,
    @ArabicFieldName nvarchar(200) = NULL,
    @EnglishFieldName nvarchar(200) = NULL,
    @FieldType int = NULL,
    @FieldValue int = NULL,
    @FieldFormula nvarchar(1000) = NULL,
    @IsBold bit = 0,
    @SpaceCount int = NULL
AS
BEGIN
    IF @ProsessType = 1
        INSERT INTO Accounts.ReportGeneratorDetails (ReportID, RowID, ArabicFieldName, EnglishFieldName, FieldType, FieldValue, FieldFormula, IsBold, SpaceCount)
        VALUES (@ReportID, @RowID, @ArabicFieldName, @EnglishFieldName, @FieldType, @FieldValue, @FieldFormula, ISNULL(@IsBold, 0), @SpaceCount)
    ELSE IF @ProsessType = 2
        SELECT ReportID, RowID, ArabicFieldName, EnglishFieldName, FieldType, FieldValue, FieldFormula, IsBold, SpaceCount
        FROM Accounts.ReportGeneratorDetails
        WHERE ReportID = @ReportID
        ORDER BY RowID
    ELSE IF @ProsessType = 3
        DELETE FROM Accounts.ReportGeneratorDetails WHERE ReportID = @ReportID
END
GO

-- ============================================================================================
-- Procedures: Branches, Financial
-- ============================================================================================

CREATE PROCEDURE Branches.sp_Branches
    @ProsessType int,
    @BranchID int = NULL,
    @BranchArabicName nvarchar(200) = NULL,
    @BranchEnglishName nvarchar(200) = NULL,
    @BranchAddress nvarchar(300) = NULL,
    @BranchPhone nvarchar(50) = NULL,
    @BranchAdmin nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Branches.Branches WHERE BranchID = @BranchID
        IF @Count = 0
            INSERT INTO Branches.Branches (BranchID, BranchArabicName, BranchEnglishName, BranchAddress, BranchPhone, BranchAdmin)
            VALUES (@BranchID, @BranchArabicName, @BranchEnglishName, @BranchAddress, @BranchPhone, @BranchAdmin)
        ELSE
            UPDATE Branches.Branches
            SET BranchArabicName = @BranchArabicName, BranchEnglishName = @BranchEnglishName, BranchAddress = @BranchAddress,
                BranchPhone = @BranchPhone, BranchAdmin = @BranchAdmin
            WHERE BranchID = @BranchID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Branches.Branches WHERE BranchID = @BranchID
    ELSE IF @ProsessType = 4
        SELECT BranchID, BranchArabicName, BranchEnglishName, BranchAddress, BranchPhone, BranchAdmin
        FROM Branches.Branches
        WHERE BranchID = @BranchID
END
GO

CREATE PROCEDURE Financial.sp_Banks
    @ProsessType int,
    @BankID int = NULL,
    @BankArabicName nvarchar(200) = NULL,
    @BankEnglishName nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Financial.Banks WHERE BankID = @BankID
        IF @Count = 0
            INSERT INTO Financial.Banks (BankID, BankArabicName, BankEnglishName)
            VALUES (@BankID, @BankArabicName, @BankEnglishName)
        ELSE
            UPDATE Financial.Banks
            SET BankArabicName = @BankArabicName, BankEnglishName = @BankEnglishName
            WHERE BankID = @BankID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Financial.Banks WHERE BankID = @BankID
    ELSE IF @ProsessType = 4
        SELECT BankID, BankArabicName, BankEnglishName
        FROM Financial.Banks
        WHERE BankID = @BankID
END
GO

CREATE PROCEDURE Financial.sp_Coffers
    @ProsessType int,
    @CofferID int = NULL,
    @CofferArabicName nvarchar(200) = NULL,
    @CofferEnglishName nvarchar(200) = NULL,
    @CofferTeller nvarchar(200) = NULL,
    @BranchID int = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Financial.Coffers WHERE CofferID = @CofferID
        IF @Count = 0
            INSERT INTO Financial.Coffers (CofferID, CofferArabicName, CofferEnglishName, CofferTeller, BranchID)
            VALUES (@CofferID, @CofferArabicName, @CofferEnglishName, @CofferTeller, @BranchID)
        ELSE
            UPDATE Financial.Coffers
            SET CofferArabicName = @CofferArabicName, CofferEnglishName = @CofferEnglishName, CofferTeller = @CofferTeller,
                BranchID = @BranchID
            WHERE CofferID = @CofferID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Financial.Coffers WHERE CofferID = @CofferID
    ELSE IF @ProsessType = 4
        SELECT CofferID, CofferArabicName, CofferEnglishName, CofferTeller, BranchID
        FROM Financial.Coffers
        WHERE CofferID = @CofferID
END
GO

-- ============================================================================================
-- Procedures: Inventory master data
-- ============================================================================================

CREATE PROCEDURE Inventory.sp_Units
    @ProsessType int,
    @UnitID int = NULL,
    @UnitArabicName nvarchar(100) = NULL,
    @UnitEnglishName nvarchar(100) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.Units WHERE UnitID = @UnitID
        IF @Count = 0
            INSERT INTO Inventory.Units (UnitID, UnitArabicName, UnitEnglishName)
            VALUES (@UnitID, @UnitArabicName, @UnitEnglishName)
        ELSE
            UPDATE Inventory.Units
            SET UnitArabicName = @UnitArabicName, UnitEnglishName = @UnitEnglishName
            WHERE UnitID = @UnitID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.Units WHERE UnitID = @UnitID
    ELSE IF @ProsessType = 4
        SELECT UnitID, UnitArabicName, UnitEnglishName
        FROM Inventory.Units
        WHERE UnitID = @UnitID
END
GO

CREATE PROCEDURE Inventory.sp_Stores
    @ProsessType int,
    @StoreID int = NULL,
    @StoreArabicName nvarchar(200) = NULL,
    @StoreEnglishName nvarchar(200) = NULL,
    @StoreAddress nvarchar(300) = NULL,
    @StorePhone nvarchar(50) = NULL,
    @StoreAdmin nvarchar(200) = NULL,
    @BranchID int = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.Stores WHERE StoreID = @StoreID
        IF @Count = 0
            INSERT INTO Inventory.Stores (StoreID, StoreArabicName, StoreEnglishName, StoreAddress, StorePhone, StoreAdmin, BranchID)
            VALUES (@StoreID, @StoreArabicName, @StoreEnglishName, @StoreAddress, @StorePhone, @StoreAdmin, @BranchID)
        ELSE
            UPDATE Inventory.Stores
            SET StoreArabicName = @StoreArabicName, StoreEnglishName = @StoreEnglishName, StoreAddress = @StoreAddress,
                StorePhone = @StorePhone, StoreAdmin = @StoreAdmin, BranchID = @BranchID
            WHERE StoreID = @StoreID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.Stores WHERE StoreID = @StoreID
    ELSE IF @ProsessType = 4
        SELECT StoreID, StoreArabicName, StoreEnglishName, StoreAddress, StorePhone, StoreAdmin, BranchID
        FROM Inventory.Stores
        WHERE StoreID = @StoreID
END
GO

CREATE PROCEDURE Inventory.sp_ItemsGroups
    @ProsessType int,
    @GroupID int = NULL,
    @GroupArabicName nvarchar(200) = NULL,
    @GroupEnglishName nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.ItemsGroups WHERE GroupID = @GroupID
        IF @Count = 0
            INSERT INTO Inventory.ItemsGroups (GroupID, GroupArabicName, GroupEnglishName)
            VALUES (@GroupID, @GroupArabicName, @GroupEnglishName)
        ELSE
            UPDATE Inventory.ItemsGroups
            SET GroupArabicName = @GroupArabicName, GroupEnglishName = @GroupEnglishName
            WHERE GroupID = @GroupID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.ItemsGroups WHERE GroupID = @GroupID
    ELSE IF @ProsessType = 4
        SELECT GroupID, GroupArabicName, GroupEnglishName
        FROM Inventory.ItemsGroups
        WHERE GroupID = @GroupID
END
GO

CREATE PROCEDURE Inventory.sp_ItemsSubGroups
    @ProsessType int,
    @SubGroupID int = NULL,
    @SubGroupArabicName nvarchar(200) = NULL,
    @SubGroupEnglishName nvarchar(200) = NULL,
    @GroupID int = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.ItemsSubGroups WHERE SubGroupID = @SubGroupID
        IF @Count = 0
            INSERT INTO Inventory.ItemsSubGroups (SubGroupID, SubGroupArabicName, SubGroupEnglishName, GroupID)
            VALUES (@SubGroupID, @SubGroupArabicName, @SubGroupEnglishName, @GroupID)
        ELSE
            UPDATE Inventory.ItemsSubGroups
            SET SubGroupArabicName = @SubGroupArabicName, SubGroupEnglishName = @SubGroupEnglishName, GroupID = @GroupID
            WHERE SubGroupID = @SubGroupID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.ItemsSubGroups WHERE SubGroupID = @SubGroupID
    ELSE IF @ProsessType = 4
        SELECT SubGroupID, SubGroupArabicName, SubGroupEnglishName, GroupID
        FROM Inventory.ItemsSubGroups
        WHERE SubGroupID = @SubGroupID
END
GO

CREATE PROCEDURE Inventory.sp_ItemsColors
    @ProsessType int,
    @ColorID int = NULL,
    @ColorArabicName nvarchar(100) = NULL,
    @ColorEnglishName nvarchar(100) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.ItemsColors WHERE ColorID = @ColorID
        IF @Count = 0
            INSERT INTO Inventory.ItemsColors (ColorID, ColorArabicName, ColorEnglishName)
            VALUES (@ColorID, @ColorArabicName, @ColorEnglishName)
        ELSE
            UPDATE Inventory.ItemsColors
            SET ColorArabicName = @ColorArabicName, ColorEnglishName = @ColorEnglishName
            WHERE ColorID = @ColorID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.ItemsColors WHERE ColorID = @ColorID
    ELSE IF @ProsessType = 4
        SELECT ColorID, ColorArabicName, ColorEnglishName
        FROM Inventory.ItemsColors
        WHERE ColorID = @ColorID
END
GO

CREATE PROCEDURE Inventory.sp_Customers
    @ProsessType int,
    @CustomerID int = NULL,
    @CustomerArabicName nvarchar(200) = NULL,
    @CustomerEnglishName nvarchar(200) = NULL,
    @Address nvarchar(300) = NULL,
    @Phone nvarchar(50) = NULL,
    @Mobile nvarchar(50) = NULL,
    @PostalCode nvarchar(20) = NULL,
    @Notes nvarchar(1000) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.Customers WHERE CustomerID = @CustomerID
        IF @Count = 0
            INSERT INTO Inventory.Customers (CustomerID, CustomerArabicName, CustomerEnglishName, Address, Phone, Mobile, PostalCode, Notes)
            VALUES (@CustomerID, @CustomerArabicName, @CustomerEnglishName, @Address, @Phone, @Mobile, @PostalCode, @Notes)
        ELSE
            UPDATE Inventory.Customers
            SET CustomerArabicName = @CustomerArabicName, CustomerEnglishName = @CustomerEnglishName, Address = @Address,
                Phone = @Phone, Mobile = @Mobile, PostalCode = @PostalCode, Notes = @Notes
            WHERE CustomerID = @CustomerID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.Customers WHERE CustomerID = @CustomerID
    ELSE IF @ProsessType = 4
        SELECT CustomerID, CustomerArabicName, CustomerEnglishName, Address, Phone, Mobile, PostalCode, Notes
        FROM Inventory.Customers
        WHERE CustomerID = @CustomerID
END
GO

CREATE PROCEDURE Inventory.sp_Suppliers
    @ProsessType int,
    @SupplierID int = NULL,
    @SupplierArabicName nvarchar(200) = NULL,
    @SupplierEnglishName nvarchar(200) = NULL,
    @Address nvarchar(300) = NULL,
    @Phone nvarchar(50) = NULL,
    @Mobile nvarchar(50) = NULL,
    @PostalCode nvarchar(20) = NULL,
    @Notes nvarchar(1000) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.Suppliers WHERE SupplierID = @SupplierID
        IF @Count = 0
            INSERT INTO Inventory.Suppliers (SupplierID, SupplierArabicName, SupplierEnglishName, Address, Phone, Mobile, PostalCode, Notes)
            VALUES (@SupplierID, @SupplierArabicName, @SupplierEnglishName, @Address, @Phone, @Mobile, @PostalCode, @Notes)
        ELSE
            UPDATE Inventory.Suppliers
            SET SupplierArabicName = @SupplierArabicName, SupplierEnglishName = @SupplierEnglishName, Address = @Address,
                Phone = @Phone, Mobile = @Mobile, PostalCode = @PostalCode, Notes = @Notes
            WHERE SupplierID = @SupplierID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.Suppliers WHERE SupplierID = @SupplierID
    ELSE IF @ProsessType = 4
        SELECT SupplierID, SupplierArabicName, SupplierEnglishName, Address, Phone, Mobile, PostalCode, Notes
        FROM Inventory.Suppliers
        WHERE SupplierID = @SupplierID
END
GO

CREATE PROCEDURE Inventory.sp_TransTypes
    @ProsessType int,
    @TransTypeID int = NULL,
    @TransTypeAName nvarchar(100) = NULL,
    @TransTypeEName nvarchar(100) = NULL,
    @StockEffect int = 0
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.TransTypes WHERE TransTypeID = @TransTypeID
        IF @Count = 0
            INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect)
            VALUES (@TransTypeID, @TransTypeAName, @TransTypeEName, ISNULL(@StockEffect, 0))
        ELSE
            UPDATE Inventory.TransTypes
            SET TransTypeAName = @TransTypeAName, TransTypeEName = @TransTypeEName, StockEffect = ISNULL(@StockEffect, 0)
            WHERE TransTypeID = @TransTypeID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.TransTypes WHERE TransTypeID = @TransTypeID
    ELSE IF @ProsessType = 4
        SELECT TransTypeID, TransTypeAName, TransTypeEName, StockEffect
        FROM Inventory.TransTypes
        WHERE TransTypeID = @TransTypeID
END
GO

-- Items: 1 saves, 4 reads. The form writes the item's units, materials and stages itself.
-- The size, cost and limit boxes arrive as text and may be empty: empty is NULL.
CREATE PROCEDURE Inventory.sp_Items
    @ProsessType int,
    @ItemID int = NULL,
    @ItemBarcode nvarchar(50) = NULL,
    @ItemArabicName nvarchar(200) = NULL,
    @ItemEnglishName nvarchar(200) = NULL,
    @ItemGroup int = NULL,
    @ItemHeight nvarchar(50) = NULL,
    @ItemWidth nvarchar(50) = NULL,
    @ItemArea nvarchar(50) = NULL,
    @ItemCost nvarchar(50) = NULL,
    @ReOrderPoint nvarchar(50) = NULL,
    @MaxQuantity nvarchar(50) = NULL,
    @HasSerial bit = 0,
    @HasExpireDate bit = 0,
    @ItemSubGroup int = NULL,
    @IsItem bit = 0
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.Items WHERE ItemID = @ItemID
        IF @Count = 0
            INSERT INTO Inventory.Items (ItemID, ItemBarcode, ItemArabicName, ItemEnglishName, ItemGroup, ItemHeight, ItemWidth, ItemArea, ItemCost, ReOrderPoint, MaxQuantity, HasSerial, HasExpireDate, ItemSubGroup, IsItem)
            VALUES (@ItemID, @ItemBarcode, @ItemArabicName, @ItemEnglishName, @ItemGroup, NULLIF(@ItemHeight, N''), NULLIF(@ItemWidth, N''), NULLIF(@ItemArea, N''), NULLIF(@ItemCost, N''), NULLIF(@ReOrderPoint, N''), NULLIF(@MaxQuantity, N''), ISNULL(@HasSerial, 0), ISNULL(@HasExpireDate, 0), @ItemSubGroup, ISNULL(@IsItem, 0))
        ELSE
            UPDATE Inventory.Items
            SET ItemBarcode = @ItemBarcode, ItemArabicName = @ItemArabicName, ItemEnglishName = @ItemEnglishName,
                ItemGroup = @ItemGroup, ItemHeight = NULLIF(@ItemHeight, N''), ItemWidth = NULLIF(@ItemWidth, N''), ItemArea = NULLIF(@ItemArea, N''),
                ItemCost = NULLIF(@ItemCost, N''), ReOrderPoint = NULLIF(@ReOrderPoint, N''), MaxQuantity = NULLIF(@MaxQuantity, N''),
                HasSerial = ISNULL(@HasSerial, 0), HasExpireDate = ISNULL(@HasExpireDate, 0), ItemSubGroup = @ItemSubGroup,
                IsItem = ISNULL(@IsItem, 0)
            WHERE ItemID = @ItemID
    END
    ELSE IF @ProsessType = 4
        SELECT ItemID, ItemBarcode, ItemArabicName, ItemEnglishName, ItemGroup, ItemHeight, ItemWidth, ItemArea, ItemCost,
               ReOrderPoint, MaxQuantity, HasSerial, HasExpireDate, ItemSubGroup, IsItem
        FROM Inventory.Items
        WHERE ItemID = @ItemID
END
GO

-- 2 is the item form's delete: the item goes, with its units, materials and stages; an item that
-- documents, counts, orders or other items' materials use stays (547).
CREATE PROCEDURE Inventory.sp_ItemsUnit
    @ProsessType int,
    @ItemID int = NULL
AS
BEGIN
    IF @ProsessType = 2
        DELETE FROM Inventory.Items WHERE ItemID = @ItemID
END
GO

-- 1 adds one material line of a manufactured item.
CREATE PROCEDURE Inventory.sp_ItemsMaterials
    @ProsessType int,
    @ItemsID int = NULL,
    @MaterialID int = NULL,
    @UnitID int = NULL,
    @EquivalentQuantity decimal(18, 4) = NULL,
    @SortID int = NULL
AS
BEGIN
    IF @ProsessType = 1
        INSERT INTO Inventory.ItemsMaterials (ItemsID, MaterialID, UnitID, EquivalentQuantity, SortID)
        VALUES (@ItemsID, @MaterialID, @UnitID, @EquivalentQuantity, @SortID)
END
GO

-- 1 adds one production stage of a manufactured item.
CREATE PROCEDURE Inventory.sp_ItemsStages
    @ProsessType int,
    @ItemID int = NULL,
    @StageID int = NULL,
    @SortID int = NULL
AS
BEGIN
    IF @ProsessType = 1
        INSERT INTO Inventory.ItemsStages (ItemID, StageID, SortID)
        VALUES (@ItemID, @StageID, @SortID)
END
GO

-- ============================================================================================
-- Procedures: Inventory documents
-- ============================================================================================

-- 1 saves a header (0 for a customer or supplier means none); 2 deletes it with its lines;
-- 3 lists the headers with a number; 4 reads one; 5 reads one receipt from production (a header
-- with a production order).
CREATE PROCEDURE Inventory.sp_TransHead
    @ProsessType int,
    @TransType int = NULL,
    @StoreID int = NULL,
    @TransID int = NULL,
    @TransDate datetime = NULL,
    @TransHijriDate nvarchar(20) = NULL,
    @CustomerID int = NULL,
    @SupplierID int = NULL,
    @DealerName nvarchar(200) = NULL,
    @TransTotal decimal(18, 2) = NULL,
    @DiscountPercent decimal(18, 4) = NULL,
    @DiscountVal decimal(18, 2) = NULL,
    @MiscValue decimal(18, 2) = NULL,
    @TransNet decimal(18, 2) = NULL,
    @Notes nvarchar(1000) = NULL,
    @IssueStoreID int = 0,
    @UserID int = NULL,
    @EmployeeName nvarchar(200) = NULL,
    @OrderID int = 0
AS
BEGIN
    DECLARE @Count int
    IF @CustomerID = 0
        SET @CustomerID = NULL
    IF @SupplierID = 0
        SET @SupplierID = NULL
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.TransHead WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID
        IF @Count = 0
            INSERT INTO Inventory.TransHead (TransType, StoreID, TransID, TransDate, TransHijriDate, CustomerID, SupplierID, DealerName, TransTotal, DiscountPercent, DiscountVal, MiscValue, TransNet, Notes, IssueStoreID, UserID, EmployeeName, OrderID)
            VALUES (@TransType, @StoreID, @TransID, @TransDate, @TransHijriDate, @CustomerID, @SupplierID, @DealerName, @TransTotal, @DiscountPercent, @DiscountVal, @MiscValue, @TransNet, @Notes, ISNULL(@IssueStoreID, 0), @UserID, @EmployeeName, ISNULL(@OrderID, 0))
        ELSE
            UPDATE Inventory.TransHead
            SET TransDate = @TransDate, TransHijriDate = @TransHijriDate, CustomerID = @CustomerID, SupplierID = @SupplierID,
                DealerName = @DealerName, TransTotal = @TransTotal, DiscountPercent = @DiscountPercent, DiscountVal = @DiscountVal,
                MiscValue = @MiscValue, TransNet = @TransNet, Notes = @Notes, IssueStoreID = ISNULL(@IssueStoreID, 0),
                UserID = @UserID, EmployeeName = @EmployeeName, OrderID = ISNULL(@OrderID, 0)
            WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.TransHead WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID
    ELSE IF @ProsessType = 3
        SELECT TransType, StoreID, TransID, TransDate, TransHijriDate, ISNULL(CustomerID, 0) AS CustomerID, ISNULL(SupplierID, 0) AS SupplierID,
               DealerName, TransTotal, DiscountPercent, DiscountVal, MiscValue, TransNet, Notes, IsPost, IssueStoreID, UserID,
               EmployeeName, OrderID
        FROM Inventory.TransHead
        WHERE TransID = @TransID
        ORDER BY TransType, StoreID
    ELSE IF @ProsessType = 4
        SELECT TransType, StoreID, TransID, TransDate, TransHijriDate, ISNULL(CustomerID, 0) AS CustomerID, ISNULL(SupplierID, 0) AS SupplierID,
               DealerName, TransTotal, DiscountPercent, DiscountVal, MiscValue, TransNet, Notes, IsPost, IssueStoreID, UserID,
               EmployeeName, OrderID
        FROM Inventory.TransHead
        WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID
    ELSE IF @ProsessType = 5
        SELECT TransType, StoreID, TransID, TransDate, TransHijriDate, ISNULL(CustomerID, 0) AS CustomerID, ISNULL(SupplierID, 0) AS SupplierID,
               DealerName, TransTotal, DiscountPercent, DiscountVal, MiscValue, TransNet, Notes, IsPost, IssueStoreID, UserID,
               EmployeeName, OrderID
        FROM Inventory.TransHead
        WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID AND OrderID > 0
END
GO

-- 1 adds one line; 2 deletes one line; 3 lists the lines with a document number; 4 reads the
-- lines of a document; 5 deletes every line of a document.
CREATE PROCEDURE Inventory.sp_TransDetail
    @ProsessType int,
    @TransType int = NULL,
    @StoreID int = NULL,
    @TransID int = NULL,
    @Serial int = NULL,
    @ItemID int = NULL,
    @UnitID int = NULL,
    @UnitQty decimal(18, 4) = NULL,
    @Qty decimal(18, 4) = NULL,
    @UnitPrice decimal(18, 2) = NULL,
    @DiscountPercent decimal(18, 4) = NULL,
    @DiscountVal decimal(18, 2) = NULL,
    @TotalVal decimal(18, 2) = NULL
AS
BEGIN
    IF @ProsessType = 1
        INSERT INTO Inventory.TransDetail (TransType, StoreID, TransID, Serial, ItemID, UnitID, UnitQty, Qty, UnitPrice, DiscountPercent, DiscountVal, TotalVal)
        VALUES (@TransType, @StoreID, @TransID, @Serial, @ItemID, @UnitID, @UnitQty, ISNULL(@Qty, 0), @UnitPrice, @DiscountPercent, @DiscountVal, @TotalVal)
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.TransDetail WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID AND Serial = @Serial
    ELSE IF @ProsessType = 3
        SELECT TransType, StoreID, TransID, Serial, ItemID, UnitID, UnitQty, Qty, UnitPrice, DiscountPercent, DiscountVal, TotalVal
        FROM Inventory.TransDetail
        WHERE TransID = @TransID
        ORDER BY TransType, StoreID, Serial
    ELSE IF @ProsessType = 4
        SELECT TransType, StoreID, TransID, Serial, ItemID, UnitID, UnitQty, Qty, UnitPrice, DiscountPercent, DiscountVal, TotalVal
        FROM Inventory.TransDetail
        WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID
        ORDER BY Serial
    ELSE IF @ProsessType = 5
        DELETE FROM Inventory.TransDetail WHERE TransType = @TransType AND StoreID = @StoreID AND TransID = @TransID
END
GO

-- Stock counts: 1 saves a header; 2 deletes it; 3 lists the headers with a number; 4 reads one.
CREATE PROCEDURE Inventory.sp_InvHead
    @ProsessType int,
    @StoreID int = NULL,
    @DocNo int = NULL,
    @Date datetime = NULL,
    @HijriDate nvarchar(20) = NULL,
    @Settlement bit = 0,
    @AdditionTransID int = NULL,
    @IssueTransID int = NULL,
    @Notes nvarchar(1000) = NULL,
    @UserID int = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Inventory.InvHead WHERE StoreID = @StoreID AND DocNo = @DocNo
        IF @Count = 0
            INSERT INTO Inventory.InvHead (StoreID, DocNo, [Date], HijriDate, Settlement, AdditionTransID, IssueTransID, Notes, UserID)
            VALUES (@StoreID, @DocNo, @Date, @HijriDate, ISNULL(@Settlement, 0), @AdditionTransID, @IssueTransID, @Notes, @UserID)
        ELSE
            UPDATE Inventory.InvHead
            SET [Date] = @Date, HijriDate = @HijriDate, Settlement = ISNULL(@Settlement, 0), AdditionTransID = @AdditionTransID,
                IssueTransID = @IssueTransID, Notes = @Notes, UserID = @UserID
            WHERE StoreID = @StoreID AND DocNo = @DocNo
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.InvHead WHERE StoreID = @StoreID AND DocNo = @DocNo
    ELSE IF @ProsessType = 3
        SELECT StoreID, DocNo, [Date], HijriDate, Settlement, AdditionTransID, IssueTransID, Notes, UserID
        FROM Inventory.InvHead
        WHERE DocNo = @DocNo
        ORDER BY StoreID
    ELSE IF @ProsessType = 4
        SELECT StoreID, DocNo, [Date], HijriDate, Settlement, AdditionTransID, IssueTransID, Notes, UserID
        FROM Inventory.InvHead
        WHERE StoreID = @StoreID AND DocNo = @DocNo
END
GO

-- Stock count lines: 1 adds one; 2 deletes one; 3 lists the lines with a number; 4 reads the lines
-- of a count; 5 deletes every line of a count.
CREATE PROCEDURE Inventory.sp_InvDetail
    @ProsessType int,
    @StoreID int = NULL,
    @DocNo int = NULL,
    @Serial int = NULL,
    @ItemID int = NULL,
    @UnitID int = NULL,
    @UnitQty decimal(18, 4) = NULL,
    @Qty decimal(18, 4) = NULL,
    @BalanceQty decimal(18, 4) = NULL,
    @Difference decimal(18, 4) = NULL
AS
BEGIN
    IF @ProsessType = 1
        INSERT INTO Inventory.InvDetail (StoreID, DocNo, Serial, ItemID, UnitID, UnitQty, Qty, BalanceQty, Difference)
        VALUES (@StoreID, @DocNo, @Serial, @ItemID, @UnitID, @UnitQty, @Qty, @BalanceQty, @Difference)
    ELSE IF @ProsessType = 2
        DELETE FROM Inventory.InvDetail WHERE StoreID = @StoreID AND DocNo = @DocNo AND Serial = @Serial
    ELSE IF @ProsessType = 3
        SELECT StoreID, DocNo, Serial, ItemID, UnitID, UnitQty, Qty, BalanceQty, Difference
        FROM Inventory.InvDetail
        WHERE DocNo = @DocNo
        ORDER BY StoreID, Serial
    ELSE IF @ProsessType = 4
        SELECT StoreID, DocNo, Serial, ItemID, UnitID, UnitQty, Qty, BalanceQty, Difference
        FROM Inventory.InvDetail
        WHERE StoreID = @StoreID AND DocNo = @DocNo
        ORDER BY Serial
    ELSE IF @ProsessType = 5
        DELETE FROM Inventory.InvDetail WHERE StoreID = @StoreID AND DocNo = @DocNo
END
GO

-- ============================================================================================
-- Procedures: Production
-- ============================================================================================

CREATE PROCEDURE Production.sp_EmploymentCosts
    @ProsessType int,
    @EmploymentID int = NULL,
    @EmploymentArabicName nvarchar(200) = NULL,
    @EmploymentEnglishName nvarchar(200) = NULL,
    @EmploymentWork nvarchar(200) = NULL,
    @EmploymentHourCost decimal(18, 2) = NULL,
    @EmploymentDayCost decimal(18, 2) = NULL,
    @EmploymentMonthCost decimal(18, 2) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Production.EmploymentCosts WHERE EmploymentID = @EmploymentID
        IF @Count = 0
            INSERT INTO Production.EmploymentCosts (EmploymentID, EmploymentArabicName, EmploymentEnglishName, EmploymentWork, EmploymentHourCost, EmploymentDayCost, EmploymentMonthCost)
            VALUES (@EmploymentID, @EmploymentArabicName, @EmploymentEnglishName, @EmploymentWork, @EmploymentHourCost, @EmploymentDayCost, @EmploymentMonthCost)
        ELSE
            UPDATE Production.EmploymentCosts
            SET EmploymentArabicName = @EmploymentArabicName, EmploymentEnglishName = @EmploymentEnglishName,
                EmploymentWork = @EmploymentWork, EmploymentHourCost = @EmploymentHourCost, EmploymentDayCost = @EmploymentDayCost,
                EmploymentMonthCost = @EmploymentMonthCost
            WHERE EmploymentID = @EmploymentID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Production.EmploymentCosts WHERE EmploymentID = @EmploymentID
    ELSE IF @ProsessType = 4
        SELECT EmploymentID, EmploymentArabicName, EmploymentEnglishName, EmploymentWork, EmploymentHourCost, EmploymentDayCost, EmploymentMonthCost
        FROM Production.EmploymentCosts
        WHERE EmploymentID = @EmploymentID
END
GO

CREATE PROCEDURE Production.sp_Employees
    @ProsessType int,
    @EmployeeID int = NULL,
    @EmployeeArabicName nvarchar(200) = NULL,
    @EmployeeEnglishName nvarchar(200) = NULL,
    @EmployeeAddress nvarchar(300) = NULL,
    @EmployeeNationality nvarchar(100) = NULL,
    @EmployeeNationalID nvarchar(50) = NULL,
    @EmploymentID int = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Production.Employees WHERE EmployeeID = @EmployeeID
        IF @Count = 0
            INSERT INTO Production.Employees (EmployeeID, EmployeeArabicName, EmployeeEnglishName, EmployeeAddress, EmployeeNationality, EmployeeNationalID, EmploymentID)
            VALUES (@EmployeeID, @EmployeeArabicName, @EmployeeEnglishName, @EmployeeAddress, @EmployeeNationality, @EmployeeNationalID, @EmploymentID)
        ELSE
            UPDATE Production.Employees
            SET EmployeeArabicName = @EmployeeArabicName, EmployeeEnglishName = @EmployeeEnglishName, EmployeeAddress = @EmployeeAddress,
                EmployeeNationality = @EmployeeNationality, EmployeeNationalID = @EmployeeNationalID, EmploymentID = @EmploymentID
            WHERE EmployeeID = @EmployeeID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Production.Employees WHERE EmployeeID = @EmployeeID
    ELSE IF @ProsessType = 4
        SELECT EmployeeID, EmployeeArabicName, EmployeeEnglishName, EmployeeAddress, EmployeeNationality, EmployeeNationalID, EmploymentID
        FROM Production.Employees
        WHERE EmployeeID = @EmployeeID
END
GO

CREATE PROCEDURE Production.sp_Machines
    @ProsessType int,
    @MachineID int = NULL,
    @MachineArabicName nvarchar(200) = NULL,
    @MachineEnglishName nvarchar(200) = NULL,
    @MachineHomeCountry nvarchar(100) = NULL,
    @MachineWork nvarchar(200) = NULL,
    @MachinePurchasingDate datetime = NULL,
    @MachinePurchasingHijriDate nvarchar(20) = NULL,
    @MachinePurchasingPrice decimal(18, 2) = NULL,
    @MachineWorkHour decimal(18, 4) = NULL,
    @MachineHourCosts decimal(18, 2) = NULL,
    @MachineDailyCosts decimal(18, 2) = NULL,
    @MachineMonthlyCosts decimal(18, 2) = NULL,
    @OthersCosts decimal(18, 2) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Production.Machines WHERE MachineID = @MachineID
        IF @Count = 0
            INSERT INTO Production.Machines (MachineID, MachineArabicName, MachineEnglishName, MachineHomeCountry, MachineWork, MachinePurchasingDate, MachinePurchasingHijriDate, MachinePurchasingPrice, MachineWorkHour, MachineHourCosts, MachineDailyCosts, MachineMonthlyCosts, OthersCosts)
            VALUES (@MachineID, @MachineArabicName, @MachineEnglishName, @MachineHomeCountry, @MachineWork, @MachinePurchasingDate, @MachinePurchasingHijriDate, @MachinePurchasingPrice, @MachineWorkHour, @MachineHourCosts, @MachineDailyCosts, @MachineMonthlyCosts, @OthersCosts)
        ELSE
            UPDATE Production.Machines
            SET MachineArabicName = @MachineArabicName, MachineEnglishName = @MachineEnglishName, MachineHomeCountry = @MachineHomeCountry,
                MachineWork = @MachineWork, MachinePurchasingDate = @MachinePurchasingDate, MachinePurchasingHijriDate = @MachinePurchasingHijriDate,
                MachinePurchasingPrice = @MachinePurchasingPrice, MachineWorkHour = @MachineWorkHour, MachineHourCosts = @MachineHourCosts,
                MachineDailyCosts = @MachineDailyCosts, MachineMonthlyCosts = @MachineMonthlyCosts, OthersCosts = @OthersCosts
            WHERE MachineID = @MachineID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Production.Machines WHERE MachineID = @MachineID
    ELSE IF @ProsessType = 4
        SELECT MachineID, MachineArabicName, MachineEnglishName, MachineHomeCountry, MachineWork, MachinePurchasingDate,
               MachinePurchasingHijriDate, MachinePurchasingPrice, MachineWorkHour, MachineHourCosts, MachineDailyCosts,
               MachineMonthlyCosts, OthersCosts
        FROM Production.Machines
        WHERE MachineID = @MachineID
END
GO

-- 2 deletes a stage with its workers and machines; a stage that items use stays (547).
CREATE PROCEDURE Production.sp_ProductionStages
    @ProsessType int,
    @StageID int = NULL,
    @StageArabicName nvarchar(200) = NULL,
    @StageEnglishName nvarchar(200) = NULL,
    @StageCost decimal(18, 2) = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Production.ProductionStages WHERE StageID = @StageID
        IF @Count = 0
            INSERT INTO Production.ProductionStages (StageID, StageArabicName, StageEnglishName, StageCost)
            VALUES (@StageID, @StageArabicName, @StageEnglishName, @StageCost)
        ELSE
            UPDATE Production.ProductionStages
            SET StageArabicName = @StageArabicName, StageEnglishName = @StageEnglishName, StageCost = @StageCost
            WHERE StageID = @StageID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Production.ProductionStages WHERE StageID = @StageID
    ELSE IF @ProsessType = 4
        SELECT StageID, StageArabicName, StageEnglishName, StageCost
        FROM Production.ProductionStages
        WHERE StageID = @StageID
END
GO

CREATE PROCEDURE Production.sp_InsertStageEmployment
    @StageID int,
    @EmploymentID int,
    @EmployeesCount int = NULL
AS
BEGIN
    INSERT INTO Production.StageEmployment (StageID, EmploymentID, EmployeesCount)
    VALUES (@StageID, @EmploymentID, @EmployeesCount)
END
GO

CREATE PROCEDURE Production.sp_InsertStageMachines
    @StageID int,
    @MachineID int,
    @MachineWorkHours decimal(18, 4) = NULL
AS
BEGIN
    INSERT INTO Production.StageMachines (StageID, MachineID, MachineWorkHours)
    VALUES (@StageID, @MachineID, @MachineWorkHours)
END
GO

-- 2 deletes a raw material with its units. Empty size and limit boxes (text) are NULL.
CREATE PROCEDURE Production.sp_RawMaterials
    @ProsessType int,
    @MaterialID int = NULL,
    @MaterialBarcode nvarchar(50) = NULL,
    @MaterialArabicName nvarchar(200) = NULL,
    @MaterialEnglishName nvarchar(200) = NULL,
    @MaterialGroup int = NULL,
    @MaterialHeight nvarchar(50) = NULL,
    @MaterialWidth nvarchar(50) = NULL,
    @MaterialArea nvarchar(50) = NULL,
    @ReOrderPoint nvarchar(50) = NULL,
    @MaxQuantity nvarchar(50) = NULL,
    @MaterialSubGroup int = NULL
AS
BEGIN
    DECLARE @Count int
    IF @ProsessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Production.RawMaterials WHERE MaterialID = @MaterialID
        IF @Count = 0
            INSERT INTO Production.RawMaterials (MaterialID, MaterialBarcode, MaterialArabicName, MaterialEnglishName, MaterialGroup, MaterialHeight, MaterialWidth, MaterialArea, ReOrderPoint, MaxQuantity, MaterialSubGroup)
            VALUES (@MaterialID, @MaterialBarcode, @MaterialArabicName, @MaterialEnglishName, @MaterialGroup, NULLIF(@MaterialHeight, N''), NULLIF(@MaterialWidth, N''), NULLIF(@MaterialArea, N''), NULLIF(@ReOrderPoint, N''), NULLIF(@MaxQuantity, N''), @MaterialSubGroup)
        ELSE
            UPDATE Production.RawMaterials
            SET MaterialBarcode = @MaterialBarcode, MaterialArabicName = @MaterialArabicName, MaterialEnglishName = @MaterialEnglishName,
                MaterialGroup = @MaterialGroup, MaterialHeight = NULLIF(@MaterialHeight, N''), MaterialWidth = NULLIF(@MaterialWidth, N''),
                MaterialArea = NULLIF(@MaterialArea, N''), ReOrderPoint = NULLIF(@ReOrderPoint, N''), MaxQuantity = NULLIF(@MaxQuantity, N''),
                MaterialSubGroup = @MaterialSubGroup
            WHERE MaterialID = @MaterialID
    END
    ELSE IF @ProsessType = 2
        DELETE FROM Production.RawMaterials WHERE MaterialID = @MaterialID
    ELSE IF @ProsessType = 4
        SELECT MaterialID, MaterialBarcode, MaterialArabicName, MaterialEnglishName, MaterialGroup, MaterialHeight, MaterialWidth,
               MaterialArea, ReOrderPoint, MaxQuantity, MaterialSubGroup
        FROM Production.RawMaterials
        WHERE MaterialID = @MaterialID
END
GO

-- Production orders: 1 saves; 2 deletes an order with its lines; 4 reads one.
CREATE PROCEDURE Production.sp_ProductionOrders
    @ProcessType int,
    @OrderID int = NULL,
    @OrderNumber nvarchar(200) = NULL,
    @CustomerID int = NULL,
    @DelegatedManID nvarchar(50) = NULL,
    @GalleryID nvarchar(50) = NULL,
    @ConfirmationDate datetime = NULL,
    @ConfirmationHijriDate nvarchar(20) = NULL,
    @BeginingDate datetime = NULL,
    @BeginingHijriDate nvarchar(20) = NULL,
    @DeliveringDays decimal(18, 4) = NULL,
    @IsEnd bit = 0
AS
BEGIN
    DECLARE @Count int
    IF @ProcessType = 1
    BEGIN
        SELECT @Count = COUNT(*) FROM Production.ProductionOrders WHERE OrderID = @OrderID
        IF @Count = 0
            INSERT INTO Production.ProductionOrders (OrderID, OrderNumber, CustomerID, DelegatedManID, GalleryID, ConfirmationDate, ConfirmationHijriDate, BeginingDate, BeginingHijriDate, DeliveringDays, IsEnd)
            VALUES (@OrderID, @OrderNumber, @CustomerID, @DelegatedManID, @GalleryID, @ConfirmationDate, @ConfirmationHijriDate, @BeginingDate, @BeginingHijriDate, @DeliveringDays, ISNULL(@IsEnd, 0))
        ELSE
            UPDATE Production.ProductionOrders
            SET OrderNumber = @OrderNumber, CustomerID = @CustomerID, DelegatedManID = @DelegatedManID, GalleryID = @GalleryID,
                ConfirmationDate = @ConfirmationDate, ConfirmationHijriDate = @ConfirmationHijriDate, BeginingDate = @BeginingDate,
                BeginingHijriDate = @BeginingHijriDate, DeliveringDays = @DeliveringDays, IsEnd = ISNULL(@IsEnd, 0)
            WHERE OrderID = @OrderID
    END
    ELSE IF @ProcessType = 2
        DELETE FROM Production.ProductionOrders WHERE OrderID = @OrderID
    ELSE IF @ProcessType = 4
        SELECT OrderID, OrderNumber, CustomerID, DelegatedManID, GalleryID, ConfirmationDate, ConfirmationHijriDate, BeginingDate,
               BeginingHijriDate, DeliveringDays, IsEnd, EndedIn
        FROM Production.ProductionOrders
        WHERE OrderID = @OrderID
END
GO

-- Lines of a production order: 1 adds one; 2 deletes them all; 3 reads them with the item and unit
-- names.
CREATE PROCEDURE Production.sp_ProductionOrderDetails
    @ProcessType int,
    @ProductionOrderID int = NULL,
    @ItemID int = NULL,
    @UnitID int = NULL,
    @Quantity decimal(18, 4) = NULL,
    @EquvilentQuantity decimal(18, 4) = NULL,
    @UnitCost decimal(18, 4) = NULL,
    @ItemTotalCost decimal(18, 2) = NULL,
    @SortID int = NULL,
    @StartDate datetime = NULL,
    @StartHijriDate nvarchar(20) = NULL,
    @EndDate datetime = NULL,
    @EndHijriDate nvarchar(20) = NULL
AS
BEGIN
    IF @ProcessType = 1
        INSERT INTO Production.ProductionOrderDetails (ProductionOrderID, SortID, ItemID, UnitID, Quantity, EquvilentQuantity, UnitCost, ItemTotalCost, StartDate, StartHijriDate, EndDate, EndHijriDate)
        VALUES (@ProductionOrderID, @SortID, @ItemID, @UnitID, @Quantity, @EquvilentQuantity, @UnitCost, @ItemTotalCost, @StartDate, @StartHijriDate, @EndDate, @EndHijriDate)
    ELSE IF @ProcessType = 2
        DELETE FROM Production.ProductionOrderDetails WHERE ProductionOrderID = @ProductionOrderID
    ELSE IF @ProcessType = 3
        SELECT P.ItemID, I.ItemArabicName, I.ItemEnglishName, P.UnitID, U.UnitArabicName, U.UnitEnglishName, P.Quantity,
               P.EquvilentQuantity, P.UnitCost, P.ItemTotalCost, P.StartDate, P.StartHijriDate, P.EndDate, P.EndHijriDate, P.SortID
        FROM Production.ProductionOrderDetails AS P
        INNER JOIN Inventory.Items AS I ON I.ItemID = P.ItemID
        INNER JOIN Inventory.Units AS U ON U.UnitID = P.UnitID
        WHERE P.ProductionOrderID = @ProductionOrderID
        ORDER BY P.SortID
END
GO

-- ============================================================================================
-- Seed rows
-- ============================================================================================

-- The open accounting period is the calendar year in which the database is created.
DECLARE @Year nvarchar(4)
SET @Year = CONVERT(nvarchar(4), GETDATE(), 112)
INSERT INTO Accounts.AccountingPeriods (PeriodID, StartsIn, EndsIn, IsActive, IsClosed)
VALUES (1, CAST(@Year + N'0101' AS datetime), CAST(@Year + N'1231' AS datetime), 1, 0)
GO

INSERT INTO Accounts.Settings (SettingID, SystemLanguage, ActivePeriod) VALUES (1, N'Ar', 1)
GO

INSERT INTO Accounts.CompanyData (CompanyID, CompanyAName, CompanyEName, CompanyAddress, Tel1, Mobile1, CompanyLogo)
VALUES (1, N'اسم الشركة', N'Company Name', N'', N'', N'', NULL)
GO

-- One main branch with one main store in it: the voucher screens take at least one store as given.
INSERT INTO Branches.Branches (BranchID, BranchArabicName, BranchEnglishName) VALUES (1, N'الفرع الرئيسي', N'Main Branch')
INSERT INTO Inventory.Stores (StoreID, StoreArabicName, StoreEnglishName, BranchID) VALUES (1, N'المخزن الرئيسي', N'Main Store', 1)
GO

INSERT INTO Accounts.AccountNature (ID, ArabicName, EnglishName) VALUES (1, N'مدين', N'Debit')
INSERT INTO Accounts.AccountNature (ID, ArabicName, EnglishName) VALUES (2, N'دائن', N'Credit')
INSERT INTO Accounts.AccountNature (ID, ArabicName, EnglishName) VALUES (3, N'مدين ودائن', N'Debit and Credit')
GO

INSERT INTO Accounts.FinalAccount (ID, ArabicName, EnglishName) VALUES (1, N'الميزانية العمومية', N'Balance Sheet')
INSERT INTO Accounts.FinalAccount (ID, ArabicName, EnglishName) VALUES (2, N'قائمة الدخل', N'Income Statement')
GO

INSERT INTO Accounts.AccountType (ID, ArabicName, EnglishName) VALUES (1, N'أصول', N'Assets')
INSERT INTO Accounts.AccountType (ID, ArabicName, EnglishName) VALUES (2, N'خصوم', N'Liabilities')
INSERT INTO Accounts.AccountType (ID, ArabicName, EnglishName) VALUES (3, N'حقوق الملكية', N'Equity')
INSERT INTO Accounts.AccountType (ID, ArabicName, EnglishName) VALUES (4, N'إيرادات', N'Revenues')
INSERT INTO Accounts.AccountType (ID, ArabicName, EnglishName) VALUES (5, N'مصروفات', N'Expenses')
GO

-- The transaction types the forms write. A transfer takes the quantity from its store and
-- ItemBalance adds it to the receiving store.
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (1, N'إذن إضافة', N'Addition', 1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (2, N'إذن صرف', N'Issue', -1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (3, N'مرتجع الإضافة', N'Returned Addition', -1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (4, N'مرتجع الصرف', N'Returned Issue', 1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (5, N'رصيد افتتاحي', N'Opening Balance', 1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (6, N'تحويل بين المخازن', N'Store Transfer', -1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (7, N'سند تالف', N'Damaged', -1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (8, N'تسوية بالزيادة', N'Settlement Surplus', 1)
INSERT INTO Inventory.TransTypes (TransTypeID, TransTypeAName, TransTypeEName, StockEffect) VALUES (9, N'تسوية بالعجز', N'Settlement Shortage', -1)
GO

-- Reports opened through frmReportRanges (ids 1-8 and 11-20; the income statement, 9, is not).
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (1, N'الأستاذ المساعد', N'Assistant Ledger')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (2, N'الأستاذ العام', N'General Ledger')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (3, N'طباعة الدليل المحاسبي', N'Chart of Accounts')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (4, N'الدليل المحاسبي مزود بالأرصدة', N'Chart of Accounts with Balances')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (5, N'تقرير اليومية العامة', N'General Journal')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (6, N'ميزان المراجعة بالمجاميع', N'Trial Balance with Totals')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (7, N'ميزان المراجعة بالأرصدة', N'Trial Balance with Balances')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (8, N'ميزان المراجعة بالمجاميع والأرصدة معاً', N'Trial Balance with Totals and Balances')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (11, N'تقرير حركات الصرف', N'Issues Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (12, N'تقرير مرتجعات الصرف', N'Returned Issues Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (13, N'تقرير حركات التحويل', N'Store Transfers Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (14, N'تقرير حركات الاضافه', N'Additions Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (15, N'تقرير مرتجعات الاضافه', N'Returned Additions Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (16, N'تقرير الارصده الافتتاحيه', N'Opening Balances Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (17, N'تقرير سندات التالف', N'Damaged Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (18, N'تقرير التسوية بالزيادة', N'Settlement Surplus Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (19, N'تقرير التسوية بالعجز', N'Settlement Shortage Report')
INSERT INTO Accounts.ReportsDictionary (ReportId, ReportArabicName, ReportEnglishName) VALUES (20, N'تقرير جرد المخازن', N'Stock Count Report')
GO

-- The statement the report designer (frmReportGenerator) lays out and the income statement
-- menu computes (clsReportGenerator.LoadReport(1), report 9 with @ReportID = 1).
INSERT INTO Accounts.ReportGenerator (ReportID, ArabicReportName, EnglishReportName) VALUES (1, N'قائمة الدخل', N'Income Statement')
GO

-- The ranges of each report, in the order the range form shows them and sends their parameters.
-- Account ranges take AccountSerial values, Date ranges dd/MM/yyyy text, TransType the fixed type
-- of the report (it has no To parameter).
INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
SELECT R.ReportId, 1, N'Account', N'FAccountID', N'من حساب', N'From Account', N'TAccountID', N'إلى حساب', N'To Account'
FROM Accounts.ReportsDictionary AS R WHERE R.ReportId <= 8
GO

INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
SELECT R.ReportId, 2, N'Date', N'FDate', N'من تاريخ', N'From Date', N'TDate', N'إلى تاريخ', N'To Date'
FROM Accounts.ReportsDictionary AS R WHERE R.ReportId <= 8 AND R.ReportId <> 3
GO

INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
VALUES (3, 2, N'AccType', N'FAccType', N'من نوع حساب', N'From Account Type', N'TAccType', N'إلى نوع حساب', N'To Account Type')
INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
VALUES (3, 3, N'BalNature', N'FBalNature', N'من طبيعة رصيد', N'From Balance Nature', N'TBalNature', N'إلى طبيعة رصيد', N'To Balance Nature')
INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
VALUES (4, 3, N'AccType', N'FAccType', N'من نوع حساب', N'From Account Type', N'TAccType', N'إلى نوع حساب', N'To Account Type')
INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
VALUES (4, 4, N'BalNature', N'FBalNature', N'من طبيعة رصيد', N'From Balance Nature', N'TBalNature', N'إلى طبيعة رصيد', N'To Balance Nature')
GO

INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
SELECT R.ReportId, 1, N'TransID', N'FTransID', N'من رقم المستند', N'From Document No.', N'TTransID', N'إلى رقم المستند', N'To Document No.'
FROM Accounts.ReportsDictionary AS R WHERE R.ReportId >= 11
GO

INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
SELECT R.ReportId, 2, N'StoreID', N'FStoreID', N'من مخزن', N'From Store', N'TStoreID', N'إلى مخزن', N'To Store'
FROM Accounts.ReportsDictionary AS R WHERE R.ReportId >= 11
GO

INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
SELECT R.ReportId, 3, N'Date', N'FDate', N'من تاريخ', N'From Date', N'TDate', N'إلى تاريخ', N'To Date'
FROM Accounts.ReportsDictionary AS R WHERE R.ReportId >= 11
GO

INSERT INTO Accounts.ReportRanges (ReportId, SortOrder, RangeName, FromParamName, FromArabicName, FromEnglishName, ToParamName, ToArabicName, ToEnglishName)
SELECT R.ReportId, 4, N'TransType', N'TransType', N'نوع الحركة', N'Transaction Type', NULL, NULL, NULL
FROM Accounts.ReportsDictionary AS R WHERE R.ReportId >= 11 AND R.ReportId <= 19
GO
