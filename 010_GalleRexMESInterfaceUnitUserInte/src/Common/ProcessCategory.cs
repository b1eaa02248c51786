namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 処理カテゴリを表す。
    /// </summary>
    public enum ProcessCategory
    {
        /// <summary> 無し </summary>
        None = 0,
        /// <summary> 追加 </summary>
        Add = 1,
        /// <summary> 削除 </summary>
        Delete = 2,
        /// <summary> 編集 </summary>
        Edit = 3,
        /// <summary> ワンショット </summary>
        OneShot = 4,
        /// <summary> 通信テスト装置 </summary>
        CommuTestDev = 5,
        /// <summary> 通信テストサーバ </summary>
        CommuTestSrv = 6,
        /// <summary> 複写追加 </summary>
        CopyAdd = 7
    }
}
