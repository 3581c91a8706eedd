using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Tools;

namespace Gartetix.GartetixX.LicenceX
{
    /// <summary>
    /// Reads the licence file and registers the licence usage of this start.
    /// </summary>
    public static class LicenceStaticTools
    {
        // The licence file lies in the ini folder.
        private const string LicenceFileName = "GartetixX.licx";

        // Public half of the key licence files are signed with (RSA key XML). The signing key is
        // not available to this project, so it is empty and no licence file validates.
        private const string LicencePublicKeyXml = "";

        /// <summary>
        /// The licence read by the last start; an empty one when none could be read.
        /// </summary>
        public static LicenceXFile sLicenceXFile { get; internal set; }

        /// <summary>
        /// Data of this machine, taken when the licence is read.
        /// </summary>
        public static LicenceCoreData sLicenceCoreData { get; internal set; }

        /// <summary>
        /// Updates available to this licence; null when none are known.
        /// </summary>
        public static List<UpdateInfo> UpdateInfos { get; internal set; }

        /// <summary>
        /// Reads the licence file and, with <paramref name="aRegisterUsage"/>, registers this user's
        /// usage in the LicenceUsages table. Error when no valid licence is found or the usage
        /// cannot be saved.
        /// </summary>
        public static Task<LicenceUsageStatus> ReadAndSendLicenceToServerAsync(CurrentUserEnvironment aEnvironment, Entities aEntities, bool aRegisterUsage)
        {
            sLicenceCoreData = new LicenceCoreData
            {
                ComputerName = Environment.MachineName,
                OSVersion = Environment.OSVersion.VersionString,
                OSIs64Bit = Environment.Is64BitOperatingSystem,
            };

            // The caller reads sLicenceXFile before it tests the status, so it is never left null.
            sLicenceXFile = ReadLicenceFile(Path.Combine(IniTools.IniPath, LicenceFileName));
            if (sLicenceXFile is null)
            {
                sLicenceXFile = new LicenceXFile();
                return Task.FromResult(LicenceUsageStatus.Error);
            }

            if (!aRegisterUsage)
            {
                return Task.FromResult(LicenceUsageStatus.Ok);
            }

            return Task.FromResult(RegisterUsage(sLicenceXFile, aEnvironment, aEntities));
        }

        internal static LicenceUsageStatus RegisterUsage(LicenceXFile aLicence, CurrentUserEnvironment aEnvironment, Entities aEntities)
        {
            if (aLicence.AvailableDays > 0 && LicenceRightManager.DemoDaysRemaining(aLicence.AvailableDays, LicenceRightManager.GetAppFirstLaunchDate(aEntities)) <= 0)
            {
                return LicenceUsageStatus.DemoPeriodFinished;
            }

            string lUserName = aEnvironment.CurrentUser.UserName;
            var lUsages = aEntities.LicenceUsages.ToList();
            var lUsage = lUsages.FirstOrDefault(u => u.GartetixUserName == lUserName);
            if (lUsage is null)
            {
                int lActivations = aLicence.LicenceType == LicenceTypes.Network ? aLicence.AvailableActivations : 1;
                if (lUsages.Count >= lActivations)
                {
                    return LicenceUsageStatus.AllUsed;
                }
                lUsage = new LicenceUsage();
                lUsage.GartetixUserName = lUserName;
                aEntities.LicenceUsages.Add(lUsage);
            }
            lUsage.InternalLicenceType = RightsManager.IsInOfflineMode ? InternalLicenceType.PROMANX_MOBILE : InternalLicenceType.PROMANX_CORE;
            lUsage.ClientLastConnectionDate = DateTime.Now;

            try
            {
                aEntities.SaveChanges();
            }
            catch (Exception)
            {
                return LicenceUsageStatus.Error;
            }
            return LicenceUsageStatus.Ok;
        }

        /// <summary>
        /// A licence file is "Name=Value" lines followed by a last line "Signature=" with the
        /// Base64 RSA/SHA-256 signature of the lines before it (joined by "\n", UTF-8). Returns
        /// null when the file is missing, unsigned or its signature does not verify.
        /// </summary>
        private static LicenceXFile ReadLicenceFile(string aPath)
        {
            try
            {
                if (!File.Exists(aPath))
                {
                    return null;
                }

                var lLines = File.ReadAllLines(aPath).Where(l => l.Length > 0).ToList();
                if (lLines.Count < 2 || !lLines[lLines.Count - 1].StartsWith("Signature="))
                {
                    return null;
                }

                byte[] lSignature = Convert.FromBase64String(lLines[lLines.Count - 1].Substring("Signature=".Length));
                lLines.RemoveAt(lLines.Count - 1);
                if (!VerifySignature(Encoding.UTF8.GetBytes(string.Join("\n", lLines)), lSignature))
                {
                    return null;
                }

                var lValues = lLines.Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).ToDictionary(p => p[0].Trim(), p => p[1].Trim());
                string Get(string aName) => lValues.TryGetValue(aName, out var lValue) ? lValue : string.Empty;

                Enum.TryParse(Get("LicenceType"), out LicenceTypes lType);
                int.TryParse(Get("LiteVersion"), out int lLite);
                int.TryParse(Get("AvailableDays"), out int lDays);
                int.TryParse(Get("AvailableActivations"), out int lActivations);

                return new LicenceXFile
                {
                    LicenceNumber = Get("LicenceNumber"),
                    LicenceType = lType,
                    LiteVersion = lLite,
                    AvailableDays = lDays,
                    AvailableActivations = lActivations,
                    CompanyCode = Get("CompanyCode"),
                    CompanyShort = Get("CompanyShort"),
                    Company = Get("Company"),
                    Person = Get("Person"),
                };
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static bool VerifySignature(byte[] aData, byte[] aSignature)
        {
            if (string.IsNullOrEmpty(LicencePublicKeyXml))
            {
                return false;
            }

            using (var lRsa = new RSACryptoServiceProvider())
            {
                lRsa.FromXmlString(LicencePublicKeyXml);
                return lRsa.VerifyData(aData, "SHA256", aSignature);
            }
        }
    }
}
