-- The product's database, applied when the file is first opened. Each table is named after its
-- business object class, each column after a property; Id is the key.

-- Users and technicians
CREATE TABLE Technician (Id INTEGER PRIMARY KEY AUTOINCREMENT);

-- Departments, department numbers and locations
CREATE TABLE DepartmentNumber (Id INTEGER PRIMARY KEY AUTOINCREMENT, Number TEXT);
CREATE TABLE Department (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, DepartmentNumberId INTEGER);
CREATE TABLE Location (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT);
