/*
 * Starts the Windows Forms message loop with visual styles on, showing JT_STM_IAP as the main
 * window until it closes.
 */
namespace JT_DSP_UPGRADER {
	using System;
	using System.Windows.Forms;

	static class Program {
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new JT_STM_IAP());
		}
	}
}
