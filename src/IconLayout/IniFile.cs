/*
 * Reads the whole file into a list of lines on each call, finds a section by its trimmed header,
 * and treats the lines up to the next header or the end of the file as its body. getSection joins
 * that body with NUL characters. DelSection removes the section and rewrites the file.
 * writeSection appends a new section at the end and does not replace one with the same name. Only
 * the path is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace IconLayout
{
    // A text INI file read and written in managed code: [Section] header lines, each followed by its lines.
    class IniFile
    {
        private string _file;

        public IniFile(string file)
        {
            _file = file;
        }

        public string getSection(string section)
        {
            List<string> lines = readLines();
            int start = findSection(lines, section);
            if (start < 0)
            {
                return "";
            }
            // Body is from the line after the header up to sectionEnd, exclusive; header at 2 and
            // next header at 5 gives GetRange(3, 2).
            return string.Join("\0", lines.GetRange(start + 1, sectionEnd(lines, start) - start - 1));
        }

        public void DelSection(string section)
        {
            List<string> lines = readLines();
            int start = findSection(lines, section);
            if (start < 0)
            {
                return;
            }
            // Count includes the header, so header at 2 and next header at 5 removes 3 lines.
            lines.RemoveRange(start, sectionEnd(lines, start) - start);
            File.WriteAllLines(_file, lines);
        }

        public void writeSection(string section, string keyValues)
        {
            List<string> lines = readLines();
            lines.Add("[" + section + "]");
            // Empty entries are dropped, so "a=1\r\n\r\nb=2" writes two lines.
            lines.AddRange(keyValues.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            File.WriteAllLines(_file, lines);
        }

        private List<string> readLines()
        {
            if (!File.Exists(_file))
            {
                // A missing file reads as empty, so getSection returns "" and writeSection creates
                // the file.
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(_file));
        }

        private static bool isHeader(string line)
        {
            string trimmed = line.Trim();
            return trimmed.StartsWith("[") && trimmed.EndsWith("]");
        }

        private static int findSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                // Exact, case-sensitive match, and the first match wins, so an appended duplicate
                // is never found.
                if (lines[i].Trim() == "[" + section + "]")
                {
                    return i;
                }
            }
            return -1;
        }

        // index of the next section's header, or the end of the file
        private static int sectionEnd(List<string> lines, int start)
        {
            int end = start + 1;
            while (end < lines.Count && !isHeader(lines[end]))
            {
                end++;
            }
            return end;
        }
    }
}
