/*
 * Result codes: ANALYZE_RESULT for header analysis, CONVERT_RESULT for conversion, which adds file
 * format and bad password errors.
 */
namespace ObjectConverter
{
    public enum ANALYZE_RESULT
    {
        SUCCESS,
        ERROR_FILE_ACCESS,
        ERROR_NOT_SUPPORT_VERSION,
        ERROR_OTHER
    }

    public enum CONVERT_RESULT
    {
        SUCCESS,
        ERROR_FILE_ACCESS,
		ERROR_FILE_FORMAT,
        ERROR_NOT_SUPPORT_VERSION,
        ERROR_OTHER,
		ERROR_BADPASSWORD
    }
}
