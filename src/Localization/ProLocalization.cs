using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using DevExpress.Utils;

namespace Gartetix.GartetixX.Localization
{
    /// <summary>
    /// Texts of the program (Strings.resx), error texts (Errors.resx) and the shared tooltip controller.
    /// </summary>
    public static class ProLocalization
    {
        private const string StringsBaseName = "Gartetix.GartetixX.StartUp.Localization.Strings";

        private static RegionInfo _localTerritory;
        private static Dictionary<string, string> _postCodeCityList;

        public static ResourceManager resMan { get; } = new ResourceManager(StringsBaseName, typeof(ProLocalization).Assembly);

        public static ResourceManager resManError { get; } = new ResourceManager("Gartetix.GartetixX.StartUp.Localization.Errors", typeof(ProLocalization).Assembly);

        /// <summary>
        /// Gender-specific word forms; the start-up part has none of its own, so it reads the program's texts.
        /// </summary>
        public static ResourceManager GenderResMan { get; } = new ResourceManager(StringsBaseName, typeof(ProLocalization).Assembly);

        public static ToolTipController TTController { get; } = new ToolTipController();

        /// <summary>
        /// Takes the territory from the current region settings.
        /// </summary>
        public static void GetLocalTerritory()
        {
            _localTerritory = RegionInfo.CurrentRegion;
        }

        /// <summary>
        /// Builds the post code to city list; no post code data ships with the start-up part, so it stays empty.
        /// </summary>
        public static void CreatePostCodeCityList()
        {
            _postCodeCityList = new Dictionary<string, string>();
        }
    }
}
