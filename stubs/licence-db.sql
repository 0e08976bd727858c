-- Stand-in for the licence database that the activation window calls; not the real licence server.
-- It always refuses: CheckKey answers a row whose status is never 1, and UpdateActivation changes nothing.
-- It creates the database and user that src/App.config names. Load it: sudo mysql < stubs/licence-db.sql
CREATE DATABASE IF NOT EXISTS icleaner;
CREATE USER IF NOT EXISTS 'icleaner'@'localhost' IDENTIFIED BY 'YOUR_DB_PASSWORD';
GRANT ALL PRIVILEGES ON icleaner.* TO 'icleaner'@'localhost';
USE icleaner;

DROP PROCEDURE IF EXISTS CheckKey;
DROP PROCEDURE IF EXISTS UpdateActivation;
DELIMITER //
-- Columns as Active reads them: status, days, key.
CREATE PROCEDURE CheckKey(IN p_Key VARCHAR(100))
BEGIN
    SELECT 0 AS Status, 0 AS Days, p_Key AS `Key`;
END //
CREATE PROCEDURE UpdateActivation(IN p_Mac VARCHAR(100), IN p_Name VARCHAR(100), IN p_Key VARCHAR(100))
BEGIN
    DO 0;
END //
DELIMITER ;
