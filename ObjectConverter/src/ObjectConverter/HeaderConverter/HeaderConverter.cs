/*
 * Writes and reads the fixed header of an output file. serialize may first write an ASCII prefix
 * when opt.kcfg_header is IC_CARD. It then maps project_code plus version to a
 * HEADER_SUPPORT_VERSION member, lets HeaderProcessFactory create the matching HeaderProcessBase
 * subclass to build the bytes, and appends them. deserialize reads the file, removes the KCFG
 * wrapping when present, takes the version from bytes 4 to 7, and hands the bytes to the same kind
 * of subclass to fill a HeaderInfoFull. serialize still converts after a failed prefix write, but
 * appends nothing unless every step succeeded; deserialize stops at the first failure.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using ObjectConverter.Debug;
using ObjectConverter.Common;

namespace ObjectConverter.HeaderConverter
{
    internal class HeaderConverter
    {
        /// <summary>
        /// Offset and length of the ASCII version tag inside the header bytes, which are bytes 4,
        /// 5, 6 and 7.
        /// </summary>
        private const int Version_Index_ = 4;
        private const int Version_Size_ = 4;

        //
        // 概要：ヘッダーシリアライズ
        // 引数：file_path（出力ファイル）
        //       info（ヘッダー情報）
        //       opt（シリアライズオプション）
        // 戻値：結果
        //
        public HEADER_CONV_RESULT serialize(string file_path, HeaderInfoFull info, SerializeOption opt)
        {
            HEADER_CONV_RESULT ret = HEADER_CONV_RESULT.SUCCESS;
            FileUtility file = new FileUtility(file_path);

            // The prefix goes out through writeFile before anything else, and the header bytes
            // follow later through writeAddFile, so in the IC_CARD case these ASCII bytes come
            // first in the file.
            if (KCFG_HEADER_SETTING.IC_CARD == opt.kcfg_header)
            {
                string tmp = "!R!KCFG\"ETRG\",1;";
                List<byte> kcfg = new List<byte>(Encoding.ASCII.GetBytes(tmp));

                RETCODE retcode = file.writeFile(kcfg, kcfg.Count);
                if (RETCODE.OK != retcode)
                {
                    Log.e("kcfg header write error");
                    // A failed prefix write does not stop the conversion below, but ret is no
                    // longer SUCCESS, so the header is not appended; a later version or conversion
                    // error overwrites this value.
                    ret = HEADER_CONV_RESULT.ERROR_FILE_ACCESS;
                }
            }

            List<byte> binary = new List<byte>();
            HeaderProcessFactory factory = new HeaderProcessFactory();

            // The lookup joins project_code and version and needs that text to equal a
            // HEADER_SUPPORT_VERSION member name; the factory then picks its HeaderProcess_ class
            // by the same name.
            HEADER_SUPPORT_VERSION ver = this.getHeaderVersion(info.public_info.project_code, info.public_info.version);

            if (HEADER_SUPPORT_VERSION.NOT_SUPPORT != ver)
            {
                HeaderProcessBase header_proc = factory.create(ver);
                if (header_proc != null)
                {
                    RETCODE retcode = header_proc.convHeaderInfoToBinary(info, ref binary);
                    // The fields are logged whether or not the conversion succeeded.
                    this.debugOutputHeaderInfoLog(info);

                    if (RETCODE.OK != retcode)
                    {
                        Log.e("Header info conv error");
                        ret = HEADER_CONV_RESULT.ERROR_OTHER;
                    }
                }
                else
                {
                    Log.e("Factory error");
                    ret = HEADER_CONV_RESULT.ERROR_OTHER;
                }
            }
            else
            {
                Log.e("project code or version is invalid [{0}][{1}]", info.public_info.project_code, info.public_info.version);
                ret = HEADER_CONV_RESULT.ERROR_NOT_SUPPORT_VERSION;
            }


            // Appending happens only if every step above, the prefix write included, left SUCCESS;
            // otherwise at most the prefix has been written.
            if (HEADER_CONV_RESULT.SUCCESS == ret)
            {
                RETCODE retcode = file.writeAddFile(binary, binary.Count);
                if (RETCODE.OK != retcode)
                {
                    Log.e("header write error");
                    ret = HEADER_CONV_RESULT.ERROR_FILE_ACCESS;
                }
            }

            return ret;
        }

        //
        // 概要：ヘッダーデシリアライズ
        // 引数：file_path（入力ファイル）
        //       info（ヘッダー情報）
        // 戻値：結果
        //
        public HEADER_CONV_RESULT deserialize(string file_path, ref HeaderInfoFull info)
        {
            HEADER_CONV_RESULT ret = HEADER_CONV_RESULT.SUCCESS;
            FileUtility file = new FileUtility(file_path);
            List<byte> header = new List<byte>();

            Log.l("Header deserialize [{0}] <<<", file_path);

            // file check
            if (!File.Exists(file_path))
            {
                // A missing file returns at once, before any size or read call.
                Log.e("File Not Found! [{0}]", file_path);
                ret = HEADER_CONV_RESULT.ERROR_FILE_ACCESS;
                return ret;
            }

            int kcfg_header = 0;
            int file_size = file.getFileSize();

            RETCODE retcode = RETCODE.OK;
            // When isKCFGFormatData returns true, the kcfg_header value it sets is subtracted from
            // the file size to give the read length and is also passed as readFile's last
            // argument; the 10-character text "WRED;EXIT;" is then cut from the end of what was
            // read.
            if (file.isKCFGFormatData(ref kcfg_header))
            {
                retcode = file.readFile(ref header, file_size - kcfg_header, kcfg_header);
                // A read shorter than those 10 bytes counts as a file-access error, which also
                // keeps RemoveRange from getting a negative start index.
                if (RETCODE.OK != retcode || header.Count < "WRED;EXIT;".Length)
                {
                    ret = HEADER_CONV_RESULT.ERROR_FILE_ACCESS;
                    Log.e("deserialize error [{0}]", ret);
                    return ret;
                }
                header.RemoveRange(header.Count - "WRED;EXIT;".Length, "WRED;EXIT;".Length);
            }
            else
            {
                // Otherwise the whole file_size is requested with 0 as the last argument, and no
                // trailer is removed.
                retcode = file.readFile(ref header, file_size, 0);
            }
            HEADER_SUPPORT_VERSION ver = HEADER_SUPPORT_VERSION.NOT_SUPPORT;

            if (RETCODE.OK == retcode)
            {
                // Needs at least 8 bytes; a shorter header returns NOT_SUPPORT.
                ver = getHeaderVersion(header);
                if (HEADER_SUPPORT_VERSION.NOT_SUPPORT == ver)
                {
                    ret = HEADER_CONV_RESULT.ERROR_NOT_SUPPORT_VERSION;
                    Log.e("deserialize error [{0}]", ret);
                }
            }
            else
            {
                ret = HEADER_CONV_RESULT.ERROR_FILE_ACCESS;
                Log.e("deserialize error [{0}]", ret);
            }

            if (HEADER_CONV_RESULT.SUCCESS == ret)
            {
                HeaderProcessFactory factory = new HeaderProcessFactory();

                // ver cannot be NOT_SUPPORT here, since that case already set ret to
                // ERROR_NOT_SUPPORT_VERSION; create still returns null when no HeaderProcess_
                // class exists for the member.
                HeaderProcessBase header_proc = factory.create(ver);
                if (header_proc != null)
                {
                    retcode = header_proc.convBinaryToHeaderInfo(header, ref info);
                    // info is logged even when convBinaryToHeaderInfo fails, so the log shows
                    // whatever info holds at that point.
                    this.debugOutputHeaderInfoLog(info);

                    if (RETCODE.OK != retcode)
                    {
                        ret = HEADER_CONV_RESULT.ERROR_OTHER;
                        Log.e("convert to header info error [{0}]", ret);
                    }
                }
                else
                {
                    ret = HEADER_CONV_RESULT.ERROR_OTHER;
                    Log.e("deserialize error [{0}]", ret);
                }
            }

            Log.l("Header deserialize [{0}] >>>", ret);

            return ret;
        }


        //
        // バイナリから該当バージョンを抽出
        //
        private HEADER_SUPPORT_VERSION getHeaderVersion(List<byte> bin)
        {
            HEADER_SUPPORT_VERSION ret = HEADER_SUPPORT_VERSION.NOT_SUPPORT;
            byte[] tmp = new byte[Version_Size_];

            if (bin.Count < Version_Index_ + Version_Size_)
            {
                Log.l("Bin Version [{0}]", ret);
                return ret;
            }

            // バージョン箇所のバイナリを抽出
            for (int i = 0; i < Version_Size_; ++i)
            {
                tmp[i] = bin[Version_Index_ + i];
            }
            // Encoding.ASCII turns any byte above 0x7F into '?', so such a tag matches no member
            // name.
            string version = Encoding.ASCII.GetString(tmp);

            // バージョンが一致するEnumを抽出
            foreach (HEADER_SUPPORT_VERSION entry in System.Enum.GetValues(typeof(HEADER_SUPPORT_VERSION)))
            {
                // The comparison is exact and case-sensitive, and the tag is always four
                // characters, so only members whose names are four characters long can be found
                // from a header; with no match the result stays NOT_SUPPORT.
                if (entry.ToString().Equals(version))
                {
                    ret = entry;
                    break;
                }
            }

            Log.l("Bin Version [{0}]", ret);

            return ret;
        }

        //
        // バージョンから該当Enumを抽出
        //
        private HEADER_SUPPORT_VERSION getHeaderVersion(string project_code, string version)
        {
            HEADER_SUPPORT_VERSION ret = HEADER_SUPPORT_VERSION.NOT_SUPPORT;
            // Example: project_code "AB" and version "12" give "AB12", which matches only a member
            // named exactly AB12; a null part joins as an empty string.
            string ver = project_code + version;

            // バージョンが一致するEnumを抽出
            foreach (HEADER_SUPPORT_VERSION entry in System.Enum.GetValues(typeof(HEADER_SUPPORT_VERSION)))
            {
                if (entry.ToString().Equals(ver))
                {
                    ret = entry;
                    break;
                }
            }

            return ret;
        }

        //
        // Debug用ヘッダー情報出力
        // 引数：info（ヘッダー情報）
        //
        private void debugOutputHeaderInfoLog(HeaderInfoFull info)
        {
            Log.l("### HeaderInfo ###");

            Log.l("header_size              :{0}", info.header_size);
            Log.l("machine_code             :{0}", info.public_info.machine_code);
            Log.l("version                  :{0}", info.public_info.project_code + info.public_info.version);
            Log.l("category_type            :{0}", info.public_info.category_type);
            Log.l("file_type                :{0}", info.public_info.file_type);
            Log.l("area_code                :{0}", info.public_info.area_code);
            Log.l("model                    :{0}", info.public_info.model);
            Log.l("color_type               :{0}", info.public_info.color_type);
        }
    }
}
