/*
 * Opens the main window as Program.Main does (frmMain given the command line) on the test display,
 * reads its private fields, and answers the modal dialogs the code opens. Shared by the tests that
 * drive frmMain.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SP_Editor;

namespace SPEditor.Tests
{
	public sealed class MainWindow : IDisposable
	{
		static MainWindow()
		{
			// Mono keeps HKLM (the page setup) under MONO_REGISTRY_PATH: the
			// tests get a store of their own.
			string dir = Path.Combine(Path.GetTempPath(), "speditor-tests-" + Process.GetCurrentProcess().Id);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
			AppDomain.CurrentDomain.ProcessExit += delegate
			{
				if (Directory.Exists(dir))
				{
					Directory.Delete(dir, true);
				}
			};
		}

		public frmMain Form { get; }

		private System.Windows.Forms.Timer _guard = new System.Windows.Forms.Timer();
		private Form _waiting;

		private const BindingFlags ALL = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

		/// <summary> Opens the window with the given command line (none, or a document's path). </summary>
		public MainWindow(params string[] args)
		{
			// The document path is static: each window starts without one, as a new process does.
			typeof(frmMain).GetField("_strFullDocPath", ALL).SetValue(null, string.Empty);
			// A modal dialog that no test answers is cancelled when the guard sees it twice, so no
			// test is left waiting.
			_guard.Interval = 5000;
			_guard.Tick += delegate
			{
				Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (dlg != null && dlg == _waiting)
				{
					dlg.DialogResult = DialogResult.Cancel;
				}
				_waiting = dlg;
			};
			_guard.Start();
			Form = new frmMain(args);
			FinalizeWhileNothingDraws();
			Form.Show();
			// The test display has no window manager to activate the window: Activated is raised
			// here as its activation would raise it.
			typeof(Form).GetMethod("OnActivated", ALL).Invoke(Form, new object[] { EventArgs.Empty });
			Pump();
		}

		/// <summary> Lets the window handle what waits in its queue (activation, painting). </summary>
		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary> A private field of frmMain. </summary>
		public T Field<T>(string name)
		{
			return (T)typeof(frmMain).GetField(name, ALL).GetValue(Form);
		}

		/// <summary>
		/// Runs open, which shows a modal dialog of type T (Form: any, such as a message box), hands
		/// the dialog to fill and closes it with result.
		/// </summary>
		public static void Answer<T>(Action open, DialogResult result, Action<T> fill = null) where T : Form
		{
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 50;
				timer.Tick += delegate
				{
					T dlg = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Modal && f.Visible);
					if (dlg != null)
					{
						timer.Stop();
						fill?.Invoke(dlg);
						dlg.DialogResult = result;
					}
				};
				timer.Start();
				open();
			}
			FinalizeWhileNothingDraws();
		}

		public void Dispose()
		{
			// A changed document asks whether to save it: the answer is No.
			Answer<Form>(Form.Close, DialogResult.No);
			// The window keeps its document open until the program ends: it ends here.
			Field<FileStream>("_fsCurrentFile")?.Close();
			Form.Dispose();
			_guard.Dispose();
			Pump();
			FinalizeWhileNothingDraws();
		}

		/// <summary>
		/// Mono leaves a window Graphics to the finalizer for every form it makes (Form's auto-scale
		/// measure), and cairo links and unlinks window surfaces without a lock: finishing them on
		/// the finalizer thread while this thread makes and paints windows corrupts the heap. The
		/// tests make a window and its dialogs again and again in one process, so what they leave
		/// goes here, while nothing draws, as it does at a program's end.
		/// </summary>
		public static void FinalizeWhileNothingDraws()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
	}
}
