namespace ZenlaNia.Controls.WordProcessor
{
	/// <summary>
	/// A boolean that can also be indeterminate, for an attribute that differs across a selection.
	/// </summary>
	public class IndeterminateBoolean
	{
		#region Constructors

		public IndeterminateBoolean(IndeterminateValue value)
		{
			IndeterminateValue = value;
		}

		public IndeterminateBoolean(bool value)
		{
			IndeterminateValue = value ? IndeterminateValue.True : IndeterminateValue.False;
		}
		#endregion

		#region Properties

		/// <summary>
		/// true only when the value is <see cref="WordProcessor.IndeterminateValue.True"/>.
		/// </summary>
		public bool BooleanValue => IndeterminateValue == IndeterminateValue.True;

		public IndeterminateValue IndeterminateValue { get; set; }
		#endregion

		#region Methods

		/// <summary>
		/// Adds the value of one more character or paragraph: a value that differs from the one
		/// held makes it indeterminate, and an indeterminate value stays so.
		/// </summary>
		public void AppendBool(bool value)
		{
			if(IndeterminateValue != (value ? IndeterminateValue.True : IndeterminateValue.False))
				IndeterminateValue = IndeterminateValue.Indeterminate;
		}
		#endregion
	}
}
