/*
 * Measures two tempos by tapping and shows the second as a percentage of the first. Each TAP
 * button adds the current time to its own stamp list, and calculateTempo turns the recent stamps
 * into beats per minute. The result goes into that side's numeric box, whose ValueChanged handler
 * calls updateStretchLabel. The COPY buttons put the shown figures on the clipboard and report
 * this in the status label.
 */
using System;
using System.Windows.Forms;
using Velvotec.Libraries.Collections;
using Velvotec.Libraries.UI.Windows;

namespace BPMCalculator.UI
{
	public partial class MainForm : Form
	{
		#region フィールド

		private List<DateTime> _bpm2TapStampTimes = null;
		private List<DateTime> _bpm1TapStampTimes = null;

		#endregion
		#region アクセサ

		#region リスト

		/// <summary>
		/// Created on first read. Whenever the list holds more than four stamps, the ItemInserted
		/// handler calls RemoveFirst, so calculateTempo works on a window of recent taps.
		/// </summary>
		private List<DateTime> BPM1TapStampTimes
		{
			get
			{
				if (_bpm1TapStampTimes == null)
				{
					_bpm1TapStampTimes = new List<DateTime>();
					_bpm1TapStampTimes.ItemInserted += delegate(Object sender, ListEventArgs<DateTime> e)
					{
						if (4 < _bpm1TapStampTimes.Count)
						{
							_bpm1TapStampTimes.RemoveFirst();
						}
					};
				}
				return _bpm1TapStampTimes;
			}
		}

		/// <summary>
		/// The same four-tap window, kept apart so the two tempos never share stamps.
		/// </summary>
		private List<DateTime> BPM2TapStampTimes
		{
			get
			{
				if (_bpm2TapStampTimes == null)
				{
					_bpm2TapStampTimes = new List<DateTime>();
					_bpm2TapStampTimes.ItemInserted += delegate(Object sender, ListEventArgs<DateTime> e)
					{
						if (4 < _bpm2TapStampTimes.Count)
						{
							_bpm2TapStampTimes.RemoveFirst();
						}
					};
				}
				return _bpm2TapStampTimes;
			}
		}
		#endregion
		#endregion
		#region メソッド

		/// <summary>
		/// Returns 0 until there are three stamps. The span from the first stamp to the third (or
		/// to the fourth, when four are held) is divided by its gap count using integer division,
		/// and that average is divided into 60000 ms. Example: taps at 0, 500, 1000 and 1500 ms
		/// give 1500 / 3 = 500 ms, and 60000 / 500 = 120 bpm.
		/// </summary>
		private double calculateTempo(List<DateTime> aTapStampTimes)
		{
			if (aTapStampTimes.Count < 3)
			{
				return 0;
			}

			DateTime aFirstTime = aTapStampTimes[0];
			DateTime aThirdTime = aTapStampTimes[2];

			// The time of day is counted from the first tap's date, so a tap sequence that crosses
			// midnight still gives a positive interval.
			int anInterval = ((aThirdTime.Date - aFirstTime.Date).Days * 24 * 60 * 60 * 1000 +
				aThirdTime.Hour * 60 * 60 * 1000 + 
				aThirdTime.Minute * 60 * 1000 + 
				aThirdTime.Second * 1000 +
				aThirdTime.Millisecond) - 
				(aFirstTime.Hour * 60 * 60 * 1000 + 
				aFirstTime.Minute * 60 * 1000 + 
				aFirstTime.Second * 1000 + 
				aFirstTime.Millisecond);

			int anAverageInterval = 0;
			if(4 == aTapStampTimes.Count)
			{
				DateTime aLastTime = aTapStampTimes[3];
				anInterval = ((aLastTime.Date - aFirstTime.Date).Days * 24 * 60 * 60 * 1000 +
					aLastTime.Hour * 60 * 60 * 1000 +
					aLastTime.Minute * 60 * 1000 +
					aLastTime.Second * 1000 +
					aLastTime.Millisecond) -
					(aFirstTime.Hour * 60 * 60 * 1000 +
					aFirstTime.Minute * 60 * 1000 +
					aFirstTime.Second * 1000 +
					aFirstTime.Millisecond);
				anAverageInterval = anInterval / 3;
			}
			else
			{
				anAverageInterval = anInterval / 2;
			}
			return 60 * 1000 / Convert.ToDouble(anAverageInterval);
		}

