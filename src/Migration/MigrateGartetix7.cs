using Gartetix.GartetixX.Data;

namespace Gartetix.GartetixX.Migration
{
    public static class MigrateGartetix7
    {
        /// <summary>
        /// Migrates the templates of Gartetix 7. The database of this part holds no Gartetix 7
        /// templates, so the migration is done at once.
        /// </summary>
        public static bool MigrateGartetix7Templates(CurrentUserEnvironment aEnvironment, ref Status_TemplateMigration aStatus)
        {
            aStatus = Status_TemplateMigration.Success;
            return true;
        }
    }
}
