// Stand-in for the support TeamViewer (TeamViewerQS.exe), a separate host program that is not part
// of this code, written from its caller (StaticAdminTools.StartSupportTeamViewer): it only shows
// that the support session would start here.
using System.Windows.Forms;

internal static class Program
{
    private static void Main()
    {
        MessageBox.Show("TeamViewer stand-in: the remote support session would start here.", "TeamViewer QuickSupport");
    }
}
