using System.Collections.Generic;

namespace MiveRio
{
    // the items, kept in clipboard.dat and clipboardtemp.dat
    public class clipboard
    {
        public List<clipboardline> items = new List<clipboardline>();
    }

    public class clipboardline
    {
        public bool permanent;
        public string line;
    }
}
