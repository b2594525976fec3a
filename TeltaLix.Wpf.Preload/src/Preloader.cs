/*
 * Creates and discards one object from each of several referenced libraries, plus one telemetry
 * event, so that their assemblies are loaded whenever Load runs.
 */
using TeltaLix.DataAnalytics;
using TeltaLix.HelpWindow.ToolTipModlessWindow;
using TeltaLix.Wpf.Common;
using TeltaLix.Wpf.Controls;
using TeltaLix.Wpf.Extensions;
using TeltaLix.Wpf.Styles;
using TeltaLix.TreeListViewControl.TreeListViewCustom;
using TeltaLix.Microsoft.Xaml.Behaviors.Media;
using Ac.WpfControls;

namespace TeltaLix.Wpf.Preload;

public static class Preloader {

	public static void Load() {

		new TeltaLix.Wpf.Extensions.WpfStylesPreload();
		new TeltaLix.Wpf.Styles.WpfStylesPreload();
		new TeltaLix.Wpf.Controls.Preload();
		new TeltaLix.Wpf.Common.Preload();
		new IntegerUpDown();
		new TextChangedBehavior();
		new HelpItem();
		new PlaySoundAction();
		// The created event is discarded; only making the call matters here.
		_ = TelemetryEvent.Create("dummy", "dummy", 1);

	}

}
