namespace GalleRex.MESInterfaceUnit.MUPtoMU2.Common
{
    /// <summary>
    /// メッセージ一覧
    /// メッセージ番号は、エクセルの一覧(下記)で自動採番しているため、変更時《必ず》再採番すること
    /// MU2/CountQ_全角文字禁止調査.xls
    /// </summary>
    public static class ConstErrorCode
    {
        #region エラーコード
        /// <summary>
        /// 出力先ディレクトリがありません。\n[ディレクトリパス]
        /// </summary>
        public static readonly decimal ERR_CODE_10000001 = 10000001;
        /// <summary>
        /// この出力はMELSOFT　Navigator上で編集されたコメントが損失して出力されますがよろしいですか？
        /// </summary>
        public static readonly decimal ERR_CODE_10000002 = 10000002;
        /// <summary>
        /// 出力先ファイルは別アプリケーションで開かれています。\n閉じてから再操作してください。\n[ファイル名]
        /// </summary>
        public static readonly decimal ERR_CODE_10000003 = 10000003;
        /// <summary>
        /// 出力に失敗しました。\n出力時のエラーログファイルを確認して、出力ファイルを修正してください。
        /// </summary>
        public static readonly decimal ERR_CODE_10000004 = 10000004;
        /// <summary>
        /// ファイルにアクセスできません。\n[ファイルパス]
        /// </summary>
        public static readonly decimal ERR_CODE_10000005 = 10000005;
        /// <summary>
        /// MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙが不正です。\n[ファイル名]
        /// </summary>
        public static readonly decimal ERR_CODE_10000006 = 10000006;
        /// <summary>
        /// MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙが破損しています。\n[ファイル名]
        /// </summary>
        public static readonly decimal ERR_CODE_10000007 = 10000007;
        /// <summary>
        /// MU1立上ﾌﾟﾛｼﾞｪｸﾄﾃｰﾌﾞﾙﾌｧｲﾙがﾊﾞｰｼﾞｮﾝが異なります。ﾌｧｲﾙに対応した\n[ﾌｧｲﾙ名] : MUPtoMU2 Ver\n[MUPｿﾌﾄバージョン] \n[MUPﾃｰﾌﾞﾙﾊﾞｰｼﾞｮﾝ]
        /// </summary>
        public static readonly decimal ERR_CODE_10000008 = 10000008;
        /// <summary>
        /// 処理中に例外が発生しました。
        /// </summary>
        public static readonly decimal ERR_CODE_10000009 = 10000009;
        /// <summary>
        /// SCオブジェクトのタイプが6が存在しません。画面タイトルを確認してください。
        /// </summary>
        public static readonly decimal ERR_CODE_10000010 = 10000010;
        /// <summary>
        /// SCオブジェクトのタイプが8が存在しません。画面タイトルを確認してください。
        /// </summary>
        public static readonly decimal ERR_CODE_10000011 = 10000011;
        /// <summary>
        /// コンポーネントタグ番号が存在しません。コンポーネントのタグ番号または画面読込み範囲を見直してください。
        /// (タグ番号= xxx、データ番号= xxx、オブジェクトIDx= xxx)
        /// </summary>
        public static readonly decimal ERR_CODE_10000012 = 10000012;
        /// <summary>
        /// 入力したキーコードは存在しません。キーコードを見直してください。(下表で16進数変換を行います)
        /// </summary>
        public static readonly decimal ERR_CODE_10000013 = 10000013;
        /// <summary>
        /// ｼｽﾃﾑｴﾘｱにための容量が無い為、これら変数に変換出来ませんでした。
        /// </summary>
        public static readonly decimal ERR_CODE_10000014 = 10000014;
        /// <summary>
        /// SCオブジェクトタイプの番号が存在しません。画面タイトルを見直してください。
        /// (タグ番号= xxx、データ番号= xxx、オブジェクトIDx= xxx)
        /// </summary>
        public static readonly decimal ERR_CODE_10000015 = 10000015;
        /// <summary>
        /// アニメーションコマンドのID番号が存在しません。表示ベースデータの情報を見直してください。
        /// (アニメーションタグ= xxx、データ番号= xxx)
        /// </summary>
        public static readonly decimal ERR_CODE_10000016 = 10000016;
        /// <summary>
        /// トリガー条件が存在しません。トリガー条件IDを見直してください。(下表で16進数変換を行います)
        /// </summary>
        public static readonly decimal ERR_CODE_10000017 = 10000017;
        /// <summary>
        /// プロジェクトファイルが存在しません。
        /// </summary>
        public static readonly decimal ERR_CODE_10000018 = 10000018;
        /// <summary>
        /// 入力したキーコードは存在しません。キーコードを見直してください。(下表で10進数変換を行います)
        /// </summary>
        public static readonly decimal ERR_CODE_10000019 = 10000019;
        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_10000020 = 10000020;

