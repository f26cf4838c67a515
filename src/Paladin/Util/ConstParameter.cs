/*
 * Holds the game's shared lookup values: path strings for GUI textures, fonts and prefabs, a set
 * of translucent grey tint colors, and small integer codes. The font paths form a grid of four
 * screen classes by five text sizes. Each font is paired with a material of the same name under a
 * "Material_" prefix. Two 2×12 tables gather a fixed subset of those paths, so a column index
 * picks a size and the row picks font or material. ALL_CUSTOM_FONT stacks both tables so one more
 * index selects text fonts or number fonts.
 */
using UnityEngine;
namespace Paladin.Util
{
	public class ConstParameter
	{
        /// <summary>
        /// Folder prefixes each end in '/', so a name appended directly lands inside that folder,
        /// e.g. RESOURCE_PREFAB_PREFIX + "IAPPage" gives "Prefab/IAPPage", the same value as
        /// IAP_GAMEOBJECT_PREFAB.
        /// </summary>
        public const string RESOURCE_GUI_PREFIX = @"GUI/";
        public const string RESOURCE_FONT_PREFIX = @"Font/";
        public const string RESOURCE_PREFAB_PREFIX = @"Prefab/";
        public const string OPENFEINT_ICON_PREFIX = @"OpenFeint/";

        public const string RESOURCE_EMPTY = @"000";
        /// <summary>
        /// Icon prefixes end in '_', so an appended id or name follows the underscore directly;
        /// each spells out the "GUI/" folder itself rather than being built from
        /// RESOURCE_GUI_PREFIX, so changing that constant does not move these.
        /// </summary>
        public const string EQUIPMENT_PREFIX = @"GUI/guiiceq_";
        public const string SKILL_PREFIX = @"GUI/guiicsk_";
        public const string STYLE_PREFIX = @"GUI/guiicmd_";
        public const string PROFESSION_PREFIX = @"GUI/guicric_";
		public const string TEAM_MAINMENU_PREFIX = @"GUI/guiplropt_";
		public const string TEAM_SUBMENU_PREFIX  = @"GUI/guiplrcmd_";
        public const string TEAM_MAINMENU_PREFAB = @"Prefab/TeamMainMenu";
		public const string TEAM_SUBMENU_PREFAB  = @"Prefab/TeamSubMenu";
		public const string TEAM_TROOPGROUP_PREFAB  = @"Prefab/TeamTroopGroup";
		public const string GAME_MAIN_LEVELGROUP_PREFAB  = @"Prefab/MainLevelGroup";
		public const string GAME_SUB_LEVELGROUP_PREFAB  = @"Prefab/SubLevelGroup";
		/// <summary>
		/// GAME_MAIN_LEVELGROUP_PRIFIX ends in '_', but GAME_SUB_LEVELGROUP_PRIFIX ends in
		/// "frm_level" with no separator, so anything appended to it is joined straight onto
		/// "level".
		/// </summary>
		public const string GAME_MAIN_LEVELGROUP_PRIFIX  = @"GUI/btn_stage_";
		public const string GAME_SUB_LEVELGROUP_PRIFIX  = @"GUI/frm_level";

		public const string STORE_ITEM_PREFAB  = @"Prefab/StoreItemGroup";
		/// <summary>
		/// Both store prefixes are just the bare "GUI/" folder, the same value as
		/// RESOURCE_GUI_PREFIX.
		/// </summary>
		public const string STORE_ITEM_PRIFIX  = @"GUI/";
        public const string STORE_ACTION_PRIFIX = @"GUI/";

