using App.States;

namespace LorroRex
{
    public abstract class LorroRex
    {
        public static IxdalinCode CreateInstance(string CodeType, int K)
        {
            IxdalinCode TF = null;
            switch (CodeType)
            {
                case "L16":
                    TF = new ShortCode(K);
                    break;
                case "R32-LA":
                    TF = new Base32Code(K);
                    break;
                case "R32-16S":
                    TF = new Base32ExtendedCode(K);
                    break;
                case "R32-16M":
                    TF = new HexShortCode(K);
                    break;
                case "R32-7":
                    TF = new HexCode(K);
                    break;
                case "R32-8X":
                    TF = new LongCode(K);
                    break;
                case "TP16R":
                    TF = new TwoPartCode(K);
                    break;
                case "R32-F7":
                    TF = new IxdalinCodec(K);
                    break;

            }
            return TF;
        }
    }


}
