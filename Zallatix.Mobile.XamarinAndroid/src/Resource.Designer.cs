#pragma warning disable 1591

namespace Zallatix.Mobile.XamarinAndroid {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resource {
        
        public static int GetResourceByName(string name)
        {
            switch(name)
            {
    		    case "ic_stat_notify_dev":
    			    return Resource.Drawable.ic_stat_notify_dev;
                case "ic_menu_dev":
    			    return Resource.Drawable.ic_menu_dev;
                case "ic_stat_notify_melronor":
    			    return Resource.Drawable.ic_stat_notify_melronor;
                case "ic_menu_melronor":
    			    return Resource.Drawable.ic_menu_melronor;
                case "ic_stat_notify_quaterex":
    			    return Resource.Drawable.ic_stat_notify_quaterex;
                case "ic_menu_quaterex":
    			    return Resource.Drawable.ic_menu_quaterex;
    		    default:
    			    throw new global::System.NotImplementedException();
            }
        }
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public Resource() {
        }
        
        public static void UpdateIdValues() {
            global::SQLite.Net.Platform.XamarinAndroid.Resource.String.ApplicationName = global::Zallatix.Mobile.XamarinAndroid.Resource.String.ApplicationName;
            global::SQLite.Net.Platform.XamarinAndroid.Resource.String.Hello = global::Zallatix.Mobile.XamarinAndroid.Resource.String.Hello;
            global::Xamarin.InsightsCore.Resource.String.ApplicationName = global::Zallatix.Mobile.XamarinAndroid.Resource.String.ApplicationName;
            global::Xamarin.InsightsCore.Resource.String.Hello = global::Zallatix.Mobile.XamarinAndroid.Resource.String.Hello;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Animation {
            
            // aapt resource value: 0x7f040000
            public const int abc_fade_in = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int abc_fade_out = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int abc_slide_in_bottom = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int abc_slide_in_top = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int abc_slide_out_bottom = 2130968580;
            
            // aapt resource value: 0x7f040005
            public const int abc_slide_out_top = 2130968581;
            
            // aapt resource value: 0x7f040006
            public const int viewflipper_in_animation = 2130968582;
            
            // aapt resource value: 0x7f040007
            public const int viewflipper_out_animation = 2130968583;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Animator {
            
            // aapt resource value: 0x7f050000
            public const int in_animator = 2131034112;
            
            // aapt resource value: 0x7f050001
            public const int out_animator = 2131034113;
            
            static Animator() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animator() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Array {
            
            // aapt resource value: 0x7f0e0006
            public const int font_size_dialog_entries = 2131623942;
            
            // aapt resource value: 0x7f0e0007
            public const int font_size_dialog_values = 2131623943;
            
            // aapt resource value: 0x7f0e0004
            public const int led_dialog_entries = 2131623940;
            
            // aapt resource value: 0x7f0e0005
            public const int led_dialog_types_values = 2131623941;
            
            // aapt resource value: 0x7f0e0000
            public const int theme_dialog_entries = 2131623936;
            
            // aapt resource value: 0x7f0e0001
            public const int theme_dialog_types_values = 2131623937;
            
            // aapt resource value: 0x7f0e0002
            public const int vibration_dialog_entries = 2131623938;
            
            // aapt resource value: 0x7f0e0003
            public const int vibration_dialog_types_values = 2131623939;
            
            static Array() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Array() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Attribute {
            
            // aapt resource value: 0x7f010014
            public const int actionBarDivider = 2130771988;
            
            // aapt resource value: 0x7f010015
            public const int actionBarItemBackground = 2130771989;
            
            // aapt resource value: 0x7f010013
            public const int actionBarSize = 2130771987;
            
            // aapt resource value: 0x7f010011
            public const int actionBarSplitStyle = 2130771985;
            
            // aapt resource value: 0x7f010010
            public const int actionBarStyle = 2130771984;
            
            // aapt resource value: 0x7f01000d
            public const int actionBarTabBarStyle = 2130771981;
            
            // aapt resource value: 0x7f01000c
            public const int actionBarTabStyle = 2130771980;
            
            // aapt resource value: 0x7f01000e
            public const int actionBarTabTextStyle = 2130771982;
            
            // aapt resource value: 0x7f010012
            public const int actionBarWidgetTheme = 2130771986;
            
            // aapt resource value: 0x7f01001b
            public const int actionButtonStyle = 2130771995;
            
            // aapt resource value: 0x7f01004c
            public const int actionDropDownStyle = 2130772044;
            
            // aapt resource value: 0x7f010053
            public const int actionLayout = 2130772051;
            
            // aapt resource value: 0x7f010016
            public const int actionMenuTextAppearance = 2130771990;
            
            // aapt resource value: 0x7f010017
            public const int actionMenuTextColor = 2130771991;
            
            // aapt resource value: 0x7f010041
            public const int actionModeBackground = 2130772033;
            
            // aapt resource value: 0x7f010040
            public const int actionModeCloseButtonStyle = 2130772032;
            
            // aapt resource value: 0x7f010043
            public const int actionModeCloseDrawable = 2130772035;
            
            // aapt resource value: 0x7f010045
            public const int actionModeCopyDrawable = 2130772037;
            
            // aapt resource value: 0x7f010044
            public const int actionModeCutDrawable = 2130772036;
            
            // aapt resource value: 0x7f010049
            public const int actionModeFindDrawable = 2130772041;
            
            // aapt resource value: 0x7f010046
            public const int actionModePasteDrawable = 2130772038;
            
            // aapt resource value: 0x7f01004b
            public const int actionModePopupWindowStyle = 2130772043;
            
            // aapt resource value: 0x7f010047
            public const int actionModeSelectAllDrawable = 2130772039;
            
            // aapt resource value: 0x7f010048
            public const int actionModeShareDrawable = 2130772040;
            
            // aapt resource value: 0x7f010042
            public const int actionModeSplitBackground = 2130772034;
            
            // aapt resource value: 0x7f01003f
            public const int actionModeStyle = 2130772031;
            
            // aapt resource value: 0x7f01004a
            public const int actionModeWebSearchDrawable = 2130772042;
            
            // aapt resource value: 0x7f01000f
            public const int actionOverflowButtonStyle = 2130771983;
            
            // aapt resource value: 0x7f010055
            public const int actionProviderClass = 2130772053;
            
            // aapt resource value: 0x7f010054
            public const int actionViewClass = 2130772052;
            
            // aapt resource value: 0x7f010071
            public const int activityChooserViewStyle = 2130772081;
            
            // aapt resource value: 0x7f010073
            public const int adSize = 2130772083;
            
            // aapt resource value: 0x7f010074
            public const int adSizes = 2130772084;
            
            // aapt resource value: 0x7f010075
            public const int adUnitId = 2130772085;
            
            // aapt resource value: 0x7f010034
            public const int background = 2130772020;
            
            // aapt resource value: 0x7f010036
            public const int backgroundSplit = 2130772022;
            
            // aapt resource value: 0x7f010035
            public const int backgroundStacked = 2130772021;
            
            // aapt resource value: 0x7f01001d
            public const int buttonBarButtonStyle = 2130771997;
            
            // aapt resource value: 0x7f01001c
            public const int buttonBarStyle = 2130771996;
            
            // aapt resource value: 0x7f01008b
            public const int buyButtonAppearance = 2130772107;
            
            // aapt resource value: 0x7f010088
            public const int buyButtonHeight = 2130772104;
            
            // aapt resource value: 0x7f01008a
            public const int buyButtonText = 2130772106;
            
            // aapt resource value: 0x7f010089
            public const int buyButtonWidth = 2130772105;
            
            // aapt resource value: 0x7f010077
            public const int cameraBearing = 2130772087;
            
            // aapt resource value: 0x7f010078
            public const int cameraTargetLat = 2130772088;
            
            // aapt resource value: 0x7f010079
            public const int cameraTargetLng = 2130772089;
            
            // aapt resource value: 0x7f01007a
            public const int cameraTilt = 2130772090;
            
            // aapt resource value: 0x7f01007b
            public const int cameraZoom = 2130772091;
            
            // aapt resource value: 0x7f010093
            public const int column_count = 2130772115;
            
            // aapt resource value: 0x7f010095
            public const int column_count_landscape = 2130772117;
            
            // aapt resource value: 0x7f010094
            public const int column_count_portrait = 2130772116;
            
            // aapt resource value: 0x7f010037
            public const int customNavigationLayout = 2130772023;
            
            // aapt resource value: 0x7f010059
            public const int disableChildrenWhenDisabled = 2130772057;
            
            // aapt resource value: 0x7f01002d
            public const int displayOptions = 2130772013;
            
            // aapt resource value: 0x7f010033
            public const int divider = 2130772019;
            
            // aapt resource value: 0x7f010020
            public const int dividerHorizontal = 2130772000;
            
            // aapt resource value: 0x7f01005b
            public const int dividerPadding = 2130772059;
            
            // aapt resource value: 0x7f01001f
            public const int dividerVertical = 2130771999;
            
            // aapt resource value: 0x7f010026
            public const int dropDownListViewStyle = 2130772006;
            
            // aapt resource value: 0x7f01004d
            public const int dropdownListPreferredItemHeight = 2130772045;
            
            // aapt resource value: 0x7f010085
            public const int environment = 2130772101;
            
            // aapt resource value: 0x7f010070
            public const int expandActivityOverflowButtonDrawable = 2130772080;
            
            // aapt resource value: 0x7f010000
            public const int externalRouteEnabledDrawable = 2130771968;
            
            // aapt resource value: 0x7f010087
            public const int fragmentMode = 2130772103;
            
            // aapt resource value: 0x7f010086
            public const int fragmentStyle = 2130772102;
            
            // aapt resource value: 0x7f01009a
            public const int grid_paddingBottom = 2130772122;
            
            // aapt resource value: 0x7f010097
            public const int grid_paddingLeft = 2130772119;
            
            // aapt resource value: 0x7f010098
            public const int grid_paddingRight = 2130772120;
            
            // aapt resource value: 0x7f010099
            public const int grid_paddingTop = 2130772121;
            
            // aapt resource value: 0x7f01002b
            public const int height = 2130772011;
            
            // aapt resource value: 0x7f010018
            public const int homeAsUpIndicator = 2130771992;
            
            // aapt resource value: 0x7f010038
            public const int homeLayout = 2130772024;
            
            // aapt resource value: 0x7f010031
            public const int icon = 2130772017;
            
            // aapt resource value: 0x7f01005f
            public const int iconifiedByDefault = 2130772063;
            
            // aapt resource value: 0x7f01003a
            public const int indeterminateProgressStyle = 2130772026;
            
            // aapt resource value: 0x7f01006f
            public const int initialActivityCount = 2130772079;
            
            // aapt resource value: 0x7f01005e
            public const int isLightTheme = 2130772062;
            
            // aapt resource value: 0x7f01003c
            public const int itemPadding = 2130772028;
            
            // aapt resource value: 0x7f010096
            public const int item_margin = 2130772118;
            
            // aapt resource value: 0x7f010051
            public const int listChoiceBackgroundIndicator = 2130772049;
            
            // aapt resource value: 0x7f010027
            public const int listPopupWindowStyle = 2130772007;
            
            // aapt resource value: 0x7f010021
            public const int listPreferredItemHeight = 2130772001;
            
            // aapt resource value: 0x7f010023
            public const int listPreferredItemHeightLarge = 2130772003;
            
            // aapt resource value: 0x7f010022
            public const int listPreferredItemHeightSmall = 2130772002;
            
            // aapt resource value: 0x7f010024
            public const int listPreferredItemPaddingLeft = 2130772004;
            
            // aapt resource value: 0x7f010025
            public const int listPreferredItemPaddingRight = 2130772005;
            
            // aapt resource value: 0x7f010032
            public const int logo = 2130772018;
            
            // aapt resource value: 0x7f010076
            public const int mapType = 2130772086;
            
            // aapt resource value: 0x7f01008e
            public const int maskedWalletDetailsBackground = 2130772110;
            
            // aapt resource value: 0x7f010090
            public const int maskedWalletDetailsButtonBackground = 2130772112;
            
            // aapt resource value: 0x7f01008f
            public const int maskedWalletDetailsButtonTextAppearance = 2130772111;
            
            // aapt resource value: 0x7f01008d
            public const int maskedWalletDetailsHeaderTextAppearance = 2130772109;
            
            // aapt resource value: 0x7f010092
            public const int maskedWalletDetailsLogoImageType = 2130772114;
            
            // aapt resource value: 0x7f010091
            public const int maskedWalletDetailsLogoTextColor = 2130772113;
            
            // aapt resource value: 0x7f01008c
            public const int maskedWalletDetailsTextAppearance = 2130772108;
            
            // aapt resource value: 0x7f010001
            public const int mediaRouteButtonStyle = 2130771969;
            
            // aapt resource value: 0x7f010003
            public const int mediaRouteConnectingDrawable = 2130771971;
            
            // aapt resource value: 0x7f010002
            public const int mediaRouteOffDrawable = 2130771970;
            
            // aapt resource value: 0x7f010004
            public const int mediaRouteOnDrawable = 2130771972;
            
            // aapt resource value: 0x7f01002c
            public const int navigationMode = 2130772012;
            
            // aapt resource value: 0x7f01003e
            public const int paddingEnd = 2130772030;
            
            // aapt resource value: 0x7f01003d
            public const int paddingStart = 2130772029;
            
            // aapt resource value: 0x7f010050
            public const int panelMenuListTheme = 2130772048;
            
            // aapt resource value: 0x7f01004f
            public const int panelMenuListWidth = 2130772047;
            
            // aapt resource value: 0x7f01004e
            public const int popupMenuStyle = 2130772046;
            
            // aapt resource value: 0x7f010058
            public const int popupPromptView = 2130772056;
            
            // aapt resource value: 0x7f01003b
            public const int progressBarPadding = 2130772027;
            
            // aapt resource value: 0x7f010039
            public const int progressBarStyle = 2130772025;
            
            // aapt resource value: 0x7f010056
            public const int prompt = 2130772054;
            
            // aapt resource value: 0x7f010060
            public const int queryHint = 2130772064;
            
            // aapt resource value: 0x7f010061
            public const int searchDropdownBackground = 2130772065;
            
            // aapt resource value: 0x7f01006a
            public const int searchResultListItemHeight = 2130772074;
            
            // aapt resource value: 0x7f01006e
            public const int searchViewAutoCompleteTextView = 2130772078;
            
            // aapt resource value: 0x7f010062
            public const int searchViewCloseIcon = 2130772066;
            
            // aapt resource value: 0x7f010066
            public const int searchViewEditQuery = 2130772070;
            
            // aapt resource value: 0x7f010067
            public const int searchViewEditQueryBackground = 2130772071;
            
            // aapt resource value: 0x7f010063
            public const int searchViewGoIcon = 2130772067;
            
            // aapt resource value: 0x7f010064
            public const int searchViewSearchIcon = 2130772068;
            
            // aapt resource value: 0x7f010068
            public const int searchViewTextField = 2130772072;
            
            // aapt resource value: 0x7f010069
            public const int searchViewTextFieldRight = 2130772073;
            
            // aapt resource value: 0x7f010065
            public const int searchViewVoiceIcon = 2130772069;
            
            // aapt resource value: 0x7f01001e
            public const int selectableItemBackground = 2130771998;
            
            // aapt resource value: 0x7f010052
            public const int showAsAction = 2130772050;
            
            // aapt resource value: 0x7f01005a
            public const int showDividers = 2130772058;
            
            // aapt resource value: 0x7f01005d
            public const int spinnerDropDownItemStyle = 2130772061;
            
            // aapt resource value: 0x7f010057
            public const int spinnerMode = 2130772055;
            
            // aapt resource value: 0x7f01005c
            public const int spinnerStyle = 2130772060;
            
            // aapt resource value: 0x7f01002e
            public const int subtitle = 2130772014;
            
            // aapt resource value: 0x7f010030
            public const int subtitleTextStyle = 2130772016;
            
            // aapt resource value: 0x7f010072
            public const int textAllCaps = 2130772082;
            
            // aapt resource value: 0x7f010019
            public const int textAppearanceLargePopupMenu = 2130771993;
            
            // aapt resource value: 0x7f010028
            public const int textAppearanceListItem = 2130772008;
            
            // aapt resource value: 0x7f010029
            public const int textAppearanceListItemSmall = 2130772009;
            
            // aapt resource value: 0x7f01006c
            public const int textAppearanceSearchResultSubtitle = 2130772076;
            
            // aapt resource value: 0x7f01006b
            public const int textAppearanceSearchResultTitle = 2130772075;
            
            // aapt resource value: 0x7f01001a
            public const int textAppearanceSmallPopupMenu = 2130771994;
            
            // aapt resource value: 0x7f01006d
            public const int textColorSearchUrl = 2130772077;
            
            // aapt resource value: 0x7f010084
            public const int theme = 2130772100;
            
            // aapt resource value: 0x7f01002a
            public const int title = 2130772010;
            
            // aapt resource value: 0x7f01002f
            public const int titleTextStyle = 2130772015;
            
            // aapt resource value: 0x7f01007c
            public const int uiCompass = 2130772092;
            
            // aapt resource value: 0x7f01007d
            public const int uiRotateGestures = 2130772093;
            
            // aapt resource value: 0x7f01007e
            public const int uiScrollGestures = 2130772094;
            
            // aapt resource value: 0x7f01007f
            public const int uiTiltGestures = 2130772095;
            
            // aapt resource value: 0x7f010080
            public const int uiZoomControls = 2130772096;
            
            // aapt resource value: 0x7f010081
            public const int uiZoomGestures = 2130772097;
            
            // aapt resource value: 0x7f010082
            public const int useViewLifecycle = 2130772098;
            
            // aapt resource value: 0x7f010005
            public const int windowActionBar = 2130771973;
            
            // aapt resource value: 0x7f010006
            public const int windowActionBarOverlay = 2130771974;
            
            // aapt resource value: 0x7f01000b
            public const int windowFixedHeightMajor = 2130771979;
            
            // aapt resource value: 0x7f010009
            public const int windowFixedHeightMinor = 2130771977;
            
            // aapt resource value: 0x7f010008
            public const int windowFixedWidthMajor = 2130771976;
            
            // aapt resource value: 0x7f01000a
            public const int windowFixedWidthMinor = 2130771978;
            
            // aapt resource value: 0x7f010007
            public const int windowSplitActionBar = 2130771975;
            
            // aapt resource value: 0x7f010083
            public const int zOrderOnTop = 2130772099;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Boolean {
            
            // aapt resource value: 0x7f090000
            public const int abc_action_bar_embed_tabs_pre_jb = 2131296256;
            
            // aapt resource value: 0x7f090001
            public const int abc_action_bar_expanded_action_views_exclusive = 2131296257;
            
            // aapt resource value: 0x7f090005
            public const int abc_config_actionMenuItemAllCaps = 2131296261;
            
            // aapt resource value: 0x7f090004
            public const int abc_config_allowActionMenuItemTextWithIcon = 2131296260;
            
            // aapt resource value: 0x7f090003
            public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131296259;
            
            // aapt resource value: 0x7f090002
            public const int abc_split_action_bar_is_narrow = 2131296258;
            
            // aapt resource value: 0x7f090006
            public const int ga_autoActivityTracking = 2131296262;
            
            // aapt resource value: 0x7f090007
            public const int ga_reportUncaughtExceptions = 2131296263;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Color {
            
            // aapt resource value: 0x7f0a002a
            public const int abc_search_url_text_holo = 2131361834;
            
            // aapt resource value: 0x7f0a0000
            public const int abc_search_url_text_normal = 2131361792;
            
            // aapt resource value: 0x7f0a0002
            public const int abc_search_url_text_pressed = 2131361794;
            
            // aapt resource value: 0x7f0a0001
            public const int abc_search_url_text_selected = 2131361793;
            
            // aapt resource value: 0x7f0a001a
            public const int app_primary_color = 2131361818;
            
            // aapt resource value: 0x7f0a001b
            public const int app_primary_light_color = 2131361819;
            
            // aapt resource value: 0x7f0a001c
            public const int app_secondary_color = 2131361820;
            
            // aapt resource value: 0x7f0a001d
            public const int background_light = 2131361821;
            
            // aapt resource value: 0x7f0a0026
            public const int black = 2131361830;
            
            // aapt resource value: 0x7f0a0029
            public const int blue = 2131361833;
            
            // aapt resource value: 0x7f0a000c
            public const int common_action_bar_splitter = 2131361804;
            
            // aapt resource value: 0x7f0a0003
            public const int common_signin_btn_dark_text_default = 2131361795;
            
            // aapt resource value: 0x7f0a0005
            public const int common_signin_btn_dark_text_disabled = 2131361797;
            
            // aapt resource value: 0x7f0a0006
            public const int common_signin_btn_dark_text_focused = 2131361798;
            
            // aapt resource value: 0x7f0a0004
            public const int common_signin_btn_dark_text_pressed = 2131361796;
            
            // aapt resource value: 0x7f0a000b
            public const int common_signin_btn_default_background = 2131361803;
            
            // aapt resource value: 0x7f0a0007
            public const int common_signin_btn_light_text_default = 2131361799;
            
            // aapt resource value: 0x7f0a0009
            public const int common_signin_btn_light_text_disabled = 2131361801;
            
            // aapt resource value: 0x7f0a000a
            public const int common_signin_btn_light_text_focused = 2131361802;
            
            // aapt resource value: 0x7f0a0008
            public const int common_signin_btn_light_text_pressed = 2131361800;
            
            // aapt resource value: 0x7f0a002b
            public const int common_signin_btn_text_dark = 2131361835;
            
            // aapt resource value: 0x7f0a002c
            public const int common_signin_btn_text_light = 2131361836;
            
            // aapt resource value: 0x7f0a0028
            public const int green = 2131361832;
            
            // aapt resource value: 0x7f0a0023
            public const int item_alert_important = 2131361827;
            
            // aapt resource value: 0x7f0a0024
            public const int item_alert_last_minutes = 2131361828;
            
            // aapt resource value: 0x7f0a001f
            public const int item_background_dark = 2131361823;
            
            // aapt resource value: 0x7f0a001e
            public const int item_background_light = 2131361822;
            
            // aapt resource value: 0x7f0a0020
            public const int navigation_drawer_separator = 2131361824;
            
            // aapt resource value: 0x7f0a0022
            public const int navigation_drawer_tools_background_dark = 2131361826;
            
            // aapt resource value: 0x7f0a0021
            public const int navigation_drawer_tools_background_light = 2131361825;
            
            // aapt resource value: 0x7f0a0027
            public const int red = 2131361831;
            
            // aapt resource value: 0x7f0a0012
            public const int wallet_bright_foreground_disabled_holo_light = 2131361810;
            
            // aapt resource value: 0x7f0a000d
            public const int wallet_bright_foreground_holo_dark = 2131361805;
            
            // aapt resource value: 0x7f0a0013
            public const int wallet_bright_foreground_holo_light = 2131361811;
            
            // aapt resource value: 0x7f0a000f
            public const int wallet_dim_foreground_disabled_holo_dark = 2131361807;
            
            // aapt resource value: 0x7f0a000e
            public const int wallet_dim_foreground_holo_dark = 2131361806;
            
            // aapt resource value: 0x7f0a0011
            public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131361809;
            
            // aapt resource value: 0x7f0a0010
            public const int wallet_dim_foreground_inverse_holo_dark = 2131361808;
            
            // aapt resource value: 0x7f0a0017
            public const int wallet_highlighted_text_holo_dark = 2131361815;
            
            // aapt resource value: 0x7f0a0016
            public const int wallet_highlighted_text_holo_light = 2131361814;
            
            // aapt resource value: 0x7f0a0015
            public const int wallet_hint_foreground_holo_dark = 2131361813;
            
            // aapt resource value: 0x7f0a0014
            public const int wallet_hint_foreground_holo_light = 2131361812;
            
            // aapt resource value: 0x7f0a0018
            public const int wallet_holo_blue_light = 2131361816;
            
            // aapt resource value: 0x7f0a0019
            public const int wallet_link_text_light = 2131361817;
            
            // aapt resource value: 0x7f0a002d
            public const int wallet_primary_text_holo_light = 2131361837;
            
            // aapt resource value: 0x7f0a002e
            public const int wallet_secondary_text_holo_dark = 2131361838;
            
            // aapt resource value: 0x7f0a0025
            public const int white = 2131361829;
            
            // aapt resource value: 0x7f0a002f
            public const int background_dark = 2131361839;
            
            // aapt resource value: 0x7f0a0030
            public const int dark_theme_color_primary_dark = 2131361840;
            
            // aapt resource value: 0x7f0a0031
            public const int light_alert = 2131361841;
            
            // aapt resource value: 0x7f0a0032
            public const int light_toolbar = 2131361842;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Dimension {
            
            // aapt resource value: 0x7f0b0002
            public const int abc_action_bar_default_height = 2131427330;
            
            // aapt resource value: 0x7f0b0003
            public const int abc_action_bar_icon_vertical_padding = 2131427331;
            
            // aapt resource value: 0x7f0b000a
            public const int abc_action_bar_progress_bar_size = 2131427338;
            
            // aapt resource value: 0x7f0b0009
            public const int abc_action_bar_stacked_max_height = 2131427337;
            
            // aapt resource value: 0x7f0b0001
            public const int abc_action_bar_stacked_tab_max_width = 2131427329;
            
            // aapt resource value: 0x7f0b0007
            public const int abc_action_bar_subtitle_bottom_margin = 2131427335;
            
            // aapt resource value: 0x7f0b0005
            public const int abc_action_bar_subtitle_text_size = 2131427333;
            
            // aapt resource value: 0x7f0b0006
            public const int abc_action_bar_subtitle_top_margin = 2131427334;
            
            // aapt resource value: 0x7f0b0004
            public const int abc_action_bar_title_text_size = 2131427332;
            
            // aapt resource value: 0x7f0b0008
            public const int abc_action_button_min_width = 2131427336;
            
            // aapt resource value: 0x7f0b0000
            public const int abc_config_prefDialogWidth = 2131427328;
            
            // aapt resource value: 0x7f0b0010
            public const int abc_dropdownitem_icon_width = 2131427344;
            
            // aapt resource value: 0x7f0b000e
            public const int abc_dropdownitem_text_padding_left = 2131427342;
            
            // aapt resource value: 0x7f0b000f
            public const int abc_dropdownitem_text_padding_right = 2131427343;
            
            // aapt resource value: 0x7f0b000b
            public const int abc_panel_menu_list_width = 2131427339;
            
            // aapt resource value: 0x7f0b000d
            public const int abc_search_view_preferred_width = 2131427341;
            
            // aapt resource value: 0x7f0b000c
            public const int abc_search_view_text_min_width = 2131427340;
            
            // aapt resource value: 0x7f0b0013
            public const int dialog_fixed_height_major = 2131427347;
            
            // aapt resource value: 0x7f0b0014
            public const int dialog_fixed_height_minor = 2131427348;
            
            // aapt resource value: 0x7f0b0011
            public const int dialog_fixed_width_major = 2131427345;
            
            // aapt resource value: 0x7f0b0012
            public const int dialog_fixed_width_minor = 2131427346;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Drawable {
            
            // aapt resource value: 0x7f020000
            public const int abc_ab_bottom_solid_dark_holo = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int abc_ab_bottom_solid_light_holo = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int abc_ab_bottom_transparent_light_holo = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int abc_ab_share_pack_holo_dark = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int abc_ab_share_pack_holo_light = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int abc_ab_solid_dark_holo = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int abc_ab_solid_light_holo = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int abc_ab_stacked_solid_dark_holo = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int abc_ab_stacked_solid_light_holo = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int abc_ab_stacked_transparent_light_holo = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int abc_ab_transparent_dark_holo = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int abc_ab_transparent_light_holo = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int abc_cab_background_bottom_holo_dark = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int abc_cab_background_bottom_holo_light = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int abc_cab_background_top_holo_dark = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int abc_cab_background_top_holo_light = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int abc_ic_ab_back_holo_dark = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int abc_ic_ab_back_holo_light = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int abc_ic_cab_done_holo_dark = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int abc_ic_cab_done_holo_light = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int abc_ic_clear = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int abc_ic_clear_disabled = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int abc_ic_clear_holo_light = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int abc_ic_clear_normal = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int abc_ic_clear_search_api_holo_light = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int abc_ic_commit_search_api_holo_dark = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int abc_ic_commit_search_api_holo_light = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int abc_ic_go = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int abc_ic_go_search_api_holo_light = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int abc_ic_menu_share_holo_dark = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int abc_ic_menu_share_holo_light = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int abc_ic_search = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int abc_ic_search_api_holo_light = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int abc_ic_voice_search = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int abc_ic_voice_search_api_holo_light = 2130837543;
            
            // aapt resource value: 0x7f020028
            public const int abc_item_background_holo_dark = 2130837544;
            
            // aapt resource value: 0x7f020029
            public const int abc_item_background_holo_light = 2130837545;
            
            // aapt resource value: 0x7f02002a
            public const int abc_list_divider_holo_dark = 2130837546;
            
            // aapt resource value: 0x7f02002b
            public const int abc_list_divider_holo_light = 2130837547;
            
            // aapt resource value: 0x7f02002c
            public const int abc_list_focused_holo = 2130837548;
            
            // aapt resource value: 0x7f02002d
            public const int abc_list_longpressed_holo = 2130837549;
            
            // aapt resource value: 0x7f02002e
            public const int abc_list_pressed_holo_dark = 2130837550;
            
            // aapt resource value: 0x7f02002f
            public const int abc_list_pressed_holo_light = 2130837551;
            
            // aapt resource value: 0x7f020030
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            
            // aapt resource value: 0x7f020031
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            
            // aapt resource value: 0x7f020032
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            
            // aapt resource value: 0x7f020033
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            
            // aapt resource value: 0x7f020034
            public const int abc_list_selector_holo_dark = 2130837556;
            
            // aapt resource value: 0x7f020035
            public const int abc_list_selector_holo_light = 2130837557;
            
            // aapt resource value: 0x7f020036
            public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
            
            // aapt resource value: 0x7f020037
            public const int abc_menu_dropdown_panel_holo_light = 2130837559;
            
            // aapt resource value: 0x7f020038
            public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
            
            // aapt resource value: 0x7f020039
            public const int abc_menu_hardkey_panel_holo_light = 2130837561;
            
            // aapt resource value: 0x7f02003a
            public const int abc_search_dropdown_dark = 2130837562;
            
            // aapt resource value: 0x7f02003b
            public const int abc_search_dropdown_light = 2130837563;
            
            // aapt resource value: 0x7f02003c
            public const int abc_spinner_ab_default_holo_dark = 2130837564;
            
            // aapt resource value: 0x7f02003d
            public const int abc_spinner_ab_default_holo_light = 2130837565;
            
            // aapt resource value: 0x7f02003e
            public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
            
            // aapt resource value: 0x7f02003f
            public const int abc_spinner_ab_disabled_holo_light = 2130837567;
            
            // aapt resource value: 0x7f020040
            public const int abc_spinner_ab_focused_holo_dark = 2130837568;
            
            // aapt resource value: 0x7f020041
            public const int abc_spinner_ab_focused_holo_light = 2130837569;
            
            // aapt resource value: 0x7f020042
            public const int abc_spinner_ab_holo_dark = 2130837570;
            
            // aapt resource value: 0x7f020043
            public const int abc_spinner_ab_holo_light = 2130837571;
            
            // aapt resource value: 0x7f020044
            public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
            
            // aapt resource value: 0x7f020045
            public const int abc_spinner_ab_pressed_holo_light = 2130837573;
            
            // aapt resource value: 0x7f020046
            public const int abc_tab_indicator_ab_holo = 2130837574;
            
            // aapt resource value: 0x7f020047
            public const int abc_tab_selected_focused_holo = 2130837575;
            
            // aapt resource value: 0x7f020048
            public const int abc_tab_selected_holo = 2130837576;
            
            // aapt resource value: 0x7f020049
            public const int abc_tab_selected_pressed_holo = 2130837577;
            
            // aapt resource value: 0x7f02004a
            public const int abc_tab_unselected_pressed_holo = 2130837578;
            
            // aapt resource value: 0x7f02004b
            public const int abc_textfield_search_default_holo_dark = 2130837579;
            
            // aapt resource value: 0x7f02004c
            public const int abc_textfield_search_default_holo_light = 2130837580;
            
            // aapt resource value: 0x7f02004d
            public const int abc_textfield_search_right_default_holo_dark = 2130837581;
            
            // aapt resource value: 0x7f02004e
            public const int abc_textfield_search_right_default_holo_light = 2130837582;
            
            // aapt resource value: 0x7f02004f
            public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
            
            // aapt resource value: 0x7f020050
            public const int abc_textfield_search_right_selected_holo_light = 2130837584;
            
            // aapt resource value: 0x7f020051
            public const int abc_textfield_search_selected_holo_dark = 2130837585;
            
            // aapt resource value: 0x7f020052
            public const int abc_textfield_search_selected_holo_light = 2130837586;
            
            // aapt resource value: 0x7f020053
            public const int abc_textfield_searchview_holo_dark = 2130837587;
            
            // aapt resource value: 0x7f020054
            public const int abc_textfield_searchview_holo_light = 2130837588;
            
            // aapt resource value: 0x7f020055
            public const int abc_textfield_searchview_right_holo_dark = 2130837589;
            
            // aapt resource value: 0x7f020056
            public const int abc_textfield_searchview_right_holo_light = 2130837590;
            
            // aapt resource value: 0x7f020057
            public const int background_navigation_drawer_default = 2130837591;
            
            // aapt resource value: 0x7f020058
            public const int background_navigation_drawer_pressed = 2130837592;
            
            // aapt resource value: 0x7f020059
            public const int common_signin_btn_icon_dark = 2130837593;
            
            // aapt resource value: 0x7f02005a
            public const int common_signin_btn_icon_disabled_dark = 2130837594;
            
            // aapt resource value: 0x7f02005b
            public const int common_signin_btn_icon_disabled_focus_dark = 2130837595;
            
            // aapt resource value: 0x7f02005c
            public const int common_signin_btn_icon_disabled_focus_light = 2130837596;
            
            // aapt resource value: 0x7f02005d
            public const int common_signin_btn_icon_disabled_light = 2130837597;
            
            // aapt resource value: 0x7f02005e
            public const int common_signin_btn_icon_focus_dark = 2130837598;
            
            // aapt resource value: 0x7f02005f
            public const int common_signin_btn_icon_focus_light = 2130837599;
            
            // aapt resource value: 0x7f020060
            public const int common_signin_btn_icon_light = 2130837600;
            
            // aapt resource value: 0x7f020061
            public const int common_signin_btn_icon_normal_dark = 2130837601;
            
            // aapt resource value: 0x7f020062
            public const int common_signin_btn_icon_normal_light = 2130837602;
            
            // aapt resource value: 0x7f020063
            public const int common_signin_btn_icon_pressed_dark = 2130837603;
            
            // aapt resource value: 0x7f020064
            public const int common_signin_btn_icon_pressed_light = 2130837604;
            
            // aapt resource value: 0x7f020065
            public const int common_signin_btn_text_dark = 2130837605;
            
            // aapt resource value: 0x7f020066
            public const int common_signin_btn_text_disabled_dark = 2130837606;
            
            // aapt resource value: 0x7f020067
            public const int common_signin_btn_text_disabled_focus_dark = 2130837607;
            
            // aapt resource value: 0x7f020068
            public const int common_signin_btn_text_disabled_focus_light = 2130837608;
            
            // aapt resource value: 0x7f020069
            public const int common_signin_btn_text_disabled_light = 2130837609;
            
            // aapt resource value: 0x7f02006a
            public const int common_signin_btn_text_focus_dark = 2130837610;
            
            // aapt resource value: 0x7f02006b
            public const int common_signin_btn_text_focus_light = 2130837611;
            
            // aapt resource value: 0x7f02006c
            public const int common_signin_btn_text_light = 2130837612;
            
            // aapt resource value: 0x7f02006d
            public const int common_signin_btn_text_normal_dark = 2130837613;
            
            // aapt resource value: 0x7f02006e
            public const int common_signin_btn_text_normal_light = 2130837614;
            
            // aapt resource value: 0x7f02006f
            public const int common_signin_btn_text_pressed_dark = 2130837615;
            
            // aapt resource value: 0x7f020070
            public const int common_signin_btn_text_pressed_light = 2130837616;
            
            // aapt resource value: 0x7f020071
            public const int cover_sample = 2130837617;
            
            // aapt resource value: 0x7f020072
            public const int cover_sample_2 = 2130837618;
            
            // aapt resource value: 0x7f020073
            public const int ic_action_delete = 2130837619;
            
            // aapt resource value: 0x7f020074
            public const int ic_action_delete_saved_articles = 2130837620;
            
            // aapt resource value: 0x7f020075
            public const int ic_action_mark_as_read = 2130837621;
            
            // aapt resource value: 0x7f020076
            public const int ic_action_overflow = 2130837622;
            
            // aapt resource value: 0x7f020077
            public const int ic_action_save = 2130837623;
            
            // aapt resource value: 0x7f020078
            public const int ic_action_search = 2130837624;
            
            // aapt resource value: 0x7f020079
            public const int ic_action_share = 2130837625;
            
            // aapt resource value: 0x7f02007a
            public const int ic_home = 2130837626;
            
            // aapt resource value: 0x7f02007b
            public const int ic_launcher_melronor = 2130837627;
            
            // aapt resource value: 0x7f02007c
            public const int ic_launcher_dev = 2130837628;
            
            // aapt resource value: 0x7f02007d
            public const int ic_launcher_quaterex = 2130837629;
            
            // aapt resource value: 0x7f02007e
            public const int ic_menu_melronor = 2130837630;
            
            // aapt resource value: 0x7f02007f
            public const int ic_menu_dev = 2130837631;
            
            // aapt resource value: 0x7f020080
            public const int ic_menu_quaterex = 2130837632;
            
            // aapt resource value: 0x7f020081
            public const int ic_navigation_drawer = 2130837633;
            
            // aapt resource value: 0x7f020082
            public const int ic_next = 2130837634;
            
            // aapt resource value: 0x7f020083
            public const int ic_plusone_medium_off_client = 2130837635;
            
            // aapt resource value: 0x7f020084
            public const int ic_plusone_small_off_client = 2130837636;
            
            // aapt resource value: 0x7f020085
            public const int ic_plusone_standard_off_client = 2130837637;
            
            // aapt resource value: 0x7f020086
            public const int ic_plusone_tall_off_client = 2130837638;
            
            // aapt resource value: 0x7f020087
            public const int ic_previous = 2130837639;
            
            // aapt resource value: 0x7f020088
            public const int ic_stat_notify_melronor = 2130837640;
            
            // aapt resource value: 0x7f020089
            public const int ic_stat_notify_dev = 2130837641;
            
            // aapt resource value: 0x7f02008a
            public const int ic_stat_notify_quaterex = 2130837642;
            
            // aapt resource value: 0x7f02008b
            public const int ic_youtube_white = 2130837643;
            
            // aapt resource value: 0x7f02008c
            public const int list_selector_articles = 2130837644;
            
            // aapt resource value: 0x7f02008d
            public const int list_selector_navigation_drawer = 2130837645;
            
            // aapt resource value: 0x7f02008e
            public const int logo_melronor = 2130837646;
            
            // aapt resource value: 0x7f02008f
            public const int logo_dev = 2130837647;
            
            // aapt resource value: 0x7f020090
            public const int logo_zallatix = 2130837648;
            
            // aapt resource value: 0x7f020091
            public const int logo_quaterex = 2130837649;
            
            // aapt resource value: 0x7f020092
            public const int mr_ic_audio_vol = 2130837650;
            
            // aapt resource value: 0x7f020093
            public const int mr_ic_media_route_connecting_holo_dark = 2130837651;
            
            // aapt resource value: 0x7f020094
            public const int mr_ic_media_route_connecting_holo_light = 2130837652;
            
            // aapt resource value: 0x7f020095
            public const int mr_ic_media_route_disabled_holo_dark = 2130837653;
            
            // aapt resource value: 0x7f020096
            public const int mr_ic_media_route_disabled_holo_light = 2130837654;
            
            // aapt resource value: 0x7f020097
            public const int mr_ic_media_route_holo_dark = 2130837655;
            
            // aapt resource value: 0x7f020098
            public const int mr_ic_media_route_holo_light = 2130837656;
            
            // aapt resource value: 0x7f020099
            public const int mr_ic_media_route_off_holo_dark = 2130837657;
            
            // aapt resource value: 0x7f02009a
            public const int mr_ic_media_route_off_holo_light = 2130837658;
            
            // aapt resource value: 0x7f02009b
            public const int mr_ic_media_route_on_0_holo_dark = 2130837659;
            
            // aapt resource value: 0x7f02009c
            public const int mr_ic_media_route_on_0_holo_light = 2130837660;
            
            // aapt resource value: 0x7f02009d
            public const int mr_ic_media_route_on_1_holo_dark = 2130837661;
            
            // aapt resource value: 0x7f02009e
            public const int mr_ic_media_route_on_1_holo_light = 2130837662;
            
            // aapt resource value: 0x7f02009f
            public const int mr_ic_media_route_on_2_holo_dark = 2130837663;
            
            // aapt resource value: 0x7f0200a0
            public const int mr_ic_media_route_on_2_holo_light = 2130837664;
            
            // aapt resource value: 0x7f0200a1
            public const int mr_ic_media_route_on_holo_dark = 2130837665;
            
            // aapt resource value: 0x7f0200a2
            public const int mr_ic_media_route_on_holo_light = 2130837666;
            
            // aapt resource value: 0x7f0200a3
            public const int powered_by_google_dark = 2130837667;
            
            // aapt resource value: 0x7f0200a4
            public const int powered_by_google_light = 2130837668;
            
            // aapt resource value: 0x7f0200a5
            public const int shadow_navigation_drawer_black = 2130837669;
            
            // aapt resource value: 0x7f0200a6
            public const int shadow_navigation_drawer_white = 2130837670;
            
            // aapt resource value: 0x7f0200a7
            public const int drawer_shadow = 2130837671;
            
            // aapt resource value: 0x7f0200a8
            public const int drawer_shadow_dark = 2130837672;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Id {
            
            // aapt resource value: 0x7f0d0055
            public const int about_advertisement_description = 2131558485;
            
            // aapt resource value: 0x7f0d0056
            public const int about_advertisement_link = 2131558486;
            
            // aapt resource value: 0x7f0d0054
            public const int about_advertisement_title = 2131558484;
            
            // aapt resource value: 0x7f0d004e
            public const int about_app_logo = 2131558478;
            
            // aapt resource value: 0x7f0d0053
            public const int about_contact_link = 2131558483;
            
            // aapt resource value: 0x7f0d0050
            public const int about_description2 = 2131558480;
            
            // aapt resource value: 0x7f0d004f
            public const int about_descritpion1 = 2131558479;
            
            // aapt resource value: 0x7f0d0058
            public const int about_ic_launcher = 2131558488;
            
            // aapt resource value: 0x7f0d0057
            public const int about_publication_title = 2131558487;
            
            // aapt resource value: 0x7f0d0052
            public const int about_suggestion_description = 2131558482;
            
            // aapt resource value: 0x7f0d0051
            public const int about_suggestion_title = 2131558481;
            
            // aapt resource value: 0x7f0d002e
            public const int action_bar = 2131558446;
            
            // aapt resource value: 0x7f0d0001
            public const int action_bar_activity_content = 2131558401;
            
            // aapt resource value: 0x7f0d002d
            public const int action_bar_container = 2131558445;
            
            // aapt resource value: 0x7f0d0031
            public const int action_bar_overlay_layout = 2131558449;
            
            // aapt resource value: 0x7f0d002c
            public const int action_bar_root = 2131558444;
            
            // aapt resource value: 0x7f0d0035
            public const int action_bar_subtitle = 2131558453;
            
            // aapt resource value: 0x7f0d0034
            public const int action_bar_title = 2131558452;
            
            // aapt resource value: 0x7f0d002f
            public const int action_context_bar = 2131558447;
            
            // aapt resource value: 0x7f0d009e
            public const int action_delete_saved_articles = 2131558558;
            
            // aapt resource value: 0x7f0d009f
            public const int action_mark_all_as_readed = 2131558559;
            
            // aapt resource value: 0x7f0d0002
            public const int action_menu_divider = 2131558402;
            
            // aapt resource value: 0x7f0d0003
            public const int action_menu_presenter = 2131558403;
            
            // aapt resource value: 0x7f0d0036
            public const int action_mode_close_button = 2131558454;
            
            // aapt resource value: 0x7f0d009c
            public const int action_save = 2131558556;
            
            // aapt resource value: 0x7f0d009b
            public const int action_search = 2131558555;
            
            // aapt resource value: 0x7f0d009d
            public const int action_share = 2131558557;
            
            // aapt resource value: 0x7f0d0037
            public const int activity_chooser_view_content = 2131558455;
            
            // aapt resource value: 0x7f0d000f
            public const int always = 2131558415;
            
            // aapt resource value: 0x7f0d0068
            public const int articleDetailFooter = 2131558504;
            
            // aapt resource value: 0x7f0d0069
            public const int articleDetailProgressBar = 2131558505;
            
            // aapt resource value: 0x7f0d0075
            public const int background = 2131558517;
            
            // aapt resource value: 0x7f0d0016
            public const int beginning = 2131558422;
            
            // aapt resource value: 0x7f0d0026
            public const int book_now = 2131558438;
            
            // aapt resource value: 0x7f0d0059
            public const int button1 = 2131558489;
            
            // aapt resource value: 0x7f0d005a
            public const int button2 = 2131558490;
            
            // aapt resource value: 0x7f0d005b
            public const int button3 = 2131558491;
            
            // aapt resource value: 0x7f0d005c
            public const int button4 = 2131558492;
            
            // aapt resource value: 0x7f0d0022
            public const int buyButton = 2131558434;
            
            // aapt resource value: 0x7f0d0027
            public const int buy_now = 2131558439;
            
            // aapt resource value: 0x7f0d0028
            public const int buy_with_google = 2131558440;
            
            // aapt resource value: 0x7f0d003f
            public const int checkbox = 2131558463;
            
            // aapt resource value: 0x7f0d0029
            public const int classic = 2131558441;
            
            // aapt resource value: 0x7f0d0010
            public const int collapseActionView = 2131558416;
            
            // aapt resource value: 0x7f0d0094
            public const int coverImageView = 2131558548;
            
            // aapt resource value: 0x7f0d005d
            public const int debugTextView = 2131558493;
            
            // aapt resource value: 0x7f0d003a
            public const int default_activity_button = 2131558458;
            
            // aapt resource value: 0x7f0d005f
            public const int details_activity_footer = 2131558495;
            
            // aapt resource value: 0x7f0d008e
            public const int details_activity_header = 2131558542;
            
            // aapt resource value: 0x7f0d0090
            public const int details_activity_header_article_alert = 2131558544;
            
            // aapt resource value: 0x7f0d008f
            public const int details_activity_header_network_alert = 2131558543;
            
            // aapt resource value: 0x7f0d0062
            public const int details_activity_list_view = 2131558498;
            
            // aapt resource value: 0x7f0d0091
            public const int details_activity_view_pager = 2131558545;
            
            // aapt resource value: 0x7f0d0060
            public const int details_activity_view_pager_layout = 2131558496;
            
            // aapt resource value: 0x7f0d0014
            public const int dialog = 2131558420;
            
            // aapt resource value: 0x7f0d0009
            public const int disableHome = 2131558409;
            
            // aapt resource value: 0x7f0d0015
            public const int dropdown = 2131558421;
            
            // aapt resource value: 0x7f0d0042
            public const int edit_query = 2131558466;
            
            // aapt resource value: 0x7f0d0017
            public const int end = 2131558423;
            
            // aapt resource value: 0x7f0d0092
            public const int error = 2131558546;
            
            // aapt resource value: 0x7f0d0038
            public const int expand_activities_button = 2131558456;
            
            // aapt resource value: 0x7f0d003e
            public const int expanded_menu = 2131558462;
            
            // aapt resource value: 0x7f0d0067
            public const int fragment_article_detail_layout = 2131558503;
            
            // aapt resource value: 0x7f0d0071
            public const int fragment_article_selector_gridview = 2131558513;
            
            // aapt resource value: 0x7f0d006f
            public const int fragment_article_selector_layout = 2131558511;
            
            // aapt resource value: 0x7f0d002a
            public const int grayscale = 2131558442;
            
            // aapt resource value: 0x7f0d001d
            public const int holo_dark = 2131558429;
            
            // aapt resource value: 0x7f0d001e
            public const int holo_light = 2131558430;
            
            // aapt resource value: 0x7f0d0000
            public const int home = 2131558400;
            
            // aapt resource value: 0x7f0d000a
            public const int homeAsUp = 2131558410;
            
            // aapt resource value: 0x7f0d001a
            public const int hybrid = 2131558426;
            
            // aapt resource value: 0x7f0d003c
            public const int icon = 2131558460;
            
            // aapt resource value: 0x7f0d0011
            public const int ifRoom = 2131558417;
            
            // aapt resource value: 0x7f0d0039
            public const int image = 2131558457;
            
            // aapt resource value: 0x7f0d0085
            public const int imageVideoLayout = 2131558533;
            
            // aapt resource value: 0x7f0d0063
            public const int image_viewer_activity_view_pager = 2131558499;
            
            // aapt resource value: 0x7f0d007a
            public const int imgCoverFeaturedArticle = 2131558522;
            
            // aapt resource value: 0x7f0d0079
            public const int imgCoverNotFeaturedArticle = 2131558521;
            
            // aapt resource value: 0x7f0d0086
            public const int imgCoverVideo = 2131558534;
            
            // aapt resource value: 0x7f0d0073
            public const int item = 2131558515;
            
            // aapt resource value: 0x7f0d0074
            public const int item_header_text = 2131558516;
            
            // aapt resource value: 0x7f0d0083
            public const int layoutFeaturedArticle = 2131558531;
            
            // aapt resource value: 0x7f0d0082
            public const int layoutNotFeaturedArticle = 2131558530;
            
            // aapt resource value: 0x7f0d0084
            public const int layoutVideo = 2131558532;
            
            // aapt resource value: 0x7f0d0006
            public const int listMode = 2131558406;
            
            // aapt resource value: 0x7f0d003b
            public const int list_item = 2131558459;
            
            // aapt resource value: 0x7f0d007e
            public const int list_separator = 2131558526;
            
            // aapt resource value: 0x7f0d0064
            public const int main_activity_footer = 2131558500;
            
            // aapt resource value: 0x7f0d0065
            public const int main_activity_frame = 2131558501;
            
            // aapt resource value: 0x7f0d0024
            public const int match_parent = 2131558436;
            
            // aapt resource value: 0x7f0d008c
            public const int media_route_control_frame = 2131558540;
            
            // aapt resource value: 0x7f0d008d
            public const int media_route_disconnect_button = 2131558541;
            
            // aapt resource value: 0x7f0d0089
            public const int media_route_list = 2131558537;
            
            // aapt resource value: 0x7f0d008a
            public const int media_route_volume_layout = 2131558538;
            
            // aapt resource value: 0x7f0d008b
            public const int media_route_volume_slider = 2131558539;
            
            // aapt resource value: 0x7f0d0018
            public const int middle = 2131558424;
            
            // aapt resource value: 0x7f0d002b
            public const int monochrome = 2131558443;
            
            // aapt resource value: 0x7f0d007f
            public const int navigation_drawer_item = 2131558527;
            
            // aapt resource value: 0x7f0d0080
            public const int navigation_drawer_separator = 2131558528;
            
            // aapt resource value: 0x7f0d0081
            public const int navigation_drawer_text = 2131558529;
            
            // aapt resource value: 0x7f0d0072
            public const int network_alert_text = 2131558514;
            
            // aapt resource value: 0x7f0d0012
            public const int never = 2131558418;
            
            // aapt resource value: 0x7f0d0099
            public const int next = 2131558553;
            
            // aapt resource value: 0x7f0d006b
            public const int no_saved_articles_text = 2131558507;
            
            // aapt resource value: 0x7f0d006c
            public const int no_search_results_articles_text = 2131558508;
            
            // aapt resource value: 0x7f0d006d
            public const int no_unread_articles_text = 2131558509;
            
            // aapt resource value: 0x7f0d0019
            public const int none = 2131558425;
            
            // aapt resource value: 0x7f0d0007
            public const int normal = 2131558407;
            
            // aapt resource value: 0x7f0d0098
            public const int previous = 2131558552;
            
            // aapt resource value: 0x7f0d001f
            public const int production = 2131558431;
            
            // aapt resource value: 0x7f0d0004
            public const int progress_circular = 2131558404;
            
            // aapt resource value: 0x7f0d0005
            public const int progress_horizontal = 2131558405;
            
            // aapt resource value: 0x7f0d0041
            public const int radio = 2131558465;
            
            // aapt resource value: 0x7f0d0070
            public const int refresher = 2131558512;
            
            // aapt resource value: 0x7f0d0020
            public const int sandbox = 2131558432;
            
            // aapt resource value: 0x7f0d001b
            public const int satellite = 2131558427;
            
            // aapt resource value: 0x7f0d006e
            public const int scalable_image = 2131558510;
            
            // aapt resource value: 0x7f0d0044
            public const int search_badge = 2131558468;
            
            // aapt resource value: 0x7f0d0043
            public const int search_bar = 2131558467;
            
            // aapt resource value: 0x7f0d0045
            public const int search_button = 2131558469;
            
            // aapt resource value: 0x7f0d004a
            public const int search_close_btn = 2131558474;
            
            // aapt resource value: 0x7f0d0046
            public const int search_edit_frame = 2131558470;
            
            // aapt resource value: 0x7f0d004c
            public const int search_go_btn = 2131558476;
            
            // aapt resource value: 0x7f0d0047
            public const int search_mag_icon = 2131558471;
            
            // aapt resource value: 0x7f0d0048
            public const int search_plate = 2131558472;
            
            // aapt resource value: 0x7f0d0049
            public const int search_src_text = 2131558473;
            
            // aapt resource value: 0x7f0d004d
            public const int search_voice_btn = 2131558477;
            
            // aapt resource value: 0x7f0d005e
            public const int sections_drawer_layout = 2131558494;
            
            // aapt resource value: 0x7f0d0061
            public const int sections_drawer_list = 2131558497;
            
            // aapt resource value: 0x7f0d0023
            public const int selectionDetails = 2131558435;
            
            // aapt resource value: 0x7f0d0066
            public const int settings_activity_frame = 2131558502;
            
            // aapt resource value: 0x7f0d0040
            public const int shortcut = 2131558464;
            
            // aapt resource value: 0x7f0d000b
            public const int showCustom = 2131558411;
            
            // aapt resource value: 0x7f0d000c
            public const int showHome = 2131558412;
            
            // aapt resource value: 0x7f0d000d
            public const int showTitle = 2131558413;
            
            // aapt resource value: 0x7f0d0030
            public const int split_action_bar = 2131558448;
            
            // aapt resource value: 0x7f0d0021
            public const int strict_sandbox = 2131558433;
            
            // aapt resource value: 0x7f0d004b
            public const int submit_area = 2131558475;
            
            // aapt resource value: 0x7f0d0008
            public const int tabMode = 2131558408;
            
            // aapt resource value: 0x7f0d001c
            public const int terrain = 2131558428;
            
            // aapt resource value: 0x7f0d009a
            public const int textView1 = 2131558554;
            
            // aapt resource value: 0x7f0d0096
            public const int timestampTextView = 2131558550;
            
            // aapt resource value: 0x7f0d003d
            public const int title = 2131558461;
            
            // aapt resource value: 0x7f0d0095
            public const int titleTextView = 2131558549;
            
            // aapt resource value: 0x7f0d0032
            public const int top_action_bar = 2131558450;
            
            // aapt resource value: 0x7f0d007c
            public const int txtAuthorFeaturedArticle = 2131558524;
            
            // aapt resource value: 0x7f0d0077
            public const int txtAuthorNotFeaturedArticle = 2131558519;
            
            // aapt resource value: 0x7f0d007d
            public const int txtDateFeaturedArticle = 2131558525;
            
            // aapt resource value: 0x7f0d0078
            public const int txtDateNotFeaturedArticle = 2131558520;
            
            // aapt resource value: 0x7f0d0088
            public const int txtDateVideo = 2131558536;
            
            // aapt resource value: 0x7f0d007b
            public const int txtTitleFeaturedArticle = 2131558523;
            
            // aapt resource value: 0x7f0d0076
            public const int txtTitleNotFeaturedArticle = 2131558518;
            
            // aapt resource value: 0x7f0d0087
            public const int txtTitleVideo = 2131558535;
            
            // aapt resource value: 0x7f0d0033
            public const int up = 2131558451;
            
            // aapt resource value: 0x7f0d000e
            public const int useLogo = 2131558414;
            
            // aapt resource value: 0x7f0d006a
            public const int webViewDetail = 2131558506;
            
            // aapt resource value: 0x7f0d0093
            public const int widgetItemContainer = 2131558547;
            
            // aapt resource value: 0x7f0d0097
            public const int widget_flipper = 2131558551;
            
            // aapt resource value: 0x7f0d0013
            public const int withText = 2131558419;
            
            // aapt resource value: 0x7f0d0025
            public const int wrap_content = 2131558437;
            
            // aapt resource value: 0x7f0d00a0
            public const int about_description_text_view = 2131558560;
            
            // aapt resource value: 0x7f0d00a1
            public const int about_title_text_view = 2131558561;
            
            // aapt resource value: 0x7f0d00a2
            public const int action_refresh = 2131558562;
            
            // aapt resource value: 0x7f0d00a3
            public const int advertising_description_text_view = 2131558563;
            
            // aapt resource value: 0x7f0d00a4
            public const int advertising_title_text_view = 2131558564;
            
            // aapt resource value: 0x7f0d00a5
            public const int advertising_with_you_text_view = 2131558565;
            
            // aapt resource value: 0x7f0d00a6
            public const int authorTextView = 2131558566;
            
            // aapt resource value: 0x7f0d00a7
            public const int author_moto_text_view = 2131558567;
            
            // aapt resource value: 0x7f0d00a8
            public const int author_title_text_view = 2131558568;
            
            // aapt resource value: 0x7f0d00a9
            public const int contact_me_text_view = 2131558569;
            
            // aapt resource value: 0x7f0d00aa
            public const int powered_by_zallatix_text_view = 2131558570;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Integer {
            
            // aapt resource value: 0x7f0c0000
            public const int abc_max_action_buttons = 2131492864;
            
            // aapt resource value: 0x7f0c0002
            public const int ga_dispatchPeriod = 2131492866;
            
            // aapt resource value: 0x7f0c0001
            public const int google_play_services_version = 2131492865;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Layout {
            
            // aapt resource value: 0x7f030000
            public const int abc_action_bar_decor = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int abc_action_bar_decor_include = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int abc_action_bar_decor_overlay = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int abc_action_bar_home = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int abc_action_bar_tab = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int abc_action_bar_tabbar = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int abc_action_bar_title_item = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int abc_action_bar_view_list_nav_layout = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int abc_action_menu_item_layout = 2130903048;
            
            // aapt resource value: 0x7f030009
            public const int abc_action_menu_layout = 2130903049;
            
            // aapt resource value: 0x7f03000a
            public const int abc_action_mode_bar = 2130903050;
            
            // aapt resource value: 0x7f03000b
            public const int abc_action_mode_close_item = 2130903051;
            
            // aapt resource value: 0x7f03000c
            public const int abc_activity_chooser_view = 2130903052;
            
            // aapt resource value: 0x7f03000d
            public const int abc_activity_chooser_view_include = 2130903053;
            
            // aapt resource value: 0x7f03000e
            public const int abc_activity_chooser_view_list_item = 2130903054;
            
            // aapt resource value: 0x7f03000f
            public const int abc_expanded_menu_layout = 2130903055;
            
            // aapt resource value: 0x7f030010
            public const int abc_list_menu_item_checkbox = 2130903056;
            
            // aapt resource value: 0x7f030011
            public const int abc_list_menu_item_icon = 2130903057;
            
            // aapt resource value: 0x7f030012
            public const int abc_list_menu_item_layout = 2130903058;
            
            // aapt resource value: 0x7f030013
            public const int abc_list_menu_item_radio = 2130903059;
            
            // aapt resource value: 0x7f030014
            public const int abc_popup_menu_item_layout = 2130903060;
            
            // aapt resource value: 0x7f030015
            public const int abc_search_dropdown_item_icons_2line = 2130903061;
            
            // aapt resource value: 0x7f030016
            public const int abc_search_view = 2130903062;
            
            // aapt resource value: 0x7f030017
            public const int abc_simple_decor = 2130903063;
            
            // aapt resource value: 0x7f030018
            public const int activity_AboutActivity = 2130903064;
            
            // aapt resource value: 0x7f030019
            public const int activity_DebugActivity = 2130903065;
            
            // aapt resource value: 0x7f03001a
            public const int activity_DetailsActivity = 2130903066;
            
            // aapt resource value: 0x7f03001b
            public const int activity_ImageViewerActivity = 2130903067;
            
            // aapt resource value: 0x7f03001c
            public const int activity_MainActivity = 2130903068;
            
            // aapt resource value: 0x7f03001d
            public const int activity_SettingsActivity = 2130903069;
            
            // aapt resource value: 0x7f03001e
            public const int dialog_notifications_layout = 2130903070;
            
            // aapt resource value: 0x7f03001f
            public const int fragment_detail_layout = 2130903071;
            
            // aapt resource value: 0x7f030020
            public const int fragment_NoSavedArticles = 2130903072;
            
            // aapt resource value: 0x7f030021
            public const int fragment_NoSearchResultsArticles = 2130903073;
            
            // aapt resource value: 0x7f030022
            public const int fragment_NoUnreadArticles = 2130903074;
            
            // aapt resource value: 0x7f030023
            public const int fragment_ScalableImage = 2130903075;
            
            // aapt resource value: 0x7f030024
            public const int fragment_selector_layout = 2130903076;
            
            // aapt resource value: 0x7f030025
            public const int header_network_alert = 2130903077;
            
            // aapt resource value: 0x7f030026
            public const int item_Alert = 2130903078;
            
            // aapt resource value: 0x7f030027
            public const int item_article_DetailsActivity = 2130903079;
            
            // aapt resource value: 0x7f030028
            public const int item_ArticleFeatured = 2130903080;
            
            // aapt resource value: 0x7f030029
            public const int item_ArticleNoFeatured = 2130903081;
            
            // aapt resource value: 0x7f03002a
            public const int item_ListSeparator = 2130903082;
            
            // aapt resource value: 0x7f03002b
            public const int item_navigation_drawer = 2130903083;
            
            // aapt resource value: 0x7f03002c
            public const int item_object_MainActivity = 2130903084;
            
            // aapt resource value: 0x7f03002d
            public const int item_Video = 2130903085;
            
            // aapt resource value: 0x7f03002e
            public const int mr_media_route_chooser_dialog = 2130903086;
            
            // aapt resource value: 0x7f03002f
            public const int mr_media_route_controller_dialog = 2130903087;
            
            // aapt resource value: 0x7f030030
            public const int mr_media_route_list_item = 2130903088;
            
            // aapt resource value: 0x7f030031
            public const int support_simple_spinner_dropdown_item = 2130903089;
            
            // aapt resource value: 0x7f030032
            public const int viewPager_details = 2130903090;
            
            // aapt resource value: 0x7f030033
            public const int widget_error = 2130903091;
            
            // aapt resource value: 0x7f030034
            public const int widget_item_layout = 2130903092;
            
            // aapt resource value: 0x7f030035
            public const int widget_layout = 2130903093;
            
            // aapt resource value: 0x7f030036
            public const int widget_loading = 2130903094;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Menu {
            
            // aapt resource value: 0x7f0f0000
            public const int activity_MainActivity = 2131689472;
            
            // aapt resource value: 0x7f0f0001
            public const int fragment_ArticleDetailFragment = 2131689473;
            
            // aapt resource value: 0x7f0f0002
            public const int fragment_ArticleSelectorFragment = 2131689474;
            
            static Menu() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class String {
            
            // aapt resource value: 0x7f07002e
            public const int ApplicationName = 2131165230;
            
            // aapt resource value: 0x7f07002d
            public const int Hello = 2131165229;
            
            // aapt resource value: 0x7f070007
            public const int abc_action_bar_home_description = 2131165191;
            
            // aapt resource value: 0x7f070008
            public const int abc_action_bar_up_description = 2131165192;
            
            // aapt resource value: 0x7f070009
            public const int abc_action_menu_overflow_description = 2131165193;
            
            // aapt resource value: 0x7f070006
            public const int abc_action_mode_done = 2131165190;
            
            // aapt resource value: 0x7f070010
            public const int abc_activity_chooser_view_see_all = 2131165200;
            
            // aapt resource value: 0x7f07000f
            public const int abc_activitychooserview_choose_application = 2131165199;
            
            // aapt resource value: 0x7f07000c
            public const int abc_searchview_description_clear = 2131165196;
            
            // aapt resource value: 0x7f07000b
            public const int abc_searchview_description_query = 2131165195;
            
            // aapt resource value: 0x7f07000a
            public const int abc_searchview_description_search = 2131165194;
            
            // aapt resource value: 0x7f07000d
            public const int abc_searchview_description_submit = 2131165197;
            
            // aapt resource value: 0x7f07000e
            public const int abc_searchview_description_voice = 2131165198;
            
            // aapt resource value: 0x7f070012
            public const int abc_shareactionprovider_share_with = 2131165202;
            
            // aapt resource value: 0x7f070011
            public const int abc_shareactionprovider_share_with_application = 2131165201;
            
            // aapt resource value: 0x7f070040
            public const int aboutAdvertisementDescription = 2131165248;
            
            // aapt resource value: 0x7f070042
            public const int aboutAdvertisementLink = 2131165250;
            
            // aapt resource value: 0x7f070041
            public const int aboutAdvertisementLinkText = 2131165249;
            
            // aapt resource value: 0x7f07003f
            public const int aboutAdvertisementTitle = 2131165247;
            
            // aapt resource value: 0x7f07003d
            public const int aboutDescription1 = 2131165245;
            
            // aapt resource value: 0x7f07003e
            public const int aboutDescription2 = 2131165246;
            
            // aapt resource value: 0x7f07006e
            public const int about_contact_link = 2131165294;
            
            // aapt resource value: 0x7f07006f
            public const int about_publication_title = 2131165295;
            
            // aapt resource value: 0x7f07006d
            public const int about_suggestion_description = 2131165293;
            
            // aapt resource value: 0x7f07006c
            public const int about_suggestion_title = 2131165292;
            
            // aapt resource value: 0x7f07006b
            public const int about_title = 2131165291;
            
            // aapt resource value: 0x7f07004b
            public const int action_delete_saved_articles = 2131165259;
            
            // aapt resource value: 0x7f07004a
            public const int action_mark_all_as_readed_title = 2131165258;
            
            // aapt resource value: 0x7f070049
            public const int action_overflow_title = 2131165257;
            
            // aapt resource value: 0x7f070047
            public const int action_save_title = 2131165255;
            
            // aapt resource value: 0x7f070046
            public const int action_search_title = 2131165254;
            
            // aapt resource value: 0x7f070048
            public const int action_share_title = 2131165256;
            
            // aapt resource value: 0x7f07003c
            public const int adUnitID = 2131165244;
            
            // aapt resource value: 0x7f070037
            public const int appName = 2131165239;
            
            // aapt resource value: 0x7f070038
            public const int blogName = 2131165240;
            
            // aapt resource value: 0x7f070036
            public const int blogNameProvider = 2131165238;
            
            // aapt resource value: 0x7f070039
            public const int blogURL = 2131165241;
            
            // aapt resource value: 0x7f07001e
            public const int common_google_play_services_enable_button = 2131165214;
            
            // aapt resource value: 0x7f07001d
            public const int common_google_play_services_enable_text = 2131165213;
            
            // aapt resource value: 0x7f07001c
            public const int common_google_play_services_enable_title = 2131165212;
            
            // aapt resource value: 0x7f070017
            public const int common_google_play_services_error_notification_requested_by_msg = 2131165207;
            
            // aapt resource value: 0x7f07001b
            public const int common_google_play_services_install_button = 2131165211;
            
            // aapt resource value: 0x7f070019
            public const int common_google_play_services_install_text_phone = 2131165209;
            
            // aapt resource value: 0x7f07001a
            public const int common_google_play_services_install_text_tablet = 2131165210;
            
            // aapt resource value: 0x7f070018
            public const int common_google_play_services_install_title = 2131165208;
            
            // aapt resource value: 0x7f070024
            public const int common_google_play_services_invalid_account_text = 2131165220;
            
            // aapt resource value: 0x7f070023
            public const int common_google_play_services_invalid_account_title = 2131165219;
            
            // aapt resource value: 0x7f070016
            public const int common_google_play_services_needs_enabling_title = 2131165206;
            
            // aapt resource value: 0x7f070022
            public const int common_google_play_services_network_error_text = 2131165218;
            
            // aapt resource value: 0x7f070021
            public const int common_google_play_services_network_error_title = 2131165217;
            
            // aapt resource value: 0x7f070014
            public const int common_google_play_services_notification_needs_installation_title = 2131165204;
            
            // aapt resource value: 0x7f070015
            public const int common_google_play_services_notification_needs_update_title = 2131165205;
            
            // aapt resource value: 0x7f070013
            public const int common_google_play_services_notification_ticker = 2131165203;
            
            // aapt resource value: 0x7f070025
            public const int common_google_play_services_unknown_issue = 2131165221;
            
            // aapt resource value: 0x7f070028
            public const int common_google_play_services_unsupported_date_text = 2131165224;
            
            // aapt resource value: 0x7f070027
            public const int common_google_play_services_unsupported_text = 2131165223;
            
            // aapt resource value: 0x7f070026
            public const int common_google_play_services_unsupported_title = 2131165222;
            
            // aapt resource value: 0x7f070029
            public const int common_google_play_services_update_button = 2131165225;
            
            // aapt resource value: 0x7f070020
            public const int common_google_play_services_update_text = 2131165216;
            
            // aapt resource value: 0x7f07001f
            public const int common_google_play_services_update_title = 2131165215;
            
            // aapt resource value: 0x7f07002a
            public const int common_signin_button_text = 2131165226;
            
            // aapt resource value: 0x7f07002b
            public const int common_signin_button_text_long = 2131165227;
            
            // aapt resource value: 0x7f070054
            public const int dialog_network_conection_description = 2131165268;
            
            // aapt resource value: 0x7f070055
            public const int dialog_network_conection_positive_button = 2131165269;
            
            // aapt resource value: 0x7f070053
            public const int dialog_network_conection_title = 2131165267;
            
            // aapt resource value: 0x7f070050
            public const int dialog_notifications_description = 2131165264;
            
            // aapt resource value: 0x7f070052
            public const int dialog_notifications_negative_button = 2131165266;
            
            // aapt resource value: 0x7f070051
            public const int dialog_notifications_positive_button = 2131165265;
            
            // aapt resource value: 0x7f07004f
            public const int dialog_notifications_title = 2131165263;
            
            // aapt resource value: 0x7f070034
            public const int zallatix_mobile_xamarinandroid_AboutActivity = 2131165236;
            
            // aapt resource value: 0x7f070032
            public const int zallatix_mobile_xamarinandroid_DetailsActivity = 2131165234;
            
            // aapt resource value: 0x7f070035
            public const int zallatix_mobile_xamarinandroid_ImageViewerActivity = 2131165237;
            
            // aapt resource value: 0x7f070031
            public const int zallatix_mobile_xamarinandroid_MainActivity = 2131165233;
            
            // aapt resource value: 0x7f070033
            public const int zallatix_mobile_xamarinandroid_SettingsActivity = 2131165235;
            
            // aapt resource value: 0x7f070044
            public const int drawer_close = 2131165252;
            
            // aapt resource value: 0x7f070043
            public const int drawer_open = 2131165251;
            
            // aapt resource value: 0x7f07006a
            public const int font_size_dialog_default_value = 2131165290;
            
            // aapt resource value: 0x7f070069
            public const int font_size_dialog_title = 2131165289;
            
            // aapt resource value: 0x7f07004c
            public const int fragment_article_details_network_error = 2131165260;
            
            // aapt resource value: 0x7f07004d
            public const int fragment_no_saved_articles_text = 2131165261;
            
            // aapt resource value: 0x7f07004e
            public const int fragment_unread_articles_text = 2131165262;
            
            // aapt resource value: 0x7f070030
            public const int ga_appVersion = 2131165232;
            
            // aapt resource value: 0x7f07002f
            public const int ga_trackingId = 2131165231;
            
            // aapt resource value: 0x7f070065
            public const int led_dialog_default_value = 2131165285;
            
            // aapt resource value: 0x7f070064
            public const int led_dialog_title = 2131165284;
            
            // aapt resource value: 0x7f07003a
            public const int menuIcon = 2131165242;
            
            // aapt resource value: 0x7f070002
            public const int mr_media_route_button_content_description = 2131165186;
            
            // aapt resource value: 0x7f070004
            public const int mr_media_route_chooser_searching = 2131165188;
            
            // aapt resource value: 0x7f070003
            public const int mr_media_route_chooser_title = 2131165187;
            
            // aapt resource value: 0x7f070005
            public const int mr_media_route_controller_disconnect = 2131165189;
            
            // aapt resource value: 0x7f070000
            public const int mr_system_route_name = 2131165184;
            
            // aapt resource value: 0x7f070001
            public const int mr_user_route_category_name = 2131165185;
            
            // aapt resource value: 0x7f07003b
            public const int notificationIcon = 2131165243;
            
            // aapt resource value: 0x7f070045
            public const int search_hint = 2131165253;
            
            // aapt resource value: 0x7f070057
            public const int settings_appearance_list_theme = 2131165271;
            
            // aapt resource value: 0x7f070068
            public const int settings_article_details_font_size = 2131165288;
            
            // aapt resource value: 0x7f070056
            public const int settings_category_appearance = 2131165270;
            
            // aapt resource value: 0x7f070067
            public const int settings_category_article_details = 2131165287;
            
            // aapt resource value: 0x7f07005a
            public const int settings_category_notifications = 2131165274;
            
            // aapt resource value: 0x7f07005e
            public const int settings_notifications_checkbox_stack_notifications = 2131165278;
            
            // aapt resource value: 0x7f07005f
            public const int settings_notifications_checkbox_stack_notifications_summary = 2131165279;
            
            // aapt resource value: 0x7f070063
            public const int settings_notifications_list_led = 2131165283;
            
            // aapt resource value: 0x7f070066
            public const int settings_notifications_list_ringtones = 2131165286;
            
            // aapt resource value: 0x7f070060
            public const int settings_notifications_list_vibration = 2131165280;
            
            // aapt resource value: 0x7f07005b
            public const int settings_notifications_switch_show_notifications = 2131165275;
            
            // aapt resource value: 0x7f07005d
            public const int settings_notifications_switch_show_off = 2131165277;
            
            // aapt resource value: 0x7f07005c
            public const int settings_notifications_switch_show_on = 2131165276;
            
            // aapt resource value: 0x7f070059
            public const int theme_dialog_default_value = 2131165273;
            
            // aapt resource value: 0x7f070058
            public const int theme_dialog_title = 2131165272;
            
            // aapt resource value: 0x7f070062
            public const int vibration_dialog_default_value = 2131165282;
            
            // aapt resource value: 0x7f070061
            public const int vibration_dialog_title = 2131165281;
            
            // aapt resource value: 0x7f07002c
            public const int wallet_buy_button_place_holder = 2131165228;
            
            // aapt resource value: 0x7f070070
            public const int advert_email = 2131165296;
            
            // aapt resource value: 0x7f070071
            public const int apiKey = 2131165297;
            
            // aapt resource value: 0x7f070072
            public const int blog = 2131165298;
            
            // aapt resource value: 0x7f070073
            public const int channelId = 2131165299;
            
            // aapt resource value: 0x7f070074
            public const int fullNameBlog = 2131165300;
            
            // aapt resource value: 0x7f070075
            public const int itemHome = 2131165301;
            
            // aapt resource value: 0x7f070076
            public const int itemNone = 2131165302;
            
            // aapt resource value: 0x7f070077
            public const int action_refresh_title = 2131165303;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Style {
            
            // aapt resource value: 0x7f080098
            public const int ActionBar_Zallatix = 2131230872;
            
            // aapt resource value: 0x7f080067
            public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131230823;
            
            // aapt resource value: 0x7f080071
            public const int TextAppearance_AppCompat_Base_SearchResult = 2131230833;
            
            // aapt resource value: 0x7f080073
            public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131230835;
            
            // aapt resource value: 0x7f080072
            public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131230834;
            
            // aapt resource value: 0x7f08006d
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131230829;
            
            // aapt resource value: 0x7f08006e
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131230830;
            
            // aapt resource value: 0x7f080074
            public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131230836;
            
            // aapt resource value: 0x7f080076
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131230838;
            
            // aapt resource value: 0x7f080075
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131230837;
            
            // aapt resource value: 0x7f08006f
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131230831;
            
            // aapt resource value: 0x7f080070
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131230832;
            
            // aapt resource value: 0x7f080039
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131230777;
            
            // aapt resource value: 0x7f080038
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131230776;
            
            // aapt resource value: 0x7f080034
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131230772;
            
            // aapt resource value: 0x7f080035
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131230773;
            
            // aapt resource value: 0x7f080037
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131230775;
            
            // aapt resource value: 0x7f080036
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131230774;
            
            // aapt resource value: 0x7f08001e
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131230750;
            
            // aapt resource value: 0x7f08000a
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131230730;
            
            // aapt resource value: 0x7f08000c
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131230732;
            
            // aapt resource value: 0x7f080009
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131230729;
            
            // aapt resource value: 0x7f08000b
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131230731;
            
            // aapt resource value: 0x7f080022
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131230754;
            
            // aapt resource value: 0x7f080024
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131230756;
            
            // aapt resource value: 0x7f080021
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131230753;
            
            // aapt resource value: 0x7f080023
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131230755;
            
            // aapt resource value: 0x7f080058
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131230808;
            
            // aapt resource value: 0x7f08005a
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131230810;
            
            // aapt resource value: 0x7f08005c
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131230812;
            
            // aapt resource value: 0x7f080059
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131230809;
            
            // aapt resource value: 0x7f08005b
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131230811;
            
            // aapt resource value: 0x7f080055
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131230805;
            
            // aapt resource value: 0x7f080057
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131230807;
            
            // aapt resource value: 0x7f080054
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131230804;
            
            // aapt resource value: 0x7f080056
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131230806;
            
            // aapt resource value: 0x7f080065
            public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131230821;
            
            // aapt resource value: 0x7f080025
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131230757;
            
            // aapt resource value: 0x7f080032
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131230770;
            
            // aapt resource value: 0x7f080033
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131230771;
            
            // aapt resource value: 0x7f080066
            public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131230822;
            
            // aapt resource value: 0x7f08002c
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131230764;
            
            // aapt resource value: 0x7f080095
            public const int Theme_Melronor_Dark = 2131230869;
            
            // aapt resource value: 0x7f080094
            public const int Theme_Melronor_Light = 2131230868;
            
            // aapt resource value: 0x7f08007b
            public const int Theme_AppCompat = 2131230843;
            
            // aapt resource value: 0x7f080087
            public const int Theme_AppCompat_Base_CompactMenu = 2131230855;
            
            // aapt resource value: 0x7f080088
            public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131230856;
            
            // aapt resource value: 0x7f080080
            public const int Theme_AppCompat_CompactMenu = 2131230848;
            
            // aapt resource value: 0x7f080081
            public const int Theme_AppCompat_CompactMenu_Dialog = 2131230849;
            
            // aapt resource value: 0x7f08007e
            public const int Theme_AppCompat_DialogWhenLarge = 2131230846;
            
            // aapt resource value: 0x7f08007c
            public const int Theme_AppCompat_Light = 2131230844;
            
            // aapt resource value: 0x7f08007d
            public const int Theme_AppCompat_Light_DarkActionBar = 2131230845;
            
            // aapt resource value: 0x7f08007f
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131230847;
            
            // aapt resource value: 0x7f080082
            public const int Theme_Base = 2131230850;
            
            // aapt resource value: 0x7f080084
            public const int Theme_Base_AppCompat = 2131230852;
            
            // aapt resource value: 0x7f08008b
            public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131230859;
            
            // aapt resource value: 0x7f08008c
            public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131230860;
            
            // aapt resource value: 0x7f080089
            public const int Theme_Base_AppCompat_DialogWhenLarge = 2131230857;
            
            // aapt resource value: 0x7f08008d
            public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131230861;
            
            // aapt resource value: 0x7f080085
            public const int Theme_Base_AppCompat_Light = 2131230853;
            
            // aapt resource value: 0x7f080086
            public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131230854;
            
            // aapt resource value: 0x7f08008a
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131230858;
            
            // aapt resource value: 0x7f08008e
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131230862;
            
            // aapt resource value: 0x7f080083
            public const int Theme_Base_Light = 2131230851;
            
            // aapt resource value: 0x7f080097
            public const int Theme_Zallatix_Dark = 2131230871;
            
            // aapt resource value: 0x7f080096
            public const int Theme_Zallatix_Light = 2131230870;
            
            // aapt resource value: 0x7f08008f
            public const int Theme_IAPTheme = 2131230863;
            
            // aapt resource value: 0x7f080002
            public const int Theme_MediaRouter = 2131230722;
            
            // aapt resource value: 0x7f080003
            public const int Theme_MediaRouter_Light = 2131230723;
            
            // aapt resource value: 0x7f080092
            public const int WalletFragmentDefaultButtonTextAppearance = 2131230866;
            
            // aapt resource value: 0x7f080091
            public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2131230865;
            
            // aapt resource value: 0x7f080090
            public const int WalletFragmentDefaultDetailsTextAppearance = 2131230864;
            
            // aapt resource value: 0x7f080093
            public const int WalletFragmentDefaultStyle = 2131230867;
            
            // aapt resource value: 0x7f080004
            public const int Widget_AppCompat_ActionBar = 2131230724;
            
            // aapt resource value: 0x7f080006
            public const int Widget_AppCompat_ActionBar_Solid = 2131230726;
            
            // aapt resource value: 0x7f080015
            public const int Widget_AppCompat_ActionBar_TabBar = 2131230741;
            
            // aapt resource value: 0x7f08001b
            public const int Widget_AppCompat_ActionBar_TabText = 2131230747;
            
            // aapt resource value: 0x7f080018
            public const int Widget_AppCompat_ActionBar_TabView = 2131230744;
            
            // aapt resource value: 0x7f08000f
            public const int Widget_AppCompat_ActionButton = 2131230735;
            
            // aapt resource value: 0x7f080011
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131230737;
            
            // aapt resource value: 0x7f080013
            public const int Widget_AppCompat_ActionButton_Overflow = 2131230739;
            
            // aapt resource value: 0x7f08001f
            public const int Widget_AppCompat_ActionMode = 2131230751;
            
            // aapt resource value: 0x7f08003c
            public const int Widget_AppCompat_ActivityChooserView = 2131230780;
            
            // aapt resource value: 0x7f08003a
            public const int Widget_AppCompat_AutoCompleteTextView = 2131230778;
            
            // aapt resource value: 0x7f08003e
            public const int Widget_AppCompat_Base_ActionBar = 2131230782;
            
            // aapt resource value: 0x7f080040
            public const int Widget_AppCompat_Base_ActionBar_Solid = 2131230784;
            
            // aapt resource value: 0x7f080049
            public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131230793;
            
            // aapt resource value: 0x7f08004f
            public const int Widget_AppCompat_Base_ActionBar_TabText = 2131230799;
            
            // aapt resource value: 0x7f08004c
            public const int Widget_AppCompat_Base_ActionBar_TabView = 2131230796;
            
            // aapt resource value: 0x7f080043
            public const int Widget_AppCompat_Base_ActionButton = 2131230787;
            
            // aapt resource value: 0x7f080045
            public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131230789;
            
            // aapt resource value: 0x7f080047
            public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131230791;
            
            // aapt resource value: 0x7f080052
            public const int Widget_AppCompat_Base_ActionMode = 2131230802;
            
            // aapt resource value: 0x7f080079
            public const int Widget_AppCompat_Base_ActivityChooserView = 2131230841;
            
            // aapt resource value: 0x7f080077
            public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131230839;
            
            // aapt resource value: 0x7f080061
            public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131230817;
            
            // aapt resource value: 0x7f080069
            public const int Widget_AppCompat_Base_ListPopupWindow = 2131230825;
            
            // aapt resource value: 0x7f080063
            public const int Widget_AppCompat_Base_ListView_DropDown = 2131230819;
            
            // aapt resource value: 0x7f080068
            public const int Widget_AppCompat_Base_ListView_Menu = 2131230824;
            
            // aapt resource value: 0x7f08006b
            public const int Widget_AppCompat_Base_PopupMenu = 2131230827;
            
            // aapt resource value: 0x7f08005e
            public const int Widget_AppCompat_Base_ProgressBar = 2131230814;
            
            // aapt resource value: 0x7f08005d
            public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131230813;
            
            // aapt resource value: 0x7f08005f
            public const int Widget_AppCompat_Base_Spinner = 2131230815;
            
            // aapt resource value: 0x7f080028
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131230760;
            
            // aapt resource value: 0x7f080005
            public const int Widget_AppCompat_Light_ActionBar = 2131230725;
            
            // aapt resource value: 0x7f080007
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131230727;
            
            // aapt resource value: 0x7f080008
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131230728;
            
            // aapt resource value: 0x7f080016
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131230742;
            
            // aapt resource value: 0x7f080017
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131230743;
            
            // aapt resource value: 0x7f08001c
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131230748;
            
            // aapt resource value: 0x7f08001d
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131230749;
            
            // aapt resource value: 0x7f080019
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131230745;
            
            // aapt resource value: 0x7f08001a
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131230746;
            
            // aapt resource value: 0x7f080010
            public const int Widget_AppCompat_Light_ActionButton = 2131230736;
            
            // aapt resource value: 0x7f080012
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131230738;
            
            // aapt resource value: 0x7f080014
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131230740;
            
            // aapt resource value: 0x7f080020
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131230752;
            
            // aapt resource value: 0x7f08003d
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131230781;
            
            // aapt resource value: 0x7f08003b
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131230779;
            
            // aapt resource value: 0x7f08003f
            public const int Widget_AppCompat_Light_Base_ActionBar = 2131230783;
            
            // aapt resource value: 0x7f080041
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131230785;
            
            // aapt resource value: 0x7f080042
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131230786;
            
            // aapt resource value: 0x7f08004a
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131230794;
            
            // aapt resource value: 0x7f08004b
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131230795;
            
            // aapt resource value: 0x7f080050
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131230800;
            
            // aapt resource value: 0x7f080051
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131230801;
            
            // aapt resource value: 0x7f08004d
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131230797;
            
            // aapt resource value: 0x7f08004e
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131230798;
            
            // aapt resource value: 0x7f080044
            public const int Widget_AppCompat_Light_Base_ActionButton = 2131230788;
            
            // aapt resource value: 0x7f080046
            public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131230790;
            
            // aapt resource value: 0x7f080048
            public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131230792;
            
            // aapt resource value: 0x7f080053
            public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131230803;
            
            // aapt resource value: 0x7f08007a
            public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131230842;
            
            // aapt resource value: 0x7f080078
            public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131230840;
            
            // aapt resource value: 0x7f080062
            public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131230818;
            
            // aapt resource value: 0x7f08006a
            public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131230826;
            
            // aapt resource value: 0x7f080064
            public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131230820;
            
            // aapt resource value: 0x7f08006c
            public const int Widget_AppCompat_Light_Base_PopupMenu = 2131230828;
            
            // aapt resource value: 0x7f080060
            public const int Widget_AppCompat_Light_Base_Spinner = 2131230816;
            
            // aapt resource value: 0x7f080029
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131230761;
            
            // aapt resource value: 0x7f08002e
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131230766;
            
            // aapt resource value: 0x7f08002b
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131230763;
            
            // aapt resource value: 0x7f080030
            public const int Widget_AppCompat_Light_PopupMenu = 2131230768;
            
            // aapt resource value: 0x7f080027
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131230759;
            
            // aapt resource value: 0x7f08002d
            public const int Widget_AppCompat_ListPopupWindow = 2131230765;
            
            // aapt resource value: 0x7f08002a
            public const int Widget_AppCompat_ListView_DropDown = 2131230762;
            
            // aapt resource value: 0x7f080031
            public const int Widget_AppCompat_ListView_Menu = 2131230769;
            
            // aapt resource value: 0x7f08002f
            public const int Widget_AppCompat_PopupMenu = 2131230767;
            
            // aapt resource value: 0x7f08000e
            public const int Widget_AppCompat_ProgressBar = 2131230734;
            
            // aapt resource value: 0x7f08000d
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131230733;
            
            // aapt resource value: 0x7f080026
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131230758;
            
            // aapt resource value: 0x7f080001
            public const int Widget_MediaRouter_Light_MediaRouteButton = 2131230721;
            
            // aapt resource value: 0x7f080000
            public const int Widget_MediaRouter_MediaRouteButton = 2131230720;
            
            // aapt resource value: 0x7f080099
            public const int my_ActionBar_TitleText = 2131230873;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Xml {
            
            // aapt resource value: 0x7f060000
            public const int articles_widget = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int preferences = 2131099649;
            
            // aapt resource value: 0x7f060002
            public const int searchable = 2131099650;
            
            static Xml() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Xml() {
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public partial class Styleable {
            
            // aapt resource value: { 0x7f01002a,0x7f01002b,0x7f01002c,0x7f01002d,0x7f01002e,0x7f01002f,0x7f010030,0x7f010031,0x7f010032,0x7f010033,0x7f010034,0x7f010035,0x7f010036,0x7f010037,0x7f010038,0x7f010039,0x7f01003a,0x7f01003b,0x7f01003c }
            public static int[] ActionBar = new int[] {
                    2130772010,
                    2130772011,
                    2130772012,
                    2130772013,
                    2130772014,
                    2130772015,
                    2130772016,
                    2130772017,
                    2130772018,
                    2130772019,
                    2130772020,
                    2130772021,
                    2130772022,
                    2130772023,
                    2130772024,
                    2130772025,
                    2130772026,
                    2130772027,
                    2130772028};
            
            // aapt resource value: 10
            public const int ActionBar_background = 10;
            
            // aapt resource value: 12
            public const int ActionBar_backgroundSplit = 12;
            
            // aapt resource value: 11
            public const int ActionBar_backgroundStacked = 11;
            
            // aapt resource value: 13
            public const int ActionBar_customNavigationLayout = 13;
            
            // aapt resource value: 3
            public const int ActionBar_displayOptions = 3;
            
            // aapt resource value: 9
            public const int ActionBar_divider = 9;
            
            // aapt resource value: 1
            public const int ActionBar_height = 1;
            
            // aapt resource value: 14
            public const int ActionBar_homeLayout = 14;
            
            // aapt resource value: 7
            public const int ActionBar_icon = 7;
            
            // aapt resource value: 16
            public const int ActionBar_indeterminateProgressStyle = 16;
            
            // aapt resource value: 18
            public const int ActionBar_itemPadding = 18;
            
            // aapt resource value: 8
            public const int ActionBar_logo = 8;
            
            // aapt resource value: 2
            public const int ActionBar_navigationMode = 2;
            
            // aapt resource value: 17
            public const int ActionBar_progressBarPadding = 17;
            
            // aapt resource value: 15
            public const int ActionBar_progressBarStyle = 15;
            
            // aapt resource value: 4
            public const int ActionBar_subtitle = 4;
            
            // aapt resource value: 6
            public const int ActionBar_subtitleTextStyle = 6;
            
            // aapt resource value: 0
            public const int ActionBar_title = 0;
            
            // aapt resource value: 5
            public const int ActionBar_titleTextStyle = 5;
            
            // aapt resource value: { 0x10100b3 }
            public static int[] ActionBarLayout = new int[] {
                    16842931};
            
            // aapt resource value: 0
            public const int ActionBarLayout_android_layout_gravity = 0;
            
            // aapt resource value: { 0x7f010005,0x7f010006,0x7f010007,0x7f010008,0x7f010009,0x7f01000a,0x7f01000b }
            public static int[] ActionBarWindow = new int[] {
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979};
            
            // aapt resource value: 0
            public const int ActionBarWindow_windowActionBar = 0;
            
            // aapt resource value: 1
            public const int ActionBarWindow_windowActionBarOverlay = 1;
            
            // aapt resource value: 6
            public const int ActionBarWindow_windowFixedHeightMajor = 6;
            
            // aapt resource value: 4
            public const int ActionBarWindow_windowFixedHeightMinor = 4;
            
            // aapt resource value: 3
            public const int ActionBarWindow_windowFixedWidthMajor = 3;
            
            // aapt resource value: 5
            public const int ActionBarWindow_windowFixedWidthMinor = 5;
            
            // aapt resource value: 2
            public const int ActionBarWindow_windowSplitActionBar = 2;
            
            // aapt resource value: { 0x101013f }
            public static int[] ActionMenuItemView = new int[] {
                    16843071};
            
            // aapt resource value: 0
            public const int ActionMenuItemView_android_minWidth = 0;
            
            public static int[] ActionMenuView;
            
            // aapt resource value: { 0x7f01002b,0x7f01002f,0x7f010030,0x7f010034,0x7f010036 }
            public static int[] ActionMode = new int[] {
                    2130772011,
                    2130772015,
                    2130772016,
                    2130772020,
                    2130772022};
            
            // aapt resource value: 3
            public const int ActionMode_background = 3;
            
            // aapt resource value: 4
            public const int ActionMode_backgroundSplit = 4;
            
            // aapt resource value: 0
            public const int ActionMode_height = 0;
            
            // aapt resource value: 2
            public const int ActionMode_subtitleTextStyle = 2;
            
            // aapt resource value: 1
            public const int ActionMode_titleTextStyle = 1;
            
            // aapt resource value: { 0x7f01006f,0x7f010070 }
            public static int[] ActivityChooserView = new int[] {
                    2130772079,
                    2130772080};
            
            // aapt resource value: 1
            public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
            
            // aapt resource value: 0
            public const int ActivityChooserView_initialActivityCount = 0;
            
            // aapt resource value: { 0x7f010073,0x7f010074,0x7f010075 }
            public static int[] AdsAttrs = new int[] {
                    2130772083,
                    2130772084,
                    2130772085};
            
            // aapt resource value: 0
            public const int AdsAttrs_adSize = 0;
            
            // aapt resource value: 1
            public const int AdsAttrs_adSizes = 1;
            
            // aapt resource value: 2
            public const int AdsAttrs_adUnitId = 2;
            
            // aapt resource value: { 0x7f010072 }
            public static int[] CompatTextView = new int[] {
                    2130772082};
            
            // aapt resource value: 0
            public const int CompatTextView_textAllCaps = 0;
            
            // aapt resource value: { 0x7f010033,0x7f01005a,0x7f01005b }
            public static int[] LinearLayoutICS = new int[] {
                    2130772019,
                    2130772058,
                    2130772059};
            
            // aapt resource value: 0
            public const int LinearLayoutICS_divider = 0;
            
            // aapt resource value: 2
            public const int LinearLayoutICS_dividerPadding = 2;
            
            // aapt resource value: 1
            public const int LinearLayoutICS_showDividers = 1;
            
            // aapt resource value: { 0x7f010076,0x7f010077,0x7f010078,0x7f010079,0x7f01007a,0x7f01007b,0x7f01007c,0x7f01007d,0x7f01007e,0x7f01007f,0x7f010080,0x7f010081,0x7f010082,0x7f010083 }
            public static int[] MapAttrs = new int[] {
                    2130772086,
                    2130772087,
                    2130772088,
                    2130772089,
                    2130772090,
                    2130772091,
                    2130772092,
                    2130772093,
                    2130772094,
                    2130772095,
                    2130772096,
                    2130772097,
                    2130772098,
                    2130772099};
            
            // aapt resource value: 1
            public const int MapAttrs_cameraBearing = 1;
            
            // aapt resource value: 2
            public const int MapAttrs_cameraTargetLat = 2;
            
            // aapt resource value: 3
            public const int MapAttrs_cameraTargetLng = 3;
            
            // aapt resource value: 4
            public const int MapAttrs_cameraTilt = 4;
            
            // aapt resource value: 5
            public const int MapAttrs_cameraZoom = 5;
            
            // aapt resource value: 0
            public const int MapAttrs_mapType = 0;
            
            // aapt resource value: 6
            public const int MapAttrs_uiCompass = 6;
            
            // aapt resource value: 7
            public const int MapAttrs_uiRotateGestures = 7;
            
            // aapt resource value: 8
            public const int MapAttrs_uiScrollGestures = 8;
            
            // aapt resource value: 9
            public const int MapAttrs_uiTiltGestures = 9;
            
            // aapt resource value: 10
            public const int MapAttrs_uiZoomControls = 10;
            
            // aapt resource value: 11
            public const int MapAttrs_uiZoomGestures = 11;
            
            // aapt resource value: 12
            public const int MapAttrs_useViewLifecycle = 12;
            
            // aapt resource value: 13
            public const int MapAttrs_zOrderOnTop = 13;
            
            // aapt resource value: { 0x101013f,0x1010140,0x7f010000 }
            public static int[] MediaRouteButton = new int[] {
                    16843071,
                    16843072,
                    2130771968};
            
            // aapt resource value: 1
            public const int MediaRouteButton_android_minHeight = 1;
            
            // aapt resource value: 0
            public const int MediaRouteButton_android_minWidth = 0;
            
            // aapt resource value: 2
            public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
            
            // aapt resource value: { 0x101000e,0x10100d0,0x1010194,0x10101de,0x10101df,0x10101e0 }
            public static int[] MenuGroup = new int[] {
                    16842766,
                    16842960,
                    16843156,
                    16843230,
                    16843231,
                    16843232};
            
            // aapt resource value: 5
            public const int MenuGroup_android_checkableBehavior = 5;
            
            // aapt resource value: 0
            public const int MenuGroup_android_enabled = 0;
            
            // aapt resource value: 1
            public const int MenuGroup_android_id = 1;
            
            // aapt resource value: 3
            public const int MenuGroup_android_menuCategory = 3;
            
            // aapt resource value: 4
            public const int MenuGroup_android_orderInCategory = 4;
            
            // aapt resource value: 2
            public const int MenuGroup_android_visible = 2;
            
            // aapt resource value: { 0x1010002,0x101000e,0x10100d0,0x1010106,0x1010194,0x10101de,0x10101df,0x10101e1,0x10101e2,0x10101e3,0x10101e4,0x10101e5,0x101026f,0x7f010052,0x7f010053,0x7f010054,0x7f010055 }
            public static int[] MenuItem = new int[] {
                    16842754,
                    16842766,
                    16842960,
                    16843014,
                    16843156,
                    16843230,
                    16843231,
                    16843233,
                    16843234,
                    16843235,
                    16843236,
                    16843237,
                    16843375,
                    2130772050,
                    2130772051,
                    2130772052,
                    2130772053};
            
            // aapt resource value: 14
            public const int MenuItem_actionLayout = 14;
            
            // aapt resource value: 16
            public const int MenuItem_actionProviderClass = 16;
            
            // aapt resource value: 15
            public const int MenuItem_actionViewClass = 15;
            
            // aapt resource value: 9
            public const int MenuItem_android_alphabeticShortcut = 9;
            
            // aapt resource value: 11
            public const int MenuItem_android_checkable = 11;
            
            // aapt resource value: 3
            public const int MenuItem_android_checked = 3;
            
            // aapt resource value: 1
            public const int MenuItem_android_enabled = 1;
            
            // aapt resource value: 0
            public const int MenuItem_android_icon = 0;
            
            // aapt resource value: 2
            public const int MenuItem_android_id = 2;
            
            // aapt resource value: 5
            public const int MenuItem_android_menuCategory = 5;
            
            // aapt resource value: 10
            public const int MenuItem_android_numericShortcut = 10;
            
            // aapt resource value: 12
            public const int MenuItem_android_onClick = 12;
            
            // aapt resource value: 6
            public const int MenuItem_android_orderInCategory = 6;
            
            // aapt resource value: 7
            public const int MenuItem_android_title = 7;
            
            // aapt resource value: 8
            public const int MenuItem_android_titleCondensed = 8;
            
            // aapt resource value: 4
            public const int MenuItem_android_visible = 4;
            
            // aapt resource value: 13
            public const int MenuItem_showAsAction = 13;
            
            // aapt resource value: { 0x10100ae,0x101012c,0x101012d,0x101012e,0x101012f,0x1010130,0x1010131,0x1010435 }
            public static int[] MenuView = new int[] {
                    16842926,
                    16843052,
                    16843053,
                    16843054,
                    16843055,
                    16843056,
                    16843057,
                    16843829};
            
            // aapt resource value: 4
            public const int MenuView_android_headerBackground = 4;
            
            // aapt resource value: 2
            public const int MenuView_android_horizontalDivider = 2;
            
            // aapt resource value: 5
            public const int MenuView_android_itemBackground = 5;
            
            // aapt resource value: 6
            public const int MenuView_android_itemIconDisabledAlpha = 6;
            
            // aapt resource value: 1
            public const int MenuView_android_itemTextAppearance = 1;
            
            // aapt resource value: 7
            public const int MenuView_android_preserveIconSpacing = 7;
            
            // aapt resource value: 3
            public const int MenuView_android_verticalDivider = 3;
            
            // aapt resource value: 0
            public const int MenuView_android_windowAnimationStyle = 0;
            
            // aapt resource value: { 0x101011f,0x1010220,0x1010264,0x7f01005f,0x7f010060 }
            public static int[] SearchView = new int[] {
                    16843039,
                    16843296,
                    16843364,
                    2130772063,
                    2130772064};
            
            // aapt resource value: 2
            public const int SearchView_android_imeOptions = 2;
            
            // aapt resource value: 1
            public const int SearchView_android_inputType = 1;
            
            // aapt resource value: 0
            public const int SearchView_android_maxWidth = 0;
            
            // aapt resource value: 3
            public const int SearchView_iconifiedByDefault = 3;
            
            // aapt resource value: 4
            public const int SearchView_queryHint = 4;
            
            // aapt resource value: { 0x10100af,0x1010175,0x1010176,0x1010262,0x10102ac,0x10102ad,0x7f010056,0x7f010057,0x7f010058,0x7f010059 }
            public static int[] Spinner = new int[] {
                    16842927,
                    16843125,
                    16843126,
                    16843362,
                    16843436,
                    16843437,
                    2130772054,
                    2130772055,
                    2130772056,
                    2130772057};
            
            // aapt resource value: 4
            public const int Spinner_android_dropDownHorizontalOffset = 4;
            
            // aapt resource value: 1
            public const int Spinner_android_dropDownSelector = 1;
            
            // aapt resource value: 5
            public const int Spinner_android_dropDownVerticalOffset = 5;
            
            // aapt resource value: 3
            public const int Spinner_android_dropDownWidth = 3;
            
            // aapt resource value: 0
            public const int Spinner_android_gravity = 0;
            
            // aapt resource value: 2
            public const int Spinner_android_popupBackground = 2;
            
            // aapt resource value: 9
            public const int Spinner_disableChildrenWhenDisabled = 9;
            
            // aapt resource value: 8
            public const int Spinner_popupPromptView = 8;
            
            // aapt resource value: 6
            public const int Spinner_prompt = 6;
            
            // aapt resource value: 7
            public const int Spinner_spinnerMode = 7;
            
            // aapt resource value: { 0x7f010093,0x7f010094,0x7f010095,0x7f010096,0x7f010097,0x7f010098,0x7f010099,0x7f01009a }
            public static int[] StaggeredGridView = new int[] {
                    2130772115,
                    2130772116,
                    2130772117,
                    2130772118,
                    2130772119,
                    2130772120,
                    2130772121,
                    2130772122};
            
            // aapt resource value: 0
            public const int StaggeredGridView_column_count = 0;
            
            // aapt resource value: 2
            public const int StaggeredGridView_column_count_landscape = 2;
            
            // aapt resource value: 1
            public const int StaggeredGridView_column_count_portrait = 1;
            
            // aapt resource value: 7
            public const int StaggeredGridView_grid_paddingBottom = 7;
            
            // aapt resource value: 4
            public const int StaggeredGridView_grid_paddingLeft = 4;
            
            // aapt resource value: 5
            public const int StaggeredGridView_grid_paddingRight = 5;
            
            // aapt resource value: 6
            public const int StaggeredGridView_grid_paddingTop = 6;
            
            // aapt resource value: 3
            public const int StaggeredGridView_item_margin = 3;
            
            // aapt resource value: { 0x7f01004c,0x7f01004d,0x7f01004e,0x7f01004f,0x7f010050,0x7f010051 }
            public static int[] Theme = new int[] {
                    2130772044,
                    2130772045,
                    2130772046,
                    2130772047,
                    2130772048,
                    2130772049};
            
            // aapt resource value: 0
            public const int Theme_actionDropDownStyle = 0;
            
            // aapt resource value: 1
            public const int Theme_dropdownListPreferredItemHeight = 1;
            
            // aapt resource value: 5
            public const int Theme_listChoiceBackgroundIndicator = 5;
            
            // aapt resource value: 4
            public const int Theme_panelMenuListTheme = 4;
            
            // aapt resource value: 3
            public const int Theme_panelMenuListWidth = 3;
            
            // aapt resource value: 2
            public const int Theme_popupMenuStyle = 2;
            
            // aapt resource value: { 0x10100da,0x7f01003d,0x7f01003e }
            public static int[] View = new int[] {
                    16842970,
                    2130772029,
                    2130772030};
            
            // aapt resource value: 0
            public const int View_android_focusable = 0;
            
            // aapt resource value: 2
            public const int View_paddingEnd = 2;
            
            // aapt resource value: 1
            public const int View_paddingStart = 1;
            
            // aapt resource value: { 0x7f010084,0x7f010085,0x7f010086,0x7f010087 }
            public static int[] WalletFragmentOptions = new int[] {
                    2130772100,
                    2130772101,
                    2130772102,
                    2130772103};
            
            // aapt resource value: 1
            public const int WalletFragmentOptions_environment = 1;
            
            // aapt resource value: 3
            public const int WalletFragmentOptions_fragmentMode = 3;
            
            // aapt resource value: 2
            public const int WalletFragmentOptions_fragmentStyle = 2;
            
            // aapt resource value: 0
            public const int WalletFragmentOptions_theme = 0;
            
            // aapt resource value: { 0x7f010088,0x7f010089,0x7f01008a,0x7f01008b,0x7f01008c,0x7f01008d,0x7f01008e,0x7f01008f,0x7f010090,0x7f010091,0x7f010092 }
            public static int[] WalletFragmentStyle = new int[] {
                    2130772104,
                    2130772105,
                    2130772106,
                    2130772107,
                    2130772108,
                    2130772109,
                    2130772110,
                    2130772111,
                    2130772112,
                    2130772113,
                    2130772114};
            
            // aapt resource value: 3
            public const int WalletFragmentStyle_buyButtonAppearance = 3;
            
            // aapt resource value: 0
            public const int WalletFragmentStyle_buyButtonHeight = 0;
            
            // aapt resource value: 2
            public const int WalletFragmentStyle_buyButtonText = 2;
            
            // aapt resource value: 1
            public const int WalletFragmentStyle_buyButtonWidth = 1;
            
            // aapt resource value: 6
            public const int WalletFragmentStyle_maskedWalletDetailsBackground = 6;
            
            // aapt resource value: 8
            public const int WalletFragmentStyle_maskedWalletDetailsButtonBackground = 8;
            
            // aapt resource value: 7
            public const int WalletFragmentStyle_maskedWalletDetailsButtonTextAppearance = 7;
            
            // aapt resource value: 5
            public const int WalletFragmentStyle_maskedWalletDetailsHeaderTextAppearance = 5;
            
            // aapt resource value: 10
            public const int WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10;
            
            // aapt resource value: 9
            public const int WalletFragmentStyle_maskedWalletDetailsLogoTextColor = 9;
            
            // aapt resource value: 4
            public const int WalletFragmentStyle_maskedWalletDetailsTextAppearance = 4;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
