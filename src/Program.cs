/*
 * Entry point: opens Form1 and runs its message loop until closed.
 */
using System;
using System.Windows.Forms;

namespace WelneVia
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
