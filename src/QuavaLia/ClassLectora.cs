/*
 * Holds one reader, identified by its panel id and reader id pair, with a description.
 */
namespace QuavaLia
{
    class ClassLectora
    {
        public short panelid = 0;
        public short readerid = 0;
        public string readerdesc = "";

        public ClassLectora()
        {
            panelid = 0;
            readerid = 0; 
            readerdesc = "";

        }
        
        public ClassLectora(string desc, short p, short r)
        {
            panelid = p;
            readerid = r;
            readerdesc = desc;
        }

        /// <summary>
        /// The description is the object's text form, so a list of readers shows their
        /// descriptions.
        /// </summary>
        public override string ToString()
        {
            return readerdesc;
        }
    }
}
