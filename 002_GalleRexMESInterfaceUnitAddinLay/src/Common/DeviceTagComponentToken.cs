using System.Collections.Generic;
using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.AddinLayer.Common
{
	/// <summary>
	/// グローバルデータコンポーネント認証トークンクラス
	/// </summary>
	public class DeviceTagComponentToken
	{
		/// <summary>
		/// Stays null until SetDeviceMemoryStartEnd is called, so DeviceMemoryStartEnd can return
		/// null.
		/// </summary>
		private List<DataAddressName> m_deviceMemoryStartEnd;

		/// <summary>
		/// デバイスメモリ先頭
		/// </summary>
		public string DeviceMemoryStart { get; set; }

		/// <summary>
		/// デバイスメモリ末尾
		/// </summary>
		public string DeviceMemoryEnd { get; set; }

		/// <summary>
		/// デバイスメモリ（先頭・末尾）
		/// </summary>
		public List<DataAddressName> DeviceMemoryStartEnd
		{
			get { return m_deviceMemoryStartEnd; }
		}
		/// <summary>
		/// デバイスメモリ（先頭・末尾）を設定
		/// </summary>
		/// <param name="deviceMemoryStartEnd"></param>
		public void SetDeviceMemoryStartEnd(List<DataAddressName> deviceMemoryStartEnd)
		{
			m_deviceMemoryStartEnd = deviceMemoryStartEnd;
		}

		/// <summary>
		/// データタイプ
		/// </summary>
		public ushort DataType { get; set; }

		/// <summary>
		/// 文字列長
		/// </summary>
		public ushort StringLength { get; set; }

		/// <summary>
		/// 配列タイプ
		/// </summary>
		public ushort ArrayType { get; set; }

		/// <summary>
		/// 配列サイズ
		/// </summary>
		public ushort ArraySize { get; set; }

		/// <summary>
		/// 配列ブロックサイズ
		/// </summary>
		public decimal ArrayBlockSize { get; set; }

		/// <summary>
		/// トークンをクローンする（デバイスメモリ（先頭・末尾）も複製）
		/// </summary>
		/// <returns></returns>
		public DeviceTagComponentToken Clone()
		{
			// MemberwiseClone copies the value properties but leaves the clone holding the same
			// list reference as this token.
			var token = (DeviceTagComponentToken)this.MemberwiseClone();
			if (this.m_deviceMemoryStartEnd != null)
			{
				// A new list is built so that adding or removing entries on the clone does not
				// change this token's list. The entries themselves are not cloned here.
				var deviceMemoryStartEnd = new List<DataAddressName>(this.m_deviceMemoryStartEnd);
				token.SetDeviceMemoryStartEnd(deviceMemoryStartEnd);
			}
			return token;
		}

	}
}
