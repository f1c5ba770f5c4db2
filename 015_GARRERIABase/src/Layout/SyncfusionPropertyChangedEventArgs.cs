/*
 * Extends the name-only property change arguments with the old value, the new value and a
 * PropertyChangeEffect value, all of which can be set after construction.
 */
namespace GARRERIA.Base.Layout
{
    public partial class SyncfusionPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        private object newValue;
        private object oldValue;
        private PropertyChangeEffect propertyChangeEffect;

        /// <summary>
        /// The propertyChangeType parameter is stored as PropertyChangeEffect. The name goes to the
        /// base class, where it stays read-only, while the other three values can still be changed
        /// by handlers.
        /// </summary>
        public SyncfusionPropertyChangedEventArgs(PropertyChangeEffect propertyChangeType, string propertyName,
            object oldValue, object newValue) : base(propertyName)
        {
            this.propertyChangeEffect = propertyChangeType;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public object NewValue
        {
            get
            {
                return this.newValue;
            }
            set
            {
                this.newValue = value;
            }
        }

        public object OldValue
        {
            get
            {
                return this.oldValue;
            }
            set
            {
                this.oldValue = value;
            }
        }

        public PropertyChangeEffect PropertyChangeEffect
        {
            get
            {
                return this.propertyChangeEffect;
            }
            set
            {
                this.propertyChangeEffect = value;
            }
        }
    }
}
