namespace App.States
{
    /// <summary>
    /// Hält einen Text
    /// </summary>
    class CodeText
    {
        private string _text;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        /// <summary>
        /// Initialisiert das Element
        /// </summary>
        /// <param name="text">Name zu dem Element</param>
        public CodeText(string text)
        {
            this._text = text;
        }
    }

    /// <summary>
    /// Zusatzfunktionen
    /// </summary>
    abstract partial class BitChecker
    {
        /// <summary>
        /// Gleich wie Binary And
        /// </summary>
        public static bool HasBit(byte value, byte mask)
        {
            return (value & mask) > BitReader.mr(1);
        }
    }
}
