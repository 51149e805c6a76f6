#pragma warning disable 1591

namespace ZalneNix.droid {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
			global::Xamarin.Essentials.Resource.Attribute.font = global::ZalneNix.droid.Resource.Attribute.font;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderAuthority = global::ZalneNix.droid.Resource.Attribute.fontProviderAuthority;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderCerts = global::ZalneNix.droid.Resource.Attribute.fontProviderCerts;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderFetchStrategy = global::ZalneNix.droid.Resource.Attribute.fontProviderFetchStrategy;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderFetchTimeout = global::ZalneNix.droid.Resource.Attribute.fontProviderFetchTimeout;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderPackage = global::ZalneNix.droid.Resource.Attribute.fontProviderPackage;
			global::Xamarin.Essentials.Resource.Attribute.fontProviderQuery = global::ZalneNix.droid.Resource.Attribute.fontProviderQuery;
			global::Xamarin.Essentials.Resource.Attribute.fontStyle = global::ZalneNix.droid.Resource.Attribute.fontStyle;
			global::Xamarin.Essentials.Resource.Attribute.fontWeight = global::ZalneNix.droid.Resource.Attribute.fontWeight;
			global::Xamarin.Essentials.Resource.Boolean.abc_action_bar_embed_tabs = global::ZalneNix.droid.Resource.Boolean.abc_action_bar_embed_tabs;
			global::Xamarin.Essentials.Resource.Color.notification_action_color_filter = global::ZalneNix.droid.Resource.Color.notification_action_color_filter;
			global::Xamarin.Essentials.Resource.Color.notification_icon_bg_color = global::ZalneNix.droid.Resource.Color.notification_icon_bg_color;
			global::Xamarin.Essentials.Resource.Color.ripple_material_light = global::ZalneNix.droid.Resource.Color.ripple_material_light;
			global::Xamarin.Essentials.Resource.Color.secondary_text_default_material_light = global::ZalneNix.droid.Resource.Color.secondary_text_default_material_light;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_inset_horizontal_material = global::ZalneNix.droid.Resource.Dimension.compat_button_inset_horizontal_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_inset_vertical_material = global::ZalneNix.droid.Resource.Dimension.compat_button_inset_vertical_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_padding_horizontal_material = global::ZalneNix.droid.Resource.Dimension.compat_button_padding_horizontal_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_button_padding_vertical_material = global::ZalneNix.droid.Resource.Dimension.compat_button_padding_vertical_material;
			global::Xamarin.Essentials.Resource.Dimension.compat_control_corner_material = global::ZalneNix.droid.Resource.Dimension.compat_control_corner_material;
			global::Xamarin.Essentials.Resource.Dimension.notification_action_icon_size = global::ZalneNix.droid.Resource.Dimension.notification_action_icon_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_action_text_size = global::ZalneNix.droid.Resource.Dimension.notification_action_text_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_big_circle_margin = global::ZalneNix.droid.Resource.Dimension.notification_big_circle_margin;
			global::Xamarin.Essentials.Resource.Dimension.notification_content_margin_start = global::ZalneNix.droid.Resource.Dimension.notification_content_margin_start;
			global::Xamarin.Essentials.Resource.Dimension.notification_large_icon_height = global::ZalneNix.droid.Resource.Dimension.notification_large_icon_height;
			global::Xamarin.Essentials.Resource.Dimension.notification_large_icon_width = global::ZalneNix.droid.Resource.Dimension.notification_large_icon_width;
			global::Xamarin.Essentials.Resource.Dimension.notification_main_column_padding_top = global::ZalneNix.droid.Resource.Dimension.notification_main_column_padding_top;
			global::Xamarin.Essentials.Resource.Dimension.notification_media_narrow_margin = global::ZalneNix.droid.Resource.Dimension.notification_media_narrow_margin;
			global::Xamarin.Essentials.Resource.Dimension.notification_right_icon_size = global::ZalneNix.droid.Resource.Dimension.notification_right_icon_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_right_side_padding_top = global::ZalneNix.droid.Resource.Dimension.notification_right_side_padding_top;
			global::Xamarin.Essentials.Resource.Dimension.notification_small_icon_background_padding = global::ZalneNix.droid.Resource.Dimension.notification_small_icon_background_padding;
			global::Xamarin.Essentials.Resource.Dimension.notification_small_icon_size_as_large = global::ZalneNix.droid.Resource.Dimension.notification_small_icon_size_as_large;
			global::Xamarin.Essentials.Resource.Dimension.notification_subtext_size = global::ZalneNix.droid.Resource.Dimension.notification_subtext_size;
			global::Xamarin.Essentials.Resource.Dimension.notification_top_pad = global::ZalneNix.droid.Resource.Dimension.notification_top_pad;
			global::Xamarin.Essentials.Resource.Dimension.notification_top_pad_large_text = global::ZalneNix.droid.Resource.Dimension.notification_top_pad_large_text;
			global::Xamarin.Essentials.Resource.Drawable.notification_action_background = global::ZalneNix.droid.Resource.Drawable.notification_action_background;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg = global::ZalneNix.droid.Resource.Drawable.notification_bg;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_low = global::ZalneNix.droid.Resource.Drawable.notification_bg_low;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_low_normal = global::ZalneNix.droid.Resource.Drawable.notification_bg_low_normal;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_low_pressed = global::ZalneNix.droid.Resource.Drawable.notification_bg_low_pressed;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_normal = global::ZalneNix.droid.Resource.Drawable.notification_bg_normal;
			global::Xamarin.Essentials.Resource.Drawable.notification_bg_normal_pressed = global::ZalneNix.droid.Resource.Drawable.notification_bg_normal_pressed;
			global::Xamarin.Essentials.Resource.Drawable.notification_icon_background = global::ZalneNix.droid.Resource.Drawable.notification_icon_background;
			global::Xamarin.Essentials.Resource.Drawable.notification_template_icon_bg = global::ZalneNix.droid.Resource.Drawable.notification_template_icon_bg;
			global::Xamarin.Essentials.Resource.Drawable.notification_template_icon_low_bg = global::ZalneNix.droid.Resource.Drawable.notification_template_icon_low_bg;
			global::Xamarin.Essentials.Resource.Drawable.notification_tile_bg = global::ZalneNix.droid.Resource.Drawable.notification_tile_bg;
			global::Xamarin.Essentials.Resource.Drawable.notify_panel_notification_icon_bg = global::ZalneNix.droid.Resource.Drawable.notify_panel_notification_icon_bg;
			global::Xamarin.Essentials.Resource.Id.actions = global::ZalneNix.droid.Resource.Id.actions;
			global::Xamarin.Essentials.Resource.Id.action_container = global::ZalneNix.droid.Resource.Id.action_container;
			global::Xamarin.Essentials.Resource.Id.action_divider = global::ZalneNix.droid.Resource.Id.action_divider;
			global::Xamarin.Essentials.Resource.Id.action_image = global::ZalneNix.droid.Resource.Id.action_image;
			global::Xamarin.Essentials.Resource.Id.action_text = global::ZalneNix.droid.Resource.Id.action_text;
			global::Xamarin.Essentials.Resource.Id.async = global::ZalneNix.droid.Resource.Id.async;
			global::Xamarin.Essentials.Resource.Id.blocking = global::ZalneNix.droid.Resource.Id.blocking;
			global::Xamarin.Essentials.Resource.Id.chronometer = global::ZalneNix.droid.Resource.Id.chronometer;
			global::Xamarin.Essentials.Resource.Id.forever = global::ZalneNix.droid.Resource.Id.forever;
			global::Xamarin.Essentials.Resource.Id.icon = global::ZalneNix.droid.Resource.Id.icon;
			global::Xamarin.Essentials.Resource.Id.icon_group = global::ZalneNix.droid.Resource.Id.icon_group;
			global::Xamarin.Essentials.Resource.Id.info = global::ZalneNix.droid.Resource.Id.info;
			global::Xamarin.Essentials.Resource.Id.italic = global::ZalneNix.droid.Resource.Id.italic;
			global::Xamarin.Essentials.Resource.Id.line1 = global::ZalneNix.droid.Resource.Id.line1;
			global::Xamarin.Essentials.Resource.Id.line3 = global::ZalneNix.droid.Resource.Id.line3;
			global::Xamarin.Essentials.Resource.Id.normal = global::ZalneNix.droid.Resource.Id.normal;
			global::Xamarin.Essentials.Resource.Id.notification_background = global::ZalneNix.droid.Resource.Id.notification_background;
			global::Xamarin.Essentials.Resource.Id.notification_main_column = global::ZalneNix.droid.Resource.Id.notification_main_column;
			global::Xamarin.Essentials.Resource.Id.notification_main_column_container = global::ZalneNix.droid.Resource.Id.notification_main_column_container;
			global::Xamarin.Essentials.Resource.Id.right_icon = global::ZalneNix.droid.Resource.Id.right_icon;
			global::Xamarin.Essentials.Resource.Id.right_side = global::ZalneNix.droid.Resource.Id.right_side;
			global::Xamarin.Essentials.Resource.Id.tag_transition_group = global::ZalneNix.droid.Resource.Id.tag_transition_group;
			global::Xamarin.Essentials.Resource.Id.text = global::ZalneNix.droid.Resource.Id.text;
			global::Xamarin.Essentials.Resource.Id.text2 = global::ZalneNix.droid.Resource.Id.text2;
			global::Xamarin.Essentials.Resource.Id.time = global::ZalneNix.droid.Resource.Id.time;
			global::Xamarin.Essentials.Resource.Id.title = global::ZalneNix.droid.Resource.Id.title;
			global::Xamarin.Essentials.Resource.Integer.status_bar_notification_info_maxnum = global::ZalneNix.droid.Resource.Integer.status_bar_notification_info_maxnum;
			global::Xamarin.Essentials.Resource.Layout.notification_action = global::ZalneNix.droid.Resource.Layout.notification_action;
			global::Xamarin.Essentials.Resource.Layout.notification_action_tombstone = global::ZalneNix.droid.Resource.Layout.notification_action_tombstone;
			global::Xamarin.Essentials.Resource.Layout.notification_template_custom_big = global::ZalneNix.droid.Resource.Layout.notification_template_custom_big;
			global::Xamarin.Essentials.Resource.Layout.notification_template_icon_group = global::ZalneNix.droid.Resource.Layout.notification_template_icon_group;
			global::Xamarin.Essentials.Resource.Layout.notification_template_part_chronometer = global::ZalneNix.droid.Resource.Layout.notification_template_part_chronometer;
			global::Xamarin.Essentials.Resource.Layout.notification_template_part_time = global::ZalneNix.droid.Resource.Layout.notification_template_part_time;
			global::Xamarin.Essentials.Resource.String.status_bar_notification_info_overflow = global::ZalneNix.droid.Resource.String.status_bar_notification_info_overflow;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification = global::ZalneNix.droid.Resource.Style.TextAppearance_Compat_Notification;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Info = global::ZalneNix.droid.Resource.Style.TextAppearance_Compat_Notification_Info;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Line2 = global::ZalneNix.droid.Resource.Style.TextAppearance_Compat_Notification_Line2;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Time = global::ZalneNix.droid.Resource.Style.TextAppearance_Compat_Notification_Time;
			global::Xamarin.Essentials.Resource.Style.TextAppearance_Compat_Notification_Title = global::ZalneNix.droid.Resource.Style.TextAppearance_Compat_Notification_Title;
			global::Xamarin.Essentials.Resource.Style.Widget_Compat_NotificationActionContainer = global::ZalneNix.droid.Resource.Style.Widget_Compat_NotificationActionContainer;
			global::Xamarin.Essentials.Resource.Style.Widget_Compat_NotificationActionText = global::ZalneNix.droid.Resource.Style.Widget_Compat_NotificationActionText;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily = global::ZalneNix.droid.Resource.Styleable.FontFamily;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_font = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont_android_font;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_fontStyle = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont_android_fontStyle;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_android_fontWeight = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont_android_fontWeight;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_font = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont_font;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_fontStyle = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont_fontStyle;
			global::Xamarin.Essentials.Resource.Styleable.FontFamilyFont_fontWeight = global::ZalneNix.droid.Resource.Styleable.FontFamilyFont_fontWeight;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderAuthority = global::ZalneNix.droid.Resource.Styleable.FontFamily_fontProviderAuthority;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderCerts = global::ZalneNix.droid.Resource.Styleable.FontFamily_fontProviderCerts;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderFetchStrategy = global::ZalneNix.droid.Resource.Styleable.FontFamily_fontProviderFetchStrategy;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderFetchTimeout = global::ZalneNix.droid.Resource.Styleable.FontFamily_fontProviderFetchTimeout;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderPackage = global::ZalneNix.droid.Resource.Styleable.FontFamily_fontProviderPackage;
			global::Xamarin.Essentials.Resource.Styleable.FontFamily_fontProviderQuery = global::ZalneNix.droid.Resource.Styleable.FontFamily_fontProviderQuery;
			global::Xamarin.Essentials.Resource.Xml.xamarin_essentials_fileprovider_file_paths = global::ZalneNix.droid.Resource.Xml.xamarin_essentials_fileprovider_file_paths;
		}
		
		public Resource() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f010003
			public const int abc_fade_in = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int abc_fade_out = 2130771972;
			
			// aapt resource value: 0x7f010000
			public const int slide_in_up = 2130771968;
			
			// aapt resource value: 0x7f010001
			public const int slide_out_up = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int stay = 2130771970;
			
			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Animator {
			
			// aapt resource value: 0x7f020000
			public const int ua_iam_slide_in_bottom = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int ua_iam_slide_in_top = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int ua_iam_slide_out_bottom = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int ua_iam_slide_out_top = 2130837507;
			
			static Animator() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
		
		public class Attribute {
			
			// aapt resource value: 0x7f030000
			public const int buttonSize = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int cardBackgroundColor = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int cardCornerRadius = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int cardElevation = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int cardMaxElevation = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int cardPreventCornerOverlap = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int cardUseCompatPadding = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int circleCrop = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int colorScheme = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int contentPadding = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int contentPaddingBottom = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int contentPaddingLeft = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int contentPaddingRight = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int contentPaddingTop = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int customFont = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int font = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int fontProviderAuthority = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int fontProviderCerts = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int fontProviderFetchStrategy = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int fontProviderFetchTimeout = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int fontProviderPackage = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int fontProviderQuery = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int fontStyle = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int fontWeight = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int imageAspectRatio = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int imageAspectRatioAdjust = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int messageCenterDividerColor = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int messageCenterEmptyMessageText = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int messageCenterEmptyMessageTextAppearance = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int messageCenterItemBackground = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int messageCenterItemDateTextAppearance = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int messageCenterItemIconEnabled = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int messageCenterItemIconPlaceholder = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int messageCenterItemTitleTextAppearance = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int messageCenterStyle = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int messageNotSelectedText = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int messageNotSelectedTextAppearance = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int mixed_content_mode = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int scopeUris = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int ua_state_highlighted = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int urbanAirshipButtonLayoutResourceId = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int urbanAirshipFontPath = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int urbanAirshipMaxHeight = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int urbanAirshipMaxWidth = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int urbanAirshipSeparatedSpaceWidth = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int urbanAirshipStackedSpaceHeight = 2130903085;
			
			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_embed_tabs = 2130968576;
			
			static Boolean() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			// aapt resource value: 0x7f05001c
			public const int aqua = 2131034140;
			
			// aapt resource value: 0x7f05001d
			public const int aqua_blue = 2131034141;
			
			// aapt resource value: 0x7f050000
			public const int barcode_success_color = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int button_color = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int cardview_dark_background = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int cardview_light_background = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int cardview_shadow_end_color = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int cardview_shadow_start_color = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int color_action_bar = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int common_google_signin_btn_text_dark = 2131034119;
			
			// aapt resource value: 0x7f050008
			public const int common_google_signin_btn_text_dark_default = 2131034120;
			
			// aapt resource value: 0x7f050009
			public const int common_google_signin_btn_text_dark_disabled = 2131034121;
			
			// aapt resource value: 0x7f05000a
			public const int common_google_signin_btn_text_dark_focused = 2131034122;
			
			// aapt resource value: 0x7f05000b
			public const int common_google_signin_btn_text_dark_pressed = 2131034123;
			
			// aapt resource value: 0x7f05000c
			public const int common_google_signin_btn_text_light = 2131034124;
			
			// aapt resource value: 0x7f05000d
			public const int common_google_signin_btn_text_light_default = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int common_google_signin_btn_text_light_disabled = 2131034126;
			
			// aapt resource value: 0x7f05000f
			public const int common_google_signin_btn_text_light_focused = 2131034127;
			
			// aapt resource value: 0x7f050010
			public const int common_google_signin_btn_text_light_pressed = 2131034128;
			
			// aapt resource value: 0x7f050011
			public const int common_google_signin_btn_tint = 2131034129;
			
			// aapt resource value: 0x7f050012
			public const int font_color = 2131034130;
			
			// aapt resource value: 0x7f050013
			public const int notification_action_color_filter = 2131034131;
			
			// aapt resource value: 0x7f050014
			public const int notification_icon_bg_color = 2131034132;
			
			// aapt resource value: 0x7f050015
			public const int notification_material_background_media_default_color = 2131034133;
			
			// aapt resource value: 0x7f050016
			public const int primary_color = 2131034134;
			
			// aapt resource value: 0x7f050017
			public const int primary_text_default_material_dark = 2131034135;
			
			// aapt resource value: 0x7f050018
			public const int ripple_material_light = 2131034136;
			
			// aapt resource value: 0x7f050019
			public const int secondary_text_default_material_dark = 2131034137;
			
			// aapt resource value: 0x7f05001a
			public const int secondary_text_default_material_light = 2131034138;
			
			// aapt resource value: 0x7f05001b
			public const int semi_transparentcolor_primary = 2131034139;
			
			// aapt resource value: 0x7f05001e
			public const int toolbarColor = 2131034142;
			
			static Color() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f060000
			public const int cardview_compat_inset_shadow = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int cardview_default_elevation = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int cardview_default_radius = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int compat_button_inset_horizontal_material = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int compat_button_inset_vertical_material = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int compat_button_padding_horizontal_material = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int compat_button_padding_vertical_material = 2131099654;
			
			// aapt resource value: 0x7f060007
			public const int compat_control_corner_material = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int notification_action_icon_size = 2131099656;
			
			// aapt resource value: 0x7f060009
			public const int notification_action_text_size = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int notification_big_circle_margin = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int notification_content_margin_start = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int notification_large_icon_height = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int notification_large_icon_width = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int notification_main_column_padding_top = 2131099662;
			
			// aapt resource value: 0x7f06000f
			public const int notification_media_narrow_margin = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int notification_right_icon_size = 2131099664;
			
			// aapt resource value: 0x7f060011
			public const int notification_right_side_padding_top = 2131099665;
			
			// aapt resource value: 0x7f060012
			public const int notification_small_icon_background_padding = 2131099666;
			
			// aapt resource value: 0x7f060013
			public const int notification_small_icon_size_as_large = 2131099667;
			
			// aapt resource value: 0x7f060014
			public const int notification_subtext_size = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int notification_top_pad = 2131099669;
			
			// aapt resource value: 0x7f060016
			public const int notification_top_pad_large_text = 2131099670;
			
			static Dimension() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			// aapt resource value: 0x7f070000
			public const int back_icon_blue = 2131165184;
			
			// aapt resource value: 0x7f070001
			public const int button_text_color = 2131165185;
			
			// aapt resource value: 0x7f070002
			public const int common_full_open_on_phone = 2131165186;
			
			// aapt resource value: 0x7f070003
			public const int common_google_signin_btn_icon_dark = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int common_google_signin_btn_icon_dark_focused = 2131165188;
			
			// aapt resource value: 0x7f070005
			public const int common_google_signin_btn_icon_dark_normal = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int common_google_signin_btn_icon_dark_normal_background = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int common_google_signin_btn_icon_disabled = 2131165191;
			
			// aapt resource value: 0x7f070008
			public const int common_google_signin_btn_icon_light = 2131165192;
			
			// aapt resource value: 0x7f070009
			public const int common_google_signin_btn_icon_light_focused = 2131165193;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_signin_btn_icon_light_normal = 2131165194;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_signin_btn_icon_light_normal_background = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_signin_btn_text_dark = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int common_google_signin_btn_text_dark_focused = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int common_google_signin_btn_text_dark_normal = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int common_google_signin_btn_text_dark_normal_background = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int common_google_signin_btn_text_disabled = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int common_google_signin_btn_text_light = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int common_google_signin_btn_text_light_focused = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int common_google_signin_btn_text_light_normal = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int common_google_signin_btn_text_light_normal_background = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int googleg_disabled_color_18 = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int googleg_standard_color_18 = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int home_page_icon = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int ic_notification_icon = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int lennoxprologo = 2131165209;
			
			// aapt resource value: 0x7f07004b
			public const int notification_icon = 2131165259;
			
			// aapt resource value: 0x7f07001a
			public const int zalnenixbutton = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int zalnenixbuttonwhite = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int my_library = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int notification_action_background = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int notification_bg = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int notification_bg_low = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int notification_bg_low_normal = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int notification_bg_low_pressed = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int notification_bg_normal = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int notification_bg_normal_pressed = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int notification_icon_background = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int notification_template_icon_bg = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int notification_template_icon_low_bg = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int notification_tile_bg = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int notify_panel_notification_icon_bg = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int occulus = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int scan_one = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int scan_three = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int scan_two = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int share_icon = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int splash = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int splash_background = 2131165231;
			
			// aapt resource value: 0x7f070030
			public const int ua_iam_banner_pull_background = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int ua_ic_close = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int ua_ic_close_white_18dp = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int ua_ic_image_placeholder = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int ua_ic_notification_button_accept = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int ua_ic_notification_button_add = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int ua_ic_notification_button_book = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int ua_ic_notification_button_cart = 2131165239;
			
			// aapt resource value: 0x7f070038
			public const int ua_ic_notification_button_copy = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int ua_ic_notification_button_decline = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int ua_ic_notification_button_download = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int ua_ic_notification_button_event = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int ua_ic_notification_button_follow = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int ua_ic_notification_button_happy = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int ua_ic_notification_button_info = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int ua_ic_notification_button_open_browser = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int ua_ic_notification_button_remind = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int ua_ic_notification_button_sad = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int ua_ic_notification_button_save = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int ua_ic_notification_button_search = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int ua_ic_notification_button_send = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int ua_ic_notification_button_share = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int ua_ic_notification_button_thumbs_down = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int ua_ic_notification_button_thumbs_up = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int ua_ic_notification_button_unfollow = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int ua_ic_urbanairship_notification = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int ua_item_mc_background = 2131165258;
			
			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			// aapt resource value: 0x7f080000
			public const int action0 = 2131230720;
			
			// aapt resource value: 0x7f080005
			public const int actions = 2131230725;
			
			// aapt resource value: 0x7f080001
			public const int action_container = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int action_divider = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int action_image = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int action_text = 2131230724;
			
			// aapt resource value: 0x7f080075
			public const int activity_browser_webview = 2131230837;
			
			// aapt resource value: 0x7f080006
			public const int adjust_height = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int adjust_width = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int always_allow = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int app_home = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int async = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int auto = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int backBtn = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int backBtnLayout = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int banner = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int banner_content = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int banner_pull = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int blocking = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int body = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int browser = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int browserViewContainer = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int browserViewPlaceholder = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int browserview_loading = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int browserview_loading_progressbar = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int buttons = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int camera_button_group = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int cancel_action = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int cancel_button = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int cancel_picture = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int channel_capture_title = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int channel_id = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int channel_information = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int checkbox = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int chronometer = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int close_button = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int compatibility_mode = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int container = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int content_holder = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int copy_button = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int customViewContainer = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int dark = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int date = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int delete = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int dismiss = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int downloadBtn = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int end_padder = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int error = 2131230766;
			
			// aapt resource value: 0x7f080076
			public const int firstPreview = 2131230838;
			
			// aapt resource value: 0x7f08002f
			public const int flash_picture = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int footer = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int footer_holder = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int forever = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int graphicoverlay = 2131230771;
			
			// aapt resource value: 0x7f080077
			public const int graphicOverlay = 2131230839;
			
			// aapt resource value: 0x7f080034
			public const int header_instruction = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int heading = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int home_image = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int home_ll = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int icon = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int icon_group = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int icon_only = 2131230778;
			
			// aapt resource value: 0x7f080078
			public const int idProgressDialog = 2131230840;
			
			// aapt resource value: 0x7f08003b
			public const int image = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int info = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int italic = 2131230781;
			
			// aapt resource value: 0x7f080079
			public const int layoutLoggingin = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int layoutMainFrame = 2131230842;
			
			// aapt resource value: 0x7f08003e
			public const int light = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int line1 = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int line3 = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int loading_view = 2131230785;
			
			// aapt resource value: 0x7f08007b
			public const int loginIn_textview = 2131230843;
			
			// aapt resource value: 0x7f080042
			public const int mark_read = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int media = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int media_actions = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int message_container = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int message_list_container = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int modal = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int modal_content = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int never_allow = 2131230793;
			
			// aapt resource value: 0x7f08007c
			public const int newMainFrame = 2131230844;
			
			// aapt resource value: 0x7f08004a
			public const int none = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int normal = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int notification_background = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int notification_main_column = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int notification_main_column_container = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int ok_button = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int open_button = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int pb_loading = 2131230801;
			
			// aapt resource value: 0x7f080052
			public const int preview = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int progress = 2131230803;
			
			// aapt resource value: 0x7f08007e
			public const int progressbar = 2131230846;
			
			// aapt resource value: 0x7f08007d
			public const int progress_ll = 2131230845;
			
			// aapt resource value: 0x7f080054
			public const int relativeLayout1 = 2131230804;
			
			// aapt resource value: 0x7f08007f
			public const int retryButton = 2131230847;
			
			// aapt resource value: 0x7f080055
			public const int retry_button = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int right_icon = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int right_side = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int scanneddatall = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int scanneddatatv = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int scanning_line = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public const int select_all = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public const int shareBtn = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public const int shareBtnLayout = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int share_button = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int standard = 2131230815;
			
			// aapt resource value: 0x7f080060
			public const int status_bar_latest_event_content = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int swipe_container = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int tag_transition_group = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int text = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int text2 = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int time = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int title = 2131230822;
			
			// aapt resource value: 0x7f080067
			public const int topLayout = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int tv_loadingmsg = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int ua_iam_banner_content_left_image = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int ua_iam_modal_header_body_media = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public const int webView = 2131230827;
			
			// aapt resource value: 0x7f080080
			public const int webview = 2131230848;
			
			// aapt resource value: 0x7f08006c
			public const int webViewPlaceholder = 2131230828;
			
			// aapt resource value: 0x7f08006e
			public const int webview_loading_ll = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int webview_loading_progressbar = 2131230831;
			
			// aapt resource value: 0x7f08006d
			public const int web_view = 2131230829;
			
			// aapt resource value: 0x7f080070
			public const int wide = 2131230832;
			
			// aapt resource value: 0x7f080071
			public const int yes_button = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int zxing_barcode_surface = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int zxing_status_view = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int zxing_viewfinder_view = 2131230836;
			
			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f090000
			public const int cancel_button_image_alpha = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int google_play_services_version = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int status_bar_notification_info_maxnum = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int ua_iam_animation_duration = 2131296259;
			
			static Integer() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			// aapt resource value: 0x7f0a0000
			public const int actionbar = 2131361792;
			
			// aapt resource value: 0x7f0a0033
			public const int activity_barcode_scanner = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int activity_home = 2131361844;
			
			// aapt resource value: 0x7f0a0001
			public const int auto_login = 2131361793;
			
			// aapt resource value: 0x7f0a0031
			public const int ClickableSytanixLogoLayout = 2131361841;
			
			// aapt resource value: 0x7f0a0002
			public const int custom_barcode_scanner = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int doc_viewer = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int Homescreen = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int InAppBrowser = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int network_error_popup = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int notification_action = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int notification_action_tombstone = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int notification_media_action = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int notification_media_cancel_action = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int notification_template_big_media = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int notification_template_big_media_custom = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int notification_template_big_media_narrow = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int notification_template_big_media_narrow_custom = 2131361806;
			
			// aapt resource value: 0x7f0a000f
			public const int notification_template_custom_big = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int notification_template_icon_group = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int notification_template_lines_media = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int notification_template_media = 2131361810;
			
			// aapt resource value: 0x7f0a0013
			public const int notification_template_media_custom = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int notification_template_part_chronometer = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int notification_template_part_time = 2131361813;
			
			// aapt resource value: 0x7f0a0017
			public const int evsanix_barcode_scanner = 2131361815;
			
			// aapt resource value: 0x7f0a0018
			public const int scanner_popup = 2131361816;
			
			// aapt resource value: 0x7f0a0016
			public const int scan_layout_google_vision = 2131361814;
			
			// aapt resource value: 0x7f0a0019
			public const int ua_activity_channel_capture = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int ua_activity_landing_page = 2131361818;
			
			// aapt resource value: 0x7f0a001b
			public const int ua_fragment_mc = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int ua_fragment_message = 2131361820;
			
			// aapt resource value: 0x7f0a001d
			public const int ua_fragment_message_list = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int ua_fragment_no_message_selected = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int ua_iam_banner_bottom = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int ua_iam_banner_button = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int ua_iam_banner_content_left_media = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int ua_iam_banner_content_right_media = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int ua_iam_banner_top = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int ua_iam_fullscreen_button = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int ua_iam_fullscreen_header_body_media = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int ua_iam_fullscreen_header_media_body = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int ua_iam_fullscreen_media_header_body = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int ua_iam_html = 2131361832;
			
			// aapt resource value: 0x7f0a0029
			public const int ua_iam_modal = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int ua_iam_modal_button = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int ua_iam_modal_header_body_media = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int ua_iam_modal_header_media_body = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int ua_iam_modal_media_header_body = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int ua_item_mc = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int ua_item_mc_content = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int ua_item_mc_icon_content = 2131361840;
			
			// aapt resource value: 0x7f0a0032
			public const int ZalneNixBrowserLayout = 2131361842;
			
			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			// aapt resource value: 0x7f0b0000
			public const int ua_mc_action_mode = 2131427328;
			
			static Menu() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Mipmap {
			
			// aapt resource value: 0x7f0c0000
			public const int launcher_icon = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int logo = 2131492865;
			
			static Mipmap() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public class Raw {
			
			// aapt resource value: 0x7f0e0000
			public const int beep = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int camera_swap_icon = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int camera_swap_icon_pressed = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int fail = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int flashlight_turn_off_icon = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int flashlight_turn_off_icon_pressed = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int flashlight_turn_on_icon = 2131623942;
			
			// aapt resource value: 0x7f0e0007
			public const int flashlight_turn_on_icon_pressed = 2131623943;
			
			// aapt resource value: 0x7f0e0008
			public const int general = 2131623944;
			
			// aapt resource value: 0x7f0e0009
			public const int ic_btn_search = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int ocr_turn_off_icon = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int ocr_turn_on_icon = 2131623947;
			
			// aapt resource value: 0x7f0e000e
			public const int evsanix_logo = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int evsanix_logo2x = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int evsanix_logo3x = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int evsanix_tracking_logo = 2131623953;
			
			// aapt resource value: 0x7f0e0012
			public const int evsanix_tracking_logo2x = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int evsanix_tracking_logo3x = 2131623955;
			
			// aapt resource value: 0x7f0e000c
			public const int scan_line_blue = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int scan_line_white = 2131623949;
			
			// aapt resource value: 0x7f0e0014
			public const int success = 2131623956;
			
			// aapt resource value: 0x7f0e0015
			public const int tracking_beep = 2131623957;
			
			// aapt resource value: 0x7f0e0016
			public const int ua_native_bridge = 2131623958;
			
			static Raw() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class Plurals {
			
			// aapt resource value: 0x7f0d0000
			public const int ua_selected_count = 2131558400;
			
			static Plurals() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
		
		public class String {
			
			// aapt resource value: 0x7f0f0001
			public const int addtoany_share_url = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int addtoany_url = 2131689474;
			
			// aapt resource value: 0x7f0f0004
			public const int ahridirectory_url = 2131689476;
			
			// aapt resource value: 0x7f0f0003
			public const int ahri_url = 2131689475;
			
			// aapt resource value: 0x7f0f0005
			public const int app_name = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int batch_number_sharedpref = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int chat_url = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int common_google_play_services_enable_button = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int common_google_play_services_enable_text = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int common_google_play_services_enable_title = 2131689482;
			
			// aapt resource value: 0x7f0f000b
			public const int common_google_play_services_install_button = 2131689483;
			
			// aapt resource value: 0x7f0f000c
			public const int common_google_play_services_install_text = 2131689484;
			
			// aapt resource value: 0x7f0f000d
			public const int common_google_play_services_install_title = 2131689485;
			
			// aapt resource value: 0x7f0f000e
			public const int common_google_play_services_notification_ticker = 2131689486;
			
			// aapt resource value: 0x7f0f000f
			public const int common_google_play_services_unknown_issue = 2131689487;
			
			// aapt resource value: 0x7f0f0010
			public const int common_google_play_services_unsupported_text = 2131689488;
			
			// aapt resource value: 0x7f0f0011
			public const int common_google_play_services_update_button = 2131689489;
			
			// aapt resource value: 0x7f0f0012
			public const int common_google_play_services_update_text = 2131689490;
			
			// aapt resource value: 0x7f0f0013
			public const int common_google_play_services_update_title = 2131689491;
			
			// aapt resource value: 0x7f0f0014
			public const int common_google_play_services_updating_text = 2131689492;
			
			// aapt resource value: 0x7f0f0015
			public const int common_google_play_services_wear_update_text = 2131689493;
			
			// aapt resource value: 0x7f0f0016
			public const int common_open_on_phone = 2131689494;
			
			// aapt resource value: 0x7f0f0017
			public const int common_signin_button_text = 2131689495;
			
			// aapt resource value: 0x7f0f0018
			public const int common_signin_button_text_long = 2131689496;
			
			// aapt resource value: 0x7f0f0019
			public const int demo_url = 2131689497;
			
			// aapt resource value: 0x7f0f001a
			public const int facebook_url = 2131689498;
			
			// aapt resource value: 0x7f0f001b
			public const int gcm_fallback_notification_channel_label = 2131689499;
			
			// aapt resource value: 0x7f0f001c
			public const int googleUrl1 = 2131689500;
			
			// aapt resource value: 0x7f0f001d
			public const int googleUrl2 = 2131689501;
			
			// aapt resource value: 0x7f0f001e
			public const int google_analytics_tracker_id = 2131689502;
			
			// aapt resource value: 0x7f0f001f
			public const int google_map_url = 2131689503;
			
			// aapt resource value: 0x7f0f00c5
			public const int intentKey_BarcodeString = 2131689669;
			
			// aapt resource value: 0x7f0f0020
			public const int int_cart_page = 2131689504;
			
			// aapt resource value: 0x7f0f0021
			public const int int_home_url = 2131689505;
			
			// aapt resource value: 0x7f0f0022
			public const int int_login_failure_url = 2131689506;
			
			// aapt resource value: 0x7f0f0023
			public const int int_login_success_url = 2131689507;
			
			// aapt resource value: 0x7f0f0024
			public const int int_login_url_one = 2131689508;
			
			// aapt resource value: 0x7f0f0025
			public const int int_login_url_three = 2131689509;
			
			// aapt resource value: 0x7f0f0026
			public const int int_login_url_two = 2131689510;
			
			// aapt resource value: 0x7f0f0027
			public const int int_logout_url = 2131689511;
			
			// aapt resource value: 0x7f0f002c
			public const int int_mylearning_wrapper_url = 2131689516;
			
			// aapt resource value: 0x7f0f0028
			public const int int_my_learning_url = 2131689512;
			
			// aapt resource value: 0x7f0f0029
			public const int int_my_learning_url_one = 2131689513;
			
			// aapt resource value: 0x7f0f002a
			public const int int_my_learning_url_three = 2131689514;
			
			// aapt resource value: 0x7f0f002b
			public const int int_my_learning_url_two = 2131689515;
			
			// aapt resource value: 0x7f0f002d
			public const int int_payment_url = 2131689517;
			
			// aapt resource value: 0x7f0f002e
			public const int int_review_url = 2131689518;
			
			// aapt resource value: 0x7f0f0032
			public const int js_getiframe = 2131689522;
			
			// aapt resource value: 0x7f0f002f
			public const int js_get_barcode_change_switch = 2131689519;
			
			// aapt resource value: 0x7f0f0030
			public const int js_get_barcode_service_switch = 2131689520;
			
			// aapt resource value: 0x7f0f0031
			public const int js_get_push_landing_url = 2131689521;
			
			// aapt resource value: 0x7f0f0033
			public const int js_header_weired_image = 2131689523;
			
			// aapt resource value: 0x7f0f0034
			public const int js_initial_text = 2131689524;
			
			// aapt resource value: 0x7f0f0035
			public const int js_injectcredential = 2131689525;
			
			// aapt resource value: 0x7f0f0036
			public const int js_oem_repair_parts_barcode_scanned_data_push = 2131689526;
			
			// aapt resource value: 0x7f0f0037
			public const int js_oem_repair_parts_scanbutton = 2131689527;
			
			// aapt resource value: 0x7f0f0038
			public const int js_save_user_credentials = 2131689528;
			
			// aapt resource value: 0x7f0f0039
			public const int js_save_user_credentials_on_success = 2131689529;
			
			// aapt resource value: 0x7f0f003a
			public const int last_visited_url = 2131689530;
			
			// aapt resource value: 0x7f0f003c
			public const int lennoxproposal_url = 2131689532;
			
			// aapt resource value: 0x7f0f00c7
			public const int loginfailureAttempts = 2131689671;
			
			// aapt resource value: 0x7f0f00c8
			public const int loginfailureToConnectToInternet = 2131689672;
			
			// aapt resource value: 0x7f0f00c6
			public const int loginLoadingMsg = 2131689670;
			
			// aapt resource value: 0x7f0f00bd
			public const int LoginMaxFailureAttemptsMsg = 2131689661;
			
			// aapt resource value: 0x7f0f00cb
			public const int my_policy_url = 2131689675;
			
			// aapt resource value: 0x7f0f00be
			public const int Result = 2131689662;
			
			// aapt resource value: 0x7f0f00c9
			public const int resumeLabel = 2131689673;
			
			// aapt resource value: 0x7f0f00ca
			public const int retryLabel = 2131689674;
			
			// aapt resource value: 0x7f0f00cc
			public const int security_check_url = 2131689676;
			
			// aapt resource value: 0x7f0f003b
			public const int sytanix_url = 2131689531;
			
			// aapt resource value: 0x7f0f003d
			public const int linkedin_url = 2131689533;
			
			// aapt resource value: 0x7f0f003e
			public const int logging_in_msg = 2131689534;
			
			// aapt resource value: 0x7f0f003f
			public const int logging_in_msg_no_internet_connection = 2131689535;
			
			// aapt resource value: 0x7f0f0040
			public const int logging_in_msg_one_min_delay = 2131689536;
			
			// aapt resource value: 0x7f0f0041
			public const int logging_in_msg_two_min_delay = 2131689537;
			
			// aapt resource value: 0x7f0f0042
			public const int login_keepmesignedin_real = 2131689538;
			
			// aapt resource value: 0x7f0f0043
			public const int login_keepmesignedin_temp = 2131689539;
			
			// aapt resource value: 0x7f0f0044
			public const int login_password = 2131689540;
			
			// aapt resource value: 0x7f0f0045
			public const int login_password_real = 2131689541;
			
			// aapt resource value: 0x7f0f0046
			public const int login_password_temp = 2131689542;
			
			// aapt resource value: 0x7f0f0047
			public const int login_session_key = 2131689543;
			
			// aapt resource value: 0x7f0f0048
			public const int login_username = 2131689544;
			
			// aapt resource value: 0x7f0f0049
			public const int login_username_real = 2131689545;
			
			// aapt resource value: 0x7f0f004a
			public const int login_username_temp = 2131689546;
			
			// aapt resource value: 0x7f0f004b
			public const int my_learning_five = 2131689547;
			
			// aapt resource value: 0x7f0f004c
			public const int my_learning_four = 2131689548;
			
			// aapt resource value: 0x7f0f004d
			public const int my_learning_six = 2131689549;
			
			// aapt resource value: 0x7f0f004e
			public const int my_learning_url_five = 2131689550;
			
			// aapt resource value: 0x7f0f004f
			public const int my_learning_url_four = 2131689551;
			
			// aapt resource value: 0x7f0f0050
			public const int my_learning_url_three = 2131689552;
			
			// aapt resource value: 0x7f0f0051
			public const int network_not_connected_error_msg = 2131689553;
			
			// aapt resource value: 0x7f0f0052
			public const int network_offline_error_msg_body = 2131689554;
			
			// aapt resource value: 0x7f0f0053
			public const int network_offline_error_msg_title = 2131689555;
			
			// aapt resource value: 0x7f0f0054
			public const int oem_repaire_parts_one = 2131689556;
			
			// aapt resource value: 0x7f0f0055
			public const int oem_repaire_parts_two = 2131689557;
			
			// aapt resource value: 0x7f0f0000
			public const int PhonePermissionMessage = 2131689472;
			
			// aapt resource value: 0x7f0f0056
			public const int prod_cart_page = 2131689558;
			
			// aapt resource value: 0x7f0f0057
			public const int prod_home_url = 2131689559;
			
			// aapt resource value: 0x7f0f0058
			public const int prod_login_failure_url = 2131689560;
			
			// aapt resource value: 0x7f0f0059
			public const int prod_login_success_url = 2131689561;
			
			// aapt resource value: 0x7f0f005a
			public const int prod_login_url_one = 2131689562;
			
			// aapt resource value: 0x7f0f005b
			public const int prod_login_url_three = 2131689563;
			
			// aapt resource value: 0x7f0f005c
			public const int prod_login_url_two = 2131689564;
			
			// aapt resource value: 0x7f0f005d
			public const int prod_logout_url = 2131689565;
			
			// aapt resource value: 0x7f0f0062
			public const int prod_mylearning_wrapper_url = 2131689570;
			
			// aapt resource value: 0x7f0f005e
			public const int prod_my_learning_url = 2131689566;
			
			// aapt resource value: 0x7f0f005f
			public const int prod_my_learning_url_one = 2131689567;
			
			// aapt resource value: 0x7f0f0060
			public const int prod_my_learning_url_three = 2131689568;
			
			// aapt resource value: 0x7f0f0061
			public const int prod_my_learning_url_two = 2131689569;
			
			// aapt resource value: 0x7f0f0063
			public const int prod_payment_url = 2131689571;
			
			// aapt resource value: 0x7f0f0064
			public const int prod_review_url = 2131689572;
			
			// aapt resource value: 0x7f0f0065
			public const int pushcrew_url = 2131689573;
			
			// aapt resource value: 0x7f0f0066
			public const int qa_cart_page = 2131689574;
			
			// aapt resource value: 0x7f0f0067
			public const int qa_home_url = 2131689575;
			
			// aapt resource value: 0x7f0f0068
			public const int qa_login_failure_url = 2131689576;
			
			// aapt resource value: 0x7f0f0069
			public const int qa_login_success_url = 2131689577;
			
			// aapt resource value: 0x7f0f006a
			public const int qa_login_url_one = 2131689578;
			
			// aapt resource value: 0x7f0f006b
			public const int qa_login_url_three = 2131689579;
			
			// aapt resource value: 0x7f0f006c
			public const int qa_login_url_two = 2131689580;
			
			// aapt resource value: 0x7f0f006d
			public const int qa_logout_url = 2131689581;
			
			// aapt resource value: 0x7f0f0072
			public const int qa_mylearning_wrapper_url = 2131689586;
			
			// aapt resource value: 0x7f0f006e
			public const int qa_my_learning_url = 2131689582;
			
			// aapt resource value: 0x7f0f006f
			public const int qa_my_learning_url_one = 2131689583;
			
			// aapt resource value: 0x7f0f0070
			public const int qa_my_learning_url_three = 2131689584;
			
			// aapt resource value: 0x7f0f0071
			public const int qa_my_learning_url_two = 2131689585;
			
			// aapt resource value: 0x7f0f0073
			public const int qa_payment_url = 2131689587;
			
			// aapt resource value: 0x7f0f0074
			public const int qa_review_url = 2131689588;
			
			// aapt resource value: 0x7f0f0075
			public const int refresh_msg = 2131689589;
			
			// aapt resource value: 0x7f0f0076
			public const int rememberme = 2131689590;
			
			// aapt resource value: 0x7f0f0077
			public const int reports_url = 2131689591;
			
			// aapt resource value: 0x7f0f0078
			public const int retry_msg = 2131689592;
			
			// aapt resource value: 0x7f0f007a
			public const int scanner_bottom_text = 2131689594;
			
			// aapt resource value: 0x7f0f007b
			public const int scanner_top_text = 2131689595;
			
			// aapt resource value: 0x7f0f0079
			public const int scan_result = 2131689593;
			
			// aapt resource value: 0x7f0f007c
			public const int status_bar_notification_info_overflow = 2131689596;
			
			// aapt resource value: 0x7f0f007d
			public const int ua_cancel = 2131689597;
			
			// aapt resource value: 0x7f0f007e
			public const int ua_channel_copy_toast = 2131689598;
			
			// aapt resource value: 0x7f0f007f
			public const int ua_channel_id = 2131689599;
			
			// aapt resource value: 0x7f0f0080
			public const int ua_channel_notification_ticker = 2131689600;
			
			// aapt resource value: 0x7f0f0081
			public const int ua_connection_error = 2131689601;
			
			// aapt resource value: 0x7f0f0082
			public const int ua_content_error = 2131689602;
			
			// aapt resource value: 0x7f0f0083
			public const int ua_default_channel_description = 2131689603;
			
			// aapt resource value: 0x7f0f0084
			public const int ua_default_channel_name = 2131689604;
			
			// aapt resource value: 0x7f0f0085
			public const int ua_delete = 2131689605;
			
			// aapt resource value: 0x7f0f0086
			public const int ua_emoji_happy = 2131689606;
			
			// aapt resource value: 0x7f0f0087
			public const int ua_emoji_sad = 2131689607;
			
			// aapt resource value: 0x7f0f0088
			public const int ua_emoji_thumbs_down = 2131689608;
			
			// aapt resource value: 0x7f0f0089
			public const int ua_emoji_thumbs_up = 2131689609;
			
			// aapt resource value: 0x7f0f008a
			public const int ua_empty_message_list = 2131689610;
			
			// aapt resource value: 0x7f0f008b
			public const int ua_mark_read = 2131689611;
			
			// aapt resource value: 0x7f0f008c
			public const int ua_mc_failed_to_load = 2131689612;
			
			// aapt resource value: 0x7f0f008d
			public const int ua_mc_no_longer_available = 2131689613;
			
			// aapt resource value: 0x7f0f008e
			public const int ua_message_center_title = 2131689614;
			
			// aapt resource value: 0x7f0f008f
			public const int ua_message_not_selected = 2131689615;
			
			// aapt resource value: 0x7f0f0090
			public const int ua_notification_button_accept = 2131689616;
			
			// aapt resource value: 0x7f0f0091
			public const int ua_notification_button_add = 2131689617;
			
			// aapt resource value: 0x7f0f0092
			public const int ua_notification_button_add_to_calendar = 2131689618;
			
			// aapt resource value: 0x7f0f0093
			public const int ua_notification_button_book_now = 2131689619;
			
			// aapt resource value: 0x7f0f0094
			public const int ua_notification_button_buy_now = 2131689620;
			
			// aapt resource value: 0x7f0f0095
			public const int ua_notification_button_copy = 2131689621;
			
			// aapt resource value: 0x7f0f0096
			public const int ua_notification_button_decline = 2131689622;
			
			// aapt resource value: 0x7f0f0097
			public const int ua_notification_button_dislike = 2131689623;
			
			// aapt resource value: 0x7f0f0098
			public const int ua_notification_button_download = 2131689624;
			
			// aapt resource value: 0x7f0f0099
			public const int ua_notification_button_follow = 2131689625;
			
			// aapt resource value: 0x7f0f009a
			public const int ua_notification_button_less_like = 2131689626;
			
			// aapt resource value: 0x7f0f009b
			public const int ua_notification_button_like = 2131689627;
			
			// aapt resource value: 0x7f0f009c
			public const int ua_notification_button_more_like = 2131689628;
			
			// aapt resource value: 0x7f0f009d
			public const int ua_notification_button_no = 2131689629;
			
			// aapt resource value: 0x7f0f009e
			public const int ua_notification_button_opt_in = 2131689630;
			
			// aapt resource value: 0x7f0f009f
			public const int ua_notification_button_opt_out = 2131689631;
			
			// aapt resource value: 0x7f0f00a0
			public const int ua_notification_button_rate_now = 2131689632;
			
			// aapt resource value: 0x7f0f00a1
			public const int ua_notification_button_remind = 2131689633;
			
			// aapt resource value: 0x7f0f00a2
			public const int ua_notification_button_save = 2131689634;
			
			// aapt resource value: 0x7f0f00a3
			public const int ua_notification_button_search = 2131689635;
			
			// aapt resource value: 0x7f0f00a4
			public const int ua_notification_button_send_info = 2131689636;
			
			// aapt resource value: 0x7f0f00a5
			public const int ua_notification_button_share = 2131689637;
			
			// aapt resource value: 0x7f0f00a6
			public const int ua_notification_button_shop_now = 2131689638;
			
			// aapt resource value: 0x7f0f00a7
			public const int ua_notification_button_tell_me_more = 2131689639;
			
			// aapt resource value: 0x7f0f00a8
			public const int ua_notification_button_unfollow = 2131689640;
			
			// aapt resource value: 0x7f0f00a9
			public const int ua_notification_button_yes = 2131689641;
			
			// aapt resource value: 0x7f0f00aa
			public const int ua_ok = 2131689642;
			
			// aapt resource value: 0x7f0f00ab
			public const int ua_open = 2131689643;
			
			// aapt resource value: 0x7f0f00ac
			public const int ua_rate_app_action_default_body = 2131689644;
			
			// aapt resource value: 0x7f0f00ad
			public const int ua_rate_app_action_default_rate_negative_button = 2131689645;
			
			// aapt resource value: 0x7f0f00ae
			public const int ua_rate_app_action_default_rate_positive_button = 2131689646;
			
			// aapt resource value: 0x7f0f00af
			public const int ua_rate_app_action_default_title = 2131689647;
			
			// aapt resource value: 0x7f0f00b0
			public const int ua_rate_app_action_generic_display_name = 2131689648;
			
			// aapt resource value: 0x7f0f00b1
			public const int ua_refresh = 2131689649;
			
			// aapt resource value: 0x7f0f00b2
			public const int ua_retry_button = 2131689650;
			
			// aapt resource value: 0x7f0f00b3
			public const int ua_select_all = 2131689651;
			
			// aapt resource value: 0x7f0f00b4
			public const int ua_select_none = 2131689652;
			
			// aapt resource value: 0x7f0f00b5
			public const int ua_share_dialog_title = 2131689653;
			
			// aapt resource value: 0x7f0f00b6
			public const int ups_url = 2131689654;
			
			// aapt resource value: 0x7f0f00b7
			public const int username = 2131689655;
			
			// aapt resource value: 0x7f0f00b8
			public const int version = 2131689656;
			
			// aapt resource value: 0x7f0f00b9
			public const int warranty_one = 2131689657;
			
			// aapt resource value: 0x7f0f00ba
			public const int warranty_two = 2131689658;
			
			// aapt resource value: 0x7f0f00bb
			public const int webkit_remove_js = 2131689659;
			
			// aapt resource value: 0x7f0f00bf
			public const int ZalneNixUrl_ClearIframeStorageJS = 2131689663;
			
			// aapt resource value: 0x7f0f00c0
			public const int ZalneNixUrl_ClearSessionStorageJS = 2131689664;
			
			// aapt resource value: 0x7f0f00c1
			public const int ZalneNixUrl_ClearTextJS = 2131689665;
			
			// aapt resource value: 0x7f0f00c2
			public const int ZalneNixUrl_DisableLoginButtonTillFieldsSet = 2131689666;
			
			// aapt resource value: 0x7f0f00c3
			public const int ZalneNixUrl_Main = 2131689667;
			
			// aapt resource value: 0x7f0f00c4
			public const int ZalneNixUrl_Scan = 2131689668;
			
			// aapt resource value: 0x7f0f00bc
			public const int zillow_url = 2131689660;
			
			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			// aapt resource value: 0x7f100000
			public const int ActionBarTheme = 2131755008;
			
			// aapt resource value: 0x7f100001
			public const int AppTheme = 2131755009;
			
			// aapt resource value: 0x7f100002
			public const int Base_CardView = 2131755010;
			
			// aapt resource value: 0x7f100003
			public const int Base_Widget_UrbanAirship_MessageCenter_Item_CheckBox = 2131755011;
			
			// aapt resource value: 0x7f100004
			public const int Base_Widget_UrbanAirship_MessageCenter_Item_Container = 2131755012;
			
			// aapt resource value: 0x7f100005
			public const int Base_Widget_UrbanAirship_MessageCenter_Item_Date = 2131755013;
			
			// aapt resource value: 0x7f100006
			public const int Base_Widget_UrbanAirship_MessageCenter_Item_Icon = 2131755014;
			
			// aapt resource value: 0x7f100007
			public const int Base_Widget_UrbanAirship_MessageCenter_Item_Title = 2131755015;
			
			// aapt resource value: 0x7f100008
			public const int CardView = 2131755016;
			
			// aapt resource value: 0x7f100009
			public const int CardView_Dark = 2131755017;
			
			// aapt resource value: 0x7f10000a
			public const int CardView_Light = 2131755018;
			
			// aapt resource value: 0x7f10000b
			public const int LandingPage = 2131755019;
			
			// aapt resource value: 0x7f10000c
			public const int MessageCenter = 2131755020;
			
			// aapt resource value: 0x7f10000d
			public const int MessageCenter_EmptyMessage_TextAppearance = 2131755021;
			
			// aapt resource value: 0x7f10000e
			public const int MessageCenter_Item_Date_TextAppearance = 2131755022;
			
			// aapt resource value: 0x7f10000f
			public const int MessageCenter_Item_Title_TextAppearance = 2131755023;
			
			// aapt resource value: 0x7f100010
			public const int MessageCenter_MessageNotSelected_TextAppearance = 2131755024;
			
			// aapt resource value: 0x7f100011
			public const int TextAppearance_Compat_Notification = 2131755025;
			
			// aapt resource value: 0x7f100012
			public const int TextAppearance_Compat_Notification_Info = 2131755026;
			
			// aapt resource value: 0x7f100013
			public const int TextAppearance_Compat_Notification_Info_Media = 2131755027;
			
			// aapt resource value: 0x7f100014
			public const int TextAppearance_Compat_Notification_Line2 = 2131755028;
			
			// aapt resource value: 0x7f100015
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131755029;
			
			// aapt resource value: 0x7f100016
			public const int TextAppearance_Compat_Notification_Media = 2131755030;
			
			// aapt resource value: 0x7f100017
			public const int TextAppearance_Compat_Notification_Time = 2131755031;
			
			// aapt resource value: 0x7f100018
			public const int TextAppearance_Compat_Notification_Time_Media = 2131755032;
			
			// aapt resource value: 0x7f100019
			public const int TextAppearance_Compat_Notification_Title = 2131755033;
			
			// aapt resource value: 0x7f10001a
			public const int TextAppearance_Compat_Notification_Title_Media = 2131755034;
			
			// aapt resource value: 0x7f10001b
			public const int Theme_Splash = 2131755035;
			
			// aapt resource value: 0x7f10001c
			public const int Theme_Splash_Occulus = 2131755036;
			
			// aapt resource value: 0x7f10001d
			public const int UrbanAirship = 2131755037;
			
			// aapt resource value: 0x7f10001e
			public const int UrbanAirship_InAppBanner = 2131755038;
			
			// aapt resource value: 0x7f10001f
			public const int UrbanAirship_InAppBanner_Body = 2131755039;
			
			// aapt resource value: 0x7f100020
			public const int UrbanAirship_InAppBanner_Button = 2131755040;
			
			// aapt resource value: 0x7f100021
			public const int UrbanAirship_InAppBanner_ButtonLayout = 2131755041;
			
			// aapt resource value: 0x7f100022
			public const int UrbanAirship_InAppBanner_Heading = 2131755042;
			
			// aapt resource value: 0x7f100023
			public const int UrbanAirship_InAppBanner_Layout = 2131755043;
			
			// aapt resource value: 0x7f100024
			public const int UrbanAirship_InAppBanner_Layout_Bottom = 2131755044;
			
			// aapt resource value: 0x7f100025
			public const int UrbanAirship_InAppBanner_Layout_Top = 2131755045;
			
			// aapt resource value: 0x7f100026
			public const int UrbanAirship_InAppBanner_MediaView = 2131755046;
			
			// aapt resource value: 0x7f100027
			public const int UrbanAirship_InAppBanner_MediaView_Left = 2131755047;
			
			// aapt resource value: 0x7f100028
			public const int UrbanAirship_InAppBanner_MediaView_Right = 2131755048;
			
			// aapt resource value: 0x7f100029
			public const int UrbanAirship_InAppBanner_Pull = 2131755049;
			
			// aapt resource value: 0x7f10002a
			public const int UrbanAirship_InAppBanner_Pull_Bottom = 2131755050;
			
			// aapt resource value: 0x7f10002b
			public const int UrbanAirship_InAppBanner_Pull_Top = 2131755051;
			
			// aapt resource value: 0x7f10002c
			public const int UrbanAirship_InAppFullscreen = 2131755052;
			
			// aapt resource value: 0x7f10002d
			public const int UrbanAirship_InAppFullscreen_Body = 2131755053;
			
			// aapt resource value: 0x7f10002e
			public const int UrbanAirship_InAppFullscreen_Button = 2131755054;
			
			// aapt resource value: 0x7f10002f
			public const int UrbanAirship_InAppFullscreen_ButtonLayout = 2131755055;
			
			// aapt resource value: 0x7f100030
			public const int UrbanAirship_InAppFullscreen_DismissButton = 2131755056;
			
			// aapt resource value: 0x7f100031
			public const int UrbanAirship_InAppFullscreen_Footer = 2131755057;
			
			// aapt resource value: 0x7f100032
			public const int UrbanAirship_InAppFullscreen_Heading = 2131755058;
			
			// aapt resource value: 0x7f100033
			public const int UrbanAirship_InAppFullscreen_Layout = 2131755059;
			
			// aapt resource value: 0x7f100034
			public const int UrbanAirship_InAppFullscreen_MediaView = 2131755060;
			
			// aapt resource value: 0x7f100035
			public const int UrbanAirship_InAppHtml = 2131755061;
			
			// aapt resource value: 0x7f100036
			public const int UrbanAirship_InAppHtml_DismissButton = 2131755062;
			
			// aapt resource value: 0x7f100037
			public const int UrbanAirship_InAppHtml_Layout = 2131755063;
			
			// aapt resource value: 0x7f100038
			public const int UrbanAirship_InAppHtml_Progress = 2131755064;
			
			// aapt resource value: 0x7f100039
			public const int UrbanAirship_InAppHtml_WebView = 2131755065;
			
			// aapt resource value: 0x7f10003a
			public const int UrbanAirship_InAppModal = 2131755066;
			
			// aapt resource value: 0x7f10003b
			public const int UrbanAirship_InAppModal_Activity = 2131755067;
			
			// aapt resource value: 0x7f10003c
			public const int UrbanAirship_InAppModal_Body = 2131755068;
			
			// aapt resource value: 0x7f10003d
			public const int UrbanAirship_InAppModal_Button = 2131755069;
			
			// aapt resource value: 0x7f10003e
			public const int UrbanAirship_InAppModal_ButtonLayout = 2131755070;
			
			// aapt resource value: 0x7f10003f
			public const int UrbanAirship_InAppModal_Content = 2131755071;
			
			// aapt resource value: 0x7f100040
			public const int UrbanAirship_InAppModal_DismissButton = 2131755072;
			
			// aapt resource value: 0x7f100041
			public const int UrbanAirship_InAppModal_Footer = 2131755073;
			
			// aapt resource value: 0x7f100042
			public const int UrbanAirship_InAppModal_Heading = 2131755074;
			
			// aapt resource value: 0x7f100043
			public const int UrbanAirship_InAppModal_Layout = 2131755075;
			
			// aapt resource value: 0x7f100044
			public const int UrbanAirship_InAppModal_MediaView = 2131755076;
			
			// aapt resource value: 0x7f100045
			public const int UrbanAirship_InAppModal_ScrollView = 2131755077;
			
			// aapt resource value: 0x7f100046
			public const int UrbanAirship_LandingPageActivity = 2131755078;
			
			// aapt resource value: 0x7f100047
			public const int UrbanAirship_RateAppActivity = 2131755079;
			
			// aapt resource value: 0x7f100048
			public const int Widget_Compat_NotificationActionContainer = 2131755080;
			
			// aapt resource value: 0x7f100049
			public const int Widget_Compat_NotificationActionText = 2131755081;
			
			// aapt resource value: 0x7f10004a
			public const int Widget_UrbanAirship_MessageCenter_Item_CheckBox = 2131755082;
			
			// aapt resource value: 0x7f10004b
			public const int Widget_UrbanAirship_MessageCenter_Item_Container = 2131755083;
			
			// aapt resource value: 0x7f10004c
			public const int Widget_UrbanAirship_MessageCenter_Item_Date = 2131755084;
			
			// aapt resource value: 0x7f10004d
			public const int Widget_UrbanAirship_MessageCenter_Item_Icon = 2131755085;
			
			// aapt resource value: 0x7f10004e
			public const int Widget_UrbanAirship_MessageCenter_Item_Title = 2131755086;
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Styleable {
			
			// aapt resource value: { 0x101013f,0x1010140,0x7f030001,0x7f030002,0x7f030003,0x7f030004,0x7f030005,0x7f030006,0x7f030009,0x7f03000a,0x7f03000b,0x7f03000c,0x7f03000d }
			public static int[] CardView;
			
			// aapt resource value: 1
			public const int CardView_android_minHeight = 1;
			
			// aapt resource value: 0
			public const int CardView_android_minWidth = 0;
			
			// aapt resource value: 2
			public const int CardView_cardBackgroundColor = 2;
			
			// aapt resource value: 3
			public const int CardView_cardCornerRadius = 3;
			
			// aapt resource value: 4
			public const int CardView_cardElevation = 4;
			
			// aapt resource value: 5
			public const int CardView_cardMaxElevation = 5;
			
			// aapt resource value: 6
			public const int CardView_cardPreventCornerOverlap = 6;
			
			// aapt resource value: 7
			public const int CardView_cardUseCompatPadding = 7;
			
			// aapt resource value: 8
			public const int CardView_contentPadding = 8;
			
			// aapt resource value: 9
			public const int CardView_contentPaddingBottom = 9;
			
			// aapt resource value: 10
			public const int CardView_contentPaddingLeft = 10;
			
			// aapt resource value: 11
			public const int CardView_contentPaddingRight = 11;
			
			// aapt resource value: 12
			public const int CardView_contentPaddingTop = 12;
			
			// aapt resource value: { 0x7f03000e,0x7f03000f }
			public static int[] CustomFonts;
			
			// aapt resource value: 0
			public const int CustomFonts_customFont = 0;
			
			// aapt resource value: 1
			public const int CustomFonts_font = 1;
			
			// aapt resource value: { 0x7f030010,0x7f030011,0x7f030012,0x7f030013,0x7f030014,0x7f030015 }
			public static int[] FontFamily;
			
			// aapt resource value: { 0x1010532,0x1010533,0x101053f,0x7f03000f,0x7f030016,0x7f030017 }
			public static int[] FontFamilyFont;
			
			// aapt resource value: 0
			public const int FontFamilyFont_android_font = 0;
			
			// aapt resource value: 2
			public const int FontFamilyFont_android_fontStyle = 2;
			
			// aapt resource value: 1
			public const int FontFamilyFont_android_fontWeight = 1;
			
			// aapt resource value: 3
			public const int FontFamilyFont_font = 3;
			
			// aapt resource value: 4
			public const int FontFamilyFont_fontStyle = 4;
			
			// aapt resource value: 5
			public const int FontFamilyFont_fontWeight = 5;
			
			// aapt resource value: 0
			public const int FontFamily_fontProviderAuthority = 0;
			
			// aapt resource value: 1
			public const int FontFamily_fontProviderCerts = 1;
			
			// aapt resource value: 2
			public const int FontFamily_fontProviderFetchStrategy = 2;
			
			// aapt resource value: 3
			public const int FontFamily_fontProviderFetchTimeout = 3;
			
			// aapt resource value: 4
			public const int FontFamily_fontProviderPackage = 4;
			
			// aapt resource value: 5
			public const int FontFamily_fontProviderQuery = 5;
			
			// aapt resource value: { 0x7f030007,0x7f030018,0x7f030019 }
			public static int[] LoadingImageView;
			
			// aapt resource value: 0
			public const int LoadingImageView_circleCrop = 0;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 2
			public const int LoadingImageView_imageAspectRatioAdjust = 2;
			
			// aapt resource value: { 0x7f03001a,0x7f03001b,0x7f03001c,0x7f03001d,0x7f03001e,0x7f03001f,0x7f030020,0x7f030021,0x7f030023,0x7f030024 }
			public static int[] MessageCenter;
			
			// aapt resource value: 0
			public const int MessageCenter_messageCenterDividerColor = 0;
			
			// aapt resource value: 1
			public const int MessageCenter_messageCenterEmptyMessageText = 1;
			
			// aapt resource value: 2
			public const int MessageCenter_messageCenterEmptyMessageTextAppearance = 2;
			
			// aapt resource value: 3
			public const int MessageCenter_messageCenterItemBackground = 3;
			
			// aapt resource value: 4
			public const int MessageCenter_messageCenterItemDateTextAppearance = 4;
			
			// aapt resource value: 5
			public const int MessageCenter_messageCenterItemIconEnabled = 5;
			
			// aapt resource value: 6
			public const int MessageCenter_messageCenterItemIconPlaceholder = 6;
			
			// aapt resource value: 7
			public const int MessageCenter_messageCenterItemTitleTextAppearance = 7;
			
			// aapt resource value: 8
			public const int MessageCenter_messageNotSelectedText = 8;
			
			// aapt resource value: 9
			public const int MessageCenter_messageNotSelectedTextAppearance = 9;
			
			// aapt resource value: { 0x7f030000,0x7f030008,0x7f030026 }
			public static int[] SignInButton;
			
			// aapt resource value: 0
			public const int SignInButton_buttonSize = 0;
			
			// aapt resource value: 1
			public const int SignInButton_colorScheme = 1;
			
			// aapt resource value: 2
			public const int SignInButton_scopeUris = 2;
			
			// aapt resource value: { 0x7f030027 }
			public static int[] States;
			
			// aapt resource value: 0
			public const int States_ua_state_highlighted = 0;
			
			// aapt resource value: { 0x7f030029 }
			public static int[] TextAppearance;
			
			// aapt resource value: 0
			public const int TextAppearance_urbanAirshipFontPath = 0;
			
			// aapt resource value: { 0x7f030022 }
			public static int[] Theme;
			
			// aapt resource value: 0
			public const int Theme_messageCenterStyle = 0;
			
			// aapt resource value: { 0x7f030025 }
			public static int[] UAWebView;
			
			// aapt resource value: 0
			public const int UAWebView_mixed_content_mode = 0;
			
			// aapt resource value: { 0x1010001,0x1010002 }
			public static int[] UrbanAirshipActionButton;
			
			// aapt resource value: 1
			public const int UrbanAirshipActionButton_android_icon = 1;
			
			// aapt resource value: 0
			public const int UrbanAirshipActionButton_android_label = 0;
			
			// aapt resource value: { 0x7f030028,0x7f03002c,0x7f03002d }
			public static int[] UrbanAirshipInAppButtonLayout;
			
			// aapt resource value: 0
			public const int UrbanAirshipInAppButtonLayout_urbanAirshipButtonLayoutResourceId = 0;
			
			// aapt resource value: 1
			public const int UrbanAirshipInAppButtonLayout_urbanAirshipSeparatedSpaceWidth = 1;
			
			// aapt resource value: 2
			public const int UrbanAirshipInAppButtonLayout_urbanAirshipStackedSpaceHeight = 2;
			
			// aapt resource value: { 0x7f03002a,0x7f03002b }
			public static int[] UrbanAirshipLayout;
			
			// aapt resource value: 0
			public const int UrbanAirshipLayout_urbanAirshipMaxHeight = 0;
			
			// aapt resource value: 1
			public const int UrbanAirshipLayout_urbanAirshipMaxWidth = 1;
			
			static Styleable() {
				global::ZalneNix.droid.Resource.Styleable.CardView = new int[] {
						16843071,
						16843072,
						2130903041,
						2130903042,
						2130903043,
						2130903044,
						2130903045,
						2130903046,
						2130903049,
						2130903050,
						2130903051,
						2130903052,
						2130903053};
				global::ZalneNix.droid.Resource.Styleable.CustomFonts = new int[] {
						2130903054,
						2130903055};
				global::ZalneNix.droid.Resource.Styleable.FontFamily = new int[] {
						2130903056,
						2130903057,
						2130903058,
						2130903059,
						2130903060,
						2130903061};
				global::ZalneNix.droid.Resource.Styleable.FontFamilyFont = new int[] {
						16844082,
						16844083,
						16844095,
						2130903055,
						2130903062,
						2130903063};
				global::ZalneNix.droid.Resource.Styleable.LoadingImageView = new int[] {
						2130903047,
						2130903064,
						2130903065};
				global::ZalneNix.droid.Resource.Styleable.MessageCenter = new int[] {
						2130903066,
						2130903067,
						2130903068,
						2130903069,
						2130903070,
						2130903071,
						2130903072,
						2130903073,
						2130903075,
						2130903076};
				global::ZalneNix.droid.Resource.Styleable.SignInButton = new int[] {
						2130903040,
						2130903048,
						2130903078};
				global::ZalneNix.droid.Resource.Styleable.States = new int[] {
						2130903079};
				global::ZalneNix.droid.Resource.Styleable.TextAppearance = new int[] {
						2130903081};
				global::ZalneNix.droid.Resource.Styleable.Theme = new int[] {
						2130903074};
				global::ZalneNix.droid.Resource.Styleable.UAWebView = new int[] {
						2130903077};
				global::ZalneNix.droid.Resource.Styleable.UrbanAirshipActionButton = new int[] {
						16842753,
						16842754};
				global::ZalneNix.droid.Resource.Styleable.UrbanAirshipInAppButtonLayout = new int[] {
						2130903080,
						2130903084,
						2130903085};
				global::ZalneNix.droid.Resource.Styleable.UrbanAirshipLayout = new int[] {
						2130903082,
						2130903083};
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
		
		public class Xml {
			
			// aapt resource value: 0x7f120000
			public const int ua_default_actions = 2131886080;
			
			// aapt resource value: 0x7f120002
			public const int ua_notification_buttons = 2131886082;
			
			// aapt resource value: 0x7f120001
			public const int ua_notification_button_overrides = 2131886081;
			
			// aapt resource value: 0x7f120003
			public const int xamarin_essentials_fileprovider_file_paths = 2131886083;
			
			static Xml() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
