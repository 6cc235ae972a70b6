using System;
using System.Windows.Forms;

namespace TORRONIX
{
	static class Program
	{
		/// <summary>
		/// Kept static so other code can reach the running main form.
		/// </summary>
		public static Form1 m_form1;
 
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// These must run before any form is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			m_form1 = new Form1();
			Application.Run(m_form1);
		}
	}
}
