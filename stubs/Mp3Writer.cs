// Replacement for Yeti.MMedia.Mp3 (the MP3 writer), handing the encoding on to LAME (Debian's libmp3lame0).
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Yeti.MMedia.Mp3 {
	/// <summary>
	/// Encodes 16-bit interleaved PCM to MP3 through LAME: the constructor configures the encoder
	/// from the wave format, Write appends each block's MP3 frames, and Dispose flushes, frees LAME
	/// and closes the stream.
	/// </summary>
	public class Mp3WriterConfig {
		public WaveLib.WaveFormat Format;

		public Mp3WriterConfig(WaveLib.WaveFormat format) {
			Format = format;
		}
	}

	public class Mp3Writer : IDisposable {
		const string Lame = "libmp3lame.so.0";
		[DllImport(Lame)] static extern IntPtr lame_init();
		[DllImport(Lame)] static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
		[DllImport(Lame)] static extern int lame_set_num_channels(IntPtr gfp, int channels);
		[DllImport(Lame)] static extern int lame_set_bWriteVbrTag(IntPtr gfp, int write);
		[DllImport(Lame)] static extern int lame_init_params(IntPtr gfp);
		[DllImport(Lame)] static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3, int mp3Size);
		[DllImport(Lame)] static extern int lame_encode_flush(IntPtr gfp, byte[] mp3, int mp3Size);
		[DllImport(Lame)] static extern int lame_close(IntPtr gfp);

		Stream output;
		IntPtr gfp;
		int blockAlign;

		public Mp3Writer(Stream output, Mp3WriterConfig config) {
			this.output = output;
			blockAlign = config.Format.BlockAlign;
			gfp = lame_init();
			lame_set_in_samplerate(gfp, config.Format.SampleRate);
			lame_set_num_channels(gfp, config.Format.Channels);
			lame_set_bWriteVbrTag(gfp, 0);
			lame_init_params(gfp);
		}

		public int OptimalBufferSize {
			get { return 1152 * 8 * blockAlign; }
		}

		public void Write(byte[] buffer, int index, int count) {
			short[] pcm = new short[count / 2];
			Buffer.BlockCopy(buffer, index, pcm, 0, pcm.Length * 2);
			byte[] mp3 = new byte[count * 5 / 4 + 7200];
			output.Write(mp3, 0, lame_encode_buffer_interleaved(gfp, pcm, count / blockAlign, mp3, mp3.Length));
		}

		public void Dispose() {
			byte[] mp3 = new byte[7200];
			output.Write(mp3, 0, lame_encode_flush(gfp, mp3, mp3.Length));
			lame_close(gfp);
			output.Close();
		}
	}
}
