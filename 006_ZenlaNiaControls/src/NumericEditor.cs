using System;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Win.UltraWinEditors;

namespace ZenlaNia.Controls;

/// <summary>
/// A text editor for a number in a unit of measurement. The text shows the number with the
/// unit's abbreviation ("1,27 cm", "12 pt"; a plain number and lines show none). Typed text may
/// name another unit, which is converted into the current one. The spin buttons step the value by
/// IncrementBy within MinValue and MaxValue. TwipsValue reads and writes the value in twips.
/// </summary>
public class NumericEditor : UltraTextEditor
{
	#region Variables

	private static readonly (MeasurementUnitType Type, string Abbreviation)[] Abbreviations =
	{
		(MeasurementUnitType.Centimeters, "cm"),
		(MeasurementUnitType.Inches, "in"),
		(MeasurementUnitType.Points, "pt"),
		(MeasurementUnitType.Twips, "twip")
	};

	private MeasurementUnitType _defaultMeasurementUnitType = MeasurementUnitType.Centimeters;
	private MeasurementUnitType _currentMeasurementUnitType = MeasurementUnitType.Centimeters;
	// In the current unit, unrounded, so a value set in twips reads back the same; null while the
	// text holds no number.
	private double? _value;
	private bool _isValidMeasurementUnit = true;
	private bool _showingValue;

	#endregion

	#region Properties

	/// <summary>
	/// The unit the editor shows its value in; setting it also sets the current unit.
	/// </summary>
	[DefaultValue(typeof(MeasurementUnitType), "Centimeters")]
	public MeasurementUnitType DefaultMeasurementUnitType
	{
		get => _defaultMeasurementUnitType;
		set
		{
			_defaultMeasurementUnitType = value;
			CurrentMeasurementUnitType = value;
		}
	}

	/// <summary>
	/// The unit the value is shown in now. A change keeps the quantity and shows it in the new
	/// unit; between a plain number and a length the number stays as it is.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public MeasurementUnitType CurrentMeasurementUnitType
	{
		get => _currentMeasurementUnitType;
		set
		{
			if (value == _currentMeasurementUnitType)
				return;
			if (_value.HasValue && value != MeasurementUnitType.Number && _currentMeasurementUnitType != MeasurementUnitType.Number)
				_value = ConvertValue(_value.Value, _currentMeasurementUnitType, value);
			_currentMeasurementUnitType = value;
			ShowValue();
		}
	}

	/// <summary>The step of the spin buttons, in the current unit.</summary>
	[DefaultValue(0.1f)]
	public float IncrementBy { get; set; } = 0.1f;

	/// <summary>
	/// True while the editor holds no number (as for a value that differs across a selection);
	/// setting it clears the text.
	/// </summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool IsIndeterminate
	{
		get => !_value.HasValue;
		set
		{
			if (value)
			{
				_value = null;
				ShowValue();
			}
			else if (!_value.HasValue)
			{
				NumericValue = StandardValue;
			}
		}
	}

	/// <summary>
	/// False when the typed text names a unit that is unknown or does not convert into the
	/// current unit (a length typed into a plain number, for example).
	/// </summary>
	[Browsable(false)]
	public bool IsValidMeasurementUnit => _isValidMeasurementUnit;

	[DefaultValue(float.MaxValue)]
	public float MaxValue { get; set; } = float.MaxValue;

	[DefaultValue(0f)]
	public float MinValue { get; set; }

	/// <summary>The value in the current unit; 0 while the editor is empty.</summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public float NumericValue
	{
		get => (float)(_value ?? 0d);
		set
		{
			_value = value;
			ShowValue();
		}
	}

	/// <summary>The value an empty editor takes when it is first spun.</summary>
	[DefaultValue(0f)]
	public float StandardValue { get; set; }

	/// <summary>The value in twips (a twentieth of a point), rounded to whole twips.</summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public int TwipsValue
	{
		get => (int)Math.Round(ConvertValue(_value ?? 0d, _currentMeasurementUnitType, MeasurementUnitType.Twips));
		set
		{
			_value = ConvertValue(value, MeasurementUnitType.Twips, _currentMeasurementUnitType);
			ShowValue();
		}
	}

	/// <summary>The number held, or null when the text holds none.</summary>
	[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public object Value => _value.HasValue ? (object)(float)_value.Value : null;

	#endregion

	#region Methods

	/// <summary>
	/// Converts through twips, the unit every length converts from; a plain number converts only
	/// to itself (MeasurementUnit throws otherwise).
	/// </summary>
	private static double ConvertValue(double value, MeasurementUnitType from, MeasurementUnitType to)
		=> from == to ? value : value * MeasurementUnit.Twips.ConvertValue(1f, to) / MeasurementUnit.Twips.ConvertValue(1f, from);

	private double Clamp(double value) => Math.Max(MinValue, Math.Min(MaxValue, value));

	/// <summary>Reads the typed text: a number and, after it, an optional unit.</summary>
	private void ReadText()
	{
		_isValidMeasurementUnit = true;
		_value = null;
		var text = Text.Trim();
		var unitStart = text.Length;
		while (unitStart > 0 && char.IsLetter(text[unitStart - 1]))
			unitStart--;
		var unit = text.Substring(unitStart);
		if (!double.TryParse(text.Substring(0, unitStart).Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
			return;

		var type = _currentMeasurementUnitType;
		if (unit.Length != 0)
		{
			var index = Array.FindIndex(Abbreviations, item => string.Equals(item.Abbreviation, unit, StringComparison.OrdinalIgnoreCase));
			if (index == -1 || _currentMeasurementUnitType == MeasurementUnitType.Number)
			{
				_isValidMeasurementUnit = false;
				return;
			}
			type = Abbreviations[index].Type;
		}
		_value = ConvertValue(number, type, _currentMeasurementUnitType);
	}

	/// <summary>The text the editor shows for a value given in twips.</summary>
	public string FormatTwips(int twips) => Format(ConvertValue(twips, MeasurementUnitType.Twips, _currentMeasurementUnitType));

	private string Format(double value)
	{
		var text = value.ToString("0.##", CultureInfo.CurrentCulture);
		var index = Array.FindIndex(Abbreviations, item => item.Type == _currentMeasurementUnitType);
		return index == -1 ? text : text + " " + Abbreviations[index].Abbreviation;
	}

	private void ShowValue()
	{
		_isValidMeasurementUnit = true;
		_showingValue = true;
		try
		{
			Text = _value.HasValue ? Format(_value.Value) : string.Empty;
		}
		finally
		{
			_showingValue = false;
		}
	}

	#endregion

	#region Overrides

	/// <summary>Leaving the editor shows the value as it is kept: within MinValue and MaxValue.</summary>
	protected override void OnLeave(EventArgs e)
	{
		if (_value.HasValue)
		{
			_value = Clamp(_value.Value);
			ShowValue();
		}
		base.OnLeave(e);
	}

	protected override void OnSpin(bool up)
	{
		NumericValue = (float)(_value.HasValue ? Clamp(_value.Value + (up ? IncrementBy : -IncrementBy)) : Clamp(StandardValue));
	}

	/// <summary>Typed text is read at once, so the value always follows what the editor shows.</summary>
	protected override void OnTextChanged(EventArgs e)
	{
		if (!_showingValue)
			ReadText();
		base.OnTextChanged(e);
	}

	#endregion
}
