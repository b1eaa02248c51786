using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// エラーコード定義クラス
    /// </summary>
    class MessageDefine
    {
        /// <summary>IPアドレスの設定が不正（0x5141）</summary>
        internal const ulong ERRCODE_20801 = 20801;
        /// <summary>データソース名が未設定（0x5142）</summary>
        internal const ulong ERRCODE_20802 = 20802;
        /// <summary>0x514A</summary>
        internal const ulong ERRCODE_20810 = 20810;
        /// <summary>0x5506</summary>
        internal const ulong ERRCODE_21766 = 21766;
        /// <summary>0x560E</summary>
        internal const ulong ERRCODE_22030 = 22030;
        /// <summary>0x560F</summary>
        internal const ulong ERRCODE_22031 = 22031;
        /// <summary>0x5618</summary>
        internal const ulong ERRCODE_22040 = 22040;
        /// <summary>0x5619</summary>
        internal const ulong ERRCODE_22041 = 22041;
        /// <summary>サービス名/データベース名が未設定（0x561A）</summary>
        internal const ulong ERRCODE_22042 = 22042;
        /// <summary>DBテーブル名が未設定（0x5151）</summary>
        internal const ulong E_OT_AT_0001 = 0x5151;
        /// <summary>DBプロシージャ名が未設定（0x5152）</summary>
        internal const ulong E_OT_AT_0002 = 0x5152;

        /// <summary>
        /// エラーコードメッセージマップ（リソース参照タイプ）
        /// Key1:errorCode  Key2:subCode
        /// </summary>
        internal static Dictionary<Tuple<ulong, ulong>, string> ERRCODE2MSG = new Dictionary<Tuple<ulong, ulong>, string>
        {
            {Tuple.Create(0x1102UL, 0x00UL), ToolErrors.ERRMSG_0x1102_00},            
            {Tuple.Create(0x1103UL, 0x00UL), ToolErrors.ERRMSG_0x1103_00},            
            {Tuple.Create(0x2301UL, 0x00UL), ToolErrors.ERRMSG_0x2301_00},            
            {Tuple.Create(0x2302UL, 0x00UL), ToolErrors.ERRMSG_0x2302_00},            
            {Tuple.Create(0x2302UL, 0x01UL), ToolErrors.ERRMSG_0x2302_01},            
            {Tuple.Create(0x2302UL, 0x0DUL), ToolErrors.ERRMSG_0x2302_13},            
            {Tuple.Create(0x2311UL, 0x00UL), ToolErrors.ERRMSG_0x2311_00},            
            {Tuple.Create(0x2312UL, 0x00UL), ToolErrors.ERRMSG_0x2312_00},            
            {Tuple.Create(0x2313UL, 0x00UL), ToolErrors.ERRMSG_0x2313_00},            
            {Tuple.Create(0x2314UL, 0x00UL), ToolErrors.ERRMSG_0x2314_00},            
            {Tuple.Create(0x2314UL, 0x01UL), ToolErrors.ERRMSG_0x2314_01},            
            {Tuple.Create(0x2314UL, 0x0DUL), ToolErrors.ERRMSG_0x2314_13},            
            {Tuple.Create(0x2314UL, 0x10UL), ToolErrors.ERRMSG_0x2314_16},            
            {Tuple.Create(0x2315UL, 0x00UL), ToolErrors.ERRMSG_0x2315_00},            
            {Tuple.Create(0x2315UL, 0x01UL), ToolErrors.ERRMSG_0x2315_01},            
            {Tuple.Create(0x2315UL, 0x0DUL), ToolErrors.ERRMSG_0x2315_13},            
            {Tuple.Create(0x2315UL, 0x10UL), ToolErrors.ERRMSG_0x2315_16},            
            {Tuple.Create(0x2316UL, 0x00UL), ToolErrors.ERRMSG_0x2316_00},            
            {Tuple.Create(0x2316UL, 0x01UL), ToolErrors.ERRMSG_0x2316_01},            
            {Tuple.Create(0x2316UL, 0x0DUL), ToolErrors.ERRMSG_0x2316_13},            
            {Tuple.Create(0x2316UL, 0x10UL), ToolErrors.ERRMSG_0x2316_16},            
            {Tuple.Create(0x2317UL, 0x00UL), ToolErrors.ERRMSG_0x2317_00},            
            {Tuple.Create(0x2317UL, 0x01UL), ToolErrors.ERRMSG_0x2317_01},            
            {Tuple.Create(0x2317UL, 0x0DUL), ToolErrors.ERRMSG_0x2317_13},            
            {Tuple.Create(0x2317UL, 0x10UL), ToolErrors.ERRMSG_0x2317_16},            
            {Tuple.Create(0x2318UL, 0x00UL), ToolErrors.ERRMSG_0x2318_00},            
            {Tuple.Create(0x2318UL, 0x01UL), ToolErrors.ERRMSG_0x2318_01},            
            {Tuple.Create(0x2318UL, 0x0DUL), ToolErrors.ERRMSG_0x2318_13},            
            {Tuple.Create(0x2319UL, 0x00UL), ToolErrors.ERRMSG_0x2319_00},            
            {Tuple.Create(0x2319UL, 0x0DUL), ToolErrors.ERRMSG_0x2319_13},            
            {Tuple.Create(0x2319UL, 0x10UL), ToolErrors.ERRMSG_0x2319_16},            
            {Tuple.Create(0x231AUL, 0x00UL), ToolErrors.ERRMSG_0x231A_00},            
            {Tuple.Create(0x231AUL, 0x0DUL), ToolErrors.ERRMSG_0x231A_13},            
            {Tuple.Create(0x231CUL, 0x00UL), ToolErrors.ERRMSG_0x231C_00},            
            {Tuple.Create(0x231CUL, 0x0AUL), ToolErrors.ERRMSG_0x231C_10},            
            {Tuple.Create(0x231CUL, 0x0BUL), ToolErrors.ERRMSG_0x231C_11},            
            {Tuple.Create(0x231CUL, 0x0CUL), ToolErrors.ERRMSG_0x231C_12},            
            {Tuple.Create(0x231CUL, 0x0DUL), ToolErrors.ERRMSG_0x231C_13},            
            {Tuple.Create(0x231CUL, 0x10UL), ToolErrors.ERRMSG_0x231C_16},            
            {Tuple.Create(0x231DUL, 0x00UL), ToolErrors.ERRMSG_0x231D_00},            
            {Tuple.Create(0x231DUL, 0x01UL), ToolErrors.ERRMSG_0x231D_01},            
            {Tuple.Create(0x231DUL, 0x0DUL), ToolErrors.ERRMSG_0x231D_13},            
            {Tuple.Create(0x2321UL, 0x00UL), ToolErrors.ERRMSG_0x2321_00},            
            {Tuple.Create(0x2331UL, 0x00UL), ToolErrors.ERRMSG_0x2331_00},            
            {Tuple.Create(0x2333UL, 0x00UL), ToolErrors.ERRMSG_0x2333_00},            
            {Tuple.Create(0x2341UL, 0x00UL), ToolErrors.ERRMSG_0x2341_00},            
            {Tuple.Create(0x2341UL, 0x0DUL), ToolErrors.ERRMSG_0x2341_13},            
            {Tuple.Create(0x2342UL, 0x00UL), ToolErrors.ERRMSG_0x2342_00},            
            {Tuple.Create(0x2342UL, 0x0DUL), ToolErrors.ERRMSG_0x2342_13},            
            {Tuple.Create(0x2351UL, 0x00UL), ToolErrors.ERRMSG_0x2351_00},            
            {Tuple.Create(0x2352UL, 0x00UL), ToolErrors.ERRMSG_0x2352_00},            
            {Tuple.Create(0x2353UL, 0x00UL), ToolErrors.ERRMSG_0x2353_00},            
            {Tuple.Create(0x2354UL, 0x00UL), ToolErrors.ERRMSG_0x2354_00},            
            {Tuple.Create(0x2355UL, 0x00UL), ToolErrors.ERRMSG_0x2355_00},            
            {Tuple.Create(0x2356UL, 0x00UL), ToolErrors.ERRMSG_0x2356_00},            
            {Tuple.Create(0x2361UL, 0x00UL), ToolErrors.ERRMSG_0x2361_00},            
            {Tuple.Create(0x2362UL, 0x00UL), ToolErrors.ERRMSG_0x2362_00},            
            {Tuple.Create(0x2371UL, 0x00UL), ToolErrors.ERRMSG_0x2371_00},            
            {Tuple.Create(0x2372UL, 0x00UL), ToolErrors.ERRMSG_0x2372_00},            
            {Tuple.Create(0x2373UL, 0x00UL), ToolErrors.ERRMSG_0x2373_00},            
            {Tuple.Create(0x2374UL, 0x00UL), ToolErrors.ERRMSG_0x2374_00},            
            {Tuple.Create(0x2375UL, 0x00UL), ToolErrors.ERRMSG_0x2375_00},            
            {Tuple.Create(0x2375UL, 0x0DUL), ToolErrors.ERRMSG_0x2375_13},            
            {Tuple.Create(0x2376UL, 0x00UL), ToolErrors.ERRMSG_0x2376_00},            
            {Tuple.Create(0x2376UL, 0x0DUL), ToolErrors.ERRMSG_0x2376_13},            
            {Tuple.Create(0x2377UL, 0x00UL), ToolErrors.ERRMSG_0x2377_00},            
            {Tuple.Create(0x2378UL, 0x00UL), ToolErrors.ERRMSG_0x2378_00},            
            {Tuple.Create(0x2379UL, 0x00UL), ToolErrors.ERRMSG_0x2379_00},            
            {Tuple.Create(0x237AUL, 0x00UL), ToolErrors.ERRMSG_0x237A_00},            
            {Tuple.Create(0x237AUL, 0x10UL), ToolErrors.ERRMSG_0x237A_16},            
            {Tuple.Create(0x2381UL, 0x00UL), ToolErrors.ERRMSG_0x2381_00},            
            {Tuple.Create(0x2381UL, 0x0DUL), ToolErrors.ERRMSG_0x2381_13},            
            {Tuple.Create(0x2391UL, 0x00UL), ToolErrors.ERRMSG_0x2391_00},            
            {Tuple.Create(0x2391UL, 0x0DUL), ToolErrors.ERRMSG_0x2391_13},            
            {Tuple.Create(0x2402UL, 0x00UL), ToolErrors.ERRMSG_0x2402_00},            
            {Tuple.Create(0x2411UL, 0x00UL), ToolErrors.ERRMSG_0x2411_00},            
            {Tuple.Create(0x2412UL, 0x00UL), ToolErrors.ERRMSG_0x2412_00},            
            {Tuple.Create(0x2413UL, 0x00UL), ToolErrors.ERRMSG_0x2413_00},            
            {Tuple.Create(0x2414UL, 0x00UL), ToolErrors.ERRMSG_0x2414_00},            
            {Tuple.Create(0x2415UL, 0x00UL), ToolErrors.ERRMSG_0x2415_00},            
            {Tuple.Create(0x2416UL, 0x00UL), ToolErrors.ERRMSG_0x2416_00},            
            {Tuple.Create(0x2417UL, 0x00UL), ToolErrors.ERRMSG_0x2417_00},            
            {Tuple.Create(0x2418UL, 0x00UL), ToolErrors.ERRMSG_0x2418_00},            
            {Tuple.Create(0x2419UL, 0x00UL), ToolErrors.ERRMSG_0x2419_00},            
            {Tuple.Create(0x2419UL, 0x0DUL), ToolErrors.ERRMSG_0x2419_13},            
            {Tuple.Create(0x241AUL, 0x00UL), ToolErrors.ERRMSG_0x241A_00},            
            {Tuple.Create(0x241AUL, 0x0DUL), ToolErrors.ERRMSG_0x241A_13},            
            {Tuple.Create(0x241BUL, 0x00UL), ToolErrors.ERRMSG_0x241B_00},            
            {Tuple.Create(0x241BUL, 0x0DUL), ToolErrors.ERRMSG_0x241B_13},            
            {Tuple.Create(0x2501UL, 0x00UL), ToolErrors.ERRMSG_0x2501_00},            
            {Tuple.Create(0x2502UL, 0x00UL), ToolErrors.ERRMSG_0x2502_00},            
            {Tuple.Create(0x2511UL, 0x00UL), ToolErrors.ERRMSG_0x2511_00},            
            {Tuple.Create(0x2511UL, 0x0DUL), ToolErrors.ERRMSG_0x2511_13},            
            {Tuple.Create(0x2512UL, 0x00UL), ToolErrors.ERRMSG_0x2512_00},            
            {Tuple.Create(0x2512UL, 0x0DUL), ToolErrors.ERRMSG_0x2512_13},            
            {Tuple.Create(0x2513UL, 0x00UL), ToolErrors.ERRMSG_0x2513_00},            
            {Tuple.Create(0x2514UL, 0x00UL), ToolErrors.ERRMSG_0x2514_00},            
            {Tuple.Create(0x2514UL, 0x0DUL), ToolErrors.ERRMSG_0x2514_13},            
            {Tuple.Create(0x2515UL, 0x00UL), ToolErrors.ERRMSG_0x2515_00},            
            {Tuple.Create(0x2515UL, 0x0DUL), ToolErrors.ERRMSG_0x2515_13},            
            {Tuple.Create(0x2516UL, 0x00UL), ToolErrors.ERRMSG_0x2516_00},            
            {Tuple.Create(0x2516UL, 0x01UL), ToolErrors.ERRMSG_0x2516_01},            
            {Tuple.Create(0x2516UL, 0x0DUL), ToolErrors.ERRMSG_0x2516_13},            
            {Tuple.Create(0x2516UL, 0x10UL), ToolErrors.ERRMSG_0x2516_16},            
            {Tuple.Create(0x2517UL, 0x00UL), ToolErrors.ERRMSG_0x2517_00},            
            {Tuple.Create(0x2517UL, 0x01UL), ToolErrors.ERRMSG_0x2517_01},            
            {Tuple.Create(0x2517UL, 0x0DUL), ToolErrors.ERRMSG_0x2517_13},            
            {Tuple.Create(0x2518UL, 0x00UL), ToolErrors.ERRMSG_0x2518_00},            
            {Tuple.Create(0x2518UL, 0x01UL), ToolErrors.ERRMSG_0x2518_01},            
            {Tuple.Create(0x2518UL, 0x0DUL), ToolErrors.ERRMSG_0x2518_13},            
            {Tuple.Create(0x2519UL, 0x00UL), ToolErrors.ERRMSG_0x2519_00},            
            {Tuple.Create(0x2519UL, 0x0DUL), ToolErrors.ERRMSG_0x2519_13},            
            {Tuple.Create(0x251AUL, 0x00UL), ToolErrors.ERRMSG_0x251A_00},            
            {Tuple.Create(0x251AUL, 0x0DUL), ToolErrors.ERRMSG_0x251A_13},            
            {Tuple.Create(0x2521UL, 0x00UL), ToolErrors.ERRMSG_0x2521_00},            
            {Tuple.Create(0x2521UL, 0x01UL), ToolErrors.ERRMSG_0x2521_01},            
            {Tuple.Create(0x2522UL, 0x00UL), ToolErrors.ERRMSG_0x2522_00},            
            {Tuple.Create(0x2522UL, 0x01UL), ToolErrors.ERRMSG_0x2522_01},            
            {Tuple.Create(0x2523UL, 0x00UL), ToolErrors.ERRMSG_0x2523_00},            
            {Tuple.Create(0x2523UL, 0x01UL), ToolErrors.ERRMSG_0x2523_01},            
            {Tuple.Create(0x2523UL, 0x0DUL), ToolErrors.ERRMSG_0x2523_13},            
            {Tuple.Create(0x2524UL, 0x00UL), ToolErrors.ERRMSG_0x2524_00},            
            {Tuple.Create(0x2525UL, 0x00UL), ToolErrors.ERRMSG_0x2525_00},            
            {Tuple.Create(0x2525UL, 0x01UL), ToolErrors.ERRMSG_0x2525_01},            
            {Tuple.Create(0x2525UL, 0x0DUL), ToolErrors.ERRMSG_0x2525_13},            
            {Tuple.Create(0x2526UL, 0x00UL), ToolErrors.ERRMSG_0x2526_00},            
            {Tuple.Create(0x2527UL, 0x00UL), ToolErrors.ERRMSG_0x2527_00},            
            {Tuple.Create(0x2531UL, 0x00UL), ToolErrors.ERRMSG_0x2531_00},            
            {Tuple.Create(0x2531UL, 0x01UL), ToolErrors.ERRMSG_0x2531_01},            
            {Tuple.Create(0x2532UL, 0x00UL), ToolErrors.ERRMSG_0x2532_00},            
            {Tuple.Create(0x2532UL, 0x01UL), ToolErrors.ERRMSG_0x2532_01},            
            {Tuple.Create(0x2533UL, 0x00UL), ToolErrors.ERRMSG_0x2533_00},            
            {Tuple.Create(0x2533UL, 0x01UL), ToolErrors.ERRMSG_0x2533_01},            
            {Tuple.Create(0x2541UL, 0x00UL), ToolErrors.ERRMSG_0x2541_00},            
            {Tuple.Create(0x2541UL, 0x0DUL), ToolErrors.ERRMSG_0x2541_13},            
            {Tuple.Create(0x2542UL, 0x00UL), ToolErrors.ERRMSG_0x2542_00},            
            {Tuple.Create(0x2542UL, 0x01UL), ToolErrors.ERRMSG_0x2542_01},            
            {Tuple.Create(0x2542UL, 0x0DUL), ToolErrors.ERRMSG_0x2542_13},            
            {Tuple.Create(0x2543UL, 0x00UL), ToolErrors.ERRMSG_0x2543_00},            
            {Tuple.Create(0x2543UL, 0x0DUL), ToolErrors.ERRMSG_0x2543_13},            
            {Tuple.Create(0x2544UL, 0x00UL), ToolErrors.ERRMSG_0x2544_00},            
            {Tuple.Create(0x2544UL, 0x0DUL), ToolErrors.ERRMSG_0x2544_13},            
            {Tuple.Create(0x2545UL, 0x00UL), ToolErrors.ERRMSG_0x2545_00},            
            {Tuple.Create(0x2545UL, 0x0DUL), ToolErrors.ERRMSG_0x2545_13},            
            {Tuple.Create(0x2546UL, 0x00UL), ToolErrors.ERRMSG_0x2546_00},            
            {Tuple.Create(0x2546UL, 0x01UL), ToolErrors.ERRMSG_0x2546_01},            
            {Tuple.Create(0x2546UL, 0x0DUL), ToolErrors.ERRMSG_0x2546_13},            
            {Tuple.Create(0x2547UL, 0x00UL), ToolErrors.ERRMSG_0x2547_00},            
            {Tuple.Create(0x2547UL, 0x01UL), ToolErrors.ERRMSG_0x2547_01},            
            {Tuple.Create(0x2547UL, 0x0DUL), ToolErrors.ERRMSG_0x2547_13},            
            {Tuple.Create(0x2548UL, 0x00UL), ToolErrors.ERRMSG_0x2548_00},            
            {Tuple.Create(0x2548UL, 0x01UL), ToolErrors.ERRMSG_0x2548_01},            
            {Tuple.Create(0x2548UL, 0x0DUL), ToolErrors.ERRMSG_0x2548_13},            
            {Tuple.Create(0x2549UL, 0x00UL), ToolErrors.ERRMSG_0x2549_00},            
            {Tuple.Create(0x2549UL, 0x01UL), ToolErrors.ERRMSG_0x2549_01},            
            {Tuple.Create(0x2550UL, 0x00UL), ToolErrors.ERRMSG_0x2550_00},            
            {Tuple.Create(0x2550UL, 0x01UL), ToolErrors.ERRMSG_0x2550_01},            
            {Tuple.Create(0x2550UL, 0x0DUL), ToolErrors.ERRMSG_0x2550_13},            
            {Tuple.Create(0x2551UL, 0x00UL), ToolErrors.ERRMSG_0x2551_00},            
            {Tuple.Create(0x2551UL, 0x0AUL), ToolErrors.ERRMSG_0x2551_10},            
            {Tuple.Create(0x2551UL, 0x0BUL), ToolErrors.ERRMSG_0x2551_11},            
            {Tuple.Create(0x2551UL, 0x0CUL), ToolErrors.ERRMSG_0x2551_12},            
            {Tuple.Create(0x2551UL, 0x0DUL), ToolErrors.ERRMSG_0x2551_13},            
            {Tuple.Create(0x2552UL, 0x00UL), ToolErrors.ERRMSG_0x2552_00},            
            {Tuple.Create(0x2552UL, 0x0AUL), ToolErrors.ERRMSG_0x2552_10},            
            {Tuple.Create(0x2552UL, 0x0BUL), ToolErrors.ERRMSG_0x2552_11},            
            {Tuple.Create(0x2552UL, 0x0CUL), ToolErrors.ERRMSG_0x2552_12},            
            {Tuple.Create(0x2552UL, 0x0DUL), ToolErrors.ERRMSG_0x2552_13},            
            {Tuple.Create(0x2553UL, 0x00UL), ToolErrors.ERRMSG_0x2553_00},            
            {Tuple.Create(0x2553UL, 0x0AUL), ToolErrors.ERRMSG_0x2553_10},            
            {Tuple.Create(0x2553UL, 0x0BUL), ToolErrors.ERRMSG_0x2553_11},            
            {Tuple.Create(0x2553UL, 0x0CUL), ToolErrors.ERRMSG_0x2553_12},            
            {Tuple.Create(0x2553UL, 0x0DUL), ToolErrors.ERRMSG_0x2553_13},            
            {Tuple.Create(0x2553UL, 0x10UL), ToolErrors.ERRMSG_0x2553_16},            
            {Tuple.Create(0x2554UL, 0x00UL), ToolErrors.ERRMSG_0x2554_00},            
            {Tuple.Create(0x2554UL, 0x0AUL), ToolErrors.ERRMSG_0x2554_10},            
            {Tuple.Create(0x2554UL, 0x0BUL), ToolErrors.ERRMSG_0x2554_11},            
            {Tuple.Create(0x2554UL, 0x0CUL), ToolErrors.ERRMSG_0x2554_12},            
            {Tuple.Create(0x2554UL, 0x0DUL), ToolErrors.ERRMSG_0x2554_13},            
            {Tuple.Create(0x2554UL, 0x10UL), ToolErrors.ERRMSG_0x2554_16},            
            {Tuple.Create(0x2555UL, 0x00UL), ToolErrors.ERRMSG_0x2555_00},            
            {Tuple.Create(0x2555UL, 0x0AUL), ToolErrors.ERRMSG_0x2555_10},            
            {Tuple.Create(0x2555UL, 0x0BUL), ToolErrors.ERRMSG_0x2555_11},            
            {Tuple.Create(0x2555UL, 0x0CUL), ToolErrors.ERRMSG_0x2555_12},            
            {Tuple.Create(0x2555UL, 0x0DUL), ToolErrors.ERRMSG_0x2555_13},            
            {Tuple.Create(0x2556UL, 0x00UL), ToolErrors.ERRMSG_0x2556_00},            
            {Tuple.Create(0x2556UL, 0x0AUL), ToolErrors.ERRMSG_0x2556_10},            
            {Tuple.Create(0x2556UL, 0x0BUL), ToolErrors.ERRMSG_0x2556_11},            
            {Tuple.Create(0x2556UL, 0x0CUL), ToolErrors.ERRMSG_0x2556_12},            
            {Tuple.Create(0x2556UL, 0x0DUL), ToolErrors.ERRMSG_0x2556_13},            
            {Tuple.Create(0x2557UL, 0x00UL), ToolErrors.ERRMSG_0x2557_00},            
            {Tuple.Create(0x2557UL, 0x0AUL), ToolErrors.ERRMSG_0x2557_10},            
            {Tuple.Create(0x2557UL, 0x0BUL), ToolErrors.ERRMSG_0x2557_11},            
            {Tuple.Create(0x2557UL, 0x0CUL), ToolErrors.ERRMSG_0x2557_12},            
            {Tuple.Create(0x2557UL, 0x0DUL), ToolErrors.ERRMSG_0x2557_13},            
            {Tuple.Create(0x2558UL, 0x00UL), ToolErrors.ERRMSG_0x2558_00},            
            {Tuple.Create(0x2558UL, 0x0AUL), ToolErrors.ERRMSG_0x2558_10},            
            {Tuple.Create(0x2558UL, 0x0BUL), ToolErrors.ERRMSG_0x2558_11},            
            {Tuple.Create(0x2558UL, 0x0CUL), ToolErrors.ERRMSG_0x2558_12},            
            {Tuple.Create(0x2558UL, 0x0DUL), ToolErrors.ERRMSG_0x2558_13},            
            {Tuple.Create(0x2559UL, 0x00UL), ToolErrors.ERRMSG_0x2559_00},            
            {Tuple.Create(0x2559UL, 0x0DUL), ToolErrors.ERRMSG_0x2559_13},            
            {Tuple.Create(0x255AUL, 0x00UL), ToolErrors.ERRMSG_0x255A_00},            
            {Tuple.Create(0x255AUL, 0x0AUL), ToolErrors.ERRMSG_0x255A_10},            
            {Tuple.Create(0x255AUL, 0x0BUL), ToolErrors.ERRMSG_0x255A_11},            
            {Tuple.Create(0x255AUL, 0x0CUL), ToolErrors.ERRMSG_0x255A_12},            
            {Tuple.Create(0x255AUL, 0x0DUL), ToolErrors.ERRMSG_0x255A_13},            
            {Tuple.Create(0x255AUL, 0x10UL), ToolErrors.ERRMSG_0x255A_16},            
            {Tuple.Create(0x2561UL, 0x00UL), ToolErrors.ERRMSG_0x2561_00},            
            {Tuple.Create(0x2561UL, 0x0DUL), ToolErrors.ERRMSG_0x2561_13},            
            {Tuple.Create(0x2562UL, 0x00UL), ToolErrors.ERRMSG_0x2562_00},            
            {Tuple.Create(0x2562UL, 0x0DUL), ToolErrors.ERRMSG_0x2562_13},            
            {Tuple.Create(0x2563UL, 0x00UL), ToolErrors.ERRMSG_0x2563_00},            
            {Tuple.Create(0x2563UL, 0x0DUL), ToolErrors.ERRMSG_0x2563_13},            
            {Tuple.Create(0x2564UL, 0x00UL), ToolErrors.ERRMSG_0x2564_00},            
            {Tuple.Create(0x2564UL, 0x0DUL), ToolErrors.ERRMSG_0x2564_13},            
            {Tuple.Create(0x2571UL, 0x00UL), ToolErrors.ERRMSG_0x2571_00},            
            {Tuple.Create(0x2572UL, 0x00UL), ToolErrors.ERRMSG_0x2572_00},            
            {Tuple.Create(0x2572UL, 0x09UL), ToolErrors.ERRMSG_0x2572_09},            
            {Tuple.Create(0x2572UL, 0x0DUL), ToolErrors.ERRMSG_0x2572_13},            
            {Tuple.Create(0x2581UL, 0x00UL), ToolErrors.ERRMSG_0x2581_00},            
            {Tuple.Create(0x2581UL, 0x01UL), ToolErrors.ERRMSG_0x2581_01},            
            {Tuple.Create(0x2581UL, 0x0DUL), ToolErrors.ERRMSG_0x2581_13},            
            {Tuple.Create(0x2603UL, 0x00UL), ToolErrors.ERRMSG_0x2603_00},            
            {Tuple.Create(0x2603UL, 0x0FUL), ToolErrors.ERRMSG_0x2603_15},            
            {Tuple.Create(0x2611UL, 0x00UL), ToolErrors.ERRMSG_0x2611_00},            
            {Tuple.Create(0x2611UL, 0x0BUL), ToolErrors.ERRMSG_0x2611_11},            
            {Tuple.Create(0x2611UL, 0x0CUL), ToolErrors.ERRMSG_0x2611_12},            
            {Tuple.Create(0x2611UL, 0x0DUL), ToolErrors.ERRMSG_0x2611_13},            
            {Tuple.Create(0x2611UL, 0x10UL), ToolErrors.ERRMSG_0x2611_16},            
            {Tuple.Create(0x2612UL, 0x00UL), ToolErrors.ERRMSG_0x2612_00},            
            {Tuple.Create(0x2612UL, 0x0BUL), ToolErrors.ERRMSG_0x2612_11},            
            {Tuple.Create(0x2612UL, 0x0CUL), ToolErrors.ERRMSG_0x2612_12},            
            {Tuple.Create(0x2612UL, 0x0DUL), ToolErrors.ERRMSG_0x2612_13},            
            {Tuple.Create(0x2613UL, 0x00UL), ToolErrors.ERRMSG_0x2613_00},            
            {Tuple.Create(0x2613UL, 0x0BUL), ToolErrors.ERRMSG_0x2613_11},            
            {Tuple.Create(0x2613UL, 0x0CUL), ToolErrors.ERRMSG_0x2613_12},            
            {Tuple.Create(0x2613UL, 0x0DUL), ToolErrors.ERRMSG_0x2613_13},            
            {Tuple.Create(0x2613UL, 0x10UL), ToolErrors.ERRMSG_0x2613_16},            
            {Tuple.Create(0x2614UL, 0x00UL), ToolErrors.ERRMSG_0x2614_00},            
            {Tuple.Create(0x2614UL, 0x0BUL), ToolErrors.ERRMSG_0x2614_11},            
            {Tuple.Create(0x2614UL, 0x0CUL), ToolErrors.ERRMSG_0x2614_12},            
            {Tuple.Create(0x2614UL, 0x0DUL), ToolErrors.ERRMSG_0x2614_13},            
            {Tuple.Create(0x2621UL, 0x00UL), ToolErrors.ERRMSG_0x2621_00},            
            {Tuple.Create(0x2622UL, 0x00UL), ToolErrors.ERRMSG_0x2622_00},            
            {Tuple.Create(0x2623UL, 0x00UL), ToolErrors.ERRMSG_0x2623_00},            
            {Tuple.Create(0x2624UL, 0x00UL), ToolErrors.ERRMSG_0x2624_00},            
            {Tuple.Create(0x2625UL, 0x00UL), ToolErrors.ERRMSG_0x2625_00},            
            {Tuple.Create(0x2626UL, 0x00UL), ToolErrors.ERRMSG_0x2626_00},            
            {Tuple.Create(0x2627UL, 0x00UL), ToolErrors.ERRMSG_0x2627_00},            
            {Tuple.Create(0x2628UL, 0x00UL), ToolErrors.ERRMSG_0x2628_00},            
            {Tuple.Create(0x2629UL, 0x00UL), ToolErrors.ERRMSG_0x2629_00},            
            {Tuple.Create(0x262AUL, 0x00UL), ToolErrors.ERRMSG_0x262A_00},            
            {Tuple.Create(0x2631UL, 0x00UL), ToolErrors.ERRMSG_0x2631_00},            
            {Tuple.Create(0x2631UL, 0x09UL), ToolErrors.ERRMSG_0x2631_09},            
            {Tuple.Create(0x2631UL, 0x0DUL), ToolErrors.ERRMSG_0x2631_13},            
            {Tuple.Create(0x2632UL, 0x00UL), ToolErrors.ERRMSG_0x2632_00},            
            {Tuple.Create(0x2632UL, 0x0DUL), ToolErrors.ERRMSG_0x2632_13},            
            {Tuple.Create(0x3101UL, 0x00UL), ToolErrors.ERRMSG_0x3101_00},            
            {Tuple.Create(0x3102UL, 0x00UL), ToolErrors.ERRMSG_0x3102_00},            
            {Tuple.Create(0x3103UL, 0x00UL), ToolErrors.ERRMSG_0x3103_00},            
            {Tuple.Create(0x3104UL, 0x00UL), ToolErrors.ERRMSG_0x3104_00},            
            {Tuple.Create(0x3105UL, 0x00UL), ToolErrors.ERRMSG_0x3105_00},            
            {Tuple.Create(0x3201UL, 0x00UL), ToolErrors.ERRMSG_0x3201_00},            
            {Tuple.Create(0x3201UL, 0x01UL), ToolErrors.ERRMSG_0x3201_01},            
            {Tuple.Create(0x3202UL, 0x00UL), ToolErrors.ERRMSG_0x3202_00},            
            {Tuple.Create(0x3202UL, 0x01UL), ToolErrors.ERRMSG_0x3202_01},            
            {Tuple.Create(0x3203UL, 0x00UL), ToolErrors.ERRMSG_0x3203_00},            
            {Tuple.Create(0x3203UL, 0x01UL), ToolErrors.ERRMSG_0x3203_01},            
            {Tuple.Create(0x3204UL, 0x00UL), ToolErrors.ERRMSG_0x3204_00},            
            {Tuple.Create(0x3204UL, 0x01UL), ToolErrors.ERRMSG_0x3204_01},            
            {Tuple.Create(0x3205UL, 0x00UL), ToolErrors.ERRMSG_0x3205_00},            
            {Tuple.Create(0x3205UL, 0x01UL), ToolErrors.ERRMSG_0x3205_01},            
            {Tuple.Create(0x3206UL, 0x00UL), ToolErrors.ERRMSG_0x3206_00},            
            {Tuple.Create(0x3206UL, 0x01UL), ToolErrors.ERRMSG_0x3206_01},            
            {Tuple.Create(0x3207UL, 0x00UL), ToolErrors.ERRMSG_0x3207_00},            
            {Tuple.Create(0x3207UL, 0x01UL), ToolErrors.ERRMSG_0x3207_01},            
            {Tuple.Create(0x3208UL, 0x00UL), ToolErrors.ERRMSG_0x3208_00},            
            {Tuple.Create(0x3208UL, 0x01UL), ToolErrors.ERRMSG_0x3208_01},            
            {Tuple.Create(0x3301UL, 0x00UL), ToolErrors.ERRMSG_0x3301_00},            
            {Tuple.Create(0x3302UL, 0x00UL), ToolErrors.ERRMSG_0x3302_00},            
            {Tuple.Create(0x3401UL, 0x00UL), ToolErrors.ERRMSG_0x3401_00},            
            {Tuple.Create(0x3402UL, 0x00UL), ToolErrors.ERRMSG_0x3402_00},            
            {Tuple.Create(0x3501UL, 0x00UL), ToolErrors.ERRMSG_0x3501_00},            
            {Tuple.Create(0x3502UL, 0x00UL), ToolErrors.ERRMSG_0x3502_00},            
            {Tuple.Create(0x3503UL, 0x00UL), ToolErrors.ERRMSG_0x3503_00},            
            {Tuple.Create(0x3504UL, 0x00UL), ToolErrors.ERRMSG_0x3504_00},            
            {Tuple.Create(0x3601UL, 0x00UL), ToolErrors.ERRMSG_0x3601_00},            
            {Tuple.Create(0x3602UL, 0x00UL), ToolErrors.ERRMSG_0x3602_00},            
            {Tuple.Create(0x3603UL, 0x00UL), ToolErrors.ERRMSG_0x3603_00},            
            {Tuple.Create(0x3604UL, 0x00UL), ToolErrors.ERRMSG_0x3604_00},            
            {Tuple.Create(0x3605UL, 0x00UL), ToolErrors.ERRMSG_0x3605_00},            
            {Tuple.Create(0x3606UL, 0x00UL), ToolErrors.ERRMSG_0x3606_00},            
            {Tuple.Create(0x3701UL, 0x00UL), ToolErrors.ERRMSG_0x3701_00},            
            {Tuple.Create(0x3701UL, 0x01UL), ToolErrors.ERRMSG_0x3701_01},            
            {Tuple.Create(0x3702UL, 0x00UL), ToolErrors.ERRMSG_0x3702_00},            
            {Tuple.Create(0x3702UL, 0x01UL), ToolErrors.ERRMSG_0x3702_01},            
            {Tuple.Create(0x3703UL, 0x00UL), ToolErrors.ERRMSG_0x3703_00},            
            {Tuple.Create(0x3703UL, 0x01UL), ToolErrors.ERRMSG_0x3703_01},            
            {Tuple.Create(0x3704UL, 0x00UL), ToolErrors.ERRMSG_0x3704_00},            
            {Tuple.Create(0x3704UL, 0x01UL), ToolErrors.ERRMSG_0x3704_01},            
            {Tuple.Create(0x3705UL, 0x00UL), ToolErrors.ERRMSG_0x3705_00},            
            {Tuple.Create(0x3705UL, 0x01UL), ToolErrors.ERRMSG_0x3705_01},            
            {Tuple.Create(0x3706UL, 0x00UL), ToolErrors.ERRMSG_0x3706_00},            
            {Tuple.Create(0x3706UL, 0x01UL), ToolErrors.ERRMSG_0x3706_01},            
            {Tuple.Create(0x3801UL, 0x00UL), ToolErrors.ERRMSG_0x3801_00},            
            {Tuple.Create(0x3802UL, 0x00UL), ToolErrors.ERRMSG_0x3802_00},            
            {Tuple.Create(0x3803UL, 0x00UL), ToolErrors.ERRMSG_0x3803_00},            
            {Tuple.Create(0x3804UL, 0x00UL), ToolErrors.ERRMSG_0x3804_00},            
            {Tuple.Create(0x3805UL, 0x00UL), ToolErrors.ERRMSG_0x3805_00},            
            {Tuple.Create(0x3806UL, 0x00UL), ToolErrors.ERRMSG_0x3806_00},            
            {Tuple.Create(0x3807UL, 0x00UL), ToolErrors.ERRMSG_0x3807_00},            
            {Tuple.Create(0x3808UL, 0x00UL), ToolErrors.ERRMSG_0x3808_00},            
            {Tuple.Create(0x3809UL, 0x00UL), ToolErrors.ERRMSG_0x3809_00},            
            {Tuple.Create(0x380AUL, 0x00UL), ToolErrors.ERRMSG_0x380A_00},            
            {Tuple.Create(0x380BUL, 0x00UL), ToolErrors.ERRMSG_0x380B_00},            
            {Tuple.Create(0x380CUL, 0x00UL), ToolErrors.ERRMSG_0x380C_00},            
            {Tuple.Create(0x380DUL, 0x00UL), ToolErrors.ERRMSG_0x380D_00},            
            {Tuple.Create(0x380EUL, 0x00UL), ToolErrors.ERRMSG_0x380E_00},            
            {Tuple.Create(0x380FUL, 0x00UL), ToolErrors.ERRMSG_0x380F_00},            
            {Tuple.Create(0x3810UL, 0x00UL), ToolErrors.ERRMSG_0x3810_00},            
            {Tuple.Create(0x3811UL, 0x00UL), ToolErrors.ERRMSG_0x3811_00},            
            {Tuple.Create(0x3812UL, 0x00UL), ToolErrors.ERRMSG_0x3812_00},            
            {Tuple.Create(0x3813UL, 0x00UL), ToolErrors.ERRMSG_0x3813_00},            
            {Tuple.Create(0x3814UL, 0x00UL), ToolErrors.ERRMSG_0x3814_00},            
            {Tuple.Create(0x3815UL, 0x00UL), ToolErrors.ERRMSG_0x3815_00},            
            {Tuple.Create(0x3816UL, 0x00UL), ToolErrors.ERRMSG_0x3816_00},            
            {Tuple.Create(0x3817UL, 0x00UL), ToolErrors.ERRMSG_0x3817_00},            
            {Tuple.Create(0x3818UL, 0x00UL), ToolErrors.ERRMSG_0x3818_00},            
            {Tuple.Create(0x3819UL, 0x00UL), ToolErrors.ERRMSG_0x3819_00},            
            {Tuple.Create(0x381AUL, 0x00UL), ToolErrors.ERRMSG_0x381A_00},            
            {Tuple.Create(0x381BUL, 0x00UL), ToolErrors.ERRMSG_0x381B_00},            
            {Tuple.Create(0x381CUL, 0x00UL), ToolErrors.ERRMSG_0x381C_00},            
            {Tuple.Create(0x381DUL, 0x00UL), ToolErrors.ERRMSG_0x381D_00},            
            {Tuple.Create(0x381EUL, 0x00UL), ToolErrors.ERRMSG_0x381E_00},            
            {Tuple.Create(0x381FUL, 0x00UL), ToolErrors.ERRMSG_0x381F_00},            
            {Tuple.Create(0x3820UL, 0x00UL), ToolErrors.ERRMSG_0x3820_00},            
            {Tuple.Create(0x3821UL, 0x00UL), ToolErrors.ERRMSG_0x3821_00},            
            {Tuple.Create(0x3822UL, 0x00UL), ToolErrors.ERRMSG_0x3822_00},            
            {Tuple.Create(0x3823UL, 0x00UL), ToolErrors.ERRMSG_0x3823_00},            
            {Tuple.Create(0x3824UL, 0x00UL), ToolErrors.ERRMSG_0x3824_00},            
            {Tuple.Create(0x3825UL, 0x00UL), ToolErrors.ERRMSG_0x3825_00},            
            {Tuple.Create(0x3826UL, 0x00UL), ToolErrors.ERRMSG_0x3826_00},            
            {Tuple.Create(0x3827UL, 0x00UL), ToolErrors.ERRMSG_0x3827_00},            
            {Tuple.Create(0x3828UL, 0x00UL), ToolErrors.ERRMSG_0x3828_00},            
            {Tuple.Create(0x3829UL, 0x00UL), ToolErrors.ERRMSG_0x3829_00},            
            {Tuple.Create(0x382AUL, 0x00UL), ToolErrors.ERRMSG_0x382A_00},            
            {Tuple.Create(0x382BUL, 0x00UL), ToolErrors.ERRMSG_0x382B_00},            
            {Tuple.Create(0x382CUL, 0x00UL), ToolErrors.ERRMSG_0x382C_00},            
            {Tuple.Create(0x382DUL, 0x00UL), ToolErrors.ERRMSG_0x382D_00},            
            {Tuple.Create(0x382EUL, 0x00UL), ToolErrors.ERRMSG_0x382E_00},            
            {Tuple.Create(0x382FUL, 0x00UL), ToolErrors.ERRMSG_0x382F_00},            
            {Tuple.Create(0x382FUL, 0x01UL), ToolErrors.ERRMSG_0x382F_01},            
            {Tuple.Create(0x3830UL, 0x00UL), ToolErrors.ERRMSG_0x3830_00},            
            {Tuple.Create(0x3830UL, 0x01UL), ToolErrors.ERRMSG_0x3830_01},            
            {Tuple.Create(0x3831UL, 0x00UL), ToolErrors.ERRMSG_0x3831_00},            
            {Tuple.Create(0x3831UL, 0x01UL), ToolErrors.ERRMSG_0x3831_01},            
            {Tuple.Create(0x3832UL, 0x00UL), ToolErrors.ERRMSG_0x3832_00},            
            {Tuple.Create(0x3833UL, 0x00UL), ToolErrors.ERRMSG_0x3833_00},            
            {Tuple.Create(0x3834UL, 0x00UL), ToolErrors.ERRMSG_0x3834_00},            
            {Tuple.Create(0x3835UL, 0x00UL), ToolErrors.ERRMSG_0x3835_00},            
            {Tuple.Create(0x3836UL, 0x00UL), ToolErrors.ERRMSG_0x3836_00},            
            {Tuple.Create(0x3837UL, 0x00UL), ToolErrors.ERRMSG_0x3837_00},            
            {Tuple.Create(0x3838UL, 0x00UL), ToolErrors.ERRMSG_0x3838_00},            
            {Tuple.Create(0x3839UL, 0x00UL), ToolErrors.ERRMSG_0x3839_00},            
            {Tuple.Create(0x383AUL, 0x00UL), ToolErrors.ERRMSG_0x383A_00},            
            {Tuple.Create(0x383BUL, 0x00UL), ToolErrors.ERRMSG_0x383B_00},            
            {Tuple.Create(0x383CUL, 0x00UL), ToolErrors.ERRMSG_0x383C_00},            
            {Tuple.Create(0x383DUL, 0x00UL), ToolErrors.ERRMSG_0x383D_00},            
            {Tuple.Create(0x383EUL, 0x00UL), ToolErrors.ERRMSG_0x383E_00},            
            {Tuple.Create(0x383FUL, 0x00UL), ToolErrors.ERRMSG_0x383F_00},            
            {Tuple.Create(0x3840UL, 0x00UL), ToolErrors.ERRMSG_0x3840_00},            
            {Tuple.Create(0x3841UL, 0x00UL), ToolErrors.ERRMSG_0x3841_00},            
            {Tuple.Create(0x3842UL, 0x00UL), ToolErrors.ERRMSG_0x3842_00},            
            {Tuple.Create(0x3843UL, 0x00UL), ToolErrors.ERRMSG_0x3843_00},            
            {Tuple.Create(0x3844UL, 0x00UL), ToolErrors.ERRMSG_0x3844_00},            
            {Tuple.Create(0x3845UL, 0x00UL), ToolErrors.ERRMSG_0x3845_00},            
            {Tuple.Create(0x3846UL, 0x00UL), ToolErrors.ERRMSG_0x3846_00},            
            {Tuple.Create(0x3847UL, 0x00UL), ToolErrors.ERRMSG_0x3847_00},            
            {Tuple.Create(0x3848UL, 0x00UL), ToolErrors.ERRMSG_0x3848_00},            
            {Tuple.Create(0x3849UL, 0x00UL), ToolErrors.ERRMSG_0x3849_00},            
            {Tuple.Create(0x384AUL, 0x00UL), ToolErrors.ERRMSG_0x384A_00},            
            {Tuple.Create(0x384BUL, 0x00UL), ToolErrors.ERRMSG_0x384B_00},            
            {Tuple.Create(0x384CUL, 0x00UL), ToolErrors.ERRMSG_0x384C_00},            
            {Tuple.Create(0x384DUL, 0x00UL), ToolErrors.ERRMSG_0x384D_00},            
            {Tuple.Create(0x384EUL, 0x00UL), ToolErrors.ERRMSG_0x384E_00},            
            {Tuple.Create(0x384FUL, 0x00UL), ToolErrors.ERRMSG_0x384F_00},            
            {Tuple.Create(0x3850UL, 0x00UL), ToolErrors.ERRMSG_0x3850_00},            
            {Tuple.Create(0x3851UL, 0x00UL), ToolErrors.ERRMSG_0x3851_00},            
            {Tuple.Create(0x3852UL, 0x00UL), ToolErrors.ERRMSG_0x3852_00},            
            {Tuple.Create(0x3853UL, 0x00UL), ToolErrors.ERRMSG_0x3853_00},            
            {Tuple.Create(0x3854UL, 0x00UL), ToolErrors.ERRMSG_0x3854_00},            
            {Tuple.Create(0x3855UL, 0x00UL), ToolErrors.ERRMSG_0x3855_00},            
            {Tuple.Create(0x3856UL, 0x00UL), ToolErrors.ERRMSG_0x3856_00},            
            {Tuple.Create(0x3857UL, 0x00UL), ToolErrors.ERRMSG_0x3857_00},            
            {Tuple.Create(0x3858UL, 0x00UL), ToolErrors.ERRMSG_0x3858_00},            
            {Tuple.Create(0x3859UL, 0x00UL), ToolErrors.ERRMSG_0x3859_00},            
            {Tuple.Create(0x385AUL, 0x00UL), ToolErrors.ERRMSG_0x385A_00},            
            {Tuple.Create(0x385BUL, 0x00UL), ToolErrors.ERRMSG_0x385B_00},            
            {Tuple.Create(0x385CUL, 0x00UL), ToolErrors.ERRMSG_0x385C_00},            
            {Tuple.Create(0x385DUL, 0x00UL), ToolErrors.ERRMSG_0x385D_00},            
            {Tuple.Create(0x385EUL, 0x00UL), ToolErrors.ERRMSG_0x385E_00},            
            {Tuple.Create(0x385FUL, 0x00UL), ToolErrors.ERRMSG_0x385F_00},            
            {Tuple.Create(0x385FUL, 0x0AUL), ToolErrors.ERRMSG_0x385F_10},            
            {Tuple.Create(0x385FUL, 0x11UL), ToolErrors.ERRMSG_0x385F_17},            
            {Tuple.Create(0x3860UL, 0x00UL), ToolErrors.ERRMSG_0x3860_00},            
            {Tuple.Create(0x3860UL, 0x0AUL), ToolErrors.ERRMSG_0x3860_10},            
            {Tuple.Create(0x3860UL, 0x11UL), ToolErrors.ERRMSG_0x3860_17},            
            {Tuple.Create(0x3861UL, 0x00UL), ToolErrors.ERRMSG_0x3861_00},            
            {Tuple.Create(0x38A0UL, 0x00UL), ToolErrors.ERRMSG_0x38A0_00},            
            {Tuple.Create(0x38A1UL, 0x00UL), ToolErrors.ERRMSG_0x38A1_00},            
            {Tuple.Create(0x38A2UL, 0x00UL), ToolErrors.ERRMSG_0x38A2_00},            
            {Tuple.Create(0x38A3UL, 0x00UL), ToolErrors.ERRMSG_0x38A3_00},            
            {Tuple.Create(0x38A4UL, 0x00UL), ToolErrors.ERRMSG_0x38A4_00},            
            {Tuple.Create(0x38A5UL, 0x00UL), ToolErrors.ERRMSG_0x38A5_00},            
            {Tuple.Create(0x38A6UL, 0x00UL), ToolErrors.ERRMSG_0x38A6_00},            
            {Tuple.Create(0x38B0UL, 0x00UL), ToolErrors.ERRMSG_0x38B0_00},            
            {Tuple.Create(0x38B1UL, 0x00UL), ToolErrors.ERRMSG_0x38B1_00},            
            {Tuple.Create(0x38C0UL, 0x00UL), ToolErrors.ERRMSG_0x38C0_00},            
            {Tuple.Create(0x38C1UL, 0x00UL), ToolErrors.ERRMSG_0x38C1_00},            
            {Tuple.Create(0x38C2UL, 0x00UL), ToolErrors.ERRMSG_0x38C2_00},            
            {Tuple.Create(0x38C3UL, 0x00UL), ToolErrors.ERRMSG_0x38C3_00},            
            {Tuple.Create(0x38C4UL, 0x00UL), ToolErrors.ERRMSG_0x38C4_00},            
            {Tuple.Create(0x38D0UL, 0x00UL), ToolErrors.ERRMSG_0x38D0_00},            
            {Tuple.Create(0x38D1UL, 0x00UL), ToolErrors.ERRMSG_0x38D1_00},            
            {Tuple.Create(0x38D2UL, 0x00UL), ToolErrors.ERRMSG_0x38D2_00},            
            {Tuple.Create(0x38D3UL, 0x00UL), ToolErrors.ERRMSG_0x38D3_00},            
            {Tuple.Create(0x38E0UL, 0x00UL), ToolErrors.ERRMSG_0x38E0_00},            
            {Tuple.Create(0x38E1UL, 0x00UL), ToolErrors.ERRMSG_0x38E1_00},            
            {Tuple.Create(0x3901UL, 0x00UL), ToolErrors.ERRMSG_0x3901_00},            
            {Tuple.Create(0x3902UL, 0x00UL), ToolErrors.ERRMSG_0x3902_00},            
            {Tuple.Create(0x3903UL, 0x00UL), ToolErrors.ERRMSG_0x3903_00},            
            {Tuple.Create(0x3904UL, 0x00UL), ToolErrors.ERRMSG_0x3904_00},            
            {Tuple.Create(0x3905UL, 0x00UL), ToolErrors.ERRMSG_0x3905_00},            
            {Tuple.Create(0x3906UL, 0x00UL), ToolErrors.ERRMSG_0x3906_00},            
            {Tuple.Create(0x3A01UL, 0x00UL), ToolErrors.ERRMSG_0x3A01_00},            
            {Tuple.Create(0x3A02UL, 0x00UL), ToolErrors.ERRMSG_0x3A02_00},            
            {Tuple.Create(0x3A03UL, 0x00UL), ToolErrors.ERRMSG_0x3A03_00},            
            {Tuple.Create(0x3A04UL, 0x00UL), ToolErrors.ERRMSG_0x3A04_00},            
            {Tuple.Create(0x3B01UL, 0x00UL), ToolErrors.ERRMSG_0x3B01_00},            
            {Tuple.Create(0x3B02UL, 0x00UL), ToolErrors.ERRMSG_0x3B02_00},            
            {Tuple.Create(0x3B03UL, 0x00UL), ToolErrors.ERRMSG_0x3B03_00},            
            {Tuple.Create(0x3C01UL, 0x00UL), ToolErrors.ERRMSG_0x3C01_00},            
            {Tuple.Create(0x3C02UL, 0x00UL), ToolErrors.ERRMSG_0x3C02_00},            
            {Tuple.Create(0x3C03UL, 0x00UL), ToolErrors.ERRMSG_0x3C03_00},            
            {Tuple.Create(0x3C04UL, 0x00UL), ToolErrors.ERRMSG_0x3C04_00},            
            {Tuple.Create(0x3C05UL, 0x00UL), ToolErrors.ERRMSG_0x3C05_00},            
            {Tuple.Create(0x3C06UL, 0x00UL), ToolErrors.ERRMSG_0x3C06_00},            
            {Tuple.Create(0x3CC0UL, 0x00UL), ToolErrors.ERRMSG_0x3CC0_00},            
            {Tuple.Create(0x3CC3UL, 0x00UL), ToolErrors.ERRMSG_0x3CC3_00},            
            {Tuple.Create(0x3CC8UL, 0x00UL), ToolErrors.ERRMSG_0x3CC8_00},            
            {Tuple.Create(0x3CC9UL, 0x00UL), ToolErrors.ERRMSG_0x3CC9_00},            
            {Tuple.Create(0x3CCAUL, 0x00UL), ToolErrors.ERRMSG_0x3CCA_00},            
            {Tuple.Create(0x3CCBUL, 0x00UL), ToolErrors.ERRMSG_0x3CCB_00},            
            {Tuple.Create(0x3CCDUL, 0x00UL), ToolErrors.ERRMSG_0x3CCD_00},            
            {Tuple.Create(0x4103UL, 0x00UL), ToolErrors.ERRMSG_0x4103_00},            
            {Tuple.Create(0x4104UL, 0x00UL), ToolErrors.ERRMSG_0x4104_00},            
            {Tuple.Create(0x4106UL, 0x00UL), ToolErrors.ERRMSG_0x4106_00},            
            {Tuple.Create(0x410FUL, 0x00UL), ToolErrors.ERRMSG_0x410F_00},            
            {Tuple.Create(0x4113UL, 0x00UL), ToolErrors.ERRMSG_0x4113_00},            
            {Tuple.Create(0x4113UL, 0x01UL), ToolErrors.ERRMSG_0x4113_01},            
            {Tuple.Create(0x4114UL, 0x00UL), ToolErrors.ERRMSG_0x4114_00},            
            {Tuple.Create(0x4116UL, 0x00UL), ToolErrors.ERRMSG_0x4116_00},            
            {Tuple.Create(0x411AUL, 0x00UL), ToolErrors.ERRMSG_0x411A_00},            
            {Tuple.Create(0x411BUL, 0x00UL), ToolErrors.ERRMSG_0x411B_00},            
            {Tuple.Create(0x411BUL, 0x09UL), ToolErrors.ERRMSG_0x411B_09},            
            {Tuple.Create(0x411BUL, 0x0DUL), ToolErrors.ERRMSG_0x411B_13},            
            {Tuple.Create(0x411CUL, 0x00UL), ToolErrors.ERRMSG_0x411C_00},            
            {Tuple.Create(0x411DUL, 0x00UL), ToolErrors.ERRMSG_0x411D_00},            
            {Tuple.Create(0x411FUL, 0x00UL), ToolErrors.ERRMSG_0x411F_00},            
            {Tuple.Create(0x420BUL, 0x00UL), ToolErrors.ERRMSG_0x420B_00},            
            {Tuple.Create(0x420BUL, 0x0AUL), ToolErrors.ERRMSG_0x420B_10},            
            {Tuple.Create(0x420BUL, 0x11UL), ToolErrors.ERRMSG_0x420B_17},            
            {Tuple.Create(0x420FUL, 0x00UL), ToolErrors.ERRMSG_0x420F_00},            
            {Tuple.Create(0x4301UL, 0x00UL), ToolErrors.ERRMSG_0x4301_00},            
            {Tuple.Create(0x4302UL, 0x00UL), ToolErrors.ERRMSG_0x4302_00},            
            {Tuple.Create(0x430EUL, 0x00UL), ToolErrors.ERRMSG_0x430E_00},            
            {Tuple.Create(0x430FUL, 0x00UL), ToolErrors.ERRMSG_0x430F_00},            
            {Tuple.Create(0x4311UL, 0x00UL), ToolErrors.ERRMSG_0x4311_00},            
            {Tuple.Create(0x4312UL, 0x00UL), ToolErrors.ERRMSG_0x4312_00},            
            {Tuple.Create(0x4313UL, 0x00UL), ToolErrors.ERRMSG_0x4313_00},            
            {Tuple.Create(0x4314UL, 0x00UL), ToolErrors.ERRMSG_0x4314_00},            
            {Tuple.Create(0x4315UL, 0x00UL), ToolErrors.ERRMSG_0x4315_00},            
            {Tuple.Create(0x4316UL, 0x00UL), ToolErrors.ERRMSG_0x4316_00},            
            {Tuple.Create(0x4317UL, 0x00UL), ToolErrors.ERRMSG_0x4317_00},            
            {Tuple.Create(0x4318UL, 0x00UL), ToolErrors.ERRMSG_0x4318_00},            
            {Tuple.Create(0x4319UL, 0x00UL), ToolErrors.ERRMSG_0x4319_00},            
            {Tuple.Create(0x431AUL, 0x00UL), ToolErrors.ERRMSG_0x431A_00},            
            {Tuple.Create(0x431BUL, 0x00UL), ToolErrors.ERRMSG_0x431B_00},            
            {Tuple.Create(0x431CUL, 0x00UL), ToolErrors.ERRMSG_0x431C_00},            
            {Tuple.Create(0x431EUL, 0x00UL), ToolErrors.ERRMSG_0x431E_00},            
            {Tuple.Create(0x431FUL, 0x00UL), ToolErrors.ERRMSG_0x431F_00},            
            {Tuple.Create(0x4321UL, 0x00UL), ToolErrors.ERRMSG_0x4321_00},            
            {Tuple.Create(0x4322UL, 0x00UL), ToolErrors.ERRMSG_0x4322_00},            
            {Tuple.Create(0x432EUL, 0x00UL), ToolErrors.ERRMSG_0x432E_00},            
            {Tuple.Create(0x432FUL, 0x00UL), ToolErrors.ERRMSG_0x432F_00},            
            {Tuple.Create(0x43FFUL, 0x00UL), ToolErrors.ERRMSG_0x43FF_00},            
            {Tuple.Create(0x4401UL, 0x00UL), ToolErrors.ERRMSG_0x4401_00},            
            {Tuple.Create(0x4411UL, 0x00UL), ToolErrors.ERRMSG_0x4411_00},            
            {Tuple.Create(0x4421UL, 0x00UL), ToolErrors.ERRMSG_0x4421_00},            
            {Tuple.Create(0x4422UL, 0x00UL), ToolErrors.ERRMSG_0x4422_00},            
            {Tuple.Create(0x4FFFUL, 0x00UL), ToolErrors.ERRMSG_0x4FFF_00},            
            {Tuple.Create(0x5101UL, 0x00UL), ToolErrors.ERRMSG_0x5101_00},            
            {Tuple.Create(0x5103UL, 0x00UL), ToolErrors.ERRMSG_0x5103_00},            
            {Tuple.Create(0x5104UL, 0x00UL), ToolErrors.ERRMSG_0x5104_00},            
            {Tuple.Create(0x5105UL, 0x00UL), ToolErrors.ERRMSG_0x5105_00},            
            {Tuple.Create(0x5111UL, 0x00UL), ToolErrors.ERRMSG_0x5111_00},            
            {Tuple.Create(0x5112UL, 0x00UL), ToolErrors.ERRMSG_0x5112_00},            
            {Tuple.Create(0x5113UL, 0x00UL), ToolErrors.ERRMSG_0x5113_00},            
            {Tuple.Create(0x5113UL, 0x01UL), ToolErrors.ERRMSG_0x5113_01},            
            {Tuple.Create(0x5114UL, 0x00UL), ToolErrors.ERRMSG_0x5114_00},            
            {Tuple.Create(0x5115UL, 0x00UL), ToolErrors.ERRMSG_0x5115_00},            
            {Tuple.Create(0x5121UL, 0x00UL), ToolErrors.ERRMSG_0x5121_00},            
            {Tuple.Create(0x5122UL, 0x00UL), ToolErrors.ERRMSG_0x5122_00},            
            {Tuple.Create(0x5123UL, 0x00UL), ToolErrors.ERRMSG_0x5123_00},            
            {Tuple.Create(0x5124UL, 0x00UL), ToolErrors.ERRMSG_0x5124_00},            
            {Tuple.Create(0x5125UL, 0x00UL), ToolErrors.ERRMSG_0x5125_00},            
            {Tuple.Create(0x5131UL, 0x00UL), ToolErrors.ERRMSG_0x5131_00},            
            {Tuple.Create(0x5141UL, 0x00UL), ToolErrors.ERRMSG_0x5141_00},            
            {Tuple.Create(0x5142UL, 0x00UL), ToolErrors.ERRMSG_0x5142_00},            
            {Tuple.Create(0x5143UL, 0x00UL), ToolErrors.ERRMSG_0x5143_00},            
            {Tuple.Create(0x5144UL, 0x00UL), ToolErrors.ERRMSG_0x5144_00},            
            {Tuple.Create(0x5145UL, 0x00UL), ToolErrors.ERRMSG_0x5145_00},            
            {Tuple.Create(0x5146UL, 0x00UL), ToolErrors.ERRMSG_0x5146_00},            
            {Tuple.Create(0x5148UL, 0x00UL), ToolErrors.ERRMSG_0x5148_00},            
            {Tuple.Create(0x5149UL, 0x00UL), ToolErrors.ERRMSG_0x5149_00},            
            {Tuple.Create(0x514AUL, 0x00UL), ToolErrors.ERRMSG_0x514A_00},            
            {Tuple.Create(0x514BUL, 0x00UL), ToolErrors.ERRMSG_0x514B_00},            
            {Tuple.Create(0x514CUL, 0x00UL), ToolErrors.ERRMSG_0x514C_00},            
            {Tuple.Create(0x514DUL, 0x00UL), ToolErrors.ERRMSG_0x514D_00},            
            {Tuple.Create(0x5151UL, 0x00UL), ToolErrors.ERRMSG_0x5151_00},            
            {Tuple.Create(0x5152UL, 0x00UL), ToolErrors.ERRMSG_0x5152_00},            
            {Tuple.Create(0x5153UL, 0x00UL), ToolErrors.ERRMSG_0x5153_00},            
            {Tuple.Create(0x5154UL, 0x00UL), ToolErrors.ERRMSG_0x5154_00},            
            {Tuple.Create(0x5155UL, 0x00UL), ToolErrors.ERRMSG_0x5155_00},            
            {Tuple.Create(0x5161UL, 0x00UL), ToolErrors.ERRMSG_0x5161_00},            
            {Tuple.Create(0x5162UL, 0x00UL), ToolErrors.ERRMSG_0x5162_00},            
            {Tuple.Create(0x5163UL, 0x00UL), ToolErrors.ERRMSG_0x5163_00},            
            {Tuple.Create(0x516AUL, 0x00UL), ToolErrors.ERRMSG_0x516A_00},            
            {Tuple.Create(0x516BUL, 0x00UL), ToolErrors.ERRMSG_0x516B_00},            
            {Tuple.Create(0x516CUL, 0x00UL), ToolErrors.ERRMSG_0x516C_00},            
            {Tuple.Create(0x516DUL, 0x00UL), ToolErrors.ERRMSG_0x516D_00},            
            {Tuple.Create(0x5171UL, 0x00UL), ToolErrors.ERRMSG_0x5171_00},            
            {Tuple.Create(0x5172UL, 0x00UL), ToolErrors.ERRMSG_0x5172_00},            
            {Tuple.Create(0x5173UL, 0x00UL), ToolErrors.ERRMSG_0x5173_00},            
            {Tuple.Create(0x5181UL, 0x00UL), ToolErrors.ERRMSG_0x5181_00},            
            {Tuple.Create(0x5182UL, 0x00UL), ToolErrors.ERRMSG_0x5182_00},            
            {Tuple.Create(0x5183UL, 0x00UL), ToolErrors.ERRMSG_0x5183_00},            
            {Tuple.Create(0x5184UL, 0x00UL), ToolErrors.ERRMSG_0x5184_00},            
            {Tuple.Create(0x5185UL, 0x00UL), ToolErrors.ERRMSG_0x5185_00},            
            {Tuple.Create(0x5186UL, 0x00UL), ToolErrors.ERRMSG_0x5186_00},            
            {Tuple.Create(0x5187UL, 0x00UL), ToolErrors.ERRMSG_0x5187_00},            
            {Tuple.Create(0x5191UL, 0x00UL), ToolErrors.ERRMSG_0x5191_00},            
            {Tuple.Create(0x5192UL, 0x00UL), ToolErrors.ERRMSG_0x5192_00},            
            {Tuple.Create(0x5193UL, 0x00UL), ToolErrors.ERRMSG_0x5193_00},            
            {Tuple.Create(0x5194UL, 0x00UL), ToolErrors.ERRMSG_0x5194_00},            
            {Tuple.Create(0x5195UL, 0x00UL), ToolErrors.ERRMSG_0x5195_00},            
            {Tuple.Create(0x5196UL, 0x00UL), ToolErrors.ERRMSG_0x5196_00},            
            {Tuple.Create(0x5197UL, 0x00UL), ToolErrors.ERRMSG_0x5197_00},            
            {Tuple.Create(0x5198UL, 0x00UL), ToolErrors.ERRMSG_0x5198_00},            
            {Tuple.Create(0x5199UL, 0x00UL), ToolErrors.ERRMSG_0x5199_00},            
            {Tuple.Create(0x519AUL, 0x00UL), ToolErrors.ERRMSG_0x519A_00},            
            {Tuple.Create(0x519BUL, 0x00UL), ToolErrors.ERRMSG_0x519B_00},            
            {Tuple.Create(0x519CUL, 0x00UL), ToolErrors.ERRMSG_0x519C_00},            
            {Tuple.Create(0x51A1UL, 0x00UL), ToolErrors.ERRMSG_0x51A1_00},            
            {Tuple.Create(0x51A2UL, 0x00UL), ToolErrors.ERRMSG_0x51A2_00},            
            {Tuple.Create(0x5501UL, 0x00UL), ToolErrors.ERRMSG_0x5501_00},            
            {Tuple.Create(0x5502UL, 0x00UL), ToolErrors.ERRMSG_0x5502_00},            
            {Tuple.Create(0x5503UL, 0x00UL), ToolErrors.ERRMSG_0x5503_00},            
            {Tuple.Create(0x5504UL, 0x00UL), ToolErrors.ERRMSG_0x5504_00},            
            {Tuple.Create(0x5505UL, 0x00UL), ToolErrors.ERRMSG_0x5505_00},            
            {Tuple.Create(0x5506UL, 0x00UL), ToolErrors.ERRMSG_0x5506_00},            
            {Tuple.Create(0x5507UL, 0x00UL), ToolErrors.ERRMSG_0x5507_00},            
            {Tuple.Create(0x5508UL, 0x00UL), ToolErrors.ERRMSG_0x5508_00},            
            {Tuple.Create(0x5509UL, 0x00UL), ToolErrors.ERRMSG_0x5509_00},            
            {Tuple.Create(0x550AUL, 0x00UL), ToolErrors.ERRMSG_0x550A_00},            
            {Tuple.Create(0x550BUL, 0x00UL), ToolErrors.ERRMSG_0x550B_00},            
            {Tuple.Create(0x550CUL, 0x00UL), ToolErrors.ERRMSG_0x550C_00},            
            {Tuple.Create(0x5601UL, 0x00UL), ToolErrors.ERRMSG_0x5601_00},            
            {Tuple.Create(0x5602UL, 0x00UL), ToolErrors.ERRMSG_0x5602_00},            
            {Tuple.Create(0x5603UL, 0x00UL), ToolErrors.ERRMSG_0x5603_00},            
            {Tuple.Create(0x5604UL, 0x00UL), ToolErrors.ERRMSG_0x5604_00},            
            {Tuple.Create(0x5605UL, 0x00UL), ToolErrors.ERRMSG_0x5605_00},            
            {Tuple.Create(0x5606UL, 0x00UL), ToolErrors.ERRMSG_0x5606_00},            
            {Tuple.Create(0x5607UL, 0x00UL), ToolErrors.ERRMSG_0x5607_00},            
            {Tuple.Create(0x5608UL, 0x00UL), ToolErrors.ERRMSG_0x5608_00},            
            {Tuple.Create(0x5609UL, 0x00UL), ToolErrors.ERRMSG_0x5609_00},            
            {Tuple.Create(0x560AUL, 0x00UL), ToolErrors.ERRMSG_0x560A_00},            
            {Tuple.Create(0x560BUL, 0x00UL), ToolErrors.ERRMSG_0x560B_00},            
            {Tuple.Create(0x560CUL, 0x00UL), ToolErrors.ERRMSG_0x560C_00},            
            {Tuple.Create(0x560DUL, 0x00UL), ToolErrors.ERRMSG_0x560D_00},            
            {Tuple.Create(0x560EUL, 0x00UL), ToolErrors.ERRMSG_0x560E_00},            
            {Tuple.Create(0x560FUL, 0x00UL), ToolErrors.ERRMSG_0x560F_00},            
            {Tuple.Create(0x5610UL, 0x00UL), ToolErrors.ERRMSG_0x5610_00},            
            {Tuple.Create(0x5611UL, 0x00UL), ToolErrors.ERRMSG_0x5611_00},            
            {Tuple.Create(0x5612UL, 0x00UL), ToolErrors.ERRMSG_0x5612_00},            
            {Tuple.Create(0x5613UL, 0x00UL), ToolErrors.ERRMSG_0x5613_00},            
            {Tuple.Create(0x5614UL, 0x00UL), ToolErrors.ERRMSG_0x5614_00},            
            {Tuple.Create(0x5615UL, 0x00UL), ToolErrors.ERRMSG_0x5615_00},            
            {Tuple.Create(0x5616UL, 0x00UL), ToolErrors.ERRMSG_0x5616_00},            
            {Tuple.Create(0x5617UL, 0x00UL), ToolErrors.ERRMSG_0x5617_00},            
            {Tuple.Create(0x5618UL, 0x00UL), ToolErrors.ERRMSG_0x5618_00},            
            {Tuple.Create(0x5619UL, 0x00UL), ToolErrors.ERRMSG_0x5619_00},            
            {Tuple.Create(0x561AUL, 0x00UL), ToolErrors.ERRMSG_0x561A_00},            
            {Tuple.Create(0x561BUL, 0x00UL), ToolErrors.ERRMSG_0x561B_00},            
            {Tuple.Create(0x561CUL, 0x00UL), ToolErrors.ERRMSG_0x561C_00},            
            {Tuple.Create(0x561DUL, 0x00UL), ToolErrors.ERRMSG_0x561D_00},            
            {Tuple.Create(0x5711UL, 0x00UL), ToolErrors.ERRMSG_0x5711_00},            
            {Tuple.Create(0x5801UL, 0x00UL), ToolErrors.ERRMSG_0x5801_00},            
            {Tuple.Create(0x6101UL, 0x00UL), ToolErrors.ERRMSG_0x6101_00},            
            {Tuple.Create(0x6102UL, 0x00UL), ToolErrors.ERRMSG_0x6102_00},            
            {Tuple.Create(0x6103UL, 0x00UL), ToolErrors.ERRMSG_0x6103_00},            
            {Tuple.Create(0x6201UL, 0x00UL), ToolErrors.ERRMSG_0x6201_00},            
            {Tuple.Create(0x6202UL, 0x00UL), ToolErrors.ERRMSG_0x6202_00},            
            {Tuple.Create(0x6203UL, 0x00UL), ToolErrors.ERRMSG_0x6203_00},            
            {Tuple.Create(0x6204UL, 0x00UL), ToolErrors.ERRMSG_0x6204_00},            
            {Tuple.Create(0x6205UL, 0x00UL), ToolErrors.ERRMSG_0x6205_00},            
            {Tuple.Create(0x6206UL, 0x00UL), ToolErrors.ERRMSG_0x6206_00},            
            {Tuple.Create(0x6207UL, 0x00UL), ToolErrors.ERRMSG_0x6207_00},            
            {Tuple.Create(0x6301UL, 0x00UL), ToolErrors.ERRMSG_0x6301_00},            
            {Tuple.Create(0x6302UL, 0x00UL), ToolErrors.ERRMSG_0x6302_00},            
            {Tuple.Create(0x6303UL, 0x00UL), ToolErrors.ERRMSG_0x6303_00},            
            {Tuple.Create(0x6304UL, 0x00UL), ToolErrors.ERRMSG_0x6304_00},            
            {Tuple.Create(0x6305UL, 0x00UL), ToolErrors.ERRMSG_0x6305_00},            
            {Tuple.Create(0x6306UL, 0x00UL), ToolErrors.ERRMSG_0x6306_00},            
            {Tuple.Create(0x6307UL, 0x00UL), ToolErrors.ERRMSG_0x6307_00},            
            {Tuple.Create(0x6401UL, 0x00UL), ToolErrors.ERRMSG_0x6401_00},            
            {Tuple.Create(0x6402UL, 0x00UL), ToolErrors.ERRMSG_0x6402_00},            
            {Tuple.Create(0x6403UL, 0x00UL), ToolErrors.ERRMSG_0x6403_00},            
            {Tuple.Create(0x6404UL, 0x00UL), ToolErrors.ERRMSG_0x6404_00},            
            {Tuple.Create(0x6405UL, 0x00UL), ToolErrors.ERRMSG_0x6405_00},            
            {Tuple.Create(0x6406UL, 0x00UL), ToolErrors.ERRMSG_0x6406_00},            
            {Tuple.Create(0x6407UL, 0x00UL), ToolErrors.ERRMSG_0x6407_00},            
            {Tuple.Create(0x6501UL, 0x00UL), ToolErrors.ERRMSG_0x6501_00},            
            {Tuple.Create(0x6502UL, 0x00UL), ToolErrors.ERRMSG_0x6502_00},            
            {Tuple.Create(0x6503UL, 0x00UL), ToolErrors.ERRMSG_0x6503_00},            
            {Tuple.Create(0x6504UL, 0x00UL), ToolErrors.ERRMSG_0x6504_00},            
            {Tuple.Create(0x6505UL, 0x00UL), ToolErrors.ERRMSG_0x6505_00},            
            {Tuple.Create(0x6506UL, 0x00UL), ToolErrors.ERRMSG_0x6506_00},            
            {Tuple.Create(0x6507UL, 0x00UL), ToolErrors.ERRMSG_0x6507_00},            
            {Tuple.Create(0x7001UL, 0x00UL), ToolErrors.ERRMSG_0x7001_00},            
            {Tuple.Create(0x7002UL, 0x00UL), ToolErrors.ERRMSG_0x7002_00},            
            {Tuple.Create(0x7003UL, 0x00UL), ToolErrors.ERRMSG_0x7003_00},            
            {Tuple.Create(0x7004UL, 0x00UL), ToolErrors.ERRMSG_0x7004_00},            
            {Tuple.Create(0x7006UL, 0x00UL), ToolErrors.ERRMSG_0x7006_00},            
            {Tuple.Create(0x8100UL, 0x00UL), ToolErrors.ERRMSG_0x8100_00},            
            {Tuple.Create(0x8101UL, 0x00UL), ToolErrors.ERRMSG_0x8101_00},            
            {Tuple.Create(0x8102UL, 0x00UL), ToolErrors.ERRMSG_0x8102_00},            
            {Tuple.Create(0x8103UL, 0x00UL), ToolErrors.ERRMSG_0x8103_00},            
            {Tuple.Create(0x8111UL, 0x00UL), ToolErrors.ERRMSG_0x8111_00},            
            {Tuple.Create(0x8121UL, 0x00UL), ToolErrors.ERRMSG_0x8121_00},            
            {Tuple.Create(0x8122UL, 0x00UL), ToolErrors.ERRMSG_0x8122_00},            
            {Tuple.Create(0x8123UL, 0x00UL), ToolErrors.ERRMSG_0x8123_00},            
            {Tuple.Create(0x8124UL, 0x00UL), ToolErrors.ERRMSG_0x8124_00},            
            {Tuple.Create(0x8125UL, 0x00UL), ToolErrors.ERRMSG_0x8125_00},            
            {Tuple.Create(0x8126UL, 0x00UL), ToolErrors.ERRMSG_0x8126_00},            
            {Tuple.Create(0x8126UL, 0x09UL), ToolErrors.ERRMSG_0x8126_09},            
            {Tuple.Create(0x8126UL, 0x0DUL), ToolErrors.ERRMSG_0x8126_13},            
            {Tuple.Create(0x8127UL, 0x00UL), ToolErrors.ERRMSG_0x8127_00},            
            {Tuple.Create(0x8127UL, 0x09UL), ToolErrors.ERRMSG_0x8127_09},            
            {Tuple.Create(0x8127UL, 0x0DUL), ToolErrors.ERRMSG_0x8127_13},            
            {Tuple.Create(0x8128UL, 0x00UL), ToolErrors.ERRMSG_0x8128_00},            
            {Tuple.Create(0x8131UL, 0x00UL), ToolErrors.ERRMSG_0x8131_00},            
            {Tuple.Create(0x8132UL, 0x00UL), ToolErrors.ERRMSG_0x8132_00},            
            {Tuple.Create(0x8133UL, 0x00UL), ToolErrors.ERRMSG_0x8133_00},            
            {Tuple.Create(0x8134UL, 0x00UL), ToolErrors.ERRMSG_0x8134_00},            
            {Tuple.Create(0x8135UL, 0x00UL), ToolErrors.ERRMSG_0x8135_00},            
            {Tuple.Create(0x8136UL, 0x00UL), ToolErrors.ERRMSG_0x8136_00},            
            {Tuple.Create(0x8137UL, 0x00UL), ToolErrors.ERRMSG_0x8137_00},            
            {Tuple.Create(0x8138UL, 0x00UL), ToolErrors.ERRMSG_0x8138_00},            
            {Tuple.Create(0x8139UL, 0x00UL), ToolErrors.ERRMSG_0x8139_00},            
            {Tuple.Create(0x813AUL, 0x00UL), ToolErrors.ERRMSG_0x813A_00},            
            {Tuple.Create(0x813BUL, 0x00UL), ToolErrors.ERRMSG_0x813B_00},            
            {Tuple.Create(0x813CUL, 0x00UL), ToolErrors.ERRMSG_0x813C_00},            
            {Tuple.Create(0x813DUL, 0x00UL), ToolErrors.ERRMSG_0x813D_00},            
            {Tuple.Create(0x813EUL, 0x00UL), ToolErrors.ERRMSG_0x813E_00},            
            {Tuple.Create(0x8151UL, 0x00UL), ToolErrors.ERRMSG_0x8151_00},            
            {Tuple.Create(0x8152UL, 0x00UL), ToolErrors.ERRMSG_0x8152_00},            
            {Tuple.Create(0x8153UL, 0x00UL), ToolErrors.ERRMSG_0x8153_00},            
            {Tuple.Create(0x8154UL, 0x00UL), ToolErrors.ERRMSG_0x8154_00},            
            {Tuple.Create(0x8155UL, 0x00UL), ToolErrors.ERRMSG_0x8155_00},            
            {Tuple.Create(0x8156UL, 0x00UL), ToolErrors.ERRMSG_0x8156_00},            
            {Tuple.Create(0x8161UL, 0x00UL), ToolErrors.ERRMSG_0x8161_00},            
            {Tuple.Create(0x8181UL, 0x00UL), ToolErrors.ERRMSG_0x8181_00},            
            {Tuple.Create(0x8182UL, 0x00UL), ToolErrors.ERRMSG_0x8182_00},            
            {Tuple.Create(0x8183UL, 0x00UL), ToolErrors.ERRMSG_0x8183_00},            
            {Tuple.Create(0x8184UL, 0x00UL), ToolErrors.ERRMSG_0x8184_00},            
        };

        /// <summary>
        /// エラーコードメッセージマップ（メッセージ文字列ハードコードタイプ） Key:errorCode
        /// </summary>
        internal static Dictionary<ulong, string> ERRCODE2DEFMSG = new Dictionary<ulong, string>
        {
            {0x2301UL, "アクセス機器設定件数オーバー"},
            {0x2311UL, "デバイスタグ設定件数オーバー"},
            {0x2312UL, "デバイスタグ要素設定件数オーバー"},
            {0x2516UL, "デバイスタグ要素【{0}】はアクセス先機器No.1以外が設定されているため、\r\n「管理CPU高速アクセス」は使用できません。"},
            {0x5101UL, "予約語から始まる名称は設定できません。"},
            {0x5112UL, "パスワードは半角6文字～32文字で設定してください。\r\nパスワードには下記の文字を使用することができます。\r\n・A～Z\r\n・a～z\r\n・0～9\r\n・半角スペース\r\n・`~!@#$%^&*()_+-={}|\\:\";'<>?,./[]"},
            {0x5141UL, "IPアドレスの設定が不正です。"},
            {0x5142UL, "データソース名が設定されていません。"},
            {0x561AUL, "サービス名/データベース名が設定されていません。"},
            {0x5145UL, "IPアドレス【{0}】の設定が不正です。"},
            {0x5146UL, "デフォルトゲートウェイの設定が不正です。"},
            {0x5147UL, "セカンダリゲートウェイ【{0}】の設定が不正です。"},
            {0x5111UL, "ユーザ名は半角6文字～32文字で設定してください。\r\nユーザ名には下記の文字を使用することができます。\r\n・A～Z\r\n・a～z\r\n・0～9\r\n・半角スペース\r\n・`~!@#$%^&*()_+-={}|\\:\";'<>?,./[]"},
            {0x5113UL, "新しいパスワード(再入力)が一致しません。"},
            {0x5152UL, "DBプロシージャ名が設定されていません。"},
            {0x5151UL, "DBテーブル名が設定されていません。"},
            {0x5155UL, "アクセス先サーバが設定されていません。"},
            {0x5121UL, "インポートにより【{0}】の数が【{1}】を超えるため、処理を中断します。"},
            {0x5122UL, "インポートによりデバイスタグ【{0}】の要素数が【{1}】を超えるため、処理を中断します。"},
            {0x5123UL, "インポートによりアクセステーブル【{0}】のアクセスフィールドの合計が【{1}】を超えるため、処理を中断します。"},
            {0x5124UL, "インポートによりアクセスプロシージャ【{0}】のアクセスプロシージャ引数の合計が【{1}】を超えるため、処理を中断します。"},
            {0x5131UL, "【{0}】(【{1}】)の【{2}】の数{3}のインポートにより合計の数が【{4}】を超えるため、処理を中断します。"},
            {0x5191UL, "複数のファイルをドロップできません。"},
            {0x5171UL, "デバイスタグが選択されていません。"},
            {0x5172UL, "デバイスタグ要素が選択されていません。"},
            {0x5125UL, "テーブル種別が異なるテーブル設定は上書きできません。"},
            {0x5161UL, "アクセス先機器 No.1【{0}】は\r\n削除できません。"},
            {0x5162UL, "10点単位(16進数)で設定してください。"},
            {0x5501UL, "割り付けデータにアクセスフィールドが割り当たっていません。"},
            {0x5502UL, "割り付けデータにアクセスプロシージャ引数が割り当たっていません。"},
            {0x5503UL, "データ【{0}】は存在しません。"},
            {0x5504UL, "【{0}】に【{1}】を貼り付けることはできません。"},
        };

        /// <summary>
        /// 総称名メッセージマップ
        /// Key:subCode
        /// </summary>
        internal static Dictionary<ushort, string> m_subMessageMap = new Dictionary<ushort, string>
        {
            {0x0100, ToolErrorsSubMsg.SUBMSG_0x0100}, // 'ジョブ'
            {0x0110, ToolErrorsSubMsg.SUBMSG_0x0110}, // 'メイン処理'
            {0x0111, ToolErrorsSubMsg.SUBMSG_0x0111}, // 'リンク起動処理'
            {0x0112, ToolErrorsSubMsg.SUBMSG_0x0112}, // 'リトライ起動処理'
            {0x0113, ToolErrorsSubMsg.SUBMSG_0x0113}, // 'リトライ確認処理'
            {0x0114, ToolErrorsSubMsg.SUBMSG_0x0114}, // '飛び先処理'
            {0x0120, ToolErrorsSubMsg.SUBMSG_0x0120}, // '前処理'
            {0x0121, ToolErrorsSubMsg.SUBMSG_0x0121}, // '前処理：アクションNo.1'
            {0x0122, ToolErrorsSubMsg.SUBMSG_0x0122}, // '前処理：アクションNo.2'
            {0x0123, ToolErrorsSubMsg.SUBMSG_0x0123}, // '前処理：アクションNo.3'
            {0x0124, ToolErrorsSubMsg.SUBMSG_0x0124}, // '前処理：アクションNo.4'
            {0x0125, ToolErrorsSubMsg.SUBMSG_0x0125}, // '前処理：アクションNo.5'
            {0x0126, ToolErrorsSubMsg.SUBMSG_0x0126}, // '前処理：アクションNo.6'
            {0x0127, ToolErrorsSubMsg.SUBMSG_0x0127}, // '前処理：アクションNo.7'
            {0x0128, ToolErrorsSubMsg.SUBMSG_0x0128}, // '前処理：アクションNo.8'
            {0x0129, ToolErrorsSubMsg.SUBMSG_0x0129}, // '前処理：アクションNo.9'
            {0x012A, ToolErrorsSubMsg.SUBMSG_0x012A}, // '前処理：アクションNo.10'
            {0x012B, ToolErrorsSubMsg.SUBMSG_0x012B}, // '前処理：アクションNo.11'
            {0x0130, ToolErrorsSubMsg.SUBMSG_0x0130}, // 'メイン処理'
            {0x0131, ToolErrorsSubMsg.SUBMSG_0x0131}, // 'メイン処理：アクションNo.1'
            {0x0132, ToolErrorsSubMsg.SUBMSG_0x0132}, // 'メイン処理：アクションNo.2'
            {0x0133, ToolErrorsSubMsg.SUBMSG_0x0133}, // 'メイン処理：アクションNo.3'
            {0x0134, ToolErrorsSubMsg.SUBMSG_0x0134}, // 'メイン処理：アクションNo.4'
            {0x0135, ToolErrorsSubMsg.SUBMSG_0x0135}, // 'メイン処理：アクションNo.5'
            {0x0136, ToolErrorsSubMsg.SUBMSG_0x0136}, // 'メイン処理：アクションNo.6'
            {0x0137, ToolErrorsSubMsg.SUBMSG_0x0137}, // 'メイン処理：アクションNo.7'
            {0x0138, ToolErrorsSubMsg.SUBMSG_0x0138}, // 'メイン処理：アクションNo.8'
            {0x0139, ToolErrorsSubMsg.SUBMSG_0x0139}, // 'メイン処理：アクションNo.9'
            {0x013A, ToolErrorsSubMsg.SUBMSG_0x013A}, // 'メイン処理：アクションNo.10'
            {0x013B, ToolErrorsSubMsg.SUBMSG_0x013B}, // 'メイン処理：アクションNo.11'
            {0x0140, ToolErrorsSubMsg.SUBMSG_0x0140}, // '後処理'
            {0x0141, ToolErrorsSubMsg.SUBMSG_0x0141}, // '後処理：アクションNo.1'
            {0x0142, ToolErrorsSubMsg.SUBMSG_0x0142}, // '後処理：アクションNo.2'
            {0x0143, ToolErrorsSubMsg.SUBMSG_0x0143}, // '後処理：アクションNo.3'
            {0x0144, ToolErrorsSubMsg.SUBMSG_0x0144}, // '後処理：アクションNo.4'
            {0x0145, ToolErrorsSubMsg.SUBMSG_0x0145}, // '後処理：アクションNo.5'
            {0x0146, ToolErrorsSubMsg.SUBMSG_0x0146}, // '後処理：アクションNo.6'
            {0x0147, ToolErrorsSubMsg.SUBMSG_0x0147}, // '後処理：アクションNo.7'
            {0x0148, ToolErrorsSubMsg.SUBMSG_0x0148}, // '後処理：アクションNo.8'
            {0x0149, ToolErrorsSubMsg.SUBMSG_0x0149}, // '後処理：アクションNo.9'
            {0x014A, ToolErrorsSubMsg.SUBMSG_0x014A}, // '後処理：アクションNo.10'
            {0x014B, ToolErrorsSubMsg.SUBMSG_0x014B}, // '後処理：アクションNo.11'
            {0x0150, ToolErrorsSubMsg.SUBMSG_0x0150}, // '分岐処理'
            {0x0160, ToolErrorsSubMsg.SUBMSG_0x0160}, // '終結処理'
            {0x0170, ToolErrorsSubMsg.SUBMSG_0x0170}, // 'トリガ抑止処理'
            {0x0180, ToolErrorsSubMsg.SUBMSG_0x0180}, // 'データ取得'
            {0x0190, ToolErrorsSubMsg.SUBMSG_0x0190}, // '分岐アクション実行'
            {0x0210, ToolErrorsSubMsg.SUBMSG_0x0210}, // 'アクション'
            {0x0220, ToolErrorsSubMsg.SUBMSG_0x0220}, // 'データ取得・点検アクション'
            {0x0230, ToolErrorsSubMsg.SUBMSG_0x0230}, // '制御アクション'
            {0x0310, ToolErrorsSubMsg.SUBMSG_0x0310}, // 'アクション設定情報'
            {0x0410, ToolErrorsSubMsg.SUBMSG_0x0410}, // 'デバイスタグ'
            {0x0420, ToolErrorsSubMsg.SUBMSG_0x0420}, // 'サーバ接続設定'
            {0x0430, ToolErrorsSubMsg.SUBMSG_0x0430}, // 'アクセス先機器'
            {0x04F0, ToolErrorsSubMsg.SUBMSG_0x04F0}, // 'アクセスフィールドによる前後処理'
            {0x0510, ToolErrorsSubMsg.SUBMSG_0x0510}, // 'アクセスプロシージャ'
            {0x0610, ToolErrorsSubMsg.SUBMSG_0x0610}, // 'アクセステーブル'
            {0x0710, ToolErrorsSubMsg.SUBMSG_0x0710}, // '共通アクセスフィールド'
            {0x0810, ToolErrorsSubMsg.SUBMSG_0x0810}, // '共通アクセスプロシージャ'
            {0x0821, ToolErrorsSubMsg.SUBMSG_0x0821}, // '入力パラメータ'
            {0x0822, ToolErrorsSubMsg.SUBMSG_0x0822}, // '出力パラメータ'
            {0x0831, ToolErrorsSubMsg.SUBMSG_0x0831}, // '戻り値'
            {0x0832, ToolErrorsSubMsg.SUBMSG_0x0832}, // 'バイト書き'
            {0x0833, ToolErrorsSubMsg.SUBMSG_0x0833}, // 'バイト読み'
            {0x0834, ToolErrorsSubMsg.SUBMSG_0x0834}, // 'インデックス'
            {0x0910, ToolErrorsSubMsg.SUBMSG_0x0910}, // '登録デバイスタグ'
            {0x0A10, ToolErrorsSubMsg.SUBMSG_0x0A10}, // 'データソース'
            {0x1401, ToolErrorsSubMsg.SUBMSG_0x1401}, // '日付変換変数'
            {0x1402, ToolErrorsSubMsg.SUBMSG_0x1402}, // '時刻変換変数'
            {0x1801, ToolErrorsSubMsg.SUBMSG_0x1801}, // 'クローラ情報'
            {0x1901, ToolErrorsSubMsg.SUBMSG_0x1901}, // '分岐情報数'
            {0xFFFF, ToolErrorsSubMsg.SUBMSG_0xFFFF}, // 'MES'
        };

        /// <summary>
        /// 総称名置換しないメッセージの置換順マップ
        /// Key:subCode
        /// </summary>
        internal static Dictionary<ushort, ushort> m_subMessageOrderMap = new Dictionary<ushort, ushort>
        {
            {0x0100, 0}, // 'ジョブ'
            {0x0110, 65535}, // 'メイン処理'
            {0x0111, 2}, // 'リンク起動処理'
            {0x0120, 0}, // '前処理'
            {0x0121, 3}, // '前処理：アクションNo.1'
            {0x0122, 3}, // '前処理：アクションNo.2'
            {0x0123, 3}, // '前処理：アクションNo.3'
            {0x0124, 3}, // '前処理：アクションNo.4'
            {0x0125, 65535}, // '前処理：アクションNo.5'
            {0x0126, 65535}, // '前処理：アクションNo.6'
            {0x0127, 65535}, // '前処理：アクションNo.7'
            {0x0128, 65535}, // '前処理：アクションNo.8'
            {0x0129, 65535}, // '前処理：アクションNo.9'
            {0x0130, 2}, // 'メイン処理'
            {0x0131, 3}, // 'メイン処理：アクションNo.1'
            {0x0132, 3}, // 'メイン処理：アクションNo.2'
            {0x0133, 3}, // 'メイン処理：アクションNo.3'
            {0x0134, 3}, // 'メイン処理：アクションNo.4'
            {0x0135, 65535}, // 'メイン処理：アクションNo.5'
            {0x0136, 65535}, // 'メイン処理：アクションNo.6'
            {0x0137, 65535}, // 'メイン処理：アクションNo.7'
            {0x0138, 65535}, // 'メイン処理：アクションNo.8'
            {0x0139, 65535}, // 'メイン処理：アクションNo.9'
            {0x0140, 2}, // '後処理'
            {0x0141, 3}, // '後処理：アクションNo.1'
            {0x0142, 3}, // '後処理：アクションNo.2'
            {0x0143, 3}, // '後処理：アクションNo.3'
            {0x0144, 3}, // '後処理：アクションNo.4'
            {0x0145, 65535}, // '後処理：アクションNo.5'
            {0x0146, 65535}, // '後処理：アクションNo.6'
            {0x0147, 65535}, // '後処理：アクションNo.7'
            {0x0148, 65535}, // '後処理：アクションNo.8'
            {0x0149, 65535}, // '後処理：アクションNo.9'
            {0x0150, 2}, // '分岐処理'
            {0x0160, 2}, // '終結処理'
            {0x0170, 2}, // 'トリガ抑止処理'
            {0x0180, 65535}, // 'データ取得'
            {0x0190, 0}, // '分岐アクション実行'
            {0x0210, 0}, // 'アクション'
            {0x0220, 2}, // 'データ取得・点検アクション'
            {0x0230, 0}, // '制御アクション'
            {0x0310, 0}, // 'アクション設定情報'
            {0x0410, 0}, // 'デバイスタグ'
            {0x0420, 2}, // 'サーバ接続設定'
            {0x0430, 2}, // 'アクセス先機器'
            {0x04F0, 0}, // 'アクセスフィールドによる前後処理'
            {0x0510, 65535}, // 'アクセスプロシージャ'
            {0x0610, 0}, // 'アクセステーブル'
            {0x0710, 0}, // '共通アクセスフィールド'
            {0x0810, 0}, // '共通アクセスプロシージャ'
            {0x0821, 2}, // '入力パラメータ'
            {0x0822, 2}, // '出力パラメータ'
            {0x0831, 2}, // '戻り値'
            {0x0832, 2}, // 'バイト書き'
            {0x0833, 2}, // 'バイト読み'
            {0x0834, 2}, // 'インデックス'
            {0x0910, 0}, // '登録デバイスタグ'
            {0x0A10, 0}, // 'データソース'
        };

        /// <summary>
        /// 共通置換除外エラーコード
        /// </summary>
        internal static HashSet<ulong> m_ignoreErrorCodeList = new HashSet<ulong>
        {
            0x2604UL,
            0x2605UL,
            0x3000UL,
        };

        /// <summary>
        /// subCode置換不要エラーコード
        /// </summary>
        internal static HashSet<ulong> m_subNoNeedErrorCodeList = new HashSet<ulong>
        {
            0x23B1UL,
            0x2415UL,
            0x2531UL,
            0x2416UL,
            0x2417UL,
        };

        /// <summary>
        /// subCode「その他」のカウント不要エラーコード
        /// </summary>
        internal static HashSet<ulong> m_subOtherNoCountList = new HashSet<ulong>
        {
                0x2319UL,
        };

        /// <summary>
        /// 総称名置換しないメッセージ
        /// Key:subCode
        /// </summary>
        internal static Dictionary<ushort, string> m_notReplaceCodeList = new Dictionary<ushort, string>
        {
                    {0x0100, "ジョブ【No.{0}：{1}】"},
                    {0x0120, "ジョブ【No.{0}：{1}】：前処理：アクションNo.{2}"},
                    {0x0130, "ジョブ【No.{0}：{1}】：メイン処理：アクションNo.{2}"},
                    {0x0140, "ジョブ【No.{0}：{1}】：後処理：アクションNo.{2}"},
        };

        /// <summary>
        /// OPD制御アクション用のメッセージコード
        /// </summary>
        internal static Dictionary<ulong, string> m_forRALLEVIKCodeList = new Dictionary<ulong, string>
        {
            {0x385FUL, "{0}"},
            {0x3860UL, "{0}"},
            {0x3861UL, "{0}"},
        };

        /// <summary>
        /// 情報メッセージコード
        /// </summary>
        internal static HashSet<ulong> m_infoCodeList = new HashSet<ulong>(){
            0x38A3UL,
            0x38B1UL,
            0x38C1UL,
            0x38C3UL,
            0x38E1UL,
        };

        /// <summary>
        /// 総称名置換を行う設定項目名配列
        /// </summary>
        internal static Dictionary<string, string[]> m_settingSubNameArrayMap = new Dictionary<string, string[]>
        {
            {"TRGT_NM_CLS_CD", new string[]{ // データ名記録区分
                    "",
                    PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD_APPLICABLE_RCD,
                    PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD_INSERTED_RCD,
                    PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD_UPDATED_RCD,
                    PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD_DELETED_RCD,
                    PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD_APPLICABLE_RCD,
                    string.Empty,
                    PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD_INSERTED_RCD,
            }},
         };

        /// <summary>
        /// 設定項目名 KEY:設定項目物理名 VALUE:設定項目論理名
        /// </summary>
        internal static Dictionary<string, string> m_settingNameMap = new Dictionary<string, string>
        {
            {"ACRCY_KP_FG", PrjDataTable.PRJ_DT_ACRCY_KP_FG }, //有効桁フラグ
            {"ACT_TYP_CD", PrjDataTable.PRJ_DT_ACT_TYP_CD }, //アクション種別
            {"ALLOC_CLS_CD", PrjDataTable.PRJ_DT_ALLOC_CLS_CD }, //領域指定区分
            {"ARY_BLK_SZ", PrjDataTable.PRJ_DT_ARY_BLK_SZ }, //配列ブロック数
            {"ARY_SZ", PrjDataTable.PRJ_DT_ARY_SZ }, //配列サイズ
            {"ARY_TYP_CD", PrjDataTable.PRJ_DT_ARY_TYP_CD }, //配列型式コード
            {"BSLN_CLS_CD", PrjDataTable.PRJ_DT_BSLN_CLS_CD }, //基準変数区分
            {"COM_TYP_CD", PrjDataTable.PRJ_DT_COM_TYP_CD }, //比較型式コード
            {"CMPRNG_CLS_CD", PrjDataTable.PRJ_DT_CMPRNG_CLS_CD }, //範囲比較区分コード
            {"CMPRNG_TYP_CD", PrjDataTable.PRJ_DT_CMPRNG_TYP_CD }, //範囲比較条件コード
            {"CMPNT_NM", PrjDataTable.PRJ_DT_CMPNT_NM }, //コンポーネント名
            {"CND_TYP_CD", PrjDataTable.PRJ_DT_CND_TYP_CD }, //比較条件コード
            {"CNCT_NM", PrjDataTable.PRJ_DT_CNCT_NM }, //接続名
            {"DT_SRC_NM", PrjDataTable.PRJ_DT_DT_SRC_NM }, //データソース名
            {"DT_TYP_CD", PrjDataTable.PRJ_DT_DT_TYP_CD }, //データタイプ
            {"DB_BUF_NM", PrjDataTable.PRJ_DT_DB_BUF_NM }, //DB出力変数名称
            {"DB_BUF_CD", PrjDataTable.PRJ_DT_DB_BUF_CD }, //DB出力型式コード
            {"DB_DT_TYP_CD", PrjDataTable.PRJ_DT_DB_DT_TYP_CD }, //DBデータタイプコード
            {"DB_FLD_NM", PrjDataTable.PRJ_DT_DB_FLD_NM }, //DB出力フィールド名
            {"DB_TYP_CD", PrjDataTable.PRJ_DT_DB_TYP_CD }, //DB加工方法区分
            {"DFLT_GTWY", PrjDataTable.PRJ_DT_DFLT_GTWY }, //デフォルトゲートウェイ
            {"DFLT_VL", PrjDataTable.PRJ_DT_DFLT_VL }, //デフォルト値
            {"DFLT_VL_FG", PrjDataTable.PRJ_DT_DFLT_VL_FG }, //デフォルト値使用フラグ
            {"DEV_ID", PrjDataTable.PRJ_DT_DEV_ID }, //デバイス/ラベル
            {"DEV_NM", PrjDataTable.PRJ_DT_DEV_NM }, //デバイス変数名
            {"DF_DST_NET_NO", PrjDataTable.PRJ_DT_DF_DST_NET_NO }, //送信先ネットワーク番号
            {"DF_DST_STTN_NO", PrjDataTable.PRJ_DT_DF_DST_STTN_NO }, //送信先局番
            {"DF_SRC_IP_ADDR", PrjDataTable.PRJ_DT_DF_SRC_IP_ADDR }, //ネットワーク
            {"DST_CLS_CD", PrjDataTable.PRJ_DT_DST_CLS_CD }, //アクセス先機器No.1区分
            {"DST_IP_ADDR", PrjDataTable.PRJ_DT_DST_IP_ADDR }, //アクセス先機器No.1
            {"DST_NET_NO", PrjDataTable.PRJ_DT_DST_NET_NO }, //アクセス先機器No.1
            {"DST_STTN_NO", PrjDataTable.PRJ_DT_DST_STTN_NO }, //アクセス先機器No.1
            {"DST_UNT_TYP", PrjDataTable.PRJ_DT_DST_UNT_TYP }, //アクセス先機器No.1
            {"END_RES_CLS_CD", PrjDataTable.PRJ_DT_END_RES_CLS_CD }, //終端抵抗区分
            {"END_RES2_CLS_CD", PrjDataTable.PRJ_DT_END_RES_CLS_CD }, //終端抵抗区分
            {"FLD_DIRC_CD", PrjDataTable.PRJ_DT_FLD_DIRC_CD }, //入出力区分
            {"FLD_ID", PrjDataTable.PRJ_DT_FLD_ID }, //フィールド番号
            {"FLD_NM", PrjDataTable.PRJ_DT_FLD_NM }, //フィールド名
            {"GLBL_VAR_NM", PrjDataTable.PRJ_DT_GLBL_VAR_NM }, //グローバル変数名
            {"IP_ADDR", PrjDataTable.PRJ_DT_IP_ADDR }, //アクセス先機器No.1
            {"JB_NM", PrjDataTable.PRJ_DT_JB_NM }, //ジョブ名
            {"JN_TYP_CD", PrjDataTable.PRJ_DT_JN_TYP_CD }, //接続条件コード
            {"LCL_VAR_NM", PrjDataTable.PRJ_DT_LCL_VAR_NM }, //ローカル変数名
            {"MAX_REC_CLS_CD", PrjDataTable.PRJ_DT_MAX_REC_CLS_CD }, //最大レコード設定区分
            {"MLT_BHVR_CD", PrjDataTable.PRJ_DT_MLT_BHVR_CD }, //多重起動時動作コード
            {"MLT_NTC_FG", PrjDataTable.PRJ_DT_MLT_NTC_FG }, //多重トリガを通知するか
            {"NO_TRGT_BHVR_CD", PrjDataTable.PRJ_DT_NO_TRGT_BHVR_CD }, //対象機器無応答時動作コード
            {"NO_TRGT_INS_FG", PrjDataTable.PRJ_DT_NO_TRGT_INS_FG }, //対象機器無応答時塩漬処理を行うか
            {"NO_TRGT_NTC_FG", PrjDataTable.PRJ_DT_NO_TRGT_NTC_FG }, //対象機器無応答を通知するか
            {"NTC_CLS_CD", PrjDataTable.PRJ_DT_NTC_CLS_CD }, //エラー通知コード
            {"OP_TYP_CD", PrjDataTable.PRJ_DT_OP_TYP_CD }, //演算種別コード
            {"ODR_TYP_CD", PrjDataTable.PRJ_DT_ODR_TYP_CD }, //変数次数コード
            {"OVFLW_NTC_FG", PrjDataTable.PRJ_DT_OVFLW_NTC_FG }, //多重レコードエラーありの際に通知
            {"PSW", PrjDataTable.PRJ_DT_PSW }, //PC識別番号
            {"PST_RTN_NM", PrjDataTable.PRJ_DT_PST_RTN_NM }, //後処理ルーチン名
            {"PR_RTN_NM", PrjDataTable.PRJ_DT_PR_RTN_NM }, //前処理ルーチン名
            {"RD_OLY_FG", PrjDataTable.PRJ_DT_RD_OLY_FG }, //取得専用機能チェック有無
            {"REQ_CLS_CD", PrjDataTable.PRJ_DT_REQ_CLS_CD }, //接続方式
            {"RSLT_CLS_CD", PrjDataTable.PRJ_DT_RSLT_CLS_CD }, //アクション結果コード
            {"RT_IP_ADDR", PrjDataTable.PRJ_DT_RT_IP_ADDR }, //ルーティング設定
            {"RT_STTN_NO", PrjDataTable.PRJ_DT_RT_STTN_NO }, //ルーティング設定
            {"RT_UNT_TYP", PrjDataTable.PRJ_DT_RT_UNT_TYP }, //ルーティング設定
            {"SCNDRY_GTWY", PrjDataTable.PRJ_DT_SCNDRY_GTWY }, //セカンダリゲートウェイ
            {"SLCT_NM_CLS_CD", PrjDataTable.PRJ_DT_SLCT_NM_CLS_CD }, //選択データ名記録区分
            {"SRV_ID", PrjDataTable.PRJ_DT_SRV_ID }, //サービス名
            {"SRV_NM", PrjDataTable.PRJ_DT_SRV_NM }, //サービス名
            {"SRC_CLS_CD", PrjDataTable.PRJ_DT_SRC_CLS_CD }, //ソース
            {"SRC_IO_ADDR", PrjDataTable.PRJ_DT_SRC_IO_ADDR }, //ネットワーク
            {"SRC_RT_CD", PrjDataTable.PRJ_DT_SRC_RT_CD },
            {"SRC_STTN_NM",PrjDataTable.PRJ_DT_SRC_STTN_NM },
            {"SRC1_CLS_CD", PrjDataTable.PRJ_DT_SRC1_CLS_CD }, //演算項目１区分
            {"SRC2_CLS_CD", PrjDataTable.PRJ_DT_SRC2_CLS_CD }, //演算項目１区分
            {"STRT_REQ_CLS_CD", PrjDataTable.PRJ_DT_STRT_REQ_CLS_CD }, //起動要求コード
            {"STRT_REQ2_CLS_CD", PrjDataTable.PRJ_DT_STRT_REQ_CLS_CD }, //起動要求コード
            {"STT_CLS_CD", PrjDataTable.PRJ_DT_STT_CLS_CD }, //多重起動制御区分
            {"STRD_VL_CLS_CD", PrjDataTable.PRJ_DT_STRD_VL_CLS_CD }, //格納値
            {"STRD_VL_NTC_FG", PrjDataTable.PRJ_DT_STRD_VL_NTC_FG }, //一致不一致の場合格納値を通知
            {"STR_SZ", PrjDataTable.PRJ_DT_STR_SZ }, //文字列サイズ
            {"SUB_CLS_CD", PrjDataTable.PRJ_DT_SUB_CLS_CD }, //減算区分
            {"SBNT_MSK", PrjDataTable.PRJ_DT_SBNT_MSK }, //サブネットマスク
            {"TBL_ID", PrjDataTable.PRJ_DT_TBL_ID }, //テーブル番号
            {"TBL_NM", PrjDataTable.PRJ_DT_TBL_NM }, //テーブル名
            {"TG_NM", PrjDataTable.PRJ_DT_TG_NM }, //デバイスタグ名
            {"TRGT_CLS_CD", PrjDataTable.PRJ_DT_TRGT_CLS_CD }, //対象機器接続区分
            {"TRGT_NM_CLS_CD", PrjDataTable.PRJ_DT_TRGT_NM_CLS_CD }, //データ名記録区分
            {"TRGT_NM_FG", PrjDataTable.PRJ_DT_TRGT_NM_FG }, //データ名記録区分
            {"TP_ADDR", PrjDataTable.PRJ_DT_TP_ADDR }, //サーバ
            {"TRG_INTVL_CD", PrjDataTable.PRJ_DT_TRG_INTVL_CD }, //トリガ判定間隔
            {"TRG_INTVL_TM", PrjDataTable.PRJ_DT_TRG_INTVL_TM }, //抑止トリガ待ち時間
            {"TRG_INTVL_TM_MSC", PrjDataTable.PRJ_DT_TRG_INTVL_TM_MSC }, //抑止トリガ待ち時間
            {"USR_NM", PrjDataTable.PRJ_DT_USR_NM }, //ユーザ名
        };
    }
}
