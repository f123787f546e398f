-- Schéma de GestionPatient.mdb pour le remplaçant de Jet (stubs/OleDb) : une base SQLite.
-- La construction crée bin/GestionPatient.mdb à partir de ce script s'il n'existe pas (Database.targets).
-- Types déclarés et types .NET rendus : INTEGER -> Int32 (Long, NuméroAuto), REAL -> Single, BIT -> Boolean (0/1),
-- DATETIME -> DateTime (texte "yyyy-MM-dd HH:mm:ss"), TEXT/MEMO -> String, OLEOBJECT -> byte[].
-- Les requêtes enregistrées sont dans MSysQueries(Name, SQL) ; leurs paramètres ?1, ?2, ... sont pris dans l'ordre des appelants.

CREATE TABLE Honoraire (
	id_honoraire INTEGER PRIMARY KEY AUTOINCREMENT,
	Type TEXT(50)
);

CREATE TABLE Reputation (
	id_Reputation INTEGER PRIMARY KEY AUTOINCREMENT,
	Label TEXT(255)
);

CREATE TABLE Medecin (
	id_Medecin INTEGER PRIMARY KEY AUTOINCREMENT,
	Nom TEXT(50),
	Prenom TEXT(50),
	Adresse TEXT(100),
	Ville TEXT(50),
	CodePostal TEXT(50),
	Telephone TEXT(20),
	Fax TEXT(20),
	Homeopathe BIT NOT NULL DEFAULT 0,
	MedecinTraitant BIT NOT NULL DEFAULT 0
);

CREATE TABLE Patient (
	id_Patient INTEGER PRIMARY KEY AUTOINCREMENT,
	Nom TEXT(50),
	Prenom TEXT(50),
	Lieu_Naissance TEXT(50),
	DateNaissance DATETIME,
	Adresse TEXT(100),
	Code_Postal TEXT(50),
	Profession TEXT(50),
	Ville TEXT(50),
	Telephone_Professionel TEXT(20),
	Telephone_Prive TEXT(20),
	Sexe TEXT(1),
	Mail TEXT(50),
	id_Homeopathe INTEGER,
	id_Medecin INTEGER,
	id_Reputation INTEGER,
	id_honoraire INTEGER,
	Prem_Consult DATETIME NOT NULL,
	Motif_1 MEMO,
	Motif_2 MEMO,
	Derniere_MAJ DATETIME DEFAULT (datetime('now', 'localtime', 'start of day')),
	Dette_Patient REAL NOT NULL DEFAULT 0,
	Honoraire INTEGER NOT NULL DEFAULT 0,
	Mauvais_Payeur BIT NOT NULL DEFAULT 0,
	FicheMedicale MEMO,
	HE MEMO,
	Biodynamics MEMO,
	Kinergetique MEMO,
	FICHE_SUPPL_1 MEMO,
	FICHE_SUPPL_2 MEMO,
	FICHE_SUPPL_3 MEMO,
	FICHE_SUPPL_4 MEMO
);

CREATE TABLE RendezVous (
	id_rdv INTEGER PRIMARY KEY AUTOINCREMENT,
	id_Patient INTEGER NOT NULL,
	Debut DATETIME NOT NULL,
	Fin DATETIME NOT NULL,
	Titre TEXT(50) NOT NULL DEFAULT '',
	Message MEMO NOT NULL DEFAULT '',
	came_to_rdv BIT NOT NULL DEFAULT 0,
	a_paye BIT NOT NULL DEFAULT 0
);

-- Un type utilisé par des médicaments, un médicament utilisé par des prescriptions ne se suppriment pas.
CREATE TABLE Type_Medicament (
	id_Type INTEGER PRIMARY KEY AUTOINCREMENT,
	Type TEXT(255) NOT NULL,
	Rmq MEMO NOT NULL DEFAULT ''
);

