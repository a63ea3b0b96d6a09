/*
 * Holds the settings in public fields; Clone makes a shallow member-by-member copy that can be
 * edited separately.
 */
namespace MiveRio
{
    // the settings, kept in control.dat
    public class control
    {
        public bool savelist;
        public string listorder;
        public int lastlines;
        public System.Drawing.Size formsize;
        public bool autosize;

        public control Clone()
        {
            return (control)this.MemberwiseClone();
        }
    }
}
