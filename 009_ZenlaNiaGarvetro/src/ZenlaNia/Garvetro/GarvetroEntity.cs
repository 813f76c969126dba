using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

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

		/// <summary>
		/// The entity's name as it is shown in full (e.g. a person's first and last name).
		/// </summary>
		public virtual string FullName => ToString();

		[JsonProperty]
		public Guid Id { get; protected internal set; } = Guid.NewGuid();

		[JsonProperty]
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
