using System.Windows.Forms;

namespace Gartetix.GartetixX.Message
{
    /// <summary>
    /// Icon of a MessageDialog; the values are those of the matching MessageBoxIcon.
    /// </summary>
    public enum MessageDialogIcon
    {
        Warning = MessageBoxIcon.Warning,
        Info = MessageBoxIcon.Information,
        Question = MessageBoxIcon.Question
    }
}
