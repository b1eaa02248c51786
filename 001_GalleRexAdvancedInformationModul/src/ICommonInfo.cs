using System.Collections.Generic;
using GalleRex.AdvancedInformationModule.AddinInterface.Common.Utils;

namespace GalleRex.AdvancedInformationModule.AddinInterface
{
    /// <summary>
    /// アドインインターフェース共通情報クラス
    /// </summary>
    public interface ICommonInfo
    {
        /// <summary>
        /// OPD通信対応識別
        /// </summary>
        ushort RallevikID { get; }

        /// <summary>
        /// 言語コード
        /// </summary>
        /// <remarks>言語コードはInterRallevikComDllで定義したdefineを使用。</remarks>
        string LanguageCode { get; set; }

        /// <summary>
        ///  テストアドレス名
        /// </summary>
        string TestDataAddrName { get; set; }

        /// <summary>
        /// 全アクセサリ情報バイナリデータ作成
        /// </summary>
        /// <param name="mappingList">1. 共通情報とアクセサリ情報を格納したリスト</param>
        /// <param name="integratedBin">2. 統合バイナリデータ</param>
        /// <param name="errorList">3. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetIntegratedBinary(MappingList mappingList,
                                          out byte[] integratedBin, out List<TAError> errorList);

        /// <summary>
        /// 共通情報・アクセサリ機能追加情報バイナリ分離処理
        /// </summary>
        /// <param name="integratedBin">7. 統合バイナリデータ</param>
        /// <param name="mappingList">8. 共通情報およびアクセサリ情報格納リスト</param>
        /// <param name="errorList">9. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetSeparatedBinary(byte[] integratedBin,
                                         out MappingList mappingList, out List<TAError> errorList);

        /// <summary>
        /// テスト通信用データバイナリ作成
        /// </summary>
        /// <param name="separetedBin">15. 共通情報アクセサリ情報バイナリ分離情報格納リスト</param>
        /// <param name="integratedBin">16. テスト通信用バイナリデータ</param>
        /// <param name="errorList">17. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return GetCommunicationTestBinary(byte[] separetedBin, 
                     out byte[] integratedBin, out List<TAError> errorList);
       
        /// <summary>
        /// データアドレス重複排除インデックス取得
        /// </summary>
        /// <param name="mappingList">18. GetIntegratedBinaryで使用する、データアドレス情報と付属機能情報を格納するクラスのリスト</param>
        /// <param name="dataAddressIndexList">19. 集約データアドレスに格納されているデータアドレスのインデックスを格納するリスト</param>
        /// <param name="errorList">20. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return CheckDataAddressDuplication(MappingList mappingList,
                           out List<uint> dataAddressIndexList, out List<TAError> errorList);


        /// <summary>
        /// データアドレスの設定情報チェック
        /// </summary>
        /// <param name="mappingList">21.共通情報とアクセサリ情報を格納したリスト</param>
        /// <param name="errorList">22. エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return ValidateSettings(MappingList mappingList, out List<TAError> errorList);

        /// <summary>
        /// CSVエクスポート
        /// </summary>
        /// <param name="mappingList">共通情報とアクセサリ情報を格納したリスト</param>
        /// <param name="dirPath">ディレクトリパス(絶対パスとする)</param>
        /// <param name="errorList">エラー情報一覧リスト</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return ExportCSV(MappingList mappingList, string dirPath, 
                                out List<TAError> errorList);


        /// <summary>
        /// CSVインポート
        /// </summary>
        /// <param name="dirPath">ディレクトリパス(絶対パスとする)</param>
        /// <param name="mappingList">共通情報とアクセサリ情報を格納したリスト</param>
        /// <param name="errorList">インポートできなかったデータのログ情報</param>
        /// <returns>0:OK、 1:NG</returns>
        TAEnum.Return ImportCSV(string dirPath, out MappingList mappingList,
                                out List<TAImportError> errorList);
    }
}
