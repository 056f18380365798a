/*
 * Reads a file's header through HeaderConverter and hands back only its public part, with the
 * converter's result mapped onto ANALYZE_RESULT. The four known converter results map one-to-one
 * onto codes of the same name.
 */
namespace ObjectConverter
{
    public class HeaderAnalyzer
    {
        public ANALYZE_RESULT analyze(string file_path, ref HeaderInfo info)
        {
            ANALYZE_RESULT ret = ANALYZE_RESULT.SUCCESS;
            HeaderConverter.HeaderConverter converter = new HeaderConverter.HeaderConverter();
            HeaderConverter.HeaderInfoFull full_info = new HeaderConverter.HeaderInfoFull();
            HeaderConverter.HEADER_CONV_RESULT ret_hc = converter.deserialize(file_path, ref full_info);

            // info is overwritten even when conversion fails, so callers must check the returned
            // code before trusting the header values.
            info = full_info.public_info;
            switch (ret_hc)
            {
                case HeaderConverter.HEADER_CONV_RESULT.SUCCESS:
                    ret = ANALYZE_RESULT.SUCCESS;
                    break;
                case HeaderConverter.HEADER_CONV_RESULT.ERROR_FILE_ACCESS:
                    ret = ANALYZE_RESULT.ERROR_FILE_ACCESS;
                    break;
                case HeaderConverter.HEADER_CONV_RESULT.ERROR_NOT_SUPPORT_VERSION:
                    ret = ANALYZE_RESULT.ERROR_NOT_SUPPORT_VERSION;
                    break;
                case HeaderConverter.HEADER_CONV_RESULT.ERROR_OTHER:
                    ret = ANALYZE_RESULT.ERROR_OTHER;
                    break;
                // Any converter result without a mapping is logged with its value and reported as
                // ERROR_OTHER rather than passed through.
                default:
                    Debug.Log.e("Unknown conv ret [{0}]", ret_hc);
                    ret = ANALYZE_RESULT.ERROR_OTHER;
                    break;

            }
            return ret;
        }
    }
}
