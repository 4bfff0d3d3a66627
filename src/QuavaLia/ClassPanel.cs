/*
 * Holds one panel by numeric id, with a name used as its text form and notes.
 */
namespace QuavaLia
{
    class ClassPanel
    {
        public short panelid = 0;
        public string name = "";
        public string notes = "";

        public ClassPanel(short pid, string nm, string nt)
        {
            panelid = pid;
            name = nm;
            notes = nt;
        }

        public override string ToString()
        {
            return name;
        }

    }
}