        /// <summary>
        /// この出力により [出力品名] の品名が変更されます。よろしいですか？
        /// </summary>
        public static readonly decimal ERR_CODE_20000001 = 20000001;
        /// <summary>
        /// 入力したユーザプロパティは登録出来ません。\nプロパティ番号に付与されているカウントテーブルのプロパティ利用区分を"USER_DEF.LPL"にして、再度登録してください。
        /// </summary>
        public static readonly decimal ERR_CODE_20000002 = 20000002;
        /// <summary>
        /// 入力した値は登録出来ません。登録する値は、プロパティ番号順で入力してください。
        /// </summary>
        public static readonly decimal ERR_CODE_20000003 = 20000003;
        /// <summary>
        /// 指定したプロパティは登録出来ません。\nプロパティ番号に付与されているカウントテーブルのプロパティ利用区分を"CLR.LPL"にして、再度登録してください。
        /// </summary>
        public static readonly decimal ERR_CODE_20000004 = 20000004;
        /// <summary>
        /// 入力したカウントテーブルが存在しません。プロパティ番号を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_20000005 = 20000005;
        /// <summary>
        /// 入力したプロパティ番号のユーザプロパティは登録できません。\n登録可能なプロパティは、プロパティ番号1〜1000のみです。
        /// </summary>
        public static readonly decimal ERR_CODE_20000006 = 20000006;
        /// <summary>
        /// 入力したプロパティ番号のユーザプロパティを内部変数に割付ける事ができません。\nプロパティ番号31255～32766は登録できません。
        /// </summary>
        public static readonly decimal ERR_CODE_20000007 = 20000007;
        /// <summary> 
        /// ユーザプロパティ登録可能順序登録画面で利用
        /// </summary>
        public static readonly decimal ERR_CODE_20000008 = 20000008;
        /// <summary> 
        /// ユーザプロパティ割付登録画面で利用
        /// </summary>
        public static readonly decimal ERR_CODE_20000009 = 20000009;
        /// <summary>
        /// カウントQ変換登録先テーブルが存在しません。カウントQ変換登録先テーブルを見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_20000010 = 20000010;
        /// <summary>
        /// カウントテーブルがありません。プロパティ番号、カウントQ変換登録先テーブルを見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_20000011 = 20000011;
        /// <summary>
        /// 入力したプロパティ番号のプロパティデータ情報がありませんので、作成します。カウントQ変換登録先テーブルを見直してください。\n新たに"不足レコード"を作成します。
        /// </summary>
        public static readonly decimal ERR_CODE_20000012 = 20000012;
        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_20000013 = 20000013;
        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_20000015 = 20000015;
        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_20000016 = 20000016;
        /// <summary> 
        /// トラッキング条件(整形判定1,整形判定2)ユーザプロパティ存在チェックで使用
        /// </summary>
        public static readonly decimal ERR_CODE_20000017 = 20000017;

