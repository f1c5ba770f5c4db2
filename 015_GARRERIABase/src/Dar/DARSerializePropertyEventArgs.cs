/*
 * Carries one property's value, its descriptor and its owning component to an event handler, which
 * can turn the writable Serialize flag off.
 */
using System;
using System.ComponentModel;

namespace GARRERIA.Base.Dar
{
    public class DARSerializePropertyEventArgs : EventArgs
    {
        protected Component PParent;
        protected PropertyDescriptor PPropertyDescriptor;
        protected bool PSerialize;
        protected object PValue;

        public DARSerializePropertyEventArgs(object value, PropertyDescriptor propertyDescriptor, Component parent)
        {
            // Serialize starts out true, so it only becomes false if a handler sets it.
            PSerialize = true;
            PValue = value;
            PPropertyDescriptor = propertyDescriptor;
            PParent = parent;
        }

        public Component Parent
        {
            get { return PParent; }
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get { return PPropertyDescriptor; }
        }

        public bool Serialize
        {
            get { return PSerialize; }
            set { PSerialize = value; }
        }

        public object Value
        {
            get { return PValue; }
        }
    }
}
