using System;
using System.ComponentModel;

namespace Gartetix.GartetixX.LicenceX
{
    public enum UpdateTypes
    {
        [Description("Patch")]
        Patch,
        [Description("Minor update")]
        Minor,
        [Description("Major update")]
        Major
    }

    /// <summary>
    /// An available update, shown in the patch notes dialog.
    /// </summary>
    public class UpdateInfo
    {
        public string NewGartetixXVersion { get; set; }
        public UpdateTypes UpdateType { get; set; }
        public string PatchNotes { get; set; }
        public string UpdatePath { get; set; }
        public string ReleaseNotePath { get; set; }
        // End of the service contract; null when there is none.
        public DateTime? ServiceAvailableUntil { get; set; }
        public bool ServiceAvailable { get; set; }
    }
}
