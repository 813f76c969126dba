using System;
using System.ComponentModel;

namespace ZenlaNia.Garvetro
{
	/// <summary>
	/// An object of a project's data (knowledge item, task, annotation, entity link, ...).
	/// </summary>
	public interface IGarvetroEntity : INotifyPropertyChanged
	{
		Guid Id { get; }
	}
}
