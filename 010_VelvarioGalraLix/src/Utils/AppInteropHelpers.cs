/*
 * Points the AppInterop view delegates at the given MainSolo instance.
 */
using ValdeTra.src.support;

namespace Velvario.GalraLix.src.Utils;

public static class AppInteropHelpers {

	public static void Setup(MainSolo app) {

		AppInterop.SwitchToView = (viewName) => app.SwitchToView(viewName, false, ValdeTra.src.support.Tracking.Tracking.SwitchViewTrigger.AppInterop);
		// Yields null, not an exception, when no view is active.
		AppInterop.GetCurrentViewName = () => app?.activeView?.View?.Name;
	}

}
