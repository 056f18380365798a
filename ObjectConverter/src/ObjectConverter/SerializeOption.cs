/*
 * Serialization options, where kcfg_header starts as KCFG_HEADER_SETTING.NONE.
 */
namespace ObjectConverter
{
    public class SerializeOption
    {
        public KCFG_HEADER_SETTING kcfg_header = KCFG_HEADER_SETTING.NONE;
	}
}
