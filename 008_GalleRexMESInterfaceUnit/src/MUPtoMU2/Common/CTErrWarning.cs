/*
 * Builds error, warning, info and dialog records from numeric codes and gathers them in one shared
 * collection. CreateErrorInfo picks the message category from the first digit of the code, loads
 * the matching resource text and fills in the parameters. AddErrorInfo stores a record unless one
 * with the same message text is already stored. GetErrorInfo filters stored records by the same
 * first-digit rule, and ClearAll resets the list and the text set together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.Common
{
    /// <summary>
    /// エラー・警告情報インスタンスクラス
    /// </summary>
    public class CTErrInfo
    {
        public CTErrInfo()
        {
        }

        /// <summary>
        /// エラーコードを取得・設定する
        /// </summary>
        public string ErrCode { get; set; }

        /// <summary>
        /// メッセージ種別を取得・設定する
        /// </summary>
        public string MsgType { get; set; }

        /// <summary>
        /// エラー・警告が発生した内容を取得・設定する
        /// </summary>
        public string Occur { get; set; }

        /// <summary>
        /// エラー・警告発生日時を取得・設定する
        /// </summary>
        public DateTime CTDate { get; set; }

        /// <summary>
        /// ログファイル名を取得・設定する
        /// </summary>
        public string LogFile { get; set; }
    }

    /// <summary>
    /// エラー・情報格納クラス
    /// </summary>
    public class CTErrWarningCollection : CTErrInfo
    {
        #region フィールド

        // エラー・警告情報格納用リスト
        private ArrayList m_ErrCollection = new ArrayList();

        // エラー・警告格納チェック用リスト
        private HashSet<string> m_ErrCheckList = new HashSet<string>();

        // インスタンスをいれる入れ物
        private static CTErrWarningCollection m_self = new CTErrWarningCollection();

        // メッセージ種別（ダイアログ）
        public const ushort MESSAGE_TYPE_DIALOG = 1;
        // メッセージ種別（エラー）
        public const ushort MESSAGE_TYPE_ERROR = 2;
        // メッセージ種別（警告M）
        public const ushort MESSAGE_TYPE_WARNING_M = 3;
        // メッセージ種別（警告S）
        public const ushort MESSAGE_TYPE_WARNING_S = 4;
        // メッセージ種別（情報）
        public const ushort MESSAGE_TYPE_INFO = 5;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CTErrWarningCollection()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// エラー情報の格納先を取得・設定する
        /// </summary>
        public ArrayList ErrCollection
        {
            // Returns the live list, so callers see later additions and can change it directly.
            // Changes made that way bypass the duplicate-text set.
            get { return m_ErrCollection; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// エラー・警告情報インスタンスを生成する
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <param name="occurParams">エラー発生パラメータ</param>
        /// <returns>エラー情報格納クラスのインスタンス</returns>
        public static CTErrInfo CreateErrorInfo(decimal errCode, params string[] occurParams)
        {
            try
            {
                string occur = string.Empty;
                // The category is the first character of the code's decimal text: 20103 gives 2,
                // an error. A negative code gives '-', which fails to parse and ends in the catch.
                ushort soolID = ushort.Parse(errCode.ToString().Substring(0, 1));
                string msgName = string.Empty;

                switch (soolID)
                {
                    case MESSAGE_TYPE_DIALOG:
                        // Dialog messages set no type name, so MsgType stays an empty string for
                        // them.
                        occur = global::MUPtoMU2.Properties.DialogMessages.ResourceManager.GetString("Dialog_Msg_" + errCode);
                        break;
                    case MESSAGE_TYPE_ERROR:
                        occur = global::MUPtoMU2.Properties.LogMessages.ResourceManager.GetString("Error_Msg_" + errCode);
                        msgName = global::MUPtoMU2.Properties.LogMessages.Msg_Type_Name_Error;
                        break;
                    case MESSAGE_TYPE_WARNING_M:
                        occur = global::MUPtoMU2.Properties.LogMessages.ResourceManager.GetString("Warning_Msg_" + errCode);
                        msgName = global::MUPtoMU2.Properties.LogMessages.Msg_Type_Name_Warning_Middle;
                        break;
                    case MESSAGE_TYPE_WARNING_S:
                        occur = global::MUPtoMU2.Properties.LogMessages.ResourceManager.GetString("Warning_Msg_" + errCode);
                        msgName = global::MUPtoMU2.Properties.LogMessages.Msg_Type_Name_Warning_Light;
                        break;
                    case MESSAGE_TYPE_INFO:
                        occur = global::MUPtoMU2.Properties.LogMessages.ResourceManager.GetString("Info_Msg_" + errCode);
                        msgName = global::MUPtoMU2.Properties.LogMessages.Msg_Type_Name_Warning_Info;
                        break;
                    default:
                        // Codes starting with 0 or with 6 to 9 have no category and give null.
                        return null;
                }

                // A code with no resource entry also gives null, rather than a record without
                // text.
                if (string.IsNullOrEmpty(occur))
                {
                    return null;
                }

                if (occurParams != null)
                {
                    // Throws FormatException if the text has more placeholders than the parameters
                    // given, and the catch then turns that into null.
                    occur = string.Format(occur, occurParams);
                }

                CTErrInfo obj = new CTErrInfo();
                obj.CTDate = DateTime.Now;
                obj.ErrCode = errCode.ToString();
                obj.MsgType = msgName;
                obj.Occur = occur;
                // For dialog messages the first parameter doubles as the log file name.
                if (MESSAGE_TYPE_DIALOG == soolID && occurParams != null && 0 < occurParams.Length)
                {
                    obj.LogFile = occurParams[0];
                }
                return obj;
            }
            catch
            {
                // Any failure while building the record is reported only as a null result.
                return null;
            }
        }

        /// <summary>
        /// 格納するエラー・警告情報を設定する
        /// </summary>
        /// <param name="ctErrInfo">エラー・警告情報</param>
        public void AddErrorInfo(CTErrInfo ctErrInfo)
        {
            // NULLでなかったら格納する
            if (null != ctErrInfo && !m_ErrCheckList.Contains(ctErrInfo.Occur))
            {
                // Duplicates are judged by message text, not by code. A second record whose Occur
                // equals a stored one is dropped even if its code differs.
                m_ErrCollection.Add(ctErrInfo);
                m_ErrCheckList.Add(ctErrInfo.Occur);
            }
        }

        /// <summary>
        /// 指定したメッセージのエラー・警告情報を取得する
        /// </summary>
        /// <param name="msgType">メッセージ種別</param>
        /// <returns>指定したメッセージのエラー・警告情報</returns>
        public ArrayList GetErrorInfo(ushort msgType)
        {
            ArrayList retColection = new ArrayList();
            ushort result;

            foreach (CTErrInfo err in m_ErrCollection)
            {
                // メッセージコードから種別チェック
                if (ushort.TryParse(err.ErrCode.Substring(0, 1), out result))
                {
                    // Uses the same first-digit rule as CreateErrorInfo, so passing
                    // MESSAGE_TYPE_ERROR returns every stored record whose code starts with 2.
                    if (msgType == result)
                    {
                        // The returned list is new, but it holds the same record objects as the
                        // stored list.
                        retColection.Add(err);
                    }
                }
            }
            return retColection;
        }

        /// <summary>
        /// シングルトンインスタンスを取得する
        /// </summary>
        /// <returns>CTErrWarningインスタンス</returns>
        public static CTErrWarningCollection Instance()
        {
            return m_self;
        }

        /// <summary>
        /// エラー情報のクリア
        /// </summary>
        public void ClearAll()
        {
            // Both collections are cleared together, so a message that was dropped as a duplicate
            // can be added again afterwards.
            m_ErrCollection.Clear();
            m_ErrCheckList.Clear();
        }

        #endregion
    }
}
