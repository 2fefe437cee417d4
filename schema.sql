-- The Trainer's database, its local user and its tables. Run as root: mysql < schema.sql
CREATE DATABASE IF NOT EXISTS trofast CHARACTER SET utf8mb4 COLLATE utf8mb4_bin;
CREATE USER IF NOT EXISTS 'trofast'@'localhost' IDENTIFIED BY 'trofast';
GRANT ALL PRIVILEGES ON trofast.* TO 'trofast'@'localhost';
USE trofast;
CREATE TABLE IF NOT EXISTS words (
	word VARCHAR(100) NOT NULL PRIMARY KEY
) ENGINE = MyISAM;
CREATE TABLE IF NOT EXISTS knowledge (
	first_word VARCHAR(100) NOT NULL,
	second_word VARCHAR(100) NOT NULL,
	count INT NOT NULL,
	PRIMARY KEY (first_word, second_word)
) ENGINE = MyISAM;