        /// <summary>
        /// 入力したタグ番号及びコンポーネント番号を登録する、タグ情報データがありま
        /// せんので作成します。(登録先テーブル= xxx)
        /// </summary>
        public static readonly decimal ERR_CODE_30000001 = 30000001;
        /// <summary>
        /// 検測のID設定のトリガー条件が選択されていません。(タグ番号= xxx、検測ID番号= xxx)
        /// </summary>
        public static readonly decimal ERR_CODE_30000002 = 30000002;
        /// <summary>
        /// キーコードを5と入力したのに、カウンターアップの値が5種類入力されていません。入力を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000003 = 30000003;
        /// <summary>
        /// 検測IDが1つ以下です。トラッキングには検測IDが2つ設定されている必要があります。
        /// </summary>
        public static readonly decimal ERR_CODE_30000004 = 30000004;
        /// <summary>
        /// 画面タイトル上からトリガー条件が見つかりません。トリガー条件ID値を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000005 = 30000005;
        /// <summary>
        /// プロパティ指定、動作インターロックデータ、プロパティ指定と動作インターロックが定義されていません。
        /// </summary>
        public static readonly decimal ERR_CODE_30000006 = 30000006;
        /// <summary>
        /// ジョブ条件内で参照している内部変数はカウンタ条件判定で整形する変数としては使用できません。
        /// 整形判定1、整形判定2で同じ内部変数を使用しないように設定してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000007 = 30000007;
        /// <summary>
        /// ビット指定数値が0～4の間で存在しません。ビット指定数値を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000008 = 30000008;
        /// <summary>
        /// タッチパネル操作グループ画面データ読込時に設定値が8192を超える場合、
        /// タッチパネル操作グループ個数を最大8192までしか増やせない旨のウインドウを表示します
        /// </summary>
        public static readonly decimal ERR_CODE_30000009 = 30000009;
        /// <summary>
        /// トラッキング対象区画領域の最大区画番号がMU2の最大区画数を超えているため、超えた部分をカットして登録できる最大数まで登録します。
        /// </summary>
        public static readonly decimal ERR_CODE_30000012 = 30000012;
        /// <summary>
        /// 1ファイルに登録できる最大数を超えています。複数ファイルで出力してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000013 = 30000013;
        /// <summary>
        /// 指定した接続機器番号は出力することができません。接続機器設定で、出力用システム変数のみを選択してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000014 = 30000014;
        /// <summary>
        /// 指定したタッチパネルレギュレーションの線形数値は、MU2では設定できません。2か3を選んでください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000015 = 30000015;
        /// <summary>
        /// トラッキング対象区画領域数情報の[[FFFF]→[xxxx]]エラーが発生しました。\n非計測区画及びトラッキング出力前お知らせランプ点灯区画は\n超過した分は無視し、Q状態表示区画は０登録して処理を継続します。
        /// </summary>
        public static readonly decimal ERR_CODE_30000016 = 30000016;
        /// <summary>
        /// 強制的にセカンドプログラムテーブルを作成したため、変数型情報ファイルにある、\nモード0マルチジョブExec回数設定 の項目を見て、設定を直してください
        /// </summary>
        public static readonly decimal ERR_CODE_30000017 = 30000017;
        /// <summary>
        /// プロパティ初期値が読み取れないため登録できませんでした。
        /// </summary>
        public static readonly decimal ERR_CODE_30000018 = 30000018;
        /// <summary>
        /// 以下の理由によりMU2では指定できない機能を含んでいました。\nビット指定を利用した加減算条件判定、ジョブ条件
        /// カウンタ機能(掛け算定数機能を使用した加減算、内部変数差数による加減算)\n特殊な判定条件を含んでいたため変換できない。\nジョブ機能(変換による同時刻実行の影響有り、エリア移動数による加減算)
        /// </summary>
        public static readonly decimal ERR_CODE_30000019 = 30000019;
        /// <summary>
        /// SCオブジェクトタイプ番号を最大枚数以上追加できません。補助定義ファイルよりタイプ番号を追加してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000020 = 30000020;
        /// <summary> 
        /// 他検で利用
        /// 旧莫大な数をジョブに入力する場合、出力できません。入力を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000022 = 30000022;
        /// <summary>
        /// 加減算個数なので利用した判定条件に変換します。入力値を直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000025 = 30000025;
        /// <summary>
        /// 乗算定数機能を利用しているので、減算はできません。入力値を直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000026 = 30000026;
        /// <summary>
        /// アクションとしての出力1または出力2の出力電源とニーモニック(内部変数)を設定してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000027 = 30000027;
        /// <summary>
        /// 設定されていないオブジェクトを含む画面を選択したずれているオブジェクトの位置を直すためにも一度立ち上げて再保存をお勧めします。
        /// </summary>
        public static readonly decimal ERR_CODE_30000028 = 30000028;
        /// <summary>
        /// 以下のアクション機能はMU2で設定できません。\nデータリフレッシュ(モードMU1P用など)、 キー指定書き込み(ワードビット)
        /// </summary>
        public static readonly decimal ERR_CODE_30000030 = 30000030;
        /// <summary>
        /// 指定した動作条件がジョブ条件にありません。\nエリア移動数の利用はカウンタ条件で判定可能ですが、エリア移動無しの動作条件(FALSE)は他の動作条件を探します。
        /// </summary>
        public static readonly decimal ERR_CODE_30000031 = 30000031;
        /// <summary>
        /// Scobjectのデータが存在しません。収集ツールを再度実行してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000032 = 30000032;
        /// <summary>
        /// スロットボードメモリ以外の設定項目は出力できず、デフォルトの値が出力されます。
        /// </summary>
        public static readonly decimal ERR_CODE_30000033 = 30000033;
        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_30000035 = 30000035;
        /// <summary>
        /// 出力情報が大きすぎるため、ブロック出力することができません。
        /// アニメーションコマンド数が多すぎる可能性があるので見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_30000036 = 30000036;
        /// <summary>
        /// アクションとしての出力1または出力2の出力電源とオブジェクトの数値属性(タグ番号)が不正なためアウトプットのタグ番号を使用しています。
        /// </summary>
        public static readonly decimal ERR_CODE_30000037 = 30000037;
        /// <summary>
        /// トリガ条件IDが存在しません。
        /// </summary>
        public static readonly decimal ERR_CODE_30000038 = 30000038;
        /// <summary> 
        /// 検測の出力設定で0を入力すると削除されるので0を1としてデータ作りました。
        /// </summary>
        public static readonly decimal ERR_CODE_30000039 = 30000039;
        /// <summary>
        /// 同時刻実行で変換される機能以外を利用していたが整形登録可と判定されていたため利用
        /// </summary>
        public static readonly decimal ERR_CODE_30000040 = 30000040;
        /// <summary>
        /// ジョブ条件エリア移動数単一判定で引き算時に数値を含んでいたので利用
        /// </summary>
        public static readonly decimal ERR_CODE_30000041 = 30000041;
        /// <summary>
        /// 動作条件テーブルにテーブルに1レコードがない場合
        /// </summary>
        public static readonly decimal ERR_CODE_30000042 = 30000042;
        /// <summary>
        /// 旧カウントテーブルを利用しているジョブ条件かつ旧動作条件と比較が出来なかった
        /// </summary>
        public static readonly decimal ERR_CODE_30000043 = 30000043;
        /// <summary>
        /// 旧カウントテーブルを利用しているジョブ条件かつ比較が出来なかった
        /// </summary>
        public static readonly decimal ERR_CODE_30000044 = 30000044;
        /// <summary>
        /// 不正なデータが設定されているので捨てました。
        /// </summary>
        public static readonly decimal ERR_CODE_30000045 = 30000045;
        /// <summary>
        /// 機能ID決定時に重複してしまうため使用していません。
        /// </summary>
        public static readonly decimal ERR_CODE_30000046 = 30000046;

