namespace ObjectConverter.Common
{
	#region  public列挙型
	/// <summary>
	/// 結果コード
	/// </summary>
	public enum RETCODE
	{
		/// <summary>
		/// Any result other than OK counts as a failure in the converters' checks.
		/// </summary>
		OK = 0,
		ERR,
	};
	#endregion
}
