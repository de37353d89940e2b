/*
 * Drives the application through its own entry points and forms under NUnit: the startup version
 * check against a local stub site reached through a proxy, the main window's buttons, command-line
 * runs as separate processes, the exception dialog, and settings persistence. Most tests call
 * whenOpened before a call that blocks in a dialog or message loop, because its timer ticks inside
 * that loop and closes the form. Per-test timers and processes are collected in two lists that
 * TearDown disposes and kills, and SetUp deletes the setting file and its backup.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using global::NUnit.Framework;
using Timer = System.Windows.Forms.Timer;
using BPMCalculator.UI;
using Velvotec.Applications.ApplicationName.Data;
using Velvotec.Applications.BPMCalculator;
using Velvotec.Libraries;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.Data;
using Velvotec.Libraries.UI;
using Velvotec.Libraries.UI.Services;

namespace BPMCalculator.Tests
{
	/// <summary>
	/// BPMCalculator の各機能を、プログラムが組み立てる通りに試します。X のディスプレイ (Xvfb) が要ります。
	/// </summary>
	[TestFixture]
	public class BPMCalculatorTester
	{
		#region 起動と版の確認

		[Test]
		public void Start_OffersNewerVersionFromSite_ThenOpensMainWindowWithIcon()
		{
			// 99.0 is above the running version, so the check should offer an update.
			startVersionSite("99.0");
			string anEvents = "";
			Icon anIcon = null;
			// Both handlers are registered before Start blocks. Answering No declines the offer so
			// startup goes on. The expected event string requires the offer to be answered before
			// the main window opens.
			whenOpened(f => f.GetType().Name == "MessageBoxForm", f =>
			{
				anEvents += "offer:" + f.Text + ";";
				f.DialogResult = DialogResult.No;
			});
			whenOpened(f => f is MainForm, f =>
			{
				anEvents += "window;";
				anIcon = f.Icon;
				f.Close();
			});

			Manager.Start();

			Assert.That(anEvents, Is.EqualTo("offer:BPMCalculator;window;"));
			// Saved bytes are compared, so the check is on icon content, not object identity.
			Assert.That(toBytes(anIcon), Is.EqualTo(toBytes(Manager.Resources.ApplicationIcon)));
		}

		[TestCase(null)]
		[TestCase("no version")]
		[TestCase("0.1")]
		public void Check_SiteUnreachableOrWithoutNewerVersion_SaysNothing(string aLatestVersion)
		{
			// With null, the proxy points at a port nobody listens on, so the request fails. The
			// other cases serve an unparsable version and an older one.
			if (aLatestVersion == null)
			{
				WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", closedPort());
			}
			else
			{
				startVersionSite(aLatestVersion);
			}
			// 何か表示されればタイマーがそれを閉じて記録します。
			string aShown = null;
			// Any visible form matches, so any message at all is recorded and closed rather than
			// left blocking the test.
			whenOpened(f => true, f =>
			{
				aShown = f.Text;
				f.Close();
			});

			new OnlineVersionChecker(Manager.FilePath, Manager.ApplicationName, new Version(1, 0), Manager.ApplicationUri.ToString()).Check();

			Assert.That(aShown, Is.Null);
		}

		#endregion
		#region メインウィンドウ

		[Test]
		public void BPM1Tap_ShowsTempoOfLatestFourTaps()
		{
			using (MainForm aForm = showMainForm())
			{
				// The first click is immediate, then three 500 ms gaps: 60000 / 500 = 120 BPM. The
				// tolerance absorbs Sleep and click overhead.
				tap(aForm, "myBPM1Button", 0, 500, 500, 500);
				Assert.That(control<NumericUpDown>(aForm, "myBPM1NumericUpDown").Value, Is.EqualTo(120).Within(4));

				// 5 回目で最初のタップが外れ、500, 500, 250 ms の平均 (約 417 ms) になります。
				tap(aForm, "myBPM1Button", 250);
				// 60000 / 417 ≈ 144.
				Assert.That(control<NumericUpDown>(aForm, "myBPM1NumericUpDown").Value, Is.EqualTo(144).Within(5));
			}
		}

		[Test]
		public void BPM2Tap_ShowsTempoAndStretchAsPercentageOfBPM1()
		{
			using (MainForm aForm = showMainForm())
			{
				// BPM1 is set first so the stretch is 120 / 160 = 75 %.
				control<NumericUpDown>(aForm, "myBPM1NumericUpDown").Value = 160;

				tap(aForm, "myBPM2Button", 0, 500, 500);

				Assert.That(control<NumericUpDown>(aForm, "myBPM2NumericUpDown").Value, Is.EqualTo(120).Within(4));
				Assert.That(double.Parse(control<Label>(aForm, "myStretchLabel").Text), Is.EqualTo(75).Within(3));
			}
		}

		[Test]
		public void CopyButtons_PutValueOnClipboardAndSaySoInStatusBar()
		{
			using (MainForm aForm = showMainForm())
			{
				control<NumericUpDown>(aForm, "myBPM1NumericUpDown").Value = 120.5m;
				control<NumericUpDown>(aForm, "myBPM2NumericUpDown").Value = 90;

				// Each case is a button name and the expected clipboard text. The stretch case is
				// 90 / 120.5 = 0.74688… shown as 74.69.
				foreach (string[] aCase in new[] { new[] { "myBPM1CopyButton", "120.5" }, new[] { "myBPM2CopyButton", "90" }, new[] { "myStretchCopyButton", "74.69" } })
				{
					control<Button>(aForm, aCase[0]).PerformClick();

					Assert.That(Clipboard.GetText(), Is.EqualTo(aCase[1]));
					Assert.That(control<StatusStrip>(aForm, "myStatusStrip").Items["myStatusLabel"].Text, Is.EqualTo(aCase[1] + " をクリップボードへコピーしました"));
				}
			}
		}

		[Test]
		public void TopMostCheckBox_TogglesTopMost()
		{
			using (MainForm aForm = showMainForm())
			{
				// Setting Checked in code raises CheckedChanged, so the handler runs without a
				// click.
				control<CheckBox>(aForm, "myEnableTopMostcheckBox").Checked = true;
				Assert.That(aForm.TopMost, Is.True);

				control<CheckBox>(aForm, "myEnableTopMostcheckBox").Checked = false;
				Assert.That(aForm.TopMost, Is.False);
			}
		}

		[Test]
		public void AboutButton_ShowsAboutDialog()
		{
			using (MainForm aForm = showMainForm())
			{
				string aTexts = null;
				// The handler reads the four labels, then clicks the accept button so the dialog
				// closes and the click below can return.
				whenOpened(f => f is AboutForm, f =>
				{
					aTexts = control<Label>(f, "myNameLabel").Text + "|" + control<Label>(f, "myVersionLabel").Text + "|" + control<LinkLabel>(f, "mySiteLinkLabel").Text + "|" + control<Label>(f, "myCopyrightLabel").Text;
					((Button)f.AcceptButton).PerformClick();
				});

				control<Button>(aForm, "myAboutButton").PerformClick();

				Assert.That(aTexts, Is.EqualTo("BPMCalculator|バージョン " + Manager.Version + "|" + Manager.ApplicationUri + "|Copyright © Velvotec"));
			}
		}

		[Test]
		public void CloseButton_EndsMessageLoop()
		{
			MainForm aForm = new MainForm();
			// The close button is pressed only once the form is visible inside the running message
			// loop.
			whenOpened(f => f == aForm, f => control<Button>(f, "myCloseButton").PerformClick());

			Application.Run(aForm);

			// Application.Run returns after the form closes, and a closed modeless form is
			// disposed.
			Assert.That(aForm.IsDisposed, Is.True);
		}

		#endregion
		#region コマンドライン

		[Test]
		public void ResetSettingsArgument_SavesEmptySettingsKeepingBackup_WithoutWindow()
		{
			// A one-entry dictionary is written and its bytes kept, to check that the backup is an
			// exact copy.
			StoragebleDictionary<string> anOldSettings = new StoragebleDictionary<string>(new FileInfo(SettingFilePath));
			anOldSettings["tempo"] = "120";
			anOldSettings.SerializeByBinary(SettingFilePath);
			byte[] anOldBytes = File.ReadAllBytes(SettingFilePath);

			Process aProgram = startProgram("/resetsettings");
			Assert.That(aProgram.WaitForExit(20000), Is.True);
			Assert.That(aProgram.ExitCode, Is.EqualTo(0));

			Assert.That(File.ReadAllBytes(SettingFilePath + ".bak"), Is.EqualTo(anOldBytes));
			Assert.That(((StoragebleDictionary<string>)new FileInfo(SettingFilePath).Deserialize()).Count, Is.EqualTo(0));
		}

		[Test]
		public void StartWithArgumentAlone_OpensWindow_WhileRunning_ExitsAtOnce_UnlessDebugging()
		{
			// Run alone, "/other" stays up for 3 s. It is killed so it does not count as a running
			// instance in the later starts.
			Process anAlone = startProgram("/other");
			Assert.That(anAlone.WaitForExit(3000), Is.False);
			anAlone.Kill();
			anAlone.WaitForExit();

			// The first instance gets 3 s to come up before the later starts look for it.
			Process aFirst = startProgram("");
			Thread.Sleep(3000);
			Assert.That(aFirst.HasExited, Is.False);

			// While the first instance runs, a plain start and "/other" must exit, but
			// "/debugging" must keep running. TearDown kills what is left.
			Assert.That(startProgram("").WaitForExit(20000), Is.True);
			Assert.That(startProgram("/other").WaitForExit(20000), Is.True);
			Assert.That(startProgram("/debugging").WaitForExit(3000), Is.False);
		}

		#endregion
		#region 例外の表示と設定の保存

		[Test]
		public void ShowExceptionMessage_ShowsExceptionWithVersionAndMailAddress()
		{
			Exception anException = null;
			try
			{
				// Throwing for real gives the exception a stack trace that names this test method,
				// which is checked below.
				throw new InvalidOperationException("テスト用の例外");
			}
			catch (Exception e)
			{
				anException = e;
			}
			string aTexts = null;
			// The handler is registered first so it is already polling if the call waits on the
			// dialog.
			whenOpened(f => f is ExceptionMessageForm, f =>
			{
				aTexts = control<Label>(f, "myMessageLabel").Text + "|" + control<TextBox>(f, "myDetailTextBox").Text;
				((Button)f.AcceptButton).PerformClick();
			});

			Manager.ShowExceptionMessage(anException);

			StringAssert.Contains("BPMCalculator " + Manager.Version, aTexts);
			StringAssert.Contains(Manager.MailAddress, aTexts);
			StringAssert.Contains("System.InvalidOperationException", aTexts);
			StringAssert.Contains("テスト用の例外", aTexts);
			StringAssert.Contains("ShowExceptionMessage_ShowsExceptionWithVersionAndMailAddress", aTexts);
		}

		[Test]
		public void ExceptionOnWindowThread_ShowsExceptionMessage()
		{
			// The program's entry runs with /resetsettings, which ends without a window, before
			// the failing form is shown.
			Startup.Main(new[] { "/resetsettings" });
			string aTexts = null;
			whenOpened(f => f is ExceptionMessageForm, f =>
			{
				aTexts = control<TextBox>(f, "myDetailTextBox").Text;
				((Button)f.AcceptButton).PerformClick();
			});

			using (Form aForm = new Form())
			{
				bool isThrown = false;
				// isThrown limits the throw to the first Paint, so later repaints do not raise it
				// again.
				aForm.Paint += delegate(Object sender, PaintEventArgs e)
				{
					if (!isThrown)
					{
						isThrown = true;
						throw new InvalidOperationException("窓の例外");
					}
				};
				aForm.Show();
				// DoEvents dispatches the paint message, so the exception is raised during message
				// processing. The form is disposed when the using block ends.
				Application.DoEvents();
			}

			StringAssert.Contains("窓の例外", aTexts);
		}

		[Test]
		public void SettingData_SavesLoadsAndResets_LoadFallsBackToBackup()
		{
			TestSettingData aSettings = new TestSettingData();
			aSettings.Items["tempo"] = "120";
			aSettings.Save();
			aSettings.Items["tempo"] = "90";
			// The test expects the backup to hold the earlier "120" save while the file holds
			// "90".
			aSettings.Save();

			TestSettingData aLoaded = new TestSettingData();
			aLoaded.Load();
			Assert.That(aLoaded.Items["tempo"], Is.EqualTo("90"));

			// Plain text is not valid binary-formatted data, so Load has to fall back to the
			// backup.
			File.WriteAllText(SettingFilePath, "damaged");
			aLoaded.Load();
			Assert.That(aLoaded.Items["tempo"], Is.EqualTo("120"));

			aLoaded.Reset();
			Assert.That(aLoaded.Items.Count, Is.EqualTo(0));
		}

		[Test]
		public void ItemData_SavesLoadsAndResets()
		{
			TestItemData anItems = new TestItemData();
			anItems.Items.Add("120");
			anItems.Save();

			TestItemData aLoaded = new TestItemData();
			aLoaded.Load();
			Assert.That(aLoaded.Items[0], Is.EqualTo("120"));

			aLoaded.Reset();
			Assert.That(aLoaded.Items.Count, Is.EqualTo(0));
		}

		#endregion
		#region 準備と補助

		/// <summary>
		/// This is the folder of the assembly containing Manager, the same assembly the test data
		/// classes pass to their base.
		/// </summary>
		private static string ProgramDirectory
		{
			get { return Path.GetDirectoryName(typeof(Manager).Assembly.Location); }
		}

		/// <summary>
		/// SettingData と ItemData が使う、プログラムの隣のファイル
		/// </summary>
		private static string SettingFilePath
		{
			get { return Path.Combine(ProgramDirectory, "Setting.dat"); }
		}

		/// <summary>
		/// These hold only the current test's timers and processes. TearDown empties them.
		/// </summary>
		private readonly System.Collections.Generic.List<Timer> _waitingTimers = new System.Collections.Generic.List<Timer>();
		private readonly System.Collections.Generic.List<Process> _startedPrograms = new System.Collections.Generic.List<Process>();

		[SetUp]
		public void DeleteSettingFiles()
		{
			// File.Delete does not throw when the file is missing, so a clean start needs no
			// checks.
			File.Delete(SettingFilePath);
			File.Delete(SettingFilePath + ".bak");
		}

		/// <summary>
		/// 開かなかったフォームを待つタイマーと、起動したままのプログラムやサイトを止めます。次の試験に残さないためです。
		/// </summary>
		[TearDown]
		public void StopWaitingAndPrograms()
		{
			_waitingTimers.ForEach(t => t.Dispose());
			_waitingTimers.Clear();
			// Only live processes are killed, because Kill on an exited process throws.
			_startedPrograms.FindAll(p => !p.HasExited).ForEach(p => p.Kill());
			_startedPrograms.Clear();
		}

		/// <summary>
		/// The test subclasses exist only to expose the protected Dictionary and List.
		/// </summary>
		private class TestSettingData : SettingData
		{
			public TestSettingData() : base(typeof(Manager).Assembly) { }
			public StoragebleDictionary<string> Items { get { return Dictionary; } }
		}

		private class TestItemData : ItemData
		{
			public TestItemData() : base(typeof(Manager).Assembly) { }
			public List<object> Items { get { return List; } }
		}

		/// <summary>
		/// 最新の版を答える代わりのサイト (stubs/versionsite/server.py) を起動し、この中の要求をそこへ向けます。
		/// </summary>
		private void startVersionSite(string aLatestVersion)
		{
			// The version is quoted as one argument. The stub prints its port as the first line of
			// output.
			ProcessStartInfo anInfo = new ProcessStartInfo("python3", "server.py \"" + aLatestVersion + "\"");
			anInfo.UseShellExecute = false;
			anInfo.RedirectStandardOutput = true;
			anInfo.WorkingDirectory = TestContext.CurrentContext.TestDirectory;
			Process aSite = Process.Start(anInfo);
			_startedPrograms.Add(aSite);
			// ReadLine blocks until the stub reports its port. From then on, requests that use the
			// default proxy go to the stub.
			WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(aSite.StandardOutput.ReadLine()));
		}

		private static int closedPort()
		{
			// Port 0 lets the OS choose a free port. Stopping the listener leaves that port with
			// nothing listening.
			TcpListener aListener = new TcpListener(IPAddress.Loopback, 0);
			aListener.Start();
			int aPort = ((IPEndPoint)aListener.LocalEndpoint).Port;
			aListener.Stop();
			return aPort;
		}

		/// <summary>
		/// README の通り、プログラムの名前を付けた Mono で起動します。版の確認は閉じたポートへ向け、すぐに終わらせます。
		/// </summary>
		private Process startProgram(string anArgument)
		{
			string aRuntime = Path.Combine(ProgramDirectory, "BPMCalculator");
			if (!File.Exists(aRuntime))
			{
				// The copy carries the program's name, so the started process appears under that
				// name to process lookups.
				File.Copy("/usr/bin/mono-sgen", aRuntime);
			}
			ProcessStartInfo anInfo = new ProcessStartInfo(aRuntime, "BPMCalculator.exe " + anArgument);
			anInfo.UseShellExecute = false;
			anInfo.WorkingDirectory = ProgramDirectory;
			anInfo.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + closedPort();
			_startedPrograms.Add(Process.Start(anInfo));
			// The returned process is the one just added.
			return _startedPrograms[_startedPrograms.Count - 1];
		}

		private static MainForm showMainForm()
		{
			MainForm aForm = new MainForm();
			aForm.Show();
			// DoEvents runs the pending show and layout messages before tests touch controls.
			Application.DoEvents();
			return aForm;
		}

		private static T control<T>(Control aParent, string aName) where T : Control
		{
			// The search is recursive. An unknown name makes [0] throw, and a wrong type makes the
			// cast throw.
			return (T)aParent.Controls.Find(aName, true)[0];
		}

		/// <summary>
		/// 指定した時間 (ms) ずつ待ってはボタンを押します。
		/// </summary>
		private static void tap(Form aForm, string aButtonName, params int[] someDelays)
		{
			// Each click waits first, so n delays give n clicks: 0, 500, 500, 500 gives four
			// clicks and three intervals.
			foreach (int aDelay in someDelays)
			{
				Thread.Sleep(aDelay);
				control<Button>(aForm, aButtonName).PerformClick();
			}
		}

		/// <summary>
		/// 条件に合うフォームが開いたら一度だけ anAction を呼びます。モーダルのダイアログの中でも動くタイマーで待ちます。
		/// </summary>
		private void whenOpened(Func<Form, bool> aCondition, Action<Form> anAction)
		{
			// A Windows Forms timer ticks only while a message loop runs (Run, ShowDialog or
			// DoEvents), polling every 200 ms here.
			Timer aTimer = new Timer();
			_waitingTimers.Add(aTimer);
			aTimer.Interval = 200;
			aTimer.Tick += delegate(Object sender, EventArgs e)
			{
				foreach (Form aForm in Application.OpenForms)
				{
					// Visible skips forms that exist but are not yet shown.
					if (aForm.Visible && aCondition(aForm))
					{
						// The timer is disposed before the action, so it fires once even if the
						// action enters a nested modal loop.
						aTimer.Dispose();
						anAction(aForm);
						return;
					}
				}
			};
			aTimer.Start();
		}

		private static byte[] toBytes(Icon anIcon)
		{
			using (MemoryStream aStream = new MemoryStream())
			{
				anIcon.Save(aStream);
				return aStream.ToArray();
			}
		}

		#endregion
	}
}
