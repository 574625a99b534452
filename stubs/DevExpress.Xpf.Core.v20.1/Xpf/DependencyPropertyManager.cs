// Stand-in for the suite's dependency property registration helper.
using System;
using System.Windows;

namespace DevExpress.Xpf {
	public static class DependencyPropertyManager {
		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata metadata) {
			return DependencyProperty.Register(name, propertyType, ownerType, metadata);
		}
		public static DependencyPropertyKey RegisterReadOnly(string name, Type propertyType, Type ownerType, PropertyMetadata metadata) {
			return DependencyProperty.RegisterReadOnly(name, propertyType, ownerType, metadata);
		}
	}
}
