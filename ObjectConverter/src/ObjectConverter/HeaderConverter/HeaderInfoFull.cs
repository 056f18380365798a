/*
 * Holds a full header: public_info for the shared fields, plus collation_key, header_size and
 * file_format, each starting at the default shown until a caller replaces it.
 */
namespace ObjectConverter.HeaderConverter
{
    //
    // ヘッダー情報（フルスペック）
    //
    public class HeaderInfoFull
    {
        public HeaderInfo public_info = new HeaderInfo();

        public int collation_key = 0x01010101;
        public int header_size = 0;
        public FILE_FORMAT file_format = FILE_FORMAT.SECUREZIP_BRAVALIA;

        public enum FILE_FORMAT
        {
            RAW = 0, // 未圧縮
            ZIP = 1, // byte列
            TAR = 2, // tar非圧縮
            SECUREZIP = 3, // tarをpgpコードする形式
            SECUREZIP_BRAVALIA = 4, // SECUREZIPのKMWSDLバージョン
        }
    }
}
