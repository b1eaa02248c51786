/*
 * Converts FX5 CPU device text into packed device-code structs by passing it to
 * DeviceCodeConverter and copying the parsed fields into the caller's struct. Both structs use
 * sequential 1-byte packing, so their fields sit at fixed offsets with no padding.
 */
using System;
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

#region 構造体
/// <summary>
/// With Pack=1 this struct is 16 bytes: 1+1+4+4+2+2+1+1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct EDeviceCodeWFXV {
	public byte devCode;
	public byte extCode;
	public uint devNo;
	public uint extNo;
	public ushort devModCmpst;
	public ushort devModInfo;
	public byte extModCmpst;
	public byte extModInfo;
};
/// <summary>
/// Holds the first four fields of EDeviceCodeWFXV without the modifier fields, so it is 10 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack=1)]
public struct DeviceCodeWFXV {
	public byte devCode;
	public byte extCode;
	public uint devNo;
	public uint extNo;
};
#endregion

public class CodeGenWFXV : IDisposable
{
	#region メンバ
	#endregion
	#region コンストラクタ
	public CodeGenWFXV()
	{
	}
	#endregion
	#region メソッド
	private void ll()
	{
	}

	/// <summary>
	/// Turns device text of an FX5 CPU into its device code.
	/// </summary>
	/// <param name="devText">Device text (D100, X17, K4M0, D100.A ...)</param>
	/// <param name="code">Device code</param>
	/// <returns>0: converted, 1: refused</returns>
	public ushort ChangeTextToModifyDeviceCode(string devText, ref EDeviceCodeWFXV code)
	{
		DeviceCodeInfo info;
		ushort result = DeviceCodeConverter.ChangeText(devText, DeviceInfoAnalyzer.DEVICE_TYPE_CODE_FX5, out info);
		// On failure code is left unchanged, so only the returned value shows whether it was
		// filled.
		if (DeviceCodeConverter.RESULT_OK == result)
		{
			code.devCode = (byte)info.DevCode;
			code.extCode = (byte)info.ExtCode;
			code.devNo = info.DevNo;
			code.extNo = info.ExtNo;
			code.devModCmpst = info.DevModCmpst;
			// extModCmpst and extModInfo are not set here and keep whatever the caller passed in.
			code.devModInfo = info.DevModInfo;
		}
		return result;
	}
	#endregion

	#region .NET用メソッド
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t) {
	}
	/// <summary>
	/// Calls the overridable cleanup hook with true, then tells the GC that no finalizer run is
	/// needed.
	/// </summary>
	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	#endregion
}
