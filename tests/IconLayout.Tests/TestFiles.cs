using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using Xunit;

// The controls are created on whichever thread runs a test; one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IconLayout.Tests
{
    static class TestFiles
    {
        public static string NewFolder()
        {
            // Each call gets its own random folder, so tests never share files.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static void WriteBmp(string folder, string name, int size, Color color = default(Color))
        {
            using (Bitmap bitmap = new Bitmap(size, size))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The default Color is Color.Empty, whose ARGB value is 0.
                graphics.Clear(color);
                bitmap.Save(Path.Combine(folder, name), ImageFormat.Bmp);
            }
        }

        // raises a protected On... method, as the window system would
        public static void Raise(object target, string method, object args)
        {
            // Protected handlers inherited from Control are matched by NonPublic | Instance. An
            // exception thrown inside the handler reaches the test wrapped in a
            // TargetInvocationException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { args });
        }
    }
}
