/*
 * Holds personal address entries and converts them to and from XML request objects by overriding
 * ObjectConverterBase hooks. A header is accepted only with category ADDRESS and file type
 * PERSONAL_ADDRESS. Files whose names start with "personal_address" are queued as
 * add_personal_addressRequest, and the entries from each deserialized request are appended to the
 * list. On writing, the list is broken into requests of at most 50 entries named
 * personal_address1.xml, personal_address2.xml and so on. The public setter and getter work on the
 * same list.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ObjectConverter.AddressBook
{

	public class PersonalAddress : ObjectConverterBase
	{
		// データ部分を取得および設定
		public void setPersonalAddress(pelvavia.PERSONAL_ADDRESS_ENTRY[] addr) {
			// Replaces the whole list; a null argument throws after the list has already been
			// cleared.
			this.personal_addr_.Clear();
			foreach (pelvavia.PERSONAL_ADDRESS_ENTRY elem in addr) {
				this.personal_addr_.Add(elem);
			}
		}
		public pelvavia.PERSONAL_ADDRESS_ENTRY[] getPersonalAddress() {
			// Each call builds a new array, so changes to its slots do not reach the stored list.
			return this.personal_addr_.ToArray();
		}

		#region ObjectConverterBase抽象メソッドの実装
		/// <summary>
		/// デシリアライズ前事前処理
		/// </summary>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_preProcessDeserialize()
		{
			// Clearing makes the entries notified next the only content rather than an addition to
			// earlier data.
			this.personal_addr_.Clear();

			return Common.RETCODE.OK;
		}

		/// <summary>
		/// ヘッダー情報チェック処理
		/// </summary>
		/// <param name="info">ヘッダー情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_checkHeaderInfo(HeaderConverter.HeaderInfoFull info)
		{
			// Early returns keep ERR; OK only when category and file type both match.
			Common.RETCODE ret = Common.RETCODE.ERR;

			// 正しい形式か確認
			if (info.public_info.category_type != CATEGORY_TYPE.ADDRESS)
			{
				Debug.Log.e("Category type error [{0}]", info.public_info.category_type);
				return ret;
			}
			if (info.public_info.file_type != FILE_TYPE.PERSONAL_ADDRESS)
			{
				Debug.Log.e("File type error [{0}]", info.public_info.file_type);
				return ret;
			}

			return Common.RETCODE.OK;
		}

		/// <summary>
		/// デシリアライズ処理情報設定
		/// </summary>
		/// <param name="file_paths">入力ファイルパス</param>
		/// <param name="infos">デシリアライズ処理情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_setDeserializationInfo(string[] file_paths, ref List<DeserializeInfo> infos)
		{
			// Never set to anything but OK; unmatched names are warned and skipped, so an empty or
			// non-matching file set still succeeds with nothing queued.
			Common.RETCODE ret = Common.RETCODE.OK;

			foreach ( string path in file_paths )
			{
				string file_name = Path.GetFileName(path);
				// Case-sensitive prefix match on the bare name, so personal_address12.xml and
				// personal_address.bak both qualify.
				if ( file_name.StartsWith("personal_address") )
				{
					// personal_address####.xmlはinfosに格納
					infos.Add(new DeserializeInfo(path, typeof(pelvavia.add_personal_addressRequest)));
				}
				else
				{
					Debug.Log.w("unknown file name [{0}]", file_name);
				}
			}

			return ret;
		}

		/// <summary>
		/// デシリアライズされたオブジェクト通知
		/// </summary>
		/// <param name="obj">デシリアライズされたオブジェクト</param>
		/// <param name="info">デシリアライズ処理情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_notifyDeserializedObject(object obj, DeserializeInfo info)
		{
			// ERR for an unexpected root type or a request with a null entry array; an empty array
			// still returns OK.
			Common.RETCODE ret = Common.RETCODE.ERR;

			// 個人アドレス
			if ( info.xml_root_type == typeof(pelvavia.add_personal_addressRequest) )
			{
				// Direct cast, which throws InvalidCastException if obj is not this request type.
				pelvavia.add_personal_addressRequest get_addr = (pelvavia.add_personal_addressRequest)obj;
				if ( get_addr.personal_address != null )
				{
					foreach (pelvavia.PERSONAL_ADDRESS_ENTRY elem in get_addr.personal_address)
					{
						// Appends, so entries from several files accumulate in notification order.
						this.personal_addr_.Add(elem);
					}
					ret = Common.RETCODE.OK;
				}
			}
			else
			{
				Debug.Log.w("unknown root type [{0}]", info.xml_root_type);
			}

			return ret;
		}

		/// <summary>
		/// シリアライズ処理情報設定
		/// </summary>
		/// <param name="infos">シリアライズ処理情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_setSerializationInfo(ref List<SerializeInfo> infos)
		{
			// Always OK; an empty list queues no file.
			Common.RETCODE ret = Common.RETCODE.OK;

			int idx = 0;
			int file_num = 1;
			while ( idx < this.personal_addr_.Count )
			{
				// 指定アドレス数でファイル分割
				int add_cnt = 0;
				// Example: 101 entries produce chunks of 50, 50 and 1.
				if ( this.personal_addr_.Count - idx > address_num_at_one_file_ )
				{
					// 50件単位
					add_cnt = address_num_at_one_file_;
				}
				else
				{
					// 端数分
					add_cnt = this.personal_addr_.Count - idx;
				}
				// 個人アドレス
				pelvavia.add_personal_addressRequest personal_addr = new pelvavia.add_personal_addressRequest();
				personal_addr.personal_address = new pelvavia.PERSONAL_ADDRESS_ENTRY[add_cnt];
				// Copies entries idx through idx+add_cnt-1 into the new request's array.
				this.personal_addr_.CopyTo(idx, personal_addr.personal_address, 0, add_cnt);

				// SerializeInfoにXMLデータを付けて infos に格納
				SerializeInfo info = new SerializeInfo("personal_address" + file_num.ToString() + ".xml", personal_addr, typeof(pelvavia.add_personal_addressRequest), Common.XmlNameSpaceDefine.AddressBook);
				infos.Add(info);

				++ file_num;
				// Each pass adds at least 1 to idx, so the loop ends.
				idx += add_cnt;
			}

			return ret;
		}
		#endregion

		#region メンバー変数
		/// <summary>
		/// ファイル１件あたりのアドレス最大数
		/// </summary>
		private const int address_num_at_one_file_ = 50;

		/// <summary>
		/// 個人アドレス一覧
		/// </summary>
		private List<pelvavia.PERSONAL_ADDRESS_ENTRY> personal_addr_ = new List<pelvavia.PERSONAL_ADDRESS_ENTRY>();
		#endregion
	}

} // end namespace ObjectConverter.AddressBook
