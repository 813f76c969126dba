using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenlaNia.Garvetro.Controls.Wpf
{
	/// <summary>
	/// Provides a base implementation for a MVVM model in a WPF application.
	/// </summary>
	public abstract class ModelBase : INotifyPropertyChanged, IDisposable
	{
		#region Events

		/// <summary>
		/// Occurs when the value of a property has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion Events

		#region Methods

		/// <summary>
		/// Notifies clients, typically binding clients, that a property value has changed.
		/// </summary>
		/// <param name="name">The property that has a new value.</param>
		protected virtual void OnPropertyChanged([CallerMemberName] string name = null)
		{
			// Skips raising the event when nothing is subscribed.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(name));
		}

		#endregion Methods

		#region Dispose

		/// <summary>
		/// Provides a flag informing a derived class that the work of Dispose All already took place.
		/// </summary>
		protected bool Disposed;

		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
		/// </summary>
		public virtual void Dispose()
		{
			// Derived classes override Dispose(bool) and use Disposed to turn repeated calls into
			// no-ops.
			this.Dispose(true);
		}

		/// <summary>
		/// Disposes resources used by this <see cref="ModelBase"/>.
		/// </summary>
		/// <param name="diposed">Indicates whether is or not a disposing process. If false, only unmanaged resources shall be disposed.</param>
		protected virtual void Dispose(bool diposed)
		{ 
		}

		#endregion

		/// <summary>
		/// Sets the specified field to the supplied value.
		/// </summary>
		/// <typeparam name="T">The field type.</typeparam>
		/// <param name="field">The field.</param>
		/// <param name="value">The value.</param>
		/// <param name="name">Name of the property.</param>
		protected void SetAndNotify<T>(ref T field, T value, [CallerMemberName] string name = null)
		{
			// Uses default equality, which is reference equality for classes that do not override
			// Equals. Assigning an equal value raises no PropertyChanged.
			if (!EqualityComparer<T>.Default.Equals(field, value))
			{
				field = value;
				// When called from a property setter, name is filled in by CallerMemberName with
				// that property's name.
				OnPropertyChanged(name);
			}
		}
	}
}
