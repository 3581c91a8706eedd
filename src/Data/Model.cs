/*
 * Declares the entity classes that Entities maps: property bags whose ID properties serve as keys
 * and whose enum properties hold the shared enums. A company reaches its function links and
 * attribute values through virtual collections, which can be loaded lazily only when the context
 * creates proxies. CreatedBy and FunctionShort are NotMapped and exist only in memory.
 * AttributeValue is an abstract base whose properties become columns of each derived table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Gartetix.GartetixX.Log;

namespace Gartetix.GartetixX.Data
{
    // Entity classes of Entities; each is stored in the table of its plural name (Settings, Users, ...).

    public class Setting
    {
        /// <summary>
        /// EF takes SettingID as the key from its name. The remembered login fills category, group
        /// and name with Login, RememberedLoginName and the machine name.
        /// </summary>
        public int SettingID { get; set; }
        public SettingType SettingType { get; set; }
        public string SettingCategory { get; set; }
        public string SettingGroup { get; set; }
        public string SettingName { get; set; }
        public string Value { get; set; }
        public bool isVisible { get; set; }
        public bool isVisibleLaptop { get; set; }
        public bool isVisibleCollab { get; set; }
        public bool AdminSetting { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastModifiedDate { get; set; }
    }

    public class User
    {
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        /// <summary>
        /// LoginManager compares this value as-is with the entered password, treating null as
        /// empty.
        /// </summary>
        public string Password { get; set; }
        public bool IsDefault { get; set; }
        /// <summary>
        /// False blocks both kinds of login with UserNameOrMachineLockedOut.
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Group rows share this table, but neither login ever matches them.
        /// </summary>
        public bool IsGroup { get; set; }
        /// <summary>
        /// Decides which login can find the user: only a support login matches system users, and
        /// single sign-on never matches them.
        /// </summary>
        public bool IsSystemUser { get; set; }
        // The user's settings: JSON, compressed once at start-up.
        public string Settings { get; set; }
    }

    public class Project
    {
        public int ProjectID { get; set; }
        public string ProjectNumber { get; set; }
        public string ProjectShort { get; set; }
        public string ProjectLong { get; set; }
    }

    public class LicenceUsage
    {
        public int LicenceUsageID { get; set; }
        public string GartetixUserName { get; set; }
        /// <summary>
        /// None is the enum's first value, so a new row that has not been given a type holds None.
        /// </summary>
        public InternalLicenceType InternalLicenceType { get; set; }
        public DateTime? ClientLastConnectionDate { get; set; }
    }

    public class Company
    {
        public int CompanyID { get; set; }
        public string CompanyShort { get; set; }
        public string CompanyLong { get; set; }
        public string CompanyPostBoxNumber { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Starts as an empty list so that links can be added to a new company before saving; being
        /// virtual lets a proxy load it lazily.
        /// </summary>
        public virtual ICollection<CompanyFunction> CompanyFunctions { get; set; } = new List<CompanyFunction>();
        public virtual ICollection<CompanyAttributeValue> CompanyAttributeValues { get; set; } = new List<CompanyAttributeValue>();
    }

    public class Function
    {
        public int FunctionID { get; set; }
        public string FunctionShort { get; set; }
        public string FunctionLong { get; set; }
        public FunctionType FunctionType { get; set; }
        public DateTime CreationDate { get; set; }
        public int CreatedByID { get; set; }
        // The creator is stored by CreatedByID; the user object itself is not saved with the row.
        [NotMapped]
        public User CreatedBy { get; set; }
    }

    /// <summary>
    /// Link of a company to a function (trade).
    /// </summary>
    public class CompanyFunction
    {
        public int CompanyFunctionID { get; set; }
        public int CompanyID { get; set; }
        public int FunctionID { get; set; }
        /// <summary>
        /// With lazy loading off, this stays null unless it is loaded explicitly, and FunctionShort
        /// then returns null.
        /// </summary>
        public virtual Function Function { get; set; }
        public bool IsDefault { get; set; }
        public DateTime CreationDate { get; set; }
        public int CreatedByID { get; set; }
        /// <summary>
        /// As in Function, only CreatedByID is stored, never this object.
        /// </summary>
        [NotMapped]
        public User CreatedBy { get; set; }

        // Short name of the linked function.
        [NotMapped]
        public string FunctionShort => Function?.FunctionShort;
    }

    public class Attribute
    {
        public int AttributeID { get; set; }
        public string AttributeShort { get; set; }
        public string AttributeLong { get; set; }
        public AttributeDataType AttributeDataType { get; set; }
        public string DefaultValue { get; set; }
        public bool IsCompany { get; set; }
        public DateTime CreationDate { get; set; }
    }

    /// <summary>
    /// Value of an attribute; the owner (a company, ...) is given by the derived class. Not a table itself.
    /// </summary>
    public abstract class AttributeValue
    {
        public int AttributeID { get; set; }
        public string Value { get; set; }
        public DateTime CreationDate { get; set; }
    }

    /// <summary>
    /// EF finds the key CompanyAttributeValueID by its name; the inherited AttributeID, Value and
    /// CreationDate are columns of this class's own table.
    /// </summary>
    public class CompanyAttributeValue : AttributeValue
    {
        public int CompanyAttributeValueID { get; set; }
        public int CompanyID { get; set; }
    }

    public class WorkLog
    {
        public int WorkLogID { get; set; }
        public int UserID { get; set; }
        public DateTime CreationDate { get; set; }
        public WorkLogModule Module { get; set; }
        public WorkLogMethod Method { get; set; }
        public string Text { get; set; }
        public string Details { get; set; }
        public bool IsServiceAction { get; set; }
    }

    public class MeasurementPoint
    {
        public int MeasurementPointID { get; set; }
        public int UserID { get; set; }
        public MeasurementPointType MeasurementPointType { get; set; }
        public MeasurementPointSubType MeasurementPointSubType { get; set; }
        /// <summary>
        /// Nullable, so a point without a custom sub type stores null instead of a number.
        /// </summary>
        public int? SubTypeCustomID { get; set; }
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Both dates are nullable, so a point can be saved without an end date.
        /// </summary>
        public DateTime? EndDate { get; set; }
    }
}
