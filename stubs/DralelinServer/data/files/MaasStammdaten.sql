-- Master data of the MaaS sale that the app reads (014 MaasStammdatenRepository); the server builds it into
-- MaasStammdaten.DB3 at start and serves it zipped through the updater. The offers match startdaten.json.
CREATE TABLE VTS_Anrede (Anrede_Id TEXT, Bezeichnung TEXT, Geschlecht TEXT);
CREATE TABLE VTS_Titel (Titel_Id TEXT, Bezeichnung TEXT);
CREATE TABLE VTS_Land (Land_Id TEXT, Bezeichnung TEXT);
CREATE TABLE VTS_AboProduktDaten (Produkt_Id INTEGER, AboProduktAngebot_Id INTEGER, MindestKuendigungsTage INTEGER);

INSERT INTO VTS_Anrede VALUES ('H', 'Herr', 'M'), ('F', 'Frau', 'W'), ('D', 'Divers', 'D');
INSERT INTO VTS_Titel VALUES ('DR', 'Dr.'), ('PROF', 'Prof.');
INSERT INTO VTS_Land VALUES ('DE', 'Deutschland'), ('AT', 'Österreich');
INSERT INTO VTS_AboProduktDaten VALUES (101, 1, 10), (102, 2, 10), (103, 3, 15);