        /// <summary>
        /// Color is a struct and cannot be const, so these are static fields; they are not
        /// readonly, so an assignment anywhere changes the tint every later reader sees. All share
        /// alpha 0.5 and differ only in grey level: 0.1 high-clicked, 0.2 disabled, 0.3 clicked,
        /// 0.5 normal, 0.7 focused, 0.8 high-focused, so clicked states are darker than normal and
        /// focused states lighter.
        /// </summary>
        public static Color COLOR_NORMAL = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public static Color COLOR_CLICKED = new Color(0.3f, 0.3f, 0.3f, 0.5f);
        public static Color COLOR_HIGH_CLICKED = new Color(0.1f, 0.1f, 0.1f, 0.5f);
        public static Color COLOR_FOCUSED = new Color(0.7f, 0.7f, 0.7f, 0.5f);
        public static Color COLOR_HIGH_FOCUSED = new Color(0.8f, 0.8f, 0.8f, 0.5f);
        public static Color COLOR_DISABLED = new Color(0.2f, 0.2f, 0.2f, 0.5f);
        public const string DIALOG_BUTTON_PREFIX = @"GUI/guick_";
        /// <summary>
        /// The three dialog button paths are DIALOG_BUTTON_PREFIX with the digits 1, 2 and 3
        /// appended, written out in full rather than composed, so editing the prefix does not
        /// update them.
        /// </summary>
        public const string DIALOG_BUTTON_OK = @"GUI/guick_1";
        public const string DIALOG_BUTTON_CANCEL = @"GUI/guick_2";
        public const string DIALOG_BUTTON_RETURN = @"GUI/guick_3";
        public const string ENEMY_MODEL_PREFAB = @"Prefab/ENEMY_TYPE_";
		/// <summary>
		/// Unlike the surrounding verbatim strings, DROP_ITEM_PREFAB and WEAPON_PARTICLE_PREFAB are
		/// plain literals; with no backslashes in them the value is identical either way.
		/// </summary>
		public const string DROP_ITEM_PREFAB = "Prefab/Item/Item_";
		public const string WEAPON_SOUND_PRIFIX = @"Sounds/WeaponsSound/";
		public const string WEAPON_PARTICLE_PREFAB = "Prefab/particles/";
		public const string WEAPON_AIM_PREFIX = @"GUI/Aim/";

		// Prefab Path
        public const string IAP_GAMEOBJECT_PREFAB    = @"Prefab/IAPPage";
        public const string PROMOTION_GAMEOBJECT_PREFAB = @"Prefab/PromotionPage";
        public const string TEACHING_GAMEOBJECT_PREFAB  = @"Prefab/TeachingPage";

        /// <summary>
        /// Text font paths per screen class, largest size first, differing only in the trailing
        /// number. The XLARGE class maps both XXLARGE and XLARGE to 106. Each smaller class reuses
        /// the values of the class above shifted down one step: MIDDLE's XXLARGE (53) equals
        /// LARGE's XLARGE, and SMALL's XXLARGE (43) equals MIDDLE's XLARGE.
        /// </summary>
        public const string FONT_XLARGE_SCREEN_XXLARGE_SIZE = @"Font/Conundrum_106";
        public const string FONT_XLARGE_SCREEN_XLARGE_SIZE  = @"Font/Conundrum_106";
        public const string FONT_XLARGE_SCREEN_LARGE_SIZE   = @"Font/Conundrum_86";
        public const string FONT_XLARGE_SCREEN_MIDDLE_SIZE  = @"Font/Conundrum_64";
        public const string FONT_XLARGE_SCREEN_SMALL_SIZE   = @"Font/Conundrum_48";

        public const string FONT_LARGE_SCREEN_XXLARGE_SIZE = @"Font/Conundrum_64";
        public const string FONT_LARGE_SCREEN_XLARGE_SIZE  = @"Font/Conundrum_53";
        public const string FONT_LARGE_SCREEN_LARGE_SIZE   = @"Font/Conundrum_43";
        public const string FONT_LARGE_SCREEN_MIDDLE_SIZE  = @"Font/Conundrum_32";
        public const string FONT_LARGE_SCREEN_SMALL_SIZE   = @"Font/Conundrum_24";

