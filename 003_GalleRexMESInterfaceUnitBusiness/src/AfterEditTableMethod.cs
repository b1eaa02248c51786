/// <summary>
/// テーブル編集後に呼び出されるメソッドを表します。
/// </summary>
/// <param name="tableName">テーブル名</param>
/// <param name="editMode">編集モード</param>
internal delegate void AfterEditTableMethod(string tableName, int editMode);
