namespace RAILMASTER
{
    // The constant classes the test windows read. Their values are not in the first commit: where
    // the same code holds a plain twin the twin's value is used (DRVP, ADMIN and " Pulser HV = "
    // in FormTestFree/FormTestIniettore.InjectorTestCycle, the 15/115 chart step of FormTestPompa.ViewHandlers, index 0 for
    // the first gauge); otherwise a number the name carries, or the name itself as the text.

    public static class Costanti
    {
        public const string MESSAGEBOX_CODICE_INIETTORE_INCORRETTO = "CODICE INIETTORE INCORRETTO";
        public const int LENGTH_CODE_OBJ = 8;
        public const string MODO_INIEZIONE_SINGLESHOT = "SINGLESHOT";
        public const string MODO_TEST_INIETTORI_ACCENDI = "MODO TEST INIETTORI ACCENDI";
        public const string MODO_TEST_INIETTORI_SPEGNI = "MODO TEST INIETTORI SPEGNI";
        public const string CODINJ_DELPHI = "DELPHI";
        public const string CODINJ_IXDALIN = "IXDALIN";
        public const string CODINJTYPE_PI2 = "PI2";
        public const string CODINJTYPE_EV14 = "EV14";
        public const byte C_ZERO_BYTE = 0;
        public const string CODOP = "ADMIN";
        public const string TEXT_HIGHVOLTAGE = " Pulser HV = ";
        public const string StartOFWindowLIKE = "[";
        public const string EndOFWindowLIKE = "]";
    }

    public static class Constants
    {
        public const string DELIVERY_VALVE = "DRVP";
        public const string PTL = "PTL";
        public const float MAX_PUMP_DPCR_CURRENT = 0;
        public const int INJ6_6 = 6;
        public const float NULL_NUMERIC = 0;
        public const int OFFSETT10 = 10;
        public const int EL3_OFFSET = 3;
        public const int EL8_PINSH2 = 8;
        public const int EL9_PINSH3 = 9;
        public const int EL13_TEST = 13;
        public const int EL14_SPARE = 14;
        public const string TIPO_DI_POMPA_C6SW4929250 = "C6SW4929250";
        public const string TIPO_DI_POMPA_CP1_CP3_3G = "CP1_CP3_3G";
    }

    public static class Common
    {
        public const int IDX1 = 0;
        public const string RPO_A = "RPO_A";
        public const string RPO_INVERTED = "RPO_INVERTED";
        public const string INJ_CR4 = "CR4";
    }

    public static class General
    {
        public const int GRAPHIC_CHANGE_QUOTE_INCREMENT = 15;
        public const int GRAPHIC_CHANGE_QUOTE_MAX = 115;
    }

    public static class codificador
    {
        public const string mobil = "mobil";
        public const string HP300 = "HP300";
        public const string HP300_mobil = "HP300_mobil";
    }
}
