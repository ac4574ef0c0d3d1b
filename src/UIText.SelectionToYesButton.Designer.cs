namespace AvPurplePen {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class UIText {

        public static string SelectionDescriptionText_CourseList_AllCourses {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_CourseList_AllCourses", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_CourseList_None {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_CourseList_None", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_CourseName {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_CourseName", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_CourseNameAndPart {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_CourseNameAndPart", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_CustomizedSymbolDesc {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_CustomizedSymbolDesc", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_EntireLeg {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_EntireLeg", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_FileName {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_FileName", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Finish_Plural {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Finish_Plural", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Finish_Singular {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Finish_Singular", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_FinishFunnel {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_FinishFunnel", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Flagging {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Flagging", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_IntoControl {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_IntoControl", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_IntoFinishFunnel {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_IntoFinishFunnel", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Length {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Length", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_LineHeight {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_LineHeight", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Load {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Load", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Location {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Location", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MandCrossing_Plural {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MandCrossing_Plural", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MandCrossing_Singular {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MandCrossing_Singular", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MapExchange_Plural {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MapExchange_Plural", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MapExchange_Singular {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MapExchange_Singular", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MapExchangeAtControl {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MapExchangeAtControl", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MapFlipAtControl {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MapFlipAtControl", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MapIssue_Plural {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MapIssue_Plural", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_MapIssue_Singular {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_MapIssue_Singular", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_None {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_None", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Boundary {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Boundary", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_CourseName {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_CourseName", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Dangerous {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Dangerous", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Descriptions {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Descriptions", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_FirstAid {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_FirstAid", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Forbidden {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Forbidden", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Image {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Image", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Line {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Line", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_OOB {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_OOB", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_OptCrossing {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_OptCrossing", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Rectangle {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Rectangle", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_RegMark {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_RegMark", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Text {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Text", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_Water {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_Water", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_SpecialName_WhiteOut {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_SpecialName_WhiteOut", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Start_Plural {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Start_Plural", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_Start_Singular {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_Start_Singular", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TextDescription {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TextDescription", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TextLine {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TextLine", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TextLine_AboveAllCourses {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TextLine_AboveAllCourses", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TextLine_AboveThisCourse {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TextLine_AboveThisCourse", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TextLine_BelowAllCourses {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TextLine_BelowAllCourses", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TextLine_BelowThisCourse {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TextLine_BelowThisCourse", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TotalControls {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TotalControls", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_TotalScore {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_TotalScore", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_UsedIn {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_UsedIn", resourceCulture);
            }
        }

        public static string SelectionDescriptionText_UsedInCourses {
            get {
                return ResourceManager.GetString("SelectionDescriptionText_UsedInCourses", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_buttonBack_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_buttonBack_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_buttonCancel_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_buttonCancel_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_buttonConfirm_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_buttonConfirm_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelArrowConfirmLocations_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelArrowConfirmLocations_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelArrowFirstControl_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelArrowFirstControl_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelArrowFirstNewLocation_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelArrowFirstNewLocation_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelArrowSecondControl_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelArrowSecondControl_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelArrowSecondNewLocation_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelArrowSecondNewLocation_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelConfirmLocations_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelConfirmLocations_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelFirstControl_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelFirstControl_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelFirstNewLocation_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelFirstNewLocation_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelRotation_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelRotation_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelScale_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelScale_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelSecondControl_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelSecondControl_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelSecondNewLocation_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelSecondNewLocation_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelXOffset_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelXOffset_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_labelYOffset_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_labelYOffset_Text", resourceCulture);
            }
        }

        public static string SelectLocationsForMove_Text {
            get {
                return ResourceManager.GetString("SelectLocationsForMove_Text", resourceCulture);
            }
        }

        public static string SelectVariations_checkBoxSelectIndividualVariations_Text {
            get {
                return ResourceManager.GetString("SelectVariations_checkBoxSelectIndividualVariations_Text", resourceCulture);
            }
        }

        public static string SelectVariations_comboBoxVariations_Items {
            get {
                return ResourceManager.GetString("SelectVariations_comboBoxVariations_Items", resourceCulture);
            }
        }

        public static string SelectVariations_comboBoxVariations_Items1 {
            get {
                return ResourceManager.GetString("SelectVariations_comboBoxVariations_Items1", resourceCulture);
            }
        }

        public static string SelectVariations_comboBoxVariations_Items2 {
            get {
                return ResourceManager.GetString("SelectVariations_comboBoxVariations_Items2", resourceCulture);
            }
        }

        public static string SelectVariations_label1_Text {
            get {
                return ResourceManager.GetString("SelectVariations_label1_Text", resourceCulture);
            }
        }

        public static string SelectVariations_label2_Text {
            get {
                return ResourceManager.GetString("SelectVariations_label2_Text", resourceCulture);
            }
        }

        public static string SelectVariations_label3_Text {
            get {
                return ResourceManager.GetString("SelectVariations_label3_Text", resourceCulture);
            }
        }

        public static string SelectVariations_labelAllVariations_Text {
            get {
                return ResourceManager.GetString("SelectVariations_labelAllVariations_Text", resourceCulture);
            }
        }

        public static string SelectVariations_labelByLeg_Text {
            get {
                return ResourceManager.GetString("SelectVariations_labelByLeg_Text", resourceCulture);
            }
        }

        public static string SelectVariations_labelByLegNotAvailable_Text {
            get {
                return ResourceManager.GetString("SelectVariations_labelByLegNotAvailable_Text", resourceCulture);
            }
        }

        public static string SelectVariations_labelNumberOfTeams_Text {
            get {
                return ResourceManager.GetString("SelectVariations_labelNumberOfTeams_Text", resourceCulture);
            }
        }

        public static string SelectVariations_labelSeparateVariations_Text {
            get {
                return ResourceManager.GetString("SelectVariations_labelSeparateVariations_Text", resourceCulture);
            }
        }

        public static string SelectVariations_Text {
            get {
                return ResourceManager.GetString("SelectVariations_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_cancelButton_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_cancelButton_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_checkBoxAutomatic_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_checkBoxAutomatic_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_checkBoxFixSizeToPaper_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_checkBoxFixSizeToPaper_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_groupBoxPaperSize_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_groupBoxPaperSize_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_okButton_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_okButton_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_setPrintAreaLabel_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_setPrintAreaLabel_Text", resourceCulture);
            }
        }

        public static string SetPrintAreaDialog_Text {
            get {
                return ResourceManager.GetString("SetPrintAreaDialog_Text", resourceCulture);
            }
        }

        public static string SetUILanguage_introLabel_Text {
            get {
                return ResourceManager.GetString("SetUILanguage_introLabel_Text", resourceCulture);
            }
        }

        public static string SetUILanguage_Text {
            get {
                return ResourceManager.GetString("SetUILanguage_Text", resourceCulture);
            }
        }

        public static string StatusBarText_AddingBend {
            get {
                return ResourceManager.GetString("StatusBarText_AddingBend", resourceCulture);
            }
        }

        public static string StatusBarText_AddingControl {
            get {
                return ResourceManager.GetString("StatusBarText_AddingControl", resourceCulture);
            }
        }

        public static string StatusBarText_AddingControlGap {
            get {
                return ResourceManager.GetString("StatusBarText_AddingControlGap", resourceCulture);
            }
        }

        public static string StatusBarText_AddingCorner {
            get {
                return ResourceManager.GetString("StatusBarText_AddingCorner", resourceCulture);
            }
        }

        public static string StatusBarText_AddingCrossingPoint {
            get {
                return ResourceManager.GetString("StatusBarText_AddingCrossingPoint", resourceCulture);
            }
        }

        public static string StatusBarText_AddingDescription {
            get {
                return ResourceManager.GetString("StatusBarText_AddingDescription", resourceCulture);
            }
        }

        public static string StatusBarText_AddingExistingControl {
            get {
                return ResourceManager.GetString("StatusBarText_AddingExistingControl", resourceCulture);
            }
        }

        public static string StatusBarText_AddingExistingCrossingPoint {
            get {
                return ResourceManager.GetString("StatusBarText_AddingExistingCrossingPoint", resourceCulture);
            }
        }

        public static string StatusBarText_AddingExistingFinish {
            get {
                return ResourceManager.GetString("StatusBarText_AddingExistingFinish", resourceCulture);
            }
        }

        public static string StatusBarText_AddingExistingMapExchange {
            get {
                return ResourceManager.GetString("StatusBarText_AddingExistingMapExchange", resourceCulture);
            }
        }

        public static string StatusBarText_AddingExistingMapIssue {
            get {
                return ResourceManager.GetString("StatusBarText_AddingExistingMapIssue", resourceCulture);
            }
        }

        public static string StatusBarText_AddingExistingStart {
            get {
                return ResourceManager.GetString("StatusBarText_AddingExistingStart", resourceCulture);
            }
        }

        public static string StatusBarText_AddingFinish {
            get {
                return ResourceManager.GetString("StatusBarText_AddingFinish", resourceCulture);
            }
        }

        public static string StatusBarText_AddingLegGap {
            get {
                return ResourceManager.GetString("StatusBarText_AddingLegGap", resourceCulture);
            }
        }

        public static string StatusBarText_AddingLineArea {
            get {
                return ResourceManager.GetString("StatusBarText_AddingLineArea", resourceCulture);
            }
        }

        public static string StatusBarText_AddingMapExchange {
            get {
                return ResourceManager.GetString("StatusBarText_AddingMapExchange", resourceCulture);
            }
        }

        public static string StatusBarText_AddingMapExchangeToControl {
            get {
                return ResourceManager.GetString("StatusBarText_AddingMapExchangeToControl", resourceCulture);
            }
        }

        public static string StatusBarText_AddingMapIssue {
            get {
                return ResourceManager.GetString("StatusBarText_AddingMapIssue", resourceCulture);
            }
        }

        public static string StatusBarText_AddingObject {
            get {
                return ResourceManager.GetString("StatusBarText_AddingObject", resourceCulture);
            }
        }

        public static string StatusBarText_AddingRectangle {
            get {
                return ResourceManager.GetString("StatusBarText_AddingRectangle", resourceCulture);
            }
        }

        public static string StatusBarText_AddingStart {
            get {
                return ResourceManager.GetString("StatusBarText_AddingStart", resourceCulture);
            }
        }

        public static string StatusBarText_AddingText {
            get {
                return ResourceManager.GetString("StatusBarText_AddingText", resourceCulture);
            }
        }

        public static string StatusBarText_ControlForMoveAllControls {
            get {
                return ResourceManager.GetString("StatusBarText_ControlForMoveAllControls", resourceCulture);
            }
        }

        public static string StatusBarText_DefaultRectangle {
            get {
                return ResourceManager.GetString("StatusBarText_DefaultRectangle", resourceCulture);
            }
        }

        public static string StatusBarText_DefaultStatus {
            get {
                return ResourceManager.GetString("StatusBarText_DefaultStatus", resourceCulture);
            }
        }

        public static string StatusBarText_DeletingBend {
            get {
                return ResourceManager.GetString("StatusBarText_DeletingBend", resourceCulture);
            }
        }

        public static string StatusBarText_DeletingCorner {
            get {
                return ResourceManager.GetString("StatusBarText_DeletingCorner", resourceCulture);
            }
        }

        public static string StatusBarText_DragCorner {
            get {
                return ResourceManager.GetString("StatusBarText_DragCorner", resourceCulture);
            }
        }

        public static string StatusBarText_DraggingCorner {
            get {
                return ResourceManager.GetString("StatusBarText_DraggingCorner", resourceCulture);
            }
        }

        public static string StatusBarText_DraggingObject {
            get {
                return ResourceManager.GetString("StatusBarText_DraggingObject", resourceCulture);
            }
        }

        public static string StatusBarText_DraggingTopologyObject {
            get {
                return ResourceManager.GetString("StatusBarText_DraggingTopologyObject", resourceCulture);
            }
        }

        public static string StatusBarText_DragObject {
            get {
                return ResourceManager.GetString("StatusBarText_DragObject", resourceCulture);
            }
        }

        public static string StatusBarText_NewLocationForMoveAllControls {
            get {
                return ResourceManager.GetString("StatusBarText_NewLocationForMoveAllControls", resourceCulture);
            }
        }

        public static string StatusBarText_RemovingControlGap {
            get {
                return ResourceManager.GetString("StatusBarText_RemovingControlGap", resourceCulture);
            }
        }

        public static string StatusBarText_RemovingLegGap {
            get {
                return ResourceManager.GetString("StatusBarText_RemovingLegGap", resourceCulture);
            }
        }

        public static string StatusBarText_RotatingObject {
            get {
                return ResourceManager.GetString("StatusBarText_RotatingObject", resourceCulture);
            }
        }

        public static string StatusBarText_SizeRectangle {
            get {
                return ResourceManager.GetString("StatusBarText_SizeRectangle", resourceCulture);
            }
        }

        public static string StatusBarText_SizingRectangle {
            get {
                return ResourceManager.GetString("StatusBarText_SizingRectangle", resourceCulture);
            }
        }

        public static string StatusBarText_StretchingObject {
            get {
                return ResourceManager.GetString("StatusBarText_StretchingObject", resourceCulture);
            }
        }

        public static string SwitchLanguageButton {
            get {
                return ResourceManager.GetString("SwitchLanguageButton", resourceCulture);
            }
        }

        public static string SwitchLanguageDialog_Prompt {
            get {
                return ResourceManager.GetString("SwitchLanguageDialog_Prompt", resourceCulture);
            }
        }

        public static string SwitchLanguageDialog_Title {
            get {
                return ResourceManager.GetString("SwitchLanguageDialog_Title", resourceCulture);
            }
        }

        public static string TeamVariationsForm_buttonCalculate_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_buttonCalculate_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_buttonClose_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_buttonClose_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_buttonExport_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_buttonExport_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_buttonPrint_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_buttonPrint_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_buttonPrintPreview_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_buttonPrintPreview_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_checkBoxHideVariationsFromMap_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_checkBoxHideVariationsFromMap_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_fixedLegsLink_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_fixedLegsLink_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_label1_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_label1_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_label2_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_label2_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_label3_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_label3_Text", resourceCulture);
            }
        }

        public static string TeamVariationsForm_saveFileDialog_Filter {
            get {
                return ResourceManager.GetString("TeamVariationsForm_saveFileDialog_Filter", resourceCulture);
            }
        }

        public static string TeamVariationsForm_Text {
            get {
                return ResourceManager.GetString("TeamVariationsForm_Text", resourceCulture);
            }
        }

        public static string UnusedControls_okButton_Text {
            get {
                return ResourceManager.GetString("UnusedControls_okButton_Text", resourceCulture);
            }
        }

        public static string UnusedControls_Text {
            get {
                return ResourceManager.GetString("UnusedControls_Text", resourceCulture);
            }
        }

        public static string UnusedControls_unusedControlsLabel_Text {
            get {
                return ResourceManager.GetString("UnusedControls_unusedControlsLabel_Text", resourceCulture);
            }
        }

        public static string UpdateAvailable_downloadButton_Text {
            get {
                return ResourceManager.GetString("UpdateAvailable_downloadButton_Text", resourceCulture);
            }
        }

        public static string UpdateAvailable_downloadedManually_Text {
            get {
                return ResourceManager.GetString("UpdateAvailable_downloadedManually_Text", resourceCulture);
            }
        }

        public static string UpdateAvailable_downloadFailed_Text {
            get {
                return ResourceManager.GetString("UpdateAvailable_downloadFailed_Text", resourceCulture);
            }
        }

        public static string UpdateAvailable_newVersionAvailable_Text {
            get {
                return ResourceManager.GetString("UpdateAvailable_newVersionAvailable_Text", resourceCulture);
            }
        }

        public static string UpdateAvailable_remindLaterButton_Text {
            get {
                return ResourceManager.GetString("UpdateAvailable_remindLaterButton_Text", resourceCulture);
            }
        }

        public static string UpdateAvailable_Text {
            get {
                return ResourceManager.GetString("UpdateAvailable_Text", resourceCulture);
            }
        }

        public static string ViewAdditionalCourses_labelInstructions_Text {
            get {
                return ResourceManager.GetString("ViewAdditionalCourses_labelInstructions_Text", resourceCulture);
            }
        }

        public static string ViewAdditionalCourses_Text {
            get {
                return ResourceManager.GetString("ViewAdditionalCourses_Text", resourceCulture);
            }
        }

        public static string YesButton {
            get {
                return ResourceManager.GetString("YesButton", resourceCulture);
            }
        }
    }
}
