-- Schema of the program's database (SQLite), applied by DataStore as the first migration.
-- Tables and columns are those the code and its SQL use; each table's first column is its key.

CREATE TABLE __MigrationHistory (
    MigrationId nvarchar(150) NOT NULL PRIMARY KEY
);

CREATE TABLE Settings (
    SettingID INTEGER PRIMARY KEY,
    SettingType int NOT NULL,
    SettingCategory nvarchar(100),
    SettingGroup nvarchar(100),
    SettingName nvarchar(100),
    Value ntext,
    IsVisible bit NOT NULL,
    isVisibleLaptop bit NOT NULL,
    isVisibleCollab bit NOT NULL,
    AdminSetting bit NOT NULL,
    CreationDate datetime NOT NULL,
    LastModifiedDate datetime NOT NULL
);

CREATE TABLE Users (
    UserID INTEGER PRIMARY KEY,
    UserName nvarchar(100),
    FullName nvarchar(200),
    Password nvarchar(200),
    IsDefault bit NOT NULL,
    IsActive bit NOT NULL,
    IsGroup bit NOT NULL,
    IsSystemUser bit NOT NULL,
    Settings ntext
);

CREATE TABLE Projects (
    ProjectID INTEGER PRIMARY KEY,
    ProjectNumber nvarchar(50),
    ProjectShort nvarchar(100),
    ProjectLong nvarchar(200)
);

CREATE TABLE LicenceUsages (
    LicenceUsageID INTEGER PRIMARY KEY,
    GartetixUserName nvarchar(100),
    InternalLicenceType int NOT NULL,
    ClientLastConnectionDate datetime
);

CREATE TABLE TableUpgrades (
    TableUpgradeID INTEGER PRIMARY KEY,
    TableUpgradeKey nvarchar(200),
    Version int NOT NULL,
    ProjectNumber nvarchar(50),
    DependsOnReportItemDefaults bit NOT NULL,
    CreationDate datetime NOT NULL
);

CREATE TABLE Companies (
    CompanyID INTEGER PRIMARY KEY,
    CompanyShort nvarchar(100),
    CompanyLong nvarchar(200),
    CompanyPostBoxNumber nvarchar(50),
    IsDeleted bit NOT NULL
);

CREATE TABLE Functions (
    FunctionID INTEGER PRIMARY KEY,
    FunctionShort nvarchar(100),
    FunctionLong nvarchar(200),
    FunctionType int NOT NULL,
    CreationDate datetime NOT NULL,
    CreatedByID int NOT NULL
);

CREATE TABLE CompanyFunctions (
    CompanyFunctionID INTEGER PRIMARY KEY,
    CompanyID int NOT NULL,
    FunctionID int NOT NULL,
    IsDefault bit NOT NULL,
    CreationDate datetime NOT NULL,
    CreatedByID int NOT NULL
);

CREATE TABLE Attributes (
    AttributeID INTEGER PRIMARY KEY,
    AttributeShort nvarchar(100),
    AttributeLong nvarchar(200),
    AttributeDataType int NOT NULL,
    DefaultValue nvarchar(200),
    IsCompany bit NOT NULL,
    CreationDate datetime NOT NULL
);

CREATE TABLE CompanyAttributeValues (
    CompanyAttributeValueID INTEGER PRIMARY KEY,
    CompanyID int NOT NULL,
    AttributeID int NOT NULL,
    Value nvarchar(200),
    CreationDate datetime NOT NULL
);

CREATE TABLE WorkLogs (
    WorkLogID INTEGER PRIMARY KEY,
    UserID int NOT NULL,
    CreationDate datetime NOT NULL,
    Module int NOT NULL,
    Method int NOT NULL,
    Text ntext,
    Details ntext,
    IsServiceAction bit NOT NULL
);

CREATE TABLE MeasurementPoints (
    MeasurementPointID INTEGER PRIMARY KEY,
    UserID int NOT NULL,
    MeasurementPointType int NOT NULL,
    MeasurementPointSubType int NOT NULL,
    SubTypeCustomID int,
    StartDate datetime,
    EndDate datetime
);

-- Read only by the consistency checks at start-up.

CREATE TABLE Reports (
    ReportID INTEGER PRIMARY KEY,
    ReportCollectionID int,
    ReportCode nvarchar(100),
    IsDeleted bit NOT NULL
);

CREATE TABLE ReportItemStatus (
    ItemStatusID INTEGER PRIMARY KEY,
    ReportCollectionID int
);

CREATE TABLE ReportItems (
    ReportItemID INTEGER PRIMARY KEY,
    ReportID int,
    ParentReportItemID int,
    PredecessorID int,
    RootID int,
    ItemStatusID int,
    ReportItemCode nvarchar(100),
    IsRoot bit NOT NULL,
    IsDeleted bit NOT NULL
);

CREATE TABLE Employees (
    EmployeeID INTEGER PRIMARY KEY,
    EmployeeShort nvarchar(100),
    CompanyID int,
    IsDeleted bit NOT NULL
);

CREATE TABLE CompanyProjectDatas (
    CompanyProjectDataID INTEGER PRIMARY KEY,
    CompanyShort nvarchar(100),
    CompanyLong nvarchar(200),
    ProjectID int,
    IsDeleted bit NOT NULL
);
