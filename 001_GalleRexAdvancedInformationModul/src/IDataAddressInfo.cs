using System.Collections.Generic;
using System.Windows.Forms;

namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// データアドレス追加情報インターフェースクラス
    /// </summary>
    public interface IDataAddressInfo
    {
        /// <summary>
        ///  データアドレス追加情報バイナリデータ作成　
        /// </summary>
        /// <param name="dataAddressSettingInfoList">1. データアドレス設定情報一覧リスト</param>
        /// <param name="separatedBinList">2. データアドレス追加情報バイナリデータ配列リスト</param>
        /// <param name="errorList">3. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetDataAddressBinaries(
                    List<DataAddressSettingInfo> dataAddressSettingInfoList,
                    out List<byte[]> separatedBinList, 
                    out List<TAError> errorList);


        /// <summary>
        ///  データアドレス機能対応コントロール取得処理
        /// </summary>
        /// <param name="dataAddressName"> 4.取得データアドレス名</param>
        /// <param name="controlList">5.取得コントロールインスタンスを一覧で格納するためのリスト</param>
        /// <param name="errorList">6.エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetDataAddressSupportControls(string dataAddressName, 
                        out List<UserControl> controlList, out List<TAError> errorList);
      

        /// <summary>
        ///  指定データアドレス種別情報取得処理
        /// </summary>
        /// <param name="controlList">10.各コントロールクラスのインスタンスを格納したListクラスのインスタンス</param>
        /// <param name="dataAddressName">11.データアドレス名</param>
        /// <param name="errorList">12.エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetDataAddressInformations(List<UserControl> controlList,
            out string dataAddressName, out List<TAError> errorList);


        /// <summary>
        ///  データアドレス記録種別名取得処理
        /// </summary>
        /// <param name="dataAddressSettingInfo">13.取得するデータアドレスの情報</param>
        /// <param name="dataAddressNames">14.データアドレス記録種別名格納クラスのインスタンス</param>
        /// <param name="errorList">15.エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetDataAddressNames(DataAddressSettingInfo dataAddressSettingInfo,
            out DataAddressName dataAddressNames, out List<TAError> errorList);


        /// <summary>
        ///  データアドレス記録種別名取得処理
        /// </summary>
        /// <param name="dataAddressSettingInfo">13.取得するデータアドレスの情報</param>
        /// <param name="elementNumber">14.の要素数</param>
        /// <param name="dataAddressNames">15.データアドレス記録種別名格納クラスのインスタンス</param>
        /// <param name="errorList">16.エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetDataAddressNames(DataAddressSettingInfo dataAddressSettingInfo,
            uint elementNumber, out DataAddressName dataAddressNames, out List<TAError> errorList);

        /// <summary>
        /// 指定データアドレスが機能拡張の対応するOPD種別かを判定する処理
        /// </summary>
        /// <param name="dataAddressSettingInfo">データアドレス設定情報</param>
        /// <returns>指定したデータアドレスのOPD種別で機能拡張が作成可能(true:作成可能 false:作成不可能)</returns>
        bool IsUsableRallevikDataType(DataAddressSettingInfo dataAddressSettingInfo, out List<DataAddressSettingInfo.RallevikDataType> usableDataType);

    }

}
