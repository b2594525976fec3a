/*
 * Every getter and setter here goes through SetValue and GetValue, which wrap AppDomain.SetData
 * and GetData, swallow every exception and hand back the caller's default when a key is unset or
 * the lookup fails. Most keys are fixed strings, and each pair of accessors reads and writes the
 * same key. InitAppDomain stores the product and sub-product keys that ApplicationData and the
 * product checks read, so it has to run before those lookups. The help, language and vendor
 * helpers are thin wrappers over those two calls.
 */
using Ac.Products;
using TeltaLix.Utilities.WebUtils;
using System;

namespace TeltaLix.Utilities.AppDomainUtils
{
    /// <summary>
    /// Session-wide settings kept as string data on the current AppDomain, so they are shared by
    /// every add-in loaded in the same domain.
    /// </summary>
    public class ConfigAppDomain
    {
        #region Publics

        /// <summary>
        /// These key fields are public, static and not readonly. Reassigning one changes which
        /// AppDomain slot every later SetDesiredLanguage, GetDockVendorDomainValue or
        /// GetPanelNameBySmartDock call uses.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Reads the LibraryPathFull key, which is separate from the LibraryPath key that
        /// SetComponentLibaryPath writes. It returns "" when that key is unset.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsF33.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.LibraryPath", "");
        }

        /// <summary>
        /// Uses the TeltaLix.Domain key, not the PelreLiaRevitBidExtentionsF33 key, so this path
        /// and the one from SetComponentLibaryPath are stored independently.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("TeltaLix.Domain.LibraryPath", path);
            }
            catch
            {

            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("TeltaLix.Domain.LibraryPath", "");
            }
            catch
            {

            }

            return "";
        }

        /// <summary>
        /// Read-only here. The value comes from whatever stored Ac.Domain.DataFolderPath on the
        /// AppDomain, else "".
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            {

            }

            return "";
        }

        /// <summary>
        /// Failures are swallowed, so a failed set shows up only as a default on the next read.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                // A null value is stored as null, and GetValue treats that the same as unset.
                // Example: SetValue("k", null), then GetValue("k", "x") returns "x".
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Any stored object is returned as its ToString(). The default is returned when the key is
        /// unset or the lookup throws.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                // GetData returns null for a name that was never set, which leads to the default
                // branch.
                object obj = AppDomain.CurrentDomain.GetData(code);
                if (obj != null)
                {
                    return obj.ToString();
                }
                else
                {
                    return defaulValue;
                }
            }
            catch
            {
                return defaulValue;
            }
        }

        /// <summary>
        /// The CLT-specific key is consulted only here, so DOCUMENTATION under either key counts as
        /// documentation.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            // Matches exact upper-case values only.
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductF33", "") == "DOCUMENTATION")
            {
                return true;
            }

            if (ConfigAppDomain.GetValue("ApplicationData_SubProductF33CLT", "") == "DOCUMENTATION")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An unset key reads as "", which matches neither value, so the result is false until
        /// InitAppDomain or SetValue stores CLT or OAK.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            // OAK is treated the same as CLT.
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductF33", "") == "CLT" || ConfigAppDomain.GetValue("ApplicationData_SubProductF33", "") == "OAK")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName calls this to decide whether the StaticFolder key replaces
        /// the sub-product folder.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (ConfigAppDomain.IsWoodFramingClt())
            {
                return true;
            }

            if (ConfigAppDomain.IsSmartDocumentation())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Must run before path lookups, because ApplicationData reads the product and sub-product
        /// keys set here. The active function is also reset to empty.
        /// </summary>
        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductF33,
            string ApplicationData_SubProductF33,
            string HelpURL)
        {
            try
            {
                // Order matters here. If HideCancelButton throws, the catch skips the remaining
                // SetValue, so ActiveFunction keeps its earlier value while the four values above
                // are already stored.
                SetValue("PelreLiaRevitBidExtentionsF33.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsF33.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductF33", ApplicationData_ProductF33);
                SetValue("ApplicationData_SubProductF33", ApplicationData_SubProductF33);

                TeltaLix.ProgressBar.Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsF33.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        public static void InitAppDomain(
            string LocalizationLanguage,
            string ApplicationData_ProductF33,
            string ApplicationData_SubProductF33,
            string HelpURL,
            string ComponentDisplayName)
        {
            // The display name is set even when the call above failed partway, because that
            // overload catches its own exceptions.
            InitAppDomain(LocalizationLanguage,
                ApplicationData_ProductF33,
                ApplicationData_SubProductF33,
                HelpURL);

            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsF33.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsF33.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsF33.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // Unlike the other getters, this one defaults to "tools4revit" rather than "", so
            // callers never get an empty name unless one was stored.
            return GetValue("PelreLiaRevitBidExtentionsF33.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsF33.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsF33.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                var url = GetHelpUrl();
                // GetHelpUrl defaults to "", so an unset URL skips OpenLink.
                if (!string.IsNullOrEmpty(url))
                {
                    HttpLinkLauncher.OpenLink(url);
                }
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsF33.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            {

            }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return ConfigAppDomain.GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {

            }

            return "";
        }

        /// <summary>
        /// The help address is stored per app under the component's AppGuid value plus "HelpUrl".
        /// An empty string is returned when the parameter or URL is missing.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                // Example: an AppGuid value of "abc" reads the key "abcHelpUrl". A null component
                // or parameter list throws inside the try, and the method returns string.Empty.
                var param = component.Parameters.Find(x => x.Key == "AppGuid");
                if (param != null && !String.IsNullOrWhiteSpace(param.Value))
                {
                    string adress = GetValue(param.Value + "HelpUrl", "");

                    // A stored address that is only whitespace is treated as missing.
                    if (!String.IsNullOrWhiteSpace(adress))
                    {
                        return adress;
                    }
                }
            }
            catch
            {

            }

            return string.Empty;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // A blank language falls back to English.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            // SetDesiredLanguage never stores a blank value, so a blank result here can only come
            // from a direct SetValue on this key.
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // When no vendor panel name has been stored, this fixed name is returned.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

        #endregion Publics
    }
}
