/*
 * Holds the data for one imported label entry: its names, data type code and name, length,
 * address, struct and array details, tree depth, child flag and error kind. The constructor gives
 * every property a non-null starting value. IsError then reports a problem only for records
 * flagged as children that carry an error kind. The class has no other logic; other code fills the
 * properties and reads them back.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    public class LabelImportGxw3DataInfo
    {
        /// <summary>
        /// 最大要素数（256×128）
        /// </summary>
        internal const int MaxData = 32768;

        /// <summary>
        /// Label名
        /// </summary>
        internal String LabelName
        {
            get;
            set;
        }

        /// <summary>
        /// ラベル画面に表示するラベル名
        /// </summary>
        internal String LabelImportViewName
        {
            get;
            set;
        }

        /// <summary>
        /// データ型
        /// </summary>
        internal UInt16 DataType
        {
            // A raw numeric code kept beside DataTypeName, and nothing in this class keeps the two
            // consistent, so whoever sets one must set the other.
            get;
            set;
        }

        /// <summary>
        /// データ型名
        /// </summary>
        internal String DataTypeName
        {
            get;
            set;
        }

        /// <summary>
        /// ラベルの長さ
        /// </summary>
        internal UInt16 Length
        {
            get;
            set;
        }

        /// <summary>
        /// ラベルアドレス
        /// </summary>
        internal String Address
        {
            get;
            set;
        }

        /// <summary>
        /// 構造
        /// </summary>
        internal Boolean IsStruct
        {
            get;
            set;
        }

        //構造ラベルの場合の構造名称
        internal String StructName
        {
            get;
            set;
        }

        //配列
        internal Boolean IsArray
        {
            get;
            set;
        }

        /// <summary>
        /// 配列のインデックス番号リスト
        /// </summary>
        internal List<Int32> ArrayIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 配列の設定値リスト  
        /// ex) [0, 1, 2]のように何次元でも格納可能。
        /// 例：A[0, 1, 2] x,y,zの順
        /// 　　　x0,y0,z0
        /// 　　　x1,y0,z0
        /// 　　　x2,y0,z0
        /// 　　　x0,y1,z0
        /// 　　　x1,y1,z0
        /// 　　　x2,y1,z0
        /// 　　　...
        /// 　　　x0,y1,z1
        /// 　　　x1,y1,z1
        /// 　　　x2,y1,z1
        /// </summary>
        internal List<List<Int32>> ArrayValueList
        {
            get;
            set;
        }

        //ラベル名を配列は「．」区切り、構造はラベル名をスラッシュ「／」区切り
        internal String OrglLabelNameList
        {
            get;
            set;
        }

        /// <summary>
        /// ラベルの深さ
        /// </summary>
        internal Int32 NodeDepth
        {
            get;
            set;
        }

        //子を持つかの判定
        internal Boolean IsChild
        {
            get;
            set;
        }

        /// <summary>
        /// エラーの種類
        /// </summary>
        internal LabelImportErrorType ErrorType
        {
            get;
            set;
        }

        /// <summary>
        /// Gx Works3形式ラベルデータ情報クラスのコンストラクタ
        /// </summary>
        internal LabelImportGxw3DataInfo()
        {
            // Strings start as String.Empty rather than null, so callers can compare or
            // concatenate them without null checks.
            this.LabelName = String.Empty;
            this.LabelImportViewName = String.Empty;
            this.DataType = 0;
            this.DataTypeName = String.Empty;
            this.Length = 0;
            this.Address = String.Empty;
            this.IsStruct = false;
            this.IsArray = false;
            this.StructName = String.Empty;
            // The lists are created here so that callers can add indices and value tuples
            // directly, without first checking for null.
            this.ArrayIndex = new List<Int32>();
            this.ArrayValueList = new List<List<Int32>>();
            this.OrglLabelNameList = String.Empty;
            this.NodeDepth = 0;
            this.IsChild = false;
            // Non, which is zero, marks a record as error-free, so a freshly built record makes
            // IsError return false.
            this.ErrorType = LabelImportErrorType.Non;
        }

        /// <summary>
        /// The result is true only when IsChild is true and ErrorType is not Non. A record whose
        /// IsChild is false reports no error, even when its ErrorType is DeviceInvalid.
        /// </summary>
        internal Boolean IsError()
        {
            Boolean chkError = false;
            // For example, IsChild true with StringSize gives true, while IsChild true with Non
            // gives false.
            if (this.IsChild)
            {
                if (this.ErrorType != LabelImportErrorType.Non)
                {
                    chkError = true;
                }
            }

            return chkError;
        }

        /// <summary>
        /// IsError treats every value other than Non as an error, so a new error kind added here
        /// needs no change there.
        /// </summary>
        internal enum LabelImportErrorType
        {
            Non = 0,
            DeviceInvalid = 1,
            DataTypeInvalid = 2,
            StringSize = 3,
        }
    }
}