        /// <summary>
        /// 入力した値が不正な値の為、出力できません。入力を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_40000001 = 40000001;
        /// <summary>
        /// 入力した値が割り当てられていないため、出力できません。
        /// </summary>
        public static readonly decimal ERR_CODE_40000002 = 40000002;
        /// <summary>
        /// プロパティ番号とプロパティサイズが一致しないため出力できません。\n入力を見直してください。
        /// </summary>
        public static readonly decimal ERR_CODE_40000003 = 40000003;
        /// <summary>
        /// 入力したユーザプロパティが除外されているため登録できません。
        /// </summary>
        public static readonly decimal ERR_CODE_40000004 = 40000004;
        /// <summary>
        /// カウントQ変換登録先テーブルが指定されていません。指定してください。
        /// </summary>
        public static readonly decimal ERR_CODE_40000005 = 40000005;
        /// <summary>
        /// 機能IDにデフォルト値(FFFF)は出力できません。
        /// </summary>
        public static readonly decimal ERR_CODE_40000006 = 40000006;
        /// <summary>
        /// この条件はMU2で利用できないため変換できませんでした。
        /// </summary>
        public static readonly decimal ERR_CODE_40000007 = 40000007;
        /// <summary>
        /// トラッキング条件「接続機器」で[否]を登録した場合「スロットmm」は入力できません。
        /// </summary>
        public static readonly decimal ERR_CODE_40000008 = 40000008;
        /// <summary>
        /// カウンタ条件で利用されていないトリガー条件の[整形条件NO]を登録した場合「整形登録」「整形トリガ条件」「整形条件値」は入力できません。
        /// </summary>
        public static readonly decimal ERR_CODE_40000009 = 40000009;
        /// <summary>
        /// 整形トリガ条件を入力する場合[整形条件NO]と「整形条件値」は入力必須です。
        /// </summary>
        public static readonly decimal ERR_CODE_40000010 = 40000010;
        /// <summary>
        /// 画面更新条件の整形条件1判定を[登録に基づく]とした場合「整形トリガ条件1」「整形条件値1」は入力must項目です。
        /// </summary>
        public static readonly decimal ERR_CODE_40000011 = 40000011;
        /// <summary>
        /// 画面更新機能の機能IDは画面更新機能テーブルに登録されているIDと重複しています。
        /// </summary>
        public static readonly decimal ERR_CODE_40000012 = 40000012;
        /// <summary>
        /// 同時刻実行で変換されるため、動作条件区画以外の区画を同じ文章に
        /// 複数個登録されていても分配して作成されます
        /// </summary>
        public static readonly decimal ERR_CODE_40000013 = 40000013;
        /// <summary>
        /// 旧カウントテーブルのMU2作成ず利用されているジョブのため動作条件を捨てました。
        /// </summary>
        public static readonly decimal ERR_CODE_40000014 = 40000014;
        /// <summary>
        /// 画面更新条件「命令データが登録されている」はMU2以外で利用
        /// </summary>
        public static readonly decimal ERR_CODE_40000015 = 40000015;
        /// <summary>
        /// カウンタ条件「検出設計条件」はMU2以外で利用
        /// </summary>
        public static readonly decimal ERR_CODE_40000016 = 40000016;
        /// <summary>
        /// 割付量が不足し複数データに分割登録されるプロパティのため利用
        /// </summary>
        public static readonly decimal ERR_CODE_40000017 = 40000017;
        /// <summary>
        /// ジョブ条件の内容は上限数エラー
        /// </summary>
        public static readonly decimal ERR_CODE_40000018 = 40000018;
        /// <summary>
        /// ジョブ条件の内容はMU2以外で利用
        /// </summary>
        public static readonly decimal ERR_CODE_40000019 = 40000019;
        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_50000001 = 50000001;

        /// <summary> 
        /// 他検で利用
        /// </summary>
        public static readonly decimal ERR_CODE_50000002 = 50000002;
        #endregion
    }

}
