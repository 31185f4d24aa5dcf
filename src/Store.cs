/*
 * Maps installed TrueType font family names to their file paths, so callers can ask for a font by
 * name and get a file to load. The single Store instance builds this map once, on first access to
 * Instance. It scans the Windows fonts folder first, then the per-user fonts folder. GetFont reads
 * only that cached map, so fonts installed after the first access are not seen while the process
 * runs. The class also holds the application version string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Drawing.Text;

namespace orange
{
    public sealed class Store
    {
        /// <summary>
        /// Created lazily by Instance; null until the first access.
        /// </summary>
        private static Store? _instance = null;

        /// <summary>
        /// Family name to full .ttf path, sorted by name; filled once, in the constructor.
        /// </summary>
        private SortedDictionary<string, string> _fontDict;

        private Store()
        {
            _fontDict = GetFontDict();
        }

        public static Store Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Store();
                }
                return _instance;
            }
        }



        public string GetFont(string fontName)
        {
            // Fallback returned when the name is not in the map, so an uninstalled family still
            // yields a usable font file.
            var defaultTtfFile = "C:/Windows/Fonts/simhei.ttf";
            if (_fontDict.ContainsKey(fontName))
            {
                defaultTtfFile = _fontDict[fontName];
            }
            return defaultTtfFile;
        }

        /// <summary>
        /// 获取所有可用字体名及其路径
        /// </summary>
        /// <returns></returns>
        private static SortedDictionary<string, string> GetFontDict()
        {
            // System fonts win when names clash: a user font whose family name is already present
            // is skipped.
            var systemFonts = GetSystemFonts();
            var userFonts = GetUserFonts();
            foreach (var item in userFonts)
            {
                if (!systemFonts.ContainsKey(item.Key))
                {
                    systemFonts.Add(item.Key, item.Value);
                }
            }
            return systemFonts;
        }

        /// <summary>
        /// 获取用户自定义字体
        /// </summary>
        /// <returns></returns>
        private static SortedDictionary<string, string> GetUserFonts()
        {
            var userPath = Environment.GetEnvironmentVariable("USERPROFILE");
            // Per-user fonts are looked up under the profile's local app data Windows\Fonts
            // folder; if that folder is missing, the result is an empty map.
            var folderPath = Path.Combine(userPath ?? "", @"AppData\Local\Microsoft\Windows\Fonts");
            DirectoryInfo direUserFonts = new DirectoryInfo(folderPath);
            var userFonts = new SortedDictionary<string, string>();
            if (!direUserFonts.Exists)
            {
                return userFonts;
            }
            foreach (var file in direUserFonts.GetFileSystemInfos())
            {
                var filefullname = file.FullName;
                // Only files ending in .ttf or .TTF are taken, so .ttc and .otf files are ignored.
                // When two files share a family name, the one enumerated later overwrites the
                // earlier entry.
                if (filefullname.EndsWith(".ttf") || filefullname.EndsWith(".TTF"))
                {
                    var fontname = GetFontName(filefullname);
                    userFonts[fontname] = filefullname;
                }
            }

            return userFonts;
        }

        /// <summary>
        /// 获取系统字体
        /// </summary>
        /// <returns></returns>
        private static SortedDictionary<string, string> GetSystemFonts()
        {
            DirectoryInfo direSystemFonts = new DirectoryInfo(@"C:/Windows/Fonts/");
            var systemFonts = new SortedDictionary<string, string>();
            foreach (var file in direSystemFonts.GetFileSystemInfos())
            {
                var filefullname = file.FullName;
                // Same extension filter and overwrite rule as GetUserFonts, applied to the system
                // fonts folder.
                if (filefullname.EndsWith(".ttf") || filefullname.EndsWith(".TTF"))
                {
                    var fontname = GetFontName(filefullname);
                    systemFonts[fontname] = filefullname;
                }
            }

            return systemFonts;
        }

        private static string GetFontName(string fontfilename)
        {
            // Loads the file into a private collection only to read its first family name; a file
            // that yields no families maps to an empty name.
            using var pfc = new PrivateFontCollection();
            if (fontfilename.EndsWith(".ttf") || fontfilename.EndsWith(".TTF"))
            {
                pfc.AddFontFile(fontfilename);
            }
            if (pfc.Families.Length > 0)
            {
                return pfc.Families[0].Name;
            }
            return "";
        }


        #region 存储的信息（如字体等）
        /// <summary>
        /// Version label kept as a static setting, separate from the singleton instance.
        /// </summary>
        public static string Version { get; set; } = "v2.8";


        #endregion
    }
}
