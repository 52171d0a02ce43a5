/*
 * Drives MainForm end to end through the Window helper: each test writes tracks as files in /,
 * starts the form with a configured output folder, clicks controls and answers dialogs, then
 * checks list rows, player state, written files and message texts. xUnit builds a new class
 * instance for each test, so each test gets its own Window and temp folder, and Dispose removes
 * that test's forms, tracks and folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DeviceController;
using Xunit;

namespace FreeCDRipper.Tests {
	public class MainFormTests : IDisposable {
		Window window = new Window();

		public void Dispose() {
			window.Dispose();
		}

		static ListView Rows(MainForm form) {
			return Window.Get<ListView>(form, "listViewTracks");
		}

		/// <summary>
		/// Answers the Add dialog with all tracks as one quoted, space-separated list. The slashes
		/// are dropped because Answer first moves the dialog to /, so bare names pick the files
		/// there: "/Track01.cda", "/Track02.cda" becomes "Track01.cda" "Track02.cda".
		/// </summary>
		MainForm StartWithTracks(params string[] tracks) {
			MainForm form = window.Start(window.Folder);
			Window.Answer(() => Window.Click(form, "laAdd"), "\"" + string.Join("\" \"", tracks).Replace("/", "") + "\"");
			return form;
		}

		[Fact]
		public void StartShowsImagesGenreYearAndConfiguredFolder() {
			MainForm form = window.Start("/srv/music");
			Assert.Equal("/srv/music", Window.Get<TextBox>(form, "txtOutDir").Text);
			Assert.Equal("Rock", Window.Get<ComboBox>(form, "cmbGenre").Text);
			Assert.Equal(DateTime.Now.Year.ToString(), Window.Get<TextBox>(form, "txtYear").Text);
			Assert.NotNull(Window.Get<PictureBox>(form, "pbPlay").Image);
			Assert.NotNull(form.Icon);
			// With an empty configured directory, the form falls back to USERPROFILE plus Music,
			// joined with a backslash even here.
			Environment.SetEnvironmentVariable("USERPROFILE", "/home/user");
			Assert.Equal("/home/user\\Music", Window.Get<TextBox>(window.Start(""), "txtOutDir").Text);
		}

		[Fact]
		public void AddTracksListsEachWithSizeAndDuration() {
			// 1000 ms of 44.1 kHz 16-bit stereo is 44,100 × 4 = 176,400 data bytes, about 0.17 MB
			// in units of 1,048,576. 2500 ms gives 441,000 bytes, about 0.42 MB, and its duration
			// column reads 0:02.
			window.Track("Track01.cda", 1000);
			window.Track("Track02.cda", 2500);
			ListView rows = Rows(StartWithTracks("/Track01.cda", "/Track02.cda"));
			Assert.Equal(2, rows.Items.Count);
			// Only the end of the name column is fixed: the file name without .cda.
			Assert.EndsWith("Track01", rows.Items[0].SubItems[1].Text);
			Assert.Equal(new[] { "1", "0.17 MB", "0:01", "Waiting" }, new[] { rows.Items[0].SubItems[0].Text, rows.Items[0].SubItems[2].Text, rows.Items[0].SubItems[3].Text, rows.Items[0].SubItems[4].Text });
			Assert.Equal(new[] { "2", "0.42 MB", "0:02" }, new[] { rows.Items[1].SubItems[0].Text, rows.Items[1].SubItems[2].Text, rows.Items[1].SubItems[3].Text });
		}

		[Fact]
		public void ChangeOutputFolderIsKeptForTheNextStart() {
			MainForm form = window.Start(window.Folder);
			// The folder dialog is answered by setting its selected path. The form shows the path
			// and rewrites Config.xml, and the plain Start() that follows, which writes no config,
			// reads it back.
			Window.Answer(() => Window.Get<Button>(form, "btnChange").PerformClick(), "/srv");
			Assert.Equal("/srv", Window.Get<TextBox>(form, "txtOutDir").Text);
			Assert.Equal("<Directory>/srv</Directory>", File.ReadAllText("Config.xml"));
			Assert.Equal("/srv", Window.Get<TextBox>(window.Start(), "txtOutDir").Text);
		}

		[Fact]
		public void RemoveDropsCheckedRowsAndRenumbersTheRest() {
			window.Track("Track01.cda", 1000);
			string track02 = window.Track("Track02.cda", 2000);
			MainForm form = StartWithTracks("/Track01.cda", "/Track02.cda");
			ListView rows = Rows(form);
			// With no row checked, Remove only shows this message.
			Assert.Equal(new[] { "Select Track(s) to remove" }, Window.Answer(() => Window.Click(form, "laRemove")));
			rows.Items[0].Checked = true;
			Window.Answer(() => Window.Click(form, "laRemove"));
			Assert.Equal(1, rows.Items.Count);
			Assert.Equal("1", rows.Items[0].SubItems[0].Text);
			Assert.Equal("0:02", rows.Items[0].SubItems[3].Text);
			// The remaining row is renumbered to 1 but still plays its own audio. CurrentTrack is
			// the file's one-based position in the listing of /, the order the CD drive numbers
			// tracks by, not the row number.
			rows.Items[0].Selected = true;
			Window.Click(form, "laPlay");
			Assert.Equal(DiscIndex(track02) + 1, Window.Get<CDDevice>(form, "CDAudioObject").CurrentTrack);
		}

		[Fact]
		public void TrackNoChecksAndUnchecksEveryRow() {
			window.Track("Track01.cda", 500);
			window.Track("Track02.cda", 500);
			MainForm form = StartWithTracks("/Track01.cda", "/Track02.cda");
			CheckBox all = Window.Get<CheckBox>(form, "cbChkAll");
			all.Checked = true;
			Assert.Equal(2, Rows(form).CheckedItems.Count);
			all.Checked = false;
			Assert.Equal(0, Rows(form).CheckedItems.Count);
		}

		/// <summary>
		/// Gives the zero-based position of a track among the files in /, in the same GetFiles
		/// order as the CD drive's track numbers, or -1 if the file is absent.
		/// </summary>
		static int DiscIndex(string track) {
			return Array.FindIndex(new DirectoryInfo("/").GetFiles(), f => f.FullName == track);
		}

		[Fact]
		public void ConvertWritesTaggedMp3OfEachCheckedTrack() {
			string[] tracks = { window.Track("Track01.cda", 1000), window.Track("Track02.cda", 3000) };
			// Picks a track that is not the first file in /. If the row number (1) were confused
			// with the disc track, the other track's audio would be read and the duration check
			// would fail.
			string later = Array.Find(tracks, t => DiscIndex(t) > 0);
			MainForm form = StartWithTracks(later);
			Window.Get<TextBox>(form, "txtAlbum").Text = "Album";
			Window.Get<TextBox>(form, "txtArtist").Text = "Artist";
			Window.Get<ComboBox>(form, "cmbGenre").Text = "Jazz";
			Window.Get<TextBox>(form, "txtYear").Text = "1999";
			Window.Get<CheckBox>(form, "cbChkAll").Checked = true;
			Assert.Equal(new[] { "Selected file(s) are successfully converted" }, Window.Answer(() => Window.Get<Button>(form, "btnRip").PerformClick()));
			string name = Path.GetFileNameWithoutExtension(later);
			string[] files = Directory.GetFiles(window.Folder);
			Array.Sort(files, StringComparer.Ordinal);
			// Only Config.xml and the one MP3 may remain, so no intermediate file is left after a
			// success. The ordinal sort fixes the expected order.
			Assert.Equal(new[] { Path.Combine(window.Folder, "Config.xml"), Path.Combine(window.Folder, name + ".mp3") }, files);
			Assert.Equal("Converted", Rows(form).Items[0].SubItems[4].Text);
			using (TagLib.File mp3 = TagLib.File.Create(Path.Combine(window.Folder, name + ".mp3"))) {
				TagLib.Tag tag = mp3.GetTag(TagLib.TagTypes.Id3v1);
				// The title is the track name without .cda, and the year is compared as text.
				Assert.Equal(new[] { "Album", "Artist", name, "Jazz", "1999" }, new[] { tag.Album, tag.FirstPerformer, tag.Title, tag.FirstGenre, tag.Year.ToString() });
				// The expected length is the data bytes over 176,400 bytes per second. For 3000 ms
				// that is 529,200 / 176,400 = 3 s, accepted within 0.1 s.
				double seconds = (new FileInfo(later).Length - 44) / 176400.0;
				Assert.InRange(mp3.Properties.Duration.TotalSeconds, seconds - 0.1, seconds + 0.1);
			}
		}

		[Fact]
		public void ConvertReportsNothingCheckedAnEmptyOrMissingTrackABadYearAndAFailedEncoding() {
			// Track01 holds no audio. Converting both rows therefore shows no message at all,
			// leaves that row Waiting and converts the other.
			window.Track("Track01.cda", 0);
			window.Track("Track02.cda", 500);
			MainForm form = StartWithTracks("/Track01.cda", "/Track02.cda");
			ListView rows = Rows(form);
			Button convert = Window.Get<Button>(form, "btnRip");
			Assert.Equal(new[] { "Please select file(s) to convert" }, Window.Answer(() => convert.PerformClick()));
			Window.Get<CheckBox>(form, "cbChkAll").Checked = true;
			Assert.Empty(Window.Answer(() => convert.PerformClick()));
			Assert.Equal(new[] { "Waiting", "Converted" }, new[] { rows.Items[0].SubItems[4].Text, rows.Items[1].SubItems[4].Text });
			rows.Items[0].Checked = false;
			// A year that is not a number surfaces as the form's exception message.
			Window.Get<TextBox>(form, "txtYear").Text = "soon";
			Assert.StartsWith("An exception has ocurred with the following message - ", Assert.Single(Window.Answer(() => convert.PerformClick())));
			Window.Get<TextBox>(form, "txtYear").Text = "1999";
			// WMA goes to the Media Foundation encoder, whose Encode throws. The form shows its
			// general failure, the row stays Waiting, and an extensionless Track02 file is left in
			// the output folder.
			Window.Get<Label>(form, "cmbFormat").Text = "WMA";
			Assert.Equal(new[] { "Some problem has occured during conversion" }, Window.Answer(() => convert.PerformClick()));
			Assert.Equal("Waiting", rows.Items[1].SubItems[4].Text);
			Assert.True(File.Exists(Path.Combine(window.Folder, "Track02")));
			// Once the source file is gone, reading the track fails and is reported as an
			// exception message.
			File.Delete("/Track02.cda");
			Assert.StartsWith("An exception has ocurred with the following message - ", Assert.Single(Window.Answer(() => convert.PerformClick())));
			Assert.Equal("Waiting", rows.Items[1].SubItems[4].Text);
		}

		[Fact]
		public void PlayPausesAndDoubleClickPlaysTheSelectedTrack() {
			string track = window.Track("Track01.cda", 500);
			MainForm form = StartWithTracks(track);
			CDDevice player = Window.Get<CDDevice>(form, "CDAudioObject");
			Label play = Window.Get<Label>(form, "laPlay");
			// Clicking play with no row selected only warns.
			Assert.Equal(new[] { "Please select Audio track to play" }, Window.Answer(() => Window.Click(form, "paPlay")));
			Rows(form).Items[0].Selected = true;
			Window.Click(form, "pbPlay");
			// Playing sets the device to the selected track's one-based disc position and changes
			// the label to Pause.
			Assert.Equal(new object[] { DeviceStatus.Playing, DiscIndex(track) + 1, "Pause" }, new object[] { player.Status, player.CurrentTrack, play.Text });
			// Each Play on this device toggles between Playing and Paused.
			Window.Click(form, "laPlay");
			Assert.Equal(new object[] { DeviceStatus.Paused, "Play" }, new object[] { player.Status, play.Text });
			// A double-click on the list resumes from Paused.
			Window.Raise(Rows(form), "OnDoubleClick", EventArgs.Empty);
			Assert.Equal(new object[] { DeviceStatus.Playing, "Pause" }, new object[] { player.Status, play.Text });
		}

		[Fact]
		public void StopEndsPlaying() {
			MainForm form = StartWithTracks(window.Track("Track01.cda", 500));
			Rows(form).Items[0].Selected = true;
			// paPlay, pbPlay and laPlay all start playback in these tests.
			Window.Click(form, "paPlay");
			Window.Click(form, "laStop");
			Assert.Equal(DeviceStatus.Stopped, Window.Get<CDDevice>(form, "CDAudioObject").Status);
			Assert.Equal("Play", Window.Get<Label>(form, "laPlay").Text);
		}

		[Fact]
		public void HomeAndTheLinkHandTheSiteToTheBrowser() {
			// BROWSER points at a script that appends each argument line to visits, so the Home
			// click and the link click should each leave one line.
			string browser = Path.Combine(window.Folder, "browser"), visits = Path.Combine(window.Folder, "visits");
			File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" >> " + visits + "\n");
			Process.Start("chmod", "+x " + browser).WaitForExit();
			Environment.SetEnvironmentVariable("BROWSER", browser);
			MainForm form = window.Start(window.Folder);
			Window.Click(form, "paHome");
			LinkLabel link = Window.Get<LinkLabel>(form, "linkLabel1");
			Window.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			// Opening the site can finish after the click returns, so the test polls up to 50 ×
			// 100 ms = 5 s for two lines.
			for (int i = 0; i < 50 && (!File.Exists(visits) || File.ReadAllLines(visits).Length < 2); i++)
				Thread.Sleep(100);
			Assert.Equal(new[] { "http://www.audiotools.example", "http://www.audiotools.example" }, File.ReadAllLines(visits));
		}
	}
}
