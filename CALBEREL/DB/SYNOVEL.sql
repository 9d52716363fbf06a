-- Wizard database: UI texts, the order-code options of each step, cylinder types and gears.
-- Plain data for two sizes (ETH032, ETH050). Language columns DE, EN, FR.

CREATE TABLE GUISTR (REF INT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO GUISTR VALUES
(1, 'Abbrechen', 'Cancel', 'Annuler'),
(2, 'Zurück', 'Back', 'Retour'),
(3, 'Weiter', 'Next', 'Suivant'),
(10, 'ETH Konfiguration', 'ETH configuration', 'Configuration ETH'),
(110, 'Baugröße wählen', 'Select the size', 'Choisir la taille'),
(120, 'Spindelsteigung wählen', 'Select the lead', 'Choisir le pas'),
(121, 'mm Steigung', 'mm lead', 'mm de pas'),
(130, 'Motoranbauposition wählen', 'Select the motor mounting position', 'Choisir la position du moteur'),
(140, 'Nachschmierung wählen', 'Select the relubrication', 'Choisir la relubrification'),
(150, 'Motorflansch wählen', 'Select the motor flange', 'Choisir la bride moteur'),
(160, 'Montageart wählen', 'Select the mounting type', 'Choisir le type de fixation'),
(170, 'Kolbenstange wählen', 'Select the piston rod', 'Choisir la tige de piston'),
(180, 'N-Option wählen', 'Select the N option', 'Choisir l''option N'),
(190, 'Hub wählen', 'Select the stroke', 'Choisir la course'),
(191, 'Hublänge (4-stellig)', 'Stroke length (4 digits)', 'Longueur de course (4 chiffres)'),
(192, 'Bereich', 'Range', 'Plage'),
(193, 'Wert begrenzt. Erneut eingeben mit', 'Value limited. Enter again with', 'Valeur limitée. Saisir à nouveau avec'),
(200, 'Schutzart wählen', 'Select the protection class', 'Choisir l''indice de protection'),
(300, 'Kein Getriebe gewählt', 'No gear selected', 'Aucun réducteur choisi'),
(310, 'Übersetzung', 'Ratio', 'Rapport'),
(320, 'Konfiguration ok', 'Configuration ok', 'Configuration ok'),
(330, 'Trägheitsmoment', 'Inertia', 'Inertie'),
(340, 'Max. Drehzahl', 'Max. speed', 'Vitesse max.'),
(501, 'Langer Hub: kritische Drehzahl prüfen', 'Long stroke: check the critical speed', 'Course longue : vérifier la vitesse critique'),
(502, 'Parallelanbau: Riemenübersetzung beachten', 'Parallel mounting: mind the belt ratio', 'Montage parallèle : tenir compte du rapport de courroie');

CREATE TABLE ETHORDERA (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERA VALUES
(1, 'A', 'Motor axial', 'Motor inline', 'Moteur axial'),
(2, 'B', 'Motor axial, Geber', 'Motor inline, encoder', 'Moteur axial, codeur'),
(3, 'C', 'Motor parallel oben', 'Motor parallel, top', 'Moteur parallèle, haut'),
(4, 'E', 'Motor parallel unten', 'Motor parallel, bottom', 'Moteur parallèle, bas');

CREATE TABLE ETHORDER1 (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDER1 VALUES
(1, '1', 'Ohne Nachschmierung', 'No relubrication', 'Sans relubrification'),
(2, '2', 'Schmieranschluss links', 'Lubrication port left', 'Graissage à gauche'),
(3, '3', 'Schmieranschluss rechts', 'Lubrication port right', 'Graissage à droite');

CREATE TABLE ETHORDERK1A (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERK1A VALUES
(1, 'XXX', 'Ohne Flansch', 'No flange', 'Sans bride'),
(2, 'K1A', 'Flansch IEC71 B14', 'Flange IEC71 B14', 'Bride IEC71 B14'),
(3, 'K1B', 'Flansch IEC71 B14 groß', 'Flange IEC71 B14 large', 'Bride IEC71 B14 grande'),
(4, 'K1F', 'Flansch parallel', 'Flange parallel', 'Bride parallèle'),
(5, 'P1A', 'Flansch mit Getriebe 2060', 'Flange with gear 2060', 'Bride avec réducteur 2060'),
(6, 'P1G', 'Flansch mit Getriebe 1003', 'Flange with gear 1003', 'Bride avec réducteur 1003');

CREATE TABLE ETHORDERF (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERF VALUES
(1, 'A', 'Standard', 'Standard', 'Standard'),
(2, 'B', 'ISO-Flansch', 'ISO flange', 'Bride ISO'),
(3, 'D', 'Tandem', 'Tandem', 'Tandem');

CREATE TABLE ETHORDERM (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERM VALUES
(1, 'C', 'Standard', 'Standard', 'Standard'),
(2, 'L', 'Lang', 'Long', 'Longue'),
(3, 'R', 'ISO', 'ISO', 'ISO');

CREATE TABLE ETHORDERN (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERN VALUES
(1, 'N', 'Keine', 'None', 'Aucune');

CREATE TABLE ETHORDERHUB (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERHUB VALUES
(1, '0100', '100 mm', '100 mm', '100 mm'),
(2, '0200', '200 mm', '200 mm', '200 mm'),
(3, '1000', '1000 mm', '1000 mm', '1000 mm'),
(4, '1200', '1200 mm', '1200 mm', '1200 mm'),
(5, 'XXXX', 'Benutzerhub', 'User stroke', 'Course utilisateur');

CREATE TABLE ETHORDERIP (ID INT, REF TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO ETHORDERIP VALUES
(1, 'A', 'IP54', 'IP54', 'IP54'),
(2, 'B', 'IP65', 'IP65', 'IP65'),
(3, 'C', 'IP67', 'IP67', 'IP67');

CREATE TABLE ETHTYP (ID INT, LEADSCREW INT, MAXSPEED INT, MAXACC INT, SPINDLEDIA INT, THREADDIA INT,
  LX INT, WEIGHT INT, FK INT, ACCURACYINL INT, EFFICIENCYINL INT, INERTIA0INL INT, FORCEFACTORINL INT,
  ACCURACYPAR INT, EFFICIENCYPAR INT, INERTIA0PAR INT, FORCEFACTORPAR INT, TORQUE100PAR INT,
  TORQUE300PAR INT, TORQUE3XXPAR INT, INERTIAPERMETER INT, EQUIDYNTRUSTFORCE INT, STROKEMIN INT,
  STROKEMAX INT);
INSERT INTO ETHTYP VALUES
(3205, 5, 333, 10, 12, 16, 150, 1, 1000, 10, 80, 10, 1257, 12, 75, 13, 1178, 25, 30, 35, 11, 400, 50, 1000),
(3210, 10, 667, 10, 12, 16, 150, 1, 1000, 10, 80, 12, 628, 12, 75, 15, 589, 25, 30, 35, 11, 400, 50, 1000),
(3216, 16, 1067, 10, 12, 16, 150, 1, 1000, 10, 80, 16, 393, 12, 75, 19, 368, 25, 30, 35, 11, 400, 50, 1000),
(5005, 5, 250, 10, 20, 20, 190, 3, 3000, 10, 80, 30, 1257, 12, 75, 35, 1178, 40, 50, 60, 31, 900, 50, 1200),
(5010, 10, 500, 10, 20, 20, 190, 3, 3000, 10, 80, 34, 628, 12, 75, 39, 589, 40, 50, 60, 31, 900, 50, 1200),
(5020, 20, 1000, 10, 20, 20, 190, 3, 3000, 10, 80, 44, 314, 12, 75, 49, 295, 40, 50, 60, 31, 900, 50, 1200);

CREATE TABLE GEARTYPE (REF INT, GEAR_I TEXT, DE TEXT, EN TEXT, FR TEXT);
INSERT INTO GEARTYPE VALUES
(0, NULL, 'Kein Getriebe', 'No gear', 'Sans réducteur'),
(1, NULL, 'Kundengetriebe', 'Customer gear', 'Réducteur client'),
(1003, '3;7;50;', 'G1003 Riemengetriebe', 'G1003 belt gear', 'G1003 réducteur à courroie'),
(2060, '3;5;10;', 'G2060 Planetengetriebe', 'G2060 planetary gear', 'G2060 réducteur planétaire');

CREATE TABLE ETH_GEAR (ETH_OPT5 TEXT, GEAR_TYPE TEXT);
INSERT INTO ETH_GEAR VALUES
('P1A', 'G2060'),
('P1G', 'G1003');

CREATE TABLE GEAR (REF INT, GEARRATIO TEXT, MAXSPEED INT, INERTIA INT);
INSERT INTO GEAR VALUES
(1003, ';3;', 6000, 12),
(1003, ';7;', 6000, 9),
(1003, ';50;', 4000, 5),
(2060, ';3;', 6000, 16),
(2060, ';5;', 6000, 11),
(2060, ';10;', 6000, 7);
