using System;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

#region 構造体
/// <summary>
/// Device code of an FX CPU (the 1E frame name code); FX devices have no extension part: Pack=1 gives 2+4+2+2 = 10 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct EDeviceCodeFX {
	public ushort devCode;
	public uint devNo;
	public ushort devModCmpst;
	public ushort devModInfo;
};
#endregion

/// <summary>
/// Device code generator of FX CPUs.
/// </summary>
public class CodeGenFX : IDisposable
{
	#region コンストラクタ
	public CodeGenFX()
	{
	}
	#endregion
	#region メソッド
	/// <summary>
	/// Turns device text of an FX CPU into its device code.
	/// </summary>
	/// <param name="devText">Device text (D100, X17, TN10, C200 ...)</param>
	/// <param name="code">Device code</param>
	/// <returns>0: converted, 1: refused</returns>
	public ushort ChangeTextToModifyDeviceCode(string devText, ref EDeviceCodeFX code)
	{
		DeviceCodeInfo info;
		ushort result = DeviceCodeConverter.ChangeText(devText, DeviceInfoAnalyzer.DEVICE_TYPE_CODE_FX, out info);
		if (DeviceCodeConverter.RESULT_OK == result)
		{
			code.devCode = info.DevCode;
			code.devNo = info.DevNo;
			code.devModCmpst = info.DevModCmpst;
			code.devModInfo = info.DevModInfo;
		}
		return result;
	}
	#endregion

	#region .NET用メソッド
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t) {
	}
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}
