using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

using MegamanGB;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LevelEditor.Tests
{
	/// <summary>
	/// Drives the editor as a user would: every test body runs on one UI thread, controls are
	/// reached by their field names, and each modal window that opens is answered in turn.
	/// </summary>
	static class Ui
	{
		private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread UiThread = new Thread(() =>
			{
				foreach (Action Job in Work.GetConsumingEnumerable())
				{
					Job();
				}
			});
			UiThread.IsBackground = true;
			UiThread.SetApartmentState(ApartmentState.STA);
			UiThread.Start();
		}

		public static void Run(Action Body)
		{
			Exception Failure = null;
			ManualResetEventSlim Done = new ManualResetEventSlim();
			Work.Add(() =>
			{
				try
				{
					Body();
				}
				catch (Exception Ex)
				{
					Failure = Ex;
				}
				finally
				{
					if (Program.MF != null)
					{
						Program.MF.Mega.ROMChanged = false;
					}
					foreach (Form Open in OpenForms())
					{
						Open.Close();
					}
					Done.Set();
				}
			});
			Assert.True(Done.Wait(60000), "the UI thread hangs");
			if (Failure != null)
			{
				ExceptionDispatchInfo.Capture(Failure).Throw();
			}
		}

		/// <summary>
		/// Starts the program's main window as Program.Main does, and opens Rom through File > Open
		/// ROM when it is given.
		/// </summary>
		public static MainForm Start(string Rom = null)
		{
			Program.MF = new MainForm();
			Program.MF.Show();
			if (Rom != null)
			{
				Assert.Empty(Open(Rom));
			}
			return Program.MF;
		}

		/// <summary>
		/// File > Open ROM, typing Rom into the file dialog; returns the captions of the boxes that
		/// follow, each answered with OK.
		/// </summary>
		public static List<string> Open(string Rom)
		{
			List<string> Boxes = Answer(() => Click("openROMToolStripMenuItem"), Dialog =>
			{
				foreach (Control Child in Dialog.Controls)
				{
					if (Child is ComboBox && ((ComboBox)Child).DropDownStyle != ComboBoxStyle.DropDownList)
					{
						Child.Text = Rom;
					}
				}
				Press("Open")(Dialog);
			}, Press("OK"), Press("OK"));
			Boxes.RemoveAt(0);
			return Boxes;
		}

		public static T Get<T>(object Owner, string Name)
		{
			return (T)Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Owner);
		}

		public static void Click(string Item)
		{
			Get<ToolStripItem>(Program.MF, Item).PerformClick();
		}

		public static string Text(string Item)
		{
			return Get<ToolStripItem>(Program.MF, Item).Text;
		}

		public static bool Enabled(string Item)
		{
			return Get<ToolStripItem>(Program.MF, Item).Enabled;
		}

		/// <summary>
		/// Raises a mouse event on one of the main window's picture boxes at window point (X, Y),
		/// through the box's own handling of its scroll position.
		/// </summary>
		public static void Mouse(string Box, string Event, MouseButtons Button, int X, int Y)
		{
			typeof(Control).GetMethod("On" + Event, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Get<Control>(Program.MF, Box), new object[] { new MouseEventArgs(Button, 1, X, Y, 0) });
		}

		public static Action<Form> Press(string Button)
		{
			return Window =>
			{
				foreach (Control Child in Window.Controls)
				{
					if (Child is Button && Child.Text.Replace("&", "") == Button)
					{
						((Button)Child).PerformClick();
						return;
					}
				}
				Window.Close();
				throw new InvalidOperationException("no button " + Button + " on " + Window.Text);
			};
		}

		/// <summary>
		/// Runs Trigger and hands each modal window that opens meanwhile to the next answer.
		/// Returns the windows' captions; a window with no answer left is closed and fails.
		/// </summary>
		public static List<string> Answer(Action Trigger, params Action<Form>[] Answers)
		{
			List<string> Captions = new List<string>();
			List<Form> Seen = new List<Form>();
			Exception Failure = null;
			System.Windows.Forms.Timer Watch = new System.Windows.Forms.Timer();
			Watch.Interval = 50;
			Watch.Tick += (Sender, E) =>
			{
				foreach (Form Window in OpenForms())
				{
					if (Window.Modal && Window.Visible && !Seen.Contains(Window))
					{
						Seen.Add(Window);
						Captions.Add(Window.Text);
						Action<Form> Reply = Captions.Count <= Answers.Length ? Answers[Captions.Count - 1] : Unexpected => { throw new InvalidOperationException("unexpected window " + Unexpected.Text); };
						// Answered outside the tick, so the timer goes on ticking for the windows it opens
						Window.BeginInvoke((Action)(() =>
						{
							try
							{
								Reply(Window);
							}
							catch (Exception Ex)
							{
								Failure = Failure ?? Ex;
								Window.Close();
							}
						}));
						return;
					}
				}
			};
			Watch.Start();
			try
			{
				Trigger();
			}
			finally
			{
				Watch.Stop();
				Watch.Dispose();
			}
			if (Failure != null)
			{
				ExceptionDispatchInfo.Capture(Failure).Throw();
			}
			return Captions;
		}

		private static List<Form> OpenForms()
		{
			List<Form> Forms = new List<Form>();
			foreach (Form Window in Application.OpenForms)
			{
				Forms.Add(Window);
			}
			return Forms;
		}
	}
}
