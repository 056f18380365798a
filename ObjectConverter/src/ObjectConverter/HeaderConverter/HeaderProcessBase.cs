/*
 * Base for the version-specific header converters that HeaderProcessFactory creates by name.
 * Subclasses implement the two conversions and build or parse the header with the protected
 * helpers. These write and read big-endian integers of 1, 2 or 4 bytes, raw ASCII text and zero
 * padding, and the readers move a shared index forward past each field.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ObjectConverter.HeaderConverter
{
    internal abstract class HeaderProcessBase
    {
        //
        // 概要：バイナリをHeaderInfoに変換
        // 引数：bin（バイナリデータ）
        //      info（ヘッダー情報）
        // 戻値：結果
        //
        public abstract Common.RETCODE convBinaryToHeaderInfo(List<byte> bin, ref HeaderInfoFull info);

        //
        // 概要：HeaderInfoをバイナリに変換
        // 引数：info（ヘッダー情報）
        //      bin（バイナリデータ）
        // 戻値：結果
        //
        public abstract Common.RETCODE convHeaderInfoToBinary(HeaderInfoFull info, ref List<byte> bin);


        //
        // バイナリからintegerを取得して返す
        //
        private const int INTEGER_SIZE_CHAR = 1;
        private const int INTEGER_SIZE_SHORT = 2;
        private const int INTEGER_SIZE_INT = 4;
        /// <summary>
        /// Reads size bytes at index as a big-endian number and moves index past them. On a
        /// little-endian host the bytes are reversed first, so 0x00 0x10 with size 2 becomes 0x10
        /// 0x00 and ToInt16 gives 16. Size 1 yields 0 to 255, while sizes 2 and 4 are signed, so
        /// 0xFF 0xFF gives -1.
        /// </summary>
        protected Common.RETCODE getInteger(List<byte> bin, ref int index, int size, ref int value)
        {
            Common.RETCODE ret = Common.RETCODE.OK;
            byte[] tmp = new byte[size];

            Array.Copy(bin.ToArray(), index, tmp, 0, size);

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tmp);
            }

            switch (size)
            {
                case INTEGER_SIZE_CHAR:
                    value = tmp[0];
                    break;
                case INTEGER_SIZE_SHORT:
                    value = BitConverter.ToInt16(tmp, 0);
                    break;
                case INTEGER_SIZE_INT:
                    value = BitConverter.ToInt32(tmp, 0);
                    break;
                default:
                    break;
            }

            index += size;

            return ret;
        }

        //
        // バイナリからstringを取得して返す
        //
        protected Common.RETCODE getString(List<byte> bin, ref int index, int size, ref string value)
        {
            Common.RETCODE ret = Common.RETCODE.OK;
            byte[] tmp = new byte[size];

            Array.Copy(bin.ToArray(), index, tmp, 0, size);
            // Every byte is decoded, so zero padding stays in the string as '\0' characters and
            // bytes above 0x7F become '?'.
            value = Encoding.ASCII.GetString(tmp);
            index += size;

            return ret;
        }

        //
        // バイナリにintegerをビッグエンディアンとして追加する
        //
        protected Common.RETCODE addInteger(int value, int size, ref List<byte> bin)
        {
            Common.RETCODE ret = Common.RETCODE.OK;
            byte[] tmp = null;

            // Writes value big-endian: 258 with size 2 gives 0x02 0x01 from GetBytes, reversed to
            // 0x01 0x02. Sizes 1 and 2 truncate, so 300 with size 1 writes 44, and any size other
            // than 1 or 2 writes all four bytes.
            switch (size)
            {
                case INTEGER_SIZE_CHAR:
                    tmp = new byte[1];
                    tmp[0] = (byte)value;
                    break;
                case INTEGER_SIZE_SHORT:
                    tmp = BitConverter.GetBytes((short)value);
                    break;
                case INTEGER_SIZE_INT:
                    tmp = BitConverter.GetBytes((int)value);
                    break;
                default:
                    tmp = BitConverter.GetBytes((int)value);
                    break;
            }

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tmp);
            }

            foreach (byte item in tmp)
            {
                bin.Add(item);
            }

            return ret;
        }

        //
        // バイナリにstringを追加する
        //
        protected Common.RETCODE addString(string value, ref List<byte> bin)
        {
            Common.RETCODE ret = Common.RETCODE.OK;
            // Only the encoded characters are added, with no length or terminator, and characters
            // outside ASCII become '?'; a fixed-width field must be filled out separately, for
            // instance with addZeroPadding.
            byte[] tmp = Encoding.ASCII.GetBytes(value);

            foreach (byte item in tmp)
            {
                bin.Add(item);
            }

            return ret;
        }

        //
        // ゼロパディングをバイナリに追加する
        //
        protected Common.RETCODE addZeroPadding(int size, ref List<byte> bin)
        {
            Common.RETCODE ret = Common.RETCODE.OK;

            // A size of 0 or less adds nothing.
            for (int i = 0; i < size; ++i)
            {
                bin.Add(0x00);
            }

            return ret;
        }
    }
}
