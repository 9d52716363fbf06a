-- Example object description database, the import source of the fieldbus wizard (MibeVia),
-- which it opens at the fixed relative path l:\PUBLIC\Compax3\objektDB\c3_beschreibung_3.mdb.
-- FLAGS 2 = PLC --> C3, 8 = process data object (only these are imported).
CREATE TABLE Objektliste (Objekt_Id INT PRIMARY KEY, Objekt_Name TEXT NOT NULL, FLAGS INT NOT NULL, DSP_TYPE INT, BUS_TYPE1 INT, "INDEX" INT, SUBINDEX INT);
INSERT INTO Objektliste VALUES (1, 'Controlword 1', 10, 1, 6, 1100, 3);
INSERT INTO Objektliste VALUES (2, 'Controlword 2', 10, 1, 6, 1100, 4);
INSERT INTO Objektliste VALUES (3, 'Setpoint flow', 10, 2, 3, 2200, 1);
INSERT INTO Objektliste VALUES (4, 'Setpoint pressure', 10, 2, 3, 2200, 2);
INSERT INTO Objektliste VALUES (5, 'Setpoint position', 10, 6, 4, 2200, 3);
INSERT INTO Objektliste VALUES (6, 'Setpoint velocity', 10, 6, 4, 2200, 4);
INSERT INTO Objektliste VALUES (7, 'Limit driver''s current', 10, 2, 3, 1800, 10);
INSERT INTO Objektliste VALUES (8, 'Statusword 1', 8, 1, 6, 1000, 3);
INSERT INTO Objektliste VALUES (9, 'Statusword 2', 8, 1, 6, 1000, 4);
INSERT INTO Objektliste VALUES (10, 'Actual flow', 8, 2, 3, 680, 1);
INSERT INTO Objektliste VALUES (11, 'Actual pressure', 8, 2, 3, 680, 2);
INSERT INTO Objektliste VALUES (12, 'Actual position', 8, 6, 4, 680, 5);
INSERT INTO Objektliste VALUES (13, 'Error code', 8, 1, 6, 820, 1);
INSERT INTO Objektliste VALUES (14, 'Diagnosis text', 8, 0, 9, 900, 1);
INSERT INTO Objektliste VALUES (15, 'Internal value', 4, 1, 6, 910, 1);
INSERT INTO Objektliste VALUES (16, 'Undescribed value', 8, 1, 6, 920, 1);

CREATE TABLE Objektbeschreibung (Objekt_Id INT PRIMARY KEY, "Profibus-Nr" TEXT, "CAN-Bus-Nr" TEXT, "Key" INT, Beschreibung TEXT, Minimalwert INT, Maximalwert INT, ID INT, "Objektname deutsch" TEXT, "I20 T11" BOOLEAN, "I20 T20" BOOLEAN, "I21 T20" BOOLEAN);
INSERT INTO Objektbeschreibung VALUES (1, '1', '1', 1, 'Control word 1', 0, 65535, 1, 'Steuerwort 1', 1, 1, 1);
INSERT INTO Objektbeschreibung VALUES (2, '2', '2', 2, 'Control word 2', 0, 65535, 2, 'Steuerwort 2', 1, 1, 1);
INSERT INTO Objektbeschreibung VALUES (3, '10/1', '', 3, 'Flow setpoint', -32768, 32767, 3, 'Sollwert Volumenstrom', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (4, '11', '', 4, 'Pressure setpoint', -32768, 32767, 4, 'Sollwert Druck', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (5, '12', '', 5, 'Position setpoint', -1000000, 1000000, 5, 'Sollwert Position', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (6, '13', '', 6, 'Velocity setpoint', -1000000, 1000000, 6, 'Sollwert Geschwindigkeit', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (7, '14', '', 7, 'Current limit', 0, 32767, 7, 'Strombegrenzung', 1, 0, 0);
INSERT INTO Objektbeschreibung VALUES (8, '101', '101', 8, 'Status word 1', 0, 65535, 8, 'Zustandswort 1', 1, 1, 1);
INSERT INTO Objektbeschreibung VALUES (9, '102', '102', 9, 'Status word 2', 0, 65535, 9, 'Zustandswort 2', 1, 1, 1);
INSERT INTO Objektbeschreibung VALUES (10, '110', '', 10, 'Actual flow', -32768, 32767, 10, 'Istwert Volumenstrom', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (11, '111', '', 11, 'Actual pressure', -32768, 32767, 11, 'Istwert Druck', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (12, '112', '', 12, 'Actual position', -1000000, 1000000, 12, 'Istwert Position', 0, 1, 0);
INSERT INTO Objektbeschreibung VALUES (13, '120', '', 13, 'Error code', 0, 65535, 13, 'Fehlercode', 1, 0, 0);
INSERT INTO Objektbeschreibung VALUES (14, '300', '', 14, 'Diagnosis text', 0, 0, 14, 'Diagnosetext', 1, 0, 0);
INSERT INTO Objektbeschreibung VALUES (15, '130', '', 15, 'Internal value', 0, 0, 15, 'Interner Wert', 1, 1, 0);
