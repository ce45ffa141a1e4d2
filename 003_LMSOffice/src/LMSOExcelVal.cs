namespace LMSOffice
{
    /// <summary>
    /// Each code is stored as a 16-bit signed value, so every member must stay between -32768 and
    /// 32767. The numbers here run from 236 up to 2054. Codes are not listed in numeric order, and
    /// decimal and hexadecimal literals are mixed. A new code has to be checked against the whole
    /// enum, not just its neighbours, to avoid reusing a value.
    /// </summary>
    public enum LMSOExcelVal : short
    {
        /// <summary>
        /// 0xed is 237. The next member has no explicit value, so it takes 238. Inserting a member
        /// between these two would shift viewChanges to 239.
        /// </summary>
        UsingTheRibbon_NewBlankWorkbook = 0xed,
        UsingTheRibbon_viewChanges,
        UsingTheRibbon_viewNormal = 0xfb,
        /// <summary>
        /// 0xeb is 235, so InsertArrayFormula becomes 236 without an explicit value.
        /// </summary>
        WhatAreFunctions_InsertingFunctions = 0xeb,
        UsingArrayFormulas_InsertArrayFormula,
        UsingLookupFunctions_VLOOKUPFlagTrue = 0xf2,
        /// <summary>
        /// 0xef is 239, so LOOKUPVECTOR is 240 and LOOKUPARRAY is 241. The implicit run stops just
        /// before VLOOKUPFlagTrue at 0xf2, which is 242. Adding one more implicit member after
        /// LOOKUPARRAY would give it 242 as well, making two names for one code.
        /// </summary>
        UsingLookupFunctions_VLOOKUP = 0xef,
        UsingLookupFunctions_LOOKUPVECTOR,
        UsingArrayFormulas_LOOKUPARRAY,
        DateTimeFunctions_Working_DateTimeFunctions = 0xf4,
        /// <summary>
        /// 0xfc is 252, so the correct variant is 253.
        /// </summary>
        TransposeFunction_Wrong = 0xfc,
        TransposeFunction_Correct,
        /// <summary>
        /// 0x100 is 256, so Fields is 257. PivotTable_Filters is set explicitly to 0x102, which is
        /// 258, one past this run.
        /// </summary>
        PivotTable_Insert = 0x100,
        PivotTable_Fields,
        UsingtheRibbon_ChangePercentageZoom = 0xfe,
        UsingtheRibbon_UseKeyboardShortcuts = 0x105,
        /// <summary>
        /// 0x10a is 266, which makes InsertText 267 and UseAutoComplete 268.
        /// </summary>
        EnteringText_UseEnter = 0x10a,
        EnteringText_InsertText,
        EnteringText_UseAutoComplete,
        /// <summary>
        /// 0x118 is 280, so EnteringData is 281. PivotTable_FilterArea at 0x11a (282) sits directly
        /// after it.
        /// </summary>
        EnteringNumbers_numericData = 0x118,
        EnteringData,
        EnteringDates_dates = 0x11e,
        SavingWorkbooks = 0x121,
        /// <summary>
        /// 0x126 is 294, so Templates is 295 and TemplatesOnline is 296.
        /// </summary>
        CreatingWorkbooks_New = 0x126,
        CreatingWorkbooks_Templates,
        CreatingWorkbooks_TemplatesOnline,
        CreatingWorkbooks_switchWB = 0x133,
        /// <summary>
        /// 310 and the implicit 311 fall just after the pivot grouping codes 302 to 305 and
        /// switchWB at 307.
        /// </summary>
        ClosingWorkbook_NotDoSave = 310,
        ClosingWorkbook_close,
        /// <summary>
        /// 0x13c is 316, so Compatibility_Mode is 317.
        /// </summary>
        Compatibility_issues = 0x13c,
        Compatibility_Mode,
        SelectingCells_SelectRange = 330,
        SelectingCells_SelectRangeKeyboard,
        /// <summary>
        /// This code sits apart from DataInCell (350) and Dates (361). The two names are similar
        /// but are separate codes.
        /// </summary>
        SaveWorkbook = 355,
        DataInCell = 350,
        Dates = 361,
        CopyData = 366,
        PasteSpecial = 0x184,
        /// <summary>
        /// 0x193 is 403, so copyDraganddrop is 404.
        /// </summary>
        CopyingMoving_movethecontentsof = 0x193,
        CopyingMoving_copyDraganddrop,
        CopyingMoving_movethecontentsofRange = 0x19d,
        /// <summary>
        /// The explicit values here are not in member order. InsertRow is 419 and InsertColumn is
        /// 420. DeleteRows at 432 then gives DeleteColumn 433 and DeletecontentsCell 434.
        /// InsertRows at 431 sits just below that run, so it must not be moved after DeleteRows.
        /// </summary>
        DeletingRowsColumns_InsertRow = 0x1a3,
        DeletingRowsColumns_InsertRows = 431,
        DeletingRowsColumns_InsertColumn = 420,
        DeletingRowsColumns_DeleteRows = 432,
        DeletingRowsColumns_DeleteColumn,
        DeletingRowsColumns_DeletecontentsCell,
        /// <summary>
        /// 447 starts a run that gives Autofit 448 and MouseAdjustRows 449.
        /// </summary>
        AdjustingColumnsRows_ColumnWidth = 447,
        AdjustingColumnsRows_Autofit,
        AdjustingColumnsRows_MouseAdjustRows,
        /// <summary>
        /// 0x1c3 is 451, so the four hide/unhide codes take 451 to 454, in the order listed.
        /// </summary>
        HidingUnhidingRowsColumns_UnhideColumns = 0x1c3,
        HidingUnhidingRowsColumns_UnhideRows,
        HidingUnhidingRowsColumns_hideRows,
        HidingUnhidingRowsColumns_hideColumns,
        /// <summary>
        /// 0x1c8 is 456, so AutoFill_Range is 457.
        /// </summary>
        AutoFill_Cell = 0x1c8,
        AutoFill_Range,
        /// <summary>
        /// 0x1cc is 460, so NameSheetMouse is 461.
        /// </summary>
        RenamingWorksheets_NameSheet = 0x1cc,
        RenamingWorksheets_NameSheetMouse,
        /// <summary>
        /// 0x1cf is 463, so this run ends with MoveSheet at 467.
        /// </summary>
        InsertingDeletingWorksheets_NewSheet = 0x1cf,
        InsertingDeletingWorksheets_InsertSheet,
        InsertingDeletingWorksheets_DeleteSheet,
        InsertingDeletingWorksheets_CreateCopy,
        InsertingDeletingWorksheets_MoveSheet,
        /// <summary>
        /// 0x1de is 478, so the run covers 478 to 481. The error-checking codes at 474 to 476 lie
        /// just below it.
        /// </summary>
        HidingUnhidingWorksheets_HideSheet = 0x1de,
        HidingUnhidingWorksheets_HideSheetRightClick,
        HidingUnhidingWorksheets_UnhideWorkSheet,
        HidingUnhidingWorksheets_UnhideWorkSheetRightClick,
        AddingColorWorksheetTabs_ColorWorksheetTabs = 0x1e3,
        MathematicalOperators_Formulas = 0x1e9,
        MathematicalOperators_CopyDataSheet = 495,
        ReferencingOtherWorksheets_FormulasOtherSheet = 0x1f9,
        UsingFunctions_CommonFunctions = 0x1fd,
        UsingFunctions_CommonFunctionsCtrl = 0x203,
        ConditionalFunctions_FunctionIF = 0x209,
        AbsoluteRelativeCellReferences_absoluteReferences = 0x227,
        /// <summary>
        /// 0x228 is 552, so NotDisplayformulas is 553, right before DataValidation at 554.
        /// </summary>
        DisplayingPrintingFormulas_Displayformulas = 0x228,
        DisplayingPrintingFormulas_NotDisplayformulas,
        DataValidation_DataTypesValidationChecks = 0x22a,
        FormattingNumbersDecimalDigits_TypeFormats = 0x231,
        /// <summary>
        /// 0x234 is 564, so Decimal is 565 and FormatLengData is 566. IsWorkbookShared (562) and
        /// ResolvingSharedWorkbookConflicts (567) sit on either side of this run.
        /// </summary>
        FormattingNumbersDecimalDigits_CommaSeparator = 0x234,
        FormattingNumbersDecimalDigits_Decimal,
        FormattingNumbersDecimalDigits_FormatLengData,
        FormattingNumbersDecimalDigits_FormatSpecialNumberPhone = 0x239,
        /// <summary>
        /// 0x23b is 571, so Aling is 572 and Alingctrl is 573.
        /// </summary>
        ChangingCellAlignment_MargeCenter = 0x23b,
        ChangingCellAlignment_Aling,
        ChangingCellAlignment_Alingctrl,
        ChangingFontsSizes_FontSize = 0x247,
        /// <summary>
        /// Bold is 0x24a (586) and BoldCtrl follows at 587. Font is set lower, at 0x249 (585).
        /// Listing order here does not match numeric order.
        /// </summary>
        ChangingFontsSizes_Bold = 0x24a,
        ChangingFontsSizes_BoldCtrl,
        ChangingFontsSizes_Font = 0x249,
        ApplyingCellBorders_Borders = 0x256,
        /// <summary>
        /// 0x25c is 604, so ColorBorders is 605. The comment codes at 600 to 603 end just before
        /// this.
        /// </summary>
        ApplyingCellBorders_BordersAllOutsideBorders = 0x25c,
        ApplyingCellBorders_ColorBorders,
        UsingColorsPatterns_FillColor = 0x269,
        UsingColorsPatterns_PatternStyle = 0x26e,
        UsingFormatPainter_FormatPainter = 0x273,
        UsingFormatPainter_FormatPainter2 = 675,
        ClearingContentsformatting_CommandClear = 687,
        Themes_UsingThemes = 693,
        /// <summary>
        /// Theme codes are assigned out of listed order: SaveTheme is 699, DeleteTheme is 698 and
        /// DeleteColor is 700.
        /// </summary>
        Themes_CustomizeColors = 697,
        Themes_SaveTheme = 699,
        Themes_DeleteTheme = 698,
        Themes_DeleteColor = 700,
        UsingCellStyles_APllyStyle = 0x2bd,
        /// <summary>
        /// 0x2c2 is 706, so ModifyStyle is 707.
        /// </summary>
        UsingCellStyles_CreateStyle = 0x2c2,
        UsingCellStyles_ModifyStyle,
        ConditionalFormatting_condicionalF = 710,
        ConditionalFormatting_condicionalGreater = 0x2d9,
        /// <summary>
        /// 0x2dd is 733, so EditRule is 734 and AddRule is 735.
        /// </summary>
        UsingRulesManager_OpenRulesManager = 0x2dd,
        UsingRulesManager_EditRule,
        UsingRulesManager_AddRule,
        CreatingArrangingWorksheetWindows_OpenNewWindow = 0x336,
        CreatingArrangingWorksheetWindows_ViewDifferentAreasWorksheet = 0x338,
        SplittingPanes_AddSplitBar = 0x33c,
        FreezingPanes_FreezethePanes = 0x33d,
        ChangingZoom_ZoomIntoBlock = 0x342,
        ChangingWorkbookViews_WorkPrintPreviemode = 0x348,
        UsingGoalSeekTool_WorkingwithGoalSeekTool = 890,
        DataInCell_undo = 893,
        WorkingWithScenarios_AddNewScenario = 0x381,
        WorkingWithScenarios_DefineCellName = 0x382,
        WorkingWithScenarios_DisplayScenarioSummary = 0x383,
        UsingCellWatch_AddWatch = 0x388,
        UsingCellWatch_UseWatchWindow = 0x389,
        UsingCellWatch_DeleteWatch = 0x38a,
        FillSeries_UseSerieOptions = 0x38c,
        PasteSpecial_CellReference = 0x38f,
        WorkbookViews_AutohideRibbon = 0x3a1,
        WorkbookViews_ShowTabsCommands = 930,
        UsingCellStyles_APllyStyle_modif = 0x3af,
        SettingPageBreaks_InsertManualPageBreak = 0x3bd,
        SettingPageBreaks_PanePrint = 0x3c3,
        SettingPageBreaks_RemovePageBreak = 0x3c4,
        SettingPageBreaks_PageBreakBetweenColumns = 0x3c9,
        SettingPageBreaks_PageBreakRows = 970,
        SettingPageBreaks_RemoveManualPageBreak = 0x3cb,
        SettingPageBreaks_RemoveAllPageBreaks = 0x3cd,
        SettingPageBreaks_PanePrintPageBrak = 0x3d0,
        SettingPageBreaks_RemoveAllPageBreaksNormal = 0x3d2,
        PageFormatting_orientationPAge = 0x3db,
        PageFormatting_ScaleWidth = 0x3df,
        PageFormatting_ModifyOptionsPrint = 0x3e6,
        PageFormatting_ShowMargins = 0x3ea,
        PageFormatting_PageSizePrint = 0x3ef,
        PageFormatting_PrintHeading = 0x3f1,
        PageFormatting_PrintOnePage = 0x3f3,
        PageFormatting_InsertHeader = 0x3fa,
        PageFormatting_MovetoFooter = 0x3fc,
        PageFormatting_InImageHeader = 0x402,
        PageFormatting_ResizeImage = 0x404,
        PrintingTitlesRangeCells_PageSetupdialogbox = 0x408,
        PrintingTitlesRangeCells_SpecifyRows = 0x409,
        PrintingTitlesRangeCells_SpecifyColumns = 0x40a,
        PrintingTitlesRangeCells_PrintArea = 0x40b,
        PrintingTitlesRangeCells_PrintPaneIgnorePrintArea = 0x40d,
        PrintingTitlesRangeCells_RemovePrintArea = 0x412,
        PrintingSelectedWorksheets_SheetsPrint = 0x41a,
        ReferenceCell_ContainsCellForm = 0x42b,
        CreatingBasicChart_InsertChart = 0x42f,
        CreatingBasicChart_SwitchRowsColumns = 0x432,
        MovingResizingCharts_RepositionChart = 0x437,
        MovingResizingCharts_ResizeChart = 1086,
        MovingResizingCharts_MoveCharrElement = 1088,
        ChangingChartTypes_UseWindowsCCT = 1100,
        WorkingPieCharts_Pie2D = 1103,
        WorkingPieCharts_SelectBlocks = 1107,
        ModifyingChartDesigLocation_Removechartlegend = 1111,
        ModifyingChartDesigLocation_AddChartLegend = 1113,
        ModifyingChartDesigLocation_Repositionpiechart = 1114,
        AddingNewData_Addnewdatachart = 1115,
        UsingSparklines_AddSparklineChart = 1116,
        UsingSparklines_Displaylowestpoints = 1117,
        UsingSparklines_ClearSparkline = 1118,
        UsingSparklines_Orientation = 1119,
        UsingSparklines_PreviewOnlyPieChart = 1120,
        UsingSparklines_PrintChartsheet = 1121,
        UsingQuickAnalysisTool_Conditionalformatting = 1126,
        UsingQuickAnalysisTool_RemoveConditionalFormatting = 1127,
        DrawingShapes_AddOval = 1131,
        DrawingShapes_OvalTransparent = 1156,
        DrawingShapes_MoveOval = 1158,
        DrawingShapes_ResizeOval = 1160,
        DrawingShapes_AddArrowConnection = 1162,
        DrawingShapes_FormatArrow = 1163,
        DrawingShapes_MoveShapeConnect = 1164,
        DrawingShapes_AddColorAroundTextBox = 1165,
        UsingWordArt_AddWordArtObject = 1173,
        UsingWordArt_MoveWordArt = 1185,
        UsingWordArt_ApplyEffect = 1188,
        InsertingPictures_AddPicture = 1190,
        InsertingPictures_ResizePicture = 1194,
        InsertingPictures_InsertClipArtImage = 1196,
        InsertingPictures_RepositionClipArt = 1201,
        UsingImageEditor_PreviewCorrectionsImage = 1210,
        UsingImageEditor_borderAroundPicture = 1214,
        UsingImageEditor_RemovePictureBackground = 1215,
        ModifyingGraphicsObjects_DrawshapeCube = 1223,
        ModifyingGraphicsObjects_ChangeWidthCube = 1226,
        ModifyingGraphicsObjects_ChangeHeighCube = 1227,
        ModifyingGraphicsObjects_LockAspectRatio = 1228,
        ModifyingGraphicsObjects_LockCenterPositionCube = 1229,
        ModifyingGraphicsObjects_RotateObject = 1230,
        ModifyingGraphicsObjects_UseFormatShapePane = 1232,
        InsertingWatermarkBackground_DeleteImage = 1236,
        InsertingWatermarkBackground_imageheaderCenter = 1241,
        UsingSmartArtGraphics_InsertSmartArtBasicBlockList = 1250,
        UsingSmartArtGraphics_EnterSmartArtText = 1252,
        UsingSmartArtGraphics_DemoteSmartArt = 1254,
        UsingSmartArtGraphics_PromoteLine = 1256,
        UsingSmartArtGraphics_TextPane = 1260,
        UsingSmartArtGraphics_ChangeLayout = 1271,
        CustomizingQuickAccessToolbar_AddbuttonsQuickAccessToolbar = 1293,
        CustomizingQuickAccessToolbar_RemovebuttonsQuickAccessToolbar = 1301,
        CustomizingQuickAccessToolbar_RepositionGroupRibbon = 1305,
        CustomizingQuickAccessToolbar_ReturnGroupOriginal = 1309,
        CustomizingQuickAccessToolbar_AddNewGrouHomeTab = 1310,
        CustomizingQuickAccessToolbar_FindhiddencommandsRibbon = 1312,
        UsingHyperlinks_InserthyperlinkURL = 1313,
        FindingReplacingData_LookforWord = 1315,
        FindingReplacingData_TestHyperlink = 1323,
        FindingReplacingData_EditHyperlink = 1326,
        FindingReplacingData_CreateScreenTipHyperlink = 1330,
        FindingReplacingData_DeleteHyperlink = 1335,
        UsingComments_Movecomments = 1339,
        ImportingDataFiles_WindImportFile = 1344,
        ImportingDataFiles_SpecifyFixedDelimited = 1346,
        ImportingDataFiles_IncludesHeadersWinImportFIle = 1349,
        ImportingDataFiles_DelimiterCharacter = 1353,
        ImportingDataFiles_DataTypes = 1354,
        ImportingDataFiles_WindImportData = 1355,
        OpenNonNativeFilesExcel_OpenFileCSV = 1360,
        ChangingWorkbookProperties_DocumentProperties = 1370,
        SavetoRemoteLocations_Sign = 1372,
        SavetoRemoteLocations_SaveOneDrive = 1376,
        SavetoRemoteLocations_OpenfilefromOneDrive = 1378,
        Macros_WindRecordMacro = 1382,
        Macros_NameMacro = 1383,
        Macros_BoldCentreCel = 1384,
        Macros_ClearFormatting = 1386,
        Macros_Deletemacro = 1391,
        Macros_Recreatemacro = 1392,
        Macros_OptionsMacro = 1393,
        Macros_UseCommaSeparatorMacro = 1394,
        Macros_testMacroKeys = 1395,
        Macros_SaveWorkbookWithWacro = 1396,
        Macros_OpenMacroWorkbook = 1399,
        Macros_TrustCentersettings = 1400,
        Macros_SecurityWarninglongerdisplayed = 1401,
        AddingMacrosQuickAccessToolbar_TestMacroButton = 1406,
        AddingMacrosQuickAccessToolbar_RemoveMacroButton = 1407,
        SkyDrive_OpenRemoteFile = 1408,
        FormatingConditional_ApplyConditionalFormating = 1426,
        PageSetupPrint_PrintCenterHorizontally = 1431,
        Worksheet_sheetActive = 1433,
        Chart_ChangeChartStyle = 1442,
        Chart_ChangeLabes = 1443,
        ImageEdit_alternativetextimage = 1444,
        ImageEdit_CropPictureShape = 1445,
        ImageEdit_Recolorpicture = 1446,
        ImageEdit_Efectpicture = 1447,
        Workbook_accessibility = 1448,
        Worksheet_ColorTheme = 1454,
        /// <summary>
        /// This value and the ones around it are far from sorted, so a code's position in the list
        /// says nothing about its number.
        /// </summary>
        V_closeworkbookopenagain = 1705,
        Excel_UseFormatPainter = 1719,
        Worksheet_twoMoreWorksheets = 1490,
        ColumnsNoEmpty = 1501,
        Worksheet_ExistNameRangeCell = 1503,
        Worksheet_conditionalFormatting = 1504,
        Worksheet_ExistPrintingAreas = 1505,
        Worksheet_LinesPrintedWorksheet = 1506,
        Worksheet_hiderows = 1507,
        Worksheet_ExistsPicture = 1509,
        Worksheet_AbsoluteReferences = 1511,
        Worksheet_functionsMaxMin = 1512,
        Worksheet_functionCountIF = 1513,
        Worksheet_functionaverage = 1514,
        Worksheet_functionaverageIf = 1515,
        Worksheet_functionconcatenate = 1516,
        Worksheet_ApplyTableFormat = 1517,
        Worksheet_ActivateStyleOptions = 1518,
        Worksheet_OrderDataTable = 1519,
        Worksheet_ApplyFilterData = 1520,
        Worksheet_insertWorksheetChart = 1521,
        Worksheet_NameDiferentSheet = 1522,
        UsingHyperlinks_Existhyperlin = 1577,
        ModifyWorkbookDocumentProperties = 1578,
        Worksheet_EnterTextOne = 1527,
        Worksheet_Sort = 1531,
        Worksheet_ConditionalFormatingDataBars = 1534,
        Worksheet_ClearConditionalFormating = 1541,
        Worksheet_ActiveSheet = 1548,
        AdjustingColumnsRows_ColumnWidths = 1558,
        AdjustingColumnsRows_RepositionImage = 1559,
        AdjustingColumnsRows_AddDataSeries = 1566,
        InsertRowsValidate = 1579,
        /// <summary>
        /// From here on, the codes prefixed Off16 mostly use values from 1726 upward.
        /// </summary>
        Office2016_ClosingWorkbook_CloseWorkbook = 1726,
        Off16_UseFlashFill_InsertData = 1730,
        Off16_UseFlashFill_DeleteRange = 1731,
        Off16_ModifyingTableData_DeleteRowFromTable = 1742,
        Off16_FormattingTableData_TryOutBandedRowOption = 1743,
        Off16_FormattingTableData_ManageAutoFilterIcon = 1744,
        ManageConditionalFormattingRules_Precedents = 1677,
        Off16_ConditionalFormatingDataBar = 1763,
        Off16_ChangingColumnWidths = 1764,
        Off16_CheckOutline = 1774,
        Off16_InsertFooter = 1777,
        Off16_UseFlashFill_ChangePrintSettingOptions = 1785,
        Off16_InsertingPicture_Insert = 1787,
        Off16_InsertingPicture_ResizePicture = 1788,
        Off16_InsertingPicture_RepositionImage = 1789,
        Off16_InsertingPicture_ResizeImageInHeader = 1790,
        Off16_InsertHeader_Add = 1792,
        Off16_DateValues = 1794,
        Off16_CheckCSVFile = 1795,
        Off16_ApplyWorkbookTheme = 1799,
        Off16_SetAutoFitColumn = 1800,
        Off16_CustomizeColorSchemeChangingAColor = 1813,
        Off16_CustomColorSetForTheme = 1814,
        Off16_CustomFontSetForTheme = 1815,
        Off16_InsertTimeLineSlicer = 1816,
        Off16_ChangeTimePeriodTimeline = 1817,
        Off16_DeleteTimeLineSlicer = 1818,
        Off16_AddStandAlonePivotChart = 1819,
        Off16_AddStandAlonePivotChartDataFields = 1820,
        Off16_AddStandAlonePivotChartSlicers = 1821,
        Off16_AddStandAlonePivotChartLegend = 1822,
        Off16_ShowPivotFieldDetails = 1823,
        Off16_DeleteSheet = 1824,
        Off16_ApplyPivotChartStyle = 1825,
        Off16_PowerPivotGetExternalData = 1826,
        Off16_PowerPivotTestConnection = 1827,
        Off16_PowerPivotImportData = 1828,
        Off16_PowerPivotAddDatatodataModel = 1829,
        Off16_PowerPivotHideFields = 1830,
        Off16_PowerPivotAddCalculatedFields = 1831,
        Off16_PowerPivotManageRelationShips = 1832,
        Off16_PowerPivotTableAdd = 1833,
        Off16_PowerPivotTableConvertoToFormulas = 1834,
        Off16_PowerPivotDeconstructCUBEMEMBER = 1835,
        Off16_OpenMultipleWorkbooks = 1836,
        Off16_UseAutoFilter = 1839,
        Off16_ShowComment = 1842,
        Off16_HideComment = 1843,
        Off16_ShowAllComments = 1844,
        Off16_HideAllComments = 1845,
        /// <summary>
        /// 1841 sits between codes already listed at 1839 and 1842, out of listing order.
        /// </summary>
        Off16_ManageChartTemplates = 1841,
        Off16_OpenTemplateForChanges = 1846,
        Off16_ModifyATemplate = 1847,
        Off16_CustomizeRibbon = 1848,
        Off16_CheckFormula = 1850,
        Off16_AddFormControl = 1851,
        Off16_SetFormControlProperty1 = 1852,
        Off16_SetFormControlProperty2 = 1853,
        Off16_SetFormControlProperty3 = 1854,
        Off16_AddActiveXTextBox = 1855,
        Off16_SetActiveXTextBoxProperty = 1856,
        Off16_ChangeActiveXTextBoxSize = 1857,
        Off16_LockControls = 1858,
        Off16_TestMacroWithShortcut = 1861,
        Off16_CheckShortCut = 1867,
        Off16_GroupingDataByRow = 1869,
        Off16_AddPivotChartInSheet = 1870,
        Off16_SaveChartAsTemplate = 1871,
        Off16_ShowDrillDownForColumn = 1872,
        Off16_ApplyPivotChartStyleInWorksheet = 1873,
        Off16_CheckChartPlot = 1897,
        Off16_CreRunMacro = 1900,
        Off16_CreManageConditionalRulesOrder = 1902,
        Off16_CreCreateMacro = 1903,
        Off16_CreCheckFormula = 1904,
        Off16_CreChangeFunctionPivotField = 1905,
        Off16_CrePivotTableCalculatedField = 1906,
        Off16_CreChangeTableName = 1907,
        Off16_CheckIfWatchWindowExist = 1908,
        Off16_CreCheckSlicer = 1909,
        Off16_CreCheckChartStyle = 1910,
        Off16_CreCheckDrillDown = 1911,
        Off16_CreCheckDataValidation = 1912,
        Off16_CreCheckFormControl = 1913,
        Off16_CreCheckRangeName = 1914,
        Off16_CreCheckFontSchema = 1915,
        Off16_CreCheckStyle = 1916,
        Off16_CreCheckWorkbookStrutureProtect = 1917,
        Off16_CreCheckProtectSheet = 1918,
        Off16_CreCheckPasswordProtectFile = 1919,
        Off16_CreCheckCellValue = 1920,
        Off16_CrePivotChart = 1921,
        Off16_CreChartTrendLine = 1922,
        Off16_CheckChartThemeStyle = 1924,
        Off16_CreateNewCellStyle = 1926,
        Off16_ValidateDropDownProperties = 1928,
        Off16_ChangingChartOptions = 1929,

        /// <summary>
        /// Every member from here to the end has an explicit value, so nothing in this part depends
        /// on the order of its lines. The values still share one space with the codes above and
        /// must not repeat them.
        /// </summary>
        PivotTable_ColumnFields = 0x111,
        PivotTable_Filters = 0x102,
        PivotTable_FormatPivotTableData = 0x116,
        PivotTable_FilterArea = 0x11a,
        PivotTable_FilterCustomize = 0x11b,
        PivotTable_ChangeFunctionPivotField = 0x11c,
        UsingDataSlicerPivotTable_InsertSlicer = 290,
        UsingDataSlicerPivotTable_DeleteSlicer = 0x123,
        /// <summary>
        /// 0x12e to 0x131 is 302 to 305. This fits between ClosingWorkbook_close (311) and the
        /// earlier CreatingWorkbooks run ending at 296.
        /// </summary>
        GroupPivotTableData_GroupingData = 0x12e,
        GroupPivotTableData_UngrupingData = 0x12f,
        GroupPivotTableData_SettingField = 0x130,
        GroupPivotTableData_ChangeHeaderGroupField = 0x131,
        GroupPivotTableData_CalculatedFields = 0x144,
        GroupPivotTableData_CalculatedItems = 0x145,
        /// <summary>
        /// PowerPivot_Activating at 342 and 0x157 (343) sit just below DataInCell (350).
        /// </summary>
        PowerPivot_Activating = 342,
        PowerPivot_Connecting = 0x157,
        PowerPivotCalculatedFields_CubeFields = 0x15f,
        PowerPivotCalculatedFields_ChangeFieldFunction = 0x160,
        PowerPivotCalculatedFields_CalculatedCubeFields = 0x161,
        PowerPivotCalculatedFields_CalculatedCubeColumns = 0x162,
        ManageTableRelationships = 367,
        FormattingASimpleChart_CreateAChart = 380,
        FormattingASimpleChart_SwitchRowColumn = 0x17d,
        FormattingASimpleChart_ChangeCharTitle = 0x17e,
        FormattingASimpleChart_RemoveSeries = 0x17f,
        AddSecondaryVerticalAxis_AddData = 390,
        AddSecondaryVerticalAxis_AddSecondaryAxis = 0x187,
        /// <summary>
        /// 0x18f is 399, followed by 400 and 0x191 (401). This sits directly below
        /// CopyingMoving_movethecontentsof at 403.
        /// </summary>
        DynamicCharts_InsertTable = 0x18f,
        DynamicCharts_AddingColumns = 400,
        DynamicCharts_WorkingWithAutofilter = 0x191,
        CustomChartTemplates_CustomizingChart = 0x197,
        CustomChartTemplates_SaveChartAsTemplate = 0x198,
        CustomChartTemplates_OpenAndSaveWorkbook = 0x199,
        CustomChartTemplates_CreateChartFromTemplate = 410,
        CustomChartTemplates_MoveChartSheet = 0x19b,
        ChartTrendline_InsertATrendlines = 429,
        ChartTrendline_FormatTrendlines = 430,
        BasicConditionalFormatting_SetFormatCondition = 0x1b5,
        BasicConditionalFormatting_ClearRules = 0x1b6,
        /// <summary>
        /// 440 lies between the AdjustingColumnsRows run (447 to 449) and the DeleteRows run (432
        /// to 434).
        /// </summary>
        ManageConditionalFormattingRules = 440,
        UsingErrorCheckingTool_EnableBackgroundErrorChecking = 0x1da,
        UsingErrorCheckingTool_ValidateErrorCorrection = 0x1db,
        UsingErrorCheckingTool_CorrectWithErrorCheckingWizard = 0x1dc,
        TracingFormulaErrors_WorkingPrecedentsDependents = 500,
        EvaluateFormulas = 0x1f8,
        ManualChecking = 0x207,
        DisplayingFormulas = 520,
        UsingAdvancedFilters_Simple = 0x20b,
        UsingAdvancedFilter_Copy = 0x20d,
        /// <summary>
        /// 0x232 is 562, just below the FormattingNumbersDecimalDigits run that starts at 564.
        /// </summary>
        IsWorkbookShared = 0x232,
        ResolvingSharedWorkbookConflicts = 0x237,
        TrackingChanges_HighlightOptions = 0x240,
        TrackingChanges_ChangeIndividualData = 0x241,
        ShowingHistoryChanges_Showing = 0x245,
        ShowingHistoryChanges_HideHistory = 0x246,
        MergingWorkbooks_AddCommandQAT = 0x24d,
        MergingWorkbooks_MergeWorkbooks = 590,
        MergingWorkbooks_DropCommandQAT = 0x251,
        RemovingSharedUseWorkbooks = 0x254,
        MarkAsFinal = 0x255,
        UsingComments_AddComment = 600,
        UsingComments_ShowHideComment = 0x259,
        UsingComments_ShowAllComments = 0x25a,
        UsingComments_DeleteComment = 0x25b,
        WorkingWithCurrencyAndNumberFormats = 0x266,
        ChangeRegionalConfiguration = 0x267,
        UsingInternationalCurrencyNumberFormats_ChangeNumberFormat = 0x272,
        UsingInternationalCurrencySymbols_InsertCurrencySymbol = 630,
        UsingAccessibilityChecker_SetTitleImage = 0x27d,
        UsingAccessibilityChecker_MergeUnmargeRange = 0x27e,
        UsingAccessibilityChecker_ChangeSheetName = 0x27f,
        UsingAccessibilityChecker_CheckAccessibility = 0x280,
        UsingAccessibilityChecker_OpenCloseCommandBar = 0x281,
        BodyAndHeadingFonts_TypeText = 0x2aa,
        BodyAndHeadingFonts_InsertTextBox = 0x2ab,
        BodyAndHeadingFonts_ChangeCellFont = 0x2ac,
        BodyAndHeadingFonts_ChangeTextBoxFont = 0x2ad,
        ModifyTabOrder_NavigateWithTabKey = 0x2b0,
        ModifyTabOrder_EditCells = 0x2b1,
        ModifyTabOrder_OpenViewCode = 0x2b3,
        WorkingWithDecimalPointAndThousandsSeparate = 0x333,
        UsingCustomNumberFormats_DeleteCustomFormat = 820,
        CreatingModifyingCellStyles_ApplyCellStyles = 0x344,
        CreatingModifyingCellStyles_ModifyCellStyle = 0x345,
        CreatingModifyingCellStyles_CreateNewCellStyle = 0x346,
        CustomColorFormats = 819,
        WhatIfAnalysis_UsingManualWhatIfAnalysis = 0x355,
        PivotCharts_AddPivotChart = 0x40e,
        PivotCharts_AddPivotChartDataFields = 0x40f,
        PivotCharts_AddPivotChartLegend = 0x410,
        PivotCharts_PivotChartFilter = 0x411,
        ChangingPivotChartOptions = 0x41f,
        PivotChartStyles_ApplyPivotChartStyle = 0x423,
        FinancialFunctions_UsingPMTFunction = 0x428,
        GeneralValidation_CheckFunction = 0x431,
        OpeningWorkspace_Open = 1090,
        ReferencingOtherWorksheetsFormulas_LinkingData = 1104,
        LinkingOtherWorkbooks_UpdateDataOpened = 1105,
        LinkingOtherWorkbooks_UpdateDataClosed = 1106,
        ModifyingWorkbookLinks = 1108,
        RemovingWorkbookLinks_CopyPaste = 1109,
        RemovingWorkbookLinks_BreakLinks = 1110,
        ConsolidatingData = 1112,
        CreatingTemplate_SaveTemplate = 1216,
        CreatingTemplate_UsingTemplate = 1217,
        CreatingTemplate_SaveFileFromTemplate = 1218,
        ModifyingTemplates = 1234,
        ModifyingTemplates_ValidateTheChange = 1235,
        CreatingRangeNames_CreateRangeName = 1246,
        CreatingRangeNames_UsingRangeNames = 1247,
        CreatingRangeNames_CreateRangeNamesFromSelection = 1248,
        CreatingRangeNames_CreateRangeNamesUsingNameManager = 1249,
        ModifyingDeletingNamedRanges_InsertRows = 1257,
        ModifyingDeletingNamedRanges_ExpandNamedRange = 1258,
        ModifyingDeletingNamedRanges_DeleteNamedRange = 1259,
        GoToCellNamedRange_UseGoToDialogBox = 1262,
        GoToCellNamedRange_UseNamebox = 1263,
        CreatingTable_ConvertDataToTable = 1265,
        CreatingTable_ChangeTableName = 1266,
        CreatingTable_AddAutomaticTotals = 1267,
        CreatingTable_EnterCommonStatisticalFormulas = 1268,
        CreatingTable_AddNewColumnEnterFormula = 1269,
        CreatingTable_AddTotalCalculationForNewColumn = 1270,
        ModifyingTableData_AddRowTable = 1274,
        ModifyingTableData_CheckFormulaReferences = 1275,
        ModifyingTableData_DeleteColumnFromTable = 1276,
        ModifyingTableData_ConvertTableRangeCells = 1277,
        ModifyingTableData_RevertRangeBackTable = 1282,
        FormattingTableData_PreviewTableStyles = 1284,
        FormattingTableData_HighlightFirstLastColumns = 1285,
        FormattingTableData_TryOutBandedColumnsOption = 1286,
        FormattingTableData_ClearTableStyles = 1287,
        SortingSingleLevelData_SortUsingSingleColumn = 1289,
        SortingMultiLevelData_SortUsingTwoColumns = 1290,
        FilteringInformation_SingleFilter = 1294,
        FilteringInformation_BetweenFilter = 1295,
        FilteringInformation_ClearFilter = 1296,
        FilteringInformation_FilterDates = 1303,
        RemovingDuplicateRows = 1304,
        UsingAutomaticSubtotals_CreateAutomaticSubtotalForColumn = 1316,
        UsingAutomaticSubtotals_UseOutlineFeatures = 1317,
        UsingAutomaticSubtotals_RemoveSubtotals = 1318,
        ManuallyGroupingUngroupingData = 1347,
        WorkingWithOutlines_CreateGrandTotalLine = 1351,
        WorkingWithOutlines_CreateOutlineForTotals = 1352,
        WorkingWithOutlines_RemoveOutline = 1357,
        CopyingStyles_Copy = 1362,
        CopyingStyles_UsingCopiedStyles = 1363,
        ProtectingYourWorkbook_LockCellsRange = 1366,
        ProtectingYourWorkbook_ProtectSheet = 1367,
        ProtectingYourWorkbook_UnprotectSheet = 1369,
        AllowRangesForEditing_AllowUsersEditRanges = 1374,
        AllowRangesForEditing_UseAllowUsersEditRanges = 1375,
        ProtectingWorkbookStructure = 1381,
        ProtectingWorkbookFile_Protect = 1387,
        ProtectingWorkbookFile_OpenReadOnly = 1388,
        ProtectingWorkbookFile_OpenEditingMode = 1389,
        CopyMacros_RunMacro = 1402,
        CopyMacros_CopyMacro = 1403,
        CopyMacros_SaveAsExcelMacroEnabledWorkbook = 1404,
        CopyMacros_ActivateDeveloperToolsTab = 1405,
        AccessingWorkbookProperties_ShowDocumentPanel = 1409,
        AccessingWorkbookProperties_SetWorkbookProperties = 1410,
        UsingDocumentInspector_OpenInspectDocumentDialog = 1411,
        ChangingExcelFormulaCalculationOptions_CalculationOptions = 1412,
        ChangingExcelFormulaCalculationOptions_IterativeCalculation = 1413,
        PE_Expenses2013_SwitchBetweenWorkbooks = 1427,
        PE_Expenses2013_SelectCells = 1422,
        PE_EmmissionsEstimate_EnterDataOnWorkbook = 1429,
        PE_EmmissionsEstimate_SaveCloseWorkbook = 1430,
        CheckingErrors_ShowFormulas = 1679,
        Creative_CheckFormatCondition = 1706,
        Creative_CheckNestingFormulas = 1707,
        Creative_CheckUsingComments = 1708,
        Creative_CheckWorkbookLinks = 1709,
        Creative_FindCustomCellFormat = 1710,
        Creative_CheckAdvancedFilter = 1711,
        Creative_CheckChartIntoItsOwnWorksheet = 1712,
        Creative_CheckPivotTable = 1713,
        Creative_PivotTableFormat = 1714,
        Creative_PivotChart = 1715,
        Creative_ChartTrendline = 1716,
        Creative_ProtectWorkSheet = 1717,
        Creative_TrackingChanges = 1718,
        Off16_ManageConditionalFormattingRules_FormatIndividualCell = 1812,
        /// <summary>
        /// 0x7f0 is 2032. The last member, 0x806, is 2054 and is the largest code in the enum.
        /// </summary>
        Off16_CreAddHeader = 0x7f0,
        Off16_CreCheckShapeHiperlinkInSheet = 0x7f1,
        Off16_CreCheckSheetOrientation = 0x7f3,
        Off16_CreHideSheet = 0x7f4,
        Off16_AddShapeObject = 0x7f9,
        Off16_InsertCell = 0x806
    };
}
