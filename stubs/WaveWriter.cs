// Replacement for Yeti.MMedia's WaveWriter (writes a WAV file), handing the work on to NAudio.Core.
using System.IO;

namespace Yeti.MMedia {
	public class WaveWriter : NAudio.Wave.WaveFileWriter {
		public WaveWriter(Stream output, WaveLib.WaveFormat format) : base(output, format) {
		}
	}
}
