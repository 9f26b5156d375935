// Stand-in for FTDI's D2XX managed wrapper (FTD2XX_NET.dll), which no package registry serves.
// It has only the members CanLineCtrl calls, in the shape of the wrapper's public API, so the
// real DLL can take its place. Behind it is no USB driver but one simulated adapter (SimAdapter.cs),
// listed as the only attached device.
using System;

namespace FTD2XX_NET {
	public class FTDI {
		public enum FT_STATUS {
			FT_OK = 0,
			FT_DEVICE_NOT_FOUND = 2,
			FT_DEVICE_NOT_OPENED = 3,
		}

		public class FT_DEVICE_INFO_NODE {
			public string SerialNumber;
		}

		private bool FOpen;

		public bool IsOpen { get { return FOpen; } }

		public FT_STATUS GetNumberOfDevices(ref uint devcount) {
			devcount = 1;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist) {
			if (devicelist.Length < 1) return FT_STATUS.FT_DEVICE_NOT_FOUND;
			devicelist[0] = new FT_DEVICE_INFO_NODE();
			devicelist[0].SerialNumber = SimAdapter.SerialNumber;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS OpenByIndex(uint index) {
			if (index != 0) return FT_STATUS.FT_DEVICE_NOT_FOUND;
			return Open();
		}

		public FT_STATUS OpenBySerialNumber(string serialnumber) {
			if (serialnumber != SimAdapter.SerialNumber) return FT_STATUS.FT_DEVICE_NOT_FOUND;
			return Open();
		}

		private FT_STATUS Open() {
			// Like the driver, a device already open through another handle cannot be opened.
			if (FOpen || !SimAdapter.Open()) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			FOpen = true;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS Close() {
			if (!FOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			FOpen = false;
			SimAdapter.Close();
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS GetRxBytesAvailable(ref uint RxQueue) {
			if (!FOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			RxQueue = (uint)SimAdapter.Available;
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead) {
			if (!FOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			numBytesRead = (uint)SimAdapter.Read(dataBuffer, (int)numBytesToRead);
			return FT_STATUS.FT_OK;
		}

		public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten) {
			if (!FOpen) return FT_STATUS.FT_DEVICE_NOT_OPENED;
			SimAdapter.Write(dataBuffer, numBytesToWrite);
			numBytesWritten = (uint)numBytesToWrite;
			return FT_STATUS.FT_OK;
		}
	}
}
