-- Helpdesk database (PostgreSQL): schema and a small seed.
CREATE TABLE users (userloginname text PRIMARY KEY, userfullname text, userpassword text,
  userhandler bool, userdecisionmaker bool, userauthtype text);
CREATE TABLE cases (caseid serial PRIMARY KEY, caseuniqueid text, casename text, casedescription text,
  casesolution text, casestatus int, casepriority int, casecreated timestamp);
CREATE TABLE casecontacts (caseid int, userloginname text, casecontactrole int);
CREATE TABLE caseevents (caseeventid serial PRIMARY KEY, caseid int, caseeventtime timestamp,
  userloginname text, caseeventtext text);
CREATE TABLE documents (documentid text PRIMARY KEY, documentname text, documentpath text);
CREATE TABLE doclinks (documentid text, linktype text, linkid text);
CREATE TABLE info (infoid serial PRIMARY KEY, infotype text, infoheader text, infotext text);

INSERT INTO users VALUES
  ('kund', 'Karin Kund', 'kund', false, false, NULL),
  ('handlaggare', 'Hans Handläggare', 'handlaggare', true, false, NULL),
  ('chef', 'Cecilia Chef', 'chef', false, true, NULL),
  ('aduser', 'Anders AD', NULL, false, false, 'AD');
INSERT INTO cases (caseuniqueid, casename, casedescription, casesolution, casestatus, casepriority, casecreated)
  VALUES ('seed-case-1', 'Skrivaren skriver inte ut', 'Skrivaren på plan 2 svarar inte.', '', 0, 0, now());
INSERT INTO casecontacts VALUES (1, 'kund', 3), (1, 'handlaggare', 1), (1, 'chef', 5);
INSERT INTO info (infotype, infoheader, infotext) VALUES
  ('INFO', 'Driftstörning i e-posten', 'E-posten kan vara långsam under kvällen.'),
  ('INFO', 'Nytt lösenordskrav', 'Lösenord ska ha minst tolv tecken.'),
  ('FAQ', 'Hur byter jag lösenord?', 'Tryck Ctrl+Alt+Delete och välj Byt lösenord.'),
  ('FAQ', 'Hur ansluter jag till skrivaren?', 'Välj skrivaren under Enheter och skrivare.'),
  ('KB', 'Skrivaren visar pappersstopp', 'Öppna luckan och ta bort papperet.'),
  ('KB', 'VPN ansluter inte', 'Starta om VPN-klienten och kontrollera lösenordet.');
