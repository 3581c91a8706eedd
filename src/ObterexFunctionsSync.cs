/*
 * Imports company-to-function links from a spreadsheet. The first column identifies a company and
 * the second column names a function. DoSync reads the sheet into a DataTable, drops the leading
 * rows whose first cell is not all digits, and then does all its work through one Entities
 * context. In Mandatory-ID mode it refuses to run while two companies share a post box number,
 * ensures the M-ID attribute exists, links each row's company to its function, and moves the post
 * box number into the M-ID attribute value; afterwards it migrates the remaining post box numbers
 * and raises the attribute's DefaultValue above every stored value. In ID mode the columns hold a
 * CompanyID and a FunctionID, and only the linking runs. Rows for one company must sit together,
 * since several steps key on the first-column value changing from one row to the next.
 */
using Gartetix.GartetixX.Data;
using Gartetix.GartetixX.Localization;
using Gartetix.GartetixX.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using Attribute = Gartetix.GartetixX.Data.Attribute;

namespace Gartetix.GartetixX.StartUp
{
    /// <summary>
    /// Provides method for import of Excel file with contact company and fuction.
    /// Excel column A contain Mandatory-ID or ID of company. Excel column B contain Company Function.
    /// </summary>
    class ObterexFunctionsSync
    {
        /// <summary>
        /// Sync contact companies with function from Excel file.
        /// </summary>
        /// <param name="obterexFunctionsFilePath"></param>
        /// <param name="isXlsx"></param>
        /// <param name="startUp"></param>
        /// <param name="functionsMode"></param>
        /// <param name="useMandatoryID"></param>
        /// <returns>List of companies with duplicated post box numbers.</returns>
        public static List<string>? DoSync(string obterexFunctionsFilePath, bool isXlsx, StartupForm startUp, ExcelGewerkeImport functionsMode = ExcelGewerkeImport.Add, bool useMandatoryID = true)
        {
            // Item1 carries the reader's status and Item2 the sheet contents; the reader is chosen
            // only by isXlsx, not by the file's extension.
            Tuple<IOmessages, DataTable>? readResult;
            if (isXlsx)
            {
                readResult = ImportExcel.ReadAsDataTableXlsxNoTask(obterexFunctionsFilePath);
            }
            else
            {
                readResult = ImportExcel.ReadAsDataTableXlsNoTask(obterexFunctionsFilePath);
            }

            // Any status other than PROCESS_COMPLETED, or a missing table, ends the call with null
            // before any database work is done.
            if (readResult.Item1 == IOmessages.PROCESS_COMPLETED & readResult.Item2 != null)
            {
                // Counts the rows before the first one whose first cell is all ASCII digits.
                // IsDigitsOnly returns true for an empty string, so a blank first cell also stops
                // the count. For example, header rows 'Number' and 'Note' followed by '1001' give
                // a count of 2.
                int rowsToRemove = 0;
                foreach (DataRow row in readResult.Item2.Rows)
                {
                    if (IsDigitsOnly(row[0].ToString())) break;
                    rowsToRemove++;
                }

                // remove strings (headers and other) at the beginning of DataTable
                if (rowsToRemove > 0)
                {
                    // Removing from the highest index down keeps the lower indexes valid while the
                    // rows shift up; rows are removed only from the in-memory table, not from the
                    // file.
                    for (int i = rowsToRemove - 1; i >= 0; i--)
                    {
                        readResult.Item2.Rows.RemoveAt(i);
                    }
                }

                // One context holds every company, function and attribute value touched by the
                // import, so the changes tracked for earlier rows are visible to later ones.
                using (Entities entities = CurrentState.GetDefaultEntities(false))
                {
                    int totalRows;
                    int currentRow;
                    string prevContactID;

                    try
                    {
                        // In this mode post box numbers are the keys used to find companies, so
                        // two companies with the same number would make the lookup ambiguous.
                        if (useMandatoryID)
                        {
                            //check whether the companies with PostBoxNumbers have the same numbers
                            //if so, please tell the user and cancel the operation
                            List<Company> comps = entities.Companies.AsEnumerable().Where(c => !string.IsNullOrWhiteSpace(c.CompanyPostBoxNumber)).ToList();
                            if (comps != null && comps.Any())
                            {
                                List<string> duplicateCompanies = new List<string>();

                                foreach (Company comp in comps)
                                {
                                    // Each company is compared with the whole list, and every
                                    // company sharing a number is listed: number 5 on companies 3
                                    // and 8 gives two entries. Nothing has been written to the
                                    // database when this list is returned.
                                    if (comps.Where(c => c.CompanyPostBoxNumber == comp.CompanyPostBoxNumber).Count() > 1)
                                    {
                                        duplicateCompanies.Add("PN " + comp.CompanyPostBoxNumber + ": [" + comp.CompanyShort + "] [ID: " + comp.CompanyID + "]");
                                    }
                                }
                                if (duplicateCompanies.Count > 0)
                                {
                                    duplicateCompanies.Sort();
                                    return duplicateCompanies;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure during the duplicate check is reported as null, not as a list,
                        // and its cause is logged.
                        ErrorLogger.StaticLogger.Log(ErrorLogLevel.Error, "ObterexFunctionsSync.DoSync", "Duplicate check failed.", ex);
                        return null;
                    }

                    // The try block above covers only the duplicate check, so exceptions from the
                    // import steps below are not caught here and leave DoSync. The attribute stays
                    // null in ID mode, and every later use of it is guarded by useMandatoryID.
                    Attribute? obterexAttribute = null;

                    if (useMandatoryID)
                    {
                        obterexAttribute = (from a in entities.Attributes
                                         where a.AttributeShort == "M-ID" &&
                                               a.AttributeLong == "Mandatory-ID"
                                         select a).FirstOrDefault();

                        // The attribute is matched on both its short and its long name; if no
                        // attribute matches, a new integer company attribute with DefaultValue '0'
                        // is created.
                        if (obterexAttribute == null)
                        {
                            //Create Attribute
                            obterexAttribute =
                                new Attribute
                                {
                                    CreationDate = DateTime.Now,
                                    AttributeDataType = AttributeDataType.Integer,
                                    AttributeShort = "M-ID",
                                    AttributeLong = "Mandatory-ID",
                                    DefaultValue = "0",
                                    IsCompany = true
                                };
                            // Saving at once assigns the AttributeID that the attribute values
                            // created below refer to.
                            entities.Attributes.Add(obterexAttribute);
                            entities.SaveChanges();
                        }
                    }

                    totalRows = readResult.Item2.Rows.Count;
                    currentRow = 0;
                    prevContactID = "";

                    // tempComp is not reset per row. When a row's first cell equals the previous
                    // row's, the company found for the earlier row is reused without another
                    // query.
                    Company tempComp = null;
                    // Maps each first-column value to the company found for it during this import.
                    // A value that returns after other companies then gets the same company back,
                    // even though that company's post box number has been cleared.
                    Dictionary<string, Company> metComps = new Dictionary<string, Company>();

                    foreach (DataRow row in readResult.Item2.Rows)
                    {
                        currentRow++;
                        // Progress runs from 1 to the number of data rows left after the header
                        // rows were removed.
                        startUp.OnProgress("", currentRow, totalRows, ProLocalization.resMan.GetString("ObterexTradesMigration"), false);

                        string excelCompanyNumber = row[0].ToString(); //find company with mentioned Mandatory-ID
                        int excelCompanyID = -1;

                        //if it is new company,
                        if (excelCompanyNumber != prevContactID)
                        {
                            // The post box number is cleared further down once the company is
                            // handled, so a company that appears again after another company is
                            // taken from those met in this import, and keeps the links it got.
                            // A number that finds no company, blank included, gives none.
                            bool metBefore = metComps.TryGetValue(excelCompanyNumber, out tempComp);
                            // In Mandatory-ID mode a non-blank cell is matched against
                            // CompanyPostBoxNumber, loading functions and attribute values in the
                            // same query. A blank cell falls through to the ID branch, where the
                            // parse fails and no company is found.
                            if (useMandatoryID && !metBefore && !string.IsNullOrWhiteSpace(excelCompanyNumber))
                            {
                                tempComp = entities.Companies.Where(c => c.CompanyPostBoxNumber == excelCompanyNumber).Include("CompanyFunctions.Function").Include(c => c.CompanyAttributeValues).FirstOrDefault();
                            }
                            else if (!metBefore && int.TryParse(excelCompanyNumber, out excelCompanyID))
                            {
                                // In ID mode the cell must parse as an int and is matched against
                                // CompanyID; a non-numeric cell leaves tempComp null, so the row
                                // adds nothing.
                                tempComp = entities.Companies.Where(c => c.CompanyID == excelCompanyID).Include("CompanyFunctions.Function").Include(c => c.CompanyAttributeValues).FirstOrDefault();
                            }

                            //delete obterex functions from the company's collection
                            if (tempComp != null && functionsMode == ExcelGewerkeImport.Replace && !metBefore)
                            {
                                // In Replace mode a company's existing links are deleted once, on
                                // its first run in the sheet; when the company is met again later,
                                // it keeps the links added from its earlier rows.
                                XControllerDelete.DeleteEntities(RightsManager.UserEnvironment, tempComp.CompanyFunctions, entities, true, false);
                                entities.SaveChanges();
                                // Clearing the loaded collection makes the Any checks below start
                                // from an empty set of links for this company.
                                tempComp.CompanyFunctions.Clear();
                            }
                            if (tempComp != null)
                            {
                                // Only companies that were found are remembered, so a value with
                                // no company is looked up again on its next run.
                                metComps[excelCompanyNumber] = tempComp;
                            }
                        }

                        CompanyFunction? tempCompFunc = null;
                        if (tempComp != null) //if we found such a company
                        {
                            // The second cell holds a function's short name in Mandatory-ID mode
                            // and a FunctionID in ID mode.
                            string excelObterexFunction = row[1].ToString();

                            int excelObterexFunctionID = -1;

                            if (useMandatoryID)
                            {
                                // A function already linked under the same short name is not
                                // linked again, so repeated rows for one company and function add
                                // nothing.
                                if (!tempComp.CompanyFunctions.Any(f => f.FunctionShort == row[1].ToString()))
                                {
                                    Function? tempFunc = (from f in entities.Functions
                                                where f.FunctionShort == excelObterexFunction && f.FunctionType == FunctionType.custom //Obterex Functions are always Custom
                                                select f).FirstOrDefault();

                                    // Only custom functions are matched by short name. If none
                                    // exists, a new one is created with the cell text as both its
                                    // short and its long name.
                                    if (tempFunc == null) //create new function, if it doesn't exist in the database
                                    {
                                        tempFunc = new Function
                                        {
                                            CreationDate = DateTime.Now,
                                            CreatedBy = RightsManager.UserEnvironment.CurrentUser,
                                            CreatedByID = RightsManager.UserEnvironment.CurrentUser.UserID,
                                            FunctionShort = row[1].ToString(),
                                            FunctionLong = row[1].ToString(),
                                            FunctionType = FunctionType.custom
                                        };
                                        // Saved at once so that FunctionID is assigned before the
                                        // link below uses it.
                                        entities.Functions.Add(tempFunc);
                                        entities.SaveChanges();
                                    }

                                    //create new Company-Function link, if it doesn't exist yet
                                    tempCompFunc = new CompanyFunction
                                    {
                                        CreationDate = DateTime.Now,
                                        CreatedBy = RightsManager.UserEnvironment.CurrentUser,
                                        CreatedByID = RightsManager.UserEnvironment.CurrentUser.UserID,
                                        CompanyID = tempComp.CompanyID,
                                        FunctionID = tempFunc.FunctionID
                                    };
                                    // The link is added through the context by its key values and
                                    // is written by the SaveChanges at the end of this row.
                                    entities.CompanyFunctions.Add(tempCompFunc);
                                }
                            }
                            else if (int.TryParse(excelObterexFunction, out excelObterexFunctionID))
                            {
                                // A function cell that does not parse as an int adds no link, and
                                // TryParse leaves the ID at 0.
                                if (!tempComp.CompanyFunctions.Any(f => f.CompanyID == tempComp.CompanyID && f.FunctionID == excelObterexFunctionID))
                                {
                                    tempCompFunc = new CompanyFunction
                                    {
                                        CreationDate = DateTime.Now,
                                        CreatedBy = RightsManager.UserEnvironment.CurrentUser,
                                        CreatedByID = RightsManager.UserEnvironment.CurrentUser.UserID,
                                        CompanyID = tempComp.CompanyID,
                                        FunctionID = excelObterexFunctionID
                                    };
                                    entities.CompanyFunctions.Add(tempCompFunc);
                                }
                            }

                            //if it is first OBTEREX Function (from Excel list) per company
                            if (excelCompanyNumber != prevContactID)
                            {
                                //if company doesn't have any default function, then set this function as default
                                if (!tempComp.CompanyFunctions.Any(cf => cf.IsDefault == true))
                                {
                                    // Runs only on a company's first row, and only when none of
                                    // its links is marked default. Each loaded link is set to
                                    // default exactly when it matches this row's function, and
                                    // every other link is set to false.
                                    foreach (CompanyFunction cf in tempComp.CompanyFunctions)
                                    {
                                        if (useMandatoryID)
                                        {
                                            cf.IsDefault = cf.FunctionShort == excelObterexFunction;
                                        }
                                        else
                                        {
                                            // When the function cell did not parse, the ID is 0,
                                            // so no link matches and every link is set to not
                                            // default.
                                            cf.IsDefault = cf.FunctionID == excelObterexFunctionID;
                                        }
                                    }
                                }
                            }

                            if (useMandatoryID)
                            {
                                //ADD OBTEREX Mandatory-ID
                                CompanyAttributeValue? compObterexAttributeValue = tempComp.CompanyAttributeValues.FirstOrDefault(a => a.AttributeID == obterexAttribute.AttributeID);
                                // Every company handled in this mode gets an M-ID attribute value,
                                // which is created here if missing.
                                if (compObterexAttributeValue == null)
                                {
                                    //if the company does not have any Mandatory-ID then create new CompanyAttributeValue for the Mandatory-ID
                                    compObterexAttributeValue = new CompanyAttributeValue
                                    {
                                        CreationDate = DateTime.Now,
                                        AttributeID = obterexAttribute.AttributeID,
                                        CompanyID = tempComp.CompanyID,
                                    };

                                    //add newly created CompanyAttributeValue to the attribute values collection
                                    entities.CompanyAttributeValues.Add(compObterexAttributeValue);
                                }

                                // The number is copied only while the company still holds it. On a
                                // later run of the same company the post box number is already
                                // empty, so the stored value is left as it was.
                                if (!string.IsNullOrWhiteSpace(tempComp.CompanyPostBoxNumber) && tempComp.CompanyPostBoxNumber == excelCompanyNumber)
                                {
                                    //Set Mandatory-ID value
                                    compObterexAttributeValue.Value = tempComp.CompanyPostBoxNumber;
                                }
                                // Clearing the post box number marks the company as handled,
                                // because the migration pass below picks up only companies whose
                                // number is still set.
                                tempComp.CompanyPostBoxNumber = string.Empty;
                            }
                            //save the changes to the database
                            entities.SaveChanges();
                        }

                        // prevContactID is compared at the top of the next row, so consecutive
                        // rows for one company share a single lookup, a single Replace deletion
                        // and a single default check.
                        if (excelCompanyNumber != prevContactID)
                        {
                            prevContactID = excelCompanyNumber;
                        }
                    }

                    if (useMandatoryID)
                    {
                        //OBTEREX Migration-Part: Copy data from PostBoxNumber into the Mandatory-ID attribute value
                        List<Company> tempContacts;
                        // Picks up the companies whose post box number is still set, which are
                        // those no sheet row matched in this mode.
                        tempContacts = entities.Companies.Where(c => c.CompanyPostBoxNumber != null && c.CompanyPostBoxNumber != "")
                                                        .Include("CompanyFunctions.Function").Include(c => c.CompanyAttributeValues).ToList();

                        int totalCompanies = tempContacts.Count;
                        int currentCompany = 0;

                        foreach (Company comp in tempContacts)
                        {
                            // In Replace mode the function links of these companies are deleted as
                            // well, which leaves them with none.
                            if (comp != null && functionsMode == ExcelGewerkeImport.Replace)
                            {
                                XControllerDelete.DeleteEntities(RightsManager.UserEnvironment, comp.CompanyFunctions, entities, true, false);
                                comp.CompanyFunctions.Clear();
                            }

                            currentCompany++;
                            startUp.OnProgress("", currentCompany, totalCompanies, ProLocalization.resMan.GetString("ObterexTradesMigration"), false);

                            CompanyAttributeValue? compObterexAttributeValue = comp.CompanyAttributeValues.FirstOrDefault(a => a.AttributeID == obterexAttribute.AttributeID);

                            //if the company does not have any Mandatory-ID then create new CompanyAttributeValue
                            if (compObterexAttributeValue == null)
                            {
                                compObterexAttributeValue = new CompanyAttributeValue
                                {
                                    CreationDate = DateTime.Now,
                                    AttributeID = obterexAttribute.AttributeID,
                                    CompanyID = comp.CompanyID,
                                };

                                //add newly created CompanyAttributeValue to the attribute values collection
                                entities.CompanyAttributeValues.Add(compObterexAttributeValue);
                            }

                            // Only an all-digit number is copied: '4711' becomes the M-ID value,
                            // while 'A-12' is not kept. In both cases the post box number is
                            // cleared below.
                            if (!string.IsNullOrWhiteSpace(comp.CompanyPostBoxNumber) && IsDigitsOnly(comp.CompanyPostBoxNumber))
                            {
                                compObterexAttributeValue.Value = comp.CompanyPostBoxNumber;
                            }
                            comp.CompanyPostBoxNumber = string.Empty;

                            //save the changes to the database
                            entities.SaveChanges();
                        }

                        #region Set Attribute Default Value
                        //get the list of all values
                        List<string> mandatoryIDs = entities.CompanyAttributeValues.Where(cav => cav.AttributeID == obterexAttribute.AttributeID).Select(v => v.Value).ToList();

                        // The new DefaultValue is one above the largest integer among the current
                        // DefaultValue and all stored M-ID values. For example, DefaultValue '0'
                        // with values '15', '7' and 'x' gives '16', and DefaultValue '20' with the
                        // same values gives '21'.
                        int maxObterex = 0;

                        //get existing value of the attribute's DefaultValue
                        int.TryParse(obterexAttribute.DefaultValue, out maxObterex);

                        //get the number of all values
                        int totalIDs = mandatoryIDs.Count;
                        // currentRow is reused as the counter for this third progress pass.
                        currentRow = 0;

                        //find max Value from all values of type integer and save it into
                        //Max temp variable
                        foreach (string obterexAttributeValueInstance in mandatoryIDs)
                        {
                            currentRow++;
                            startUp.OnProgress("", currentRow, totalIDs, ProLocalization.resMan.GetString("ObterexTradesMigration"), false);
                            int tempObterex = 0;
                            // Values that do not parse as an int, null ones included, are skipped.
                            if (int.TryParse(obterexAttributeValueInstance, out tempObterex))
                            {
                                if (maxObterex < tempObterex)
                                {
                                    maxObterex = tempObterex;
                                }
                            }
                        }
                        //increment Max value by 1
                        maxObterex = maxObterex + 1;

                        //save Max temp value into the DefaultValue of the attribute
                        obterexAttribute.DefaultValue = maxObterex.ToString();

                        //save the changes to the database
                        entities.SaveChanges();
                        #endregion
                    }

                    // An empty list means the import ran, as distinct from a non-empty duplicate
                    // list or null.
                    return new List<string>();

                }
            }
            else
            {
                // Reached when the sheet could not be read, before any database work.
                return null;
            }
        }

        /// <summary>
        /// Returns true only when every character is an ASCII digit '0' to '9'. Other Unicode
        /// digits, signs and spaces give false, and an empty string gives true because the loop
        /// never runs.
        /// </summary>
        private static bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }

            return true;
        }
    }
}