		#endregion
		#region イベントハンドラ

		/// <summary>
		/// With fewer than three taps this writes 0. Assigning Value raises ValueChanged, which
		/// refreshes the stretch label.
		/// </summary>
		private void myBPM1Button_Click(object sender, EventArgs e)
		{
			BPM1TapStampTimes.Add(DateTime.Now);
			double aTempo = calculateTempo(BPM1TapStampTimes);
			
			myBPM1NumericUpDown.Value = (decimal)aTempo;
		}

		private void myBPM2Button_Click(object sender, EventArgs e)
		{
			BPM2TapStampTimes.Add(DateTime.Now);
			double aTempo = calculateTempo(BPM2TapStampTimes);
			
			myBPM2NumericUpDown.Value = (decimal)aTempo;
		}

		private void myCloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The '#.##' format turns zero into empty text, so zero keeps the literal "0". Other
		/// values drop trailing zeros, so 120.50 is copied as 120.5.
		/// </summary>
		private void myBPM1CopyButton_Click(object sender, EventArgs e)
		{
			string aText = "0";
			if (myBPM1NumericUpDown.Value != 0)
			{
				aText = myBPM1NumericUpDown.Value.ToString("#.##");
			}
			
			Clipboard.SetText(aText);
			myStatusLabel.Text = aText + " をクリップボードへコピーしました";
		}

		private void myBPM2CopyButton_Click(object sender, EventArgs e)
		{
			string aText = "0";
			if (myBPM2NumericUpDown.Value != 0)
			{
				aText = myBPM2NumericUpDown.Value.ToString("#.##");
			}

			Clipboard.SetText(aText);
			myStatusLabel.Text = aText + " をクリップボードへコピーしました";
		}

		/// <summary>
		/// "0.00" is the designer's text from before any ratio was shown. Any other text is parsed
		/// back and reformatted with '#.##'.
		/// </summary>
		private void myStretchCopyButton_Click(object sender, EventArgs e)
		{
			string aText = "0";
			if (myStretchLabel.Text != "0.00")
			{
				aText = Convert.ToDouble(myStretchLabel.Text).ToString("#.##");
			}
			
			Clipboard.SetText(aText);
			myStatusLabel.Text = aText + " をクリップボードへコピーしました";
		}

		private void myBPM1NumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			updateStretchLabel();
		}

		/// <summary>
		/// If either tempo is 0, the label keeps its previous text. Otherwise it shows BPM2 / BPM1
		/// × 100: 150 over 120 gives 1.25, shown as 125.
		/// </summary>
		private void updateStretchLabel()
		{
			if (0 == myBPM1NumericUpDown.Value || 0 == myBPM2NumericUpDown.Value)
			{
				return;
			}

			decimal aValue = myBPM2NumericUpDown.Value / myBPM1NumericUpDown.Value;
			aValue *= 100;

			double aStretchValue = Convert.ToDouble(aValue);

			myStretchLabel.Text = aStretchValue.ToString("#.##");
		}

		private void myBPM2NumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			updateStretchLabel();
		}

		private void myEnableTopMostcheckBox_CheckedChanged(object sender, EventArgs e)
		{
			TopMost = myEnableTopMostcheckBox.Checked;
		}

		private void myAboutButton_Click(object sender, EventArgs e)
		{
			Velvotec.Applications.BPMCalculator.Manager.ShowAboutForm();
		}

		#endregion
		#region コンストラクタ

		/// <summary>
		/// The Shown handler runs alongside the one that Manager.MainForm adds.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
            Shown += delegate(Object sender, EventArgs e)
            {
                FormExtender.SetForegroundWindow(this);
            };
		}
		#endregion

    }
}
