// Replacement for WaveLib (the WAV format and reader), handing the work on to NAudio.Core.
namespace WaveLib {
	public class WaveFormat : NAudio.Wave.WaveFormat {
		public WaveFormat(int rate, int bits, int channels) : base(rate, bits, channels) {
		}

		public int nAvgBytesPerSec {
			get { return AverageBytesPerSecond; }
		}
	}

	public class WaveStream : NAudio.Wave.WaveFileReader {
		public WaveStream(string fileName) : base(fileName) {
		}

		public WaveFormat Format {
			get { return new WaveFormat(base.WaveFormat.SampleRate, base.WaveFormat.BitsPerSample, base.WaveFormat.Channels); }
		}
	}
}