        public const string FONT_MIDDLE_SCREEN_XXLARGE_SIZE = @"Font/Conundrum_53";
        public const string FONT_MIDDLE_SCREEN_XLARGE_SIZE  = @"Font/Conundrum_43";
        public const string FONT_MIDDLE_SCREEN_LARGE_SIZE   = @"Font/Conundrum_32";
        public const string FONT_MIDDLE_SCREEN_MIDDLE_SIZE  = @"Font/Conundrum_24";
        /// <summary>
        /// SAMLL is the spelling of this name and of its MATERIAL and NUMBER counterparts; the
        /// tables below refer to it in that form.
        /// </summary>
        public const string FONT_MIDDLE_SCREEN_SAMLL_SIZE   = @"Font/Conundrum_19";

        public const string FONT_SMALL_SCREEN_XXLARGE_SIZE = @"Font/Conundrum_43";
        public const string FONT_SMALL_SCREEN_XLARGE_SIZE  = @"Font/Conundrum_32";
        public const string FONT_SMALL_SCREEN_LARGE_SIZE   = @"Font/Conundrum_24";
        public const string FONT_SMALL_SCREEN_MIDDLE_SIZE  = @"Font/Conundrum_19";
        public const string FONT_SMALL_SCREEN_SMALL_SIZE   = @"Font/Conundrum_16";

        /// <summary>
        /// Each MATERIAL_ constant is its FONT_ twin with "Material_" inserted before the file
        /// name, so the two grids must be edited together to stay paired.
        /// </summary>
        public const string MATERIAL_XLARGE_SCREEN_XXLARGE_SIZE = @"Font/Material_Conundrum_106";
        public const string MATERIAL_XLARGE_SCREEN_XLARGE_SIZE  = @"Font/Material_Conundrum_106";
        public const string MATERIAL_XLARGE_SCREEN_LARGE_SIZE   = @"Font/Material_Conundrum_86";
        public const string MATERIAL_XLARGE_SCREEN_MIDDLE_SIZE  = @"Font/Material_Conundrum_64";
        public const string MATERIAL_XLARGE_SCREEN_SMALL_SIZE   = @"Font/Material_Conundrum_48";

        public const string MATERIAL_LARGE_SCREEN_XXLARGE_SIZE = @"Font/Material_Conundrum_64";
        public const string MATERIAL_LARGE_SCREEN_XLARGE_SIZE  = @"Font/Material_Conundrum_53";
        public const string MATERIAL_LARGE_SCREEN_LARGE_SIZE   = @"Font/Material_Conundrum_43";
        public const string MATERIAL_LARGE_SCREEN_MIDDLE_SIZE  = @"Font/Material_Conundrum_32";
        public const string MATERIAL_LARGE_SCREEN_SMALL_SIZE   = @"Font/Material_Conundrum_24";

        public const string MATERIAL_MIDDLE_SCREEN_XXLARGE_SIZE = @"Font/Material_Conundrum_53";
        public const string MATERIAL_MIDDLE_SCREEN_XLARGE_SIZE  = @"Font/Material_Conundrum_43";
        public const string MATERIAL_MIDDLE_SCREEN_LARGE_SIZE   = @"Font/Material_Conundrum_32";
        public const string MATERIAL_MIDDLE_SCREEN_MIDDLE_SIZE  = @"Font/Material_Conundrum_24";
        public const string MATERIAL_MIDDLE_SCREEN_SAMLL_SIZE   = @"Font/Material_Conundrum_19";

        public const string MATERIAL_SMALL_SCREEN_XXLARGE_SIZE = @"Font/Material_Conundrum_43";
        public const string MATERIAL_SMALL_SCREEN_XLARGE_SIZE  = @"Font/Material_Conundrum_32";
        public const string MATERIAL_SMALL_SCREEN_LARGE_SIZE   = @"Font/Material_Conundrum_24";
        public const string MATERIAL_SMALL_SCREEN_MIDDLE_SIZE  = @"Font/Material_Conundrum_19";
        public const string MATERIAL_SMALL_SCREEN_SMALL_SIZE   = @"Font/Material_Conundrum_16";


