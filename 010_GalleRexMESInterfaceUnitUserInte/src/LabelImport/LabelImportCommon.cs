/*
 * Builds a flat list of LabelImportGxw3DataInfo entries for an import tree, each tagged with a
 * depth. The list holds either global variables with their struct, array and timer/counter
 * members, or device comments. Each public import call stores the sequencer type and has
 * GXW3CallLibManager export the project to XML in a fresh temporary folder. It loads that XML into
 * the shared XmlDocument and namespace manager, walks it with XPath, and deletes the folder in a
 * finally block. Recursive helpers derive device addresses from base addresses plus running word
 * and bit counters, and CheckDeviceInfo validates each address for the stored sequencer type.
 * IsCancel lets a caller stop a walk, and IsMaxOver reports that the result was cut at the import
 * limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    /// <summary>
    /// ラベル登録インポート機能共通処理
    /// </summary>
    public class LabelImportCommon
    {
        /// <summary>
        /// WORD
        /// </summary>
        private const string DATA_TYPE_WORD = "WORD";

        /// <summary>
        /// DWORD
        /// </summary>
        private const string DATA_TYPE_DWORD = "DWORD";

        /// <summary>
        /// INT
        /// </summary>
        private const string DATA_TYPE_INT = "INT";

        /// <summary>
        /// DINT
        /// </summary>
        private const string DATA_TYPE_DINT = "DINT";

        /// <summary>
        /// WSTRING
        /// </summary>
        private const string DATA_TYPE_STR_UNI = "wstring";

        /// <summary>
        /// STRING
        /// </summary>
        private const string DATA_TYPE_STR_SJIS = "string";

        /// <summary>
        /// BOOL
        /// </summary>
        private const string DATA_TYPE_BOOL = "BOOL";

        /// <summary>
        /// REAL
        /// </summary>
        private const string DATA_TYPE_REAL = "REAL";

        /// <summary>
        /// LREAL
        /// </summary>
        private const string DATA_TYPE_LREAL = "LREAL";

        /// <summary>
        /// DERIVED
        /// </summary>
        private const string DATA_TYPE_DERIVED = "derived";

        /// <summary>
        /// ARRAY
        /// </summary>
        private const string DATA_TYPE_ARRAY = "array";

        /// <summary>
        /// TIMER
        /// </summary>
        private const string DATA_TYPE_TIMER = "TIMER";

        /// <summary>
        /// COUNTER
        /// </summary>
        private const string DATA_TYPE_COUNTER = "COUNTER";

        /// <summary>
        /// RETENTIVETIMER
        /// </summary>
        private const string DATA_TYPE_RETENTIVETIMER = "RETENTIVETIMER";

        /// <summary>
        /// LTIMER
        /// </summary>
        private const string DATA_TYPE_LTIMER = "LTIMER";

        /// <summary>
        /// LCOUNTER
        /// </summary>
        private const string DATA_TYPE_LCOUNTER = "LCOUNTER";

        /// <summary>
        /// LRETENTIVETIMER
        /// </summary>
        private const string DATA_TYPE_LRETENTIVETIMER = "LRETENTIVETIMER";

        /// <summary>
        /// POINTER
        /// </summary>
        private const string DATA_TYPE_POINTER = "POINTER";

        /// <summary>
        /// データタイプ ビット
        /// </summary>
        private const ushort setdataType_Bool = 101;

        /// <summary>
        /// データタイプ 符号付16bit整数
        /// </summary>
        private const ushort setdataType_sbin = 102;

        /// <summary>
        /// データタイプ 符号付32bit整数
        /// </summary>
        private const ushort setdataType_dbin = 103;

        /// <summary>
        /// データタイプ WORD
        /// </summary>
        private const ushort setdataType_Word = 104;

        /// <summary>
        /// データタイプ DWORD
        /// </summary>
        private const ushort setdataType_DWord = 105;

        /// <summary>
        /// データタイプ 単精度実数
        /// </summary>
        private const ushort setdataType_float = 201;

        /// <summary>
        /// データタイプ 倍精度実数
        /// </summary>
        private const ushort setdataType_double = 202;

        /// <summary>
        /// データタイプ 文字列(Unicode)
        /// </summary>
        private const ushort setdataType_unicode = 301;

        /// <summary>
        /// データタイプ 文字列(SJIS)
        /// </summary>
        private const ushort setdataType_sjis = 303;

        /// <summary>
        /// メッセージ表示の親コンテナ
        /// </summary>
        private ContainerControl m_owner = null;

        /// <summary>
        /// 一時ファイルを管理するフォルダ名
        /// </summary>
        private string m_xmlTempFolder = null;

        /// <summary>
        /// 取得したXML
        /// </summary>
        private XmlDocument m_xmlDocument = new XmlDocument();

        /// <summary>
        /// 取得したXMLのパス
        /// </summary>
        private string m_xmlPath = null;

        /// <summary>
        /// PATH Global共通データ
        /// </summary>
        private readonly string PATH_GLOBALVARS = "/x:project/x:instances/x:configurations/x:configuration/x:globalVars";

        /// <summary>
        /// PATH Global共通データ 変数要素
        /// </summary>
        private readonly string PATH_GLOBALVARS_DATAS = @"x:variable";

        /// <summary>
        /// PATH 各GLOBAL構造体定義
        /// </summary>
        private readonly string PATH_GLOBALVARS_STRUCT = @"x:addData/x:data/x:variableStructDeviceAssignment";

        /// <summary>
        /// PATH Local構造体定義要素
        /// </summary>
        private readonly string PATH_GLOBALVARS_STRUCT_DATAS = @"/x:project/x:types/x:dataTypes/x:dataType[@name='{0}']/x:baseType/x:struct/x:variable";
        /// <summary>
        /// Absolute XPath to each device element of the device comment list whose name attribute is
        /// COMMENT. GetCommentGxw3DataInfoList uses each element's name attribute as the address
        /// and its x:comment/xhtml:html children as the comment texts.
        /// </summary>
        private readonly string PATH_COMMENTDEVICE = @"/x:project/x:addData/x:data/x:projectDeviceCommentLists/x:deviceCommentList[@name='COMMENT']/x:device";

        /// <summary>
        /// 取得名前空間
        /// </summary>
        private XmlNamespaceManager m_namespaceManager = null;

        /// <summary>
        /// 定義形配列
        /// </summary>
        private string[][] m_defineArray = new string[][] {
                                                            new string[] { DATA_TYPE_TIMER, "T",  "TS",  "TC",  "T"  },
                                                            new string[] { DATA_TYPE_COUNTER, "C", "CS", "CC", "C" },
                                                            new string[] { DATA_TYPE_RETENTIVETIMER, "ST", "STS", "STC", "ST" },
                                                            new string[] { DATA_TYPE_LTIMER, "LT", "LTS", "LTC", "LT" },
                                                            new string[] { DATA_TYPE_LCOUNTER, "LC", "LCS", "LCC", "LC" },
                                                            new string[] { DATA_TYPE_LRETENTIVETIMER, "LST", "LSTS", "LSTC", "LST" }
                                                          };

        /// <summary>
        /// シーケンサ種類
        /// </summary>
        private ushort m_DeviceType = 0;


        /// <summary>
        /// 指定したGXW3プロジェクトファイルからインポート対象のデータラベル情報を取得します。
        /// </summary>
        /// <param name="filePath">指定GXW3プロジェクトファイルパス</param>
        /// <param name="deviceType">シーケンサ種別</param>
        /// <param name="labelInfoList">データラベル情報リスト</param>
        /// <returns>取得結果</returns>
        public bool GetLabelImportGxw3DataInfoList(string filePath, ushort deviceType, out List<LabelImportGxw3DataInfo> labelInfoList)
        {
            // The result stays false unless the whole walk finishes. The finally block still runs
            // after an early return for a failed initialization or a cancel, so the temporary
            // folder is removed on every path.
            bool ret = false;

            // シーケンサ種別を保存
            m_DeviceType = deviceType;

            // The out list is created before the try, so callers always get a list. After a cancel
            // it can already hold the entries of the groups walked so far, even though the method
            // returns false.
            labelInfoList = new List<LabelImportGxw3DataInfo>();

            try
            {
                // INVALID判定
                if ((!Gxw3ImportInitilize(filePath)) ||
                    (IsCancel))
                {
                    // INVALID
                    return ret;
                }

                // 先頭ラベル作成
                LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();
                // Depth-0 root entry with the localized global-label caption. It never gets
                // IsChild, so CheckMaxImport does not count it, and CreateTreeLabelPath skips it
                // because its depth is 0.
                labelInfo.LabelName = Resources.LabelImportDataSelectControl_GlobalLabel;
                labelInfoList.Add(labelInfo);

                // Global構造体取得
                List<XmlElement> labelList = null;
                // Each globalVars element under a configuration becomes one group. Its name
                // attribute becomes a depth-1 entry, and its x:variable children become depth-2
                // entries.
                GetXmlElementList(m_xmlDocument, this.PATH_GLOBALVARS, out labelList, m_namespaceManager);

                // Depths used in this walk: 0 for the root, 1 for a globalVars group and 2 for a
                // variable. Depths 3 and deeper are for members made by GetArray, GetStruct,
                // GetStructArray and GetResurvedData, each of which adds one to the depth it
                // receives.
                ushort nodeDep = 1;

                // 構造体の数だけ繰り返し
                foreach (XmlElement labelElement in labelList)
                {
                    // 初期化
                    nodeDep = 1;
                    // The group entry is built here but added to the result only after all its
                    // variables are expanded, and then just ahead of them. The list order
                    // therefore stays group, variable, members.
                    labelInfo = new LabelImportGxw3DataInfo();

                    // ラベル名取得
                    string labelName = GetXmlAttributeValue(labelElement, "name");
                    labelInfo.LabelName = labelName;
                    labelInfo.NodeDepth = nodeDep;

                    // 構造体ラベル情報作成用
                    List<LabelImportGxw3DataInfo> distrLabelList = new List<LabelImportGxw3DataInfo>();

                    // エラー判定
                    bool errorFlag = true;

                    // 階層を1深くする
                    nodeDep++;

                    // データ一覧取得
                    List<XmlElement> dataList = null;
                    // Only direct x:variable children of this globalVars element are read. Nested
                    // members come later from the struct definitions and the device assignment
                    // data.
                    GetXmlElementList(labelElement, this.PATH_GLOBALVARS_DATAS, out dataList, m_namespaceManager);

                    // データの数だけ繰り返し
                    foreach (XmlElement eleData in dataList)
                    {
                        // 初期化
                        List<LabelImportGxw3DataInfo> structLabelList = new List<LabelImportGxw3DataInfo>();
                        // Entry for the variable itself. Its descendants go into structLabelList,
                        // which stays empty for a plain device variable.
                        LabelImportGxw3DataInfo labelChildInfo = new LabelImportGxw3DataInfo();

                        // ラベル名取得
                        string baseLabelName = GetXmlAttributeValue(eleData, "name");

                        // アドレス取得
                        string address = GetXmlAttributeValue(eleData, "address");

                        string dataTypeMemory = string.Empty;
                        string derivedDataName = string.Empty;
                        bool flg = false;

                        // typesタグ取得
                        XmlElement eleTypes = null;
                        // Takes the first element child of x:type. Its element name is the type
                        // keyword: array, derived, or a primitive such as INT or wstring. If a
                        // variable has no type element, eleTypes is null and the switch throws,
                        // and the catch below turns the whole import into false.
                        GetXmlElement(eleData, "x:type/x:*", out eleTypes, m_namespaceManager);
                        switch (eleTypes.Name)
                        {
                            case DATA_TYPE_ARRAY:       // 配列型
                                // 配列をStructで保持
                                labelChildInfo.IsArray = true;

                                // 配列構造解析しラベル情報作成
                                flg = GetArray(eleData, baseLabelName, eleData, this.PATH_GLOBALVARS_STRUCT, address, nodeDep, out List<int> lowList, out List<int> upList, out structLabelList);

                                // 配列末尾を文字列に加算
                                for (int i = 0; i < lowList.Count; i++)
                                {
                                    // Appends one [low..up] suffix per dimension. A variable Arr
                                    // with bounds 0..1 and 1..3 is therefore shown as
                                    // Arr[0..1][1..3], while GetArray names its element entries
                                    // with single indices such as Arr[0][2].
                                    baseLabelName = baseLabelName + "[" + lowList[i] + ".." + upList[i] + "]";
                                }

                                // 配列情報　要素数を保持
                                labelChildInfo.ArrayValueList = new List<List<int>> { lowList, upList };
                                break;
                            // A derived name can be a user struct or one of the reserved timer,
                            // counter or POINTER names. GetResurvedTypeString returns a non-empty
                            // display name only for the reserved ones, and that choice picks the
                            // branch below.
                            case DATA_TYPE_DERIVED:     // DERIVED(STRUCT型or共通DEVICE)
                                // STRUCT型取得
                                if (IsDerivedTypeToStruct(eleTypes,
                                                          out derivedDataName))
                                {
                                    // STRUCT型を保持
                                    labelChildInfo.IsStruct = true;
                                    labelChildInfo.Address = address;
                                    // DataTypeName gets the reserved display name, or an empty
                                    // string for a user struct. The emptiness test right after
                                    // depends on this value.
                                    labelChildInfo.DataTypeName = GetResurvedTypeString(derivedDataName);

                                    // 予約語であれば、予約語構造体取得
                                    if (!string.IsNullOrEmpty(labelChildInfo.DataTypeName))
                                    {
                                        // For a timer or counter on a matching device, this adds
                                        // contact, coil and current-value children. It returns
                                        // false only when the address is not an accepted device,
                                        // and then the variable is kept as a single device entry
                                        // instead.
                                        flg = GetResurvedData(address,
                                                              derivedDataName,
                                                              eleData,
                                                              nodeDep,
                                                              out structLabelList);

                                        if (!flg)
                                        {
                                            // 予約語構造体取得に失敗した場合、DeviceとしてLabelInfoに保持
                                            flg = SetLabelData(address,
                                                               eleTypes,
                                                               ref labelChildInfo);
                                        }
                                    }
                                    else
                                    {
                                        // 構造体解析しラベル情報作成
                                        flg = GetStruct(eleData,
                                                        derivedDataName,
                                                        PATH_GLOBALVARS_STRUCT,
                                                        nodeDep,
                                                        out structLabelList);
                                    }
                                }
                                else
                                {
                                    // IsDerivedTypeToStruct is false here for any element other
                                    // than a named derived one. SetLabelData then records the
                                    // variable as a leaf, and an unmapped type is flagged
                                    // DataTypeInvalid.
                                    flg = SetLabelData(address, eleTypes, ref labelChildInfo);

                                    labelChildInfo.IsChild = true;
                                }
                                break;
                            // Primitive types are resolved by SetLabelData. It sets DataType,
                            // Length, the display type name and ErrorType, and marks the entry as
                            // a leaf.
                            default:                    // 上記以外(DEVICE型)
                                // Device情報作成
                                flg = SetLabelData(address, eleTypes, ref labelChildInfo);

                                labelChildInfo.IsChild = true;
                                break;
                        }

                        // 作成した親ラベルを取得ラベル情報に格納
                        labelChildInfo.LabelName = baseLabelName;
                        // Name and depth are written after the switch because the array case has
                        // changed baseLabelName. They replace anything the helpers wrote.
                        labelChildInfo.NodeDepth = nodeDep;
                        distrLabelList.Add(labelChildInfo);

                        // 子ラベル情報を構造体ラベル情報に格納
                        distrLabelList.AddRange(structLabelList);
                        errorFlag = errorFlag && flg;
                    }
                    // ツリーに表示するためのラベル情報を格納
                    labelInfoList.Add(labelInfo);
                    // Group entry, then each variable followed by its members, gives the pre-order
                    // layout that CreateTreeLabelPath relies on when it tracks the last entry seen
                    // at each depth.
                    labelInfoList.AddRange(distrLabelList);

                    // キャンセル
                    if (IsCancel)
                    {
                        // INVALID
                        return ret;
                    }

                    // 取込最大数を超えたら取込終了
                    CheckMaxImport(labelInfoList);
                    // CheckMaxImport counts only IsChild entries in the whole list so far. Past
                    // 32768 it trims the list and sets IsMaxOver. The loop then stops after the
                    // current group, and the import is still reported as a success with the
                    // shortened list.
                    if (IsMaxOver)
                    {
                        break;
                    }
                }

                // ラベル名のフルパスを作る
                CreateTreeLabelPath(labelInfoList);

                // Reached only after CreateTreeLabelPath has filled OrglLabelNameList and
                // LabelImportViewName for each kept leaf, including after a truncation.
                ret = true;
            }
            catch
            {
                // Any exception in the walk is swallowed and reported only as false, for example a
                // missing type element or an empty dimension list. The partly filled list is still
                // returned.
                ret = false;
            }
            finally
            {
                // GXW3取込終了し、取込プロジェクトのリリースを行う
                if (!Gxw3ImportFinalize())
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定したGXW3プロジェクトファイルからインポート対象のデバイスコメント情報を取得します。
        /// </summary>
        /// <param name="filePath">指定GXW3プロジェクトファイルパス</param>
        /// <param name="deviceType">シーケンサ種別</param>
        /// <param name="commentInfoList">データラベル情報リスト</param>
        /// <returns>取得結果</returns>
        public bool GetCommentGxw3DataInfoList(string filePath, ushort deviceType, out List<LabelImportGxw3DataInfo> commentInfoList)
        {
            // Follows the same initialize, walk and finalize pattern as the label import. It reads
            // the device comment list instead of global variables and does not call
            // CreateTreeLabelPath, because each comment's view name is set directly.
            bool ret = false;

            // シーケンサ種別を保存
            m_DeviceType = deviceType;

            commentInfoList = new List<LabelImportGxw3DataInfo>();

            try
            {
                // INVALID判定
                if ((!Gxw3ImportInitilize(filePath)) ||
                    (IsCancel))
                {
                    // INVALID
                    return ret;
                }

                // コメント構造体取得
                List<XmlElement> commentDeviceList = null;
                string commentPath = this.PATH_COMMENTDEVICE;
                // Every device element of the comment list is returned in document order. Devices
                // without comment children produce no entries.
                GetXmlElementList(m_xmlDocument, commentPath, out commentDeviceList, m_namespaceManager);

                // 先頭ノード(共通デバイスコメント)作成
                LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();
                // The tree shape here is fixed: a depth-0 common-device-comment root, a depth-1
                // Common node, and depth-2 entries, one per comment text.
                labelInfo.LabelName = Resources.LabelImportDataSelectControl_CommonDeviceComment;
                commentInfoList.Add(labelInfo);

                // 第二ノード(共通)
                int nodeDep = 1;
                LabelImportGxw3DataInfo subLabelInfo = new LabelImportGxw3DataInfo();
                subLabelInfo.LabelName = Resources.LabelImportDataSelectControl_Common;
                subLabelInfo.NodeDepth = nodeDep;
                commentInfoList.Add(subLabelInfo);

                // 子ノードはXmlの情報であるため、階層を深くする
                nodeDep++;

                // コメント構造体の数だけ繰り返し
                foreach (XmlElement commentDeviceElement in commentDeviceList)
                {
                    // コメントタグ取得
                    string commentTag = @"x:comment/xhtml:html";
                    List<XmlElement> commentTagList;
                    // A device can carry several html comment elements. Each one becomes its own
                    // entry with the same address, so one device can be listed more than once.
                    GetXmlElementList(commentDeviceElement,
                                      commentTag,
                                      out commentTagList,
                                      m_namespaceManager);

                    foreach (XmlElement commentTagElement in commentTagList)
                    {
                        LabelImportGxw3DataInfo labelData = new LabelImportGxw3DataInfo();

                        // ラベル名(コメント)取得
                        labelData.LabelName = commentTagElement.InnerText;
                        // The view name is the comment text itself. CreateTreeLabelPath is not run
                        // for comments.
                        labelData.LabelImportViewName = labelData.LabelName;

                        // デバイス名取得
                        string deviceName = GetXmlAttributeValue(commentDeviceElement, "name");

                        // アドレス取得
                        labelData.Address = deviceName;

                        // デバイス情報取得
                        string deviceMemory = string.Empty;
                        string deviceNo = string.Empty;
                        ushort dataType = 0;
                        bool isHex = false;
                        // CheckDeviceData splits the device name into prefix and number and maps
                        // the device class to BOOL, 16-bit signed or 32-bit signed. A name that is
                        // not accepted for the stored sequencer type is still listed, but it is
                        // marked DeviceInvalid with no data type.
                        if (CheckDeviceData(deviceName,
                                            out deviceMemory,
                                            out deviceNo,
                                            out dataType,
                                            out isHex))
                        {
                            // デバイス取得結果を設定
                            labelData.DataType = dataType;
                            labelData.DataTypeName = DataType.GetDataType2Resource(dataType);
                        }
                        else
                        {
                            // デバイス取得NG
                            labelData.ErrorType = LabelImportGxw3DataInfo.LabelImportErrorType.DeviceInvalid;
                        }

                        // 子ノードなので、フラグ立てる
                        labelData.IsChild = true;

                        // 子ノードであり、Xmlの情報であるため、階層を深くする
                        labelData.NodeDepth = nodeDep;
                        // Each comment is a leaf at depth 2, so each one counts toward the import
                        // limit.
                        commentInfoList.Add(labelData);
                    }

                    // キャンセル
                    if (IsCancel)
                    {
                        // INVALID
                        return ret;
                    }

                    // 取込最大数を超えたら取込終了
                    CheckMaxImport(commentInfoList);
                    // Same truncation rule as the label import. Only comment leaves count toward
                    // the 32768 limit, and a stop here still returns true.
                    if (IsMaxOver)
                    {
                        break;
                    }
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }
            finally
            {
                // GXW3取込終了し、取込プロジェクトのリリースを行う
                if (!Gxw3ImportFinalize())
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 構造体のラベル情報を作成します。
        /// </summary>
        /// <param name="eleStruct">ラベル名</param>
        /// <param name="structName">構造体名</param>
        /// <param name="structMemberPath">構造体メンバーパス</param>
        /// <param name="nodeDep">階層の深さ</param>
        /// <param name="labelInfoList">ラベル情報</param>
        /// <returns>結果</returns>
        private bool GetStruct(XmlElement eleStruct, string structName, string structMemberPath, ushort nodeDep, out List<LabelImportGxw3DataInfo> labelInfoList)
        {
            // Expands one user struct. It looks up the data type definition by name, and for each
            // member reads its device address from the assignment data under the variable element
            // eleStruct, using structMemberPath plus x:member[@name=...]. Members are added at
            // nodeDep+1, each followed by its own children.
            bool ret = true;
            labelInfoList = new List<LabelImportGxw3DataInfo>();
            nodeDep++;

            // ラベル構造体名
            string baseStructName = GetXmlAttributeValue(eleStruct, "name");

            // 構造体変数取得
            List<XmlElement> structList;
            // PATH_GLOBALVARS_STRUCT_DATAS is absolute, so the definition is found anywhere in the
            // document by its name attribute. For example, struct name MyType selects
            // dataType[@name='MyType']/baseType/struct/variable.
            string structPath = string.Format(PATH_GLOBALVARS_STRUCT_DATAS, structName);
            GetXmlElementList(m_xmlDocument, structPath, out structList, m_namespaceManager);

            // 構造体データの数だけ繰り返し
            foreach (XmlElement structElement in structList)
            {

                LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();

                // 構造体ラベル名取得
                string baseLabelName = GetXmlAttributeValue(structElement, "name");

                XmlElement typeElement;
                GetXmlElement(structElement, "x:type/x:*", out typeElement, m_namespaceManager);

                // ラベル変数取得
                string address = string.Empty;
                // Example: with the top-level path, a member named Speed looks up
                // x:addData/x:data/x:variableStructDeviceAssignment/x:member[@name='Speed']
                // relative to the variable. Deeper levels append /x:struct after each member step.
                string structMemberName = string.Format(@"{0}/x:member[@name='{1}']",
                                                    structMemberPath,
                                                    baseLabelName);

                // 構造体アドレス
                List<XmlElement> structMemberList = null;
                GetXmlElementList(eleStruct, structMemberName, out structMemberList, m_namespaceManager);
                // Only the first assignment match is used. A member without one keeps an empty
                // address, which then fails device validation and is marked DeviceInvalid.
                if (structMemberList.Count > 0)
                {
                    address = GetXmlAttributeValue(structMemberList[0], "address");
                }

                List<LabelImportGxw3DataInfo> structLabelList = new List<LabelImportGxw3DataInfo>();
                bool flg = false;
                switch (typeElement.Name)
                {
                    // 配列型
                    case DATA_TYPE_ARRAY:
                        // 構造体に配列を追加
                        labelInfo.IsArray = true;

                        // 文字列でパスを作る
                        string structMemberName_2 = string.Format(@"{0}{1}",
                                                                  structMemberName, @"/x:struct");
                        // 配列解析
                        flg = GetArray(structElement, baseLabelName, eleStruct, structMemberName_2, address, nodeDep, out List<int> lowList, out List<int> upList, out structLabelList);

                        // 末尾名前加算
                        for (int i = 0; i < lowList.Count; i++)
                        {
                            // Same bounds suffix as for a top-level array, for example Buf[0..9].
                            // Element entries below carry single indices instead.
                            baseLabelName = baseLabelName + "[" + lowList[i] + ".." + upList[i] + "]";

                        }

                        // 配列上下限値格納
                        labelInfo.ArrayValueList = new List<List<int>> { lowList, upList };
                        break;
                    default:
                        // DERIVED、DEVICE
                        XmlElement eleData;
                        GetXmlElement(structElement, "x:type/x:*", out eleData, m_namespaceManager);
                        string derivedDataName;
                        // A derived member with a name is either a reserved timer/counter type or
                        // a nested user struct. Anything else falls to the device branch.
                        if (IsDerivedTypeToStruct(eleData,
                                                  out derivedDataName))
                        {
                            // DERIVED
                            // STRUCT型を保持
                            labelInfo.IsStruct = true;

                            // データ型名称格納
                            labelInfo.DataTypeName = GetResurvedTypeString(derivedDataName);

                            // 次階層パス生成
                            string structMemberName_3 = string.Format(@"{0}{1}",
                                                                      structMemberName, @"/x:struct");

                            // 予約語であれば、予約語構造体取得
                            if (!string.IsNullOrEmpty(labelInfo.DataTypeName))
                            {
                                // Reserved member: its children come from the member's own
                                // address. Only an address that fails validation makes it fall
                                // back to a single device entry.
                                flg = GetResurvedData(address, derivedDataName, structElement, nodeDep, out structLabelList);
                                if (!flg)
                                {
                                    // 予約語構造体取得に失敗した場合、DeviceとしてLabelInfoに保持
                                    flg = SetLabelData(address, eleData, ref labelInfo);
                                }
                            }
                            else
                            {
                                // 構造体解析
                                flg = GetStruct(eleStruct, derivedDataName, structMemberName_3, nodeDep, out structLabelList);
                            }
                        }
                        else
                        {
                            // DEVICE
                            flg = SetLabelData(address, typeElement,ref labelInfo);

                            labelInfo.IsChild = true;
                        }
                        break;
                }

                // ラベル構造体名とラベル変数名を取得したラベル情報に格納
                labelInfo.LabelName = baseLabelName;
                // Address is written after the switch, so it replaces whatever SetLabelData set.
                // StructName is the top-level variable's name at every nesting level, because
                // eleStruct is passed down unchanged.
                labelInfo.Address = address;
                labelInfo.StructName = baseStructName;
                labelInfo.NodeDepth = nodeDep;

                labelInfoList.Add(labelInfo);
                // ret is the conjunction over all members. One failing member makes the whole
                // struct false, but every member is still listed.
                ret = ret && flg;
                labelInfoList.AddRange(structLabelList);
            }

            return ret;
        }

        /// <summary>
        /// 配列のラベル情報を作成します。
        /// </summary>
        /// <param name="eleArray">ラベル要素</param>
        /// <param name="arrayName">ラベル名</param>
        /// <param name="eleStruct">構造体要素</param>
        /// <param name="structPath">構造体メンバーパス</param>
        /// <param name="address">アドレス</param>
        /// <param name="nodeDep">階層の深さ</param>
        /// <param name="lowList">配列添え字下限値</param>
        /// <param name="upList">配列添え字上限値</param>
        /// <param name="labelInfoList">ラベル情報</param>
        /// <returns>結果</returns>
        private bool GetArray(XmlElement eleArray, string arrayName, XmlElement eleStruct, string structPath, string address, ushort nodeDep, out List<int> lowList, out List<int> upList, out List<LabelImportGxw3DataInfo> labelInfoList)
        {
            // Expands an array variable or member. Bounds come from its x:dimension elements, and
            // the base type picks one of two paths. A non-reserved struct expands each element
            // through GetStructArray, using offsets from the struct device assignment. Primitives
            // and reserved timer/counter types give each element its own device address, derived
            // from the base address. Element entries are at nodeDep+1.
            bool ret = true;
            lowList = new List<int>();
            upList = new List<int>();
            labelInfoList = new List<LabelImportGxw3DataInfo>();
            nodeDep++;

            // 配列m_sizeを取得する
            if (!GetArraySize(eleArray, out lowList, out upList))
            {
                // Unparsable bounds stop the method before anything is listed. The caller still
                // reads the bounds parsed up to that point when it builds its own suffixed name.
                return false;
            }

            // 配列内ラベルを取得
            XmlElement typeBase;
            GetXmlElement(eleArray, "x:type/x:array/x:baseType/x:*",
                                out typeBase, m_namespaceManager);

            // 下限値、上限値から要素数をプログラム展開
            List<List<int>> arrayList = new List<List<int>>();
            // All index tuples are generated in row-major order, with the last dimension changing
            // fastest.
            GetArrayList(lowList, upList, arrayList, new List<int>());

            // データ型(DERIVED型、DEVICE型の判別に使用
            string dataTypeName = GetXmlAttributeValue(typeBase, "name");

            // dataTypeName is reassigned here from the base type's name attribute. A derived base
            // type that is not reserved takes the struct path, while a reserved one such as TIMER
            // falls to the device path below.
            if (IsDerivedTypeToStruct(typeBase, out dataTypeName) &&
                string.IsNullOrEmpty(GetResurvedTypeString(dataTypeName)))
            {
                // 配列内ラベルがDERIVED型の場合是見要素を展開し、要素ごとに構造体解析を行う

                // 構造配列情報を取得する
                List<LabelImportGxw3DataInfo> workLabelList = new List<LabelImportGxw3DataInfo>();

                // STRUCT型配列定義
                string structArrayMemberPath = string.Format(@"{0}/x:array", structPath);

                // 構造配列要素取得
                List<XmlElement> arrayElementList;
                // Reads the array's device assignment from the enclosing element. When several
                // match, the loop keeps the attributes of the last one, and missing or unparsable
                // offsets leave zero.
                GetXmlElementList(eleStruct,
                                  structArrayMemberPath,
                                  out arrayElementList,
                                  m_namespaceManager);

                // 結果変数初期化
                string wordAddress = string.Empty;
                string bitAddress = string.Empty;
                ulong wordOffset = 0;          // ソート用ワード
                ulong bitOffset = 0;           // ソート用ビット
                uint structBitOffset = 0;
                uint structWordOffset = 0;

                // ビットオフセット、ワードオフセット取得
                foreach (XmlElement arrayElement in arrayElementList)
                {
                    bitAddress = GetXmlAttributeValue(arrayElement, "bitAddress");
                    wordAddress = GetXmlAttributeValue(arrayElement, "wordAddress");

                    // string⇒int変換 ※エラー判定行わない
                    uint.TryParse(GetXmlAttributeValue(arrayElement, "bitOffset"),
                                   out structBitOffset);
                    uint.TryParse(GetXmlAttributeValue(arrayElement, "wordOffset"),
                                   out structWordOffset);
                }

                // 配列の展開箇所
                uint arrayCount = 0;
                foreach (List<int> arrayIndex in arrayList)
                {
                    // ソート用変数作成
                    if ((0 != structWordOffset) ||
                        (0 != structBitOffset))
                    {
                        // With a stride present, each element's counters are set to position ×
                        // stride before the call. Traced through the ref arguments,
                        // GetStructArray's word counter starts at wordOffset attribute × k and its
                        // bit counter at bitOffset attribute × k, so a word stride of 10 gives
                        // element 2 a start of 20. With both strides zero, nothing is reset and
                        // the counters continue from where the previous element's GetStructArray
                        // left them.
                        wordOffset = structBitOffset * arrayCount;
                        bitOffset = structWordOffset * arrayCount;
                        arrayCount++;
                    }

                    LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();

                    // 配列要素形成
                    StringBuilder arrayPath = new StringBuilder();
                    // Element name uses one bracket per dimension, for example Arr[1][0].
                    arrayPath.Append(arrayName);

                    foreach (int index in arrayIndex)
                    {
                        arrayPath.Append("[" + index + "]");
                    }

                    // ラベルデータ形成
                    labelInfo.LabelName = arrayPath.ToString();
                    // Element entries are marked IsStruct and carry their index tuple. Their
                    // members come from GetStructArray one level deeper.
                    labelInfo.IsStruct = true;
                    labelInfo.NodeDepth = nodeDep;
                    labelInfo.ArrayIndex = arrayIndex;

                    labelInfoList.Add(labelInfo);

                    // wordAddress and bitAddress are the base devices read from the assignment.
                    // GetStructArray adds its running counters to their device numbers to address
                    // each member.
                    ret = ret &&
                          GetStructArray(eleArray, // 配列となるタグ
                                         labelInfo.LabelName, // ラベル名
                                         dataTypeName, // 構造体名
                                         structArrayMemberPath, // 定義構造体名
                                         wordAddress,
                                         bitAddress,
                                         nodeDep, // 段数
                                         ref bitOffset, // ビットオフセット
                                         ref wordOffset, // ワードオフセット
                                         out workLabelList); // ラベルデータ
                    labelInfoList.AddRange(workLabelList);
                }
            }
            else
            {
                // DEVICE型
                bool wordFlag = false;
                // Device path: the base address is split into a prefix (deviceName) and a number
                // string (deviceMemory), and the number is converted using the device's hex flag.
                // Per-element addresses are computed only if both steps succeed. Otherwise every
                // element keeps the original address and the method returns false.
                ulong deviceAddressNum = 0;
                string workAddress = address;

                // デバイス情報取得
                string deviceName = string.Empty;
                string deviceMemory = string.Empty;
                ushort dataType = 0;
                bool isHex = false;
                if (CheckDeviceData(address,
                                    out deviceName,
                                    out deviceMemory,
                                    out dataType,
                                    out isHex))
                {
                    DeviceInfoAnalyzer.DeviceInfoStruct tmpDeviceInfo = new DeviceInfoAnalyzer.DeviceInfoStruct();
                    if (tmpDeviceInfo.ConvertToNumber(deviceMemory, isHex, false, out deviceAddressNum))
                    {
                        wordFlag = true;
                    }
                }

                uint byteNum = 0;
                // The element type comes from the base type's element name. dataType, taken from
                // the base address, tells GetDataScore the device class.
                ushort setDataType = GetTypeStringToData(typeBase.Name);
                if (setDataType != 0)
                {
                    if (DataType.IsString(setDataType))                           // 文字列型
                    {
                        ushort strLength = GetStringLength(typeBase);
                        // A string length rejected by ItemHelper's STR_SZ check leaves the step at
                        // 0, so every element gets the base address.
                        if (ItemHelper.Check("STR_SZ", strLength, true))
                        {
                            // 文字列型の場合はそのバイト数を取得しカウント
                            byteNum = DataType.GetDataScore(setDataType, strLength, dataType);
                            if ((setdataType_unicode == setDataType) ||
                                ((setdataType_sjis == setDataType) && (0 == strLength % 2)))
                            {
                                // Adds the slot after the string data in the same cases as
                                // GetStructArray: always for wstring, and for string only when the
                                // length is even.
                                byteNum++;
                            }
                        }
                    }
                    else
                    {
                        byteNum = DataType.GetDataScore(setDataType, 0, dataType);
                    }
                }
                else if (!string.IsNullOrEmpty(GetResurvedTypeString(dataTypeName))) // タイマ・カウンタかどうかを判定
                {
                    // Reserved timer and counter elements sit on consecutive device numbers, so
                    // they step by one. Any other unmapped type steps by 0.
                    byteNum = 1;
                }

                bool isRange = true;
                uint arrayCount = 0;
                // 配列の展開箇所(DEVICE)
                foreach (List<int> arrayIndex in arrayList)
                {
                    // ラベルデータ形成
                    List<LabelImportGxw3DataInfo> workChildLabelList = new List<LabelImportGxw3DataInfo>();
                    LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();

                    // アドレス形成形成
                    if (wordFlag)
                    {
                        // Example: base D100 with a step of 2 gives D100, D102 and D104 for the
                        // first three elements. A hex device keeps its radix through
                        // GetStringDeviceNo.
                        workAddress = deviceName + GetStringDeviceNo(deviceAddressNum + byteNum * arrayCount, isHex);
                        arrayCount++;
                    }

                    // 配列が予約語かを判定する。
                    if (!string.IsNullOrEmpty(GetResurvedTypeString(dataTypeName)))
                    {
                        // 予約語であれば、予約語構造体取得
                        labelInfo.IsStruct = true;
                        labelInfo.Address = workAddress;
                        labelInfo.DataTypeName = GetResurvedTypeString(dataTypeName);
                        // 子ラベル情報を取得し、構造体ラベル情報に格納
                        bool resurvedRet = GetResurvedData(workAddress, dataTypeName, eleStruct, nodeDep, out workChildLabelList);

                        // 予約語取得に失敗した場合は通常のDEVICEとして保持
                        if (!resurvedRet)
                        {
                            resurvedRet = SetLabelData(workAddress, typeBase, ref labelInfo);
                        }
                        // isRange accumulates each element's result, so every element is listed
                        // even after one of them fails.
                        isRange = isRange && resurvedRet;
                    }
                    else
                    {
                        // 通常のDEVICEの場合
                        isRange = SetLabelData(workAddress, typeBase, ref labelInfo) && isRange;
                    }

                    // 配列要素形成
                    StringBuilder arrayPath = new StringBuilder();
                    arrayPath.Append(arrayName);

                    foreach (int index in arrayIndex)
                    {
                        arrayPath.Append("[" + index + "]");
                    }

                    labelInfo.LabelName = arrayPath.ToString();
                    labelInfo.ArrayIndex = arrayIndex;
                    labelInfo.NodeDepth = nodeDep;
                    labelInfoList.Add(labelInfo);
                    labelInfoList.AddRange(workChildLabelList);
                }
                // Success needs both a usable base address and every element succeeding.
                ret = wordFlag && isRange;
            }

            return ret;
        }

        /// <summary>
        /// デバイス配列の要素数を取得する。
        /// </summary>
        /// <param name="eleArray">配列要素</param>
        /// <param name="lowList">配列添え字下限値</param>
        /// <param name="upList">配列添え字上限値</param>
        /// <returns></returns>
        private bool GetArraySize(XmlElement eleArray, out List<int> lowList, out List<int> upList)
        {
            // Reads lower and upper from each x:dimension in document order. Both must parse as
            // int, or the method returns false with the lists holding only the dimensions read so
            // far. No dimensions gives true with empty lists. A dimension whose lower exceeds
            // upper passes here and later yields no elements.
            bool ret = false;

            lowList = new List<int>();
            upList = new List<int>();

            List<XmlElement> dimensionList = null;
            GetXmlElementList(eleArray, @"x:type/x:array/x:dimension", out dimensionList, m_namespaceManager);

            int low, up;
            string lowString, upString;

            // 要素数取得
            foreach (XmlElement dimensionElement in dimensionList)
            {
                // 下限
                lowString = GetXmlAttributeValue(dimensionElement, "lower");

                // 上限
                upString = GetXmlAttributeValue(dimensionElement, "upper");

                // 下限チェック
                if (!int.TryParse((lowString), out low))
                {
                    // エラー
                    return ret;
                }

                // 上限チェック
                if (!int.TryParse(upString, out up))
                {
                    // エラー
                    return ret;
                }

                lowList.Add(low);
                upList.Add(up);
            }

            ret = true;

            return  ret;
        }

        /// <summary>
        /// 下限値、上限値から要素数をプログラム展開
        /// </summary>
        /// <param name="lowList">配列添え字下限値</param>
        /// <param name="upList">配列添え字上限値</param>
        /// <param name="arrayList">要素数格納配列</param>
        /// <param name="workArrayList">処理中格納配列</param>
        /// <returns>結果</returns>
        private bool GetArrayList(List<int> lowList, List<int> upList, List<List<int>> arrayList, List<int> workArrayList)
        {
            // Recursive Cartesian product. workArrayList holds the indices chosen for the outer
            // dimensions, and its length tells which dimension this call iterates. Each completed
            // tuple is appended to arrayList. Example: bounds 0..1 and 1..2 give [0,1], [0,2],
            // [1,1], [1,2]. lowList must hold at least one dimension because lowList[0] is read
            // first.
            int nowIndex = workArrayList.Count;
            // 要素数分だけ回す
            for (int i = lowList[nowIndex]; i <= upList[nowIndex]; i++)
            {
                // A fresh copy for each index keeps sibling tuples from sharing one list.
                List<int> newlist = new List<int>(workArrayList);
                newlist.Add(i);

                // 最終要素の場合、確定配列を作成
                if (nowIndex + 1 == lowList.Count)
                {
                    arrayList.Add(newlist);
                }
                else
                {
                    // 要素数が残っている場合は、再帰する
                    GetArrayList(lowList, upList, arrayList, newlist);
                }
            }

            // Always true. The result carries no error information.
            return true;
        }

        /// <summary>
        /// 構造体配列のラベル情報を作成します。
        /// </summary>
        /// <param name="eleStruct">ラベル名</param>
        /// <param name="structName">構造体名</param>
        /// <param name="structBaseName">構造体ベース名</param>
        /// <param name="structMemberPath">構造体メンバーパス</param>
        /// <param name="wordAddress">ワードアドレス</param>
        /// <param name="bitAddress">ビットアドレス</param>
        /// <param name="nodeDep">階層の深さ</param>
        /// <param name="wordAddCnt">ワードオフセット</param>
        /// <param name="bitAddCnt">ビットオフセット</param>
        /// <param name="labelInfoList">ラベル情報</param>
        /// <returns>結果</returns>
        private bool GetStructArray(XmlElement eleStruct, string structName, string structBaseName, string structMemberPath, string wordAddress, string bitAddress, ushort nodeDep, ref ulong wordAddCnt, ref ulong bitAddCnt, out List<LabelImportGxw3DataInfo> labelInfoList)
        {
            // Expands the members of a struct inside a struct array. Unlike GetStruct it reads no
            // per-member assignments. It derives each leaf address from one base bit device and
            // one base word device plus the counters wordAddCnt and bitAddCnt. Those counters are
            // shared by ref with the caller and across recursive calls, so consecutive members and
            // elements get consecutive addresses.
            bool ret = true;
            labelInfoList = new List<LabelImportGxw3DataInfo>();
            nodeDep++;

            // 構造体変数取得
            List<XmlElement> structMembernList;
            string structMembernPath = string.Format(PATH_GLOBALVARS_STRUCT_DATAS, structBaseName);
            // The format yields an absolute XPath. Although it is run from eleStruct, the
            // definition is found from the document root by struct name.
            GetXmlElementList(eleStruct, structMembernPath, out structMembernList, m_namespaceManager);

            // Config用の構造体は先頭が00のため、15桁数値変換とデバイス取得は行うがデバイス番号を使用しない
            string workName;
            ushort dataType, deviceType;
            DeviceInfoAnalyzer.DeviceInfoStruct tmpDeviceInfo = new DeviceInfoAnalyzer.DeviceInfoStruct();
            // Bit機
            string bitName, bitNumber;
            bool isBitHex;
            ulong bitAddressNum = 0;
            // If the bit base address is empty or not an accepted device, bitName stays empty and
            // BOOL members get no computed address. The word base below follows the same rule for
            // word members.
            if (CheckDeviceData(bitAddress, out bitName, out bitNumber, out dataType, out isBitHex))
            {
                tmpDeviceInfo.ConvertToNumber(bitNumber, isBitHex, false, out bitAddressNum);
            }

            // Word機
            string wordName, wordNumber;
            bool isWordHex;
            ulong wordAddressNum = 0;
            // deviceType receives the data type code of the word base's device class. It is passed
            // to DataType.GetDataScore whenever a word member is sized.
            if (CheckDeviceData(wordAddress, out wordName, out wordNumber, out deviceType, out isWordHex))
            {
                tmpDeviceInfo.ConvertToNumber(wordNumber, isWordHex, false, out wordAddressNum);
            }


            // 構造体データの数だけ繰り返し
            foreach (XmlElement structMemberElement in structMembernList)
            {
                LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();
                List<LabelImportGxw3DataInfo> structLabelList = new List<LabelImportGxw3DataInfo>();

                // 構造体ラベル名取得
                string baseLabelName = GetXmlAttributeValue(structMemberElement, "name");

                XmlElement typeBase;
                GetXmlElement(structMemberElement, "x:type/x:*", out typeBase, m_namespaceManager);
                if (DATA_TYPE_ARRAY == typeBase.Name)
                {
                    // 配列の場合はそのバイト数を取得しカウント
                    string workAddress = string.Empty;
                    XmlElement childTypeBase;
                    GetXmlElement(structMemberElement, "x:type/x:array/x:baseType/x:*", out childTypeBase, m_namespaceManager);
                    // dataType is reused here for the array's element type. Non-zero means the
                    // element type is a primitive.
                    dataType = GetTypeStringToData(childTypeBase.Name);
                    if (dataType != 0)
                    {
                        if (setdataType_Bool == dataType)
                        {
                            if (!string.IsNullOrEmpty(bitName))
                            {
                                // The array's first element starts at the current bit counter. For
                                // example, base M100 with bitAddCnt 3 gives M103, and GetArray
                                // steps onward from there.
                                workAddress = bitName + GetStringDeviceNo(bitAddressNum + bitAddCnt, isBitHex);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(wordName))
                            {
                                workAddress = wordName + GetStringDeviceNo(wordAddressNum + wordAddCnt, isWordHex);
                            }
                        }

                        // 配列解析
                        bool arrayRet = GetArray(structMemberElement, baseLabelName, structMemberElement, structMemberPath, workAddress, nodeDep, out List<int> lowList, out List<int> upList, out structLabelList);
                        labelInfo.IsArray = true;

                        // 末尾名前加算
                        for (int i = 0; i < lowList.Count; i++)
                        {
                            baseLabelName = baseLabelName + "[" + lowList[i] + ".." + upList[i] + "]";
                        }

                        // 配列上下限値格納
                        labelInfo.ArrayValueList = new List<List<int>> { lowList, upList };

                        labelInfo.LabelName = baseLabelName;
                        labelInfo.StructName = structName;
                        labelInfo.NodeDepth = nodeDep;
                        labelInfoList.Add(labelInfo);
                        ret = ret && arrayRet;

                        // Word機とBit機で分ける。(ord.IEC61131ではそのため文字列は除く)
                        if (setdataType_Bool == dataType)
                        {
                            // 配列の展開箇所
                            bitAddCnt = bitAddCnt + (uint)structLabelList.Count;
                        }
                        else
                        {
                            // 配列の展開箇所(16Bit)
                            ushort strLength = GetStringLength(childTypeBase);
                            // Counters move past the whole array: BOOL by one bit per generated
                            // entry, and other types by entries × GetDataScore for the element
                            // type and string length. Example: INT[0..3] with a data score of s
                            // moves the word counter by 4s. No terminator slot is added here,
                            // unlike single string members.
                            wordAddCnt = wordAddCnt + (uint)(structLabelList.Count * (int)DataType.GetDataScore(dataType, strLength, deviceType));
                        }
                        
                        labelInfoList.AddRange(structLabelList);
                    }
                    else if (IsDerivedTypeToStruct(childTypeBase, out workName))
                    {
                        // ARRAYの内容がDerivedの場合
                        // 初期化
                        structLabelList = new List<LabelImportGxw3DataInfo>();

                        // 配列形成
                        List<int> lowList;
                        List<int> upList;
                        // A derived element type with a name is expanded one element at a time.
                        // First comes a container entry with the bounds suffix. Then each index
                        // gets an element entry at nodeDep+1, whose members come from a recursive
                        // GetStructArray at nodeDep+2 sharing the same counters.
                        if (!GetArraySize(structMemberElement, out lowList, out upList))
                        {
                            // エラー
                            return false;
                        }

                        // 末尾要素の取得
                        string strCtUp = string.Format(@"{0}/x:array", structMemberPath);

                        // 配列分の値を要素ごとに作成(多次元配列対応済み)
                        List<List<int>> arrayList = new List<List<int>>();
                        // Index tuples are in row-major order, the same order used to assign the
                        // running addresses.
                        GetArrayList(lowList, upList, arrayList, new List<int>());

                        // 最大配列数分ラベルデータ作成
                        StringBuilder arrayPath = new StringBuilder();
                        labelInfo.IsStruct = true;
                        labelInfo.IsArray = true;
                        arrayPath.Append(baseLabelName);
                        for (int i = 0; i < lowList.Count; i++)
                        {
                            arrayPath.Append("[" + lowList[i] + ".." + upList[i] + "]");
                        }
                        labelInfo.ArrayValueList = new List<List<int>> { lowList, upList };

                        labelInfo.LabelName = arrayPath.ToString();
                        labelInfo.StructName = structName;
                        labelInfo.NodeDepth = nodeDep;
                        labelInfoList.Add(labelInfo);

                        // 配列ごとに解析を行う
                        foreach (List<int> arrayIndex in arrayList)
                        {
                            LabelImportGxw3DataInfo arrayData = new LabelImportGxw3DataInfo();
                            // 配列要素形成
                            arrayPath = new StringBuilder();
                            arrayPath.Append(baseLabelName);
                            foreach (int index in arrayIndex)
                            {
                                arrayPath.Append("[" + index + "]");
                            }

                            arrayData.LabelName = arrayPath.ToString();
                            arrayData.IsStruct = true;
                            arrayData.ArrayIndex = arrayIndex;
                            arrayData.NodeDepth = nodeDep + 1;

                            // 取得の再帰を行い配列内の構造体を取得
                            ret = ret && GetStructArray(structMemberElement, // 配列となるタグ
                                                        arrayData.LabelName, // ラベル名
                                                        workName, // 構造体名
                                                        strCtUp, // 定義構造体名
                                                        wordAddress,
                                                        bitAddress,
                                                        (ushort)(nodeDep + 1), // 段数
                                                        ref wordAddCnt, // ワードオフセット
                                                        ref bitAddCnt, // ビットオフセット
                                                        out structLabelList); // ラベルデータ

                            // 構造体が予約語かを判定
                            if (structLabelList.Count == 0 && !string.IsNullOrEmpty(GetResurvedTypeString(workName)))
                            {
                                // A reserved element type has no struct definition, so the
                                // recursion returns no members. The element itself is then
                                // recorded as a leaf through SetLabelData.
                                ret = ret && SetLabelData(arrayData.Address, childTypeBase, ref arrayData);
                            }

                            // Element entry first, then its members, which keeps the pre-order
                            // layout needed by CreateTreeLabelPath.
                            labelInfoList.Add(arrayData);

                            // 構造体内のループにより、ラベル情報取得
                            labelInfoList.AddRange(structLabelList);

                        }
                    }
                }
                else
                {
                    // 構造体、DEVICEのみ予約語判定用のXML要素を取得する必要があるため取得
                    XmlElement childTypeBase;
                    GetXmlElement(typeBase, "x:type/x:*", out childTypeBase, m_namespaceManager);

                    // 予約語取得・解析
                    structLabelList = new List<LabelImportGxw3DataInfo>();
                    string workStructName;
                    // Structで、データタイプが予約語でない場合
                    if (IsDerivedTypeToStruct(typeBase, out workStructName) &&
                        string.IsNullOrEmpty(GetResurvedTypeString(workStructName)))
                    {
                        // Nested user struct: its members are expanded one level deeper with the
                        // same base devices and counters, so they continue the running address
                        // sequence.
                        labelInfo.IsStruct = true;
                        // 次階層パス生成
                        string structMemberName = string.Format(@"{0}{1}",
                                                                structMemberPath, @"/x:struct");

                        // 子ラベル情報を取得し、構造体ラベル情報に格納
                        ret = ret && GetStructArray(eleStruct, labelInfo.LabelName, workStructName,
                                                    structMemberName, wordAddress, bitAddress,
                                                    nodeDep, ref wordAddCnt, ref bitAddCnt, out structLabelList);
                    }
                    else
                    {
                        // DEVICE
                        dataType = GetTypeStringToData(typeBase.Name);
                        if (dataType != 0)
                        {
                            if (setdataType_Bool == dataType)
                            {
                                // BOOLの場合はそのアドレスを算出
                                if (!string.IsNullOrEmpty(bitName))
                                {
                                    // BOOL members take the next bit: the bit base number plus
                                    // bitAddCnt. The counter then moves by one.
                                    labelInfo.Address = bitName + GetStringDeviceNo(bitAddressNum + bitAddCnt, isBitHex);
                                }

                                ret = ret && SetLabelData(labelInfo.Address,
                                                          typeBase,
                                                          ref labelInfo);

                                // アドレスをインクリメント
                                bitAddCnt++;
                            }
                            else
                            {
                                // 文字BOOL以外の場合はそのバイト数を取得しカウント
                                if (!string.IsNullOrEmpty(wordName))
                                {
                                    // Other primitives take the current word position. The counter
                                    // then moves by their data score, which needs the Length that
                                    // SetLabelData has just parsed.
                                    labelInfo.Address = wordName + GetStringDeviceNo(wordAddressNum + wordAddCnt, isWordHex);
                                }

                                ret = ret && SetLabelData(labelInfo.Address,
                                                          typeBase,
                                                          ref labelInfo);

                                // アドレスをインクリメント
                                wordAddCnt = wordAddCnt + DataType.GetDataScore(labelInfo.DataType, labelInfo.Length, deviceType);
                                // Example: a string of length 4 adds score + 1, a string of length
                                // 5 adds only the score, and a wstring always adds one.
                                if ((setdataType_unicode == labelInfo.DataType) ||
                                    ((setdataType_sjis == labelInfo.DataType) && (0 == labelInfo.Length % 2)))
                                {
                                    // 文字列型は末尾にNull値が入るため1バイト分アドレスに加える
                                    wordAddCnt++;
                                }
                            }
                        }
                        else
                        {
                            // A type that maps to no code is recorded with whatever address the
                            // entry already has, and neither counter moves.
                            ret = ret && SetLabelData(labelInfo.Address,
                                                      typeBase,
                                                      ref labelInfo);
                        }
                        // DataType is rewritten with the mapped code after SetLabelData. For a
                        // type that maps to no code this is 0.
                        labelInfo.DataType = dataType;
                    }

                    // Members of an array element record the element label as StructName.
                    labelInfo.LabelName = baseLabelName;
                    labelInfo.StructName = structName;
                    labelInfo.NodeDepth = nodeDep;
                    labelInfoList.Add(labelInfo);
                    labelInfoList.AddRange(structLabelList);
                }
            }

            return ret;
        }

        /// <summary>
        /// 予約語変数に対してアドレスを展開しLabelInfoを作成する
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="dervedName">データ型名</param>
        /// <param name="element">対象要素</param>
        /// <param name="nodeDep">ノードの深さ</param>
        /// <param name="labelInfoList">ラベル情報リスト</param>
        /// <returns>結果</returns>
        private bool GetResurvedData(string address, string dervedName, XmlElement element, ushort nodeDep, out List<LabelImportGxw3DataInfo> labelInfoList)
        {
            // Expands a reserved timer or counter variable into three leaf entries built from the
            // device number of its address. Each m_defineArray row holds the type name, the device
            // prefix the variable must sit on, and then the contact, coil and current-value
            // prefixes. Example: a TIMER at T10 splits into prefix T and number 10 and yields
            // TS10, TC10 and T10.
            bool ret = true;
            labelInfoList = new List<LabelImportGxw3DataInfo>();
            nodeDep++;

            // 構造体オブジェクトに追加
            string labelName = GetXmlAttributeValue(element, "name");

            // アドレスからデバイス情報取得
            string deviceMemory = string.Empty;
            string deviceNo = string.Empty;
            ushort dataType = 0;
            bool isHex = false;

            // The result only tells whether the address is an accepted device. A valid address
            // that matches no row, such as a POINTER or a TIMER on a different prefix, still
            // returns true with an empty list, so callers do not fall back to SetLabelData.
            ret = CheckDeviceData(address, out deviceMemory, out deviceNo, out dataType, out isHex);

            // 予約語と同一デバイスであれば各要素を要素を作成する。
            if (ret)
            {
                for (int i = 0; i < m_defineArray.Length; i++)
                {
                    // Both the type name and the device prefix must match. The row position then
                    // decides the current-value type below.
                    if (dervedName == m_defineArray[i][0] && deviceMemory == m_defineArray[i][1])
                    {
                        // データタイプをCurrent値のみ変更するが、Bit型のデバイスは別系統で取得するのでその他はWord型で初期化
                        ushort currentDataType = setdataType_sbin;
                        if (i >= 3) // LTimer・LCounter・LRetentiveTimerはDINTとする
                        {
                            currentDataType = setdataType_dbin;
                        }

                        // 接点
                        LabelImportGxw3DataInfo labelInfo = new LabelImportGxw3DataInfo();
                        labelInfo.LabelName = Resources.LabelImportDataSelectControl_Contact;
                        // Contact and coil are bit entries. Their addresses reuse the variable's
                        // device number with the row's contact or coil prefix.
                        labelInfo.Address = m_defineArray[i][2] + deviceNo;
                        labelInfo.DataType = setdataType_Bool;
                        labelInfo.DataTypeName = DataType.GetDataType2Resource(labelInfo.DataType);
                        labelInfo.StructName = labelName;
                        labelInfo.NodeDepth = nodeDep;
                        labelInfo.IsChild = true;
                        labelInfoList.Add(labelInfo);

                        // コイル
                        labelInfo = new LabelImportGxw3DataInfo();
                        labelInfo.LabelName = Resources.LabelImportDataSelectControl_Coil;
                        labelInfo.Address = m_defineArray[i][3] + deviceNo;
                        labelInfo.DataType = setdataType_Bool;
                        labelInfo.DataTypeName = DataType.GetDataType2Resource(labelInfo.DataType);
                        labelInfo.StructName = labelName;
                        labelInfo.NodeDepth = nodeDep;
                        labelInfo.IsChild = true;
                        labelInfoList.Add(labelInfo);

                        // 現在値
                        labelInfo = new LabelImportGxw3DataInfo();
                        labelInfo.LabelName = Resources.LabelImportDataSelectControl_CurrentValue;
                        labelInfo.Address = m_defineArray[i][4] + deviceNo;
                        labelInfo.DataType = currentDataType;
                        labelInfo.DataTypeName = DataType.GetDataType2Resource(labelInfo.DataType);
                        labelInfo.StructName = labelName;
                        labelInfo.NodeDepth = nodeDep;
                        labelInfo.IsChild = true;
                        labelInfoList.Add(labelInfo);

                        // Only the first matching row is used.
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 型情報の判定
        /// </summary>
        /// <param name="eleData">判定対象</param>
        /// <param name="name">データ型名称</param>
        /// <returns>結果</returns>
        private bool IsDerivedTypeToStruct(XmlElement eleData, out string name)
        {
            // True only for an element named derived that has a non-empty name attribute. The name
            // is returned for any element, so callers get a primitive's name attribute too,
            // usually empty.
            bool ret = false;

            // データ型名称取得
            name = GetXmlAttributeValue(eleData, "name");

            // derivedデータを保持した場合
            if ((DATA_TYPE_DERIVED == eleData.Name) &&
                !string.IsNullOrEmpty(name))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 指定情報からデバイス情報を取得します。
        /// </summary>
        /// <param name="address">アドレス</param>
        /// <param name="eleDataType">判定対象</param>
        /// <param name="labelInfo">データ型名称</param>
        /// <returns>結果</returns>
        private bool SetLabelData(string address, XmlElement eleDataType, ref LabelImportGxw3DataInfo labelInfo)
        {
            // Fills one leaf entry from its type element and address. Type and string-size
            // problems set ErrorType, but the return value is replaced by the address check below.
            // It therefore reports only whether the address is an accepted device for the stored
            // sequencer type, and a rejected address overrides ErrorType with DeviceInvalid.
            bool ret = false;

            // エラータイプ
            LabelImportGxw3DataInfo.LabelImportErrorType errorType = LabelImportGxw3DataInfo.LabelImportErrorType.Non;

            // 文字数
            string stringLength = string.Empty;

            // 型系文字列
            string dataTypeString = string.Empty;

            // 型名取得
            ushort dataType = GetTypeStringToData(eleDataType.Name);
            if (dataType != 0)
            {
                ret = true;

                // ストリングならば
                if (DataType.IsString(dataType))
                {
                    // 文字数を取得
                    stringLength = GetXmlAttributeValue(eleDataType, "length");

                    // 文字数正常性チェック
                    ret = ItemHelper.Check("STR_SZ", stringLength, true);
                    // Example: a string of length 10 gets the resource name of its type followed
                    // by (10) as DataTypeName.
                    if (!string.IsNullOrEmpty(stringLength))
                    {
                        dataTypeString = dataTypeString + "(" + stringLength + ")";
                    }

                    // 正常でない場合はエラーを通知し、処理を抜ける
                    if (!ret)
                    {
                        errorType = LabelImportGxw3DataInfo.LabelImportErrorType.StringSize;
                    }
                }
            }
            else
            {
                // データタイプ名称が予約語の場合
                string resurvedName;
                // For an unmapped derived type, the reserved display name is appended to an empty
                // base type name, so the user sees, for example, the timer caption. Every unmapped
                // type is flagged DataTypeInvalid.
                if (IsDerivedTypeToStruct(eleDataType, out resurvedName))
                {
                    dataTypeString = GetResurvedTypeString(resurvedName);
                }

                // それ以外
                errorType = LabelImportGxw3DataInfo.LabelImportErrorType.DataTypeInvalid;
            }

            string deviceName, deviceNo;
            ushort deviceType;
            bool isHexFlag;
            ret = CheckDeviceData(address,
                                  out deviceName,
                                  out deviceNo,
                                  out deviceType,
                                  out isHexFlag);
            if(!ret)
            {
                errorType = LabelImportGxw3DataInfo.LabelImportErrorType.DeviceInvalid;
            }

            labelInfo.Address = address;
            labelInfo.DataType = dataType;

            // 文字数
            labelInfo.Length = (ushort.TryParse(stringLength, out ushort len)) ? len : (ushort)0;
            labelInfo.DataTypeName = DataType.GetDataType2Resource(dataType) + dataTypeString;
            // Every entry filled here is a leaf, so it counts toward the import limit and gets a
            // tree path.
            labelInfo.IsChild = true;
            labelInfo.ErrorType = errorType;

            return ret;
        }

        /// <summary>
        /// ツリーに表示する階層パスを作成する。
        /// </summary>
        /// <param name="labelInfoList"></param>
        private void CreateTreeLabelPath(List<LabelImportGxw3DataInfo> labelInfoList)
        {
            // 階層ごとの派生を行う変数を作成
            Dictionary<int, LabelImportGxw3DataInfo> derivationCheck = new Dictionary<int, LabelImportGxw3DataInfo>();

            // Relies on the pre-order list. derivationCheck keeps the latest entry seen at each
            // depth, so when a leaf is reached, the entries at depths 2 up to its own depth are
            // its ancestors and the leaf itself. Depth 1, the group name, is never part of the
            // path.
            foreach (LabelImportGxw3DataInfo labelData in labelInfoList)
            {
                if (labelData.NodeDepth == 0)
                {
                    // ツリーの最上位であれば、何もしない
                }
                else
                {
                    // 派生クラスの作成
                    if (!derivationCheck.ContainsKey(labelData.NodeDepth))
                    {
                        derivationCheck.Add(labelData.NodeDepth, labelData);
                    }
                    else
                    {
                        derivationCheck[labelData.NodeDepth] = labelData;
                    }

                    if (labelData.IsChild)
                    {
                        // OrgLabelの作成　マルチタッチ・右クリック操作対象のラベル
                        StringBuilder orgPath = new StringBuilder();

                        // ラベル名の作成　ListView・ITreeViewで表示する内容
                        StringBuilder viewPath = new StringBuilder();

                        // orgPath joins every level except array containers, whose bounds-suffixed
                        // names are skipped because the element entries below already carry
                        // indices. Example: Arr[0..2] at depth 2, element Arr[1] at depth 3 and
                        // member X at depth 4 give Arr[1].X. viewPath restarts whenever a level is
                        // neither a struct, an array nor a leaf.
                        for (int i = 2; i <= labelData.NodeDepth; i++)
                        {
                            // 配列の場合はパスに乗らない
                            string appendPath = (!derivationCheck[i].IsArray) ? derivationCheck[i].LabelName + "." : string.Empty;

                            // GXW3構造体を作成
                            orgPath.Append(appendPath);

                            // 是見構造体取り込む
                            if (derivationCheck[i].IsStruct ||
                                derivationCheck[i].IsArray ||
                                derivationCheck[i].IsChild)
                            {
                                viewPath.Append(appendPath);
                            }
                            else
                            {
                                viewPath.Clear();
                            }
                        }

                        // 末尾「.」を除く
                        orgPath.Remove(orgPath.Length - 1, 1);
                        // Removes the trailing dot left by the last append.
                        viewPath.Remove(viewPath.Length - 1, 1);

                        labelData.OrglLabelNameList = orgPath.ToString();
                        labelData.LabelImportViewName = viewPath.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 型名をデータタイプに変更
        /// </summary>
        /// <param name="dataTypeName">データタイプ名称</param>
        /// <returns>名称</returns>
        private ushort GetTypeStringToData(string dataTypeName)
        {
            // Case-sensitive mapping from the type element's name to the numeric data type codes.
            // Note the lowercase string and wstring keys. Any other name, including array and
            // derived, gives 0, which callers treat as not a primitive.
            ushort ret = 0;

            switch (dataTypeName)
            {
                case DATA_TYPE_INT:
                    ret = setdataType_sbin;
                    break;
                case DATA_TYPE_DINT:
                    ret = setdataType_dbin;
                    break;
                case DATA_TYPE_WORD:
                    ret = setdataType_Word;
                    break;
                case DATA_TYPE_DWORD:
                    ret = setdataType_DWord;
                    break;
                case DATA_TYPE_STR_UNI:
                    ret = setdataType_unicode;
                    break;
                case DATA_TYPE_STR_SJIS:
                    ret = setdataType_sjis;
                    break;
                case DATA_TYPE_BOOL:
                    ret = setdataType_Bool;
                    break;
                case DATA_TYPE_REAL:
                    ret = setdataType_float;
                    break;
                case DATA_TYPE_LREAL:
                    ret = setdataType_double;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Dervied名から表示名称に変更
        /// </summary>
        /// <param name="dataName">データ名称</param>
        /// <returns>データ名称</returns>
        private string GetResurvedTypeString(string dataName)
        {
            // Non-empty only for the six timer and counter names and for POINTER. POINTER maps to
            // a single space, so it counts as reserved in IsNullOrEmpty tests while showing
            // nothing visible.
            string ret = string.Empty;

            switch (dataName)
            {
                case DATA_TYPE_TIMER:
                    ret = Resources.LabelImportDataSelectControl_Timer;
                    break;
                case DATA_TYPE_COUNTER:
                    ret = Resources.LabelImportDataSelectControl_Counter;
                    break;
                case DATA_TYPE_RETENTIVETIMER:
                    ret = Resources.LabelImportDataSelectControl_RetentiveTimer;
                    break;
                case DATA_TYPE_LTIMER:
                    ret = Resources.LabelImportDataSelectControl_LongTimer;
                    break;
                case DATA_TYPE_LCOUNTER:
                    ret = Resources.LabelImportDataSelectControl_LongCounter;
                    break;
                case DATA_TYPE_LRETENTIVETIMER:
                    ret = Resources.LabelImportDataSelectControl_LongRetentiveTimer;
                    break;
                case DATA_TYPE_POINTER:
                    ret = " ";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 指定したデバイス値を16進⇒10進数変換し、文字列型にして返却します。
        /// </summary>
        /// <param name="deviceAddressNum">対象デバイス値</param>
        /// <param name="hexFlg">16進数フラグ</param>
        /// <returns>変換された文字列</returns>
        private string GetStringDeviceNo(ulong deviceAddressNum, bool hexFlg)
        {
            // Formats the device number in the address radix. Hex output that starts with a letter
            // A to F gets a leading 0, so 0xA0 becomes 0A0 while 0x1F stays 1F. Decimal output is
            // plain, for example 102.
            string strDeviceNo = string.Empty;

            // 16進変換要アドレスの場合
            if (hexFlg)
            {
                strDeviceNo = string.Format("{0,0:X}", deviceAddressNum);

                // Hex型の場合は先頭要素を0に追加
                if (0 <= strDeviceNo.Substring(0, 1).CompareTo("A") &&
                    0 >= strDeviceNo.Substring(0, 1).CompareTo("F"))
                {
                    strDeviceNo = string.Format("0{0}", strDeviceNo);
                }
            }
            else
            {
                strDeviceNo = string.Format("{0}", deviceAddressNum);
            }

            return strDeviceNo;
        }

        /// <summary>
        /// 指定したアドレスで存在するシーケンサでバリデートを行います。
        /// </summary>
        /// <param name="deviceMemory">アドレス</param>
        /// <param name="deviceName">変換された文字列(&lt;デバイス&gt;&lt;アドレス&gt;)</param>
        /// <param name="deviceNo">デバイス数値</param>
        /// <param name="datatype">データタイプ</param>
        /// <param name="isHexFlg">16進フラグ</param>
        /// <returns>結果</returns>
        private bool CheckDeviceData(string deviceMemory, out string deviceName, out string deviceNo, out ushort datatype, out bool isHexFlg)
        {
            // All outs are reset first, so a failure leaves empty strings, 0 and false. The text
            // covered by the device-name match becomes deviceName, and the text after it becomes
            // deviceNo.
            bool ret = false;
            isHexFlg = false;
            deviceName = string.Empty;
            deviceNo = string.Empty;
            datatype = 0;

            if (CheckDeviceInfo(deviceMemory,
                                out DeviceInfoAnalyzer.DeviceInfoStruct deviceInfoStructCore,
                                out Match deviceNameMatch))
            {
                ret = true;

                deviceName = deviceNameMatch.Groups[0].Value;
                deviceNo = deviceMemory.Substring(deviceNameMatch.Index + deviceNameMatch.Length);
                isHexFlg = deviceInfoStructCore.AddressHexFlg;

                // Device classes other than 1, 2 and 5 still succeed, but with a data type of 0.
                if (1 == deviceInfoStructCore.DeviceType)
                {
                    // ビット機
                    datatype = setdataType_Bool;
                }
                else if (2 == deviceInfoStructCore.DeviceType)
                {
                    // Word機(16bit)
                    datatype = setdataType_sbin;
                }
                else if (5 == deviceInfoStructCore.DeviceType)
                {
                    // Word機(32bit)
                    datatype = setdataType_dbin;
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定したアドレスからデバイス情報を取得し、正常性を判定を行います。
        /// </summary>
        /// <param name="deviceMemory">アドレス</param>
        /// <param name="selectDeviceInfo">デバイス情報</param>
        /// <param name="addressMatch">比較型ソース</param>
        /// <returns>結果</returns>
        private bool CheckDeviceInfo(string deviceMemory,
                                     out DeviceInfoAnalyzer.DeviceInfoStruct selectDeviceInfo,
                                     out Match addressMatch)
        {
            // Scans DeviceInfoAnalyzer's device list in order and takes the first entry whose name
            // comparison succeeds and that is accessible for m_DeviceType. The public entry points
            // must therefore set m_DeviceType first. Empty text fails immediately.
            bool ret = false;
            addressMatch = null;
            selectDeviceInfo = new DeviceInfoAnalyzer.DeviceInfoStruct();

            if (string.IsNullOrEmpty(deviceMemory))
            {
                return ret;
            }

            Match digitMatch = DeviceInfoAnalyzer.m_digitPattern.Match(deviceMemory);

            foreach (DeviceInfoAnalyzer.DeviceInfoStruct deviceInfoStruct in DeviceInfoAnalyzer.m_deviceInfoStructList)
            {
                string tmpAddress = deviceMemory;

                // 数値のみのデバイス名称はNG
                if (digitMatch.Success &&
                    deviceInfoStruct.IsDigit(deviceMemory, digitMatch))
                {
                    // The all-digits and bit-offset checks run for each device entry until a match
                    // is found. Any entry that classifies the text as one of these forms rejects
                    // it outright.
                    return false;
                }

                // ビットオフセットで(Bit)指定はNG
                if (deviceInfoStruct.IsBit(deviceMemory, out _))
                {
                    return false;
                }

                // 文字列比較
                if (deviceInfoStruct.TryDeviceNameCompare(tmpAddress, out addressMatch) &&
                    deviceInfoStruct.IsAccessCPU(m_DeviceType))
                {
                    // 指定文字列はデバイス情報に合致し、比較型ソースを取得。

                    // 合致した構造体を取得
                    ret = true;
                    selectDeviceInfo = deviceInfoStruct;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// GXW3表示取込用初期化
        /// </summary>
        /// <param name="filePath">指定GXW3プロジェクトファイルパス</param>
        /// <returns>結果</returns>
        private bool Gxw3ImportInitilize(string filePath)
        {
            // Steps in order: validate the project file, initialize the export library, create a
            // fresh temporary folder, export the project to an XML file there, then load it. Any
            // false step or exception returns false. The folder may already exist by then, and
            // Gxw3ImportFinalize removes it.
            bool ret = false;

            try
            {
                // ファイルチェック
                if (!CheckFileOpen(filePath, out DataSet ds))
                {
                    // INVALID
                    return ret;
                }

                // 初期化 ※インポート機能で初期化を行う
                if (!GXW3CallLibManager.Initilize())
                {
                    // INVALID
                    return ret;
                }

                // 出力先Temp取得
                string xmlFolder = GetTemporaryDirectory();
                // CreateDirectory also creates any missing part of the base path.
                Directory.CreateDirectory(xmlFolder);

                // GXW3⇒CPUUNIT(GXW3取込) ※GXW3読込のみ
                // 出力XML設定
                // ウィンドウ名取得し、拡張子を変更
                m_xmlPath = Path.Combine(xmlFolder,
                                         Path.GetFileNameWithoutExtension(filePath) + ".xml");

                // GXW3を取り込んでXMLを取得する。
                if (!GXW3CallLibManager.Export(filePath,
                                               m_xmlPath))
                {
                    // INVALID
                    return ret;
                }

                // XML読込
                if (File.Exists(m_xmlPath))
                {
                    // XMLを取得する(外部エンティティは解決しない)
                    m_xmlDocument.XmlResolver = null;
                    // The XmlDocument is reused across calls, and Load replaces its earlier
                    // content.
                    m_xmlDocument.Load(m_xmlPath);

                    // 取得タグ作成
                    m_namespaceManager = new XmlNamespaceManager(m_xmlDocument.NameTable);
                    // Binds prefix x to the project XML namespace and xhtml to the XHTML
                    // namespace, which every XPath in this class uses. The manager is rebuilt on
                    // each load because it is tied to this document's name table.
                    m_namespaceManager.AddNamespace("x", "http://www.plcopen.org/xml/tc6_0201");
                    m_namespaceManager.AddNamespace("xhtml", "http://www.w3.org/1999/xhtml");

                    // A successful export alone is not enough. If the XML file is missing, the
                    // result stays false.
                    ret = true;
                }
            }
            catch
            {
                // INVALID
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// GXW3表示取込用後処理
        /// </summary>
        /// <returns>結果</returns>
        private bool Gxw3ImportFinalize()
        {
            // temp内のxml(必要なファイルはインポートEndまで削除済み)を削除する
            DeleteTemporaryBaseDirectory();

            // Deletes the folder named by m_xmlTempFolder. Deletion errors are swallowed, so this
            // always reports success.
            return true;
        }

        /// <summary>
        /// libから取得したXML文字列取得
        /// </summary>
        /// <param name="xmlNode">XML親ノード</param>
        /// <param name="xPath">xPath下パス</param>
        /// <param name="list">要素格納リスト</param>
        /// <param name="xmlNamespaceManager">要素格納リスト</param>
        /// <returns>XMLList</returns>
        private void GetXmlElementList(XmlNode xmlNode, string xPath, out List<XmlElement> list, XmlNamespaceManager xmlNamespaceManager = null)
        {
            // Returns a fresh list of element matches only, dropping any attributes, text or other
            // node kinds the XPath selects. An XPath with a prefix needs the namespace manager.
            list = new List<XmlElement>();

            // 指定パスの要素取得
            XmlNodeList workList;
            if (xmlNamespaceManager == null)
            {
                workList = xmlNode.SelectNodes(xPath);
            }
            else
            {
                workList = xmlNode.SelectNodes(xPath, xmlNamespaceManager);
            }

            foreach (XmlNode node in workList)
            {
                if (node is XmlElement element)
                {
                    list.Add(element);
                }
            }
        }

        /// <summary>
        /// libから取得したXML文字列取得
        /// </summary>
        /// <param name="xmlNode">XML親ノード</param>
        /// <param name="xPath">xPath下パス</param>
        /// <param name="xmlElement">要素格納用</param>
        /// <param name="xmlNamespaceManager">要素格納リスト</param>
        /// <returns>XMLList</returns>
        private void GetXmlElement(XmlNode xmlNode, string xPath, out XmlElement xmlElement, XmlNamespaceManager xmlNamespaceManager = null)
        {
            // First matching element, or null when nothing matches. Callers read .Name directly,
            // so a missing element shows up as an exception that the public methods catch.
            xmlElement = null;

            // 指定パスの要素取得
            List<XmlElement> list;
            GetXmlElementList(xmlNode, xPath, out list, xmlNamespaceManager);

            // 取得数チェック 0以外はあり得ない
            if (list.Count != 0)
            {
                xmlElement = list[0];
            }
        }

        /// <summary>
        /// libから取得したXMLから要素を取得
        /// </summary>
        /// <param name="xmlElement">親ノード</param>
        /// <param name="xmlAttributeName">要素各</param>
        /// <returns>XMLList</returns>
        private string GetXmlAttributeValue(XmlNode xmlElement, string xmlAttributeName)
        {
            // Compares by qualified attribute name, so a prefixed attribute must be asked for with
            // its prefix. A missing attribute gives an empty string, not null.
            string strValue = string.Empty;

            // 名前空間を消すためにAttributesでラベルと値を取得する
            foreach (XmlAttribute attribute in xmlElement.Attributes)
            {
                // ラベル名を取得
                if (attribute.Name == xmlAttributeName)
                {
                    strValue = attribute.Value;
                    break;
                }
            }
            return strValue;
        }

        /// <summary>
        /// libから取得したXMLから文字数を取得
        /// </summary>
        /// <param name="element">親ノード</param>
        /// <returns>文字数</returns>
        private ushort GetStringLength(XmlElement element)
        {
            // 0 when the length attribute is missing or does not parse as a ushort.
            ushort labelLength = 0;
            string length = GetXmlAttributeValue(element, "length");

            ushort.TryParse(length, out labelLength);

            return labelLength;
        }

        /// <summary>
        /// 取込数を超えている場合は超えた階層以降を削除する。
        /// </summary>
        /// <param name="labelDataInfo"></param>
        private void CheckMaxImport(List<LabelImportGxw3DataInfo> labelDataInfo)
        {
            // 最大取込数
            int maxImportCount = 32768;

            // ラベルのみのデータList
            IEnumerable<LabelImportGxw3DataInfo> labelList = labelDataInfo.Where(data => data.IsChild==true);

            // 取込数を超えているか判定
            if (maxImportCount < labelList.Count())
            {
                // Flg=ON
                IsMaxOver = true;

                // 取込可能ラベル情報を除外
                int excludeIndex = labelDataInfo.IndexOf(labelList.ElementAt(maxImportCount));
                // Only leaf entries count toward the limit of 32768. Example: with 32770 leaves,
                // ElementAt(32768) is the 32769th leaf. Everything from its position on is
                // removed, which keeps exactly 32768 leaves.
                labelDataInfo.RemoveRange(excludeIndex, labelDataInfo.Count() - excludeIndex);

                // Child以外が残っている場合は削除する。
                while (!labelDataInfo.Last().IsChild)
                {
                    // Group, struct or array entries left at the end without leaves are then
                    // dropped, so the list ends with a leaf.
                    labelDataInfo.RemoveAt(labelDataInfo.Count()-1);

                }
            }
        }

        /// <summary>
        /// Temporaryフォルダのベースパスを取得する
        /// </summary>
        /// <returns>Temporaryフォルダのベースパス</returns>
        private string GetTemporaryBaseDirectory()
        {
            // Base folder under the user's local application data plus a fixed relative path, with
            // backslashes converted to the platform separator. Each import works in its own
            // subfolder below it.
            StringBuilder ret = new StringBuilder();
            ret.Append(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            ret.Append(@"\MITSUBISHI\SW1DND-RMESIF\RD81MES96\temp\".Replace('\\', Path.DirectorySeparatorChar));
            return ret.ToString();
        }

        /// <summary>
        /// Temporaryフォルダのパスを取得する
        /// </summary>
        /// <returns>Temporaryフォルダのパス</returns>
        public string GetTemporaryDirectory()
        {
            // Picks a timestamp name down to millionths of a second and retries until no folder of
            // that name exists. The name is stored in m_xmlTempFolder for
            // DeleteTemporaryBaseDirectory. The folder itself is not created here.
            do
            {
                m_xmlTempFolder = DateTime.Now.ToString("yyyyMMddHHmmssffffff");
            } while (System.IO.Directory.Exists(Path.Combine(GetTemporaryBaseDirectory(), m_xmlTempFolder)));

            return Path.Combine(GetTemporaryBaseDirectory(), m_xmlTempFolder);
        }

        /// <summary>
        /// Temporaryフォルダを削除する
        /// </summary>
        public void DeleteTemporaryBaseDirectory()
        {
            try
            {
                // Deletes only this instance's timestamp subfolder, recursively, not the base
                // folder. If no folder was chosen yet or the deletion fails, the exception is
                // swallowed.
                Directory.Delete(Path.Combine(GetTemporaryBaseDirectory(), m_xmlTempFolder), true);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// GXW3を表示・取込取扱説明書画面を表示します。
        /// </summary>
        /// <param name="owner">親コントロール</param>
        /// <param name="filePath">選択ファイルパス</param>
        /// <returns>選択DialogResult</returns>
        public bool GetOpenLabelImportSourceProjectFile(ContainerControl owner, out string filePath)
        {
            // filePath stays empty unless the dialog ends with OK.
            filePath = string.Empty;

            bool ret = false;

            // メッセージ用表示コンテナ
            m_owner = owner;

            using (OpenFileDialog openDialog = new OpenFileDialog())
            {
                // タイトル
                openDialog.Title = Resources.LabelImportCommon_SelectGXW3FileDialog_Text;
                
                // ファイルの存在をチェックするか、パスをチェックするか否かを選択する
                openDialog.CheckFileExists = false;
                // The dialog's own existence checks are off. Validation happens in
                // FileOkOpenFileDialog through CheckFileOpen, which can reject a name and keep the
                // dialog open.
                openDialog.CheckPathExists = false;

                // ファイルフィルター
                openDialog.Filter = Resources.LabelImportCommon_GXW3ProjectDialog_Filter;

                // OKボタン押下判定
                openDialog.FileOk += new CancelEventHandler(FileOkOpenFileDialog);

                // m_owner is both the dialog parent and the owner of any error message shown by
                // the FileOk handler.
                DialogResult result = openDialog.ShowDialog(m_owner);
                if (DialogResult.OK == result)
                {
                    filePath = openDialog.FileName;

                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// ダイアログイベント
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FileOkOpenFileDialog(object sender, CancelEventArgs e)
        {
            // Runs when the user confirms a name. If CheckFileOpen rejects the project, its error
            // DataSet is shown and the close is cancelled, so the dialog stays open for another
            // choice.
            bool ret = false;

            // ノード名を変更するFileDialog
            OpenFileDialog openFileDialog = sender as OpenFileDialog;

            // 開こうとするファイルがLabelInport用プロジェクトであるかを判定
            ret = CheckFileOpen(openFileDialog.FileName, out DataSet ds);
            if (!ret)
            {
                MessageHelper.ShowError(m_owner, ds, string.Empty);

                // OKボタン押下を拒否
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 指定したプロジェクトファイルが起動可能か判定し、結果を返却します。
        /// </summary>
        /// <param name="filePath">対象プロジェクトファイルパス</param>
        /// <param name="ds">エラーDataSet</param>
        /// <returns>起動結果</returns>
        public bool CheckFileOpen(string filePath, out DataSet ds)
        {
            // ds is never null: an empty DataSet on success, an error set built from the returned
            // message code on rejection, or one with the fixed code 16669 if the check throws.
            ds = new DataSet();
            bool ret = false;

            try
            {
                // プロジェクトファイルが起動可能か判定する
                ulong messageCode = 0;
                bool rslt = MainCommon.CheckOpenProjectFile(filePath, out messageCode);
                if (!rslt)
                {
                    // 起動不可であれば、開く動作を無効とする
                    ds = MessageHelper.MakeErrorSet(messageCode, 0ul, new object[0]);
                }
                else
                {
                    // 成功
                    ret = true;
                }
            }
            catch
            {
                // 不明エラー
                ds = MessageHelper.MakeErrorSet(16669ul, 0ul, new object[0]);
            }

            return ret;
        }

        /// <summary>
        /// 処理キャンセルを取得、設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool IsCancel { get; set; }

        /// <summary>
        /// 取込最大数を超えたかを取得、設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool IsMaxOver { get; set; }
    }
}
