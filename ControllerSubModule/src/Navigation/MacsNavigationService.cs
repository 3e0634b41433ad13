/*
 * Prism popup navigation service that logs failed navigations. Each override awaits the base
 * implementation. If the returned INavigationResult carries an Exception, the override logs it as
 * an error, then returns the same result object, so callers still see and handle the failure
 * themselves.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Prism.Behaviors;
using Prism.Common;
using Prism.Ioc;
using Prism.Navigation;
using Prism.Plugin.Popups;
using Rg.Plugins.Popup.Contracts;

namespace ControllerSubModule.Navigation
{
	public class MacsNavigationService : PopupPageNavigationService
	{
		private readonly ILogger _logger;

		/// <summary>
		/// The popup, container, application and behavior dependencies pass straight to the base;
		/// only the logger is kept here.
		/// </summary>
		public MacsNavigationService(IPopupNavigation popupNavigation, IContainerProvider container,
			IApplicationProvider applicationProvider, IPageBehaviorFactory pageBehaviorFactory, ILogger logger) : base(
			popupNavigation, container, applicationProvider, pageBehaviorFactory)
		{
			_logger = logger;
		}

		protected override async Task<INavigationResult> GoBackInternal(
			INavigationParameters parameters,
			bool? useModalNavigation,
			bool animated)
		{
			// Only failures reported inside the result are logged; an exception thrown by the base
			// call propagates past the logging untouched.
			INavigationResult result = await base.GoBackInternal(parameters, useModalNavigation, animated);

			if(result.Exception != null)
				_logger.LogError(result.Exception, "Go back navigation failed");

			return result;
		}

		protected override async Task<INavigationResult> GoBackToRootInternal(
			INavigationParameters parameters)
		{
			INavigationResult result = await base.GoBackToRootInternal(parameters);

			if (result.Exception != null)
				_logger.LogError(result.Exception, "Go back navigation failed");

			return result;
		}

		protected override async Task<INavigationResult> NavigateInternal(Uri uri, 
			INavigationParameters parameters, 
			bool? useModalNavigation, 
			bool animated)
		{
			INavigationResult result = await base.NavigateInternal(uri, parameters, useModalNavigation, animated);

			if (result.Exception != null)
				_logger.LogError(result.Exception, "Navigation failed");

			return result;
		}

		/// <summary>
		/// Overload for navigating by page name instead of a Uri; it logs failures the same way.
		/// </summary>
		protected override async Task<INavigationResult> NavigateInternal(string name,
			INavigationParameters parameters,
			bool? useModalNavigation,
			bool animated)
		{
			INavigationResult result = await base.NavigateInternal(name, parameters, useModalNavigation, animated);

			if (result.Exception != null)
				_logger.LogError(result.Exception, "Navigation failed");

			return result;
		}
	}
}
