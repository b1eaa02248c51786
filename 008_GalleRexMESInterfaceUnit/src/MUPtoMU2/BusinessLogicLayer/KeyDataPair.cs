namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// キーとデータの組（LINQ でキーごとにまとめるための入れ物）
    /// </summary>
    /// <typeparam name="K">キーの型</typeparam>
    /// <typeparam name="V">データの型</typeparam>
    internal class KeyDataPair<K, V>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">データ</param>
        internal KeyDataPair(K key, V value)
        {
            keyName = key;
            data = value;
        }

        /// <summary>キー</summary>
        internal K keyName { get; private set; }

        /// <summary>データ</summary>
        internal V data { get; private set; }
    }
}
