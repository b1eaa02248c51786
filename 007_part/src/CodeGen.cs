using System;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

#region 構造体
/// <summary>
/// Device code of a Q/L CPU. Pack=1 leaves no padding, so the layout is 1+1+4+4+2+2+1+1 = 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct EDeviceCode {
	public byte devCode;
	public byte extCode;
	public uint devNo;
	public uint extNo;
	public ushort devModCmpst;
	public ushort devModInfo;
	public byte extModCmpst;
	public byte extModInfo;
};
#endregion

/// <summary>
/// Device code generator of Q/L CPUs.
/// </summary>
public class CodeGen : IDisposable
{
	#region コンストラクタ
	public CodeGen()
	{
	}
	#endregion
	#region メソッド
	/// <summary>
	/// Turns device text of a Q/L CPU into its device code.
	/// </summary>
	/// <param name="devText">Device text (D100, X1F, J1\W100, U0\G10 ...)</param>
	/// <param name="code">Device code</param>
	/// <returns>0: converted, 1: refused</returns>
	public ushort ChangeTextToModifyDeviceCode(string devText, ref EDeviceCode code)
	{
		DeviceCodeInfo info;
		ushort result = DeviceCodeConverter.ChangeText(devText, DeviceInfoAnalyzer.DEVICE_TYPE_CODE_Q, out info);
		if (DeviceCodeConverter.RESULT_OK != result)
		{
			result = DeviceCodeConverter.ChangeText(devText, DeviceInfoAnalyzer.DEVICE_TYPE_CODE_L, out info);
		}
		if (DeviceCodeConverter.RESULT_OK == result)
		{
			code.devCode = (byte)info.DevCode;
			code.extCode = (byte)info.ExtCode;
			code.devNo = info.DevNo;
			code.extNo = info.ExtNo;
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