        /// <summary>
        /// Number fonts use only five files (70, 60, 35, 26, 18), so several slots collapse to the
        /// same path; for example LARGE, MIDDLE and SMALL sizes on the small screen class are all
        /// "Font/Number_18".
        /// </summary>
        public const string NUMBER_FONT_XLARGE_SCREEN_XXLARGE_SIZE = @"Font/Number_70";
        public const string NUMBER_FONT_XLARGE_SCREEN_XLARGE_SIZE  = @"Font/Number_70";
        public const string NUMBER_FONT_XLARGE_SCREEN_LARGE_SIZE   = @"Font/Number_60";
        public const string NUMBER_FONT_XLARGE_SCREEN_MIDDLE_SIZE  = @"Font/Number_60";
        public const string NUMBER_FONT_XLARGE_SCREEN_SMALL_SIZE   = @"Font/Number_35";

        public const string NUMBER_FONT_LARGE_SCREEN_XXLARGE_SIZE = @"Font/Number_60";
        public const string NUMBER_FONT_LARGE_SCREEN_XLARGE_SIZE  = @"Font/Number_60";
        public const string NUMBER_FONT_LARGE_SCREEN_LARGE_SIZE   = @"Font/Number_35";
        public const string NUMBER_FONT_LARGE_SCREEN_MIDDLE_SIZE  = @"Font/Number_26";
        public const string NUMBER_FONT_LARGE_SCREEN_SMALL_SIZE   = @"Font/Number_18";

        public const string NUMBER_FONT_MIDDLE_SCREEN_XXLARGE_SIZE = @"Font/Number_60";
        public const string NUMBER_FONT_MIDDLE_SCREEN_XLARGE_SIZE  = @"Font/Number_35";
        public const string NUMBER_FONT_MIDDLE_SCREEN_LARGE_SIZE   = @"Font/Number_26";
        public const string NUMBER_FONT_MIDDLE_SCREEN_MIDDLE_SIZE  = @"Font/Number_18";
        public const string NUMBER_FONT_MIDDLE_SCREEN_SAMLL_SIZE   = @"Font/Number_18";

        public const string NUMBER_FONT_SMALL_SCREEN_XXLARGE_SIZE = @"Font/Number_35";
        public const string NUMBER_FONT_SMALL_SCREEN_XLARGE_SIZE  = @"Font/Number_26";
        public const string NUMBER_FONT_SMALL_SCREEN_LARGE_SIZE   = @"Font/Number_18";
        public const string NUMBER_FONT_SMALL_SCREEN_MIDDLE_SIZE  = @"Font/Number_18";
        public const string NUMBER_FONT_SMALL_SCREEN_SMALL_SIZE   = @"Font/Number_18";

        /// <summary>
        /// Material twins of the number fonts, paired slot for slot with them the same way
        /// MATERIAL_ pairs with FONT_.
        /// </summary>
        public const string NUMBER_MATERIAL_XLARGE_SCREEN_XXLARGE_SIZE = @"Font/Material_Number_70";
        public const string NUMBER_MATERIAL_XLARGE_SCREEN_XLARGE_SIZE  = @"Font/Material_Number_70";
        public const string NUMBER_MATERIAL_XLARGE_SCREEN_LARGE_SIZE   = @"Font/Material_Number_60";
        public const string NUMBER_MATERIAL_XLARGE_SCREEN_MIDDLE_SIZE  = @"Font/Material_Number_60";
        public const string NUMBER_MATERIAL_XLARGE_SCREEN_SMALL_SIZE   = @"Font/Material_Number_35";

