namespace SydeBex.Utilities.AppDomainUtils
{
    using System;

    using Ac.ProgressBar;
    using Ac.Products;

    /// <summary>
    /// The config app domain.
    /// </summary>
    public class ConfigAppDomain
    {
        #region Methods

        /// <summary>
        /// Gets the full library path, for both the new dll structure including the metric and imperial structure as well as legacy structure.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // All values in this class live in AppDomain data slots. Everything loaded into the
            // same AppDomain shares them, they last only for the life of the process, and nothing
            // is written to disk.
            return GetValue("PelreLiaRevitBidExtentionsC24.LibraryPathFull", "");
        }
        /// <summary>
        /// The set component libary path.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                // Stores under the key GetComponentLibaryPath reads.
                // GetComponentLibaryPathToMetricOrImperial reads the separate LibraryPathFull key.
                SetValue("PelreLiaRevitBidExtentionsC24.LibraryPath", path);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The get component libary path.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsC24.LibraryPath", "");
        }
        /// <summary>
        /// The set component libary path domain.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("SydeBex.Domain.LibraryPath", path);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The get component libary path domain.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("SydeBex.Domain.LibraryPath", "");
            }
            catch
            {
            }

            return "";
        }

        /// <summary>
        /// Gets the component data folder path domain.
        /// </summary>
        /// <returns></returns>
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
        /// The set value.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public static void SetValue(string code, string value)
        {
            try
            {
                // Errors are swallowed. Storing null makes GetValue return its default for this
                // key.
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The get value.
        /// </summary>
        /// <param name="code">
        /// The code.
        /// </param>
        /// <param name="defaulValue">
        /// The defaul value.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                // An unset slot, or one holding null, yields the caller's default. Any other
                // stored object comes back through ToString.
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

        #region domains is used to check what partner the tools4revit


        /// <summary>
        /// The is smart documentation.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool IsSmartDocumentation()
        {
            // Exact, case-sensitive match on "DOCUMENTATION" under either the main sub-product key
            // or the CLT key.
            var subProduct = GetValue("ApplicationData_SubProductC24", "");
            if (subProduct == "DOCUMENTATION")
            {
                return true;
            }

            subProduct = GetValue("ApplicationData_SubProductC24CLT", "");
            if (subProduct == "DOCUMENTATION")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The is wood framing cl t.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool IsWoodFramingClt()
        {
            // Only the main sub-product key is checked, and the match on "CLT" is case-sensitive.
            var subProduct = GetValue("ApplicationData_SubProductC24", "");
            if (subProduct == "CLT")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The is wood framing cl t or smart documentation.
        /// </summary>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            // Either check alone is enough. ApplicationData.GetFileName uses this to switch to the
            // StaticFolder key.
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

        #endregion

        /// <summary>
        /// The init app domain.
        /// </summary>
        /// <param name="LocalizationLanguage">
        /// The localization language.
        /// </param>
        /// <param name="ApplicationData_ProductC24">
        /// The application data_ product c 24.
        /// </param>
        /// <param name="ApplicationData_SubProductC24">
        /// The application data_ sub product c 24.
        /// </param>
        /// <param name="HelpURL">
        /// The help url.
        /// </param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductC24, string ApplicationData_SubProductC24, string HelpURL)
        {
            // Order matters if a step fails. If Progress.HideCancelButton throws, ActiveFunction
            // is not reset to empty, but the four values set before it stay in place. The
            // exception is swallowed.
            try
            {
                SetValue("PelreLiaRevitBidExtentionsC24.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsC24.HelpURL", HelpURL);
                SetValue("ApplicationData_ProductC24", ApplicationData_ProductC24);
                SetValue("ApplicationData_SubProductC24", ApplicationData_SubProductC24);
                Progress.HideCancelButton();
                SetValue("PelreLiaRevitBidExtentionsC24.ActiveFunction", "");
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Initializes the application domain.
        /// </summary>
        /// <param name="LocalizationLanguage">The localization language.</param>
        /// <param name="ApplicationData_ProductC24">The application data product c24.</param>
        /// <param name="ApplicationData_SubProductC24">The application data sub product c24.</param>
        /// <param name="HelpURL">The help URL.</param>
        /// <param name="ComponentDisplayName">Display name of the component.</param>
        public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductC24, string ApplicationData_SubProductC24, string HelpURL, string ComponentDisplayName)
        {
            // This runs even when the initialisation above failed, because that method swallows
            // its exceptions.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductC24, ApplicationData_SubProductC24, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        /// <summary>
        /// The set component display name.
        /// </summary>
        /// <param name="ComponentDisplayName">
        /// The component display name.
        /// </param>
        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsC24.ComponentDisplayName", ComponentDisplayName);
        }

        /// <summary>
        /// Sets the name of the component.
        /// </summary>
        /// <param name="componentName">Name of the component.</param>
        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsC24.ComponentName", componentName);
        }

        /// <summary>
        /// The get component display name.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsC24.ComponentDisplayName", "");
        }

        /// <summary>
        /// The set active function.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsC24.ActiveFunction", value);
        }

        /// <summary>
        /// The get active function.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsC24.ActiveFunction", "");
        }

        /// <summary>
        /// The get component name.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetComponentName()
        {
            // Falls back to "tools4revit" when no component name has been set.
            return GetValue("PelreLiaRevitBidExtentionsC24.ComponentName", "tools4revit");
        }

        /// <summary>
        /// The set display version.
        /// </summary>
        /// <param name="displayVersion">
        /// The display version.
        /// </param>
        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsC24.DisplayVersion", displayVersion);
        }

        /// <summary>
        /// The get display version.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsC24.DisplayVersion", "");
        }

        /// <summary>
        /// The set component program data forlder.
        /// </summary>
        /// <param name="programDataForlder">
        /// The program data forlder.
        /// </param>
        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsC24.ProgramDataForlder", programDataForlder);
        }

        /// <summary>
        /// The get component program data forlder.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsC24.ProgramDataForlder", "");
        }

        /// <summary>
        /// The show help.
        /// </summary>
        public static void ShowHelp()
        {
            try
            {
                // Any exception from opening the link is swallowed.
                string helpUrl = GetHelpUrl();
                if (helpUrl != null)
                {
                    Ac.Gui.Controls.HttpLinkLauncher.OpenLink(helpUrl);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Gets the help URL.
        /// </summary>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsC24.HelpURL", defaultValue);
        }

        /// <summary>
        /// The set component library unit type.
        /// </summary>
        /// <param name="unitType">
        /// The unit type.
        /// </param>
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
        /// <summary>
        /// The get component library unit type.
        /// </summary>
        /// <returns>
        /// The System.String.
        /// </returns>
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
        /// Gets the help adress.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns></returns>
        public static string GetHelpAdress(Component component)
        {
            try
            {
                // The help link is stored under the AppGuid parameter value with "HelpUrl"
                // appended, so a value "abc" looks up "abcHelpUrl". A missing or blank parameter,
                // an unset key or any exception gives an empty string.
                Parameter parameter = component.Parameters.Find(x => x.Key == "AppGuid");

                if (parameter != null && !string.IsNullOrWhiteSpace(parameter.Value))
                {
                    string helpUrl = GetValue(parameter.Value + "HelpUrl", "");

                    if (!string.IsNullOrWhiteSpace(helpUrl))
                    {
                        return helpUrl;
                    }

                }
            }
            catch
            {

            }

            return string.Empty;
        }
        /// <summary>
        /// This is a public, writable field. Reassigning it changes the slot used by both
        /// SetDesiredLanguage and GetDesiredLanguage, and values stored under the old key are no
        /// longer seen.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        /// <summary>
        /// Sets the desired language.
        /// </summary>
        /// <param name="twoLetterIsoLanguage">The two letter iso language.</param>
        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Null, empty or whitespace input is stored as "en". Once anything is set, the default
            // passed to GetDesiredLanguage no longer applies.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }
            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// Gets the desired language.
        /// </summary>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// Writable like DesiredLanguageDomainKey. The getters below read whatever key these fields
        /// hold when they are called.
        /// </summary>
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        /// <summary>
        /// Gets the information about whether the product was started from smart dock vendor 
        /// </summary>
        /// <param name="defaultValue">The default value.</param>
        /// <returns></returns>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        /// <summary>
        /// Gets the panel name by smart dock.
        /// </summary>
        /// <returns></returns>
        public static string GetPanelNameBySmartDock()
        {
            // Falls back to "TOOLS 4 BIM" when no panel name has been set.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }

        #endregion
    }
}
