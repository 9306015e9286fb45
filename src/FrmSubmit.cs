/*
 * Shows a dialog that posts a work log for a timed item to OnTime through OnTimeHandler. PreShow
 * must run before the form is shown: it checks the access token, loads work log types and time
 * units, restores the saved checkbox states, fetches the item's remaining estimate, and prefills
 * the remaining estimate box with that estimate minus the timer's duration. btnOk_Click validates
 * the fields, posts the work log, sets DialogResult from the HTTP status, saves the chosen unit
 * and checkbox states, and closes. The unit and remaining-estimate fields set in PreShow carry
 * over to the OK handler, and changing the unit combo converts the typed time spent.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.IO;

namespace Telrino.OnTime.Stopwatch {
	public partial class FrmSubmit : Form {
		TimerItem _timerItem;
		/// <summary>
		/// Time units in server order; PopulateTimeUnits adds combo items in the same order, so a
		/// combo index is also an index into this list.
		/// </summary>
		List<TimeUnit> _timeUnits;
		/// <summary>
		/// Unit of the value in txtTimeSpent: the user's saved unit if the list has it, otherwise
		/// the first unit.
		/// </summary>
		TimeUnit _selectedTimeUnit;
		/// <summary>
		/// In PreShow this holds the item's remaining estimate in minutes; btnOk_Click overwrites
		/// it with the value to send, in _remainingTimeUnit.
		/// </summary>
		double _remainingDuration;
		double _actualDuration;
		/// <summary>
		/// The item's remaining-estimate unit, or _selectedTimeUnit when the item has none (time
		/// unit id 0).
		/// </summary>
		TimeUnit _remainingTimeUnit;
		/// <summary>
		/// The item's remaining duration as stored, in its own unit; it is sent back unchanged when
		/// the remaining box is unchecked, and stays 0 when the item had no unit.
		/// </summary>
		double unchangedDuration;
		string _msgBoxCaption = "OnTime Stopwatch";

		public FrmSubmit() {
			InitializeComponent();
		}

		/// <summary>
		/// Returns false when the dialog should not be shown: a bad token, no time units, a missing
		/// item, or a WebException while fetching. PopulateTimeUnits must run before the switch,
		/// because the no-unit branches read _selectedTimeUnit.
		/// </summary>
		public bool PreShow(TimerItem timerItem) {
			// Ensure we are authenticated.
			if (!OnTimeHandler.isAccessTokenGood()) {
				OnTimeHandler.showAPIErrorMessage();
				return false;
			}

			// Setup data.
			PopulateWorklogTypes();
			PopulateTimeUnits();
			// A null list would make the lookups below throw, so stop here.
			if (_timeUnits == null) return false;
			// Setup checkboxes.
			SetupCheckBoxes();

			// Get current remaining duration.
			try {
				// The four cases repeat the same steps for each item type. Any other type id
				// leaves the remaining fields at their defaults.
				switch (timerItem.ItemTypeID) {
					case (int)item_type.defects:
						Defect defect = OnTimeHandler.getDefectDataByID(timerItem.ItemID);
						if (defect == null) {
							System.Windows.Forms.MessageBox.Show("The item you are trying to submit could not be found in the OnTime database, please ensure the item has not been deleted and that you have permissions to access the item.", _msgBoxCaption);
							return false;
							
						}
						// A unit id of 0 means the item has no remaining estimate, so the box
						// shows 0 in the time-spent unit.
						if (defect.remaining_duration.time_unit.id == 0) {
							_remainingDuration = 0;
							remainingEstimatetxt.Text = "0";
							_remainingTimeUnit = _selectedTimeUnit;
							lblRemainingEstimateUnit.Text = _selectedTimeUnit.abbreviation;
						}
						else {
							_remainingTimeUnit = OnTimeHandler.getTimeUnitsData(defect.remaining_duration.time_unit.id);
							_remainingDuration = Convert.ToDouble(OnTimeHandler.getTimeMinutes(defect.remaining_duration));							
							unchangedDuration = Convert.ToDouble(defect.remaining_duration.duration);

							// Subtracts the timer's duration, rounded in the item's unit and
							// converted to minutes, from the remaining minutes.
							var RemainingEstimate = _remainingDuration - OnTimeHandler.getTimeMinutes(new Telrino.OnTime.Stopwatch.Duration {
								duration = (float)Convert.ToDecimal(OnTimeTimerMethods.RoundTotalTime(timerItem.Duration, _remainingTimeUnit)),
								time_unit = _remainingTimeUnit
							});
							// conversion_factor is minutes per unit. For example, 480 minutes left
							// with a factor of 60 gives 8.0 hours, rounded to one decimal.
							RemainingEstimate = Math.Round(RemainingEstimate / _remainingTimeUnit.conversion_factor, 1);

							// An estimate already used up, zero or negative, is shown as 0 rather
							// than a negative number.
							if (RemainingEstimate > 0)
								remainingEstimatetxt.Text = RemainingEstimate.ToString();
							else
								remainingEstimatetxt.Text = "0";

							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						break;
					case (int)item_type.features:
						Feature feature = OnTimeHandler.getFeatureDataByID(timerItem.ItemID);
						if (feature == null) {
							System.Windows.Forms.MessageBox.Show("The item you are trying to submit could not be found in the OnTime database, please ensure the item has not been deleted and that you have permissions to access the item.", _msgBoxCaption);
							return false;
						}
						if (feature.remaining_duration.time_unit.id == 0) {
							_remainingDuration = 0;
							remainingEstimatetxt.Text = "0";
							_remainingTimeUnit = _selectedTimeUnit;
							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						else {
							_remainingTimeUnit = OnTimeHandler.getTimeUnitsData(feature.remaining_duration.time_unit.id);
							_remainingDuration = Convert.ToDouble(OnTimeHandler.getTimeMinutes(feature.remaining_duration));							
							unchangedDuration = Convert.ToDouble(feature.remaining_duration.duration);

							var RemainingEstimate = _remainingDuration - OnTimeHandler.getTimeMinutes(new Telrino.OnTime.Stopwatch.Duration {
								duration = (float)Convert.ToDecimal(OnTimeTimerMethods.RoundTotalTime(timerItem.Duration, _remainingTimeUnit)),
								time_unit = _remainingTimeUnit
							});
							RemainingEstimate = Math.Round(RemainingEstimate / _remainingTimeUnit.conversion_factor, 1);

							if (RemainingEstimate > 0)
								remainingEstimatetxt.Text = RemainingEstimate.ToString();
							else
								remainingEstimatetxt.Text = "0";

							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						break;
					case (int)item_type.tasks:
						Task task = OnTimeHandler.getTaskDataByID(timerItem.ItemID);
						if (task == null) {
							System.Windows.Forms.MessageBox.Show("The item you are trying to submit could not be found in the OnTime database, please ensure the item has not been deleted and that you have permissions to access the item.", _msgBoxCaption);
							return false;
						}
						if (task.remaining_duration.time_unit.id == 0) {
							_remainingDuration = 0;
							remainingEstimatetxt.Text = "0";
							_remainingTimeUnit = _selectedTimeUnit;
							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						else {
							_remainingTimeUnit = OnTimeHandler.getTimeUnitsData(task.remaining_duration.time_unit.id);
							_remainingDuration = Convert.ToDouble(OnTimeHandler.getTimeMinutes(task.remaining_duration));							
							unchangedDuration = Convert.ToDouble(task.remaining_duration.duration);
							
							var RemainingEstimate = _remainingDuration - OnTimeHandler.getTimeMinutes(new Telrino.OnTime.Stopwatch.Duration {
								duration = (float)Convert.ToDecimal(OnTimeTimerMethods.RoundTotalTime(timerItem.Duration, _remainingTimeUnit)),
								time_unit = _remainingTimeUnit
							});
							RemainingEstimate = Math.Round(RemainingEstimate / _remainingTimeUnit.conversion_factor, 1);

							if (RemainingEstimate > 0)
								remainingEstimatetxt.Text = RemainingEstimate.ToString();
							else
								remainingEstimatetxt.Text = "0";

							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						break;
					case (int)item_type.incidents:
						// Incidents are looked up by ItemNumber, while the other types use ItemID.
						Incident incident = OnTimeHandler.getIncidentDataByID(timerItem.ItemNumber);
						if (incident == null) {
							System.Windows.Forms.MessageBox.Show("The item you are trying to submit could not be found in the OnTime database, please ensure the item has not been deleted and that you have permissions to access the item.", _msgBoxCaption);
							return false;
						}
						if (incident.remaining_duration.time_unit.id == 0) {
							_remainingDuration = 0;
							remainingEstimatetxt.Text = "0";
							_remainingTimeUnit = _selectedTimeUnit;
							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						else {
							_remainingTimeUnit = OnTimeHandler.getTimeUnitsData(incident.remaining_duration.time_unit.id);
							_remainingDuration = Convert.ToDouble(OnTimeHandler.getTimeMinutes(incident.remaining_duration));							
							unchangedDuration = Convert.ToDouble(incident.remaining_duration.duration);
							
							var RemainingEstimate = _remainingDuration - OnTimeHandler.getTimeMinutes(new Telrino.OnTime.Stopwatch.Duration {
								duration = (float)Convert.ToDecimal(OnTimeTimerMethods.RoundTotalTime(timerItem.Duration, _remainingTimeUnit)),
								time_unit = _remainingTimeUnit
							});
							RemainingEstimate = Math.Round(RemainingEstimate / _remainingTimeUnit.conversion_factor, 1);

							if (RemainingEstimate > 0)
								remainingEstimatetxt.Text = RemainingEstimate.ToString();
							else
								remainingEstimatetxt.Text = "0";

							lblRemainingEstimateUnit.Text = _remainingTimeUnit.abbreviation;
						}
						break;
				}
			}
			catch (WebException) {
				// Any fetch above that fails at the HTTP level lands here.
				OnTimeHandler.showAPIErrorMessage();
				return false;
			}

			// Assigned only after every check passes, so btnOk_Click always sees the item that was
			// validated.
			_timerItem = timerItem;
			lblItemId.Text = timerItem.ItemNumber;
			lblItemType.Text = timerItem.ItemTypeName;
			txtTimerLog.Text = "Work Timer Log:\r\n" + timerItem.TimeLog();
			// Filled after PopulateTimeUnits, so its unit-change handler found an empty box and
			// converted nothing.
			txtTimeSpent.Text = Round(timerItem.Duration, _selectedTimeUnit);
			return true;
		}

		#region Private Methods
		/// <summary>
		/// Setting Checked raises the CheckedChanged handlers when the value changes, which enables
		/// or disables the related boxes.
		/// </summary>
		private void SetupCheckBoxes() {
			chkRemainingEstimate.Checked = StopWatchSave.Instance.settings.FrmSubmitRemaining;
			chkTimerLog.Checked = StopWatchSave.Instance.settings.FrmSubmitTimerLog;
		}

		private int GetMinutesTimeUnitId() {
			TimeUnit tu = GetMinutesTimeUnit();
			// -99 marks a list with no minutes unit.
			if (tu == null)
				return -99;

			return tu.id;
		}

		/// <summary>
		/// The minutes unit is the first one whose conversion_factor is 1.
		/// </summary>
		private TimeUnit GetMinutesTimeUnit() {
			foreach (TimeUnit item in _timeUnits) {
				if (item.conversion_factor == 1) {
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Parses with the current culture. The parsed value is discarded, so only the format is
		/// checked.
		/// </summary>
		private bool IsValidDouble(string p) {
			double doubleVal;
			return Double.TryParse(p, out doubleVal);
		}

		private string ConvertUnitString(string inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit) {
			// Both overloads format to three decimals, the same format Round produces.
			return ConvertUnitDouble(inputDuration, inputTimeUnit, outputTimeUnit).ToString("0.000");
		}
		private string ConvertUnitString(double inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit) {
			return ConvertUnitDouble(inputDuration, inputTimeUnit, outputTimeUnit).ToString("0.000");
		}
		/// <summary>
		/// Any text that fails conversion yields 0 instead of an exception.
		/// </summary>
		private double ConvertUnitDouble(string inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit) {
			try {
				double dubInput = Convert.ToDouble(inputDuration);
				return ConvertUnitDouble(dubInput, inputTimeUnit, outputTimeUnit);
			}
			catch (Exception) {
				return 0;
			}
		}

		/// <summary>
		/// Multiplies into minutes, then divides into the target unit. For example, 1.5 with factor
		/// 60 gives 90 minutes, and 90 divided by a factor of 480 gives 0.1875.
		/// </summary>
		private double ConvertUnitDouble(double inputDuration, TimeUnit inputTimeUnit, TimeUnit outputTimeUnit) {
			// Convert to minutes.
			inputDuration *= inputTimeUnit.conversion_factor;
			// Convert to outputTimeUnit.
			inputDuration /= outputTimeUnit.conversion_factor;
			return inputDuration;
		}

		/// <summary>
		/// Converts the span to the unit, then rounds to the user's interval and direction. For
		/// example, 70 minutes in hours is 1.1667; with Up and an interval of 0.25, ceiling(4.667)
		/// is 5, and 5 × 0.25 gives "1.250".
		/// </summary>
		private string Round(TimeSpan timeSpan, TimeUnit timeUnit) {
			double duration = timeSpan.TotalMinutes / timeUnit.conversion_factor;

			double interval = StopWatchSave.Instance.activeUserReference.RoundingInterval;

			switch (StopWatchSave.Instance.activeUserReference.Rounding) {
				case RoundingType.Nearest:
					duration = Math.Round(duration / interval) * interval;
					break;
				case RoundingType.Up:
					duration = Math.Ceiling(duration / interval) * interval;
					break;
				case RoundingType.Down:
					duration = Math.Floor(duration / interval) * interval;
					break;
				case RoundingType.None:
					break;
			}

			return duration.ToString("0.000");
		}

		private void PopulateWorklogTypes() {
			// Replaces the designer's string items with ListBoxItem entries. The blank entry with
			// Id 0 at index 0 is selected by default.
			cboWorklogType.Items.Clear();
			cboWorklogType.Items.Add(new ListBoxItem(0, ""));
			List<ListBoxItem> workLogTypes = OnTimeTimerMethods.GetWorklogTypes();
			foreach (ListBoxItem type in workLogTypes) {
				cboWorklogType.Items.Add(type);
			}
			cboWorklogType.SelectedIndex = 0;
		}

		private void PopulateTimeUnits() {
			_timeUnits = OnTimeTimerMethods.GetTimeUnits();
			cboTimeUnits.Items.Clear();
			// A failed fetch has already shown its message.
			if (_timeUnits == null) return;
			foreach (TimeUnit unit in _timeUnits) {
				cboTimeUnits.Items.Add(unit);
				if (unit.id == StopWatchSave.Instance.activeUserReference.TimeUnitTypeId) {
					// Setting SelectedIndex raises cboTimeUnits_SelectedIndexChanged, which also
					// assigns this unit to _selectedTimeUnit.
					cboTimeUnits.SelectedIndex = cboTimeUnits.Items.Count - 1;
					_selectedTimeUnit = unit;
				}
			}
			// Falls back to the first unit when the saved unit id is not in the list.
			if (cboTimeUnits.SelectedIndex < 0) {
				cboTimeUnits.SelectedIndex = 0;
				_selectedTimeUnit = _timeUnits[0];
			}
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// Each validation failure returns with the dialog still open. Otherwise the work log is
		/// posted, and the dialog closes whenever a response arrives.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) {
			if (!IsValidDouble(txtTimeSpent.Text)) {
				MessageBox.Show("Please enter in a valid time in the Time Spent field.", _msgBoxCaption);
				return;
			}
			// Ensures the ListBoxItem cast in the API call always has an item, falling back to the
			// blank entry with Id 0.
			if (cboWorklogType.SelectedItem == null) {
				cboWorklogType.SelectedIndex = 0;
			}
			// Combine description and Timer Log.
			string description = txtWorklogDescription.Text + "\r\n" + (chkTimerLog.Checked ? txtTimerLog.Text : "");
			// Get the value of time spent in minutes.
			TimeUnit timeUnitMinutes = new TimeUnit();
			// A throwaway unit with factor 1, so the conversion below yields minutes.
			timeUnitMinutes.conversion_factor = 1;
			double minutesTimeSpent = ConvertUnitDouble(txtTimeSpent.Text, _selectedTimeUnit, timeUnitMinutes);
			// We need to save the amount spent because we will be adjusting the remaining estimate.
			_actualDuration += minutesTimeSpent;


			try {
				// When the box is checked, the remaining estimate is taken as typed, in the item's
				// unit (_remainingTimeUnit).
				_remainingDuration = Convert.ToDouble(remainingEstimatetxt.Text);	
			}
			catch (FormatException) {
				MessageBox.Show("Please Enter a Number for the Remaining Estimate field.");
				return;
			}
			
			// The typed estimate is parsed even when the box is unchecked, so bad text still
			// blocks the post. Unchecked sends the item's stored value in its own unit.
			if (chkRemainingEstimate.Checked == false) {
				_remainingDuration = unchangedDuration;
			}

			// Make API call.
			HttpWebResponse response;
			try {
			// Time spent goes out as typed in _selectedTimeUnit. The remaining estimate goes in
			// _remainingTimeUnit, which can be a different unit.
			response = OnTimeHandler.AddWorklog(_timerItem.ItemID,
												_timerItem.ItemTypeID,
												((ListBoxItem)cboWorklogType.SelectedItem).Id,
												Convert.ToDouble(txtTimeSpent.Text),
												_selectedTimeUnit.id,
												DateTime.Now,
												description,
												_remainingDuration, _remainingTimeUnit.id);
			}
			catch (WebException) {
				response = null;
			}
			// An unreachable server gives no response; the dialog stays open for another try.
			if (response == null) {
				OnTimeHandler.showAPIErrorMessage();
				return;
			}

			// Abort is the default. Only a posted work log returns OK, so a refused post keeps
			// the timer's time.
			DialogResult = DialogResult.Abort;
			// A bad request only shows the status name.
			if (response.StatusCode == HttpStatusCode.BadRequest) {
				DialogResult = DialogResult.Abort;
				MessageBox.Show(HttpStatusCode.BadRequest.ToString(), _msgBoxCaption);
			}
			if (response.StatusCode == HttpStatusCode.Forbidden) {
				MessageBox.Show("You do not have authorization to post a worklog to this item.");
			}
			// 200 and 201 both count as success. A body reporting itemUpdated false still leaves
			// DialogResult OK, but warns that the item was locked.
			if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created) {
				DialogResult = DialogResult.OK;
				string responseJson = null;
				using (StreamReader sr = new StreamReader(response.GetResponseStream())) {
					responseJson = sr.ReadToEnd();
				}
				JavaScriptSerializer jss = new JavaScriptSerializer();
				postWorklogResponse postResponse = jss.Deserialize<postWorklogResponse>(responseJson);
				if (postResponse.data.itemUpdated == false) {
					MessageBox.Show("The item is currently locked. The actual duration and remaing estimate were not updated.");
				}
			}
			// Closes the response on every status, after any body has been read.
			response.Close();


			
			// Save and close.
			StopWatchSave.Instance.activeUserReference.TimeUnitTypeId = this._selectedTimeUnit.id;
			// Reached on any response, including refused ones, so the unit and checkbox choices
			// are saved and the form closes with Abort.
			StopWatchSave.Instance.settings.FrmSubmitTimerLog = chkTimerLog.Checked;
			StopWatchSave.Instance.settings.FrmSubmitRemaining = chkRemainingEstimate.Checked;
			StopWatchSave.Save();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			// Cancel posts nothing and tells the caller nothing was submitted.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void cboTimeUnits_SelectedIndexChanged(object sender, EventArgs e) {
			// The conversion must use the old _selectedTimeUnit before it is replaced on the next
			// line. Invalid text is left unconverted, but the new unit is still taken.
			if (cboTimeUnits.SelectedIndex >= 0) {
				if (IsValidDouble(txtTimeSpent.Text)) {
				// Convert time spent to new time unit.
				txtTimeSpent.Text = ConvertUnitString(txtTimeSpent.Text,
														  _selectedTimeUnit,
														  _timeUnits[cboTimeUnits.SelectedIndex]);
				}
				// Set new time unit.
				_selectedTimeUnit = _timeUnits[cboTimeUnits.SelectedIndex];
			}
		}
		/// <summary>
		/// Only enables or disables the box. Whether the log goes into the description is decided
		/// by the checkbox in btnOk_Click.
		/// </summary>
		private void chkTimerLog_CheckedChanged(object sender, EventArgs e) {
			if (chkTimerLog.Checked) {
				txtTimerLog.Enabled = true;
			}
			else {
				txtTimerLog.Enabled = false;
			}
		}
		/// <summary>
		/// A disabled box keeps its text, and btnOk_Click still parses that text before falling
		/// back to unchangedDuration.
		/// </summary>
		private void chkRemainingEstimate_CheckedChanged(object sender, EventArgs e) {
			if (chkRemainingEstimate.Checked) {
				remainingEstimatetxt.Enabled = true;
				lblRemainingEstimateUnit.Enabled = true;
			}
			else {
				remainingEstimatetxt.Enabled = false;
				lblRemainingEstimateUnit.Enabled = false;
			}
		}
		#endregion
	}
}