        public const string NUMBER_MATERIAL_LARGE_SCREEN_XXLARGE_SIZE = @"Font/Material_Number_60";
        public const string NUMBER_MATERIAL_LARGE_SCREEN_XLARGE_SIZE  = @"Font/Material_Number_60";
        public const string NUMBER_MATERIAL_LARGE_SCREEN_LARGE_SIZE   = @"Font/Material_Number_35";
        public const string NUMBER_MATERIAL_LARGE_SCREEN_MIDDLE_SIZE  = @"Font/Material_Number_26";
        public const string NUMBER_MATERIAL_LARGE_SCREEN_SMALL_SIZE   = @"Font/Material_Number_18";

        public const string NUMBER_MATERIAL_MIDDLE_SCREEN_XXLARGE_SIZE = @"Font/Material_Number_60";
        public const string NUMBER_MATERIAL_MIDDLE_SCREEN_XLARGE_SIZE  = @"Font/Material_Number_35";
        public const string NUMBER_MATERIAL_MIDDLE_SCREEN_LARGE_SIZE   = @"Font/Material_Number_26";
        public const string NUMBER_MATERIAL_MIDDLE_SCREEN_MIDDLE_SIZE  = @"Font/Material_Number_18";
        public const string NUMBER_MATERIAL_MIDDLE_SCREEN_SAMLL_SIZE   = @"Font/Material_Number_18";

        public const string NUMBER_MATERIAL_SMALL_SCREEN_XXLARGE_SIZE = @"Font/Material_Number_35";
        public const string NUMBER_MATERIAL_SMALL_SCREEN_XLARGE_SIZE  = @"Font/Material_Number_26";
        public const string NUMBER_MATERIAL_SMALL_SCREEN_LARGE_SIZE   = @"Font/Material_Number_18";
        public const string NUMBER_MATERIAL_SMALL_SCREEN_MIDDLE_SIZE  = @"Font/Material_Number_18";
        public const string NUMBER_MATERIAL_SMALL_SCREEN_SMALL_SIZE   = @"Font/Material_Number_18";



        /// <summary>
        /// Row 0 holds font paths and row 1 the material for the same slot, in identical column
        /// order: columns 0–3 are LARGE screen XXLARGE to MIDDLE, 4 MIDDLE MIDDLE, 5 MIDDLE SAMLL,
        /// 6 SMALL SMALL, 7–11 XLARGE XXLARGE to SMALL. Row 0 reads 64, 53, 43, 32, 24, 19, 16,
        /// 106, 106, 86, 64, 48, and CUSTOM_FONT[1,4] is "Font/Material_Conundrum_24", the partner
        /// of [0,4]. Only twelve of the twenty constants per row appear; reordering one row without
        /// the other breaks the pairing.
        /// </summary>
        public static string[,] CUSTOM_FONT = {
            {FONT_LARGE_SCREEN_XXLARGE_SIZE,
            FONT_LARGE_SCREEN_XLARGE_SIZE,
            FONT_LARGE_SCREEN_LARGE_SIZE,
            FONT_LARGE_SCREEN_MIDDLE_SIZE,
            FONT_MIDDLE_SCREEN_MIDDLE_SIZE,
            FONT_MIDDLE_SCREEN_SAMLL_SIZE,
            FONT_SMALL_SCREEN_SMALL_SIZE,
            FONT_XLARGE_SCREEN_XXLARGE_SIZE,
            FONT_XLARGE_SCREEN_XLARGE_SIZE,
            FONT_XLARGE_SCREEN_LARGE_SIZE,
            FONT_XLARGE_SCREEN_MIDDLE_SIZE,
            FONT_XLARGE_SCREEN_SMALL_SIZE},
            {MATERIAL_LARGE_SCREEN_XXLARGE_SIZE,
            MATERIAL_LARGE_SCREEN_XLARGE_SIZE,
            MATERIAL_LARGE_SCREEN_LARGE_SIZE,
            MATERIAL_LARGE_SCREEN_MIDDLE_SIZE,
            MATERIAL_MIDDLE_SCREEN_MIDDLE_SIZE,
            MATERIAL_MIDDLE_SCREEN_SAMLL_SIZE,
            MATERIAL_SMALL_SCREEN_SMALL_SIZE,
            MATERIAL_XLARGE_SCREEN_XXLARGE_SIZE,
            MATERIAL_XLARGE_SCREEN_XLARGE_SIZE,
            MATERIAL_XLARGE_SCREEN_LARGE_SIZE,
            MATERIAL_XLARGE_SCREEN_MIDDLE_SIZE,
            MATERIAL_XLARGE_SCREEN_SMALL_SIZE}
        };

