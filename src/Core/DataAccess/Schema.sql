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
