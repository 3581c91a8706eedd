using System.Collections;
using System.Globalization;
using System.Linq;

namespace Gartetix.GartetixX.Localization
{
    public static class DictionaryManager
    {
        /// <summary>
        /// The program's texts in the current language as "key=text" lines.
        /// </summary>
        public static string[] InitData(bool aReload)
        {
            return ProLocalization.resMan.GetResourceSet(CultureInfo.CurrentUICulture, true, true)
                .Cast<DictionaryEntry>().Select(e => e.Key + "=" + e.Value).ToArray();
        }
    }
}
