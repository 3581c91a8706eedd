namespace Gartetix.GartetixX.Message
{
    /// <summary>
    /// Kind of a MessageNotify notification.
    /// </summary>
    public enum NotifyType
    {
        MessageError
    }
}
