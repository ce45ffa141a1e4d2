/*
 * Holds the on-screen text, plus a few numeric settings, that the program uses for PowerPoint,
 * Word, Excel, Access and Outlook in each supported language, as public fields and auto-properties
 * on one instance. Seven methods, one per application area, each take an LMSOEnumLanguages value
 * and overwrite their own group of members with English, Spanish or, for three of the groups,
 * Vietnamese text. Word and Excel each have two of these methods. Nothing is filled when the
 * object is built, so a caller must run the matching method before reading a group; until then the
 * strings are null and the numbers zero. A language with no branch leaves the members unchanged,
 * and a member that a branch skips keeps whatever an earlier call stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace LMSOffice
{ 
    /// <summary>
    /// A mutable container with no constructor and no locking. No member is assigned by more than
    /// one of the shown methods, so the groups are independent: code that reads both Excel and Word
    /// text must call both Excel and Word methods with the same language. Every member is public
    /// and writable, so any holder of the instance can replace a value after a language method has
    /// run, and a later call to that method overwrites the change.
    /// </summary>
    public  class IxroNo
    {


        /// <summary>
        /// Fills the PowerPoint group. Only English and Spanish have branches; any other value,
        /// including Vietnamese, returns without touching anything, so the group keeps its earlier
        /// language or stays null. Both branches assign the same members, so switching between the
        /// two replaces every value this method handles and leaves no mix of languages behind.
        /// </summary>
        public void PowerPointConfLangauge(LMSOEnumLanguages language)
        {
            // The enum values are distinct, so the if/else-if chain runs at most one branch per
            // call; the order of the branches does not change the result.
            if (language == LMSOEnumLanguages.English)
            {
                //power Point



                PowerPointOp1Sample1 = "Settings";

                ResetPicture = "Reset Picture";

                // Assigned from this method, not from an accessibility-specific one, so a reader
                // looking for accessibility text in other groups will not find it linked here.
                AccessibilityChecker = "Additional Information";

                PrintSlides = "Handouts";

                IncreaseFont = "Font";

                From = "Conf";

                Effect = "Artistic Effects";

                PropertiesPpt = "Blank Presentation Properties";

                LookupExp = "Explore";

                // Stored in lower case in both languages; an ordinal, case-sensitive comparison
                // against a title-cased label would not match, so any comparison must either keep
                // this exact casing or ignore case.
                Insights = "insights";

                // The slash is part of the text, so splitting or escaping code that treats "/" as
                // a separator would break this value into two parts.
                GrowShrink = "Grow/Shrink";

                ShareMail = "Email";

                // Has the same English text as ExcelCorePrintwhat, but it is stored separately and
                // only this method sets it.
                PrintWhat = "Print What";

                SlideRecord = "PowerPoint Presenter View";

                // The last assignment in the English branch; a new PowerPoint member needs a line
                // here and a matching line in the Spanish branch, or it will hold text from only
                // one language.
                Cropimage = "Crop Picture";
            }
            else if (language == LMSOEnumLanguages.Spanish)
            {
                // Spanish counterpart of the block above, assigning the same members in the same
                // order, which makes it easy to compare the branches line by line when adding a
                // member.
                PowerPointOp1Sample1 = "Configuración";

                ResetPicture = "Reset Picture";

                AccessibilityChecker = "Información adicional";

                PrintSlides = "Diapositivas:";

                IncreaseFont = "Show Presenter View";

                From = "Configurar presentación";

                Effect = "Artistic Effects";

                PropertiesPpt = "Propiedades";

                LookupExp = "Datos";

                // Lower case like the English value, so the casing rule for this member holds in
                // both languages.
                Insights = "ideas";

                GrowShrink = "Aumentar y hundir";

                ShareMail = "Correo electrónico";

                PrintWhat = "Imprimir";

                SlideRecord = "PowerPoint Presenter View";

                // Closes the Spanish branch; after it the method returns without assigning the
                // PowerPoint fields in any other way.
                Cropimage = "Recortar imagen";
            }

        }
        //power point
        public string PowerPointOp1Sample1;

        /// <summary>
        /// PowerPoint members are plain public fields, set only by PowerPointConfLangauge in the
        /// shown code and null until it has run with English or Spanish.
        /// </summary>
        public string ResetPicture;

        public string AccessibilityChecker;
        
        public string PrintSlides;

        public string IncreaseFont;

        /// <summary>
        /// Despite its general name, this field holds PowerPoint text and is written only by the
        /// PowerPoint method.
        /// </summary>
        public  string From;

        public string Effect;

        /// <summary>
        /// Carries a Ppt suffix to keep it apart from Outlook's Properties field; the two are
        /// assigned by different methods and may hold different text.
        /// </summary>
        public string PropertiesPpt;
        
        public string LookupExp;

        public string Insights;

        public string GrowShrink;

        public string ShareMail;

        public string PrintWhat;
        
        public string StartRecording;

        public string SlideRecord;

        /// <summary>
        /// Holds the crop-picture label, set in both language branches of the PowerPoint method.
        /// </summary>
        public string Cropimage;


        /// <summary>
        /// Fills the Word expert group. English and Spanish branches cover the whole group, while
        /// the Vietnamese branch sets just one member. For example, calling with English and then
        /// with Vietnamese leaves English text in every Word expert member except
        /// WordCore16Category, which becomes Vietnamese.
        /// </summary>
        public void WordExpertConfLangauge(LMSOEnumLanguages language)
        {
            // Each branch starts from whatever the fields already hold, so the result of a call
            // depends on earlier calls whenever a branch skips a member.
            if (language == LMSOEnumLanguages.English)
            {
               
                // The English branch assigns every member of this group, including
                // WordExpertCheckAccesibility, which the Spanish branch does not set.
                WordExpertRevisionsPane = "Revisions";
                WordExpertBuildingBlockFooter = "Filigree";
                WordExpertField = "Field";
                WordExpertRichEditControl = "RichEdit Control";
                WordExpertOrganizer = "Organizer";
                Abrir = "Open";
                // Abrir and Guarda hold the English open and save-as labels here even though their
                // names are not English; go by the stored text, not the name.
                Guarda = "Save As";
                // The trailing colon is part of the text in both languages, so code matching a
                // label by exact text must include it.
                Format = "Format:";
                WordExpertTemplatesAndAddIns = "Templates and Add-ins";
                WordExpertHowDoIMergeCheckingReportingErrors = "Checking and Reporting Errors";
                SettingRulesForMergesQueryOptions = "Query Options";
                // The final period belongs to the text; dropping it would make an exact match
                // fail.
                WordExpertCreateOnlineForms_DropDownDefault = "Choose an item.";
                WorkingOrganizerToShareTemplates_FileName = "File name:";
                UsingMasterDocuments_BuildingBlocks = "Insert Building Block";
                // Identical in English and Spanish, so switching between these two languages
                // leaves this value unchanged.
                NameVenta = "Microsoft Word";
                GeneralOptions = "General Options";
                ConfirmPassword = "Confirm Password";
                WordExpertOutlineDemote = "Outline Demote";
                WordExperLineSpac = "Line Spacing";
                // The English value uses an underscore while the Spanish value is a single word,
                // so code that builds or compares this name must use the stored string rather than
                // a fixed format.
                WordExpertCamplatter = "First_Name";
                // Shares its English text with WordExpertCheckAccesibility, but the two are
                // separate fields and only this one is set in the Spanish branch.
                WordExpertCompatibilida = "Accessibility Checker";
                WordExpertApendix = "Appendix";
                // Stored in upper case in both languages; the Spanish text is a different word,
                // not a translation of the letters.
                WordExpertIntro = "ENTER";
                WordExpertEntryIndex = "Mark Index Entry";
                WordExpertInsertPicture = "Insert Picture";
                WordExperPaneNavigation = "Navigation";
                WordExpertCheckAccesibility = "Accessibility Checker";
                WordExpertRestricEdit = "Restrict Editing";
                WordExpertCompareResults = "Compare Result";
                // This category member belongs to the Word expert method even though its name
                // starts with WordCore; WordCoreConfLangauge never writes it.
                WordCore16Category =  "Category";
                WordExperMove = "Move";
                WordCoretypetexbox = "Write in text box";
                Wordchangeobject = "Resize Object";
                WordImageSquare  = "Square";
                WordBrillo = "Add Brightness/Contrast effect";
            }
            else if (language == LMSOEnumLanguages.Spanish)
            {
                // The Spanish branch assigns every English member except
                // WordExpertCheckAccesibility. After a Spanish call on a fresh instance that field
                // is still null, and after an English call followed by a Spanish one it still
                // holds the English text.
                WordExpertRevisionsPane = "Revisiones";
                WordExpertBuildingBlockFooter = "Filigrana";
                WordExpertField = "Campo";
                // Kept in English in the Spanish branch, so this value does not change when the
                // language switches between English and Spanish.
                WordExpertRichEditControl = "RichEdit Control";
                WordExpertOrganizer = "Organizador";
                Abrir = "Abrir";
                Guarda = "Guardar como";
                Format = "Formato:";
                WordExpertTemplatesAndAddIns = "Plantillas y complementos";
                WordExpertHowDoIMergeCheckingReportingErrors = "Revisar e informar de errores";
                SettingRulesForMergesQueryOptions = "Opciones de consulta";
                WordExpertCreateOnlineForms_DropDownDefault = "Elija un elemento.";
                WorkingOrganizerToShareTemplates_FileName = "Nombre de archivo:";
                UsingMasterDocuments_BuildingBlocks = "Insertar bloque de creación";
                NameVenta = "Microsoft Word";
                GeneralOptions = "Opciones generales";
                ConfirmPassword = "Confirmar contraseña";
                WordExpertOutlineDemote = "Disminuir nivel de esquema";
                WordExperLineSpac = "Interlineado";
                WordExpertCamplatter = "Nombre";
                WordExpertCompatibilida = "Accessibility Checker";
                WordExpertApendix = "Apéndice";
                // Upper case, mirroring the English branch; the two values are different words.
                WordExpertIntro = "INTRO";
                WordExpertEntryIndex = "";
                WordExpertInsertPicture = "Insertar imagen";
                WordExperPaneNavigation = "Navegacion";
                WordExpertRestricEdit = "Restrict Editing";
                WordExpertCompareResults = "Comparar resultado";
                WordCore16Category = "Categoría";
                WordExperMove = "Mover";
                WordCoretypetexbox = "Escribir en cuadro de texto";
                Wordchangeobject = "Cambiar tamaño del objeto";


                // Assigned after a gap of blank lines; the order inside a branch has no effect
                // because each line writes a different field.
                WordImageSquare = "Cuadrado";
                WordBrillo = "Agregar efecto Brillo y contraste";
            }
            else if(language == LMSOEnumLanguages.Vietnamese)
            {
                // The only Vietnamese assignment in this method. Every other Word expert member
                // keeps its previous value or stays null, so a Vietnamese-only caller gets mostly
                // null text from this group.
                WordCore16Category = "Thể loại";
            }
        }

        /// <summary>
        /// Fills the Word core group. Each of the English, Spanish and Vietnamese branches assigns
        /// all 24 members, so switching to any of these languages replaces the whole group and
        /// leaves no value from an earlier language.
        /// </summary>
        public void WordCoreConfLangauge(LMSOEnumLanguages language)

        {
            // The English branch is a separate if, not part of the Spanish/Vietnamese chain;
            // because the enum values differ, an English call still runs only this branch and then
            // skips both tests below.
            if (language == LMSOEnumLanguages.English)
            {
                WordCoreOp1Sample1 = "Settings";
                ConfirmYes = "YES";
                ConfirmNo = "NO";
                dirsaveCreative = "Creative";
                // ValWord and EquivaleW get the same float values in all three branches, so the
                // language never changes them; they are set here only so that every branch covers
                // the whole group.
                ValWord = 2.0f;
                EquivaleW = 24.0f;
                ApplyTheme = "Modify Theme";
                ApplythemeCol = "Modify Theme Colors";
                // Margins are stored as text with a period as the decimal mark. Parsing them under
                // a culture that uses a comma, such as Spanish, without an invariant culture would
                // not give 0.98 but a different number.
                DefaultMarginTB = "0.98";
                DefaultMarginLR = "1.18";
                Nstyle = "Heading";
                // RedFooter is "0.49" in English and Spanish but is set to empty text in the
                // Vietnamese branch, so a caller parsing it must handle that case.
                RedFooter = "0.49";
                Style1 = "Heading 1";
                ReplaceAll = "Replace All";
                AddTitle = "Caption";
                RemoveBackgroundImg = "Change Background Removal effect";
                GroupShape = "Group";

                TextTexBox = "Text Box";
                TexFromFile = "Insert File";
                WordInsertPictureFileName = "File name:";
                WordInsertPictureLowerRibbon = "Lower Ribbon";
                WordInsertPictureIllustrations = "Illustrations";
                WordInsertPicturePictures = "Pictures...";
                // The ampersand is the Windows access-key marker, placed before the letter that is
                // underlined; keep it at the exact spot the target menu uses or a text match will
                // fail.
                Word16windowsplit = "&Window";
            }
            //Spaniol
            if (language == LMSOEnumLanguages.Spanish)
            {

                // Every Spanish value replaces the matching English one; the margins differ here
                // ("2.5" and "3") while the footer value stays "0.49".
                WordCoreOp1Sample1 = "Configuración";
                // Spanish yes carries no accent and is upper case, matching the casing of the
                // English "YES".
                ConfirmYes = "SI";
                ConfirmNo = "NO";
                dirsaveCreative = "MisProyectos";
                ValWord = 2.0f;
                EquivaleW = 24.0f;
                ApplyTheme = "Modificar tema";
                ApplythemeCol = "Modificar colores del tema";
                // Spanish margins differ from the English ones, while the Vietnamese branch below
                // reuses the English text, so margin values depend on the language chosen.
                DefaultMarginTB = "2.5";
                DefaultMarginLR = "3";

                Nstyle = "Título";
                RedFooter = "0.49";
                Style1 = "Título 1";
                ReplaceAll = "Reemplazar todo";
                AddTitle = "Descripción";


                RemoveBackgroundImg = "Agregar efecto Eliminación del fondo";

                // GroupShape and TextTexBox stay in English in the Spanish branch, so switching
                // between English and Spanish does not change them.
                GroupShape = "Group";
                TextTexBox = "Text Box";
                TexFromFile = "Insertar archivo";
                WordInsertPictureFileName = "Nombre de archivo:";
                WordInsertPictureLowerRibbon = "Cinta de opciones inferior";
                WordInsertPictureIllustrations = "Ilustraciones";
                WordInsertPicturePictures = "Imágenes";
                // The access-key marker sits before the "n" here, so the underlined letter differs
                // from the English menu text.
                Word16windowsplit = "Ve&ntana";
            }
            else if(language == LMSOEnumLanguages.Vietnamese)
            {
                // The Vietnamese branch gives real text to its first eight members and writes
                // empty text to the rest instead of skipping them, so no English or Spanish value
                // survives a switch to Vietnamese.
                ConfirmYes = "có";
                ConfirmNo = "không";
                Nstyle = "Đầu đề";
                // Same margin text as the English branch, so margin handling that works for
                // English also works here.
                DefaultMarginTB = "0.98";
                DefaultMarginLR = "1.18";
                // Same values as the other two branches, kept here so the Vietnamese branch also
                // covers the whole group.
                ValWord = 2.0f;
                EquivaleW = 24.0f;
                ReplaceAll = "Thay thế Tất cả";


                // From here on every member gets empty text; a caller that reads these must not
                // rely on them for matching when the language is Vietnamese.
                WordCoreOp1Sample1 = "";
                dirsaveCreative = "";
                ApplyTheme = "";
                ApplythemeCol = "";
                RedFooter = "";
                Style1 = "";
                AddTitle = "";
                RemoveBackgroundImg = "";
                GroupShape = "";
                TextTexBox = "";
                TexFromFile = "";
                WordInsertPictureFileName = "";
                WordInsertPictureLowerRibbon = "";
                WordInsertPictureIllustrations = "";
                WordInsertPicturePictures = "";
                Word16windowsplit = "";
            }
        }
        /// <summary>
        /// The Word core members below are public fields, each written by all three branches of
        /// WordCoreConfLangauge and null (or zero for the floats) until that method runs.
        /// </summary>
        public string WordCoreOp1Sample1;

        public string ConfirmYes;

        public string ConfirmNo;

        public string dirsaveCreative;

        /// <summary>
        /// A float, not a string like the margins, so it needs no parsing; it is 2.0 after any Word
        /// core call and 0 before one.
        /// </summary>
        public float ValWord;

        /// <summary>
        /// A float that is 24.0 after any Word core call and 0 before one, whatever language was
        /// passed.
        /// </summary>
        public float EquivaleW;

        public string ApplyTheme;

        public string ApplythemeCol;

        /// <summary>
        /// Text, not a number. Any arithmetic needs parsing, under the decimal rule noted at the
        /// English assignment.
        /// </summary>
        public string DefaultMarginTB;

        public string DefaultMarginLR;

        public string Nstyle;

        /// <summary>
        /// Holds "0.49" for English and Spanish but empty text for Vietnamese, so parsing it needs
        /// a guard for the Vietnamese case.
        /// </summary>
        public string RedFooter;

        public string Style1;

        public string ReplaceAll;

        public string AddTitle;

        public string RemoveBackgroundImg;

        public string GroupShape;

        public string TextTexBox;

        public string TexFromFile;

        /// <summary>
        /// The four WordInsertPicture members are set together in each branch; the English
        /// file-name label matches the one stored for Excel and Outlook, but each is a separate
        /// field.
        /// </summary>
        public string WordInsertPictureFileName;
        public string WordInsertPictureLowerRibbon;
       public string WordInsertPictureIllustrations;
       public string WordInsertPicturePictures;


        /// <summary>
        /// Holds the menu text with its access-key ampersand, which differs in position between
        /// English and Spanish.
        /// </summary>
        public string Word16windowsplit;

        //word expert


        public string WordExpertRevisionsPane;

        /// <summary>
        /// Word expert fields, all null until WordExpertConfLangauge runs and filled only for the
        /// languages described on that method.
        /// </summary>
        public string WordExpertBuildingBlockFooter;

        public string WordExpertField;

        public string WordExpertRichEditControl;

        public string WordExpertOrganizer;

        /// <summary>
        /// Set by the Word expert method: "Open" in English and "Abrir" in Spanish.
        /// </summary>
        public string Abrir;

        /// <summary>
        /// Set by the Word expert method: "Save As" in English and "Guardar como" in Spanish.
        /// </summary>
        public string Guarda;

        /// <summary>
        /// Holds the format label with its trailing colon; only the Word expert method writes it.
        /// </summary>
        public string Format;

        public string WordExpertTemplatesAndAddIns;

        public string WordExpertHowDoIMergeCheckingReportingErrors;

        public string SettingRulesForMergesQueryOptions;

        public string WordExpertCreateOnlineForms_DropDownDefault;

        public string WorkingOrganizerToShareTemplates_FileName;

        public string UsingMasterDocuments_BuildingBlocks;

        public string NameVenta;

        public string GeneralOptions;

        public string ConfirmPassword;
        public string WordExpertOutlineDemote;

        public string WordExperLineSpac;

        /// <summary>
        /// Its English value contains an underscore and its Spanish value does not.
        /// </summary>
        public string WordExpertCamplatter;

        public string WordExpertCompatibilida;

        public string WordExpertApendix;

        public string WordExpertIntro;


        /// <summary>
        /// Written by both English and Spanish branches; the Spanish value differs in length from
        /// the English one, so code must not assume a fixed width.
        /// </summary>
        public string WordExpertEntryIndex;

        public string WordExpertInsertPicture;

        public string WordExperPaneNavigation;

        /// <summary>
        /// Assigned only in the English branch of the Word expert method; a Spanish or Vietnamese
        /// call leaves it as it was.
        /// </summary>
        public string WordExpertCheckAccesibility;



        public string WordExpertRestricEdit;

        public string WordExpertCompareResults;

        /// <summary>
        /// Written by the Word expert method in all three languages, the only Word expert member
        /// the Vietnamese branch sets.
        /// </summary>
        public string WordCore16Category;

        public string WordExperMove;

        public string WordCoretypetexbox;

        public string Wordchangeobject;

        public string WordBrillo;

        public string WordImageSquare;

        /// <summary>
        /// Fills the Excel expert group with English or Spanish text; every other value leaves the
        /// group unchanged. Both branches assign the same 29 members, so a switch between these two
        /// replaces the whole group.
        /// </summary>
        public void ExcelExpertConfLangauge(LMSOEnumLanguages language)
        {
            if (language == LMSOEnumLanguages.English)
            {
                ExcelExpertOp1Sample1 = "Settings";
                ExcelExpertEvaluateFormula = "Evaluate Formula";
                ExcelExpertAdvancedFilter = "Advanced Filter";
                // Ends with "!", the separator Excel puts between a sheet name and a cell address,
                // so a cell can be appended directly, e.g. "Sheet1!" plus "A1" gives "Sheet1!A1",
                // and "Hoja1!A1" in Spanish.
                ExcelExpertSheet = "Sheet1!";
                ExcelExpertResolveConflicts = "Resolve Conflicts";
                ExcelExpertHighlightChanges = "Highlight Changes";
                ExcelExpertListChanges = "List changes on a new sheet";
                ExcelExpertHistory = "History";
                ExcelExpertMergeFiles = "Select Files to Merge Into Current Workbook";
                ExcelExpertFileName = "File name:";
                ExcelExpertAccesibilityChecker = "Accessibility Checker";
                // A full sentence stored exactly, with its final period; the Spanish version ends
                // without one, so exact matches must use each string as stored.
                ExcelExpertAccesibilityLegend = "No accessibility issues found. People with disabilities should not have difficulty reading this workbook.";
                // Members with the ExceExpert prefix belong to this same group and are set in both
                // branches like the rest.
                ExceExpertMacroWindos = "Microsoft Visual Basic for Applications";
                ExceExpertGoalSeek = "Goal Seek";
                ExceExpertScenarioSummary = "Scenario Summary";
                ExceExpertAddWatch = "Add Watch";
                ExceExpertSeries = "Series";
                ExcelExpertStyles = "Style";
                ExcelExpertFormatCells = "Format Cells";
                ExcelExpertFontStyleBold = "Bold";
                ExcelExpertFontStyleBoldItalic = "Bold Italic";
                ExcelExpertFontStyleItalic = "Italic";
                // "Normal" is the same in both languages, so it is the only font style here that
                // does not change between them.
                ExcelExpertFontStyleNormal = "Normal";
                ExcelExpertAnyone = "anyone";
                ExcelExpertConsolidate = "Consolidate";
                ExcelExpertOpen = "Open";
                ExcelExpertMergeStyles = "Merge Styles";
                ExcelExpertManageRelations = "Manage Relationships";
                // The Spanish value keeps the digit and translates only the word, so code parsing
                // out the number works the same in both languages.
                ExcelExpertRowRelations = "Row 0";
            }
            else if (language == LMSOEnumLanguages.Spanish)
            {
                ExcelExpertOp1Sample1 = "Configuración";
                ExcelExpertEvaluateFormula = "Evaluar fórmula";
                ExcelExpertAdvancedFilter = "Filtro avanzado";
                // Spanish sheet prefix; the trailing "!" is kept so appending a cell address works
                // the same way as in English.
                ExcelExpertSheet = "Hoja1!";
                ExcelExpertResolveConflicts = "Resolución de conflictos";
                ExcelExpertHighlightChanges = "Resaltar cambios";
                ExcelExpertListChanges = "Mostrar cambios en una hoja nueva";
                ExcelExpertHistory = "Historial";
                ExcelExpertMergeFiles = "Seleccionar archivos para combinar en el libro actual";
                ExcelExpertFileName = "Nombre de archivo:";
                ExcelExpertAccesibilityChecker = "Comprobador de accesibilidad";
                ExcelExpertAccesibilityLegend = "No se encontraron problemas de accesibilidad. Los usuarios con discapacidad no deberían tener dificultades para leer el libro";
                ExceExpertMacroWindos = "Microsoft Visual Basic para aplicaciones";
                ExceExpertGoalSeek = "Buscar objetivo";
                ExceExpertScenarioSummary = "Resumen del escenario";
                ExceExpertAddWatch = "Agregar inspección";
                ExceExpertSeries = "Series";
                ExcelExpertStyles = "Estilo";
                ExcelExpertFormatCells = "Formato de celdas";
                ExcelExpertFontStyleBold = "Negrita";
                ExcelExpertFontStyleBoldItalic = "Negrita Cursiva";
                ExcelExpertFontStyleItalic = "Cursiva";
                ExcelExpertFontStyleNormal = "Normal";
                ExcelExpertAnyone = "cualquiera";
                ExcelExpertConsolidate = "Consolidar";
                ExcelExpertOpen = "Abrir";
                ExcelExpertMergeStyles = "Combinar estilos";
                ExcelExpertManageRelations = "Administrar relaciones";
                ExcelExpertRowRelations = "Fila 0";
            }
        }

        /// <summary>
        /// Excel expert fields, null until ExcelExpertConfLangauge runs with English or Spanish.
        /// </summary>
        public string ExcelExpertOp1Sample1;

        public string ExcelExpertEvaluateFormula;

        public string ExcelExpertAdvancedFilter;

        /// <summary>
        /// Holds a sheet name followed by "!", ready for a cell address to be appended.
        /// </summary>
        public string ExcelExpertSheet;

        public string ExcelExpertResolveConflicts;

        public string ExcelExpertHighlightChanges;

        public string ExcelExpertListChanges;

        public string ExcelExpertHistory;

        public string ExcelExpertMergeFiles;

        public string ExcelExpertFileName;

        public string ExcelExpertAccesibilityChecker;

        public string ExcelExpertAccesibilityLegend;

        public string ExceExpertMacroWindos;

        public string ExceExpertGoalSeek;

        public string ExceExpertScenarioSummary;

        public string ExceExpertAddWatch;

        public string ExceExpertSeries;

        public string ExcelExpertStyles;

        public string ExcelExpertFormatCells;

        public string ExcelExpertFontStyleBold;

        public string ExcelExpertFontStyleBoldItalic;

        public string ExcelExpertFontStyleItalic;

        public string ExcelExpertFontStyleNormal;

        public string ExcelExpertAnyone;

        public string ExcelExpertConsolidate;

        public string ExcelExpertOpen;

        public string ExcelExpertMergeStyles;

        public string ExcelExpertManageRelations;

        public string ExcelExpertRowRelations;
        /// <summary>
        /// Fills the Excel core group, the largest one. The English and Vietnamese branches assign
        /// every member; the Spanish branch assigns all except ExcelCoreAutofit. Vietnamese gives
        /// real text to a few members and empty text to the rest.
        /// </summary>
        public void ExcelCoreConfLangauge(LMSOEnumLanguages language)
        {
            // As in WordCoreConfLangauge, the English test is a separate if ahead of the
            // Spanish/Vietnamese chain, and each call still runs at most one branch.
            if (language == LMSOEnumLanguages.English)
            {
                ExcelCoreOp1Sample1 = "Settings";
                ExcelCoreCellsFormat = "Format Cells";
                // The parentheses and comma are part of the label, so an exact match must include
                // them.
                ExcelCoreseparadorcoma = "Use 1000 Separator (,)";
                ExcelCoreStyle = "Style";

                ExcelCoreEditForm = "Edit Formatting Rule";
                EcelCoreNewFormat = "New Formatting Rule";
                ExcelCoreArrange = "Arrange Windows";

                ExcelCorePrint = "Print";
                ExcelCoreSMargin = "Show Margins";
                ExcelCoreViePrint = "Print Preview";
                ExcelCorePrintSettings = "Orientation";
                ExcelCoreorientType = "Portrait Orientation";
                ExcelCoreMArginPrint = "Margins";
                ExcelCoreTypeMarg = "Narrow Margins";
                ExcelCorePrintSize = "Page Size";
                ExcelCoreFImage = "Format Picture";

                // "&P" is Excel's header/footer code for the page number; it stays unchanged in
                // the Spanish text while only the word before it is translated.
                ExcelCorePage = "Page &P";
                ExcelCorePrintwhat = "Print What";
                // A single word with no spaces around it; any code that joins it with numbers must
                // add the spacing itself.
                ExcelCoreNUmSheet = "of";

                ExcelCoreGruopShet = "Group";
                ExcelCoreOfi = "Letter";
                ExcelCoreChangeChart = "Change Chart Type";
                ExcelCoreQuickLa = "Apply Quick Layout";
                ExcelCoreSelectDataS = "Select Data Source";
                ExcelCoreClearSparkline = "Clear Sparklines";
                ExcelCoreSparklinesW = "Create Sparklines";
                ExcelCoreOriLasdspace = "Landscape Orientation";
                ExcelCoreWindGreater = "Greater Than";
                ExcelCoreMoveChart = "Move Object";
                ExcelCoreMoveObje = "Nudge Object";
                ExcelCoreResize = "Resize Object";
                ExcelCoreAddLegend = "Add Legend";
                ExcelCoreRectangle = "Rectangle";
                ExcelCoreInsertPicture = "Insert Picture";
                // "Picture 3" and "Picture 4" are the same in English and Spanish, so only the
                // Vietnamese branch changes them.
                ExcelCoreImageT = "Picture 3";
                ExcelCoreImage2 = "Picture 4";
                ExcelCoreRemoveB = "Add Background Removal effect";
                ExcelCoreBorderImage = "Line Width";
                ExcelCoreNoBorederImage = "No Line";
                ExcelCoreEditPicture = "Corrections";
                ExcelCoreRotateShepe = "Rotate Object";
                // In the English branch this assignment comes before the SmartArt members, while
                // the Spanish branch sets it among them; the order has no effect because each line
                // writes a different field.
                ExcelCoreClearImage = "Clear";

                ExcelXorePaneGrafic = "Create Graphic";
                ExcelCoreButtonPaneText = "Text Pane";
                ExcelCoreDemoteArt = "Demote";
                ExcelCoreSmarArtList = "list";
                ExcelXOrePaneFormatObject = "Format Object";
                ExcelCoreControlFornatShape = "Format Shape";
                ExcelCoreColorSmartArt = "Apply Color Variation";
                ExcelCoreApplyStyleSmartArt = "Apply Style";
                // The trailing three dots are part of the stored text, so an exact comparison must
                // include them rather than the full wording.
                ExcelCoreLayoutSmartArt = "Change Layout of SmartArt Gra...";
                ExcelCoreChooseASmartArtGraphic = "Choose a SmartArt Graphic";

                ExcelCoreRibbonHome = "Home";
                ExcelCoreBoxChooseCommands = "Choose commands from:";
                ExcelCoreFindReplace = "Find and Replace";
                ExcelCoreRemoveHyperlink = "Remove Hyperlinks";
                ExcelCoreInsertLink = "Insert Hyperlink";
                ExcelCoreEditHyperlink = "Edit Hyperlink";

                ExcelCore_Import1of3 = "Text Import Wizard - Step 1 of 3";
                ExcelCoreImport2of3 = "Text Import Wizard - Step 2 of 3";
                ExcelCoreImport3of3 = "Text Import Wizard - Step 3 of 3";
                ExcelCoreDataHeaders = "My data has headers.";
                ExcelCoreDelimited = "Delimited";
                ExcelCoreRibbon = "Ribbon";
                ExcelCoreFontGroup = "Font";


                ExcelCoreWinRecorMacro = "Record Macro";
                ExcelCoreNameMacro = "Macro name:";
                ExcelCoreExcelOption = "Excel Options";
                ExcelCoreTrusCenter = "Trust Center";
                ExcelCoreButtonRemove = "Remove";
                ExcelCoreSignInOffice = "Sign In";
                ExcelCoreSaveAsPane = "Save As";
                ExcelCoreGeneral = "General";
                // A whole window-title string including the file name and extension, so a change
                // to the file name also needs a change here.
                ExcelCoreOneDriveFile = "Income Statement (remote).xlsx - Microsoft Excel Online";
                ExcelCoreInsertColumn = "Insert Columns";
                ExcelCoreInsertCel = "Insert Cells";
                ExcelCoreNewRuletypeapplycell = "Format all cells based on their values";
                ExcelCoreOconSets = "Icon Sets";
                ExcelCorePageSetup = "Page Setup";
                ExcelCoreHorizontally = "Horizontally";
                // The English branch assigns empty text here; the Spanish branch never assigns
                // this member.
                ExcelCoreAutofit = "";
                ExcelCoreAddLabe = "Add Data Label";
                ExcelCorePaneAccessibility = "Accessibility Checker";
                ExcelCoreRecolor = "Recolor Picture";
                ExcelCoreRemoveDuplica = "Remove Duplicates";
                ExcelCoreThemeColor = "Modify Theme Colors";
                ExcelCoreDragDrop = "Drag and Drop";
                ExcelCoreInseRow = "Insert Rows";
                // ExcelCoreInsertRow holds the same text as ExcelCoreInsertCel, while
                // ExcelCoreInseRow holds the insert-rows text; go by the values, not the names.
                ExcelCoreInsertRow = "Insert Cells";
                ExcelCorePicture = "Picture";
                ExcelCoreColwid = "Column Width";
                ExcelcoreRowHeig = "Row Height";
                ExcelCoreGlow = "Glow";
                ExcelCoreResetAllPB = "Reset All Page Breaks";
                ExcelCoreEditDatSour = "Edit Data Source";
                // The formula texts keep their leading "=" and use each language's function names,
                // for example "=COUNTIF" in English and "=CONTAR.SI" in Spanish.
                ExcelCoreConIf = "=COUNTIF";
                ExcelCoreAverag = "=AVERAGE";
                ExcelCoreIFSI = "=IF";
                ExcelCoreconcatenar = "=CONCATENATE";
                ExcelCoreTable = "Table";
                ExcelCoreSheerHoja = "Sheet";
                ExcelCoreConditionalF = "Conditional Formatting";
                ExcelCorePromSi = "=AVERAGEIF";
                ExcelCoreChartGrafic = "Chart";
                ExcelCoreTheme = "Modify Theme";
                ExcelCorePaste = "Paste";
                ExcelCorePaSpecial = "Paste Special";
                ExcelCoreDelete = "Delete";
                ExcelCoreAutFill = "Auto Fill";
                ExcelCoreDeleteComment = "Delete Comment";
                ExcelCoreFormatPainter = "apply the copied format to another object";
                HeaderFooterTools = "Header & Footer Tools";
                TemplatePreview = "Template Preview";
                Category = "Category";
                // Last English assignment; a new Excel core member needs a line here and in both
                // branches below to keep every language covered.
                BottomUltimos = "Last";

            }
            // A new if rather than an else-if, so after an English call this test and the
            // Vietnamese one below are both evaluated and both fail.
            if (language == LMSOEnumLanguages.Spanish)
            {
                // The Spanish branch assigns the same members as the English one except
                // ExcelCoreAutofit, which keeps its prior value or stays null.
                ExcelCoreOp1Sample1 = "Configuración";
                ExcelCoreCellsFormat = "Formato de celdas";
                ExcelCoreseparadorcoma = "Usar separador de miles (,)";
                ExcelCoreStyle = "Estilo";


                ExcelCoreEditForm = "Editar regla de formato";
                EcelCoreNewFormat = "Nueva regla de formato";
                ExcelCoreArrange = "Organizar ventanas";

                ExcelCorePrint = "Imprimir";
                ExcelCoreSMargin = "Mostrar márgenes";
                ExcelCoreViePrint = "Vista preliminar";
                ExcelCorePrintSettings = "Orientación";
                ExcelCoreorientType = "Orientación vertical";
                ExcelCoreMArginPrint = "Márgenes";
                ExcelCoreTypeMarg = "Márgenes estrechos";
                ExcelCorePrintSize = "Tamaño de página";
                ExcelCoreFImage = "Formato de imagen";


                // Keeps the "&P" page-number code; only "Página" changes.
                ExcelCorePage = "Página &P";
                ExcelCorePrintwhat = "¿Qué desea imprimir?";
                ExcelCoreNUmSheet = "de";

                ExcelCoreGruopShet = "Grupo";
                ExcelCoreOfi = "Carta";
                ExcelCoreChangeChart = "Cambiar tipo de gráfico";
                ExcelCoreQuickLa = "Aplicar Diseño rápido";
                ExcelCoreSelectDataS = "Seleccionar origen de datos";
                ExcelCoreClearSparkline = "Borrar minigráficos";
                ExcelCoreSparklinesW = "Crear grupo Minigráfico";
                ExcelCoreOriLasdspace = "Orientación horizontal";
                ExcelCoreWindGreater = "Es mayor que";
                ExcelCoreMoveChart = "Mover objeto";
                ExcelCoreMoveObje = "Empujar objeto";
                ExcelCoreResize = "Cambiar tamaño del objeto";
                ExcelCoreAddLegend = "Agregar Leyenda";
                ExcelCoreRectangle = "Rectan";
                ExcelCoreInsertPicture = "Insertar imagen";
                ExcelCoreImageT = "Picture 3";
                ExcelCoreImage2 = "Picture 4";
                // The Spanish label ends in three dots like the SmartArt layout label, so the full
                // wording is not stored.
                ExcelCoreRemoveB = "Agregar efecto Eliminación de...";
                ExcelCoreBorderImage = "Ancho de línea";
                ExcelCoreNoBorederImage = "Sin línea";
                ExcelCoreEditPicture = "Correcciones";
                ExcelCoreRotateShepe = "Girar objeto";


                ExcelXorePaneGrafic = "Crear gráfico";
                ExcelCoreButtonPaneText = "Panel de texto";
                ExcelCoreDemoteArt = "Disminuir nivel";
                ExcelCoreSmarArtList = "list";
                // Kept in English in the Spanish branch, as are ExcelCoreSmarArtList and
                // ExcelCorePaneAccessibility below.
                ExcelXOrePaneFormatObject = "Format Object";
                ExcelCoreControlFornatShape = "Formato de forma";
                ExcelCoreColorSmartArt = "Aplicar variación de color";
                ExcelCoreApplyStyleSmartArt = "Aplicar estilo";
                ExcelCoreLayoutSmartArt = "Cambiar diseño de gráfico Sma...";
                ExcelCoreClearImage = "Borrar";
                ExcelCoreChooseASmartArtGraphic = "Elegir un gráfico SmartArt";

                ExcelCoreRibbonHome = "Inicio";
                ExcelCoreBoxChooseCommands = "Comandos disponibles en:";
                ExcelCoreFindReplace = "Buscar y reemplazar";
                ExcelCoreRemoveHyperlink = "Quitar hipervínculos";
                ExcelCoreInsertLink = "Insertar hipervínculo";
                ExcelCoreEditHyperlink = "Editar hipervínculo";

                ExcelCore_Import1of3 = "Asistente para importar texto - paso 1 de 3";
                ExcelCoreImport2of3 = "Asistente para importar texto - paso 2 de 3";
                ExcelCoreImport3of3 = "Asistente para importar texto - paso 3 de 3";
                ExcelCoreDataHeaders = "Mis datos tienen encabezados.";
                ExcelCoreDelimited = "Delimitados";
                ExcelCoreRibbon = "Cinta";
                ExcelCoreFontGroup = "Fuente";

                ExcelCoreWinRecorMacro = "Grabar macro";
                ExcelCoreNameMacro = "Nombre de la macro:";
                ExcelCoreExcelOption = "Opciones de Excel";
                ExcelCoreTrusCenter = "Centro de confianza";
                ExcelCoreButtonRemove = "Quitar";
                ExcelCoreSignInOffice = "Iniciar sesión";
                ExcelCoreSaveAsPane = "Guardar como";
                ExcelCoreGeneral = "General";
                ExcelCoreOneDriveFile = "Declaración de ingresos (remoto).xlsx - Microsoft Excel Online";
                ExcelCoreInsertColumn = "Insertar columnas";
                ExcelCoreInsertCel = "Insertar celdas";
                ExcelCoreNewRuletypeapplycell = "Aplicar formato a todas las celdas según sus valores";
                ExcelCoreOconSets = "Conjuntos de iconos";
                ExcelCorePageSetup = "Configurar página";
                ExcelCoreHorizontally = "Horizontal";
                ExcelCoreAddLabe = "Agregar Etiqueta de datos";
                ExcelCorePaneAccessibility = "Accessibility Checker";
                ExcelCoreRecolor = "Volver a colorear la imagen";
                ExcelCoreRemoveDuplica = "Quitar duplicados";
                ExcelCoreThemeColor = "Modificar colores del tema";
                ExcelCoreDragDrop = "Arrastrar y colocar";
                ExcelCoreInseRow = "Insertar filas";
                ExcelCoreInsertRow = "Insertar celdas";
                ExcelCorePicture = "Imagen";
                ExcelCoreColwid = "Ancho de columna";
                ExcelcoreRowHeig = "Alto de fila";
                ExcelCoreGlow = "Iluminado";
                ExcelCoreResetAllPB = "Restablecer todos los saltos de página";
                ExcelCoreEditDatSour = "Modificar origen de datos";
                // Spanish formula names keep the "=" prefix and the dotted form used by Spanish
                // Excel function names.
                ExcelCoreConIf = "=CONTAR.SI";
                ExcelCoreAverag = "=PROMEDIO";
                ExcelCoreIFSI = "=SI";
                ExcelCoreconcatenar = "=CONCATENAR";
                ExcelCoreTable = "Tabla";
                ExcelCoreSheerHoja = "Hoja";
                ExcelCoreConditionalF = "Formato condicional";
                ExcelCorePromSi = "=PROMEDIO.SI";
                ExcelCoreChartGrafic = "Gráfico";
                ExcelCoreTheme = "Modificar tema";
                ExcelCorePaste = "Pegar";
                ExcelCorePaSpecial = "Pegado especial";
                ExcelCoreDelete = "Eliminar";
                ExcelCoreAutFill = "Autorrellenar";
                ExcelCoreDeleteComment = "Eliminar comentario";
                ExcelCoreFormatPainter = "aplicar el formato copiado a otro objeto";
                HeaderFooterTools = "Herramientas para encabezado y pie de página";
                TemplatePreview = "Vista previa de plantillas";
                Category = "Categoría";
                BottomUltimos = "Últimos";

            }
            else if(language == LMSOEnumLanguages.Vietnamese)
            {
                // The Vietnamese branch covers every Excel core member, giving real text to a few
                // and empty text to the rest, so no value from an earlier language remains after
                // the switch.
                ExcelCoreOp1Sample1 = "";
                ExcelCoreCellsFormat = "Định dạng Ô";
                ExcelCoreseparadorcoma = "";
                ExcelCoreStyle = "";
                ExcelCoreEditForm = "";
                EcelCoreNewFormat = "Quy tắc Định dạng Mới";
                ExcelCoreArrange = "";

                ExcelCorePrint = "";
                ExcelCoreSMargin = "";
                ExcelCoreViePrint = "";
                ExcelCorePrintSettings = "";
                ExcelCoreorientType = "";
                ExcelCoreMArginPrint = "";
                ExcelCoreTypeMarg = "";
                ExcelCorePrintSize = "";
                ExcelCoreFImage = "Định dạng Hình ảnh";

                ExcelCorePage = "";
                ExcelCorePrintwhat = "";
                ExcelCoreNUmSheet = "";

                ExcelCoreGruopShet = "";
                ExcelCoreOfi = "";
                ExcelCoreChangeChart = "";
                ExcelCoreQuickLa = "";
                ExcelCoreSelectDataS = "";
                ExcelCoreClearSparkline = "";
                ExcelCoreSparklinesW = "";
                ExcelCoreOriLasdspace = "";
                ExcelCoreWindGreater = "";
                ExcelCoreMoveChart = "Di chuyển Đối tượng";
                ExcelCoreMoveObje = "";
                ExcelCoreResize = "";
                ExcelCoreAddLegend = "";
                ExcelCoreRectangle = "";
                ExcelCoreInsertPicture = "Chèn Ảnh";
                ExcelCoreImageT = "";
                ExcelCoreImage2 = "";
                ExcelCoreRemoveB = "";
                ExcelCoreBorderImage = "";
                ExcelCoreNoBorederImage = "";
                ExcelCoreEditPicture = "";
                ExcelCoreRotateShepe = "";
                ExcelCoreClearImage = "";


                ExcelXorePaneGrafic = "";
                ExcelCoreButtonPaneText = "";
                ExcelCoreDemoteArt = "";
                ExcelCoreSmarArtList = "";
                ExcelXOrePaneFormatObject = "";
                // Unlike its neighbours, this member gets one space rather than empty text, so
                // checks that treat only null or empty as missing will see it as present.
                ExcelCoreControlFornatShape = " ";
                ExcelCoreColorSmartArt = "";
                ExcelCoreApplyStyleSmartArt = "";
                ExcelCoreLayoutSmartArt = "";
                ExcelCoreChooseASmartArtGraphic = "";

                ExcelCoreRibbonHome = "";
                ExcelCoreBoxChooseCommands = "";
                ExcelCoreFindReplace = "Tìm và Thay thế";
                ExcelCoreRemoveHyperlink = "";
                ExcelCoreInsertLink = "";
                ExcelCoreEditHyperlink = "";

                ExcelCore_Import1of3 = "";
                ExcelCoreImport2of3 = "";
                ExcelCoreImport3of3 = "";
                ExcelCoreDataHeaders = "";
                ExcelCoreDelimited = "";
                ExcelCoreRibbon = "";
                ExcelCoreFontGroup = "";


                ExcelCoreWinRecorMacro = "";
                ExcelCoreNameMacro = "";
                ExcelCoreExcelOption = "";
                ExcelCoreTrusCenter = "";
                ExcelCoreButtonRemove = "";
                ExcelCoreSignInOffice = "";
                ExcelCoreSaveAsPane = "";
                ExcelCoreGeneral = "";
                ExcelCoreOneDriveFile = "";
                ExcelCoreInsertColumn = "Chèn Cột";
                ExcelCoreInsertCel = "Chèn Các ô";
                ExcelCoreNewRuletypeapplycell = "";
                ExcelCoreOconSets = "Tập Biểu tượng";
                ExcelCorePageSetup = "Thiết lập Trang";
                ExcelCoreHorizontally = "Ngang";
                ExcelCoreAutofit = "";
                ExcelCoreAddLabe = "Thêm Nhãn Dữ liệu";
                ExcelCorePaneAccessibility = "";
                ExcelCoreRecolor = "";
                ExcelCoreRemoveDuplica = "Loại bỏ Trùng lặp";
                ExcelCoreThemeColor = "Sửa Màu Chủ đề";
                ExcelCoreDragDrop = "";
                ExcelCoreInseRow = "";
                ExcelCoreInsertRow = "";
                ExcelCorePicture = "";
                ExcelCoreColwid = "";
                ExcelcoreRowHeig = "";
                ExcelCoreGlow = "";
                ExcelCoreResetAllPB = "";
                ExcelCoreEditDatSour = "";
                ExcelCoreConIf = "";
                ExcelCoreAverag = "";
                ExcelCoreIFSI = "";
                ExcelCoreconcatenar = "";
                ExcelCoreTable = "";
                // The underscore joins the two Vietnamese words into one sheet name, matching the
                // single-word form of the English and Spanish values.
                ExcelCoreSheerHoja = "Trang_tính";
                ExcelCoreConditionalF = "";
                ExcelCorePromSi = "";
                ExcelCoreChartGrafic = "";
                ExcelCoreTheme = "";
                ExcelCorePaste = "";
                ExcelCorePaSpecial = "";
                ExcelCoreDelete = "";
                // One of the few Vietnamese members with real text; the formula members above and
                // below are empty in this branch.
                ExcelCoreAutFill = "Tự động điền đầy";
                ExcelCoreDeleteComment = "";
                ExcelCoreFormatPainter = "";
                HeaderFooterTools = "";
                TemplatePreview = "";
                Category = "";
                BottomUltimos = "";

            }
        }

        /// <summary>
        /// Excel core fields, each null until ExcelCoreConfLangauge runs; members used for formulas
        /// hold the "=" prefix.
        /// </summary>
        public string ExcelCoreOp1Sample1;

        public string ExcelCoreCellsFormat;

        public string ExcelCoreseparadorcoma;

        public string ExcelCoreStyle;

        public string ExcelCoreEditForm;

        public string EcelCoreNewFormat;

        public string ExcelCoreArrange;

        public string ExcelCorePrint;

        public string ExcelCoreSMargin;
        public string ExcelCoreViePrint;

        public string ExcelCorePrintSettings;

        public string ExcelCoreorientType;

        public string ExcelCoreMArginPrint;

        public string ExcelCoreTypeMarg;

        public string ExcelCorePrintSize;

        public string ExcelCoreFImage;

        /// <summary>
        /// Holds the page label with Excel's "&amp;P" page-number code.
        /// </summary>
        public string ExcelCorePage;

        public string ExcelCorePrintwhat;

        public string ExcelCoreNUmSheet;

        public string ExcelCoreGruopShet;

        public string ExcelCoreOfi;

        public string ExcelCoreChangeChart;

        public string ExcelCoreQuickLa;

        public string ExcelCoreSelectDataS;

        public string ExcelCoreClearSparkline;

        public string ExcelCoreSparklinesW;

        public string ExcelCoreOriLasdspace;

        public string ExcelCoreWindGreater;

        public string ExcelCoreMoveChart;

        public string ExcelCoreResize;

        public string ExcelCoreAddLegend;

        public string ExcelCoreRectangle;

        public string ExcelCoreInsertPicture;

        /// <summary>
        /// Holds "Picture 3" in English and Spanish and empty text in Vietnamese.
        /// </summary>
        public string ExcelCoreImageT;

        public string ExcelCoreImage2;

        public string ExcelCoreRemoveB;

        public string ExcelCoreBorderImage;

        public string ExcelCoreNoBorederImage;

        public string ExcelCoreEditPicture;

        public string ExcelCoreRotateShepe;

        public string ExcelCoreClearImage;

        public string ExcelXorePaneGrafic;

        public string ExcelCoreButtonPaneText;
        public string ExcelCoreDemoteArt;

        public string ExcelCoreSmarArtList;

        public string ExcelXOrePaneFormatObject;

        public string ExcelCoreControlFornatShape;

        public string ExcelCoreColorSmartArt;

        public string ExcelCoreApplyStyleSmartArt;

        public string ExcelCoreLayoutSmartArt;

        public string ExcelCoreChooseASmartArtGraphic;

        public string ExcelCoreRibbonHome;

        public string ExcelCoreBoxChooseCommands;

        public string ExcelCoreFindReplace;

        public string ExcelCoreRemoveHyperlink;

        public string ExcelCoreInsertLink;

        public string ExcelCoreEditHyperlink;

        public string ExcelCore_Import1of3;

        public string ExcelCoreImport2of3;

        public string ExcelCoreImport3of3;

        public string ExcelCoreDataHeaders;

        public string ExcelCoreDelimited;

        public string ExcelCoreRibbon;

        public string ExcelCoreFontGroup;
        public string ExcelCoreWinRecorMacro;

        public string ExcelCoreNameMacro;

        public string ExcelCoreExcelOption;

        public string ExcelCoreTrusCenter;

        public string ExcelCoreButtonRemove;

        public string ExcelCoreSignInOffice;

        public string ExcelCoreSaveAsPane;

        public string ExcelCoreGeneral;

        public string ExcelCoreOneDriveFile;

        public string ExcelCoreInsertColumn;

        public string ExcelCoreInsertCel;

        public string ExcelCoreNewRuletypeapplycell;

        public string ExcelCoreOconSets;

        public string ExcelCorePageSetup;

        public string ExcelCoreHorizontally;

        /// <summary>
        /// Assigned only by the English and Vietnamese branches, both with empty text; a Spanish
        /// call leaves whatever it held before.
        /// </summary>
        public string ExcelCoreAutofit;

        /// <summary>
        /// Written in all three branches, although its declaration sits away from the other object
        /// members.
        /// </summary>
        public string ExcelCoreMoveObje;

        public string ExcelCoreAddLabe;

        public string ExcelCorePaneAccessibility;

        public string ExcelCoreRecolor;

        public string ExcelCoreRemoveDuplica;

        public string ExcelCoreThemeColor;

        public string ExcelCoreDragDrop;

        public string ExcelCoreInseRow;

        public string ExcelCoreInsertRow;

        public string ExcelCorePicture;

        public string ExcelCoreColwid;

        public string ExcelcoreRowHeig;

        public string ExcelCoreGlow;

        public string ExcelCoreResetAllPB;

        public string ExcelCoreEditDatSour;

        /// <summary>
        /// Holds a formula prefix with "=" in English and Spanish, and empty text in Vietnamese.
        /// </summary>
        public string ExcelCoreConIf;

        public string ExcelCoreAverag;

        public string ExcelCoreIFSI;

        public string ExcelCoreconcatenar;

        public string ExcelCoreTable;

        /// <summary>
        /// The sheet word without a number: "Sheet", "Hoja" or "Trang_tính".
        /// </summary>
        public string ExcelCoreSheerHoja;

        public string ExcelCoreConditionalF;

        public string ExcelCorePromSi;

        public string ExcelCoreChartGrafic;

        public string ExcelCoreTheme;

        public string ExcelCorePaste;

        public string ExcelCorePaSpecial;

        public string ExcelCoreDelete;

        public string ExcelCoreAutFill;

        public string ExcelCoreDeleteComment;



        public string ExcelCoreFormatPainter;

        public string HeaderFooterTools;

        public string TemplatePreview;

        /// <summary>
        /// The Excel group's own category text, separate from WordCore16Category, which the Word
        /// expert method sets.
        /// </summary>
        public string Category;

        public string BottomUltimos;


        /// <summary>
        /// Fills the Access group, which uses auto-properties instead of fields. Only English and
        /// Spanish have branches, and each assigns every Access property, so any other language
        /// leaves the group as it was.
        /// </summary>
        public void AccessConfLangauge(LMSOEnumLanguages language)
        {
            // Each call runs at most one of the two branches; no Vietnamese text exists for
            // Access.
            if (language == LMSOEnumLanguages.English)
            {
                AccessOp1Sample1 = "";
                Formul = "Forms";
                displaOpt = "Display Options";
                HidenObj = "Show Hidden Objects";
                NamP = "Template name";
                DescP = "Description for the template.";
                TitvP = "Create New Template from This Database";
                Ddbfol = "Default database folder:";
                Ddbfols = "Default database folder";
                CompaClos = "Compact on Close";
                defaultSizeText = "Default text field size:";
                defaultSizeTexts = "Default text field size";
                // Path and sPath differ only by the trailing colon, which matches the two forms of
                // the label: with the colon and without.
                Path = "Path:";
                sPath = "Path";
                TempName = "Template name";
                AplipArt = "Application Part";
                titimpA = "Get External Data - Access Database";
                rutimpA = "File name:";
                veriF = "Relationships";
                ImporObj = "Import Objects";
                TimpEx = "Get External Data - Excel Spreadsheet";
                cajaImpExc = "File name:";
                currendReco = "Current Record";
                // The ampersand is an access-key marker, and the Spanish values keep it before the
                // first letter of the translated verb.
                AddFilter = "&Undo Sort";
                RemovFilter = "&Undo Remove Sort";
                DesFilt = "&Undo Filter";
                DesQuit = "&Undo Remove Filter";
                // The trailing space is part of the text, so a value appended to it reads as a
                // separate word, e.g. "City begins with " plus "Paris".
                Empieza = "City begins with ";
                // A relative folder fragment with escaped backslashes, no leading separator and a
                // trailing one, so it must be joined to a base folder and a file name can follow
                // it directly.
                rutaTemp = "Microsoft\\Templates\\Access\\";
                // Divmed is an int and DivmedMil a string, assigned independently; changing one
                // never updates the other, so both need editing together.
                Divmed = 1440;
                DivmedMil = "1440.0";
                nametitleForm = "Auto_Header";
                Accessop = "Access Options";
                NameNewForm = "Child";
                superp = "Overlapping Windows";
                superpClass = "Overlapping Windows";
                SelectRecord = "Selected Record(s)";
                GroupSortTG = "Grouping Pane";
                Gsort = "Sort";
                // A short fragment of a label rather than a whole word; the Spanish fragment is
                // also short.
                AgrupCon = "Gr";
                autodata = "Auto_Date";
                autoTime = "Auto_Time";
                openFom = "Open";
                DisplayNP = "Display Navigation Pane";
                PerformNAuto = "Perform name AutoCorrect";
                ViewRela = "Relationships";
                AccessImportTQ = "Get External Data - Access Database";
                Accessimporobj = "Import Objects";
                AccessFontText = "Size:";
                AccessStatus = "Status";
                AccessSaveAs = "Save As";
                // AccessCouldnotuse1 ends in a space and AccessCouldnotuse2 starts with a
                // semicolon, so joining them around a name, e.g. "Db.accdb", gives "Could not use
                // Db.accdb; file already in use."
                AccessCouldnotuse1 = "Could not use ";
                AccessCouldnotuse2 = "; file already in use.";
                AccessBtnMSGCouldnotuse = "OK";
                AccessBackstate = "Template Preview";
                ShowSyOb = "Show System Objects";
                AccessPublishAsPDForXPS = "Publish as PDF or XPS";
                AccessEncriptDB = "Set Database Password";
                Access16PropertySheet = "Property Sheet";
                Access16DescriptionSC = "Description:";
                Access16EnforceReferentialIntegrity = "Enforce Referential Integrity";
                Access16UpdateCascadeRI = "Cascade Update Related Fields";
                Access16DeleteCascadeRR = "Cascade Delete Related Records";
                Access16AddTotals = "Totals";
                Access16FormSectionHeader = "FormHeader";
                Access16FormSectionFooter = "FormFooter";
                Access16EmptyCell = "EmptyCell";
                Access16DesignBy = "design by";
                Access16CopyTable = "Copy Of";
                Access16Report = "Report prepared by";
                // Lower case in English while the Spanish value is capitalised and matches
                // autodata, so comparisons must use the exact stored form.
                Access16AutoDate = "auto_date";
            }
            else if (language == LMSOEnumLanguages.Spanish)
            {
                // The Spanish branch assigns the same properties as the English one, though in a
                // slightly different order (Divmed and DivmedMil are apart); the order has no
                // effect on the result.
                AccessOp1Sample1 = "";
                Formul = "Formularios";
                displaOpt = "Opciones de presentación";
                HidenObj = "Mostrar objetos ocultos";
                NamP = "Nombre de plantilla";
                DescP = "Descripción de la plantilla.";
                TitvP = "Crear una plantilla nueva desde la base de datos";
                Ddbfol = "Carpeta de bases de datos predeterminada:";
                Ddbfols = "Carpeta de bases de datos predeterminada";
                CompaClos = "Compactar al cerrar";
                defaultSizeText = "Tamaño predeterminado de campos de texto:";
                defaultSizeTexts = "Tamaño predeterminado de campos de texto";
                Path = "Ruta de acceso:";
                sPath = "Ruta de acceso";
                TempName = "Nombre de plantilla";
                AplipArt = "Elemento de la aplicación";
                titimpA = "Obtener datos externos: Base de datos de Access";
                rutimpA = "Nombre de archivo:";
                veriF = "Relaciones";
                ImporObj = "Importar objetos";
                TimpEx = "Obtener datos externos: Hoja de cálculo de Excel";
                cajaImpExc = "Nombre de archivo:";
                currendReco = "Registro actual";
                AddFilter = "&Deshacer Ordenar";
                RemovFilter = "&Deshacer Quitar orden";
                DesFilt = "&Deshacer Filtrar";
                DesQuit = "&Deshacer Quitar filtro";
                Empieza = "Ciudad comienza por ";
                rutaTemp = "Microsoft\\Plantillas\\Access\\";
                // The Spanish int differs from the English one, and its text counterpart is set a
                // few lines below rather than next to it.
                Divmed = 567;
                nametitleForm = "Auto_Header";
                Accessop = "Opciones de Access";
                NameNewForm = "Secund";
                superp = "Ventanas superpuestas";
                superpClass = "";
                SelectRecord = "Registros seleccionados";
                // Assigned after SelectRecord; it is text, not derived from Divmed, so the two
                // must be kept consistent by hand.
                DivmedMil = "56.70";
                GroupSortTG = "Panel de agrupación";
                Gsort = "Ordenar";
                AgrupCon = "Agru";
                autodata = "Fecha_automática";
                autoTime = "Hora_automática";
                openFom = "Abrir";
                DisplayNP = "Mostrar panel de navegación";
                PerformNAuto = "Realizar Autocorrección de nombres";
                ViewRela = "Relaciones";
                AccessImportTQ = "Obtener datos externos: Base de datos de Access";
                Accessimporobj = "Importar objetos";
                AccessFontText = "Tamaño:";
                AccessStatus = "Estado";
                AccessSaveAs = "Guardar como";
                AccessCouldnotuse1 = "No se pudo usar ";
                AccessCouldnotuse2 = "; el archivo ya está en uso.";
                AccessBtnMSGCouldnotuse = "Aceptar";
                AccessBackstate = "Vista previa de plantillas";
                ShowSyOb = "Mostrar objetos del sistema";
                AccessPublishAsPDForXPS = "Publicar como PDF o XPS";
                AccessEncriptDB = "Establecer contraseña para la base de datos";
                Access16PropertySheet = "Hoja de propiedades";
                Access16DescriptionSC = "Descripción:";
                Access16EnforceReferentialIntegrity = "Exigir integridad referencial";
                Access16UpdateCascadeRI = "Actualizar en cascada los campos relacionados";
                Access16DeleteCascadeRR = "Eliminar en cascada los registros relacionados";
                Access16AddTotals = "Totales";
                Access16FormSectionHeader = "EncabezadoDelFormulario";
                Access16FormSectionFooter = "PieDelFormulario";
                Access16EmptyCell = "CeldaVacía";
                Access16DesignBy = "diseñado por";
                Access16CopyTable = "Copia de";
                Access16Report = "Informe preparado por";
                Access16AutoDate = "Fecha_automática";
            }
        }

        /// <summary>
        /// Access members are auto-properties, unlike the fields of the other groups; reading and
        /// writing look the same to callers, but they cannot be passed by ref or out.
        /// </summary>
        public string AccessOp1Sample1 { get; set; }

        public string Formul { get; set; }

        public string displaOpt { get; set; }

        public string HidenObj { get; set; }


        public string NamP { get; set; }


        public string DescP { get; set; }

        public string TitvP { get; set; }

        public string Ddbfol { get; set; }

        public string Ddbfols { get; set; }

        public string CompaClos { get; set; }

        public string defaultSizeText { get; set; }

        public string defaultSizeTexts { get; set; }

        public string Path { get; set; }

        public string sPath { get; set; }

        public string TempName { get; set; }


        public string AplipArt { get; set; }

        public string titimpA { get; set; }

        public string rutimpA { get; set; }

        public string veriF { get; set; }

        public string ImporObj { get; set; }


        public string TimpEx { get; set; }

        public string cajaImpExc { get; set; }


        public string currendReco { get; set; }


        public string AddFilter { get; set; }


        public string RemovFilter { get; set; }

        public string DesFilt { get; set; }

        public string DesQuit { get; set; }

        public string Empieza { get; set; }

        public string rutaTemp { get; set; }


        /// <summary>
        /// An int, 0 until AccessConfLangauge runs; the English and Spanish branches set different
        /// values.
        /// </summary>
        public int Divmed { get; set; }


        public string nametitleForm { get; set; }

        public string Accessop { get; set; }

        public string NameNewForm { get; set; }

        public string superp { get; set; }

        public string superpClass { get; set; }


        /// <summary>
        /// Text with a period as decimal mark, subject to the same culture rule as the Word margins
        /// when parsed.
        /// </summary>
        public string DivmedMil { get; set; }


        public string SelectRecord { get; set; }

        public string GroupSortTG { get; set; }


        public string Gsort { get; set; }

        public string AgrupCon { get; set; }


        public string autodata { get; set; }

        public string autoTime { get; set; }

        public string openFom { get; set; }

        public string DisplayNP { get; set; }

        public string PerformNAuto { get; set; }

        public string ViewRela { get; set; }

        public string AccessImportTQ { get; set; }


        public string Accessimporobj { get; set; }

        public string AccessFontText { get; set; }

        public string AccessStatus { get; set; }


        public string AccessSaveAs  { get; set; }

        /// <summary>
        /// The first half of the split "could not use" message; the file name goes between this and
        /// AccessCouldnotuse2.
        /// </summary>
        public string AccessCouldnotuse1 { get; set; }

        public string AccessCouldnotuse2 { get; set; }

        public string AccessBtnMSGCouldnotuse { get; set; }

        public string AccessBackstate { get; set; }

        public string ShowSyOb { get; set; }

        public string AccessPublishAsPDForXPS { get; set; }

        public string AccessEncriptDB { get; set; }

        public string Access16PropertySheet { get; set; }

        public string Access16DescriptionSC { get; set; }

        public string Access16EnforceReferentialIntegrity { get; set; }
        public string Access16UpdateCascadeRI { get; set; }

        public string Access16DeleteCascadeRR { get; set; }

        public string Access16AddTotals { get; set; }

        public string Access16FormSectionHeader { get; set; }

        public string Access16FormSectionFooter { get; set; }

        public string Access16EmptyCell { get; set; }

        public string Access16DesignBy    { get; set; }

        public string Access16CopyTable { get; set; }

        public string Access16Report { get; set; }

        public string Access16AutoDate { get; set; }




        /// <summary>
        /// Fills the Outlook group with English or Spanish text; other languages leave it
        /// unchanged. The Spanish branch sets every English member except
        /// OutlookManagingJunkEmailJunkOptions_ and CategoryVolunter, which keep their earlier
        /// values.
        /// </summary>
        public void OutlookConfLangauge(LMSOEnumLanguages language)
        {
            // The Spanish test below is a separate if, not an else-if, so an English call
            // evaluates both tests; only one branch can match.
            if (language == LMSOEnumLanguages.English)
            {
                OutlookPrintSettings = "Settings";
                OutlookPrintTableSytle = "Table Style";
                OutlookFolderSignatures = "Signatures";
                // A multi-line message with CRLF pairs between paragraphs; code that compares it
                // to label text must keep those line breaks exactly.
                OutlookAccessSecurityLbl = "A program is trying to access e-mail address information stored in Outlook. If this is unexpected, click Deny and verify your antivirus software is up-to-date.\r\n\r\nFor more information about e-mail safety and how you might be able to avoid getting this warning, click Help.";

                OutlookAccessSecurityAllowbtn = "Allow";

                OutlookAccessSecurityAllowchk = "Allow access for";

                OutlookWorkingWithContactsImportFile = "Import a File";

                Newbuilding = "Create New Building Block";
                OutlookWorkingWithContactsContacts = "Contacts";

                OutlookWorkingWithContactsFieldNotes = "Notes";

                InsertHyperlink = "Insert Hyperlink";

                // Each language branch sets its own account name and matching e-mail address, so
                // the two must be changed together to stay consistent.
                OutlookAccountName = "Daniel Porter";

                OutlookWorkingWithContactsAddContactPicture =  "Add Contact Picture";
                OutlookWorkingWithContactsFileName = "File name:";

                OutlookWorkingWithContactsAddNewMember = "Add New Member";
                OutlookAccountEmail = "dporter@sample.example";

                OutlookManagingJunkEmailJunkOptions = "Junk E-mail Options";
                // A second spelling of the junk-options title without the hyphen; only the English
                // branch sets it.
                OutlookManagingJunkEmailJunkOptions_ = "Junk Email Options";

                OutlookManagingJunkEmailInbox = "Inbox";

                OutlookManagingJunkEmailJunkEMail = "Junk E-mail";



                QuickStep = "Edit Quick Step";


                ManageQ = "Manage Quick Steps";

                 // The colon is part of the label in both languages.
                 ValidaDatos =    "Allow:";

                LowerRibbon = "Lower Ribbon";

                Include = "Include";

                Signature = "Signature";

                MenuGroup = "Menu Group";

                // Holds the same English text as OutlookPrintSettings, but the two are separate
                // fields.
                PrintCalendarName = "Settings";

                NameTypeCal = "Month View";

                VistaCal = "Calendar";

                FolderSearch = "New Search Folder";

                ContactView = "People";

                CreateNewFolder = "Create New Folder";

                RulesWizard = "Rules Wizard";
                SearchText = "Search Text";

                ColorCategory  ="Color Categories";

                RunRules = "Run Rules Now";

                NavigationOptions = "Navigation Options";

                OutlookOptions  = "Outlook Options";

                OfficeBackground = "Office Background:";
                OfficeTheme = "Office Theme:";

                EmptyFolders = "Empty Deleted Items folders when exiting Outlook";

                NewContact = "Contact";
                Properties = "Properties";
                SingaturesAndStat = "Signatures and Stationery";
                Custom  = "Custom";
                ContactGroup = "Contact Group";
                ThemeOrStationery = "Theme or Stationery";
                RecurringTask = "Task Recurrence";
                AcceptOrDeclineAuto = "Automatic Accept or Decline";
                ScheduleMeeting = "Propose new time";
                ScheduleEvent = "Event";
                ShareCalendar  = "Send a Calendar via E-mail";
                PublishCalendar = "Publish Calendar to Custom Server";
                ExportDataFile = "Export Outlook Data File";
                Draft = "Drafts";
                SentItems = "Sent";
                Inbox = "Inbox";
                Tasks = "Tasks";
                Notes = "Notes";
                Mail   = "Mail";
                CalendarItems = "Calendar";
                Contacts = "Contacts";
                // Set only in the English branch; a Spanish call leaves it as it was, or null on a
                // fresh instance.
                CategoryVolunter = "Volunteer";
                FolderWeb = "Web";
                MarkComplete = "Mark Complete";
                MemoStyle = "Memo Style";
                AssignTask = "Task";
                CreateRules = "Create Rule";
                AutomaticReply = "Select a Reply Template";
                Font = "Font";
                Seminar = "Seminar";
                OutConfirmDelete = "Confirm Delete";
                // The Archive field holds a properties label in both languages; use the stored
                // text, not the name.
                Archive = "Properties";
                RulesAlerts = "Rules and alerts";
                OutlookReplyAutomatic = "Automatic Replies";
                SelectMember = "Select Members";

            }
            // Spanish branch for the Outlook group; apart from the two members named on the
            // method, it assigns everything the English branch does.
            if (language == LMSOEnumLanguages.Spanish)
            {
                OutlookPrintSettings = "Configuración";
                OutlookPrintTableSytle = "Tabla";
                OutlookFolderSignatures = "Firmas";
                OutlookAccessSecurityLbl = "Un programa intenta obtener acceso a direcciones de correo de Outlook. Si esto es inesperado, haga clic en Denegar y mire si el antivirus está actualizado.\r\n\r\nPara más detalles sobre seguridad del correo y cómo evitar esta advertencia, haga clic en Ayuda.";

                OutlookAccessSecurityAllowbtn = "Permitir";

                OutlookAccessSecurityAllowchk = "Permitir acceso a";

                OutlookWorkingWithContactsImportFile = "Importar un archivo";

                OutlookWorkingWithContactsContacts = "Contactos";

                OutlookWorkingWithContactsFieldNotes = "Notas";

                OutlookWorkingWithContactsAddContactPicture =  "Agregar imagen de contacto";
                OutlookWorkingWithContactsFileName = "Nombre de archivo:";

                OutlookWorkingWithContactsAddNewMember = "Agregar nuevo integrante";

                Newbuilding = "Crear nuevo bloque de creación";

                InsertHyperlink = "Insertar hipervínculo";

                OutlookAccountName = "Lucía Herrera";

                OutlookAccountEmail = "lherrera@sample.example";

                // The Spanish text ends with a colon while the English one does not, so an exact
                // comparison must use the string as stored for each language.
                OutlookManagingJunkEmailJunkOptions = "Opciones de correo electrónico no deseado:";

                OutlookManagingJunkEmailInbox = "Bandeja de entrada";

                OutlookManagingJunkEmailJunkEMail = "Correo electrónico no deseado";

                QuickStep = "Editar paso rápido";


                ManageQ = "Administrar Pasos rápidos";

                ValidaDatos = "Permitir:";

                LowerRibbon = "Cinta de opciones inferior";

                Include = "Incluir";

                Signature = "Firma";

                MenuGroup = "Menú Grupo";

                PrintCalendarName = "Configuración";

                NameTypeCal = "Vista Mes";

                VistaCal = "Calendario";

                FolderSearch = "Nueva carpeta de búsqueda";

                ContactView = "Personas";
                CreateNewFolder = "Crear nueva carpeta";

                RulesWizard = "Asistente para reglas";

                SearchText = "Buscar texto";

                ColorCategory = "Categorías de color";
                RunRules = "Ejecutar reglas ahora";

                NavigationOptions = "Opciones de navegación";

                OutlookOptions = "Opciones de Outlook";

                OfficeBackground = "Fondo de Office:";
                OfficeTheme = "Tema de Office:";

                EmptyFolders = "Vaciar la carpeta Elementos eliminados al salir de Outlook";
                NewContact  = "Contacto";
                Properties = "Propiedades";
                SingaturesAndStat = "Firmas y platilla";
                Custom = "Personalizar";
                ContactGroup = "Grupo de contactos";
                ThemeOrStationery = "Tema o diseño de fondo";
                RecurringTask = "Repetir tarea";
                AcceptOrDeclineAuto = "Aceptar o Rechazar automáticamente";
                ScheduleMeeting = "Proponer nueva hora";
                ScheduleEvent = "Evento";

                PublishCalendar = "Publicar calendario en servidor personalizado";
                ShareCalendar = "Enviar un calendario por correo electrónico";

                ExportDataFile = "Exportar a un archivo";
                Draft = "Borrador";
                SentItems = "Elementos enviados";
                Inbox = "Bandeja de entrada";

                Tasks = "Tareas";
                Mail  = "Correo";
                Notes = "Notas";
                CalendarItems = "Calendario";
                Contacts = "Contactos";
                FolderWeb = "Web";
                // MarkComplete, MemoStyle, AssignTask, OutConfirmDelete and OutlookReplyAutomatic
                // stay in English in the Spanish branch, so switching from English does not change
                // them.
                MarkComplete = "Mark Complete";
                MemoStyle = "Memo Style";
                AssignTask = "Task";
                CreateRules = "Crear regla";
                AutomaticReply = "Seleccione una plantilla de respuesta";
                Font = "Fuente";
                Seminar = "Seminario";
                OutConfirmDelete = "Confirm Delete";
                Archive = "Propiedades";
                RulesAlerts = "Reglas y alertas";
                OutlookReplyAutomatic = "Automatic Replies";
                SelectMember = "Seleccionar miembros";
            }
        }

        /// <summary>
        /// Outlook fields, null until OutlookConfLangauge runs with English or Spanish.
        /// </summary>
        public string OutlookPrintSettings;

        public string OutlookPrintTableSytle;

        public string OutlookFolderSignatures;

        /// <summary>
        /// Holds the multi-line security message, including its CRLF line breaks.
        /// </summary>
        public string OutlookAccessSecurityLbl;

        public string OutlookAccessSecurityAllowbtn;

        public string OutlookAccessSecurityAllowchk;

        public string OutlookWorkingWithContactsImportFile;

        public string OutlookWorkingWithContactsContacts;

        public string OutlookWorkingWithContactsFieldNotes;

        public string OutlookWorkingWithContactsAddContactPicture;
        public string OutlookWorkingWithContactsFileName;

        public string OutlookWorkingWithContactsAddNewMember;

        public string OutlookManagingJunkEmailJunkOptions;
        public string OutlookManagingJunkEmailInbox;
        public string OutlookManagingJunkEmailJunkEMail;

        public string Newbuilding;

        public string InsertHyperlink;
        /// <summary>
        /// Account name and e-mail address set as a pair by each language branch.
        /// </summary>
        public string OutlookAccountName;
        public string OutlookAccountEmail;
        public string QuickStep;

        public string ManageQ;

        public string ValidaDatos;

        public string LowerRibbon;

        public string Include;

        public string Signature;

        public string MenuGroup;

        public string PrintCalendarName;

        public string NameTypeCal;

        public string VistaCal;

        public string FolderSearch;
        public string ContactView;
        public string CreateNewFolder;

        public string RulesWizard;

        public string SearchText;
        public string ColorCategory;

        public string RunRules;

        public string NavigationOptions;

        public string OutlookOptions;

        public string OfficeBackground;

        public string OfficeTheme;

        public string EmptyFolders;
        public string NewContact;
        public string Properties;
        public string SingaturesAndStat;
        public string Custom;

        public string ContactGroup;

        public string ThemeOrStationery ;

        public string RecurringTask;

        public string AcceptOrDeclineAuto;

        public string ScheduleMeeting;
        public string ScheduleEvent;
        public string ShareCalendar;
        public string PublishCalendar;

        public string ExportDataFile;

        public string Draft;
        public string SentItems;
        /// <summary>
        /// The general inbox label, separate from OutlookManagingJunkEmailInbox even though the two
        /// hold the same text in each language.
        /// </summary>
        public string Inbox;
        public string Tasks;

        public string Mail;
        public string Notes;
        public string CalendarItems;
        public string Contacts;

        /// <summary>
        /// Written only by the English branch of the Outlook method.
        /// </summary>
        public string CategoryVolunter;

        public string FolderWeb;

        public string MarkComplete;

        public string MemoStyle;

        public string AssignTask;

        public string CreateRules;

        public string AutomaticReply;

        /// <summary>
        /// Outlook's font label, separate from PowerPoint's IncreaseFont and Excel's
        /// ExcelCoreFontGroup.
        /// </summary>
        public string Font;

        public string Seminar;

        public string OutConfirmDelete;

        public string Archive;

        public string RulesAlerts;
        /// <summary>
        /// The hyphen-free junk-options title, set only by the English branch; after a Spanish-only
        /// call it is still null.
        /// </summary>
        public string OutlookManagingJunkEmailJunkOptions_;

        public string OutlookReplyAutomatic;

        /// <summary>
        /// Last member of the Outlook group; like the others it is written only when the Outlook
        /// method runs with English or Spanish.
        /// </summary>
        public string SelectMember;
    }
}
