-- The database that MYSQL_control checks: the name, user and password it sets in Awake, and table
-- prueba, whose first four columns it logs for every row.
CREATE DATABASE IF NOT EXISTS ahorcado3d CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'ahorcado3d'@'localhost' IDENTIFIED BY '<db-password>';
GRANT SELECT ON ahorcado3d.* TO 'ahorcado3d'@'localhost';
USE ahorcado3d;
CREATE TABLE IF NOT EXISTS prueba (
    id INT PRIMARY KEY,
    nombre VARCHAR(40) NOT NULL,
    palabra VARCHAR(13) NOT NULL,
    puntos INT NOT NULL
);
INSERT IGNORE INTO prueba VALUES
    (1, 'ANA', 'CAMION', 1200),
    (2, 'LUIS', 'ARBOL', 800),
    (3, 'MARTA', 'MONTAÑA', 1500);
