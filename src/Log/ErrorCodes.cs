namespace Gartetix.GartetixX.Log
{
    /// <summary>
    /// Codes shown to the user and written to the log for known problems.
    /// </summary>
    public enum ErrorCodes
    {
        ReportItems_StatusMissCollection = 1001,
        ReportItems_WrongSubItemCode = 1002,
        DuplicateReportsDetected = 1003,
        Reports_Wrong_Parent_Found = 1004,
        Reports_Wrong_Predecessor_Found = 1005,
        AddressBookDoubleCompanyShort = 1006,
        AddressBookDoubleEmployeeShort = 1007,
        LicenceXAppClosedDueToLicenceCheckError = 2001,
        ErrorWhileCheckingForCompressedUserSettings = 3001
    }
}
