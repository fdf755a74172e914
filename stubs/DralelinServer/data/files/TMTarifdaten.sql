-- The tariff database the app's product catalogue reads (017 TarifdatenRepository); the server builds it into
-- TMTarifdaten.DB3 at start and serves it zipped through the updater.
CREATE TABLE TM_Version (Version_Id INTEGER, Tarifart_Id INTEGER, GueltigAb TEXT);
CREATE TABLE TM_Produktgruppe (Produktgruppe_Id INTEGER, Version_Id INTEGER, Bezeichnung TEXT);
CREATE TABLE TM_Produktart (Produktart_Id INTEGER, Produktgruppe_Id INTEGER, Version_Id INTEGER, Bezeichnung TEXT);
CREATE TABLE TM_Produkttyp (Produkttyp_Id INTEGER, Version_Id INTEGER, Abo INTEGER);
CREATE TABLE TM_Mwst (Mwst_Id INTEGER, Version_Id INTEGER, Prozent INTEGER);
CREATE TABLE TM_Produkt (Produkt_Id INTEGER, Version_Id INTEGER, Produktart_Id INTEGER, Produkttyp_Id INTEGER, Bezeichnung TEXT,
    Preisstufe TEXT, BezeichnungVertriebKey INTEGER, GueltigkeitsDauerMinuten INTEGER, MitnahmeRegeln TEXT, MobileVerkauf INTEGER);
CREATE TABLE TM_Preis (Produkt_Id INTEGER, Version_Id INTEGER, PreisHauptzeitTeil1 INTEGER, MwstTeil1_Id INTEGER);
CREATE TABLE TM_Gebiet (Nummer TEXT, Bezeichnung TEXT);

INSERT INTO TM_Version VALUES (1, 1, '2024-01-01 00:00:00');
INSERT INTO TM_Produktgruppe VALUES (1, 1, 'Abonnements'), (2, 1, 'Einzelfahrscheine');
INSERT INTO TM_Produktart VALUES (1, 1, 1, 'Monatsabo'), (2, 2, 1, 'Einzelfahrt'), (3, 2, 1, 'Tageskarte');
INSERT INTO TM_Produkttyp VALUES (1, 1, 1), (2, 1, 0);
INSERT INTO TM_Mwst VALUES (1, 1, 7);
INSERT INTO TM_Produkt VALUES
    (101, 1, 1, 1, 'Deutschland-Ticket', '', 101, 44640, 'Keine Mitnahme', 1),
    (102, 1, 1, 1, 'Deutschland-Jobticket', '', 102, 44640, 'Keine Mitnahme', 1),
    (103, 1, 1, 1, 'Schülerabo', '', 103, 44640, NULL, 1),
    (201, 1, 2, 2, 'Einzelfahrt Erwachsene', 'A', 201, 90, NULL, 1),
    (202, 1, 3, 2, 'Tageskarte Erwachsene', 'A', 202, 1440, 'Ein Fahrrad', 1),
    (203, 1, 2, 2, 'Einzelfahrt Erwachsene', 'B', 203, 120, NULL, 1);
INSERT INTO TM_Preis VALUES (101, 1, 5800, 1), (102, 1, 5800, 1), (103, 1, 3800, 1), (201, 1, 300, 1), (202, 1, 800, 1), (203, 1, 450, 1);
INSERT INTO TM_Gebiet VALUES ('1000', 'Stadtgebiet'), ('2000', 'Umland');
