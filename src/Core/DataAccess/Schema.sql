-- The product's database, applied when the file is first opened. Each table is named after its
-- business object class, each column after a property; Id is the key.

-- Users and technicians
CREATE TABLE Technician (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Login TEXT, DomainUser TEXT, Sid TEXT, EMail TEXT,
    DepartmentId INTEGER NOT NULL DEFAULT 0, LicenseType INTEGER NOT NULL DEFAULT 0, LoggedIn INTEGER NOT NULL DEFAULT 0);
CREATE TABLE User (Id INTEGER PRIMARY KEY AUTOINCREMENT, Login TEXT, FirstName TEXT, LastName TEXT, FullName TEXT, EMail TEXT,
    DomainUser TEXT, Sid TEXT, DepartmentId INTEGER NOT NULL DEFAULT 0, LocationId INTEGER NOT NULL DEFAULT 0,
    SelfServiceAuthorized INTEGER NOT NULL DEFAULT 0, LockIdentifier TEXT);
-- The assets of the product's inventory, as far as the user's asset count reads them.
CREATE TABLE Asset (Id INTEGER PRIMARY KEY AUTOINCREMENT, UserId INTEGER);
CREATE TABLE LicenseType (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Value INTEGER NOT NULL);
INSERT INTO LicenseType (Name, Value) VALUES ('Named', 1), ('EndUser', 2);

-- Configuration: operating schedule, configuration entries, notification templates
CREATE TABLE OperatingSchedule (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, IsMaster INTEGER NOT NULL DEFAULT 0, StartTime TEXT, EndTime TEXT);
CREATE TABLE OperatingDay (Id INTEGER PRIMARY KEY AUTOINCREMENT, OperatingScheduleId INTEGER NOT NULL REFERENCES OperatingSchedule (Id), DayOfWeek INTEGER NOT NULL, IsOperatingDay INTEGER NOT NULL DEFAULT 0);
CREATE TABLE ScheduledHoliday (Id INTEGER PRIMARY KEY AUTOINCREMENT, OperatingScheduleId INTEGER NOT NULL REFERENCES OperatingSchedule (Id), HolidayDate TEXT NOT NULL);
CREATE TABLE ConfigurationDataType (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL);
CREATE TABLE ConfigurationType (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL);
CREATE TABLE ConfigurationEntry (Id INTEGER PRIMARY KEY AUTOINCREMENT, "Key" TEXT NOT NULL, Value TEXT, ConfigurationDataTypeId INTEGER REFERENCES ConfigurationDataType (Id), ConfigurationTypeId INTEGER REFERENCES ConfigurationType (Id));
CREATE TABLE Template (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT NOT NULL, RecipientType INTEGER NOT NULL DEFAULT 0, Subject TEXT, Body TEXT);
INSERT INTO OperatingSchedule (Name, IsMaster, StartTime, EndTime) VALUES ('Master', 1, '0800', '1700');
INSERT INTO OperatingDay (OperatingScheduleId, DayOfWeek, IsOperatingDay) VALUES (1, 0, 0), (1, 1, 1), (1, 2, 1), (1, 3, 1), (1, 4, 1), (1, 5, 1), (1, 6, 0);
INSERT INTO ConfigurationDataType (Name) VALUES ('Integer');
INSERT INTO ConfigurationType (Name) VALUES ('SelfService');

-- Departments, department numbers and locations
CREATE TABLE DepartmentNumber (Id INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT);
CREATE TABLE Department (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, DepartmentNumberId INTEGER);
CREATE TABLE Location (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);

-- Search, file attachments and the preview report
CREATE TABLE Attachment (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, OwnerTypeId INTEGER NOT NULL, OwnerId INTEGER NOT NULL);

-- Look-up lists, change-management policies, announcements, grid views, guided task logs and the system log
CREATE TABLE Priority (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup1 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup2 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup3 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup4 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup5 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup6 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup7 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE UserLookup8 (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE Vendor (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE Network (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
CREATE TABLE Policy (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, IsDefault INTEGER NOT NULL, IsPublic INTEGER NOT NULL);
CREATE TABLE PolicyReviewer (Id INTEGER PRIMARY KEY AUTOINCREMENT, PolicyId INTEGER NOT NULL, UserId INTEGER NOT NULL);
CREATE TABLE Announcement (Id INTEGER PRIMARY KEY AUTOINCREMENT, Title TEXT, Message TEXT, PostedDate TEXT NOT NULL, IsSelfService INTEGER NOT NULL);
CREATE TABLE GridView (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, GridKey TEXT, Type TEXT, TechnicianId INTEGER, IsDefault INTEGER NOT NULL, Layout TEXT);
CREATE TABLE GuidedTaskLog (Id INTEGER PRIMARY KEY AUTOINCREMENT, TechnicianId INTEGER NOT NULL, TaskName TEXT, Step INTEGER NOT NULL, IsReset INTEGER NOT NULL);
CREATE TABLE SystemLogMessage (Id INTEGER PRIMARY KEY AUTOINCREMENT, LogDate TEXT NOT NULL, Source TEXT, Message TEXT);
