/*
 * Converts the version 2.00 file header between a byte list and a HeaderInfoFull. The record is a
 * fixed 32 bytes, and its field widths add up to SIZE_HEADER: 4+1+3+2+1+1+1+1+4+4+1+1+8.
 * convHeaderInfoToBinary writes the fields in that order, fitting strings to their widths and
 * zero-filling the reserved tail. convBinaryToHeaderInfo reads them back in the same order through
 * the shared pos cursor and stops before the reserved tail. The category byte and the file-type
 * byte together make up the full FILE_TYPE value.
 */
using System;
using System.Collections.Generic;
using ObjectConverter.Common;
using ObjectConverter.Debug;

namespace ObjectConverter.HeaderConverter
{
	/// <summary>
	/// ヘッダ処理ver2.00
	/// </summary>
	internal class HeaderProcess_v200 : HeaderProcessBase
	{
		/// <summary>
		/// Total header length, followed by each field's width in record order; changing any width
		/// shifts every later field, and the widths must still add up to this total.
		/// </summary>
		private const int SIZE_HEADER				= 32;
		private const int HEADER_MODEL_NAME_LEN		= 4;
		private const int HEADER_PROJECT_LEN		= 1;
		private const int HEADER_VERSION_LEN		= 3;
		private const int HEADER_SIZE				= 2;
		private const int HEADER_FILE_FORMAT		= 1;
		private const int HEADER_CATEGORY_TYPE		= 1;
		private const int HEADER_FILE_TYPE			= 1;
		private const int HEADER_DEST_CODE			= 1;
		private const int HEADER_RESERVE_INT		= 4;
		private const int HEADER_COLLATION_KEY		= 4;
		private const int HEADER_MODEL_TYPE			= 1;
		private const int HEADER_COLOR				= 1;
		private const int HEADER_RESERVE				= 8;

		/// <summary>
		/// バイナリ→ヘッダ情報変換
		/// </summary>
		/// <param name="bin"></param>
		/// <param name="info"></param>
		/// <returns></returns>
		public override RETCODE convBinaryToHeaderInfo(List<byte> bin, ref HeaderInfoFull info)
		{
			RETCODE ret = RETCODE.OK;
			
			Log.l("convBinaryToHeaderInfo ver 200 bin size[{0}] <<<", bin.Count);

			// Input shorter than 32 bytes is rejected before any field is read, so info is left
			// unchanged; any bytes after the fields read below are ignored.
			if( bin.Count < SIZE_HEADER)
			{
				Log.l("Header Size is invalid [{0}]", bin.ToArray().Length);
				return RETCODE.ERR;
			}

			int pos = 0;
			string str = "";
			int val = 0;
			int val_color = 0;

			getString(bin, ref pos, HEADER_MODEL_NAME_LEN, ref str);
			info.public_info.machine_code = str;

			getString(bin, ref pos, HEADER_PROJECT_LEN, ref str);
			info.public_info.project_code = str;

			getString(bin, ref pos, HEADER_VERSION_LEN, ref str);
			info.public_info.version = str;

			getInteger(bin, ref pos, HEADER_SIZE, ref val);
			info.header_size = val;
			Log.l("Header Size   [{0}]", val);

			getInteger(bin, ref pos, HEADER_FILE_FORMAT, ref val);
			info.file_format = (HeaderInfoFull.FILE_FORMAT)val;

			// The category is held in val_color because the next field needs it: file_type is the
			// category in the high byte and the file-type byte in the low byte, so category 0x03
			// with file byte 0x05 gives 0x0305.
			getInteger(bin, ref pos, HEADER_CATEGORY_TYPE, ref val_color);
			info.public_info.category_type = (CATEGORY_TYPE)val_color;

			getInteger(bin, ref pos, HEADER_FILE_TYPE, ref val);
			info.public_info.file_type = (FILE_TYPE)(val_color << 8 | val);

			getInteger(bin, ref pos, HEADER_DEST_CODE, ref val);
			info.public_info.area_code = (AREA_CODE)val;

			// Two four-byte fields are read into the same variable; the reserved one is
			// overwritten, and only the second becomes collation_key.
			getInteger(bin, ref pos, HEADER_RESERVE_INT, ref val);
			getInteger(bin, ref pos, HEADER_RESERVE_INT, ref val);
			info.collation_key = val;

			getInteger(bin, ref pos, HEADER_MODEL_TYPE, ref val);
			info.public_info.model = (MODEL_TYPE)val;

			getInteger(bin, ref pos, HEADER_COLOR, ref val);
			info.public_info.color_type = (COLOR_TYPE)val;

			
			Log.l("convBinaryToHeaderInfo ver 200 bin size[{0}] >>>", bin.Count);

			return ret;
		}

		/// <summary>
		/// ヘッダ情報→バイナリ変換
		/// </summary>
		/// <param name="info"></param>
		/// <param name="bin"></param>
		/// <returns></returns>
		public override RETCODE convHeaderInfoToBinary(HeaderInfoFull info, ref List<byte> bin)
		{
			RETCODE ret = RETCODE.OK;

			Log.l("convHeaderInfoToBinary ver 200 <<<");

			bin.Clear();
			// As a side effect, the caller's info gets header_size set to 32, matching the size
			// field written below.
			info.header_size = SIZE_HEADER;

			addFixedString(info.public_info.machine_code, HEADER_MODEL_NAME_LEN, ref bin);
			addFixedString(info.public_info.project_code, HEADER_PROJECT_LEN, ref bin);
			addFixedString(info.public_info.version, HEADER_VERSION_LEN, ref bin);
			addInteger(SIZE_HEADER, HEADER_SIZE, ref bin);
			addInteger((int)info.file_format, HEADER_FILE_FORMAT, ref bin);
			addInteger((int)info.public_info.category_type, HEADER_CATEGORY_TYPE, ref bin);

			// Only the low byte of file_type is stored, since its high byte is the category
			// written just above; reading joins the two again.
			int val = (int)info.public_info.file_type;
			addInteger(val & 0xff, HEADER_FILE_TYPE, ref bin);
			addInteger((int)info.public_info.area_code, HEADER_DEST_CODE, ref bin);
			addInteger(0, HEADER_RESERVE_INT, ref bin);
			// The collation field always carries the fixed value from generateCollationKey, not
			// info.collation_key.
			addInteger(generateCollationKey(), HEADER_COLLATION_KEY, ref bin);
			addInteger((int)info.public_info.model, HEADER_MODEL_TYPE, ref bin);
			addInteger((int)info.public_info.color_type, HEADER_COLOR, ref bin);
			// The reserved tail closes the record; with every field at its declared width, the
			// total is 32 bytes.
			addZeroPadding(HEADER_RESERVE, ref bin);

			Log.l("convHeaderInfoToBinary ver 200 bin size[{0}]>>>", bin.Count);

			return ret;
		}

		private int generateCollationKey()
		{
			return 0x01010101;
		}

		/// <summary>
		/// Writes a string into a field of fixed width, cutting it or zero-padding it to fit.
		/// </summary>
		private void addFixedString(string str, int len, ref List<byte> bin)
		{
			// The start offset lets the bytes added by addString be measured. With len 4, a string
			// that adds 6 bytes loses its last 2, and one that adds 2 bytes gets 2 zero bytes.
			int start = bin.Count;
			addString(str, ref bin);
			int written = bin.Count - start;
			if (written > len)
			{
				bin.RemoveRange(start + len, written - len);
			}
			else if (written < len)
			{
				addZeroPadding(len - written, ref bin);
			}
		}
	}
}
