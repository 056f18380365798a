/*
 * Internal enums for header version support and header conversion results; zero means none or
 * success.
 */
namespace ObjectConverter.HeaderConverter {
	// ヘッダー対応バージョン
	internal enum HEADER_SUPPORT_VERSION
	{
		NOT_SUPPORT = 0,	// ヘッダー情報なし
		v200,
	}

	// ヘッダー変換結果コード
	internal enum HEADER_CONV_RESULT
	{
		SUCCESS = 0,
		ERROR_NOT_SUPPORT_VERSION,	// 非対応バージョンエラー
		ERROR_FILE_ACCESS,			// ファイルアクセスエラー
		ERROR_OTHER,				// その他エラー(ファイル内容破損含む)
	};
}
