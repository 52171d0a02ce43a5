// Stand-in for the CD drive reader (CDRipper.AudioConversion.Client): these machines have no CD drive.
// The disc is the drive root's files in GetFiles() order: track i is the i-th file, and its audio is
// the file's bytes after a 44-byte header (a 44.1 kHz 16-bit stereo WAV saved as TrackNN.cda).
using System;
using System.Collections.Generic;
using System.IO;

namespace CDRipper.AudioConversion.Client {
	public class DataReadEventArgs : EventArgs {
		public byte[] Data;
		public uint DataSize;

		public DataReadEventArgs(byte[] data, uint dataSize) {
			Data = data;
			DataSize = dataSize;
		}
	}

	public class ReadProgressEventArgs : EventArgs {
		public ulong Bytes2Read;
		public ulong BytesRead;
		public bool CancelRead;

		public ReadProgressEventArgs(ulong bytes2Read) {
			Bytes2Read = bytes2Read;
		}
	}

	public delegate void CdDataReadEventHandler(object sender, DataReadEventArgs ea);

	public delegate void CdReadProgressEventHandler(object sender, ReadProgressEventArgs ea);

	public class CDDrive {
		const int HeaderSize = 44;
		const int ChunkSize = 2352 * 16;
		DriveInfo drive;
		FileInfo[] tracks = new FileInfo[0];

		public static char[] GetCDDriveLetters() {
			List<char> letters = new List<char>();
			foreach (DriveInfo d in DriveInfo.GetDrives()) {
				if (d.DriveType == DriveType.CDRom)
					letters.Add(d.Name[0]);
			}
			return letters.ToArray();
		}

		public bool Open(char driveLetter) {
			drive = Array.Find(DriveInfo.GetDrives(), d => d.Name[0] == driveLetter);
			return drive != null;
		}

		public bool IsCDReady() {
			return drive.RootDirectory.GetFiles("*.cda").Length > 0;
		}

		public bool Refresh() {
			tracks = drive.RootDirectory.GetFiles();
			return true;
		}

		public uint TrackSize(int track) {
			return (uint)(tracks[track - 1].Length - HeaderSize);
		}

		public int ReadTrack(int track, CdDataReadEventHandler dataRead, CdReadProgressEventHandler readProgress) {
			ReadProgressEventArgs progress = new ReadProgressEventArgs(TrackSize(track));
			byte[] buffer = new byte[ChunkSize];
			using (FileStream fs = tracks[track - 1].OpenRead()) {
				fs.Seek(HeaderSize, SeekOrigin.Begin);
				int n;
				while ((n = fs.Read(buffer, 0, buffer.Length)) > 0) {
					dataRead(this, new DataReadEventArgs(buffer, (uint)n));
					progress.BytesRead += (ulong)n;
					readProgress(this, progress);
					if (progress.CancelRead)
						return 0;
				}
			}
			return (int)progress.BytesRead;
		}

		public void LockCD() {
		}

		public void UnLockCD() {
		}
	}
}
