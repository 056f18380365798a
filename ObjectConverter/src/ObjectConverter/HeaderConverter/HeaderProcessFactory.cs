/*
 * Creates the header converter for a HEADER_SUPPORT_VERSION by reflection, so each supported
 * member needs a HeaderProcess_<member> class in this namespace with a public parameterless
 * constructor.
 */
using System;
using ObjectConverter.Debug;

namespace ObjectConverter.HeaderConverter
{
    //
    // ヘッダー処理バージョンごと工場クラス
    //
    internal class HeaderProcessFactory
    {
        // 処理クラスの基底名
        public const string base_class_name = "ObjectConverter.HeaderConverter.HeaderProcess_";

        //
        // 概要：バージョンに対応するヘッダー処理クラスを生成
        // 引数：ver（HEADER_SUPPORT_VERSION）
        // 戻値：HeaderProcessBaseクラス（生成できない場合はNULL）
        //
        public HeaderProcessBase create(HEADER_SUPPORT_VERSION ver)
        {
            HeaderProcessBase item = null;

            string create_class_name = base_class_name + ver.ToString();

            Log.l("HeaderProcessFactory create [{0}]", create_class_name);

            try
            {
                // An unknown name gives a null type, and the exception CreateInstance then throws
                // is caught; a type not derived from HeaderProcessBase yields null through as.
                // Either way the caller gets null.
                Type type = Type.GetType(create_class_name);
                item = Activator.CreateInstance(type) as HeaderProcessBase;
            }
            catch(Exception ex)
            {
                Log.l("class not found [{0}][{1}]", create_class_name, ex);
            }

            return item;
        }
    }
}
