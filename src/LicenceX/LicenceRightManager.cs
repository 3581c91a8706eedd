using System;
using System.Linq;
using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.LicenceX
{
    /// <summary>
    /// Answers what the loaded licence allows.
    /// </summary>
    public class LicenceRightManager
    {
        public static LicenceRightManager Instance { get; } = new LicenceRightManager();

        private LicenceRightManager()
        {
        }

        /// <summary>
        /// Days left of a demo licence of <paramref name="aAvailableDays"/> days that was first
        /// launched on <paramref name="aFirstLaunchDate"/>; never below 0.
        /// </summary>
        public static int DemoDaysRemaining(int aAvailableDays, DateTime aFirstLaunchDate)
        {
            return Math.Max(0, aAvailableDays - (DateTime.Today - aFirstLaunchDate.Date).Days);
        }

        /// <summary>
        /// The first launch against this database: the creation of its Application/General/Version
        /// setting, which the first start writes; today when there is none yet.
        /// </summary>
        public static DateTime GetAppFirstLaunchDate(Entities aEntities)
        {
            var lVersion = aEntities.Settings.FirstOrDefault(s => s.SettingCategory == "Application" && s.SettingGroup == "General" && s.SettingName == "Version");
            return lVersion != null ? lVersion.CreationDate : DateTime.Now;
        }

        public FunctionMode GetFunctionMode(LicenceRights aRight)
        {
            if (aRight == LicenceRights.None)
            {
                return FunctionMode.On;
            }

            var lLicence = LicenceStaticTools.sLicenceXFile;
            return lLicence != null && lLicence.LiteVersion == 1 ? FunctionMode.On : FunctionMode.Off;
        }
    }
}
