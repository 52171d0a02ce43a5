/*
 * Entry point that runs MainForm's message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace FreeCDRipper {
	static class Program {
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for COM-based features.
		/// </summary>
		[STAThread]
		static void Main() {
			Application.Run(new MainForm());
		}
	}
}
