namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.Brimeria {
    /// <summary>
    ///   Una clase de recurso con establecimiento de tipos para buscar cadenas traducidas, etc.
    /// </summary>
    // StronglyTypedResourceBuilder generó automáticamente esta clase
    // a través de una herramienta como ResGen o Visual Studio.
    // Para agregar o quitar un miembro, edite el archivo .ResX y, a continuación, vuelva a ejecutar ResGen
    // con la opción /str o recompile su proyecto de VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources_es {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_es() {
        }
        
        /// <summary>
        ///   Devuelve la instancia de ResourceManager almacenada en caché utilizada por esta clase.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.Brimeria.AppResources.es", typeof(AppResources_es).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Invalide la propiedad CurrentUICulture del subproceso actual para todas las
        ///   búsquedas de recursos mediante esta clase de recurso con establecimiento de tipos.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ButtonText_GetStarted {
            get {
                return ResourceManager.GetString("ButtonText_GetStarted", resourceCulture);
            }
        }
        
        public static string Cart_AddModal_MainCTA {
            get {
                return ResourceManager.GetString("Cart_AddModal_MainCTA", resourceCulture);
            }
        }
        
        public static string Cart_AddModal_SelectProduct {
            get {
                return ResourceManager.GetString("Cart_AddModal_SelectProduct", resourceCulture);
            }
        }
        
        public static string Cart_AddModal_SelectQuantity {
            get {
                return ResourceManager.GetString("Cart_AddModal_SelectQuantity", resourceCulture);
            }
        }
        
        public static string Cart_AddModal_Title {
            get {
                return ResourceManager.GetString("Cart_AddModal_Title", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_ColorCollection {
            get {
                return ResourceManager.GetString("Cart_Checkout_ColorCollection", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_Endpoint_Checkout {
            get {
                return ResourceManager.GetString("Cart_Checkout_Endpoint_Checkout", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_Endpoint_CheckStatus {
            get {
                return ResourceManager.GetString("Cart_Checkout_Endpoint_CheckStatus", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_GTA_Postfix {
            get {
                return ResourceManager.GetString("Cart_Checkout_GTA_Postfix", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_SapId {
            get {
                return ResourceManager.GetString("Cart_Checkout_SapId", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_SapId_STG {
            get {
                return ResourceManager.GetString("Cart_Checkout_SapId_STG", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_Url {
            get {
                return ResourceManager.GetString("Cart_Checkout_Url", resourceCulture);
            }
        }
        
        public static string Cart_Checkout_Url_Stg {
            get {
                return ResourceManager.GetString("Cart_Checkout_Url_Stg", resourceCulture);
            }
        }
        
        public static string Cart_Empty_Button {
            get {
                return ResourceManager.GetString("Cart_Empty_Button", resourceCulture);
            }
        }
        
        public static string Cart_Empty_Heading {
            get {
                return ResourceManager.GetString("Cart_Empty_Heading", resourceCulture);
            }
        }
        
        public static string Cart_Empty_Text {
            get {
                return ResourceManager.GetString("Cart_Empty_Text", resourceCulture);
            }
        }
        
        public static string Cart_EmptyTap_Text {
            get {
                return ResourceManager.GetString("Cart_EmptyTap_Text", resourceCulture);
            }
        }
        
        public static string Cart_EmptyToAdd_Text {
            get {
                return ResourceManager.GetString("Cart_EmptyToAdd_Text", resourceCulture);
            }
        }
        
        public static string Cart_MoneySymbol {
            get {
                return ResourceManager.GetString("Cart_MoneySymbol", resourceCulture);
            }
        }
        
        public static string Cart_Product_Label {
            get {
                return ResourceManager.GetString("Cart_Product_Label", resourceCulture);
            }
        }
        
        public static string Cart_Product_Placeholder {
            get {
                return ResourceManager.GetString("Cart_Product_Placeholder", resourceCulture);
            }
        }
        
        public static string Cart_Product_Title {
            get {
                return ResourceManager.GetString("Cart_Product_Title", resourceCulture);
            }
        }
        
        public static string Cart_ProductAdhesive_Title {
            get {
                return ResourceManager.GetString("Cart_ProductAdhesive_Title", resourceCulture);
            }
        }
        
        public static string Cart_ProductDescription_Label {
            get {
                return ResourceManager.GetString("Cart_ProductDescription_Label", resourceCulture);
            }
        }
        
        public static string Cart_ProductSelection_Title {
            get {
                return ResourceManager.GetString("Cart_ProductSelection_Title", resourceCulture);
            }
        }
        
        public static string Cart_ProductWet_Title {
            get {
                return ResourceManager.GetString("Cart_ProductWet_Title", resourceCulture);
            }
        }
        
        public static string Cart_Quantity_Label {
            get {
                return ResourceManager.GetString("Cart_Quantity_Label", resourceCulture);
            }
        }
        
        public static string Cart_Quantity_Placeholder {
            get {
                return ResourceManager.GetString("Cart_Quantity_Placeholder", resourceCulture);
            }
        }
        
        public static string Cart_Remove_Title {
            get {
                return ResourceManager.GetString("Cart_Remove_Title", resourceCulture);
            }
        }
        
        public static string Cart_RemovePopupMessage {
            get {
                return ResourceManager.GetString("Cart_RemovePopupMessage", resourceCulture);
            }
        }
        
        public static string Cart_RemovePopupOnCancel {
            get {
                return ResourceManager.GetString("Cart_RemovePopupOnCancel", resourceCulture);
            }
        }
        
        public static string Cart_RemovePopupOnDelete {
            get {
                return ResourceManager.GetString("Cart_RemovePopupOnDelete", resourceCulture);
            }
        }
        
        public static string Cart_RemovePopupTitle {
            get {
                return ResourceManager.GetString("Cart_RemovePopupTitle", resourceCulture);
            }
        }
        
        public static string Cart_Shipping_Title {
            get {
                return ResourceManager.GetString("Cart_Shipping_Title", resourceCulture);
            }
        }
        
        public static string Cart_ShippingFree_Title {
            get {
                return ResourceManager.GetString("Cart_ShippingFree_Title", resourceCulture);
            }
        }
        
        public static string Cart_Title {
            get {
                return ResourceManager.GetString("Cart_Title", resourceCulture);
            }
        }
        
        public static string Cart_Title_Items {
            get {
                return ResourceManager.GetString("Cart_Title_Items", resourceCulture);
            }
        }
        
        public static string Cart_Title_One_Item {
            get {
                return ResourceManager.GetString("Cart_Title_One_Item", resourceCulture);
            }
        }
        
        public static string Cart_Total_Title {
            get {
                return ResourceManager.GetString("Cart_Total_Title", resourceCulture);
            }
        }
        
        public static string Cart_WhereToBuy_CTA {
            get {
                return ResourceManager.GetString("Cart_WhereToBuy_CTA", resourceCulture);
            }
        }
        
        public static string CartErrorLoadingColors {
            get {
                return ResourceManager.GetString("CartErrorLoadingColors", resourceCulture);
            }
        }
        
        public static string Checkout_Error {
            get {
                return ResourceManager.GetString("Checkout_Error", resourceCulture);
            }
        }
        
        public static string Collections_BeTrue_LongDescription {
            get {
                return ResourceManager.GetString("Collections_BeTrue_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_BeTrue_Name {
            get {
                return ResourceManager.GetString("Collections_BeTrue_Name", resourceCulture);
            }
        }
        
        public static string Collections_BeTrue_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_BeTrue_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_BeWell_LongDescription {
            get {
                return ResourceManager.GetString("Collections_BeWell_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_BeWell_Name {
            get {
                return ResourceManager.GetString("Collections_BeWell_Name", resourceCulture);
            }
        }
        
        public static string Collections_BeWell_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_BeWell_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_BeWild_LongDescription {
            get {
                return ResourceManager.GetString("Collections_BeWild_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_BeWild_Name {
            get {
                return ResourceManager.GetString("Collections_BeWild_Name", resourceCulture);
            }
        }
        
        public static string Collections_BeWild_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_BeWild_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_ColorPalettes2021_LongDescription {
            get {
                return ResourceManager.GetString("Collections_ColorPalettes2021_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_ColorPalettes2021_Name {
            get {
                return ResourceManager.GetString("Collections_ColorPalettes2021_Name", resourceCulture);
            }
        }
        
        public static string Collections_ColorPalettes2021_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_ColorPalettes2021_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_Industrial_LongDescription {
            get {
                return ResourceManager.GetString("Collections_Industrial_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_Industrial_Name {
            get {
                return ResourceManager.GetString("Collections_Industrial_Name", resourceCulture);
            }
        }
        
        public static string Collections_Industrial_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_Industrial_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_ModernClassic_LongDescription {
            get {
                return ResourceManager.GetString("Collections_ModernClassic_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_ModernClassic_Name {
            get {
                return ResourceManager.GetString("Collections_ModernClassic_Name", resourceCulture);
            }
        }
        
        public static string Collections_ModernClassic_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_ModernClassic_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_MyColorPalette_LongDescription {
            get {
                return ResourceManager.GetString("Collections_MyColorPalette_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_MyColorPalette_Name {
            get {
                return ResourceManager.GetString("Collections_MyColorPalette_Name", resourceCulture);
            }
        }
        
        public static string Collections_MyColorPalette_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_MyColorPalette_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_Scandinavian_LongDescription {
            get {
                return ResourceManager.GetString("Collections_Scandinavian_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_Scandinavian_Name {
            get {
                return ResourceManager.GetString("Collections_Scandinavian_Name", resourceCulture);
            }
        }
        
        public static string Collections_Scandinavian_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_Scandinavian_ShortDescription", resourceCulture);
            }
        }
        
        public static string Collections_WarmTraditional_LongDescription {
            get {
                return ResourceManager.GetString("Collections_WarmTraditional_LongDescription", resourceCulture);
            }
        }
        
        public static string Collections_WarmTraditional_Name {
            get {
                return ResourceManager.GetString("Collections_WarmTraditional_Name", resourceCulture);
            }
        }
        
        public static string Collections_WarmTraditional_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_WarmTraditional_ShortDescription", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_Pick2Colors_Title {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_Pick2Colors_Title", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_RestartQuiz {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_RestartQuiz", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_SorryAbout_That {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_SorryAbout_That", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourDesigner_Continue {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Continue", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourDesigner_Description {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Description", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourDesigner_Restart {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Restart", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourDesigner_RestartQuizButton {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_RestartQuizButton", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourDesigner_Start {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Start", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourDesigner_Title {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Title", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourPalette_AddAllFavorites {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourPalette_AddAllFavorites", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourPalette_NoColors {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourPalette_NoColors", resourceCulture);
            }
        }
        
        public static string Controls_VirtualConsultant_YourPalette_Title {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourPalette_Title", resourceCulture);
            }
        }
        
        public static string Create_Your_Palette {
            get {
                return ResourceManager.GetString("Create_Your_Palette", resourceCulture);
            }
        }
        
        public static string CuratedCollections_Title {
            get {
                return ResourceManager.GetString("CuratedCollections_Title", resourceCulture);
            }
        }
        
        public static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }
        
        public static string FavoritesPage_Button {
            get {
                return ResourceManager.GetString("FavoritesPage_Button", resourceCulture);
            }
        }
        
        public static string FavoritesPage_Remove {
            get {
                return ResourceManager.GetString("FavoritesPage_Remove", resourceCulture);
            }
        }
        
        public static string FavoritesPage_SwipeToRemove {
            get {
                return ResourceManager.GetString("FavoritesPage_SwipeToRemove", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Button {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Button", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Checkout_1 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Checkout_1", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Checkout_Label {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Checkout_Label", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Instagram_1 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Instagram_1", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Instagram_2 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Instagram_2", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_MatchMultipleColors_Body {
            get {
                return ResourceManager.GetString("FeatureComingSoon_MatchMultipleColors_Body", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_MatchMultipleColors_Title {
            get {
                return ResourceManager.GetString("FeatureComingSoon_MatchMultipleColors_Title", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Palette_Body {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Palette_Body", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Palette_Title {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Palette_Title", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Pinterest_1 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Pinterest_1", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Pinterest_2 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Pinterest_2", resourceCulture);
            }
        }
        
        public static string FeatureComingSoon_Title {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Title", resourceCulture);
            }
        }
        
        public static string FindPainter_5_Digits_Error {
            get {
                return ResourceManager.GetString("FindPainter_5_Digits_Error", resourceCulture);
            }
        }
        
        public static string FindPainter_CallActionButton {
            get {
                return ResourceManager.GetString("FindPainter_CallActionButton", resourceCulture);
            }
        }
        
        public static string FindPainter_CertifiedPainter {
            get {
                return ResourceManager.GetString("FindPainter_CertifiedPainter", resourceCulture);
            }
        }
        
        public static string FindPainter_ContactPainterButton {
            get {
                return ResourceManager.GetString("FindPainter_ContactPainterButton", resourceCulture);
            }
        }
        
        public static string FindPainter_Description {
            get {
                return ResourceManager.GetString("FindPainter_Description", resourceCulture);
            }
        }
        
        public static string FindPainter_DisclaimerModal_Accept {
            get {
                return ResourceManager.GetString("FindPainter_DisclaimerModal_Accept", resourceCulture);
            }
        }
        
        public static string FindPainter_DisclaimerModal_Message {
            get {
                return ResourceManager.GetString("FindPainter_DisclaimerModal_Message", resourceCulture);
            }
        }
        
        public static string FindPainter_DisclaimerModal_Title {
            get {
                return ResourceManager.GetString("FindPainter_DisclaimerModal_Title", resourceCulture);
            }
        }
        
        public static string FindPainter_MessageText {
            get {
                return ResourceManager.GetString("FindPainter_MessageText", resourceCulture);
            }
        }
        
        public static string FindPainter_PaintersHeader {
            get {
                return ResourceManager.GetString("FindPainter_PaintersHeader", resourceCulture);
            }
        }
        
        public static string FindPainter_Placeholder {
            get {
                return ResourceManager.GetString("FindPainter_Placeholder", resourceCulture);
            }
        }
        
        public static string FindPainter_RegionPosctode_Error {
            get {
                return ResourceManager.GetString("FindPainter_RegionPosctode_Error", resourceCulture);
            }
        }
        
        public static string FindPainter_Search_Button {
            get {
                return ResourceManager.GetString("FindPainter_Search_Button", resourceCulture);
            }
        }
        
        public static string FindPainter_TextActionButton {
            get {
                return ResourceManager.GetString("FindPainter_TextActionButton", resourceCulture);
            }
        }
        
        public static string FindPainter_Title {
            get {
                return ResourceManager.GetString("FindPainter_Title", resourceCulture);
            }
        }
        
        public static string FindPainter_WhatsAppActionButton {
            get {
                return ResourceManager.GetString("FindPainter_WhatsAppActionButton", resourceCulture);
            }
        }
        
        public static string Header_DoneCTA {
            get {
                return ResourceManager.GetString("Header_DoneCTA", resourceCulture);
            }
        }
        
        public static string HomePage_All {
            get {
                return ResourceManager.GetString("HomePage_All", resourceCulture);
            }
        }
        
        public static string HomePage_Collections {
            get {
                return ResourceManager.GetString("HomePage_Collections", resourceCulture);
            }
        }
        
        public static string HomePage_FindPainter {
            get {
                return ResourceManager.GetString("HomePage_FindPainter", resourceCulture);
            }
        }
        
        public static string HomePage_FindPainterText {
            get {
                return ResourceManager.GetString("HomePage_FindPainterText", resourceCulture);
            }
        }
        
        public static string HomePage_MatchColor {
            get {
                return ResourceManager.GetString("HomePage_MatchColor", resourceCulture);
            }
        }
        
        public static string HomePage_PaintCalculator {
            get {
                return ResourceManager.GetString("HomePage_PaintCalculator", resourceCulture);
            }
        }
        
        public static string HomePage_PaintCalculatorText {
            get {
                return ResourceManager.GetString("HomePage_PaintCalculatorText", resourceCulture);
            }
        }
        
        public static string HomePage_Personal {
            get {
                return ResourceManager.GetString("HomePage_Personal", resourceCulture);
            }
        }
        
        public static string HomePage_SampleInfo {
            get {
                return ResourceManager.GetString("HomePage_SampleInfo", resourceCulture);
            }
        }
        
        public static string HomePage_Subtitle {
            get {
                return ResourceManager.GetString("HomePage_Subtitle", resourceCulture);
            }
        }
        
        public static string HomePage_Subtitle2 {
            get {
                return ResourceManager.GetString("HomePage_Subtitle2", resourceCulture);
            }
        }
        
        public static string HomePage_Subtitle3 {
            get {
                return ResourceManager.GetString("HomePage_Subtitle3", resourceCulture);
            }
        }
        
        public static string HomePage_Title {
            get {
                return ResourceManager.GetString("HomePage_Title", resourceCulture);
            }
        }
        
        public static string LegalPage_FooterText {
            get {
                return ResourceManager.GetString("LegalPage_FooterText", resourceCulture);
            }
        }
        
        public static string LegalPage_Title {
            get {
                return ResourceManager.GetString("LegalPage_Title", resourceCulture);
            }
        }
        
        public static string LegalPage_Version {
            get {
                return ResourceManager.GetString("LegalPage_Version", resourceCulture);
            }
        }
        
        public static string ManageColor_Share {
            get {
                return ResourceManager.GetString("ManageColor_Share", resourceCulture);
            }
        }
        
        public static string MatchFromPhotoPage_MatchFromInstagram {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_MatchFromInstagram", resourceCulture);
            }
        }
        
        public static string MatchFromPhotoPage_MatchFromPinterest {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_MatchFromPinterest", resourceCulture);
            }
        }
        
        public static string MatchFromPhotoPage_MatchMultipleFromPhoto {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_MatchMultipleFromPhoto", resourceCulture);
            }
        }
        
        public static string MatchFromPhotoPage_PickFromGallery {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_PickFromGallery", resourceCulture);
            }
        }
        
        public static string MatchFromPhotoPage_TakePhoto {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_TakePhoto", resourceCulture);
            }
        }
        
        public static string MatchFromPhotoPage_Title {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_Title", resourceCulture);
            }
        }
        
        public static string MatchPage_HomeTitle {
            get {
                return ResourceManager.GetString("MatchPage_HomeTitle", resourceCulture);
            }
        }
        
        public static string MatchPage_UseAPhoto {
            get {
                return ResourceManager.GetString("MatchPage_UseAPhoto", resourceCulture);
            }
        }
        
        public static string Matchtips_CloseButton {
            get {
                return ResourceManager.GetString("Matchtips_CloseButton", resourceCulture);
            }
        }
        
        public static string MatchTips_FromPhoto {
            get {
                return ResourceManager.GetString("MatchTips_FromPhoto", resourceCulture);
            }
        }
        
        public static string MatchTips_FromPhoto_1 {
            get {
                return ResourceManager.GetString("MatchTips_FromPhoto_1", resourceCulture);
            }
        }
        
        public static string MatchTips_FromPhoto_2 {
            get {
                return ResourceManager.GetString("MatchTips_FromPhoto_2", resourceCulture);
            }
        }
        
        public static string MatchTips_GeneralTips {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips", resourceCulture);
            }
        }
        
        public static string MatchTips_GeneralTips_1 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_1", resourceCulture);
            }
        }
        
        public static string MatchTips_GeneralTips_2 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_2", resourceCulture);
            }
        }
        
        public static string MatchTips_GeneralTips_3 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_3", resourceCulture);
            }
        }
        
        public static string MatchTips_GeneralTips_4 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_4", resourceCulture);
            }
        }
        
        public static string MatchTips_Title {
            get {
                return ResourceManager.GetString("MatchTips_Title", resourceCulture);
            }
        }
        
        public static string MenuPage_Cart {
            get {
                return ResourceManager.GetString("MenuPage_Cart", resourceCulture);
            }
        }
        
        public static string MenuPage_CopyrightPolicy {
            get {
                return ResourceManager.GetString("MenuPage_CopyrightPolicy", resourceCulture);
            }
        }
        
        public static string MenuPage_Favorites {
            get {
                return ResourceManager.GetString("MenuPage_Favorites", resourceCulture);
            }
        }
        
        public static string MenuPage_Feedback {
            get {
                return ResourceManager.GetString("MenuPage_Feedback", resourceCulture);
            }
        }
        
        public static string MenuPage_FindPainter {
            get {
                return ResourceManager.GetString("MenuPage_FindPainter", resourceCulture);
            }
        }
        
        public static string MenuPage_Legal {
            get {
                return ResourceManager.GetString("MenuPage_Legal", resourceCulture);
            }
        }
        
        public static string MenuPage_PaintCalculator {
            get {
                return ResourceManager.GetString("MenuPage_PaintCalculator", resourceCulture);
            }
        }
        
        public static string MenuPage_PrivacyPolicy {
            get {
                return ResourceManager.GetString("MenuPage_PrivacyPolicy", resourceCulture);
            }
        }
        
        public static string MenuPage_SampleInfo {
            get {
                return ResourceManager.GetString("MenuPage_SampleInfo", resourceCulture);
            }
        }
        
        public static string MenuPage_StoreLocator {
            get {
                return ResourceManager.GetString("MenuPage_StoreLocator", resourceCulture);
            }
        }
        
        public static string MenuPage_TermsOfUse {
            get {
                return ResourceManager.GetString("MenuPage_TermsOfUse", resourceCulture);
            }
        }
        
        public static string MenuPage_Title {
            get {
                return ResourceManager.GetString("MenuPage_Title", resourceCulture);
            }
        }
        
        public static string MyColors_Empty_Buton {
            get {
                return ResourceManager.GetString("MyColors_Empty_Buton", resourceCulture);
            }
        }
        
        public static string MyColors_Empty_Text {
            get {
                return ResourceManager.GetString("MyColors_Empty_Text", resourceCulture);
            }
        }
        
        public static string MyColors_Empty_Title {
            get {
                return ResourceManager.GetString("MyColors_Empty_Title", resourceCulture);
            }
        }
        
        public static string MyColors_FeedbackConfirmationModal_No {
            get {
                return ResourceManager.GetString("MyColors_FeedbackConfirmationModal_No", resourceCulture);
            }
        }
        
        public static string MyColors_FeedbackConfirmationModal_Title {
            get {
                return ResourceManager.GetString("MyColors_FeedbackConfirmationModal_Title", resourceCulture);
            }
        }
        
        public static string MyColors_FeedbackConfirmationModal_Yes {
            get {
                return ResourceManager.GetString("MyColors_FeedbackConfirmationModal_Yes", resourceCulture);
            }
        }
        
        public static string MyColors_ReviewPromptModal_Bad {
            get {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Bad", resourceCulture);
            }
        }
        
        public static string MyColors_ReviewPromptModal_Good {
            get {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Good", resourceCulture);
            }
        }
        
        public static string MyColors_ReviewPromptModal_No {
            get {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_No", resourceCulture);
            }
        }
        
        public static string MyColors_ReviewPromptModal_Title {
            get {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Title", resourceCulture);
            }
        }
        
        public static string MyColors_ReviewPromptModal_Yes {
            get {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Yes", resourceCulture);
            }
        }
        
        public static string MyColors_StoreReviewConfirmationModal_No {
            get {
                return ResourceManager.GetString("MyColors_StoreReviewConfirmationModal_No", resourceCulture);
            }
        }
        
        public static string MyColors_StoreReviewConfirmationModal_Title {
            get {
                return ResourceManager.GetString("MyColors_StoreReviewConfirmationModal_Title", resourceCulture);
            }
        }
        
        public static string MyColors_StoreReviewConfirmationModal_Yes {
            get {
                return ResourceManager.GetString("MyColors_StoreReviewConfirmationModal_Yes", resourceCulture);
            }
        }
        
        public static string MyColors_Title {
            get {
                return ResourceManager.GetString("MyColors_Title", resourceCulture);
            }
        }
        
        public static string MyFavorites_Tab_MyColors {
            get {
                return ResourceManager.GetString("MyFavorites_Tab_MyColors", resourceCulture);
            }
        }
        
        public static string MyFavorites_Tab_MyPalettes {
            get {
                return ResourceManager.GetString("MyFavorites_Tab_MyPalettes", resourceCulture);
            }
        }
        
        public static string NoInternet_Checkout {
            get {
                return ResourceManager.GetString("NoInternet_Checkout", resourceCulture);
            }
        }
        
        public static string NoInternet_Title {
            get {
                return ResourceManager.GetString("NoInternet_Title", resourceCulture);
            }
        }
        
        public static string NoItems {
            get {
                return ResourceManager.GetString("NoItems", resourceCulture);
            }
        }
        
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        public static string OrderedPage_Title {
            get {
                return ResourceManager.GetString("OrderedPage_Title", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_Complement {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Complement", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_Palettes_AccentText {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Palettes_AccentText", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_Palettes_SecondaryText {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Palettes_SecondaryText", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_Shade {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Shade", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_Similar {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Similar", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_WetDrySamples {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_WetDrySamples", resourceCulture);
            }
        }
        
        public static string Pages_ColorDetails_WetSamples {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_WetSamples", resourceCulture);
            }
        }
        
        public static string Pages_ColorFamilies_ColorFamilyListPage_All_Title {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyListPage_All_Title", resourceCulture);
            }
        }
        
        public static string Pages_ColorFamilies_ColorFamilyListPage_Button {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyListPage_Button", resourceCulture);
            }
        }
        
        public static string Pages_ColorFamilies_ColorFamilyListPage_MostPopular_Title {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyListPage_MostPopular_Title", resourceCulture);
            }
        }
        
        public static string Pages_ColorFamilies_ColorFamilyPage_Title {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyPage_Title", resourceCulture);
            }
        }
        
        public static string Pages_ColorQuiz_ChooseColorFamilyPage_Subtitle {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseColorFamilyPage_Subtitle", resourceCulture);
            }
        }
        
        public static string Pages_ColorQuiz_ChooseColorFamilyPage_Title {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseColorFamilyPage_Title", resourceCulture);
            }
        }
        
        public static string Pages_ColorQuiz_ChooseSubColorFamilyPage_Subtitle {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseSubColorFamilyPage_Subtitle", resourceCulture);
            }
        }
        
        public static string Pages_ColorQuiz_ChooseSubColorFamilyPage_Title {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseSubColorFamilyPage_Title", resourceCulture);
            }
        }
        
        public static string Pages_VirtualConsultant_Back {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_Back", resourceCulture);
            }
        }
        
        public static string Pages_VirtualConsultant_Next {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_Next", resourceCulture);
            }
        }
        
        public static string Pages_VirtualConsultant_SelectColor_NoItems {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_SelectColor_NoItems", resourceCulture);
            }
        }
        
        public static string Pages_VirtualConsultant_SelectColor_Title {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_SelectColor_Title", resourceCulture);
            }
        }
        
        public static string PaintCalculator_DrasticChange_No {
            get {
                return ResourceManager.GetString("PaintCalculator_DrasticChange_No", resourceCulture);
            }
        }
        
        public static string PaintCalculator_DrasticChange_Yes {
            get {
                return ResourceManager.GetString("PaintCalculator_DrasticChange_Yes", resourceCulture);
            }
        }
        
        public static string PaintCalculator_FinishCTA {
            get {
                return ResourceManager.GetString("PaintCalculator_FinishCTA", resourceCulture);
            }
        }
        
        public static string PaintCalculator_MainCTA {
            get {
                return ResourceManager.GetString("PaintCalculator_MainCTA", resourceCulture);
            }
        }
        
        public static string PaintCalculator_NegativeCans_Error {
            get {
                return ResourceManager.GetString("PaintCalculator_NegativeCans_Error", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Results_Body {
            get {
                return ResourceManager.GetString("PaintCalculator_Results_Body", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Results_Heading {
            get {
                return ResourceManager.GetString("PaintCalculator_Results_Heading", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Results_Recommendation {
            get {
                return ResourceManager.GetString("PaintCalculator_Results_Recommendation", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Results_Title {
            get {
                return ResourceManager.GetString("PaintCalculator_Results_Title", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomDetails_Doors {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomDetails_Doors", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomDetails_Windows {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomDetails_Windows", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomHeight_DoubleHigh {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_DoubleHigh", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomHeight_DoubleHigh_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_DoubleHigh_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomHeight_High {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_High", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomHeight_High_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_High_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomHeight_Standard {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_Standard", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomHeight_Standard_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_Standard_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_ExtraLarge {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_ExtraLarge", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_ExtraLarge_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_ExtraLarge_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_Large {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Large", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_Large_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Large_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_Medium {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Medium", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_Medium_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Medium_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_Small {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Small", resourceCulture);
            }
        }
        
        public static string PaintCalculator_RoomSize_Small_Description {
            get {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Small_Description", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step1_Body {
            get {
                return ResourceManager.GetString("PaintCalculator_Step1_Body", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step1_Heading {
            get {
                return ResourceManager.GetString("PaintCalculator_Step1_Heading", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step1_Title {
            get {
                return ResourceManager.GetString("PaintCalculator_Step1_Title", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step2_Body {
            get {
                return ResourceManager.GetString("PaintCalculator_Step2_Body", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step2_Heading {
            get {
                return ResourceManager.GetString("PaintCalculator_Step2_Heading", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step2_Title {
            get {
                return ResourceManager.GetString("PaintCalculator_Step2_Title", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step3_Body {
            get {
                return ResourceManager.GetString("PaintCalculator_Step3_Body", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step3_Heading {
            get {
                return ResourceManager.GetString("PaintCalculator_Step3_Heading", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step3_Title {
            get {
                return ResourceManager.GetString("PaintCalculator_Step3_Title", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step4_Body {
            get {
                return ResourceManager.GetString("PaintCalculator_Step4_Body", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step4_Heading {
            get {
                return ResourceManager.GetString("PaintCalculator_Step4_Heading", resourceCulture);
            }
        }
        
        public static string PaintCalculator_Step4_Title {
            get {
                return ResourceManager.GetString("PaintCalculator_Step4_Title", resourceCulture);
            }
        }
        
        public static string PaintCalculator_WhereToBuyCTA {
            get {
                return ResourceManager.GetString("PaintCalculator_WhereToBuyCTA", resourceCulture);
            }
        }
        
        public static string Palette_Create_Accent {
            get {
                return ResourceManager.GetString("Palette_Create_Accent", resourceCulture);
            }
        }
        
        public static string Palette_Create_FavoriteColors {
            get {
                return ResourceManager.GetString("Palette_Create_FavoriteColors", resourceCulture);
            }
        }
        
        public static string Palette_Create_MainCTA {
            get {
                return ResourceManager.GetString("Palette_Create_MainCTA", resourceCulture);
            }
        }
        
        public static string Palette_Create_NotSelected {
            get {
                return ResourceManager.GetString("Palette_Create_NotSelected", resourceCulture);
            }
        }
        
        public static string Palette_Create_Primary {
            get {
                return ResourceManager.GetString("Palette_Create_Primary", resourceCulture);
            }
        }
        
        public static string Palette_Create_Rotate {
            get {
                return ResourceManager.GetString("Palette_Create_Rotate", resourceCulture);
            }
        }
        
        public static string Palette_Create_Secondary {
            get {
                return ResourceManager.GetString("Palette_Create_Secondary", resourceCulture);
            }
        }
        
        public static string Palette_Create_SecondaryCTA {
            get {
                return ResourceManager.GetString("Palette_Create_SecondaryCTA", resourceCulture);
            }
        }
        
        public static string Palette_Create_Subtitle {
            get {
                return ResourceManager.GetString("Palette_Create_Subtitle", resourceCulture);
            }
        }
        
        public static string Palette_Create_SuggestedColors {
            get {
                return ResourceManager.GetString("Palette_Create_SuggestedColors", resourceCulture);
            }
        }
        
        public static string Palette_Create_Title {
            get {
                return ResourceManager.GetString("Palette_Create_Title", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_Body {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_Body", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_Body_NoFavoritesSaved {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_Body_NoFavoritesSaved", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_DefaultPaletteTitle {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_DefaultPaletteTitle", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_Instruction {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_Instruction", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_MainCTA {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_MainCTA", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_MainCTA_NoFavoritesSaved {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_MainCTA_NoFavoritesSaved", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_PaletteSubtitle {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_PaletteSubtitle", resourceCulture);
            }
        }
        
        public static string Palette_MyPalettes_Subtitle {
            get {
                return ResourceManager.GetString("Palette_MyPalettes_Subtitle", resourceCulture);
            }
        }
        
        public static string Permissions_Camera {
            get {
                return ResourceManager.GetString("Permissions_Camera", resourceCulture);
            }
        }
        
        public static string Permissions_Denied {
            get {
                return ResourceManager.GetString("Permissions_Denied", resourceCulture);
            }
        }
        
        public static string Permissions_DeniedCheckSettings {
            get {
                return ResourceManager.GetString("Permissions_DeniedCheckSettings", resourceCulture);
            }
        }
        
        public static string Permissions_Error {
            get {
                return ResourceManager.GetString("Permissions_Error", resourceCulture);
            }
        }
        
        public static string Permissions_NotAvailable {
            get {
                return ResourceManager.GetString("Permissions_NotAvailable", resourceCulture);
            }
        }
        
        public static string Permissions_Photos {
            get {
                return ResourceManager.GetString("Permissions_Photos", resourceCulture);
            }
        }
        
        public static string Pick2Example_Button {
            get {
                return ResourceManager.GetString("Pick2Example_Button", resourceCulture);
            }
        }
        
        public static string Pick2Example_Instructions {
            get {
                return ResourceManager.GetString("Pick2Example_Instructions", resourceCulture);
            }
        }
        
        public static string Pick2Example_Title {
            get {
                return ResourceManager.GetString("Pick2Example_Title", resourceCulture);
            }
        }
        
        public static string RoomName_Bedroom {
            get {
                return ResourceManager.GetString("RoomName_Bedroom", resourceCulture);
            }
        }
        
        public static string RoomName_Default {
            get {
                return ResourceManager.GetString("RoomName_Default", resourceCulture);
            }
        }
        
        public static string RoomName_Entry {
            get {
                return ResourceManager.GetString("RoomName_Entry", resourceCulture);
            }
        }
        
        public static string RoomName_Exteriors {
            get {
                return ResourceManager.GetString("RoomName_Exteriors", resourceCulture);
            }
        }
        
        public static string RoomName_KidsRoom {
            get {
                return ResourceManager.GetString("RoomName_KidsRoom", resourceCulture);
            }
        }
        
        public static string RoomName_Kitchen {
            get {
                return ResourceManager.GetString("RoomName_Kitchen", resourceCulture);
            }
        }
        
        public static string RoomName_LivingRoom {
            get {
                return ResourceManager.GetString("RoomName_LivingRoom", resourceCulture);
            }
        }
        
        public static string RoomName_Office {
            get {
                return ResourceManager.GetString("RoomName_Office", resourceCulture);
            }
        }
        
        public static string RoomName_SmallRoom {
            get {
                return ResourceManager.GetString("RoomName_SmallRoom", resourceCulture);
            }
        }
        
        public static string SampleInfo_Adhesive_Body {
            get {
                return ResourceManager.GetString("SampleInfo_Adhesive_Body", resourceCulture);
            }
        }
        
        public static string SampleInfo_Adhesive_Short {
            get {
                return ResourceManager.GetString("SampleInfo_Adhesive_Short", resourceCulture);
            }
        }
        
        public static string SampleInfo_Adhesive_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Adhesive_Title", resourceCulture);
            }
        }
        
        public static string SampleInfo_Footer_TapText {
            get {
                return ResourceManager.GetString("SampleInfo_Footer_TapText", resourceCulture);
            }
        }
        
        public static string SampleInfo_Footer_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Footer_Title", resourceCulture);
            }
        }
        
        public static string SampleInfo_MainCTA {
            get {
                return ResourceManager.GetString("SampleInfo_MainCTA", resourceCulture);
            }
        }
        
        public static string SampleInfo_Subtitle {
            get {
                return ResourceManager.GetString("SampleInfo_Subtitle", resourceCulture);
            }
        }
        
        public static string SampleInfo_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Title", resourceCulture);
            }
        }
        
        public static string SampleInfo_Wet_Body {
            get {
                return ResourceManager.GetString("SampleInfo_Wet_Body", resourceCulture);
            }
        }
        
        public static string SampleInfo_Wet_Short {
            get {
                return ResourceManager.GetString("SampleInfo_Wet_Short", resourceCulture);
            }
        }
        
        public static string SampleInfo_Wet_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Wet_Title", resourceCulture);
            }
        }
        
        public static string SampleInfoModal_MainCTA {
            get {
                return ResourceManager.GetString("SampleInfoModal_MainCTA", resourceCulture);
            }
        }
        
        public static string Search_NoResults {
            get {
                return ResourceManager.GetString("Search_NoResults", resourceCulture);
            }
        }
        
        public static string Search_Placeholder {
            get {
                return ResourceManager.GetString("Search_Placeholder", resourceCulture);
            }
        }
        
        public static string SetProjectPage_CurrentProject {
            get {
                return ResourceManager.GetString("SetProjectPage_CurrentProject", resourceCulture);
            }
        }
        
        public static string SetProjectPage_DontSeeMyRoom {
            get {
                return ResourceManager.GetString("SetProjectPage_DontSeeMyRoom", resourceCulture);
            }
        }
        
        public static string SetProjectPage_SelectProjectButton {
            get {
                return ResourceManager.GetString("SetProjectPage_SelectProjectButton", resourceCulture);
            }
        }
        
        public static string SetProjectPage_SetProjectButton {
            get {
                return ResourceManager.GetString("SetProjectPage_SetProjectButton", resourceCulture);
            }
        }
        
        public static string SetProjectPage_Title {
            get {
                return ResourceManager.GetString("SetProjectPage_Title", resourceCulture);
            }
        }
        
        public static string SetProjectPage_UseDefaultRoomType {
            get {
                return ResourceManager.GetString("SetProjectPage_UseDefaultRoomType", resourceCulture);
            }
        }
        
        public static string Share_Error {
            get {
                return ResourceManager.GetString("Share_Error", resourceCulture);
            }
        }
        
        public static string Share_ErrorTitle {
            get {
                return ResourceManager.GetString("Share_ErrorTitle", resourceCulture);
            }
        }
        
        public static string ShareText {
            get {
                return ResourceManager.GetString("ShareText", resourceCulture);
            }
        }
        
        public static string SwipeExample_Button {
            get {
                return ResourceManager.GetString("SwipeExample_Button", resourceCulture);
            }
        }
        
        public static string SwipeExample_Instructions {
            get {
                return ResourceManager.GetString("SwipeExample_Instructions", resourceCulture);
            }
        }
        
        public static string SwipeExample_SwipeDislikeText {
            get {
                return ResourceManager.GetString("SwipeExample_SwipeDislikeText", resourceCulture);
            }
        }
        
        public static string SwipeExample_SwipeLikeText {
            get {
                return ResourceManager.GetString("SwipeExample_SwipeLikeText", resourceCulture);
            }
        }
        
        public static string SwipeExample_Title {
            get {
                return ResourceManager.GetString("SwipeExample_Title", resourceCulture);
            }
        }
        
        public static string Toast_FirstCart_Accept {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Accept", resourceCulture);
            }
        }
        
        public static string Toast_FirstCart_Cancel {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Cancel", resourceCulture);
            }
        }
        
        public static string Toast_FirstCart_Message {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Message", resourceCulture);
            }
        }
        
        public static string Toast_FirstCart_Title {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Title", resourceCulture);
            }
        }
        
        public static string Toast_FirstFavorite_Cancel {
            get {
                return ResourceManager.GetString("Toast_FirstFavorite_Cancel", resourceCulture);
            }
        }
        
        public static string Toast_FirstFavorite_Message {
            get {
                return ResourceManager.GetString("Toast_FirstFavorite_Message", resourceCulture);
            }
        }
        
        public static string Toast_FirstFavorite_Title {
            get {
                return ResourceManager.GetString("Toast_FirstFavorite_Title", resourceCulture);
            }
        }
        
        public static string Toast_Swipe_Cancel {
            get {
                return ResourceManager.GetString("Toast_Swipe_Cancel", resourceCulture);
            }
        }
        
        public static string Toast_Swipe_Continue {
            get {
                return ResourceManager.GetString("Toast_Swipe_Continue", resourceCulture);
            }
        }
        
        public static string Toast_Swipe_Message {
            get {
                return ResourceManager.GetString("Toast_Swipe_Message", resourceCulture);
            }
        }
        
        public static string Toast_Swipe_Title {
            get {
                return ResourceManager.GetString("Toast_Swipe_Title", resourceCulture);
            }
        }
        
        public static string Toast_SwipeFinished_Message {
            get {
                return ResourceManager.GetString("Toast_SwipeFinished_Message", resourceCulture);
            }
        }
        
        public static string Toast_SwipeFinished_Title {
            get {
                return ResourceManager.GetString("Toast_SwipeFinished_Title", resourceCulture);
            }
        }
        
        public static string Toast_WebViewError_Cancel {
            get {
                return ResourceManager.GetString("Toast_WebViewError_Cancel", resourceCulture);
            }
        }
        
        public static string Toast_WebViewError_Message {
            get {
                return ResourceManager.GetString("Toast_WebViewError_Message", resourceCulture);
            }
        }
        
        public static string Toast_WebViewError_Title {
            get {
                return ResourceManager.GetString("Toast_WebViewError_Title", resourceCulture);
            }
        }
        
        public static string URL_CopyrightPolicy {
            get {
                return ResourceManager.GetString("URL_CopyrightPolicy", resourceCulture);
            }
        }
        
        public static string URL_Feedback {
            get {
                return ResourceManager.GetString("URL_Feedback", resourceCulture);
            }
        }
        
        public static string URL_Feedback_Qualtrics {
            get {
                return ResourceManager.GetString("URL_Feedback_Qualtrics", resourceCulture);
            }
        }
        
        public static string URL_PrivacyPolicy {
            get {
                return ResourceManager.GetString("URL_PrivacyPolicy", resourceCulture);
            }
        }
        
        public static string URL_StoreLocator {
            get {
                return ResourceManager.GetString("URL_StoreLocator", resourceCulture);
            }
        }
        
        public static string URL_TermsOfUse {
            get {
                return ResourceManager.GetString("URL_TermsOfUse", resourceCulture);
            }
        }
        
        public static string Validation_CannotBeEmptyMessage {
            get {
                return ResourceManager.GetString("Validation_CannotBeEmptyMessage", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Next {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Next", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Skip {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Skip", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Step1_Description {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step1_Description", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Step1_Title {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step1_Title", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Step2_Description {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step2_Description", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Step2_Title {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step2_Title", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Step3_Description {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step3_Description", resourceCulture);
            }
        }
        
        public static string Welcome_AppInstructions_Step3_Title {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step3_Title", resourceCulture);
            }
        }
        
        public static string Welcome_WelcomeInstruction_DesignerTip {
            get {
                return ResourceManager.GetString("Welcome_WelcomeInstruction_DesignerTip", resourceCulture);
            }
        }
        
        public static string Welcome_WelcomeInstruction_DesignerTip_Title {
            get {
                return ResourceManager.GetString("Welcome_WelcomeInstruction_DesignerTip_Title", resourceCulture);
            }
        }
        
        public static string Welcome_WelcomePage {
            get {
                return ResourceManager.GetString("Welcome_WelcomePage", resourceCulture);
            }
        }
        
        public static string WelcomePage_CheckingForDataUpdates {
            get {
                return ResourceManager.GetString("WelcomePage_CheckingForDataUpdates", resourceCulture);
            }
        }
        
        public static string WelcomePage_CollectionImagesFailed {
            get {
                return ResourceManager.GetString("WelcomePage_CollectionImagesFailed", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingColor {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingColor", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingComplete {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingComplete", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingDevices {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingDevices", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingImages {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingImages", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingInspiration {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingInspiration", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingProducts {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingProducts", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingProject {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingProject", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingProjectImages {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingProjectImages", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingRelations {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingRelations", resourceCulture);
            }
        }
        
        public static string WelcomePage_LoadingText {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingText", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoCollections {
            get {
                return ResourceManager.GetString("WelcomePage_NoCollections", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoColors {
            get {
                return ResourceManager.GetString("WelcomePage_NoColors", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoFiles {
            get {
                return ResourceManager.GetString("WelcomePage_NoFiles", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoInternet {
            get {
                return ResourceManager.GetString("WelcomePage_NoInternet", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoPainters {
            get {
                return ResourceManager.GetString("WelcomePage_NoPainters", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoRelations {
            get {
                return ResourceManager.GetString("WelcomePage_NoRelations", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoRooms {
            get {
                return ResourceManager.GetString("WelcomePage_NoRooms", resourceCulture);
            }
        }
        
        public static string WelcomePage_NoTextKeys {
            get {
                return ResourceManager.GetString("WelcomePage_NoTextKeys", resourceCulture);
            }
        }
        
        public static string WelcomePage_PainterData {
            get {
                return ResourceManager.GetString("WelcomePage_PainterData", resourceCulture);
            }
        }
        
        public static string WelcomePage_ProjectData {
            get {
                return ResourceManager.GetString("WelcomePage_ProjectData", resourceCulture);
            }
        }
        
        public static string WelcomePage_ProjectImagesFailed {
            get {
                return ResourceManager.GetString("WelcomePage_ProjectImagesFailed", resourceCulture);
            }
        }
    }
}
