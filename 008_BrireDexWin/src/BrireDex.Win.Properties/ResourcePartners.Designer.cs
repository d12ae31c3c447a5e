namespace BrireDex.Win.Properties {
    /// <summary>
    ///   Třída pro rozlišení řetězců, atd. (zabezpečená, se specifikací jazyka).
    /// </summary>
    // Tato třída byla automaticky vygenerována třídou StronglyTypedResourceBuilder,
    // generátorem tříd StronglyTypedResourceBuilder pomocí programu ResGen nebo sady Visual Studio .NET.
    // Pokud chcete přidat/odebrat člen, upravte soubor .ResX a pak tento soubor znovu vygenerujte
    // spuštěním nástroje ResGen s volbou /str nebo z prostoru Visual Studio .NET.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcePartners {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcePartners() {
        }
        
        /// <summary>
        ///   Vrací v mezipaměti uloženou instanci ResourceManager, která se používá touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BrireDex.Win.Properties.ResourcePartners", typeof(ResourcePartners).Assembly);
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
        ///   Hledá přeložený řetězec, který odpovídá klíči ObnovitVýchozíNastaveníTohotoSeznamu.
        /// </summary>
        internal static string ObnovitVýchozíNastaveníTohotoSeznamu {
            get {
                return ResourceManager.GetString("ObnovitVýchozíNastaveníTohotoSeznamu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingFinished_Interruped.
        /// </summary>
        internal static string Pvs_BatchProcessingFinished_Interruped {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingFinished_Interruped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingFinished_Message.
        /// </summary>
        internal static string Pvs_BatchProcessingFinished_Message {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingFinished_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingFinished_Successfully.
        /// </summary>
        internal static string Pvs_BatchProcessingFinished_Successfully {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingFinished_Successfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingFinished_Title.
        /// </summary>
        internal static string Pvs_BatchProcessingFinished_Title {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingFinished_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingState.
        /// </summary>
        internal static string Pvs_BatchProcessingState {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingState_New.
        /// </summary>
        internal static string Pvs_BatchProcessingState_New {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingState_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingState_Processed.
        /// </summary>
        internal static string Pvs_BatchProcessingState_Processed {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingState_Processed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingState_RecoverError.
        /// </summary>
        internal static string Pvs_BatchProcessingState_RecoverError {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingState_RecoverError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingState_Sent.
        /// </summary>
        internal static string Pvs_BatchProcessingState_Sent {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingState_Sent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingStateSingle.
        /// </summary>
        internal static string Pvs_BatchProcessingStateSingle {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingStateSingle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingStateSingle_New.
        /// </summary>
        internal static string Pvs_BatchProcessingStateSingle_New {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingStateSingle_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingStateSingle_Processed.
        /// </summary>
        internal static string Pvs_BatchProcessingStateSingle_Processed {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingStateSingle_Processed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingStateSingle_RecoverError.
        /// </summary>
        internal static string Pvs_BatchProcessingStateSingle_RecoverError {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingStateSingle_RecoverError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Pvs_BatchProcessingStateSingle_Sent.
        /// </summary>
        internal static string Pvs_BatchProcessingStateSingle_Sent {
            get {
                return ResourceManager.GetString("Pvs_BatchProcessingStateSingle_Sent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz.
        /// </summary>
        internal static string Tree_Cssz {
            get {
                return ResourceManager.GetString("Tree_Cssz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_DZDPN.
        /// </summary>
        internal static string Tree_Cssz_DZDPN {
            get {
                return ResourceManager.GetString("Tree_Cssz_DZDPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_DZDPN_Text.
        /// </summary>
        internal static string Tree_Cssz_DZDPN_Text {
            get {
                return ResourceManager.GetString("Tree_Cssz_DZDPN_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_DZDPN_VS.
        /// </summary>
        internal static string Tree_Cssz_DZDPN_VS {
            get {
                return ResourceManager.GetString("Tree_Cssz_DZDPN_VS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_DZDPN_VS_Text.
        /// </summary>
        internal static string Tree_Cssz_DZDPN_VS_Text {
            get {
                return ResourceManager.GetString("Tree_Cssz_DZDPN_VS_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_JMHZ.
        /// </summary>
        internal static string Tree_Cssz_JMHZ {
            get {
                return ResourceManager.GetString("Tree_Cssz_JMHZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_JMHZ_Text.
        /// </summary>
        internal static string Tree_Cssz_JMHZ_Text {
            get {
                return ResourceManager.GetString("Tree_Cssz_JMHZ_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Cssz_Text.
        /// </summary>
        internal static string Tree_Cssz_Text {
            get {
                return ResourceManager.GetString("Tree_Cssz_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_EPO.
        /// </summary>
        internal static string Tree_EPO {
            get {
                return ResourceManager.GetString("Tree_EPO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_EPO_Text.
        /// </summary>
        internal static string Tree_EPO_Text {
            get {
                return ResourceManager.GetString("Tree_EPO_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Cssz.
        /// </summary>
        internal static string Tree_Pvs_Cssz {
            get {
                return ResourceManager.GetString("Tree_Pvs_Cssz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Cssz_Text.
        /// </summary>
        internal static string Tree_Pvs_Cssz_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_Cssz_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_General.
        /// </summary>
        internal static string Tree_Pvs_General {
            get {
                return ResourceManager.GetString("Tree_Pvs_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_General_Text.
        /// </summary>
        internal static string Tree_Pvs_General_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_General_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Instat.
        /// </summary>
        internal static string Tree_Pvs_Instat {
            get {
                return ResourceManager.GetString("Tree_Pvs_Instat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Instat_Text.
        /// </summary>
        internal static string Tree_Pvs_Instat_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_Instat_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Mf.
        /// </summary>
        internal static string Tree_Pvs_Mf {
            get {
                return ResourceManager.GetString("Tree_Pvs_Mf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Mf_Text.
        /// </summary>
        internal static string Tree_Pvs_Mf_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_Mf_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Sign.
        /// </summary>
        internal static string Tree_Pvs_Sign {
            get {
                return ResourceManager.GetString("Tree_Pvs_Sign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_Sign_Text.
        /// </summary>
        internal static string Tree_Pvs_Sign_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_Sign_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_SlovnikIntrastat.
        /// </summary>
        internal static string Tree_Pvs_SlovnikIntrastat {
            get {
                return ResourceManager.GetString("Tree_Pvs_SlovnikIntrastat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_SlovnikIntrastat_Text.
        /// </summary>
        internal static string Tree_Pvs_SlovnikIntrastat_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_SlovnikIntrastat_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_SlovnikVs.
        /// </summary>
        internal static string Tree_Pvs_SlovnikVs {
            get {
                return ResourceManager.GetString("Tree_Pvs_SlovnikVs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pvs_SlovnikVs_Text.
        /// </summary>
        internal static string Tree_Pvs_SlovnikVs_Text {
            get {
                return ResourceManager.GetString("Tree_Pvs_SlovnikVs_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pzp_General.
        /// </summary>
        internal static string Tree_Pzp_General {
            get {
                return ResourceManager.GetString("Tree_Pzp_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pzp_General_Text.
        /// </summary>
        internal static string Tree_Pzp_General_Text {
            get {
                return ResourceManager.GetString("Tree_Pzp_General_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pzp_Services.
        /// </summary>
        internal static string Tree_Pzp_Services {
            get {
                return ResourceManager.GetString("Tree_Pzp_Services", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Pzp_Services_Text.
        /// </summary>
        internal static string Tree_Pzp_Services_Text {
            get {
                return ResourceManager.GetString("Tree_Pzp_Services_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_TS_Filter.
        /// </summary>
        internal static string Tree_TS_Filter {
            get {
                return ResourceManager.GetString("Tree_TS_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_TS_Filter_Text.
        /// </summary>
        internal static string Tree_TS_Filter_Text {
            get {
                return ResourceManager.GetString("Tree_TS_Filter_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_TS_General.
        /// </summary>
        internal static string Tree_TS_General {
            get {
                return ResourceManager.GetString("Tree_TS_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_TS_General_Text.
        /// </summary>
        internal static string Tree_TS_General_Text {
            get {
                return ResourceManager.GetString("Tree_TS_General_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_TS_Settings.
        /// </summary>
        internal static string Tree_TS_Settings {
            get {
                return ResourceManager.GetString("Tree_TS_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_TS_Settings_Text.
        /// </summary>
        internal static string Tree_TS_Settings_Text {
            get {
                return ResourceManager.GetString("Tree_TS_Settings_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vrep.
        /// </summary>
        internal static string Tree_Vrep {
            get {
                return ResourceManager.GetString("Tree_Vrep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vrep_Cssz.
        /// </summary>
        internal static string Tree_Vrep_Cssz {
            get {
                return ResourceManager.GetString("Tree_Vrep_Cssz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vrep_Cssz_Text.
        /// </summary>
        internal static string Tree_Vrep_Cssz_Text {
            get {
                return ResourceManager.GetString("Tree_Vrep_Cssz_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vrep_Text.
        /// </summary>
        internal static string Tree_Vrep_Text {
            get {
                return ResourceManager.GetString("Tree_Vrep_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vzp_Folders.
        /// </summary>
        internal static string Tree_Vzp_Folders {
            get {
                return ResourceManager.GetString("Tree_Vzp_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vzp_Folders_Text.
        /// </summary>
        internal static string Tree_Vzp_Folders_Text {
            get {
                return ResourceManager.GetString("Tree_Vzp_Folders_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vzp_General.
        /// </summary>
        internal static string Tree_Vzp_General {
            get {
                return ResourceManager.GetString("Tree_Vzp_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vzp_General_Text.
        /// </summary>
        internal static string Tree_Vzp_General_Text {
            get {
                return ResourceManager.GetString("Tree_Vzp_General_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vzp_Root.
        /// </summary>
        internal static string Tree_Vzp_Root {
            get {
                return ResourceManager.GetString("Tree_Vzp_Root", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_Vzp_Root_Text.
        /// </summary>
        internal static string Tree_Vzp_Root_Text {
            get {
                return ResourceManager.GetString("Tree_Vzp_Root_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_VzpPoint.
        /// </summary>
        internal static string Tree_VzpPoint {
            get {
                return ResourceManager.GetString("Tree_VzpPoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_VzpPoint_Folders.
        /// </summary>
        internal static string Tree_VzpPoint_Folders {
            get {
                return ResourceManager.GetString("Tree_VzpPoint_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_VzpPoint_Folders_Text.
        /// </summary>
        internal static string Tree_VzpPoint_Folders_Text {
            get {
                return ResourceManager.GetString("Tree_VzpPoint_Folders_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_VzpPoint_Text.
        /// </summary>
        internal static string Tree_VzpPoint_Text {
            get {
                return ResourceManager.GetString("Tree_VzpPoint_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_ZPMVCR.
        /// </summary>
        internal static string Tree_ZPMVCR {
            get {
                return ResourceManager.GetString("Tree_ZPMVCR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_ZPMVCR_Folders.
        /// </summary>
        internal static string Tree_ZPMVCR_Folders {
            get {
                return ResourceManager.GetString("Tree_ZPMVCR_Folders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_ZPMVCR_Folders_Text.
        /// </summary>
        internal static string Tree_ZPMVCR_Folders_Text {
            get {
                return ResourceManager.GetString("Tree_ZPMVCR_Folders_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči Tree_ZPMVCR_Text.
        /// </summary>
        internal static string Tree_ZPMVCR_Text {
            get {
                return ResourceManager.GetString("Tree_ZPMVCR_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_AttachmentDetail.
        /// </summary>
        internal static string UI_AttachmentDetail {
            get {
                return ResourceManager.GetString("UI_AttachmentDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Certificate_Missing_Message.
        /// </summary>
        internal static string UI_Certificate_Missing_Message {
            get {
                return ResourceManager.GetString("UI_Certificate_Missing_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Certificate_Missing_Title.
        /// </summary>
        internal static string UI_Certificate_Missing_Title {
            get {
                return ResourceManager.GetString("UI_Certificate_Missing_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_DeleteMessage.
        /// </summary>
        internal static string UI_DeleteMessage {
            get {
                return ResourceManager.GetString("UI_DeleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_DeleteMessage_Title.
        /// </summary>
        internal static string UI_DeleteMessage_Title {
            get {
                return ResourceManager.GetString("UI_DeleteMessage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_MessageInfoDetail.
        /// </summary>
        internal static string UI_MessageInfoDetail {
            get {
                return ResourceManager.GetString("UI_MessageInfoDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Pvs_ConfirmUsingPrivateCertificate.
        /// </summary>
        internal static string UI_Pvs_ConfirmUsingPrivateCertificate {
            get {
                return ResourceManager.GetString("UI_Pvs_ConfirmUsingPrivateCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_Pvs_ConfirmUsingPrivateCertificate_Title.
        /// </summary>
        internal static string UI_Pvs_ConfirmUsingPrivateCertificate_Title {
            get {
                return ResourceManager.GetString("UI_Pvs_ConfirmUsingPrivateCertificate_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_PVS_MassageDetail.
        /// </summary>
        internal static string UI_PVS_MassageDetail {
            get {
                return ResourceManager.GetString("UI_PVS_MassageDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči UI_PZP_NoFilesFound.
        /// </summary>
        internal static string UI_PZP_NoFilesFound {
            get {
                return ResourceManager.GetString("UI_PZP_NoFilesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči ZpracováníByloPředčasněUkončeno.
        /// </summary>
        internal static string ZpracováníByloPředčasněUkončeno {
            get {
                return ResourceManager.GetString("ZpracováníByloPředčasněUkončeno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá přeložený řetězec, který odpovídá klíči ZpracováníUkončeno.
        /// </summary>
        internal static string ZpracováníUkončeno {
            get {
                return ResourceManager.GetString("ZpracováníUkončeno", resourceCulture);
            }
        }
    }
}
