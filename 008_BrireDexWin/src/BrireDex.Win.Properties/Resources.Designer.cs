namespace BrireDex.Win.Properties {
    /// <summary>
    ///   Třída pro rozlišení řetězců, atd. (zabezpečená, se specifikací jazyka).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vrací v mezipaměti uloženou instanci ResourceManager, která se používá touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrireDex.Win.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledávání prostředků pomocí této třídy pevně typovaných prostředků.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhledává lokalizovaný prostředek typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap certificate_72 {
            get {
                object obj = ResourceManager.GetObject("certificate_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Dlg_SelectArchiveFolder.
        /// </summary>
        internal static string Dlg_SelectArchiveFolder {
            get {
                return ResourceManager.GetString("Dlg_SelectArchiveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Dlg_SelectAutoFolder.
        /// </summary>
        internal static string Dlg_SelectAutoFolder {
            get {
                return ResourceManager.GetString("Dlg_SelectAutoFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Dlg_SelectManualFolder.
        /// </summary>
        internal static string Dlg_SelectManualFolder {
            get {
                return ResourceManager.GetString("Dlg_SelectManualFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledává lokalizovaný prostředek typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap envelop_72 {
            get {
                object obj = ResourceManager.GetObject("envelop_72", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledává lokalizovaný prostředek typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pvs {
            get {
                object obj = ResourceManager.GetObject("pvs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Vyhledává lokalizovaný prostředek typu System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap reload_16 {
            get {
                object obj = ResourceManager.GetObject("reload_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ErrorLoadingCertificate.
        /// </summary>
        internal static string UI_ErrorLoadingCertificate {
            get {
                return ResourceManager.GetString("UI_ErrorLoadingCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ErrorLoadingCertificate_Title.
        /// </summary>
        internal static string UI_ErrorLoadingCertificate_Title {
            get {
                return ResourceManager.GetString("UI_ErrorLoadingCertificate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ErrorParsingData_Message.
        /// </summary>
        internal static string UI_ErrorParsingData_Message {
            get {
                return ResourceManager.GetString("UI_ErrorParsingData_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ErrorParsingData_Title.
        /// </summary>
        internal static string UI_ErrorParsingData_Title {
            get {
                return ResourceManager.GetString("UI_ErrorParsingData_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Info.
        /// </summary>
        internal static string UI_Info {
            get {
                return ResourceManager.GetString("UI_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Info_Message_Deleted.
        /// </summary>
        internal static string UI_Info_Message_Deleted {
            get {
                return ResourceManager.GetString("UI_Info_Message_Deleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Info_Message_ProcessedAsync.
        /// </summary>
        internal static string UI_Info_Message_ProcessedAsync {
            get {
                return ResourceManager.GetString("UI_Info_Message_ProcessedAsync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Info_MessageCountOf.
        /// </summary>
        internal static string UI_Info_MessageCountOf {
            get {
                return ResourceManager.GetString("UI_Info_MessageCountOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Message_Not_Processed.
        /// </summary>
        internal static string UI_Message_Not_Processed {
            get {
                return ResourceManager.GetString("UI_Message_Not_Processed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_NoLicense.
        /// </summary>
        internal static string UI_NoLicense {
            get {
                return ResourceManager.GetString("UI_NoLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_NoModuleIsLicenced.
        /// </summary>
        internal static string UI_NoModuleIsLicenced {
            get {
                return ResourceManager.GetString("UI_NoModuleIsLicenced", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ServiceInfo_AppLicensed.
        /// </summary>
        internal static string UI_ServiceInfo_AppLicensed {
            get {
                return ResourceManager.GetString("UI_ServiceInfo_AppLicensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ServiceInfo_Licensed.
        /// </summary>
        internal static string UI_ServiceInfo_Licensed {
            get {
                return ResourceManager.GetString("UI_ServiceInfo_Licensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_ServiceInfo_NotLicensed.
        /// </summary>
        internal static string UI_ServiceInfo_NotLicensed {
            get {
                return ResourceManager.GetString("UI_ServiceInfo_NotLicensed", resourceCulture);
            }
        }
    }
}
