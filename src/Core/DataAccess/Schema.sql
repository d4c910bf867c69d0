-- The product's database, applied when the file is first opened. Each table is named after its
-- business object class, each column after a property; Id is the key.

-- Users and technicians
CREATE TABLE Technician (Id INTEGER PRIMARY KEY AUTOINCREMENT);
