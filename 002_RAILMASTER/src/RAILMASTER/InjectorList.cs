/*
 * Holds ten injector strings, inj1 to inj10, as public fields, set either directly after the empty
 * constructor or all at once, in positional order, by the ten-argument constructor.
 */
namespace RAILMASTER
{
     public class InjectorList
    {
         public string inj1;
        public string inj2;
        public string inj3;
        public string inj4;
        public string inj5;
        public string inj6;
        public string inj7;
        public string inj8;
        public string inj9;
        public string inj10;

        /// <summary>
        /// Leaves all ten fields null.
        /// </summary>
        public InjectorList() { }
        public InjectorList(string inj1,string inj2,string inj3,string inj4,string inj5,string inj6, string inj7, string inj8, string inj9,string inj10)
        {
            this.inj1 = inj1;
            this.inj2 = inj2;
            this.inj3 = inj3;
            this.inj4 = inj4;
            this.inj5 = inj5;
            this.inj6 = inj6;
            this.inj7 = inj7;
            this.inj8 = inj8;
            this.inj9 = inj9;
            this.inj10 = inj10;
        }
    }
}
