namespace LorroRex
{
    /// <summary>
    /// Result of IxdalinCode.SetCode. 0 is an accepted code, every value above 0 a rejected one. The
    /// codecs name the same results in English or in German.
    /// </summary>
    public enum EnteredCodeInfo
    {
        Correct = 0, Neuer_Code_erkannt = 0,
        InvalidLength = 1, Code_hat_keine_40_Stellen = 1,
        CharacterNotFound = 2, Ungueltige_Zeichen_im_Code = 2,
        ChecksumError = 3, Falscher_Code = 3
    }
}
