// Stand-in for the portable parts of XLabs (XLabs.Ioc, XLabs.Platform): only the members the app calls.
using System;
using System.Collections.Generic;

namespace XLabs.Ioc
{
	public interface IResolver
	{
		T Resolve<T>() where T : class;
	}

	/// <summary>
	/// Holds one factory per type; a factory gets the resolver, so it may resolve what was registered before it.
	/// </summary>
	public class SimpleContainer : IResolver
	{
		readonly Dictionary<Type, Func<IResolver, object>> factories = new Dictionary<Type, Func<IResolver, object>>();

		public void Register<T>(Func<IResolver, T> factory) where T : class
		{
			factories[typeof(T)] = r => factory(r);
		}

		public T Resolve<T>() where T : class
		{
			Func<IResolver, object> factory;
			return factories.TryGetValue(typeof(T), out factory) ? (T)factory(this) : null;
		}

		public IResolver GetResolver()
		{
			return this;
		}
	}

	public static class Resolver
	{
		static IResolver current;

		public static void SetResolver(IResolver resolver)
		{
			current = resolver;
		}

		public static T Resolve<T>() where T : class
		{
			if (current == null)
				throw new InvalidOperationException("Resolver.SetResolver has not been called");
			return current.Resolve<T>();
		}
	}
}

namespace XLabs.Platform.Services
{
	public interface IPhoneService
	{
	}
}

namespace XLabs.Platform.Device
{
	public interface IDevice
	{
		XLabs.Platform.Services.IPhoneService PhoneService { get; }
	}
}
