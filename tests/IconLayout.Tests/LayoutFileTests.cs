/*
 * Round-trips a layout through LayoutFile save and open, and checks IniFile's section reading,
 * writing and deleting on real temporary files. Both tests write files, so each uses a fresh
 * folder from TestFiles.NewFolder.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace IconLayout.Tests
{
    public class LayoutFileTests
    {
        [Fact]
        public void SaveThenOpen_BringsBackTheIconsAndKeepsOtherSections()
        {
            string folder = TestFiles.NewFolder();
            TestFiles.WriteBmp(folder, "a.bmp", 8);
            TestFiles.WriteBmp(folder, "b icon.bmp", 8);
            string file = Path.Combine(folder, "layout.ini");
            // A foreign section is written first; the last assertion checks that save leaves it
            // untouched.
            File.WriteAllText(file, "[Other]\r\nkeep=1\r\n");
            List<IconInfo> saved = new List<IconInfo>();
            // An X of 11 is odd, and the assertions expect it back as 12 times LayoutTimes.Times,
            // while 40 and 30 come back as 40 and 30 times it.
            saved.Add(new IconInfo(Path.Combine(folder, "a.bmp"), 11, 7));
            saved.Add(new IconInfo(Path.Combine(folder, "b icon.bmp"), 40, 30));
            new LayoutFile(file, saved).save();

            List<IconInfo> opened = new List<IconInfo>();
            LayoutFile layoutFile = new LayoutFile(file, opened);
            // Open resolves names against IconsFolder, so the full paths come back, including one
            // with a space.
            layoutFile.IconsFolder = folder;
            layoutFile.open();

            Assert.Equal(2, opened.Count);
            Assert.Equal(Path.Combine(folder, "a.bmp"), opened[0].File);
            Assert.Equal(12 * LayoutTimes.Times, opened[0].X);
            Assert.Equal(7 * LayoutTimes.Times, opened[0].Y);
            Assert.Equal(Path.Combine(folder, "b icon.bmp"), opened[1].File);
            Assert.Equal(40 * LayoutTimes.Times, opened[1].X);
            Assert.Equal(30 * LayoutTimes.Times, opened[1].Y);
            Assert.Equal("keep=1", new IniFile(file).getSection("Other"));
        }

        [Fact]
        public void IniFile_ReadsAndDeletesOnlyTheNamedSection_AndCreatesAMissingFile()
        {
            string file = Path.Combine(TestFiles.NewFolder(), "sections.ini");
            IniFile iniFile = new IniFile(file);
            // Before the file exists, reading gives an empty string and deleting does not throw.
            // Written lines come back joined by NUL characters, with no trailing one.
            Assert.Equal("", iniFile.getSection("Layout"));
            iniFile.DelSection("Layout");
            iniFile.writeSection("Layout", "a.bmp 2 4\r\nb.bmp 6 8\r\n");
            Assert.Equal("a.bmp 2 4\0b.bmp 6 8", iniFile.getSection("Layout"));

            File.WriteAllText(file, "[First]\r\nx=1\r\n[Layout]\r\nold 0 0\r\n[Last]\r\ny=2\r\nz=3\r\n");
            Assert.Equal("", iniFile.getSection("Missing"));
            Assert.Equal("y=2\0z=3", iniFile.getSection("Last"));
            iniFile.DelSection("Layout");
            // Only the Layout header and its line are removed; the sections before and after it
            // stay in order.
            Assert.Equal(new[] { "[First]", "x=1", "[Last]", "y=2", "z=3" }, File.ReadAllLines(file));
        }
    }
}
