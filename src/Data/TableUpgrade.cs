/*
 * Records upgrade keys in the TableUpgrades table and checks whether a key is already there, with
 * each call opening and disposing its own default context. The three public AddKey overloads
 * differ only in which of Version, ProjectNumber and DependsOnReportItemDefaults they fill, and
 * all of them go through the private AddKey, which stamps the date and saves at once.
 */
using System;
using System.Linq;

namespace Gartetix.GartetixX.Data
{
    /// <summary>
    /// A recorded upgrade key (a fix or migration step that has run), and the helpers that read and record them.
    /// </summary>
    public class TableUpgrade
    {
        public int TableUpgradeID { get; set; }
        public string TableUpgradeKey { get; set; }
        public int Version { get; set; }
        // Set for keys that are recorded once per project.
        public string ProjectNumber { get; set; }
        public bool DependsOnReportItemDefaults { get; set; }
        public DateTime CreationDate { get; set; }

        public static bool KeyExists(string aKey)
        {
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                // Only the key is compared, so a key recorded for any project or version counts as
                // present.
                return lEntities.TableUpgrades.Any(t => t.TableUpgradeKey == aKey);
            }
        }

        public static void AddKey(string aKey)
        {
            // A plain key keeps Version 0 and ProjectNumber null.
            AddKey(new TableUpgrade { TableUpgradeKey = aKey });
        }

        public static void AddKey(string aKey, int aVersion, bool aDependsOnReportItemDefaults)
        {
            AddKey(new TableUpgrade { TableUpgradeKey = aKey, Version = aVersion, DependsOnReportItemDefaults = aDependsOnReportItemDefaults });
        }

        public static void AddKey(string aKey, string aProjectNumber, bool aDependsOnReportItemDefaults)
        {
            AddKey(new TableUpgrade { TableUpgradeKey = aKey, ProjectNumber = aProjectNumber, DependsOnReportItemDefaults = aDependsOnReportItemDefaults });
        }

        private static void AddKey(TableUpgrade aTableUpgrade)
        {
            // The date comes from local time.
            aTableUpgrade.CreationDate = DateTime.Now;
            using (var lEntities = CurrentState.GetDefaultEntities(false))
            {
                // No check for an existing key is made here, so each call adds a new row.
                lEntities.TableUpgrades.Add(aTableUpgrade);
                lEntities.SaveChanges();
            }
        }
    }
}
