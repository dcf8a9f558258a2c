CREATE DATABASE thechefday;
USE thechefday;
CREATE TABLE Chefs (ChefID int AUTO_INCREMENT PRIMARY KEY, UserID varchar(128), Name text, Bio text,
  ExperienceYears int NOT NULL, CuisineSpecialty text, Pricing decimal(18,2) NOT NULL, Language text, Image text, CreatedAt datetime NOT NULL);
CREATE TABLE Contacts (Id int AUTO_INCREMENT PRIMARY KEY, Name text, Email text, Msg text, Date datetime NOT NULL);
CREATE TABLE Reviews (ReviewID int AUTO_INCREMENT PRIMARY KEY, ChefID int NOT NULL, Comment text, CreatedAt datetime NOT NULL);
CREATE TABLE Bookings (BookingID int AUTO_INCREMENT PRIMARY KEY, ChefID int NOT NULL, CreatedAt datetime NOT NULL);
CREATE TABLE Users (Id varchar(128) PRIMARY KEY, Name text, Email varchar(255), Password varchar(255) COLLATE utf8mb4_bin);
CREATE TABLE RolesManagers (Id int AUTO_INCREMENT PRIMARY KEY, Name varchar(64));
CREATE TABLE UserRolesManagers (Id int AUTO_INCREMENT PRIMARY KEY, UserId varchar(128), RoleId int NOT NULL);
INSERT INTO RolesManagers (Name) VALUES ('Admin'), ('Chef');
INSERT INTO Users VALUES ('admin', 'Admin', 'admin@thechefday.local', 'ChefDay-Admin1');
INSERT INTO UserRolesManagers (UserId, RoleId) VALUES ('admin', 1);
CREATE USER IF NOT EXISTS thechefday@localhost IDENTIFIED BY 'thechefday';
GRANT ALL ON thechefday.* TO thechefday@localhost;
