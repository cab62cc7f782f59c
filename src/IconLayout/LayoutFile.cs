/*
 * Stores icon positions as lines of an INI section named Layout, through the IniFile created over
 * the given path in the constructor. save scales each icon's coordinates down by LayoutTimes.Times
 * and rewrites the section from the shared list, which the caller also holds; open refills that
 * same list from the section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace IconLayout
{
    class LayoutFile
    {
        List<IconInfo> _list;
        public List<IconInfo> List
        {
            get { return _list; }
        }

        private string _file;

        private string _sectionName = "Layout";

        IniFile _iniFile;

        string _iconsFolder;
        public string IconsFolder
        {
            get { return _iconsFolder; }
            set { _iconsFolder = value; }
        }

        public LayoutFile(string file, List<IconInfo> list)
        {
            _file = file;
            _list = list;
            _iniFile = new IniFile(_file);
        }

        public void save()
        {
            StringBuilder keyValues = new StringBuilder();
            foreach (IconInfo info in _list)
            {
                keyValues.Append(Path.GetFileName(info.File));
                keyValues.Append(" ");
                // With integer values, X is scaled and rounded to an even number: X=70 and
                // Times=10 give 7, then (7+1)/2*2 = 8, while Y is only scaled.
                keyValues.Append(((info.X / LayoutTimes.Times + 1) / 2 * 2).ToString());
                keyValues.Append(" ");
                keyValues.Append((info.Y / LayoutTimes.Times).ToString());
                keyValues.Append("\r\n");
            }
            _iniFile.DelSection(_sectionName);
            _iniFile.writeSection(_sectionName, keyValues.ToString());
        }
        public void open()
        {
            string values = _iniFile.getSection(_sectionName);
            _list.Clear();
            try
            {
                // Entries are split on null characters; in each, the last two space-separated
                // tokens are X and Y, and the rest are rejoined so file names containing spaces
                // stay whole.
                foreach (string value in values.Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] v = value.Split(' ');
                    IconInfo info = new IconInfo(Path.Combine(IconsFolder, string.Join(" ", v, 0, v.Length - 2)), int.Parse(v[v.Length - 2]), int.Parse(v[v.Length - 1]));
                    _list.Add(info);
                }
            }
            catch (Exception e)
            {
                // A bad entry ends loading here, and entries parsed before it stay in the list.
                MessageBox.Show(e.Message, "Error");
            }
        }
    }
}
