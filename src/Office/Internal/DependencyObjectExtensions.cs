/*
 * Copies an owner's theme name onto another dependency object, leaving the target untouched when
 * the owner has no theme set.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Core;

namespace DevExpress.Office.Internal {
	public static class DependencyObjectExtensions {
		public static void InheritTheme(this DependencyObject obj, DependencyObject owner) {
			string themeName = owner.GetValue(ThemeManager.ThemeNameProperty) as String;
			if (!String.IsNullOrEmpty(themeName))
				obj.SetValue(ThemeManager.ThemeNameProperty, themeName);
		}
	}
}
