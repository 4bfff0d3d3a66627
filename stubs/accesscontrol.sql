-- Seed of the SQL Server stand-in (stubs/AccessControlServer): the tables of the ACCESSCONTROL
-- database that QuavaLia reads, with a few panels and readers.
CREATE TABLE ACCESSPANE (PANELID smallint PRIMARY KEY, NAME nvarchar(50));
CREATE TABLE READER (PANELID smallint, READERID smallint, READERDESC nvarchar(50), PRIMARY KEY (PANELID, READERID));
INSERT INTO ACCESSPANE VALUES (1, 'Edificio Central'), (2, 'Depósito'), (3, 'Portería');
INSERT INTO READER VALUES
  (1, 1, 'Hall Entrada'), (1, 2, 'Hall Salida'), (1, 3, 'Comedor'),
  (2, 1, 'Depósito Norte'), (2, 2, 'Depósito Sur'),
  (3, 1, 'Molinete Ingreso'), (3, 2, 'Molinete Egreso');
