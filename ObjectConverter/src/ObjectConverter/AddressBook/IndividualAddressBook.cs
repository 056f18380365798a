/*
 * Keeps a list of individual address-book account entries and turns it into XML request objects
 * and back through ObjectConverterBase hooks. Reading requires a header of category ADDRESS and
 * file type INDIVIDUAL_ADDRESS_BOOK. Files named with the prefix "individual_address" are queued
 * as add_individual_address_book_account_informationRequest, and the accounts in each deserialized
 * request are appended to the list. Writing splits the list into requests of up to 50 accounts
 * named individual_address1.xml, individual_address2.xml and upward. The public setter and getter
 * share that list, the setter replacing its contents.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using ObjectConverter.Common;

namespace ObjectConverter.AddressBook
{

	public class IndividualAddressBook : ObjectConverterBase
	{
		/// <summary>
		/// Clears before copying, so the list holds only the given accounts; a null array throws
		/// after the clear has already run.
		/// </summary>
		public void setIndividualAddrBook(pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] individual_addr_accts) {
			this.list_individual_addr_account_.Clear();
			foreach (pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY elem in individual_addr_accts) {
				this.list_individual_addr_account_.Add(elem);
			}
		}
		public pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[] getIndividualAddrBook() {
			// A new array each time; changing its slots does not change the stored list.
			return this.list_individual_addr_account_.ToArray();
		}

		#region ObjectConverterBase抽象メソッドの実装
		/// <summary>
		/// デシリアライズ前事前処理
		/// </summary>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_preProcessDeserialize()
		{
			// Emptying here makes a load hold only what the following notifications add, not
			// leftovers from the setter or an earlier load.
			this.list_individual_addr_account_.Clear();

			return Common.RETCODE.OK;
		}

		/// <summary>
		/// ヘッダー情報チェック処理
		/// </summary>
		/// <param name="info">ヘッダー情報</param>
		/// <returns>結果コード</returns>
		protected override Common.RETCODE act_checkHeaderInfo(HeaderConverter.HeaderInfoFull info)
		{
			// ERR unless both the category and the file-type checks pass.
			Common.RETCODE ret = Common.RETCODE.ERR;

			// 正しい形式か確認
			if (info.public_info.category_type != CATEGORY_TYPE.ADDRESS)
			{
				Debug.Log.e("Category type error [{0}]", info.public_info.category_type);
				return ret;
			}
			if (info.public_info.file_type != FILE_TYPE.INDIVIDUAL_ADDRESS_BOOK)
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
			// Always returned as OK: unmatched names are warned about and skipped, so no input or
			// no matching file still yields OK with infos unchanged.
			Common.RETCODE ret = Common.RETCODE.OK;

			foreach ( string path in file_paths )
			{
				string file_name = Path.GetFileName(path);
				// Case-sensitive prefix test on the name without its directory;
				// individual_address3.xml and individual_address_backup.xml would both be queued.
				if ( file_name.StartsWith("individual_address") )
				{
					// individual_address####.xmlはinfosに格納
					infos.Add(new DeserializeInfo(path, typeof(pelvavia.add_individual_address_book_account_informationRequest)));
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
			// ERR for an unknown root type or a null account array; an empty array gives OK
			// without adding anything.
			Common.RETCODE ret = Common.RETCODE.ERR;

			// 個別アドレス帳アカウント
			if ( info.xml_root_type == typeof(pelvavia.add_individual_address_book_account_informationRequest) )
			{
				// Direct cast: an obj of a different runtime type throws InvalidCastException.
				pelvavia.add_individual_address_book_account_informationRequest get_addr = (pelvavia.add_individual_address_book_account_informationRequest)obj;
				if ( get_addr.individual_address_book_account_information != null )
				{
					foreach (pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY elem in get_addr.individual_address_book_account_information)
					{
						// Appends, so accounts from several files join in the order the objects
						// arrive.
						this.list_individual_addr_account_.Add(elem);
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
			// Always OK; with an empty list the loop never runs and no file is queued.
			Common.RETCODE ret = Common.RETCODE.OK;

			int idx = 0;
			int file_num = 1;
			while ( idx < this.list_individual_addr_account_.Count )
			{
				// 指定アドレス数でファイル分割
				int add_cnt = 0;
				// Example: 75 accounts give one chunk of 50, then the remaining 25 through the
				// else branch.
				if ( this.list_individual_addr_account_.Count - idx > address_num_at_one_file_ )
				{
					// 50件単位
					add_cnt = address_num_at_one_file_;
				}
				else
				{
					// 端数分
					add_cnt = this.list_individual_addr_account_.Count - idx;
				}

				// 個別アドレス帳アカウント
				pelvavia.add_individual_address_book_account_informationRequest individual_addr
					= new pelvavia.add_individual_address_book_account_informationRequest();
				individual_addr.individual_address_book_account_information = new pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY[add_cnt];
				// Copies add_cnt accounts starting at idx into the new request's array, which is
				// sized to match.
				this.list_individual_addr_account_.CopyTo(idx, individual_addr.individual_address_book_account_information, 0, add_cnt);

				// SerializeInfoにXMLデータを付けて infos に格納
				SerializeInfo info = new SerializeInfo("individual_address" + file_num.ToString() + ".xml", individual_addr, typeof(pelvavia.add_individual_address_book_account_informationRequest), Common.XmlNameSpaceDefine.AddressBook);
				infos.Add(info);

				++ file_num;
				// add_cnt is at least 1 whenever the loop runs, so idx always moves forward and
				// the loop ends.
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
		/// 個別アドレス帳アカウント一覧
		/// </summary>
		private List<pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY> list_individual_addr_account_ = new List<pelvavia.INDIVIDUAL_ADDRESS_ACCOUNT_ENTRY>();
		#endregion
	}

} // end namespace ObjectConverter.AddressBook
