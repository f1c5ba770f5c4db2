/*
 * Event argument types for the layout code. One carries just a property name; the other lets a
 * handler answer a layout query for a control by filling in a Size and marking the request
 * handled.
 */
namespace GARRERIA.Base.Layout
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The name is fixed at construction and read-only; PropertyName is virtual, so subclasses may
    /// override it.
    /// </summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        // Fields
        private readonly string propertyName;

        // Methods
        public PropertyChangedEventArgs(string propertyName)
        {
            this.propertyName = propertyName;
        }

        // Properties
        public virtual string PropertyName
        {
            get
            {
                return this.propertyName;
            }
        }
    }



    public class ProvideLayoutInformationEventArgs : EventArgs
    {
        private Control control;
        private bool handled;
        private LayoutInformationType requested;
        private Size size;

        /// <summary>
        /// Handled starts false and Size starts as Size.Empty, so if no handler answers, those
        /// defaults are what the raiser reads back.
        /// </summary>
        public ProvideLayoutInformationEventArgs(Control control, LayoutInformationType requested)
        {
            this.handled = false;
            this.control = control;
            this.requested = requested;
            this.size = Size.Empty;
        }

        public Control Control
        {
            get
            {
                return this.control;
            }
        }

        public bool Handled
        {
            get
            {
                return this.handled;
            }
            set
            {
                this.handled = value;
            }
        }

        /// <summary>
        /// Tells the handler which kind of layout information is asked for; it is fixed at
        /// construction.
        /// </summary>
        public LayoutInformationType Requested
        {
            get
            {
                return this.requested;
            }
        }

        public Size Size
        {
            get
            {
                return this.size;
            }
            set
            {
                this.size = value;
            }
        }
    }
}
