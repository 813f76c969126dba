// Stands in for the Infragistics library (Infragistics.Win.UltraWinSchedule), written from the callers in 006: a month
// view, a Windows Forms MonthCalendar showing the active day and the bounds of its calendar info.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	public enum SelectType
	{
		Default,
		Single
	}

	public enum ViewStyle
	{
		Default,
		Office2013
	}

	public class UltraMonthViewMulti : MonthCalendar, ISupportInitialize
	{
		private UltraCalendarInfo _calendarInfo;
		private UIElementBorderStyle _borderStyle;
		private bool _syncing;

		public UltraCalendarInfo CalendarInfo
		{
			get => _calendarInfo;
			set
			{
				if (_calendarInfo is not null)
					_calendarInfo.Changed -= CalendarInfo_Changed;
				_calendarInfo = value;
				if (_calendarInfo is not null)
					_calendarInfo.Changed += CalendarInfo_Changed;
				ShowCalendarInfo();
			}
		}

		public UltraCalendarLook CalendarLook { get; set; }

		public new UIElementBorderStyle BorderStyle
		{
			get => _borderStyle;
			set => _borderStyle = value;
		}

		/// <summary>How many months are shown across and down.</summary>
		public Size MonthDimensions
		{
			get => CalendarDimensions;
			set => CalendarDimensions = value;
		}

		public DefaultableBoolean YearScrollButtonsVisible { get; set; }

		/// <summary>The day shown at <paramref name="point"/>, or null where there is none.</summary>
		public CalendarDay GetDayFromPoint(Point point)
		{
			var hit = HitTest(point);
			return hit.HitArea == HitArea.Date ? new CalendarDay(hit.Time.Date) : null;
		}

		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() => ShowCalendarInfo();

		/// <summary>A day chosen in the calendar becomes the active day.</summary>
		protected override void OnDateChanged(DateRangeEventArgs drevent)
		{
			base.OnDateChanged(drevent);
			if (_syncing || _calendarInfo is null)
				return;
			_syncing = true;
			try
			{
				_calendarInfo.ActiveDay = new CalendarDay(drevent.Start.Date);
			}
			finally
			{
				_syncing = false;
			}
		}

		private void CalendarInfo_Changed(object sender, EventArgs e) => ShowCalendarInfo();

		private void ShowCalendarInfo()
		{
			if (_syncing || _calendarInfo is null)
				return;
			_syncing = true;
			try
			{
				MinDate = _calendarInfo.MinDate;
				MaxSelectionCount = Math.Max(1, _calendarInfo.MaxSelectedDays);
				var date = _calendarInfo.ActiveDay.Date;
				if (date >= MinDate && date <= MaxDate)
					SetDate(date);
			}
			finally
			{
				_syncing = false;
			}
		}
	}

	/// <summary>The dates of a calendar: the selected ranges, the active day and the bounds.</summary>
	public class UltraCalendarInfo : Component
	{
		private CalendarDay _activeDay = new CalendarDay(DateTime.Today);
		private DateTime _minDate = DateTimePicker.MinimumDateTime;
		private int _maxSelectedDays;

		public UltraCalendarInfo(IContainer container)
		{
			container?.Add(this);
			SelectedDateRanges = new SelectedDateRangesCollection();
		}

		internal event EventHandler Changed;

		public SelectedDateRangesCollection SelectedDateRanges { get; }

		public CalendarDay ActiveDay
		{
			get => _activeDay;
			set
			{
				_activeDay = value ?? new CalendarDay(DateTime.Today);
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}

		public DateTime MinDate
		{
			get => _minDate;
			set
			{
				_minDate = value;
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}

		public int MaxSelectedDays
		{
			get => _maxSelectedDays;
			set
			{
				_maxSelectedDays = value;
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}

		public SelectType SelectTypeDay { get; set; }

		public CalendarDataBindings DataBindingsForAppointments { get; } = new CalendarDataBindings();

		public CalendarDataBindings DataBindingsForOwners { get; } = new CalendarDataBindings();
	}

	/// <summary>Where a calendar's appointments or owners would be bound; nothing is bound here.</summary>
	public class CalendarDataBindings
	{
		public Control BindingContextControl { get; set; }
	}

	public class SelectedDateRangesCollection
	{
		private readonly System.Collections.Generic.List<DateRange> _ranges = new System.Collections.Generic.List<DateRange>();

		public int Count => _ranges.Count;

		public DateRange this[int index] => _ranges[index];

		public void Clear() => _ranges.Clear();

		/// <summary>Selects the one day <paramref name="date"/>.</summary>
		public DateRange Add(DateTime date)
		{
			var range = new DateRange(new CalendarDay(date.Date));
			_ranges.Add(range);
			return range;
		}
	}

	public class DateRange
	{
		internal DateRange(CalendarDay firstDay) => FirstDay = firstDay;

		public CalendarDay FirstDay { get; }
	}

	public class CalendarDay
	{
		internal CalendarDay(DateTime date) => Date = date.Date;

		public DateTime Date { get; }
	}

	public class UltraCalendarLook : Component
	{
		public UltraCalendarLook(IContainer container) => container?.Add(this);

		public ViewStyle ViewStyle { get; set; }
	}
}