CREATE TABLE Medicament (
	id_Medicament INTEGER PRIMARY KEY AUTOINCREMENT,
	Nom TEXT(255) NOT NULL,
	Rmq MEMO NOT NULL DEFAULT '',
	id_Type INTEGER REFERENCES Type_Medicament (id_Type)
);

CREATE TABLE Prescription (
	id_Prescription INTEGER PRIMARY KEY AUTOINCREMENT,
	id_Patient INTEGER NOT NULL,
	id_Medicament INTEGER NOT NULL REFERENCES Medicament (id_Medicament),
	Date_P DATETIME NOT NULL,
	Rmq MEMO NOT NULL DEFAULT ''
);

CREATE TABLE Photo (
	id_Photo INTEGER PRIMARY KEY AUTOINCREMENT,
	id_Patient INTEGER NOT NULL,
	BinPic OLEOBJECT,
	Thumb OLEOBJECT NOT NULL,
	Remarques MEMO NOT NULL DEFAULT ''
);

CREATE TABLE MSysQueries (
	Name TEXT(64) PRIMARY KEY COLLATE NOCASE,
	SQL MEMO NOT NULL
);

INSERT INTO MSysQueries (Name, SQL) VALUES
-- Patients
('SELECT_Patient', 'SELECT * FROM Patient WHERE Nom LIKE ?1 AND Prenom LIKE ?2 ORDER BY Nom, Prenom'),
('SELECT_PatientOnID', 'SELECT * FROM Patient WHERE id_Patient = ?1'),
('INSERT_Patient', 'INSERT INTO Patient (Nom, Prenom, Lieu_Naissance, DateNaissance, Adresse, Code_Postal, Profession, Ville, Telephone_Prive, Telephone_Professionel, Sexe, Mail, id_Reputation, id_Homeopathe, id_Medecin, Motif_1, Motif_2, Prem_Consult, id_honoraire, Honoraire, Dette_Patient) VALUES (?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9, ?10, ?11, ?12, ?13, ?14, ?15, ?16, ?17, ?18, ?19, ?20, ?21, ?22)'),
('UPDATE_Patient', 'UPDATE Patient SET Nom = ?2, Prenom = ?3, Lieu_Naissance = ?4, DateNaissance = ?5, Adresse = ?6, Code_Postal = ?7, Profession = ?8, Ville = ?9, Telephone_Prive = ?10, Telephone_Professionel = ?11, Sexe = ?12, Mail = ?13, id_Reputation = ?14, id_Homeopathe = ?15, id_Medecin = ?16, Motif_1 = ?17, Motif_2 = ?18, Prem_Consult = ?19, id_honoraire = ?20, Derniere_MAJ = ?21, Honoraire = ?22, Dette_Patient = ?23 WHERE id_Patient = ?1'),
('DELETE_Patient', 'DELETE FROM Patient WHERE id_Patient = ?1'),
('UPDATE_MedecinOfPatient', 'UPDATE Patient SET id_Medecin = ?1 WHERE id_Patient = ?2'),
('UPDATE_HomeoOfPatient', 'UPDATE Patient SET id_Homeopathe = ?1 WHERE id_Patient = ?2'),
('UPDATE_PatientRDV', 'UPDATE Patient SET Dette_Patient = ?1, Mauvais_Payeur = ?2 WHERE id_Patient = ?3'),
('COUNT_FicheSupp1', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_1 IS NOT NULL AND FICHE_SUPPL_1 <> ""'),
('COUNT_FicheSupp2', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_2 IS NOT NULL AND FICHE_SUPPL_2 <> ""'),
('COUNT_FicheSupp3', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_3 IS NOT NULL AND FICHE_SUPPL_3 <> ""'),
('COUNT_FicheSupp4', 'SELECT COUNT(*) FROM Patient WHERE FICHE_SUPPL_4 IS NOT NULL AND FICHE_SUPPL_4 <> ""'),
('CLEAR_FicheSupp1', 'UPDATE Patient SET FICHE_SUPPL_1 = NULL'),
('CLEAR_FicheSupp2', 'UPDATE Patient SET FICHE_SUPPL_2 = NULL'),
('CLEAR_FicheSupp3', 'UPDATE Patient SET FICHE_SUPPL_3 = NULL'),
('CLEAR_FicheSupp4', 'UPDATE Patient SET FICHE_SUPPL_4 = NULL'),
-- Réputations et mutuelles
('SELECT_Reputation', 'SELECT id_Reputation, Label FROM Reputation WHERE id_Reputation = ?1'),
('SELECT_AllReputation', 'SELECT id_Reputation, Label FROM Reputation ORDER BY Label'),
('INSERT_Reputation', 'INSERT INTO Reputation (Label) VALUES (?1)'),
('Update_Reputation', 'UPDATE Reputation SET Label = ?1 WHERE id_Reputation = ?2'),
('SELECT_Honoraire', 'SELECT id_honoraire, Type FROM Honoraire WHERE id_honoraire = ?1'),
('SELECT_AllHonoraire', 'SELECT id_honoraire, Type FROM Honoraire ORDER BY Type'),
-- Médecins
('SELECT_Medecin', 'SELECT * FROM Medecin WHERE Nom LIKE ?1 AND Prenom LIKE ?2 AND ((MedecinTraitant AND ?3) OR (Homeopathe AND ?4)) ORDER BY Nom, Prenom'),
('SELECT_MedecinOnID', 'SELECT * FROM Medecin WHERE id_Medecin = ?1'),
('INSERT_Medecin', 'INSERT INTO Medecin (Nom, Prenom, Adresse, Ville, CodePostal, Telephone, Fax, Homeopathe, MedecinTraitant) VALUES (?1, ?2, ?3, ?4, ?5, ?6, ?7, ?8, ?9)'),
('UPDATE_Medecin', 'UPDATE Medecin SET Nom = ?1, Prenom = ?2, Adresse = ?3, Ville = ?4, CodePostal = ?5, Telephone = ?6, Fax = ?7, Homeopathe = ?8, MedecinTraitant = ?9 WHERE id_Medecin = ?10'),
-- Médicaments et leurs types
('SELECT_MedicamentOnID', 'SELECT * FROM Medicament WHERE id_Medicament = ?1'),
('SELECT_MedicamentOnName', 'SELECT * FROM Medicament WHERE Nom LIKE ?1 ORDER BY Nom'),
('SELECT_MedicamentOnType', 'SELECT * FROM Medicament WHERE id_Type = ?1 ORDER BY Nom'),
('INSERT_Medicament', 'INSERT INTO Medicament (id_Type, Rmq, Nom) VALUES (?1, ?2, ?3)'),
('UPDATE_Medicament', 'UPDATE Medicament SET id_Type = ?1, Rmq = ?2, Nom = ?3 WHERE id_Medicament = ?4'),
('DELETE_Medicament', 'DELETE FROM Medicament WHERE id_Medicament = ?1'),
('INSERT_TypeMedic', 'INSERT INTO Type_Medicament (Type, Rmq) VALUES (?1, ?2)'),
('UPDATE_TypeMedic', 'UPDATE Type_Medicament SET Type = ?1, Rmq = ?2 WHERE id_Type = ?3'),
('DELETE_TypeMedic', 'DELETE FROM Type_Medicament WHERE id_Type = ?1'),
-- Prescriptions
('INSERT_Prescription', 'INSERT INTO Prescription (id_Patient, id_Medicament, Rmq, Date_P) VALUES (?1, ?2, ?3, ?4)'),
('UPDATE_Prescription', 'UPDATE Prescription SET id_Patient = ?1, id_Medicament = ?2, Rmq = ?3, Date_P = ?4 WHERE id_Prescription = ?5'),
('DELETE_Prescription', 'DELETE FROM Prescription WHERE id_Prescription = ?1'),
-- Rendez-vous
('SELECT_RendezVous', 'SELECT r.*, p.id_Patient AS [p.ID_Patient] FROM RendezVous AS r INNER JOIN Patient AS p ON r.id_Patient = p.id_Patient'),
('SELECT_RendezVousOnPatient', 'SELECT * FROM RendezVous WHERE id_Patient = ?1 ORDER BY Debut'),
('SELECT_RendezVousOnDate', 'SELECT r.id_rdv, p.id_Patient, p.Nom, p.Prenom, r.Debut, r.Fin, r.came_to_rdv, r.a_paye, p.Dette_Patient, p.Honoraire, p.Mauvais_Payeur, p.id_honoraire FROM RendezVous AS r INNER JOIN Patient AS p ON r.id_Patient = p.id_Patient WHERE date(r.Debut) = date(?1) ORDER BY r.Debut'),
('INSERT_RendezVous', 'INSERT INTO RendezVous (id_Patient, Debut, Fin, Titre, Message) VALUES (?1, ?2, ?3, ?4, ?5)'),
('UPDATE_RendezVous', 'UPDATE RendezVous SET Debut = ?1, Fin = ?2, Message = ?3, Titre = ?4 WHERE id_rdv = ?5'),
('UPDATE_RendezVousPosteriori', 'UPDATE RendezVous SET came_to_rdv = ?1, a_paye = ?2 WHERE id_rdv = ?3'),
('DELETE_RendezVous', 'DELETE FROM RendezVous WHERE id_rdv = ?1'),
-- Photos
('INSERT_Photo', 'INSERT INTO Photo (id_Patient, BinPic, Thumb, Remarques) VALUES (?1, ?2, ?3, ?4)'),
('SELECT_PhotoOnPatient', 'SELECT id_Photo, Thumb FROM Photo WHERE id_Patient = ?1 ORDER BY id_Photo'),
-- Statistiques : l'âge en années (Double)
('STAT_AgeMoyen', 'SELECT AVG((julianday(DATE()) - julianday(DateNaissance)) / 365.25) FROM Patient'),
('STAT_AgeMoyenFemme', 'SELECT AVG((julianday(DATE()) - julianday(DateNaissance)) / 365.25) FROM Patient WHERE Sexe = "F"'),
('STAT_AgeMoyenHomme', 'SELECT AVG((julianday(DATE()) - julianday(DateNaissance)) / 365.25) FROM Patient WHERE Sexe = "M"'),
('STAT_MaxAge', 'SELECT MAX((julianday(DATE()) - julianday(DateNaissance)) / 365.25) FROM Patient'),
('STAT_MaxAgeFemme', 'SELECT MAX((julianday(DATE()) - julianday(DateNaissance)) / 365.25) FROM Patient WHERE Sexe = "F"'),
('STAT_MaxAgeHomme', 'SELECT MAX((julianday(DATE()) - julianday(DateNaissance)) / 365.25) FROM Patient WHERE Sexe = "M"'),
('STAT_Ages', 'SELECT (julianday(DATE()) - julianday(DateNaissance)) / 365.25 AS Age FROM Patient'),
('STAT_AgesFemmes', 'SELECT (julianday(DATE()) - julianday(DateNaissance)) / 365.25 AS Age FROM Patient WHERE Sexe = "F"'),
('STAT_AgesHommes', 'SELECT (julianday(DATE()) - julianday(DateNaissance)) / 365.25 AS Age FROM Patient WHERE Sexe = "M"'),
('STAT_CountPatient', 'SELECT COUNT(*) FROM Patient'),
('STAT_CountPatientFemme', 'SELECT COUNT(*) FROM Patient WHERE Sexe = "F"'),
('STAT_CountPatientHomme', 'SELECT COUNT(*) FROM Patient WHERE Sexe = "M"');
