using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// 付属機能追加情報IFクラス
    /// </summary>
    public interface IAccessoryInfo
    {
        /// <summary>
        ///  デバイス種別名
        /// </summary>
        string DeviceTypeName { get; }

        /// <summary>
        ///  アクセサリ画像
        /// </summary>
        Image AccessoryImage { get; }

        /// <summary>
        ///  アクセサリ アイコン
        /// </summary>
        Icon AccessoryIcon { get; }

        /// <summary>
        /// 付属機能サマリ画面作成処理
        /// </summary>
        /// <param name="separatedBin">付属機能追加情報バイナリデータ</param>
        /// <param name="controlList">7. 取得コントロールインスタンスを一覧で格納するためのリスト</param>
        /// <param name="errorList">8. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetAccessoryControls(byte[] separatedBin,
                        out List<UserControl> controlList, out List<TAError> errorList);


        /// <summary>
        /// 付属機能アクセサリーサマリー作成処理
        /// </summary>
        /// <param name="separatedBinList">1. 全アクセサリ情報バイナリ</param>
        /// <param name="summaryList">2. 取得アクセサリサマリー情報一覧リスト</param>
        /// <param name="errorList">3. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetAccessorySummaries(List<byte[]> separatedBinList,
                              out List<AccessorySummary> summaryList, out List<TAError> errorList);


        /// <summary>
        /// 付属機能追加情報バイナリ生成
        /// </summary>
        /// <param name="controlList">9. 各コントロールクラスのインスタンスを格納したListクラスのインスタンス</param>
        /// <param name="separatedBin">10. 付属機能追加情報バイナリデータ</param>
        /// <param name="errorList">11. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetAccessoryBinary(List<UserControl> controlList,
                                         out byte[] separatedBin, out List<TAError> errorList);
    }
}
