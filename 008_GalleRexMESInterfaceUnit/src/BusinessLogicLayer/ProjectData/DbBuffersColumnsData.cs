/*
 * Wraps one row of the DB_BUF table as typed properties over the DataRow. OptimaizeData resets a
 * row whose flag is not 1 to its defaults through InitializeData. For a row with flag 1, it brings
 * the resend settings into line with each other. IsValidData, IsValidNotice and IsValidRequest all
 * reduce to the same flag test. UniqueName and UniqueNameColumnsName give the buffer name and its
 * column.
 */
using System.Collections.Generic;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class DbBuffersColumnsData : ColumnsData
    {
        #region プロパティ

        /// <summary>
        /// DBバッファID 取得用プロパティ
        /// </summary>
        public ushort DbBufferId
        {
            // Each getter converts its column with ToUInt16, or with ToInt16 or ToString where the
            // type differs, and each setter writes the value straight back into the row.
            get { return ToUInt16(m_row["DB_BUF_ID"]); }
            set { m_row["DB_BUF_ID"] = value; }
        }

        /// <summary>
        /// フラグID 取得用プロパティ
        /// </summary>
        public ushort DbBufferFlg
        {
            get { return ToUInt16(m_row["DB_BUF_FG"]); }
            set { m_row["DB_BUF_FG"] = value; }
        }

        /// <summary>
        /// ＤＢバッファ名 取得用プロパティ
        /// </summary>
        public string DbBufferName
        {
            get { return ToString(m_row["DB_BUF_NM"]); }
            set { m_row["DB_BUF_NM"] = value; }
        }

        /// <summary>
        /// ＤＢバッファサイズ 取得用プロパティ
        /// </summary>
        public ushort DbBufferSize
        {
            get { return ToUInt16(m_row["DB_BUF_SZ"]); }
            set { m_row["DB_BUF_SZ"] = value; }
        }

        /// <summary>
        /// 再送計画 取得用プロパティ
        /// </summary>
        public ushort ResendPlanFlg
        {
            get { return ToUInt16(m_row["RSND_PLN_FG"]); }
            set { m_row["RSND_PLN_FG"] = value; }
        }

        /// <summary>
        /// 自動再送タイミング 取得用プロパティ
        /// </summary>
        public ushort AutoResendTimmingCode
        {
            get { return ToUInt16(m_row["AT_RSND_TMMNG_CD"]); }
            set { m_row["AT_RSND_TMMNG_CD"] = value; }
        }

        /// <summary>
        /// 曜日 取得用プロパティ
        /// </summary>
        public ushort Day
        {
            get { return ToUInt16(m_row["DAY"]); }
            set { m_row["DAY"] = value; }
        }

        /// <summary>
        /// 再送時間（時） 取得用プロパティ
        /// </summary>
        public short ResendHour
        {
            // Hour and minute are signed shorts read with ToInt16, unlike the other numeric
            // columns.
            get { return ToInt16(m_row["RSND_HR"]); }
            set { m_row["RSND_HR"] = value; }
        }

        /// <summary>
        /// 再送時間（分） 取得用プロパティ
        /// </summary>
        public short ResendMinute
        {
            get { return ToInt16(m_row["RSND_MIN"]); }
            set { m_row["RSND_MIN"] = value; }
        }

        /// <summary>
        /// 通信異常時の挙動 取得用プロパティ
        /// </summary>
        public ushort RecoveryBehaviorCode
        {
            get { return ToUInt16(m_row["RCVRY_BHVR_CD"]); }
            set { m_row["RCVRY_BHVR_CD"] = value; }
        }
        #endregion


        #region Interfaceの実装
        /// <summary>
        /// ユニークな名前　取得用プロパティ
        /// </summary>
        public override string UniqueName
        {
            // The buffer name, taken from the DB_BUF_NM column named below, is used as this row's
            // unique name.
            get { return DbBufferName; }
        }

        /// <summary>
        /// ユニークな名前の列名　取得用プロパティ
        /// </summary>
        public override string UniqueNameColumnsName
        {
            get { return "DB_BUF_NM"; }
        }
        #endregion



        public DbBuffersColumnsData()
        {
            //テーブル定義からデータテーブルの構成を取得
            DataTable newDataTable = new DataTable();
            // Builds an empty table with the "DB_BUF" column layout, so the new row has every
            // column the properties use.
            Common.TableDefinition.CreateDataTable(1, "DB_BUF", out newDataTable);

            //新しい行を作成 
            Row = newDataTable.NewRow();
        }

        public DbBuffersColumnsData(DataRow row)
        {
            // Wraps the caller's row itself, so property setters change that row in its own table.
            Row = row;
        }



        /// <summary>
        /// One wrapper per row in table order; an empty table yields an empty list.
        /// </summary>
        public static List<DbBuffersColumnsData> GetLists(DataTable dt)
        {
            List<DbBuffersColumnsData> infos = new List<DbBuffersColumnsData>();

            foreach (DataRow row in dt.Rows)
            {
                infos.Add(new DbBuffersColumnsData(row));
            }

            return infos;
        }


        /// <summary>
        /// データを最適化する。NULLやDBNull.Valueは最適値に変更される。
        /// </summary>
        public override void OptimaizeData()
        {
            // データが有効でない場合は初期設定に戻す
            if (!IsValidData())
            {
                // A row whose flag is not 1 is rebuilt from defaults with its ID kept.
                // InitializeData sets the flag to 0, so the row still reads as invalid afterwards.
                InitializeData(DbBufferId);
                return;
            }

            //  再送計画=無し =>  自動再送タイミング=未設定)
            if (ResendPlanFlg == 0)
            {
                // With no resend plan, the timing code is forced to 1.
                AutoResendTimmingCode = 1;
            }

            // Any timing code other than 2 clears hour and minute. For example, plan 0 becomes
            // timing 1, which then zeroes both.
            if (AutoResendTimmingCode != 2)
            {
                ResendHour = 0;
                ResendMinute = 0;
            }
        }

        /// <summary>
        /// データ初期化処理
        /// </summary>
        /// <param name="dbBufferID">DBバッファID</param>
        public void InitializeData(ushort dbBufferID)
        {
            // Defaults: flag 0, size 128, resend plan 1, timing 1, day 127, time 0:00 and recovery
            // code 2.
            DbBufferId = dbBufferID;
            DbBufferFlg = 0;
            DbBufferName = string.Empty;
            DbBufferSize = 128;
            ResendPlanFlg = 1;
            AutoResendTimmingCode = 1;
            Day = 127;
            ResendHour = 0;
            ResendMinute = 0;
            RecoveryBehaviorCode = 2;

            // Only IDs 1 and 2 receive a default name; every other ID keeps the empty string set
            // above.
            if (1 == dbBufferID)
            {
                DbBufferName = "DBBuf1";
            }

            if (2 == dbBufferID)
            {
                DbBufferName = "DBBuf2";
            }

        }

        /// <summary>
        /// テーブルのデータが有効かチェック
        /// </summary>
        /// <returns>テーブルのデータが有効な場合はtrue、無効な場合はfalse</returns>
        public bool IsValidData()
        {
            // Only a flag of exactly 1 counts as valid; 0 and any other value do not.
            return DbBufferFlg == 1;
        }

        /// <summary>
        /// テーブルのデータがNotice用として有効かチェック
        /// </summary>
        /// <returns>テーブルのデータがNotice用として有効な場合はtrue、無効な場合はfalse</returns>
        public bool IsValidNotice()
        {
            // Notice and request validity use the same flag test as IsValidData.
            return IsValidData();
        }

        /// <summary>
        /// テーブルのデータがRequest用として有効かチェック
        /// </summary>
        /// <returns>テーブルのデータがRequest用として有効な場合はtrue、無効な場合はfalse</returns>
        public bool IsValidRequest()
        {
            return IsValidData();
        }

    }
}
