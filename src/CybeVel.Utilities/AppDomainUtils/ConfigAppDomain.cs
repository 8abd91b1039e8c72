/*
 * Stores and reads string settings as named data slots on the current AppDomain, so any code in
 * the same domain that knows a key sees the same value. SetValue and GetValue are the only paths
 * to that store; the typed Get/Set pairs wrap fixed keys, and each getter falls back to a default
 * when the slot is empty or the read throws. InitAppDomain seeds the language, the help address
 * and the product and sub-product folder names that ApplicationData later turns into paths. The
 * Is… checks compare the stored sub-product name with fixed values to choose a folder layout.
 */
using Ac.Products;
using CybeVel.ProgressBar;
using CybeVel.Utilities.WebUtils;
using System;

namespace CybeVel.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        //---------------------------------------------------------------------------------------------------------------
        #region "Properties"
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// These key names are public, static and writable; reassigning one changes the slot that
        /// every later call reads or writes.
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
        #endregion

        #region "Functions"

        /// <summary>
        /// Reads the LibraryPathFull slot, which is separate from the LibraryPath slot written by
        /// SetComponentLibaryPath.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.LibraryPathFull", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.LibraryPath", path);
            }
            catch
            {
            }
        }

        public static string GetComponentLibaryPath()
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.LibraryPath", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                ConfigAppDomain.SetValue("CybeVel.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return ConfigAppDomain.GetValue("CybeVel.Domain.LibraryPath", "").ToString();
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
                return ConfigAppDomain.GetValue("Ac.Domain.DataFolderPath", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// AppDomain data is domain-wide, so a new value replaces any earlier one under the same
        /// key; failures are swallowed and callers get no signal.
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
        /// Any non-null stored object is turned into text with ToString; a null slot or a failed
        /// read gives defaulValue. The ToString calls in the wrappers act on this result, which is
        /// already a string.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                object result = AppDomain.CurrentDomain.GetData(code);

                if (result != null)
                    return result.ToString();
                else
                    return defaulValue;
            }
            catch
            {
            }
            return defaulValue;
        }

        /// <summary>
        /// Comparisons are exact and case-sensitive, so a lower-case value does not match. Both the
        /// main and the CLT sub-product keys are checked.
        /// </summary>
        public static bool IsSmartDocumentation()
        {
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductE75", "") == "DOCUMENTATION")
                return true;
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductE75CLT", "") == "DOCUMENTATION")
                return true;
            return false;
        }
        /// <summary>
        /// True only when the main sub-product key holds CLT or OAK. ApplicationData.GetFileName
        /// uses this, through IsWoodFramingCltOrSmartDocumentation, to switch to the StaticFolder
        /// key.
        /// </summary>
        public static bool IsWoodFramingClt()
        {
            if (ConfigAppDomain.GetValue("ApplicationData_SubProductE75", "") == "CLT" || ConfigAppDomain.GetValue("ApplicationData_SubProductE75", "") == "OAK")
                return true;
            return false;
        }
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
                return true;
            if (IsSmartDocumentation())
                return true;
            return false;
        }

        /// <summary>
        /// The keys are written before Progress.HideCancelButton. If that call throws, the folder
        /// keys stay set but ActiveFunction is not reset to empty.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductE75, string ApplicationData_SubProductE75, string HelpURL)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.LocalizationLanguage", LocalizationLanguage);
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.HelpURL", HelpURL);
                ConfigAppDomain.SetValue("ApplicationData_ProductE75", ApplicationData_ProductE75);
                ConfigAppDomain.SetValue("ApplicationData_SubProductE75", ApplicationData_SubProductE75);
                Progress.HideCancelButton();
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.ActiveFunction", "");
            }
            catch (Exception ex)
            {
            }
        }

        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductE75, string ApplicationData_SubProductE75, string HelpURL, string ComponentDisplayName)
        {
            // The four-argument form swallows its own errors, so the display name is stored even
            // when that setup failed partway.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductE75, ApplicationData_SubProductE75, HelpURL);
            ConfigAppDomain.SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.ComponentDisplayName", ComponentDisplayName);
            }
            catch (Exception ex)
            {
            }
        }

        public static void SetComponentName(string componentName)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.ComponentName", componentName);
            }
            catch (Exception ex)
            {
            }
        }
        public static string GetComponentDisplayName()
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.ComponentDisplayName", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        public static void SetActiveFunction(string value)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.ActiveFunction", value);
            }
            catch
            {
            }
        }

        public static string GetActiveFunction()
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.ActiveFunction", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        public static string GetComponentName()
        {
            try
            {
                // Unlike the other getters, this one falls back to a fixed non-empty name rather
                // than an empty string.
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.ComponentName", "tools4revit").ToString();
            }
            catch
            {
            }
            return "tools4revit";
        }

        public static void SetDisplayVersion(String displayVersion)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.DisplayVersion", displayVersion);
            }
            catch
            {
            }
        }

        public static string GetDisplayVersion()
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.DisplayVersion", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            try
            {
                ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsE75.ProgramDataForlder", programDataForlder);
            }
            catch
            {
            }
        }
        public static string GetComponentProgramDataForlder()
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.ProgramDataForlder", "").ToString();
            }
            catch
            {
            }
            return "";
        }

        /// <summary>
        /// Nothing is opened when no help address is stored, and any error from the launcher is
        /// swallowed.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                string helpURL = GetHelpUrl();
                if (!string.IsNullOrWhiteSpace(helpURL))
                    HttpLinkLauncher.OpenLink(helpURL);
            }
            catch (Exception ex)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            try
            {
                return ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsE75.HelpURL", defaultValue).ToString();
            }
            catch
            {
            }
            return defaultValue;
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                ConfigAppDomain.SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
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
        /// Reads the component's AppGuid parameter and looks up the slot named by its value plus
        /// HelpUrl; e.g. AppGuid abc reads key abcHelpUrl. A missing parameter, a blank value or a
        /// null component, whose access throws and is caught, all give an empty string.
        /// </summary>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                var appGuid = component.Parameters.Find(x => x.Key == "AppGuid");

                if (appGuid != null && !string.IsNullOrWhiteSpace(appGuid.Value))
                {
                    string helpURL = ConfigAppDomain.GetValue(appGuid.Value + "HelpUrl", "");

                    if (!string.IsNullOrWhiteSpace(helpURL))
                    {
                        return helpURL;
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }
        #endregion

        #region "SmartDockDesiredLanguage"
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Blank or whitespace input is stored as en, so this setter never leaves an empty
            // language in the slot.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";
            ConfigAppDomain.SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return ConfigAppDomain.GetValue(DesiredLanguageDomainKey, defaultValue);
        }
        #endregion
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return ConfigAppDomain.GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            return ConfigAppDomain.GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
