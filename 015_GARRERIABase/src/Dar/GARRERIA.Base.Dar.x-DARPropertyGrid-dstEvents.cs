namespace GARRERIA.Base.Dar {

	using System;
	using System.ComponentModel;

	/// <summary>
	/// It contains the Attributes collection, Component and the PropertyDescriptorCollection
	/// </summary>
	public class DARPropertyFilterEventArgs : EventArgs {

		protected Attribute[] PAttributes;
		protected object PComponent;
		protected PropertyDescriptorCollection PPropertyDescriptorCollection;

		/// <summary>
		/// Arguments are stored as given; null is neither checked nor replaced, so readers of these
		/// properties must allow for it.
		/// </summary>
		public DARPropertyFilterEventArgs(
			object component,
			Attribute[] attributes,
			PropertyDescriptorCollection propertyDescriptorCollection
		) {
			PComponent =
				component;
			PAttributes =
				attributes;
			PPropertyDescriptorCollection =
				propertyDescriptorCollection;
		}

		/// <summary>
		/// Get the attributes
		/// </summary>
		public Attribute[] Attributes {
			get { return PAttributes; }
		}

		/// <summary>
		/// Get the Component
		/// </summary>
		public object Component {
			get { return PComponent; }
		}

		/// <summary>
		/// Returns a PropertyDescriptorCollection.
		/// </summary>
		public PropertyDescriptorCollection PropertyDescriptorCollection {
			// Returns the collection instance passed in, so handlers that change it change what
			// the caller holds.
			get { return PPropertyDescriptorCollection; }
		}
	}
}
