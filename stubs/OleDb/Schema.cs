// Part of the OleDb stand-in (see OleDb.cs): the plainest schema of the Access tables the program writes, applied when
// the stand-in creates a new database file. Columns and types follow the program's SQL (FormTestPompa.TestSequence.cs): all text,
// as the program binds and compares them; INTESTAZIONE and DATI_GENERALI hold the row 1 that its UPDATEs name.
// The injector report table is named only in hidden strings (FormTestIniettore.ResponseTimeCoding.cs), so it is not here.
namespace System.Data.OleDb
{
    static class Schema
    {
        internal const string Sql = @"
CREATE TABLE TESTLABORATORIO (ORARIO TEXT, PROVA TEXT, MARCA TEXT, CODICE TEXT, TEST TEXT, SEGNALATO_DA_UUT TEXT,
    RILEVATO_DA_RAILMASTER TEXT, NOMINALE TEXT, UNITA_MISURA TEXT);
CREATE TABLE INTESTAZIONE (ID_INTESTAZIONE TEXT, NOMINATIVO TEXT, INDIRIZZO TEXT, TELEFONO TEXT, ID_DATI_GENERALI TEXT);
CREATE TABLE DATI_GENERALI (ID_DATI_GENERALI TEXT, P_PM_DIMENSION TEXT, P_M_TEST_STATUS TEXT, ID_INTESTAZIONE TEXT);
INSERT INTO INTESTAZIONE (ID_INTESTAZIONE) VALUES ('1');
INSERT INTO DATI_GENERALI (ID_DATI_GENERALI) VALUES ('1');
";
    }
}
