// Stand-in for the CD audio player (DeviceController): a device these machines lack. It keeps the
// player's drive, track and status as the window drives it, and makes no sound.
using System;
using System.Collections.Generic;

namespace DeviceController {
	public enum DeviceStatus { Stopped, Playing, Paused }

	public class CDDevice {
		public List<string> Drives = new List<string>(Environment.GetLogicalDrives());
		public int CurrentTrack;
		public DeviceStatus Status = DeviceStatus.Stopped;
		string drive;

		public void ChangeDrive(int index) {
			drive = Drives[index];
		}

		public void Play() {
			Status = Status == DeviceStatus.Playing ? DeviceStatus.Paused : DeviceStatus.Playing;
		}

		public void Stop() {
			Status = DeviceStatus.Stopped;
		}

		public void Closing() {
			Stop();
		}
	}
}
