/*
 * Supplies project-level values from the PROJECT CSV table to the import. InitInfo loads the table
 * from CSVDataTableManager and stores its row count in m_numOfRow, so it must run before
 * SetProperty, which indexes the table by m_nowRowIndex. SetProperty copies PROJECT NAME and
 * COMMENT from the current row. It sets NowDate to the local time as a 16-character
 * yyyyMMddHHmmssff string, where ff is hundredths of a second, and sets the version fields to
 * fixed strings rather than CSV values.
 */
using System;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /**
     * @file InfoPjdProjectInfo.cs
     * @brief 情報テーブルクラス
     *
     * TABLE:ProjectInfoの情報取得を行う。
     * @date 2015/11/13
     * @version 1.1
     */
    class InfoPjdProjectInfo : InfoBase
    {
        /// <summary>
        /// Stays null until InitInfo runs, so SetProperty depends on InitInfo being called first.
        /// </summary>
        private DataTable m_dtProject;

        /// <summary>
        /// PROJECT NAMEのプロパティ
        /// </summary>
        internal string ProjectName { get; private set; }
        /// <summary>
        /// COMMENTのプロパティ
        /// </summary>
        internal string Comment { get; private set; }
        /// プロジェクトファイル作成上特に内容が問題にならない項目
        /// 生成日時
        internal string NowDate { get; private set; }
        /// プロジェクトファイルバージョンメジャー番号
        internal string MajorVersion { get; private set; }
        /// プロジェクトファイルバージョンマイナー番号
        internal string MinorVersion { get; private set; }

        /// <summary>
        /// 情報テーブル固有の初期化処理を行う
        /// </summary>
        /// @date 2015.11.13
        internal override void InitInfo()
        {
            base.InitInfo();
            // The base initialisation runs first, then the table is loaded; an empty CSV gives a
            // row count of zero.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.PROJECT, out this.m_dtProject);
            // CSVファイルに存在するデータ数をセットしておく
            this.m_numOfRow = this.m_dtProject.Rows.Count;
        }

        /// <summary>
        /// プロパティに各値をセットする
        /// 使用するタイミングは各処理に必要なテーブルの値を取得してから
        /// </summary>
        /// @date 2015.11.16
        internal override void SetProperty()
        {
            // プロジェクト名をセットする
            // CSVファイルの“PROJECT NAME”を設定する
            this.ProjectName = this.m_dtProject.Rows[this.m_nowRowIndex]["PROJECT NAME"].ToString();
            // コメントをセットする
            // CSVファイルの“COMMENT”を設定する
            this.Comment = this.m_dtProject.Rows[this.m_nowRowIndex]["COMMENT"].ToString();

            // プロジェクトファイル作成時に使用する内容
            // 生成日時の取得
            // yyyyMMddHHmmssffが戻ってくる
            this.NowDate = DateTime.Now.ToString("yyyyMMddHHmmssff");
            // メジャーバージョン
            this.MajorVersion = "102";
            // マイナーバージョン
            this.MinorVersion = "0";
        }
    }
}