        /// <summary>
        /// Same column layout as CUSTOM_FONT, giving 60, 60, 35, 26, 18, 18, 18, 70, 70, 60, 60, 35
        /// across row 0, so one column index picks the matching slot in either table.
        /// </summary>
        public static string[,] CUSTOM_NUMBER_FONT = {
            {NUMBER_FONT_LARGE_SCREEN_XXLARGE_SIZE,
            NUMBER_FONT_LARGE_SCREEN_XLARGE_SIZE,
            NUMBER_FONT_LARGE_SCREEN_LARGE_SIZE,
            NUMBER_FONT_LARGE_SCREEN_MIDDLE_SIZE,
            NUMBER_FONT_MIDDLE_SCREEN_MIDDLE_SIZE,
            NUMBER_FONT_MIDDLE_SCREEN_SAMLL_SIZE,
            NUMBER_FONT_SMALL_SCREEN_SMALL_SIZE,
            NUMBER_FONT_XLARGE_SCREEN_XXLARGE_SIZE,
            NUMBER_FONT_XLARGE_SCREEN_XLARGE_SIZE,
            NUMBER_FONT_XLARGE_SCREEN_LARGE_SIZE,
            NUMBER_FONT_XLARGE_SCREEN_MIDDLE_SIZE,
            NUMBER_FONT_XLARGE_SCREEN_SMALL_SIZE},
            {NUMBER_MATERIAL_LARGE_SCREEN_XXLARGE_SIZE,
            NUMBER_MATERIAL_LARGE_SCREEN_XLARGE_SIZE,
            NUMBER_MATERIAL_LARGE_SCREEN_LARGE_SIZE,
            NUMBER_MATERIAL_LARGE_SCREEN_MIDDLE_SIZE,
            NUMBER_MATERIAL_MIDDLE_SCREEN_MIDDLE_SIZE,
            NUMBER_MATERIAL_MIDDLE_SCREEN_SAMLL_SIZE,
            NUMBER_MATERIAL_SMALL_SCREEN_SMALL_SIZE,
            NUMBER_MATERIAL_XLARGE_SCREEN_XXLARGE_SIZE,
            NUMBER_MATERIAL_XLARGE_SCREEN_XLARGE_SIZE,
            NUMBER_MATERIAL_XLARGE_SCREEN_LARGE_SIZE,
            NUMBER_MATERIAL_XLARGE_SCREEN_MIDDLE_SIZE,
            NUMBER_MATERIAL_XLARGE_SCREEN_SMALL_SIZE}
        };

        /// <summary>
        /// Static fields initialize in textual order, so this must stay below CUSTOM_FONT and
        /// CUSTOM_NUMBER_FONT or it would capture nulls. It stores references to those same arrays,
        /// so ALL_CUSTOM_FONT[1][0,7] is "Font/Number_70" and a write through either name is seen
        /// by the other.
        /// </summary>
        public static string [][,]  ALL_CUSTOM_FONT = {     CUSTOM_FONT,
                                                            CUSTOM_NUMBER_FONT };

        /// <summary>
        /// Plain int codes 0 to 2 rather than an enum; the compiler does not restrict a variable
        /// holding them to these values.
        /// </summary>
        public const int INFO_HANDLER_NONE = 0;
        public const int INFO_HANDLER_PLAYER_CURRENT = 1;
        public const int INFO_HANDLER_PLAYER_PACK = 2;
	}
}
