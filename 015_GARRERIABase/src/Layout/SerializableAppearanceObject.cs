/*
 * Defines a handler delegate and an event-args type that carries a property name and an associated
 * value, both fixed at construction and exposed read-only.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Text;

namespace GARRERIA.Base.Layout {
	public delegate void SyncfusionPropertyChangedEventHandler(object sender, SyncfusionPropertyChangedEventArgs e);

	public partial class SyncfusionPropertyChangedEventArgs {
		private object value;
		private string propertyName;
		/// <summary>
		/// The name is passed to the base constructor and also stored in this class's own field,
		/// which PropertyName returns.
		/// </summary>
		public SyncfusionPropertyChangedEventArgs(string propertyName, object value) : base(propertyName) {
			this.propertyName = propertyName;
			this.value = value;
		}
		public object Value {
			get {
				return value;
			}
		}
		public string PropertyName {
			get {
				return propertyName;
			}
		}
	}
}
