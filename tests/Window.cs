using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FreeCDRipper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreeCDRipper.Tests {
	// Starts MainForm as Program does, clicks its controls through their events, answers the dialogs
	// it opens through their controls, and puts tracks on the stand-in disc ("/").
	public class Window : IDisposable {
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		List<string> tracks = new List<string>();
		List<MainForm> forms = new List<MainForm>();

		public Window() {
			Directory.CreateDirectory(Folder);
			// The current directory is process-wide, and Config.xml is read and written there.
			// This, together with the shared files in "/" and the environment variables, is why
			// parallel tests are disabled.
			Directory.SetCurrentDirectory(Folder);
		}

		public MainForm Start(string outputDir) {
			File.WriteAllText("Config.xml", "<Directory>" + outputDir + "</Directory>");
			return Start();
		}

		public MainForm Start() {
			MainForm form = new MainForm();
			forms.Add(form);
			form.Show();
			return form;
		}

		public static T Get<T>(MainForm form, string field) {
			// Throws a NullReferenceException if MainForm has no private instance field with that
			// name.
			return (T)typeof(MainForm).GetField(field, Private).GetValue(form);
		}

		public static void Raise(Control control, string onEvent, EventArgs e) {
			// The lookup matches e's runtime type exactly: EventArgs for OnClick,
			// LinkLabelLinkClickedEventArgs for OnLinkClicked.
			control.GetType().GetMethod(onEvent, Private, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public static void Click(MainForm form, string control) {
			Raise(Get<Control>(form, control), "OnClick", EventArgs.Empty);
		}

		// A track on the disc: a 44.1 kHz 16-bit stereo WAV of the given length saved as /name.
		public string Track(string name, int milliseconds) {
			string path = "/" + name;
			tracks.Add(path);
			// 4 bytes per stereo 16-bit frame, so 1000 ms gives 176400 bytes. The int product
			// overflows above 12173 ms.
			int size = 44100 * 4 * milliseconds / 1000;
			using (BinaryWriter w = new BinaryWriter(File.Create(path))) {
				w.Write(new char[] { 'R', 'I', 'F', 'F' });
				// The RIFF size is the file length minus 8: the 36 header bytes that follow, plus
				// the data.
				w.Write(36 + size);
				w.Write(new char[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
				w.Write(16);
				w.Write((short)1);
				w.Write((short)2);
				w.Write(44100);
				w.Write(44100 * 4);
				w.Write((short)4);
				w.Write((short)16);
				w.Write(new char[] { 'd', 'a', 't', 'a' });
				w.Write(size);
				// There are size / 2 samples. Because i / 2 is integer division, left and right
				// get the same value: a 440 Hz tone at amplitude 8000.
				for (int i = 0; i < size / 2; i++)
					w.Write((short)(8000 * Math.Sin(i / 2 * 440 * 2 * Math.PI / 44100)));
			}
			return path;
		}

		// Runs act, answers each file or folder dialog it opens with the next of answers, closes each
		// message box, and returns the message boxes' texts.
		public static List<string> Answer(Action act, params string[] answers) {
			List<string> messages = new List<string>();
			Queue<string> next = new Queue<string>(answers);
			// A Windows Forms timer ticks on the UI thread, so it still runs inside the modal loop
			// of a dialog that act opens.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				Form top = null;
				foreach (Form f in Application.OpenForms) {
					if (!(f is MainForm) && f.Visible)
						top = f;
				}
				if (top == null)
					return;
				// Message boxes are recognised by their private msgbox_text field.
				FieldInfo text = top.GetType().GetField("msgbox_text", Private);
				if (text != null) {
					messages.Add((string)text.GetValue(top));
					top.DialogResult = DialogResult.OK;
				} else if (top.Text == "Open") {
					Control name = Find(top, "ComboBox", null);
					Button open = (Button)Find(top, "Button", "Open");
					// The first click moves the dialog to "/". Dequeue throws if more dialogs open
					// than answers were given.
					name.Text = "/";
					open.PerformClick();
					name.Text = next.Dequeue();
					open.PerformClick();
				} else {
					Control tree = Find(top, "FolderBrowserTreeView", null);
					object dialog = tree.GetType().GetField("parentDialog", Private).GetValue(tree);
					// The chosen folder is written straight into the dialog's private field before
					// OK is pressed.
					dialog.GetType().GetField("selectedPath", Private).SetValue(dialog, next.Dequeue());
					((Button)Find(top, "Button", "OK")).PerformClick();
				}
			};
			timer.Start();
			try {
				act();
			} finally {
				// Disposing the timer stops it from answering dialogs that later code opens, even
				// when act throws.
				timer.Dispose();
			}
			return messages;
		}

		// The last of parent's controls of that type (and text): the file name box follows the filter box.
		static Control Find(Control parent, string type, string text) {
			Control found = null;
			foreach (Control c in parent.Controls) {
				if (c.GetType().Name == type && (text == null || c.Text == text))
					found = c;
			}
			return found;
		}

		public void Dispose() {
			foreach (MainForm form in forms)
				form.Dispose();
			foreach (string track in tracks)
				File.Delete(track);
			// The process must leave Folder before the folder can be deleted.
			Directory.SetCurrentDirectory("/");
			Directory.Delete(Folder, true);
		}
	}
}
