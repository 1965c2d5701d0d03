/*
 * Keeps named string settings in the current AppDomain's data slots, so all code in the same
 * AppDomain sees the same values without passing them around. SetValue and GetValue are the only
 * methods that touch the AppDomain; the named getters and setters wrap them with fixed keys.
 * Getters return their default when a slot is empty or access throws. InitAppDomain writes the
 * product and sub-product keys that ApplicationData reads to build folder paths, and the
 * IsWoodFramingClt and IsSmartDocumentation checks read the same sub-product key.
 */
using System;
using GarroRio.ProgressBar;
using GarroRio.Utilities.WebUtils;
using Ac.Products;

namespace GarroRio.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the LibraryPathFull key, which no setter in this class writes.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH52.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("GarroRio.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("GarroRio.Domain.LibraryPath", "");
            }
            catch
            {
            }

            return "";
        }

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
        /// These keys are public mutable statics; reassigning one changes the slot used by both its
        /// getter and its setter.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Exceptions from SetData are ignored, so the caller is not told when a write fails.
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stored objects are returned through ToString. An empty slot or any exception returns
        /// defaulValue, so a caller cannot tell an unset key from one set to the default.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var value = AppDomain.CurrentDomain.GetData(code);
                if (value != null)
                {
                    return value.ToString();
                }

                return defaulValue;
            }
            catch
            {
            }

            return defaulValue;
        }


        /// <summary>
        /// True when either the main or the CLT sub-product key equals DOCUMENTATION exactly; the
        /// comparison is case-sensitive.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (GetValue("ApplicationData_SubProductH52", "") == "DOCUMENTATION")
            {
                return true;
            }

            if (GetValue("ApplicationData_SubProductH52CLT", "") == "DOCUMENTATION")
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// True only for the exact sub-product values CLT or OAK.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (GetValue("ApplicationData_SubProductH52", "") == "CLT" ||
                GetValue("ApplicationData_SubProductH52", "") == "OAK")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ApplicationData.GetFileName uses this to switch to the StaticFolder key.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
                return true;
            }

            if (IsSmartDocumentation())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Stores language, help link, product and sub-product, hides the progress cancel button
        /// and clears the active function, in that order. One try covers all steps, so if
        /// HideCancelButton throws, the active function is not cleared and no error is reported.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH52,
            string ApplicationData_SubProductH52, string HelpURL)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsH52.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsH52.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductH52", ApplicationData_ProductH52);
                SetValue("ApplicationData_SubProductH52", ApplicationData_SubProductH52);
                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsH52.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Calls the four-argument version, then stores the display name outside its try.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH52,
            string ApplicationData_SubProductH52, string HelpURL, string ComponentDisplayName)
        {
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductH52, ApplicationData_SubProductH52, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsH52.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsH52.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsH52.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.ActiveFunction", "");
        }

        /// <summary>
        /// Defaults to tools4revit when unset.
        /// </summary>
        public static string GetComponentName()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsH52.DisplayVersion", displayVersion);
        }

        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsH52.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsH52.ProgramDataForlder", "");
        }

        /// <summary>
        /// Opens the stored help link through HttpLinkLauncher; failures are ignored.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                var url = GetHelpUrl();
                if (url != null)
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
            return GetValue("PelreLiaRevitBidExtentionsH52.HelpURL", defaultValue);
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
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Finds the component parameter keyed AppGuid and reads the AppDomain key formed by its
        /// value plus HelpUrl. A missing parameter, a blank value, a blank link or an exception
        /// returns an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                var parameter = component.Parameters.Find(x => x.Key == "AppGuid");
                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
                {
                    var value = GetValue(parameter.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return value;
                    }
                }
            }
            catch
            {
            }

            return string.Empty;
        }


        /// <summary>
        /// Blank or null input is stored as en.
        /// </summary>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Defaults to TOOLS 4 BIM when no panel name is set.
        /// </summary>
        public static string GetPanelNameBySmartDock()
        {
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
