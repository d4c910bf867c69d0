-- The product's database, applied when the file is first opened. Each table is named after its
-- business object class, each column after a property; Id is the key.

-- Users and technicians
CREATE TABLE Technician (Id INTEGER PRIMARY KEY AUTOINCREMENT);

-- Search, file attachments and the preview report
CREATE TABLE Attachment (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, OwnerTypeId INTEGER NOT NULL, OwnerId INTEGER NOT NULL);
