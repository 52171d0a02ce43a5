// Replacement for HundredMilesSoftware.UltraID3Lib (the ID3 tag editor), handing the ID3v1 tag on to TagLibSharp.
namespace HundredMilesSoftware.UltraID3Lib {
	/// <summary>
	/// Read loads an ID3v1 tag via TagLib; Write saves edits only if WriteFlag is set.
	/// </summary>
	public class UltraID3 {
		TagLib.File file;
		public ID3v1Tag ID3v1Tag;

		public void Read(string fileName) {
			file = TagLib.File.Create(fileName);
			ID3v1Tag = new ID3v1Tag((TagLib.Id3v1.Tag)file.GetTag(TagLib.TagTypes.Id3v1, true));
		}

		public void Write() {
			if (ID3v1Tag.WriteFlag)
				file.Save();
		}
	}

	public class ID3v1Tag {
		TagLib.Id3v1.Tag tag;
		public bool WriteFlag;

		public ID3v1Tag(TagLib.Id3v1.Tag tag) {
			this.tag = tag;
		}

		public string Album {
			set { tag.Album = value; }
		}

		public string Artist {
			set { tag.Performers = new string[] { value }; }
		}

		public string Title {
			set { tag.Title = value; }
		}

		public short Year {
			set { tag.Year = (uint)value; }
		}

		public void SetGenre(string genre) {
			tag.Genres = new string[] { genre };
		}
	}
}
