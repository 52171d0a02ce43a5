// Stand-in for NAudio.MediaFoundationEncode: Windows Media Foundation is not on these machines, so Encode() refuses.
using System;

namespace NAudio.MediaFoundationEncode {
	public class MediaFoundationEncodeViewModel {
		string inputFile;

		public MediaFoundationEncodeViewModel(int format) {
		}

		public void SelectInputFile(string fileName) {
			inputFile = fileName;
		}

		public void Encode() {
			throw new NotSupportedException("Windows Media Foundation is not available to encode " + inputFile);
		}

		public void Dispose() {
		}
	}
}
