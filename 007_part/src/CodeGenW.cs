using System;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

#region 構造体
/// <summary>
/// Device code of an R CPU, with the 2-byte codes of the R series: Pack=1 gives 2+2+4+4+2+2+1+1 = 18 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct EDeviceCodeW {
	public ushort devCode;
	public ushort extCode;
	public uint devNo;
	public uint extNo;
	public ushort devModCmpst;
	public ushort devModInfo;
	public byte extModCmpst;
	public byte extModInfo;
};
#endregion

/// <summary>
/// Device code generator of R CPUs.
/// </summary>
public class CodeGenW : IDisposable
{
	#region コンストラクタ
	public CodeGenW()
	{
	}
	#endregion
	#region メソッド
	/// <summary>
	/// Turns device text of an R CPU into its device code.
	/// </summary>
	/// <param name="devText">Device text (D100, X1F, LTN10, U3E0\HG10 ...)</param>
	/// <param name="code">Device code</param>
	/// <returns>0: converted, 1: refused</returns>
	public ushort ChangeTextToModifyDeviceCode(string devText, ref EDeviceCodeW code)
	{
		DeviceCodeInfo info;
		ushort result = DeviceCodeConverter.ChangeText(devText, DeviceInfoAnalyzer.DEVICE_TYPE_CODE_R, out info);
		if (DeviceCodeConverter.RESULT_OK == result)
		{
			code.devCode = info.DevCode;
			code.extCode = info.ExtCode;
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
