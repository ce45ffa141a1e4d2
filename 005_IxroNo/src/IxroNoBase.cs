/*
 * Keeps the display texts of several application areas on one object, in three languages. Each
 * #region pairs a block of public members, nearly all strings, with one setter, such as
 * AccessConfLangauge, that switches on a MINETRAEnums.MINETRAEnumLanguages value and overwrites
 * those members with ENU, ESP or VNM literals. Every setter assigns only members declared in its
 * own region, so the seven setters share no state, can run in any order, and can run again to
 * switch language. Members that a chosen branch does not list keep what they held before: null or
 * zero on a fresh instance, otherwise the text of the last language applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace IxroNo
{
    /// <summary>
    /// Nothing here is static, so each instance carries its own language state and two instances
    /// can hold different languages at once. There is no locking: if a setter runs on one thread
    /// while another thread reads members, the reader can see a mix of old and new language texts,
    /// because each assignment lands separately and nothing groups them.
    /// </summary>
    public class IxroNoBase
    {

        #region Access
        /// <summary>
        /// All three branches of AccessConfLangauge assign the empty string here. Once any handled
        /// language has been applied, it therefore reads as empty text, not null, and a null check
        /// alone cannot tell it apart from a caption that was set.
        /// </summary>
        public string AccessOp1Sample1 { get; set; }
        public string Formul { get; set; }
        public string displaOpt { get; set; }
        public string HidenObj { get; set; }
        /// <summary>
        /// NamP and TempName receive identical literals in every branch, for example 'Template
        /// name' under ENU and 'Nombre de plantilla' under ESP, so the template-name caption is
        /// available under either member. Editing one translation without the other makes the two
        /// members diverge for that language only.
        /// </summary>
        public string NamP { get; set; }
        public string DescP { get; set; }
        public string TitvP { get; set; }
        /// <summary>
        /// Ddbfol and Ddbfols differ only by a trailing colon in every branch, for example 'Default
        /// database folder:' against 'Default database folder' under ENU.
        /// defaultSizeText/defaultSizeTexts and Path/sPath follow the same pattern, so each caption
        /// exists both with and without its colon, and an exact string comparison has to pick the
        /// member whose form matches.
        /// </summary>
        public string Ddbfol { get; set; }
        public string Ddbfols { get; set; }
        public string CompaClos { get; set; }
        public string defaultSizeText { get; set; }
        public string defaultSizeTexts { get; set; }
        /// <summary>
        /// Path is an instance property, so inside IxroNoBase the simple name Path resolves to this
        /// string and not to any type of that name. Code added to this class that needs the
        /// file-path helper type has to write it fully qualified, as System.IO.Path.
        /// </summary>
        public string Path { get; set; }
        public string sPath { get; set; }
        public string TempName { get; set; }
        public string AplipArt { get; set; }
        public string titimpA { get; set; }
        public string rutimpA { get; set; }
        /// <summary>
        /// veriF and ViewRela carry the same literal in every branch ('Relationships',
        /// 'Relaciones', 'Quan hệ'). AccessRaletionPanelScreen matches them under ENU and ESP but
        /// gets the longer 'Các mối quan hệ' under VNM, so the three are interchangeable only for
        /// the first two languages.
        /// </summary>
        public string veriF { get; set; }
        public string ImporObj { get; set; }
        public string TimpEx { get; set; }
        /// <summary>
        /// Matches rutimpA under ENU and ESP ('File name:' and 'Nombre de archivo:'). Under VNM
        /// this member is set to the empty string while rutimpA gets the translated caption 'Tên
        /// tệp:', so the two stop being equal there.
        /// </summary>
        public string cajaImpExc { get; set; }
        public string currendReco { get; set; }

        /// <summary>
        /// Going by the values, AddFilter and RemovFilter hold undo captions for sorting, while
        /// DesFilt, DesFilt2 and DesQuit hold undo captions for filtering. Each value begins with
        /// an ampersand that is part of the stored string. In Windows menu text a single ampersand
        /// marks the next letter as the access key and is not drawn, so these values equal the raw
        /// caption, ampersand included, not the drawn text.
        /// </summary>
        public string AddFilter { get; set; }
        public string RemovFilter { get; set; }
        public string DesFilt { get; set; }
        /// <summary>
        /// Assigned by the ENU and ESP branches only. After AccessConfLangauge(VNM) it keeps
        /// whatever an earlier call left in it: the ENU or ESP text if one of those ran before, or
        /// null on an instance where neither ever ran.
        /// </summary>
        public string DesFilt2 { get; set; }
        public string DesQuit { get; set; }
        /// <summary>
        /// Ends with a space in every branch, so appending a value directly yields a readable
        /// phrase. Under ENU, 'City begins with ' followed by "B" gives 'City begins with B'; the
        /// ESP form 'Ciudad comienza por ' behaves the same way.
        /// </summary>
        public string Empieza { get; set; }
        /// <summary>
        /// A relative folder path written with escaped backslashes, so the runtime string contains
        /// single backslashes and ends with one, and appending a file name needs no extra
        /// separator. ESP and VNM share one literal whose middle segment is 'Plantillas'; ENU uses
        /// 'Templates' in that position. Being relative, it gives a full path only after it is
        /// joined to some base folder.
        /// </summary>
        public string rutaTemp { get; set; }
        /// <summary>
        /// The only int in the region. Each branch sets it together with the string DivmedMil, but
        /// neither is computed from the other. ENU pairs 1440 with "1440.0", while ESP and VNM pair
        /// 567 with "56.70". Editing one literal leaves its partner unchanged, and before any
        /// handled call Divmed is 0.
        /// </summary>
        public int Divmed { get; set; }
        /// <summary>
        /// Gets 'Auto_Header' in all three branches, so its value never depends on the language
        /// chosen. It only matters that AccessConfLangauge has run at least once with ENU, ESP or
        /// VNM; before that it is null.
        /// </summary>
        public string nametitleForm { get; set; }
        public string Accessop { get; set; }
        public string NameNewForm { get; set; }
        /// <summary>
        /// superp and superpClass hold the same text under ENU. ESP and VNM translate superp but
        /// set superpClass to the empty string, so superpClass is non-empty only after
        /// AccessConfLangauge(ENU) has been the most recent call.
        /// </summary>
        public string superp { get; set; }
        public string superpClass { get; set; }
        public string SelectRecord { get; set; }
        /// <summary>
        /// A decimal number stored as text, written with '.' as the separator in every branch, ESP
        /// included. double.Parse defaults to the current culture and allows group separators, so
        /// under a culture such as es-ES the '.' is read as a thousands mark and "56.70" becomes
        /// 5670. CultureInfo.InvariantCulture reads it as 56.7.
        /// </summary>
        public string DivmedMil { get; set; }
        public string GroupSortTG { get; set; }
        public string Gsort { get; set; }
        /// <summary>
        /// Short fragments under ENU and ESP ('Gr', 'Agru'), while VNM assigns the whole word
        /// 'Nhóm'. A fragment like this equals a longer caption only under a prefix or substring
        /// test such as StartsWith or Contains, never under Equals.
        /// </summary>
        public string AgrupCon { get; set; }
        /// <summary>
        /// Underscore-joined words. ENU and VNM use the same 'Auto_Date' and 'Auto_Time' text,
        /// while ESP translates them as 'Fecha_automática' and 'Hora_automática', so an exact
        /// comparison under ESP must include the accented letters.
        /// </summary>
        public string autodata { get; set; }
        public string autoTime { get; set; }
        public string openFom { get; set; }
        public string DisplayNP { get; set; }
        public string PerformNAuto { get; set; }
        public string ViewRela { get; set; }

        /// <summary>
        /// AccessImportTQ repeats titimpA, and Accessimporobj repeats ImporObj, in every branch.
        /// Each pair therefore carries the same text whichever language was applied, and changing
        /// one translation alone breaks that equality.
        /// </summary>
        public string AccessImportTQ { get; set; }
        public string Accessimporobj { get; set; }
        public string AccessFontText { get; set; }
        public string AccessStatus { get; set; }
        public string AccessSaveAs { get; set; }
        /// <summary>
        /// The first part ends with a space and the second starts with a semicolon, so first + name
        /// + second forms one message. Under ENU with the name Sales.accdb this gives 'Could not
        /// use Sales.accdb; file already in use.' VNM sets both parts and the button caption to the
        /// empty string, so the same join yields only the name.
        /// </summary>
        public string AccessCouldnotuse1 { get; set; }
        public string AccessCouldnotuse2 { get; set; }
        /// <summary>
        /// The button caption that goes with the two message parts above: 'OK' under ENU and
        /// 'Aceptar' under ESP. VNM sets it to the empty string.
        /// </summary>
        public string AccessBtnMSGCouldnotuse { get; set; }
        public string AccessBackstate { get; set; }
        /// <summary>
        /// Assigned under ENU and ESP only. The VNM branch gives AccessBackstate a preview caption
        /// but does not list this member, so after a VNM call it keeps the value from the previous
        /// call, or null on a fresh instance.
        /// </summary>
        public string AccessBackState3651803 { get; set; }
        public string ShowSyOb { get; set; }
        public string AccessPublishAsPDForXPS { get; set; }
        public string AccessEncriptDB { get; set; }
        /// <summary>
        /// Every branch assigns all thirteen Access16 members. Where VNM has no translation, for
        /// Access16DesignBy and Access16Report, it writes the empty string, so after VNM those read
        /// as empty instead of keeping an earlier language's text.
        /// </summary>
        public string Access16PropertySheet { get; set; }
        public string Access16DescriptionSC { get; set; }
        public string Access16EnforceReferentialIntegrity { get; set; }
        public string Access16UpdateCascadeRI { get; set; }
        public string Access16DeleteCascadeRR { get; set; }
        public string Access16AddTotals { get; set; }
        /// <summary>
        /// Written as single tokens with no spaces. ENU and VNM use the same literals for the
        /// header, footer and Access16EmptyCell, while ESP joins its translated words in the same
        /// way, for example 'EncabezadoDelFormulario' and 'CeldaVacía'.
        /// </summary>
        public string Access16FormSectionHeader { get; set; }
        public string Access16FormSectionFooter { get; set; }
        public string Access16EmptyCell { get; set; }
        public string Access16DesignBy { get; set; }
        /// <summary>
        /// Has no trailing space in any branch, so joining it to a table name needs an explicit
        /// separator. Under ENU, 'Copy Of' + ' ' + 'Orders' gives 'Copy Of Orders'; without the
        /// space the result is 'Copy OfOrders'.
        /// </summary>
        public string Access16CopyTable { get; set; }
        public string Access16Report { get; set; }
        /// <summary>
        /// Differs from autodata only in letter case under ENU and VNM ('auto_date' against
        /// 'Auto_Date'). An ordinal comparison treats the two as different, while
        /// StringComparison.OrdinalIgnoreCase treats them as equal. Under ESP both members carry
        /// 'Fecha_automática'.
        /// </summary>
        public string Access16AutoDate { get; set; }
        public string AccessRaletionPanelScreen { get; set; }
        public string ChangeTypeJoinOne { get; set; }
        public string ChangeTypeJoinTwo { get; set; }

        /// <summary>
        /// Overwrites the members declared above in this region with the literals for the chosen
        /// language. Nothing is read or calculated: each branch is a flat list of assignments
        /// ending in break, so the order of lines inside a branch has no effect. Repeating a call
        /// with the same language reproduces the same state, and calling it with another language
        /// replaces only the members that branch lists.
        /// </summary>
        public void AccessConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            // There is no default case. A language value other than ENU, ESP or VNM matches no
            // branch, so the call returns without changing any member, and the members keep their
            // previous values or their null and zero defaults.
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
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
                        AddFilter = "&Undo Sort";
                        RemovFilter = "&Undo Remove Sort";
                        DesFilt = "&Undo Filter";
                        DesFilt2 = "&Undo Apply Filter";
                        DesQuit = "&Undo Remove Filter";
                        Empieza = "City begins with ";
                        rutaTemp = "Microsoft\\Templates\\Access\\";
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
                        AccessCouldnotuse1 = "Could not use ";
                        AccessCouldnotuse2 = "; file already in use.";
                        AccessBtnMSGCouldnotuse = "OK";
                        AccessBackstate = "Blank database - Template Preview";
                        AccessBackState3651803 = "Template Preview";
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
                        Access16AutoDate = "auto_date";
                        AccessRaletionPanelScreen = "Relationships";
                        ChangeTypeJoinOne = "Edit Relationships";
                        ChangeTypeJoinTwo = "Join Properties";
                        break;
                    }

                // Assigns the same members as the ENU branch, in a slightly different order.
                // Because no assignment reads another member, the different order does not change
                // the resulting state.
                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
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
                        DesFilt2 = "&Deshacer Aplicar filtro";
                        DesQuit = "&Deshacer Quitar filtro";
                        Empieza = "Ciudad comienza por ";
                        rutaTemp = "Microsoft\\Plantillas\\Access\\";
                        // ESP assigns Divmed and DivmedMil several lines apart, 567 here and
                        // "56.70" further down. The gap has no effect, because no statement in the
                        // branch reads either value before the branch ends.
                        Divmed = 567;
                        nametitleForm = "Auto_Header";
                        Accessop = "Opciones de Access";
                        NameNewForm = "Secund";
                        superp = "Ventanas superpuestas";
                        superpClass = "";
                        SelectRecord = "Registros seleccionados";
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
                        AccessBackstate = "Base de datos en blanco: vista previa de plantilla";
                        AccessBackState3651803 = "Vista previa de plantillas";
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
                        AccessRaletionPanelScreen = "Relaciones";
                        ChangeTypeJoinOne = "Modificar relaciones";
                        ChangeTypeJoinTwo = "Propiedades de la combinación";
                        break;
                    }
                // Assigns fewer members than the other two branches. DesFilt2 and
                // AccessBackState3651803 are not listed, so they keep whatever an earlier call
                // left in them. Several other members are set to the empty string, and that empty
                // string replaces any earlier text.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        AccessOp1Sample1 = "";
                        Formul = "Biểu mẫu";
                        displaOpt = "Tùy chọn hiển thị";
                        HidenObj = "Hiện đối tượng ẩn";
                        NamP = "Tên Mẫu";
                        DescP = "Mô tả dành cho mẫu.";
                        TitvP = "Tạo Mẫu Mới Từ Cơ Sở Dữ Liệu Này";
                        Ddbfol = "Thư mục cơ sở dữ liệu mặc định:";
                        Ddbfols = "Thư mục cơ sở dữ liệu mặc định";
                        CompaClos = "Nén khi đóng";
                        defaultSizeText = "Kích thước trường văn bản mặc định:";
                        defaultSizeTexts = "Kích thước trường văn bản mặc định";
                        Path = "Đường dẫn:";
                        sPath = "Đường dẫn";
                        TempName = "Tên Mẫu";
                        AplipArt = "Phần ứng dụng";
                        titimpA = "Lấy dữ liệu ngoài - Cơ sở dữ liệu Access";
                        rutimpA = "Tên tệp:";
                        veriF = "Quan hệ";
                        ImporObj = "Nhập đối tượng";
                        TimpEx = "Lấy dữ liệu ngoài - Bảng tính Excel";
                        cajaImpExc = "";
                        currendReco = "Bản ghi hiện tại";
                        AddFilter = "&Hoàn tác Sắp xếp";
                        RemovFilter = "&Hoàn tác Loại bỏ sắp xếp";
                        DesFilt = "&Hoàn tác Lọc";
                        DesQuit = "&Hoàn tác Loại bỏ bộ lọc";
                        Empieza = "Ciudad bắt đầu bằng ";
                        rutaTemp = "Microsoft\\Plantillas\\Access\\";
                        Divmed = 567;
                        nametitleForm = "Auto_Header";
                        Accessop = "Tùy chọn Access";
                        NameNewForm = "Con";
                        superp = "Chồng lấp Windows";
                        superpClass = "";
                        SelectRecord = "Bản ghi đã chọn";
                        DivmedMil = "56.70";
                        GroupSortTG = "Vùng thả";
                        Gsort = "Sắp xếp";
                        AgrupCon = "Nhóm";
                        autodata = "Auto_Date";
                        autoTime = "Auto_Time";
                        openFom = "Mở";
                        DisplayNP = "Hiển thị ngăn dẫn hướng";
                        PerformNAuto = "Thực hiện tự động sửa tên";
                        ViewRela = "Quan hệ";
                        AccessImportTQ = "Lấy dữ liệu ngoài - Cơ sở dữ liệu Access";
                        Accessimporobj = "Nhập đối tượng";
                        AccessFontText = "Kích cỡ:";
                        AccessStatus = "Trạng thái";
                        AccessSaveAs = "Lưu Như";
                        AccessCouldnotuse1 = "";
                        AccessCouldnotuse2 = "";
                        AccessBtnMSGCouldnotuse = "";
                        AccessBackstate = "Xem trước Mẫu";
                        ShowSyOb = "Hiện đối tượng hệ thống";
                        AccessPublishAsPDForXPS = "Phát hành như PDF hoặc XPS";
                        AccessEncriptDB = "Đặt Mật khẩu Cơ sở dữ liệu";

                        Access16PropertySheet = "Trang Thuộc tính";
                        Access16DescriptionSC = "Mô tả:";
                        Access16EnforceReferentialIntegrity = "Bắt buộc toàn vẹn liên quan";
                        Access16UpdateCascadeRI = "Chồng tầng cập nhật trường liên quan";
                        Access16DeleteCascadeRR = "Chồng tầng xóa bỏ trường liên quan";
                        Access16AddTotals = "Tổng";
                        Access16FormSectionHeader = "FormHeader";
                        Access16FormSectionFooter = "FormFooter";
                        Access16EmptyCell = "EmptyCell";
                        Access16DesignBy = "";
                        Access16CopyTable = "Bản sao của";
                        Access16Report = "";
                        Access16AutoDate = "auto_date";
                        AccessRaletionPanelScreen = "Các mối quan hệ";
                        ChangeTypeJoinOne = "Chỉnh sửa mối quan hệ";
                        ChangeTypeJoinTwo = "Tham gia thuộc tính";
                        break;
                    }
            }
        }
        #endregion

        #region Excel
        /// <summary>
        /// The only auto-property in this region; the region's other members are public fields.
        /// ExcelCoreConfLangauge assigns it only in its VNM branch, so after ENU or ESP it keeps
        /// its previous value, which is null on a fresh instance.
        /// </summary>
        public string Bottom { get; set; }
        /// <summary>
        /// Public fields rather than properties. Type.GetProperties and property-based data binding
        /// do not see them, while Type.GetFields does. Plain C# reads and writes look the same as
        /// for the properties in the other regions. ENU gives this field 'Settings' and ESP
        /// 'Configuración', the same words as the other regions' Op1Sample1 members.
        /// </summary>
        public string ExcelCoreOp1Sample1;
        public string ExcelCoreCellsFormat;
        /// <summary>
        /// Keeps the literal '(,)' under both ENU and ESP while the surrounding words are
        /// translated, so the separator sign in the caption stays the same for both languages. VNM
        /// assigns the empty string.
        /// </summary>
        public string ExcelCoreseparadorcoma;
        public string ExcelCoreStyle;
        public string ExcelCoreEditForm;
        public string EcelCoreNewFormat;
        public string ExcelCoreArrange;
        public string ExcelCorePrint;
        public string ExcelCoreSMargin;
        /// <summary>
        /// Going by the values, every branch assigns the orientation caption here ('Orientation',
        /// 'Orientación', 'Hướng'). The two orientation choices are in ExcelCoreorientType and
        /// ExcelCoreOriLasdspace.
        /// </summary>
        public string ExcelCorePrintSettings;
        public string ExcelCoreViePrint;
        public string ExcelCoreorientType;
        public string ExcelCoreMArginPrint;
        public string ExcelCoreTypeMarg;
        public string ExcelCorePrintSize;
        public string ExcelCoreFImage;
        /// <summary>
        /// The '&amp;P' sequence is copied unchanged into all three languages, and only the word
        /// before it is translated: 'Page &amp;P', 'Página &amp;P', 'Trang &amp;P'. Code that looks
        /// for '&amp;P' in this value finds it under every language.
        /// </summary>
        public string ExcelCorePage;
        public string ExcelCorePrintwhat;
        /// <summary>
        /// The word placed between two numbers: 'of' under ENU, 'de' under ESP, '/' under VNM.
        /// Joining 1, this value and 3 with spaces gives '1 of 3', '1 de 3' or '1 / 3', the same
        /// wording the text-import wizard titles below use in each language.
        /// </summary>
        public string ExcelCoreNUmSheet;
        public string ExcelCoreGruopShet;
        /// <summary>
        /// Going by the values, holds a paper-size name: 'Letter' under ENU and 'Carta' under ESP.
        /// VNM sets it to the empty string.
        /// </summary>
        public string ExcelCoreOfi;
        public string ExcelCoreChangeChart;
        public string ExcelCoreQuickLa;
        public string ExcelCoreSelectDataS;
        public string ExcelCoreClearSparkline;
        public string ExcelCoreSparklinesW;
        public string ExcelCoreOriLasdspace;
        public string ExcelCoreWindGreater;
        /// <summary>
        /// Going by the values, ExcelCoreMoveChart holds a general 'Move Object' caption, not a
        /// chart-specific one, while ExcelCoreMoveObje holds 'Nudge Object'. Both are translated in
        /// every branch.
        /// </summary>
        public string ExcelCoreMoveChart;
        public string ExcelCoreResize;
        public string ExcelCoreAddLegend;
        public string ExcelCoreRectangle;
        public string ExcelCoreInsertPicture;
        /// <summary>
        /// ExcelCoreImageT and ExcelCoreImage2 hold 'Picture 3' and 'Picture 4' under both ENU and
        /// ESP, so ESP does not translate these two. VNM sets both to the empty string.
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
        /// <summary>
        /// ExcelCoreSmarArtList is 'list' and ExcelXOrePaneFormatObject is 'Format Object' in all
        /// three branches, so these two never vary with language even though they are assigned in
        /// every case.
        /// </summary>
        public string ExcelCoreSmarArtList;
        public string ExcelXOrePaneFormatObject;
        public string ExcelCoreControlFornatShape;
        public string ExcelCoreColorSmartArt;
        public string ExcelCoreApplyStyleSmartArt;
        /// <summary>
        /// Under every branch this value is cut short and ends with three full stops ('...'), not a
        /// single ellipsis character. It equals only a caption shortened at exactly the same point,
        /// and a comparison with the full caption fails unless a prefix test drops the dots first.
        /// </summary>
        public string ExcelCoreLayoutSmartArt;
        public string ExcelCoreChooseASmartArtGraphic;
        public string ExcelCoreRibbonHome;
        public string ExcelCoreBoxChooseCommands;
        public string ExcelCoreFindReplace;
        public string ExcelCoreRemoveHyperlink;
        public string ExcelCoreInsertLink;
        public string ExcelCoreEditHyperlink;
        /// <summary>
        /// The three wizard-title members differ only in the step number. Each language keeps its
        /// own joining word: 'Step 1 of 3', 'paso 1 de 3', 'Bước 1 / 3'. Note that the first
        /// member's name contains an underscore and the other two do not.
        /// </summary>
        public string ExcelCore_Import1of3;
        public string ExcelCoreImport2of3;
        public string ExcelCoreImport3of3;
        /// <summary>
        /// Ends with a full stop in all three branches ('My data has headers.'). An exact
        /// comparison with text lacking the final full stop does not match.
        /// </summary>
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
        /// <summary>
        /// Holds a whole window-title literal: a workbook file name with an .xlsx extension
        /// followed by a title suffix. ESP translates only the file-name part and keeps the suffix
        /// as is, while VNM assigns the empty string.
        /// </summary>
        public string ExcelCoreOneDriveFile;
        public string ExcelCoreInsertColumn;
        public string ExcelCoreInsertCel;
        /// <summary>
        /// A full sentence under ENU and ESP ('Format all cells based on their values' and its ESP
        /// translation). VNM sets it to the empty string.
        /// </summary>
        public string ExcelCoreNewRuletypeapplycell;
        public string ExcelCoreOconSets;
        public string ExcelCorePageSetup;
        public string ExcelCoreHorizontally;
        /// <summary>
        /// Both ENU and VNM set this to the empty string. The ESP branch does not list it, so after
        /// ExcelCoreConfLangauge(ESP) it keeps the value from the previous call, or null on a fresh
        /// instance.
        /// </summary>
        public string ExcelCoreAutofit;
        public string ExcelCoreMoveObje;
        public string ExcelCoreAddLabe;
        /// <summary>
        /// Both pane members hold the same untranslated strings in all three branches,
        /// 'Accessibility Checker' and 'Accessibility'. Their values are therefore the same under
        /// every language the setter handles.
        /// </summary>
        public string ExcelCorePaneAccessibility;
        public string ExcelCorePaneAccessibility2;
        public string ExcelCoreRecolor;
        public string ExcelCoreRemoveDuplica;
        public string ExcelCoreThemeColor;
        public string ExcelCoreDragDrop;
        /// <summary>
        /// Going by the values, ExcelCoreInseRow holds the insert-rows caption, while
        /// ExcelCoreInsertRow holds the same text as ExcelCoreInsertCel in every branch: 'Insert
        /// Cells', 'Insertar celdas', 'Chèn Các ô'.
        /// </summary>
        public string ExcelCoreInseRow;
        public string ExcelCoreInsertRow;
        public string ExcelCorePicture;
        public string ExcelCoreColwid;  // Column width
        public string ExcelcoreRowHeig; // Row height
        public string ExcelCoreGlow;
        public string ExcelCoreResetAllPB;
        public string ExcelCoreEditDatSour;
        /// <summary>
        /// Formula prefixes: each starts with '=' and stops at the function name, with no opening
        /// parenthesis. Appending '(A1:A5,"&gt;3")' to the ENU value gives
        /// '=COUNTIF(A1:A5,"&gt;3")'. ESP uses the localized names such as '=CONTAR.SI', and VNM
        /// reuses the ENU names.
        /// </summary>
        public string ExcelCoreConIf;
        public string ExcelCoreAverag;
        public string ExcelCoreIFSI;
        public string ExcelCoreconcatenar;
        /// <summary>
        /// Differs from ExcelCoreconcatenar only under ENU ('=CONCAT' against '=CONCATENATE'). ESP
        /// gives both members '=CONCATENAR' and VNM gives both '=CONCATENATE', so under those two
        /// languages the pair is identical.
        /// </summary>
        public string ExcelCoreconcatena2;
        public string ExcelCoreTable;
        /// <summary>
        /// The bare sheet word in each language: 'Sheet', 'Hoja', 'Trang_tính'. The
        /// ExcelExpertSheet member of the next region holds this same word followed by '1!' in
        /// every branch, for example 'Hoja1!'.
        /// </summary>
        public string ExcelCoreSheerHoja;
        public string ExcelCoreConditionalF;
        public string ExcelCorePromSi; // AVERAGE.IF
        public string ExcelCoreChartGrafic; // Chart
        /// <summary>
        /// ExcelCoreTheme and ExcelCoreThemeColor hold the modify-theme and modify-theme-colors
        /// captions. Under ENU and ESP they match ApplyTheme and ApplythemeCol, which
        /// WordCoreConfLangauge assigns separately, so each pair must be edited on its own.
        /// </summary>
        public string ExcelCoreTheme;
        public string ExcelCorePaste;
        public string ExcelCorePaSpecial;   // Paste special
        public string ExcelCoreDelete;
        public string ExcelCoreAutFill;  // AutoFill
        public string ExcelCoreAutFill2; // FlashFill
        /// <summary>
        /// Going by the values, ExcelCoreDeleteComment holds the delete-comment caption and
        /// ExcelCoreDeleteComment2019 the delete-note caption. Both are assigned and translated in
        /// all three branches.
        /// </summary>
        public string ExcelCoreDeleteComment;
        public string ExcelCoreDeleteComment2019;
        /// <summary>
        /// A lower-case phrase rather than a title-case caption under ENU and ESP ('apply the
        /// copied format to another object'). VNM sets it to the empty string.
        /// </summary>
        public string ExcelCoreFormatPainter;

        /// <summary>
        /// In the ENU value the ampersand stands between spaces as a word ('Header &amp; Footer
        /// Tools'), unlike the '&amp;P' in ExcelCorePage. ESP spells the joining word out, and VNM
        /// keeps the ampersand.
        /// </summary>
        public string HeaderFooterTools;
        public string TemplatePreview;
        public string Category;
        public string SearchTemplateOnline;
        /// <summary>
        /// 'Last' under ENU and the plural 'Últimos' under ESP. VNM sets it to the empty string.
        /// </summary>
        public string BottomUltimos;
        public string PaneQueriesConnections;
        /// <summary>
        /// Assigned only by the ESP branch, where it holds the same words as PaneQueriesConnections
        /// in reverse order ('Conexiones y consultas'). After ENU or VNM it keeps its previous
        /// value, which is null on a fresh instance.
        /// </summary>
        public string PaneQueriesConnections2;
        public string DeleteRowTable;

        /// <summary>
        /// Only the ESP branch sets all fourteen conditional-format members from here to
        /// ExcelLowerAverageWin. ENU writes the empty string to the first three and leaves the
        /// other eleven untouched, and VNM writes the empty string to ExcelSmallerThanWin only.
        /// </summary>
        public string ExcelConditionalFormatingRulesManager;
        public string ExcelNewFormatRule;
        public string ExcelSmallerThanWin;
        public string ExcelBetweenWin;
        public string ExcelEqualToWin;
        public string ExcelContainsTextWin;
        public string ExcelADateWin;
        public string ExcelDuplicateValuesWin;
        public string Excel10HigherWin;
        public string Excel10PValuesHigherWin;
        public string ExcelLowerWin;
        public string ExcelLower10PLowerValuesWin;
        public string ExcelAverageHigherWin;
        public string ExcelLowerAverageWin;

        /// <summary>
        /// The untranslated 'Alt Text' under both ENU and ESP. VNM sets it to the empty string.
        /// </summary>
        public string ExcelAltText;

        /// <summary>
        /// The base word of a default file name, with no number: 'Book', 'Libro', 'Sách'. Appending
        /// 1 under ENU gives 'Book1'.
        /// </summary>
        public string ExcelNameFile;
        /// <summary>
        /// Matches ExcelCoreChartGrafic under ENU and ESP ('Chart', 'Gráfico'). Under VNM this
        /// member gets 'Đồ thị' while ExcelCoreChartGrafic keeps the English 'Chart'.
        /// </summary>
        public string ExcelNewSheetGraph;
        /// <summary>
        /// Overwrites this region's fields and its single property with the literals for the chosen
        /// language. The work is a flat list of assignments per branch, so the order of lines
        /// inside a branch has no effect. The branches list different members: Bottom is set only
        /// by VNM, PaneQueriesConnections2 only by ESP, and ExcelCoreAutofit is skipped by ESP.
        /// Values other than ENU, ESP and VNM change nothing.
        /// </summary>
        public void ExcelCoreConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
                    {
                        ExcelCoreOp1Sample1 = "Settings";
                        ExcelCoreCellsFormat = "Format Cells";
                        ExcelCoreseparadorcoma = "Use 1000 Separator (,)";
                        ExcelCoreStyle = "Style";
                        ExcelCoreEditForm = "Edit Formatting Rule";
                        EcelCoreNewFormat = "New Formatting Rule";
                        ExcelCoreArrange = "Arrange Windows";
                        ExcelCorePrint = "Print";
                        ExcelCoreSMargin = "Show Margins";
                        ExcelCorePrintSettings = "Orientation";
                        ExcelCoreViePrint = "Print Preview";
                        ExcelCoreorientType = "Portrait Orientation";
                        ExcelCoreMArginPrint = "Margins";
                        ExcelCoreTypeMarg = "Narrow Margins";
                        ExcelCorePrintSize = "Page Size";
                        ExcelCoreFImage = "Format Picture";
                        ExcelCorePage = "Page &P";
                        ExcelCorePrintwhat = "Print What";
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
                        ExcelCoreImageT = "Picture 3";
                        ExcelCoreImage2 = "Picture 4";
                        ExcelCoreRemoveB = "Add Background Removal effect";
                        ExcelCoreBorderImage = "Line Width";
                        ExcelCoreNoBorederImage = "No Line";
                        ExcelCoreEditPicture = "Corrections";
                        ExcelCoreRotateShepe = "Rotate Object";
                        ExcelCoreClearImage = "Clear";
                        ExcelXorePaneGrafic = "Create Graphic";
                        ExcelCoreButtonPaneText = "Text Pane";
                        ExcelCoreDemoteArt = "Demote";
                        ExcelCoreSmarArtList = "list";
                        ExcelXOrePaneFormatObject = "Format Object";
                        ExcelCoreControlFornatShape = "Format Shape";
                        ExcelCoreColorSmartArt = "Apply Color Variation";
                        ExcelCoreApplyStyleSmartArt = "Apply Style";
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
                        ExcelCoreOneDriveFile = "Income Statement (remote).xlsx - Microsoft Excel Online";
                        ExcelCoreInsertColumn = "Insert Columns";
                        ExcelCoreInsertCel = "Insert Cells";
                        ExcelCoreNewRuletypeapplycell = "Format all cells based on their values";
                        ExcelCoreOconSets = "Icon Sets";
                        ExcelCorePageSetup = "Page Setup";
                        ExcelCoreHorizontally = "Horizontally";
                        ExcelCoreAutofit = "";
                        ExcelCoreAddLabe = "Add Data Label";
                        ExcelCorePaneAccessibility = "Accessibility Checker";
                        ExcelCorePaneAccessibility2 = "Accessibility";
                        ExcelCoreRecolor = "Recolor Picture";
                        ExcelCoreRemoveDuplica = "Remove Duplicates";
                        ExcelCoreThemeColor = "Modify Theme Colors";
                        ExcelCoreDragDrop = "Drag and Drop";
                        ExcelCoreInseRow = "Insert Rows";
                        ExcelCoreInsertRow = "Insert Cells";
                        ExcelCorePicture = "Picture";
                        ExcelCoreColwid = "Column Width";
                        ExcelcoreRowHeig = "Row Height";
                        ExcelCoreGlow = "Glow";
                        ExcelCoreResetAllPB = "Reset All Page Breaks";
                        ExcelCoreEditDatSour = "Edit Data Source";
                        ExcelCoreConIf = "=COUNTIF";
                        ExcelCoreAverag = "=AVERAGE";
                        ExcelCoreIFSI = "=IF";
                        ExcelCoreconcatenar = "=CONCATENATE";
                        ExcelCoreconcatena2 = "=CONCAT";
                        ExcelCoreTable = "Table";
                        ExcelCoreSheerHoja = "Sheet";
                        ExcelCoreConditionalF = "Conditional Formatting";
                        // This value differs in form between the languages ("=AVERAGEIF",
                        // "=PROMEDIO.SI"). It is used exactly as written.
                        ExcelCorePromSi = "=AVERAGEIF";
                        ExcelCoreChartGrafic = "Chart";
                        ExcelCoreTheme = "Modify Theme";
                        ExcelCorePaste = "Paste";
                        ExcelCorePaSpecial = "Paste Special";
                        ExcelCoreDelete = "Delete";
                        ExcelCoreAutFill = "Auto Fill";
                        ExcelCoreAutFill2 = "Flash Fill";
                        ExcelCoreDeleteComment = "Delete Comment";
                        ExcelCoreDeleteComment2019 = "Delete Note";
                        ExcelCoreFormatPainter = "apply the copied format to another object";

                        HeaderFooterTools = "Header & Footer Tools";
                        TemplatePreview = "New";
                        Category = "Category";
                        SearchTemplateOnline = "Search for online templates";
                        BottomUltimos = "Last";
                        PaneQueriesConnections = "Queries and Connections";
                        DeleteRowTable = "Delete Row";

                        ExcelConditionalFormatingRulesManager = "";
                        ExcelNewFormatRule = "";
                        ExcelSmallerThanWin = "";

                        ExcelAltText = "Alt Text";

                        ExcelNameFile = "Book";
                        ExcelNewSheetGraph = "Chart";

                        break;
                    }

                // Besides the captions ENU sets, this branch also assigns PaneQueriesConnections2
                // and all fourteen conditional-format members. It does not assign ExcelCoreAutofit
                // or Bottom, so those two keep whatever value they held before.
                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
                        ExcelCoreOp1Sample1 = "Configuración";
                        ExcelCoreCellsFormat = "Formato de celdas";
                        ExcelCoreseparadorcoma = "Usar separador de miles (,)";
                        ExcelCoreStyle = "Estilo";
                        ExcelCoreEditForm = "Editar regla de formato";
                        EcelCoreNewFormat = "Nueva regla de formato";
                        ExcelCoreArrange = "Organizar ventanas";
                        ExcelCorePrint = "Imprimir";
                        ExcelCoreSMargin = "Mostrar márgenes";
                        ExcelCorePrintSettings = "Orientación";
                        ExcelCoreViePrint = "Vista preliminar";
                        ExcelCoreorientType = "Orientación vertical";
                        ExcelCoreMArginPrint = "Márgenes";
                        ExcelCoreTypeMarg = "Márgenes estrechos";
                        ExcelCorePrintSize = "Tamaño de página";
                        ExcelCoreFImage = "Formato de imagen";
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
                        ExcelCoreRemoveB = "Agregar efecto Eliminación de...";
                        ExcelCoreBorderImage = "Ancho de línea";
                        ExcelCoreNoBorederImage = "Sin línea";
                        ExcelCoreEditPicture = "Correcciones";
                        ExcelCoreRotateShepe = "Girar objeto";
                        ExcelXorePaneGrafic = "Crear gráfico";
                        ExcelCoreButtonPaneText = "Panel de texto";
                        ExcelCoreDemoteArt = "Disminuir nivel";
                        ExcelCoreSmarArtList = "list";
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
                        ExcelCorePaneAccessibility2 = "Accessibility";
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
                        ExcelCoreConIf = "=CONTAR.SI";
                        ExcelCoreAverag = "=PROMEDIO";
                        ExcelCoreIFSI = "=SI";
                        ExcelCoreconcatenar = "=CONCATENAR";
                        ExcelCoreconcatena2 = "=CONCATENAR";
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
                        ExcelCoreAutFill2 = "Relleno rápido";
                        ExcelCoreDeleteComment = "Eliminar comentario";
                        ExcelCoreDeleteComment2019 = "Eliminar nota";
                        ExcelCoreFormatPainter = "aplicar el formato copiado a otro objeto";

                        HeaderFooterTools = "Herramientas para encabezado y pie de página";
                        TemplatePreview = "Nueva";
                        Category = "Categoría";
                        SearchTemplateOnline = "Buscar plantillas en línea";
                        BottomUltimos = "Últimos";
                        PaneQueriesConnections = "Consultas y conexiones";
                        PaneQueriesConnections2 = "Conexiones y consultas";
                        DeleteRowTable = "Eliminar fila";

                        ExcelConditionalFormatingRulesManager = "Administrador de reglas de formato condicionales";
                        ExcelNewFormatRule = "Nueva regla de formato";
                        ExcelSmallerThanWin = "Es menor que";
                        ExcelBetweenWin = "Entre";
                        ExcelEqualToWin = "Es igual a";
                        ExcelContainsTextWin = "Texto que contiene";
                        ExcelADateWin = "Una fecha";
                        ExcelDuplicateValuesWin = "Duplicar valores";
                        Excel10HigherWin = "10 superiores";
                        Excel10PValuesHigherWin = "10% de valores superiores";
                        ExcelLowerWin = "10 inferiores";
                        ExcelLower10PLowerValuesWin = "10% de valores inferiores";
                        ExcelAverageHigherWin = "Superior al promedio";
                        ExcelLowerAverageWin = "Inferior al promedio";

                        ExcelAltText = "Alt Text";

                        ExcelNameFile = "Libro";
                        ExcelNewSheetGraph = "Gráfico";
                        break;
                    }

                // The only branch that assigns Bottom. Many captions here are set to the empty
                // string, which replaces earlier text, while members this branch does not list,
                // such as PaneQueriesConnections2, keep their old values.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        ExcelCoreOp1Sample1 = "Thiết đặt";
                        ExcelCoreCellsFormat = "Định dạng Ô";
                        ExcelCoreseparadorcoma = "";
                        ExcelCoreStyle = "Kiểu";
                        ExcelCoreEditForm = "Sửa Quy tắc Định dạng";
                        EcelCoreNewFormat = "Quy tắc Định dạng Mới";
                        ExcelCoreArrange = "Sắp xếp Cửa sổ";
                        ExcelCorePrint = "In";
                        ExcelCoreSMargin = "";
                        ExcelCorePrintSettings = "Hướng";
                        ExcelCoreViePrint = "Xem trước khi In";
                        ExcelCoreorientType = "Hướng Dọc";
                        ExcelCoreMArginPrint = "Lề";
                        ExcelCoreTypeMarg = "Lề Hẹp";
                        ExcelCorePrintSize = "Cỡ Trang";
                        ExcelCoreFImage = "Định dạng Hình ảnh";
                        ExcelCorePage = "Trang &P";
                        ExcelCorePrintwhat = "In gì";
                        // VNM uses a slash instead of a word. Joining 2, this value and 5 with
                        // spaces gives '2 / 5', the same form as in the VNM wizard titles ('Bước 1
                        // / 3').
                        ExcelCoreNUmSheet = "/";
                        ExcelCoreGruopShet = "Nhóm";
                        ExcelCoreOfi = "";
                        ExcelCoreChangeChart = "";
                        ExcelCoreQuickLa = "Áp dụng Bố trí Nhanh";
                        ExcelCoreSelectDataS = "Chọn Nguồn Dữ liệu";
                        ExcelCoreClearSparkline = "Xóa Biểu đồ thu nhỏ";
                        ExcelCoreSparklinesW = "";
                        ExcelCoreOriLasdspace = "Hướng Ngang";
                        ExcelCoreWindGreater = "Lớn hơn";
                        ExcelCoreMoveChart = "Di chuyển Đối tượng";
                        ExcelCoreMoveObje = "Nhích Đối tượng";
                        ExcelCoreResize = "Đổi cỡ Đối tượng";
                        ExcelCoreAddLegend = "Thêm Chú giải";
                        ExcelCoreRectangle = "Rectangle";
                        ExcelCoreInsertPicture = "Chèn Ảnh";
                        ExcelCoreImageT = "";
                        ExcelCoreImage2 = "";
                        ExcelCoreRemoveB = "Thêm hiệu ứng Loại bỏ Nền";
                        ExcelCoreBorderImage = "Bề rộng đường";
                        ExcelCoreNoBorederImage = "Không Đường";
                        ExcelCoreEditPicture = "Sửa lỗi";
                        ExcelCoreRotateShepe = "Xoay Đối tượng";
                        ExcelCoreClearImage = "Xóa";
                        ExcelXorePaneGrafic = "Tạo Đồ họa";
                        ExcelCoreButtonPaneText = "Ngăn Văn bản";
                        ExcelCoreDemoteArt = "Giáng cấp";
                        ExcelCoreSmarArtList = "list";
                        ExcelXOrePaneFormatObject = "Format Object";
                        ExcelCoreControlFornatShape = "Đối tượng Định dạng";
                        ExcelCoreColorSmartArt = "Áp dụng Biến đổi Màu";
                        ExcelCoreApplyStyleSmartArt = "Áp dụng Kiểu";
                        ExcelCoreLayoutSmartArt = "Thay đổi Bố trí của Đồ h...";
                        ExcelCoreChooseASmartArtGraphic = "Chọn một Đồ họa SmartArt";
                        ExcelCoreRibbonHome = "Trang đầu";
                        ExcelCoreBoxChooseCommands = "Chọn lệnh từ";
                        ExcelCoreFindReplace = "Tìm và Thay thế";
                        ExcelCoreRemoveHyperlink = "Loại bỏ Siêu kết nối";
                        ExcelCoreInsertLink = "Chèn Siêu kết nối";
                        ExcelCoreEditHyperlink = "Sửa Siêu kết nối";
                        ExcelCore_Import1of3 = "Trình hướng dẫn Nhập Văn bản - Bước 1 / 3";
                        ExcelCoreImport2of3 = "Trình hướng dẫn Nhập Văn bản - Bước 2 / 3";
                        ExcelCoreImport3of3 = "Trình hướng dẫn Nhập Văn bản - Bước 3 / 3";
                        ExcelCoreDataHeaders = "Dữ liệu của tôi có đầu trang.";
                        ExcelCoreDelimited = "";
                        ExcelCoreRibbon = "Ruy-băng";
                        ExcelCoreFontGroup = "Phông";
                        ExcelCoreWinRecorMacro = "Ghi Macro";
                        ExcelCoreNameMacro = "Tên Macro:";
                        ExcelCoreExcelOption = "Tùy chọn Excel";
                        ExcelCoreTrusCenter = "Trung tâm Tin cậy";
                        ExcelCoreButtonRemove = "Loại bỏ";
                        ExcelCoreSignInOffice = "";
                        ExcelCoreSaveAsPane = "Lưu Như";
                        ExcelCoreGeneral = "Chung";
                        ExcelCoreOneDriveFile = "";
                        ExcelCoreInsertColumn = "Chèn Cột";
                        ExcelCoreInsertCel = "Chèn Các ô";
                        ExcelCoreNewRuletypeapplycell = "";
                        ExcelCoreOconSets = "Tập Biểu tượng";
                        ExcelCorePageSetup = "Thiết lập Trang";
                        ExcelCoreHorizontally = "Ngang";
                        ExcelCoreAutofit = "";
                        ExcelCoreAddLabe = "Thêm Nhãn Dữ liệu";
                        ExcelCorePaneAccessibility = "Accessibility Checker";
                        ExcelCorePaneAccessibility2 = "Accessibility";
                        ExcelCoreRecolor = "Tô Lại Màu Ảnh";
                        ExcelCoreRemoveDuplica = "Loại bỏ Trùng lặp";
                        ExcelCoreThemeColor = "Sửa Màu Chủ đề";
                        ExcelCoreDragDrop = "Kéo và Thả";
                        ExcelCoreInseRow = "Chèn Hàng";
                        ExcelCoreInsertRow = "Chèn Các ô";
                        ExcelCorePicture = "Picture";
                        ExcelCoreColwid = "Độ rộng cột";
                        ExcelcoreRowHeig = "Chiều cao hàng";
                        ExcelCoreGlow = "";
                        ExcelCoreResetAllPB = "Đặt lại Tất cả Ngắt Trang";
                        ExcelCoreEditDatSour = "";
                        ExcelCoreConIf = "=COUNTIF";
                        ExcelCoreAverag = "=AVERAGE";
                        ExcelCoreIFSI = "=IF";
                        ExcelCoreconcatenar = "=CONCATENATE";
                        ExcelCoreconcatena2 = "=CONCATENATE";
                        ExcelCoreTable = "Table";
                        ExcelCoreSheerHoja = "Trang_tính";
                        ExcelCoreConditionalF = "Định dạng Có điều kiện";
                        ExcelCorePromSi = "=AVERAGEIF";
                        ExcelCoreChartGrafic = "Chart";
                        ExcelCoreTheme = "Sửa Chủ đề";
                        ExcelCorePaste = "Dán";
                        ExcelCorePaSpecial = "Dán Đặc biệt";
                        ExcelCoreDelete = "Xóa bỏ";
                        ExcelCoreAutFill = "Tự động điền đầy";
                        ExcelCoreAutFill2 = "Flash Fill";
                        ExcelCoreDeleteComment = "Xóa bỏ Chú thích";
                        ExcelCoreDeleteComment2019 = "Xóa ghi chú";
                        ExcelCoreFormatPainter = "";

                        HeaderFooterTools = "Công cụ Đầu Trang & Chân Trang";
                        TemplatePreview = "Xem trước Mẫu";
                        Category = "Tìm kiếm các mẫu trực tuyến";
                        SearchTemplateOnline = "";
                        Bottom = "Đáy";
                        BottomUltimos = "";
                        PaneQueriesConnections = "";
                        ExcelSmallerThanWin = "";
                        ExcelAltText = "";

                        ExcelNameFile = "Sách";
                        ExcelNewSheetGraph = "Đồ thị";
                        break;
                    }
            }
        }

        #endregion

        #region Excel Expert
        /// <summary>
        /// ENU and ESP give this member the same settings caption that ExcelCoreOp1Sample1 gets.
        /// VNM sets this one to the empty string while ExcelCoreOp1Sample1 receives 'Thiết đặt', so
        /// the two differ under VNM.
        /// </summary>
        public string ExcelExpertOp1Sample1 { get; set; }
        public string ExcelExpertEvaluateFormula { get; set; }
        public string ExcelExpertAdvancedFilter { get; set; }
        /// <summary>
        /// The sheet word followed by '1!' in every branch: 'Sheet1!', 'Hoja1!', 'Trang_tính1!'.
        /// Followed by a cell address such as A1, the ENU value forms the sheet-qualified reference
        /// 'Sheet1!A1'.
        /// </summary>
        public string ExcelExpertSheet { get; set; }
        public string ExcelExpertResolveConflicts { get; set; }
        public string ExcelExpertHighlightChanges { get; set; }
        public string ExcelExpertListChanges { get; set; }
        public string ExcelExpertHistory { get; set; }
        public string ExcelExpertMergeFiles { get; set; }
        public string ExcelExpertFileName { get; set; }

        public string ExcelExpertAccesibilityChecker { get; set; }
        public string ExcelExpertAccesibilityLegend { get; set; }

        /// <summary>
        /// Under ENU, ExceExpertMacroWindos and ExcExpertVisualBasic hold the same text. Under ESP
        /// they differ only in the case of one letter ('aplicaciones' against 'Aplicaciones'), so
        /// an ordinal comparison treats them as different. VNM sets both to the empty string.
        /// </summary>
        public string ExceExpertMacroWindos { get; set; }
        public string ExceExpertGoalSeek { get; set; }
        public string ExceExpertScenarioSummary { get; set; }
        public string ExceExpertAddWatch { get; set; }
        public string ExceExpertSeries { get; set; }

        public string ExcelExpertStyles { get; set; }
        public string ExcelExpertFormatCells { get; set; }
        /// <summary>
        /// The four font-style names are translated in every branch. Under ESP, 'Negrita Cursiva'
        /// is the bold and italic words joined by a space, the same way the ENU value is built.
        /// </summary>
        public string ExcelExpertFontStyleBold { get; set; }
        public string ExcelExpertFontStyleBoldItalic { get; set; }
        public string ExcelExpertFontStyleItalic { get; set; }
        public string ExcelExpertFontStyleNormal { get; set; }
        /// <summary>
        /// A lower-case word under ENU and ESP ('anyone', 'cualquiera'). VNM sets it to the empty
        /// string.
        /// </summary>
        public string ExcelExpertAnyone { get; set; }
        public string ExcelExpertConsolidate { get; set; }
        public string ExcelExpertOpen { get; set; }
        public string ExcelExpertMergeStyles { get; set; }
        public string ExcelExpertManageRelations { get; set; }
        /// <summary>
        /// A word followed by ' 0' under ENU and ESP ('Row 0', 'Fila 0'). VNM sets it to the empty
        /// string.
        /// </summary>
        public string ExcelExpertRowRelations { get; set; }

        /// <summary>
        /// These two are public fields placed between auto-properties. They are assigned like their
        /// neighbours in every branch, but Type.GetProperties does not list them.
        /// </summary>
        public string ExcExperModuleMacro;
        public string ExcExpertVisualBasic;
        /// <summary>
        /// Only ENU gives a non-empty value ('Comment'). ESP and VNM both assign the empty string.
        /// </summary>
        public string ExcelExpertComment { get; set; }

        public string ExcelExpertAuthoringLanguajes { get; set; }
        public string ExcelExpertAuthoringLanguajes2 { get; set; }
        public string ExcelExpertAuthoringLanguajes3 { get; set; }
        /// <summary>
        /// Overwrites this region's members for the chosen language. Each of the three branches
        /// assigns all thirty-five members, so after a handled call no text from an earlier
        /// language survives here; untranslated entries are empty strings. Values other than ENU,
        /// ESP and VNM leave every member as it was.
        /// </summary>
        public void ExcelExpertConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
                    {
                        ExcelExpertOp1Sample1 = "Settings";
                        ExcelExpertEvaluateFormula = "Evaluate Formula";
                        ExcelExpertAdvancedFilter = "Advanced Filter";
                        ExcelExpertSheet = "Sheet1!";
                        ExcelExpertResolveConflicts = "Resolve Conflicts";
                        ExcelExpertHighlightChanges = "Highlight Changes";
                        ExcelExpertListChanges = "List changes on a new sheet";
                        ExcelExpertHistory = "History";
                        ExcelExpertMergeFiles = "Select Files to Merge Into Current Workbook";
                        ExcelExpertFileName = "File name:";
                        ExcelExpertAccesibilityChecker = "Accessibility Checker";
                        ExcelExpertAccesibilityLegend = "No accessibility issues found. People with disabilities should not have difficulty reading this workbook.";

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
                        ExcelExpertFontStyleNormal = "Normal";
                        ExcelExpertAnyone = "anyone";
                        ExcelExpertConsolidate = "Consolidate";
                        ExcelExpertOpen = "Open";
                        ExcelExpertMergeStyles = "Merge Styles";
                        ExcelExpertManageRelations = "Manage Relationships";
                        ExcelExpertRowRelations = "Row 0";

                        ExcExperModuleMacro = "Module";
                        ExcExpertVisualBasic = "Microsoft Visual Basic for Applications";
                        ExcelExpertComment = "Comment";

                        ExcelExpertAuthoringLanguajes = "Office authoring languages and proofing";
                        ExcelExpertAuthoringLanguajes2 = "Choose Editing Languages";
                        // ENU gives ExcelExpertAuthoringLanguajes2 and
                        // ExcelExpertAuthoringLanguajes3 the same caption. ESP gives them
                        // different ones, an add-language caption and a choose-languages caption,
                        // and VNM leaves the third empty.
                        ExcelExpertAuthoringLanguajes3 = "Choose Editing Languages";
                        break;
                    }

                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
                        ExcelExpertOp1Sample1 = "Configuración";
                        ExcelExpertEvaluateFormula = "Evaluar fórmula";
                        ExcelExpertAdvancedFilter = "Filtro avanzado";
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

                        ExcExperModuleMacro = "Modulo";
                        ExcExpertVisualBasic = "Microsoft Visual Basic para Aplicaciones";
                        ExcelExpertComment = "";

                        ExcelExpertAuthoringLanguajes = "Corrección e idiomas de creación de Office";
                        ExcelExpertAuthoringLanguajes2 = "Agregar un idioma...";
                        ExcelExpertAuthoringLanguajes3 = "Elegir idiomas de edición";
                        break;
                    }
                // Fills many members with the empty string instead of a translation. Since every
                // member is still assigned, none keeps text from a previously applied language.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        ExcelExpertOp1Sample1 = "";
                        ExcelExpertEvaluateFormula = "Đánh giá Công thức";
                        ExcelExpertAdvancedFilter = "Lọc Nâng cao";
                        ExcelExpertSheet = "Trang_tính1!";
                        ExcelExpertResolveConflicts = "";
                        ExcelExpertHighlightChanges = "Tô sáng Thay đổi";
                        ExcelExpertListChanges = "";
                        ExcelExpertHistory = "Lịch sử";
                        ExcelExpertMergeFiles = "Chọn các tệp để trộn vào sổ làm việc hiện thời";
                        ExcelExpertFileName = "Tên tệp:";
                        ExcelExpertAccesibilityChecker = "Bộ kiểm tra khả năng truy nhập";
                        ExcelExpertAccesibilityLegend = "Không tìm thấy sản phẩm trợ năng nào. Người khuyết tật sẽ rất khó khăn khi đọc sổ làm việc này.";

                        ExceExpertMacroWindos = "";
                        ExceExpertGoalSeek = "Tìm Mục tiêu";
                        ExceExpertScenarioSummary = "Tóm tắt Kịch bản";
                        ExceExpertAddWatch = "Thêm Quan sát";
                        ExceExpertSeries = "Chuỗi";

                        ExcelExpertStyles = "Kiểu";
                        ExcelExpertFormatCells = "Định dạng Ô";
                        ExcelExpertFontStyleBold = "Đậm";
                        ExcelExpertFontStyleBoldItalic = "Đậm Nghiêng";
                        ExcelExpertFontStyleItalic = "Nghiêng";
                        ExcelExpertFontStyleNormal = "Thường";
                        ExcelExpertAnyone = "";
                        ExcelExpertConsolidate = "Hợp nhất";
                        ExcelExpertOpen = "Mở";
                        ExcelExpertMergeStyles = "Kiểu Kết hợp";
                        ExcelExpertManageRelations = "";
                        ExcelExpertRowRelations = "";

                        ExcExperModuleMacro = "";
                        ExcExpertVisualBasic = "";
                        ExcelExpertComment = "";

                        ExcelExpertAuthoringLanguajes = "Thêm ngôn ngữ tác giả";
                        ExcelExpertAuthoringLanguajes2 = "Chọn ngôn ngữ chỉnh sửa";
                        ExcelExpertAuthoringLanguajes3 = "";
                        break;
                    }
            }
        }

        #endregion

        #region Outlook
        /// <summary>
        /// OutlookPrintSettings and PrintCalendarName receive the same literal in every branch:
        /// 'Settings', 'Configuración', 'Thiết đặt'. These are the same words ExcelCoreOp1Sample1
        /// gets, but the two regions set them independently.
        /// </summary>
        public string OutlookPrintSettings { get; set; }
        public string OutlookPrintTableSytle { get; set; }
        public string OutlookFolderSignatures { get; set; }

        /// <summary>
        /// Three texts of one security prompt: a long label, the caption of its allow button, and
        /// the text of its allow-access check box. The check-box text ends with no trailing space
        /// or colon in every branch ('Allow access for', 'Permitir acceso a', 'Cho phép truy nhập
        /// vào').
        /// </summary>
        public string OutlookAccessSecurityLbl { get; set; }
        public string OutlookAccessSecurityAllowbtn { get; set; }
        public string OutlookAccessSecurityAllowchk { get; set; }

        public string OutlookWorkingWithContactsImportFile { get; set; }
        /// <summary>
        /// Holds the same literal as Contacts in every branch. OutlookWorkingWithContactsContacts2
        /// differs from it under ENU and ESP ('All Contact Items') but equals it under VNM, where
        /// both are 'Liên hệ'.
        /// </summary>
        public string OutlookWorkingWithContactsContacts { get; set; }
        public string OutlookWorkingWithContactsContacts2 { get; set; }
        public string OutlookWorkingWithContactsFieldNotes { get; set; }
        public string OutlookWorkingWithContactsAddContactPicture { get; set; }
        public string OutlookWorkingWithContactsFileName { get; set; }
        public string OutlookWorkingWithContactsAddNewMember { get; set; }

        public string OutlookManagingJunkEmailJunkOptions { get; set; }
        public string OutlookManagingJunkEmailInbox { get; set; }
        public string OutlookManagingJunkEmailJunkEMail { get; set; }

        public string Newbuilding { get; set; }
        public string InsertHyperlink { get; set; }
        /// <summary>
        /// OutlookAccountName and OutlookAccountEmail receive sample account literals under ENU and
        /// ESP, a different pair for each language, and the empty string under VNM. The address
        /// literal has the usual local-part@domain form.
        /// </summary>
        public string OutlookAccountName { get; set; }
        public string OutlookAccountEmail { get; set; }
        /// <summary>
        /// These properties declare set before get. Accessor order in an auto-property has no
        /// effect, so they behave exactly like the get-then-set properties around them.
        /// </summary>
        public string QuickStep { set; get; }
        public string ManageQ { set; get; }
        public string ValidaDatos { set; get; }
        public string LowerRibbon { set; get; }
        public string Include { set; get; }
        public string Signature { set; get; }
        public string MenuGroup { set; get; }
        public string PrintCalendarName { get; set; }
        public string NameTypeCal { get; set; }
        public string VistaCal { get; set; }
        public string FolderSearch { get; set; }
        public string ContactView { get; set; }
        public string CreateNewFolder { get; set; }
        public string RulesWizard { get; set; }
        public string SearchText { get; set; }
        public string ColorCategory { get; set; }
        public string RunRules { get; set; }
        public string NavigationOptions { get; set; }
        public string OutlookOptions { get; set; }

        /// <summary>
        /// OfficeBackground and OfficeTheme both end with a colon under ENU and ESP. VNM leaves
        /// OfficeBackground empty and translates OfficeTheme, keeping its colon.
        /// </summary>
        public string OfficeBackground { get; set; }
        public string OfficeTheme { get; set; }
        public string EmptyFolders { get; set; }

        public string NewContact { get; set; }
        public string Properties { get; set; }
        public string SingaturesAndStat { get; set; }
        public string Custom { get; set; }
        public string ContactGroup { get; set; }
        public string ThemeOrStationery { get; set; }
        public string RecurringTask { get; set; }
        public string AcceptOrDeclineAuto { get; set; }
        public string ScheduleMeeting { get; set; }
        public string ScheduleEvent { get; set; }
        public string ShareCalendar { get; set; }
        public string PublishCalendar { get; set; }
        public string ExportDataFile { get; set; }
        
        /// <summary>
        /// Folder-name captions in each language's own wording rather than word-for-word
        /// translations. Draft is plural under ENU ('Drafts') and singular under ESP ('Borrador'),
        /// and SentItems is 'Sent' under ENU but a longer phrase under ESP and VNM. VNM sets Mail
        /// to the empty string.
        /// </summary>
        public string Draft { get; set; }
        public string SentItems { get; set; }
        public string Inbox { get; set; }
        public string Tasks { get; set; }
        public string Mail { get; set; }
        public string Notes { get; set; }
        public string CalendarItems { get; set; }
        public string Contacts { get; set; }
        /// <summary>
        /// Assigned only in the ENU branch ('Volunteer'). After OutlookConfLangauge(ESP) or
        /// OutlookConfLangauge(VNM) it keeps the value it had before, which is null on a fresh
        /// instance.
        /// </summary>
        public string CategoryVolunter { get; set; }
        public string FolderWeb { get; set; }

        public string MarkComplete { get; set; }
        public string MemoStyle { get; set; }
        public string AssignTask { get; set; }
        public string CreateRules { get; set; }
        public string AutomaticReply { get; set; }
        public string Font { get; set; }
        public string Seminar { get; set; }
        public string OutConfirmDelete { get; set; }
        /// <summary>
        /// Going by the values, holds a properties caption in every branch, the same text as
        /// Properties under ENU and ESP. Under VNM, Archive gets 'Thuộc tính' while Properties is
        /// set to the empty string.
        /// </summary>
        public string Archive { get; set; }
        public string RulesAlerts { get; set; }
        /// <summary>
        /// Differs from OutlookManagingJunkEmailJunkOptions under ENU only by the hyphen ('Junk
        /// Email Options' against 'Junk E-mail Options'). VNM gives both the same text ending in '
        /// -', and ESP does not list this member.
        /// </summary>
        public string OutlookManagingJunkEmailJunkOptions_ { get; set; }
        public string OutlookReplyAutomatic { get; set; }
        public string SelectMember { get; set; }

        /// <summary>
        /// PrintPreview holds the print-preview caption and View the word 'Detailed' ('Detalle'
        /// under ESP). VNM sets both to the empty string.
        /// </summary>
        public string PrintPreview { get; set; }
        public string View { get; set; }

        /// <summary>
        /// A pair that differs only by a trailing colon under ENU and ESP ('Shortcut key' and
        /// 'Shortcut key:'). VNM sets both to the empty string.
        /// </summary>
        public string shortcutKey { set; get; }
        public string shortcutKey2 { set; get; }

        /// <summary>
        /// Overwrites this region's members with the literals for the chosen language, one flat
        /// assignment list per branch with no reads or calculations. The branches do not list
        /// identical sets; for example, ESP skips OutlookManagingJunkEmailJunkOptions_ and both ESP
        /// and VNM skip CategoryVolunter, so those can keep text from an earlier call. Values other
        /// than ENU, ESP and VNM change nothing.
        /// </summary>
        public void OutlookConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
                    {
                        OutlookPrintSettings = "Settings";
                        OutlookPrintTableSytle = "Table Style";
                        OutlookFolderSignatures = "Signatures";
                        // Contains two CR LF pairs, which put a blank line between the two
                        // paragraphs of the label. ESP keeps the same two-paragraph layout, and
                        // VNM assigns the empty string.
                        OutlookAccessSecurityLbl = "A program is trying to access e-mail address information stored in Outlook. If this is unexpected, click Deny and verify your antivirus software is up-to-date.\r\n\r\nFor more information about e-mail safety and how you might be able to avoid getting this warning, click Help.";
                        OutlookAccessSecurityAllowbtn = "Allow";
                        OutlookAccessSecurityAllowchk = "Allow access for";
                        OutlookWorkingWithContactsImportFile = "Import a File";
                        Newbuilding = "Create New Building Block";
                        OutlookWorkingWithContactsContacts = "Contacts";
                        OutlookWorkingWithContactsContacts2 = "All Contact Items";
                        OutlookWorkingWithContactsFieldNotes = "Notes";
                        InsertHyperlink = "Insert Hyperlink";
                        OutlookAccountName = "Alex Morgan";
                        OutlookWorkingWithContactsAddContactPicture = "Add Contact Picture";
                        OutlookWorkingWithContactsFileName = "File name:";
                        OutlookWorkingWithContactsAddNewMember = "Add New Member";
                        OutlookAccountEmail = "amorgan@sample.example";
                        OutlookManagingJunkEmailJunkOptions = "Junk E-mail Options";
                        OutlookManagingJunkEmailJunkOptions_ = "Junk Email Options";
                        OutlookManagingJunkEmailInbox = "Inbox";
                        OutlookManagingJunkEmailJunkEMail = "Junk E-mail";
                        QuickStep = "Edit Quick Step";
                        ManageQ = "Manage Quick Steps";
                        ValidaDatos = "Allow:";
                        LowerRibbon = "Lower Ribbon";
                        Include = "Include";
                        Signature = "Signature";
                        MenuGroup = "Menu Group";
                        PrintCalendarName = "Settings";
                        NameTypeCal = "Month View";
                        VistaCal = "Calendar";
                        FolderSearch = "New Search Folder";
                        ContactView = "People";
                        CreateNewFolder = "Create New Folder";
                        RulesWizard = "Rules Wizard";
                        SearchText = "Search Text";
                        ColorCategory = "Color Categories";
                        RunRules = "Run Rules Now";
                        NavigationOptions = "Navigation Options";
                        OutlookOptions = "Outlook Options";
                        OfficeBackground = "Office Background:";
                        OfficeTheme = "Office Theme:";
                        EmptyFolders = "Empty Deleted Items folders when exiting Outlook";

                        NewContact = "Contact";
                        Properties = "Properties";
                        SingaturesAndStat = "Signatures and Stationery";
                        Custom = "Custom";
                        ContactGroup = "Contact Group";
                        ThemeOrStationery = "Theme or Stationery";
                        RecurringTask = "Task Recurrence";
                        AcceptOrDeclineAuto = "Automatic Accept or Decline";
                        ScheduleMeeting = "Propose new time";
                        ScheduleEvent = "Event";
                        ShareCalendar = "Send a Calendar via E-mail";
                        PublishCalendar = "Publish Calendar to Custom Server";
                        ExportDataFile = "Export Outlook Data File";
                        Draft = "Drafts";
                        SentItems = "Sent";
                        Inbox = "Inbox";
                        Tasks = "Tasks";
                        Notes = "Notes";
                        Mail = "Mail";
                        CalendarItems = "Calendar";
                        Contacts = "Contacts";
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
                        Archive = "Properties";
                        RulesAlerts = "Rules and alerts";
                        OutlookReplyAutomatic = "Automatic Replies";
                        SelectMember = "Select Members";

                        PrintPreview = "Print Preview";
                        View = "Detailed";
                        shortcutKey = "Shortcut key";
                        shortcutKey2 = "Shortcut key:";
                        break;
                    }

                // Assigns the junk-option text only to the member without the trailing underscore,
                // and leaves CategoryVolunter unassigned. Both of those keep their earlier values
                // after this branch runs.
                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
                        OutlookPrintSettings = "Configuración";
                        OutlookPrintTableSytle = "Tabla";
                        OutlookFolderSignatures = "Firmas";

                        OutlookAccessSecurityLbl = "Un programa intenta obtener acceso a direcciones de correo de Outlook. Si esto es inesperado, haga clic en Denegar y mire si el antivirus está actualizado.\r\n\r\nPara más detalles sobre seguridad del correo y cómo evitar esta advertencia, haga clic en Ayuda.";
                        OutlookAccessSecurityAllowbtn = "Permitir";
                        OutlookAccessSecurityAllowchk = "Permitir acceso a";

                        OutlookWorkingWithContactsImportFile = "Importar un archivo";
                        OutlookWorkingWithContactsContacts = "Contactos";
                        OutlookWorkingWithContactsContacts2 = "Todos los elementos de contactos";
                        OutlookWorkingWithContactsFieldNotes = "Notas";
                        OutlookWorkingWithContactsAddContactPicture = "Agregar imagen de contacto";
                        OutlookWorkingWithContactsFileName = "Nombre de archivo:";
                        OutlookWorkingWithContactsAddNewMember = "Agregar nuevo integrante";

                        Newbuilding = "Crear nuevo bloque de creación";
                        InsertHyperlink = "Insertar hipervínculo";
                        OutlookAccountName = "Adrián Romero";
                        OutlookAccountEmail = "aromero@sample.example";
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
                        NewContact = "Contacto";
                        Properties = "Propiedades";
                        SingaturesAndStat = "Firmas y plantilla";
                        Custom = "Personalizar";
                        ContactGroup = "Grupo de contactos";
                        ThemeOrStationery = "Tema o diseño de fondo";
                        RecurringTask = "Repetir tarea";
                        AcceptOrDeclineAuto = "Aceptar o Rechazar automáticamente";
                        ScheduleMeeting = "Proponer nueva hora";
                        ScheduleEvent = "Evento";
                        ShareCalendar = "Enviar un calendario por correo electrónico";
                        PublishCalendar = "Publicar calendario en servidor personalizado";
                        ExportDataFile = "Exportar a un archivo";
                        Draft = "Borrador";
                        SentItems = "Elementos enviados";
                        Inbox = "Bandeja de entrada";
                        Tasks = "Tareas";
                        Mail = "Correo";
                        Notes = "Notas";
                        CalendarItems = "Calendario";
                        Contacts = "Contactos";
                        FolderWeb = "Web";

                        MarkComplete = "Mark Complete";
                        MemoStyle = "Memo Style";
                        AssignTask = "Task";
                        CreateRules = "Crear regla";
                        AutomaticReply = "Seleccione una plantilla de respuesta";
                        Font = "Fuente";
                        Seminar = "Seminario";
                        OutConfirmDelete = "Confirmar eliminación";
                        Archive = "Propiedades";
                        RulesAlerts = "Reglas y alertas";
                        OutlookReplyAutomatic = "Automatic Replies";
                        SelectMember = "Seleccionar miembros";

                        PrintPreview = "Vista preliminar";
                        View = "Detalle";
                        shortcutKey = "Tecla de método abreviado";
                        shortcutKey2 = "Tecla de método abreviado:";
                        break;
                    }

                // Uses the empty string for many captions, which clears any earlier text. It does
                // not list CategoryVolunter, which therefore keeps its earlier value.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        OutlookPrintSettings = "Thiết đặt";
                        OutlookPrintTableSytle = "Kiểu Bảng";
                        OutlookFolderSignatures = "";
                        OutlookAccessSecurityLbl = "";
                        OutlookAccessSecurityAllowbtn = "Cho phép";
                        OutlookAccessSecurityAllowchk = "Cho phép truy nhập vào";
                        OutlookWorkingWithContactsImportFile = "Nhập Tệp";
                        OutlookWorkingWithContactsContacts = "Liên hệ";
                        OutlookWorkingWithContactsContacts2 = "Liên hệ";
                        OutlookWorkingWithContactsFieldNotes = "";
                        OutlookWorkingWithContactsAddContactPicture = "Thêm Ảnh của Liên hệ";
                        OutlookWorkingWithContactsFileName = "Tên tệp:";
                        OutlookWorkingWithContactsAddNewMember = "Thêm Thành viên Mới";

                        Newbuilding = "Tạo Khối Dựng Mới";
                        InsertHyperlink = "Chèn Siêu kết nối";
                        OutlookAccountName = "";
                        OutlookAccountEmail = "";
                        OutlookManagingJunkEmailJunkOptions = "Các Tùy chọn Thư Rác -";
                        OutlookManagingJunkEmailJunkOptions_ = "Các Tùy chọn Thư Rác -";
                        OutlookManagingJunkEmailInbox = "Hộp thư đến";
                        OutlookManagingJunkEmailJunkEMail = "Email Rác";
                        QuickStep = "Sửa Bước Nhanh";
                        ManageQ = "Quản lý Bước Nhanh";
                        ValidaDatos = "";
                        LowerRibbon = "Ruy-băng Thấp hơn";
                        Include = "Bao gồm";
                        Signature = "Chữ ký";
                        MenuGroup = "Nhóm Menu";
                        PrintCalendarName = "Thiết đặt";
                        // Under VNM this is a single space, not the empty string.
                        // string.IsNullOrEmpty returns false for it, string.IsNullOrWhiteSpace
                        // returns true, and Trim reduces it to "".
                        NameTypeCal = " ";
                        VistaCal = "Lịch";
                        FolderSearch = "Thư mục Tìm kiếm Mới";
                        ContactView = "";
                        CreateNewFolder = "Tạo Thư mục Mới";
                        RulesWizard = "Trình hướng dẫn Quy tắc";
                        SearchText = "Tìm kiếm Văn bản";
                        ColorCategory = "Thể loại Màu";
                        RunRules = "Áp dụng Quy tắc Ngay";
                        NavigationOptions = "Tùy chọn Dẫn hướng";
                        OutlookOptions = "Tùy chọn cho Outlook";
                        OfficeBackground = "";
                        OfficeTheme = "Giao diện Office:";
                        EmptyFolders = "Làm rỗng các thư mục Khoản mục Đã xóa khi Ra khỏi Outlook";
                        NewContact = "";
                        Properties = "";
                        SingaturesAndStat = "";
                        Custom = "Tùy chỉnh";
                        ContactGroup = "Nhóm Liên hệ";
                        ThemeOrStationery = "Chủ đề hay Mẫu nền thư";
                        RecurringTask = "Lặp lại Nhiệm vụ";
                        AcceptOrDeclineAuto = "";
                        ScheduleMeeting = "";
                        ScheduleEvent = "Sự kiện";
                        ShareCalendar = "Gửi Lịch qua Email";
                        PublishCalendar = "";
                        ExportDataFile = "Xuất ra Tệp";
                        Draft = "Bản thảo";
                        SentItems = "Khoản mục Đã gửi";
                        Inbox = "Hộp thư đến";
                        Tasks = "Nhiệm vụ";
                        Mail = "";
                        Notes = "Ghi chú";
                        CalendarItems = "Lịch";
                        Contacts = "Liên hệ";
                        FolderWeb = "Web";

                        MarkComplete = "";
                        MemoStyle = "Memo Style";
                        AssignTask = "";
                        CreateRules = "Tạo Quy tắc";
                        AutomaticReply = "Chọn một Mẫu Trả lời";
                        Font = "Phông";
                        Seminar = "";
                        OutConfirmDelete = "Xác nhận Xóa bỏ";
                        Archive = "Thuộc tính";
                        RulesAlerts = "Quy tắc và Cảnh báo";
                        OutlookReplyAutomatic = "";

                        SelectMember = "";

                        PrintPreview = "";
                        View = "";
                        shortcutKey = "";
                        shortcutKey2 = "";
                        break;
                    }
            }
        }
        #endregion

        #region PowerPoint
        /// <summary>
        /// ENU and ESP give the same settings caption as the other regions' Op1Sample1 members
        /// ('Settings', 'Configuración'). VNM sets it to the empty string.
        /// </summary>
        public string PowerPointOp1Sample1 { get; set; }
        public string ResetPicture { get; set; }
        /// <summary>
        /// Going by the values, every branch assigns an additional-information caption here:
        /// 'Additional Information', 'Información adicional', 'Thông tin Bổ sung'.
        /// </summary>
        public string AccessibilityChecker { get; set; }
        public string PrintSlides { get; set; }
        public string IncreaseFont { get; set; }
        /// <summary>
        /// ENU stores the four-letter fragment 'Conf', while ESP stores a full phrase and VNM the
        /// empty string. A fragment like this equals a longer caption only under a prefix or
        /// substring test such as StartsWith or Contains.
        /// </summary>
        public string From { get; set; }
        public string Effect { get; set; }
        public string PropertiesPpt { get; set; }
        public string LookupExp { get; set; }
        public string Insights { get; set; }
        public string GrowShrink { get; set; }
        public string ShareMail { get; set; }
        public string PrintWhat { get; set; }
        public string StartRecording { get; set; }
        public string SlideRecord { get; set; }
        /// <summary>
        /// One of the few members in this region that gets a non-empty translation in all three
        /// branches, including VNM ('Ghi lại màn hình').
        /// </summary>
        public string PptRecordignVideoName { get; set; }

        /// <summary>
        /// Matches SlideMasterTheme under ENU and ESP ('Office Theme', 'Tema de Office'). Under VNM
        /// this member is translated while SlideMasterTheme is set to the empty string.
        /// </summary>
        public string PptDefaultTemplateName { get; set; }

        public string PptHighlightPropertyName { get; set; }
        public string PptHighlightWithoutColor { get; set; }
        public string PptClearFormat { get; set; }

        /// <summary>
        /// From here to ZoomFormat the members are public fields, unlike the auto-properties above.
        /// Type.GetProperties does not list them, although plain C# reads and writes look the same.
        /// </summary>
        public string Cropimage;
        public string SlideMasterTheme;
        public string LineColor;
        /// <summary>
        /// Assigned only by the ESP branch. After ENU or VNM it keeps its previous value, which is
        /// null on a fresh instance.
        /// </summary>
        public string pptdocumentspropertieswindows;
        public string Paste;
        public string InsertSlide;
        public string Reset3DModelAndSize;
        /// <summary>
        /// Reset3DModelAndSize365Entreprese holds the shorter caption, and in ENU and ESP it is a
        /// prefix of Reset3DModelAndSize. 'Reset 3D Model and Size'.StartsWith('Reset 3D Model') is
        /// true, so a prefix test with the shorter value also matches the longer caption.
        /// </summary>
        public string Reset3DModelAndSize365Entreprese;
        public string Pan3DModel;
        public string Zoom3DModel;
        public string InkDrawingAndWriting;
        public string InkDrawingAndWriting2;
        public string CreateSummaryZoom;
        /// <summary>
        /// ReturnToZoom2 is assigned only by ESP, where it differs from ReturnToZoom by one letter
        /// ('Volver al zoom' against 'Volver a zoom'). Under ENU and VNM it keeps its previous
        /// value.
        /// </summary>
        public string ReturnToZoom;
        public string ReturnToZoom2;
        public string AutoTRobbinZoom;
        public string AutoTRobbinZoomStyle;
        public string AutoTRobbinZoomStyleOpt;
        public string AutoTFormtatSquart;
        /// <summary>
        /// Going by the values, under ESP this holds 'Vínculos', not a zoom word, while ENU gives
        /// 'Zoom'. VNM does not assign it.
        /// </summary>
        public string Zoom;
        public string Duration;
        public string ChangeImage;
        public string PasteAnimation;
        public string ZoomFormat;
        /// <summary>
        /// Overwrites this region's members for the chosen language; each branch is a flat list of
        /// assignments with no reads. ENU and ESP cover most members, while VNM assigns only a
        /// subset. Values other than ENU, ESP and VNM leave every member as it was.
        /// </summary>
        public void PowerPointConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
                    {
                        PowerPointOp1Sample1 = "Settings";
                        ResetPicture = "Reset Picture";
                        AccessibilityChecker = "Additional Information";
                        PrintSlides = "Handouts";
                        IncreaseFont = "Font";
                        From = "Conf";
                        Effect = "Artistic Effects";
                        PropertiesPpt = "Blank Presentation Properties";
                        LookupExp = "Explore";
                        Insights = "insights";
                        GrowShrink = "Grow/Shrink";
                        ShareMail = "Email";
                        PrintWhat = "Print What";
                        SlideRecord = "PowerPoint Presenter View";
                        Cropimage = "Crop Picture";
                        SlideMasterTheme = "Office Theme";
                        LineColor = "Line Color";
                        Paste = "Paste";
                        InsertSlide = "Insert Slide";
                        Reset3DModelAndSize = "Reset 3D Model and Size";
                        Reset3DModelAndSize365Entreprese = "Reset 3D Model";
                        Pan3DModel = "Pan 3D Model";     
                        Zoom3DModel = "Zoom 3D Model";     
                        PptRecordignVideoName = "Screen Recording";
                        InkDrawingAndWriting = "Ink Drawing and Writing";
                        InkDrawingAndWriting2 = "Drawing Command";
                        CreateSummaryZoom = "Create Summary Zoom";
                        ReturnToZoom = "Return to Zoom";
                        AutoTRobbinZoom = "Lower Ribbon";
                        Zoom = "Zoom";
                        Duration = "Duration";
                        AutoTRobbinZoomStyle = "Zoom Styles";
                        AutoTRobbinZoomStyleOpt = "Zoom Background";
                        AutoTFormtatSquart = "No line";
                        ChangeImage = "Change Image";
                        PasteAnimation = "Paste Animation";
                        ZoomFormat = "Format";
                        PptDefaultTemplateName = "Office Theme";

                        PptHighlightPropertyName = "Text Highlight Color";
                        PptHighlightWithoutColor = "No Color";
                        PptClearFormat = "Format Text";

                        break;
                    }

                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
                        PowerPointOp1Sample1 = "Configuración";
                        ResetPicture = "Reset Picture";
                        AccessibilityChecker = "Información adicional";
                        PrintSlides = "Diapositivas:";
                        IncreaseFont = "Show Presenter View";
                        From = "Configurar presentación";
                        Effect = "Artistic Effects";
                        PropertiesPpt = "Propiedades";
                        LookupExp = "Datos";
                        Insights = "ideas";
                        GrowShrink = "Aumentar y hundir";
                        ShareMail = "Correo electrónico";
                        PrintWhat = "Imprimir";
                        SlideRecord = "Vista Moderador de PowerPoint";
                        Cropimage = "Recortar imagen";
                        SlideMasterTheme = "Tema de Office";
                        LineColor = "Color de línea";
                        pptdocumentspropertieswindows = "Inspector de documento";
                        Paste = "Pegar";
                        InsertSlide = "Insertar diapositiva";
                        Reset3DModelAndSize = "Restablecer modelo 3D y tamaño";
                        Reset3DModelAndSize365Entreprese = "Restablecer modelo 3D";
                        PptRecordignVideoName = "Grabación de pantalla";
                        InkDrawingAndWriting = "Dibujos y anotaciones con el lápiz";
                        InkDrawingAndWriting2 = "Comando de dibujo";
                        CreateSummaryZoom = "Crear Vista general de resumen";
                        ReturnToZoom = "Volver a zoom";
                        ReturnToZoom2 = "Volver al zoom";
                        AutoTRobbinZoom = "Cinta de opciones inferior";
                        Duration = "Duración";
                        AutoTRobbinZoomStyle = "Estilos de vista general";
                        AutoTRobbinZoomStyleOpt = "Fondo de zoom";
                        AutoTFormtatSquart = "Sin línea";
                        ChangeImage = "Cambiar imagen";
                        PasteAnimation = "Pegar animación";
                        ZoomFormat = "Formato";
                        Zoom = "Vínculos";
                        PptDefaultTemplateName = "Tema de Office";

                        PptHighlightPropertyName = "Color de resaltado del texto";
                        PptHighlightWithoutColor = "Sin color";
                        PptClearFormat = "Aplicar formato al texto";
                        Pan3DModel = "Obtener panorámica de modelo 3D";
                        Zoom3DModel = "Aplicar zoom al modelo 3D";
                        break;
                    }
                // Of the public fields declared from Cropimage on, this branch lists only
                // SlideMasterTheme, LineColor, PasteAnimation, Pan3DModel and Zoom3DModel. The
                // others, such as Cropimage, Paste and Zoom, keep the values they held before this
                // call.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        PowerPointOp1Sample1 = "";
                        SlideMasterTheme = "";
                        ResetPicture = "";
                        AccessibilityChecker = "Thông tin Bổ sung";
                        PrintSlides = "";
                        IncreaseFont = "";
                        From = "";
                        Effect = "";
                        PropertiesPpt = "";
                        LookupExp = "";
                        Insights = "";
                        GrowShrink = "";
                        ShareMail = "Email";
                        PrintWhat = "In Gì";
                        SlideRecord = "";
                        LineColor = ""; 
                        PptRecordignVideoName = "Ghi lại màn hình";
                        PasteAnimation = "";
                        PptDefaultTemplateName = "Chủ đề Office";

                        PptHighlightPropertyName = "Màu Tô sáng Văn bản";
                        PptHighlightWithoutColor = "Không Màu";
                        PptClearFormat = "Định dạng Văn bản";
                        Pan3DModel = "";
                        Zoom3DModel = "";
                        break;
                    }
            }
        }
        #endregion

        #region Word
        /// <summary>
        /// Gets the settings caption under ENU and ESP and the empty string under VNM, in step with
        /// the Op1Sample1 members of the other regions for ENU and ESP.
        /// </summary>
        public string WordCoreOp1Sample1 { get; set; }
        /// <summary>
        /// Upper case under ENU and ESP ('YES' or 'SI', and 'NO'), lower case under VNM ('có',
        /// 'không'). ESP's 'SI' has no accent, so it does not equal 'SÍ' under an ordinal
        /// comparison.
        /// </summary>
        public string ConfirmYes { get; set; }
        public string ConfirmNo { get; set; }
        /// <summary>
        /// A single word with no path separators: 'Creative' under ENU, 'MisProyectos' under ESP,
        /// and empty under VNM. Joining it to a base path needs a separator added explicitly.
        /// </summary>
        public string dirsaveCreative { get; set; }
        /// <summary>
        /// ValWord and EquivaleW are the only non-string members of this region, and they receive
        /// the same numbers in every branch, 2 and 24. Choosing a language never changes them, but
        /// they stay 0 until WordCoreConfLangauge runs with a handled value.
        /// </summary>
        public float ValWord { get; set; }
        public float EquivaleW { get; set; }
        public string ApplyTheme { get; set; }
        public string ApplythemeCol { get; set; }
        /// <summary>
        /// Decimal numbers stored as text with '.' as the separator in every branch: '0.98' and
        /// '1.18' under ENU and VNM, '2.5' and '3' under ESP. Under a comma-decimal culture such as
        /// es-ES, double.Parse reads '2.5' as 25, while CultureInfo.InvariantCulture reads it as
        /// 2.5.
        /// </summary>
        public string DefaultMarginTB { get; set; }
        public string DefaultMarginLR { get; set; }
        public string Nstyle { get; set; }
        /// <summary>
        /// '0.49' under both ENU and ESP, the same '.'-separated form as the margin strings. VNM
        /// sets it to the empty string.
        /// </summary>
        public string RedFooter { get; set; }
        /// <summary>
        /// Under ENU and ESP, Style1 equals Nstyle followed by ' 1': 'Heading' gives 'Heading 1',
        /// and 'Título' gives 'Título 1'. The two are separate literals, not computed from each
        /// other, and under VNM Style1 is empty while Nstyle is 'Đầu đề'.
        /// </summary>
        public string Style1 { get; set; }
        public string ReplaceAll { get; set; }
        public string AddTitle { get; set; }
        /// <summary>
        /// A public field among auto-properties. Under ENU it holds a change-removal caption, while
        /// RemoveBackgroudImg2 holds the add-removal caption. VNM assigns only this one, so
        /// RemoveBackgroudImg2 keeps its earlier value after VNM.
        /// </summary>
        public string RemoveBackgroundImg;
        public string GroupShape { get; set; }
        /// <summary>
        /// TextTexBox and TextTexBoxTemplate both hold 'Text Box' under ENU and VNM. Under ESP only
        /// TextTexBox is translated, while TextTexBoxTemplate stays 'Text Box'.
        /// </summary>
        public string TextTexBox { get; set; }
        public string TextTexBoxTemplate { get; set; }
        public string TexFromFile { get; set; }
        public string WordInsertPictureFileName { get; set; }
        public string WordInsertPictureLowerRibbon { get; set; }
        public string WordInsertPictureIllustrations { get; set; }
        public string WordInsertPicturePictures { get; set; }
        /// <summary>
        /// The ampersand is not always the first character: ENU '&amp;Window', ESP 'Ve&amp;ntana',
        /// VNM '&amp;Cửa sổ'. Each value equals the raw caption with its access-key marker in that
        /// exact position.
        /// </summary>
        public string Word16windowsplit { get; set; }
        /// <summary>
        /// WordC16PageBreak holds the page-break caption. Its partner holds 'Insertion' under ENU
        /// and the verb 'Insertar' under ESP, and VNM sets both to the empty string.
        /// </summary>
        public string WordC16PageBreak { get; set; }
        public string WordC16PageBreak2 { get; set; }
        public string RemoveBackgroudImg2 { get; set; }
        public string subtotalRecuento { get; set; }
        /// <summary>
        /// The six cover content-control members keep ENU's internal capitals ('SubTitle',
        /// 'KeyWords'), hold translated words under ESP, and are all set to the empty string under
        /// VNM.
        /// </summary>
        public string WordCoverContentControlTitle { get; set; }
        public string WordCoverContentControlSubtitle { get; set; }
        public string WordCoverContentControlDescription { get; set; }
        public string WordCoverContentControlAutor { get; set; }
        public string WordCoverContentControlKeyWords { get; set; }
        public string WordCoverContentControlSubject { get; set; }
        public string WindowsPhotos { get; set; }
        public string NewPage { get; set; }
        public string Cut { get; set; }
        public string WordShareByEmail { get; set; }
        /// <summary>
        /// Word3dModelViewLower, WordStyleDoc and WordInsertPictureLowerRibbon carry the same
        /// lower-ribbon caption under ENU and ESP ('Lower Ribbon', 'Cinta de opciones inferior'),
        /// and all three are empty under VNM.
        /// </summary>
        public string Word3dModelViewLower { get; set; }
        public string Word3dModelViewTabs { get; set; }
        public string Word3dModelFormatShadow { get; set; }
        public string Word3dModelFormatTransparency { get; set; }
        public string Word3dModelFormatSize { get; set; }
        public string Word3dModelFormatBlur { get; set; }
        public string Word3dModelFormatAngle { get; set; }
        public string Word3dModelFormatDistance { get; set; }
        public string WordPrintView { get; set; }
        public string WordItemTheme { get; set; }
        public string WordItemColor { get; set; }
        public string WordItemStyle { get; set; }
        public string WordStyleDoc { get; set; }
        public string WordLineColor { get; set; }
        public string SetupMargins { get; set; }
        public string ApplySetOfStyles { get; set; }
        public string ConvertAllEndnotes { get; set; }
        public string ReorderSmartArt { get; set; }
        /// <summary>
        /// Overwrites this region's members for the chosen language, one flat assignment list per
        /// branch. ENU and ESP list the same members; VNM does not list RemoveBackgroudImg2,
        /// NewPage or Cut, which therefore keep their previous values. Values other than ENU, ESP
        /// and VNM change nothing.
        /// </summary>
        public void WordCoreConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
                    {
                        WordCoreOp1Sample1 = "Settings";
                        ConfirmYes = "YES";
                        ConfirmNo = "NO";
                        dirsaveCreative = "Creative";
                        // (float)2.00 converts a double literal to float. Both 2.0 and 24.0 are
                        // exactly representable as float, so the stored values are exactly 2 and
                        // 24 in every branch.
                        ValWord = (float)2.00;
                        EquivaleW = (float)24.0;
                        ApplyTheme = "Modify Theme";
                        ApplythemeCol = "Modify Theme Colors";
                        DefaultMarginTB = "0.98";
                        DefaultMarginLR = "1.18";
                        Nstyle = "Heading";
                        RedFooter = "0.49";
                        Style1 = "Heading 1";
                        ReplaceAll = "Replace All";
                        AddTitle = "Caption";
                        RemoveBackgroundImg = "Change Background Removal effect";
                        RemoveBackgroudImg2 = "Add Background Removal effect";
                        GroupShape = "Group";
                        TextTexBox = "Text Box";
                        TextTexBoxTemplate = "Text Box";
                        TexFromFile = "Insert File";
                        WordInsertPictureFileName = "File name:";
                        WordInsertPictureLowerRibbon = "Lower Ribbon";
                        WordInsertPictureIllustrations = "Illustrations";
                        WordInsertPicturePictures = "Pictures...";
                        Word16windowsplit = "&Window";
                        WordC16PageBreak = "Page Break";
                        WordC16PageBreak2 = "Insertion";
                        subtotalRecuento = "Count";
                        WordCoverContentControlTitle = "Title";
                        WordCoverContentControlSubtitle = "SubTitle";
                        WordCoverContentControlDescription = "Description";
                        WordCoverContentControlAutor = "Author";
                        WordCoverContentControlKeyWords = "KeyWords";
                        WordCoverContentControlSubject = "Subject";
                        WindowsPhotos = "Photos";
                        NewPage = "New Page";
                        Cut = "Cut";
                        WordShareByEmail = "Email";
                        Word3dModelViewLower = "Lower Ribbon";
                        Word3dModelViewTabs = "Ribbon Tabs";
                        Word3dModelFormatShadow = "Shadow";
                        Word3dModelFormatTransparency = "Transparency";
                        Word3dModelFormatSize = "Size";
                        Word3dModelFormatBlur = "Blur";
                        Word3dModelFormatAngle = "Angle";
                        Word3dModelFormatDistance = "Distance";
                        WordPrintView = "Print";
                        WordItemTheme = "Themes";
                        WordItemColor = "Colors";
                        WordItemStyle = "Style Set";
                        WordStyleDoc = "Lower Ribbon";
                        WordLineColor = "Line Color";
                        SetupMargins = "Setup Margins";
                        ApplySetOfStyles = "Apply Quick Style Set";
                        ConvertAllEndnotes = "Convert All Endnotes";
                        ReorderSmartArt = "Reorder";
                        break;
                    }

                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
                        WordCoreOp1Sample1 = "Configuración";
                        ConfirmYes = "SI";
                        ConfirmNo = "NO";
                        dirsaveCreative = "MisProyectos";
                        ValWord = (float)2.00;
                        EquivaleW = (float)24.0;
                        ApplyTheme = "Modificar tema";
                        ApplythemeCol = "Modificar colores del tema";
                        DefaultMarginTB = "2.5";
                        DefaultMarginLR = "3";
                        Nstyle = "Título";
                        RedFooter = "0.49";
                        Style1 = "Título 1";
                        ReplaceAll = "Reemplazar todo";
                        AddTitle = "Descripción";
                        RemoveBackgroundImg = "Agregar efecto Eliminación del fondo";
                        RemoveBackgroudImg2 = "Agregar efecto de Eliminación de fondo";
                        GroupShape = "Group";
                        TextTexBox = "Cuadro de texto";
                        TextTexBoxTemplate = "Text Box";
                        TexFromFile = "Insertar archivo";
                        WordInsertPictureFileName = "Nombre de archivo:";
                        WordInsertPictureLowerRibbon = "Cinta de opciones inferior";
                        WordInsertPictureIllustrations = "Ilustraciones";
                        WordInsertPicturePictures = "Imágenes";
                        Word16windowsplit = "Ve&ntana";
                        WordC16PageBreak = "Salto de página";
                        WordC16PageBreak2 = "Insertar";
                        subtotalRecuento = "Recuento";
                        WordCoverContentControlTitle = "Título";
                        WordCoverContentControlSubtitle = "Subtítulo";
                        WordCoverContentControlDescription = "Descripción breve";
                        WordCoverContentControlAutor = "Autor";
                        WordCoverContentControlKeyWords = "Palabras clave";
                        WordCoverContentControlSubject = "Asunto";
                        WindowsPhotos = "Fotos";
                        NewPage = "Nueva Página";
                        Cut = "Cortar";
                        WordShareByEmail = "Correo electrónico";
                        Word3dModelViewLower = "Cinta de opciones inferior";
                        Word3dModelViewTabs = "Pestaña de la cinta de opciones";
                        Word3dModelFormatShadow = "Sombra";
                        Word3dModelFormatTransparency = "Transparencia";
                        Word3dModelFormatSize = "Tamaño";
                        Word3dModelFormatBlur = "Desenfoque";
                        Word3dModelFormatAngle = "Ángulo";
                        Word3dModelFormatDistance = "Distancia";
                        WordPrintView = "Imprimir";
                        WordItemTheme = "";
                        WordItemColor = "";
                        WordItemStyle = "";
                        WordStyleDoc = "Cinta de opciones inferior";
                        WordLineColor = "Color de línea";
                        SetupMargins = "Configurar márgenes";
                        ApplySetOfStyles = "Aplicar conjunto de estilos rápidos";
                        ConvertAllEndnotes = "Convertir todas las notas al final";
                        ReorderSmartArt = "Reordenar";
                        break;
                    }

                // Lists its assignments in a different order from ENU and ESP. That has no effect,
                // because no assignment reads another member.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        ConfirmYes = "có";
                        ConfirmNo = "không";
                        Nstyle = "Đầu đề";
                        DefaultMarginTB = "0.98";
                        DefaultMarginLR = "1.18";
                        ValWord = (float)2.00;
                        EquivaleW = (float)24.0;
                        ReplaceAll = "Thay thế Tất cả";
                        WordCoreOp1Sample1 = "";
                        dirsaveCreative = "";
                        ApplyTheme = "Sửa Chủ đề";
                        ApplythemeCol = "Sửa Màu Chủ đề";
                        RedFooter = "";
                        Style1 = "";
                        AddTitle = "Chú thích";
                        RemoveBackgroundImg = "Thêm hiệu ứng Loại bỏ Nền";
                        GroupShape = "Group";
                        TextTexBox = "Text Box";
                        TextTexBoxTemplate = "Text Box";
                        TexFromFile = "";
                        WordInsertPictureFileName = "Tên tệp:";
                        WordInsertPictureLowerRibbon = "";
                        WordInsertPictureIllustrations = "";
                        WordInsertPicturePictures = "";
                        Word16windowsplit = "&Cửa sổ";
                        WordC16PageBreak = "";
                        WordC16PageBreak2 = "";
                        subtotalRecuento = "";
                        WordCoverContentControlAutor = "";
                        WordCoverContentControlDescription = "";
                        WordCoverContentControlTitle = "";
                        WordCoverContentControlSubtitle = "";
                        WordCoverContentControlKeyWords = "";
                        WordCoverContentControlSubject = "";
                        WindowsPhotos = "";
                        WordShareByEmail = "Gửi email";
                        Word3dModelViewLower = "";
                        Word3dModelViewTabs = "";
                        Word3dModelFormatShadow = "";
                        Word3dModelFormatTransparency = "";
                        Word3dModelFormatSize = "";
                        Word3dModelFormatBlur = "";
                        Word3dModelFormatAngle = "";
                        Word3dModelFormatDistance = "";
                        WordPrintView = "";
                        WordPrintView = "";
                        WordItemTheme = "";
                        WordItemColor = "";
                        WordItemStyle = "";
                        WordStyleDoc = "";
                        WordLineColor = "Màu đường kẻ";
                        SetupMargins = "Cài đặt lề";
                        ApplySetOfStyles = "Áp dụng bộ kiểu nhanh";
                        ConvertAllEndnotes = "Chuyển đổi tất cả chú thích";
                        ReorderSmartArt = "Sắp xếp lại";
                        break;
                    }
            }
        }
        #endregion

        #region Word Expert
        public string WordExpertRevisionsPane { get; set; }
        public string WordExpertBuildingBlockFooter { get; set; }
        public string WordExpertField { get; set; }
        public string WordExpertRichEditControl { get; set; }

        public string WordExpertOrganizer { get; set; }
        /// <summary>
        /// Abrir and Guarda carry the open and save-as captions in every branch. Under ENU they
        /// match ExcelExpertOpen ('Open') and AccessSaveAs ('Save As'), which other setters assign
        /// separately.
        /// </summary>
        public string Abrir { get; set; }
        public string Guarda { get; set; }
        /// <summary>
        /// Ends with a colon under ENU and ESP ('Format:', 'Formato:'). VNM sets it to the empty
        /// string.
        /// </summary>
        public string Format { get; set; }
        public string WordExpertTemplatesAndAddIns { get; set; }

        public string WordExpertHowDoIMergeCheckingReportingErrors { get; set; }
        public string SettingRulesForMergesQueryOptions { get; set; }
        /// <summary>
        /// The default prompt text ends with a full stop in every branch ('Choose an item.', 'Elija
        /// un elemento.', 'Chọn một mục.'), so an exact comparison needs the full stop too.
        /// </summary>
        public string WordExpertCreateOnlineForms_DropDownDefault { get; set; }
        public string WorkingOrganizerToShareTemplates_FileName { get; set; }
        public string UsingMasterDocuments_BuildingBlocks { get; set; }
        /// <summary>
        /// Receives the same literal in all three branches, so it does not vary with language.
        /// </summary>
        public string NameVenta { get; set; }
        public string GeneralOptions { get; set; }
        public string ConfirmPassword { get; set; }
        public string WordExpertOutlineDemote { get; set; }
        public string WordExperLineSpac { get; set; }
        /// <summary>
        /// A single underscore-joined token under ENU ('First_Name'), the plain word 'Nombre' under
        /// ESP, and the empty string under VNM.
        /// </summary>
        public string WordExpertCamplatter { get; set; }
        /// <summary>
        /// WordExpertCompatibilida and WordExpertAutomationEnglishCompatibilida agree under ENU and
        /// VNM. Under ESP the first keeps the untranslated checker caption while the second is
        /// translated. WordExpertautomationLatinCompatibilida holds the shorter one-word form in
        /// every branch.
        /// </summary>
        public string WordExpertCompatibilida { get; set; }
        public string WordExpertAutomationEnglishCompatibilida { get; set; }

        public string WordExpertautomationLatinCompatibilida { get; set; }
        public string WordExpertautomationShare { get; set; }
        public string WordExpertApendix { get; set; }
        /// <summary>
        /// The upper-case key word 'ENTER' under ENU and 'INTRO' under ESP. VNM sets it to the
        /// empty string.
        /// </summary>
        public string WordExpertIntro { get; set; }
        /// <summary>
        /// Non-empty only under ENU ('Mark Index Entry'). ESP and VNM both assign the empty string.
        /// </summary>
        public string WordExpertEntryIndex { get; set; }
        public string WordExpertEnableContent { get; set; }
        public string WordExpertInsertPicture { get; set; }
        public string WordExperPaneNavigation { get; set; }
        /// <summary>
        /// Assigned only by the ENU branch. After ESP or VNM it keeps its previous value, which is
        /// null on a fresh instance.
        /// </summary>
        public string WordExpertCheckAccesibility { get; set; }
        public string WordExpertRestricEdit { get; set; }
        public string WordExpertCompareResults { get; set; }
        public string WordCore16Category { get; set; }
        /// <summary>
        /// From here to Password the members are public fields, not auto-properties, so
        /// Type.GetProperties does not list them. In C# code they are read and written the same
        /// way.
        /// </summary>
        public string WordExperMove;
        public string WordCoretypetexbox;
        public string Wordchangeobject;
        public string WordImageSquare;
        public string WordBrillo;
        public string WoExp16PageBreak;
        public string WoEx16Highlight;
        /// <summary>
        /// Assigned only by the ENU branch ('Add Marker effect'). ESP and VNM leave it as it was.
        /// </summary>
        public string WoCo16AddMarkerEffect;
        public string WoEx16TrackChangesOptions;
        public string WoEx16AccepAllChangesShow;
        public string WoEx16ChangeAccept;
        public string WoExp16ChangeReject;
        public string WoCo16ParagrAligment;
        public string WoCoColimnBrak;
        public string WoExUnderline;
        public string ChangePicture;
        public string ResetToThemeFromTemplate;
        public string ModifyTheme;
        public string TableOfFigures;
        /// <summary>
        /// PleasePassword is a full sentence with no final full stop in every branch, and Password
        /// is a single word. Both are translated in all three languages.
        /// </summary>
        public string PleasePassword;
        public string Password;
        /// <summary>
        /// Overwrites this region's members for the chosen language. ENU lists every member. ESP
        /// skips WordExpertCheckAccesibility and WoCo16AddMarkerEffect, and VNM also skips
        /// WordExperMove, WordCoretypetexbox, Wordchangeobject, WordImageSquare and WordBrillo, so
        /// those keep earlier values. Values other than ENU, ESP and VNM change nothing.
        /// </summary>
        public void WordExpertConfLangauge(MINETRAEnums.MINETRAEnumLanguages language)
        {
            switch (language)
            {
                case MINETRAEnums.MINETRAEnumLanguages.ENU:
                    {
                        WordExpertRevisionsPane = "Revisions";
                        WordExpertBuildingBlockFooter = "Filigree";
                        WordExpertField = "Field";
                        WordExpertRichEditControl = "RichEdit Control";
                        WordExpertOrganizer = "Organizer";
                        Abrir = "Open";
                        Guarda = "Save As";
                        Format = "Format:";
                        WordExpertTemplatesAndAddIns = "Templates and Add-ins";
                        WordExpertHowDoIMergeCheckingReportingErrors = "Checking and Reporting Errors";
                        SettingRulesForMergesQueryOptions = "Query Options";
                        WordExpertCreateOnlineForms_DropDownDefault = "Choose an item.";
                        WorkingOrganizerToShareTemplates_FileName = "File name:";
                        UsingMasterDocuments_BuildingBlocks = "Insert Building Block";
                        NameVenta = "Microsoft Word";
                        GeneralOptions = "General Options";
                        ConfirmPassword = "Confirm Password";
                        WordExpertOutlineDemote = "Outline Demote";
                        WordExperLineSpac = "Line Spacing";
                        WordExpertCamplatter = "First_Name";
                        WordExpertCompatibilida = "Accessibility Checker";
                        WordExpertAutomationEnglishCompatibilida = "Accessibility Checker";
                        WordExpertautomationLatinCompatibilida = "Accessibility";
                        WordExpertautomationShare = "Share";
                        WordExpertApendix = "Appendix";
                        WordExpertIntro = "ENTER";
                        WordExpertEntryIndex= "Mark Index Entry";
                        WordExpertEnableContent = "Enable Content";
                        WordExpertInsertPicture = "Insert Picture";
                        WordExperPaneNavigation = "Navigation";
                        WordExpertCheckAccesibility = "Accessibility Checker";
                        WordExpertRestricEdit = "Restrict Editing";
                        WordExpertCompareResults = "Compare Result";
                        WordCore16Category = "Category";


                        WordExperMove = "Move";
                        WordCoretypetexbox = "Write in text box";
                        Wordchangeobject = "Resize Object";
                        WordImageSquare = "Square";

                        WordBrillo = "Add Brightness/Contrast effect";
                        WoExp16PageBreak = "Page Break";
                        WoEx16Highlight = "Highlight";
                        WoCo16AddMarkerEffect = "Add Marker effect";
                        WoEx16TrackChangesOptions = "Track Changes Options";
                        WoEx16AccepAllChangesShow = "Accept All Changes Shown";
                        WoEx16ChangeAccept = "Change Accept";
                        WoExp16ChangeReject = "Change Reject";
                        WoCo16ParagrAligment = "Paragraph Alignment";
                        WoCoColimnBrak = "Column Break";
                        WoExUnderline = "Underline";

                        ChangePicture = "Change Picture";

                        ResetToThemeFromTemplate = "Reset to Theme from Template";
                        ModifyTheme = "Modify Theme";

                        TableOfFigures = "Table of Figures";

                        PleasePassword = "Please enter the document password";
                        Password = "Password";
                        break;
                    }

                case MINETRAEnums.MINETRAEnumLanguages.ESP:
                    {
                        WordExpertRevisionsPane = "Revisiones";
                        WordExpertBuildingBlockFooter = "Filigrana";
                        WordExpertField = "Campo";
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
                        WordExpertAutomationEnglishCompatibilida = "Comprobador de accesibilidad";
                        WordExpertautomationLatinCompatibilida = "Accesibilidad";
                        WordExpertautomationShare = "Compartir";
                        WordExpertApendix = "Apéndice";
                        WordExpertIntro = "INTRO";
                        WordExpertEntryIndex = "";
                        WordExpertEnableContent = "Habilitar contenido";
                        WordExpertInsertPicture = "Insertar imagen";
                        WordExperPaneNavigation = "Navegacion";
                        WordExpertRestricEdit = "Restrict Editing";
                        WordExpertCompareResults = "Comparar resultado";
                        WordCore16Category = "Categoría";
                        WordExperMove = "Mover";
                        WordCoretypetexbox = "Escribir en cuadro de texto";
                        Wordchangeobject = "Cambiar tamaño del objeto";
                        WordImageSquare = "Cuadrado";
                        WordBrillo = "Agregar efecto Brillo y contraste";
                        WoExp16PageBreak = "Salto de página";
                        WoEx16Highlight = "Resaltar";
                        WoEx16TrackChangesOptions = "Seguimiento opciones de cambios";
                        WoEx16AccepAllChangesShow = "Aceptar todos los cambios mostrados";
                        WoEx16ChangeAccept = "Aceptar cambio";
                        WoExp16ChangeReject = "Rechazar cambio";
                        WoCo16ParagrAligment = "Alineación de párrafo";
                        WoCoColimnBrak = "Salto de columna";
                        WoExUnderline = "Subrayar";

                        ChangePicture = "Cambiar imagen";

                        ResetToThemeFromTemplate = "Restablecer tema de plantilla";
                        ModifyTheme = "Modificar tema";

                        TableOfFigures = "Tabla de figuras";

                        PleasePassword = "Por favor, inserta la contraseña del documento";
                        Password = "Contraseña";
                        break;
                    }

                // Sets many members to the empty string, which clears earlier text. The seven
                // members it does not list keep whatever the previous call left in them.
                case MINETRAEnums.MINETRAEnumLanguages.VNM:
                    {
                        WordExpertRevisionsPane = "Hiệu đính";
                        WordExpertBuildingBlockFooter = "";
                        WordExpertField = "";
                        WordExpertRichEditControl = "";
                        WordExpertOrganizer = "";
                        Abrir = "Mở";
                        Guarda = "Lưu Như";
                        Format = "";
                        WordExpertTemplatesAndAddIns = "Mẫu và Bổ-trợ";
                        WordExpertHowDoIMergeCheckingReportingErrors = "Kiểm tra và Báo cáo Lỗi";
                        SettingRulesForMergesQueryOptions = "Tùy chọn Truy vấn";
                        WordExpertCreateOnlineForms_DropDownDefault = "Chọn một mục.";
                        WorkingOrganizerToShareTemplates_FileName = "Tên tệp:";
                        UsingMasterDocuments_BuildingBlocks = "Chèn Khối Dựng";
                        NameVenta = "Microsoft Word";
                        GeneralOptions = "Tùy chọn Chung";
                        ConfirmPassword = "Xác nhận Mật khẩu";
                        WordExpertOutlineDemote = "";
                        WordExperLineSpac = "";
                        WordExpertCamplatter = "";
                        WordExpertCompatibilida = "Kiểm tra khả năng truy cập";
                        WordExpertAutomationEnglishCompatibilida = "Kiểm tra khả năng truy cập";
                        WordExpertautomationLatinCompatibilida = "Khả năng tiếp cận";
                        WordExpertautomationShare = "Đồng hành";
                        WordExpertApendix = "";
                        WordExpertIntro = "";
                        WordExpertEntryIndex = "";
                        WordExpertEnableContent = "Nội dung có sẵn";
                        WordExpertInsertPicture = "";
                        WordExperPaneNavigation = "";
                        WordExpertRestricEdit = "";
                        WordExpertCompareResults = "So sánh Kết quả";
                        WordCore16Category = "Thể loại";
                        WoExp16PageBreak = "";
                        WoEx16Highlight = "";
                        WoEx16TrackChangesOptions = "";
                        WoEx16AccepAllChangesShow = "";
                        WoEx16ChangeAccept = "";
                        WoExp16ChangeReject = "";
                        WoCo16ParagrAligment = "";
                        WoCoColimnBrak = "";
                        WoExUnderline = "";
                        ChangePicture = "Đổi ảnh";
                        ResetToThemeFromTemplate = "Đặt lại về chủ đề từ Mẫu";
                        ModifyTheme = "Sửa đổi chủ đề";

                        TableOfFigures = "Bảng số liệu";

                        PleasePassword = "Vui lòng nhập mật khẩu tài liệu";
                        Password = "Mật khẩu";
                        break;
                    }
            }
        }
        #endregion

    }
}
