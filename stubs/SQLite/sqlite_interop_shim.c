/*
 * Stand-in for the native part of System.Data.SQLite ("SQLite.Interop.dll"),
 * written from the calls the managed System.Data.SQLite.dll makes into it.
 * It gives the *_interop / interop_* entry points on top of the system's
 * libsqlite3; System.Data.SQLite.dll.config (a Mono dllmap) sends these to
 * this library and every other entry point straight to libsqlite3.so.0.
 */
#include <sqlite3.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

/* Length in bytes of a UTF-16 string ending in a 0 code unit. */
static int utf16_bytes(const void *aText)
{
    const unsigned short *lText = aText;
    int lCount = 0;
    if (!lText)
        return 0;
    while (lText[lCount])
        lCount++;
    return lCount * 2;
}

static int utf8_bytes(const char *aText)
{
    return aText ? (int)strlen(aText) : 0;
}

/* last_rows_affected(): rows changed by the last statement (EF6 inserts use it). */
static void last_rows_affected(sqlite3_context *aContext, int aCount, sqlite3_value **aValues)
{
    sqlite3_result_int(aContext, sqlite3_changes(sqlite3_context_db_handle(aContext)));
}

EXPORT int sqlite3_open_interop(const char *aFileName, const char *aVfsName, int aFlags, int aExtFuncs, sqlite3 **aDb)
{
    int lResult = sqlite3_open_v2(aFileName, aDb, aFlags, aVfsName);
    if (lResult == SQLITE_OK && *aDb)
        sqlite3_create_function(*aDb, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return lResult;
}

EXPORT int sqlite3_open16_interop(const char *aFileName, const char *aVfsName, int aFlags, int aExtFuncs, sqlite3 **aDb)
{
    int lResult = sqlite3_open_interop(aFileName, aVfsName, aFlags, aExtFuncs, aDb);
    if (lResult == SQLITE_OK)
        sqlite3_exec(*aDb, "PRAGMA encoding = 'UTF-16'", 0, 0, 0);
    return lResult;
}

EXPORT int sqlite3_close_interop(sqlite3 *aDb)
{
    return sqlite3_close_v2(aDb);
}

EXPORT int sqlite3_prepare_interop(sqlite3 *aDb, const char *aSql, int aBytes, sqlite3_stmt **aStmt, const char **aTail, int *aTailBytes)
{
    int lResult = sqlite3_prepare_v2(aDb, aSql, aBytes, aStmt, aTail);
    *aTailBytes = utf8_bytes(*aTail);
    return lResult;
}

EXPORT int sqlite3_finalize_interop(sqlite3_stmt *aStmt)
{
    return sqlite3_finalize(aStmt);
}

EXPORT int sqlite3_reset_interop(sqlite3_stmt *aStmt)
{
    return sqlite3_reset(aStmt);
}

EXPORT int sqlite3_changes_interop(sqlite3 *aDb)
{
    return sqlite3_changes(aDb);
}

EXPORT int sqlite3_backup_finish_interop(sqlite3_backup *aBackup)
{
    return sqlite3_backup_finish(aBackup);
}

EXPORT int sqlite3_blob_close_interop(sqlite3_blob *aBlob)
{
    return sqlite3_blob_close(aBlob);
}

EXPORT const char *sqlite3_errmsg_interop(sqlite3 *aDb, int *aBytes)
{
    const char *lText = sqlite3_errmsg(aDb);
    *aBytes = utf8_bytes(lText);
    return lText;
}

EXPORT const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *aStmt, int aIndex, int *aBytes)
{
    const char *lText = sqlite3_bind_parameter_name(aStmt, aIndex);
    *aBytes = utf8_bytes(lText);
    return lText;
}

/* Column names and texts: pointer plus length in bytes. */
#define COLUMN_TEXT(aName, aUtf8Call, aUtf16Call) \
    EXPORT const char *aName##_interop(sqlite3_stmt *aStmt, int aColumn, int *aBytes) \
    { \
        const char *lText = aUtf8Call(aStmt, aColumn); \
        *aBytes = utf8_bytes(lText); \
        return lText; \
    } \
    EXPORT const void *aName##16_interop(sqlite3_stmt *aStmt, int aColumn, int *aBytes) \
    { \
        const void *lText = aUtf16Call(aStmt, aColumn); \
        *aBytes = utf16_bytes(lText); \
        return lText; \
    }

