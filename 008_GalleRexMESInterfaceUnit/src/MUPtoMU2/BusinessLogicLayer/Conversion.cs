/*
 * Base class for converted tables. It holds the shared project data manager, the error and warning
 * collection, and a code converter. It also provides column, Base64 and IP address helpers for
 * subclasses. CheckValidRange sorts a numeric string into floating point, signed integer or
 * unsigned integer and returns the matching type code through its out parameter.
 */
using System;
using System.Data;
using System.Text;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;


namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// 変換対象テーブルのクラス
    /// 
    /// 変更履歴　MU2_R28.02_開発 外部仕様追加開発
    /// </summary>
    internal class Conversion
    {
        #region Fields

        /// <summary>
        /// ユーザベースのデータを保管するオブジェクト
        /// </summary>
        protected ProjectDataManager m_Manager;

        /// <summary>
        /// システム固有エラー・ワーニング情報のDatatableを保持するクラスのインスタンス
        /// </summary>
        protected CTErrWarningCollection m_CtErrWarningCollection;

        /// <summary>
        /// コード変換を行うクラスのインスタンス
        /// </summary>
        protected CodeConversion m_CodeConversion;

        #endregion

        #region Constructors

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        internal Conversion()
        {
            // Both singletons must exist before a Conversion is built, while each instance gets
            // its own CodeConversion.
            m_Manager = ConvertManager.Instance().ProjectDataManager;
            m_CtErrWarningCollection = CTErrWarningCollection.Instance();
            m_CodeConversion = new CodeConversion();
        }

        #endregion

        #region Methods

        /// <summary>
        /// 有効な列かを判定する
        /// </summary>
        protected bool IsValidColumn(DataRow row, string columnName)
        {
            // A missing column gives false instead of the exception that row[columnName] would
            // throw.
            bool rc = false;

            // 列が存在するかを検証し
            // 列値がNULLでないかを検証している。
            if ((row.Table.Columns.Contains(columnName)) &&
                (DBNull.Value != row[columnName]))
            {
                rc = true;
            }

            return rc;
        }

        /// <summary>
        /// Base64をデコードする
        /// </summary>
        protected string Base64Encoding(string str)
        {
            // Turns Base64 into bytes and reads those bytes as UTF-8 text; input that is not valid
            // Base64 throws FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(str));
        }

        /// <summary>
        /// 接続先IPアドレスをチェックする
        /// </summary>
        protected bool CheckIPAddress(string str)
        {
            bool rc = false;
            int[] values;

            ParseIPAddress(str, out values);
            if ((0 <= values[0]) && (126 >= values[0]))
            {
                if (0 != values[0])
                {
                    rc = true;
                }
            }
            else if ((128 <= values[0]) && (191 >= values[0]))
            {
                rc = true;
            }
            else if ((192 <= values[0]) && (223 >= values[0]))
            {
                rc = true;
            }

            return rc;
        }

        /// <summary>
        /// IPアドレスを分解する
        /// </summary>
        private bool ParseIPAddress(string text, out int[] values)
        {
            bool isSuccess = false;
            string[] items;
            values = new int[4];

            // Any count other than four parts leaves every value at 0, and then CheckIPAddress
            // sees a first part of 0 and fails.
            items = text.Split(new char[] { '.' });

            if (4 == items.Length)
            {
                // TryParse writes 0 on failure. The &= chain still parses all four parts, and
                // isSuccess becomes false if any part fails.
                isSuccess = int.TryParse(items[0], out values[0]);
                isSuccess &= int.TryParse(items[1], out values[1]);
                isSuccess &= int.TryParse(items[2], out values[2]);
                isSuccess &= int.TryParse(items[3], out values[3]);
            }

            return isSuccess;
        }

        #endregion

        /// <summary>
        /// 有効な範囲内かを判定する
        /// </summary>
        public bool CheckValidRange(string targetValue, out ushort dataType)
        {
            // dataType stays 0 whenever false is returned.
            dataType = 0;

            //---
            // 小数を含む場合（浮動小数とみなす）
            //---
            if (targetValue.Contains(".") || targetValue.Contains("E"))
            {
                // 値の範囲チェック
                double max = 1.7976931348623157E+308;
                double min = -max;
                double minSub = 2.2250738585072014E-308;
                double minSubM = -minSub;
                double inputVal;
                if (double.TryParse(targetValue, out inputVal))
                {
                    // && binds tighter than ||, so this rejects nonzero values whose magnitude is
                    // below minSub, or values outside plus or minus max. For example, "1.0E-310"
                    // is rejected, while "0.0" and "2.5" pass with type 202.
                    if ((0 != inputVal)
                        && (minSubM < inputVal) && (minSub > inputVal)
                        || (inputVal < min) || (max < inputVal))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

                // 浮動小数
                dataType = 202;
            }
            //---
            // マイナス符号を含む場合
            //---
            else if (targetValue.StartsWith("-"))
            {
                int value;
                // 符号付き整数
                if (!int.TryParse(targetValue, out value))
                {
                    return false;
                }

                dataType = 103;
            }
            else
            {
                uint value;
                // 符号なし整数
                if (!uint.TryParse(targetValue, out value))
                {
                    return false;
                }

                dataType = 105;
            }

            return true;
        }
    }
}
