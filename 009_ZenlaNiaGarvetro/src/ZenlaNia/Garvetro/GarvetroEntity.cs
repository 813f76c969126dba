using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// Base of the project's entities; each gets its own id when it is created. An entity copied
	/// from another project keeps the ids it had there as static ids.
	/// </summary>
	public abstract class GarvetroEntity : IGarvetroEntity
	{
		#region Events

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events

		#region Properties

		public Guid Id { get; protected internal set; } = Guid.NewGuid();

		public List<Guid> StaticIds { get; set; } = new List<Guid>();

		#endregion Properties

		#region Methods

		protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			OnPropertyChanged(propertyName);
		}

		protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

		#endregion Methods
	}
}
