using System;
using System.Windows.Forms;
using IconLayout;

namespace IconShowExample
{
    // A Form that holds one IconShow; start it from its output folder, where IconShow finds its icons.
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "IconShow example";
            IconShow iconShow = new IconShow();
            form.ClientSize = iconShow.Size;
            form.Controls.Add(iconShow);
            Application.Run(form);
        }
    }
}
