// Stand-in for the admin tool (GartetixXAdmin.exe), a separate host program that is not part of
// this code. The start-up starts it with the ini folder as its argument when no database is found;
// this stand-in only shows that it was started and with which ini folder.
using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main(string[] aArgs)
    {
        MessageBox.Show("Admin tool stand-in started with the ini folder: " + string.Join(" ", aArgs), "GartetixXAdmin");
    }
}
