namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.Quavetia {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppResources_fr {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources_fr() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.Quavetia.AppResources.fr", typeof(AppResources_fr).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Let&apos;s Start.
        /// </summary>
        public static string ButtonText_GetStarted {
            get {
                return ResourceManager.GetString("ButtonText_GetStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début.
        /// </summary>
        public static string Cart_Empty_Button {
            get {
                return ResourceManager.GetString("Cart_Empty_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre panier est vide.
        /// </summary>
        public static string Cart_Empty_Heading {
            get {
                return ResourceManager.GetString("Cart_Empty_Heading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez encore ajouté aucun produit dans votre panier.
        ///Vous pouvez..
        /// </summary>
        public static string Cart_Empty_Text {
            get {
                return ResourceManager.GetString("Cart_Empty_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tapez sur « Paint calculator”.
        /// </summary>
        public static string Cart_EmptyTap_Text {
            get {
                return ResourceManager.GetString("Cart_EmptyTap_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à pour ajouter vos produits au panier.
        /// </summary>
        public static string Cart_EmptyToAdd_Text {
            get {
                return ResourceManager.GetString("Cart_EmptyToAdd_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à $.
        /// </summary>
        public static string Cart_MoneySymbol {
            get {
                return ResourceManager.GetString("Cart_MoneySymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Produit.
        /// </summary>
        public static string Cart_Product_Title {
            get {
                return ResourceManager.GetString("Cart_Product_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échantillon adhésif.
        /// </summary>
        public static string Cart_ProductAdhesive_Title {
            get {
                return ResourceManager.GetString("Cart_ProductAdhesive_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échantillons sélection.
        /// </summary>
        public static string Cart_ProductSelection_Title {
            get {
                return ResourceManager.GetString("Cart_ProductSelection_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échantillon humide.
        /// </summary>
        public static string Cart_ProductWet_Title {
            get {
                return ResourceManager.GetString("Cart_ProductWet_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retirer.
        /// </summary>
        public static string Cart_Remove_Title {
            get {
                return ResourceManager.GetString("Cart_Remove_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voulez-vous supprimer ce produit ?.
        /// </summary>
        public static string Cart_RemovePopupMessage {
            get {
                return ResourceManager.GetString("Cart_RemovePopupMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Garder le produit.
        /// </summary>
        public static string Cart_RemovePopupOnCancel {
            get {
                return ResourceManager.GetString("Cart_RemovePopupOnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le produit.
        /// </summary>
        public static string Cart_RemovePopupOnDelete {
            get {
                return ResourceManager.GetString("Cart_RemovePopupOnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le produit.
        /// </summary>
        public static string Cart_RemovePopupTitle {
            get {
                return ResourceManager.GetString("Cart_RemovePopupTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Expédition.
        /// </summary>
        public static string Cart_Shipping_Title {
            get {
                return ResourceManager.GetString("Cart_Shipping_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Gratuit.
        /// </summary>
        public static string Cart_ShippingFree_Title {
            get {
                return ResourceManager.GetString("Cart_ShippingFree_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total.
        /// </summary>
        public static string Cart_Total_Title {
            get {
                return ResourceManager.GetString("Cart_Total_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Voir où l&apos;acheter.
        /// </summary>
        public static string Cart_WhereToBuy_CTA {
            get {
                return ResourceManager.GetString("Cart_WhereToBuy_CTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors du chargement des couleurs dans votre panier..
        /// </summary>
        public static string CartErrorLoadingColors {
            get {
                return ResourceManager.GetString("CartErrorLoadingColors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lors du processus de paiement, un message d&apos;erreur s&apos;est produit..
        /// </summary>
        public static string Checkout_Error {
            get {
                return ResourceManager.GetString("Checkout_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au-delà de 2021, chez DRAREBEX, nous avons évolué pour devenir des innovateurs de la couleur. À la recherche d&apos;inspiration pour votre projet de décoration? Vos amis DRAREBEX au Québec ont la solution! Apprenez-en davantage sur les couleurs 2021 par DRAREBEX !.
        /// </summary>
        public static string Collections_ColorPalettes2021_LongDescription {
            get {
                return ResourceManager.GetString("Collections_ColorPalettes2021_LongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleurs 2021.
        /// </summary>
        public static string Collections_ColorPalettes2021_Name {
            get {
                return ResourceManager.GetString("Collections_ColorPalettes2021_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Habiter la couleur.
        /// </summary>
        public static string Collections_ColorPalettes2021_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_ColorPalettes2021_ShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vos couleurs favorites qu&apos;on peut voir dans chez-vous, tout autour de vous.
        /// </summary>
        public static string Collections_MyColorPalette_LongDescription {
            get {
                return ResourceManager.GetString("Collections_MyColorPalette_LongDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes couleurs.
        /// </summary>
        public static string Collections_MyColorPalette_Name {
            get {
                return ResourceManager.GetString("Collections_MyColorPalette_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes couleurs.
        /// </summary>
        public static string Collections_MyColorPalette_ShortDescription {
            get {
                return ResourceManager.GetString("Collections_MyColorPalette_ShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créez votre palette.
        /// </summary>
        public static string Create_Your_Palette {
            get {
                return ResourceManager.GetString("Create_Your_Palette", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous voulez choisir entre deux couleurs?.
        /// </summary>
        public static string Controls_VirtualConsultant_Pick2Colors_Title {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_Pick2Colors_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recommencer le quiz.
        /// </summary>
        public static string Controls_VirtualConsultant_RestartQuiz {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_RestartQuiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Désolé à propos de cela.
        /// </summary>
        public static string Controls_VirtualConsultant_SorryAbout_That {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_SorryAbout_That", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Continuer.
        /// </summary>
        public static string Controls_VirtualConsultant_YourDesigner_Continue {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aidez-nous à personnaliser votre expérience en répondant à quelques questions rapides..
        /// </summary>
        public static string Controls_VirtualConsultant_YourDesigner_Description {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recommencer le quizz.
        /// </summary>
        public static string Controls_VirtualConsultant_YourDesigner_Restart {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recommencer le quizz.
        /// </summary>
        public static string Controls_VirtualConsultant_YourDesigner_RestartQuizButton {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_RestartQuizButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commencer le quizz.
        /// </summary>
        public static string Controls_VirtualConsultant_YourDesigner_Start {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue, je suis votre designer Mobile DRAREBEX!.
        /// </summary>
        public static string Controls_VirtualConsultant_YourDesigner_Title {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourDesigner_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter toutes les couleurs à mes favoris.
        /// </summary>
        public static string Controls_VirtualConsultant_YourPalette_AddAllFavorites {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourPalette_AddAllFavorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que nous n&apos;ayons pas encore de couleurs trouvées pour cette combinaison de préférences..
        /// </summary>
        public static string Controls_VirtualConsultant_YourPalette_NoColors {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourPalette_NoColors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour commencer, sélectionnez une autre couleur qui vous caractérise.
        /// </summary>
        public static string Controls_VirtualConsultant_YourPalette_Title {
            get {
                return ResourceManager.GetString("Controls_VirtualConsultant_YourPalette_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quelle est votre palette de couleur?.
        /// </summary>
        public static string CuratedCollections_Title {
            get {
                return ResourceManager.GetString("CuratedCollections_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes couleurs.
        /// </summary>
        public static string FavoritesPage_Button {
            get {
                return ResourceManager.GetString("FavoritesPage_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Glischez sur la couleur pour la supprimer de vos favoris.
        /// </summary>
        public static string FavoritesPage_SwipeToRemove {
            get {
                return ResourceManager.GetString("FavoritesPage_SwipeToRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Découvrir.
        /// </summary>
        public static string FeatureComingSoon_Button {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Didn&apos;t find the default room types applicable to you?.
        /// </summary>
        public static string FeatureComingSoon_Checkout_1 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Checkout_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bientôt disponible.
        /// </summary>
        public static string FeatureComingSoon_Checkout_Label {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Checkout_Label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check our Instagram photos to see the colors in action.
        /// </summary>
        public static string FeatureComingSoon_Instagram_1 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Instagram_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please upload a picture from your Instagram account.
        /// </summary>
        public static string FeatureComingSoon_Instagram_2 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Instagram_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Save your top colors to create the perfect palette for your personal style and preferences. 
        ////// Use the heart icon from the shade detail page to save all your favorites..
        /// </summary>
        public static string FeatureComingSoon_Palette_Body {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Palette_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coming soon: Create your palette.
        /// </summary>
        public static string FeatureComingSoon_Palette_Title {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Palette_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enter a color number manually, scan a card or take a photo and match multiple colors to find the right one for your project..
        /// </summary>
        public static string FeatureComingSoon_MatchMultipleColors_Body {
            get {
                return ResourceManager.GetString("FeatureComingSoon_MatchMultipleColors_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Coming soon: Match Multiple Colors From a Photo.
        /// </summary>
        public static string FeatureComingSoon_MatchMultipleColors_Title {
            get {
                return ResourceManager.GetString("FeatureComingSoon_MatchMultipleColors_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Check our Pinterest board for inspiration.
        /// </summary>
        public static string FeatureComingSoon_Pinterest_1 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Pinterest_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please upload a picture from your Pinterest account.
        /// </summary>
        public static string FeatureComingSoon_Pinterest_2 {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Pinterest_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prochainement.
        /// </summary>
        public static string FeatureComingSoon_Title {
            get {
                return ResourceManager.GetString("FeatureComingSoon_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les couleurs.
        /// </summary>
        public static string HomePage_All {
            get {
                return ResourceManager.GetString("HomePage_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleurs en collection.
        /// </summary>
        public static string HomePage_Collections {
            get {
                return ResourceManager.GetString("HomePage_Collections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faire correspondre une couleur.
        /// </summary>
        public static string HomePage_MatchColor {
            get {
                return ResourceManager.GetString("HomePage_MatchColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collections personnalisées.
        /// </summary>
        public static string HomePage_Personal {
            get {
                return ResourceManager.GetString("HomePage_Personal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commander des échantillons de couleurs.
        /// </summary>
        public static string HomePage_SampleInfo {
            get {
                return ResourceManager.GetString("HomePage_SampleInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Découvrez toutes les couleurs ou navigez par collections..
        /// </summary>
        public static string HomePage_Subtitle {
            get {
                return ResourceManager.GetString("HomePage_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Habiter la couleur.
        /// </summary>
        public static string HomePage_Title {
            get {
                return ResourceManager.GetString("HomePage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photos prises par notre personnel. Tous droits réservés..
        /// </summary>
        public static string LegalPage_FooterText {
            get {
                return ResourceManager.GetString("LegalPage_FooterText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Légal.
        /// </summary>
        public static string LegalPage_Title {
            get {
                return ResourceManager.GetString("LegalPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Version: {0}.
        /// </summary>
        public static string LegalPage_Version {
            get {
                return ResourceManager.GetString("LegalPage_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Partager.
        /// </summary>
        public static string ManageColor_Share {
            get {
                return ResourceManager.GetString("ManageColor_Share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instagram.
        /// </summary>
        public static string MatchFromPhotoPage_MatchFromInstagram {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_MatchFromInstagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pinterest.
        /// </summary>
        public static string MatchFromPhotoPage_MatchFromPinterest {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_MatchFromPinterest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon album photo.
        /// </summary>
        public static string MatchFromPhotoPage_PickFromGallery {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_PickFromGallery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Prenez une photo.
        /// </summary>
        public static string MatchFromPhotoPage_TakePhoto {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_TakePhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comment choisir une photo pour helper à choisir votre couleur.
        /// </summary>
        public static string MatchFromPhotoPage_MatchMultipleFromPhoto {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_MatchMultipleFromPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comment choisir une photo pour helper à choisir votre couleur.
        /// </summary>
        public static string MatchFromPhotoPage_Title {
            get {
                return ResourceManager.GetString("MatchFromPhotoPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélection de couleurs.
        /// </summary>
        public static string MatchPage_HomeTitle {
            get {
                return ResourceManager.GetString("MatchPage_HomeTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cherchez une photo.
        /// </summary>
        public static string MatchPage_UseAPhoto {
            get {
                return ResourceManager.GetString("MatchPage_UseAPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fermer.
        /// </summary>
        public static string Matchtips_CloseButton {
            get {
                return ResourceManager.GetString("Matchtips_CloseButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assurez-vous que l&apos;arrière-plan est bien éclairé.
        /// </summary>
        public static string MatchTips_FromPhoto {
            get {
                return ResourceManager.GetString("MatchTips_FromPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre photo doit avoir un éclairage uniforme sans reflets ni ombres. Déplacez votre appareil ou votre couleur pour provoquer des changements dans le flash.
        /// </summary>
        public static string MatchTips_FromPhoto_1 {
            get {
                return ResourceManager.GetString("MatchTips_FromPhoto_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faites votre choix.
        /// </summary>
        public static string MatchTips_FromPhoto_2 {
            get {
                return ResourceManager.GetString("MatchTips_FromPhoto_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tips généraux.
        /// </summary>
        public static string MatchTips_GeneralTips {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour obtenir les meilleurs résultats, assurez-vous que votre coupon est placé sur un fond blanc ou neutre et toute la bande de couleurs est visible sans reflets ni ombres.
        /// </summary>
        public static string MatchTips_GeneralTips_1 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Loin du soleil, profite de la lumière naturelle.
        /// </summary>
        public static string MatchTips_GeneralTips_2 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisez un appareil photo numérique récent pour prendre une belle photo ou numérisez la couleur réelle. La caméra de votre iPad prend également une bonne photo, alors n&apos;hésitez pas à l&apos;utiliser.
        /// </summary>
        public static string MatchTips_GeneralTips_3 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Assurez-vous que votre appareil photo a un temps de mise au point rapide.
        /// </summary>
        public static string MatchTips_GeneralTips_4 {
            get {
                return ResourceManager.GetString("MatchTips_GeneralTips_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Photos &amp; tips.
        /// </summary>
        public static string MatchTips_Title {
            get {
                return ResourceManager.GetString("MatchTips_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Panier.
        /// </summary>
        public static string MenuPage_Cart {
            get {
                return ResourceManager.GetString("MenuPage_Cart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Politique de droits d&apos;auteurs.
        /// </summary>
        public static string MenuPage_CopyrightPolicy {
            get {
                return ResourceManager.GetString("MenuPage_CopyrightPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes couleurs.
        /// </summary>
        public static string MenuPage_Favorites {
            get {
                return ResourceManager.GetString("MenuPage_Favorites", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commentaires.
        /// </summary>
        public static string MenuPage_Feedback {
            get {
                return ResourceManager.GetString("MenuPage_Feedback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Légal.
        /// </summary>
        public static string MenuPage_Legal {
            get {
                return ResourceManager.GetString("MenuPage_Legal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Politique de confidentialité.
        /// </summary>
        public static string MenuPage_PrivacyPolicy {
            get {
                return ResourceManager.GetString("MenuPage_PrivacyPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commander des échantillons de couleurs.
        /// </summary>
        public static string MenuPage_SampleInfo {
            get {
                return ResourceManager.GetString("MenuPage_SampleInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trouver un SmartScan.
        /// </summary>
        public static string MenuPage_StoreLocator {
            get {
                return ResourceManager.GetString("MenuPage_StoreLocator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditions d&apos;utilisation.
        /// </summary>
        public static string MenuPage_TermsOfUse {
            get {
                return ResourceManager.GetString("MenuPage_TermsOfUse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélection de couleurs.
        /// </summary>
        public static string MyColors_Empty_Buton {
            get {
                return ResourceManager.GetString("MyColors_Empty_Buton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour commencer à découvrir des couleurs, visitez nos collections de couleurs préférées et sélectionnez vos favoris en glissant l&apos;écran vers la gauche ou la droite.
        ///Ou trouvez les couleurs que vous aimez en choisissant une de vos photos que nous convertirons en une couleur de peinture intérieure DRAREBEX correspondante ..
        /// </summary>
        public static string MyColors_Empty_Text {
            get {
                return ResourceManager.GetString("MyColors_Empty_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous n&apos;avez aucun favori pour le moment!.
        /// </summary>
        public static string MyColors_Empty_Title {
            get {
                return ResourceManager.GetString("MyColors_Empty_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mes couleurs.
        /// </summary>
        public static string MyColors_Title {
            get {
                return ResourceManager.GetString("MyColors_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez accéder aux paramètres de votre appareil pour vous connecter à Internet avant de commander des échantillons de couleurs à l&apos;aide de cette application..
        /// </summary>
        public static string NoInternet_Checkout {
            get {
                return ResourceManager.GetString("NoInternet_Checkout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de connexion internet.
        /// </summary>
        public static string NoInternet_Title {
            get {
                return ResourceManager.GetString("NoInternet_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun élément.
        /// </summary>
        public static string NoItems {
            get {
                return ResourceManager.GetString("NoItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à D&apos;accord.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandé.
        /// </summary>
        public static string OrderedPage_Title {
            get {
                return ResourceManager.GetString("OrderedPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Complémentaire.
        /// </summary>
        public static string Pages_ColorDetails_Complement {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Complement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes d&apos;accent:.
        /// </summary>
        public static string Pages_ColorDetails_Palettes_AccentText {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Palettes_AccentText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palettes de base:.
        /// </summary>
        public static string Pages_ColorDetails_Palettes_SecondaryText {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Palettes_SecondaryText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ombre.
        /// </summary>
        public static string Pages_ColorDetails_Shade {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Shade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Similaire.
        /// </summary>
        public static string Pages_ColorDetails_Similar {
            get {
                return ResourceManager.GetString("Pages_ColorDetails_Similar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les couleurs.
        /// </summary>
        public static string Pages_ColorFamilies_ColorFamilyListPage_All_Title {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyListPage_All_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Découvrir les couleurs.
        /// </summary>
        public static string Pages_ColorFamilies_ColorFamilyListPage_Button {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyListPage_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Familles les plus recherchés.
        /// </summary>
        public static string Pages_ColorFamilies_ColorFamilyListPage_MostPopular_Title {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyListPage_MostPopular_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0}.
        /// </summary>
        public static string Pages_ColorFamilies_ColorFamilyPage_Title {
            get {
                return ResourceManager.GetString("Pages_ColorFamilies_ColorFamilyPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettons-nous à chercher la couleur idyllique pour votre espace intérieur.
        ///.
        /// </summary>
        public static string Pages_ColorQuiz_ChooseColorFamilyPage_Subtitle {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseColorFamilyPage_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bienvenue, je suis votre designer Mobile DRAREBEX!.
        /// </summary>
        public static string Pages_ColorQuiz_ChooseColorFamilyPage_Title {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseColorFamilyPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quelle teinte est la mieux adaptée aux besoins de votre espace aujourd&apos;hui?.
        ///.
        /// </summary>
        public static string Pages_ColorQuiz_ChooseSubColorFamilyPage_Subtitle {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseSubColorFamilyPage_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Choisissez votre couleur dominante.
        /// </summary>
        public static string Pages_ColorQuiz_ChooseSubColorFamilyPage_Title {
            get {
                return ResourceManager.GetString("Pages_ColorQuiz_ChooseSubColorFamilyPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Précédent.
        /// </summary>
        public static string Pages_VirtualConsultant_Back {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivant.
        /// </summary>
        public static string Pages_VirtualConsultant_Next {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Il semble que nous n&apos;ayons pas encore de couleurs trouvées pour cette combinaison de préférences..
        /// </summary>
        public static string Pages_VirtualConsultant_SelectColor_NoItems {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_SelectColor_NoItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour commencer, sélectionnez une autre couleur qui vous caractérise.
        /// </summary>
        public static string Pages_VirtualConsultant_SelectColor_Title {
            get {
                return ResourceManager.GetString("Pages_VirtualConsultant_SelectColor_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Caméra.
        /// </summary>
        public static string Permissions_Camera {
            get {
                return ResourceManager.GetString("Permissions_Camera", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} -- autorisation refusée.
        /// </summary>
        public static string Permissions_Denied {
            get {
                return ResourceManager.GetString("Permissions_Denied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Veuillez vérifier vos paramètres, si vous souhaitez accorder la permission..
        /// </summary>
        public static string Permissions_DeniedCheckSettings {
            get {
                return ResourceManager.GetString("Permissions_DeniedCheckSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur d&apos;autorisation : &apos;{0}&apos;..
        /// </summary>
        public static string Permissions_Error {
            get {
                return ResourceManager.GetString("Permissions_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} -- non disponible.
        /// </summary>
        public static string Permissions_NotAvailable {
            get {
                return ResourceManager.GetString("Permissions_NotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Galerie.
        /// </summary>
        public static string Permissions_Photos {
            get {
                return ResourceManager.GetString("Permissions_Photos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quel ton préférez-vous?.
        /// </summary>
        public static string Pick2Example_Button {
            get {
                return ResourceManager.GetString("Pick2Example_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Parcourez les couleurs au bas de l&apos;écran et appuyez sur la couleur que vous aimez mieux.
        /// </summary>
        public static string Pick2Example_Instructions {
            get {
                return ResourceManager.GetString("Pick2Example_Instructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous voulez choisir entre deux couleurs?.
        /// </summary>
        public static string Pick2Example_Title {
            get {
                return ResourceManager.GetString("Pick2Example_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chambre.
        /// </summary>
        public static string RoomName_Bedroom {
            get {
                return ResourceManager.GetString("RoomName_Bedroom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les pièces.
        /// </summary>
        public static string RoomName_Default {
            get {
                return ResourceManager.GetString("RoomName_Default", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vestibule.
        /// </summary>
        public static string RoomName_Entry {
            get {
                return ResourceManager.GetString("RoomName_Entry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chambre d&apos;enfant.
        /// </summary>
        public static string RoomName_KidsRoom {
            get {
                return ResourceManager.GetString("RoomName_KidsRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cuisine.
        /// </summary>
        public static string RoomName_Kitchen {
            get {
                return ResourceManager.GetString("RoomName_Kitchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Salon.
        /// </summary>
        public static string RoomName_LivingRoom {
            get {
                return ResourceManager.GetString("RoomName_LivingRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Bureau.
        /// </summary>
        public static string RoomName_Office {
            get {
                return ResourceManager.GetString("RoomName_Office", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à 4 échantillons de couleurs gratuits..
        /// </summary>
        public static string SampleInfo_Adhesive_Body {
            get {
                return ResourceManager.GetString("SampleInfo_Adhesive_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échantillons adhésifs.
        /// </summary>
        public static string SampleInfo_Adhesive_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Adhesive_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à TAP ici pour commander!.
        /// </summary>
        public static string SampleInfo_Footer_TapText {
            get {
                return ResourceManager.GetString("SampleInfo_Footer_TapText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échantillons gratuits.
        /// </summary>
        public static string SampleInfo_Footer_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Footer_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Découvrir où acheter.
        /// </summary>
        public static string SampleInfo_MainCTA {
            get {
                return ResourceManager.GetString("SampleInfo_MainCTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Tous les échantillons de couleurs coûtent 1 $..
        /// </summary>
        public static string SampleInfo_Subtitle {
            get {
                return ResourceManager.GetString("SampleInfo_Subtitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandez votre échantillon de couleurs aujourd&apos;hui.
        /// </summary>
        public static string SampleInfo_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtenez 4 échantillons pour tester un ton ou comparer des couleurs jusqu&apos;à ce que vous trouviez celle qui vous plaît..
        /// </summary>
        public static string SampleInfo_Wet_Body {
            get {
                return ResourceManager.GetString("SampleInfo_Wet_Body", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échantillons humides.
        /// </summary>
        public static string SampleInfo_Wet_Title {
            get {
                return ResourceManager.GetString("SampleInfo_Wet_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Commandez votre échantillon de couleurs.
        /// </summary>
        public static string SampleInfoModal_MainCTA {
            get {
                return ResourceManager.GetString("SampleInfoModal_MainCTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Projet actuel.
        /// </summary>
        public static string SetProjectPage_CurrentProject {
            get {
                return ResourceManager.GetString("SetProjectPage_CurrentProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous ne voyez pas votre pièce?.
        /// </summary>
        public static string SetProjectPage_DontSeeMyRoom {
            get {
                return ResourceManager.GetString("SetProjectPage_DontSeeMyRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionnez.
        /// </summary>
        public static string SetProjectPage_SelectProjectButton {
            get {
                return ResourceManager.GetString("SetProjectPage_SelectProjectButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir mon projet.
        /// </summary>
        public static string SetProjectPage_SetProjectButton {
            get {
                return ResourceManager.GetString("SetProjectPage_SetProjectButton", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Définir votre projet.
        /// </summary>
        public static string SetProjectPage_Title {
            get {
                return ResourceManager.GetString("SetProjectPage_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Utilisez le type de pièce par défaut.
        /// </summary>
        public static string SetProjectPage_UseDefaultRoomType {
            get {
                return ResourceManager.GetString("SetProjectPage_UseDefaultRoomType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun résultat .
        /// </summary>
        public static string Search_NoResults {
            get {
                return ResourceManager.GetString("Search_NoResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez ici pour chercher une couleur.
        /// </summary>
        public static string Search_Placeholder {
            get {
                return ResourceManager.GetString("Search_Placeholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un problème est survenu lors du partage..
        /// </summary>
        public static string Share_Error {
            get {
                return ResourceManager.GetString("Share_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string Share_ErrorTitle {
            get {
                return ResourceManager.GetString("Share_ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add DRAREBEX Color: {0} - {1} to my palette.
        /// </summary>
        public static string ShareText {
            get {
                return ResourceManager.GetString("ShareText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les exemples.
        /// </summary>
        public static string SwipeExample_Button {
            get {
                return ResourceManager.GetString("SwipeExample_Button", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Glissez la couleur droite pour les inclure dans votre palette. Glissez la couleur vers la gauche si vous ne l&apos;aimez pas. Ou appuyez sur les cœurs pour inclure une couleur..
        /// </summary>
        public static string SwipeExample_Instructions {
            get {
                return ResourceManager.GetString("SwipeExample_Instructions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Je n&apos;aime pas cela.
        /// </summary>
        public static string SwipeExample_SwipeDislikeText {
            get {
                return ResourceManager.GetString("SwipeExample_SwipeDislikeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à J&apos;aime.
        /// </summary>
        public static string SwipeExample_SwipeLikeText {
            get {
                return ResourceManager.GetString("SwipeExample_SwipeLikeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Instructions de balayages.
        /// </summary>
        public static string SwipeExample_Title {
            get {
                return ResourceManager.GetString("SwipeExample_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Marquer mon premier panier.
        /// </summary>
        public static string Toast_FirstCart_Accept {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Accept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas maintenant.
        /// </summary>
        public static string Toast_FirstCart_Cancel {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cliquez sur l&apos;icône du panier pour commander ou tester une couleur. Les échantillons de couleurs sont 1$ CAD chacun..
        /// </summary>
        public static string Toast_FirstCart_Message {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouté au panier.
        /// </summary>
        public static string Toast_FirstCart_Title {
            get {
                return ResourceManager.GetString("Toast_FirstCart_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas maintenant.
        /// </summary>
        public static string Toast_FirstFavorite_Cancel {
            get {
                return ResourceManager.GetString("Toast_FirstFavorite_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Afficher les éléments que vous avez enregistrés. Supprimez la couleur de votre liste essentielle en la faisant glisser vers la gauche..
        /// </summary>
        public static string Toast_FirstFavorite_Message {
            get {
                return ResourceManager.GetString("Toast_FirstFavorite_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter mes favoris.
        /// </summary>
        public static string Toast_FirstFavorite_Title {
            get {
                return ResourceManager.GetString("Toast_FirstFavorite_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminé.
        /// </summary>
        public static string Toast_Swipe_Cancel {
            get {
                return ResourceManager.GetString("Toast_Swipe_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Continuer le balayage.
        /// </summary>
        public static string Toast_Swipe_Continue {
            get {
                return ResourceManager.GetString("Toast_Swipe_Continue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Appuyez sur &quot;Continuer le balayage&quot; pour continuez à swiper ou &quot;Terminé&quot; pour arrêter d&apos;essayer de trouver une couleur..
        /// </summary>
        public static string Toast_Swipe_Message {
            get {
                return ResourceManager.GetString("Toast_Swipe_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Besoin de plus de couleurs?.
        /// </summary>
        public static string Toast_Swipe_Title {
            get {
                return ResourceManager.GetString("Toast_Swipe_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à C&apos;était amusant d&apos;aimer vos couleurs !.
        ///
        ///Accédez à vos paramètres et assurez-vous que vous avez activé &quot;Personnalisé&quot; pour les ajouter à une palette..
        /// </summary>
        public static string Toast_SwipeFinished_Message {
            get {
                return ResourceManager.GetString("Toast_SwipeFinished_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Palette personnalisée.
        /// </summary>
        public static string Toast_SwipeFinished_Title {
            get {
                return ResourceManager.GetString("Toast_SwipeFinished_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas maintenant.
        /// </summary>
        public static string Toast_WebViewError_Cancel {
            get {
                return ResourceManager.GetString("Toast_WebViewError_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rencontrez-vous un problème avec le chargement des codes QR? Vous pouvez mettre à jour votre agent utilisateur pour les afficher correctement..
        /// </summary>
        public static string Toast_WebViewError_Message {
            get {
                return ResourceManager.GetString("Toast_WebViewError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des QR Codes.
        /// </summary>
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
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne peut pas être vide.
        /// </summary>
        public static string Validation_CannotBeEmptyMessage {
            get {
                return ResourceManager.GetString("Validation_CannotBeEmptyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Suivant.
        /// </summary>
        public static string Welcome_AppInstructions_Next {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Passer.
        /// </summary>
        public static string Welcome_AppInstructions_Skip {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Listez les couleurs que vous aimez,
        ///ou partagez vos photos..
        /// </summary>
        public static string Welcome_AppInstructions_Step1_Description {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step1_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personnalisez pour votre style.
        /// </summary>
        public static string Welcome_AppInstructions_Step1_Title {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step1_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter les couleurs que vous aimez
        ///aux favoris, visualiser votre couleur
        ///virtuellement puis commander un échantillon.
        /// </summary>
        public static string Welcome_AppInstructions_Step2_Description {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step2_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trouvez la couleur idéale.
        /// </summary>
        public static string Welcome_AppInstructions_Step2_Title {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step2_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Localiser où acheter votre échantillon et comment l’appliquer - nous
        ///sommes là pour vous aider!.
        /// </summary>
        public static string Welcome_AppInstructions_Step3_Description {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step3_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Faites la peinture.
        /// </summary>
        public static string Welcome_AppInstructions_Step3_Title {
            get {
                return ResourceManager.GetString("Welcome_AppInstructions_Step3_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour obtenir des recommandations de couleurs personnalisées, vous pouvez toujours répondre à quelques questions rapides du Quiz Couleurs..
        /// </summary>
        public static string Welcome_WelcomeInstruction_DesignerTip {
            get {
                return ResourceManager.GetString("Welcome_WelcomeInstruction_DesignerTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Obtenez des suggestions de couleur personnalisées pour votre style.
        /// </summary>
        public static string Welcome_WelcomeInstruction_DesignerTip_Title {
            get {
                return ResourceManager.GetString("Welcome_WelcomeInstruction_DesignerTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Trouvez votre style de couleur.
        /// </summary>
        public static string Welcome_WelcomePage {
            get {
                return ResourceManager.GetString("Welcome_WelcomePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recherche des mises à jour des données!.
        /// </summary>
        public static string WelcomePage_CheckingForDataUpdates {
            get {
                return ResourceManager.GetString("WelcomePage_CheckingForDataUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec des images de la collection.
        /// </summary>
        public static string WelcomePage_CollectionImagesFailed {
            get {
                return ResourceManager.GetString("WelcomePage_CollectionImagesFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Couleurs de chargement.
        /// </summary>
        public static string WelcomePage_LoadingColor {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement terminé!.
        /// </summary>
        public static string WelcomePage_LoadingComplete {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des Appareils...
        /// </summary>
        public static string WelcomePage_LoadingDevices {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images de chargement.
        /// </summary>
        public static string WelcomePage_LoadingImages {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement de l&apos;inspiration.
        /// </summary>
        public static string WelcomePage_LoadingInspiration {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingInspiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des espaces.
        /// </summary>
        public static string WelcomePage_LoadingProject {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Images du projet de chargement.
        /// </summary>
        public static string WelcomePage_LoadingProjectImages {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingProjectImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Relations de chargement.
        /// </summary>
        public static string WelcomePage_LoadingRelations {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingRelations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement des textes...
        /// </summary>
        public static string WelcomePage_LoadingText {
            get {
                return ResourceManager.GetString("WelcomePage_LoadingText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune collection n&apos;a été trouvée sur votre serveur.
        ///Veuillez ajouter des périphériques pour continuer..
        /// </summary>
        public static string WelcomePage_NoCollections {
            get {
                return ResourceManager.GetString("WelcomePage_NoCollections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune couleur trouvée sur votre serveur.
        ///Veuillez ajouter des couleurs pour continuer..
        /// </summary>
        public static string WelcomePage_NoColors {
            get {
                return ResourceManager.GetString("WelcomePage_NoColors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune donnée n&apos;a été téléchargée depuis le serveur!.
        /// </summary>
        public static string WelcomePage_NoFiles {
            get {
                return ResourceManager.GetString("WelcomePage_NoFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de se connecter à Web API. Veuillez vérifier l&apos;état du réseau et réessayer dans un moment..
        /// </summary>
        public static string WelcomePage_NoInternet {
            get {
                return ResourceManager.GetString("WelcomePage_NoInternet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune propriété n&apos;a été trouvée sur votre serveur.
        ///Veuillez ajouter les propriétés requises..
        /// </summary>
        public static string WelcomePage_NoRelations {
            get {
                return ResourceManager.GetString("WelcomePage_NoRelations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune salle n&apos;a été trouvée sur votre serveur.
        ///Veuillez ajouter des salles pour continuer..
        /// </summary>
        public static string WelcomePage_NoRooms {
            get {
                return ResourceManager.GetString("WelcomePage_NoRooms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun peintre trouvé sur votre serveur.
        ///Veuillez ajouter des peintres pour continuer..
        /// </summary>
        public static string WelcomePage_NoPainters {
            get {
                return ResourceManager.GetString("WelcomePage_NoPainters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucun texte ou clé n&apos;a été trouvé sur votre serveur.
        ///Veuillez ajouter les textes et les touches requis..
        /// </summary>
        public static string WelcomePage_NoTextKeys {
            get {
                return ResourceManager.GetString("WelcomePage_NoTextKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chargement de données projet...
        /// </summary>
        public static string WelcomePage_ProjectData {
            get {
                return ResourceManager.GetString("WelcomePage_ProjectData", resourceCulture);
            }
        }
        
        public static string WelcomePage_PainterData {
            get {
                return ResourceManager.GetString("WelcomePage_PainterData", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Échec des images du projet.
        /// </summary>
        public static string WelcomePage_ProjectImagesFailed {
            get {
                return ResourceManager.GetString("WelcomePage_ProjectImagesFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminez.
        /// </summary>
        public static string Header_DoneCTA {
            get {
                return ResourceManager.GetString("Header_DoneCTA", resourceCulture);
            }
        }

        public static string HomePage_Subtitle3
        {
            get
            {
                return ResourceManager.GetString("HomePage_Subtitle3", resourceCulture);
            }
        }
        public static string Collections_BeTrue_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_BeTrue_LongDescription", resourceCulture);
            }
        }
        public static string Collections_BeTrue_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_BeTrue_Name", resourceCulture);
            }
        }
        public static string Collections_BeTrue_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_BeTrue_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_BeWell_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_BeWell_LongDescription", resourceCulture);
            }
        }
        public static string Collections_BeWell_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_BeWell_Name", resourceCulture);
            }
        }
        public static string Collections_BeWell_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_BeWell_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_BeWild_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_BeWild_LongDescription", resourceCulture);
            }
        }
        public static string Collections_BeWild_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_BeWild_Name", resourceCulture);
            }
        }
        public static string Collections_BeWild_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_BeWild_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_Industrial_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Industrial_LongDescription", resourceCulture);
            }
        }
        public static string Collections_Industrial_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_Industrial_Name", resourceCulture);
            }
        }
        public static string Collections_Industrial_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Industrial_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_ModernClassic_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_ModernClassic_LongDescription", resourceCulture);
            }
        }
        public static string Collections_ModernClassic_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_ModernClassic_Name", resourceCulture);
            }
        }
        public static string Collections_ModernClassic_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_ModernClassic_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_Scandinavian_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Scandinavian_LongDescription", resourceCulture);
            }
        }
        public static string Collections_Scandinavian_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_Scandinavian_Name", resourceCulture);
            }
        }
        public static string Collections_Scandinavian_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Scandinavian_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_WarmTraditional_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_WarmTraditional_LongDescription", resourceCulture);
            }
        }
        public static string Collections_WarmTraditional_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_WarmTraditional_Name", resourceCulture);
            }
        }
        public static string Collections_WarmTraditional_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_WarmTraditional_ShortDescription", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_Subtitle
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_Subtitle", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_Instruction
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_Instruction", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_Body
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_Body", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_Body_NoFavoritesSaved
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_Body_NoFavoritesSaved", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_MainCTA
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_MainCTA", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_MainCTA_NoFavoritesSaved
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_MainCTA_NoFavoritesSaved", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_DefaultPaletteTitle
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_DefaultPaletteTitle", resourceCulture);
            }
        }
        public static string Palette_Create_Title
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_Title", resourceCulture);
            }
        }
        public static string Palette_Create_Subtitle
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_Subtitle", resourceCulture);
            }
        }
        public static string Palette_Create_MainCTA
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_MainCTA", resourceCulture);
            }
        }
        public static string Palette_Create_SecondaryCTA
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_SecondaryCTA", resourceCulture);
            }
        }
        public static string Palette_Create_NotSelected
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_NotSelected", resourceCulture);
            }
        }
        public static string Palette_Create_Primary
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_Primary", resourceCulture);
            }
        }
        public static string Palette_Create_Secondary
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_Secondary", resourceCulture);
            }
        }
        public static string Palette_Create_Accent
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_Accent", resourceCulture);
            }
        }
        public static string Palette_Create_SuggestedColors
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_SuggestedColors", resourceCulture);
            }
        }
        public static string Palette_Create_FavoriteColors
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_FavoriteColors", resourceCulture);
            }
        }
        public static string MyFavorites_Tab_MyColors
        {
            get
            {
                return ResourceManager.GetString("MyFavorites_Tab_MyColors", resourceCulture);
            }
        }
        public static string MyFavorites_Tab_MyPalettes
        {
            get
            {
                return ResourceManager.GetString("MyFavorites_Tab_MyPalettes", resourceCulture);
            }
        }
        public static string Palette_MyPalettes_PaletteSubtitle
        {
            get
            {
                return ResourceManager.GetString("Palette_MyPalettes_PaletteSubtitle", resourceCulture);
            }
        }
        public static string Pages_ColorDetails_WetDrySamples
        {
            get
            {
                return ResourceManager.GetString("Pages_ColorDetails_WetDrySamples", resourceCulture);
            }
        }
        public static string Pages_ColorDetails_WetSamples
        {
            get
            {
                return ResourceManager.GetString("Pages_ColorDetails_WetSamples", resourceCulture);
            }
        }
        public static string Cart_AddModal_Title
        {
            get
            {
                return ResourceManager.GetString("Cart_AddModal_Title", resourceCulture);
            }
        }
        public static string Cart_AddModal_SelectProduct
        {
            get
            {
                return ResourceManager.GetString("Cart_AddModal_SelectProduct", resourceCulture);
            }
        }
        public static string Cart_AddModal_SelectQuantity
        {
            get
            {
                return ResourceManager.GetString("Cart_AddModal_SelectQuantity", resourceCulture);
            }
        }
        public static string Cart_AddModal_MainCTA
        {
            get
            {
                return ResourceManager.GetString("Cart_AddModal_MainCTA", resourceCulture);
            }
        }
        public static string SampleInfo_Adhesive_Short
        {
            get
            {
                return ResourceManager.GetString("SampleInfo_Adhesive_Short", resourceCulture);
            }
        }
        public static string SampleInfo_Wet_Short
        {
            get
            {
                return ResourceManager.GetString("SampleInfo_Wet_Short", resourceCulture);
            }
        }
        public static string Cart_Title
        {
            get
            {
                return ResourceManager.GetString("Cart_Title", resourceCulture);
            }
        }
        public static string Cart_Title_One_Item
        {
            get
            {
                return ResourceManager.GetString("Cart_Title_One_Item", resourceCulture);
            }
        }
        public static string Cart_Title_Items
        {
            get
            {
                return ResourceManager.GetString("Cart_Title_Items", resourceCulture);
            }
        }
        public static string Cart_ProductDescription_Label
        {
            get
            {
                return ResourceManager.GetString("Cart_ProductDescription_Label", resourceCulture);
            }
        }
        public static string Cart_Quantity_Label
        {
            get
            {
                return ResourceManager.GetString("Cart_Quantity_Label", resourceCulture);
            }
        }
        public static string Cart_Product_Label
        {
            get
            {
                return ResourceManager.GetString("Cart_Product_Label", resourceCulture);
            }
        }
        public static string Cart_Quantity_Placeholder
        {
            get
            {
                return ResourceManager.GetString("Cart_Quantity_Placeholder", resourceCulture);
            }
        }
        public static string Cart_Product_Placeholder
        {
            get
            {
                return ResourceManager.GetString("Cart_Product_Placeholder", resourceCulture);
            }
        }
        public static string WelcomePage_LoadingProducts
        {
            get
            {
                return ResourceManager.GetString("WelcomePage_LoadingProducts", resourceCulture);
            }
        }
        public static string FavoritesPage_Remove
        {
            get
            {
                return ResourceManager.GetString("FavoritesPage_Remove", resourceCulture);
            }
        }
        public static string HomePage_Magazine
        {
            get
            {
                return ResourceManager.GetString("HomePage_Magazine", resourceCulture);
            }
        }
        public static string URL_Magazine
        {
            get
            {
                return ResourceManager.GetString("URL_Magazine", resourceCulture);
            }
        }
        public static string MenuPage_Title
        {
            get
            {
                return ResourceManager.GetString("MenuPage_Title", resourceCulture);
            }
        }
        public static string MenuPage_PaintCalculator
        {
            get
            {
                return ResourceManager.GetString("MenuPage_PaintCalculator", resourceCulture);
            }
        }
        public static string MenuPage_FindPainter
        {
            get
            {
                return ResourceManager.GetString("MenuPage_FindPainter", resourceCulture);
            }
        }
        public static string FindPainter_Title
        {
            get
            {
                return ResourceManager.GetString("FindPainter_Title", resourceCulture);
            }
        }
        public static string FindPainter_Description
        {
            get
            {
                return ResourceManager.GetString("FindPainter_Description", resourceCulture);
            }
        }
        public static string FindPainter_Search_Button
        {
            get
            {
                return ResourceManager.GetString("FindPainter_Search_Button", resourceCulture);
            }
        }
        public static string FindPainter_5_Digits_Error
        {
            get
            {
                return ResourceManager.GetString("FindPainter_5_Digits_Error", resourceCulture);
            }
        }
        public static string FindPainter_RegionPosctode_Error
        {
            get
            {
                return ResourceManager.GetString("FindPainter_RegionPosctode_Error", resourceCulture);
            }
        }
        public static string FindPainter_CertifiedPainter
        {
            get
            {
                return ResourceManager.GetString("FindPainter_CertifiedPainter", resourceCulture);
            }
        }
        public static string FindPainter_MessageText
        {
            get
            {
                return ResourceManager.GetString("FindPainter_MessageText", resourceCulture);
            }
        }
        public static string FindPainter_PaintersHeader {
            get {
                return ResourceManager.GetString("FindPainter_PaintersHeader", resourceCulture);
            }
        }
        public static string FindPainter_ContactPainterButton
        {
            get
            {
                return ResourceManager.GetString("FindPainter_ContactPainterButton", resourceCulture);
            }
        }
        public static string FindPainter_Placeholder
        {
            get
            {
                return ResourceManager.GetString("FindPainter_Placeholder", resourceCulture);
            }
        }

        public static string FindPainter_CallActionButton
        {
            get
            {
                return ResourceManager.GetString("FindPainter_CallActionButton", resourceCulture);
            }
        }

        public static string FindPainter_TextActionButton
        {
            get
            {
                return ResourceManager.GetString("FindPainter_TextActionButton", resourceCulture);
            }
        }

        public static string FindPainter_WhatsAppActionButton
        {
            get
            {
                return ResourceManager.GetString("FindPainter_WhatsAppActionButton", resourceCulture);
            }
        }
        public static string PaintCalculator_Step1_Title
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step1_Title", resourceCulture);
            }
        }
        public static string PaintCalculator_Step2_Title
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step2_Title", resourceCulture);
            }
        }
        public static string PaintCalculator_Step3_Title
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step3_Title", resourceCulture);
            }
        }
        public static string PaintCalculator_Step4_Title
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step4_Title", resourceCulture);
            }
        }
        public static string PaintCalculator_Results_Title
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Results_Title", resourceCulture);
            }
        }
        public static string PaintCalculator_Step1_Heading
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step1_Heading", resourceCulture);
            }
        }
        public static string PaintCalculator_Step1_Body
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step1_Body", resourceCulture);
            }
        }
        public static string PaintCalculator_Step2_Heading
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step2_Heading", resourceCulture);
            }
        }
        public static string PaintCalculator_Step2_Body
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step2_Body", resourceCulture);
            }
        }
        public static string PaintCalculator_Step3_Heading
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step3_Heading", resourceCulture);
            }
        }
        public static string PaintCalculator_Step3_Body
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step3_Body", resourceCulture);
            }
        }
        public static string PaintCalculator_Step4_Heading
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step4_Heading", resourceCulture);
            }
        }
        public static string PaintCalculator_Step4_Body
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Step4_Body", resourceCulture);
            }
        }
        public static string PaintCalculator_MainCTA
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_MainCTA", resourceCulture);
            }
        }
        public static string PaintCalculator_WhereToBuyCTA
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_WhereToBuyCTA", resourceCulture);
            }
        }
        public static string PaintCalculator_FinishCTA
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_FinishCTA", resourceCulture);
            }
        }
        public static string PaintCalculator_Results_Heading
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Results_Heading", resourceCulture);
            }
        }
        public static string PaintCalculator_Results_Recommendation
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Results_Recommendation", resourceCulture);
            }
        }
        public static string PaintCalculator_Results_Body
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_Results_Body", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_Small
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Small", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_Medium
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Medium", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_Large
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Large", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_ExtraLarge
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_ExtraLarge", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_Small_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Small_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_Medium_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Medium_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_Large_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_Large_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomSize_ExtraLarge_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomSize_ExtraLarge_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomHeight_Standard
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_Standard", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomHeight_High
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_High", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomHeight_DoubleHigh
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_DoubleHigh", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomHeight_Standard_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_Standard_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomHeight_High_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_High_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomHeight_DoubleHigh_Description
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomHeight_DoubleHigh_Description", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomDetails_Doors
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomDetails_Doors", resourceCulture);
            }
        }
        public static string PaintCalculator_RoomDetails_Windows
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_RoomDetails_Windows", resourceCulture);
            }
        }
        public static string PaintCalculator_DrasticChange_Yes
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_DrasticChange_Yes", resourceCulture);
            }
        }
        public static string PaintCalculator_DrasticChange_No
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_DrasticChange_No", resourceCulture);
            }
        }
        public static string PaintCalculator_NegativeCans_Error
        {
            get
            {
                return ResourceManager.GetString("PaintCalculator_NegativeCans_Error", resourceCulture);
            }
        }
        public static string MyColors_ReviewPromptModal_Title
        {
            get
            {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Title", resourceCulture);
            }
        }
        public static string MyColors_ReviewPromptModal_Good
        {
            get
            {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Good", resourceCulture);
            }
        }
        public static string MyColors_ReviewPromptModal_Bad
        {
            get
            {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Bad", resourceCulture);
            }
        }
        public static string MyColors_ReviewPromptModal_Yes
        {
            get
            {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_Yes", resourceCulture);
            }
        }
        public static string MyColors_ReviewPromptModal_No
        {
            get
            {
                return ResourceManager.GetString("MyColors_ReviewPromptModal_No", resourceCulture);
            }
        }
        public static string MyColors_StoreReviewConfirmationModal_Title
        {
            get
            {
                return ResourceManager.GetString("MyColors_StoreReviewConfirmationModal_Title", resourceCulture);
            }
        }
        public static string MyColors_StoreReviewConfirmationModal_No
        {
            get
            {
                return ResourceManager.GetString("MyColors_StoreReviewConfirmationModal_No", resourceCulture);
            }
        }
        public static string MyColors_StoreReviewConfirmationModal_Yes
        {
            get
            {
                return ResourceManager.GetString("MyColors_StoreReviewConfirmationModal_Yes", resourceCulture);
            }
        }
        public static string MyColors_FeedbackConfirmationModal_Title
        {
            get
            {
                return ResourceManager.GetString("MyColors_FeedbackConfirmationModal_Title", resourceCulture);
            }
        }
        public static string MyColors_FeedbackConfirmationModal_No
        {
            get
            {
                return ResourceManager.GetString("MyColors_FeedbackConfirmationModal_No", resourceCulture);
            }
        }
        public static string MyColors_FeedbackConfirmationModal_Yes
        {
            get
            {
                return ResourceManager.GetString("MyColors_FeedbackConfirmationModal_Yes", resourceCulture);
            }
        }
        public static string HomePage_Subtitle2
        {
            get
            {
                return ResourceManager.GetString("HomePage_Subtitle2", resourceCulture);
            }
        }
        public static string Collections_ColorPalettes2022_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_ColorPalettes2022_Name", resourceCulture);
            }
        }
        public static string Collections_ColorPalettes2022_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_ColorPalettes2022_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_ColorPalettes2022_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_ColorPalettes2022_LongDescription", resourceCulture);
            }
        }
        public static string Collections_Introspective_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Introspective_LongDescription", resourceCulture);
            }
        }
        public static string Collections_Introspective_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_Introspective_Name", resourceCulture);
            }
        }
        public static string Collections_Introspective_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Introspective_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_Inspired_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Inspired_LongDescription", resourceCulture);
            }
        }
        public static string Collections_Inspired_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_Inspired_Name", resourceCulture);
            }
        }
        public static string Collections_Inspired_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Inspired_ShortDescription", resourceCulture);
            }
        }
        public static string Collections_Invaluable_LongDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Invaluable_LongDescription", resourceCulture);
            }
        }
        public static string Collections_Invaluable_Name
        {
            get
            {
                return ResourceManager.GetString("Collections_Invaluable_Name", resourceCulture);
            }
        }
        public static string Collections_Invaluable_ShortDescription
        {
            get
            {
                return ResourceManager.GetString("Collections_Invaluable_ShortDescription", resourceCulture);
            }
        }

        public static string Palette_Create_Rotate
        {
            get
            {
                return ResourceManager.GetString("Palette_Create_Rotate", resourceCulture);
            }
        }

        public static string FindPainter_DisclaimerModal_Title
        {
            get
            {
                return ResourceManager.GetString("FindPainter_DisclaimerModal_Title", resourceCulture);
            }
        }
        public static string FindPainter_DisclaimerModal_Message
        {
            get
            {
                return ResourceManager.GetString("FindPainter_DisclaimerModal_Message", resourceCulture);
            }
        }
        public static string FindPainter_DisclaimerModal_Accept
        {
            get
            {
                return ResourceManager.GetString("FindPainter_DisclaimerModal_Accept", resourceCulture);
            }
        }
    }
}
