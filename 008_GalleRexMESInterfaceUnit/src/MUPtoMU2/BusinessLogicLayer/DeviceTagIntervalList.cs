/*
 * Builds a map from device tag id to acquisition interval in seconds out of the device tags table
 * in a project data set, then answers which tag in a given list has the shortest interval. Init
 * must run before GetIntervalTime, which only consults what Init stored. Intervals are written
 * with an "ms" or "s" suffix and normalised to seconds, and 3600 seconds is the cap applied to
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// タグの取り込み間隔
    /// </summary>
    class DeviceTagIntervalList
    {
        /// <summary>
        /// 保持クラス
        /// </summary>
        Dictionary<int, decimal> m_TagIntervalList;
       
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DeviceTagIntervalList()
        {
            m_TagIntervalList = new Dictionary<int,decimal>();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="mupProjectData"></param>
        internal void Init(DataSet mupProjectData)
        {
            //初期化
            decimal dId = 0;
            // Clearing first lets Init be called again for another data set without stale entries.
            m_TagIntervalList.Clear();

            //データの取り出し
            if (mupProjectData.Tables.Contains(ConstNameMup.TableDEVICETAGS))
            {
                // A row is used only when it has a non-empty numeric id not already stored and an
                // interval column, so the first row for a duplicate id wins.
                foreach (DataRow drRow in mupProjectData.Tables[ConstNameMup.TableDEVICETAGS].Rows)
                {
                    //タグID
                    //ID取得 存在確認
                    if (drRow.Table.Columns.Contains(ConstNameMup.ColumnId)
                        && 0 < drRow[ConstNameMup.ColumnId].ToString().Length
                        && decimal.TryParse(drRow[ConstNameMup.ColumnId].ToString(), out dId)
                        &&!m_TagIntervalList.ContainsKey((int)dId)
                        && drRow.Table.Columns.Contains(ConstNameMup.ColumnInterval))
                    {
                        // Values without an "ms" or "s" suffix, or with a non-numeric number part,
                        // are skipped; suffixes are matched case-insensitively.
                        string strInterval = drRow[ConstNameMup.ColumnInterval].ToString();
                        decimal intTime = 0;

                        //取得
                        if (strInterval.ToLower().EndsWith("ms"))
                        {
                            // "ms" is tested before "s" because "500ms" also ends in "s";
                            // reversed, the number part "500m" would fail to parse and the row
                            // would be dropped.
                            strInterval = strInterval.Substring(0, strInterval.Length - 2);
                            if (decimal.TryParse(strInterval, out dId))
                            {
                                // Milliseconds become seconds, e.g. "500ms" gives 500 / 1000 =
                                // 0.5.
                                strInterval = (dId / 1000M).ToString();
                                intTime = decimal.Parse(strInterval);
                                m_TagIntervalList.Add(int.Parse(drRow[ConstNameMup.ColumnId].ToString()), intTime);
                            }
                        }
                        else if (strInterval.ToLower().EndsWith("s"))
                        {
                            // Seconds are stored as given, e.g. "2s" gives 2.
                            strInterval = strInterval.Substring(0, strInterval.Length - 1);
                            if (decimal.TryParse(strInterval, out dId))
                            {
                                intTime = dId;
                                m_TagIntervalList.Add(int.Parse(drRow[ConstNameMup.ColumnId].ToString()), intTime);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 最短間隔の取得
        /// </summary>
        /// <param name="tagList"></param>
        /// <param name="tagId">TagId</param>
        /// <param name="intervalTime"></param>
        internal bool GetIntervalTime(List<int> tagList, out int tagId, out decimal intervalTime)
        {
            //エラーチェック
            bool ret = true;

            //初期値
            intervalTime = 3601;
            tagId = -1;

            //時間格納
            decimal getTime = 0;
            // tagList must hold at least one id; the first one is reported when no listed tag
            // beats the start value.
            tagId = tagList[0];

            //最短取得間隔
            for (int cnt = 0; cnt < tagList.Count; cnt++)
            {
                // Ids missing from the map are ignored; a stored 0 is treated as 3600 seconds.
                if (m_TagIntervalList.TryGetValue(tagList[cnt], out getTime))
                {
                    //XMLに保存されている値が0だったらMUP側が３６００秒を取得するように補正
                    if (0 == getTime)
                    {
                        getTime = 3600;
                    }
                    // Strictly smaller wins, so on a tie the earlier tag is kept; e.g. tags 5 and
                    // 7 with 2 and 0.5 seconds give tag 7 and 0.5.
                    if(getTime < intervalTime )
                    {
                        intervalTime = getTime;
                        tagId = tagList[cnt];
                    }
                }
            }

            // The start value 3601 survives when no listed tag has a usable interval; anything
            // above 3600 is capped at 3600 and reported as failure.
            if (3600 < intervalTime)
            {
                //エラー扱い
                ret = false;
                intervalTime = 3600;
            }

            return ret;
        }
    }
}
