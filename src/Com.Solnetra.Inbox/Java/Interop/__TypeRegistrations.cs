/*
 * Tells the Java interop runtime how to turn Java class names in three packages into managed
 * types. RegisterPackages gives TypeManager a list of package paths and a parallel list of lookup
 * functions. When a class in one of those packages needs a managed type, the function at the same
 * position is called with the full Java class name. Each function builds its mapping table on
 * first use, keeps it in a static field, and passes it to Lookup, which resolves the matched
 * managed name.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;


namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_solnetra_inbox_ui_mappings;
		static string[] package_com_solnetra_inbox_ui_model_customizing_formatter_mappings;
		static string[] package_com_solnetra_inbox_ui_presentation_view_activity_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays are matched by position, so adding a package means adding its path
			// and its lookup function at the same index in both.
			TypeManager.RegisterPackages (
				new[] {
					"com/solnetra/inbox/ui",
					"com/solnetra/inbox/ui/model/customizing/formatter",
					"com/solnetra/inbox/ui/presentation/view/activity",
				},
				new Converter<String, Type>[] {
					lookup_com_solnetra_inbox_ui_package,
					lookup_com_solnetra_inbox_ui_model_customizing_formatter_package,
					lookup_com_solnetra_inbox_ui_presentation_view_activity_package,
				}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A null from the table means the Java class is not listed. Type.GetType also returns
			// null when the managed name cannot be resolved, so callers get null in either case.
			return type == null ? null : Type.GetType (type);
		}

		static Type lookup_com_solnetra_inbox_ui_package (string klass)
		{
			// The table is built only on the first call and reused after that.
			if (package_com_solnetra_inbox_ui_mappings == null) {
				// Each entry is a Java class name, a colon, and then the managed type name. For
				// example, the BuildConfig entry maps the Java BuildConfig class to BuildConfig in
				// the managed UI namespace.
				package_com_solnetra_inbox_ui_mappings = new string[] {
					"com/solnetra/inbox/ui/BuildConfig:Solnetra.Inbox.UI.BuildConfig",
					"com/solnetra/inbox/ui/SolnetraInboxStyle:Solnetra.Inbox.UI.SolnetraInboxStyle",
					"com/solnetra/inbox/ui/SolnetraInboxUi:Solnetra.Inbox.UI.SolnetraInboxUi",
				};
			}
			return Lookup (package_com_solnetra_inbox_ui_mappings, klass);
		}

		static Type lookup_com_solnetra_inbox_ui_model_customizing_formatter_package (string klass)
		{
			if (package_com_solnetra_inbox_ui_model_customizing_formatter_mappings == null) {
				package_com_solnetra_inbox_ui_model_customizing_formatter_mappings = new string[] {
					"com/solnetra/inbox/ui/model/customizing/formatter/DefaultDateFormatter:Solnetra.Inbox.UI.Formatter.DefaultDateFormatter",
					"com/solnetra/inbox/ui/model/customizing/formatter/InboxDateFormatterKt:Solnetra.Inbox.UI.Formatter.InboxDateFormatterKt",
				};
			}
			return Lookup (package_com_solnetra_inbox_ui_model_customizing_formatter_mappings, klass);
		}

		static Type lookup_com_solnetra_inbox_ui_presentation_view_activity_package (string klass)
		{
			if (package_com_solnetra_inbox_ui_presentation_view_activity_mappings == null) {
				// Nested Java classes, written with a dollar sign, have their own entries,
				// separate from their outer classes.
				package_com_solnetra_inbox_ui_presentation_view_activity_mappings = new string[] {
					"com/solnetra/inbox/ui/presentation/view/activity/AttachmentActivity:Solnetra.Inbox.UI.Activity.AttachmentActivity",
					"com/solnetra/inbox/ui/presentation/view/activity/AttachmentActivity$Companion:Solnetra.Inbox.UI.Activity.AttachmentActivity/Companion",
					"com/solnetra/inbox/ui/presentation/view/activity/InboxActivity:Solnetra.Inbox.UI.Activity.InboxActivity",
					"com/solnetra/inbox/ui/presentation/view/activity/InboxActivity$Companion:Solnetra.Inbox.UI.Activity.InboxActivity/Companion",
				};
			}
			return Lookup (package_com_solnetra_inbox_ui_presentation_view_activity_mappings, klass);
		}
	}
}
