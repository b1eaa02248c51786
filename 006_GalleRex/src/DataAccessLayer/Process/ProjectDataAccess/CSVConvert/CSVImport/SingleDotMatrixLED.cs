namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ドットマトリクスLED表示器のクラス
    /// </summary>
    class SingleDotMatrixLed : SingleBase
    {
    }
}
