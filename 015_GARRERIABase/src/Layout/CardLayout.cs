namespace GARRERIA.Base.Layout
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Shows one child control of the container at a time (the selected card), filling the
    /// container; First, Last, Next and Previous move through the cards in the order of the
    /// container's Controls. A card's name is its control's Name.
    /// </summary>
    [Designer(typeof(CardLayoutDesigner))]
    public class CardLayout : LayoutManager, ISupportInitialize
    {
        private string selectedCard = string.Empty;
        private bool initializing;

        public CardLayout()
        {
        }

        public CardLayout(Control container)
        {
            this.ContainerControl = container;
        }

        [TypeConverter(typeof(SelectedCardConverter))]
        public string SelectedCard
        {
            get { return this.selectedCard; }
            set
            {
                this.selectedCard = value ?? string.Empty;
                this.LayoutContainer();
            }
        }

        public ArrayList GetCardNames()
        {
            ArrayList names = new ArrayList();
            if (this.ContainerControl != null)
                foreach (Control c in this.ContainerControl.Controls)
                    names.Add(c.Name);
            return names;
        }

        public void First()
        {
            this.Show(0);
        }

        public void Last()
        {
            this.Show(this.GetCardNames().Count - 1);
        }

        public void Next()
        {
            this.Show(this.GetCardNames().IndexOf(this.selectedCard) + 1);
        }

        public void Previous()
        {
            this.Show(this.GetCardNames().IndexOf(this.selectedCard) - 1);
        }

        private void Show(int index)
        {
            ArrayList names = this.GetCardNames();
            if (index >= 0 && index < names.Count)
                this.SelectedCard = (string)names[index];
        }

        public void BeginInit()
        {
            this.initializing = true;
        }

        public void EndInit()
        {
            this.initializing = false;
            this.LayoutContainer();
        }

        public override void LayoutContainer()
        {
            Control container = this.ContainerControl;
            if (container == null || !this.AutoLayout || this.initializing)
                return;
            if (this.selectedCard.Length == 0 && container.Controls.Count > 0)
                this.selectedCard = container.Controls[0].Name;
            foreach (Control c in container.Controls)
            {
                bool selected = c.Name == this.selectedCard;
                if (selected)
                    c.Bounds = container.ClientRectangle;
                c.Visible = selected;
            }
        }
    }
}
