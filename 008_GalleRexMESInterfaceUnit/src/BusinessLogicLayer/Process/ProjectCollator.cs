/*
 * Compares the project held by the add-in with the project stored on a connected unit, using a
 * CRC32 checksum and a last-update time. Collate gets the add-in side values first through
 * GetProjectDataSumValue, then the unit side values through GetUnitFileSumValue. The add-in side
 * copies the project into a separate ProjectDataManager, optimizes it, may re-map IDs and
 * down-grades it to its own version before taking the CRC32. The only shared state is the
 * ProjectDataManager given to the constructor, which supplies the project data, the project info
 * and the connection data.
 */
using System;
using System.Collections.Generic;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
  /// <summary>GOTアドイン側のプロジェクトデータとユニット側のプロジェクトデータを比較するクラス</summary>
  internal class ProjectCollator
  {
    /// <summary>プロジェクトデータマネージャ</summary>
    private ProjectDataManager m_projectDataManager;

    /// <summary>コンストラクタ</summary>
    /// <param name="projectDataManager">プロジェクトデータマネージャ</param>
    public ProjectCollator(ProjectDataManager projectDataManager)
    {
      // The manager is stored by reference and read from by both getters; the optimization steps
      // work on a separate clone built from its data.
      this.m_projectDataManager = projectDataManager;
    }

    /// <summary>ユニットのCRC32とアドインのCRC32を比較します</summary>
    /// <param name="connectId">接続機器</param>
    /// <param name="dsErr">エラー情報</param>
    /// <param name="isMatchCRC32">突き合わせの結果</param>
    /// <param name="isMatchPrjTime">突き合わせの結果</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool Collate(UInt16 connectId,out DataSet dsErr, out bool isMatchCRC32, out bool isMatchPrjTime)
    {
      bool retVal = false;
      UInt32 prjSumValue = 0; //アドインのプロジェクトデータのチェックサム値
      UInt32 unitSumValue = 0;//ユニットのプロジェクトデータのチェックサム値
      isMatchCRC32 = false;
      isMatchPrjTime = false;
      DateTime prjUpdateDate;   //アドインのプロジェクトデータの最終更新時間
      DateTime unitUpdateDate;  //ユニットのプロジェクトデータの最終更新時間

      #region プロジェクトデータ(アドイン:プロジェクトデータから)を取得する。

      // The unit is queried only if the add-in side succeeded, so after an add-in failure dsErr
      // holds only the add-in errors and both match flags stay false.
      bool ret = GetProjectDataSumValue(out prjSumValue, out prjUpdateDate, out dsErr);
      if (ret == true)
      {

        #region ユニットのシステムサマリを取得する。

        ret = GetUnitFileSumValue(connectId, out unitSumValue, out unitUpdateDate, out dsErr);
        if (ret == true)
        {
          // Both flags are set only when both reads succeeded. For example, equal checksums on
          // both sides but times 10 ms apart give isMatchCRC32 true and isMatchPrjTime false, and
          // the method still returns true.
          isMatchCRC32 = (prjSumValue == unitSumValue);
          // DateTime.Equals compares ticks only, so a different Kind from FromBinary on the unit
          // side does not change the result.
          isMatchPrjTime = (prjUpdateDate.Equals(unitUpdateDate));
          retVal = true;
        }

        #endregion
      }

      #endregion
      // True means the comparison was carried out, not that the two projects match.
      return retVal;
    }

    #region 内部使用メソッド

    /// <summary>GOTアドイン側のサマリを取得する。</summary>
    /// <param name="sumValue">システムサマリ値</param>
    /// <param name="updateDate">プロジェクト更新日時</param>
    /// <param name="dsErr">エラー情報(成功の場合dsErr.Tables.Count > 0)</param>
    /// <returns>成功:true/失敗:false</returns>
    private bool GetProjectDataSumValue(out UInt32 sumValue, out DateTime updateDate, out DataSet dsErr)
    {
      bool retVal = false;
      UInt16 ret = (UInt16)CommonDefine.MESIF_ERROR_CODE.Ok;                                /* 戻り値退避領域       */
 
      /* システムサマリ値, プロジェクト更新時間の取得 */

      /* プロジェクトデータの取得 */
      ProjectDataHelper pdh = new ProjectDataHelper(this.m_projectDataManager);
      DataSet clonedPrjDs;
      // The current project is read into a DataSet that then seeds the clone, so the optimizing
      // and ID changes below act on the copy.
      pdh.GetData(out clonedPrjDs);

      {

        // プロジェクトデータのクローニング
        ProjectDataManager clonedProjectDataManager = new ProjectDataManager();
        clonedProjectDataManager.Initialize();

        /* プロジェクトデータアクセッサのインスタンス生成 */
        ProjectDataHelper clonedPdh = new ProjectDataHelper(clonedProjectDataManager);

        /* クローン独自の初期化を実行 */
        // ここで、CHANGEDIDはアドインのGetDataで取得した
        // GotAddIn.ProjectData.ChangedIDList.xmlの値となる
        clonedPdh.InitializeData(clonedPrjDs);

        /* 最適化の実施 */
        AMOnlineIF.OneshotPrepare();

        // Both add-in areas are told to reset optimization in forced mode before the clone is
        // optimized. Their final OptimizeData calls come later, after the DataSet is read again.
        AMAccessoryIF.InitializeOptimize(true);//アドインに強制最適化指示
        AMDataAddressIF.InitializeOptimize(true);//アドインに強制最適化指示

        clonedPdh.OptimizeData();

        // This version drives both the ID re-mapping below and the down-grade after the data is
        // read again.
        DataVersion projectVersion = clonedPdh.SetDataVersion();

        int materVersion = 0;
        // TryParse leaves 0 when the major version is not numeric, and 0 then falls into the
        // branch below.
        int.TryParse(projectVersion.GetMajorVersion(), out materVersion);
        // Only for a major version below 100 are IDs 148 and 149 mapped to 100 and 101 in the
        // clone.
        if (100 > materVersion)
        {
          /* システム変数アクセス部のデータ最適化 */
          SystemVariablesHelper systemVrbh = new SystemVariablesHelper(clonedProjectDataManager);
          systemVrbh.InitializeData((UInt16)CommonDefine.APRelation.GotAddIn_CF);
          SystemVariablesChangedIDInfo cinfo0x94 = new SystemVariablesChangedIDInfo();
          cinfo0x94.Add(148, 100);//額縁V1
          cinfo0x94.Add(149, 101);//額縁表編集V1
          List<ChangedIDInfo> changedIDInfo = new List<ChangedIDInfo>();
          changedIDInfo.Add(cinfo0x94);

          clonedPdh.ChangeID(changedIDInfo);
        }


        //クローニングしたプロジェクトデータの再取得
        clonedPdh.GetData(out clonedPrjDs);
        // VersionListを使用してDataSetのプロジェクトファイルバージョンのみ物理構造をダウングレードさせて取得する
        clonedPdh.DownGradeProjectDataVersion(clonedPrjDs, projectVersion);

        // dsErr is created only here, after the clone work, and it carries this ERROR_INFO table
        // from then on.
        dsErr = new DataSet();
        DataTable tblError;
        TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out tblError);
        dsErr.Tables.Add(tblError);

        // データアドレスの最終最適化をアドインに指示する
        bool optimizeDatoRes = AMDataAddressIF.OptimizeData();
        // The data address optimization runs first; the accessory optimization runs only after it
        // succeeds, and retVal becomes true only when both succeed.
        if (true == optimizeDatoRes)
        {
          // アドイン利用のアクセサリの最終最適化をアドインに指示する
          bool optimizeAccRes = AMAccessoryIF.OptimizeData();

          if (true == optimizeAccRes)
        {
          retVal = true;
        }
        }

        // アドイン側プロジェクトデータサマリ値取得
        if (retVal)
        {
          // The CRC32 is taken over the cloned, re-read and down-graded DataSet rather than over
          // the live project.
          ret = ProjectDataAccessIf.GetCRC32(clonedPrjDs, out sumValue, ref dsErr);
          if (ret == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
          {

            /*  プロジェクト更新日時を取得する */
            ProjectInfoHelper pih = new ProjectInfoHelper(this.m_projectDataManager);
            DataTable projectInfo;
            pih.GetProjectInfoData(out projectInfo);
            // The time is read from the first row of the original project's info table as a
            // 16-digit string whose last two digits are hundredths of a second. An empty table, or
            // a string in another format, raises an exception here.
            String updateTime = projectInfo.Rows[0].Field<String>("LST_UPDT_DT");
            updateDate = DateTime.ParseExact(updateTime, "yyyyMMddHHmmssff", null);

            retVal = true;
          }
          else
          {
            // When the CRC32 fails, both out values are zeroed.
            sumValue = 0;
            updateDate = new DateTime(0);
          }
        }
        else
        {
          sumValue = 0;
          updateDate = new DateTime(0);
        }
      }

      // OneshotFinish pairs with the OneshotPrepare above and runs whether or not the
      // optimizations and the CRC32 succeeded.
      AMOnlineIF.OneshotFinish();

      return retVal;
    }

    /// <summary>ユニット側のサマリ値、プロジェクト更新日時を取得する。</summary>
    /// <param name="connectId">接続機器</param>
    /// <param name="sumValue">システムサマリ値</param>
    /// <param name="updateDate">プロジェクト更新日時</param>
    /// <param name="dsErr">エラー情報(成功の場合dsErr.Tables.Count > 0)</param>
    /// <returns>成功:true/失敗:false</returns>
    private bool GetUnitFileSumValue(UInt16 connectId, out UInt32 sumValue, out DateTime updateDate, out DataSet dsErr)
    {
      bool retVal = false;
      sumValue = 0;

      // 生局から接続情報を取得
      ConnectionsHelper ch = new ConnectionsHelper(this.m_projectDataManager);
      DataTable conData;
      ch.GetConnectionData(connectId, out conData);

      // 多重起動検出用のユニットクラスのインスタンス取得
      UnitDiagnosis diag = BusinessManager.Instance().UnitDiagnosis;

      // A ConnectId of -1 means no unit connection was open before this call. In that case the
      // connection opened by CheckUnitConnect is closed again below; an existing connection is
      // left open.
      bool isDisconnect = (-1 == diag.ConnectId );//自分で接続開始するか
      UInt16 status = 1;// 戻り値退避領域
      long updateTime = 0;

      #region 前方互換情報の取得

      retVal = diag.CheckUnitConnect(connectId, out dsErr);
      if (retVal)
      {
        // status is replaced only when the connect check succeeds; otherwise it keeps its starting
        // value of 1.
        status = MESIFUnitAccessIf.GetVerification(out sumValue, out updateTime, ref dsErr);
      }

      #endregion

      #region ユニット切断

      if (isDisconnect)
      {// 接続していた場合は、切断する

        // The disconnect runs even when verification failed, and it uses the same dsErr as the
        // earlier calls.
        diag.DisconnectUnit(ref dsErr);
      }

      #endregion

      #region プロジェクト更新情報の取得

      if (status == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
      {
        // The unit reports its update time as a long, which DateTime.FromBinary decodes together
        // with its Kind.
        updateDate = DateTime.FromBinary(updateTime);
        retVal = true;
      }
      else
      {
        // Any status other than Ok zeroes both outputs and reports failure.
        sumValue = 0;
        updateDate = new DateTime(0);
        retVal = false;
      }
      #endregion

      return retVal;
    }

    #endregion
  }
}
