/*
 * Holds a list of group-address entries and converts it to and from XML request objects through
 * overrides of ObjectConverterBase hooks. On reading, the header must show category ADDRESS and
 * file type GROUP_ADDRESS. Files whose names start with "group_address" are queued as
 * add_group_addressRequest, and each deserialized request's entries are appended to the list. On
 * writing, the list is cut into requests of at most 50 entries each, named group_address1.xml,
 * group_address2.xml and so on. The public setter and getter copy arrays into and out of the same
 * list.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace ObjectConverter.AddressBook
{

	public class GroupAddress : ObjectConverterBase
	{
		// データ部分を取得および設定
		public void setGroupAddress(pelvavia.GROUP_ADDRESS_ENTRY[] addr) {
			// Replaces rather than merges: the list is emptied first, so a null argument throws
			// only after the old entries are gone.
			this.group_addr_.Clear();
			foreach (pelvavia.GROUP_ADDRESS_ENTRY elem in addr) {
				this.group_addr_.Add(elem);
			}
		}
		public pelvavia.GROUP_ADDRESS_ENTRY[] getGroupAddress() {
			// Returns a new array each call, so resizing or reassigning its slots leaves the
			// stored list untouched.
			return this.group_addr_.ToArray();
		}

		#region ObjectConverterBase抽象メソッドの実装
		/// <summary>
		/// デシリアライズ前事前処理
		/// </summary>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_preProcessDeserialize()
		{
			// Starting from an empty list keeps entries from an earlier load or setter call from
			// mixing with the ones notified afterwards.
			this.group_addr_.Clear();

			return Common.RETCODE.OK;
		}

		/// <summary>
		/// ヘッダー情報チェック処理
		/// </summary>
		/// <param name="info">ヘッダー情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_checkHeaderInfo(HeaderConverter.HeaderInfoFull info)
		{
			// Defaults to ERR so each early return on a mismatch reports failure; only a header
			// passing both checks reaches OK.
			Common.RETCODE ret = Common.RETCODE.ERR;

			// 正しい形式か確認
			if (info.public_info.category_type != CATEGORY_TYPE.ADDRESS)
			{
				Debug.Log.e("Category type error [{0}]", info.public_info.category_type);
				return ret;
			}
			if (info.public_info.file_type != FILE_TYPE.GROUP_ADDRESS)
			{
				Debug.Log.e("File type error [{0}]", info.public_info.file_type);
				return ret;
			}

			return Common.RETCODE.OK;
		}

		/// <summary>
		/// デシリアライズ処理情報設定
		/// </summary>
		/// <param name="files_path">入力ファイルパス</param>
		/// <param name="infos">デシリアライズ処理情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_setDeserializationInfo(string[] files_path, ref List<DeserializeInfo> infos)
		{
			// Never changes from OK: non-matching names are only warned about and skipped, so an
			// empty array or no matching file still succeeds with nothing queued.
			Common.RETCODE ret = Common.RETCODE.OK;

			foreach ( string path in files_path )
			{
				string file_name = Path.GetFileName(path);
				// Case-sensitive prefix test on the bare file name, with the directory dropped;
				// both group_address7.xml and group_address_old.txt would be queued.
				if ( file_name.StartsWith("group_address") )
				{
					// group_address####.xmlはinfosに格納
					infos.Add(new DeserializeInfo(path, typeof(pelvavia.add_group_addressRequest)));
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
			// Stays ERR for an unknown root type or a request whose group_address is null; an
			// empty array gives OK with nothing added.
			Common.RETCODE ret = Common.RETCODE.ERR;

			// グループアドレス
			if ( info.xml_root_type == typeof(pelvavia.add_group_addressRequest) )
			{
				// Direct cast, so an obj of another type throws InvalidCastException even though
				// the root type matched.
				pelvavia.add_group_addressRequest get_addr = (pelvavia.add_group_addressRequest)obj;
				if ( get_addr.group_address != null )
				{
					foreach (pelvavia.GROUP_ADDRESS_ENTRY elem in get_addr.group_address)
					{
						// Appends, so entries from several files build up in the order the objects
						// are notified.
						this.group_addr_.Add(elem);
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
			Common.RETCODE ret = Common.RETCODE.OK;

			int idx = 0;
			int file_num = 1;
			// An empty list skips the loop, so no file is produced and OK is still returned.
			while ( idx < this.group_addr_.Count )
			{
				// 指定アドレス数でファイル分割
				int add_cnt = 0;
				// With 120 entries this gives chunks of 50, 50 and 20; exactly 50 left falls to
				// the else branch, which yields the same 50.
				if ( this.group_addr_.Count - idx > address_num_at_one_file_ )
				{
					// 50件単位
					add_cnt = address_num_at_one_file_;
				}
				else
				{
					// 端数分
					add_cnt = this.group_addr_.Count - idx;
				}
				// グループアドレス
				pelvavia.add_group_addressRequest group_addr = new pelvavia.add_group_addressRequest();
				group_addr.group_address = new pelvavia.GROUP_ADDRESS_ENTRY[add_cnt];
				// Copies the slice idx to idx+add_cnt-1 into the freshly sized array of the new
				// request.
				this.group_addr_.CopyTo(idx, group_addr.group_address, 0, add_cnt);

				// SerializeInfoにXMLデータを付けて infos に格納
				SerializeInfo info = new SerializeInfo("group_address" + file_num.ToString() + ".xml", group_addr, typeof(pelvavia.add_group_addressRequest), Common.XmlNameSpaceDefine.AddressBook);
				infos.Add(info);

				++ file_num;
				// add_cnt is at least 1 while idx < Count, so the loop always ends.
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
		/// グループアドレス一覧
		/// </summary>
		private List<pelvavia.GROUP_ADDRESS_ENTRY> group_addr_ = new List<pelvavia.GROUP_ADDRESS_ENTRY>();
		#endregion
	}

} // end namespace ObjectConverter.AddressBook
