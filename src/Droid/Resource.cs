#pragma warning disable 1591

namespace sohAPPy.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public class Array
		{
			
			// aapt resource value: 0x7f080000
			public const int numbers = 2131230720;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f090000
			public const int MivetiaPrimaryRed = 2131296256;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int abc_btn_rating_star_off_mtrl_alpha = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int abc_btn_rating_star_on_mtrl_alpha = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_internal_bg = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int abc_cab_background_top_material = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int abc_cab_background_top_mtrl_alpha = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int abc_control_background_material = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int abc_dialog_material_background_dark = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int abc_dialog_material_background_light = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int abc_edit_text_material = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int abc_ic_ab_back_mtrl_am_alpha = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int abc_ic_clear_mtrl_alpha = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int abc_ic_go_search_api_mtrl_alpha = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_moreoverflow_mtrl_alpha = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int abc_ic_menu_share_mtrl_alpha = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int abc_ic_search_api_mtrl_alpha = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_16dp = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int abc_ic_star_black_36dp = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_16dp = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_36dp = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_mtrl_alpha = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_full_material = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_indicator_material = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_track_material = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int abc_spinner_mtrl_am_alpha = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int abc_spinner_textfield_background_material = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int abc_switch_thumb_material = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int abc_switch_track_mtrl_alpha = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int abc_tab_indicator_material = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_mtrl_alpha = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int abc_text_cursor_material = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int abc_textfield_activated_mtrl_alpha = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int abc_textfield_default_mtrl_alpha = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int abc_textfield_search_default_mtrl_alpha = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int abc_textfield_search_material = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int add = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int arrow_down = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int arrow_up = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int bb_bottom_bar_top_shadow = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int chevron_left = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int chevron_right = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int design_fab_background = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int design_snackbar_background = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int divider = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int edittext_background = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int expand_less = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int expand_more = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int hockeyapp_btn_background = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int ic_mode_edit_white = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int icon_off_bean = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int icon_off_eggs = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int icon_off_fish = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int icon_off_milk = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int icon_off_peanut = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int icon_off_shell_fish = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int icon_off_treenuts = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int icon_off_wheat = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int icon_on_bean = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int icon_on_eggs = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int icon_on_fish = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int icon_on_milk = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int icon_on_peanut = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int icon_on_shell_fish = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int icon_on_treenuts = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int icon_on_wheat = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int icon_swipe_left = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int icon_swipe_right = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int logo = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int menu_burn_it_ballet = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int menu_burn_it_ballet_off = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int menu_burn_it_band = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int menu_burn_it_band_off = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int menu_burn_it_baseball = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int menu_burn_it_baseball_off = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int menu_burn_it_basketball = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int menu_burn_it_basketball_off = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int menu_burn_it_bike = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int menu_burn_it_bike_off = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int menu_burn_it_biking = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int menu_burn_it_biking_off = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int menu_burn_it_dance = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int menu_burn_it_dance_off = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int menu_burn_it_football = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int menu_burn_it_football_off = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int menu_burn_it_game = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int menu_burn_it_game_off = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int menu_burn_it_hockey = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int menu_burn_it_hockey_off = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int menu_burn_it_jumpingrope = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int menu_burn_it_jumpingrope_off = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int menu_burn_it_kickball = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int menu_burn_it_kickball_off = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int menu_burn_it_lacrosse = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int menu_burn_it_lacrosse_off = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int menu_burn_it_soccer = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int menu_burn_it_soccer_off = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int menu_burn_it_walk = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int menu_burn_it_walk_off = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int menu_feedback = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int menu_menu = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int menu_settings = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int menu_steps = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int no_school = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int patern_red = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int red_button = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int red_pattern_bg = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int search = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int search_gps = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int seekbar_progress = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int seekbar_thumb = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int settings_myalergies = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int settings_myschool = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int settings_notifications = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int settings_privacypolicy = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int spinner_school_selector = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int transparent_button = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int warning_icon = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int notification_template_icon_bg = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int ic_arrow_back_24dp = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int ic_arrow_down_24dp = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int ic_arrow_up_24dp = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int placeholder = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int SchoolMapPin = 2130837666;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f070116
			public const int action0 = 2131165462;
			
			// aapt resource value: 0x7f070126
			public const int action_add_school = 2131165478;
			
			// aapt resource value: 0x7f070062
			public const int action_bar = 2131165282;
			
			// aapt resource value: 0x7f070001
			public const int action_bar_activity_content = 2131165185;
			
			// aapt resource value: 0x7f070061
			public const int action_bar_container = 2131165281;
			
			// aapt resource value: 0x7f07005d
			public const int action_bar_root = 2131165277;
			
			// aapt resource value: 0x7f070002
			public const int action_bar_spinner = 2131165186;
			
			// aapt resource value: 0x7f070043
			public const int action_bar_subtitle = 2131165251;
			
			// aapt resource value: 0x7f070042
			public const int action_bar_title = 2131165250;
			
			// aapt resource value: 0x7f070063
			public const int action_context_bar = 2131165283;
			
			// aapt resource value: 0x7f07011a
			public const int action_divider = 2131165466;
			
			// aapt resource value: 0x7f070127
			public const int action_edit_school = 2131165479;
			
			// aapt resource value: 0x7f070003
			public const int action_menu_divider = 2131165187;
			
			// aapt resource value: 0x7f070004
			public const int action_menu_presenter = 2131165188;
			
			// aapt resource value: 0x7f07005f
			public const int action_mode_bar = 2131165279;
			
			// aapt resource value: 0x7f07005e
			public const int action_mode_bar_stub = 2131165278;
			
			// aapt resource value: 0x7f070044
			public const int action_mode_close_button = 2131165252;
			
			// aapt resource value: 0x7f07012a
			public const int action_search_hidden_button = 2131165482;
			
			// aapt resource value: 0x7f070128
			public const int action_search_name = 2131165480;
			
			// aapt resource value: 0x7f070129
			public const int action_search_place = 2131165481;
			
			// aapt resource value: 0x7f070045
			public const int activity_chooser_view_content = 2131165253;
			
			// aapt resource value: 0x7f070051
			public const int alertTitle = 2131165265;
			
			// aapt resource value: 0x7f07000d
			public const int alignBounds = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int alignMargins = 2131165198;
			
			// aapt resource value: 0x7f07002f
			public const int always = 2131165231;
			
			// aapt resource value: 0x7f07007b
			public const int back = 2131165307;
			
			// aapt resource value: 0x7f0700cc
			public const int bb_bottom_bar_background_overlay = 2131165388;
			
			// aapt resource value: 0x7f0700cb
			public const int bb_bottom_bar_background_view = 2131165387;
			
			// aapt resource value: 0x7f0700cf
			public const int bb_bottom_bar_icon = 2131165391;
			
			// aapt resource value: 0x7f0700cd
			public const int bb_bottom_bar_item_container = 2131165389;
			
			// aapt resource value: 0x7f0700c9
			public const int bb_bottom_bar_outer_container = 2131165385;
			
			// aapt resource value: 0x7f0700ca
			public const int bb_bottom_bar_shadow = 2131165386;
			
			// aapt resource value: 0x7f0700d0
			public const int bb_bottom_bar_title = 2131165392;
			
			// aapt resource value: 0x7f070124
			public const int bb_menu_feedback = 2131165476;
			
			// aapt resource value: 0x7f070123
			public const int bb_menu_main = 2131165475;
			
			// aapt resource value: 0x7f070125
			public const int bb_menu_settings = 2131165477;
			
			// aapt resource value: 0x7f0700ce
			public const int bb_tablet_right_border = 2131165390;
			
			// aapt resource value: 0x7f0700c8
			public const int bb_user_content_container = 2131165384;
			
			// aapt resource value: 0x7f07002d
			public const int beginning = 2131165229;
			
			// aapt resource value: 0x7f07003e
			public const int both = 2131165246;
			
			// aapt resource value: 0x7f07000f
			public const int bottom = 2131165199;
			
			// aapt resource value: 0x7f0700dd
			public const int btnAcceptDialog = 2131165405;
			
			// aapt resource value: 0x7f0700c7
			public const int btnAcceptDisclaimer = 2131165383;
			
			// aapt resource value: 0x7f0700c1
			public const int btnAddOneMoreSchool = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int btnComplete = 2131165378;
			
			// aapt resource value: 0x7f0700dc
			public const int btnDeclineDialog = 2131165404;
			
			// aapt resource value: 0x7f0700c6
			public const int btnDeclineDisclaimer = 2131165382;
			
			// aapt resource value: 0x7f0700e4
			public const int btnSubmitFeedback = 2131165412;
			
			// aapt resource value: 0x7f07004c
			public const int buttonPanel = 2131165260;
			
			// aapt resource value: 0x7f0700fc
			public const int button_add_response = 2131165436;
			
			// aapt resource value: 0x7f0700f7
			public const int button_attachment = 2131165431;
			
			// aapt resource value: 0x7f070101
			public const int button_login = 2131165441;
			
			// aapt resource value: 0x7f0700fd
			public const int button_refresh = 2131165437;
			
			// aapt resource value: 0x7f0700f8
			public const int button_send = 2131165432;
			
			// aapt resource value: 0x7f070105
			public const int button_update = 2131165445;
			
			// aapt resource value: 0x7f070117
			public const int cancel_action = 2131165463;
			
			// aapt resource value: 0x7f070010
			public const int center = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int center_horizontal = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int center_vertical = 2131165202;
			
			// aapt resource value: 0x7f07005a
			public const int checkbox = 2131165274;
			
			// aapt resource value: 0x7f07003f
			public const int choice = 2131165247;
			
			// aapt resource value: 0x7f07011d
			public const int chronometer = 2131165469;
			
			// aapt resource value: 0x7f070013
			public const int clip_horizontal = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int clip_vertical = 2131165204;
			
			// aapt resource value: 0x7f070030
			public const int collapseActionView = 2131165232;
			
			// aapt resource value: 0x7f0700bc
			public const int collapsing_toolbar = 2131165372;
			
			// aapt resource value: 0x7f070052
			public const int contentPanel = 2131165266;
			
			// aapt resource value: 0x7f070058
			public const int custom = 2131165272;
			
			// aapt resource value: 0x7f070057
			public const int customPanel = 2131165271;
			
			// aapt resource value: 0x7f070110
			public const int cvAllergyWrapper = 2131165456;
			
			// aapt resource value: 0x7f070060
			public const int decor_content_parent = 2131165280;
			
			// aapt resource value: 0x7f070048
			public const int default_activity_button = 2131165256;
			
			// aapt resource value: 0x7f0700d2
			public const int design_bottom_sheet = 2131165394;
			
			// aapt resource value: 0x7f0700d9
			public const int design_menu_item_action_area = 2131165401;
			
			// aapt resource value: 0x7f0700d8
			public const int design_menu_item_action_area_stub = 2131165400;
			
			// aapt resource value: 0x7f0700d7
			public const int design_menu_item_text = 2131165399;
			
			// aapt resource value: 0x7f0700d6
			public const int design_navigation_view = 2131165398;
			
			// aapt resource value: 0x7f070020
			public const int disableHome = 2131165216;
			
			// aapt resource value: 0x7f070040
			public const int dismiss = 2131165248;
			
			// aapt resource value: 0x7f070064
			public const int edit_query = 2131165284;
			
			// aapt resource value: 0x7f070015
			public const int end = 2131165205;
			
			// aapt resource value: 0x7f070122
			public const int end_padder = 2131165474;
			
			// aapt resource value: 0x7f070034
			public const int enterAlways = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int enterAlwaysCollapsed = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int exitUntilCollapsed = 2131165238;
			
			// aapt resource value: 0x7f070046
			public const int expand_activities_button = 2131165254;
			
			// aapt resource value: 0x7f070059
			public const int expanded_menu = 2131165273;
			
			// aapt resource value: 0x7f07007c
			public const int fabAddSchool = 2131165308;
			
			// aapt resource value: 0x7f0700bb
			public const int fabSearch = 2131165371;
			
			// aapt resource value: 0x7f070016
			public const int fill = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int fill_horizontal = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int fill_vertical = 2131165208;
			
			// aapt resource value: 0x7f07003c
			public const int @fixed = 2131165244;
			
			// aapt resource value: 0x7f070076
			public const int flContentHolder = 2131165302;
			
			// aapt resource value: 0x7f07007a
			public const int front = 2131165306;
			
			// aapt resource value: 0x7f070077
			public const int gvAllergies = 2131165303;
			
			// aapt resource value: 0x7f070005
			public const int home = 2131165189;
			
			// aapt resource value: 0x7f070021
			public const int homeAsUp = 2131165217;
			
			// aapt resource value: 0x7f07000b
			public const int horizontal = 2131165195;
			
			// aapt resource value: 0x7f07004a
			public const int icon = 2131165258;
			
			// aapt resource value: 0x7f070031
			public const int ifRoom = 2131165233;
			
			// aapt resource value: 0x7f070047
			public const int image = 2131165255;
			
			// aapt resource value: 0x7f0700bd
			public const int imageSchool = 2131165373;
			
			// aapt resource value: 0x7f070121
			public const int info = 2131165473;
			
			// aapt resource value: 0x7f0700f3
			public const int input_email = 2131165427;
			
			// aapt resource value: 0x7f0700f5
			public const int input_message = 2131165429;
			
			// aapt resource value: 0x7f0700f2
			public const int input_name = 2131165426;
			
			// aapt resource value: 0x7f070100
			public const int input_password = 2131165440;
			
			// aapt resource value: 0x7f0700f4
			public const int input_subject = 2131165428;
			
			// aapt resource value: 0x7f070000
			public const int item_touch_helper_previous_elevation = 2131165184;
			
			// aapt resource value: 0x7f07010b
			public const int ivAllergenImage = 2131165451;
			
			// aapt resource value: 0x7f07010d
			public const int ivAllergenWarning = 2131165453;
			
			// aapt resource value: 0x7f0700b1
			public const int ivAllergensPanelSwitcher = 2131165361;
			
			// aapt resource value: 0x7f070111
			public const int ivAllergyIcon = 2131165457;
			
			// aapt resource value: 0x7f0700de
			public const int ivBurnActivityIcon = 2131165406;
			
			// aapt resource value: 0x7f070114
			public const int ivDishHasAllergen = 2131165460;
			
			// aapt resource value: 0x7f070091
			public const int ivNutritionPanelSwitcher = 2131165329;
			
			// aapt resource value: 0x7f07010e
			public const int ivSchoolImage = 2131165454;
			
			// aapt resource value: 0x7f0700b4
			public const int ivSwipeLeftArrow = 2131165364;
			
			// aapt resource value: 0x7f0700b6
			public const int ivSwipeRightArrow = 2131165366;
			
			// aapt resource value: 0x7f070107
			public const int label_author = 2131165447;
			
			// aapt resource value: 0x7f070108
			public const int label_date = 2131165448;
			
			// aapt resource value: 0x7f0700fa
			public const int label_last_updated = 2131165434;
			
			// aapt resource value: 0x7f0700ef
			public const int label_message = 2131165423;
			
			// aapt resource value: 0x7f070109
			public const int label_text = 2131165449;
			
			// aapt resource value: 0x7f070103
			public const int label_title = 2131165443;
			
			// aapt resource value: 0x7f070104
			public const int label_version = 2131165444;
			
			// aapt resource value: 0x7f070019
			public const int left = 2131165209;
			
			// aapt resource value: 0x7f07011b
			public const int line1 = 2131165467;
			
			// aapt resource value: 0x7f07011f
			public const int line3 = 2131165471;
			
			// aapt resource value: 0x7f07001d
			public const int listMode = 2131165213;
			
			// aapt resource value: 0x7f07010a
			public const int list_attachments = 2131165450;
			
			// aapt resource value: 0x7f0700fe
			public const int list_feedback_messages = 2131165438;
			
			// aapt resource value: 0x7f070049
			public const int list_item = 2131165257;
			
			// aapt resource value: 0x7f0700b2
			public const int llAllergensInformaton = 2131165362;
			
			// aapt resource value: 0x7f0700af
			public const int llAllergiesWrapper = 2131165359;
			
			// aapt resource value: 0x7f0700e0
			public const int llFeedbackCompletePanel = 2131165408;
			
			// aapt resource value: 0x7f0700e3
			public const int llFeedbackQuestions = 2131165411;
			
			// aapt resource value: 0x7f0700e2
			public const int llFeedbackStartPanel = 2131165410;
			
			// aapt resource value: 0x7f070092
			public const int llNutritionInformation = 2131165330;
			
			// aapt resource value: 0x7f0700e9
			public const int llSettingsPanel = 2131165417;
			
			// aapt resource value: 0x7f0700ed
			public const int llStepsPanel = 2131165421;
			
			// aapt resource value: 0x7f0700ba
			public const int lvAllSchools = 2131165370;
			
			// aapt resource value: 0x7f0700b3
			public const int lvAllergens = 2131165363;
			
			// aapt resource value: 0x7f070079
			public const int lvMySchools = 2131165305;
			
			// aapt resource value: 0x7f0700e8
			public const int lvParentSchools = 2131165416;
			
			// aapt resource value: 0x7f070075
			public const int mainContent = 2131165301;
			
			// aapt resource value: 0x7f070071
			public const int mainCoordinator = 2131165297;
			
			// aapt resource value: 0x7f070119
			public const int media_actions = 2131165465;
			
			// aapt resource value: 0x7f07002e
			public const int middle = 2131165230;
			
			// aapt resource value: 0x7f07003b
			public const int mini = 2131165243;
			
			// aapt resource value: 0x7f070028
			public const int multiply = 2131165224;
			
			// aapt resource value: 0x7f070078
			public const int my_schools_toolbar = 2131165304;
			
			// aapt resource value: 0x7f0700d5
			public const int navigation_header_container = 2131165397;
			
			// aapt resource value: 0x7f070032
			public const int never = 2131165234;
			
			// aapt resource value: 0x7f070022
			public const int none = 2131165218;
			
			// aapt resource value: 0x7f07001e
			public const int normal = 2131165214;
			
			// aapt resource value: 0x7f070039
			public const int parallax = 2131165241;
			
			// aapt resource value: 0x7f07004e
			public const int parentPanel = 2131165262;
			
			// aapt resource value: 0x7f07003a
			public const int pin = 2131165242;
			
			// aapt resource value: 0x7f0700e7
			public const int pinnedListMenuDay = 2131165415;
			
			// aapt resource value: 0x7f070006
			public const int progress_circular = 2131165190;
			
			// aapt resource value: 0x7f070007
			public const int progress_horizontal = 2131165191;
			
			// aapt resource value: 0x7f07005c
			public const int radio = 2131165276;
			
			// aapt resource value: 0x7f070041
			public const int reveal = 2131165249;
			
			// aapt resource value: 0x7f07001a
			public const int right = 2131165210;
			
			// aapt resource value: 0x7f070082
			public const int scRecipeDetails = 2131165314;
			
			// aapt resource value: 0x7f0700b9
			public const int school_search_toolbar = 2131165369;
			
			// aapt resource value: 0x7f070029
			public const int screen = 2131165225;
			
			// aapt resource value: 0x7f070037
			public const int scroll = 2131165239;
			
			// aapt resource value: 0x7f070056
			public const int scrollIndicatorDown = 2131165270;
			
			// aapt resource value: 0x7f070053
			public const int scrollIndicatorUp = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int scrollView = 2131165268;
			
			// aapt resource value: 0x7f07003d
			public const int scrollable = 2131165245;
			
			// aapt resource value: 0x7f070066
			public const int search_badge = 2131165286;
			
			// aapt resource value: 0x7f070065
			public const int search_bar = 2131165285;
			
			// aapt resource value: 0x7f070067
			public const int search_button = 2131165287;
			
			// aapt resource value: 0x7f07006c
			public const int search_close_btn = 2131165292;
			
			// aapt resource value: 0x7f070068
			public const int search_edit_frame = 2131165288;
			
			// aapt resource value: 0x7f07006e
			public const int search_go_btn = 2131165294;
			
			// aapt resource value: 0x7f070069
			public const int search_mag_icon = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int search_plate = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int search_src_text = 2131165291;
			
			// aapt resource value: 0x7f07006f
			public const int search_voice_btn = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int select_dialog_listview = 2131165296;
			
			// aapt resource value: 0x7f07005b
			public const int shortcut = 2131165275;
			
			// aapt resource value: 0x7f070023
			public const int showCustom = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int showHome = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int showTitle = 2131165221;
			
			// aapt resource value: 0x7f0700d4
			public const int snackbar_action = 2131165396;
			
			// aapt resource value: 0x7f0700d3
			public const int snackbar_text = 2131165395;
			
			// aapt resource value: 0x7f070038
			public const int snap = 2131165240;
			
			// aapt resource value: 0x7f07004d
			public const int spacer = 2131165261;
			
			// aapt resource value: 0x7f07007f
			public const int spinnerNumberOfKids = 2131165311;
			
			// aapt resource value: 0x7f070073
			public const int spinnerSchools = 2131165299;
			
			// aapt resource value: 0x7f0700c3
			public const int splash_screen_toolbar = 2131165379;
			
			// aapt resource value: 0x7f070008
			public const int split_action_bar = 2131165192;
			
			// aapt resource value: 0x7f07002a
			public const int src_atop = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int src_in = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int src_over = 2131165228;
			
			// aapt resource value: 0x7f07001b
			public const int start = 2131165211;
			
			// aapt resource value: 0x7f070118
			public const int status_bar_latest_event_content = 2131165464;
			
			// aapt resource value: 0x7f07006d
			public const int submit_area = 2131165293;
			
			// aapt resource value: 0x7f070074
			public const int tabLayoutDishes = 2131165300;
			
			// aapt resource value: 0x7f07001f
			public const int tabMode = 2131165215;
			
			// aapt resource value: 0x7f070120
			public const int text = 2131165472;
			
			// aapt resource value: 0x7f07011e
			public const int text2 = 2131165470;
			
			// aapt resource value: 0x7f070055
			public const int textSpacerNoButtons = 2131165269;
			
			// aapt resource value: 0x7f0700ff
			public const int text_headline = 2131165439;
			
			// aapt resource value: 0x7f07011c
			public const int time = 2131165468;
			
			// aapt resource value: 0x7f07004b
			public const int title = 2131165259;
			
			// aapt resource value: 0x7f070050
			public const int title_template = 2131165264;
			
			// aapt resource value: 0x7f070072
			public const int toolbar = 2131165298;
			
			// aapt resource value: 0x7f07001c
			public const int top = 2131165212;
			
			// aapt resource value: 0x7f07004f
			public const int topPanel = 2131165263;
			
			// aapt resource value: 0x7f0700d1
			public const int touch_outside = 2131165393;
			
			// aapt resource value: 0x7f07010c
			public const int tvAllergenName = 2131165452;
			
			// aapt resource value: 0x7f0700ea
			public const int tvAllergens = 2131165418;
			
			// aapt resource value: 0x7f0700b0
			public const int tvAllergensHeader = 2131165360;
			
			// aapt resource value: 0x7f070112
			public const int tvAllergyName = 2131165458;
			
			// aapt resource value: 0x7f070080
			public const int tvBack = 2131165312;
			
			// aapt resource value: 0x7f0700df
			public const int tvBurnActivityTip = 2131165407;
			
			// aapt resource value: 0x7f070084
			public const int tvCaloriesHeaderAmount = 2131165316;
			
			// aapt resource value: 0x7f070085
			public const int tvCaloriesHeaderName = 2131165317;
			
			// aapt resource value: 0x7f07008d
			public const int tvCarbsHeaderAmount = 2131165325;
			
			// aapt resource value: 0x7f070088
			public const int tvCarbsHeaderName = 2131165320;
			
			// aapt resource value: 0x7f0700db
			public const int tvDialogContent = 2131165403;
			
			// aapt resource value: 0x7f0700da
			public const int tvDialogTitle = 2131165402;
			
			// aapt resource value: 0x7f0700c5
			public const int tvDisclaimerContent = 2131165381;
			
			// aapt resource value: 0x7f070113
			public const int tvDishName = 2131165459;
			
			// aapt resource value: 0x7f0700e1
			public const int tvFeedbackCompleteMessage = 2131165409;
			
			// aapt resource value: 0x7f07008e
			public const int tvFiberHeaderAmount = 2131165326;
			
			// aapt resource value: 0x7f070089
			public const int tvFiberHeaderName = 2131165321;
			
			// aapt resource value: 0x7f0700e5
			public const int tvMenuNotAvailable = 2131165413;
			
			// aapt resource value: 0x7f070081
			public const int tvNext = 2131165313;
			
			// aapt resource value: 0x7f0700ac
			public const int tvNutritionCalciumAmount = 2131165356;
			
			// aapt resource value: 0x7f0700ab
			public const int tvNutritionCalciumName = 2131165355;
			
			// aapt resource value: 0x7f070094
			public const int tvNutritionCaloriesAmount = 2131165332;
			
			// aapt resource value: 0x7f070093
			public const int tvNutritionCaloriesName = 2131165331;
			
			// aapt resource value: 0x7f0700a0
			public const int tvNutritionCarbohydrateAmount = 2131165344;
			
			// aapt resource value: 0x7f07009f
			public const int tvNutritionCarbohydrateName = 2131165343;
			
			// aapt resource value: 0x7f07009c
			public const int tvNutritionCholesterolAmount = 2131165340;
			
			// aapt resource value: 0x7f07009b
			public const int tvNutritionCholesterolName = 2131165339;
			
			// aapt resource value: 0x7f0700a2
			public const int tvNutritionDietaryFiberAmount = 2131165346;
			
			// aapt resource value: 0x7f0700a1
			public const int tvNutritionDietaryFiberName = 2131165345;
			
			// aapt resource value: 0x7f070090
			public const int tvNutritionHeader = 2131165328;
			
			// aapt resource value: 0x7f0700ae
			public const int tvNutritionIronAmount = 2131165358;
			
			// aapt resource value: 0x7f0700ad
			public const int tvNutritionIronName = 2131165357;
			
			// aapt resource value: 0x7f0700a6
			public const int tvNutritionProteinAmount = 2131165350;
			
			// aapt resource value: 0x7f0700a5
			public const int tvNutritionProteinName = 2131165349;
			
			// aapt resource value: 0x7f070098
			public const int tvNutritionSaturatedFatAmount = 2131165336;
			
			// aapt resource value: 0x7f070097
			public const int tvNutritionSaturatedFatName = 2131165335;
			
			// aapt resource value: 0x7f07009e
			public const int tvNutritionSodiumAmount = 2131165342;
			
			// aapt resource value: 0x7f07009d
			public const int tvNutritionSodiumName = 2131165341;
			
			// aapt resource value: 0x7f0700a4
			public const int tvNutritionSugarsAmount = 2131165348;
			
			// aapt resource value: 0x7f0700a3
			public const int tvNutritionSugarsName = 2131165347;
			
			// aapt resource value: 0x7f070096
			public const int tvNutritionTotalFatAmount = 2131165334;
			
			// aapt resource value: 0x7f070095
			public const int tvNutritionTotalFatName = 2131165333;
			
			// aapt resource value: 0x7f07009a
			public const int tvNutritionTransFatAmount = 2131165338;
			
			// aapt resource value: 0x7f070099
			public const int tvNutritionTransFatName = 2131165337;
			
			// aapt resource value: 0x7f0700a8
			public const int tvNutritionVitaminAAmount = 2131165352;
			
			// aapt resource value: 0x7f0700a7
			public const int tvNutritionVitaminAName = 2131165351;
			
			// aapt resource value: 0x7f0700aa
			public const int tvNutritionVitaminCAmount = 2131165354;
			
			// aapt resource value: 0x7f0700a9
			public const int tvNutritionVitaminCName = 2131165353;
			
			// aapt resource value: 0x7f0700b8
			public const int tvParent = 2131165368;
			
			// aapt resource value: 0x7f0700ec
			public const int tvPrivacyPolicy = 2131165420;
			
			// aapt resource value: 0x7f07008f
			public const int tvProteinHeaderAmount = 2131165327;
			
			// aapt resource value: 0x7f07008a
			public const int tvProteinHeaderName = 2131165322;
			
			// aapt resource value: 0x7f070083
			public const int tvRecipeTitle = 2131165315;
			
			// aapt resource value: 0x7f07008c
			public const int tvSaturatedFatHeaderAmount = 2131165324;
			
			// aapt resource value: 0x7f070087
			public const int tvSaturatedFatHeaderName = 2131165319;
			
			// aapt resource value: 0x7f0700bf
			public const int tvSchoolAddress = 2131165375;
			
			// aapt resource value: 0x7f0700be
			public const int tvSchoolTitle = 2131165374;
			
			// aapt resource value: 0x7f0700eb
			public const int tvSchools = 2131165419;
			
			// aapt resource value: 0x7f070115
			public const int tvSectionTitle = 2131165461;
			
			// aapt resource value: 0x7f0700b7
			public const int tvStudent = 2131165367;
			
			// aapt resource value: 0x7f07010f
			public const int tvSubLine = 2131165455;
			
			// aapt resource value: 0x7f07007e
			public const int tvSubTitle = 2131165310;
			
			// aapt resource value: 0x7f0700c0
			public const int tvSuccessTip = 2131165376;
			
			// aapt resource value: 0x7f07007d
			public const int tvTitle = 2131165309;
			
			// aapt resource value: 0x7f0700ee
			public const int tvTodoSteps = 2131165422;
			
			// aapt resource value: 0x7f0700c4
			public const int tvToolbarTitle = 2131165380;
			
			// aapt resource value: 0x7f07008b
			public const int tvTotalFatHeaderAmount = 2131165323;
			
			// aapt resource value: 0x7f070086
			public const int tvTotalFatHeaderName = 2131165318;
			
			// aapt resource value: 0x7f070009
			public const int up = 2131165193;
			
			// aapt resource value: 0x7f070026
			public const int useLogo = 2131165222;
			
			// aapt resource value: 0x7f07000c
			public const int vertical = 2131165196;
			
			// aapt resource value: 0x7f0700b5
			public const int viewPagerCalBurns = 2131165365;
			
			// aapt resource value: 0x7f0700e6
			public const int viewPagerDishes = 2131165414;
			
			// aapt resource value: 0x7f070102
			public const int view_header = 2131165442;
			
			// aapt resource value: 0x7f07000a
			public const int view_offset_helper = 2131165194;
			
			// aapt resource value: 0x7f070106
			public const int web_update_details = 2131165446;
			
			// aapt resource value: 0x7f070033
			public const int withText = 2131165235;
			
			// aapt resource value: 0x7f070027
			public const int wrap_content = 2131165223;
			
			// aapt resource value: 0x7f0700f6
			public const int wrapper_attachments = 2131165430;
			
			// aapt resource value: 0x7f0700f1
			public const int wrapper_feedback = 2131165425;
			
			// aapt resource value: 0x7f0700f0
			public const int wrapper_feedback_scroll = 2131165424;
			
			// aapt resource value: 0x7f0700f9
			public const int wrapper_messages = 2131165433;
			
			// aapt resource value: 0x7f0700fb
			public const int wrapper_messages_buttons = 2131165435;
			
			// aapt resource value: 0x7f07012b
			public const int action_change = 2131165483;
			
			// aapt resource value: 0x7f07012c
			public const int action_remove = 2131165484;
			
			// aapt resource value: 0x7f07012d
			public const int action_search_by_name = 2131165485;
			
			// aapt resource value: 0x7f07012e
			public const int action_search_by_place = 2131165486;
			
			// aapt resource value: 0x7f07012f
			public const int action_search_hidden = 2131165487;
			
			// aapt resource value: 0x7f070130
			public const int bb_bottom_bar_item_feedback = 2131165488;
			
			// aapt resource value: 0x7f070131
			public const int bb_bottom_bar_item_menu = 2131165489;
			
			// aapt resource value: 0x7f070132
			public const int bb_bottom_bar_item_settings = 2131165490;
			
			// aapt resource value: 0x7f070133
			public const int btn_accept = 2131165491;
			
			// aapt resource value: 0x7f070134
			public const int btn_decline = 2131165492;
			
			// aapt resource value: 0x7f070135
			public const int btn_school_selected_add_more = 2131165493;
			
			// aapt resource value: 0x7f070136
			public const int btn_school_selected_complete = 2131165494;
			
			// aapt resource value: 0x7f070137
			public const int btnCancel = 2131165495;
			
			// aapt resource value: 0x7f070138
			public const int btnChangeSchool = 2131165496;
			
			// aapt resource value: 0x7f070139
			public const int btnOk = 2131165497;
			
			// aapt resource value: 0x7f07013a
			public const int fab_my_schools_add = 2131165498;
			
			// aapt resource value: 0x7f07013b
			public const int fab_search_by_name = 2131165499;
			
			// aapt resource value: 0x7f07013c
			public const int FragmentContainer = 2131165500;
			
			// aapt resource value: 0x7f07013d
			public const int GridViewMyAllergies = 2131165501;
			
			// aapt resource value: 0x7f07013e
			public const int homeParentLayout = 2131165502;
			
			// aapt resource value: 0x7f07013f
			public const int image_school_selected = 2131165503;
			
			// aapt resource value: 0x7f070140
			public const int imageAllergen = 2131165504;
			
			// aapt resource value: 0x7f070141
			public const int imgAlergyIcon = 2131165505;
			
			// aapt resource value: 0x7f070142
			public const int imgAllergen = 2131165506;
			
			// aapt resource value: 0x7f070143
			public const int imgSchool = 2131165507;
			
			// aapt resource value: 0x7f070144
			public const int imgWarning = 2131165508;
			
			// aapt resource value: 0x7f070145
			public const int IVAllergensInformation = 2131165509;
			
			// aapt resource value: 0x7f070146
			public const int ivBurnActivity = 2131165510;
			
			// aapt resource value: 0x7f070147
			public const int IVLeftArrow = 2131165511;
			
			// aapt resource value: 0x7f070148
			public const int IVNutritionInformation = 2131165512;
			
			// aapt resource value: 0x7f070149
			public const int IVRightArrow = 2131165513;
			
			// aapt resource value: 0x7f07014a
			public const int LLAllergens = 2131165514;
			
			// aapt resource value: 0x7f07014b
			public const int LLAllergensInformation = 2131165515;
			
			// aapt resource value: 0x7f07014c
			public const int llFeedbackComplete = 2131165516;
			
			// aapt resource value: 0x7f07014d
			public const int LLNutritionInformation = 2131165517;
			
			// aapt resource value: 0x7f07014e
			public const int lv_my_schools = 2131165518;
			
			// aapt resource value: 0x7f07014f
			public const int lv_schools = 2131165519;
			
			// aapt resource value: 0x7f070150
			public const int LVAllergenList = 2131165520;
			
			// aapt resource value: 0x7f070151
			public const int plvMenu = 2131165521;
			
			// aapt resource value: 0x7f070152
			public const int recipeBtn = 2131165522;
			
			// aapt resource value: 0x7f070153
			public const int relativeLayoutWrapper = 2131165523;
			
			// aapt resource value: 0x7f070154
			public const int RootView = 2131165524;
			
			// aapt resource value: 0x7f070155
			public const int spinnerNumberKids = 2131165525;
			
			// aapt resource value: 0x7f070156
			public const int SpinnerSchools = 2131165526;
			
			// aapt resource value: 0x7f070157
			public const int SVRecipeDetails = 2131165527;
			
			// aapt resource value: 0x7f070158
			public const int TabLayoutDishes = 2131165528;
			
			// aapt resource value: 0x7f070159
			public const int textTitle = 2131165529;
			
			// aapt resource value: 0x7f07015a
			public const int Toolbar = 2131165530;
			
			// aapt resource value: 0x7f07015b
			public const int toolbarDisclaimer = 2131165531;
			
			// aapt resource value: 0x7f07015c
			public const int toolbarHeader = 2131165532;
			
			// aapt resource value: 0x7f07015d
			public const int toolbarMySchools = 2131165533;
			
			// aapt resource value: 0x7f07015e
			public const int tv_btn_parent = 2131165534;
			
			// aapt resource value: 0x7f07015f
			public const int tv_btn_student = 2131165535;
			
			// aapt resource value: 0x7f070160
			public const int tv_disclaimer_text = 2131165536;
			
			// aapt resource value: 0x7f070161
			public const int tv_disclaimer_title = 2131165537;
			
			// aapt resource value: 0x7f070162
			public const int tv_main_subtitle = 2131165538;
			
			// aapt resource value: 0x7f070163
			public const int tv_main_title = 2131165539;
			
			// aapt resource value: 0x7f070164
			public const int tv_number_kids = 2131165540;
			
			// aapt resource value: 0x7f070165
			public const int tv_number_of_kids = 2131165541;
			
			// aapt resource value: 0x7f070166
			public const int tv_school_selected_address = 2131165542;
			
			// aapt resource value: 0x7f070167
			public const int tv_school_selected_school = 2131165543;
			
			// aapt resource value: 0x7f070168
			public const int tv_school_selected_title = 2131165544;
			
			// aapt resource value: 0x7f070169
			public const int tvAbout = 2131165545;
			
			// aapt resource value: 0x7f07016a
			public const int tvAddress = 2131165546;
			
			// aapt resource value: 0x7f07016b
			public const int tvAlergyName = 2131165547;
			
			// aapt resource value: 0x7f07016c
			public const int tvAllergen = 2131165548;
			
			// aapt resource value: 0x7f07016d
			public const int TVAllergens = 2131165549;
			
			// aapt resource value: 0x7f07016e
			public const int tvAPPSettings = 2131165550;
			
			// aapt resource value: 0x7f07016f
			public const int tvBurnActivity = 2131165551;
			
			// aapt resource value: 0x7f070170
			public const int TVCal = 2131165552;
			
			// aapt resource value: 0x7f070171
			public const int TVCalcium = 2131165553;
			
			// aapt resource value: 0x7f070172
			public const int TVCalLabel = 2131165554;
			
			// aapt resource value: 0x7f070173
			public const int TVCalories = 2131165555;
			
			// aapt resource value: 0x7f070174
			public const int TVCarbohydrates = 2131165556;
			
			// aapt resource value: 0x7f070175
			public const int TVCarbsLabel = 2131165557;
			
			// aapt resource value: 0x7f070176
			public const int TVCarbsValue = 2131165558;
			
			// aapt resource value: 0x7f070177
			public const int TVCholesterol = 2131165559;
			
			// aapt resource value: 0x7f070178
			public const int tvDialogFragmentContent = 2131165560;
			
			// aapt resource value: 0x7f070179
			public const int tvDialogFragmentTitle = 2131165561;
			
			// aapt resource value: 0x7f07017a
			public const int TVDietaryFiber = 2131165562;
			
			// aapt resource value: 0x7f07017b
			public const int TVFiberLabel = 2131165563;
			
			// aapt resource value: 0x7f07017c
			public const int TVFiberValue = 2131165564;
			
			// aapt resource value: 0x7f07017d
			public const int TVIron = 2131165565;
			
			// aapt resource value: 0x7f07017e
			public const int tvMenuMessage = 2131165566;
			
			// aapt resource value: 0x7f07017f
			public const int tvMiles = 2131165567;
			
			// aapt resource value: 0x7f070180
			public const int tvMyAllergies = 2131165568;
			
			// aapt resource value: 0x7f070181
			public const int tvMySchools = 2131165569;
			
			// aapt resource value: 0x7f070182
			public const int TVName = 2131165570;
			
			// aapt resource value: 0x7f070183
			public const int tvName = 2131165571;
			
			// aapt resource value: 0x7f070184
			public const int TVNutritionInformation = 2131165572;
			
			// aapt resource value: 0x7f070185
			public const int TVProtein = 2131165573;
			
			// aapt resource value: 0x7f070186
			public const int TVProteinLabel = 2131165574;
			
			// aapt resource value: 0x7f070187
			public const int TVProteinValue = 2131165575;
			
			// aapt resource value: 0x7f070188
			public const int TVSaturatedFat = 2131165576;
			
			// aapt resource value: 0x7f070189
			public const int TVSaturedFatLabel = 2131165577;
			
			// aapt resource value: 0x7f07018a
			public const int TVSaturedFatValue = 2131165578;
			
			// aapt resource value: 0x7f07018b
			public const int TVSodium = 2131165579;
			
			// aapt resource value: 0x7f07018c
			public const int tvSteps = 2131165580;
			
			// aapt resource value: 0x7f07018d
			public const int TVSugars = 2131165581;
			
			// aapt resource value: 0x7f07018e
			public const int TVSzCalories = 2131165582;
			
			// aapt resource value: 0x7f07018f
			public const int TVSzVitamin = 2131165583;
			
			// aapt resource value: 0x7f070190
			public const int TVTotalFat = 2131165584;
			
			// aapt resource value: 0x7f070191
			public const int TVTotalFatLabel = 2131165585;
			
			// aapt resource value: 0x7f070192
			public const int TVTotalFatValue = 2131165586;
			
			// aapt resource value: 0x7f070193
			public const int TVTransFat = 2131165587;
			
			// aapt resource value: 0x7f070194
			public const int TVValCalcium = 2131165588;
			
			// aapt resource value: 0x7f070195
			public const int TVValCarbohydrates = 2131165589;
			
			// aapt resource value: 0x7f070196
			public const int TVValCholesterol = 2131165590;
			
			// aapt resource value: 0x7f070197
			public const int TVValDietaryFiber = 2131165591;
			
			// aapt resource value: 0x7f070198
			public const int TVValIron = 2131165592;
			
			// aapt resource value: 0x7f070199
			public const int TVValProtein = 2131165593;
			
			// aapt resource value: 0x7f07019a
			public const int TVValSaturatedFat = 2131165594;
			
			// aapt resource value: 0x7f07019b
			public const int TVValSodium = 2131165595;
			
			// aapt resource value: 0x7f07019c
			public const int TVValSugars = 2131165596;
			
			// aapt resource value: 0x7f07019d
			public const int TVValTotalFat = 2131165597;
			
			// aapt resource value: 0x7f07019e
			public const int TVValTransFat = 2131165598;
			
			// aapt resource value: 0x7f07019f
			public const int TVValVitamin = 2131165599;
			
			// aapt resource value: 0x7f0701a0
			public const int TVValVitaminC = 2131165600;
			
			// aapt resource value: 0x7f0701a1
			public const int TVVitaminC = 2131165601;
			
			// aapt resource value: 0x7f0701a2
			public const int VPCalorieBurnPages = 2131165602;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}

		public class Integer
		{
			
			// aapt resource value: 0x7f0c0001
			public const int abc_config_activityDefaultDur = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int abc_config_activityShortDur = 2131492866;
			
			// aapt resource value: 0x7f0c0000
			public const int abc_max_action_buttons = 2131492864;
			
			// aapt resource value: 0x7f0c0006
			public const int bottom_sheet_slide_duration = 2131492870;
			
			// aapt resource value: 0x7f0c0003
			public const int cancel_button_image_alpha = 2131492867;
			
			// aapt resource value: 0x7f0c0005
			public const int design_snackbar_text_max_lines = 2131492869;
			
			// aapt resource value: 0x7f0c0004
			public const int status_bar_notification_info_maxnum = 2131492868;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}

		public class Layout
		{
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_dialog_title_material = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_expanded_menu_layout = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_list_menu_item_checkbox = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_icon = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_layout = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_radio = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_popup_menu_item_layout = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_screen_content_include = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_screen_simple = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_simple_overlay_action_mode = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_toolbar = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_search_dropdown_item_icons_2line = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_search_view = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_select_dialog_material = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int activity_main = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int activity_my_allergies = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int activity_my_schools = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int activity_parent = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int activity_recipe_details = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int activity_registration = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int activity_school_search = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int activity_school_selected = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int activity_splash_screen = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int bb_bottom_bar_item_container = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int bb_bottom_bar_item_container_tablet = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int bb_bottom_bar_item_fixed = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int bb_bottom_bar_item_fixed_tablet = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int bb_bottom_bar_item_shifting = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int design_bottom_sheet_dialog = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int design_layout_snackbar = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int design_layout_snackbar_include = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int design_layout_tab_icon = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int design_layout_tab_text = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int design_menu_item_action_area = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int design_navigation_item = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int design_navigation_item_header = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int design_navigation_item_separator = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int design_navigation_item_subheader = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int design_navigation_menu = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int design_navigation_menu_item = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int dialog_fragment_change_school_alert = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int dialog_fragment_select_school_completed = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int fragment_cal_burn = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int fragment_feedback = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int fragment_menu = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int fragment_menu_day = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int fragment_school_select = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int fragment_settings = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int fragment_steps = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int hockeyapp_activity_expiry_info = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int hockeyapp_activity_feedback = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int hockeyapp_activity_login = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int hockeyapp_activity_update = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int hockeyapp_fragment_update = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int hockeyapp_view_feedback_message = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int item_allergen = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int item_school = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int item_swipe_school = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int list_item_allergy = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int list_item_menu_day_body = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int list_item_menu_day_header = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int notification_media_action = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int notification_media_cancel_action = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int notification_template_big_media = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int notification_template_big_media_narrow = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int notification_template_lines = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int notification_template_media = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int notification_template_part_chronometer = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int notification_template_part_time = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int select_dialog_item_material = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int select_dialog_multichoice_material = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int select_dialog_singlechoice_material = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int spinner_dropdown_item = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int spinner_dropdown_school_item = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int spinner_item = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int spinner_school_item = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int support_simple_spinner_dropdown_item = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int template_edittext_question = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int template_linear_layout_question = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int template_seekbar_question_value = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int template_textview_question_name = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int template_textview_question_value = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int AllergenRowItem = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int AllergyGridRowItem = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int calburn_preview = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int custom_feedback_question = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int custom_question_edittext = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int custom_question_seekbar = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int custom_question_seekbar_value = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int custom_seekbar = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int FragmentDialogAlert = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int FragmentDialogAlertSimple = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int list_menu_day_group_header = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int list_menu_day_item = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int MenuFragmentPage = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int MySchools = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int MySchoolsFragmentPage = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int page_feedback = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int page_menu_day = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int Parent = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int Registration = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int SchoolSearch = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int SchoolSelected = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int SettingsFragmentPage = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int SimpleRowSchoolItem = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int SpinnerDropDownItem = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int SpinnerSchoolItem = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int SplashScreen = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int StepsFragmentPage = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int SwipeRowSchoolItem = 2130968696;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Menu
		{
			
			// aapt resource value: 0x7f0e0000
			public const int main_bottom_menu = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int my_schools_menu = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int school_select_menu = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int main_menu = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int menu = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int search_menu = 2131623941;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public class Mipmap
		{
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public class Style
		{
			
			// aapt resource value: 0x7f0a0000
			public const int AppImageInToolbarTheme = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int AppTheme = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int CustomProgressDialog = 2131361794;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			public static int[] ActionBar;
			
			public static int[] ActionBarLayout;
			
			public static int[] ActionMenuItemView;
			
			public static int[] ActionMode;
			
			public static int[] ActivityChooserView;
			
			public static int[] AlertDialog;
			
			public static int[] AppBarLayout;
			
			public static int[] AppBarLayout_LayoutParams;
			
			public static int[] AppCompatImageView;
			
			public static int[] AppCompatTextView;
			
			public static int[] AppCompatTheme;
			
			public static int[] BottomSheetBehavior_Params;
			
			public static int[] ButtonBarLayout;
			
			public static int[] CardView;
			
			public static int[] CircleImageView;
			
			public static int[] CollapsingAppBarLayout_LayoutParams;
			
			public static int[] CollapsingToolbarLayout;
			
			public static int[] CompoundButton;
			
			public static int[] CoordinatorLayout;
			
			public static int[] CoordinatorLayout_LayoutParams;
			
			public static int[] DesignTheme;
			
			public static int[] DrawerArrowToggle;
			
			public static int[] FloatingActionButton;
			
			public static int[] ForegroundLinearLayout;
			
			public static int[] GridLayout;
			
			public static int[] GridLayout_Layout;
			
			public static int[] LinearLayoutCompat;
			
			public static int[] LinearLayoutCompat_Layout;
			
			public static int[] ListPopupWindow;
			
			public static int[] MenuGroup;
			
			public static int[] MenuItem;
			
			public static int[] MenuView;
			
			public static int[] NavigationView;
			
			public static int[] PopupWindow;
			
			public static int[] PopupWindowBackgroundState;
			
			public static int[] RecyclerView;
			
			public static int[] ScrimInsetsFrameLayout;
			
			public static int[] ScrollingViewBehavior_Params;
			
			public static int[] SearchView;
			
			public static int[] SnackbarLayout;
			
			public static int[] Spinner;
			
			public static int[] SwipeListView;
			
			public static int[] SwitchCompat;
			
			public static int[] TabItem;
			
			public static int[] TabLayout;
			
			public static int[] TextAppearance;
			
			public static int[] TextInputLayout;
			
			public static int[] Toolbar;
			
			public static int[] View;
			
			public static int[] ViewBackgroundHelper;
			
			public static int[] ViewStubCompat;
		}
	}
}
#pragma warning restore 1591
