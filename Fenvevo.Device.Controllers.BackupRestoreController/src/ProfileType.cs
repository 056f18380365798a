/*
 * Enumerations for profile kinds and for the value sets of media-profile attributes such as
 * texture, color, hole type, coating and paper type. None gives explicit values, so each member's
 * number is its position counted from zero. Inserting or reordering members changes the number of
 * every member after it.
 */
namespace Fenvevo.Device.Controllers.BackupRestoreController
{
    /// <summary>
    /// Two kinds: SizeProfile is 0 and MediaProfile is 1.
    /// </summary>
    public enum ProfileType
    {
        SizeProfile,
        MediaProfile
    }

    /// <summary>
    /// Thirty textures, numbered from ANTIQUE as 0 to WOVE as 29.
    /// </summary>
    public enum MEDIA_PROFILE_TEXTURE_TYPE
    {
        ANTIQUE,
        CALENDARED,
        COCKLE,
        DULL,
        EGGSHELL,
        EMBOSSED_LINEN,
        ENGLISH,
        FELT,
        LAID,
        LIGHT_COCKLE,
        LINEN,
        LUSTER,
        MACHINE_FINISHED,
        MATTE,
        MOTTLED,
        PARCHMENT,
        SATIN,
        SEMI_VELLUM,
        SILK,
        SMOOTH,
        STIPPLE,
        SUEDE,
        SUPER_CALENDARED,
        SUPER_SMOOTH,
        TRADITIONAL_LAID,
        ULTRA_SMOOTH,
        UNCALENDARED,
        VELLUM,
        VELVET,
        WOVE
    }

    /// <summary>
    /// Sixty-four color names: WHITE is 0, BLACK is 1 and WATERBLUE is 63; NO_COLOR and OTHER sit
    /// among the other names rather than at either end.
    /// </summary>
    public enum MEDIA_PROFILE_COLOR_NAME_TYPE
    {
        WHITE,
        BLACK,
        BLUE,
        BROWN,
        BUFF,
        CYAN,
        GOLD,
        GOLDENROD,
        GRAY,
        GREEN,
        IVORY,
        MAGENTA,
        MULTI_COLOR,
        MUSTARD,
        NO_COLOR,
        ORANGE,
        PINK,
        RED,
        SILVER,
        TURQUOISE,
        VIOLET,
        YELLOW,
        ANTIQUEGOLD,
        AQUA,
        BRICKRED,
        CANARY,
        CHERRY,
        CORALRED,
        CREAM,
        DAFFODIL,
        EMERALD,
        FLAMINGO,
        FUCHSIA,
        GRAPE,
        ICEBLUE,
        INTENSIVEYELLOW,
        LAVENDER,
        LEMON,
        LILAC,
        LIME,
        MANILLA,
        MEDIUMBLUE,
        MEDIUMGREEN,
        NATURAL,
        NEONGREEN,
        NEONORANGE,
        NEONPINK,
        NEONYELLOW,
        OLDGOLD,
        ORCHID,
        OTHER,
        PALEBLUE,
        PEACH,
        PAPPERMINT,
        PERIWINKLE,
        PUMPKIN,
        PURPLE,
        SALMON,
        SMOKE,
        SPRINGGREEN,
        SUNYELLOW,
        TAN,
        VANILLA,
        WATERBLUE
    }

    /// <summary>
    /// LEF is 0 and so is the default value; SEF is 1.
    /// </summary>
    public enum MEDIA_PROFILE_FEED_DIRECTION_TYPE
    {
        LEF,
        SEF
    }

    /// <summary>
    /// INCH 0, MILLI 1, POINT 2; a zero-initialised value reads as INCH.
    /// </summary>
    public enum MEDIA_PROFILE_DIMENSION_UNIT_TYPE
    {
        INCH,
        MILLI,
        POINT
    }

    /// <summary>
    /// Thirty-two hole and binding patterns with NONE as 0. _7ROUND, numbered 25, has a leading
    /// underscore because an identifier cannot start with a digit, and ToString also returns it
    /// with that underscore.
    /// </summary>
    public enum MEDIA_PROFILE_HOLE_TYPE
    {
        NONE,
        S_GENERIC,
        GENERIC_2HOLE,
        DIN_2HOLE,
        ISO_2HOLE,
        US_2HOLE_A,
        US_2HOLE_B,
        GENERIC_3HOLE,
        US_3HOLE,
        GENERIC_4HOLE,
        DIN_4HOLE_A4,
        DIN_4HOLE_A5,
        SWEDISH_4HOLE,
        US_4HOLE,
        GENERIC_5HOLE,
        US_5HOLE_A,
        US_5HOLE_B,
        US_5HOLE_C,
        GENERIC_6HOLE,
        NORWEGIAN_4ROUND,
        DIN_6HOLE_A5,
        GENERIC_7HOLE,
        US_7HOLE_A,
        US_7HOLE_B,
        US_7HOLE_C,
        _7ROUND,
        US_PLASTIC_COMB,
        EUROPEAN_PLASTIC_COMB,
        WIRE_COMB_ROUND,
        WIRE_COMB_SQUARE,
        WIRE_COMB_SQUARE_SMALL,
        SPIRAL_BINDING
    }

    /// <summary>
    /// Nine coatings; NONE is 0, so a zero-initialised value reads as NONE.
    /// </summary>
    public enum MEDIA_PROFILE_COATING_TYPE
    {
        NONE,
        GLOSSY,
        HIGH_GLOSS,
        INK_JET,
        MATTE,
        SATIN,
        SEMIGLOSS,
        COATED,
        PEARLESCENT
    }

    /// <summary>
    /// Five base media types, with PAPER first as 0.
    /// </summary>
    public enum MEDIA_PROFILE_PAPER_TYPE
    {
        PAPER,
        TRANSPARENCY,
        MAGNETIC,
        FOIL_LAMINATED,
        SYNTHETIC
    }

    /// <summary>
    /// Fifteen detail values, each with the DETAILS_ prefix in its name and in its ToString text.
    /// </summary>
    public enum MEDIA_PROFILE_PAPER_DETAIL_TYPE
    {
        DETAILS_PLAIN,
        DETAILS_CARDBOARD,
        DETAILS_CONTINUOUS_LONG,
        DETAILS_CONTINUOUS_SHORT,
        DETAILS_ENVELOPE,
        DETAILS_ENVELOPE_PLAIN,
        DETAILS_ENVELOPE_WINDOW,
        DETAILS_FULL_CUT_TABS,
        DETAILS_LABELS,
        DETAILS_LETTERHEAD,
        DETAILS_MULTI_PART_FORM,
        DETAILS_PHOTOGRAPHIC,
        DETAILS_PRECUT_TABS,
        DETAILS_STATIONERY,
        DETAILS_TAB_STOCK
    }

    /// <summary>
    /// SHORT is 0 and LONG is 1, so the default value of this type is SHORT.
    /// </summary>
    public enum MEDIA_PROFILE_GRAIN_DIRECTION_TYPE
    {
        SHORT,
        LONG
    }
}
