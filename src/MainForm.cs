/*
 * Windows Forms front end that lists audio CD tracks picked as .cda files, plays them through a CD
 * device object, and rips checked tracks to WAV before optionally encoding them to MP3, WMA, AAC
 * or AC3. Adding a track appends to two parallel lists, filenameList and trackId, in the same
 * order as the ListView rows, and later code indexes all three by row. Ripping runs on the UI
 * thread: CDDrive.ReadTrack calls back WriteWaveData with PCM blocks and CdReadProgress with
 * progress, and Application.DoEvents keeps the window responsive between steps. The output folder
 * is read from Config.xml at load and written back whenever it is changed.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CDRipper.AudioConversion.Client;
using DeviceController;
using HundredMilesSoftware.UltraID3Lib;
using NAudio.MediaFoundationEncode;
using Yeti.MMedia;
using Yeti.MMedia.Mp3;
using ads;

namespace FreeCDRipper {
	/// <summary>
	/// Holds two handles to the disc: m_Drive is used for reading and ripping, and CDAudioObject is
	/// used for playback.
	/// </summary>
	public class MainForm : Form {

		CDDrive m_Drive;
		bool m_Ripping = false;
		/// <summary>
		/// Read by CdReadProgress to cancel a read in progress, and by btnRip_Click to close the
		/// form after a track.
		/// </summary>
		bool m_CancelRipping = false;
		/// <summary>
		/// Static, so every MainForm instance shares one output folder. It is set at load and by
		/// btnChange_Click.
		/// </summary>
		static string outputDir;
		bool loaded = false;
		int currentTrack = 0;
		/// <summary>
		/// filenameList and trackId run parallel to listViewTracks.Items: entry n holds the .cda
		/// path and the CD track number shown in row n.
		/// </summary>
		List<string> filenameList = new List<string>();
		List<int> trackId = new List<int>();
		private Panel panel1;
		private Panel paAdd;
		private PictureBox pbAdd;
		private Label laAdd;
		private Panel paRemove;
		private Label laRemove;
		private PictureBox pbRemove;
		private Label label2;
		private TextBox txtAlbum;
		private TextBox txtArtist;
		private Label label3;
		private TextBox txtYear;
		private Label label4;
		private Label label5;
		private ComboBox cmbGenre;
		private ListView listViewTracks;
		private ColumnHeader colTrack;
		private ColumnHeader colSize;
		private ColumnHeader colStatus;
		private Label label7;
		private Label label8;
		internal TextBox txtOutDir;
		internal Button btnChange;
		private Label label9;
		private ColumnHeader colDuration;
		private ColumnHeader colTrackNo;
		private Button btnRip;
		private Label lblPro;
		private System.Windows.Forms.ProgressBar progressBar1;
		private Label laProgress;
		private CheckBox cbChkAll;
		private Panel paPlay;
		private Label laPlay;
		private PictureBox pbPlay;
		private GroupBox groupBox1;
		private Panel paStop;
		private Label laStop;
		private PictureBox pbStop;
		private GroupBox groupBox2;
        /// <summary>
        /// Playback device. MainForm_Load selects drive 0, and play() switches to the drive whose
        /// letter matches the selected file.
        /// </summary>
        DeviceController.CDDevice CDAudioObject = new DeviceController.CDDevice();
		private Panel paHome;
		private Label laHome;
		private PictureBox pbHome;
		private GroupBox groupBox3;
        private Label cmbFormat;
		private Panel paName;
		private LinkLabel linkLabel1;
        private FormWindowState LastWindowState = FormWindowState.Minimized;
		private Panel panel3;
		private GroupBox groupBox4;
		private Label label1;
		private Panel panel4;
		private ads.ads ads1;
		private System.ComponentModel.IContainer components = null;

		public MainForm() {
			InitializeComponent();
		}

		private void paAdd_MouseEnter(object sender, EventArgs e) {
			paAdd.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.pbAdd.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		}

		private void paAdd_MouseLeave(object sender, EventArgs e) {
			paAdd.BackColor = System.Drawing.SystemColors.Window;
			this.pbAdd.BackColor = System.Drawing.SystemColors.Window;
		}

		private void paRemove_MouseEnter(object sender, EventArgs e) {
			paRemove.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.pbRemove.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		}

		private void paRemove_MouseLeave(object sender, EventArgs e) {
			paRemove.BackColor = System.Drawing.SystemColors.Window;
			this.pbRemove.BackColor = System.Drawing.SystemColors.Window;
		}

		private void MainForm_Load(object sender, EventArgs e) {
			// Index 11 is "Rock" in the genre list built by InitializeComponent. The year defaults
			// to the current year for the ID3 tag.
			cmbGenre.SelectedIndex = 11;
			txtYear.Text = DateTime.Now.Year.ToString();
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by Config.xml are not
			// fetched.
			xmlDoc.XmlResolver = null;
			// Config.xml must exist in the working directory, because XmlDocument.Load throws if
			// it does not. The root element's text is the folder, matching what btnChange_Click
			// writes.
			xmlDoc.Load("Config.xml");
			outputDir = xmlDoc.DocumentElement.InnerText;
			if (string.IsNullOrEmpty(outputDir))
				outputDir = Environment.GetEnvironmentVariable("USERPROFILE") + "\\Music";
			txtOutDir.Text = outputDir;
			m_Drive = new CDDrive();
			char[] drives = CDDrive.GetCDDriveLetters();

			ToolTip tt = new ToolTip();
			tt.SetToolTip(btnRip, "Convert Selected Tracks to desired Audio format");
			tt.SetToolTip(paAdd, "Add audio file(s) from CD/DVD");
			tt.SetToolTip(pbAdd, "Add audio file(s) from CD/DVD");
			tt.SetToolTip(laAdd, "Add audio file(s) from CD/DVD");
			tt.SetToolTip(paRemove, "Remove Tracks from List");
			tt.SetToolTip(pbRemove, "Remove Tracks from List");
			tt.SetToolTip(laRemove, "Remove Tracks from List");
			tt.SetToolTip(cbChkAll, "Select/Unselect All Tracks");
			tt.SetToolTip(btnChange, "Change the Output Directory");
			tt.SetToolTip(progressBar1, "Progress Bar");
			tt.SetToolTip(cmbFormat, "Output Format");
			tt.SetToolTip(paPlay, "Play/Pause the selected Audio");
			tt.SetToolTip(pbPlay, "Play/Pause the selected Audio");
			tt.SetToolTip(laPlay, "Play/Pause the selected Audio");
			tt.SetToolTip(paStop, "Stop playing Audio");
			tt.SetToolTip(pbStop, "Stop playing Audio");
			tt.SetToolTip(laStop, "Stop playing Audio");
			tt.SetToolTip(paHome, "Visit our Website for more similar free softwares");
			tt.SetToolTip(pbHome, "Visit our Website for more similar free softwares");
			tt.SetToolTip(laHome, "Visit our Website for more similar free softwares");
			tt.SetToolTip(listViewTracks, "Tracks from loaded Audio CD");
			
			CDAudioObject.ChangeDrive(0);
		}

		private void paAdd_Click(object sender, EventArgs e) {
			stop();
			// Playback is stopped and the playback device closed before the drive is opened for
			// reading.
			CDAudioObject.Closing();
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Audio CD ( *.cda ) |*.cda";
			ofd.Multiselect = true;
			cbChkAll.Checked = false;

			if (ofd.ShowDialog() == DialogResult.OK) {
				// Only the drive letter of the first chosen file is opened. Nothing is added
				// unless that drive opens, reports a disc ready and refreshes.
				if (m_Drive.Open(ofd.FileNames[0][0])) {
					if (m_Drive.IsCDReady()) {
						if (m_Drive.Refresh()) {

							DriveInfo[] allDrives = DriveInfo.GetDrives();
							foreach (System.IO.DriveInfo d in allDrives) {
								// DriveInfo.Name starts with the drive letter, e.g. "D:\", so this
								// matches the drive of the first chosen file.
								if (d.Name[0] == ofd.FileNames[0][0]) {
									foreach (string fn in ofd.FileNames) {
										// Cuts at the first dot anywhere in the path, then keeps
										// the last path segment: "D:\Track03.cda" gives "Track03".
										string name = fn.Split('.')[0];
										string[] name1 = name.Split('\\');
										name = name1[name1.Length - 1];
										FileInfo[] flist = d.RootDirectory.GetFiles();
										// The track number is the 1-based position of the file
										// among the root directory's files, and defaults to 1 when
										// no entry matches. For example, the third file listed
										// gives track 3.
										int i = 1;
										for (int j = 0; j < flist.Length; j++) {
											if (flist[j].FullName == fn) {
												i = j + 1;
												break;
											}
										}
										uint nSize = m_Drive.TrackSize(i);
										// CD audio is 44100 samples per second of two 16-bit
										// channels, or 176400 bytes per second. So 35,280,000
										// bytes gives 200 seconds, shown as "3:20", and a size of
										// "33.65 MB".
										uint nDuration = nSize / 176400;
										filenameList.Add(fn);
										// Column 0 is the row's 1-based position
										// (filenameList.Count after the Add), which paRemove_Click
										// uses to index the parallel lists.
										ListViewItem li2 = new ListViewItem(new string[] {
											(filenameList.Count).ToString(),
											name,
											Math.Round(((float)nSize / 1024 / 1024), 2).ToString("0.00") + " MB",
											(nDuration / 60) + ":" + (nDuration % 60).ToString("00"),
											"Waiting" });
										this.trackId.Add(i);
										listViewTracks.Items.Add(li2);
									}
								}
							}
						}
					}
				}
			}
		}

		private void paRefresh_Click(object sender, EventArgs e) {
			// Empties the rows and both parallel lists together so their indices stay aligned.
			listViewTracks.Items.Clear();
			filenameList.Clear();
			trackId.Clear();
			cbChkAll.Checked = false;
			stop();
		}

		private void btnChange_Click(object sender, EventArgs e) {
			FolderBrowserDialog fd = new FolderBrowserDialog();
			if (fd.ShowDialog() == DialogResult.OK) {
				outputDir = fd.SelectedPath;
				txtOutDir.Text = outputDir;
				// Overwrites Config.xml with a single Directory element. SecurityElement.Escape
				// turns characters such as & and < into entities, so MainForm_Load can parse the
				// file as XML.
				System.IO.File.WriteAllText("Config.xml", "<Directory>" + System.Security.SecurityElement.Escape(outputDir) + "</Directory>");
			}
		}
		/// <summary>
		/// Callback for each block read by ReadTrack. It appends the block to the current
		/// WaveWriter and does nothing while m_Writer is null.
		/// </summary>
		public void WriteWaveData(Object sender, DataReadEventArgs ea) {
			if (m_Writer != null) {
				m_Writer.Write(ea.Data, 0, (int)ea.DataSize);
			}
		}

		/// <summary>
		/// Per-track writer shared with WriteWaveData. btnRip_Click creates one for each track and
		/// closes and nulls it in a finally block.
		/// </summary>
		WaveWriter m_Writer = null;

		private void CdReadProgress(object sender, ReadProgressEventArgs ea) {
			// Percent is BytesRead * 100 / Bytes2Read in integer arithmetic, so 52,920,000 of
			// 105,840,000 bytes shows 50.
			ulong nPerc = ea.BytesRead * 100 / ea.Bytes2Read;
			progressBar1.Value = (int)nPerc;
			laProgress.Text = nPerc.ToString() + "%";
			Application.DoEvents();
			// The |= keeps a cancel request set once it has been made.
			ea.CancelRead |= m_CancelRipping;
		}

		private void btnRip_Click(object sender, EventArgs e) {
			// flag is 0 when nothing is checked, 1 while every track succeeds, and 2 once any
			// track fails. Only 0 and 1 show a message at the end.
			int flag = 0;
			btnRip.Enabled = false;
			ListView.CheckedListViewItemCollection collection = listViewTracks.CheckedItems;

			foreach (ListViewItem v in collection) {
				v.SubItems[4].Text = "Converting...";
				Application.DoEvents();
				if (flag == 0)
					flag = 1;
				// v.Index maps the row back to its CD track number through the parallel trackId
				// list.
				int t = trackId[v.Index];
				string tn = string.Empty;
				bool converted = false;
				m_Ripping = true;
				try {
					m_Drive.LockCD();
					try {
						// 44100 Hz, 16-bit stereo is the CD audio format the ripped samples are
						// written in.
						WaveLib.WaveFormat wfmt = new WaveLib.WaveFormat(44100, 16, 2);
						// For WAV, a numeric suffix is added until the name is unused. With
						// Track01.wav present the next name is Track01(1).wav, then
						// Track01(2).wav.
						if (cmbFormat.Text == ".wav") {
							tn = txtOutDir.Text + @"\\" + v.SubItems[1].Text + ".wav";
							string fn = outputDir + @"\" + tn.Split('\\')[tn.Split('\\').Length - 1].Split('.')[0];
							string fullName = fn + ".wav";
							bool Break = true;
							int i = 1;
							while (Break) {
								if (File.Exists(fullName))
									fullName = fn + "(" + i++ + ").wav";
								else
									Break = false;
							}
							tn = fullName;
						} else
							tn = txtOutDir.Text + @"\\" + v.SubItems[1].Text;

						using (Stream strm = new FileStream(tn, FileMode.Create, FileAccess.Write)) {
							m_Writer = new WaveWriter(strm, wfmt);
							try {
								DateTime now = DateTime.Now;
								// A positive return from ReadTrack counts as success. Otherwise
								// the writer and stream are closed early and converted stays
								// false.
								if (m_Drive.ReadTrack(t,
									new CdDataReadEventHandler(WriteWaveData),
									new CdReadProgressEventHandler(CdReadProgress)) > 0) {
									TimeSpan ts = DateTime.Now - now;
									double v1 = m_Drive.TrackSize(t) / ts.TotalSeconds / wfmt.nAvgBytesPerSec;
									converted = true;
								} else {
									m_Writer.Close();
									m_Writer = null;
									strm.Close();
								}
								if (m_CancelRipping) {
									m_Ripping = false;
									Close();
								}
							} finally {
								if (m_Writer != null)
									m_Writer.Close();
								m_Writer = null;
							}
						}
					} finally {
						// The disc is unlocked in finally, so a failed read or write still
						// releases the lock taken above.
						m_Drive.UnLockCD();
					}
				} catch (Exception ex) {
					MessageBox.Show("An exception has ocurred with the following message - " + ex.Message);
				} finally {
					m_Ripping = false;
				}
				// Encoding runs only after a successful rip, and its result overwrites converted.
				// A failed encode therefore marks the row "Waiting" and keeps the intermediate
				// WAV.
				if (converted && cmbFormat.Text == "MP3" && (converted = WAVtoMP3(tn))) {
					File.Delete(tn);
				} else if (converted && cmbFormat.Text == "WMA" && (converted = convert(tn, 1))) {
					File.Delete(tn);
					progressBar1.Value = 0;
					lblPro.Text = "Compression Progress";
					Application.DoEvents();
					// Polls every 200 ms while a file exists at tn, advancing the bar one point at
					// a time up to 100.
					while (File.Exists(tn)) {
						Thread.Sleep(200);
						if (Convert.ToInt32(progressBar1.Value) < 100)
							progressBar1.Value = Convert.ToInt32(progressBar1.Value) + 1;
						laProgress.Text = progressBar1.Value.ToString() + " %";
						Application.DoEvents();
					}
				} else if (converted && cmbFormat.Text == "AAC" && (converted = convert(tn, 0))) {
					File.Delete(tn);
					progressBar1.Value = 0;
					lblPro.Text = "Compression Progress";
					Application.DoEvents();
					while (File.Exists(tn)) {
						Thread.Sleep(200);
						if (Convert.ToInt32(progressBar1.Value) < 100)
							progressBar1.Value = Convert.ToInt32(progressBar1.Value) + 1;
						laProgress.Text = progressBar1.Value.ToString() + " %";
						Application.DoEvents();
					}
				} else if (converted && cmbFormat.Text == "AC3" && (converted = convert(tn, 2))) {
					File.Delete(tn);
					progressBar1.Value = 0;
					lblPro.Text = "Compression Progress";
					Application.DoEvents();
					while (File.Exists(tn)) {
						Thread.Sleep(200);
						if (Convert.ToInt32(progressBar1.Value) < 100)
							progressBar1.Value = Convert.ToInt32(progressBar1.Value) + 1;
						laProgress.Text = progressBar1.Value.ToString() + " %";
						Application.DoEvents();
					}
				}
				// The Status column goes to "Converted" or back to "Waiting", and the progress
				// controls reset before the next checked row.
				v.SubItems[4].Text = converted ? "Converted" : "Waiting";
				if (!converted)
					flag = 2;
				progressBar1.Value = 0;
				lblPro.Text = "Conversion Progress";
				laProgress.Text = "0%";
				Application.DoEvents();
			}
			Application.DoEvents();
			if (flag == 1)
				MessageBox.Show("Selected file(s) are successfully converted");
			else if (flag == 0)
				MessageBox.Show("Please select file(s) to convert");
			btnRip.Enabled = true;
		}

		/// <summary>
		/// Checks or unchecks every row to match the box. The rows' checked state is what
		/// btnRip_Click and paRemove_Click act on.
		/// </summary>
		private void cbChkAll_CheckedChanged(object sender, EventArgs e) {
			if (cbChkAll.Checked) {
				foreach (ListViewItem v in listViewTracks.Items) { v.Checked = true; }
			} else {
				foreach (ListViewItem v in listViewTracks.Items) { v.Checked = false; }
			}
		}

		private void btnRip_MouseHover(object sender, EventArgs e) {
			ToolTip tt = new ToolTip();
			tt.SetToolTip(btnRip, "Convert Selected Tracks to desired Audio format");
		}

		/// <summary>
		/// Encoder settings built from the source WAV's format in WAVtoMP3 and passed to its
		/// Mp3Writer.
		/// </summary>
		Yeti.MMedia.Mp3.Mp3WriterConfig m_Config = null;

		/// <summary>
		/// Opens the WAV twice: once to read its format into m_Config and once to stream it. A
		/// format error shows a message but does not return early.
		/// </summary>
		private bool WAVtoMP3(string fileName) {
			try {
				using (WaveLib.WaveStream source = new WaveLib.WaveStream(fileName)) {
					m_Config = new Mp3WriterConfig(source.Format);
				}
			} catch {
				MessageBox.Show(this, "Invalid wave file or format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			try {
				progressBar1.Value = 0;
				lblPro.Text = "Compression Progress";
				Application.DoEvents();
				try {
					using (WaveLib.WaveStream source = new WaveLib.WaveStream(fileName)) {
						// The MP3 name is the full WAV name plus ".mp3", with a numeric suffix if
						// taken, e.g. Track01.mp3 or Track01(1).mp3.
						string fn = fileName + ".mp3";
						bool Break = true;
						int i = 1;
						while (Break) {
							if (File.Exists(fn))
								fn = fileName + "(" + i++ + ").mp3";
							else
								Break = false;
						}
						using (Mp3Writer writer = new Mp3Writer(new FileStream(fn, FileMode.Create), m_Config)) {
							byte[] buff = new byte[writer.OptimalBufferSize];
							int bytesRead;
							int totalBytesRead = 0;
							long length = source.Length;
							Cursor.Current = Cursors.WaitCursor;
							try {
								while ((bytesRead = source.Read(buff, 0, buff.Length)) > 0) {
									Application.DoEvents();
									writer.Write(buff, 0, bytesRead);
									totalBytesRead += bytesRead;
									// The 100L makes the multiply 64-bit, so large byte counts do
									// not overflow before dividing by the stream length.
									progressBar1.Value = (int)(totalBytesRead * 100L / length);
									laProgress.Text = progressBar1.Value.ToString() + " %";
									Application.DoEvents();
								}
							} finally {
								Cursor.Current = Cursors.Default;
							}
						}
						// The title tag is the last path segment of the source, e.g. "Track01"
						// from "C:\Music\Track01".
						string[] name = fileName.Split('/', '\\');
						setTags(fn, name[name.Length - 1]);
						return true;
					}
				} finally {
					Application.DoEvents();
				}
			} catch (Exception e) {
				MessageBox.Show("An exception has ocurred with the following message - " + e.Message);
				return false;
			}
		}

		private void paPlay_Click(object sender, EventArgs e) { play(); }

		private void paStop_Click(object sender, EventArgs e) {
			// Stop acts only when the device's status text is "Playing".
			if (CDAudioObject.Status.ToString() == "Playing") {
				stop();
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Changing the selection restarts playback on the newly selected row.
		/// </summary>
		private void listViewTracks_SelectedIndexChanged(object sender, EventArgs e) {
			stop();
			play();
		}
		/// <summary>
		/// Toggles on laPlay's text. When it reads "Play", the drive matching the selected row's
		/// path is chosen, the row's track is set, and the label flips to "Pause". Otherwise the
		/// label flips back to "Play". CDAudioObject.Play() is called in both branches.
		/// </summary>
		void play() {
			if (listViewTracks.SelectedIndices.Count <= 0)
				MessageBox.Show("Please select Audio track to play");
			else {
				if (laPlay.Text == "Play") {
					int count = CDAudioObject.Drives.Count;
					int Index = -1;
					for (int i = 0; i < count; i++) {

						// Drives are matched by first character only, e.g. "D:\" against a path
						// starting with D.
						if (CDAudioObject.Drives[i].ToString()[0] == filenameList[listViewTracks.SelectedIndices[0]][0])
						{
							Index = i;
							break;
						}
					}
					if (Index > -1) {
						CDAudioObject.ChangeDrive(Index);
						CDAudioObject.CurrentTrack = trackId[listViewTracks.SelectedIndices[0]];
						pbPlay.Image = FreeCDRipper.Properties.Resources.Pause;
						laPlay.Text = "Pause";
						Application.DoEvents();
					} else {
						MessageBox.Show("Invalid Audio file");
					}
				} else {
					pbPlay.Image = FreeCDRipper.Properties.Resources.Play;
					laPlay.Text = "Play";
					Application.DoEvents();
				}
				CDAudioObject.Play();
			}
		}
		/// <summary>
		/// Stops the device and resets the button to its Play state only if it showed Pause, so the
		/// next play() call takes the branch that selects a drive and track.
		/// </summary>
		void stop() {
			CDAudioObject.Stop();
			if (laPlay.Text == "Pause") {
				pbPlay.Image = FreeCDRipper.Properties.Resources.Play;
				laPlay.Text = "Play";
			}
		}

		private void listViewTracks_DoubleClick(object sender, EventArgs e) {
			stop();
			play();
		}

		private void paPlay_MouseEnter(object sender, EventArgs e) {
			paPlay.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			pbPlay.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		}

		private void paPlay_MouseLeave(object sender, EventArgs e) {
			paPlay.BackColor = System.Drawing.SystemColors.Window;
			pbPlay.BackColor = System.Drawing.SystemColors.Window;
		}

		private void paStop_MouseEnter(object sender, EventArgs e) {
			paStop.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			pbStop.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		}

		private void paStop_MouseLeave(object sender, EventArgs e) {
			paStop.BackColor = System.Drawing.SystemColors.Window;
			pbStop.BackColor = System.Drawing.SystemColors.Window;
		}

		private void paHome_MouseEnter(object sender, EventArgs e) {
			paHome.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.pbHome.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
		}

		private void paHome_MouseLeave(object sender, EventArgs e) {
			paHome.BackColor = System.Drawing.SystemColors.Window;
			this.pbHome.BackColor = System.Drawing.SystemColors.Window;
		}

		private void paHome_Click(object sender, EventArgs e) {
			// On Unix the address is passed to xdg-open. Elsewhere Process.Start hands it to the
			// shell's default handler.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				Process.Start("xdg-open", "http://www.audiotools.example");
			else
				Process.Start("http://www.audiotools.example");
		}

		/// <summary>
		/// format is passed straight to MediaFoundationEncodeViewModel. For AC3 (2), an unused .mp4
		/// name and an unused .ac3 name are reserved first, each with a numeric suffix if taken.
		/// </summary>
		private bool convert(string fileName, int format) {
			try {
				string tempAC3fileName = string.Empty;
				string outFileName = string.Empty;
				if (format == 2) {
					tempAC3fileName = fileName + ".mp4";
					bool Break = true;
					int i = 1;
					while (Break) {
						if (File.Exists(tempAC3fileName))
							tempAC3fileName = fileName + "(" + i++ + ").mp4";
						else
							Break = false;
					}
					outFileName = fileName + ".ac3";
					bool Break2 = true;
					int i2 = 1;
					while (Break2) {
						if (File.Exists(outFileName))
							outFileName = fileName + "(" + i2++ + ").ac3";
						else
							Break2 = false;
					}
				}
				NAudio.MediaFoundationEncode.MediaFoundationEncodeViewModel vModel = new MediaFoundationEncodeViewModel(format);
				vModel.SelectInputFile(fileName);
				vModel.Encode();
				vModel.Dispose();
				// For AC3, the file at the chosen .mp4 name is renamed to the .ac3 name. If no
				// such file exists, File.Move throws and the catch returns false.
				if (format == 2)
					File.Move(tempAC3fileName, outFileName);
				return true;
			} catch {
				MessageBox.Show("Some problem has occured during conversion");
				return false;
			}
		}

		/// <summary>
		/// Writes the ID3v1 album, artist, genre and year from the form, and the title from the
		/// argument. Convert.ToInt16 throws on an empty or non-numeric year, and the caller's catch
		/// reports it.
		/// </summary>
		private void setTags(string fileName, string title) {
			UltraID3 ultra = new UltraID3();
			ultra.Read(fileName);
			ultra.ID3v1Tag.Album = txtAlbum.Text;
			ultra.ID3v1Tag.Artist = txtArtist.Text;
			ultra.ID3v1Tag.Title = title;
			ultra.ID3v1Tag.SetGenre(cmbGenre.Text);
			ultra.ID3v1Tag.Year = Convert.ToInt16(txtYear.Text);
			ultra.ID3v1Tag.WriteFlag = true;
			ultra.Write();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Environment.Exit ends the process at once, including any ripping loop still running
			// through DoEvents.
			Environment.Exit(Environment.ExitCode);
		}

		private void paRemove_Click(object sender, EventArgs e) {
			ListView.CheckedListViewItemCollection collection = listViewTracks.CheckedItems;
			stop();
			int ncount = collection.Count;
			if (ncount <= 0) {
				MessageBox.Show("Select Track(s) to remove");
			} else {
				// Checked items are walked from last to first. Column 0 minus 1 is the index into
				// both lists, so removing higher indices first keeps the lower ones valid.
				for (int i = ncount - 1; i >= 0; i--) {
					int index = Convert.ToInt32(collection[i].SubItems[0].Text) - 1;
					filenameList.RemoveAt(index);
					trackId.RemoveAt(index);
					listViewTracks.Items.Remove(collection[i]);
				}
				ncount = listViewTracks.Items.Count;
				// Renumbers column 0 as 1..n to restore the mapping from row to list index.
				for (int i = 0; i < ncount; i++) {
					listViewTracks.Items[i].SubItems[0].Text = (i + 1).ToString();
				}
			}
			cbChkAll.Checked = false;
		}

		private void MainForm_Resize(object sender, EventArgs e) {
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			paHome_Click(sender, e);
		}

		private void MainForm_SizeChanged(object sender, EventArgs e) {
			// Acts only while a form is active. It sizes the list to that form's width and to its
			// height less the list's top and 270 pixels, then splits column widths by fixed
			// fractions: at width 861 they are 95, 215, 107, 107 and 143.
			if (Form.ActiveForm != null) {
				listViewTracks.Size = new System.Drawing.Size(Form.ActiveForm.Size.Width, Form.ActiveForm.Size.Height - listViewTracks.Location.Y - 270);
				listViewTracks.Columns[1].Width = Form.ActiveForm.Size.Width / 4;
				listViewTracks.Columns[2].Width = Form.ActiveForm.Size.Width / 8;
				listViewTracks.Columns[3].Width = Form.ActiveForm.Size.Width / 8;
				listViewTracks.Columns[4].Width = Form.ActiveForm.Size.Width / 6;
				listViewTracks.Columns[0].Width = Form.ActiveForm.Size.Width / 9;
			}
		}
		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing) {
			// Disposes the component container only on an explicit dispose, while the base call
			// always runs.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. cmbFormat is a Label whose Text is "MP3", and btnRip_Click compares
		/// that text to choose the encoder.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.paName = new System.Windows.Forms.Panel();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label7 = new System.Windows.Forms.Label();
			this.paHome = new System.Windows.Forms.Panel();
			this.laHome = new System.Windows.Forms.Label();
			this.pbHome = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.paStop = new System.Windows.Forms.Panel();
			this.laStop = new System.Windows.Forms.Label();
			this.pbStop = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.paPlay = new System.Windows.Forms.Panel();
			this.laPlay = new System.Windows.Forms.Label();
			this.pbPlay = new System.Windows.Forms.PictureBox();
			this.paRemove = new System.Windows.Forms.Panel();
			this.laRemove = new System.Windows.Forms.Label();
			this.pbRemove = new System.Windows.Forms.PictureBox();
			this.paAdd = new System.Windows.Forms.Panel();
			this.laAdd = new System.Windows.Forms.Label();
			this.pbAdd = new System.Windows.Forms.PictureBox();
			this.cmbGenre = new System.Windows.Forms.ComboBox();
			this.txtYear = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtArtist = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAlbum = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.listViewTracks = new System.Windows.Forms.ListView();
			this.colTrackNo = new System.Windows.Forms.ColumnHeader();
			this.colTrack = new System.Windows.Forms.ColumnHeader();
			this.colSize = new System.Windows.Forms.ColumnHeader();
			this.colDuration = new System.Windows.Forms.ColumnHeader();
			this.colStatus = new System.Windows.Forms.ColumnHeader();
			this.label8 = new System.Windows.Forms.Label();
			this.txtOutDir = new System.Windows.Forms.TextBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.lblPro = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.laProgress = new System.Windows.Forms.Label();
			this.cbChkAll = new System.Windows.Forms.CheckBox();
			this.btnRip = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cmbFormat = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.ads1 = new ads.ads();
			this.panel1.SuspendLayout();
			this.paName.SuspendLayout();
			this.paHome.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbHome)).BeginInit();
			this.paStop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbStop)).BeginInit();
			this.paPlay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbPlay)).BeginInit();
			this.paRemove.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbRemove)).BeginInit();
			this.paAdd.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbAdd)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Window;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.paName);
			this.panel1.Controls.Add(this.paHome);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.paStop);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.paPlay);
			this.panel1.Controls.Add(this.paRemove);
			this.panel1.Controls.Add(this.paAdd);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(845, 74);
			this.panel1.TabIndex = 0;
			// 
			// paName
			// 
			this.paName.Controls.Add(this.linkLabel1);
			this.paName.Controls.Add(this.label7);
			this.paName.Dock = System.Windows.Forms.DockStyle.Right;
			this.paName.Location = new System.Drawing.Point(489, 0);
			this.paName.Name = "paName";
			this.paName.Size = new System.Drawing.Size(354, 72);
			this.paName.TabIndex = 24;
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.linkLabel1.Location = new System.Drawing.Point(83, 42);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(176, 17);
			this.linkLabel1.TabIndex = 5;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "www.audiotools.example";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Times New Roman", 20F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
			this.label7.ForeColor = System.Drawing.SystemColors.WindowFrame;
			this.label7.Location = new System.Drawing.Point(4, 12);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(347, 31);
			this.label7.TabIndex = 4;
			this.label7.Text = "Free CDA To MP3 Converter";
			// 
			// paHome
			// 
			this.paHome.BackColor = System.Drawing.SystemColors.Window;
			this.paHome.Controls.Add(this.laHome);
			this.paHome.Controls.Add(this.pbHome);
			this.paHome.Location = new System.Drawing.Point(353, 6);
			this.paHome.Name = "paHome";
			this.paHome.Size = new System.Drawing.Size(75, 60);
			this.paHome.TabIndex = 6;
			this.paHome.Click += new System.EventHandler(this.paHome_Click);
			this.paHome.MouseEnter += new System.EventHandler(this.paHome_MouseEnter);
			this.paHome.MouseLeave += new System.EventHandler(this.paHome_MouseLeave);
			// 
			// laHome
			// 
			this.laHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.laHome.Location = new System.Drawing.Point(13, 40);
			this.laHome.Name = "laHome";
			this.laHome.Size = new System.Drawing.Size(50, 17);
			this.laHome.TabIndex = 1;
			this.laHome.Text = "Home";
			this.laHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.laHome.Click += new System.EventHandler(this.paHome_Click);
			this.laHome.MouseEnter += new System.EventHandler(this.paHome_MouseEnter);
			this.laHome.MouseLeave += new System.EventHandler(this.paHome_MouseLeave);
			// 
			// pbHome
			// 
			this.pbHome.Image = FreeCDRipper.Properties.Resources.Home;
			this.pbHome.Location = new System.Drawing.Point(22, 11);
			this.pbHome.Name = "pbHome";
			this.pbHome.Size = new System.Drawing.Size(30, 28);
			this.pbHome.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbHome.TabIndex = 0;
			this.pbHome.TabStop = false;
			this.pbHome.Click += new System.EventHandler(this.paHome_Click);
			this.pbHome.MouseEnter += new System.EventHandler(this.paHome_MouseEnter);
			this.pbHome.MouseLeave += new System.EventHandler(this.paHome_MouseLeave);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.groupBox2.Location = new System.Drawing.Point(341, 13);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(2, 50);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			// 
			// paStop
			// 
			this.paStop.BackColor = System.Drawing.SystemColors.Window;
			this.paStop.Controls.Add(this.laStop);
			this.paStop.Controls.Add(this.pbStop);
			this.paStop.Location = new System.Drawing.Point(256, 6);
			this.paStop.Name = "paStop";
			this.paStop.Size = new System.Drawing.Size(75, 60);
			this.paStop.TabIndex = 5;
			this.paStop.Click += new System.EventHandler(this.paStop_Click);
			this.paStop.MouseEnter += new System.EventHandler(this.paStop_MouseEnter);
			this.paStop.MouseLeave += new System.EventHandler(this.paStop_MouseLeave);
			// 
			// laStop
			// 
			this.laStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.laStop.Location = new System.Drawing.Point(13, 40);
			this.laStop.Name = "laStop";
			this.laStop.Size = new System.Drawing.Size(50, 17);
			this.laStop.TabIndex = 1;
			this.laStop.Text = "Stop";
			this.laStop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.laStop.Click += new System.EventHandler(this.paStop_Click);
			this.laStop.MouseEnter += new System.EventHandler(this.paStop_MouseEnter);
			this.laStop.MouseLeave += new System.EventHandler(this.paStop_MouseLeave);
			// 
			// pbStop
			// 
			this.pbStop.Image = FreeCDRipper.Properties.Resources.stop;
			this.pbStop.Location = new System.Drawing.Point(21, 11);
			this.pbStop.Name = "pbStop";
			this.pbStop.Size = new System.Drawing.Size(30, 28);
			this.pbStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbStop.TabIndex = 0;
			this.pbStop.TabStop = false;
			this.pbStop.Click += new System.EventHandler(this.paStop_Click);
			this.pbStop.MouseEnter += new System.EventHandler(this.paStop_MouseEnter);
			this.pbStop.MouseLeave += new System.EventHandler(this.paStop_MouseLeave);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.groupBox1.Location = new System.Drawing.Point(168, 13);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(2, 50);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			// 
			// paPlay
			// 
			this.paPlay.BackColor = System.Drawing.SystemColors.Window;
			this.paPlay.Controls.Add(this.laPlay);
			this.paPlay.Controls.Add(this.pbPlay);
			this.paPlay.Location = new System.Drawing.Point(181, 6);
			this.paPlay.Name = "paPlay";
			this.paPlay.Size = new System.Drawing.Size(75, 60);
			this.paPlay.TabIndex = 4;
			this.paPlay.Click += new System.EventHandler(this.paPlay_Click);
			this.paPlay.MouseEnter += new System.EventHandler(this.paPlay_MouseEnter);
			this.paPlay.MouseLeave += new System.EventHandler(this.paPlay_MouseLeave);
			// 
			// laPlay
			// 
			this.laPlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.laPlay.Location = new System.Drawing.Point(13, 40);
			this.laPlay.Name = "laPlay";
			this.laPlay.Size = new System.Drawing.Size(50, 17);
			this.laPlay.TabIndex = 1;
			this.laPlay.Text = "Play";
			this.laPlay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.laPlay.Click += new System.EventHandler(this.paPlay_Click);
			this.laPlay.MouseEnter += new System.EventHandler(this.paPlay_MouseEnter);
			this.laPlay.MouseLeave += new System.EventHandler(this.paPlay_MouseLeave);
			// 
			// pbPlay
			// 
			this.pbPlay.Image = FreeCDRipper.Properties.Resources.Play;
			this.pbPlay.Location = new System.Drawing.Point(21, 9);
			this.pbPlay.Name = "pbPlay";
			this.pbPlay.Size = new System.Drawing.Size(32, 30);
			this.pbPlay.TabIndex = 0;
			this.pbPlay.TabStop = false;
			this.pbPlay.Click += new System.EventHandler(this.paPlay_Click);
			this.pbPlay.MouseEnter += new System.EventHandler(this.paPlay_MouseEnter);
			this.pbPlay.MouseLeave += new System.EventHandler(this.paPlay_MouseLeave);
			// 
			// paRemove
			// 
			this.paRemove.BackColor = System.Drawing.SystemColors.Window;
			this.paRemove.Controls.Add(this.laRemove);
			this.paRemove.Controls.Add(this.pbRemove);
			this.paRemove.Location = new System.Drawing.Point(82, 6);
			this.paRemove.Name = "paRemove";
			this.paRemove.Size = new System.Drawing.Size(75, 60);
			this.paRemove.TabIndex = 2;
			this.paRemove.Click += new System.EventHandler(this.paRemove_Click);
			this.paRemove.MouseEnter += new System.EventHandler(this.paRemove_MouseEnter);
			this.paRemove.MouseLeave += new System.EventHandler(this.paRemove_MouseLeave);
			// 
			// laRemove
			// 
			this.laRemove.AutoSize = true;
			this.laRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.laRemove.Location = new System.Drawing.Point(8, 40);
			this.laRemove.Name = "laRemove";
			this.laRemove.Size = new System.Drawing.Size(60, 17);
			this.laRemove.TabIndex = 1;
			this.laRemove.Text = "Remove";
			this.laRemove.Click += new System.EventHandler(this.paRemove_Click);
			this.laRemove.MouseEnter += new System.EventHandler(this.paRemove_MouseEnter);
			this.laRemove.MouseLeave += new System.EventHandler(this.paRemove_MouseLeave);
			// 
			// pbRemove
			// 
			this.pbRemove.Image = FreeCDRipper.Properties.Resources.Remove;
			this.pbRemove.Location = new System.Drawing.Point(21, 7);
			this.pbRemove.Name = "pbRemove";
			this.pbRemove.Size = new System.Drawing.Size(32, 32);
			this.pbRemove.TabIndex = 0;
			this.pbRemove.TabStop = false;
			this.pbRemove.Click += new System.EventHandler(this.paRemove_Click);
			this.pbRemove.MouseEnter += new System.EventHandler(this.paRemove_MouseEnter);
			this.pbRemove.MouseLeave += new System.EventHandler(this.paRemove_MouseLeave);
			// 
			// paAdd
			// 
			this.paAdd.BackColor = System.Drawing.SystemColors.Window;
			this.paAdd.Controls.Add(this.laAdd);
			this.paAdd.Controls.Add(this.pbAdd);
			this.paAdd.Location = new System.Drawing.Point(7, 6);
			this.paAdd.Name = "paAdd";
			this.paAdd.Size = new System.Drawing.Size(75, 60);
			this.paAdd.TabIndex = 0;
			this.paAdd.Click += new System.EventHandler(this.paAdd_Click);
			this.paAdd.MouseEnter += new System.EventHandler(this.paAdd_MouseEnter);
			this.paAdd.MouseLeave += new System.EventHandler(this.paAdd_MouseLeave);
			// 
			// laAdd
			// 
			this.laAdd.AutoSize = true;
			this.laAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.laAdd.Location = new System.Drawing.Point(4, 40);
			this.laAdd.Name = "laAdd";
			this.laAdd.Size = new System.Drawing.Size(65, 17);
			this.laAdd.TabIndex = 1;
			this.laAdd.Text = "Add CDA";
			this.laAdd.Click += new System.EventHandler(this.paAdd_Click);
			this.laAdd.MouseEnter += new System.EventHandler(this.paAdd_MouseEnter);
			this.laAdd.MouseLeave += new System.EventHandler(this.paAdd_MouseLeave);
			// 
			// pbAdd
			// 
			this.pbAdd.Image = FreeCDRipper.Properties.Resources.Add;
			this.pbAdd.Location = new System.Drawing.Point(21, 7);
			this.pbAdd.Name = "pbAdd";
			this.pbAdd.Size = new System.Drawing.Size(32, 32);
			this.pbAdd.TabIndex = 0;
			this.pbAdd.TabStop = false;
			this.pbAdd.Click += new System.EventHandler(this.paAdd_Click);
			this.pbAdd.MouseEnter += new System.EventHandler(this.paAdd_MouseEnter);
			this.pbAdd.MouseLeave += new System.EventHandler(this.paAdd_MouseLeave);
			// 
			// cmbGenre
			// 
			this.cmbGenre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.cmbGenre.FormattingEnabled = true;
			this.cmbGenre.Items.AddRange(new object[] {
            "Bass",
            "Blues",
            "Classic Rock",
            "Country",
            "Dance",
            "Disco",
            "Funk",
            "Hip-Hop",
            "Jazz",
            "Pop",
            "Rap",
            "Rock",
            "Techno",
            "Classical"});
			this.cmbGenre.Location = new System.Drawing.Point(61, 78);
			this.cmbGenre.Name = "cmbGenre";
			this.cmbGenre.Size = new System.Drawing.Size(150, 23);
			this.cmbGenre.TabIndex = 12;
			// 
			// txtYear
			// 
			this.txtYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.txtYear.Location = new System.Drawing.Point(61, 110);
			this.txtYear.Name = "txtYear";
			this.txtYear.Size = new System.Drawing.Size(150, 21);
			this.txtYear.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label4.Location = new System.Drawing.Point(15, 111);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(46, 17);
			this.label4.TabIndex = 10;
			this.label4.Text = "Year :";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label5.Location = new System.Drawing.Point(6, 80);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 17);
			this.label5.TabIndex = 8;
			this.label5.Text = "Genre :";
			// 
			// txtArtist
			// 
			this.txtArtist.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.txtArtist.Location = new System.Drawing.Point(61, 46);
			this.txtArtist.Name = "txtArtist";
			this.txtArtist.Size = new System.Drawing.Size(150, 21);
			this.txtArtist.TabIndex = 7;
			this.txtArtist.Text = "Unknown";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label3.Location = new System.Drawing.Point(11, 47);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 17);
			this.label3.TabIndex = 6;
			this.label3.Text = "Artist :";
			// 
			// txtAlbum
			// 
			this.txtAlbum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.txtAlbum.Location = new System.Drawing.Point(61, 15);
			this.txtAlbum.Name = "txtAlbum";
			this.txtAlbum.Size = new System.Drawing.Size(150, 21);
			this.txtAlbum.TabIndex = 5;
			this.txtAlbum.Text = "My Album";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label2.Location = new System.Drawing.Point(6, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 17);
			this.label2.TabIndex = 4;
			this.label2.Text = "Album :";
			// 
			// listViewTracks
			// 
			this.listViewTracks.CheckBoxes = true;
			this.listViewTracks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTrackNo,
            this.colTrack,
            this.colSize,
            this.colDuration,
            this.colStatus});
			this.listViewTracks.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.listViewTracks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.listViewTracks.FullRowSelect = true;
			this.listViewTracks.GridLines = true;
			this.listViewTracks.Location = new System.Drawing.Point(2, 0);
			this.listViewTracks.Name = "listViewTracks";
			this.listViewTracks.Size = new System.Drawing.Size(595, 311);
			this.listViewTracks.TabIndex = 9;
			this.listViewTracks.UseCompatibleStateImageBehavior = false;
			this.listViewTracks.View = System.Windows.Forms.View.Details;
			this.listViewTracks.DoubleClick += new System.EventHandler(this.listViewTracks_DoubleClick);
			// 
			// colTrackNo
			// 
			this.colTrackNo.Text = "TrackNo";
			this.colTrackNo.Width = 88;
			// 
			// colTrack
			// 
			this.colTrack.Text = "Track Name";
			this.colTrack.Width = 192;
			// 
			// colSize
			// 
			this.colSize.Text = "Size in Disc";
			this.colSize.Width = 90;
			// 
			// colDuration
			// 
			this.colDuration.Text = "Duration";
			this.colDuration.Width = 110;
			// 
			// colStatus
			// 
			this.colStatus.Text = "Status";
			this.colStatus.Width = 107;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label8.Location = new System.Drawing.Point(254, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(87, 15);
			this.label8.TabIndex = 10;
			this.label8.Text = "Output Folder :";
			// 
			// txtOutDir
			// 
			this.txtOutDir.BackColor = System.Drawing.SystemColors.Control;
			this.txtOutDir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.txtOutDir.Location = new System.Drawing.Point(339, 15);
			this.txtOutDir.Name = "txtOutDir";
			this.txtOutDir.ReadOnly = true;
			this.txtOutDir.Size = new System.Drawing.Size(177, 21);
			this.txtOutDir.TabIndex = 14;
			// 
			// btnChange
			// 
			this.btnChange.AutoSize = true;
			this.btnChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.btnChange.Location = new System.Drawing.Point(522, 13);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(68, 25);
			this.btnChange.TabIndex = 15;
			this.btnChange.Text = "Change";
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label9.Location = new System.Drawing.Point(245, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(91, 15);
			this.label9.TabIndex = 16;
			this.label9.Text = "Output Format :";
			// 
			// lblPro
			// 
			this.lblPro.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.lblPro.Location = new System.Drawing.Point(364, 86);
			this.lblPro.Name = "lblPro";
			this.lblPro.Size = new System.Drawing.Size(122, 17);
			this.lblPro.TabIndex = 20;
			this.lblPro.Text = "Conversion Progress";
			this.lblPro.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(339, 106);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(177, 23);
			this.progressBar1.TabIndex = 21;
			// 
			// laProgress
			// 
			this.laProgress.AutoSize = true;
			this.laProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.laProgress.Location = new System.Drawing.Point(486, 86);
			this.laProgress.Name = "laProgress";
			this.laProgress.Size = new System.Drawing.Size(28, 17);
			this.laProgress.TabIndex = 22;
			this.laProgress.Text = "0%";
			// 
			// cbChkAll
			// 
			this.cbChkAll.AutoSize = true;
			this.cbChkAll.BackColor = System.Drawing.Color.White;
			this.cbChkAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.cbChkAll.Location = new System.Drawing.Point(5, 4);
			this.cbChkAll.Name = "cbChkAll";
			this.cbChkAll.Size = new System.Drawing.Size(85, 21);
			this.cbChkAll.TabIndex = 13;
			this.cbChkAll.Text = "Track No";
			this.cbChkAll.UseVisualStyleBackColor = false;
			this.cbChkAll.CheckedChanged += new System.EventHandler(this.cbChkAll_CheckedChanged);
			// 
			// btnRip
			// 
			this.btnRip.AutoSize = true;
			this.btnRip.BackColor = System.Drawing.Color.LimeGreen;
			this.btnRip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.btnRip.ForeColor = System.Drawing.Color.White;
			this.btnRip.Location = new System.Drawing.Point(522, 104);
			this.btnRip.Name = "btnRip";
			this.btnRip.Size = new System.Drawing.Size(68, 26);
			this.btnRip.TabIndex = 18;
			this.btnRip.Tag = "";
			this.btnRip.Text = "Convert";
			this.btnRip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnRip.UseVisualStyleBackColor = false;
			this.btnRip.Click += new System.EventHandler(this.btnRip_Click);
			this.btnRip.MouseHover += new System.EventHandler(this.btnRip_MouseHover);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cmbFormat);
			this.groupBox3.Location = new System.Drawing.Point(339, 43);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(100, 28);
			this.groupBox3.TabIndex = 23;
			this.groupBox3.TabStop = false;
			// 
			// cmbFormat
			// 
			this.cmbFormat.AutoSize = true;
			this.cmbFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.cmbFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.cmbFormat.Location = new System.Drawing.Point(32, 9);
			this.cmbFormat.Name = "cmbFormat";
			this.cmbFormat.Size = new System.Drawing.Size(36, 17);
			this.cmbFormat.TabIndex = 0;
			this.cmbFormat.Text = "MP3";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.cbChkAll);
			this.panel3.Controls.Add(this.groupBox4);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Controls.Add(this.listViewTracks);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 74);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(845, 465);
			this.panel3.TabIndex = 28;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.label1);
			this.groupBox4.Controls.Add(this.progressBar1);
			this.groupBox4.Controls.Add(this.laProgress);
			this.groupBox4.Controls.Add(this.btnRip);
			this.groupBox4.Controls.Add(this.lblPro);
			this.groupBox4.Controls.Add(this.cmbGenre);
			this.groupBox4.Controls.Add(this.groupBox3);
			this.groupBox4.Controls.Add(this.txtOutDir);
			this.groupBox4.Controls.Add(this.txtYear);
			this.groupBox4.Controls.Add(this.btnChange);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.txtArtist);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.txtAlbum);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Location = new System.Drawing.Point(3, 315);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(594, 142);
			this.groupBox4.TabIndex = 28;
			this.groupBox4.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.label1.Location = new System.Drawing.Point(279, 110);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 15);
			this.label1.TabIndex = 24;
			this.label1.Text = "Convert :";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.ads1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel4.Location = new System.Drawing.Point(601, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(244, 465);
			this.panel4.TabIndex = 27;
			// 
			// ads1
			// 
			this.ads1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ads1.Location = new System.Drawing.Point(0, 0);
			this.ads1.Name = "ads1";
			this.ads1.Size = new System.Drawing.Size(242, 463);
			this.ads1.TabIndex = 0;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(845, 539);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(861, 577);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Free CDA To MP3 Converter";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.panel1.ResumeLayout(false);
			this.paName.ResumeLayout(false);
			this.paName.PerformLayout();
			this.paHome.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbHome)).EndInit();
			this.paStop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbStop)).EndInit();
			this.paPlay.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pbPlay)).EndInit();
			this.paRemove.ResumeLayout(false);
			this.paRemove.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbRemove)).EndInit();
			this.paAdd.ResumeLayout(false);
			this.paAdd.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbAdd)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
