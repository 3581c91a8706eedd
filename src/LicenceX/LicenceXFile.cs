namespace Gartetix.GartetixX.LicenceX
{
    /// <summary>
    /// The content of a licence file.
    /// </summary>
    public class LicenceXFile
    {
        public string LicenceNumber { get; internal set; }
        public LicenceTypes LicenceType { get; internal set; }
        // 1 = light edition.
        public int LiteVersion { get; internal set; }
        // Days of a demo licence; 0 for a bought one.
        public int AvailableDays { get; internal set; }
        // Number of activations of a network licence.
        public int AvailableActivations { get; internal set; }
        public string CompanyCode { get; internal set; }
        public string CompanyShort { get; internal set; }
        public string Company { get; internal set; }
        public string Person { get; internal set; }
    }

    /// <summary>
    /// Data of the machine the licence is used on.
    /// </summary>
    public class LicenceCoreData
    {
        public string ComputerName { get; internal set; }
        public string OSVersion { get; internal set; }
        public bool OSIs64Bit { get; internal set; }
    }
}