COLUMN_TEXT(sqlite3_column_name, sqlite3_column_name, sqlite3_column_name16)
COLUMN_TEXT(sqlite3_column_decltype, sqlite3_column_decltype, sqlite3_column_decltype16)
COLUMN_TEXT(sqlite3_column_database_name, sqlite3_column_database_name, sqlite3_column_database_name16)
COLUMN_TEXT(sqlite3_column_table_name, sqlite3_column_table_name, sqlite3_column_table_name16)
COLUMN_TEXT(sqlite3_column_origin_name, sqlite3_column_origin_name, sqlite3_column_origin_name16)

EXPORT const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *aStmt, int aColumn, int *aBytes)
{
    const unsigned char *lText = sqlite3_column_text(aStmt, aColumn);
    *aBytes = sqlite3_column_bytes(aStmt, aColumn);
    return lText;
}

EXPORT const void *sqlite3_column_text16_interop(sqlite3_stmt *aStmt, int aColumn, int *aBytes)
{
    const void *lText = sqlite3_column_text16(aStmt, aColumn);
    *aBytes = sqlite3_column_bytes16(aStmt, aColumn);
    return lText;
}

EXPORT const unsigned char *sqlite3_value_text_interop(sqlite3_value *aValue, int *aBytes)
{
    const unsigned char *lText = sqlite3_value_text(aValue);
    *aBytes = sqlite3_value_bytes(aValue);
    return lText;
}

EXPORT const void *sqlite3_value_text16_interop(sqlite3_value *aValue, int *aBytes)
{
    const void *lText = sqlite3_value_text16(aValue);
    *aBytes = sqlite3_value_bytes16(aValue);
    return lText;
}

EXPORT int sqlite3_table_column_metadata_interop(sqlite3 *aDb, const char *aDbName, const char *aTableName, const char *aColumnName,
    const char **aDataType, const char **aCollation, int *aNotNull, int *aPrimaryKey, int *aAutoIncrement, int *aDataTypeBytes, int *aCollationBytes)
{
    int lResult = sqlite3_table_column_metadata(aDb, aDbName, aTableName, aColumnName, aDataType, aCollation, aNotNull, aPrimaryKey, aAutoIncrement);
    *aDataTypeBytes = lResult == SQLITE_OK ? utf8_bytes(*aDataType) : 0;
    *aCollationBytes = lResult == SQLITE_OK ? utf8_bytes(*aCollation) : 0;
    return lResult;
}

/* The collation flag of a function (needCollSeq) needs SQLite's internals: not kept here. */
EXPORT int sqlite3_create_function_interop(sqlite3 *aDb, const char *aName, int aArgs, int aTextRep, void *aUser,
    void (*aFunc)(sqlite3_context *, int, sqlite3_value **), void (*aStep)(sqlite3_context *, int, sqlite3_value **),
    void (*aFinal)(sqlite3_context *), int aNeedCollSeq)
{
    return sqlite3_create_function(aDb, aName, aArgs, aTextRep, aUser, aFunc, aStep, aFinal);
}

EXPORT const char *sqlite3_context_collseq_interop(sqlite3_context *aContext, int *aType, int *aEncoding, int *aBytes)
{
    *aType = 0;
    *aEncoding = 0;
    *aBytes = 0;
    return 0;
}

EXPORT int sqlite3_context_collcompare_interop(sqlite3_context *aContext, const void *aLeft, int aLeftBytes, const void *aRight, int aRightBytes)
{
    return 2;
}

/* Key and cursor details below need SQLite's internals: reported as not found. */
EXPORT int sqlite3_index_column_info_interop(sqlite3 *aDb, const char *aDbName, const char *aIndexName, const char *aColumnName,
    int *aSortOrder, int *aOnError, const char **aCollation, int *aCollationBytes)
{
    return SQLITE_ERROR;
}

EXPORT int sqlite3_table_cursor_interop(sqlite3_stmt *aStmt, int aDbIndex, int aRootPage)
{
    return -1;
}

EXPORT int sqlite3_cursor_rowid_interop(sqlite3_stmt *aStmt, int aCursor, sqlite3_int64 *aRowId)
{
    return SQLITE_ERROR;
}

EXPORT int sqlite3_malloc_size_interop(void *aPointer)
{
    return (int)sqlite3_msize(aPointer);
}

EXPORT const char *interop_libversion(void)
{
    return "1.0.115.5";
}

EXPORT const char *interop_sourceid(void)
{
    return "shim";
}

EXPORT int interop_compileoption_used(const char *aName)
{
    return 0;
}

EXPORT const char *interop_compileoption_get(int aIndex)
{
    return 0;
}
