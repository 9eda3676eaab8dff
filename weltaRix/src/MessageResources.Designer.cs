namespace weltaRix {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class MessageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MessageResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("weltaRix.MessageResources", typeof(MessageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AbortProcessQ_en {
            get {
                return ResourceManager.GetString("AbortProcessQ_en", resourceCulture);
            }
        }
        
        public static string AbortProcessQ_jp {
            get {
                return ResourceManager.GetString("AbortProcessQ_jp", resourceCulture);
            }
        }
        
        public static string AdjustmentFileExistOverwriteQ_en {
            get {
                return ResourceManager.GetString("AdjustmentFileExistOverwriteQ_en", resourceCulture);
            }
        }
        
        public static string AdjustmentFileExistOverwriteQ_jp {
            get {
                return ResourceManager.GetString("AdjustmentFileExistOverwriteQ_jp", resourceCulture);
            }
        }
        
        public static string CalibrationToolIsAlreadyOpened_en {
            get {
                return ResourceManager.GetString("CalibrationToolIsAlreadyOpened_en", resourceCulture);
            }
        }
        
        public static string CalibrationToolIsAlreadyOpened_jp {
            get {
                return ResourceManager.GetString("CalibrationToolIsAlreadyOpened_jp", resourceCulture);
            }
        }
        
        public static string Calibrationvalueisinvalid_en {
            get {
                return ResourceManager.GetString("Calibrationvalueisinvalid_en", resourceCulture);
            }
        }
        
        public static string Calibrationvalueisinvalid_jp {
            get {
                return ResourceManager.GetString("Calibrationvalueisinvalid_jp", resourceCulture);
            }
        }
        
        public static string CenterGeoid_en {
            get {
                return ResourceManager.GetString("CenterGeoid_en", resourceCulture);
            }
        }
        
        public static string CenterGeoid_jp {
            get {
                return ResourceManager.GetString("CenterGeoid_jp", resourceCulture);
            }
        }
        
        public static string ClbFileSelection_en {
            get {
                return ResourceManager.GetString("ClbFileSelection_en", resourceCulture);
            }
        }
        
        public static string ClbFileSelection_jp {
            get {
                return ResourceManager.GetString("ClbFileSelection_jp", resourceCulture);
            }
        }
        
        public static string ClearalltimeRangesettingProceesQ_en {
            get {
                return ResourceManager.GetString("ClearalltimeRangesettingProceesQ_en", resourceCulture);
            }
        }
        
        public static string ClearalltimeRangesettingProceesQ_jp {
            get {
                return ResourceManager.GetString("ClearalltimeRangesettingProceesQ_jp", resourceCulture);
            }
        }
        
        public static string CompletedShort_en {
            get {
                return ResourceManager.GetString("CompletedShort_en", resourceCulture);
            }
        }
        
        public static string CompletedShort_jp {
            get {
                return ResourceManager.GetString("CompletedShort_jp", resourceCulture);
            }
        }
        
        public static string DataSyncronizationFailed_en {
            get {
                return ResourceManager.GetString("DataSyncronizationFailed_en", resourceCulture);
            }
        }
        
        public static string DataSyncronizationFailed_jp {
            get {
                return ResourceManager.GetString("DataSyncronizationFailed_jp", resourceCulture);
            }
        }
        
        public static string DuetodatasizeThinoutrateisincreased_en {
            get {
                return ResourceManager.GetString("DuetodatasizeThinoutrateisincreased_en", resourceCulture);
            }
        }
        
        public static string DuetodatasizeThinoutrateisincreased_jp {
            get {
                return ResourceManager.GetString("DuetodatasizeThinoutrateisincreased_jp", resourceCulture);
            }
        }
        
        public static string Error_en {
            get {
                return ResourceManager.GetString("Error_en", resourceCulture);
            }
        }
        
        public static string Error_jp {
            get {
                return ResourceManager.GetString("Error_jp", resourceCulture);
            }
        }
        
        public static string FailedtoloadsettingPleaseconfiguresettingagain_en {
            get {
                return ResourceManager.GetString("FailedtoloadsettingPleaseconfiguresettingagain_en", resourceCulture);
            }
        }
        
        public static string FailedtoloadsettingPleaseconfiguresettingagain_jp {
            get {
                return ResourceManager.GetString("FailedtoloadsettingPleaseconfiguresettingagain_jp", resourceCulture);
            }
        }
        
        public static string GsiCopyright_en {
            get {
                return ResourceManager.GetString("GsiCopyright_en", resourceCulture);
            }
        }
        
        public static string GsiCopyright_jp {
            get {
                return ResourceManager.GetString("GsiCopyright_jp", resourceCulture);
            }
        }
        
        public static string Information_en {
            get {
                return ResourceManager.GetString("Information_en", resourceCulture);
            }
        }
        
        public static string Information_jp {
            get {
                return ResourceManager.GetString("Information_jp", resourceCulture);
            }
        }
        
        public static string InitCalibFileSelection_en {
            get {
                return ResourceManager.GetString("InitCalibFileSelection_en", resourceCulture);
            }
        }
        
        public static string InitCalibFileSelection_jp {
            get {
                return ResourceManager.GetString("InitCalibFileSelection_jp", resourceCulture);
            }
        }
        
        public static string InitialCalibrationFilewasgenerated_en {
            get {
                return ResourceManager.GetString("InitialCalibrationFilewasgenerated_en", resourceCulture);
            }
        }
        
        public static string InitialCalibrationFilewasgenerated_jp {
            get {
                return ResourceManager.GetString("InitialCalibrationFilewasgenerated_jp", resourceCulture);
            }
        }
        
        public static string INSFileDoesNotSelected_en {
            get {
                return ResourceManager.GetString("INSFileDoesNotSelected_en", resourceCulture);
            }
        }
        
        public static string INSFileDoesNotSelected_jp {
            get {
                return ResourceManager.GetString("INSFileDoesNotSelected_jp", resourceCulture);
            }
        }
        
        public static string INSFileSelection_en {
            get {
                return ResourceManager.GetString("INSFileSelection_en", resourceCulture);
            }
        }
        
        public static string INSFileSelection_jp {
            get {
                return ResourceManager.GetString("INSFileSelection_jp", resourceCulture);
            }
        }
        
        public static string InvalidCalibrationValue_en {
            get {
                return ResourceManager.GetString("InvalidCalibrationValue_en", resourceCulture);
            }
        }
        
        public static string InvalidCalibrationValue_jp {
            get {
                return ResourceManager.GetString("InvalidCalibrationValue_jp", resourceCulture);
            }
        }
        
        public static string KmlFileSelection_en {
            get {
                return ResourceManager.GetString("KmlFileSelection_en", resourceCulture);
            }
        }
        
        public static string KmlFileSelection_jp {
            get {
                return ResourceManager.GetString("KmlFileSelection_jp", resourceCulture);
            }
        }
        
        public static string MPD2FileSelection_en {
            get {
                return ResourceManager.GetString("MPD2FileSelection_en", resourceCulture);
            }
        }
        
        public static string MPD2FileSelection_jp {
            get {
                return ResourceManager.GetString("MPD2FileSelection_jp", resourceCulture);
            }
        }
        
        public static string MultipleAdjustmentFileDetectedSelectOne_en {
            get {
                return ResourceManager.GetString("MultipleAdjustmentFileDetectedSelectOne_en", resourceCulture);
            }
        }
        
        public static string MultipleAdjustmentFileDetectedSelectOne_jp {
            get {
                return ResourceManager.GetString("MultipleAdjustmentFileDetectedSelectOne_jp", resourceCulture);
            }
        }
        
        public static string MultiplePPFileExist_en {
            get {
                return ResourceManager.GetString("MultiplePPFileExist_en", resourceCulture);
            }
        }
        
        public static string MultiplePPFileExist_jp {
            get {
                return ResourceManager.GetString("MultiplePPFileExist_jp", resourceCulture);
            }
        }
        
        public static string NoCalibrationFileDetected_en {
            get {
                return ResourceManager.GetString("NoCalibrationFileDetected_en", resourceCulture);
            }
        }
        
        public static string NoCalibrationFileDetected_jp {
            get {
                return ResourceManager.GetString("NoCalibrationFileDetected_jp", resourceCulture);
            }
        }
        
        public static string Nodatatodisplay_en {
            get {
                return ResourceManager.GetString("Nodatatodisplay_en", resourceCulture);
            }
        }
        
        public static string Nodatatodisplay_jp {
            get {
                return ResourceManager.GetString("Nodatatodisplay_jp", resourceCulture);
            }
        }
        
        public static string NodatumspecifiedSelectOne_en {
            get {
                return ResourceManager.GetString("NodatumspecifiedSelectOne_en", resourceCulture);
            }
        }
        
        public static string NodatumspecifiedSelectOne_jp {
            get {
                return ResourceManager.GetString("NodatumspecifiedSelectOne_jp", resourceCulture);
            }
        }
        
        public static string NoHasp_en {
            get {
                return ResourceManager.GetString("NoHasp_en", resourceCulture);
            }
        }
        
        public static string NoHasp_jp {
            get {
                return ResourceManager.GetString("NoHasp_jp", resourceCulture);
            }
        }
        
        public static string NoImuDataInFolder_en {
            get {
                return ResourceManager.GetString("NoImuDataInFolder_en", resourceCulture);
            }
        }
        
        public static string NoImuDataInFolder_jp {
            get {
                return ResourceManager.GetString("NoImuDataInFolder_jp", resourceCulture);
            }
        }
        
        public static string NoisesDetected_en {
            get {
                return ResourceManager.GetString("NoisesDetected_en", resourceCulture);
            }
        }
        
        public static string NoisesDetected_jp {
            get {
                return ResourceManager.GetString("NoisesDetected_jp", resourceCulture);
            }
        }
        
        public static string Noorthoimagefileforcloring_en {
            get {
                return ResourceManager.GetString("Noorthoimagefileforcloring_en", resourceCulture);
            }
        }
        
        public static string Noorthoimagefileforcloring_jp {
            get {
                return ResourceManager.GetString("Noorthoimagefileforcloring_jp", resourceCulture);
            }
        }
        
        public static string Nooutputformatspecified_en {
            get {
                return ResourceManager.GetString("Nooutputformatspecified_en", resourceCulture);
            }
        }
        
        public static string Nooutputformatspecified_jp {
            get {
                return ResourceManager.GetString("Nooutputformatspecified_jp", resourceCulture);
            }
        }
        
        public static string NoSyncInInsFile_en {
            get {
                return ResourceManager.GetString("NoSyncInInsFile_en", resourceCulture);
            }
        }
        
        public static string NoSyncInInsFile_jp {
            get {
                return ResourceManager.GetString("NoSyncInInsFile_jp", resourceCulture);
            }
        }
        
        public static string OrthoFileSelection_en {
            get {
                return ResourceManager.GetString("OrthoFileSelection_en", resourceCulture);
            }
        }
        
        public static string OrthoFileSelection_jp {
            get {
                return ResourceManager.GetString("OrthoFileSelection_jp", resourceCulture);
            }
        }
        
        public static string OutOfGPUMemoryIncreaseThinRate_en {
            get {
                return ResourceManager.GetString("OutOfGPUMemoryIncreaseThinRate_en", resourceCulture);
            }
        }
        
        public static string OutOfGPUMemoryIncreaseThinRate_jp {
            get {
                return ResourceManager.GetString("OutOfGPUMemoryIncreaseThinRate_jp", resourceCulture);
            }
        }
        
        public static string OutputOverwriteConfifirmation_1_en {
            get {
                return ResourceManager.GetString("OutputOverwriteConfifirmation_1_en", resourceCulture);
            }
        }
        
        public static string OutputOverwriteConfifirmation_1_jp {
            get {
                return ResourceManager.GetString("OutputOverwriteConfifirmation_1_jp", resourceCulture);
            }
        }
        
        public static string OutputOverwriteConfifirmation_2_en {
            get {
                return ResourceManager.GetString("OutputOverwriteConfifirmation_2_en", resourceCulture);
            }
        }
        
        public static string OutputOverwriteConfifirmation_2_jp {
            get {
                return ResourceManager.GetString("OutputOverwriteConfifirmation_2_jp", resourceCulture);
            }
        }
        
        public static string PPandINSmismatch_en {
            get {
                return ResourceManager.GetString("PPandINSmismatch_en", resourceCulture);
            }
        }
        
        public static string PPandINSmismatch_jp {
            get {
                return ResourceManager.GetString("PPandINSmismatch_jp", resourceCulture);
            }
        }
        
        public static string PPFileDoesNotExist_en {
            get {
                return ResourceManager.GetString("PPFileDoesNotExist_en", resourceCulture);
            }
        }
        
        public static string PPFileDoesNotExist_jp {
            get {
                return ResourceManager.GetString("PPFileDoesNotExist_jp", resourceCulture);
            }
        }
        
        public static string PPFileCannotBeRead_en {
            get {
                return ResourceManager.GetString("PPFileCannotBeRead_en", resourceCulture);
            }
        }
        
        public static string PPFileCannotBeRead_jp {
            get {
                return ResourceManager.GetString("PPFileCannotBeRead_jp", resourceCulture);
            }
        }
        
        public static string PPFileSelection_en {
            get {
                return ResourceManager.GetString("PPFileSelection_en", resourceCulture);
            }
        }
        
        public static string PPFileSelection_jp {
            get {
                return ResourceManager.GetString("PPFileSelection_jp", resourceCulture);
            }
        }
        
        public static string PREV3FileSelection_en {
            get {
                return ResourceManager.GetString("PREV3FileSelection_en", resourceCulture);
            }
        }
        
        public static string PREV3FileSelection_jp {
            get {
                return ResourceManager.GetString("PREV3FileSelection_jp", resourceCulture);
            }
        }
        
        public static string ProcessCompleted_en {
            get {
                return ResourceManager.GetString("ProcessCompleted_en", resourceCulture);
            }
        }
        
        public static string ProcessCompleted_jp {
            get {
                return ResourceManager.GetString("ProcessCompleted_jp", resourceCulture);
            }
        }
        
        public static string recentlyUsedDatum_en {
            get {
                return ResourceManager.GetString("recentlyUsedDatum_en", resourceCulture);
            }
        }
        
        public static string recentlyUsedDatum_jp {
            get {
                return ResourceManager.GetString("recentlyUsedDatum_jp", resourceCulture);
            }
        }
        
        public static string ReferenceDataSelection_en {
            get {
                return ResourceManager.GetString("ReferenceDataSelection_en", resourceCulture);
            }
        }
        
        public static string ReferenceDataSelection_jp {
            get {
                return ResourceManager.GetString("ReferenceDataSelection_jp", resourceCulture);
            }
        }
        
        public static string ScanfileisoutoftargettimerangeSkip_en {
            get {
                return ResourceManager.GetString("ScanfileisoutoftargettimerangeSkip_en", resourceCulture);
            }
        }
        
        public static string ScanfileisoutoftargettimerangeSkip_jp {
            get {
                return ResourceManager.GetString("ScanfileisoutoftargettimerangeSkip_jp", resourceCulture);
            }
        }
        
        public static string ScanFileWasRenamed_en {
            get {
                return ResourceManager.GetString("ScanFileWasRenamed_en", resourceCulture);
            }
        }
        
        public static string ScanFileWasRenamed_jp {
            get {
                return ResourceManager.GetString("ScanFileWasRenamed_jp", resourceCulture);
            }
        }
        
        public static string ScannerDataDoesNotExist_en {
            get {
                return ResourceManager.GetString("ScannerDataDoesNotExist_en", resourceCulture);
            }
        }
        
        public static string ScannerDataDoesNotExist_jp {
            get {
                return ResourceManager.GetString("ScannerDataDoesNotExist_jp", resourceCulture);
            }
        }
        
        public static string ScannerDataIsEmpty_en {
            get {
                return ResourceManager.GetString("ScannerDataIsEmpty_en", resourceCulture);
            }
        }
        
        public static string ScannerDataIsEmpty_jp {
            get {
                return ResourceManager.GetString("ScannerDataIsEmpty_jp", resourceCulture);
            }
        }
        
        public static string SCNFileSelection_en {
            get {
                return ResourceManager.GetString("SCNFileSelection_en", resourceCulture);
            }
        }
        
        public static string SCNFileSelection_jp {
            get {
                return ResourceManager.GetString("SCNFileSelection_jp", resourceCulture);
            }
        }
        
        public static string SelectCLBFile_en {
            get {
                return ResourceManager.GetString("SelectCLBFile_en", resourceCulture);
            }
        }
        
        public static string SelectCLBFile_jp {
            get {
                return ResourceManager.GetString("SelectCLBFile_jp", resourceCulture);
            }
        }
        
        public static string SelectFileToOpen_en {
            get {
                return ResourceManager.GetString("SelectFileToOpen_en", resourceCulture);
            }
        }
        
        public static string SelectFileToOpen_jp {
            get {
                return ResourceManager.GetString("SelectFileToOpen_jp", resourceCulture);
            }
        }
        
        public static string SelectFileToSave_en {
            get {
                return ResourceManager.GetString("SelectFileToSave_en", resourceCulture);
            }
        }
        
        public static string SelectFileToSave_jp {
            get {
                return ResourceManager.GetString("SelectFileToSave_jp", resourceCulture);
            }
        }
        
        public static string SelectFromAllList_en {
            get {
                return ResourceManager.GetString("SelectFromAllList_en", resourceCulture);
            }
        }
        
        public static string SelectFromAllList_jp {
            get {
                return ResourceManager.GetString("SelectFromAllList_jp", resourceCulture);
            }
        }
        
        public static string SelectInitCalibFileToSave_en {
            get {
                return ResourceManager.GetString("SelectInitCalibFileToSave_en", resourceCulture);
            }
        }
        
        public static string SelectInitCalibFileToSave_jp {
            get {
                return ResourceManager.GetString("SelectInitCalibFileToSave_jp", resourceCulture);
            }
        }
        
        public static string SelectInsFile_en {
            get {
                return ResourceManager.GetString("SelectInsFile_en", resourceCulture);
            }
        }
        
        public static string SelectInsFile_jp {
            get {
                return ResourceManager.GetString("SelectInsFile_jp", resourceCulture);
            }
        }
        
        public static string SelectKmlFile_en {
            get {
                return ResourceManager.GetString("SelectKmlFile_en", resourceCulture);
            }
        }
        
        public static string SelectKmlFile_jp {
            get {
                return ResourceManager.GetString("SelectKmlFile_jp", resourceCulture);
            }
        }
        
        public static string SelectMPDFile_en {
            get {
                return ResourceManager.GetString("SelectMPDFile_en", resourceCulture);
            }
        }
        
        public static string SelectMPDFile_jp {
            get {
                return ResourceManager.GetString("SelectMPDFile_jp", resourceCulture);
            }
        }
        
        public static string SelectOrthoFile_en {
            get {
                return ResourceManager.GetString("SelectOrthoFile_en", resourceCulture);
            }
        }
        
        public static string SelectOrthoFile_jp {
            get {
                return ResourceManager.GetString("SelectOrthoFile_jp", resourceCulture);
            }
        }
        
        public static string SelectPPFile_en {
            get {
                return ResourceManager.GetString("SelectPPFile_en", resourceCulture);
            }
        }
        
        public static string SelectPPFile_jp {
            get {
                return ResourceManager.GetString("SelectPPFile_jp", resourceCulture);
            }
        }
        
        public static string SelectPrev3File_en {
            get {
                return ResourceManager.GetString("SelectPrev3File_en", resourceCulture);
            }
        }
        
        public static string SelectPrev3File_jp {
            get {
                return ResourceManager.GetString("SelectPrev3File_jp", resourceCulture);
            }
        }
        
        public static string SelectReferenceDataFileLine_en {
            get {
                return ResourceManager.GetString("SelectReferenceDataFileLine_en", resourceCulture);
            }
        }
        
        public static string SelectReferenceDataFileLine_jp {
            get {
                return ResourceManager.GetString("SelectReferenceDataFileLine_jp", resourceCulture);
            }
        }
        
        public static string SelectReferenceDataFilePoints_en {
            get {
                return ResourceManager.GetString("SelectReferenceDataFilePoints_en", resourceCulture);
            }
        }
        
        public static string SelectReferenceDataFilePoints_jp {
            get {
                return ResourceManager.GetString("SelectReferenceDataFilePoints_jp", resourceCulture);
            }
        }
        
        public static string SelectReferenceDataFilePolygon_en {
            get {
                return ResourceManager.GetString("SelectReferenceDataFilePolygon_en", resourceCulture);
            }
        }
        
        public static string SelectReferenceDataFilePolygon_jp {
            get {
                return ResourceManager.GetString("SelectReferenceDataFilePolygon_jp", resourceCulture);
            }
        }
        
        public static string SelectSCNFile_en {
            get {
                return ResourceManager.GetString("SelectSCNFile_en", resourceCulture);
            }
        }
        
        public static string SelectSCNFile_jp {
            get {
                return ResourceManager.GetString("SelectSCNFile_jp", resourceCulture);
            }
        }
        
        public static string SetThisGeoidValue_en {
            get {
                return ResourceManager.GetString("SetThisGeoidValue_en", resourceCulture);
            }
        }
        
        public static string SetThisGeoidValue_jp {
            get {
                return ResourceManager.GetString("SetThisGeoidValue_jp", resourceCulture);
            }
        }
        
        public static string ThisApplicationRunsOnly64BitPC_en {
            get {
                return ResourceManager.GetString("ThisApplicationRunsOnly64BitPC_en", resourceCulture);
            }
        }
        
        public static string ThisApplicationRunsOnly64BitPC_jp {
            get {
                return ResourceManager.GetString("ThisApplicationRunsOnly64BitPC_jp", resourceCulture);
            }
        }
        
        public static string TimeDivideColor_en {
            get {
                return ResourceManager.GetString("TimeDivideColor_en", resourceCulture);
            }
        }
        
        public static string TimeDivideColor_jp {
            get {
                return ResourceManager.GetString("TimeDivideColor_jp", resourceCulture);
            }
        }
        
        public static string TimeSkewCanNotProceed_en {
            get {
                return ResourceManager.GetString("TimeSkewCanNotProceed_en", resourceCulture);
            }
        }
        
        public static string TimeSkewCanNotProceed_jp {
            get {
                return ResourceManager.GetString("TimeSkewCanNotProceed_jp", resourceCulture);
            }
        }
        
        public static string TwoidenticaltimeRangedetected_en {
            get {
                return ResourceManager.GetString("TwoidenticaltimeRangedetected_en", resourceCulture);
            }
        }
        
        public static string TwoidenticaltimeRangedetected_jp {
            get {
                return ResourceManager.GetString("TwoidenticaltimeRangedetected_jp", resourceCulture);
            }
        }
        
        public static string Warning_en {
            get {
                return ResourceManager.GetString("Warning_en", resourceCulture);
            }
        }
        
        public static string Warning_jp {
            get {
                return ResourceManager.GetString("Warning_jp", resourceCulture);
            }
        }
    }
}
