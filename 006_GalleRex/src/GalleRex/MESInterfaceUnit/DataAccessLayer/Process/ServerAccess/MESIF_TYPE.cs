namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
/// <summary>
/// 2.2.37. MESIF_TYPE
/// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.2.37章)　に定義されてるMESIF_TYPE定数と同定義
/// </summary>
enum MESIF_TYPE
{
	/// <summary>
	/// 4Byte整数値	4
	/// </summary>
	LONG = 1,
	/// <summary>
	/// 32バイト文字列値	32
	/// </summary>
	STRING004 = 32,
	/// <summary>
	/// 32バイト文字列値	32
	/// </summary>
	STRING032 = 39,
	/// <summary>
	/// 128バイト文字列値	128
	/// </summary>
	STRING128 = 63,

}
}
