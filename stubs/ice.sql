-- Stand-in for the ERP's SQL Server database: MariaDB in sql_mode MSSQL, which takes the T-SQL that
-- LINQ to SQL writes. Creates table Ice.Menu with the columns MenusScript maps, and App.config's user.
SET GLOBAL sql_mode = 'MSSQL';
CREATE DATABASE IF NOT EXISTS Ice;
CREATE TABLE IF NOT EXISTS Ice.Menu (
	Company VARCHAR(8),
	MenuID VARCHAR(8),
	MenuDesc VARCHAR(50),
	Program VARCHAR(200),
	Arguments VARCHAR(200),
	OptionType VARCHAR(8),
	OptionSubType VARCHAR(8),
	Sequence SMALLINT UNSIGNED NOT NULL,
	ParentMenuId VARCHAR(8),
	SystemFlag BOOLEAN NOT NULL
);
CREATE USER IF NOT EXISTS erpanalyser@localhost IDENTIFIED BY 'erpanalyser';
GRANT ALL ON Ice.* TO erpanalyser@localhost;
