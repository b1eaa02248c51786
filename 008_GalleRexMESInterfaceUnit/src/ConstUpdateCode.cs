// ワーニング非表示
#pragma warning disable 1591

internal delegate void AfterEditTableMethod(string tableName, int editMode);
