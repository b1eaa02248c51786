/*
 * Turns a cell edit or paste in the two field grids (the access-target DB field grid and the
 * stored-procedure parameter grid) into changes on the rows of the "FLD" table in m_dataSet.
 * Validation handlers pass the edited value to SetCellDBField or SetCellSPField, which run four
 * steps in order: skip disabled cells, validate, create a new FLD row when the grid row has none,
 * otherwise edit the linked row. Each grid row reaches its FLD row through its "ROW" column. The
 * m_isPasteError and m_isPasteErrorString fields hold a failed paste value until the next
 * interactive validation failure reports it. The m_editing field is set after each accepted
 * change.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using Messages = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル定義編集画面
    /// </summary>
    public partial class AccessTableSettingControl : PageControl
    {
        #region イベントハンドラ

        #region 項目定義

        /// <summary>
        /// 項目定義グリッドコントロール入力値検証
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void CellValidatingGridDBField(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 入力値を判定
            if (m_gridDBField.IsCurrentCellDirty)
            {
                // 行情報を取得
                DataRowView view = m_viewDBField[e.RowIndex];
                // The DataRowView is looked up by e.RowIndex, so the view must list its rows in
                // the same order as the grid shows them.
                DataRow row = view.Row;

                // 行情報を検証
                bool result = this.SetCellDBField(e.ColumnIndex, row, m_gridDBField[e.ColumnIndex, e.RowIndex].EditedFormattedValue, new CellEditOption(true, false, true, false));

                // 検証エラー時
                if (!result)
                {
                    // セルをキャンセル
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セル情報を設定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">値</param>
        /// <param name="editOption">編集操作オプション</param>
        /// <returns>true:成功 / false:失敗</returns>
        private bool SetCellDBField(int columnIndex, DataRow row, object formattedValue, CellEditOption editOption)
        {
            // Wraps the by-ref overload so callers can pass an option value straight in. Any
            // IsCancel flag that EditCellDBField sets lands on this local copy and never reaches
            // the caller.
            return this.SetCellDBField(columnIndex, row, formattedValue, ref editOption);
        }

        /// <summary>
        /// セル情報を設定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">値</param>
        /// <param name="editOption">編集操作オプション</param>
        /// <returns>true:成功 / false:失敗</returns>
        private bool SetCellDBField(int columnIndex, DataRow row, object formattedValue, ref CellEditOption editOption)
        {
            // 使用不可項目は何もせずに戻る。
            if (!this.IsEnabledCellDBField(columnIndex, row))
            {
                // A disabled cell counts as success, so the grid keeps the typed value and no FLD
                // row is created or changed. For example, the precision column on a row with no
                // "ROW" link takes this path.
                return true;
            }

            // エディット時に項目が正しいか判定。
            if (editOption.WithCheck)
            {
                // チェック後の入力値取得
                bool result = this.CheckItemGridDBField(formattedValue, columnIndex, /*edited*/ true);

                // 検証エラー時
                if (!result)
                {
                    // On a paste no dialog is shown here; the failure is only recorded in the else
                    // branch, so one paste of many cells does not raise a dialog per cell.
                    if (!editOption.IsPaste)
                    {
                        // The paste-error message is shown only when a paste failure was recorded
                        // and its value string is not empty. Otherwise the plain error for this
                        // column's header is shown.
                        if (!(this.m_isPasteError && !string.IsNullOrEmpty(this.m_isPasteErrorString)))
                        {
                            // エラー情報を作成
                            string message = MessageHelper.MakeErrorNote(this.m_gridDBField.Columns[columnIndex].HeaderText);

                            // エラー番号設定
                            ulong messageNo = 21766;
                            // Message number 21766 is the default. The DB field name column
                            // switches it to 21769 and the access field name column switches it to
                            // 21772.
                            if (this.m_columnDBFieldName.Index == columnIndex)
                            {
                                messageNo = 21769;
                            }
                            else if (this.m_columnDBAccessFieldName.Index == columnIndex)
                            {
                                messageNo = 21772;
                            }

                            // エラー集合を作成
                            using (DataSet errors = MessageHelper.MakeErrorSet(messageNo, 0, 0, string.Empty, message))
                            {
                                // エラーメッセージを表示
                                MessageHelper.ShowError(this, errors, string.Empty);
                            }
                        }
                        else
                        {
                            // The flag is cleared after the recorded paste failure is reported, so
                            // the next interactive failure goes back to the plain message. The
                            // stored string is left as it is.
                            this.m_isPasteError = false;

                            // エラー番号設定
                            ulong messageNo = 22529;

                            // エラー情報を作成
                            string message = MessageHelper.MakeErrorNote(this.m_gridDBField.Columns[columnIndex].HeaderText, this.m_isPasteErrorString);

                            // エラー集合を作成
                            using (DataSet errors = MessageHelper.MakeErrorSet(messageNo, 0, 0, string.Empty, message))
                            {
                                // エラーメッセージを表示
                                MessageHelper.ShowError(this, errors, string.Empty);
                            }
                        }
                    }
                    else
                    {
                        // These two fields stay set until a later non-paste validation failure
                        // reads them in the branch above.
                        this.m_isPasteError = true;
                        this.m_isPasteErrorString = formattedValue.ToString();
                    }

                    // Returning false makes the validating handler cancel the cell, so the edited
                    // value is not committed.
                    return false;
                }
            }

            // 入力値決定
            bool check = true;
            // A grid row with no linked FLD row is still a placeholder. The first valid value
            // creates the FLD row instead of editing one.
            if (DBNull.Value.Equals(row["ROW"]))
            {
                // 行情報が無い時は、追加可否判定
                bool addable = this.CanAddCellDBField(columnIndex, formattedValue);

                // 追加可能な時、追加
                if (addable)
                {
                    // The option is passed by value here, and the add path never sets IsCancel.
                    this.AddCellDBField(columnIndex, row, formattedValue, editOption);
                    // The change is recorded on the control only after the row has actually been
                    // added.
                    this.m_editing = true;
                }
                else if (editOption.IsPaste)
                {
                    // その他の時、貼り付けは成功
                    check = true;
                }
                else
                {
                    // An interactive entry that CanAddCellDBField rejects fails and cancels the
                    // cell. The same value in a paste was accepted just above without creating a
                    // row, so the paste continues.
                    check = false;
                }
            }
            else
            {
                // 行情報を編集して真を設定
                bool edit = this.EditCellDBField(columnIndex, row, formattedValue, ref editOption);
                // EditCellDBField may have rolled back the data set and set editOption.IsCancel
                // through the ref parameter before returning false.
                if (edit)
                {
                    // 編集時
                    this.m_editing = true;
                }
                else
                {
                    // A failed edit returns false, so the grid cancels the cell, just as it does
                    // for a validation failure.
                    check = false;
                }
            }
            // Returns true on any accepted change, including a paste that created nothing.
            return check;
        }

        /// <summary>
        /// セルが使用可能か判定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <returns>true:使用可能 / false:使用不可能</returns>
        private bool IsEnabledCellDBField(int columnIndex, DataRow row)
        {
            // Starts disabled; a column not listed below, or a dependent column on a row with no
            // FLD link, stays disabled.
            bool result = false;

            // The access field name, DB field name and data type columns are always enabled, even
            // on a placeholder row. Only these three can create a new FLD row.
            if (this.m_columnDBAccessFieldName.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnDBFieldName.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnDBDataType.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnDBPrecision.Index == columnIndex)
            {
                // Precision depends on the data type stored in the linked FLD row, so it stays
                // disabled until that row exists.
                if (!row.IsNull("ROW"))
                {
                    // データベースのデータ型から精度考慮有無の使用可否を取得
                    DataRow table = row.Field<DataRow>("ROW");
                    // Field<UInt16> needs the column to hold a UInt16 value. The data-type and
                    // flag columns are cast to UInt16 the same way throughout this file.
                    UInt16 dataType = table.Field<UInt16>("DB_DT_TYP_CD");
                    // For example, DB_DT_TYP_CD 4 enables the precision cell and 3 disables it.
                    result = this.IsEnabledPrecision(dataType);
                }
            }
            else if (this.m_columnDBUseDefaultValue.Index == columnIndex)
            {
                // The use-default flag also reads the data type from the linked row, so it is
                // disabled on placeholder rows.
                if (!row.IsNull("ROW"))
                {
                    // データベースのデータ型から初期値使用有無の使用可否を取得
                    DataRow table = row.Field<DataRow>("ROW");
                    UInt16 dataType = table.Field<UInt16>("DB_DT_TYP_CD");
                    // The allowed code set here (1, 2, 3, 6, 7) differs from the precision set (2,
                    // 4, 5, 7). For example, code 4 enables precision but not the use-default
                    // flag.
                    result = this.IsEnabledUseDefaultValue(dataType);
                }
            }
            else if (this.m_columnDBDefaultValue.Index == columnIndex)
            {
                // The default value cell depends on the current DFLT_VL_FG in the linked row, not
                // on the data type.
                if (!row.IsNull("ROW"))
                {
                    // 初期値使用有無から初期値の使用可否を取得
                    DataRow table = row.Field<DataRow>("ROW");
                    UInt16 useDefault = table.Field<UInt16>("DFLT_VL_FG");
                    // DFLT_VL_FG is widened from UInt16 to int to match IsEnabledDefaultValue's
                    // parameter.
                    result = this.IsEnabledDefaultValue(useDefault);
                }
            }

            // Returns true only for the listed columns whose condition holds.
            return result;
        }

        /// <summary>
        /// データベースのデータ型から精度考慮有無の使用可否を判定
        /// </summary>
        /// <param name="dataType">データベースのデータ型</param>
        /// <returns>true:使用可能 / false:使用不可能</returns>
        private bool IsEnabledPrecision(UInt16 dataType)
        {
            // Any data type code outside the case list leaves precision disabled.
            bool result = false;

            // The four codes below fall through to one shared branch.
            switch (dataType)
            {
                case 2:
                case 4:
                case 5:
                case 7:
                    result = true;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// データベースのデータ型から初期値使用有無の使用可否を判定
        /// </summary>
        /// <param name="dataType">データベースのデータ型</param>
        /// <returns>true:使用可能 / false:使用不可能</returns>
        private bool IsEnabledUseDefaultValue(UInt16 dataType)
        {
            // Starts false, so any code outside the five listed leaves the use-default flag
            // disabled.
            bool result = false;

            // 対象のデータ型の場合使用可に設定
            if (1 == dataType ||
                2 == dataType ||
                7 == dataType ||
                3 == dataType ||
                6 == dataType)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 初期値使用有無から初期値の使用可否を判定
        /// </summary>
        /// <param name="useDefaultValue">初期値使用有無</param>
        /// <returns>true:使用可能 / false:使用不可能</returns>
        private bool IsEnabledDefaultValue(int useDefaultValue)
        {
            // Starts false; only flag value 1 enables the default value cell, and 0 or any other
            // value keeps it disabled.
            bool result = false;

            // 定数値の場合のみ使用可
            if (1 == useDefaultValue)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// セル情報を追加可能か判定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="value">値</param>
        /// <returns>true:追加可能 / false:追加不可能</returns>
        private bool CanAddCellDBField(int columnIndex, object value)
        {
            // 初期値は真
            bool result = true;

            // データ型が選択されていない時エラー
            if (this.m_columnDBDataType.Index == columnIndex)
            {
                // The displayed text is mapped back to its code through the combo column's items.
                // Code 0 is treated as "no data type chosen".
                UInt16 codeValue = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBDataType, value.ToString());
                // A data type of 0 blocks row creation, so a placeholder row is not turned into a
                // FLD row without a type.
                if (0 == codeValue)
                {
                    result = false;
                }
            }
            // 精度考慮が選択されていない時エラー
            else if (this.m_columnDBPrecision.Index == columnIndex)
            {
                // For precision and the use-default flag, the "not chosen" code is 65535
                // (UInt16.MaxValue), not 0 as for the data type.
                UInt16 codeValue = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBPrecision, value.ToString());
                if (65535 == codeValue)
                {
                    result = false;
                }
            }
            // 初期値使用有無が選択されていない時エラー
            else if (this.m_columnDBUseDefaultValue.Index == columnIndex)
            {
                // These two columns are disabled on rows with no FLD link (see
                // IsEnabledCellDBField), so this check is reached only if a caller bypasses that
                // guard.
                UInt16 codeValue = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBUseDefaultValue, value.ToString());
                if (65535 == codeValue)
                {
                    result = false;
                }
            }
            // アクセスンテーブルフィールド項目名が空の場合
            else if (this.m_columnDBAccessFieldName.Index == columnIndex)
            {
                // An empty name cannot create a row. An empty name on an existing row goes through
                // EditCellDBField instead.
                if (string.IsNullOrEmpty(value.ToString()))
                {
                    result = false;
                }
            }
            // アクセス先DBフィールド項目名が空の場合
            else if (this.m_columnDBFieldName.Index == columnIndex)
            {
                // The same emptiness rule applies to the DB field name.
                if (string.IsNullOrEmpty(value.ToString()))
                {
                    result = false;
                }
            }

            // Columns not listed here never block row creation.
            return result;
        }

        /// <summary>
        /// セル情報を追加
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="value">値</param>
        /// <param name="editOption">編集操作オプション</param>
        private void AddCellDBField(int columnIndex, DataRow row, object value, CellEditOption editOption)
        {
            // 順序
            UInt16 order = (UInt16)row["ODR"];

            // テーブル
            DataTable table = this.m_dataSet.Tables["FLD"];

            // 行を生成
            DataRow newRow = table.NewRow();
            // Fills the new row with its initial values first, so the reads of ACRCY_KP_FG,
            // DFLT_VL_FG and DB_DT_TYP_CD below see those values rather than nulls.
            this.SetInitialValueDBField(newRow);

            // アクセステーブルフィールド項目名
            newRow["ODR"] = order;
            // Only the edited column is set on the new row; all other columns keep the values from
            // SetInitialValueDBField.
            if (this.m_columnDBAccessFieldName.Index == columnIndex)
            {
                newRow["FLD_NM"] = value;
            }
            // アクセス先DBフィールド項目名
            else if (this.m_columnDBFieldName.Index == columnIndex)
            {
                newRow["DB_FLD_NM"] = value;
            }
            // アクセス先DBデータ型
            else if (this.m_columnDBDataType.Index == columnIndex)
            {
                // Choosing a data type also re-derives the two dependent flags from their initial
                // values, so they fit the chosen type from the start.
                UInt16 dbDataType = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBDataType, value.ToString());
                newRow["DB_DT_TYP_CD"] = dbDataType;

                // 精度考慮有無の設定
                UInt16 beforePrecision = (UInt16)newRow["ACRCY_KP_FG"];
                // GetPreferredPrecision receives the new type and the initial precision flag and
                // returns the flag to store.
                newRow["ACRCY_KP_FG"] = this.GetPreferredPrecision(dbDataType, beforePrecision);

                // 初期値の有無の設定
                UInt16 beforeUseDefault = (UInt16)newRow["DFLT_VL_FG"];
                // The use-default flag is derived the same way, from the new type and the initial
                // flag.
                newRow["DFLT_VL_FG"] = this.GetPreferredUseDefaultValue(dbDataType, beforeUseDefault);
            }
            // アクセス先DB精度考慮有無
            else if (this.m_columnDBPrecision.Index == columnIndex)
            {
                // This branch stores the chosen precision code as is.
                UInt16 precision = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBPrecision, value.ToString());
                newRow["ACRCY_KP_FG"] = precision;
            }
            // アクセス先DB初期値使用有無
            else if (this.m_columnDBUseDefaultValue.Index == columnIndex)
            {
                // Changing the use-default flag also rebuilds the default value through
                // GetPreferredDefaultValue, and splits it into its category, constant and
                // constant-type columns.
                UInt16 useDefault = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBUseDefaultValue, value.ToString());
                newRow["DFLT_VL_FG"] = useDefault;

                // 初期値の設定
                UInt16 dataType = (UInt16)newRow["DB_DT_TYP_CD"];
                // The previous default is read from the grid row's "DFLT_CNST" column, not from
                // the new FLD row. It must hold a Data.Data for this cast to succeed.
                Data.Data beforeDefaultData = (Data.Data)row["DFLT_CNST"];
                Data.Data defaultData = this.GetPreferredDefaultValue(dataType, useDefault, beforeDefaultData);
                // The three DFLT_* columns are always written together, so category, constant and
                // constant type stay consistent.
                newRow["DFLT_CLS_CD"] = defaultData.Category;
                newRow["DFLT_CNST"] = defaultData.Value;
                // The constant type is derived from the Data value with 0 as the second argument.
                // The same call is used wherever a default is stored.
                newRow["DFLT_DT_TYP_CD"] = DataHelper.GetConstDataType(defaultData, 0);
            }
            // アクセス先DB初期値
            else if (this.m_columnDBDefaultValue.Index == columnIndex)
            {
                // The default value cell yields a Data.Data object rather than text, so it is cast
                // and split into its parts.
                Data.Data data = (Data.Data)value;
                newRow["DFLT_CLS_CD"] = data.Category;
                newRow["DFLT_CNST"] = data.Value;
                newRow["DFLT_DT_TYP_CD"] = DataHelper.GetConstDataType(data, 0);
            }

            // テーブルに行情報を追加
            table.Rows.Add(newRow);

            // データセットに行情報の参照を設定
            row["ROW"] = newRow;

            // エディット時は画面更新
            if (!editOption.IsPaste)
            {
                // 格納値から表示値を更新
                this.ViewToData();

                // 表示値から格納値を更新
                this.DataToView();

                // 画面を無効化
                this.m_gridDBField.Invalidate();
            }

            // ステータスを更新
            if (editOption.WithStatusChange &&
                this.m_columnDBFieldName.Index == columnIndex)
            {
                // ステータス更新
                this.UpdateStatus();
            }
        }

        /// <summary>
        /// セル情報を編集
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="value">値</param>
        /// <param name="editOption">編集操作オプション</param>
        /// <returns>true:編集成功 / false:編集失敗</returns>
        private bool EditCellDBField(int columnIndex, DataRow row, object value, ref CellEditOption editOption)
        {
            // 初期値
            bool result = true;

            // エディット時
            if (!editOption.IsPaste)
            {
                // Commits the current state on an interactive edit, so a later RejectChanges
                // undoes only this edit. In paste mode no commit happens here, and RejectChanges
                // rolls back to the last commit made before the paste.
                this.m_dataSet.AcceptChanges();
            }

            // 行情報を取得
            DataRow table = (DataRow)row["ROW"];

            // アクセスフィールド取得
            UInt16 fldId = (UInt16)table["FLD_ID"];

            // 重複チェック
            bool checkValid = false;

            // アクセステーブルフィールド項目名
            if (this.m_columnDBAccessFieldName.Index == columnIndex)
            {
                // Name edits set checkValid nowhere, so they skip CheckInUseDBField but still go
                // through the delete and update checks below.
                table["FLD_NM"] = value;
            }
            // アクセス先DBフィールド項目名
            else if (this.m_columnDBFieldName.Index == columnIndex)
            {
                table["DB_FLD_NM"] = value;
            }
            // アクセス先DBデータ型
            else if (this.m_columnDBDataType.Index == columnIndex)
            {
                // 変更前のデータ型を取得
                UInt16 beforeType = (UInt16)table["DB_DT_TYP_CD"];
                // The old type is read before it is overwritten; it decides below whether the
                // confirmation is needed.
                UInt16 dbDataType = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBDataType, value.ToString());

                // 設定値を格納
                table["DB_DT_TYP_CD"] = dbDataType;

                // 精度考慮有無の設定
                UInt16 beforePrecision = (UInt16)table["ACRCY_KP_FG"];
                // Precision is re-derived from the new type and the current flag. The new value is
                // written before any confirmation, and RejectChanges reverts it if the user
                // cancels.
                table["ACRCY_KP_FG"] = this.GetPreferredPrecision(dbDataType, beforePrecision);

                // 初期値有無の設定
                UInt16 beforeUseDefault = (UInt16)table["DFLT_VL_FG"];
                // The preferred use-default flag is stored first. The confirmation branch may then
                // overwrite it with 0.
                UInt16 useDefault = this.GetPreferredUseDefaultValue(dbDataType, beforeUseDefault);
                table["DFLT_VL_FG"] = useDefault;

                // 初期値設定
                // データ型に変化があり、変更前が定数値使用の場合
                if (!(beforeType.Equals(dbDataType)) && 1 == beforeUseDefault)
                {
                    // The test uses beforeUseDefault, the flag value before re-derivation. For
                    // example, changing the type from 2 to 6 while DFLT_VL_FG was 1 asks the user,
                    // and changing 2 to 2 never asks.
                    string message = Messages.AccessTableSettingControl_ConfirmChangeDBField_DataType;
                    DialogResult ret = DialogResult.OK;
                    // With no dialog, ret stays OK. Retries and pastes therefore always go ahead
                    // and clear the use-default flag.
                    if (!editOption.IsRetry && !editOption.IsPaste)
                    {
                        // The dialog's default button is Button2, so pressing Enter picks the
                        // second button rather than OK.
                        ret = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    }

                    // 確認ダイアログでキャンセルが押された場合、操作を戻し処理しない
                    if (DialogResult.Cancel == ret)
                    {
                        // Rolls back every change made since the last AcceptChanges. IsCancel then
                        // tells the caller, through the ref option, that the user cancelled rather
                        // than that validation failed.
                        this.m_dataSet.RejectChanges();
                        // This flag is visible only to callers that reach this method through the
                        // by-ref SetCellDBField overload.
                        editOption.IsCancel = true;
                        result = false;
                        return result;
                    }

                    // 変更した原因の初期値使用有無を未使用にする
                    table["DFLT_VL_FG"] = (UInt16)0;
                }

                // 重複チェック実行判定
                checkValid = true;
            }
            // アクセス先DB精度考慮有無
            else if (this.m_columnDBPrecision.Index == columnIndex)
            {
                // Only the precision code changes here; the default value is not touched.
                UInt16 precision = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBPrecision, value.ToString());
                table["ACRCY_KP_FG"] = precision;

                // 重複チェック実行判定
                checkValid = true;
            }
            // アクセス先DB初期値使用有無
            else if (this.m_columnDBUseDefaultValue.Index == columnIndex)
            {
                // Mirrors the add path, but writes into the existing FLD row and sets checkValid.
                UInt16 useDefault = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBUseDefaultValue, value.ToString());
                table["DFLT_VL_FG"] = useDefault;

                // 初期値の設定
                UInt16 dataType = (UInt16)table["DB_DT_TYP_CD"];
                // As in AddCellDBField, the previous default is read from the grid row's DFLT_CNST
                // column.
                Data.Data beforeDefaultData = (Data.Data)row["DFLT_CNST"];
                Data.Data defaultData = this.GetPreferredDefaultValue(dataType, useDefault, beforeDefaultData);
                table["DFLT_CLS_CD"] = defaultData.Category;
                table["DFLT_CNST"] = defaultData.Value;
                table["DFLT_DT_TYP_CD"] = DataHelper.GetConstDataType(defaultData, 0);

                // 重複チェック実行判定
                checkValid = true;
            }
            // アクセス先DB初期値
            else if (this.m_columnDBDefaultValue.Index == columnIndex)
            {
                // All three default-value columns are written before the rule below is checked, so
                // a rejection relies on RejectChanges to undo them.
                Data.Data data = (Data.Data)value;
                table["DFLT_CLS_CD"] = data.Category;
                table["DFLT_CNST"] = data.Value;
                table["DFLT_DT_TYP_CD"] = DataHelper.GetConstDataType(data, 0);

                // アクセス先DB初期値使用有無確認
                UInt16 useDefault = (UInt16)table["DFLT_VL_FG"];
                // An empty default is rejected while the use-default flag is 1. For example,
                // clearing the cell on a row with DFLT_VL_FG 1 gives an error and a rollback, and
                // the same clear with flag 0 is accepted.
                if (1 == useDefault && data.Equals(Data.Data.Empty))
                {
                    // On a paste without validation no message is shown, but the rollback and the
                    // cancel still happen.
                    if (editOption.WithCheck || !editOption.IsPaste)
                    {
                        string message = Messages.AccessTableSettingControl_CannotDeleteCellDefaultValue;
                        MessageHelper.ShowError(this, message);
                    }
                    // Same rollback and cancel as the data-type cancel path, so the caller can
                    // tell a refused clear from a validation error.
                    this.m_dataSet.RejectChanges();
                    editOption.IsCancel = true;
                    result = false;
                    return result;
                }

                // 重複チェック実行判定
                checkValid = true;
            }

            // エディット時
            if (!editOption.IsPaste)
            {
                // Business-layer checks below take arrays of field IDs; the array holds only this
                // row's FLD_ID, read before any change.
                UInt16[] ids = new UInt16[] { fldId };
                bool isOk = true;
                DataSet checkError;
                bool deleted = false;

                // 項目名が全てnullのときはDLT_FGを1に設定
                if (0 < AllEmptyRow(ids.ToList()).Count())
                {
                    // When AllEmptyRow reports this field as empty, the edit is treated as a
                    // delete. The business layer must first allow deleting the field.
                    isOk = TableFormIF.CheckFieldDelete(ID, ids, out checkError);
                    if (isOk)
                    {
                        // The row is marked deleted with a decimal 1 rather than removed. deleted
                        // = true then skips the in-use checks below.
                        table["DLT_FG"] = 1m;
                        // 格納値から表示値を設定
                        ViewToData();
                        // If CheckFieldDelete fails, deleted stays false and isOk is false, so the
                        // delete refusal falls into the error branch below with checkError from
                        // the delete check.
                        deleted = true;
                    }
                }
                else
                {
                    // 格納値から表示値を設定
                    ViewToData();
                    // For a non-empty row the update check runs, and its result and errors go
                    // through DeleteParentError with FormKeyList. That call may change checkError
                    // through ref before it is shown.
                    isOk = isOk = DeleteParentError(FormKeyList, TableFormIF.CheckFieldUpdate(ID, ids, out checkError), ref checkError);
                }
                // A row just marked deleted skips both error display and consistency checks; only
                // the refresh below still runs.
                if (!deleted)
                {
                    // 他の項目から使用されている場合はエラー
                    if (!isOk)
                    {
                        // When IsClear is set, the errors are fetched again from the delete check
                        // so the message explains why the field cannot be removed. Otherwise the
                        // update-check errors are shown.
                        if (editOption.IsClear)
                        {
                            DataSet deleteError;
                            TableFormIF.CheckFieldDelete(ID, ids, out deleteError);
                            // The delete errors are shown with the extra argument 15 and message
                            // 0045. The update-check branch below passes no such number.
                            MessageHelper.ShowError(this, deleteError, 15, Messages.DefaultToolErrorMsg_0045);
                        }
                        else
                        {
                            MessageHelper.ShowError(this, checkError, Messages.DefaultToolErrorMsg_0047);
                        }
                        // Rolls back the edit, then calls ViewToData again so the grid matches the
                        // restored data.
                        this.m_dataSet.RejectChanges();
                        ViewToData();
                        result = false;
                    }
                    else if (checkValid)
                    {
                        // 項目整合性チェック
                        bool check = this.CheckInUseDBField(fldId, columnIndex);
                        // The consistency check runs only after the business-layer check passed,
                        // and only for type, precision and default columns. A failure rolls back
                        // the same way.
                        if (!check)
                        {
                            this.m_dataSet.RejectChanges();
                            ViewToData();
                            result = false;
                        }
                    }
                }
                // 表示値データから保持値データを更新
                DataToView();
                // DataToView and Invalidate run after every interactive edit, whether it was
                // accepted, marked deleted or rolled back.
                this.m_gridDBField.Invalidate();
            }

            // ステータスを更新
            if (editOption.WithStatusChange &&
                 this.m_columnDBFieldName.Index == columnIndex)
            {
                // ステータス更新
                this.UpdateStatus();
            }

            // False means the edit was refused or rolled back, and the grid cancels the cell.
            return result;
        }

        /// <summary>
        /// 項目定義グリッドコントロールチェック処理
        /// </summary>
        /// <param name="value">検証対象値</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="edited">true:編集完了時 / false:編集中</param>
        /// <returns>true:正常 / false:異常</returns>
        private bool CheckItemGridDBField(
            object value,
            int columnIndex,
            bool edited)
        {
            // アクセステーブルフィールド項目名
            if (this.m_columnDBAccessFieldName.Index == columnIndex)
            {
                // 空欄でない場合
                if (!string.IsNullOrEmpty(value.ToString()))
                {
                    // 必須項目文字数チェック
                    bool checkItem = ItemHelper.Check("ACCESS_FIELD_NAME", value, edited);
                    // An empty access field name skips the length check and passes here; emptiness
                    // is handled by CanAddCellDBField or by the delete path.
                    if (!checkItem)
                    {
                        return false;
                    }
                }
            }
            // アクセス先DBフィールド項目名
            else if (this.m_columnDBFieldName.Index == columnIndex)
            {
                // 空欄でない場合
                if (!string.IsNullOrEmpty(value.ToString()))
                {
                    // 必須項目文字数チェック
                    bool checkItem = ItemHelper.Check("DB_FLD_NM", value, edited);
                    // The DB field name follows the same rule, with the "DB_FLD_NM" key for
                    // ItemHelper.Check.
                    if (!checkItem)
                    {
                        return false;
                    }
                }
            }
            // アクセス先DBデータ型
            else if (this.m_columnDBDataType.Index == columnIndex)
            {
                // For combo columns, validity means only that the text maps to a combo item. Text
                // with no matching item yields DBNull.Value.
                object formatValue = ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBDataType, value.ToString());
                // Reference comparison with DBNull.Value works because DBNull has a single
                // instance.
                if (formatValue == DBNull.Value)
                {
                    // 未選択時は警告する
                    return false;
                }
            }
            // アクセス先DB精度考慮有無
            else if (this.m_columnDBPrecision.Index == columnIndex)
            {
                // A precision value passes as long as it maps to an item; the 65535 "not chosen"
                // code is handled later, in CanAddCellDBField.
                object formatValue = ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBPrecision, value.ToString());
                if (formatValue == DBNull.Value)
                {
                    // 未選択時は警告する
                    return false;
                }
            }
            // アクセス先DB初期値使用有無
            else if (this.m_columnDBUseDefaultValue.Index == columnIndex)
            {
                // The use-default column gets the same mapping-only check.
                object formatValue = ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDBUseDefaultValue, value.ToString());
                if (formatValue == DBNull.Value)
                {
                    // 未選択時は警告する
                    return false;
                }
            }
            // アクセス先DB初期値
            else if (this.m_columnDBDefaultValue.Index == columnIndex)
            {
                // 選択不正時は警告する
                if (!DataCommon.CheckData(this.m_columnDBDefaultValue, value))
                {
                    // DataCommon.CheckData validates the value against the default-value column
                    // itself.
                    return false;
                }
            }

            // Columns without a rule always pass.
            return true;
        }

        #endregion

        #region I/F排他制御対象

        /// <summary>
        /// テキストボックス文字変更前イベントを取得
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void TextBoxTextChangingGridSPField(object sender, CustomDataGridViewTextBoxTextChangingEventArgs e)
        {
            // Runs on each keystroke with the text the cell would hold next and edited = false.
            // Cancelling blocks the keystroke, so invalid text never appears in the cell.
            bool result = this.CheckItemGridSPField(e.NextText, e.ColumnIndex, /*edited*/ false);

            // 検証エラー時
            if (!result)
            {
                // セルをキャンセル
                e.Cancel = true;
            }
        }

        /// <summary>
        /// セル編集完了イベント
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void CellEndEditGridSPField(object sender, DataGridViewCellEventArgs e)
        {
            // 行ヘッダー書式設定
            this.SetRowHeaderSPField();

            // 削除ボタン判定
            this.m_buttonDeleteSPField.Enabled = this.CanDeleteRowSPField();

            // 上下ボタン判定
            this.m_buttonUpSPField.Enabled = this.m_gridAssistSPField.CanUpRow();
            // The delete and up/down buttons are re-evaluated after every edit ends, because the
            // edit may have turned a placeholder row into a real one.
            this.m_buttonDownSPField.Enabled = this.m_gridAssistSPField.CanDownRow();

            // 画面を無効化
            this.m_gridSPField.Invalidate();
        }

        /// <summary>
        /// I/F排他制御対象グリッドコントロール入力値検証
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生情報</param>
        private void CellValidatingGridSPField(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 入力値を判定
            if (m_gridSPField.IsCurrentCellDirty)
            {
                // 行情報を取得
                DataRowView view = m_viewSPField[e.RowIndex];
                // The SP grid passes a different option combination from the DB grid when it
                // validates.
                DataRow row = view.Row;

                // 行情報を検証
                bool result = this.SetCellSPField(e.ColumnIndex, row, m_gridSPField[e.ColumnIndex, e.RowIndex].EditedFormattedValue, new CellEditOption(true, false, false, false));

                // 検証エラー時
                if (!result)
                {
                    // セルをキャンセル
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セル情報を設定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">値</param>
        /// <param name="editOption">編集操作オプション</param>
        /// <returns>true:成功 / false:失敗</returns>
        private bool SetCellSPField(int columnIndex, DataRow row, object formattedValue, CellEditOption editOption)
        {
            // 使用不可項目は何もせずに戻る。
            if (!this.IsEnabledCellSPField(columnIndex, row))
            {
                // As in the DB grid, a disabled cell is accepted without changes, but all three SP
                // columns are always enabled.
                return true;
            }

            // 編集時に項目が正しいか判定。
            if (editOption.WithCheck)
            {
                // チェック後の入力値取得
                bool result = this.CheckItemGridSPField(formattedValue.ToString(), columnIndex, /*edited*/ true);

                // 検証エラー時
                if (!result)
                {
                    // Pastes record the failure silently, as in SetCellDBField.
                    if (!editOption.IsPaste)
                    {
                        // Same paste-error hand-off as in the DB grid, using the SP grid's column
                        // header in the message.
                        if (!(this.m_isPasteError && !string.IsNullOrEmpty(this.m_isPasteErrorString)))
                        {
                            // エラー情報を作成
                            string message = MessageHelper.MakeErrorNote(this.m_gridSPField.Columns[columnIndex].HeaderText);

                            // エラー番号設定
                            ulong messageNo = 21766;
                            // Only the parameter name column changes the message number, to 21772;
                            // every other column uses 21766.
                            if (this.m_columnSPAccessParameterName.Index == columnIndex)
                            {
                                messageNo = 21772;
                            }

                            // エラー集合を作成
                            using (DataSet errors = MessageHelper.MakeErrorSet(messageNo, 0, 0, string.Empty, message))
                            {
                                // エラーメッセージを表示
                                MessageHelper.ShowError(this, errors, string.Empty);
                            }
                        }
                        else
                        {
                            // Clears the paste flag once reported; the stored string is left as it
                            // is.
                            this.m_isPasteError = false;

                            // エラー番号設定
                            ulong messageNo = 22529;

                            // エラー情報を作成
                            string message = MessageHelper.MakeErrorNote(this.m_gridSPField.Columns[columnIndex].HeaderText, this.m_isPasteErrorString);

                            // エラー集合を作成
                            using (DataSet errors = MessageHelper.MakeErrorSet(messageNo, 0, 0, string.Empty, message))
                            {
                                // エラーメッセージを表示
                                MessageHelper.ShowError(this, errors, string.Empty);
                            }
                        }
                    }
                    else
                    {
                        // The stored value is the formatted value's text.
                        this.m_isPasteError = true;
                        this.m_isPasteErrorString = formattedValue.ToString();
                    }

                    return false;
                }
            }

            // 入力値決定
            bool check = true;
            // A placeholder SP row also gets its FLD row created on the first value that
            // CanAddCellSPField accepts.
            if (DBNull.Value.Equals(row["ROW"]))
            {
                // 行情報が無い時は、追加可否判定
                bool addable = this.CanAddCellSPField(columnIndex, formattedValue);

                // 追加可能な時、追加
                if (addable)
                {
                    // SP rows go into the same "FLD" table as DB field rows, with different
                    // columns filled in.
                    this.AddCellSPField(columnIndex, row, formattedValue, editOption);
                    this.m_editing = true;
                }
                else if (editOption.IsPaste)
                {
                    // その他の時、貼り付けは成功
                    check = true;
                }
                else
                {
                    check = false;
                }
            }
            else
            {
                // 行情報を編集して真を設定
                bool edit = this.EditCellSPField(columnIndex, row, formattedValue, editOption);
                // EditCellSPField takes the option by value, so any cancel state it sets is not
                // returned here.
                if (edit)
                {
                    // 編集時
                    this.m_editing = true;
                }
                else
                {
                    check = false;
                }
            }
            return check;
        }

        /// <summary>
        /// セルが使用可能か判定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <returns>true:使用可能 / false:使用不可能</returns>
        private bool IsEnabledCellSPField(int columnIndex, DataRow row)
        {
            // Starts false; only the three columns below are enabled.
            bool result = false;

            // Unlike the DB grid, none of the three SP columns depends on an existing linked row.
            if (this.m_columnSPAccessParameterName.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnSPDataType.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnSPInOut.Index == columnIndex)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// セル情報を追加可能か判定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="value">値</param>
        /// <returns>true:追加可能 / false:追加不可能</returns>
        private bool CanAddCellSPField(int columnIndex, object value)
        {
            // 初期値は真
            bool result = true;

            // データ型が選択されていない時エラー
            if (this.m_columnSPDataType.Index == columnIndex)
            {
                // Code 0 counts as "not chosen" for both the SP data type and the in/out kind.
                UInt16 codeValue = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnSPDataType, value.ToString());
                if (0 == codeValue)
                {
                    result = false;
                }
            }
            // 入出力種別が選択されていない時エラー
            else if (this.m_columnSPInOut.Index == columnIndex)
            {
                // An in/out kind of 0 blocks creating the row.
                UInt16 codeValue = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnSPInOut, value.ToString());
                if (0 == codeValue)
                {
                    result = false;
                }
            }
            // ストアドパラメータ名が空の場合
            else if (this.m_columnSPAccessParameterName.Index == columnIndex)
            {
                // An empty parameter name blocks creating the row.
                string item = value.ToString();
                if (string.IsNullOrEmpty(item))
                {
                    // 入力されていない場合は警告を行う
                    result = false;
                }
            }

            // Columns not listed never block row creation.
            return result;
        }

        /// <summary>
        /// セル情報を追加
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="value">値</param>
        /// <param name="editOption">編集操作オプション</param>
        private void AddCellSPField(int columnIndex, DataRow row, object value, CellEditOption editOption)
        {
            // 順序
            UInt16 order = (UInt16)row["ODR"];

            // テーブル
            DataTable table = this.m_dataSet.Tables["FLD"];

            // 行を生成
            DataRow newRow = table.NewRow();
            // Initial values come from SetInitialValueSPField, which is a different initializer
            // from the DB grid's.
            this.SetInitialValueSPField(newRow);

            // ストアドパラメータ名
            newRow["ODR"] = order;
            // Only the edited column's value is copied. The SP data type goes into the same
            // DB_DT_TYP_CD column the DB grid uses, and the in/out kind goes into FLD_DIRC_CD.
            if (this.m_columnSPAccessParameterName.Index == columnIndex)
            {
                newRow["FLD_NM"] = value;
            }
            // ストアドデータ型
            else if (this.m_columnSPDataType.Index == columnIndex)
            {
                // The displayed text is converted back to its code through the combo column before
                // it is stored.
                UInt16 spDataType = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnSPDataType, value.ToString());
                newRow["DB_DT_TYP_CD"] = spDataType;
            }
            // ストアド入出力種別
            else if (this.m_columnSPInOut.Index == columnIndex)
            {
                // The refresh below mirrors the DB grid, but this method never calls UpdateStatus.
                UInt16 spInOut = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnSPInOut, value.ToString());
                newRow["FLD_DIRC_CD"] = spInOut;
            }

            // テーブルに行情報を追加
            table.Rows.Add(newRow);

            // データセットに行情報の参照を設定
            row["ROW"] = newRow;

            // エディット時は画面更新
            if (!editOption.IsPaste)
            {
                // 格納値から表示値を更新
                this.ViewToData();

                // 表示値から格納値を更新
                this.DataToView();

                // 画面を無効化
                this.m_gridSPField.Invalidate();
            }
        }

        #endregion

        #endregion
    }
}
